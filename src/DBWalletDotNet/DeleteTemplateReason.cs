using System.Linq;

namespace DBWalletDotNet
{
	/// <summary>Indicates the reason for deleting the template file.</summary>
	public enum DeleteTemplateReason
	{
		/// <summary>The template file is from a more recent version.</summary>
		FutureVersion,

		/// <summary>There are no cards in the wallet.</summary>
		NoCards,

		/// <summary>The wallet is corrupt.</summary>
		CorruptWallet,
	}
}
