using System.Diagnostics.CodeAnalysis;

namespace DBWalletDotNet
{
	/// <summary>Specifies the use of the attachment's reference file.</summary>
	public enum FileAttachmentSlot
	{
		/// <summary>The file is a graphics file.</summary>
		Graphics,

		/// <summary>The file is a generic file.</summary>
		Generic,
	}
}
