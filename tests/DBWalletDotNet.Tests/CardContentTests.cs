/*
 * Exercises Card: kind and field rules, field kinds and auto-pass demotion, appearance settings,
 * attachments, valued fields and keys, shortcuts, and encrypted data. Most tests build a Card and
 * assert on it in memory. Then they pass it through StoreAndReload to check that the same values
 * survive a commit and a reopen of a wallet in a TestFolder. SetValue writes field text straight
 * into the native record, and several asserts read raw fields through NativeMethods, so the tests
 * see stored state as well as properties. Each test that opens a wallet closes it inside its
 * folder's using block.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using Xunit;

namespace DBWalletDotNet.Tests
{
    public unsafe class CardContentTests
    {
        /// <summary>
        /// Bypasses the Card setters and writes text directly into the card's native record under
        /// the given field id. This lets a test store any text, even one that does not parse as the
        /// field's type.
        /// </summary>
        private static void SetValue(Card card, int fieldId, string value)
        {
            NativeMethods.SetText((RecordBase*)card.nativeHandle, (ushort)fieldId, value);
        }

        /// <summary>Adds the card to a new wallet, commits, reopens it and loads the card again.</summary>
        private static Card StoreAndReload(TestFolder folder, Card card, out Wallet wallet)
        {
            // The wallet is returned through out so the caller can keep using it, and the caller
            // must close it.
            wallet = folder.NewWallet("Home.wlt");
            wallet.Cards.Add(card);
            wallet.Commit();
            // Closing and reopening drops the in-memory state, so the Card built from the id
            // reflects only what Commit wrote.
            wallet.Close();
            wallet.Open(folder.File("Home.wlt"), false);
            return new Card(wallet, card.Id);
        }

        [Fact]
        public void KindFieldsAndLabels()
        {
            // A Card without a kind has no field lists, so members that depend on the kind throw
            // while Kind reads null.
            Card card = new Card();
            Assert.Null(card.Kind);
            Assert.Throws<NotSupportedException>(() => card.AllFaceFields);
            Assert.Throws<InvalidOperationException>(() => card.GetFieldKind(Fields.CreditCard.Pin));
            // Kind rejects a value outside the enum and a null, both before any kind is set.
            Assert.Throws<ArgumentOutOfRangeException>(() => card.Kind = (CardKind)32);
            Assert.Throws<ArgumentNullException>(() => card.Kind = null);
            // Writing RawKind back to itself must leave the kind unset rather than turning the raw
            // default into a kind.
            card.RawKind = card.RawKind;
            Assert.Null(card.Kind);

            // Setting the same kind twice is allowed, but changing to another kind once one is set
            // is expected to fail with resource text 412.
            card.Kind = CardKind.CreditCard;
            card.Kind = CardKind.CreditCard;
            Assert.Equal(Resources.GetString(412), Assert.Throws<InvalidOperationException>(() => card.Kind = CardKind.Note).Message);
            // With CreditCard set, the face fields are the kind's string field ids and the details
            // fields are its blob field ids.
            Assert.Equal(Fields.CreditCard.StringFieldIds, card.AllFaceFields);
            Assert.Equal(Fields.CreditCard.BlobFieldIds, card.AllDetailsFields);
            Assert.Equal(Fields.CreditCard.Detail1, card.GetFirstCustomDetailField());
            Assert.True(card.IsCustomDetailField(Fields.CreditCard.Detail1));
            Assert.False(card.IsCustomDetailField(Fields.CreditCard.Password));
            Assert.Equal("Card Number", card.GetFieldLabel(Fields.CreditCard.CardNumber));
            Assert.Equal("Bank Name", card.GetFieldLabel(Fields.CreditCard.BankName));
            Assert.Equal("Detail 3", card.GetFieldLabel(Fields.CreditCard.Detail3));
            Assert.Equal("Notes", card.GetFieldLabel(Fields.Common.Notes));
            // The kind's fields and Notes have labels, but the attached-graphics path field is
            // expected to have none.
            Assert.Null(card.GetFieldLabel(Fields.Common.AttachedFilePathGraphics));

            Card note = new Card { Kind = CardKind.Note };
            Assert.Equal("Note", note.GetFieldLabel(Fields.Note.StringFieldIds[0]));
            // After Dispose, any field access throws ObjectDisposedException.
            note.Dispose();
            Assert.Throws<ObjectDisposedException>(() => note.GetFieldValue(Fields.Note.StringFieldIds[0]));
        }

        [Fact]
        public void FieldKindsDefaultsAndAutoPassDemotion()
        {
            // A Website card starts with Url as the auto-pass URL field and Account as the default
            // auto-pass user field, while Detail1 is plain Text.
            Card card = new Card { Kind = CardKind.Website };
            Assert.Equal(FieldKind.AutoPassUrl, card.GetFieldKind(Fields.Website.Url));
            Assert.Equal(FieldKind.AutoPassUser, card.GetDefaultFieldKind(Fields.Website.Account));
            Assert.Equal(FieldKind.Text, card.GetFieldKind(Fields.Website.Detail1));
            Assert.Equal(Fields.Website.Url, card.FindFirstFieldWithKind(FieldKind.AutoPassUrl));

            // Each auto-pass kind is expected to belong to only one field. Moving one to a Detail
            // field demotes the old holder: URL to Web, user to Text, password to Hidden.
            card.SetFieldKind(Fields.Website.Detail1, FieldKind.AutoPassUrl);
            card.SetFieldKind(Fields.Website.Detail2, FieldKind.AutoPassUser);
            card.SetFieldKind(Fields.Website.Detail3, FieldKind.AutoPassPassword);
            Assert.Equal(FieldKind.Web, card.GetFieldKind(Fields.Website.Url));
            Assert.Equal(FieldKind.Text, card.GetFieldKind(Fields.Website.Account));
            Assert.Equal(FieldKind.Hidden, card.GetFieldKind(Fields.Website.Password));
            Assert.Equal(Fields.Website.Detail1, card.FindFirstFieldWithKind(FieldKind.AutoPassUrl));

            // Restoring Url to its default takes the auto-pass URL back, and Detail1 drops to Web
            // in turn.
            card.SetFieldKindToDefault(Fields.Website.Url);
            Assert.Equal(FieldKind.AutoPassUrl, card.GetFieldKind(Fields.Website.Url));
            Assert.Equal(FieldKind.Web, card.GetFieldKind(Fields.Website.Detail1));
            // Phone is not exclusive: two fields may hold it at once, and the first keeps it.
            card.SetFieldKind(Fields.Website.Detail4, FieldKind.Phone);
            card.SetFieldKind(Fields.Website.Detail5, FieldKind.Phone);
            Assert.Equal(FieldKind.Phone, card.GetFieldKind(Fields.Website.Detail4));
        }

        [Fact]
        public void UnparsableDatesBecomeTextAndAreSaved()
        {
            using (TestFolder folder = new TestFolder())
            {
                // Expire gets text that is not a date and StartDate gets a parsable one. SetValue
                // stores both without any check by the setters.
                Card card = new Card { Kind = CardKind.CreditCard };
                SetValue(card, Fields.CreditCard.Expire, "not a date");
                SetValue(card, Fields.CreditCard.StartDate, "2024-05-31");
                Wallet wallet;
                Card loaded = StoreAndReload(folder, card, out wallet);
                // After the reload, the parsable value keeps kind Date, while the unparsable one
                // is expected to come back as Text.
                Assert.Equal(FieldKind.Date, loaded.GetFieldKind(Fields.CreditCard.StartDate));
                Assert.Equal(FieldKind.Text, loaded.GetFieldKind(Fields.CreditCard.Expire));
                wallet.Close();

                // A second open, with the second argument true this time, must still report Text
                // for Expire.
                wallet.Open(folder.File("Home.wlt"), true);
                Assert.Equal(FieldKind.Text, new Card(wallet, card.Id).GetFieldKind(Fields.CreditCard.Expire));
                wallet.Close();
            }
        }

        /// <summary>
        /// Sets every appearance property, several of them away from the defaults that
        /// AppearanceIsKept checks, so a stored value can be told from a default.
        /// </summary>
        private static void SetAppearance(Card card)
        {
            card.StandardIcon = StandardIcon.Visa;
            card.BackgroundColor = Color.FromArgb(10, 20, 30);
            card.TextColor = Color.FromArgb(200, 100, 0);
            card.Gradient = ShowHide.Hide;
            card.ViewKind = ViewKind.Flex;
            card.CornerShape = CornerShape.Rounded;
            card.HiddenFields = ShowHide.Show;
            card.IsHiddenFieldsStateRemembered = true;
            card.Border = ShowHide.Show;
            card.ScrollBars = ShowHide.Show;
            card.Icon = ShowHide.Show;
            card.CardAppearance = CardAppearanceType.Legacy;
            card.CardDownScaling = CardDownScalingType.ScaleToFill;
            card.ImagePosition = ImagePosition.LowerRight;
            card.FontSize = 12;
        }

        /// <summary>
        /// SetAppearance does not set IconKind; it is expected to follow from setting a
        /// StandardIcon.
        /// </summary>
        private static void AssertAppearance(Card card)
        {
            Assert.Equal(StandardIcon.Visa, card.StandardIcon);
            Assert.Equal(IconKind.Standard, card.IconKind);
            Assert.Equal(Color.FromArgb(10, 20, 30), card.BackgroundColor);
            Assert.Equal(Color.FromArgb(200, 100, 0), card.TextColor);
            Assert.Equal(ShowHide.Hide, card.Gradient);
            Assert.Equal(ViewKind.Flex, card.ViewKind);
            Assert.Equal(CornerShape.Rounded, card.CornerShape);
            Assert.Equal(ShowHide.Show, card.HiddenFields);
            Assert.True(card.IsHiddenFieldsStateRemembered);
            Assert.Equal(ShowHide.Show, card.Border);
            Assert.Equal(ShowHide.Show, card.ScrollBars);
            Assert.Equal(ShowHide.Show, card.Icon);
            Assert.Equal(CardAppearanceType.Legacy, card.CardAppearance);
            Assert.Equal(CardDownScalingType.ScaleToFill, card.CardDownScaling);
            Assert.Equal(ImagePosition.LowerRight, card.ImagePosition);
            // FontSize is checked in the raw native record: field 25 must hold 12 as a short.
            Assert.Equal(12, NativeMethods.GetShortField((RecordBase*)card.nativeHandle, 25));
        }

        [Fact]
        public void AppearanceIsKept()
        {
            using (TestFolder folder = new TestFolder())
            {
                Card card = new Card { Kind = CardKind.CreditCard };
                // These are the defaults of a new CreditCard card, checked before SetAppearance
                // overwrites them.
                Assert.Equal(CardAppearanceType.Standard, card.CardAppearance);
                Assert.Equal(StandardIcon.CreditCard, card.StandardIcon);
                Assert.Null(card.BackgroundColor);
                Assert.Equal(CornerShape.Squared, card.CornerShape);
                SetAppearance(card);
                AssertAppearance(card);
                Wallet wallet;
                // The same checks run on the reloaded card, so every appearance value must survive
                // a commit and a reopen.
                AssertAppearance(StoreAndReload(folder, card, out wallet));
                wallet.Close();
            }
        }

        [Fact]
        public void AppearanceRules()
        {
            Card card = new Card { Kind = CardKind.Passport };
            // RawStandardIcon holds the stored value. When it is null, StandardIcon falls back to
            // the kind's icon, which is Passport here.
            card.StandardIcon = StandardIcon.Silver;
            Assert.Equal((short)StandardIcon.Silver, card.RawStandardIcon);
            card.StandardIcon = null;
            Assert.Null(card.RawStandardIcon);
            Assert.Equal(StandardIcon.Passport, card.StandardIcon);
            // Values outside each enum's accepted range are refused: 0 and 64 for icons, 8 for
            // image position, 2 for corner shape.
            Assert.Throws<ArgumentOutOfRangeException>(() => card.StandardIcon = (StandardIcon)0);
            Assert.Throws<ArgumentOutOfRangeException>(() => card.StandardIcon = (StandardIcon)64);
            Assert.Throws<ArgumentOutOfRangeException>(() => card.ImagePosition = (ImagePosition)8);
            Assert.Throws<ArgumentOutOfRangeException>(() => card.CornerShape = (CornerShape)2);
            // Without a kind there is no fallback icon, so StandardIcon reads null.
            Assert.Null(new Card().StandardIcon);

            card.BackgroundColor = Color.Red;
            // A null colour clears the background rather than storing a colour.
            card.BackgroundColor = null;
            Assert.Null(card.BackgroundColor);
            card.CardDownScaling = CardDownScalingType.NoScaling;
            Assert.Equal(CardDownScalingType.NoScaling, card.CardDownScaling);
            card.CardDownScaling = CardDownScalingType.ScaleToFit;
            Assert.Equal(CardDownScalingType.ScaleToFit, card.CardDownScaling);
            // A null FontSize removes field 25 from the record rather than writing a zero.
            card.FontSize = null;
            Assert.True(NativeMethods.GetRawField((RecordBase*)card.nativeHandle, 25) == null);
        }

        [Fact]
        public void AttachmentsLinkedAndEmbedded()
        {
            using (TestFolder folder = new TestFolder())
            {
                // Writes a real file of five known bytes so the embedded copy can be compared byte
                // for byte.
                byte[] bytes = { 1, 2, 3, 4, 5 };
                File.WriteAllBytes(folder.File("manual.pdf"), bytes);
                Card card = new Card { Kind = CardKind.SerialNumber };
                // Both calls are expected to throw: the first with resource text 427, and the
                // second, with a 261-character path, with text 438.
                Assert.Equal(Resources.GetString(427), Assert.Throws<ArgumentException>(() => card.SetAttachedFile("/pics/a.png", FileAttachmentSlot.Generic, FileAttachmentKind.Linked)).Message);
                Assert.Equal(Resources.GetString(438), Assert.Throws<ArgumentException>(() => card.SetAttachedFile(new string('p', 261), FileAttachmentSlot.Graphics, FileAttachmentKind.Linked)).Message);

                card.SetAttachedFile("/pics/logo.png", FileAttachmentSlot.Graphics, FileAttachmentKind.Linked);
                // An embedded file is read from disk here. Afterwards GetAttachedPath gives only
                // its file name, while a linked path is kept whole.
                card.SetAttachedFile(folder.File("manual.pdf"), FileAttachmentSlot.Generic, FileAttachmentKind.Embedded);
                Assert.Equal(FileAttachmentKind.Linked, card.GetAttachedFileType(FileAttachmentSlot.Graphics));
                Assert.Equal("/pics/logo.png", card.GetAttachedPath(FileAttachmentSlot.Graphics));
                Assert.Equal(FileAttachmentKind.Embedded, card.GetAttachedFileType(FileAttachmentSlot.Generic));
                Assert.Equal("manual.pdf", card.GetAttachedPath(FileAttachmentSlot.Generic));

                Wallet wallet;
                Card loaded = StoreAndReload(folder, card, out wallet);
                // Deleting the source file after the reload shows that the embedded bytes live in
                // the card: raw field 0xC005 must still hold the five bytes.
                File.Delete(folder.File("manual.pdf"));
                Assert.Equal(FileAttachmentKind.Linked, loaded.GetAttachedFileType(FileAttachmentSlot.Graphics));
                Assert.Equal("/pics/logo.png", loaded.GetAttachedPath(FileAttachmentSlot.Graphics));
                Assert.Equal(FileAttachmentKind.Embedded, loaded.GetAttachedFileType(FileAttachmentSlot.Generic));
                Assert.Equal("manual.pdf", loaded.GetAttachedPath(FileAttachmentSlot.Generic));
                byte* stored = (byte*)NativeMethods.GetRawField((RecordBase*)loaded.nativeHandle, 0xC005);
                Assert.Equal(bytes, Enumerable.Range(0, bytes.Length).Select(i => stored[i]));

                // Deleting the graphics attachment clears both its kind and its path.
                loaded.DeleteAttachedFile(FileAttachmentSlot.Graphics);
                Assert.Equal(FileAttachmentKind.None, loaded.GetAttachedFileType(FileAttachmentSlot.Graphics));
                Assert.Null(loaded.GetAttachedPath(FileAttachmentSlot.Graphics));
                // Update alone, with no Commit, is enough for a fresh Card from the open wallet to
                // see the change, and the embedded generic file is left untouched.
                wallet.Cards.Update(loaded);
                Card updated = new Card(wallet, card.Id);
                Assert.Equal(FileAttachmentKind.None, updated.GetAttachedFileType(FileAttachmentSlot.Graphics));
                Assert.Equal(FileAttachmentKind.Embedded, updated.GetAttachedFileType(FileAttachmentSlot.Generic));
                wallet.Close();
            }
        }

        [Fact]
        public void ValuedFieldsKeysAndTexts()
        {
            Card card = new Card { Kind = CardKind.CreditCard };
            // A fresh card of a kind has no valued fields.
            Assert.Empty(card.ValuedFields);
            SetValue(card, Fields.CreditCard.CardNumber, "4111");
            SetValue(card, Fields.CreditCard.Type, "Visa");
            // An empty string is expected not to count as a value, so PhoneNumber stays out of
            // every valued list.
            SetValue(card, Fields.CreditCard.PhoneNumber, "");
            SetValue(card, Fields.CreditCard.Detail2, "extra");
            SetValue(card, Fields.Common.Notes, "my notes");
            // Field 32770 is expected to back Name. It is not listed among ValuedFields, and
            // neither is the linked attachment before a reload.
            SetValue(card, 32770, "Visa card");
            card.SetAttachedFile("/pics/logo.png", FileAttachmentSlot.Graphics, FileAttachmentKind.Linked);

            // The valued lists do not follow the order of the SetValue calls: Type comes before
            // CardNumber.
            Assert.Equal(new[] { Fields.CreditCard.Type, Fields.CreditCard.CardNumber }, card.ValuedFaceFields);
            Assert.Equal(new[] { Fields.CreditCard.Detail2 }, card.ValuedDetailsFields);
            // ValuedFields joins the face and details fields and adds Notes, which is in neither
            // of those lists.
            Assert.Equal(new[] { Fields.CreditCard.Type, Fields.CreditCard.CardNumber, Fields.CreditCard.Detail2, Fields.Common.Notes }, card.ValuedFields);
            // Key1 is expected to read Type and Key3 CardNumber, while Key2 is null for this card.
            Assert.Equal("Visa", card.Key1);
            Assert.Null(card.Key2);
            Assert.Equal("4111", card.Key3);
            Assert.Equal("my notes", card.Notes);
            Assert.Equal("Visa card", card.Name);
            Assert.Null(card.TemplateName);

            using (TestFolder folder = new TestFolder())
            {
                Wallet wallet;
                Card loaded = StoreAndReload(folder, card, out wallet);
                // After the reload, the linked graphics path is expected to appear at the end of
                // ValuedFields, unlike on the card in memory.
                Assert.Equal(new[] { Fields.CreditCard.Type, Fields.CreditCard.CardNumber, Fields.CreditCard.Detail2, Fields.Common.Notes, Fields.Common.AttachedFilePathGraphics }, loaded.ValuedFields);
                wallet.Close();
            }
        }

        [Fact]
        public void Shortcuts()
        {
            using (TestFolder folder = new TestFolder())
            {
                // Card(true) is expected to start with Legacy appearance and not as a shortcut.
                Card shortcut = new Card(true) { Kind = CardKind.Note };
                Assert.Equal(CardAppearanceType.Legacy, shortcut.CardAppearance);
                Assert.False(shortcut.IsShortcut);
                // Setting ShortcutSourceCardId makes the card a shortcut, whereas setting
                // RawShortcutSourceCardId only stores the id.
                shortcut.ShortcutSourceCardId = 7;
                Assert.True(shortcut.IsShortcut);
                Card raw = new Card(true) { Kind = CardKind.Note };
                raw.RawShortcutSourceCardId = 9;
                Assert.False(raw.IsShortcut);

                Wallet wallet = folder.NewWallet("Home.wlt");
                wallet.Cards.Add(shortcut);
                wallet.Cards.Add(raw);
                // Once the card is in a wallet, ShortcutSourceCardId reads back the raw id 9.
                // Changing it to 11 and calling Update must keep 11 through a commit and a reopen.
                Assert.Equal(9, raw.ShortcutSourceCardId);
                raw.ShortcutSourceCardId = 11;
                wallet.Cards.Update(raw);
                wallet.Commit();
                wallet.Close();

                wallet.Open(folder.File("Home.wlt"), false);
                Card loaded = new Card(wallet, shortcut.Id);
                Assert.True(loaded.IsShortcut);
                Assert.Equal(7, loaded.ShortcutSourceCardId);
                Assert.Equal(11, new Card(wallet, raw.Id).ShortcutSourceCardId);
                // A source id of 0 ends the shortcut, and Update makes that visible to a fresh
                // Card.
                loaded.ShortcutSourceCardId = 0;
                wallet.Cards.Update(loaded);
                Assert.False(new Card(wallet, shortcut.Id).IsShortcut);
                wallet.Close();
            }
        }

        [Fact]
        public void EncryptedDataAndItsHash()
        {
            Card card = new Card { Kind = CardKind.Password };
            // A Password card starts with no encrypted data, so it is not an emergency reset card
            // and has no paper-copy location.
            Assert.False(card.IsEmergencyResetCard);
            Assert.Null(card.PaperCopySafeLocation);
            card.EncryptedData = new short[] { 1, 2, 3 };
            Assert.True(card.IsEmergencyResetCard);

            // The expected hash is MD5 over the bytes of these five shorts as BitConverter lays
            // them out. The 16-byte digest is then split into eight shorts of two bytes each.
            byte[] data = new short[] { 4116, 4, 1, 2, 3 }.SelectMany(BitConverter.GetBytes).ToArray();
            byte[] hash;
            using (MD5 md5 = MD5.Create())
            {
                hash = md5.ComputeHash(data);
            }
            short[] expected = Enumerable.Range(0, 8).Select(i => BitConverter.ToInt16(hash, i * 2)).ToArray();
            Assert.Equal(expected, card.EncryptedDataHash);

            using (TestFolder folder = new TestFolder())
            {
                // Field 0x8011 is expected to back PaperCopySafeLocation, and it is set raw before
                // the reload.
                SetValue(card, 0x8011, "Bank safe");
                Wallet wallet;
                Card loaded = StoreAndReload(folder, card, out wallet);
                // The hash and the emergency state must be the same after a commit and a reopen.
                Assert.Equal(expected, loaded.EncryptedDataHash);
                Assert.True(loaded.IsEmergencyResetCard);
                Assert.Equal("Bank safe", loaded.PaperCopySafeLocation);
                wallet.Close();
            }

            // Limits.WalletMaximumSize / 2 shorts take WalletMaximumSize bytes, so the card must
            // refuse them with CardOutOfSpaceException.
            Assert.Throws<CardOutOfSpaceException>(() => card.EncryptedData = new short[Limits.WalletMaximumSize / 2]);
        }
    }
}
