namespace DBWalletDotNet
{
  /// <summary>
  /// Callback delegate to which the wallet library invokes to receive the plaintext password
  /// of the wallet file.
  /// </summary>
  /// <param name="walletPath">The path to the wallet file being opened.</param>
  /// <param name="hint">The plaintext hint string tagged along with the wallet if one is available. Otherwise set to blank.</param>
  /// <param name="failedPasswordAttempts">Indicates how many attemtps at providing a password
  /// has already failed prior to this invocation. The first time this callback is made, the value will 0.</param>
  /// <returns>The plaintext password of the wallet to open or <see langword="null"/> to
  /// stop and abort the attempts at opening the wallet in which case an exception will be thrown.</returns>
  public delegate string ProvidePassword(
    string walletPath,
    string hint,
    int failedPasswordAttempts);
}
