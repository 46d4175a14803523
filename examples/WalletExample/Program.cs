/*
 * Takes one folder argument and builds a wallet demo there. First it creates the template wallet
 * and lists a few template names. Then it makes a fresh wallet with two categories and a credit
 * card built from a template, sets a password, commits and closes it. Finally it reopens the
 * wallet and prints the password checks and each category's cards with their valued fields. The
 * templates must exist before NewCard is called.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;

namespace WalletExample
{
    // Inside the namespace, so that Wallet names the library's class.
    using DBWalletDotNet;

    /// <summary>
    /// Makes a template wallet and a password-protected wallet in the given folder, then reads
    /// the wallet back.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            // Exactly one argument is accepted; otherwise usage is printed and the exit code is 1.
            if (args.Length != 1)
            {
                Console.Error.WriteLine("usage: WalletExample <folder>");
                return 1;
            }
            // A relative folder is resolved against the current directory; CreateDirectory does
            // nothing when the folder already exists.
            string folder = Path.GetFullPath(args[0]);
            Directory.CreateDirectory(folder);

            // 1. The template wallet.
            Templates templates = new Templates(folder, (path, hint, failed) => null, reason => true);
            Templates.SetTemplateWalletPath(Path.Combine(folder, "Templates.wlt"));
            templates.Create();
            var items = templates.GetListItems();
            // Take(3) prints at most three names, and fewer when the list is shorter.
            Console.WriteLine("{0} templates: {1}, ...", items.Count, string.Join(", ", items.Take(3).Select(item => item.Name)));

            // 2. A new wallet with two categories and a credit card, protected by a password.
            string walletPath = Path.Combine(folder, "Demo.wlt");
            // File.Delete does not throw for a missing file, so each run starts from a new
            // Demo.wlt.
            File.Delete(walletPath);
            Wallet wallet = new Wallet();
            wallet.Open(walletPath, false);
            Category bank = new Category { Name = "Bank" };
            wallet.Categories.Add(bank);
            wallet.Categories.Add(new Category { Name = "Travel" });
            // First throws InvalidOperationException when no template has the CreditCard kind.
            Card card = templates.NewCard(items.First(item => item.CardKind == CardKind.CreditCard).Id);
            card.CategoryId = bank.Id;
            card.BackgroundColor = Color.FromArgb(0, 90, 160);
            // With the Linked kind, the card's edits store only the path text "visa.png" and clear
            // any embedded data, so the image file is not read and need not exist.
            card.SetAttachedFile("visa.png", FileAttachmentSlot.Graphics, FileAttachmentKind.Linked);
            wallet.Cards.Add(card);
            wallet.ChangePassword("demo", "example");
            wallet.Commit();
            wallet.Close();

            // 3. Read it back.
            wallet.Open(walletPath, true);
            Console.WriteLine("Needs a password: {0}, hint: {1}", !wallet.IsNoPassword, wallet.Hint);
            // The wrong password is tried first, then the one given to ChangePassword.
            Console.WriteLine("Password \"guess\" accepted: {0}", wallet.ProvidePassword("guess"));
            Console.WriteLine("Password \"demo\" accepted: {0}", wallet.ProvidePassword("demo"));
            foreach (long categoryId in wallet.Categories.GetChildCategoryIds(0))
            {
                Console.WriteLine("{0}", new Category(wallet, categoryId).Name);
                foreach (long cardId in wallet.Cards.GetAllCardsInCategory(categoryId))
                {
                    Card stored = new Card(wallet, cardId);
                    // Value throws when the card has no background colour; this card was given
                    // one, which reads back as 0,90,160.
                    Color color = stored.BackgroundColor.Value;
                    Console.WriteLine("  {0} ({1}), colour {2},{3},{4}", stored.Name, stored.Kind, color.R, color.G, color.B);
                    foreach (int fieldId in stored.ValuedFields)
                    {
                        // GetFieldLabel returns null for a field without a label, which is shown
                        // as "Attached file".
                        Console.WriteLine("    {0}: {1}", stored.GetFieldLabel(fieldId) ?? "Attached file", stored.GetFieldValue(fieldId));
                    }
                }
            }
            wallet.Close();
            return 0;
        }
    }
}
