#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{
  /// <summary>
  /// Kind of File Attachment
  /// </summary>
  /// <seealso cref="DBWalletDotNet.Card.GetFileAttachmentKind"/>
  public enum FileAttachmentKind
	{
		/// <summary>
		/// None is 0, so an unset value reads as no attachment.
		/// </summary>
		None = 0,
		Linked = 1,
		Embedded = 2
	}

  /// <summary>
  /// What thumbnail to associate with the file attachment
  /// </summary>
  /// <seealso cref="DBWalletDotNet.Card.SetFileAttachment"/>
	public enum FileAttachmentSlot
	{
		/// <summary>
		/// Graphics is 0, so it is the default slot.
		/// </summary>
		Graphics = 0,
		Generic = 1
	}
}
