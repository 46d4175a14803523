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
            // If building the store throws, the flag stays false and finally disposes this
            // half-built session before the exception propagates.
            bool succeeded = false;
            try
            {
                _settings = new ed.ns(this);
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
        unsafe public static bool UpgradeWallet(string password, ProvidePassword provider) 
        {
            bool result;
            ReadOnlyCollection<string> changeLog = null;
            result = WalletBase.UpgradeWalletToCurrentVersion(Templates.Path, password, provider, true, out changeLog);
            return result;
        }
        /// <summary>
        /// The as cast yields null when _settings is not an ed.ns.
        /// </summary>
        public ed.ns Store { get { ed.ns result = (_settings as ed.ns); return result; } }
    }
}
