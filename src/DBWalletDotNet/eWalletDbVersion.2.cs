namespace DBWalletDotNet
{
	/// <summary>Gets a value that represents the format of a wallet in terms of its version. </summary>
	public enum eWalletDbVersion
	{
		/// <summary>
		/// Values run consecutively from 1, so WalletVersionN equals N; MinReadWrite is 12, Max 13.
		/// </summary>
		WalletVersion1 = 1,

		WalletVersion2,

		WalletVersion3,

		WalletVersion4,

		WalletVersion5,

		WalletVersion6,

		WalletVersion7,

		WalletVersion8,

		WalletVersion9,

		WalletVersion10,

		WalletVersion11,

		WalletVersion12,

		WalletVersion13,

		/// <summary>The oldest wallet format that can be read and written.</summary>
		MinReadWrite = WalletVersion12,

		/// <summary>The latest wallet format.</summary>
		Max = WalletVersion13,
	}
}
