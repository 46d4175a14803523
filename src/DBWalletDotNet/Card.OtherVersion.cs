/*
 * Wraps one native card record held through an unmanaged pointer and exposes its fields, display
 * flags, icon, colours, attachments and encrypted payload as managed properties and methods. Reads
 * go straight to NativeMethods by numeric field id. Writes pass through small wrappers that turn
 * native result 1003 into CardOutOfSpaceException and any other nonzero result into an
 * ErrorFactory exception. The card kind, the shortcut source id and pending attachment changes are
 * kept on the managed side, and attachment getters prefer those pending values over the native
 * record. Most field-list, label and field-kind methods need Kind to be set first, and Dispose
 * frees the native record.
 */
using System;
using System.Collections.ObjectModel;
using System.Drawing;
using System.Globalization;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Text;

namespace DBWalletDotNet
{
	public sealed partial class Card : IDisposable
	{
        internal bool needsToDeleteAllNotes;

        /// <summary>
        /// Set to true by the Kind setter on the first assignment of a kind.
        /// </summary>
        internal bool needsToDeleteAllDetails;

        /// <summary>
        /// Native record behind every field read and write; only TemplateName and
        /// IsEmergencyResetCard check it for null before use.
        /// </summary>
        internal unsafe DDCardRec* card;

        /// <summary>
        /// Owning collection; Owner returns it, and AncestorCategories and ValidateDateFieldKind
        /// reach the wallet through it.
        /// </summary>
        internal CardsBase parentColl;

        internal AttachmentDecoder.Mode fileAttachmentDecode;

        /// <summary>
        /// Cached card kind; null means no kind has been assigned, and the Kind setter allows only
        /// one assignment.
        /// </summary>
        private CardKind? kind;

        /// <summary>
        /// Shortcut source kept only in managed state; IsShortcut is true exactly when this is
        /// nonzero, whatever the native record holds.
        /// </summary>
        private long tempShortcutSourceCardId;

        /// <summary>
        /// These three arrays hold pending per-slot attachment changes, indexed by the slot's
        /// integer value; the attachment getters check them before asking the native record.
        /// </summary>
        private bool[] attachmentFileDeleted;

        private string[] attachmentFileName;

        private FileAttachmentKind[] attachmentFileType;

        private short[] encryptedDataHash;

        /// <summary>
        /// Set by RawShortcutSourceCardId once a nonzero source id has been written into the native
        /// record.
        /// </summary>
        private bool rawShortcutSourceSet;

        /// <summary>
        /// Loads an existing card by id; the public Wallet overload below does the same through
        /// LoadCard.
        /// </summary>
        internal Card(WalletBase wallet, long id)
		{
			this.LoadCard(wallet, id);
		}

		/// <summary>
		/// Builds a new empty native record; willBeShortcut only decides whether InitializeNewCard
		/// sets the appearance flag.
		/// </summary>
		public Card(bool willBeShortcut)
		{
			this.CreateEmptyCard();
			this.InitializeNewCard(willBeShortcut);
		}

		/// <summary>
		/// Same as Card(false): a new non-shortcut card.
		/// </summary>
		public Card()
		{
			this.CreateEmptyCard();
			this.InitializeNewCard(false);
		}

		public Card(Wallet wallet, long id)
		{
			this.LoadCard(wallet, id);
		}

		private void DestroyCard()
		{
			this.FreeCard();
		}

		/// <summary>
		/// No range check here, unlike GetDescriptionForCardKind, which calls the same native
		/// lookup after one.
		/// </summary>
		public static unsafe string DefaultTemplateNameFromKind(CardKind cardKind)
		{
			return new string(NativeMethods.TemplateNameFromKind((short)cardKind));
		}

		/// <summary>
		/// Uses the Kind property, so it throws when no kind has been assigned.
		/// </summary>
		public FieldKind GetDefaultFieldKind(int fieldId)
		{
			CardKind? cardKind = this.Kind;
			if (!cardKind.HasValue)
			{
				throw ErrorFactory.InvalidOperation(345u);
			}
			return (FieldKind)NativeMethods.GetDefaultFieldKind((int)this.Kind.Value, (ushort)fieldId);
		}

		/// <summary>
		/// Returns the id of the first field of the given kind; DemoteOtherAutoPassField reads a
		/// result of 0 as no such field.
		/// </summary>
		public unsafe int FindFirstFieldWithKind(FieldKind fieldKind)
		{
			if (!this.kind.HasValue)
			{
				throw ErrorFactory.InvalidOperation(345u);
			}
			this.EnsureLoaded();
			// The native record is given the current managed kind before the search, so the result
			// follows the kind cached in this object.
			int result = NativeMethods.SetType(this.card, (short)this.kind.Value);
			if (result != 0)
			{
				string function = "DDCardRec::SetType";
				if (result == 1003)
				{
					throw new CardOutOfSpaceException();
				}
				throw ErrorFactory.FromNativeError(function, result);
			}
			return NativeMethods.FindFieldWithKind(this.card, (DDCardRec.FieldKindCode)(short)fieldKind);
		}

		/// <summary>
		/// Demotion runs before the new kind is written, so any other field already holding an
		/// AutoPass kind loses it and this field keeps it.
		/// </summary>
		public unsafe void SetFieldKind(int fieldId, FieldKind fieldKind)
		{
			this.EnsureLoaded();
			this.DemoteOtherAutoPassField(fieldId, fieldKind);
			int result = NativeMethods.SetFieldKind(this.card, (ushort)fieldId, (DDCardRec.FieldKindCode)(short)fieldKind);
			if (result != 0)
			{
				string function = "DDCardRec::SetFieldKind";
				if (result == 1003)
				{
					throw new CardOutOfSpaceException();
				}
				throw ErrorFactory.FromNativeError(function, result);
			}
		}

		/// <summary>
		/// Does not write the default kind; it demotes a conflicting AutoPass field and then
		/// deletes a field whose id comes from the low 12 bits plus 150. For example, 32800 &amp;
		/// 4095 = 32, and 32 + 150 deletes field 182.
		/// </summary>
		public void SetFieldKindToDefault(int fieldId)
		{
			this.EnsureLoaded();
			this.DemoteOtherAutoPassField(fieldId, this.GetDefaultFieldKind(fieldId));
			this.DeleteField((ushort)((fieldId & 4095) + 150));
		}

