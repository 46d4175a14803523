using System.Collections.ObjectModel;
using System.IO;
using System.Runtime.InteropServices;
using DBWalletDotNet;
using TemplateSetSupport;

#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace TemplateWallet
{
	sealed class TemplateWalletAccess : WalletBase
	{
		public TemplateWalletAccess()
		{
			// succeeded becomes true only once the object set is assigned. If the constructor
			// throws, Dispose(true) releases what was built before the exception propagates.
			bool succeeded = false;

			try 
			{
				// Initialize all the object sets
				_cardsys = new TemplateSet(this);

				succeeded = true;
			}
			finally 
			{
				// If an exception occurred, Close all object sets and free memory
				if (!succeeded)
					Dispose(true);
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool UpgradeWallet(string backupFolder, DBWalletDotNet.ProvidePassword providePassword)
        {
			ReadOnlyCollection<string> messages = null;
			// Upgrades the file at Templates.Path, not at an instance path, and discards the
			// upgrade messages.
			return UpgradeWalletToCurrentVersion(Templates.Path, backupFolder, providePassword, true, out messages);
		}

		#region TemplateWalletAccess methods

		/// <summary>
		/// Opens the template wallet at Templates.Path. Where there is none, it is first created
		/// with the template category and one template of every card kind.
		/// </summary>
		public void Create(bool readOnly)
		{
			if (!File.Exists(Templates.Path))
			{
				Open(Templates.Path, false);
				try
				{
					Category category = new Category();
					category.Name = Templates.TemplateCategoryName;
					Categories.Add(category);
					for (CardKind kind = CardKind.CreditCard; kind <= CardKind.InternetServiceProvider; kind++)
					{
						using (Card card = new Card())
						{
							card.Kind = kind;
							TemplateCards.Add(card, Card.DefaultTemplateNameFromKind(kind));
						}
					}
					Commit();
				}
				finally
				{
					Close();
				}
			}
			Open(Templates.Path, readOnly);
		}

		public TemplateSet TemplateCards
		{
			// The cast holds because the constructor always assigns a TemplateSet here.
			get { return (TemplateSet)_cardsys; }
		}
		#endregion TemplateWalletAccess methods
	}
}
