#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{
  /// <summary>
  /// The shapes for a card's corners.
  /// </summary>
  public enum CornerShape
  {
    /// <summary>
    /// The squared card corner shape.
    /// </summary>
    Squared = 0,
    /// <summary>
    /// The modern card corner shape.
    /// </summary>
    Rounded = 1
  }
}