		/// <summary>
		/// Returns null when the native record has no value for the id; the result is a managed
		/// copy of the native characters.
		/// </summary>
		public unsafe string GetFieldValue(int fieldId)
		{
			this.EnsureLoaded();
			char* ptr = (char*)NativeMethods.GetCharField((DDRec*)this.card, (ushort)fieldId);
			if (ptr == null)
			{
				return null;
			}
			return new string(ptr);
		}

		/// <summary>
		/// Relies on GetFirstCustomDetailField; for kinds where that returns 0, the comparison
		/// holds for any id of 0 or more.
		/// </summary>
		public bool IsCustomDetailField(int fieldId)
		{
			return fieldId >= this.GetFirstCustomDetailField();
		}

		/// <summary>
		/// Freeform, Note, Picture and any unlisted kind fall through to 0. The per-kind starts
		/// here must match the table in GetCustomDetailLabel and the label-table lengths in
		/// GetFieldLabelResourceId.
		/// </summary>
		public int GetFirstCustomDetailField()
		{
			CardKind? cardKind = this.Kind;
			if (!cardKind.HasValue)
			{
				throw ErrorFactory.InvalidState(111u);
			}
			switch (this.Kind.Value)
			{
			case CardKind.CreditCard:
				return 32802;
			case CardKind.BankAccount:
				return 32803;
			case CardKind.Freeform:
				break;
			case CardKind.Contact:
				return 32798;
			case CardKind.Password:
				return 32798;
			case CardKind.Passport:
				return 32803;
			case CardKind.Car:
				return 32806;
			case CardKind.Health:
				return 32800;
			case CardKind.SocialSecurity:
				return 32797;
			case CardKind.DriversLicense:
				return 32799;
			case CardKind.Library:
				return 32798;
			case CardKind.MembershipInfo:
				return 32800;
			case CardKind.CallingCard:
				return 32799;
			case CardKind.Voter:
				return 32801;
			case CardKind.Insurance:
				return 32800;
			case CardKind.Voicemail:
				return 32802;
			case CardKind.Clothes:
				return 32801;
			case CardKind.GeneralPurpose:
				return 32797;
			case CardKind.Note:
			case CardKind.Picture:
				break;
			case CardKind.SerialNumber:
				return 32801;
			case CardKind.CombinationLock:
				return 32795;
			case CardKind.SoftwareSerialNumber:
				return 32806;
			case CardKind.Website:
				return 32796;
			case CardKind.Prescription:
				return 32809;
			case CardKind.Id:
				return 32798;
			case CardKind.Emergency:
				return 32799;
			case CardKind.LensPrescription:
				return 32814;
			case CardKind.ContactLensPrescription:
				return 32814;
			case CardKind.CellPhone:
				return 32803;
			case CardKind.Email:
				return 32798;
			case CardKind.InternetServiceProvider:
				return 32803;
			}
			return 0;
		}

		/// <summary>
		/// Reads the native field directly without EnsureLoaded, unlike Notes.
		/// </summary>
		public unsafe string Name
		{
			get
			{
				char* ptr = (char*)NativeMethods.GetCharField((DDRec*)this.card, 32770);
				if (ptr == null)
				{
					return null;
				}
				return new string(ptr);
			}
		}

		/// <summary>
		/// The setter is internal and writes the same 64-bit field that the getter reads.
		/// </summary>
		public unsafe long Id
		{
			get
			{
				return NativeMethods.GetLong64Field((DDRec*)this.card, 40966);
			}
			internal set
			{
				this.SetLong64Field(40966, value);
			}
		}

		public unsafe long CategoryId
		{
			get
			{
				return NativeMethods.GetLong64Field((DDRec*)this.card, 40961);
			}
			set
			{
				// Each property setter that writes a display or category field calls MakeDynamic
				// before the native write; Id and RawShortcutSourceCardId write without it.
				this.MakeDynamic();
				int result = NativeMethods.SetLong64Field((DDRec*)this.card, 40961, value);
				if (result != 0)
				{
					string function = "DDCardRec::SetCategoryId";
					if (result == 1003)
					{
						throw new CardOutOfSpaceException();
					}
					throw ErrorFactory.FromNativeError(function, result);
				}
			}
		}

		/// <summary>
		/// Stored as a short: any nonzero value reads as Hide, and the setter writes 1 for Hide and
		/// 0 for Show.
		/// </summary>
		public unsafe ShowHide Gradient
		{
			get
			{
				return (NativeMethods.GetShortField((DDRec*)this.card, 17) != 0) ? ShowHide.Hide : ShowHide.Show;
			}
			set
			{
				this.MakeDynamic();
				int flag = (value == ShowHide.Hide) ? 1 : 0;
				this.SetShortField(17, (ushort)flag);
			}
		}

		/// <summary>
		/// The getter calls SyncKind only when a kind is already cached; a card with no kind
		/// returns null without that call.
		/// </summary>
		public CardKind? Kind
		{
			get
			{
				if (this.kind.HasValue)
				{
					this.SyncKind(true);
				}
				return this.kind;
			}
			set
			{
				// Setting null is rejected; a card can go back to having no kind only through
				// RawKind.
				if (!value.HasValue)
				{
					throw new ArgumentNullException("kind");
				}
				if (value.Value >= CardKind.CreditCard && value.Value <= CardKind.InternetServiceProvider)
				{
					// Assigning the kind the card already has does nothing. Assigning a different
					// one after a kind exists throws InvalidOperation(412).
					if (!this.kind.Equals(value))
					{
						if (this.kind.HasValue)
						{
							throw ErrorFactory.InvalidOperation(412u);
						}
						this.kind = value;
						// The details need clearing once the kind is first assigned.
						this.needsToDeleteAllDetails = true;
					}
					return;
				}
				throw new ArgumentOutOfRangeException("kind");
			}
		}

		public int RawKind
		{
			get
			{
				// -1 stands for "no kind", and the setter takes it back as no kind. The setter
				// skips both the range check and the assign-once rule.
				return (int)(this.kind ?? (CardKind)(-1));
			}
			set
			{
				this.kind = value == -1 ? null : (CardKind?)value;
			}
		}

		public unsafe string Notes
		{
			get
			{
				this.EnsureLoaded();
				char* ptr = (char*)NativeMethods.GetCharField((DDRec*)this.card, 32868);
				if (ptr == null)
				{
					return null;
				}
				return new string(ptr);
			}
		}

