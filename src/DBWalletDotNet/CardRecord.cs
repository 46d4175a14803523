using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Threading;

namespace DBWalletDotNet
{
    /// <summary>
    /// The card's native record: creating, loading and releasing it, and the helpers the card's
    /// properties read and write it through.
    /// </summary>
    public sealed unsafe partial class Card
    {
        private const int AttachmentSlotCount = 2;

        ~Card()
        {
            Dispose(false);
        }

        /// <summary>When set, adding or updating the card first writes its pending edits into its record.</summary>
        internal bool Serialize { get; set; }

        /// <summary>When set, adding or updating the card first checks it against Limits.</summary>
        internal bool Validate { get; set; }

        public FieldKind GetFieldKind(int fieldId)
        {
            EnsureLoaded();
            if (!Kind.HasValue)
            {
                throw ExceptionHub.Exceptions.OperationError(345u);
            }
            return ValidateDateFieldKind(fieldId, (FieldKind)NativeMethods.GetFieldKind(nativeHandle, (ushort)fieldId));
        }

        /// <summary>
        /// The label of one of the kind's fields, "Detail n" for a custom detail field, or null for
        /// a field without a label.
        /// </summary>
        public string GetFieldLabel(int fieldId)
        {
            CardKind? cardKind = Kind;
            if (!cardKind.HasValue)
            {
                throw ExceptionHub.Exceptions.OperationError(345u);
            }
            uint labelId = GetDefaultLabelId(cardKind.Value, fieldId);
            if (labelId != 0)
            {
                return Resources.GetString(labelId);
            }
            return IsCustomDetailField(fieldId) ? GetCustomDetailLabel(cardKind.Value, (ushort)fieldId) : null;
        }

        private void CreateNative()
        {
            nativeHandle = (CardRec*)NativeMethods.CreateRecord();
            disposeGuard = new DisposeGuard();
            attachmentPaths = new string[AttachmentSlotCount];
            attachmentKinds = new FileAttachmentKind[AttachmentSlotCount];
            attachmentDeleted = new bool[AttachmentSlotCount];
            Serialize = true;
            Validate = true;
        }

        private void ReleaseNative()
        {
            if (disposeGuard != null && disposeGuard.Release())
            {
                NativeMethods.FreeRecord((RecordBase*)nativeHandle);
            }
            nativeHandle = null;
        }

        private void Load(WalletBase wallet, long id)
        {
            if (wallet == null)
            {
                throw new ArgumentNullException("wallet");
            }
            CreateNative();
            owner = wallet._cardsys;
            Id = id;
            isOpen = true;
            LoadRecord();
        }

        /// <summary>Reads the card's record afresh from the wallet it belongs to.</summary>
        internal void LoadRecord()
        {
            IntPtr stored;
            if (!owner.OwnerWallet.Records.Cards.TryGetValue(Id, out stored))
            {
                throw new ArgumentException("No card with this id exists.", "id");
            }
            ThrowIfNotOk("DDCardRec::DupRecord", NativeMethods.DuplicateCardRecord(nativeHandle, (RecordBase*)stored));
            ReloadFromRecord();
        }

        private void EnsureLoaded()
        {
            if (nativeHandle == null)
            {
                throw new ObjectDisposedException("Card");
            }
        }

        /// <summary>Takes the kind and shortcut source from the record, and drops pending edits.</summary>
        internal void ReloadFromRecord()
        {
            short type = NativeMethods.GetCardType(nativeHandle);
            kind = type < 0 ? (CardKind?)null : (CardKind)type;
            kindChanged = false;
            shortcutSourceCardId = NativeMethods.GetLong64Field((RecordBase*)nativeHandle, 40962);
            shortcutSourceChanged = false;
            for (int slot = 0; slot < AttachmentSlotCount; slot++)
            {
                attachmentPaths[slot] = null;
                attachmentKinds[slot] = FileAttachmentKind.None;
                attachmentDeleted[slot] = false;
            }
        }

        /// <summary>Writes the kind into the record; onlyIfChanged skips a kind already written.</summary>
        private void ApplyKind(bool onlyIfChanged)
        {
            if (onlyIfChanged && !kindChanged)
            {
                return;
            }
            ThrowIfNotOk("DDCardRec::SetType", NativeMethods.SetType(nativeHandle, (short)kind.Value));
            kindChanged = false;
        }

        /// <summary>
        /// Writes what is still pending on the card into its record: its kind, its shortcut source
        /// (a raw source, when one was set, wins) and its attachment edits. An embedded file's
        /// bytes are read into the record.
        /// </summary>
        internal void WriteEdits()
        {
            if (kind.HasValue)
            {
                ApplyKind(false);
            }
            if (shortcutSourceChanged)
            {
                shortcutSourceCardId = NativeMethods.GetLong64Field((RecordBase*)nativeHandle, 40962);
                shortcutSourceChanged = false;
            }
            else if (shortcutSourceCardId != 0L)
            {
                SetLong64Field(40962, shortcutSourceCardId);
            }
            else
            {
                DeleteField(40962);
            }
            for (int slot = 0; slot < AttachmentSlotCount; slot++)
            {
                ushort pathField = (ushort)(Fields.Common.AttachedFilePathGraphics + slot);
                ushort dataField = (ushort)(49156 + slot);
                if (attachmentDeleted[slot])
                {
                    DeleteField(pathField);
                    DeleteField(dataField);
                }
                else if (attachmentKinds[slot] == FileAttachmentKind.Embedded)
                {
                    byte[] data = File.ReadAllBytes(attachmentPaths[slot]);
                    if (data.Length > Limits.EmbeddedFileMaximumSize)
                    {
                        throw new ArgumentException("The file is too large to embed.", "path");
                    }
                    fixed (byte* bytes = data)
                    {
                        ThrowIfNotOk("DDCardRec::SetRawField", NativeMethods.SetRawField((RecordBase*)nativeHandle, dataField, bytes, data.Length));
                    }
                    SetText(pathField, Path.GetFileName(attachmentPaths[slot]));
                }
                else if (attachmentKinds[slot] == FileAttachmentKind.Linked)
                {
                    DeleteField(dataField);
                    SetText(pathField, attachmentPaths[slot]);
                }
                attachmentPaths[slot] = null;
                attachmentKinds[slot] = FileAttachmentKind.None;
                attachmentDeleted[slot] = false;
            }
        }

