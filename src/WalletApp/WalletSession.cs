/*
 * Builds a wallet session whose Cards store is created against the session itself, and offers a
 * static upgrade of the wallet at Templates.Path.
 */
using System.IO;
using System.Collections.ObjectModel;
using DBWalletDotNet;
using System.Windows.Threading;
using System.Windows;

namespace WalletApp
{
    sealed class WalletSession: WalletBase
    {
        public WalletSession()
        {
            // If new Cards throws, succeeded stays false and the finally block disposes this
            // half-built session before the exception propagates.
            bool succeeded = false;
            try
            {
                _cardsys = new Cards(this);
                succeeded = true;                
            }
            finally
            {
                if (!succeeded)
                {
                    Dispose(true);
                }
            }
        }
        public static bool UpgradeWallet(string backupFolder, ProvidePassword provider) 
        {
            ReadOnlyCollection<string> changeLog;
            // The change log is discarded; callers see only the returned bool.
            return WalletBase.UpgradeWalletToCurrentVersion(Templates.Path, backupFolder, provider, true, out changeLog);
        }
        /// <summary>
        /// The as cast yields null when _cardsys is not a Cards.
        /// </summary>
        public Cards Store { get { return _cardsys as Cards; } }
    }
}
