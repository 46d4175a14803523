/*
 * Builds a wallet whose card system is a TemplateCards, disposing itself if that setup throws, and
 * upgrades the wallet stored at Templates.Path.
 */
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using DBWalletDotNet;
using TemplateCardSupport;

namespace TemplateWalletSupport
{
	internal sealed class TemplateWallet : WalletBase
	{
		public TemplateWallet()
			: base()
		{
			bool success = false;

			try
			{
				_cardsys = new TemplateCards(this);
				success = true;
			}
			finally
			{
				// success is still false only if the TemplateCards constructor threw, so
				// Dispose(true) runs before the exception leaves the constructor.
				if (!success)
				{
					Dispose(true);
				}
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool UpgradeWallet(string backupFolder, ProvidePassword passwordProvider)
		{
			// The out collection is discarded; only the boolean result is returned.
			return WalletBase.UpgradeWalletToCurrentVersion(Templates.Path, backupFolder, passwordProvider, true, out ReadOnlyCollection<string> unused);
		}

		public TemplateCards TemplateCards
		{
			get { return (TemplateCards)_cardsys; }
		}
	}
}