		/// <summary>
		/// Custom when the custom-icon char field exists, Standard otherwise; CustomIcon reads the
		/// same field.
		/// </summary>
		public unsafe IconKind IconKind
		{
			get
			{
				return (NativeMethods.GetCharField((DDRec*)this.card, 32781) != null) ? IconKind.Custom : IconKind.Standard;
			}
		}

		public unsafe string CustomIcon
		{
			get
			{
				char* ptr = (char*)NativeMethods.GetCharField((DDRec*)this.card, 32781);
				if (ptr != null)
				{
					return new string(ptr);
				}
				return null;
			}
		}

		public unsafe StandardIcon? StandardIcon
		{
			get
			{
				short icon = (short)NativeMethods.GetShortField((DDRec*)this.card, 8);
				// A stored value of zero or less means no explicit icon, so the kind's default
				// icon is used. With no kind the result is null.
				if (icon <= 0)
				{
					CardKind? cardKind = this.Kind;
					if (!cardKind.HasValue)
					{
						return null;
					}
					icon = NativeMethods.DefaultIconForKind((short)this.Kind.Value);
				}
				return (StandardIcon)icon;
			}
			set
			{
				if (value.HasValue)
				{
					// Only values from Airline to Van inclusive are accepted.
					if (value.Value < DBWalletDotNet.StandardIcon.Airline || value.Value > DBWalletDotNet.StandardIcon.Van)
					{
						throw new ArgumentOutOfRangeException("standardIcon");
					}
					this.MakeDynamic();
					int result = NativeMethods.SetStandardIcon(this.card, (int)value.Value);
					if (result != 0)
					{
						string function = "DDCardRec::SetStandardIcon";
						if (result == 1003)
						{
							throw new CardOutOfSpaceException();
						}
						throw ErrorFactory.FromNativeError(function, result);
					}
					return;
				}
				else
				{
					// Clearing deletes the custom-icon field and then the standard-icon field. If
					// the first delete fails, the second is skipped and that first error code is
					// thrown.
					this.MakeDynamic();
					int result = NativeMethods.DeleteField((DDRec*)this.card, 32781);
					if (result == 0)
					{
						result = NativeMethods.DeleteField((DDRec*)this.card, 8);
						if (result == 0)
						{
							return;
						}
					}
					string function = "DDCardRec::DeleteField";
					if (result == 1003)
					{
						throw new CardOutOfSpaceException();
					}
					throw ErrorFactory.FromNativeError(function, result);
				}
			}
		}

		/// <summary>
		/// Unlike StandardIcon, returns null for a stored value of zero or less and never falls
		/// back to the kind's default.
		/// </summary>
		public unsafe short? RawStandardIcon
		{
			get
			{
				short shortField = (short)NativeMethods.GetShortField((DDRec*)this.card, 8);
				if (shortField <= 0)
				{
					return default(short?);
				}
				return shortField;
			}
		}

		/// <summary>
		/// The setter calls MakeDynamic here and again inside SetColorField; null deletes the
		/// colour field.
		/// </summary>
		public Color? BackgroundColor
		{
			get
			{
				return this.GetColorField(16393);
			}
			set
			{
				this.MakeDynamic();
				this.SetColorField(16393, value);
			}
		}

		public Color? TextColor
		{
			get
			{
				return this.GetColorField(16394);
			}
			set
			{
				this.MakeDynamic();
				this.SetColorField(16394, value);
			}
		}

		/// <summary>
		/// Depends only on the managed shortcut id, not on the native field written by
		/// RawShortcutSourceCardId.
		/// </summary>
		public bool IsShortcut
		{
			get
			{
				return this.tempShortcutSourceCardId != 0L;
			}
		}

		public long ShortcutSourceCardId
		{
			get
			{
				return this.tempShortcutSourceCardId;
			}
			set
			{
				this.tempShortcutSourceCardId = value;
			}
		}

		/// <summary>
		/// Write-only. Zero is ignored and leaves any earlier native value and the
		/// rawShortcutSourceSet flag as they were.
		/// </summary>
		public long RawShortcutSourceCardId
		{
			set
			{
				if (value != 0L)
				{
					this.SetLong64Field(40962, value);
					this.rawShortcutSourceSet = true;
				}
			}
		}

		public CardsBase Owner
		{
			get
			{
				return this.parentColl;
			}
		}

		/// <summary>
		/// Write-only; null deletes the field. A negative short wraps when cast, so -1 is stored as
		/// 65535.
		/// </summary>
		public short? FontSize
		{
			set
			{
				this.EnsureLoaded();
				if (value.HasValue)
				{
					this.SetShortField(25, (ushort)value.Value);
					return;
				}
				this.DeleteField(25);
			}
		}

		/// <summary>
		/// Stored as a short flag: nonzero reads as Flex, and the setter writes 1 for Flex and 0
		/// for Bar.
		/// </summary>
		public unsafe ViewKind ViewKind
		{
			get
			{
				return (NativeMethods.GetShortField((DDRec*)this.card, 16) != 0) ? ViewKind.Flex : ViewKind.Bar;
			}
			set
			{
				this.MakeDynamic();
				int flag = (value == ViewKind.Flex) ? 1 : 0;
				this.SetShortField(16, (ushort)flag);
			}
		}

		/// <summary>
		/// The only flag property here that validates its input; the others treat every non-Show
		/// value as Hide.
		/// </summary>
		public CornerShape CornerShape
		{
			get
			{
				return this.GetFlag(4) ? CornerShape.Rounded : CornerShape.Square;
			}
			set
			{
				if (value != CornerShape.Square && value != CornerShape.Rounded)
				{
					throw new ArgumentOutOfRangeException("cornerShape");
				}
				this.SetFlag(4, value == CornerShape.Rounded);
			}
		}

		/// <summary>
		/// Flag bit 2 set means Show; IsHiddenFieldsStateRemembered uses bit 1 of the same flag
		/// set.
		/// </summary>
		public ShowHide HiddenFields
		{
			get
			{
				return this.GetFlag(2) ? ShowHide.Show : ShowHide.Hide;
			}
			set
			{
				this.SetFlag(2, value == ShowHide.Show);
			}
		}

		public bool IsHiddenFieldsStateRemembered
		{
			get
			{
				return this.GetFlag(1);
			}
			set
			{
				this.SetFlag(1, value);
			}
		}

