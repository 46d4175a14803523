using System;
using System.Runtime.InteropServices;

namespace DBWalletDotNet
{
    /// <summary>
    /// The tables of card kinds, indexed by CardKind: description (which is also the default
    /// template name), default standard icon, and default kind of each field.
    /// </summary>
    internal static unsafe partial class NativeMethods
    {
        private static readonly string[] KindDescriptions =
        {
            "Credit Card", "Bank Account", "Freeform", "Contact", "Password", "Passport", "Car",
            "Health Insurance", "Social Security", "Drivers License", "Library Card", "Membership Info",
            "Calling Card", "Voter Registration", "Insurance Policy", "Voicemail", "Clothes",
            "General Purpose", "Note", "Serial Number", "Picture", "Combination Lock",
            "Software Serial Number", "Website Login", "Prescription", "Identification",
            "Emergency Contacts", "Lens/Glasses Prescription", "Contact Lens Prescription", "Cell Phone",
            "Email Account", "Internet Service Provider"
        };

        private static readonly StandardIcon[] KindIcons =
        {
            StandardIcon.CreditCard, StandardIcon.Money, StandardIcon.FreeFormInfo, StandardIcon.Person,
            StandardIcon.Keys, StandardIcon.Passport, StandardIcon.Auto, StandardIcon.Health,
            StandardIcon.SocialSecurity, StandardIcon.DriversLicense, StandardIcon.Library,
            StandardIcon.Membership, StandardIcon.CallingCard, StandardIcon.Voter, StandardIcon.Umbrella,
            StandardIcon.Telephone, StandardIcon.Clothes, StandardIcon.GeneralPurpose, StandardIcon.Notes,
            StandardIcon.SerialNumber, StandardIcon.Picture, StandardIcon.Lock, StandardIcon.Software,
            StandardIcon.World, StandardIcon.Prescription, StandardIcon.Identification,
            StandardIcon.Important, StandardIcon.Lens, StandardIcon.Lens, StandardIcon.Mobile,
            StandardIcon.Computer, StandardIcon.Computer
        };

        /// <summary>
        /// Per card kind, one hex digit (a FieldKind) for each of its fields from 0x8016 upward.
        /// </summary>
        private static readonly string[] DefaultFieldKinds =
        {
            "000b0417891b0000000000", // CreditCard
            "00004100789010000000000", // BankAccount
            "0", // Freeform
            "004044370000000000", // Contact
            "089700140000000000", // Password
            "000000b00bb040000000000", // Passport
            "a0000ba004b789b40000000000", // Car
            "00004078900000000000", // Health
            "00079480000000000", // SocialSecurity
            "00bb007040000000000", // DriversLicense
            "000178940000000000", // Library
            "0040b789100000000000", // MembershipInfo
            "0404107890000000000", // CallingCard
            "00000b000740000000000", // Voter
            "0004b078900000000000", // Insurance
            "4900000000000000000000", // Voicemail
            "000000000000000000000", // Clothes
            "00000000000000000000000000000000", // GeneralPurpose
            "0", // Note
            "0000b0007400000000000", // SerialNumber
            "0", // Picture
            "001000000000000", // CombinationLock
            "000000b0007894000000000000", // SoftwareSerialNumber
            "0897040000000000", // Website
            "0000b004040ba7890bb0000000000", // Prescription
            "000078940000000000", // Id
            "0444044440000000000", // Emergency
            "0000000040000007890000000000000000", // LensPrescription
            "0000000040000007890000000000000000", // ContactLensPrescription
            "00001917408140000000000", // CellPhone
            "890002400000000000", // Email
            "08907000030000000000000", // InternetServiceProvider
        };

        /// <summary>Kept in unmanaged memory for the life of the process, as a native string table.</summary>
        private static readonly IntPtr[] descriptionTexts = new IntPtr[KindDescriptions.Length];

        internal static char* GetKindDescription(short kind)
        {
            lock (descriptionTexts)
            {
                if (descriptionTexts[kind] == IntPtr.Zero)
                {
                    descriptionTexts[kind] = Marshal.StringToHGlobalUni(KindDescriptions[kind]);
                }
                return (char*)descriptionTexts[kind];
            }
        }

        internal static short GetDefaultStandardIcon(short kind)
        {
            return (short)KindIcons[kind];
        }

        internal static short GetDefaultFieldKind(int kind, ushort fieldId)
        {
            int index = fieldId - FirstKindField;
            string kinds = DefaultFieldKinds[kind];
            return index >= 0 && index < kinds.Length ? Convert.ToInt16(kinds.Substring(index, 1), 16) : (short)FieldKind.Text;
        }

        /// <summary>Every kind but Freeform may be a template.</summary>
        internal static bool CanAddTemplateKind(int kind)
        {
            return kind >= 0 && kind < KindDescriptions.Length && kind != (int)CardKind.Freeform;
        }
    }
}
