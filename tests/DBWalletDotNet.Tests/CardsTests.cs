/*
 * Exercises a wallet's card collection on wallets made in a temporary folder. It covers adding
 * with a wallet-chosen or caller-chosen id, listing, lookup by category and name, updating,
 * validation limits and display settings. Persistence is checked by committing, closing and
 * reopening the same file. Categories are always added before the cards that point at them.
 * NewCard writes the card name into the native record through an unsafe pointer, which is why the
 * class is marked unsafe.
 */
using System;
using System.Drawing;
using Xunit;

namespace DBWalletDotNet.Tests
{
    public unsafe class CardsTests
    {
        /// <summary>
        /// Builds a card that is not yet in any wallet. The name goes into the card's native record
        /// through NativeMethods.SetText with field id 32770, not through a property. The category
        /// id is stored as given and not checked here; Add checks it later, as LookupErrors shows.
        /// </summary>
        internal static Card NewCard(CardKind kind, string name, long categoryId)
        {
            Card card = new Card { Kind = kind, CategoryId = categoryId };
            NativeMethods.SetText((RecordBase*)card.nativeHandle, 32770, name);
            return card;
        }

        [Fact]
        public void AddListFindAndReopen()
        {
            using (TestFolder folder = new TestFolder())
            {
                Wallet wallet = folder.NewWallet("Home.wlt");
                Category bank = new Category { Name = "Bank" };
                Category travel = new Category { Name = "Travel" };
                wallet.Categories.Add(bank);
                wallet.Categories.Add(travel);

                Card visa = NewCard(CardKind.CreditCard, "Visa", bank.Id);
                Card amex = NewCard(CardKind.CreditCard, "amex", bank.Id);
                Card passport = NewCard(CardKind.Passport, "Passport", travel.Id);
                wallet.Cards.Add(visa);
                wallet.Cards.Add(amex);
                // RawAdd keeps the id the caller passes, 500 here, while Add chooses the id
                // itself; the asserts below check both.
                wallet.Cards.RawAdd(passport, 500);
                Assert.NotEqual(visa.Id, amex.Id);
                Assert.Equal(500, passport.Id);
                // Adding a card links it to the collection, so its Owner becomes wallet.Cards.
                Assert.Same(wallet.Cards, visa.Owner);

                // The expected order follows the names compared without case ("amex", "Passport",
                // "Visa"), not the order of adding or of ids. That is why the raw-added passport
                // with id 500 sits in the middle.
                Assert.Equal(new[] { amex.Id, passport.Id, visa.Id }, wallet.Cards.AllCards);
                Assert.Equal(new[] { amex.Id, visa.Id }, wallet.Cards.GetAllCardsInCategory(bank.Id));
                Assert.Equal(visa.Id, wallet.Cards.IdFromName(bank.Id, "Visa"));
                // A name that exists only in another category gives 0 rather than an exception; an
                // unknown category id throws instead, see LookupErrors.
                Assert.Equal(0, wallet.Cards.IdFromName(travel.Id, "Visa"));

                visa.CategoryId = travel.Id;
                visa.BackgroundColor = Color.FromArgb(1, 2, 3);
                // Update moves visa into travel, and the travel list stays sorted by name, so
                // Passport comes before Visa.
                wallet.Cards.Update(visa);
                Assert.Equal(new[] { passport.Id, visa.Id }, wallet.Cards.GetAllCardsInCategory(travel.Id));
                wallet.Commit();
                wallet.Close();

                // Only what was committed before Close is expected back after reopening. The
                // reloaded card is built from the wallet and the id.
                wallet.Open(folder.File("Home.wlt"), true);
                Assert.Equal(new[] { amex.Id, passport.Id, visa.Id }, wallet.Cards.AllCards);
                Card loaded = new Card(wallet, visa.Id);
                Assert.Equal("Visa", loaded.Name);
                Assert.Equal(CardKind.CreditCard, loaded.Kind);
                Assert.Equal(travel.Id, loaded.CategoryId);
                Assert.Equal(Color.FromArgb(1, 2, 3), loaded.BackgroundColor);
                // Travel has no parent, so the ancestor list holds only the card's own category.
                Assert.Equal(new[] { travel.Id }, loaded.AncestorCategories);
                wallet.Close();
            }
        }

        [Fact]
        public void LookupErrors()
        {
            using (TestFolder folder = new TestFolder())
            {
                Wallet wallet = folder.NewWallet("Home.wlt");
                // Category 99 was never added, so both lookups that take a category id throw
                // ArgumentException.
                Assert.Throws<ArgumentException>(() => wallet.Cards.GetAllCardsInCategory(99));
                Assert.Throws<ArgumentException>(() => wallet.Cards.IdFromName(99, "Visa"));
                Assert.Throws<ArgumentNullException>(() => wallet.Cards.Add(null));
                // A default card made without NewCard is refused with InvalidOperationException,
                // not an argument error.
                Assert.Throws<InvalidOperationException>(() => wallet.Cards.Add(new Card()));
                // Update only accepts a card that has already been added to this wallet.
                Assert.Throws<ArgumentException>(() => wallet.Cards.Update(NewCard(CardKind.Note, "Never added", 0)));
                Assert.Throws<ArgumentException>(() => new Card(wallet, 99));
                Card unknownCategory = NewCard(CardKind.Note, "Lost", 99);
                // Add checks that the card's category exists.
                Assert.Throws<ArgumentException>(() => wallet.Cards.Add(unknownCategory));
                wallet.Close();
                // After Close, these lookups throw InvalidOperationException even for category 0.
                Assert.Throws<InvalidOperationException>(() => wallet.Cards.GetAllCardsInCategory(0));
                Assert.Throws<InvalidOperationException>(() => wallet.Cards.IdFromName(0, "Visa"));
            }
        }

