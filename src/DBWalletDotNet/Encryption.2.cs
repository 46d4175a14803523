using System.Diagnostics.CodeAnalysis;

namespace DBWalletDotNet
{
	/// <summary>Specifies the encryption to be used.</summary>
	public enum Encryption
	{
		/// <summary>AES with a 256-bit key.</summary>
		Aes256Bit,

		/// <summary>AES with a 256-bit key as described in FIPS 197.</summary>
		Aes256BitFips197,
	}
}
