#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{
  /// <summary>
  /// Position of background image within a card
  /// </summary>
  /// <seealso cref="DBWalletDotNet.Card.BackgroundImagePosition"/>
	public enum ImagePosition
	{
		/// <summary>
		/// Center is 0, so it is the default position.
		/// </summary>
		Center = 0,
		Tile = 1,
		UpperLeft = 2,
		UpperRight = 3,
		LowerLeft = 4,
		LowerRight = 5,
		ReplaceLogo = 6,
		Stretch = 7
	}
}
