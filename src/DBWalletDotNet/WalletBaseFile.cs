using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.InteropServices;

namespace DBWalletDotNet
{
    public partial class WalletBase
    {
        /// <summary>
        /// This library is not the restricted tax-utility build; nothing switches it.
        /// </summary>
        private const bool TaxUtilityBuild = false;

        ~WalletBase()
        {
            Dispose(false);
        }

        internal static bool IsAvailableOnlyInTaxUtility
        {
            get { return TaxUtilityBuild; }
        }

        public bool IsNoPassword
        {
            get { return !OpenedFile.HasPassword; }
        }

        public string Hint
        {
            get { return OpenedFile.Hint; }
        }

        private unsafe WalletFile OpenedFile
        {
            get
            {
                if (!_isOpen)
                {
                    throw ExceptionHub.Exceptions.WalletClosed();
                }
                return WalletFile.Of(_wlt);
            }
        }

        /// <summary>
        /// The open wallet's file, once its password has unlocked the records.
        /// </summary>
        internal WalletFile Records
        {
            get
            {
                WalletFile file = OpenedFile;
                if (file.Locked)
                {
                    throw ExceptionHub.Exceptions.WalletClosed();
                }
                return file;
            }
        }

        /// <summary>
        /// A wallet opens a file only while it has none open, that is while its path is null.
        /// </summary>
        internal void CheckNullPath()
        {
            if (_path != null)
            {
                throw new InvalidOperationException("The wallet is already open.");
            }
        }

        /// <summary>
        /// Opens the wallet file at path; without a file there and not read-only, an empty wallet
        /// is created at DefaultDbVersion. A wallet with a password stays locked until
        /// ProvidePassword is given it.
        /// </summary>
        public unsafe void Open(string path, [MarshalAs(UnmanagedType.U1)] bool readOnly)
        {
            if (path == null)
            {
                throw new ArgumentNullException("path");
            }
            CheckNullPath();
            int version = DefaultDbVersion;
            WalletFile file = readOnly || File.Exists(path) ? WalletFile.Read(path, false, out version) : WalletFile.Create(path, version);
            _wlt = (NativeWallet*)NativeMethods.Allocate((uint)sizeof(NativeWallet));
            _wlt->Version = version;
            _wlt->File = GCHandle.ToIntPtr(GCHandle.Alloc(file));
            file.ReadOnly = readOnly;
            _path = path;
            _isReadOnly = readOnly;
            _isOpen = true;
            _failedPasswordAttempts = 0;
            if (!file.Locked)
            {
                LoadCollections();
            }
        }

        private void LoadCollections()
        {
            Categories.Load();
            _cardsys.Load();
        }

        public void Close()
        {
            if (_isOpen)
            {
                _cardsys.Close();
                _cats = null;
            }
            ReleaseResources();
        }

        /// <summary>
        /// Saves the categories and display settings, and writes the wallet file.
        /// </summary>
        public unsafe void Commit()
        {
            WalletFile file = Records;
            if (_isReadOnly)
            {
                throw new InvalidOperationException("The wallet is open read-only.");
            }
            if (_cats != null)
            {
                _cats.Save();
            }
            _cardsys.Save();
            int error = file.Write(_wlt->Version);
            if (error != 0)
            {
                throw ExceptionHub.Exceptions.NativeError("Wallet::Commit", error);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public bool ProvidePassword(string password)
        {
            WalletFile file = OpenedFile;
            if (!file.Locked)
            {
                return (password ?? "") == (_password ?? "");
            }
            if (!file.Unlock(password ?? ""))
            {
                _failedPasswordAttempts++;
                return false;
            }
            _password = password;
            LoadCollections();
            return true;
        }

        /// <summary>
        /// Sets the password ("" or null for none) and its hint, written on the next Commit. Unless
        /// noLimitCheck is set, both must keep within Limits.
        /// </summary>
        internal void ChangePassword(string password, string hint, bool noLimitCheck)
        {
            WalletFile file = Records;
            password = password ?? "";
            hint = hint ?? "";
            if (!noLimitCheck && password.Length > Limits.PasswordMaximumLength)
            {
                throw new ArgumentOutOfRangeException("password");
            }
            if (!noLimitCheck && hint.Length > Limits.HintMaximumLength)
            {
                throw new ArgumentOutOfRangeException("hint");
            }
            file.SetPassword(password, hint);
            _password = password;
        }

        internal unsafe void ReleaseResources()
        {
            if (_wlt != null)
            {
                GCHandle handle = GCHandle.FromIntPtr(_wlt->File);
                ((WalletFile)handle.Target).Free();
                handle.Free();
                NativeMethods.Free(_wlt);
                _wlt = null;
            }
            _isOpen = false;
            _path = null;
            _password = null;
        }

        private void FinalizeWallet()
        {
            ReleaseResources();
        }

        /// <summary>
        /// Asks for the wallet's password when it has one, copies the file into the backup folder
        /// (overwriting a backup of the same name only when asked), and rewrites it at the current
        /// version. Returns false when no password was given. The names are those of cards whose
        /// kind this version does not know.
        /// </summary>
        public static bool UpgradeWalletToCurrentVersion(string walletPath, string backupFolderPath, ProvidePassword providePassword, [MarshalAs(UnmanagedType.U1)] bool overwriteBackup, out ReadOnlyCollection<string> namesOfCardsThatCouldNotBeUpgraded)
        {
            namesOfCardsThatCouldNotBeUpgraded = new ReadOnlyCollection<string>(new string[0]);
            int version;
            WalletFile file = WalletFile.Read(walletPath, true, out version);
            try
            {
                for (int failedPasswordAttempts = 0; file.Locked; failedPasswordAttempts++)
                {
                    string password = providePassword(walletPath, file.Hint, failedPasswordAttempts);
                    if (password == null)
                    {
                        return false;
                    }
                    file.Unlock(password);
                }
                List<string> names = new List<string>();
                unsafe
                {
                    foreach (IntPtr record in file.Cards.Values)
                    {
                        short kind = NativeMethods.GetCardType((CardRec*)record);
                        if (kind < (short)CardKind.CreditCard || kind > (short)CardKind.InternetServiceProvider)
                        {
                            names.Add(NativeMethods.GetText((RecordBase*)record, 32770));
                        }
                    }
                }
                namesOfCardsThatCouldNotBeUpgraded = names.AsReadOnly();
                File.Copy(walletPath, System.IO.Path.Combine(backupFolderPath, System.IO.Path.GetFileName(walletPath)), overwriteBackup);
                int error = file.Write(DatabaseVersion);
                if (error != 0)
                {
                    throw ExceptionHub.Exceptions.NativeError("Wallet::UpgradeWalletToCurrentVersion", error);
                }
                return true;
            }
            finally
            {
                file.Free();
            }
        }
    }
}
