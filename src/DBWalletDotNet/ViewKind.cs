/*
 * Names the two view kinds, with fixed values 0 and 1.
 */
#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{
  /// <summary>
  /// Kind of View
  /// </summary>
  public enum ViewKind
	{
		Card = 0,
		Flex = 1
	}
}
