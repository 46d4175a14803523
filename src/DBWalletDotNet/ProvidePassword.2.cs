using System;

namespace DBWalletDotNet
{
	/// <summary>Delegate for the program to supply the password of a wallet.</summary>
	public delegate string ProvidePassword(string walletPath, string hint, Int32 failedPasswordAttempts);
}
