#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{  
  /// <summary>
  /// The encryption key length to use when encrypting typical wallet bodies or categories.
  /// </summary>
  public enum Encryption
  {
    /// <summary>
    /// Add encryption for 256 bit key lengths with an XOR shuffle
    /// </summary>
    Aes256Bit,
    /// <summary>
    /// Add encryption for 256 bit key lengths (No XOR shuffle)
    /// </summary>
    Aes256BitFips197,
    /// <summary>
    /// The protection used while the program runs under Wine.
    /// </summary>
    Wine,
    /// <summary>
    /// The Windows Data Protection API.
    /// </summary>
    DataProtectionAPI
  }
}
