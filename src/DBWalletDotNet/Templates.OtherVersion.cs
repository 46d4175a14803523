/*
 * Keeps a separate wallet of template cards and works with it through one shared WalletFile. Each
 * public operation opens that file through Open, does its work and closes it in a finally block,
 * so the file is only held open during a call. Open recovers from corrupt, older or newer wallet
 * files by asking the deleteTemplate callback whether to delete the file at Path, or by upgrading.
 * It then unlocks the wallet with a cached password or by repeatedly calling the providePassword
 * callback. Templates in the list are the wallet's cards other than Freeform ones.
 */
using mdwqikNSe15l06yJ22M;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Remoting;
using System.Security;
using System.Security.Permissions;
namespace DBWalletDotNet
{
	/// <summary>
	/// Holds one template's name, wallet id, icon and kind as captured when GetListItems built the
	/// list.
	/// </summary>
	public class TemplateListItem
	{
		private readonly string name;

		private readonly long id;

		private readonly StandardIcon standardIcon;

		private readonly CardKind cardKind;

		public string Name
		{
			get
			{
				return name;
			}
		}

		public long Id
		{
			get
			{
				return id;
			}
		}

		public StandardIcon StandardIcon
		{
			get
			{
				return standardIcon;
			}
		}

		public CardKind CardKind
		{
			get
			{
				return cardKind;
			}
		}

		internal TemplateListItem(string name, long id, StandardIcon standardIcon, CardKind cardKind)
		{
			this.name = name;
			this.id = id;
			this.standardIcon = standardIcon;
			this.cardKind = cardKind;
		}
	}

	public sealed partial class Templates : IDisposable
	{
		/// <summary>
		/// Static, so one path set through SetTemplateWalletPath is shared by every Templates
		/// instance.
		/// </summary>
		internal static string templateWalletPath;

		private readonly string backupFolder;

		/// <summary>
		/// Holds the last password that unlocked the wallet, so later opens can skip the prompt;
		/// cleared when it stops working.
		/// </summary>
		private string cachedPassword;

		private readonly ProvidePassword providePassword;

		private readonly DeleteTemplate deleteTemplate;

		private WalletFile walletFile;

		/// <summary>
		/// Nulls the field after disposing, so a second call does nothing.
		/// </summary>
		private void ReleaseWalletFile()
		{
			WalletFile file = walletFile;
			if (file != null)
			{
				file.Dispose();
				walletFile = null;
			}
		}

		public Templates(string backupFolder, ProvidePassword providePassword, DeleteTemplate deleteTemplate)
		{
			this.backupFolder = backupFolder;
			this.providePassword = providePassword;
			this.deleteTemplate = deleteTemplate;
			if (string.IsNullOrEmpty(backupFolder))
			{
				throw new ArgumentNullException("backupFolder");
			}
			if (providePassword == null)
			{
				throw new ArgumentNullException("providePassword");
			}
			// Each callback must have exactly one target, because only one answer can be used; any
			// other count throws the factory exception.
			if (providePassword.GetInvocationList().Length != 1)
			{
				throw ErrorFactory.Codes.CreateException(422u);
			}
			if (deleteTemplate == null)
			{
				throw new ArgumentNullException("deleteTemplate");
			}
			if (deleteTemplate.GetInvocationList().Length != 1)
			{
				throw ErrorFactory.Codes.CreateException(422u);
			}
			walletFile = new WalletFile();
		}

		public void Create()
		{
			try
			{
				// noRetry is true, so a declined delete or an older-version file makes Open return
				// quietly instead of throwing, and the password step is skipped.
				Open(true, true);
			}
			finally
			{
				walletFile.Close();
			}
		}

		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public ReadOnlyCollection<TemplateListItem> GetListItems()
		{
			ReadOnlyCollection<TemplateListItem> readOnlyCollection;
			try
			{
				Open(true, false);
				ReadOnlyCollection<long> allCards;
				allCards = walletFile.Cards.AllCards;
				// An empty template wallet is offered for deletion; after deletion it is reopened
				// and its cards are read again.
				if (allCards.Count == 0)
				{
					CloseWallet();
					if (!ConfirmDelete(DeleteTemplateReason.NoCards))
					{
						throw new NoCardsInTemplateWalletException();
					}
					File.Delete(Path);
					Open(true, false);
					allCards = walletFile.Cards.AllCards;
				}
				List<TemplateListItem> list;
				list = new List<TemplateListItem>();
				int i;
				i = 0;
				while (i < allCards.Count)
				{
					long id;
					id = allCards[i];
					Card card;
					card = new Card(walletFile, id);
					CardKind? kind;
					kind = card.Kind;
					// Freeform cards are left out, so the list can be shorter than the wallet's
					// card count.
					if (kind.Value != CardKind.Freeform)
					{
						list.Add(new TemplateListItem(card.Name, id, card.StandardIcon.Value, card.Kind.Value));
					}
					i++;
				}
				readOnlyCollection = list.AsReadOnly();
			}
			finally
			{
				walletFile.Close();
			}
			return readOnlyCollection;
		}