        [Fact]
        public void NamesAreUniqueInACategory()
        {
            using (TestFolder folder = new TestFolder())
            {
                Wallet wallet = folder.NewWallet("Home.wlt");
                Category bank = new Category { Name = "Bank" };
                wallet.Categories.Add(bank);
                wallet.Cards.Add(NewCard(CardKind.CreditCard, "Visa", bank.Id));
                wallet.Cards.Add(NewCard(CardKind.CreditCard, "Visa (2)", bank.Id));
                // The same name with category 0 is accepted, because names only have to be unique
                // within one category.
                wallet.Cards.Add(NewCard(CardKind.CreditCard, "Visa", 0));

                Card again = NewCard(CardKind.CreditCard, "Visa", bank.Id);
                // A duplicate name in bank fails, and the message is resource string 371.
                Assert.Equal(Resources.GetString(371), Assert.Throws<InvalidOperationException>(() => wallet.Cards.Add(again)).Message);
                // "Visa" and "Visa (2)" are taken in bank, so the next free suffix gives "Visa
                // (3)". A name not in use comes back unchanged.
                Assert.Equal("Visa (3)", wallet.Cards.EnsureUniqueName(again));
                Assert.Equal("Other", wallet.Cards.EnsureUniqueName(NewCard(CardKind.Note, "Other", bank.Id)));

                // The switch is static and shared by every wallet, so it is reset in finally;
                // otherwise it would change the outcome of later tests.
                Wallet.AllowCardsWithSameNameInCategory = true;
                try
                {
                    wallet.Cards.Add(again);
                }
                finally
                {
                    Wallet.AllowCardsWithSameNameInCategory = false;
                }
                // Three earlier cards plus the duplicate make four.
                Assert.Equal(4, wallet.Cards.AllCards.Count);
                wallet.Close();
            }
        }

        [Fact]
        public void ValidateAppliesLimits()
        {
            using (TestFolder folder = new TestFolder())
            {
                Wallet wallet = folder.NewWallet("Home.wlt");
                // A name exactly CardNameMaximumLength long passes validation; one more character
                // fails further down.
                Card card = NewCard(CardKind.CreditCard, new string('n', Limits.CardNameMaximumLength), 0);
                wallet.Cards.ValidateCard(card);
                // One character past CardFieldValueMaximumLength in a credit card detail field
                // makes both ValidateCard and Add throw, so Add runs the same checks.
                NativeMethods.SetText((RecordBase*)card.nativeHandle, Fields.CreditCard.Detail1, new string('v', Limits.CardFieldValueMaximumLength + 1));
                Assert.Throws<ArgumentException>(() => wallet.Cards.ValidateCard(card));
                Assert.Throws<ArgumentException>(() => wallet.Cards.Add(card));

                Card longName = NewCard(CardKind.Note, new string('n', Limits.CardNameMaximumLength + 1), 0);
                Assert.Throws<ArgumentException>(() => wallet.Cards.ValidateCard(longName));
                // A default card fails with InvalidOperationException rather than
                // ArgumentException.
                Assert.Throws<InvalidOperationException>(() => wallet.Cards.ValidateCard(new Card()));
                wallet.Close();
            }
        }

        [Fact]
        public void DisplaySettingsAreKept()
        {
            using (TestFolder folder = new TestFolder())
            {
                Wallet wallet = folder.NewWallet("Home.wlt");
                // A new wallet has no saved view kind, so the nullable setting reads null.
                Assert.Null(wallet.Cards.ViewKind);
                wallet.Cards.ViewKind = ViewKind.Flex;
                wallet.Cards.Border = ShowHide.Hide;
                wallet.Cards.Icon = ShowHide.Show;
                wallet.Cards.HiddenFields = ShowHide.Hide;
                wallet.Cards.CornerShape = CornerShape.Squared;
                wallet.Cards.IsHiddenFieldsStateRemembered = false;
                wallet.Commit();
                wallet.Close();
                // After Close, the setting reads null again; the values come back only by
                // reopening the file.
                Assert.Null(wallet.Cards.ViewKind);

                wallet.Open(folder.File("Home.wlt"), true);
                Assert.Equal(ViewKind.Flex, wallet.Cards.ViewKind);
                Assert.Equal(ShowHide.Hide, wallet.Cards.Border);
                Assert.Equal(ShowHide.Show, wallet.Cards.Icon);
                // Gradient was never set, so it is still null after the round trip.
                Assert.Null(wallet.Cards.Gradient);
                Assert.Equal(ShowHide.Hide, wallet.Cards.HiddenFields);
                Assert.Equal(CornerShape.Squared, wallet.Cards.CornerShape);
                Assert.Equal(false, wallet.Cards.IsHiddenFieldsStateRemembered);
                wallet.Close();
            }
        }
    }
}
