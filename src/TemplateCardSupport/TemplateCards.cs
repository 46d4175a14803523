using System.Diagnostics.CodeAnalysis;
using DBWalletDotNet;

namespace TemplateCardSupport
{
	internal sealed class TemplateCards : CardsBase
	{
		public TemplateCards(WalletBase wallet)
			: base(wallet)
		{
		}

		/// <summary>
		/// Copies the record of the template with the given id into a new card, then sets its
		/// template name and standard appearance.
		/// </summary>
		public unsafe Card CreateCardFromTemplate(long templateId)
		{
			Card templateCard = new Card(OwnerWallet, templateId);

			templateCard.LoadRecord();

			Card card = new Card();
			// A nonzero result means the copy failed; it is thrown with that code, so no partly
			// filled card is returned.
			int error = NativeMethods.DuplicateCardRecord(card.nativeHandle, NativeMethods.GetCardRecordData(templateCard.nativeHandle));
			if (error != 0)
				throw ExceptionHub.Exceptions.NativeError("DDCardRec::DupRecord", error);

			NativeMethods.SetCardRecordFlags(card.nativeHandle, NativeMethods.NewRecordFlag);

			card.ReloadFromRecord();

			// The new card records the name of the template it came from
			card.TemplateName = templateCard.Name;

			// set the default types
			card.CardAppearance = CardAppearanceType.Standard;

			return card;
		}

		internal sealed override void Load()
		{
		}

		internal sealed override void Save()
		{
		}

		internal sealed override void Close()
		{
		}
	}
}
