using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;

// The wallet file, as WalletFile writes it (integers little-endian):
//   "DBWL"       4 bytes
//   version      int32; this library reads 12 and 13, and writes new files at DefaultDbVersion
//   password     byte, 1 when the wallet has a password
//   hint         length-prefixed UTF-8 string, readable before the password is given
//   salt         16 bytes; the AES-256 key is PBKDF2 (HMAC-SHA1, 10000 rounds) of the password,
//                or of "" for a wallet without one
//   iv           16 bytes
//   body         int32 length, then AES-256-CBC of: "WLTB", the record count (int32), and per
//                record its section (byte: 0 category, 1 card, 2 display settings) and its
//                fields (int32 count; per field: uint16 id, int32 size, the bytes)
//   checksum     32 bytes, SHA-256 of everything before it; a mismatch means a damaged file

namespace DBWalletDotNet
{
    /// <summary>
    /// The native wallet behind WalletBase: the version its file is written at, and a GCHandle of
    /// the open WalletFile.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    internal struct NativeWallet
    {
        internal int Version;
        internal IntPtr File;
    }

    /// <summary>
    /// An open wallet file: its header, and once unlocked, its records in unmanaged memory.
    /// </summary>
    internal sealed unsafe class WalletFile
    {
        private const int ChecksumSize = 32;
        internal const int ErrorWalletOutOfSpace = 31;
        private static readonly byte[] Magic = Encoding.ASCII.GetBytes("DBWL");
        private static readonly byte[] BodyMagic = Encoding.ASCII.GetBytes("WLTB");

        internal readonly Dictionary<long, IntPtr> Cards = new Dictionary<long, IntPtr>();
        internal readonly List<IntPtr> Categories = new List<IntPtr>();
        internal RecordBase* Settings;
        internal bool HasPassword;
        internal string Hint;
        internal bool ReadOnly;

        private readonly string path;
        private byte[] salt;
        private byte[] iv;
        private byte[] body;
        private byte[] key;

        private WalletFile(string path)
        {
            this.path = path;
        }

        /// <summary>True until the password (or "" for a wallet without one) has unlocked the records.</summary>
        internal bool Locked
        {
            get { return key == null; }
        }

        internal static WalletFile Of(NativeWallet* wallet)
        {
            return (WalletFile)GCHandle.FromIntPtr(wallet->File).Target;
        }

        /// <summary>Creates an empty wallet without a password and writes it at the given version.</summary>
        internal static WalletFile Create(string path, int version)
        {
            WalletFile file = new WalletFile(path);
            file.SetPassword("", "");
            file.Settings = NativeMethods.CreateRecord();
            file.Write(version);
            return file;
        }

        /// <summary>
        /// Reads a wallet file. A file without a password is unlocked at once; otherwise Unlock
        /// waits for it. With allowPrevious, files older than DatabaseMinVersion are read too.
        /// </summary>
        internal static WalletFile Read(string path, bool allowPrevious, out int version)
        {
            byte[] data = System.IO.File.ReadAllBytes(path);
            WalletFile file = new WalletFile(path);
            try
            {
                using (BinaryReader reader = new BinaryReader(new MemoryStream(data, 0, Math.Max(0, data.Length - ChecksumSize))))
                {
                    if (!reader.ReadBytes(Magic.Length).SequenceEqual(Magic))
                    {
                        throw new WalletCorruptException();
                    }
                    if (!Checksum(data).SequenceEqual(data.Skip(data.Length - ChecksumSize)))
                    {
                        throw new WalletCorruptException();
                    }
                    version = reader.ReadInt32();
                    if (!allowPrevious && version < WalletBase.DatabaseMinVersion)
                    {
                        throw new WalletPreviousVersionException();
                    }
                    if (version > WalletBase.DatabaseMaxVersion)
                    {
                        throw new WalletFutureVersionException();
                    }
                    file.HasPassword = reader.ReadBoolean();
                    file.Hint = reader.ReadString();
                    file.salt = reader.ReadBytes(16);
                    file.iv = reader.ReadBytes(16);
                    file.body = reader.ReadBytes(reader.ReadInt32());
                }
            }
            catch (EndOfStreamException)
            {
                throw new WalletCorruptException();
            }
            if (!file.HasPassword && !file.Unlock(""))
            {
                throw new WalletCorruptException();
            }
            return file;
        }

