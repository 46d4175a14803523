#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{
  /// <summary>
  /// Show / Hide Choice
  /// </summary>
  /// <seealso cref="DBWalletDotNet.FreeFormItem.ShowHide"/>
	public enum ShowHide
	{
		/// <summary>
		/// Show is 0, so it is the default.
		/// </summary>
		Show = 0,
		Hide = 1
	}
}
