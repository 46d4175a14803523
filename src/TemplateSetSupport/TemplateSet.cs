/*
 * Serves template cards of a wallet: it turns a stored template card into a new, independent card.
 * Load, Save and Close do nothing here.
 */
using DBWalletDotNet;

#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace TemplateSetSupport
{
	sealed class TemplateSet : CardsBase
	{
		public TemplateSet(WalletBase wallet)
			: base(wallet)
		{
		}

		public unsafe Card CreateCardFromTemplate(long templateId)
		{
			Card templateCard = new Card(OwnerWallet, templateId);
			// Loads the template's record so its native data exists before it is duplicated.
			templateCard.LoadRecord();

			Card card = new Card();
			int error = NativeMethods.DuplicateCardRecord(card.nativeHandle, NativeMethods.GetCardRecordData(templateCard.nativeHandle));
			// Any nonzero native error aborts, and the error code is reported with the native
			// operation name.
			if (error != 0)
				throw ExceptionHub.Exceptions.NativeError("DDCardRec::DupRecord", error);

			// Marks the copy as a new record.
			NativeMethods.SetCardRecordFlags(card.nativeHandle, NativeMethods.NewRecordFlag);
			// Refreshes the managed card from the copied record before the two assignments below
			// are applied to it.
			card.ReloadFromRecord();
			card.TemplateName = templateCard.Name;
			// Every card made from a template gets the Standard appearance, whatever the template
			// used.
			card.CardAppearance = CardAppearanceType.Standard;
			return card;
		}

		internal override void Load()
		{
		}

		internal override void Save()
		{
		}

		internal override void Close()
		{
		}
	}
}
