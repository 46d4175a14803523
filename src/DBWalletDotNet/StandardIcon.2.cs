using System.Diagnostics.CodeAnalysis;

namespace DBWalletDotNet
{
	/// <summary>Specifies the standard card, category, and image icons.</summary>
	[SuppressMessage("Microsoft.Design", "CA1008:EnumsShouldHaveZeroValue")]
	public enum StandardIcon
	{
		/// <summary>The standard category icon.</summary>
		Category = 1,

		/// <summary>The standard card icon.</summary>
		Card,

		/// <summary>The standard Credit or Debit Card icon. </summary>
		CreditCard,

		/// <summary>The standard Bank Account card icon.</summary>
		Money,

		/// <summary>The standard Freeform card icon.</summary>
		FreeFormInfo,

		/// <summary>The standard Contact Info card icon.</summary>
		Person,

		/// <summary>The standard Password card icon.</summary>
		Keys,

		/// <summary>The standard Passport card icon.</summary>
		Passport,

		/// <summary>The standard Auto card icon.</summary>
		Auto,

		/// <summary>The standard Health Card icon.</summary>
		Health,

		/// <summary>The standard Social Security card icon.</summary>
		SocialSecurity,

		/// <summary>The standard Driver's License card icon.</summary>
		DriversLicense,

		/// <summary>The standard Library card icon.</summary>
		Library,

		/// <summary>The standard Member Info card icon.</summary>
		Membership,

		/// <summary>The standard Calling card icon.</summary>
		CallingCard,
		
		/// <summary>The standard Voter card icon.</summary>
		Voter,

		/// <summary>The standard Insurance card icon.</summary>
		Umbrella,

		/// <summary>The standard Voicemail card icon.</summary>
		Telephone,
		
		/// <summary>The standard Clothes card icon.</summary>
		Clothes,

		/// <summary>The standard General Purpose card icon.</summary>
		GeneralPurpose,

		/// <summary>The standard Note card icon.</summary>
		Notes,

		/// <summary>The standard Serial Number card icon.</summary>
		SerialNumber,
		
		/// <summary>The standard Picture card icon.</summary>
		Picture,

		/// <summary>The standard Visa card icon.</summary>
		Visa,

		/// <summary>The standard Mastercard card icon.</summary>
		MasterCard,

		/// <summary>The standard Financial category icon.</summary>
		Financial,
		
		/// <summary>The standard Travel category icon.</summary>
		Travel,

		/// <summary>The standard Government category icon.</summary>
		Government,

		/// <summary>The standard Very Important category icon.</summary>
		Important,

		/// <summary>The standard Offices category icon.</summary>
		Buildings,

		/// <summary>The standard Internet category icon.</summary>
		World,
		
		/// <summary>The standard Combination Lock card icon.</summary>
		Lock,

		/// <summary>The standard Software Serial Number card icon.</summary>
		Software,

		/// <summary>The standard Personal category icon.</summary>
		House,

		/// <summary>The standard Work category icon.</summary>
		Desk,
		
		/// <summary>The standard Lens card icon.</summary>
		Lens,

		/// <summary>The standard Information card icon.</summary>
		Information,

		/// <summary>The standard Prescription card icon.</summary>
		Prescription,

		/// <summary>The standard ID document card icon.</summary>
		Identification,

		/// <summary>The standard Computer category icon.</summary>
		Computer,
		
		/// <summary>The standard Mobile category icon.</summary>
		Mobile,

		/// <summary>The standard American Express card icon.</summary>
		AmericanExpress,

		/// <summary>The standard Euro card icon.</summary>
		Euro,

		/// <summary>The standard Sterling card icon.</summary>
		Pound,
		
		/// <summary>The standard Favorites category icon.</summary>
		Star,

		/// <summary>The standard iPhone card icon.</summary>
		IPhone,

		/// <summary>The standard iPod card icon.</summary>
		IPod,

		/// <summary>The standard Default category icon.</summary>
		Default,
		
		/// <summary>The standard Blue badge icon.</summary>
		Blue,

		/// <summary>The standard Yellow badge icon.</summary>
		Yellow,

		/// <summary>The standard Green badge icon.</summary>
		Green,

		/// <summary>The standard Red badge icon.</summary>
		Red,
		
		/// <summary>The standard Purple badge icon.</summary>
		Purple,

		/// <summary>The standard Cyan badge icon.</summary>
		Cyan,

		/// <summary>The standard Orange badge icon.</summary>
		Orange,
		
		/// <summary>The standard Magenta badge icon.</summary>
		Magenta,

		/// <summary>The standard BlueMist badge icon.</summary>
		BlueMist,

		/// <summary>The standard PurpleMist badge icon.</summary>
		PurpleMist,

		/// <summary>The standard Tan badge icon.</summary>
		Tan,

		/// <summary>The standard Lemon badge icon.</summary>
		Lemon,

		/// <summary>The standard Apple badge icon.</summary>
		Apple,

		/// <summary>The standard Teal badge icon.</summary>
		Teal,

		/// <summary>The standard Silver badge icon.</summary>
		Silver
	}
}
