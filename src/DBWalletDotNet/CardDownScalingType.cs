#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{
  /// <summary>
  /// Determines how the master package will scale itself down.
  /// </summary>
  public enum CardDownScalingType
  {
    /// <summary>
    /// Scales the master package down to its largest possible size without bending it out of its original aspect ratio.
    /// </summary>
    ScaleToFit  = 0,
    /// <summary>
    /// Scales the master package down to the exact size of the container without bending it out of its original aspect ratio.
    /// </summary>
    ScaleToFill = 1,
    /// <summary>
    /// Does not scale the master package down at all.
    /// </summary>
	NoScaling	= 2
  }
}
