#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{  
  /// <summary>
  /// Wallet database versions 1 through 13, plus two aliases.
  /// </summary>
  public enum eWalletDbVersion
  {
    WalletVersion1 = 1,
    WalletVersion2 = 2,
    WalletVersion3 = 3,
    WalletVersion4 = 4,
    WalletVersion5 = 5,
    WalletVersion6 = 6,
    WalletVersion7 = 7,
    WalletVersion8 = 8,
    WalletVersion9 = 9,
    WalletVersion10 = 10,
    WalletVersion11 = 11,
    WalletVersion12 = 12,
    WalletVersion13 = 13,
    
    /// <summary>
    /// Same value as WalletVersion12, so the two names compare equal, and Enum.ToString on 12 may
    /// return either name.
    /// </summary>
    MinReadWrite = 12,
    
    /// <summary>
    /// Same value as WalletVersion13, the highest version listed.
    /// </summary>
    Max = 13
  }
}
