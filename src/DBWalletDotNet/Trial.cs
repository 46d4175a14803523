#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{
  /// <summary>
  /// The object to use with the WalletBase.Export method to create a trial wallet.
  /// </summary>
  public sealed class Trial
  {
    #region Trial methods
    /// <summary>
    /// Private, so no code outside this class can create an instance.
    /// </summary>
    private Trial()
    {
    }
    #endregion Trial methods
  }
}
