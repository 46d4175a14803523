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
			Card recMetaHead = new Card(RRgCB88ABgi1TykY6ZbJ3d6, handle);

			recMetaHead.RXTmICVvF45fQ8dFibOhvWg();

			Card recCard = new Card();
			// A nonzero result means the copy failed; it is thrown with that code, so no partly
			// filled card is returned.
			int ret = Module1.bwo((oo*)recCard.cbg, Module1.bwn((oo*)recMetaHead.cbg));
			if (ret != 0)
				throw coWeOcaZ0.ne.RjnN3doQytaEgFRVln6XPI2("DDCardRec::DupRecord", ret);

			Module1.bxt((oo*)recCard.cbg, 4);

			recCard.Rmf8uanUFjeYuZuCCjasoGn();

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
