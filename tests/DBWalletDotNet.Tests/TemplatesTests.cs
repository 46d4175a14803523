/*
 * Tests the Templates store, which keeps card templates in a separate wallet file. It covers
 * creating that file, listing items, making cards from them, adding cards as templates, password
 * prompts, recovery from bad files and upgrading old files. NewTemplates makes the backup folder
 * and sets the static template wallet path before anything is read. ProvidePassword receives the
 * path, the hint and a count of failed tries. DeleteTemplate receives a reason and returns whether
 * recovery may go ahead. Version tests change the static WalletBase.DefaultDbVersion and restore
 * it in finally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Xunit;

namespace DBWalletDotNet.Tests
{
    public class TemplatesTests
    {
        /// <summary>
        /// The backup folder is created before Templates is built. SetTemplateWalletPath is static,
        /// so a second Templates made later reads the same file.
        /// </summary>
        private static Templates NewTemplates(TestFolder folder, ProvidePassword providePassword, DeleteTemplate deleteTemplate)
        {
            Directory.CreateDirectory(folder.File("backup"));
            Templates templates = new Templates(folder.File("backup"), providePassword, deleteTemplate);
            Templates.SetTemplateWalletPath(folder.File("Templates.wlt"));
            return templates;
        }

        [Fact]
        public void CreateListAndMakeCards()
        {
            using (TestFolder folder = new TestFolder())
            {
                Templates templates = NewTemplates(folder, (path, hint, failed) => null, reason => false);
                templates.Create();
                Assert.True(File.Exists(folder.File("Templates.wlt")));

                List<TemplateListItem> items = templates.GetListItems().ToList();
                // Create writes 31 templates, none of kind Freeform.
                Assert.Equal(31, items.Count);
                Assert.DoesNotContain(items, item => item.CardKind == CardKind.Freeform);
                TemplateListItem creditCard = items.Single(item => item.CardKind == CardKind.CreditCard);
                Assert.Equal(Card.DefaultTemplateNameFromKind(CardKind.CreditCard), creditCard.Name);
                Assert.Equal(StandardIcon.CreditCard, creditCard.StandardIcon);

                // A card made from a template starts in category 0 and records the template name
                // in TemplateName, which survives Add and reload.
                Card card = templates.NewCard(creditCard.Id);
                Assert.Equal(CardKind.CreditCard, card.Kind);
                Assert.Equal(creditCard.Name, card.TemplateName);
                Assert.Equal(CardAppearanceType.Standard, card.CardAppearance);
                Assert.Equal(0, card.CategoryId);

                Wallet wallet = folder.NewWallet("Home.wlt");
                Category bank = new Category { Name = "Bank" };
                wallet.Categories.Add(bank);
                card.CategoryId = bank.Id;
                wallet.Cards.Add(card);
                Assert.Equal(creditCard.Name, new Card(wallet, card.Id).TemplateName);
                wallet.Close();

                // A second instance with the same backup folder reads the file the first one
                // wrote, and the first still lists 31 items.
                Templates second = new Templates(folder.File("backup"), (path, hint, failed) => null, reason => false);
                Assert.Equal(31, second.GetListItems().Count);
                Assert.Equal(31, templates.GetListItems().Count);
            }
        }

        [Fact]
        public void AddTemplatesAndCheckNames()
        {
            using (TestFolder folder = new TestFolder())
            {
                Templates templates = NewTemplates(folder, (path, hint, failed) => null, reason => false);
                Card walletCard = new Card { Kind = CardKind.CreditCard };
                walletCard.BackgroundColor = System.Drawing.Color.Blue;
                walletCard.SetAttachedFile("/pics/visa.png", FileAttachmentSlot.Graphics, FileAttachmentKind.Linked);
                // CanAdd accepts a normal credit card but refuses a Freeform card and a shortcut
                // card that has a ShortcutSourceCardId, and it throws on null.
                Assert.True(Templates.CanAdd(walletCard));
                Assert.False(Templates.CanAdd(new Card { Kind = CardKind.Freeform }));
                Assert.False(Templates.CanAdd(new Card(true) { Kind = CardKind.CreditCard, ShortcutSourceCardId = 3 }));
                Assert.Throws<ArgumentNullException>(() => Templates.CanAdd(null));

                Assert.False(templates.DoesNameExist("My Visa"));
                // The template is stored under the given name, while the card's own Name stays
                // null.
                templates.Add(walletCard, "My Visa");
                Assert.True(templates.DoesNameExist("My Visa"));
                Assert.Null(walletCard.Name);
                // A taken template name fails with message 371, here as ArgumentException.
                Assert.Equal(Resources.GetString(371), Assert.Throws<ArgumentException>(() => templates.Add(walletCard, "My Visa")).Message);

                // The same static switch that allows duplicate card names also allows duplicate
                // template names, so two "My Visa" items appear.
                Wallet.AllowCardsWithSameNameInCategory = true;
                try
                {
                    templates.Add(walletCard, "My Visa");
                }
                finally
                {
                    Wallet.AllowCardsWithSameNameInCategory = false;
                }
                List<TemplateListItem> visas = templates.GetListItems().Where(item => item.Name == "My Visa").ToList();
                Assert.Equal(2, visas.Count);
                Card fromTemplate = templates.NewCard(visas[0].Id);
                // Compared through ToArgb because a Color rebuilt from stored values is not equal
                // to the named Color.Blue.
                Assert.Equal(System.Drawing.Color.Blue.ToArgb(), fromTemplate.BackgroundColor.Value.ToArgb());
                Assert.Equal("My Visa", fromTemplate.TemplateName);
                // The linked graphics path is copied into the template and back into the new card.
                Assert.Equal("/pics/visa.png", fromTemplate.GetAttachedPath(FileAttachmentSlot.Graphics));
            }
        }

        [Fact]
        public void PasswordIsAskedUntilRight()
        {
            using (TestFolder folder = new TestFolder())
            {
                List<int> asked = new List<int>();
                string answer = "pw";
                // The callback returns "wrong" for failed counts 0 and 1 and the real password at
                // 2, so exactly three prompts are expected.
                Templates templates = NewTemplates(folder, (path, hint, failed) =>
                {
                    asked.Add(failed);
                    Assert.Equal("the hint", hint);
                    return failed < 2 ? "wrong" : answer;
                }, reason => false);
                templates.Create();
                Wallet wallet = new Wallet();
                wallet.Open(folder.File("Templates.wlt"), false);
                // Protects the template file after Create, so the next read has to ask for the
                // password.
                wallet.ChangePassword("pw", "the hint");
                wallet.Commit();
                wallet.Close();

                Assert.Equal(31, templates.GetListItems().Count);
                Assert.Equal(new[] { 0, 1, 2 }, asked);
                // asked stays at three, so this call does not prompt again.
                Assert.True(templates.DoesNameExist("Credit Card"));
                Assert.Equal(3, asked.Count);

                answer = null;
                // After one wrong answer the callback returns null, and reading ends with
                // TemplatePasswordNotProvidedException.
                Templates refused = NewTemplates(folder, (path, hint, failed) => failed < 1 ? "wrong" : answer, reason => false);
                Assert.Throws<TemplatePasswordNotProvidedException>(() => refused.GetListItems());
            }
        }

        [Fact]
        public void RecoveryThroughTheDeleteCallback()
        {
            using (TestFolder folder = new TestFolder())
            {
                List<DeleteTemplateReason> reasons = new List<DeleteTemplateReason>();
                bool allow = false;
                Templates templates = NewTemplates(folder, (walletPath, hint, failed) => null, reason => { reasons.Add(reason); return allow; });
                string path = folder.File("Templates.wlt");

                // An empty wallet at the template path makes the read throw
                // NoCardsInTemplateWalletException while the callback returns false. Once it
                // returns true, the file is rebuilt with 31 templates.
                folder.NewWallet("Templates.wlt").Close();
                Assert.Throws<NoCardsInTemplateWalletException>(() => templates.GetListItems());
                allow = true;
                Assert.Equal(31, templates.GetListItems().Count);

                // Three bytes are not a wallet, which gives the CorruptWallet reason.
                File.WriteAllBytes(path, new byte[] { 1, 2, 3 });
                allow = false;
                Assert.Throws<WalletCorruptException>(() => templates.GetListItems());
                allow = true;
                Assert.Equal(31, templates.GetListItems().Count);

                File.Delete(path);
                try
                {
                    // Writes a file one version past DatabaseMaxVersion, which gives
                    // FutureVersion. The default is restored in finally so later wallets get the
                    // normal version.
                    WalletBase.DefaultDbVersion = WalletBase.DatabaseMaxVersion + 1;
                    folder.NewWallet("Templates.wlt").Close();
                }
                finally
                {
                    WalletBase.DefaultDbVersion = WalletBase.DatabaseVersion;
                }
                allow = false;
                Assert.Throws<WalletFutureVersionException>(() => templates.GetListItems());
                allow = true;
                Assert.Equal(31, templates.GetListItems().Count);

                // Each failure is hit once with false and once with true, so every reason appears
                // twice, in order.
                Assert.Equal(new[]
                {
                    DeleteTemplateReason.NoCards, DeleteTemplateReason.NoCards,
                    DeleteTemplateReason.CorruptWallet, DeleteTemplateReason.CorruptWallet,
                    DeleteTemplateReason.FutureVersion, DeleteTemplateReason.FutureVersion
                }, reasons.ToArray());
            }
        }

        [Fact]
        public void OldTemplateWalletIsUpgraded()
        {
            using (TestFolder folder = new TestFolder())
            {
                Templates templates = NewTemplates(folder, (path, hint, failed) => null, reason => false);
                try
                {
                    // A file one version below DatabaseMinVersion must be upgraded on read, and a
                    // copy ends up in the backup folder.
                    WalletBase.DefaultDbVersion = WalletBase.DatabaseMinVersion - 1;
                    templates.Create();
                }
                finally
                {
                    WalletBase.DefaultDbVersion = WalletBase.DatabaseVersion;
                }
                Assert.Equal(31, templates.GetListItems().Count);
                Assert.True(File.Exists(folder.File("backup/Templates.wlt")));
            }
        }

        [Fact]
        public void DelegatesMustBeSingle()
        {
            ProvidePassword provide = (path, hint, failed) => null;
            DeleteTemplate delete = reason => false;
            // Null arguments throw ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new Templates("backup", null, delete));
            Assert.Throws<ArgumentNullException>(() => new Templates("backup", provide, null));
            Assert.Throws<ArgumentNullException>(() => new Templates(null, provide, delete));
            // provide + provide is a delegate with two targets, which the constructor rejects with
            // ArgumentException; the same holds for the delete callback.
            Assert.Throws<ArgumentException>(() => new Templates("backup", provide + provide, delete));
            Assert.Throws<ArgumentException>(() => new Templates("backup", provide, delete + delete));
        }
    }
}
