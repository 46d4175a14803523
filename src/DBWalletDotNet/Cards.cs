using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DBWalletDotNet
{
	/// <summary>Collection of cards.</summary>
	/// <remarks>It is implied that cards other than <b>All Cards</b> will be displayed in the same order as they are on the list.</remarks> 
	public sealed partial class Cards : CardsBase
	{
		#region IFormatVerDependent Members

		/// <summary>Views or flex view (list of cards).</summary>
		private ViewKind? m_viewKind;
		/// <summary>Cards border visibility.</summary>
		private ShowHide? m_border;
		/// <summary>Cards icons visibility.</summary>
		private ShowHide? m_icon;
		/// <summary>Cards gradient (when in list mode) visibility.</summary>
		private ShowHide? m_gradient;
		/// <summary>Hidden card's fields visibility.</summary>
		private ShowHide? m_hiddenFields;
		/// <summary>Card shape.</summary>
		private CornerShape? m_cornerShape;
		/// <summary>Should hidden fields state be remembered between application leave and entry?</summary>
		private bool? m_rememberHiddenFields;

		#endregion

		#region Properties

		///<summary>Parent wallet, which contains this collection.</summary>
		public WalletBase Owner
		{
			get
			{
				// This exposes the same wallet as OwnerWallet; the collection does not change
				// owner after construction.
				return OwnerWallet;
			}
		}

		///<summary>View kind.</summary>
		public System.Nullable<ViewKind> ViewKind
		{
			// Each display setting is nullable: null means "not set" and is written to the file as
			// 0 by the conversion helpers below.
			get { return m_viewKind; }
			set { m_viewKind = value; }
		}

		///<summary>Card border show/hide.</summary>
		public System.Nullable<ShowHide> Border
		{
			get { return m_border; }
			set { m_border = value; }
		}

		///<summary>Card icon show/hide.</summary>
		public System.Nullable<ShowHide> Icon
		{
			get { return m_icon; }
			set { m_icon = value; }
		}

		///<summary>Card gradient show/hide.</summary>
		public System.Nullable<ShowHide> Gradient
		{
			get { return m_gradient; }
			set { m_gradient = value; }
		}

		///<summary>Hidden card's fields show/hide.</summary>
		public System.Nullable<ShowHide> HiddenFields
		{
			get { return m_hiddenFields; }
			set { m_hiddenFields = value; }
		}

		///<summary>Should hidden fields state be remembered between application leave and entry?</summary>
		public System.Nullable<bool> IsHiddenFieldsStateRemembered
		{
			get { return m_rememberHiddenFields; }
			set { m_rememberHiddenFields = value; }
		}

		///<summary>Card shape.</summary>
		public System.Nullable<CornerShape> CornerShape
		{
			get { return m_cornerShape; }
			set { m_cornerShape = value; }
		}

		#endregion

		#region Functions

		/// <summary>Adds card to wallet.</summary>
		/// <param name="card">Card to be added.</param>
		/// <exception cref="System.ArgumentNullException"><paramref name="card"/> is null reference.</exception>
		/// <exception cref="System.IO.InvalidDataException">Combination of card's data results in exceeding the limit. Wallet allows to have 
		/// no more than 502 Extra Fields in one wallet. Individual card allows 50 when counting only wallet's fields, 10000 - when all objects 
		/// (categories, cards, fields, intervals, views, etc.).</exception>
		/// <exception cref="System.InvalidOperationException">Card is being added to a wrong wallet. Card's field in database is not compatible with 
		/// current field type.</exception>
		public void Add(Card card)
		{
			// Public adds pass true for both flags; RawAdd differs only in passing false for the
			// first.
			this.Add(card, true, true);
		}

		/// <summary>Functions adds a card from file to the wallet.</summary>
		/// <param name="card">Card to be added.</param>
		/// <param name="id">ID, which card will get after insertion to wallet.</param>
		public void RawAdd(Card card, Int64 id)
		{
			// The ID is assigned before Add, so the card enters the wallet under the ID given by
			// the caller.
			card.Id = id;

			// Serialize and Validate are forced on for this one insertion and put back afterwards,
			// so the caller's card keeps its own settings.
			bool serialize = card.Serialize;
			card.Serialize = true;

			bool validate = card.Validate;
			card.Validate = true;

			this.Add(card, false, true);

			card.Serialize = serialize;
			card.Validate = validate;
		}

		/// <summary>Checks if card is valid. If card is invalid - method throws an exception.</summary>
		/// <param name="card">Card to be checked.</param>
		/// <exception cref="System.IO.InvalidDataException">Combination of card's data results in exceeding the limit. Wallet allows to have 
		/// no more than 502 Extra Fields in one wallet. Individual card allows 50 when counting only wallet's fields, 10000 - when all objects 
		/// (categories, cards, fields, intervals, views, etc.).</exception>
		/// <exception cref="System.InvalidOperationException">Card is being added to a wrong wallet. Card's field in database is not compatible with 
		/// current field type.</exception>
		public void ValidateCard(Card card)
		{
			// Validation is delegated to the card itself, with this collection as its context.
			card.ValidateAndFix(this, true);
		}

		/// <summary>Checks if card's name does not exist in parent's ChildCards collection. If name already exist - function will return another,
		/// unique one, so such an error would not occur.</summary>
		/// <param name="card">Card to be validated.</param>
		/// <returns>Unique name, based on card's name.</returns>
		public String EnsureUniqueName(Card card)
		{
			// This check runs before any name is examined, so nothing is computed when the wallet
			// is limited to the tax utility.
			if (WalletBase.IsAvailableOnlyInTaxUtility)
			{
				throw new Exception(Resources.error_technical_support);
			}

			return EnsureUniqueNameInternal(card, true);
		}

		/// <summary>Gets all cards IDs in given category.</summary>
		/// <param name="categoryId">Category ID, from which cards will be retrieved.</param>
		/// <returns>List of cards IDs.</returns>
		/// <exception cref="System.InvalidOperationException">File was not opened for using.</exception>
		/// <exception cref="System.ArgumentException">No category with a given ID was found.</exception>
		public System.Collections.ObjectModel.ReadOnlyCollection<Int64> GetAllCardsInCategory(Int64 categoryId)
		{
			// The open check precedes the category check, so a closed wallet reports
			// InvalidOperationException rather than ArgumentException.
			if (!OwnerWallet.IsOpen)
				throw new InvalidOperationException(Resources.cszWalletNotOpened);

			// Only IDs present as keys of ChildCategories are accepted here, so 0 is rejected
			// unless it is such a key.
			if (!OwnerWallet.Categories.CategoryMap.ContainsKey(categoryId))
				throw new ArgumentException(Resources.cszInvalidCategoryId, "categoryId");

			return GetAllCardsInCategoryInternal(categoryId);
		}

		#endregion

		#region IVersionDependent Members

		internal Cards(WalletBase owner)
			: base(owner)
		{ }

		internal override void Close()
		{
			// Close returns every display setting to null, the same unset state that a stored 0
			// loads as.
			m_cornerShape = null;
			m_viewKind = null;
			m_border = null;
			m_icon = null;
			m_gradient = null;
			m_hiddenFields = null;
			m_rememberHiddenFields = null;
		}

		#endregion

		#region SerializationFunctions

		/// <summary>INTERNAL: Changes ShowHide value into internal UInt16 value.</summary>
		/// <param name="value">ShowHide value.</param>
		/// <returns>UInt16 value.</returns>
		/// <exception cref="System.ArgumentException">INTERNAL: Unsupported enumeration value.</exception>
		/// <exception cref="System.InvalidOperationException">Internal error has occurred. Serialization failed.</exception>
		static private UInt16 ShowHideToInternal(System.Nullable<ShowHide> value)
		{
			// Encoding: null -> 0, Show -> 1, Hide -> 2. InternalToShowHide reverses this, so the
			// two must change together.
			if (value == null)
				return 0;

			switch (value.Value)
			{
				case ShowHide.Show:
					return 1;
				case ShowHide.Hide:
					return 2;
				default:
					throw new ArgumentException(Resources.cszInvalidEnum + value + " (CardShowHide).");
			}
		}

		/// <summary>INTERNAL: Changes UInt16 value into ShowHide value.</summary>
		/// <param name="value">Wallet value.</param>
		/// <returns>ShowHide value.</returns>
		/// <exception cref="System.ArgumentException">INTERNAL: Unsupported enumeration value.</exception>
		/// <exception cref="System.InvalidOperationException">Internal error has occurred. Serialization failed.</exception>
		static private ShowHide? InternalToShowHide(UInt16 value)
		{
			// Any stored number other than 0, 1 or 2 is rejected rather than guessed, for example
			// 3 throws ArgumentException.
			switch (value)
			{
				case 0:
					return null;

				case 1:
					return ShowHide.Show;

				case 2:
					return ShowHide.Hide;

				default:
					throw new ArgumentException(Resources.cszInvalidEnum + value + " (CardShowHide).");
			}
		}

		/// <summary>INTERNAL: Changes CornerShape value into internal UInt16 value.</summary>
		/// <param name="value">CornerShape value.</param>
		/// <returns>UInt16 value.</returns>
		/// <exception cref="System.ArgumentException">INTERNAL: Unsupported enumeration value.</exception>
		/// <exception cref="System.InvalidOperationException">Internal error has occurred. Serialization failed.</exception>
		static private UInt16 CornerShapeToInternal(System.Nullable<CornerShape> value)
		{
			// Encoding: null -> 0, Rounded -> 1, Squared -> 2, matched by InternalToCornerShape.
			if (value == null)
				return 0;

			switch (value.Value)
			{
				case DBWalletDotNet.CornerShape.Rounded:
					return 1;
				case DBWalletDotNet.CornerShape.Squared:
					return 2;
				default:
					throw new ArgumentException(Resources.cszInvalidEnum + value + " (CardShowHide).");
			}
		}

		/// <summary>INTERNAL: Changes internal UInt16 value into CornerShape value.</summary>
		/// <param name="value">Wallet value.</param>
		/// <returns>CornerShape value.</returns>
		/// <exception cref="System.ArgumentException">INTERNAL: Unsupported enumeration value.</exception>
		/// <exception cref="System.InvalidOperationException">Internal error has occurred. Serialization failed.</exception>
		static private CornerShape? InternalToCornerShape(UInt16 value)
		{
			// 0 loads as null, so an unset shape survives a save and load unchanged.
			switch (value)
			{
				case 0:
					return null;

				case 1:
					return DBWalletDotNet.CornerShape.Rounded;

				case 2:
					return DBWalletDotNet.CornerShape.Squared;

				default:
					throw new ArgumentException(Resources.cszInvalidEnum + value + " (Card CornerShape).");
			}
		}

		/// <summary>INTERNAL: Changes view kind value into internal UInt16 value.</summary>
		/// <param name="value">View kind value.</param>
		/// <returns>UInt16 value.</returns>
		/// <exception cref="System.ArgumentException">INTERNAL: Unsupported enumeration value.</exception>
		/// <exception cref="System.InvalidOperationException">Internal error has occurred. Serialization failed.</exception>
		static private UInt16 ViewKindToInternal(System.Nullable<ViewKind> value)
		{
			// Encoding: null -> 0, Card -> 1, Flex -> 2, matched by InternalToViewKind.
			if (value == null)
				return 0;

			switch (value.Value)
			{
				case DBWalletDotNet.ViewKind.Card:
					return 1;
				case DBWalletDotNet.ViewKind.Flex:
					return 2;
				default:
					throw new ArgumentException(Resources.cszInvalidEnum + value + " (CardViewKind).");
			}
		}

		/// <summary>INTERNAL: Changes internal UInt16 value into ViewKind value.</summary>
		/// <param name="value">Internal value.</param>
		/// <returns>ViewKind value.</returns>
		/// <exception cref="System.ArgumentException">INTERNAL: Unsupported enumeration value.</exception>
		/// <exception cref="System.InvalidOperationException">Internal error has occurred. Serialization failed.</exception>
		static private ViewKind? InternalToViewKind(UInt16 value)
		{
			// Values outside 0 to 2 throw instead of defaulting to a view kind.
			switch (value)
			{
				case 0:
					return null;

				case 1:
					return DBWalletDotNet.ViewKind.Card;

				case 2:
					return DBWalletDotNet.ViewKind.Flex;

				default:
					throw new ArgumentException(Resources.cszInvalidEnum + value + " (CardViewKind).");
			}
		}

		/// <summary>INTERNAL: Changes remember hidden fields state value into internal UInt16 value.</summary>
		/// <param name="value">Remember hidden fields state value.</param>
		/// <returns>UInt16 value.</returns>
		static private UInt16 RememberHiddenFieldsToInternal(System.Nullable<bool> value)
		{
			// Encoding: null -> 0, true -> 1, false -> 2, so false is never stored as 0 and stays
			// distinct from "not set".
			if (value == null)
				return 0;

			// A bool has only two values, so unlike the enum helpers there is no error case here.
			return (value.Value == true ? (UInt16)1 : (UInt16)2);
		}

		/// <summary>INTERNAL: Changes internal UInt16 value into remember hidden fields state value.</summary>
		/// <param name="value">Internal value.</param>
		/// <returns>Remember hidden fields state value.</returns>
		/// <exception cref="System.ArgumentException">INTERNAL: Unsupported enumeration value.</exception>
		static private System.Nullable<bool> InternalToRememberHiddenFields(UInt16 value)
		{
			// Reading accepts only 0, 1 and 2; anything else is treated as a corrupted file and
			// throws ArgumentException.
			switch (value)
			{
				case 0:
					return null;

				case 1:
					return true;

				case 2:
					return false;
				default:
					throw new ArgumentException(Resources.cszInvalidEnum + value + " (Card ViewKind). " + Resources.cszFileCorrupted);
			}
		}

		#endregion

	}
}
