using System;

#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{
	/// <summary>
	/// Represents a template item for inclusion in a list of available templates..
	/// </summary>
	public class TemplateListItem
	{
		#region Fields
		/// <summary>
		/// Set only by the internal constructor, with no setters, so an item keeps the values read
		/// when the list was built and does not follow later edits to the template card.
		/// </summary>
		string name;
		Int64 id;
		StandardIcon standardIcon;
		CardKind cardKind;
		#endregion Fields

		#region Properties
		/// <summary>
		/// The template's name, which you can display to the user as choices for him to select from. 
		/// </summary>
		public string Name
		{
			get { return name; }
		}

		/// <summary>
		/// The template's ID. Every template has a unique ID, which remains constant every time you access
		/// the list of templates. Once you get the list of TemplateListItem's, you allow the user to select one, 
		/// and then you can add the selected template to a wallet using the Card.ApplyTemplate method.
		/// </summary>
		public Int64 Id
		{
			get { return id; }
		}

		/// <summary>
		/// The standard icon the template is associated with. 
		/// </summary>
		public StandardIcon StandardIcon
		{
			get { return standardIcon; }
		}

		/// <summary>
		/// The ttype of the template.
		/// </summary>
		public CardKind CardKind
		{
			get { return cardKind; }
		}
		#endregion Properties

		#region TemplateListItem methods
		/// <summary>
		/// Internal, so only the library creates items, from cards read out of the template wallet
		/// while it is open.
		/// </summary>
		internal TemplateListItem(string name, Int64 id, StandardIcon standardIcon, CardKind cardKind)
		{
			this.name = name;
			this.id = id;
			this.standardIcon = standardIcon;
			this.cardKind = cardKind;
		}
		#endregion TemplateListItem methods
	}
}
