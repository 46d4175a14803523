#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{
  /// <summary>
  /// Determines which appearance a particular card uses when displayed to the user.
  /// </summary>
  public enum CardAppearanceType
  {
    /// <summary>
    /// The legacy appearance.
    /// </summary>
    Legacy  = 0,
    /// <summary>
    /// The newer, more stylized card appearance.
    /// </summary>
    Standard = 1
  }
}