        /// <summary>Decrypts the records with the password; false when it is not the wallet's.</summary>
        internal bool Unlock(string password)
        {
            byte[] candidate = DeriveKey(password, salt);
            byte[] plain;
            try
            {
                using (Aes aes = Aes.Create())
                using (ICryptoTransform decryptor = aes.CreateDecryptor(candidate, iv))
                {
                    plain = decryptor.TransformFinalBlock(body, 0, body.Length);
                }
            }
            catch (CryptographicException)
            {
                return false;
            }
            if (!plain.Take(BodyMagic.Length).SequenceEqual(BodyMagic))
            {
                return false;
            }
            try
            {
                LoadRecords(plain);
            }
            catch (Exception e) when (e is EndOfStreamException || e is InvalidDataException || e is ArgumentException)
            {
                Free();
                throw new WalletCorruptException();
            }
            key = candidate;
            body = null;
            return true;
        }

        private void LoadRecords(byte[] plain)
        {
            using (BinaryReader reader = new BinaryReader(new MemoryStream(plain, BodyMagic.Length, plain.Length - BodyMagic.Length)))
            {
                for (int count = reader.ReadInt32(); count > 0; count--)
                {
                    byte section = reader.ReadByte();
                    RecordBase* record = NativeMethods.ReadRecord(reader);
                    if (section == 0)
                    {
                        Categories.Add((IntPtr)record);
                    }
                    else if (section == 1)
                    {
                        Cards.Add(NativeMethods.GetLong64Field(record, NativeMethods.CardIdField), (IntPtr)record);
                    }
                    else
                    {
                        NativeMethods.FreeRecord(Settings);
                        Settings = record;
                    }
                }
            }
            if (Settings == null)
            {
                Settings = NativeMethods.CreateRecord();
            }
        }

        /// <summary>A new password and hint; "" means no password. They reach the file on Write.</summary>
        internal void SetPassword(string password, string hint)
        {
            salt = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }
            key = DeriveKey(password, salt);
            HasPassword = password.Length > 0;
            Hint = hint;
        }

        /// <summary>Writes the unlocked records at the given version; 31 when they outgrow the wallet.</summary>
        internal int Write(int version)
        {
            byte[] plain;
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(BodyMagic);
                writer.Write(Categories.Count + Cards.Count + 1);
                foreach (IntPtr record in Categories)
                {
                    writer.Write((byte)0);
                    NativeMethods.WriteRecord(writer, (RecordBase*)record);
                }
                foreach (IntPtr record in Cards.Values)
                {
                    writer.Write((byte)1);
                    NativeMethods.WriteRecord(writer, (RecordBase*)record);
                }
                writer.Write((byte)2);
                NativeMethods.WriteRecord(writer, Settings);
                writer.Flush();
                plain = stream.ToArray();
            }
            if (plain.Length > Limits.WalletMaximumSize)
            {
                return ErrorWalletOutOfSpace;
            }
            byte[] encrypted;
            using (Aes aes = Aes.Create())
            {
                aes.Key = key;
                aes.GenerateIV();
                iv = aes.IV;
                using (ICryptoTransform encryptor = aes.CreateEncryptor())
                {
                    encrypted = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                }
            }
            using (MemoryStream stream = new MemoryStream())
            using (BinaryWriter writer = new BinaryWriter(stream))
            {
                writer.Write(Magic);
                writer.Write(version);
                writer.Write(HasPassword);
                writer.Write(Hint);
                writer.Write(salt);
                writer.Write(iv);
                writer.Write(encrypted.Length);
                writer.Write(encrypted);
                writer.Write(new byte[ChecksumSize]);
                writer.Flush();
                WriteWithChecksum(stream.ToArray());
            }
            return 0;
        }

        /// <summary>Rewrites the file on disk at another version.</summary>
        internal void ChangeVersion(int version)
        {
            byte[] data = System.IO.File.ReadAllBytes(path);
            BitConverter.GetBytes(version).CopyTo(data, Magic.Length);
            WriteWithChecksum(data);
        }

        private void WriteWithChecksum(byte[] data)
        {
            Checksum(data).CopyTo(data, data.Length - ChecksumSize);
            System.IO.File.WriteAllBytes(path, data);
        }

        private static byte[] Checksum(byte[] data)
        {
            using (SHA256 sha = SHA256.Create())
            {
                return sha.ComputeHash(data, 0, Math.Max(0, data.Length - ChecksumSize));
            }
        }

        private static byte[] DeriveKey(string password, byte[] salt)
        {
            using (Rfc2898DeriveBytes pbkdf2 = new Rfc2898DeriveBytes(Encoding.UTF8.GetBytes(password), salt, 10000))
            {
                return pbkdf2.GetBytes(32);
            }
        }

        /// <summary>Frees every record.</summary>
        internal void Free()
        {
            foreach (IntPtr record in Categories.Concat(Cards.Values))
            {
                NativeMethods.FreeRecord((RecordBase*)record);
            }
            Categories.Clear();
            Cards.Clear();
            NativeMethods.FreeRecord(Settings);
            Settings = null;
        }
    }
}