		public ShowHide Border
		{
			get
			{
				return this.GetFlag(8) ? ShowHide.Show : ShowHide.Hide;
			}
			set
			{
				this.SetFlag(8, value == ShowHide.Show);
			}
		}

		public ShowHide ScrollBars
		{
			get
			{
				return this.GetFlag(32) ? ShowHide.Show : ShowHide.Hide;
			}
			set
			{
				this.SetFlag(32, value == ShowHide.Show);
			}
		}

		public ShowHide Icon
		{
			get
			{
				return this.GetFlag(64) ? ShowHide.Show : ShowHide.Hide;
			}
			set
			{
				this.SetFlag(64, value == ShowHide.Show);
			}
		}

		/// <summary>
		/// Bit 128 set means Standard; InitializeNewCard sets it for non-shortcut cards.
		/// </summary>
		public CardAppearanceType CardAppearance
		{
			get
			{
				return this.GetFlag(128) ? CardAppearanceType.Standard : CardAppearanceType.Excel;
			}
			set
			{
				this.SetFlag(128, value == CardAppearanceType.Standard);
			}
		}

		public CardDownScalingType CardDownScaling
		{
			get
			{
                // Bit 512 is checked first and wins over bit 256, so a record with both bits set
                // reads as NoScaling.
                if (this.GetFlag(512))
                {
                    return CardDownScalingType.NoScaling;
                }
                return this.GetFlag(256) ? CardDownScalingType.ScaleToFill : CardDownScalingType.ScaleToFit;
            }
			set
			{
				// The setter writes both bits each time, so it never leaves both set. Any value
				// other than NoScaling or ScaleToFill is stored as ScaleToFit with both bits
				// clear.
				if (value == CardDownScalingType.NoScaling)
				{
					this.SetFlag(512, true);
					this.SetFlag(256, false);
					return;
				}
				if (value == CardDownScalingType.ScaleToFill)
				{
					this.SetFlag(512, false);
					this.SetFlag(256, true);
					return;
				}
				this.SetFlag(512, false);
				this.SetFlag(256, false);
			}
		}

		public unsafe ImagePosition ImagePosition
		{
			get
			{
				return (ImagePosition)NativeMethods.GetShortField((DDRec*)this.card, 12);
			}
			set
			{
				// The unsigned cast also rejects negatives: -1 becomes 4294967295, which fails the
				// test, so only 0 to 7 get through.
				if ((uint)value <= 7u)
				{
					this.MakeDynamic();
					this.SetShortField(12, (ushort)value);
					return;
				}
				throw new ArgumentOutOfRangeException("imagePosition");
			}
		}

		/// <summary>
		/// Checks in order: a pending delete gives None, a pending file gives its pending kind, and
		/// only then is the native record asked.
		/// </summary>
		public unsafe FileAttachmentKind GetAttachedFileType(FileAttachmentSlot slot)
		{
			if (this.attachmentFileDeleted[(int)slot])
			{
				return FileAttachmentKind.None;
			}
			if (this.attachmentFileName[(int)slot] != null)
			{
				return this.attachmentFileType[(int)slot];
			}
			// The native call takes a bool that is true only for the Graphics slot; char field
			// types other than embedded or linked map to None.
			DDCardRec.FieldType fieldType = NativeMethods.GetAttachedFileType(this.card, slot == FileAttachmentSlot.Graphics);
			if (fieldType == DDCardRec.FieldType.CharEmbedded)
			{
				return FileAttachmentKind.Embedded;
			}
			return (fieldType == DDCardRec.FieldType.CharLinked) ? FileAttachmentKind.Linked : FileAttachmentKind.None;
		}

		/// <summary>
		/// Only records the change in the managed arrays; the native record is not touched here.
		/// </summary>
		public void SetAttachedFile(string path, FileAttachmentSlot slot, FileAttachmentKind type)
		{
			// The Generic slot accepts only embedded files, so a linked Generic attachment is
			// rejected.
			if (slot == FileAttachmentSlot.Generic && type == FileAttachmentKind.Linked)
			{
				throw ErrorFactory.InvalidArgument(427u);
			}
			// Paths longer than 260 characters are rejected; a null path throws
			// NullReferenceException on the Length read.
			if (path.Length > 260)
			{
				throw ErrorFactory.InvalidArgument(438u);
			}
			this.attachmentFileName[(int)slot] = path;
			this.attachmentFileType[(int)slot] = type;
			this.attachmentFileDeleted[(int)slot] = false;
		}

		/// <summary>
		/// Marks the slot deleted so both attachment getters report nothing, whatever the native
		/// record still holds.
		/// </summary>
		public void DeleteAttachedFile(FileAttachmentSlot slot)
		{
			this.attachmentFileName[(int)slot] = null;
			this.attachmentFileType[(int)slot] = FileAttachmentKind.None;
			this.attachmentFileDeleted[(int)slot] = true;
		}

		/// <summary>
		/// Uses the same priority order as GetAttachedFileType: pending delete, then pending file,
		/// then native record.
		/// </summary>
		public unsafe string GetAttachedPath(FileAttachmentSlot slot)
		{
			if (this.attachmentFileDeleted[(int)slot])
			{
				return null;
			}
			if (this.attachmentFileName[(int)slot] != null)
			{
				string path = this.attachmentFileName[(int)slot];
				// A pending embedded file reports only its file name, so C:\docs\a.pdf becomes
				// a.pdf; a pending linked file reports the full path.
				if (this.attachmentFileType[(int)slot] == FileAttachmentKind.Embedded)
				{
					return System.IO.Path.GetFileName(this.attachmentFileName[(int)slot]);
				}
				return path;
			}
			else
			{
				char* attachedPath = NativeMethods.GetAttachedPath(this.card, slot == FileAttachmentSlot.Graphics);
				if (attachedPath == null)
				{
					return null;
				}
				return new string(attachedPath);
			}
		}

		public static StandardIcon GetStandardIconForCardKind(CardKind kind)
		{
			return (StandardIcon)NativeMethods.DefaultIconForKind((short)kind);
		}

		/// <summary>
		/// The unsigned cast rejects both negative kinds and kinds above 31, so only 0 to 31 reach
		/// the native lookup.
		/// </summary>
		public static unsafe string GetDescriptionForCardKind(CardKind kind)
		{
			if ((uint)kind > 31u)
			{
				throw ErrorFactory.InvalidArgument(111u);
			}
			return new string(NativeMethods.TemplateNameFromKind((short)kind));
		}

