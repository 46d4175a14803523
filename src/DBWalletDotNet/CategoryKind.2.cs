using System.Diagnostics.CodeAnalysis;

namespace DBWalletDotNet
{
	/// <summary>Indicates the main card category in which the card is placed.</summary>
	public enum CategoryKind
	{
		/// <summary>A new category.</summary>
		NewCategory,
		
		/// <summary>A pre-defined category.</summary>
		AccountCards,

		/// <summary>A pre-defined category.</summary>
		AutoCards,

		/// <summary>A pre-defined category.</summary>
		ContactCards,

		/// <summary>A pre-defined category.</summary>
		CreditCards,

		/// <summary>A pre-defined category.</summary>
		FinancialCards,

		/// <summary>A pre-defined category.</summary>
		GovernmentCards,

		/// <summary>A pre-defined category.</summary>
		HealthCards,

		/// <summary>A pre-defined category.</summary>
		IdentificationCards,

		/// <summary>A pre-defined category.</summary>
		InformationCards,

		/// <summary>A pre-defined category.</summary>
		InternetCards,

		/// <summary>A pre-defined category.</summary>
		MostImportantCards,

		/// <summary>A pre-defined category.</summary>
		NoteCards,

		/// <summary>A pre-defined category.</summary>
		PasswordCards,

		/// <summary>A pre-defined category.</summary>
		PersonalCards,
		
		/// <summary>A pre-defined category.</summary>
		PictureCards,

		/// <summary>A pre-defined category.</summary>
		TravelCards,

		/// <summary>A pre-defined category.</summary>
		WorkCards
	}
}
