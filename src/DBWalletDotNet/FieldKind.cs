#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{
  /// <summary>
  /// Kind of field in a card
  /// </summary>
  /// <seealso cref="DBWalletDotNet.Field.Kind"/>
	public enum FieldKind
	{
		/// <summary>
		/// The values are explicit, so add new kinds with new numbers and never reuse old ones.
		/// </summary>
		Text = 0,
		Hidden = 1,
		Web = 2,
		Email = 3,
		Phone = 4,
		Table = 5,
		Logo = 6,
		AutoPassUrl = 7,
		AutoPassUser = 8,
		AutoPassPassword = 9,
		Numeric = 10,
		Date = 11
	}
}
