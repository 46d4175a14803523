/*
 * Wraps one native card record, reached through nativeHandle, and exposes its fields, appearance
 * settings, kind and attachments as .NET properties and methods. A card either loads an existing
 * record from a wallet by id or builds a new one through CreateNative and InitializeNew. Most
 * reads go straight to the record through NativeMethods, and every native status code goes through
 * ThrowIfNotOk, which turns non-zero results into exceptions. The kind, the shortcut source id and
 * attachment edits are held in managed fields and only reach the record through other members of
 * the class. Many field, label and icon lookups depend on the kind, so they fail or return
 * defaults while no kind is set.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Text;

namespace DBWalletDotNet
{
    public sealed unsafe partial class Card : IDisposable
    {
        /// <summary>
        /// Open-state flag. This part of the class never reads or writes it.
        /// </summary>
        internal bool isOpen;
        /// <summary>
        /// Set by the Kind setter when a kind is first assigned, so the change can be told apart
        /// from a kind that came from the record.
        /// </summary>
        internal bool kindChanged;
        /// <summary>
        /// Pointer to the native record that backs almost every accessor here. Getters such as Name
        /// and Id read through it without a null check. TemplateName and IsEmergencyResetCard test
        /// it for null first.
        /// </summary>
        internal CardRec* nativeHandle;
        /// <summary>
        /// The collection the card belongs to. AncestorCategories reaches the wallet's categories
        /// through it, and ValidateDateFieldKind uses it to save a downgraded field.
        /// </summary>
        internal CardsBase owner;
        internal DisposeGuard disposeGuard;
        /// <summary>
        /// Managed copy of the card kind. It starts with no value, and the Kind setter lets it be
        /// set only once. RawKind can overwrite or clear it without those checks.
        /// </summary>
        private CardKind? kind;
        /// <summary>
        /// Source id for a shortcut card. IsShortcut is true whenever this is non-zero. This value
        /// lives only in managed memory, apart from the record field that RawShortcutSourceCardId
        /// writes.
        /// </summary>
        private long shortcutSourceCardId;
        /// <summary>
        /// Pending attachment edits, indexed by (int)FileAttachmentSlot. A true entry means the
        /// slot was deleted, and the getters then report no file whatever the record holds.
        /// </summary>
        private bool[] attachmentDeleted;
        /// <summary>
        /// Pending attachment paths per slot. A non-null entry overrides what the native record
        /// reports for that slot.
        /// </summary>
        private string[] attachmentPaths;
        /// <summary>
        /// Pending attachment kind per slot. It is read only while the matching path entry is
        /// non-null.
        /// </summary>
        private FileAttachmentKind[] attachmentKinds;
        private short[] fieldIdBuffer;
        /// <summary>
        /// Set only when RawShortcutSourceCardId writes a non-zero id into the record.
        /// </summary>
        private bool shortcutSourceChanged;

        /// <summary>
        /// Loads the record with this id from the wallet into a native handle. The public Wallet
        /// overload below does the same.
        /// </summary>
        internal Card(WalletBase wallet, long id)
        {
            Load(wallet, id);
        }

        /// <summary>
        /// Builds an empty native record and initializes it. A shortcut card skips the standard
        /// appearance flag (see InitializeNew).
        /// </summary>
        public Card(bool willBeShortcut)
        {
            CreateNative();
            InitializeNew(willBeShortcut);
        }

        /// <summary>
        /// Same as Card(false): a new, non-shortcut card with the standard appearance flag set.
        /// </summary>
        public Card()
        {
            CreateNative();
            InitializeNew(false);
        }

        public Card(Wallet wallet, long id)
        {
            Load(wallet, id);
        }

        /// <summary>
        /// Releases the native record, like Dispose, but without suppressing finalization.
        /// </summary>
        private void Close()
        {
            ReleaseNative();
        }

        /// <summary>
        /// Returns the native description for the kind as the default template name. Unlike
        /// GetDescriptionForCardKind, it does no range check on cardKind.
        /// </summary>
        public static string DefaultTemplateNameFromKind(CardKind cardKind)
        {
            return new string(NativeMethods.GetKindDescription((short)cardKind));
        }

        /// <summary>
        /// Reading Kind goes through its getter, so ApplyKind runs before the native lookup. A card
        /// with no kind throws OperationError(345).
        /// </summary>
        public FieldKind GetDefaultFieldKind(int fieldId)
        {
            CardKind? cardKind = Kind;
            if (!cardKind.HasValue)
            {
                throw ExceptionHub.Exceptions.OperationError(345u);
            }
            return (FieldKind)NativeMethods.GetDefaultFieldKind((int)Kind.Value, (ushort)fieldId);
        }

        /// <summary>
        /// The null check reads the kind field directly, so ApplyKind does not run here. The kind
        /// is then pushed into the record with SetType so the native search matches it.
        /// ReleaseExclusiveFieldKind depends on this method and gets 0 when no field holds the
        /// kind.
        /// </summary>
        public int FindFirstFieldWithKind(FieldKind fieldKind)
        {
            if (!kind.HasValue)
            {
                throw ExceptionHub.Exceptions.OperationError(345u);
            }
            EnsureLoaded();
            ThrowIfNotOk("DDCardRec::SetType", NativeMethods.SetType(nativeHandle, (short)kind.Value));
            return NativeMethods.FindFirstFieldWithKind(nativeHandle, (CardRec.NativeFieldKind)fieldKind);
        }

        /// <summary>
        /// Order matters: any other field that already holds an exclusive AutoPass kind is demoted
        /// first, so that after the set at most one field per card holds that kind.
        /// </summary>
        public void SetFieldKind(int fieldId, FieldKind fieldKind)
        {
            EnsureLoaded();
            ReleaseExclusiveFieldKind(fieldId, fieldKind);
            ThrowIfNotOk("DDCardRec::SetFieldKind", NativeMethods.SetFieldKind(nativeHandle, (ushort)fieldId, (CardRec.NativeFieldKind)fieldKind));
        }

        /// <summary>
        /// Resets a field by deleting its override entry, whose id is the low 12 bits of fieldId
        /// plus 150. For example, 32790 &amp; 4095 = 22, and 22 + 150 = 172. Before that, any other
        /// field that holds the default kind, if it is an AutoPass kind, is demoted so the restored
        /// default does not clash.
        /// </summary>
        public void SetFieldKindToDefault(int fieldId)
        {
            EnsureLoaded();
            ReleaseExclusiveFieldKind(fieldId, GetDefaultFieldKind(fieldId));
            DeleteField((ushort)((fieldId & 4095) + 150));
        }

        /// <summary>
        /// Returns null when the record has no value for the field. Otherwise the native characters
        /// are copied into a new string.
        /// </summary>
        public string GetFieldValue(int fieldId)
        {
            EnsureLoaded();
            char* value = NativeMethods.GetCharField((RecordBase*)nativeHandle, (ushort)fieldId);
            if (value == null)
            {
                return null;
            }
            return new string(value);
        }

        /// <summary>
        /// Custom fields are all ids at or above the kind's first custom detail field. For kinds
        /// that map to 0 there, every non-negative id counts as custom. With no kind, this throws
        /// NotSupported(111).
        /// </summary>
        public bool IsCustomDetailField(int fieldId)
        {
            return fieldId >= GetFirstCustomDetailField();
        }

        /// <summary>
        /// Maps each kind to the first field id that holds user-added details. GetCustomDetailLabel
        /// uses the same base values, so the two tables must be changed together. Kinds not listed,
        /// such as Freeform, Note and Picture, fall through to 0.
        /// </summary>
        public int GetFirstCustomDetailField()
        {
            CardKind? cardKind = Kind;
            if (!cardKind.HasValue)
            {
                throw ExceptionHub.Exceptions.NotSupported(111u);
            }
            switch (Kind.Value)
            {
                case CardKind.CombinationLock:
                    return 32795;
                case CardKind.Website:
                    return 32796;
                case CardKind.SocialSecurity:
                case CardKind.GeneralPurpose:
                    return 32797;
                case CardKind.Contact:
                case CardKind.Password:
                case CardKind.Library:
                case CardKind.Id:
                case CardKind.Email:
                    return 32798;
                case CardKind.DriversLicense:
                case CardKind.CallingCard:
                case CardKind.Emergency:
                    return 32799;
                case CardKind.Health:
                case CardKind.MembershipInfo:
                case CardKind.Insurance:
                    return 32800;
                case CardKind.Voter:
                case CardKind.Clothes:
                case CardKind.SerialNumber:
                    return 32801;
                case CardKind.CreditCard:
                case CardKind.Voicemail:
                    return 32802;
                case CardKind.BankAccount:
                case CardKind.Passport:
                case CardKind.CellPhone:
                case CardKind.InternetServiceProvider:
                    return 32803;
                case CardKind.Car:
                case CardKind.SoftwareSerialNumber:
                    return 32806;
                case CardKind.Prescription:
                    return 32809;
                case CardKind.LensPrescription:
                case CardKind.ContactLensPrescription:
                    return 32814;
                default:
                    return 0;
            }
        }

        /// <summary>
        /// Reads field 32770 without EnsureLoaded, unlike Notes. It returns null when the field is
        /// absent.
        /// </summary>
        public string Name
        {
            get
            {
                char* value = NativeMethods.GetCharField((RecordBase*)nativeHandle, 32770);
                if (value == null)
                {
                    return null;
                }
                return new string(value);
            }
        }

        /// <summary>
        /// The card id is stored in the record itself. The internal setter writes it through
        /// SetLong64Field, which throws on a native error.
        /// </summary>
        public long Id
        {
            get
            {
                return NativeMethods.GetLong64Field((RecordBase*)nativeHandle, NativeMethods.CardIdField);
            }
            internal set
            {
                SetLong64Field(NativeMethods.CardIdField, value);
            }
        }

        /// <summary>
        /// The setter calls MakeDynamic before writing, like the other appearance and category
        /// setters here. A native failure throws through ThrowIfNotOk.
        /// </summary>
        public long CategoryId
        {
            get
            {
                return NativeMethods.GetLong64Field((RecordBase*)nativeHandle, NativeMethods.CategoryField);
            }
            set
            {
                MakeDynamic();
                ThrowIfNotOk("DDCardRec::SetCategoryId", NativeMethods.SetLong64Field((RecordBase*)nativeHandle, NativeMethods.CategoryField, value));
            }
        }

        /// <summary>
        /// Field 17 stores the inverse of the property: 0 means Show, and any other stored value
        /// reads as Hide. The setter writes 1 for Hide and 0 for Show.
        /// </summary>
        public ShowHide Gradient
        {
            get
            {
                return NativeMethods.GetShortField((RecordBase*)nativeHandle, 17) == 0 ? ShowHide.Show : ShowHide.Hide;
            }
            set
            {
                MakeDynamic();
                int flag = value == ShowHide.Hide ? 1 : 0;
                SetShortField(17, (ushort)flag);
            }
        }

        /// <summary>
        /// When a kind is set, the getter calls ApplyKind(true) before returning it. When no kind
        /// is set, null is returned without that call.
        /// </summary>
        public CardKind? Kind
        {
            get
            {
                if (!kind.HasValue)
                {
                    return kind;
                }
                ApplyKind(true);
                return kind;
            }
            // The kind can be set only once. Setting the same value again does nothing. Setting a
            // different value after a kind exists throws OperationError(412). Null throws, and so
            // do values below 0 or above InternetServiceProvider.
            set
            {
                if (!value.HasValue)
                {
                    throw new ArgumentNullException("kind");
                }
                if ((int)value.Value < 0 || (int)value.Value > (int)CardKind.InternetServiceProvider)
                {
                    throw new ArgumentOutOfRangeException("kind");
                }
                if (kind != value)
                {
                    if (kind.HasValue)
                    {
                        throw ExceptionHub.Exceptions.OperationError(412u);
                    }
                    kind = value;
                    kindChanged = true;
                }
            }
        }

        public int RawKind
        {
            get
            {
                return kind.HasValue ? (int)kind.Value : -1;
            }
            set
            {
                // Unlike Kind, this setter skips the range, null and set-once checks and does not
                // set kindChanged. -1, which the getter gives for no kind, clears the kind.
                kind = value == -1 ? (CardKind?)null : (CardKind)value;
            }
        }

        /// <summary>
        /// Calls EnsureLoaded before reading, so the record is ready. An absent notes field gives
        /// null.
        /// </summary>
        public string Notes
        {
            get
            {
                EnsureLoaded();
                char* value = NativeMethods.GetCharField((RecordBase*)nativeHandle, Fields.Common.Notes);
                if (value == null)
                {
                    return null;
                }
                return new string(value);
            }
        }

        /// <summary>
        /// Custom is reported whenever the custom icon field exists, whatever the standard icon
        /// field holds.
        /// </summary>
        public IconKind IconKind
        {
            get
            {
                return NativeMethods.GetCharField((RecordBase*)nativeHandle, NativeMethods.CustomIconField) == null ? IconKind.Standard : IconKind.Custom;
            }
        }

        public string CustomIcon
        {
            get
            {
                char* value = NativeMethods.GetCharField((RecordBase*)nativeHandle, NativeMethods.CustomIconField);
                if (value != null)
                {
                    return new string(value);
                }
                return null;
            }
        }

        /// <summary>
        /// The stored short is read as signed, so 0 and negative values count as unset. In that
        /// case the kind's default icon is returned, or null when there is no kind. The setter
        /// accepts 1 through StandardIconLastEx.
        /// </summary>
        public StandardIcon? StandardIcon
        {
            get
            {
                short icon = (short)NativeMethods.GetShortField((RecordBase*)nativeHandle, NativeMethods.StandardIconField);
                if (icon <= 0)
                {
                    CardKind? cardKind = Kind;
                    if (!cardKind.HasValue)
                    {
                        return null;
                    }
                    icon = NativeMethods.GetDefaultStandardIcon((short)Kind.Value);
                }
                return (StandardIcon)icon;
            }
            set
            {
                if (value.HasValue)
                {
                    if ((int)value.Value < 1 || (int)value.Value > (int)Limits.StandardIconLastEx)
                    {
                        throw new ArgumentOutOfRangeException("standardIcon");
                    }
                    MakeDynamic();
                    ThrowIfNotOk("DDCardRec::SetStandardIcon", NativeMethods.SetStandardIcon(nativeHandle, (int)value.Value));
                    return;
                }
                // Clearing removes the custom icon field first and the standard icon field only if
                // that delete returned 0. A failure on the first delete skips the second and is
                // thrown.
                MakeDynamic();
                int result = NativeMethods.DeleteField((RecordBase*)nativeHandle, NativeMethods.CustomIconField);
                if (result == 0)
                {
                    result = NativeMethods.DeleteField((RecordBase*)nativeHandle, NativeMethods.StandardIconField);
                }
                ThrowIfNotOk("DDCardRec::DeleteField", result);
            }
        }

        /// <summary>
        /// Like StandardIcon, but with no fallback to the kind's default. Null means the record
        /// holds no positive icon value.
        /// </summary>
        public short? RawStandardIcon
        {
            get
            {
                short icon = (short)NativeMethods.GetShortField((RecordBase*)nativeHandle, NativeMethods.StandardIconField);
                if (icon <= 0)
                {
                    return null;
                }
                return icon;
            }
        }

        /// <summary>
        /// Fields 16393 and 16394 hold the colors in the packed form that SetColorField writes.
        /// Assigning null deletes the field.
        /// </summary>
        public Color? BackgroundColor
        {
            get
            {
                return GetColorField(16393);
            }
            set
            {
                MakeDynamic();
                SetColorField(16393, value);
            }
        }

        public Color? TextColor
        {
            get
            {
                return GetColorField(16394);
            }
            set
            {
                MakeDynamic();
                SetColorField(16394, value);
            }
        }

        /// <summary>
        /// Based on the managed shortcutSourceCardId only, not on the record. Any non-zero id makes
        /// the card a shortcut.
        /// </summary>
        public bool IsShortcut
        {
            get
            {
                return shortcutSourceCardId != 0L;
            }
        }

        public long ShortcutSourceCardId
        {
            get
            {
                return shortcutSourceCardId;
            }
            set
            {
                shortcutSourceCardId = value;
            }
        }

        /// <summary>
        /// Write-only. A non-zero id goes into record field 40962 and sets shortcutSourceChanged.
        /// Zero is ignored and leaves both untouched.
        /// </summary>
        public long RawShortcutSourceCardId
        {
            set
            {
                if (value != 0L)
                {
                    SetLong64Field(40962, value);
                    shortcutSourceChanged = true;
                }
            }
        }

        public CardsBase Owner
        {
            get
            {
                return owner;
            }
        }

        /// <summary>
        /// Write-only. A value is stored in field 25, and null deletes the field. It calls
        /// EnsureLoaded but not MakeDynamic.
        /// </summary>
        public short? FontSize
        {
            set
            {
                EnsureLoaded();
                if (value.HasValue)
                {
                    SetShortField(25, (ushort)value.Value);
                }
                else
                {
                    DeleteField(25);
                }
            }
        }

        /// <summary>
        /// Field 16 holds 0 for Card. Any other value reads as Flex, and the setter writes 1 for
        /// Flex.
        /// </summary>
        public ViewKind ViewKind
        {
            get
            {
                return NativeMethods.GetShortField((RecordBase*)nativeHandle, 16) == 0 ? ViewKind.Card : ViewKind.Flex;
            }
            set
            {
                MakeDynamic();
                int flag = value == ViewKind.Flex ? 1 : 0;
                SetShortField(16, (ushort)flag);
            }
        }

        /// <summary>
        /// Stored as flag 4 of the show flags: set means Rounded. The setter accepts only the
        /// values 0 and 1.
        /// </summary>
        public CornerShape CornerShape
        {
            get
            {
                return GetShowFlag(4) ? CornerShape.Rounded : CornerShape.Squared;
            }
            set
            {
                if ((int)value < 0 || (int)value > 1)
                {
                    throw new ArgumentOutOfRangeException("cornerShape");
                }
                SetShowFlag(4, value == CornerShape.Rounded);
            }
        }

        public ShowHide HiddenFields
        {
            get
            {
                return GetShowFlag(2) ? ShowHide.Show : ShowHide.Hide;
            }
            set
            {
                SetShowFlag(2, value == ShowHide.Show);
            }
        }

        /// <summary>
        /// Flag 1 of the same show flags that HiddenFields (flag 2) uses.
        /// </summary>
        public bool IsHiddenFieldsStateRemembered
        {
            get
            {
                return GetShowFlag(1);
            }
            set
            {
                SetShowFlag(1, value);
            }
        }

        public ShowHide Border
        {
            get
            {
                return GetShowFlag(8) ? ShowHide.Show : ShowHide.Hide;
            }
            set
            {
                SetShowFlag(8, value == ShowHide.Show);
            }
        }

        public ShowHide ScrollBars
        {
            get
            {
                return GetShowFlag(32) ? ShowHide.Show : ShowHide.Hide;
            }
            set
            {
                SetShowFlag(32, value == ShowHide.Show);
            }
        }

        public ShowHide Icon
        {
            get
            {
                return GetShowFlag(64) ? ShowHide.Show : ShowHide.Hide;
            }
            set
            {
                SetShowFlag(64, value == ShowHide.Show);
            }
        }

        /// <summary>
        /// Flag 128 set means Standard. InitializeNew sets it for every new non-shortcut card.
        /// </summary>
        public CardAppearanceType CardAppearance
        {
            get
            {
                return GetShowFlag(128) ? CardAppearanceType.Standard : CardAppearanceType.Legacy;
            }
            set
            {
                SetShowFlag(128, value == CardAppearanceType.Standard);
            }
        }

        /// <summary>
        /// Two flags encode three states. Flag 512 wins: when it is set the result is NoScaling
        /// whatever flag 256 holds. Otherwise 256 picks ScaleToFill over ScaleToFit.
        /// </summary>
        public CardDownScalingType CardDownScaling
        {
            get
            {
                if (GetShowFlag(512))
                {
                    return CardDownScalingType.NoScaling;
                }
                return GetShowFlag(256) ? CardDownScalingType.ScaleToFill : CardDownScalingType.ScaleToFit;
            }
            // Each branch writes both flags so that no old combination survives. NoScaling gives
            // 512 on and 256 off. ScaleToFill gives 512 off and 256 on. Any other value,
            // ScaleToFit, clears both.
            set
            {
                if (value == CardDownScalingType.NoScaling)
                {
                    SetShowFlag(512, true);
                    SetShowFlag(256, false);
                }
                else if (value == CardDownScalingType.ScaleToFill)
                {
                    SetShowFlag(512, false);
                    SetShowFlag(256, true);
                }
                else
                {
                    SetShowFlag(512, false);
                    SetShowFlag(256, false);
                }
            }
        }

        /// <summary>
        /// Field 12 holds the enum value directly. The setter accepts 0 through 7 and calls
        /// MakeDynamic first.
        /// </summary>
        public ImagePosition ImagePosition
        {
            get
            {
                return (ImagePosition)NativeMethods.GetShortField((RecordBase*)nativeHandle, 12);
            }
            set
            {
                if ((int)value < 0 || (int)value > 7)
                {
                    throw new ArgumentOutOfRangeException("imagePosition");
                }
                MakeDynamic();
                SetShortField(12, (ushort)value);
            }
        }

        /// <summary>
        /// Pending edits take priority in this order: a deleted slot reports None, then a pending
        /// path reports its pending kind. Only then is the native record asked, with true meaning
        /// the Graphics slot.
        /// </summary>
        public FileAttachmentKind GetAttachedFileType(FileAttachmentSlot slot)
        {
            if (attachmentDeleted[(int)slot])
            {
                return FileAttachmentKind.None;
            }
            if (attachmentPaths[(int)slot] != null)
            {
                return attachmentKinds[(int)slot];
            }
            CardRec.AttachmentType type = NativeMethods.GetAttachmentType(nativeHandle, slot == FileAttachmentSlot.Graphics);
            if (type == CardRec.AttachmentType.Embedded)
            {
                return FileAttachmentKind.Embedded;
            }
            return type == CardRec.AttachmentType.Linked ? FileAttachmentKind.Linked : FileAttachmentKind.None;
        }

        /// <summary>
        /// Records the attachment as a pending edit only. The record is not touched here. The
        /// Generic slot cannot be Linked. A path longer than AttachedPathMaximumLength throws, and
        /// path must not be null because its Length is read. The slot's deleted mark is cleared.
        /// </summary>
        public void SetAttachedFile(string path, FileAttachmentSlot slot, FileAttachmentKind type)
        {
            if (slot == FileAttachmentSlot.Generic && type == FileAttachmentKind.Linked)
            {
                throw ExceptionHub.Exceptions.ArgumentError(427u);
            }
            if (path.Length > Limits.AttachedPathMaximumLength)
            {
                throw ExceptionHub.Exceptions.ArgumentError(438u);
            }
            attachmentPaths[(int)slot] = path;
            attachmentKinds[(int)slot] = type;
            attachmentDeleted[(int)slot] = false;
        }

        /// <summary>
        /// Marks the slot deleted and drops any pending path. The getters then report no file,
        /// whatever the record still holds.
        /// </summary>
        public void DeleteAttachedFile(FileAttachmentSlot slot)
        {
            attachmentPaths[(int)slot] = null;
            attachmentKinds[(int)slot] = FileAttachmentKind.None;
            attachmentDeleted[(int)slot] = true;
        }

        /// <summary>
        /// For a pending Embedded file only the file name is returned: "C:\docs\a.pdf" gives
        /// "a.pdf". A pending Linked file returns the full path. Without a pending edit, the native
        /// record's path is used.
        /// </summary>
        public string GetAttachedPath(FileAttachmentSlot slot)
        {
            if (attachmentDeleted[(int)slot])
            {
                return null;
            }
            if (attachmentPaths[(int)slot] != null)
            {
                if (attachmentKinds[(int)slot] == FileAttachmentKind.Embedded)
                {
                    return Path.GetFileName(attachmentPaths[(int)slot]);
                }
                return attachmentPaths[(int)slot];
            }
            char* path = NativeMethods.GetAttachmentPath(nativeHandle, slot == FileAttachmentSlot.Graphics);
            return path == null ? null : new string(path);
        }

        /// <summary>
        /// No range check on kind, unlike GetDescriptionForCardKind. The native default icon number
        /// is cast straight to StandardIcon.
        /// </summary>
        public static StandardIcon GetStandardIconForCardKind(CardKind kind)
        {
            return (StandardIcon)NativeMethods.GetDefaultStandardIcon((short)kind);
        }

        /// <summary>
        /// Rejects kinds outside 0 through InternetServiceProvider with ArgumentError(111) before
        /// calling the native lookup.
        /// </summary>
        public static string GetDescriptionForCardKind(CardKind kind)
        {
            if ((int)kind < 0 || (int)kind > (int)CardKind.InternetServiceProvider)
            {
                throw ExceptionHub.Exceptions.ArgumentError(111u);
            }
            return new string(NativeMethods.GetKindDescription((short)kind));
        }

        /// <summary>
        /// Walks up the parent chain from the card's category, inserting each id at the front so
        /// the result runs root first. For example, category 7 with parent 3, whose parent is 0,
        /// gives [3, 7]. A card in category 0 gets an empty list. For any other category the walk
        /// reads the owner's wallet categories, so it needs an owner.
        /// </summary>
        public ReadOnlyCollection<long> AncestorCategories
        {
            get
            {
                Categories categories = owner != null ? owner.OwnerWallet.Categories : null;
                long categoryId = NativeMethods.GetLong64Field((RecordBase*)nativeHandle, NativeMethods.CategoryField);
                List<long> ancestors = new List<long>();
                while (categoryId != 0L)
                {
                    ancestors.Insert(0, categoryId);
                    categoryId = categories.CategoryMap[categoryId].ParentId;
                }
                return ancestors.AsReadOnly();
            }
        }

        /// <summary>
        /// All ids come from the kind's BlobFieldIds table, whether or not they hold a value. With
        /// no kind, this throws NotSupported(111).
        /// </summary>
        public ReadOnlyCollection<int> AllDetailsFields
        {
            get
            {
                return Array.AsReadOnly(GetDetailFieldIds());
            }
        }

        public ReadOnlyCollection<int> ValuedDetailsFields
        {
            get
            {
                return FilterValuedFields(GetDetailFieldIds());
            }
        }

        public ReadOnlyCollection<int> ValuedFaceFields
        {
            get
            {
                return FilterValuedFields(GetFaceFieldIds());
            }
        }

        public ReadOnlyCollection<int> AllFaceFields
        {
            get
            {
                return Array.AsReadOnly(GetFaceFieldIds());
            }
        }

        /// <summary>
        /// Builds one candidate list in a fixed order: face fields, then detail fields, then Notes
        /// and the two attachment paths. It keeps those that FilterValuedFields returns, in the
        /// order of the candidates array.
        /// </summary>
        public ReadOnlyCollection<int> ValuedFields
        {
            get
            {
                int[] faceFields = GetFaceFieldIds();
                int[] detailFields = GetDetailFieldIds();
                // The candidates are face fields, then detail fields, then Notes and the two
                // attachment paths in the last three slots.
                int count = faceFields.Length + detailFields.Length + 3;
                int[] candidates = new int[count];
                faceFields.CopyTo(candidates, 0);
                detailFields.CopyTo(candidates, faceFields.Length);
                candidates[count - 3] = Fields.Common.Notes;
                candidates[count - 2] = Fields.Common.AttachedFilePathGraphics;
                candidates[count - 1] = Fields.Common.AttachedFilePathGeneric;
                ReadOnlyCollection<int> valued = FilterValuedFields(candidates);
                int[] ordered = new int[valued.Count];
                int next = 0;
                // Rebuilds the result in candidate order, so face fields come before detail fields
                // and Notes comes before the attachment paths, whatever order FilterValuedFields
                // used.
                foreach (int fieldId in candidates)
                {
                    if (valued.IndexOf(fieldId) >= 0)
                    {
                        ordered[next] = fieldId;
                        next++;
                    }
                }
                return Array.AsReadOnly(ordered);
            }
        }

        /// <summary>
        /// Only ids whose top four bits equal 8 are accepted: 0x8005 passes, and 16393 (0x4009)
        /// throws ArgumentError(346). A field with no value copies nothing. Date fields are copied
        /// as a short date in the current culture.
        /// </summary>
        public void CopyFieldToClipboard(int fieldId)
        {
            if ((fieldId & 61440) != 32768)
            {
                throw ExceptionHub.Exceptions.ArgumentError(346u);
            }
            string value = GetFieldValue(fieldId);
            if (value != null)
            {
                if (GetFieldKind(fieldId) == FieldKind.Date)
                {
                    value = DateFromFieldValue(value).ToShortDateString();
                }
                Clipboard.SetTextWithRetry(value);
            }
        }

        /// <summary>
        /// Skips the first two bytes of the raw encrypted-data field and copies the next eight
        /// 16-bit values, 16 bytes in all. The raw field must be present in the record.
        /// </summary>
        public short[] EncryptedDataHash
        {
            get
            {
                short* hash = (short*)((byte*)NativeMethods.GetRawField((RecordBase*)nativeHandle, NativeMethods.EncryptedDataField) + 2);
                short[] result = new short[8];
                for (int i = 0; i < 8; i++)
                {
                    result[i] = hash[i];
                }
                return result;
            }
        }

        /// <summary>
        /// Builds a native buffer of two header shorts followed by the payload, hands it to
        /// AddEncryptedFields, and frees it in finally even when the native call or ThrowIfNotOk
        /// throws.
        /// </summary>
        public short[] EncryptedData
        {
            set
            {
                uint count = (uint)(value.Length + 2);
                // Byte size is the short count doubled. For 6 values, count is 8 and 16 bytes are
                // allocated. If count exceeded int.MaxValue, uint.MaxValue is requested instead of
                // a shifted value.
                uint byteCount = count <= int.MaxValue ? count << 1 : uint.MaxValue;
                short* buffer = (short*)NativeMethods.Allocate(byteCount);
                try
                {
                    buffer[0] = 4116;
                    buffer[1] = 4;
                    for (int i = 0; i < value.Length; i++)
                    {
                        buffer[i + 2] = value[i];
                    }
                    ThrowIfNotOk("DDCardRec::AddEncryptedFields", NativeMethods.AddEncryptedFields(nativeHandle, (ushort*)buffer, value.Length + 2));
                }
                finally
                {
                    NativeMethods.Free(buffer);
                }
            }
        }

        /// <summary>
        /// Returns null both when no native record exists and when field 32783 is absent. The
        /// internal setter writes the same field through SetText.
        /// </summary>
        public string TemplateName
        {
            get
            {
                if (nativeHandle == null)
                {
                    return null;
                }
                char* name = NativeMethods.GetCharField((RecordBase*)nativeHandle, 32783);
                if (name == null)
                {
                    return null;
                }
                return new string(name);
            }
            internal set
            {
                SetText(32783, value);
            }
        }

        /// <summary>
        /// Gives false when no native record exists, so the call does not reach native code without
        /// a handle.
        /// </summary>
        public bool IsEmergencyResetCard
        {
            get
            {
                if (nativeHandle == null)
                {
                    return false;
                }
                return NativeMethods.IsEmergencyResetCard(nativeHandle);
            }
        }

        /// <summary>
        /// Calls EnsureLoaded first. A null native result gives null.
        /// </summary>
        public string PaperCopySafeLocation
        {
            get
            {
                EnsureLoaded();
                char* location = NativeMethods.GetPaperCopySafeLocation(nativeHandle);
                if (location == null)
                {
                    return null;
                }
                return new string(location);
            }
        }

        /// <summary>
        /// The native side chooses which field id serves as each key. Key2 through Key4 follow the
        /// same pattern.
        /// </summary>
        public string Key1
        {
            get
            {
                return GetFieldValue(NativeMethods.GetKey1FieldId());
            }
        }

        public string Key2
        {
            get
            {
                return GetFieldValue(NativeMethods.GetKey2FieldId());
            }
        }

        public string Key3
        {
            get
            {
                return GetFieldValue(NativeMethods.GetKey3FieldId());
            }
        }

        public string Key4
        {
            get
            {
                return GetFieldValue(NativeMethods.GetKey4FieldId());
            }
        }

        internal static void ThrowIfNotOk(string function, int result)
        {
            // Out-of-space is checked before the generic non-zero case so that it gets its own
            // exception type. 0 is success.
            if (result == NativeMethods.ErrorCardOutOfSpace)
            {
                throw new CardOutOfSpaceException();
            }
            if (result != 0)
            {
                throw ExceptionHub.Exceptions.NativeError(function, result);
            }
        }

        /// <summary>
        /// Number of fields currently in the native record.
        /// </summary>
        internal int FieldCount
        {
            get
            {
                return NativeMethods.GetFieldCount((RecordBase*)nativeHandle);
            }
        }

        /// <summary>
        /// Shared writer for 64-bit fields, used by the Id setter and RawShortcutSourceCardId.
        /// </summary>
        internal void SetLong64Field(ushort fieldId, long value)
        {
            ThrowIfNotOk("DDCardRec::SetLong64Field", NativeMethods.SetLong64Field((RecordBase*)nativeHandle, fieldId, value));
        }

        /// <summary>
        /// One line per field that FilterValuedFields(null) returns: the label, a space, then the
        /// value, ended by CRLF. Date values are turned into the current culture's short date
        /// before they are appended.
        /// </summary>
        private string FormatValuedFieldsAsText()
        {
            StringBuilder text = new StringBuilder();
            foreach (int fieldId in FilterValuedFields(null))
            {
                text.Append(GetFieldLabel(fieldId));
                text.Append(" ");
                string value = GetFieldValue(fieldId);
                if (GetFieldKind(fieldId) == FieldKind.Date)
                {
                    value = DateFromFieldValue(value).ToShortDateString();
                }
                text.Append(value);
                text.Append("\r\n");
            }
            return text.ToString();
        }

        /// <summary>
        /// Maps each kind to its Fields table's BlobFieldIds. These are the details fields. No
        /// kind, or a kind not listed, throws NotSupported(111).
        /// </summary>
        private int[] GetDetailFieldIds()
        {
            CardKind? cardKind = Kind;
            if (cardKind.HasValue)
            {
                switch (Kind.Value)
                {
                    case CardKind.CreditCard:
                        return Fields.CreditCard.BlobFieldIds;
                    case CardKind.BankAccount:
                        return Fields.BankAccount.BlobFieldIds;
                    case CardKind.Freeform:
                        return Fields.Freeform.BlobFieldIds;
                    case CardKind.Contact:
                        return Fields.Contact.BlobFieldIds;
                    case CardKind.Password:
                        return Fields.Password.BlobFieldIds;
                    case CardKind.Passport:
                        return Fields.Passport.BlobFieldIds;
                    case CardKind.Car:
                        return Fields.Car.BlobFieldIds;
                    case CardKind.Health:
                        return Fields.Health.BlobFieldIds;
                    case CardKind.SocialSecurity:
                        return Fields.SocialSecurity.BlobFieldIds;
                    case CardKind.DriversLicense:
                        return Fields.DriversLicense.BlobFieldIds;
                    case CardKind.Library:
                        return Fields.Library.BlobFieldIds;
                    case CardKind.MembershipInfo:
                        return Fields.MembershipInfo.BlobFieldIds;
                    case CardKind.CallingCard:
                        return Fields.CallingCard.BlobFieldIds;
                    case CardKind.Voter:
                        return Fields.Voter.BlobFieldIds;
                    case CardKind.Insurance:
                        return Fields.Insurance.BlobFieldIds;
                    case CardKind.Voicemail:
                        return Fields.Voicemail.BlobFieldIds;
                    case CardKind.Clothes:
                        return Fields.Clothes.BlobFieldIds;
                    case CardKind.GeneralPurpose:
                        return Fields.GeneralPurpose.BlobFieldIds;
                    case CardKind.Note:
                        return Fields.Note.BlobFieldIds;
                    case CardKind.SerialNumber:
                        return Fields.SerialNumber.BlobFieldIds;
                    case CardKind.Picture:
                        return Fields.Picture.BlobFieldIds;
                    case CardKind.CombinationLock:
                        return Fields.CombinationLock.BlobFieldIds;
                    case CardKind.SoftwareSerialNumber:
                        return Fields.SoftwareSerialNumber.BlobFieldIds;
                    case CardKind.Website:
                        return Fields.Website.BlobFieldIds;
                    case CardKind.Prescription:
                        return Fields.Prescription.BlobFieldIds;
                    case CardKind.Id:
                        return Fields.Id.BlobFieldIds;
                    case CardKind.Emergency:
                        return Fields.Emergency.BlobFieldIds;
                    case CardKind.LensPrescription:
                        return Fields.LensPrescription.BlobFieldIds;
                    case CardKind.ContactLensPrescription:
                        return Fields.ContactLensPrescription.BlobFieldIds;
                    case CardKind.CellPhone:
                        return Fields.CellPhone.BlobFieldIds;
                    case CardKind.Email:
                        return Fields.Email.BlobFieldIds;
                    case CardKind.InternetServiceProvider:
                        return Fields.InternetServiceProvider.BlobFieldIds;
                }
            }
            throw ExceptionHub.Exceptions.NotSupported(111u);
        }

        /// <summary>
        /// Same mapping as GetDetailFieldIds, but it returns StringFieldIds, the face fields. Both
        /// switches must list the same kinds.
        /// </summary>
        private int[] GetFaceFieldIds()
        {
            CardKind? cardKind = Kind;
            if (cardKind.HasValue)
            {
                switch (Kind.Value)
                {
                    case CardKind.CreditCard:
                        return Fields.CreditCard.StringFieldIds;
                    case CardKind.BankAccount:
                        return Fields.BankAccount.StringFieldIds;
                    case CardKind.Freeform:
                        return Fields.Freeform.StringFieldIds;
                    case CardKind.Contact:
                        return Fields.Contact.StringFieldIds;
                    case CardKind.Password:
                        return Fields.Password.StringFieldIds;
                    case CardKind.Passport:
                        return Fields.Passport.StringFieldIds;
                    case CardKind.Car:
                        return Fields.Car.StringFieldIds;
                    case CardKind.Health:
                        return Fields.Health.StringFieldIds;
                    case CardKind.SocialSecurity:
                        return Fields.SocialSecurity.StringFieldIds;
                    case CardKind.DriversLicense:
                        return Fields.DriversLicense.StringFieldIds;
                    case CardKind.Library:
                        return Fields.Library.StringFieldIds;
                    case CardKind.MembershipInfo:
                        return Fields.MembershipInfo.StringFieldIds;
                    case CardKind.CallingCard:
                        return Fields.CallingCard.StringFieldIds;
                    case CardKind.Voter:
                        return Fields.Voter.StringFieldIds;
                    case CardKind.Insurance:
                        return Fields.Insurance.StringFieldIds;
                    case CardKind.Voicemail:
                        return Fields.Voicemail.StringFieldIds;
                    case CardKind.Clothes:
                        return Fields.Clothes.StringFieldIds;
                    case CardKind.GeneralPurpose:
                        return Fields.GeneralPurpose.StringFieldIds;
                    case CardKind.Note:
                        return Fields.Note.StringFieldIds;
                    case CardKind.SerialNumber:
                        return Fields.SerialNumber.StringFieldIds;
                    case CardKind.Picture:
                        return Fields.Picture.StringFieldIds;
                    case CardKind.CombinationLock:
                        return Fields.CombinationLock.StringFieldIds;
                    case CardKind.SoftwareSerialNumber:
                        return Fields.SoftwareSerialNumber.StringFieldIds;
                    case CardKind.Website:
                        return Fields.Website.StringFieldIds;
                    case CardKind.Prescription:
                        return Fields.Prescription.StringFieldIds;
                    case CardKind.Id:
                        return Fields.Id.StringFieldIds;
                    case CardKind.Emergency:
                        return Fields.Emergency.StringFieldIds;
                    case CardKind.LensPrescription:
                        return Fields.LensPrescription.StringFieldIds;
                    case CardKind.ContactLensPrescription:
                        return Fields.ContactLensPrescription.StringFieldIds;
                    case CardKind.CellPhone:
                        return Fields.CellPhone.StringFieldIds;
                    case CardKind.Email:
                        return Fields.Email.StringFieldIds;
                    case CardKind.InternetServiceProvider:
                        return Fields.InternetServiceProvider.StringFieldIds;
                }
            }
            throw ExceptionHub.Exceptions.NotSupported(111u);
        }

        /// <summary>
        /// Native step that the setters here call before they change the record. A non-zero status
        /// throws.
        /// </summary>
        private void MakeDynamic()
        {
            ThrowIfNotOk("DDCardRec::MakeDynamic", NativeMethods.MakeDynamic((RecordBase*)nativeHandle));
        }

        private void InitializeNew(bool willBeShortcut)
        {
            // A new record gets the last-field marker and its flags field set to 0. Shortcut cards
            // skip the standard appearance flag.
            ThrowIfNotOk("DDCardRec::SetLastField", NativeMethods.SetLastField((RecordBase*)nativeHandle));
            SetShortField(NativeMethods.FlagsField, 0);
            if (!willBeShortcut)
            {
                SetShowFlag(128, true);
            }
        }

        /// <summary>
        /// A null color deletes the field. Otherwise the color is packed as R + G*256 + B*65536 and
        /// the alpha is dropped. For R=1, G=2, B=3: 1 + (2 + 3*256)*256 = 197121, which is
        /// 0x030201.
        /// </summary>
        private void SetColorField(ushort fieldId, Color? color)
        {
            MakeDynamic();
            if (color.HasValue)
            {
                int colorRef = color.Value.R + (color.Value.G + color.Value.B * 256) * 256;
                ThrowIfNotOk("DDCardRec::SetLongField", NativeMethods.SetLongField((RecordBase*)nativeHandle, fieldId, (uint)colorRef));
            }
            else
            {
                DeleteField(fieldId);
            }
        }

        /// <summary>
        /// Like the other small wrappers below, it passes the native status and a function name to
        /// ThrowIfNotOk so any failure is reported as that native call.
        /// </summary>
        private void SetCharField(ushort fieldId, char* value)
        {
            ThrowIfNotOk("DDCardRec::SetCharField", NativeMethods.SetCharField((RecordBase*)nativeHandle, fieldId, value));
        }

        private void DeleteField(ushort fieldId)
        {
            ThrowIfNotOk("DDCardRec::DeleteField", NativeMethods.DeleteField((RecordBase*)nativeHandle, fieldId));
        }

        private void SetShortField(ushort fieldId, ushort value)
        {
            ThrowIfNotOk("DDCardRec::SetShortField", NativeMethods.SetShortField((RecordBase*)nativeHandle, fieldId, value));
        }

        private void EnumerateFields(FieldEnumerator* enumerator)
        {
            ThrowIfNotOk("DDCardRec::EnumerateFields", NativeMethods.EnumerateFields((RecordBase*)nativeHandle, enumerator));
        }

        /// <summary>
        /// Keeps the three AutoPass kinds exclusive. If another field already holds the kind, that
        /// field is demoted: Url becomes Web, User becomes Text and Password becomes Hidden. It
        /// does nothing with no kind, for other kinds, when no field holds the kind, or when the
        /// holder is fieldId itself. Only the first holder that FindFirstFieldWithKind finds is
        /// changed.
        /// </summary>
        private void ReleaseExclusiveFieldKind(int fieldId, FieldKind fieldKind)
        {
            if (!kind.HasValue)
            {
                return;
            }
            if (fieldKind != FieldKind.AutoPassUser && fieldKind != FieldKind.AutoPassPassword && fieldKind != FieldKind.AutoPassUrl)
            {
                return;
            }
            int existingField = FindFirstFieldWithKind(fieldKind);
            if (existingField == 0 || existingField == fieldId)
            {
                return;
            }
            FieldKind replacement = FieldKind.Hidden;
            if (fieldKind == FieldKind.AutoPassUrl)
            {
                replacement = FieldKind.Web;
            }
            else if (fieldKind == FieldKind.AutoPassUser)
            {
                replacement = FieldKind.Text;
            }
            ThrowIfNotOk("DDCardRec::SetFieldKind", NativeMethods.SetFieldKind(nativeHandle, (ushort)existingField, (CardRec.NativeFieldKind)replacement));
        }

        /// <summary>
        /// Notes returns 367 for any kind, before the switch. Other ids index the kind's table from
        /// 32790: for CreditCard, 32791 gives index 1 and so 171. Ids outside the table give 0. An
        /// unknown kind throws ArgumentError(111).
        /// </summary>
        private static uint GetDefaultLabelId(CardKind cardKind, int fieldId)
        {
            if (fieldId == Fields.Common.Notes)
            {
                return 367u;
            }
            uint[] labels;
            switch (cardKind)
            {
                case CardKind.CreditCard:
                    labels = new uint[] { 172, 171, 173, 174, 176, 177, 175, 180, 181, 182, 179, 178 };
                    break;
                case CardKind.BankAccount:
                    labels = new uint[] { 183, 185, 186, 188, 184, 175, 189, 190, 180, 181, 182, 191, 192 };
                    break;
                case CardKind.Freeform:
                    labels = new uint[] { 408 };
                    break;
                case CardKind.Contact:
                    labels = new uint[] { 193, 194, 195, 188, 196, 197, 198, 199 };
                    break;
                case CardKind.Password:
                    labels = new uint[] { 200, 181, 182, 180, 201, 185, 175, 177 };
                    break;
                case CardKind.Passport:
                    labels = new uint[] { 203, 204, 205, 206, 208, 211, 209, 207, 210, 212, 213, 214, 177 };
                    break;
                case CardKind.Car:
                    labels = new uint[] { 215, 216, 217, 218, 220, 219, 221, 222, 223, 224, 219, 180, 181, 182, 225, 177 };
                    break;
                case CardKind.Health:
                    labels = new uint[] { 230, 227, 228, 229, 184, 201, 180, 181, 182, 226 };
                    break;
                case CardKind.SocialSecurity:
                    labels = new uint[] { 231, 193, 203, 180, 182, 177, 181 };
                    break;
                case CardKind.DriversLicense:
                    labels = new uint[] { 232, 233, 234, 174, 235, 236, 180, 237, 177 };
                    break;
                case CardKind.Library:
                    labels = new uint[] { 238, 239, 188, 175, 180, 181, 182, 177 };
                    break;
                case CardKind.MembershipInfo:
                    labels = new uint[] { 240, 227, 177, 188, 174, 180, 181, 182, 175, 242 };
                    break;
                case CardKind.CallingCard:
                    labels = new uint[] { 243, 244, 173, 177, 175, 245, 180, 181, 182 };
                    break;
                case CardKind.Voter:
                    labels = new uint[] { 193, 246, 247, 248, 250, 249, 251, 252, 253, 180, 177 };
                    break;
                case CardKind.Insurance:
                    labels = new uint[] { 222, 223, 203, 177, 174, 188, 180, 181, 182, 254 };
                    break;
                case CardKind.Voicemail:
                    labels = new uint[] { 244, 182, 255, 256, 257, 258, 259, 260, 261, 262, 263, 201 };
                    break;
                case CardKind.Clothes:
                    labels = new uint[] { 264, 265, 266, 267, 268, 269, 270, 271, 272, 273, 201 };
                    break;
                case CardKind.GeneralPurpose:
                    labels = new uint[] { 274, 202, 241, 275, 276, 277, 278 };
                    break;
                case CardKind.Note:
                    labels = new uint[] { 408 };
                    break;
                case CardKind.SerialNumber:
                    labels = new uint[] { 280, 282, 283, 281, 285, 188, 284, 286, 180, 177, 287 };
                    break;
                case CardKind.Picture:
                    labels = new uint[] { 408 };
                    break;
                case CardKind.CombinationLock:
                    labels = new uint[] { 288, 289, 290, 0, 201 };
                    break;
                case CardKind.SoftwareSerialNumber:
                    labels = new uint[] { 274, 279, 291, 297, 292, 293, 285, 295, 296, 289, 180, 181, 182, 177, 294, 193 };
                    break;
                case CardKind.Website:
                    labels = new uint[] { 298, 181, 182, 180, 201, 177 };
                    break;
                case CardKind.Prescription:
                    labels = new uint[] { 299, 281, 300, 301, 285, 302, 303, 304, 308, 305, 306, 307, 309, 180, 181, 182, 203, 310, 311 };
                    break;
                case CardKind.Id:
                    labels = new uint[] { 227, 193, 226, 312, 180, 181, 182, 177 };
                    break;
                case CardKind.Emergency:
                    labels = new uint[] { 274, 313, 314, 315, 303, 316, 317, 318, 319 };
                    break;
                case CardKind.LensPrescription:
                    labels = new uint[] { 320, 321, 322, 323, 324, 325, 326, 327, 304, 188, 0, 328, 329, 330, 331, 180, 181, 182, 332, 333, 334, 335, 336, 337 };
                    break;
                case CardKind.ContactLensPrescription:
                    labels = new uint[] { 338, 339, 340, 341, 342, 343, 0, 327, 304, 188, 0, 328, 0, 330, 331, 180, 181, 182, 332, 333, 334, 335, 336, 337 };
                    break;
                case CardKind.CellPhone:
                    labels = new uint[] { 279, 217, 349, 350, 175, 182, 347, 180, 177, 351, 181, 352, 348 };
                    break;
                case CardKind.Email:
                    labels = new uint[] { 181, 182, 353, 354, 355, 356, 357, 200 };
                    break;
                case CardKind.InternetServiceProvider:
                    labels = new uint[] { 358, 181, 182, 355, 180, 359, 360, 361, 362, 363, 364, 365, 366 };
                    break;
                default:
                    throw ExceptionHub.Exceptions.ArgumentError(111u);
            }
            // Negative or too-large offsets return 0 instead of indexing out of range. For
            // example, 32789 gives -1.
            int index = fieldId - 32790;
            if (index < 0 || index >= labels.Length)
            {
                return 0u;
            }
            return labels[index];
        }

        /// <summary>
        /// Uses the same per-kind bases as GetFirstCustomDetailField. Freeform, Note and Picture
        /// have no custom labels and return null, and unknown kinds throw instead of falling back
        /// to 0.
        /// </summary>
        private static string GetCustomDetailLabel(CardKind cardKind, ushort fieldId)
        {
            switch (cardKind)
            {
                case CardKind.Freeform:
                case CardKind.Note:
                case CardKind.Picture:
                    return null;
                case CardKind.CombinationLock:
                    return FormatDetailLabel(fieldId, 32795);
                case CardKind.Website:
                    return FormatDetailLabel(fieldId, 32796);
                case CardKind.SocialSecurity:
                case CardKind.GeneralPurpose:
                    return FormatDetailLabel(fieldId, 32797);
                case CardKind.Contact:
                case CardKind.Password:
                case CardKind.Library:
                case CardKind.Id:
                case CardKind.Email:
                    return FormatDetailLabel(fieldId, 32798);
                case CardKind.DriversLicense:
                case CardKind.CallingCard:
                case CardKind.Emergency:
                    return FormatDetailLabel(fieldId, 32799);
                case CardKind.Health:
                case CardKind.MembershipInfo:
                case CardKind.Insurance:
                    return FormatDetailLabel(fieldId, 32800);
                case CardKind.Voter:
                case CardKind.Clothes:
                case CardKind.SerialNumber:
                    return FormatDetailLabel(fieldId, 32801);
                case CardKind.CreditCard:
                case CardKind.Voicemail:
                    return FormatDetailLabel(fieldId, 32802);
                case CardKind.BankAccount:
                case CardKind.Passport:
                case CardKind.CellPhone:
                case CardKind.InternetServiceProvider:
                    return FormatDetailLabel(fieldId, 32803);
                case CardKind.Car:
                case CardKind.SoftwareSerialNumber:
                    return FormatDetailLabel(fieldId, 32806);
                case CardKind.Prescription:
                    return FormatDetailLabel(fieldId, 32809);
                case CardKind.LensPrescription:
                case CardKind.ContactLensPrescription:
                    return FormatDetailLabel(fieldId, 32814);
                default:
                    throw ExceptionHub.Exceptions.ArgumentError(111u);
            }
        }

        /// <summary>
        /// Numbers custom details from 1: with base 32798, field 32800 has offset 2 and becomes
        /// "Detail 3". An id below the base throws ArgumentError(346).
        /// </summary>
        private static string FormatDetailLabel(ushort fieldId, ushort firstCustomField)
        {
            int offset = fieldId - firstCustomField;
            if (offset < 0)
            {
                throw ExceptionHub.Exceptions.ArgumentError(346u);
            }
            return string.Format(CultureInfo.CurrentCulture, "Detail {0}", offset + 1);
        }

        private bool IsDateCheckEnabled()
        {
            return NativeMethods.IsDateValidationEnabled();
        }

        /// <summary>
        /// A Date field whose stored value fails to parse is downgraded to Text. When the owner is
        /// a Cards collection on a writable wallet, the change is also saved with Update and
        /// Commit. Null or empty values are not parsed, and any exception other than ErrnoException
        /// propagates.
        /// </summary>
        private FieldKind ValidateDateFieldKind(int fieldId, FieldKind fieldKind)
        {
            if (fieldKind == FieldKind.Date && NativeMethods.IsDateValidationEnabled())
            {
                string value = GetFieldValue(fieldId);
                try
                {
                    if (!string.IsNullOrEmpty(value))
                    {
                        DateFromFieldValue(value);
                    }
                }
                catch (ErrnoException)
                {
                    SetFieldKind(fieldId, FieldKind.Text);
                    Cards cards = owner as Cards;
                    if (cards != null && cards.Owner != null && !cards.Owner.IsReadOnly)
                    {
                        cards.Update(this);
                        owner.OwnerWallet.Commit();
                    }
                    return FieldKind.Text;
                }
            }
            return fieldKind;
        }

        /// <summary>
        /// Releases the native record whether disposing is true or false.
        /// </summary>
        [HandleProcessCorruptedStateExceptions]
        protected void Dispose(bool disposing)
        {
            ReleaseNative();
        }

        /// <summary>
        /// Releases the native record and stops any finalizer from running afterwards.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
