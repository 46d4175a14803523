using System.Diagnostics.CodeAnalysis;

namespace DBWalletDotNet
{
	/// <summary>Specifies the shape of the card.</summary>
	public enum CornerShape
	{
		/// <summary>Sharp, squared corners.</summary>
		Squared,

		/// <summary>Gently rounded corners.</summary>
		Rounded,
	}
}
