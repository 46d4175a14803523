namespace DBWalletDotNet
{
	/// <summary>Specifies how a referenced file is to be saved.</summary>
	public enum FileAttachmentKind
	{
		/// <summary>No attachment.</summary>
		None,
		
		/// <summary>The file is saved as a link to its location. If the source file is deleted or moved, it cannot be loaded at a later time.</summary>
		Linked,

		/// <summary>The file's contents are saved entirely within the data card database. Moving or deleting the source file has no affect on it being loaded at a later time.</summary>
		Embedded,
	}
}
