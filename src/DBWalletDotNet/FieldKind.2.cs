using System.Diagnostics.CodeAnalysis;

namespace DBWalletDotNet
{
	/// <summary>Specifies the kind of field in a card.</summary>
	public enum FieldKind
	{
		/// <summary>A regular field.</summary>
		Text,

		/// <summary>A field displayed as dots.</summary>
		Hidden,

		/// <summary>URL field.</summary>
		Web,

		/// <summary>Email address field.</summary>
		Email,

		/// <summary>Telephone number field.</summary>
		Phone,

		/// <summary>Table field.</summary>
		Table,

		/// <summary>The image logo on a card.</summary>
		Logo,
		
		/// <summary>The Url to use for automatically filling in a form.</summary>
		AutoPassUrl,
		
		/// <summary>The username to use for automatically filling in a form.</summary>
		AutoPassUser,

		/// <summary>The password to use for automatically filling in a form.</summary>
		AutoPassPassword,

		/// <summary>A numeric field.</summary>
		Numeric,

		/// <summary>A date field.</summary>
		Date
	}
}