		/// <summary>
		/// Returns the category chain root first. Each id is inserted at the front while walking
		/// ParentId upward until a parent of 0. For example, category 7 with parent 3 and root
		/// parent 0 gives [3, 7].
		/// </summary>
		public unsafe ReadOnlyCollection<long> AncestorCategories
		{
			get
			{
				long categoryId = NativeMethods.GetLong64Field((DDRec*)this.card, 40961);
				Categories categories = this.parentColl != null ? this.parentColl.Wallet.Categories : null;
				System.Collections.Generic.List<long> ancestors = new System.Collections.Generic.List<long>();
				// A card with no category (id 0) gets an empty list. A nonzero category needs
				// parentColl set, because the lookup goes through its wallet's Categories.
				if (categoryId != 0L)
				{
					while (true)
					{
						ancestors.Insert(0, categoryId);
						categoryId = categories.ById[categoryId].ParentId;
						if (categoryId == 0L)
						{
							break;
						}
					}
				}
				return ancestors.AsReadOnly();
			}
		}

		public ReadOnlyCollection<int> AllDetailsFields
		{
			get
			{
				return Array.AsReadOnly<int>(this.GetDetailsFields());
			}
		}

		public ReadOnlyCollection<int> ValuedDetailsFields
		{
			get
			{
				return this.FilterValuedFields(this.GetDetailsFields());
			}
		}

		public ReadOnlyCollection<int> ValuedFaceFields
		{
			get
			{
				return this.FilterValuedFields(this.GetFaceFields());
			}
		}

		public ReadOnlyCollection<int> AllFaceFields
		{
			get
			{
				return Array.AsReadOnly<int>(this.GetFaceFields());
			}
		}

		/// <summary>
		/// Builds one candidate array of face fields, details fields and three extra ids, the first
		/// being the field Notes reads. With 3 face and 5 details fields, count is 11 and the
		/// extras fill indexes 8, 9 and 10.
		/// </summary>
		public ReadOnlyCollection<int> ValuedFields
		{
			get
			{
				int[] faceFields = this.GetFaceFields();
				int[] detailsFieldArray = this.GetDetailsFields();
				int count = faceFields.Length + detailsFieldArray.Length + 3;
				int[] candidates = new int[count];
				faceFields.CopyTo(candidates, 0);
				detailsFieldArray.CopyTo(candidates, faceFields.Length);
				candidates[count - 3] = 32868;
				candidates[count - 2] = 32772;
				candidates[count - 1] = 32773;
				ReadOnlyCollection<int> valued = this.FilterValuedFields(candidates);
				int[] ordered = new int[valued.Count];
				int next = 0;
				int index = 0;
				// Rebuilds the filtered result in candidate order (face, details, then the three
				// extras), whatever order the filter returned.
				if (0 < candidates.Length)
				{
					do
					{
						int fieldId = candidates[index];
						if (valued.IndexOf(fieldId) >= 0)
						{
							ordered[next] = fieldId;
							next++;
						}
						index++;
					}
					while (index < candidates.Length);
				}
				return Array.AsReadOnly<int>(ordered);
			}
		}

		/// <summary>
		/// The mask keeps the top four bits of the id, and only ids in 32768 to 36863 pass; Name,
		/// Notes and the other string reads in this class use ids from that range.
		/// </summary>
		public void CopyFieldToClipboard(int fieldId)
		{
			if (32768 != (fieldId & 61440))
			{
				throw ErrorFactory.InvalidArgument(346u);
			}
			string fieldValue = this.GetFieldValue(fieldId);
			// A field with no value copies nothing and leaves the clipboard unchanged.
			if (fieldValue != null)
			{
				// Date fields are parsed and copied as a short date string in the current culture,
				// not in their stored form.
				if (this.GetFieldKind(fieldId) == FieldKind.Date)
				{
                    DateTime dateTime = DateFromFieldValue(fieldValue);
					fieldValue = dateTime.ToShortDateString();
				}
				Clipboard.CopyText(fieldValue);
			}
		}

		/// <summary>
		/// Skips the first 2 bytes of the field's data and copies the next 8 shorts (16 bytes), so
		/// the field must exist and hold at least 18 bytes.
		/// </summary>
		public unsafe short[] EncryptedDataHash
		{
			get
			{
				short* hash = (short*)((byte*)NativeMethods.GetFieldData((DDRec*)this.card, 49160) + 2);
				short[] result = new short[8];
				int i = 0;
				do
				{
					result[i] = hash[i];
					i++;
				}
				while (i < 8);
				return result;
			}
		}

		/// <summary>
		/// Write-only. Builds a native buffer of two fixed leading shorts followed by the payload
		/// and stores it as one embedded char field.
		/// </summary>
		public unsafe short[] EncryptedData
		{
			set
			{
				// Byte size is twice the short count: 10 payload shorts give count 12 and size 24.
				// Because count is capped at int.MaxValue before the shift, the doubled value
				// still fits in a uint, and larger counts saturate to uint.MaxValue.
				uint count = (uint)(value.Length + 2);
				uint size;
				if (count <= int.MaxValue)
				{
					size = count << 1;
				}
				else
				{
					size = uint.MaxValue;
				}
				// The finally block frees the native buffer even when CheckResult throws.
				short* buffer = (short*)NativeMethods.Allocate(size);
				try
				{
					// These two fixed values come before the payload; they are not part of the
					// caller's array.
					buffer[0] = 4116;
					buffer[1] = 4;
					for (int i = 0; i < value.Length; i++)
					{
						buffer[i + 2] = value[i];
					}
					int result = NativeMethods.SetCharsEmbeddedField(this.card, (ushort*)buffer, value.Length + 2);
					if (result != 0)
					{
						Card.CheckResult("DDCardRec::AddEncryptedFields", result);
					}
				}
				finally
				{
					NativeMethods.Free((void*)buffer);
				}
			}
		}

		/// <summary>
		/// Returns null both when no native record exists and when the template-name field is
		/// empty.
		/// </summary>
		public unsafe string TemplateName
		{
			get
			{
                if (this.card == null)
                {
                    return null;
                }
                char* charField = (char*)NativeMethods.GetCharField((DDRec*)this.card, 32783);
				if (charField == null)
				{
					return null;
				}
				return new string(charField);
			}
		}

