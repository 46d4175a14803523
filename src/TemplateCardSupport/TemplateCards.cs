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
		/// Copies the template record at the given handle into a new card, then sets its template
		/// name and standard appearance.
		/// </summary>
		public unsafe Card CreateCardFromTemplate(long handle)
		{
			Card recMetaHead = new Card(OwnerWallet, handle);

			recMetaHead.LoadRecord();

			Card recCard = new Card();
			// A nonzero result means the copy failed; it is thrown with that code, so no partly
			// filled card is returned.
			int ret = NativeMethods.DuplicateCardRecord((CardRec*)recCard.nativeHandle, NativeMethods.GetCardRecordData((CardRec*)recMetaHead.nativeHandle));
			if (ret != 0)
				throw ExceptionHub.Exceptions.NativeError("DDCardRec::DupRecord", ret);

			NativeMethods.SetCardRecordFlags((CardRec*)recCard.nativeHandle, 4);

			recCard.ReloadFromRecord();

			// Set the card's name to the template's name
			recCard.TemplateName = recMetaHead.Name;

			// set the default types
			recCard.CardAppearance = CardAppearanceType.Standard;

			return recCard;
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
