using System.Runtime.InteropServices;

namespace DBWalletDotNet
{
  /// <summary>
  /// Callback delegate which the Templates class invokes to ask whether the template wallet
  /// may be deleted.
  /// </summary>
  /// <param name="deleteTemplateReason">The reason why the template wallet has to be removed.</param>
  /// <returns>Whether the template wallet may be deleted.</returns>
	[return: MarshalAs(UnmanagedType.U1)]
	public delegate bool DeleteTemplate(DeleteTemplateReason deleteTemplateReason);

  /// <summary>
  /// The reason code for why the template wallet needs to be removed.
  /// </summary>
  public enum DeleteTemplateReason
  {
    /// <summary>
    /// The template wallet being used is of a future version, so it cannot be used with the current version of the
    /// library.
    /// </summary>
    FutureVersion = 0,
    /// <summary>
    /// The template wallet has no cards in it.
    /// </summary>
    NoCards = 1,
    /// <summary>
    /// The template wallet failed a checksum because it is corrupt and cannot be used anymore.
    /// </summary>
    CorruptWallet = 2
  }
}
