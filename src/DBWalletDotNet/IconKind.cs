#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{
  /// <summary>
  /// Kind of Icon
  /// </summary>
  /// <seealso cref="DBWalletDotNet.Icon.Kind"/>
	public enum IconKind
	{
		/// <summary>
		/// Standard is 0, the default kind.
		/// </summary>
		Standard = 0,
		Custom = 1
	}
}
