/*
 * Wraps a native wallet pointer and exposes its path, open and read-only state, categories,
 * supported database versions and version conversion. Operations that reach native code first
 * require the wallet to be open and turn nonzero native results into exceptions. Categories are
 * created lazily, once per wallet. Disposal follows the standard pattern: Dispose() releases
 * resources through Destroy and then suppresses finalization, while the non-disposing path calls
 * FinalizeWallet instead.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.ExceptionServices;

namespace DBWalletDotNet
{
    public partial class WalletBase : IDisposable
    {
        /// <summary>
        /// Native handle that this object owns and frees on disposal; Handle returns the same
        /// pointer to code in this assembly.
        /// </summary>
        internal unsafe NativeWallet* _wlt;
        internal CardsBase _cardsys;
        private string _path;
        private string _password;
        private Categories _cats;
        private bool _isReadOnly;
        private static Dictionary<string, Int32> _customIconNameMap;
        private bool _isOpen;
        private Int16 _failedPasswordAttempts;

        /// <summary>
        /// Read-only view of the protected static field below, which starts false and is shared by
        /// every wallet.
        /// </summary>
        internal static bool AllowCardsWithSameNameInCategory { get { return allowCardsWithSameNameInCategory; } }

        public static Int32 DefaultDbVersion
        {
            get
            {
                // Passes straight through to native code with no caching, so each read reflects
                // the latest native setting.
                return NativeMethods.GetDefaultDatabaseVersion();
            }

            set
            {
                NativeMethods.SetDefaultDatabaseVersion(value);
            }
        }

        private void Destroy()
        {
            ReleaseResources();
        }

        [SuppressMessage("Microsoft.Design", "CA1021:AvoidOutParameters", MessageId = "3#")]
        public string Path { get { return _path; } }

        public bool IsOpen { get { return _isOpen; } }

        /// <summary>
        /// Forwards to the three-argument overload with false as the last argument.
        /// </summary>
        public void ChangePassword(string password, string hint)
        {
            ChangePassword(password, hint, false);
        }

        public Categories Categories
        {
            get
            {
                // The first access creates the collection and later accesses reuse it, so every
                // caller sees the same Categories instance for this wallet.
                if (_cats == null) _cats = new Categories(this);
                return _cats;
            }
        }

        public bool IsReadOnly { get { return _isReadOnly; } }


        public static Int32 DatabaseVersion
        {
            get
            {
                // Matches DatabaseMaxVersion (13), so the supported range runs from 12 to 13.
                return 13;
            }
        }

        public static Int32 DatabaseMinVersion
        {
            get
            {
                return 12;
            }
        }

        public static Int32 DatabaseMaxVersion
        {
            get
            {
                return 13;
            }
        }

        public void ConvertToVersion(Int32 walletVersion)
        {
            unsafe
            {
                // Checked before the native call, so a closed wallet raises WalletClosed and its
                // handle is never passed to native code.
                if (!_isOpen) throw ExceptionHub.Exceptions.WalletClosed();

                Int32 error = NativeMethods.ConvertWalletVersion(_wlt, walletVersion);

                // Any nonzero native return is treated as an error code and wrapped together with
                // the method name.
                if (error != 0) throw ExceptionHub.Exceptions.NativeError("Wallet::ConvertToVersion", error);
            }
        }

        internal unsafe NativeWallet* Handle
        {
            get
            {
                return _wlt;
            }
        }

        [HandleProcessCorruptedStateExceptions]
        protected virtual void Dispose(bool disposing)
        {
            // True means an explicit Dispose call and cleans up through Destroy; false takes the
            // FinalizeWallet path.
            if (disposing)
            {
                Destroy();
            }
            else
            {
                FinalizeWallet();
            }
        }

        public void Dispose()
        {
            Dispose(true);
            // Called after cleanup succeeds, so the garbage collector does not finalize this
            // object again.
            GC.SuppressFinalize(this);
        }

        protected static bool allowCardsWithSameNameInCategory = false;
    }
}
