/*
 * Tests a wallet's category collection: adding with ids chosen by the wallet or the caller,
 * nesting under a parent, case-sensitive name lookup, updating, and the error message for each
 * broken rule. Each test works on a fresh wallet from TestFolder and checks persistence by
 * committing, closing and reopening the file. AddTakesNoIdInUse edits a stored record directly to
 * show that new ids are chosen above ids already in the file. Error messages are compared with
 * resource strings through AssertMessage.
 */
using System;
using Xunit;

namespace DBWalletDotNet.Tests
{
    public class CategoryTests
    {
        [Fact]
        public void AddFindListAndReopen()
        {
            using (TestFolder folder = new TestFolder())
            {
                Wallet wallet = folder.NewWallet("Home.wlt");
                Category travel = new Category { Name = "Travel", StandardIcon = StandardIcon.Travel };
                // Setting CustomIcon makes IconKind read Custom after reload. With DefaultCardKind
                // alone, the default template name follows the kind ("Bank Account" below).
                Category bank = new Category { Name = "Bank", CustomIcon = "piggy.ico", DefaultCardKind = CardKind.BankAccount };
                wallet.Categories.Add(travel);
                wallet.Categories.Add(bank);
                // The parent is added first so that bank.Id holds a valid id here.
                Category cards = new Category { Name = "Cards", ParentId = bank.Id, DefaultCardTemplate = "Visa" };
                wallet.Categories.Add(cards);

                Assert.Equal(cards.Id, wallet.Categories.IdFromName("Cards"));
                // Name lookup is case sensitive: "cards" gives 0, not an exception.
                Assert.Equal(0, wallet.Categories.IdFromName("cards"));
                // Parent id 0 lists the top-level categories sorted by name, so Bank comes before
                // Travel even though Travel was added first.
                Assert.Equal(new[] { bank.Id, travel.Id }, wallet.Categories.GetChildCategoryIds(0));
                Assert.Equal(new[] { cards.Id }, wallet.Categories.GetChildCategoryIds(bank.Id));
                Assert.True(wallet.Categories.Contains(cards.Id));
                wallet.Commit();
                wallet.Close();

                wallet.Open(folder.File("Home.wlt"), false);
                Assert.Equal(new[] { bank.Id, travel.Id }, wallet.Categories.GetChildCategoryIds(0));
                Category bankCopy = new Category(wallet, bank.Id);
                Assert.Equal("Bank", bankCopy.Name);
                Assert.Equal(IconKind.Custom, bankCopy.IconKind);
                Assert.Equal("piggy.ico", bankCopy.CustomIcon);
                Assert.Equal(CardKind.BankAccount, bankCopy.DefaultCardKind);
                // No template was set for bank, so the name comes from its DefaultCardKind.
                Assert.Equal("Bank Account", bankCopy.DefaultCardTemplate);
                Category cardsCopy = new Category(wallet, cards.Id);
                Assert.Equal(bank.Id, cardsCopy.ParentId);
                Assert.Equal("Visa", cardsCopy.DefaultCardTemplate);
                Assert.Equal(StandardIcon.Travel, new Category(wallet, travel.Id).StandardIcon);

                wallet.Close();
            }
        }

        [Fact]
        public unsafe void AddTakesNoIdInUse()
        {
            using (TestFolder folder = new TestFolder())
            {
                Wallet wallet = folder.NewWallet("Home.wlt");
                Category first = new Category { Name = "First" };
                wallet.Categories.Add(first);
                // Takes the id right after first's, so the next Add must skip over it.
                wallet.Categories.RawAdd(new Category { Name = "Raw" }, first.Id + 1);
                Category next = new Category { Name = "Next" };
                wallet.Categories.Add(next);
                Assert.True(next.Id > first.Id + 1);

                wallet.Commit();
                long held = next.Id + 1000;
                // Sets field 40966 of the first stored category record to held and rewrites the
                // records at the current database version. After reopening, Contains(held) shows
                // the wallet sees a category with that id.
                NativeMethods.SetLong64Field((RecordBase*)wallet.Records.Categories[0], 40966, held);
                wallet.Records.Write(WalletBase.DatabaseVersion);
                wallet.Close();

                wallet.Open(folder.File("Home.wlt"), false);
                Assert.True(wallet.Categories.Contains(held));
                Category after = new Category { Name = "After" };
                wallet.Categories.Add(after);
                // Add picks an id past held, so it takes account of ids read from the file, not
                // only ids it handed out itself.
                Assert.True(after.Id > held);
                wallet.Close();
            }
        }

