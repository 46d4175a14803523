using System.Diagnostics.CodeAnalysis;

namespace DBWalletDotNet
{
	/// <summary>Specifies whether a value is shown, or is hidden.</summary>
	public enum ShowHide
	{
		/// <summary>Display the value.</summary>
		Show,
		
		/// <summary>Hide the value.</summary>
		Hide,
	}
}
