using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace DBWalletDotNet
{
	/// <summary>
	/// Base class for all collections related to cards.
	/// </summary>
	public abstract partial class CardsBase
	{
		/// <summary>Parent wallet, which contains this collection.</summary>
		private WalletBase m_owner;

		internal abstract void Load();
		internal abstract void Save();
		internal abstract void Close();

		///<summary>Retrieves all cards.</summary>
		///<returns>List of cards IDs.</returns>
		///<exception cref="InvalidOperationException">File was not opened for using.</exception>
		public System.Collections.ObjectModel.ReadOnlyCollection<Int64> AllCards
		{
			get
			{
				// The open check comes first, so a closed wallet always fails here with
				// InvalidOperationException.
				if (!m_owner.IsOpen)
					throw new InvalidOperationException(Resources.cszWalletNotOpened);

				// Category ID 0 asks for every card, and unlike GetAllCardsInCategory it is not
				// checked against the category list.
				return GetAllCardsInCategoryInternal(0);
			}
		}

		///<summary>Retrieves card ID by its name.</summary>
		///<param name="categoryId">ID of category to which card belongs.</param>
		///<param name="cardName">Name of card.</param>
		///<returns>Card ID.</returns>
		///<exception cref="InvalidOperationException">File was not opened for using.</exception>
		///<exception cref="ArgumentException">No category with a given ID was found.</exception>
		public Int64 IdFromName(Int64 categoryId, string cardName)
		{
			// The public lookup passes true where CardExists passes false; keep the two flags
			// distinct.
			return IdFromNameInternal(categoryId, cardName, true);
		}

		protected CardsBase(WalletBase owner)
		{
			// The owner is set only here and never reassigned, so a collection stays bound to one
			// wallet.
			m_owner = owner;
		}

		///<summary>Checks whether a card with a given name exists in a given category.</summary>
		///<param name="categoryId">ID of category to which card belongs.</param>
		///<param name="cardName">Name of card.</param>
		///<returns>True if such a card exists.</returns>
		internal bool CardExists(Int64 categoryId, string cardName)
		{
			// A returned ID of 0 is read as "no such card", so a card stored under ID 0 would be
			// reported missing.
			return IdFromNameInternal(categoryId, cardName, false) != 0;
		}

		///<summary>Parent wallet, which contains this collection.</summary>
		internal WalletBase OwnerWallet
		{
			get
			{
				return m_owner;
			}
		}
	}
}
