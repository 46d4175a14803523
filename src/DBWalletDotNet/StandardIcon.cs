/*
 * Numbers the standard card and category icons from Category = 1 through Default = 48, then colors
 * from Blue = 49 through Silver = 63. The CODE_ANALYSIS define keeps the conditional
 * SuppressMessage attribute in the build.
 */
#define CODE_ANALYSIS

#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

using System.Diagnostics.CodeAnalysis;

namespace DBWalletDotNet
{
  /// <summary>
  /// Kind of Standard Icon
  /// </summary>
  /// <seealso cref="DBWalletDotNet.Icon.StandardIconKind"/>
  [SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
  public enum StandardIcon
	{
		Category = 1,
		Card,
		CreditCard,
		Money,
		FreeFormInfo,
		Person,
		Keys,
		Passport,
		Auto,
		Health,
		SocialSecurity,
		DriversLicense,
		Library,
		Membership,
		CallingCard,
		Voter,
		Umbrella,
		Telephone,
		Clothes,
		GeneralPurpose,
		Notes,
		SerialNumber,
		Picture,
		Visa,
    MasterCard,
    Financial,
		Travel,
		Government,
		Important,
		Buildings,
		World,
		Lock,
		Software,
		House,
		Desk,
		Lens,
		Information,
		Prescription,
		Identification,
		Computer,
		Mobile,
		AmericanExpress,
		Euro,
		Pound,
		Star,
		IPhone,
		IPod,
		Default,

    /// <summary>
    /// Set explicitly to 49, the value right after Default = 48, so colors continue the sequence;
    /// Silver ends at 63.
    /// </summary>
    Blue = 49,
    Yellow,
    Green,
    Red,
    Purple,
    Cyan,
    Orange,
    Magenta,
    BlueMist,
    PurpleMist,
    Tan,
    Lemon,
    Apple,
    Teal,
    Silver
	}
}