        [Fact]
        public void RawAddAndUpdate()
        {
            using (TestFolder folder = new TestFolder())
            {
                Wallet wallet = folder.NewWallet("Home.wlt");
                Category bank = new Category { Name = "Bank" };
                wallet.Categories.RawAdd(bank, 500);
                Assert.Equal(500, bank.Id);
                Category travel = new Category { Name = "Travel" };
                wallet.Categories.Add(travel);

                // Update works on a copy loaded by id. Renaming frees the name "Travel", and the
                // new ParentId moves the category under 500.
                Category moved = new Category(wallet, travel.Id);
                moved.Name = "Trips";
                moved.ParentId = 500;
                wallet.Categories.Update(moved);
                Assert.Equal(0, wallet.Categories.IdFromName("Travel"));
                Assert.Equal(new[] { travel.Id }, wallet.Categories.GetChildCategoryIds(500));
                wallet.Close();
            }
        }

        [Fact]
        public void RuleErrors()
        {
            using (TestFolder folder = new TestFolder())
            {
                Wallet wallet = folder.NewWallet("Home.wlt");
                Category bank = new Category { Name = "Bank" };
                wallet.Categories.Add(bank);
                Category cards = new Category { Name = "Cards", ParentId = bank.Id };
                wallet.Categories.Add(cards);

                // Each rule has its own resource message: 374 for a category without a name, 375
                // for a name in use, 379 for a parent that does not exist.
                AssertMessage<InvalidOperationException>(374, () => wallet.Categories.Add(new Category()));
                AssertMessage<InvalidOperationException>(375, () => wallet.Categories.Add(new Category { Name = "Bank" }));
                AssertMessage<InvalidOperationException>(379, () => wallet.Categories.Add(new Category { Name = "Lost", ParentId = 99999 }));
                Category loop = new Category(wallet, bank.Id);
                // Making bank the child of its own child cards would form a loop, and Update
                // refuses it with message 380.
                loop.ParentId = cards.Id;
                AssertMessage<InvalidOperationException>(380, () => wallet.Categories.Update(loop));
                Category unknown = new Category { Name = "Unknown" };
                // An id that was never added gives message 370. It comes as
                // InvalidOperationException from Update but as ArgumentException from the
                // constructor and from GetChildCategoryIds.
                AssertMessage<InvalidOperationException>(370, () => wallet.Categories.Update(unknown));
                AssertMessage<ArgumentException>(370, () => new Category(wallet, 99999));
                AssertMessage<ArgumentException>(370, () => wallet.Categories.GetChildCategoryIds(99999));
                // The StandardIcon setter range-checks its value, and 64 is outside the range.
                Assert.Throws<ArgumentOutOfRangeException>(() => new Category { StandardIcon = (StandardIcon)64 });
                wallet.Close();
                // Loading a category from a closed wallet throws InvalidOperationException.
                Assert.Throws<InvalidOperationException>(() => new Category(wallet, bank.Id));
            }
        }

        /// <summary>
        /// Checks both the exception type and that its message equals the resource string with the
        /// given id.
        /// </summary>
        private static void AssertMessage<T>(uint id, Action action) where T : Exception
        {
            Assert.Equal(Resources.GetString(id), Assert.Throws<T>(action).Message);
        }
    }
}
