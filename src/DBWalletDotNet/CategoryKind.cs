/*
 * Lists the kinds a category can have, numbered implicitly from NewCategory = 0 up to WorkCards =
 * 17.
 */
#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{
  /// <summary>
  /// Kind of Category
  /// </summary>
  /// <seealso cref="DBWalletDotNet.Category.Kind"/>
	public enum CategoryKind
	{
		/// <summary>
		/// Values follow declaration order, so inserting or reordering members renumbers every
		/// member after that point.
		/// </summary>
		NewCategory,
		AccountCards,
		AutoCards, 
		ContactCards, 
		CreditCards, 
		FinancialCards,
		GovernmentCards,
		HealthCards,
		IdentificationCards,
		InformationCards, 
		InternetCards,
		MostImportantCards,
		NoteCards,
		PasswordCards,
		PersonalCards,
		PictureCards,
		TravelCards,
		WorkCards
	}
}
