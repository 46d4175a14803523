using System.Diagnostics.CodeAnalysis;

namespace DBWalletDotNet
{
	/// <summary>Specifies the category of a card and its predefined field layout.</summary>
	public enum CardKind
	{
		/// <summary>Serves as a credit card.</summary>
		CreditCard,

		/// <summary>Serves as a bank account.</summary>
		BankAccount,

		/// <summary>Serves as a free form card.</summary>
		Freeform,

		/// <summary>Serves as a contact.</summary>
		Contact,

		/// <summary>Serves as a password storage.</summary>
		Password,

		/// <summary>Serves as a place to store information about your passport.</summary>
		Passport,

		/// <summary>Stores your car details.</summary>
		Car,

		/// <summary>Where you store notations on your health.</summary>
		Health,

		/// <summary>Where you store your social security details.</summary>
		SocialSecurity,

		/// <summary>Lists your driver license details.</summary>
		DriversLicense,

		/// <summary>Lists your library cards.</summary>
		Library,

		/// <summary>Membership identifications.</summary>
		MembershipInfo,

		/// <summary>Calling card.</summary>
		CallingCard,
		
		/// <summary>Lists your voter card details.</summary>
		Voter,

		/// <summary>Where you list your insurance policies.</summary>
		Insurance,

		/// <summary>Where you can list your voicemail access numbers.</summary>
		Voicemail,

		/// <summary>You can list your clothing sizes.</summary>
		Clothes,

		/// <summary>Where you can store any useful information.</summary>
		GeneralPurpose,

		/// <summary>A note.</summary>
		Note,

		/// <summary>Serves as a serial number storage.</summary>
		SerialNumber,
		
		/// <summary>Serves as a picture.</summary>
		Picture,

		/// <summary>Serves as a combination lock storage.</summary>
		CombinationLock,

		/// <summary>Serves as a place to store information about your software serial numbers.</summary>
		SoftwareSerialNumber,

		/// <summary>Serves as a place to store information about your web sites.</summary>
		Website,

		/// <summary>A prescription.</summary>
		Prescription,

		/// <summary>Your photo identification details.</summary>
		Id,

		/// <summary>Where you list your emergency information.</summary>
		Emergency,

		/// <summary>Where you list your reading lens prescription information.</summary>
		LensPrescription,

		/// <summary>Where you list your contact lens prescription information.</summary>
		ContactLensPrescription,

		/// <summary>Can store your cell phone account details.</summary>
		CellPhone,

		/// <summary>Can store your email account details.</summary>
		Email,

		/// <summary>Can store your Internet Service Provider account details.</summary>
		InternetServiceProvider
	}
}
