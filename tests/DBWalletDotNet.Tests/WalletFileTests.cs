/*
 * Exercises the Wallet file lifecycle through its public API: creating, committing, closing and
 * reopening files, refusing damaged or out-of-range files, the size limit, password locking and
 * caching, and upgrading or converting between database versions. Each test works in its own
 * TestFolder, and most reuse one Wallet object across Close and Open, so they also check that a
 * closed wallet can be opened again. Tests that change static settings put them back in finally
 * blocks, because those values would otherwise carry into later tests. On-disk version checks read
 * a 32-bit integer at byte offset 4 of the file.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Xunit;

namespace DBWalletDotNet.Tests
{
    public class WalletFileTests
    {
        [Fact]
        public void CreateCloseAndReopenReadOnly()
        {
            using (TestFolder folder = new TestFolder())
            {
                Wallet wallet = folder.NewWallet("Home.wlt");
                Assert.True(File.Exists(folder.File("Home.wlt")));
                wallet.Categories.Add(new Category { Name = "Bank" });
                wallet.Commit();
                wallet.Close();
                Assert.False(wallet.IsOpen);

                // The second argument true opens read-only, so the Commit below is expected to
                // throw even though the same file was committed while writable.
                wallet.Open(folder.File("Home.wlt"), true);
                Assert.True(wallet.IsOpen);
                Assert.True(wallet.IsReadOnly);
                Assert.Equal(folder.File("Home.wlt"), wallet.Path);
                Assert.NotEqual(0, wallet.Categories.IdFromName("Bank"));
                Assert.Throws<InvalidOperationException>(() => wallet.Commit());
                wallet.Close();
            }
        }

        [Fact]
        public void OpenAndUseRules()
        {
            using (TestFolder folder = new TestFolder())
            {
                Wallet wallet = new Wallet();
                // Before any Open, the wallet and its collections refuse use with
                // InvalidOperationException; a read-only open of a missing file throws
                // FileNotFoundException instead of creating it.
                Assert.Throws<ArgumentNullException>(() => wallet.Open(null, false));
                Assert.Throws<FileNotFoundException>(() => wallet.Open(folder.File("Missing.wlt"), true));
                Assert.Throws<InvalidOperationException>(() => wallet.Commit());
                Assert.Throws<InvalidOperationException>(() => wallet.Categories.IdFromName("Bank"));
                Assert.Throws<InvalidOperationException>(() => wallet.Cards.AllCards);

                // A writable open of a missing path creates the file, and a second Open without
                // Close is rejected.
                wallet.Open(folder.File("Home.wlt"), false);
                Assert.Throws<InvalidOperationException>(() => wallet.Open(folder.File("Other.wlt"), false));
                wallet.Close();

                // With this static flag set, the test expects Open to fail with ArgumentException
                // and to leave no file behind.
                WalletNative.throwDeliberateException = true;
                try
                {
                    Assert.Throws<ArgumentException>(() => wallet.Open(folder.File("Never.wlt"), false));
                    Assert.False(File.Exists(folder.File("Never.wlt")));
                }
                finally
                {
                    WalletNative.throwDeliberateException = false;
                }
            }
        }

        [Fact]
        public void DamagedAndWrongVersionFilesAreRefused()
        {
            using (TestFolder folder = new TestFolder())
            {
                folder.NewWallet("Damaged.wlt").Close();
                byte[] data = File.ReadAllBytes(folder.File("Damaged.wlt"));
                // The two XORs with 0xFF cancel out, so data returns to the valid bytes before the
                // version byte is changed. For a 1000-byte file, byte 500 is flipped and then
                // restored.
                data[data.Length / 2] ^= 0xFF;
                File.WriteAllBytes(folder.File("Damaged.wlt"), data);
                data[data.Length / 2] ^= 0xFF;
                // Byte 5 lies inside the version integer at offsets 4 to 7, so this shifts the
                // stored version by 256. The test still expects WalletCorruptException rather than
                // a version exception.
                data[5] ^= 0x01;
                File.WriteAllBytes(folder.File("DamagedVersion.wlt"), data);
                File.WriteAllBytes(folder.File("Short.wlt"), new byte[] { 1, 2, 3 });

                try
                {
                    // Setting the default just outside the allowed range makes NewWallet write
                    // files with a version that Open must reject as too new or too old.
                    WalletBase.DefaultDbVersion = WalletBase.DatabaseMaxVersion + 1;
                    folder.NewWallet("Future.wlt").Close();
                    WalletBase.DefaultDbVersion = WalletBase.DatabaseMinVersion - 1;
                    folder.NewWallet("Old.wlt").Close();
                }
                finally
                {
                    WalletBase.DefaultDbVersion = WalletBase.DatabaseVersion;
                }

                Wallet wallet = new Wallet();
                Assert.Throws<WalletCorruptException>(() => wallet.Open(folder.File("Damaged.wlt"), true));
                Assert.Throws<WalletCorruptException>(() => wallet.Open(folder.File("DamagedVersion.wlt"), true));
                Assert.Throws<WalletCorruptException>(() => wallet.Open(folder.File("Short.wlt"), true));
                Assert.Throws<WalletFutureVersionException>(() => wallet.Open(folder.File("Future.wlt"), true));
                Assert.Throws<WalletPreviousVersionException>(() => wallet.Open(folder.File("Old.wlt"), true));
                // None of the refused opens leaves the wallet open.
                Assert.False(wallet.IsOpen);
                System.Collections.ObjectModel.ReadOnlyCollection<string> names;
                // Upgrading a file that is too new is expected to throw, not to return false like
                // a cancelled upgrade.
                Assert.Throws<WalletFutureVersionException>(() => Wallet.UpgradeWalletToCurrentVersion(folder.File("Future.wlt"), folder.Path, (p, h, n) => null, out names));
            }
        }

        [Fact]
        public void CommitRefusesAWalletOverItsSize()
        {
            using (TestFolder folder = new TestFolder())
            {
                Wallet wallet = folder.NewWallet("Big.wlt");
                for (int i = 0; i < 2; i++)
                {
                    Card card = new Card { Kind = CardKind.Note };
                    // Each array holds WalletMaximumSize/4+1 shorts, so the two together hold
                    // WalletMaximumSize/2+2 shorts, which is WalletMaximumSize+4 bytes, just over
                    // the limit.
                    card.EncryptedData = new short[Limits.WalletMaximumSize / 4 + 1];
                    wallet.Cards.Add(card);
                }
                Assert.Throws<WalletOutOfSpaceException>(() => wallet.Commit());
                wallet.Close();
            }
        }

        [Fact]
        public void PasswordWithHint()
        {
            using (TestFolder folder = new TestFolder())
            {
                // The cache is static and keyed by the file name without its extension. Clearing
                // it first keeps an entry from an earlier test from hiding the check below that a
                // wrong password caches nothing.
                Wallet.CachedPasswords.Remove("Secret");
                Wallet wallet = folder.NewWallet("Secret.wlt");
                Assert.True(wallet.IsNoPassword);
                wallet.Categories.Add(new Category { Name = "Bank" });
                Card card = new Card { Kind = CardKind.Note };
                wallet.Cards.Add(card);
                wallet.ChangePassword("s3cret", "pet name");
                wallet.Commit();
                wallet.Close();

                wallet.Open(folder.File("Secret.wlt"), false);
                Assert.False(wallet.IsNoPassword);
                Assert.Equal("pet name", wallet.Hint);
                // A reopened wallet that has a password stays locked: category lookups throw until
                // ProvidePassword succeeds, although Hint can be read without it.
                Assert.Throws<InvalidOperationException>(() => wallet.Categories.IdFromName("Bank"));
                Assert.Throws<InvalidOperationException>(() => wallet.Categories.GetChildCategoryIds(1));
                Assert.False(wallet.ProvidePassword("wrong"));
                Assert.False(Wallet.CachedPasswords.ContainsKey("Secret"));
                Assert.True(wallet.ProvidePassword("s3cret"));
                Assert.Equal("s3cret", Wallet.CachedPasswords["Secret"]);
                Assert.NotEqual(0, wallet.Categories.IdFromName("Bank"));
                Assert.Equal(new[] { card.Id }, wallet.Cards.AllCards);
                wallet.Close();
            }
        }

        [Fact]
        public void PasswordRules()
        {
            using (TestFolder folder = new TestFolder())
            {
                Wallet wallet = folder.NewWallet("Rules.wlt");
                Assert.Throws<ArgumentOutOfRangeException>(() => wallet.ChangePassword(new string('p', Limits.PasswordMaximumLength + 1), ""));
                Assert.Throws<ArgumentOutOfRangeException>(() => wallet.ChangePassword("pw", new string('h', Limits.HintMaximumLength + 1)));
                wallet.ChangePassword("pw", "");
                Assert.False(wallet.ProvidePassword("other"));
                Assert.True(wallet.ProvidePassword("pw"));
                // Passing null for both arguments removes the password, and the reopened file
                // reports no password and an empty hint.
                wallet.ChangePassword(null, null);
                wallet.Commit();
                wallet.Close();

                wallet.Open(folder.File("Rules.wlt"), true);
                Assert.True(wallet.IsNoPassword);
                Assert.Equal("", wallet.Hint);
                wallet.Close();
            }
        }

        [Fact]
        public void UpgradeAsksForThePasswordUntilItIsRight()
        {
            using (TestFolder folder = new TestFolder())
            {
                string path = folder.File("Old.wlt");
                string backup = folder.File("backup");
                Directory.CreateDirectory(backup);
                // This test depends on the current default being 13, since it later compares the
                // upgraded file's version field with that number.
                Assert.Equal(13, WalletBase.DefaultDbVersion);
                try
                {
                    WalletBase.DefaultDbVersion = 11;
                    Wallet old = folder.NewWallet("Old.wlt");
                    old.Categories.Add(new Category { Name = "Bank" });
                    old.Cards.Add(new Card { Kind = CardKind.Note });
                    old.ChangePassword("pw", "hint");
                    old.Commit();
                    old.Close();
                }
                finally
                {
                    WalletBase.DefaultDbVersion = WalletBase.DatabaseVersion;
                }
                byte[] original = File.ReadAllBytes(path);
                Wallet wallet = new Wallet();
                Assert.Throws<WalletPreviousVersionException>(() => wallet.Open(path, true));

                ReadOnlyCollection<string> names;
                // A callback that returns null abandons the upgrade: the method returns false and
                // no backup copy is written.
                Assert.False(Wallet.UpgradeWalletToCurrentVersion(path, backup, (p, hint, failed) => null, out names));
                Assert.False(File.Exists(Path.Combine(backup, "Old.wlt")));

                List<string> asked = new List<string>();
                // The callback gets the hint and the number of failed attempts so far. It answers
                // wrong twice, so it is called with counts 0, 1 and 2 and succeeds on the third
                // call.
                Assert.True(Wallet.UpgradeWalletToCurrentVersion(path, backup, (p, hint, failed) =>
                {
                    asked.Add(hint + failed);
                    return failed < 2 ? "wrong" : "pw";
                }, out names));
                Assert.Equal(new[] { "hint0", "hint1", "hint2" }, asked);
                Assert.Empty(names);
                // The backup holds the untouched version 11 bytes, and the upgraded file in place
                // now stores version 13.
                Assert.Equal(original, File.ReadAllBytes(Path.Combine(backup, "Old.wlt")));
                Assert.Equal(13, BitConverter.ToInt32(File.ReadAllBytes(path), 4));

                wallet.Open(path, false);
                Assert.True(wallet.ProvidePassword("pw"));
                Assert.NotEqual(0, wallet.Categories.IdFromName("Bank"));
                Assert.Single(wallet.Cards.AllCards);
                wallet.Close();
            }
        }

        [Fact]
        public void ConvertToVersion()
        {
            using (TestFolder folder = new TestFolder())
            {
                Wallet wallet = folder.NewWallet("Home.wlt");
                // Converting down to 12 succeeds once, but a further conversion to 11 is refused
                // with a DBWalletException whose message names the method.
                wallet.ConvertToVersion(12);
                Assert.Contains("Wallet::ConvertToVersion", Assert.Throws<DBWalletException>(() => wallet.ConvertToVersion(11)).Message);
                wallet.Close();
                Assert.Equal(12, BitConverter.ToInt32(File.ReadAllBytes(folder.File("Home.wlt")), 4));

                wallet.Open(folder.File("Home.wlt"), true);
                // A read-only wallet refuses conversion.
                Assert.Throws<DBWalletException>(() => wallet.ConvertToVersion(13));
                wallet.Close();
                wallet.Open(folder.File("Home.wlt"), false);
                wallet.ConvertToVersion(13);
                // The file shows version 13 before Commit, so the conversion is written to disk at
                // once.
                Assert.Equal(13, BitConverter.ToInt32(File.ReadAllBytes(folder.File("Home.wlt")), 4));
                wallet.Commit();
                wallet.Close();
                Assert.Equal(13, BitConverter.ToInt32(File.ReadAllBytes(folder.File("Home.wlt")), 4));
                // Once the wallet is closed, conversion throws InvalidOperationException, like the
                // other operations that need an open wallet.
                Assert.Throws<InvalidOperationException>(() => wallet.ConvertToVersion(13));
            }
        }
    }
}
