using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;

namespace DBWalletDotNet
{
    /// <summary>
    /// Cards live in the wallet file as their records, keyed by card id.
    /// </summary>
    public abstract unsafe partial class CardsBase
    {
        /// <summary>
        /// Stores the card in the wallet. newId gives it the next free id, else it keeps its own;
        /// checkName refuses a second card of the same name in one category, unless the wallet
        /// allows it.
        /// </summary>
        internal void Add(Card card, bool newId, bool checkName)
        {
            if (card == null)
            {
                throw new ArgumentNullException("card");
            }
            WalletFile file = m_owner.Records;
            Prepare(card, checkName);
            if (newId)
            {
                long id = 1;
                foreach (long existing in file.Cards.Keys)
                {
                    id = Math.Max(id, existing + 1);
                }
                card.Id = id;
            }
            if (file.Cards.ContainsKey(card.Id))
            {
                throw new ArgumentException("A card with this id already exists.", "card");
            }
            file.Cards.Add(card.Id, (IntPtr)Copy(card));
            card.owner = this;
            card.isOpen = true;
        }

        /// <summary>Stores the changes of a card that is already in the wallet.</summary>
        public void Update(Card card)
        {
            if (card == null)
            {
                throw new ArgumentNullException("card");
            }
            WalletFile file = m_owner.Records;
            IntPtr stored;
            if (!file.Cards.TryGetValue(card.Id, out stored))
            {
                throw new ArgumentException("No card with this id exists.", "card");
            }
            Prepare(card, true);
            file.Cards[card.Id] = (IntPtr)Copy(card);
            NativeMethods.FreeRecord((RecordBase*)stored);
            card.owner = this;
            card.isOpen = true;
        }

        /// <summary>
        /// Adds a copy of the card, named templateName, to the template category. The card's
        /// pending edits go into its record first; otherwise the card stays as it is.
        /// </summary>
        internal void Add(Card card, string templateName)
        {
            if (card == null)
            {
                throw new ArgumentNullException("card");
            }
            if (card.Serialize)
            {
                card.WriteEdits();
            }
            using (Card template = new Card())
            {
                Card.ThrowIfNotOk("DDCardRec::DupRecord", NativeMethods.DuplicateCardRecord(template.nativeHandle, NativeMethods.GetCardRecordData(card.nativeHandle)));
                NativeMethods.SetCardRecordFlags(template.nativeHandle, NativeMethods.NewRecordFlag);
                template.ReloadFromRecord();
                template.Kind = card.Kind;
                Card.ThrowIfNotOk("DDCardRec::SetCharField", NativeMethods.SetText((RecordBase*)template.nativeHandle, 32770, templateName));
                template.CategoryId = m_owner.Categories.IdFromName(Templates.TemplateCategoryName);
                Add(template, true, true);
            }
        }

        private void Prepare(Card card, bool checkName)
        {
            if (!card.Kind.HasValue)
            {
                throw ExceptionHub.Exceptions.OperationError(345u);
            }
            if (card.Validate)
            {
                card.ValidateAndFix(this, true);
            }
            if (checkName && !WalletBase.AllowCardsWithSameNameInCategory && card.Name != null && FindName(card.CategoryId, card.Name, card.Id) != 0)
            {
                throw ExceptionHub.Exceptions.OperationError(371u);
            }
            if (card.Serialize)
            {
                card.WriteEdits();
            }
        }

        private static CardRec* Copy(Card card)
        {
            CardRec* record = (CardRec*)NativeMethods.CreateRecord();
            Card.ThrowIfNotOk("DDCardRec::DupRecord", NativeMethods.DuplicateCardRecord(record, NativeMethods.GetCardRecordData(card.nativeHandle)));
            return record;
        }

        /// <summary>The id of a stored card, other than exceptId, of that name in that category; 0 when none.</summary>
        private long FindName(long categoryId, string name, long exceptId)
        {
            foreach (KeyValuePair<long, IntPtr> card in m_owner.Records.Cards)
            {
                RecordBase* record = (RecordBase*)card.Value;
                if (card.Key != exceptId && NativeMethods.GetLong64Field(record, NativeMethods.CategoryField) == categoryId && NativeMethods.GetText(record, 32770) == name)
                {
                    return card.Key;
                }
            }
            return 0;
        }