        /// <summary>
        /// Checks the card's texts against Limits and its category against the wallet's. With
        /// throwErrors false, a text that is too long is cut to length instead.
        /// </summary>
        internal void ValidateAndFix(CardsBase cards, bool throwErrors)
        {
            CardKind? cardKind = Kind;
            if (!cardKind.HasValue)
            {
                throw ExceptionHub.Exceptions.OperationError(345u);
            }
            FixLength(32770, Limits.CardNameMaximumLength, throwErrors);
            FixLength(32783, Limits.TemplateNameMaximumLength, throwErrors);
            FixLength(NativeMethods.CustomIconField, Limits.CustomIconMaximumLength, throwErrors);
            FixLength(Fields.Common.Notes, Limits.CardNotesMaximumLength, throwErrors);
            foreach (int fieldId in GetFaceFieldIds())
            {
                FixLength((ushort)fieldId, Limits.CardFieldValueMaximumLength, throwErrors);
            }
            foreach (int fieldId in GetDetailFieldIds())
            {
                FixLength((ushort)fieldId, Limits.CardFieldValueMaximumLength, throwErrors);
            }
            if (CategoryId != 0 && !cards.OwnerWallet.Categories.Contains(CategoryId))
            {
                throw new ArgumentException(Resources.cszInvalidCategoryId, "card");
            }
        }

        private void FixLength(ushort fieldId, int maximumLength, bool throwErrors)
        {
            string value = NativeMethods.GetText((RecordBase*)nativeHandle, fieldId);
            if (value != null && value.Length > maximumLength)
            {
                if (throwErrors)
                {
                    throw ExceptionHub.Exceptions.FormattedArgumentError(116u, maximumLength);
                }
                SetText(fieldId, value.Substring(0, maximumLength));
            }
        }

        private void SetText(ushort fieldId, string value)
        {
            if (value == null)
            {
                DeleteField(fieldId);
                return;
            }
            fixed (char* text = value)
            {
                SetCharField(fieldId, text);
            }
        }

        private bool GetShowFlag(int flag)
        {
            return (NativeMethods.GetShortField((RecordBase*)nativeHandle, NativeMethods.FlagsField) & flag) != 0;
        }

        private void SetShowFlag(int flag, bool value)
        {
            int flags = NativeMethods.GetShortField((RecordBase*)nativeHandle, NativeMethods.FlagsField);
            SetShortField(NativeMethods.FlagsField, (ushort)(value ? flags | flag : flags & ~flag));
        }

        /// <summary>Colours are kept as R + G*256 + B*65536; a missing field is no colour.</summary>
        private Color? GetColorField(ushort fieldId)
        {
            uint* value = (uint*)NativeMethods.GetRawField((RecordBase*)nativeHandle, fieldId);
            if (value == null)
            {
                return null;
            }
            return Color.FromArgb((int)(*value & 255), (int)((*value >> 8) & 255), (int)((*value >> 16) & 255));
        }

        /// <summary>
        /// The given fields that hold a non-empty value; with null, every text field of the record
        /// that does.
        /// </summary>
        private ReadOnlyCollection<int> FilterValuedFields(int[] fieldIds)
        {
            EnsureLoaded();
            if (fieldIds == null)
            {
                fieldIdBuffer = new short[FieldCount];
                List<int> textFields = new List<int>();
                fixed (short* ids = fieldIdBuffer)
                {
                    FieldEnumerator enumerator = new FieldEnumerator { Ids = ids, Capacity = fieldIdBuffer.Length };
                    EnumerateFields(&enumerator);
                    for (int i = 0; i < enumerator.Count; i++)
                    {
                        if ((ids[i] & 61440) == 32768)
                        {
                            textFields.Add((ushort)ids[i]);
                        }
                    }
                }
                fieldIds = textFields.ToArray();
            }
            List<int> valued = new List<int>();
            foreach (int fieldId in fieldIds)
            {
                if (!string.IsNullOrEmpty(GetFieldValue(fieldId)))
                {
                    valued.Add(fieldId);
                }
            }
            return valued.AsReadOnly();
        }

        /// <summary>Dates are stored as text in the invariant culture, such as 2024-05-31.</summary>
        private static DateTime DateFromFieldValue(string value)
        {
            DateTime date;
            if (!DateTime.TryParse(value, CultureInfo.InvariantCulture, DateTimeStyles.None, out date))
            {
                throw new ErrnoException();
            }
            return date;
        }
    }

    /// <summary>
    /// Lets a card's native record be released once only, whether by Dispose or by the finalizer.
    /// </summary>
    internal sealed class DisposeGuard
    {
        private int released;

        /// <summary>True for the first caller only.</summary>
        internal bool Release()
        {
            return Interlocked.Exchange(ref released, 1) == 0;
        }
    }
}