		/// <summary>
		/// False when no native record exists; otherwise the native check decides.
		/// </summary>
		public unsafe bool IsEmergencyResetCard
		{
			get
			{
                if (this.card == null)
                {
                    return false;
                }
                return NativeMethods.IsEmergencyCard(this.card);
			}
		}

		public unsafe string PaperCopySafeLocation
		{
			get
			{
				this.EnsureLoaded();
				char* charCodedLocField = NativeMethods.GetCharCodedLocField(this.card);
				if (charCodedLocField == null)
				{
					return null;
				}
				return new string(charCodedLocField);
			}
		}

		/// <summary>
		/// Each KeyN property asks native code for its field number and then reads it through
		/// GetFieldValue, so an unset key reads as null.
		/// </summary>
		public string Key1
		{
			get
			{
				return this.GetFieldValue(NativeMethods.GetKey1FieldNum());
			}
		}

		public string Key2
		{
			get
			{
				return this.GetFieldValue(NativeMethods.GetKey2FieldNum());
			}
		}

		public string Key3
		{
			get
			{
				return this.GetFieldValue(NativeMethods.GetKey3FieldNum());
			}
		}

		public string Key4
		{
			get
			{
				return this.GetFieldValue(NativeMethods.GetKey4FieldNum());
			}
		}

		/// <summary>
		/// Same error mapping as the inline checks in this class: 1003 throws
		/// CardOutOfSpaceException, any other nonzero code throws via ErrorFactory, and 0 returns
		/// normally.
		/// </summary>
		internal static void CheckResult(string operation, int result)
		{
			if (result == 1003)
			{
				throw new CardOutOfSpaceException();
			}
			if (result != 0)
			{
				throw ErrorFactory.FromNativeError(operation, result);
			}
		}

		internal unsafe int RecordSize
		{
			get
			{
				return NativeMethods.GetRecordSize((DDRec*)this.card);
			}
		}

		/// <summary>
		/// Writes without calling MakeDynamic, unlike the CategoryId setter, which writes a 64-bit
		/// field the same way after that call.
		/// </summary>
		internal unsafe void SetLong64Field(ushort fieldId, long value)
		{
			int result = NativeMethods.SetLong64Field((DDRec*)this.card, fieldId, value);
			if (result != 0)
			{
				string function = "DDCardRec::SetLong64Field";
				if (result == 1003)
				{
					throw new CardOutOfSpaceException();
				}
				throw ErrorFactory.FromNativeError(function, result);
			}
		}

		/// <summary>
		/// Produces one line per valued field: the label, a space, the value, then CRLF. Date
		/// values are rewritten as short dates in the current culture.
		/// </summary>
		private string FormatValuedFields()
		{
			ReadOnlyCollection<int> fields = this.FilterValuedFields(null);
			StringBuilder builder = new StringBuilder();
			foreach (int fieldId in fields)
			{
				builder.Append(this.GetFieldLabel(fieldId));
				builder.Append(" ");
				string value = this.GetFieldValue(fieldId);
				if (this.GetFieldKind(fieldId) == FieldKind.Date)
				{
					DateTime date = this.DateFromFieldValue(value);
					value = date.ToShortDateString();
				}
				builder.Append(value);
				builder.Append("\r\n");
			}
			return builder.ToString();
		}

		/// <summary>
		/// Both field-list helpers need a kind and throw InvalidState(111) without one.
		/// </summary>
		private int[] GetDetailsFields()
		{
			CardKind? cardKind = this.Kind;
			if (!cardKind.HasValue)
			{
				throw ErrorFactory.InvalidState(111u);
			}
			return Card.FieldsForKind(this.Kind.Value, false);
		}

		private int[] GetFaceFields()
		{
			CardKind? cardKind = this.Kind;
			if (!cardKind.HasValue)
			{
				throw ErrorFactory.InvalidState(111u);
			}
			return Card.FieldsForKind(this.Kind.Value, true);
		}

		/// <summary>
		/// Maps each kind to its static face or details table; any value outside the listed kinds
		/// throws InvalidState(111).
		/// </summary>
		private static int[] FieldsForKind(CardKind cardKind, bool face)
		{
			switch (cardKind)
			{
			case CardKind.CreditCard:
				return face ? Fields.CreditCard.FaceFields : Fields.CreditCard.DetailsFields;
			case CardKind.BankAccount:
				return face ? Fields.BankAccount.FaceFields : Fields.BankAccount.DetailsFields;
			case CardKind.Freeform:
				return face ? Fields.Freeform.FaceFields : Fields.Freeform.DetailsFields;
			case CardKind.Contact:
				return face ? Fields.Contact.FaceFields : Fields.Contact.DetailsFields;
			case CardKind.Password:
				return face ? Fields.Password.FaceFields : Fields.Password.DetailsFields;
			case CardKind.Passport:
				return face ? Fields.Passport.FaceFields : Fields.Passport.DetailsFields;
			case CardKind.Car:
				return face ? Fields.Car.FaceFields : Fields.Car.DetailsFields;
			case CardKind.Health:
				return face ? Fields.Health.FaceFields : Fields.Health.DetailsFields;
			case CardKind.SocialSecurity:
				return face ? Fields.SocialSecurity.FaceFields : Fields.SocialSecurity.DetailsFields;
			case CardKind.DriversLicense:
				return face ? Fields.DriversLicense.FaceFields : Fields.DriversLicense.DetailsFields;
			case CardKind.Library:
				return face ? Fields.Library.FaceFields : Fields.Library.DetailsFields;
			case CardKind.MembershipInfo:
				return face ? Fields.MembershipInfo.FaceFields : Fields.MembershipInfo.DetailsFields;
			case CardKind.CallingCard:
				return face ? Fields.CallingCard.FaceFields : Fields.CallingCard.DetailsFields;
			case CardKind.Voter:
				return face ? Fields.Voter.FaceFields : Fields.Voter.DetailsFields;
			case CardKind.Insurance:
				return face ? Fields.Insurance.FaceFields : Fields.Insurance.DetailsFields;
			case CardKind.Voicemail:
				return face ? Fields.Voicemail.FaceFields : Fields.Voicemail.DetailsFields;
			case CardKind.Clothes:
				return face ? Fields.Clothes.FaceFields : Fields.Clothes.DetailsFields;
			case CardKind.GeneralPurpose:
				return face ? Fields.GeneralPurpose.FaceFields : Fields.GeneralPurpose.DetailsFields;
			case CardKind.Note:
				return face ? Fields.Note.FaceFields : Fields.Note.DetailsFields;
			case CardKind.SerialNumber:
				return face ? Fields.SerialNumber.FaceFields : Fields.SerialNumber.DetailsFields;
			case CardKind.Picture:
				return face ? Fields.Picture.FaceFields : Fields.Picture.DetailsFields;
			case CardKind.CombinationLock:
				return face ? Fields.CombinationLock.FaceFields : Fields.CombinationLock.DetailsFields;
			case CardKind.SoftwareSerialNumber:
				return face ? Fields.SoftwareSerialNumber.FaceFields : Fields.SoftwareSerialNumber.DetailsFields;
			case CardKind.Website:
				return face ? Fields.Website.FaceFields : Fields.Website.DetailsFields;
			case CardKind.Prescription:
				return face ? Fields.Prescription.FaceFields : Fields.Prescription.DetailsFields;
			case CardKind.Id:
				return face ? Fields.Id.FaceFields : Fields.Id.DetailsFields;
			case CardKind.Emergency:
				return face ? Fields.Emergency.FaceFields : Fields.Emergency.DetailsFields;
			case CardKind.LensPrescription:
				return face ? Fields.LensPrescription.FaceFields : Fields.LensPrescription.DetailsFields;
			case CardKind.ContactLensPrescription:
				return face ? Fields.ContactLensPrescription.FaceFields : Fields.ContactLensPrescription.DetailsFields;
			case CardKind.CellPhone:
				return face ? Fields.CellPhone.FaceFields : Fields.CellPhone.DetailsFields;
			case CardKind.Email:
				return face ? Fields.Email.FaceFields : Fields.Email.DetailsFields;
			case CardKind.InternetServiceProvider:
				return face ? Fields.InternetServiceProvider.FaceFields : Fields.InternetServiceProvider.DetailsFields;
			}
			throw ErrorFactory.InvalidState(111u);
		}