        /// <summary>The cards of a category, or of every category for 0, sorted by name.</summary>
        internal ReadOnlyCollection<long> GetAllCardsInCategoryInternal(long categoryId)
        {
            Dictionary<long, string> names = new Dictionary<long, string>();
            foreach (KeyValuePair<long, IntPtr> card in m_owner.Records.Cards)
            {
                RecordBase* record = (RecordBase*)card.Value;
                if (categoryId == 0 || NativeMethods.GetLong64Field(record, NativeMethods.CategoryField) == categoryId)
                {
                    names.Add(card.Key, NativeMethods.GetText(record, 32770));
                }
            }
            List<long> ids = new List<long>(names.Keys);
            ids.Sort(new global::Wallet.Sorting.KeyNameComparer(names));
            return ids.AsReadOnly();
        }

        /// <summary>checkCategory refuses a category id the wallet does not hold.</summary>
        internal long IdFromNameInternal(long categoryId, string cardName, bool checkCategory)
        {
            WalletFile file = m_owner.Records;
            if (checkCategory && !m_owner.Categories.CategoryMap.ContainsKey(categoryId))
            {
                throw new ArgumentException(Resources.cszInvalidCategoryId, "categoryId");
            }
            return FindName(categoryId, cardName, 0);
        }

        /// <summary>
        /// The card's name, or its name with the first free " (n)" after it. ignoreOwnEntry lets
        /// the card's own stored entry keep its name.
        /// </summary>
        internal string EnsureUniqueNameInternal(Card card, bool ignoreOwnEntry)
        {
            string name = card.Name;
            long exceptId = ignoreOwnEntry ? card.Id : 0;
            for (int number = 2; FindName(card.CategoryId, name, exceptId) != 0; number++)
            {
                name = String.Format(CultureInfo.CurrentCulture, "{0} ({1})", card.Name, number);
            }
            return name;
        }
    }

    /// <summary>
    /// The display settings live in the wallet's settings record, fields 1 to 7.
    /// </summary>
    public sealed unsafe partial class Cards
    {
        internal override void Load()
        {
            RecordBase* settings = OwnerWallet.Records.Settings;
            m_viewKind = InternalToViewKind(NativeMethods.GetShortField(settings, 1));
            m_border = InternalToShowHide(NativeMethods.GetShortField(settings, 2));
            m_icon = InternalToShowHide(NativeMethods.GetShortField(settings, 3));
            m_gradient = InternalToShowHide(NativeMethods.GetShortField(settings, 4));
            m_hiddenFields = InternalToShowHide(NativeMethods.GetShortField(settings, 5));
            m_cornerShape = InternalToCornerShape(NativeMethods.GetShortField(settings, 6));
            m_rememberHiddenFields = InternalToRememberHiddenFields(NativeMethods.GetShortField(settings, 7));
        }

        internal override void Save()
        {
            RecordBase* settings = OwnerWallet.Records.Settings;
            Card.ThrowIfNotOk("DDRec::SetShortField", NativeMethods.SetShortField(settings, 1, ViewKindToInternal(m_viewKind)));
            Card.ThrowIfNotOk("DDRec::SetShortField", NativeMethods.SetShortField(settings, 2, ShowHideToInternal(m_border)));
            Card.ThrowIfNotOk("DDRec::SetShortField", NativeMethods.SetShortField(settings, 3, ShowHideToInternal(m_icon)));
            Card.ThrowIfNotOk("DDRec::SetShortField", NativeMethods.SetShortField(settings, 4, ShowHideToInternal(m_gradient)));
            Card.ThrowIfNotOk("DDRec::SetShortField", NativeMethods.SetShortField(settings, 5, ShowHideToInternal(m_hiddenFields)));
            Card.ThrowIfNotOk("DDRec::SetShortField", NativeMethods.SetShortField(settings, 6, CornerShapeToInternal(m_cornerShape)));
            Card.ThrowIfNotOk("DDRec::SetShortField", NativeMethods.SetShortField(settings, 7, RememberHiddenFieldsToInternal(m_rememberHiddenFields)));
        }
    }
}
