/*
 * Checks static helpers that need no wallet file: the card kind tables, the string compare used
 * for sorting, and emoji icon rendering.
 */
using System;
using System.Drawing;
using Xunit;

namespace DBWalletDotNet.Tests
{
    public class StaticsTests
    {
        [Fact]
        public void CardKindTable()
        {
            Assert.Equal("Credit Card", Card.GetDescriptionForCardKind(CardKind.CreditCard));
            Assert.Equal("Website Login", Card.DefaultTemplateNameFromKind(CardKind.Website));
            Assert.Equal(StandardIcon.Money, Card.GetStandardIconForCardKind(CardKind.BankAccount));
            Assert.Equal(StandardIcon.World, Card.GetStandardIconForCardKind(CardKind.Website));
            // A value outside the card kind table throws ArgumentException.
            Assert.Throws<ArgumentException>(() => Card.GetDescriptionForCardKind((CardKind)32));
            Assert.Equal("Passport", new Category { DefaultCardKind = CardKind.Passport }.DefaultCardTemplate);
            // An empty template name counts as missing and throws ArgumentNullException.
            Assert.Throws<ArgumentNullException>(() => new Category().DefaultCardTemplate = "");
        }

        [Fact]
        public void SortingCompare()
        {
            // With true the compare ignores case, so "visa" equals "VISA". In both modes "apple"
            // sorts before "Banana".
            Assert.True(Wallet.StringCompareForSort("apple", "Banana", false) < 0);
            Assert.True(Wallet.StringCompareForSort("Banana", "apple", true) > 0);
            Assert.Equal(0, Wallet.StringCompareForSort("visa", "VISA", true));
        }

        [Fact]
        public void EmojiIconIsRendered()
        {
            using (Bitmap bitmap = eWallet.CardIconsCpp.RenderEmojiIcon("☺", 32))
            {
                Assert.Equal(new Size(32, 32), bitmap.Size);
                // Counts pixels with nonzero alpha; at least one such pixel shows the glyph was
                // drawn into the 32 by 32 bitmap.
                int drawn = 0;
                for (int x = 0; x < bitmap.Width; x++)
                {
                    for (int y = 0; y < bitmap.Height; y++)
                    {
                        drawn += bitmap.GetPixel(x, y).A != 0 ? 1 : 0;
                    }
                }
                Assert.True(drawn > 0);
            }
            using (Emojis emojis = new Emojis())
            {
                Assert.Equal(10, Emojis.GroupCount);
                Assert.True(Emojis.EmojiCount > Emojis.GroupCount);
                // The using block disposes the object again afterwards, so Emojis has to accept a
                // second Dispose.
                emojis.Dispose();
            }
        }
    }
}