		private unsafe void MakeDynamic()
		{
			int result = NativeMethods.MakeDynamic((DDRec*)this.card);
			if (result != 0)
			{
				string function = "DDCardRec::MakeDynamic";
				if (result == 1003)
				{
					throw new CardOutOfSpaceException();
				}
				throw ErrorFactory.FromNativeError(function, result);
			}
		}

		/// <summary>
		/// Runs right after CreateEmptyCard in both creating constructors. SetLastField comes
		/// first, then one short field is zeroed, and non-shortcut cards get the Standard
		/// appearance bit.
		/// </summary>
		private unsafe void InitializeNewCard(bool willBeShortcut)
		{
			int result = NativeMethods.SetLastField((DDRec*)this.card);
			if (result != 0)
			{
				string function = "DDCardRec::SetLastField";
				if (result == 1003)
				{
					throw new CardOutOfSpaceException();
				}
				throw ErrorFactory.FromNativeError(function, result);
			}
			this.SetShortField(4116, 0);
			if (!willBeShortcut)
			{
				this.SetFlag(128, true);
			}
		}

		private unsafe void SetColorField(ushort fieldId, Color? color)
		{
			this.MakeDynamic();
			if (color.HasValue)
			{
				Color value = color.Value;
				// Packs the colour as R + G*256 + B*65536. For example, R=16, G=32, B=48 gives 16
				// + 8192 + 3145728 = 3153936; alpha is dropped.
				int packed = value.R + (value.G + value.B * 256) * 256;
				int result = NativeMethods.SetLongField((DDRec*)this.card, fieldId, (uint)packed);
				if (result != 0)
				{
					string function = "DDCardRec::SetLongField";
					if (result == 1003)
					{
						throw new CardOutOfSpaceException();
					}
					throw ErrorFactory.FromNativeError(function, result);
				}
				return;
			}
			// A null colour removes the field instead of storing a value.
			this.DeleteField(fieldId);
		}

		private unsafe void SetCharField(ushort fieldId, char* value)
		{
			int result = NativeMethods.SetCharField((DDRec*)this.card, fieldId, value);
			if (result != 0)
			{
				string function = "DDCardRec::SetCharField";
				if (result == 1003)
				{
					throw new CardOutOfSpaceException();
				}
				throw ErrorFactory.FromNativeError(function, result);
			}
		}

		private unsafe void DeleteField(ushort fieldId)
		{
			int result = NativeMethods.DeleteField((DDRec*)this.card, fieldId);
			if (result != 0)
			{
				string function = "DDCardRec::DeleteField";
				if (result == 1003)
				{
					throw new CardOutOfSpaceException();
				}
				throw ErrorFactory.FromNativeError(function, result);
			}
		}

		/// <summary>
		/// Ids and values are 16-bit unsigned here, so callers cast signed or int inputs before
		/// calling.
		/// </summary>
		private unsafe void SetShortField(ushort fieldId, ushort value)
		{
			int result = NativeMethods.SetShortField((DDRec*)this.card, fieldId, value);
			if (result != 0)
			{
				string function = "DDCardRec::SetShortField";
				if (result == 1003)
				{
					throw new CardOutOfSpaceException();
				}
				throw ErrorFactory.FromNativeError(function, result);
			}
		}

		private unsafe void EnumerateFields(FieldIterator* iterator)
		{
			int result = NativeMethods.EnumerateFields((DDRec*)this.card, iterator);
			if (result != 0)
			{
				string function = "DDCardRec::EnumerateFields";
				if (result == 1003)
				{
					throw new CardOutOfSpaceException();
				}
				throw ErrorFactory.FromNativeError(function, result);
			}
		}

		/// <summary>
		/// Only acts when a kind is cached and the new kind is one of the three AutoPass kinds;
		/// every other call returns at once.
		/// </summary>
		private unsafe void DemoteOtherAutoPassField(int fieldId, FieldKind fieldKind)
		{
			if (!this.kind.HasValue)
			{
				return;
			}
			if (fieldKind != FieldKind.AutoPassUser && fieldKind != FieldKind.AutoPassPassword && fieldKind != FieldKind.AutoPassUrl)
			{
				return;
			}
			// FindFirstFieldWithKind also pushes the managed kind into the native record, so this
			// step can throw CardOutOfSpaceException.
			int existing = this.FindFirstFieldWithKind(fieldKind);
			if (existing != 0 && existing != fieldId)
			{
				// Demotes the earlier holder: a URL field becomes Web, a user field becomes Text,
				// and a password field becomes Hidden.
				FieldKind replacement = FieldKind.Hidden;
				if (fieldKind == FieldKind.AutoPassUrl)
				{
					replacement = FieldKind.Web;
				}
				else if (fieldKind == FieldKind.AutoPassUser)
				{
					replacement = FieldKind.Text;
				}
				int result = NativeMethods.SetFieldKind(this.card, (ushort)existing, (DDCardRec.FieldKindCode)(short)replacement);
				if (result != 0)
				{
					string function = "DDCardRec::SetFieldKind";
					if (result == 1003)
					{
						throw new CardOutOfSpaceException();
					}
					throw ErrorFactory.FromNativeError(function, result);
				}
			}
		}