		public void Add(Card walletCard, string templateName)
		{
			try
			{
				Open(false, false);
				long categoryId;
				categoryId = walletFile.Categories.IdFromName(DefaultCategoryName);
				// The duplicate check runs only when the default category already exists and
				// duplicate names are disallowed; otherwise the add goes straight through.
				if (categoryId != 0L && !WalletBase.AllowDuplicateNames)
				{
					if (walletFile.Cards.IdFromName(categoryId, templateName) != 0L)
					{
						throw ErrorFactory.Codes.CreateError(371u);
					}
				}
				walletFile.Cards.Add(walletCard, templateName);
				// Without Commit the added card would not be saved before Close.
				walletFile.Commit();
			}
			finally
			{
				walletFile.Close();
			}
		}

		public Card NewCard(long templateId)
		{
			Card result;
			try
			{
				Open(true, false);
				result = walletFile.Cards.NewCardFromTemplate(templateId);
			}
			finally
			{
				walletFile.Close();
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public bool DoesNameExist(string name)
		{
			bool result;
			try
			{
				Open(false, false);
				long id;
				id = walletFile.Categories.IdFromName(DefaultCategoryName);
				// With no default category, no template can hold the name, so the answer is false.
				if (id != 0L)
				{
					result = walletFile.Cards.NameExists(id, name);
				}
				else
				{
					result = false;
				}
			}
			finally
			{
				walletFile.Close();
			}
			return result;
		}

		[return: MarshalAs(UnmanagedType.U1)]
		public static bool CanAdd(Card walletCard)
		{
			if (walletCard == null)
			{
				throw new ArgumentNullException("walletCard");
			}
			// Shortcuts can never become templates; for other cards the kind's integer value
			// decides.
			if (!walletCard.IsShortcut)
			{
				CardKind? kind;
				kind = walletCard.Kind;
				if (Module1.IsFlagSet((int)kind.Value))
				{
					return true;
				}
			}
			return false;
		}

		public static void SetTemplateWalletPath(string templateWalletPath)
		{
			Templates.templateWalletPath = templateWalletPath;
		}

		internal static string DefaultCategoryName
		{
			get
			{
				return "My Templates";
			}
		}

		/// <summary>
		/// showBackupFiles is passed to walletFile.Open; after a deletion the reopen always passes
		/// true.
		/// </summary>
		private void Open([MarshalAs(UnmanagedType.U1)] bool showBackupFiles, [MarshalAs(UnmanagedType.U1)] bool noRetry)
		{
			try
			{
				walletFile.Open(showBackupFiles);
			}
			catch (WalletCorruptException)
			{
				if (ConfirmDelete(DeleteTemplateReason.CorruptWallet))
				{
					File.Delete(Path);
					walletFile.Open(true);
				}
				else
				{
					if (noRetry)
					{
						return;
					}
					throw;
				}
			}
			catch (WalletPreviousVersionException)
			{
				if (noRetry)
				{
					return;
				}
				// An older-version file is upgraded once and reopened; if the upgrade reports
				// failure the original exception is rethrown.
				if (!WalletFile.Upgrade(backupFolder, providePassword))
				{
					throw;
				}
				walletFile.Open(showBackupFiles);
			}
			catch (WalletFutureVersionException)
			{
				if (ConfirmDelete(DeleteTemplateReason.FutureVersion))
				{
					File.Delete(Path);
					walletFile.Open(true);
				}
				else
				{
					if (noRetry)
					{
						return;
					}
					throw;
				}
			}
			// Wallets without a password, and calls with noRetry, stop before any password is
			// asked for.
			if (noRetry || walletFile.IsNoPassword)
			{
				return;
			}
			if (providePassword.GetInvocationList().Length > 1)
			{
				throw ErrorFactory.Codes.CreateException(422u);
			}
			string password;
			password = cachedPassword;
			if (password != null)
			{
				// A cached password that no longer unlocks the wallet is dropped, which sends
				// control into the prompt loop below.
				if (!walletFile.ProvidePassword(password))
				{
					cachedPassword = null;
				}
			}
			int remainingTries;
			remainingTries = 0;
			if (cachedPassword == null)
			{
				while (true)
				{
					// remainingTries counts failed attempts: the first prompt gets 0, and after
					// one wrong password the next gets 1.
					password = providePassword(walletFile.Path, walletFile.Hint, remainingTries);
					if (password != null)
					{
						if (walletFile.ProvidePassword(password))
						{
							cachedPassword = password;
						}
						else
						{
							remainingTries++;
						}
						if (cachedPassword != null)
						{
							break;
						}
						continue;
					}
					// A null answer from the callback ends the loop, which otherwise runs until a
					// password works.
					throw new TemplatePasswordNotProvidedException();
				}
			}
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool ConfirmDelete(DeleteTemplateReason reason)
		{
			if (deleteTemplate.GetInvocationList().Length > 1)
			{
				throw ErrorFactory.Codes.CreateException(422u);
			}
			return deleteTemplate(reason);
		}

		private void CloseWallet()
		{
			walletFile.Close();
		}

		/// <summary>
		/// Only the managed wallet file is released; with disposing false nothing is done.
		/// </summary>
		protected void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if (disposing)
			{
				ReleaseWalletFile();
			}
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
