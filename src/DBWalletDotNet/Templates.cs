#define CODE_ANALYSIS

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Runtime.InteropServices;
using TemplateWallet;

#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{
	/// <summary>
	/// Use the Templates class to initialize and access the template wallet.
	/// The template wallet is meant to be a storage location for various templates you define 
	/// that represent different things and properties for cards in a normal wallet. 
	/// </summary>
	public sealed partial class Templates : IDisposable
	{
		#region Templates method overloads
		#region Templates constructors
		/// <summary>
		/// Constructs a Templates instance, which represents and provides services for a Template Wallet.
		/// </summary>
		/// <param name="backupFolder">If a backup of the template wallet needs to be made,
		/// it will be copied to this folder.</param>
		/// <param name="providePassword">A function that will provide the password to the template wallet.</param>
		/// <param name="deleteTemplate">
		/// A function that decides whether the template wallet may be deleted when it cannot be used.
		/// </param>
		/// <exception cref="ArgumentException">
		/// A parameter has an unacceptable valid.
		/// The message details the exact nature of the problem.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// A parameter is not provided.
		/// The parameter name is given in the exception.
		/// </exception>
		public Templates(string backupFolder, ProvidePassword providePassword, DeleteTemplate deleteTemplate)
		{
			this.backupFolder = backupFolder;
			this.providePassword = providePassword;
			this.deleteTemplate = deleteTemplate;

			if (string.IsNullOrEmpty(backupFolder))
				throw new ArgumentNullException("backupFolder");

			if (providePassword == null)
				throw new ArgumentNullException("providePassword");

			// Exactly one target is required. Invoking a multicast delegate returns only the last
			// target's result, so the other passwords would be lost.
			if (providePassword.GetInvocationList().Length != 1)
				throw ExceptionHub.Exceptions.ArgumentError(422u);

			if (deleteTemplate == null)
				throw new ArgumentNullException("deleteTemplate");

			if (deleteTemplate.GetInvocationList().Length != 1)
				throw ExceptionHub.Exceptions.ArgumentError(422u);

			// Created once the arguments are accepted, so a constructor that throws leaves
			// nothing undisposed.
			this.template = new TemplateWalletAccess();
		}
		#endregion Templates constructors

		#region Templates methods
		/// <summary>
		/// Prepare for the use of a template wallet before calling any of its methods.
		/// </summary>
		public void Create()
		{
			// Every public method opens the wallet and closes it in finally, so no open wallet is
			// held between calls, even after an exception.
			try
			{
				Create_Private(true, true);
			}
			finally
			{
				template.Close();
			}
		}

		/// <summary>
		/// Get the list of templates in the wallet
		/// </summary>
		/// <returns>The list of template items in the wallet.</returns>

		[SuppressMessage("Microsoft.Design", "CA1024:UsePropertiesWhereAppropriate")]
		public ReadOnlyCollection<TemplateListItem> GetListItems()
		{
			try
			{
				Create_Private(true, false);

				// get the list of cards in the only category, "My Templates"
				ReadOnlyCollection<Int64> cards = template.TemplateCards.AllCards;

				// An empty template wallet is offered for deletion. If the callback declines,
				// NoCardsInTemplateWalletException is thrown. After deletion the wallet is
				// reopened and its cards are read without counting them again.
				if (cards.Count == 0)
				{
					InitiateRecovery();

					// If user selects erasing the wallet
					if (OnDeleteTemplate(DeleteTemplateReason.NoCards))
					{
						File.Delete(Path);

						Create_Private(true, false);
						cards = template.TemplateCards.AllCards;
					}
					else
						throw new NoCardsInTemplateWalletException();
				}

				// construct the list of template item's
				List<TemplateListItem> list = new List<TemplateListItem>();
				for (int x = 0; x < cards.Count; ++x)
				{
					Int64 id = cards[x];
					Card card = new Card(template, id);
					// Freeform cards are never listed as templates.
					if (card.Kind.Value != CardKind.Freeform)
						list.Add(new TemplateListItem(card.Name, id, card.StandardIcon.Value, card.Kind.Value));
				}

				// get a read only collection of these template items
				return list.AsReadOnly();
			}
			finally
			{
				template.Close();
			}
		}

		/// <summary>
		/// Adds a card from a wallet to the Template Wallet, as a template.
		/// </summary>
		/// <param name="walletCard">A card in a wallet, that will be used as a template to be added to the template wallet.
		/// This card can be from any wallet, even the non-current card, so you can use foreign Cards here.</param>
		/// <param name="templateName">The name of the template in the Template Wallet. This template name may be different
		/// than the name of the card.</param>
		/// <exception cref="ArgumentException">
		/// The template name matches the name of another template card in the template wallet.
		/// </exception>
		/// <exception cref="ArgumentNullException">
		/// A parameter is not provided.
		/// The parameter name is given in the exception.
		/// </exception>
		public void Add(Card walletCard, string templateName)
		{
			try
			{
				// Opened writable and with prompting, so a password-protected wallet asks for its
				// password before the add.
				Create_Private(false, false);

				// Throw an exception if a template exists with the same name
				Int64 idOfMyTemplates = template.Categories.IdFromName(MyTemplatesCategoryName);

				// The duplicate-name check is skipped when the category does not exist (id 0) or
				// when WalletBase.AllowCardsWithSameNameInCategory is true.
				if (idOfMyTemplates != 0 && !WalletBase.AllowCardsWithSameNameInCategory && template.TemplateCards.IdFromName(idOfMyTemplates, templateName) != 0)
					throw ExceptionHub.Exceptions.ArgumentError(371u);

				template.TemplateCards.Add(walletCard, templateName);

				// If Add throws, Commit is skipped and Close still runs.
				template.Commit();
			}
			finally
			{
				template.Close();
			}
		}

		/// <summary>
		/// Constructs a new card and loads it up with the values from the template with the specified ID path.
		/// </summary>
		/// <param name="templateId">A template card in the template wallet that will be used as a template for the card returned by this method.</param>
		/// <returns>A new card that is constructed from the specified template.</returns>
		public Card NewCard(Int64 templateId)
		{
			try
			{
				Create_Private(true, false);
				return template.TemplateCards.CreateCardFromTemplate(templateId);
			}
			finally
			{
				template.Close();
			}
		}

		/// <summary>
		/// Checks if a template name appears in the list of template names in the template wallet.
		/// </summary>
		/// <param name="name">The template name to check if it exists.</param>
		/// <returns> Whether or not the template name exists. </returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public bool DoesNameExist(string name)
		{
			try
			{
				Create_Private(false, false);
				Int64 id = template.Categories.IdFromName(MyTemplatesCategoryName);
				// An id of 0 means the category was not found, so the name is reported as absent
				// without a lookup.
				return id != 0 && template.TemplateCards.CardExists(id, name);
			}
			finally
			{
				template.Close();
			}
		}

		/// <summary>
		/// Checks if a card can be added to the template wallet as a template.
		/// </summary>
		/// <param name="walletCard">The card from a wallet to check its suitability as a template card.</param>
		/// <returns> Whether or not the card can be added to the template wallet.</returns>
		[return: MarshalAs(UnmanagedType.U1)]
		public static bool CanAdd(Card walletCard)
		{
			// Static, and it never opens the template wallet. Shortcuts are always refused, and
			// the kind is then checked natively.
			if (walletCard == null)
				throw new ArgumentNullException("walletCard");

			// Only permanent cards of a certain kind can be added to the template wallet
			return !walletCard.IsShortcut &&
				NativeMethods.CanAddTemplateKind((int)walletCard.Kind.Value);
		}

		/// <summary>
		/// Sets the path to a template wallet file, without actually opening or creating it.
		/// </summary>
		/// <param name="templateWalletPath">The path to be assigned to the template wallet file.</param>
		public static void SetTemplateWalletPath(string templateWalletPath)
		{
			// Only stores the path; no file is touched until the next method opens the wallet.
			TemplateWalletPath = templateWalletPath;
		}
		#endregion Templates methods
		#endregion Templates method overloads

		#region Templates privates
		#region Constants
		const string MyTemplatesCategoryName = "My Templates";
		#endregion Constants

		#region Statics
		internal static string TemplateWalletPath;

		/// <summary>
		/// The template wallet's path, as SetTemplateWalletPath set it.
		/// </summary>
		internal static string Path
		{
			get { return TemplateWalletPath; }
		}
		#endregion Statics

		#region Fields
		string backupFolder;
		string templatePassword;
		ProvidePassword providePassword;
		DeleteTemplate deleteTemplate;
		TemplateWalletAccess template;
		#endregion Fields

		#region Properties
		internal static string TemplateCategoryName
		{
			get
			{
				return MyTemplatesCategoryName;
			}
		}
		#endregion Properties

		private void Templates_Dispose()
		{
			TemplateWalletAccess walletAccess = template;
			if (walletAccess != null)
			{
				walletAccess.Dispose();
				template = null;
			}
		}

		/// <summary>
		/// readOnly is passed to the first open. noMsg true skips the password prompt, swallows
		/// corrupt and future-version failures when deletion is declined, and returns on an
		/// old-version wallet without upgrading it. An old-version wallet is otherwise upgraded and
		/// then reopened, and the exception is rethrown if the upgrade fails.
		/// </summary>
		private void Create_Private([MarshalAs(UnmanagedType.U1)] bool readOnly, [MarshalAs(UnmanagedType.U1)] bool noMsg)
		{
			#region Recovery tests

			try
			{
			    template.Create(readOnly);
			}
			catch (WalletCorruptException)
			{
				// After deletion the wallet is created anew and reopened as readOnly asked.
				if (OnDeleteTemplate(DeleteTemplateReason.CorruptWallet))
				{
					File.Delete(Path);
					template.Create(readOnly);
				}
				else if (!noMsg)
					throw;
			}
			catch (WalletPreviousVersionException)
			{
				// If its an internal call, dont bother with this
				if (noMsg)
					return;

				// Try to upgrade it
                if (TemplateWalletAccess.UpgradeWallet(backupFolder, providePassword))
					template.Create(readOnly);
				else
					throw;
			}
			catch (WalletFutureVersionException)
			{
				if (OnDeleteTemplate(DeleteTemplateReason.FutureVersion))
				{
					File.Delete(Path);
					template.Create(readOnly);
				}
				else if (!noMsg)
					throw;
			}

			#endregion Recovery tests

			#region Execute provide password callback

			// A password is requested only when prompting is allowed and the wallet actually has
			// one.
			if (!noMsg && !template.IsNoPassword)
			{
				// Repeats the constructor's single-target rule just before the delegate is
				// invoked.
				if (providePassword.GetInvocationList().Length > 1)
					throw ExceptionHub.Exceptions.ArgumentError(422u);

				// If we already have a password, check it hasnt changed.
				string tempPassword = templatePassword;
				// A password cached by an earlier call is tried first. If the wallet rejects it,
				// it is dropped so the user is asked again.
				if(tempPassword != null)
				{
					if(!template.ProvidePassword(tempPassword))
					{
						templatePassword = null;
					}
				}

				// If we dont have a password, ask for one.
                int passwordTryCount = 0;

			    // There is no attempt limit. The callback gets 0 on the first call and 2 after two
			    // rejections. A null answer aborts with TemplatePasswordNotProvidedException.
			    while (templatePassword == null)
			    {
			        // Execute password delegate
					string givenPassword = providePassword(template.Path, template.Hint, passwordTryCount);
			        if (givenPassword == null)
                        throw new TemplatePasswordNotProvidedException();

			        if (template.ProvidePassword(givenPassword))
			        {
			            templatePassword = givenPassword;
			            break;
			        }
			        ++passwordTryCount;
			    }
			}

			#endregion Execute provide password callback
		}

		[return: MarshalAs(UnmanagedType.U1)]
		private bool OnDeleteTemplate(DeleteTemplateReason reason)
		{
			// Applies the same single-target rule as the constructor, since only one yes or no
			// answer can be used.
			if (deleteTemplate.GetInvocationList().Length > 1)
				throw ExceptionHub.Exceptions.ArgumentError(422u);

			return deleteTemplate(reason);
		}

		/// <summary>
		/// Called before the template file is deleted in GetListItems.
		/// </summary>
		private void InitiateRecovery()
		{
			// Call Close to release memory
			template.Close();
		}

		/// <summary>
		/// With false nothing is released.
		/// </summary>
		void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
		{
			if(disposing)
				Templates_Dispose();
		}
		#endregion Templates privates

    #region IDisposable Members

    /// <summary>
    /// Releases the unmanaged resources used by the <see cref="Templates"/> instance
    /// and optionally allows it to dispose its managed resources.
    /// </summary>
    public void Dispose()
    {
      Dispose(true);
      GC.SuppressFinalize(this);
    }

    #endregion
  }
}