		/// <summary>
		/// Returns 367 for field 32868, the field Notes reads, for any kind. Otherwise it indexes
		/// the kind's table by fieldId - 32790; an id outside the table gives 0, and 0 entries also
		/// mean no label.
		/// </summary>
		private static uint GetFieldLabelResourceId(CardKind cardKind, int fieldId)
		{
			if (fieldId == 32868)
			{
				return 367u;
			}
			uint[] labels;
			// For every kind with a custom-detail start, the table length equals that start minus
			// 32790; CreditCard has 12 entries and starts custom details at 32802. Freeform, Note
			// and Picture share a one-entry table.
			switch (cardKind)
			{
			case CardKind.CreditCard:
				labels = new uint[] { 172, 171, 173, 174, 176, 177, 175, 180, 181, 182, 179, 178 };
				break;
			case CardKind.BankAccount:
				labels = new uint[] { 183, 185, 186, 188, 184, 175, 189, 190, 180, 181, 182, 191, 192 };
				break;
			case CardKind.Freeform:
			case CardKind.Note:
			case CardKind.Picture:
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
			case CardKind.SerialNumber:
				labels = new uint[] { 280, 282, 283, 281, 285, 188, 284, 286, 180, 177, 287 };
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
				throw ErrorFactory.InvalidArgument(111u);
			}
			// Example: a CreditCard with field 32792 gives index 2, which returns 173; field 32802
			// gives index 12, past the end, which returns 0.
			int index = fieldId - 32790;
			if (index < 0 || index >= labels.Length)
			{
				return 0u;
			}
			return labels[index];
		}

		/// <summary>
		/// Returns null for Freeform, Note and Picture; the start ids here must match
		/// GetFirstCustomDetailField.
		/// </summary>
		private static string GetCustomDetailLabel(CardKind cardKind, ushort fieldId)
		{
			ushort firstField;
			switch (cardKind)
			{
			case CardKind.Freeform:
			case CardKind.Note:
			case CardKind.Picture:
				return null;
			case CardKind.CreditCard:
			case CardKind.Voicemail:
				firstField = 32802;
				break;
			case CardKind.BankAccount:
			case CardKind.Passport:
			case CardKind.CellPhone:
			case CardKind.InternetServiceProvider:
				firstField = 32803;
				break;
			case CardKind.Contact:
			case CardKind.Password:
			case CardKind.Library:
			case CardKind.Id:
			case CardKind.Email:
				firstField = 32798;
				break;
			case CardKind.Car:
			case CardKind.SoftwareSerialNumber:
				firstField = 32806;
				break;
			case CardKind.Health:
			case CardKind.MembershipInfo:
			case CardKind.Insurance:
				firstField = 32800;
				break;
			case CardKind.SocialSecurity:
			case CardKind.GeneralPurpose:
				firstField = 32797;
				break;
			case CardKind.DriversLicense:
			case CardKind.CallingCard:
			case CardKind.Emergency:
				firstField = 32799;
				break;
			case CardKind.Voter:
			case CardKind.Clothes:
			case CardKind.SerialNumber:
				firstField = 32801;
				break;
			case CardKind.CombinationLock:
				firstField = 32795;
				break;
			case CardKind.Website:
				firstField = 32796;
				break;
			case CardKind.Prescription:
				firstField = 32809;
				break;
			case CardKind.LensPrescription:
			case CardKind.ContactLensPrescription:
				firstField = 32814;
				break;
			default:
				throw ErrorFactory.InvalidArgument(111u);
			}
			return Card.FormatDetailLabel(fieldId, firstField);
		}

		/// <summary>
		/// Numbers custom details from 1, so CreditCard field 32804 (offset 2) is labelled "Detail
		/// 3"; an id below the start throws InvalidArgument(346).
		/// </summary>
		private static string FormatDetailLabel(ushort fieldId, ushort firstField)
		{
			int offset = fieldId - firstField;
			if (offset < 0)
			{
				throw ErrorFactory.InvalidArgument(346u);
			}
			return string.Format(CultureInfo.CurrentCulture, "Detail {0}", new object[] { offset + 1 });
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool IsDateFormatGood()
		{
			return NativeMethods.DateFormatIsGood();
		}

		/// <summary>
		/// Only a Date field checks its value, and only when the native date format check passes;
		/// other kinds and failing format checks return the kind unchanged.
		/// </summary>
		private FieldKind ValidateDateFieldKind(int fieldId, FieldKind fieldKind)
		{
			if (fieldKind != FieldKind.Date || !this.IsDateFormatGood())
			{
				return fieldKind;
			}
			string fieldValue = this.GetFieldValue(fieldId);
			try
			{
				// Empty or null values are not parsed and keep the Date kind.
				if (!string.IsNullOrEmpty(fieldValue))
				{
                    this.DateFromFieldValue(fieldValue);
				}
			}
			catch (ErrnoException)
			{
				// A value that fails to parse turns the field into Text, and the method returns
				// Text.
				this.SetFieldKind(fieldId, FieldKind.Text);
				Cards cards = this.parentColl as Cards;
				// The change is saved with Update and Commit only when the owner is a Cards
				// collection whose Owner exists and is not read-only; otherwise it stays in
				// memory.
				if (cards != null && cards.Owner != null && !cards.Owner.IsReadOnly)
				{
					cards.Update(this);
					this.parentColl.Wallet.Commit();
				}
				return FieldKind.Text;
			}
			return fieldKind;
		}

		/// <summary>
		/// The disposing flag is ignored; both paths free the native record through FreeCard, as
		/// DestroyCard does.
		/// </summary>
		[HandleProcessCorruptedStateExceptions]
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
            this.FreeCard();
        }

        /// <summary>
        /// Frees the native record and then stops the runtime from running a finalizer for this
        /// object.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }
    }
}
