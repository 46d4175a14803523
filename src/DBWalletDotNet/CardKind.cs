#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{  
  /// <summary>
  /// Determines the card template used to create the card.
  /// </summary>
  /// <seealso cref="DBWalletDotNet.Card.Kind"/>
  public enum CardKind
  {
    /// <summary>
    /// Credit Card Template
    /// </summary>
    CreditCard,
    
    /// <summary>
    /// Bank Account Template
    /// </summary>
    BankAccount,
    
    /// <summary>
    /// Freeform Template
    /// </summary>
    Freeform,
    
    /// <summary>
    /// Contact Template
    /// </summary>
    Contact,
    
    /// <summary>
    /// Password Template
    /// </summary>
    Password,
    
    /// <summary>
    /// Passport Template
    /// </summary>
    Passport,
    
    /// <summary>
    /// Car Template
    /// </summary>
    Car,
    
    /// <summary>
    /// Health Insurance Template
    /// </summary>
    Health,
    
    /// <summary>
    /// Social Security Template
    /// </summary>
    SocialSecurity,
    
    /// <summary>
    /// Drivers License Template
    /// </summary>
    DriversLicense,
    
    /// <summary>
    /// Library Card Template
    /// </summary>
    Library,
    
    /// <summary>
    /// Membership Info Template
    /// </summary>
    MembershipInfo,
    
    /// <summary>
    /// Calling Card Template
    /// </summary>
    CallingCard,
    
    /// <summary>
    /// Voter Registration Template
    /// </summary>
    Voter,
    
    /// <summary>
    /// Insurance Policy Template
    /// </summary>
    Insurance,
    
    /// <summary>
    /// Voicemail Template
    /// </summary>
    Voicemail,
    
    /// <summary>
    /// Clothes Template
    /// </summary>
    Clothes,
    
    /// <summary>
    /// General Purpose Template
    /// </summary>
    GeneralPurpose,
    
    /// <summary>
    /// Note Template
    /// </summary>
    Note,
    
    /// <summary>
    /// Serial Number Template
    /// </summary>
    SerialNumber,
    
    /// <summary>
    /// Picture Template
    /// </summary>
    Picture,
    
    /// <summary>
    /// Combination Lock Template
    /// </summary>
    CombinationLock,
    
    /// <summary>
    /// Software Serial Number Template
    /// </summary>
    SoftwareSerialNumber,
    
    /// <summary>
    /// Website Login Template
    /// </summary>
    Website,
    
    /// <summary>
    /// Prescription Template
    /// </summary>
    Prescription,
    
    /// <summary>
    /// Identification Template
    /// </summary>
    Id,
    
    /// <summary>
    /// Emergency Contacts Template
    /// </summary>
    Emergency,
    
    /// <summary>
    /// Lens/Glasses Prescription Template
    /// </summary>
    LensPrescription,
    
    /// <summary>
    /// Contact Lens Prescription Template
    /// </summary>
    ContactLensPrescription,

    /// <summary>
    /// Cell Phone Template
    /// </summary>
    CellPhone,

    /// <summary>
    /// Email Account Template
    /// </summary>
    Email,

    /// <summary>
    /// Internet Service Provider Template
    /// </summary>
    InternetServiceProvider
  }
}
