using System;
using System.Diagnostics.CodeAnalysis;

namespace DBWalletDotNet
{
    /// <summary>
    /// Holds the numeric field ids of every record type, one nested class per type. An id means
    /// something only together with its record type. For example, 0x8016 is Type in CreditCard,
    /// BankName in BankAccount and Manufacturer in CellPhone. Every type's own fields start at
    /// 0x8016 and count upward, and the highest id in any type here is 0x8037. The Common ids
    /// 0x8004, 0x8005 and 0x8064 lie outside that span, so they never coincide with a type's own
    /// field. A field name can carry a different number, and even a different value type, from one
    /// record type to the next, so ids must be taken from the nested class of the record's own
    /// type.
    /// </summary>
    public sealed class Fields
    {
        /// <summary>
        /// This constructor has no access modifier, so it is private. Together with sealed, that
        /// means Fields can be neither created nor derived from outside itself; it carries only
        /// nested types. Every nested class below repeats this pattern for its own constants.
        /// </summary>
        Fields() { }
        /// <summary>
        /// Common holds the ids that are not tied to one record type. The CA1724 suppression covers
        /// its name matching a namespace name. Renaming the type would change every caller that
        /// writes Fields.Common, since the type is public. SuppressMessage is compiled in only when
        /// CODE_ANALYSIS is defined, so it affects static analysis and never runtime behaviour. All
        /// numbers in this file are const, so assemblies built against them hold copies of the
        /// values, and a changed number reaches them only after they are rebuilt.
        /// </summary>
        [SuppressMessage("Microsoft.Naming", "CA1724:TypeNamesShouldNotMatchNamespaces")]
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Common 
        {
            #region Notes
            /// <summary>
            /// Notes (value id: [0x8064])
            /// </summary>
            public const int Notes = 0x8064;
            #endregion

            #region AttachedFilePathGraphics
            /// <summary>
            /// AttachedFilePathGraphics (value id: [0x8004])
            /// </summary>
            public const int AttachedFilePathGraphics = 0x8004;
            #endregion

            #region AttachedFilePathGeneric
            /// <summary>
            /// AttachedFilePathGeneric (value id: [0x8005])
            /// </summary>
            public const int AttachedFilePathGeneric = 0x8005;
            #endregion
 
            /// <summary>
            /// Common is the only nested class here with no StringFieldIds or BlobFieldIds.
            /// Anything that walks those arrays for a record type therefore never meets Notes,
            /// AttachedFilePathGraphics or AttachedFilePathGeneric; these three are reached only
            /// through their constants. AttachedFilePathGraphics (0x8004) and
            /// AttachedFilePathGeneric (0x8005) are adjacent, while Notes (0x8064) stands far above
            /// every per-type id.
            /// </summary>
            Common() { }
        }

        /// <summary>
        /// The 22 ids fill 0x8016–0x802B with no gaps. The seven strings take the low run
        /// 0x8016–0x801C, and everything from Url 0x801D upward is a blob, including StartDate and
        /// Cvc. Both arrays are declared above the constants they list. This is correct because
        /// const values are fixed at compile time, so the initializers get the final numbers
        /// whatever the textual order. The arrays follow declaration order, not numeric order:
        /// BankName 0x8017 is listed before Type 0x8016. BankName and Pin have different numbers
        /// here than in BankAccount (0x8017 against 0x8016, 0x801C against 0x801B). The CA1704
        /// suppression keeps the abbreviation Cvc as a public name.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class CreditCard
        {
            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                BankName, Type, CardNumber, Expire, Pin, CardName, PhoneNumber, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                StartDate, Cvc, Url, UserName, Password, Detail1, Detail2, Detail3, 
                Detail4, Detail5, Detail6, Detail7, Detail8, Detail9, Detail10, 
            };

            #region BankName
            /// <summary>
            /// BankName (value id: [0x8017])
            /// </summary>
            public const int BankName = 0x8017;
            #endregion

            #region Type
            /// <summary>
            /// Type (value id: [0x8016])
            /// </summary>
            public const int Type = 0x8016;
            #endregion

            #region CardNumber
            /// <summary>
            /// CardNumber (value id: [0x8018])
            /// </summary>
            public const int CardNumber = 0x8018;
            #endregion

            #region Expire
            /// <summary>
            /// Expire (value id: [0x8019])
            /// </summary>
            public const int Expire = 0x8019;
            #endregion
 
            #region Pin
            /// <summary>
            /// Pin (value id: [0x801C])
            /// </summary>
            public const int Pin = 0x801C;
            #endregion

            #region CardName
            /// <summary>
            /// CardName (value id: [0x801A])
            /// </summary>
            public const int CardName = 0x801A;
            #endregion

            #region PhoneNumber
            /// <summary>
            /// PhoneNumber (value id: [0x801B])
            /// </summary>
            public const int PhoneNumber = 0x801B;
            #endregion

            #region StartDate
            /// <summary>
            /// StartDate (value id: [0x8021])
            /// </summary>
            public const int StartDate = 0x8021;
            #endregion

            #region Cvc
            /// <summary>
            /// Cvc (value id: [0x8020])
            /// </summary>
            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Cvc")]
            public const int Cvc = 0x8020;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x801D])
            /// </summary>
            public const int Url = 0x801D;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x801E])
            /// </summary>
            public const int UserName = 0x801E;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x801F])
            /// </summary>
            public const int Password = 0x801F;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x8022])
            /// </summary>
            public const int Detail1 = 0x8022;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8023])
            /// </summary>
            public const int Detail2 = 0x8023;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8024])
            /// </summary>
            public const int Detail3 = 0x8024;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8025])
            /// </summary>
            public const int Detail4 = 0x8025;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8026])
            /// </summary>
            public const int Detail5 = 0x8026;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8027])
            /// </summary>
            public const int Detail6 = 0x8027;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8028])
            /// </summary>
            public const int Detail7 = 0x8028;
            #endregion

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8029])
            /// </summary>
            public const int Detail8 = 0x8029;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x802A])
            /// </summary>
            public const int Detail9 = 0x802A;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x802B])
            /// </summary>
            public const int Detail10 = 0x802B;
            #endregion
 
            /// <summary>
            /// StringFieldIds (7) and BlobFieldIds (15) together name all 22 constants of this
            /// class, each exactly once. A new field must go into exactly one of the two arrays to
            /// be seen by code that walks them.
            /// </summary>
            CreditCard() { }
        }

        /// <summary>
        /// The 23 ids fill 0x8016–0x802C with no gaps. Strings form the run 0x8016–0x801B, and
        /// blobs start at SortCode 0x801C. Pin (0x801B) is a string and Pin2 (0x8022) is a blob, so
        /// the two PIN fields go through different value types. Declaration order does not follow
        /// the numbers: Telephone 0x801A comes second and OtherInformation 0x8019 sixth. Aba
        /// (0x8021) and Pin2 sit above Url, UserName and Password (0x801E–0x8020), which pushes
        /// Detail1 up to 0x8023.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class BankAccount
        {
            #region BankName
            /// <summary>
            /// BankName (value id: [0x8016])
            /// </summary>
            public const int BankName = 0x8016;
            #endregion

            #region Telephone
            /// <summary>
            /// Telephone (value id: [0x801A])
            /// </summary>
            public const int Telephone = 0x801A;
            #endregion

            #region AccountType
            /// <summary>
            /// AccountType (value id: [0x8017])
            /// </summary>
            public const int AccountType = 0x8017;
            #endregion

            #region AccountNumber
            /// <summary>
            /// AccountNumber (value id: [0x8018])
            /// </summary>
            public const int AccountNumber = 0x8018;
            #endregion
 
            #region Pin
            /// <summary>
            /// Pin (value id: [0x801B])
            /// </summary>
            public const int Pin = 0x801B;
            #endregion

            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x8019])
            /// </summary>
            public const int OtherInformation = 0x8019;
            #endregion

            #region SortCode
            /// <summary>
            /// SortCode (value id: [0x801C])
            /// </summary>
            public const int SortCode = 0x801C;
            #endregion
 
            #region Swift
            /// <summary>
            /// Swift (value id: [0x801D])
            /// </summary>
            public const int Swift = 0x801D;
            #endregion

            #region Aba
            /// <summary>
            /// Aba (value id: [0x8021])
            /// </summary>
            public const int Aba = 0x8021;
            #endregion

            #region Pin2
            /// <summary>
            /// Pin2 (value id: [0x8022])
            /// </summary>
            public const int Pin2 = 0x8022;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x801E])
            /// </summary>
            public const int Url = 0x801E;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x801F])
            /// </summary>
            public const int UserName = 0x801F;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x8020])
            /// </summary>
            public const int Password = 0x8020;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x8023])
            /// </summary>
            public const int Detail1 = 0x8023;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8024])
            /// </summary>
            public const int Detail2 = 0x8024;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8025])
            /// </summary>
            public const int Detail3 = 0x8025;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8026])
            /// </summary>
            public const int Detail4 = 0x8026;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8027])
            /// </summary>
            public const int Detail5 = 0x8027;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8028])
            /// </summary>
            public const int Detail6 = 0x8028;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8029])
            /// </summary>
            public const int Detail7 = 0x8029;
            #endregion
 
            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x802A])
            /// </summary>
            public const int Detail8 = 0x802A;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x802B])
            /// </summary>
            public const int Detail9 = 0x802B;
            #endregion
 
            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x802C])
            /// </summary>
            public const int Detail10 = 0x802C;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                BankName, Telephone, AccountType, AccountNumber, Pin, 
                OtherInformation, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                SortCode, Swift, Aba, Pin2, Url, UserName, Password, Detail1, 
                Detail2, Detail3, Detail4, Detail5, Detail6, Detail7, Detail8, 
                Detail9, Detail10, 
            };
 
            /// <summary>
            /// The six string ids and seventeen blob ids cover all 23 constants, each once. The
            /// arrays are shared by every user in the assembly. readonly fixes only the reference,
            /// so writing into an element would change the list for every later reader.
            /// </summary>
            BankAccount() { }
        }

        /// <summary>
        /// The 19 ids fill 0x8016–0x8028 with no gaps, and the strings take 0x8016–0x801B.
        /// PhoneNumber is declared last among them but numbered 0x8019, between CardNumber and Pin.
        /// Url, UserName and Password are blobs at 0x801C–0x801E, so Detail1 is 0x801F here,
        /// against 0x8022 in CreditCard and 0x8023 in BankAccount. A Detail number cannot be
        /// carried from one type to another.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class CallingCard
        {
            #region Provider
            /// <summary>
            /// Provider (value id: [0x8016])
            /// </summary>
            public const int Provider = 0x8016;
            #endregion

            #region AccessNumber
            /// <summary>
            /// AccessNumber (value id: [0x8017])
            /// </summary>
            public const int AccessNumber = 0x8017;
            #endregion

            #region CardNumber
            /// <summary>
            /// CardNumber (value id: [0x8018])
            /// </summary>
            public const int CardNumber = 0x8018;
            #endregion

            #region Pin
            /// <summary>
            /// Pin (value id: [0x801A])
            /// </summary>
            public const int Pin = 0x801A;
            #endregion

            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x801B])
            /// </summary>
            public const int OtherInformation = 0x801B;
            #endregion
 
            #region PhoneNumber
            /// <summary>
            /// PhoneNumber (value id: [0x8019])
            /// </summary>
            public const int PhoneNumber = 0x8019;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x801C])
            /// </summary>
            public const int Url = 0x801C;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x801D])
            /// </summary>
            public const int UserName = 0x801D;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x801E])
            /// </summary>
            public const int Password = 0x801E;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x801F])
            /// </summary>
            public const int Detail1 = 0x801F;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8020])
            /// </summary>
            public const int Detail2 = 0x8020;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8021])
            /// </summary>
            public const int Detail3 = 0x8021;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8022])
            /// </summary>
            public const int Detail4 = 0x8022;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8023])
            /// </summary>
            public const int Detail5 = 0x8023;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8024])
            /// </summary>
            public const int Detail6 = 0x8024;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8025])
            /// </summary>
            public const int Detail7 = 0x8025;
            #endregion

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8026])
            /// </summary>
            public const int Detail8 = 0x8026;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8027])
            /// </summary>
            public const int Detail9 = 0x8027;
            #endregion
 
            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8028])
            /// </summary>
            public const int Detail10 = 0x8028;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Provider, AccessNumber, CardNumber, Pin, OtherInformation, 
                PhoneNumber, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Url, UserName, Password, Detail1, Detail2, Detail3, Detail4, 
                Detail5, Detail6, Detail7, Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The six string ids and thirteen blob ids cover all 19 constants, each exactly once.
            /// </summary>
            CallingCard() { }
        }

        /// <summary>
        /// The string and blob ids of this type interleave instead of forming two blocks. Strings
        /// are 0x8016, 0x8017, 0x801A–0x801C, 0x801E and 0x8022. Blobs are Sim 0x8018, Imei 0x8019,
        /// Url 0x801D, Carrier 0x801F, UserName 0x8020, SitePassword 0x8021 and the Details from
        /// 0x8023. The kind of an id can only be read from the two arrays, never from where it
        /// falls in the range. Password (0x801B, string) and SitePassword (0x8021, blob) are
        /// separate fields with different value types. The span 0x8016–0x802C is fully used by 23
        /// fields. The CA1704 suppressions keep the abbreviations Sim and Imei as public member
        /// names.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class CellPhone
        {
            #region Manufacturer
            /// <summary>
            /// Manufacturer (value id: [0x8016])
            /// </summary>
            public const int Manufacturer = 0x8016;
            #endregion

            #region ModelNumber
            /// <summary>
            /// ModelNumber (value id: [0x8017])
            /// </summary>
            public const int ModelNumber = 0x8017;
            #endregion

            #region Telephone
            /// <summary>
            /// Telephone (value id: [0x801E])
            /// </summary>
            public const int Telephone = 0x801E;
            #endregion

            #region Pin
            /// <summary>
            /// Pin (value id: [0x801A])
            /// </summary>
            public const int Pin = 0x801A;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x801B])
            /// </summary>
            public const int Password = 0x801B;
            #endregion
 
            #region Security
            /// <summary>
            /// Security (value id: [0x801C])
            /// </summary>
            public const int Security = 0x801C;
            #endregion

            #region HelpNumber
            /// <summary>
            /// HelpNumber (value id: [0x8022])
            /// </summary>
            public const int HelpNumber = 0x8022;
            #endregion

            #region Sim
            /// <summary>
            /// Sim (value id: [0x8018])
            /// </summary>
            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Sim")]
            public const int Sim = 0x8018;
            #endregion

            #region Imei
            /// <summary>
            /// Imei (value id: [0x8019])
            /// </summary>
            [SuppressMessage("Microsoft.Naming", "CA1704:IdentifiersShouldBeSpelledCorrectly", MessageId = "Imei")]
            public const int Imei = 0x8019;
            #endregion

            #region Carrier
            /// <summary>
            /// Carrier (value id: [0x801F])
            /// </summary>
            public const int Carrier = 0x801F;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x801D])
            /// </summary>
            public const int Url = 0x801D;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x8020])
            /// </summary>
            public const int UserName = 0x8020;
            #endregion

            #region SitePassword
            /// <summary>
            /// SitePassword (value id: [0x8021])
            /// </summary>
            public const int SitePassword = 0x8021;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x8023])
            /// </summary>
            public const int Detail1 = 0x8023;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8024])
            /// </summary>
            public const int Detail2 = 0x8024;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8025])
            /// </summary>
            public const int Detail3 = 0x8025;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8026])
            /// </summary>
            public const int Detail4 = 0x8026;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8027])
            /// </summary>
            public const int Detail5 = 0x8027;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8028])
            /// </summary>
            public const int Detail6 = 0x8028;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8029])
            /// </summary>
            public const int Detail7 = 0x8029;
            #endregion

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x802A])
            /// </summary>
            public const int Detail8 = 0x802A;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x802B])
            /// </summary>
            public const int Detail9 = 0x802B;
            #endregion
 
            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x802C])
            /// </summary>
            public const int Detail10 = 0x802C;
            #endregion
 
            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Manufacturer, ModelNumber, Telephone, Pin, Password, Security, 
                HelpNumber, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Sim, Imei, Carrier, Url, UserName, SitePassword, Detail1, 
                Detail2, Detail3, Detail4, Detail5, Detail6, Detail7, Detail8, 
                Detail9, Detail10, 
            };

            /// <summary>
            /// The seven string ids and sixteen blob ids cover all 23 constants, each once. The
            /// string list keeps declaration order, so HelpNumber (0x8022) closes it while
            /// Telephone (0x801E) sits third.
            /// </summary>
            CellPhone() { }
        }

        /// <summary>
        /// There are 18 fields in 0x8016–0x8027 with no gaps, and the two kinds interleave. Pin at
        /// 0x8019 is a blob, sitting between the string ids 0x8018 and 0x801A. Url, UserName and
        /// Password (0x801A–0x801C) are strings in this type, while in most other types the fields
        /// with those names are blobs. Telephone 0x801D is a blob, and Detail1 starts at 0x801E.
        /// The value type of a field follows its record type, not its name.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Library 
        {
            #region Name
            /// <summary>
            /// Name (value id: [0x8016])
            /// </summary>
            public const int Name = 0x8016;
            #endregion

            #region CardNumber
            /// <summary>
            /// CardNumber (value id: [0x8017])
            /// </summary>
            public const int CardNumber = 0x8017;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x801A])
            /// </summary>
            public const int Url = 0x801A;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x801B])
            /// </summary>
            public const int UserName = 0x801B;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x801C])
            /// </summary>
            public const int Password = 0x801C;
            #endregion

            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x8018])
            /// </summary>
            public const int OtherInformation = 0x8018;
            #endregion

            #region Pin
            /// <summary>
            /// Pin (value id: [0x8019])
            /// </summary>
            public const int Pin = 0x8019;
            #endregion

            #region Telephone
            /// <summary>
            /// Telephone (value id: [0x801D])
            /// </summary>
            public const int Telephone = 0x801D;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x801E])
            /// </summary>
            public const int Detail1 = 0x801E;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x801F])
            /// </summary>
            public const int Detail2 = 0x801F;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8020])
            /// </summary>
            public const int Detail3 = 0x8020;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8021])
            /// </summary>
            public const int Detail4 = 0x8021;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8022])
            /// </summary>
            public const int Detail5 = 0x8022;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8023])
            /// </summary>
            public const int Detail6 = 0x8023;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8024])
            /// </summary>
            public const int Detail7 = 0x8024;
            #endregion

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8025])
            /// </summary>
            public const int Detail8 = 0x8025;
            #endregion

            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8026])
            /// </summary>
            public const int Detail9 = 0x8026;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8027])
            /// </summary>
            public const int Detail10 = 0x8027;
            #endregion
 
            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Name, CardNumber, Url, UserName, Password, OtherInformation, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Pin, Telephone, Detail1, Detail2, Detail3, Detail4, Detail5, 
                Detail6, Detail7, Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The six string ids and twelve blob ids cover all 18 constants once. OtherInformation
            /// (0x8018) is listed last among the strings although its id is the third lowest.
            /// </summary>
            Library() { }
        }

        /// <summary>
        /// The value field is named Password1 because C# does not let a member share the name of
        /// its enclosing type. In expressions inside this class, the simple name System binds to
        /// the constant, not to the namespace, so code added here that needs the namespace in an
        /// expression must write global::System. The 18 ids fill 0x8016–0x8027 without gaps.
        /// Strings are 0x8016–0x801A, and Url is one of them. Blobs begin at AccountType 0x801B,
        /// which is declared after Pin 0x801C.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Password
        {
            #region System
            /// <summary>
            /// System (value id: [0x8016])
            /// </summary>
            public const int System = 0x8016;
            #endregion

            #region Account
            /// <summary>
            /// Account (value id: [0x8017])
            /// </summary>
            public const int Account = 0x8017;
            #endregion

            #region Password1
            /// <summary>
            /// Password1 (value id: [0x8018])
            /// </summary>
            public const int Password1 = 0x8018;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x8019])
            /// </summary>
            public const int Url = 0x8019;
            #endregion

            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x801A])
            /// </summary>
            public const int OtherInformation = 0x801A;
            #endregion

            #region Pin
            /// <summary>
            /// Pin (value id: [0x801C])
            /// </summary>
            public const int Pin = 0x801C;
            #endregion
 
            #region AccountType
            /// <summary>
            /// AccountType (value id: [0x801B])
            /// </summary>
            public const int AccountType = 0x801B;
            #endregion

            #region Telephone
            /// <summary>
            /// Telephone (value id: [0x801D])
            /// </summary>
            public const int Telephone = 0x801D;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x801E])
            /// </summary>
            public const int Detail1 = 0x801E;
            #endregion
 
            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x801F])
            /// </summary>
            public const int Detail2 = 0x801F;
            #endregion
 
            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8020])
            /// </summary>
            public const int Detail3 = 0x8020;
            #endregion
 
            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8021])
            /// </summary>
            public const int Detail4 = 0x8021;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8022])
            /// </summary>
            public const int Detail5 = 0x8022;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8023])
            /// </summary>
            public const int Detail6 = 0x8023;
            #endregion
 
            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8024])
            /// </summary>
            public const int Detail7 = 0x8024;
            #endregion
 
            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8025])
            /// </summary>
            public const int Detail8 = 0x8025;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8026])
            /// </summary>
            public const int Detail9 = 0x8026;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8027])
            /// </summary>
            public const int Detail10 = 0x8027;
            #endregion
 
            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                System, Account, Password1, Url, OtherInformation, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Pin, AccountType, Telephone, Detail1, Detail2, Detail3, Detail4, 
                Detail5, Detail6, Detail7, Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The five string ids and thirteen blob ids cover all 18 constants once. Pin is listed
            /// before AccountType, in declaration order rather than numeric order.
            /// </summary>
            Password() { }
        }

        /// <summary>
        /// The 20 ids fill 0x8016–0x8029 with no gaps. Strings are 0x8016–0x801A, and ExpireDate
        /// (0x801A) is declared before OtherInformation (0x8019). Url, UserName, Password, Pin and
        /// Miles are blobs at 0x801B–0x801F in declaration order, and Detail1 starts at 0x8020.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class MembershipInfo 
        {
            #region Company
            /// <summary>
            /// Company (value id: [0x8016])
            /// </summary>
            public const int Company = 0x8016;
            #endregion

            #region IdNumber
            /// <summary>
            /// IdNumber (value id: [0x8017])
            /// </summary>
            public const int IdNumber = 0x8017;
            #endregion

            #region PhoneNumber
            /// <summary>
            /// PhoneNumber (value id: [0x8018])
            /// </summary>
            public const int PhoneNumber = 0x8018;
            #endregion

            #region ExpireDate
            /// <summary>
            /// ExpireDate (value id: [0x801A])
            /// </summary>
            public const int ExpireDate = 0x801A;
            #endregion

            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x8019])
            /// </summary>
            public const int OtherInformation = 0x8019;
            #endregion
 
            #region Url
            /// <summary>
            /// Url (value id: [0x801B])
            /// </summary>
            public const int Url = 0x801B;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x801C])
            /// </summary>
            public const int UserName = 0x801C;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x801D])
            /// </summary>
            public const int Password = 0x801D;
            #endregion

            #region Pin
            /// <summary>
            /// Pin (value id: [0x801E])
            /// </summary>
            public const int Pin = 0x801E;
            #endregion

            #region Miles
            /// <summary>
            /// Miles (value id: [0x801F])
            /// </summary>
            public const int Miles = 0x801F;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x8020])
            /// </summary>
            public const int Detail1 = 0x8020;
            #endregion
 
            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8021])
            /// </summary>
            public const int Detail2 = 0x8021;
            #endregion
 
            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8022])
            /// </summary>
            public const int Detail3 = 0x8022;
            #endregion
 
            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8023])
            /// </summary>
            public const int Detail4 = 0x8023;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8024])
            /// </summary>
            public const int Detail5 = 0x8024;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8025])
            /// </summary>
            public const int Detail6 = 0x8025;
            #endregion
 
            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8026])
            /// </summary>
            public const int Detail7 = 0x8026;
            #endregion
 
            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8027])
            /// </summary>
            public const int Detail8 = 0x8027;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8028])
            /// </summary>
            public const int Detail9 = 0x8028;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8029])
            /// </summary>
            public const int Detail10 = 0x8029;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Company, IdNumber, PhoneNumber, ExpireDate, OtherInformation, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Url, UserName, Password, Pin, Miles, Detail1, Detail2, Detail3, 
                Detail4, Detail5, Detail6, Detail7, Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The five string ids and fifteen blob ids cover all 20 constants, each once.
            /// </summary>
            MembershipInfo() { }
        }

        /// <summary>
        /// This type has the widest span in this file, 0x8016–0x8037, which holds 34 values but
        /// only 33 fields, because no field here takes 0x8020. Strings are exactly 0x8016–0x801F,
        /// from RightPower to OtherInformation. Blobs start at LensType 0x8021. Url, UserName and
        /// Password are declared before LensType but numbered after Cost, at 0x8025–0x8027. The
        /// Add, Base and Prism fields follow at 0x8028–0x802D, and Detail1–Detail10 at
        /// 0x802E–0x8037. RightBaseCurve (0x8017, string) and RightBase (0x8029, blob) are separate
        /// fields.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class LensPrescription
        {
            #region RightPower
            /// <summary>
            /// RightPower (value id: [0x8016])
            /// </summary>
            public const int RightPower = 0x8016;
            #endregion

            #region RightBaseCurve
            /// <summary>
            /// RightBaseCurve (value id: [0x8017])
            /// </summary>
            public const int RightBaseCurve = 0x8017;
            #endregion

            #region RightDiameter
            /// <summary>
            /// RightDiameter (value id: [0x8018])
            /// </summary>
            public const int RightDiameter = 0x8018;
            #endregion

            #region LeftPower
            /// <summary>
            /// LeftPower (value id: [0x8019])
            /// </summary>
            public const int LeftPower = 0x8019;
            #endregion

            #region LeftBaseCurve
            /// <summary>
            /// LeftBaseCurve (value id: [0x801A])
            /// </summary>
            public const int LeftBaseCurve = 0x801A;
            #endregion

            #region LeftDiameter
            /// <summary>
            /// LeftDiameter (value id: [0x801B])
            /// </summary>
            public const int LeftDiameter = 0x801B;
            #endregion

            #region PupilDistance
            /// <summary>
            /// PupilDistance (value id: [0x801C])
            /// </summary>
            public const int PupilDistance = 0x801C;
            #endregion

            #region DoctorName
            /// <summary>
            /// DoctorName (value id: [0x801D])
            /// </summary>
            public const int DoctorName = 0x801D;
            #endregion

            #region DoctorPhone
            /// <summary>
            /// DoctorPhone (value id: [0x801E])
            /// </summary>
            public const int DoctorPhone = 0x801E;
            #endregion

            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x801F])
            /// </summary>
            public const int OtherInformation = 0x801F;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x8025])
            /// </summary>
            public const int Url = 0x8025;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x8026])
            /// </summary>
            public const int UserName = 0x8026;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x8027])
            /// </summary>
            public const int Password = 0x8027;
            #endregion

            #region LensType
            /// <summary>
            /// LensType (value id: [0x8021])
            /// </summary>
            public const int LensType = 0x8021;
            #endregion

            #region FrameType
            /// <summary>
            /// FrameType (value id: [0x8022])
            /// </summary>
            public const int FrameType = 0x8022;
            #endregion

            #region Store
            /// <summary>
            /// Store (value id: [0x8023])
            /// </summary>
            public const int Store = 0x8023;
            #endregion

            #region Cost
            /// <summary>
            /// Cost (value id: [0x8024])
            /// </summary>
            public const int Cost = 0x8024;
            #endregion

            #region RightAdd
            /// <summary>
            /// RightAdd (value id: [0x8028])
            /// </summary>
            public const int RightAdd = 0x8028;
            #endregion
 
            #region RightBase
            /// <summary>
            /// RightBase (value id: [0x8029])
            /// </summary>
            public const int RightBase = 0x8029;
            #endregion

            #region RightPrism
            /// <summary>
            /// RightPrism (value id: [0x802A])
            /// </summary>
            public const int RightPrism = 0x802A;
            #endregion

            #region LeftAdd
            /// <summary>
            /// LeftAdd (value id: [0x802B])
            /// </summary>
            public const int LeftAdd = 0x802B;
            #endregion

            #region LeftBase
            /// <summary>
            /// LeftBase (value id: [0x802C])
            /// </summary>
            public const int LeftBase = 0x802C;
            #endregion

            #region LeftPrism
            /// <summary>
            /// LeftPrism (value id: [0x802D])
            /// </summary>
            public const int LeftPrism = 0x802D;
            #endregion
 
            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x802E])
            /// </summary>
            public const int Detail1 = 0x802E;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x802F])
            /// </summary>
            public const int Detail2 = 0x802F;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8030])
            /// </summary>
            public const int Detail3 = 0x8030;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8031])
            /// </summary>
            public const int Detail4 = 0x8031;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8032])
            /// </summary>
            public const int Detail5 = 0x8032;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8033])
            /// </summary>
            public const int Detail6 = 0x8033;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8034])
            /// </summary>
            public const int Detail7 = 0x8034;
            #endregion  

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8035])
            /// </summary>
            public const int Detail8 = 0x8035;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8036])
            /// </summary>
            public const int Detail9 = 0x8036;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8037])
            /// </summary>
            public const int Detail10 = 0x8037;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                RightPower, RightBaseCurve, RightDiameter, LeftPower, LeftBaseCurve, 
                LeftDiameter, PupilDistance, DoctorName, DoctorPhone, OtherInformation, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Url, UserName, Password, LensType, FrameType, Store, Cost, RightAdd, 
                RightBase, RightPrism, LeftAdd, LeftBase, LeftPrism, Detail1, 
                Detail2, Detail3, Detail4, Detail5, Detail6, Detail7, Detail8, 
                Detail9, Detail10, 
            };

            /// <summary>
            /// The ten string ids and twenty-three blob ids cover all 33 constants once.
            /// </summary>
            LensPrescription() { }
        }

        /// <summary>
        /// Every field this type shares with LensPrescription carries the same number there, so a
        /// shared field keeps its id between the two types. 0x8020 has no field in either type.
        /// Here 0x801C (PupilDistance in LensPrescription) and 0x8022 (FrameType there) also have
        /// no field, leaving 31 fields across 0x8016–0x8037. Strings are 0x8016–0x801B and
        /// 0x801D–0x801F. Blobs are LensType 0x8021, Store 0x8023, Cost 0x8024, Url, UserName and
        /// Password at 0x8025–0x8027, the Add, Base and Prism fields at 0x8028–0x802D, and
        /// Detail1–Detail10 at 0x802E–0x8037.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class ContactLensPrescription
        {
            #region RightPower
            /// <summary>
            /// RightPower (value id: [0x8016])
            /// </summary>
            public const int RightPower = 0x8016;
            #endregion

            #region RightBaseCurve
            /// <summary>
            /// RightBaseCurve (value id: [0x8017])
            /// </summary>
            public const int RightBaseCurve = 0x8017;
            #endregion

            #region RightDiameter
            /// <summary>
            /// RightDiameter (value id: [0x8018])
            /// </summary>
            public const int RightDiameter = 0x8018;
            #endregion

            #region LeftPower
            /// <summary>
            /// LeftPower (value id: [0x8019])
            /// </summary>
            public const int LeftPower = 0x8019;
            #endregion

            #region LeftBaseCurve
            /// <summary>
            /// LeftBaseCurve (value id: [0x801A])
            /// </summary>
            public const int LeftBaseCurve = 0x801A;
            #endregion

            #region LeftDiameter
            /// <summary>
            /// LeftDiameter (value id: [0x801B])
            /// </summary>
            public const int LeftDiameter = 0x801B;
            #endregion
 
            #region DoctorName
            /// <summary>
            /// DoctorName (value id: [0x801D])
            /// </summary>
            public const int DoctorName = 0x801D;
            #endregion

            #region DoctorPhone
            /// <summary>
            /// DoctorPhone (value id: [0x801E])
            /// </summary>
            public const int DoctorPhone = 0x801E;
            #endregion

            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x801F])
            /// </summary>
            public const int OtherInformation = 0x801F;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x8025])
            /// </summary>
            public const int Url = 0x8025;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x8026])
            /// </summary>
            public const int UserName = 0x8026;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x8027])
            /// </summary>
            public const int Password = 0x8027;
            #endregion

            #region LensType
            /// <summary>
            /// LensType (value id: [0x8021])
            /// </summary>
            public const int LensType = 0x8021;
            #endregion
 
            #region Store
            /// <summary>
            /// Store (value id: [0x8023])
            /// </summary>
            public const int Store = 0x8023;
            #endregion

            #region Cost
            /// <summary>
            /// Cost (value id: [0x8024])
            /// </summary>
            public const int Cost = 0x8024;
            #endregion

            #region RightAdd
            /// <summary>
            /// RightAdd (value id: [0x8028])
            /// </summary>
            public const int RightAdd = 0x8028;
            #endregion

            #region RightBase
            /// <summary>
            /// RightBase (value id: [0x8029])
            /// </summary>
            public const int RightBase = 0x8029;
            #endregion

            #region RightPrism
            /// <summary>
            /// RightPrism (value id: [0x802A])
            /// </summary>
            public const int RightPrism = 0x802A;
            #endregion

            #region LeftAdd
            /// <summary>
            /// LeftAdd (value id: [0x802B])
            /// </summary>
            public const int LeftAdd = 0x802B;
            #endregion
 
            #region LeftBase
            /// <summary>
            /// LeftBase (value id: [0x802C])
            /// </summary>
            public const int LeftBase = 0x802C;
            #endregion

            #region LeftPrism
            /// <summary>
            /// LeftPrism (value id: [0x802D])
            /// </summary>
            public const int LeftPrism = 0x802D;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x802E])
            /// </summary>
            public const int Detail1 = 0x802E;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x802F])
            /// </summary>
            public const int Detail2 = 0x802F;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8030])
            /// </summary>
            public const int Detail3 = 0x8030;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8031])
            /// </summary>
            public const int Detail4 = 0x8031;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8032])
            /// </summary>
            public const int Detail5 = 0x8032;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8033])
            /// </summary>
            public const int Detail6 = 0x8033;
            #endregion
 
            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8034])
            /// </summary>
            public const int Detail7 = 0x8034;
            #endregion

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8035])
            /// </summary>
            public const int Detail8 = 0x8035;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8036])
            /// </summary>
            public const int Detail9 = 0x8036;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8037])
            /// </summary>
            public const int Detail10 = 0x8037;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                RightPower, RightBaseCurve, RightDiameter, LeftPower, LeftBaseCurve, 
                LeftDiameter, DoctorName, DoctorPhone, OtherInformation 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Url, UserName, Password, LensType, Store, Cost, RightAdd, RightBase, 
                RightPrism, LeftAdd, LeftBase, LeftPrism, Detail1, Detail2, Detail3, 
                Detail4, Detail5, Detail6, Detail7, Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The nine string ids and twenty-two blob ids cover all 31 constants once. The string
            /// initializer ends without a trailing comma; C# accepts either form.
            /// </summary>
            ContactLensPrescription() { }
        }
        
        /// <summary>
        /// The 18 ids fill 0x8016–0x8027 without gaps. Strings are 0x8016–0x801C. OtherInformation
        /// (0x8019) is declared after Email but numbered between Phone1 (0x8018) and Phone2
        /// (0x801A). Url 0x801D is the only blob apart from Detail1–Detail10 (0x801E–0x8027). In
        /// expressions inside Contact, Email means this class's constant, not the nested class
        /// Fields.Email.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Contact
        {
            #region Name
            /// <summary>
            /// Name (value id: [0x8016])
            /// </summary>
            public const int Name = 0x8016;
            #endregion

            #region Company
            /// <summary>
            /// Company (value id: [0x8017])
            /// </summary>
            public const int Company = 0x8017;
            #endregion

            #region Phone1
            /// <summary>
            /// Phone1 (value id: [0x8018])
            /// </summary>
            public const int Phone1 = 0x8018;
            #endregion

            #region Phone2
            /// <summary>
            /// Phone2 (value id: [0x801A])
            /// </summary>
            public const int Phone2 = 0x801A;
            #endregion

            #region Phone3
            /// <summary>
            /// Phone3 (value id: [0x801B])
            /// </summary>
            public const int Phone3 = 0x801B;
            #endregion

            #region Email
            /// <summary>
            /// Email (value id: [0x801C])
            /// </summary>
            public const int Email = 0x801C;
            #endregion
 
            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x8019])
            /// </summary>
            public const int OtherInformation = 0x8019;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x801D])
            /// </summary>
            public const int Url = 0x801D;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x801E])
            /// </summary>
            public const int Detail1 = 0x801E;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x801F])
            /// </summary>
            public const int Detail2 = 0x801F;
            #endregion
 
            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8020])
            /// </summary>
            public const int Detail3 = 0x8020;
            #endregion
 
            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8021])
            /// </summary>
            public const int Detail4 = 0x8021;
            #endregion
 
            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8022])
            /// </summary>
            public const int Detail5 = 0x8022;
            #endregion
 
            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8023])
            /// </summary>
            public const int Detail6 = 0x8023;
            #endregion
 
            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8024])
            /// </summary>
            public const int Detail7 = 0x8024;
            #endregion

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8025])
            /// </summary>
            public const int Detail8 = 0x8025;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8026])
            /// </summary>
            public const int Detail9 = 0x8026;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8027])
            /// </summary>
            public const int Detail10 = 0x8027;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Name, Company, Phone1, Phone2, Phone3, Email, 
                OtherInformation, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Url, Detail1, Detail2, Detail3, Detail4, Detail5, Detail6, Detail7, 
                Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The seven string ids and eleven blob ids cover all 18 constants, each once.
            /// </summary>
            Contact() { }
        }

        /// <summary>
        /// The 23 ids fill 0x8016–0x802C with no gaps. Twelve strings run 0x8016–0x8021, which
        /// makes Telephone (0x8022) the first blob. Sex (0x801D), GivenNames (0x801A), BirthDate
        /// (0x801C) and Nationality (0x801B) are declared out of numeric order. In expressions
        /// inside this class, Type means the constant and hides System.Type.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Passport
        {
            #region Type
            /// <summary>
            /// Type (value id: [0x8016])
            /// </summary>
            public const int Type = 0x8016;
            #endregion

            #region Code
            /// <summary>
            /// Code (value id: [0x8017])
            /// </summary>
            public const int Code = 0x8017;
            #endregion

            #region PassportNumber
            /// <summary>
            /// PassportNumber (value id: [0x8018])
            /// </summary>
            public const int PassportNumber = 0x8018;
            #endregion

            #region Surname
            /// <summary>
            /// Surname (value id: [0x8019])
            /// </summary>
            public const int Surname = 0x8019;
            #endregion

            #region Sex
            /// <summary>
            /// Sex (value id: [0x801D])
            /// </summary>
            public const int Sex = 0x801D;
            #endregion

            #region GivenNames
            /// <summary>
            /// GivenNames (value id: [0x801A])
            /// </summary>
            public const int GivenNames = 0x801A;
            #endregion

            #region BirthDate
            /// <summary>
            /// BirthDate (value id: [0x801C])
            /// </summary>
            public const int BirthDate = 0x801C;
            #endregion

            #region Birthplace
            /// <summary>
            /// Birthplace (value id: [0x801E])
            /// </summary>
            public const int Birthplace = 0x801E;
            #endregion

            #region Nationality
            /// <summary>
            /// Nationality (value id: [0x801B])
            /// </summary>
            public const int Nationality = 0x801B;
            #endregion

            #region IssueDate
            /// <summary>
            /// IssueDate (value id: [0x801F])
            /// </summary>
            public const int IssueDate = 0x801F;
            #endregion

            #region ExpireDate
            /// <summary>
            /// ExpireDate (value id: [0x8020])
            /// </summary>
            public const int ExpireDate = 0x8020;
            #endregion

            #region Authority
            /// <summary>
            /// Authority (value id: [0x8021])
            /// </summary>
            public const int Authority = 0x8021;
            #endregion

            #region Telephone
            /// <summary>
            /// Telephone (value id: [0x8022])
            /// </summary>
            public const int Telephone = 0x8022;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x8023])
            /// </summary>
            public const int Detail1 = 0x8023;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8024])
            /// </summary>
            public const int Detail2 = 0x8024;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8025])
            /// </summary>
            public const int Detail3 = 0x8025;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8026])
            /// </summary>
            public const int Detail4 = 0x8026;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8027])
            /// </summary>
            public const int Detail5 = 0x8027;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8028])
            /// </summary>
            public const int Detail6 = 0x8028;
            #endregion
 
            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8029])
            /// </summary>
            public const int Detail7 = 0x8029;
            #endregion
 
            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x802A])
            /// </summary>
            public const int Detail8 = 0x802A;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x802B])
            /// </summary>
            public const int Detail9 = 0x802B;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x802C])
            /// </summary>
            public const int Detail10 = 0x802C;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Type, Code, PassportNumber, Surname, Sex, GivenNames, 
                BirthDate, Birthplace, Nationality, IssueDate, ExpireDate, 
                Authority, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Telephone, Detail1, Detail2, Detail3, Detail4, Detail5, Detail6, 
                Detail7, Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The twelve string ids and eleven blob ids cover all 23 constants once.
            /// </summary>
            Passport() { }
        }
        
        /// <summary>
        /// The 26 ids fill 0x8016–0x802F with no gaps, and the eleven strings run 0x8016–0x8020.
        /// LicenseExpire (0x801B) is declared before VehicleNumber (0x801A). The three expiry
        /// fields do not share a value type: LicenseExpire and InsuranceExpires are strings, while
        /// InspectionExpires (0x8024) is a blob. Url, UserName and Password take 0x8021–0x8023
        /// although they are declared after InspectionExpires and Telephone (0x8024, 0x8025).
        /// Detail1 starts at 0x8026.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Car 
        {
            #region Year
            /// <summary>
            /// Year (value id: [0x8016])
            /// </summary>
            public const int Year = 0x8016;
            #endregion

            #region Make
            /// <summary>
            /// Make (value id: [0x8017])
            /// </summary>
            public const int Make = 0x8017;
            #endregion

            #region Model
            /// <summary>
            /// Model (value id: [0x8018])
            /// </summary>
            public const int Model = 0x8018;
            #endregion

            #region License
            /// <summary>
            /// License (value id: [0x8019])
            /// </summary>
            public const int License = 0x8019;
            #endregion

            #region LicenseExpire
            /// <summary>
            /// LicenseExpire (value id: [0x801B])
            /// </summary>
            public const int LicenseExpire = 0x801B;
            #endregion

            #region VehicleNumber
            /// <summary>
            /// VehicleNumber (value id: [0x801A])
            /// </summary>
            public const int VehicleNumber = 0x801A;
            #endregion

            #region Cylinders
            /// <summary>
            /// Cylinders (value id: [0x801C])
            /// </summary>
            public const int Cylinders = 0x801C;
            #endregion

            #region InsuranceCompany
            /// <summary>
            /// InsuranceCompany (value id: [0x801D])
            /// </summary>
            public const int InsuranceCompany = 0x801D;
            #endregion

            #region PolicyNumber
            /// <summary>
            /// PolicyNumber (value id: [0x801E])
            /// </summary>
            public const int PolicyNumber = 0x801E;
            #endregion

            #region InsurancePhone
            /// <summary>
            /// InsurancePhone (value id: [0x801F])
            /// </summary>
            public const int InsurancePhone = 0x801F;
            #endregion

            #region InsuranceExpires
            /// <summary>
            /// InsuranceExpires (value id: [0x8020])
            /// </summary>
            public const int InsuranceExpires = 0x8020;
            #endregion

            #region InspectionExpires
            /// <summary>
            /// InspectionExpires (value id: [0x8024])
            /// </summary>
            public const int InspectionExpires = 0x8024;
            #endregion

            #region Telephone
            /// <summary>
            /// Telephone (value id: [0x8025])
            /// </summary>
            public const int Telephone = 0x8025;
            #endregion
 
            #region Url
            /// <summary>
            /// Url (value id: [0x8021])
            /// </summary>
            public const int Url = 0x8021;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x8022])
            /// </summary>
            public const int UserName = 0x8022;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x8023])
            /// </summary>
            public const int Password = 0x8023;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x8026])
            /// </summary>
            public const int Detail1 = 0x8026;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8027])
            /// </summary>
            public const int Detail2 = 0x8027;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8028])
            /// </summary>
            public const int Detail3 = 0x8028;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8029])
            /// </summary>
            public const int Detail4 = 0x8029;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x802A])
            /// </summary>
            public const int Detail5 = 0x802A;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x802B])
            /// </summary>
            public const int Detail6 = 0x802B;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x802C])
            /// </summary>
            public const int Detail7 = 0x802C;
            #endregion
 
            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x802D])
            /// </summary>
            public const int Detail8 = 0x802D;
            #endregion

            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x802E])
            /// </summary>
            public const int Detail9 = 0x802E;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x802F])
            /// </summary>
            public const int Detail10 = 0x802F;
            #endregion
 
            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Year, Make, Model, License, LicenseExpire, VehicleNumber, 
                Cylinders, InsuranceCompany, PolicyNumber, InsurancePhone, 
                InsuranceExpires, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                InspectionExpires, Telephone, Url, UserName, Password, Detail1, 
                Detail2, Detail3, Detail4, Detail5, Detail6, Detail7, Detail8, 
                Detail9, Detail10, 
            };

            /// <summary>
            /// The eleven string ids and fifteen blob ids cover all 26 constants once. The blob
            /// list opens with InspectionExpires and Telephone, so it is not sorted by id.
            /// </summary>
            Car() { }
        }
        
        /// <summary>
        /// The string ids here do not form one block. Title is declared first but holds 0x801F,
        /// above the blob ids Url, UserName and Password (0x801C–0x801E). Sponsor is declared sixth
        /// and holds the lowest id, 0x8016. The 20 fields fill 0x8016–0x8029 with no gaps, and
        /// Detail1–Detail10 run 0x8020–0x8029. Because a string id sits above blob ids, a rule such
        /// as "everything below the first blob is a string" gives the wrong answer for Title.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Health 
        {
            #region Title
            /// <summary>
            /// Title (value id: [0x801F])
            /// </summary>
            public const int Title = 0x801F;
            #endregion

            #region IdNumber
            /// <summary>
            /// IdNumber (value id: [0x8017])
            /// </summary>
            public const int IdNumber = 0x8017;
            #endregion

            #region Group
            /// <summary>
            /// Group (value id: [0x8018])
            /// </summary>
            public const int Group = 0x8018;
            #endregion

            #region Plan
            /// <summary>
            /// Plan (value id: [0x8019])
            /// </summary>
            public const int Plan = 0x8019;
            #endregion

            #region Telephone
            /// <summary>
            /// Telephone (value id: [0x801A])
            /// </summary>
            public const int Telephone = 0x801A;
            #endregion

            #region Sponsor
            /// <summary>
            /// Sponsor (value id: [0x8016])
            /// </summary>
            public const int Sponsor = 0x8016;
            #endregion

            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x801B])
            /// </summary>
            public const int OtherInformation = 0x801B;
            #endregion
 
            #region Url
            /// <summary>
            /// Url (value id: [0x801C])
            /// </summary>
            public const int Url = 0x801C;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x801D])
            /// </summary>
            public const int UserName = 0x801D;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x801E])
            /// </summary>
            public const int Password = 0x801E;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x8020])
            /// </summary>
            public const int Detail1 = 0x8020;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8021])
            /// </summary>
            public const int Detail2 = 0x8021;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8022])
            /// </summary>
            public const int Detail3 = 0x8022;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8023])
            /// </summary>
            public const int Detail4 = 0x8023;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8024])
            /// </summary>
            public const int Detail5 = 0x8024;
            #endregion
 
            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8025])
            /// </summary>
            public const int Detail6 = 0x8025;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8026])
            /// </summary>
            public const int Detail7 = 0x8026;
            #endregion
 
            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8027])
            /// </summary>
            public const int Detail8 = 0x8027;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8028])
            /// </summary>
            public const int Detail9 = 0x8028;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8029])
            /// </summary>
            public const int Detail10 = 0x8029;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Title, IdNumber, Group, Plan, Telephone, Sponsor, 
                OtherInformation, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Url, UserName, Password, Detail1, Detail2, Detail3, Detail4, 
                Detail5, Detail6, Detail7, Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The seven string ids and thirteen blob ids cover all 20 constants once. Title is
            /// listed first among the strings despite having the highest string id.
            /// </summary>
            Health() { }
        }
        
        /// <summary>
        /// The 17 ids fill 0x8016–0x8026 with no gaps. Only three fields are strings: Number
        /// 0x8016, Name 0x8017 and Type 0x8018, declared in the order Type, Number, Name. Password
        /// (0x801A) and Telephone (0x801B) are numbered below UserName (0x801C), although UserName
        /// is declared first. In expressions here, Type hides System.Type.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class SocialSecurity 
        {
            #region Type
            /// <summary>
            /// Type (value id: [0x8018])
            /// </summary>
            public const int Type = 0x8018;
            #endregion

            #region Number
            /// <summary>
            /// Number (value id: [0x8016])
            /// </summary>
            public const int Number = 0x8016;
            #endregion

            #region Name
            /// <summary>
            /// Name (value id: [0x8017])
            /// </summary>
            public const int Name = 0x8017;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x8019])
            /// </summary>
            public const int Url = 0x8019;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x801C])
            /// </summary>
            public const int UserName = 0x801C;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x801A])
            /// </summary>
            public const int Password = 0x801A;
            #endregion

            #region Telephone
            /// <summary>
            /// Telephone (value id: [0x801B])
            /// </summary>
            public const int Telephone = 0x801B;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x801D])
            /// </summary>
            public const int Detail1 = 0x801D;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x801E])
            /// </summary>
            public const int Detail2 = 0x801E;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x801F])
            /// </summary>
            public const int Detail3 = 0x801F;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8020])
            /// </summary>
            public const int Detail4 = 0x8020;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8021])
            /// </summary>
            public const int Detail5 = 0x8021;
            #endregion
 
            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8022])
            /// </summary>
            public const int Detail6 = 0x8022;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8023])
            /// </summary>
            public const int Detail7 = 0x8023;
            #endregion

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8024])
            /// </summary>
            public const int Detail8 = 0x8024;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8025])
            /// </summary>
            public const int Detail9 = 0x8025;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8026])
            /// </summary>
            public const int Detail10 = 0x8026;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Type, Number, Name, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Url, UserName, Password, Telephone, Detail1, Detail2, Detail3, 
                Detail4, Detail5, Detail6, Detail7, Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The three string ids and fourteen blob ids cover all 17 constants once.
            /// </summary>
            SocialSecurity() { }
        }
        
        /// <summary>
        /// The 19 ids fill 0x8016–0x8028 with no gaps. Strings are 0x8016–0x801A. Blobs start with
        /// State at 0x801B, which is declared after Url (0x801C). The constant Class differs from
        /// the keyword class only by case, and C# treats the two as distinct.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class DriversLicense 
        {
            #region Number
            /// <summary>
            /// Number (value id: [0x8016])
            /// </summary>
            public const int Number = 0x8016;
            #endregion

            #region City
            /// <summary>
            /// City (value id: [0x8017])
            /// </summary>
            public const int City = 0x8017;
            #endregion

            #region Issued
            /// <summary>
            /// Issued (value id: [0x8018])
            /// </summary>
            public const int Issued = 0x8018;
            #endregion

            #region Expires
            /// <summary>
            /// Expires (value id: [0x8019])
            /// </summary>
            public const int Expires = 0x8019;
            #endregion

            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x801A])
            /// </summary>
            public const int OtherInformation = 0x801A;
            #endregion
 
            #region Url
            /// <summary>
            /// Url (value id: [0x801C])
            /// </summary>
            public const int Url = 0x801C;
            #endregion

            #region State
            /// <summary>
            /// State (value id: [0x801B])
            /// </summary>
            public const int State = 0x801B;
            #endregion

            #region Class
            /// <summary>
            /// Class (value id: [0x801D])
            /// </summary>
            public const int Class = 0x801D;
            #endregion

            #region Telephone
            /// <summary>
            /// Telephone (value id: [0x801E])
            /// </summary>
            public const int Telephone = 0x801E;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x801F])
            /// </summary>
            public const int Detail1 = 0x801F;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8020])
            /// </summary>
            public const int Detail2 = 0x8020;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8021])
            /// </summary>
            public const int Detail3 = 0x8021;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8022])
            /// </summary>
            public const int Detail4 = 0x8022;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8023])
            /// </summary>
            public const int Detail5 = 0x8023;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8024])
            /// </summary>
            public const int Detail6 = 0x8024;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8025])
            /// </summary>
            public const int Detail7 = 0x8025;
            #endregion

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8026])
            /// </summary>
            public const int Detail8 = 0x8026;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8027])
            /// </summary>
            public const int Detail9 = 0x8027;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8028])
            /// </summary>
            public const int Detail10 = 0x8028;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Number, City, Issued, Expires, OtherInformation, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Url, State, Class, Telephone, Detail1, Detail2, Detail3, Detail4, 
                Detail5, Detail6, Detail7, Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The five string ids and fourteen blob ids cover all 19 constants once.
            /// </summary>
            DriversLicense() { }
        }
        
        /// <summary>
        /// The 21 ids fill 0x8016–0x802A with no gaps. The nine strings run 0x8016–0x801E, and
        /// IssueDate (0x801B) is declared before Location (0x801A). Apart from Detail1–Detail10
        /// (0x8021–0x802A), the only blobs are Url 0x801F and Telephone 0x8020.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Voter 
        {
            #region VoterName
            /// <summary>
            /// VoterName (value id: [0x8016])
            /// </summary>
            public const int VoterName = 0x8016;
            #endregion

            #region VoterNumber
            /// <summary>
            /// VoterNumber (value id: [0x8017])
            /// </summary>
            public const int VoterNumber = 0x8017;
            #endregion

            #region Ward
            /// <summary>
            /// Ward (value id: [0x8018])
            /// </summary>
            public const int Ward = 0x8018;
            #endregion

            #region Precinct
            /// <summary>
            /// Precinct (value id: [0x8019])
            /// </summary>
            public const int Precinct = 0x8019;
            #endregion
 
            #region IssueDate
            /// <summary>
            /// IssueDate (value id: [0x801B])
            /// </summary>
            public const int IssueDate = 0x801B;
            #endregion
 
            #region Location
            /// <summary>
            /// Location (value id: [0x801A])
            /// </summary>
            public const int Location = 0x801A;
            #endregion

            #region CongressionalDistrict
            /// <summary>
            /// CongressionalDistrict (value id: [0x801C])
            /// </summary>
            public const int CongressionalDistrict = 0x801C;
            #endregion

            #region SenateDistrict
            /// <summary>
            /// SenateDistrict (value id: [0x801D])
            /// </summary>
            public const int SenateDistrict = 0x801D;
            #endregion

            #region RepresentativeDistrict
            /// <summary>
            /// RepresentativeDistrict (value id: [0x801E])
            /// </summary>
            public const int RepresentativeDistrict = 0x801E;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x801F])
            /// </summary>
            public const int Url = 0x801F;
            #endregion

            #region Telephone
            /// <summary>
            /// Telephone (value id: [0x8020])
            /// </summary>
            public const int Telephone = 0x8020;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x8021])
            /// </summary>
            public const int Detail1 = 0x8021;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8022])
            /// </summary>
            public const int Detail2 = 0x8022;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8023])
            /// </summary>
            public const int Detail3 = 0x8023;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8024])
            /// </summary>
            public const int Detail4 = 0x8024;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8025])
            /// </summary>
            public const int Detail5 = 0x8025;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8026])
            /// </summary>
            public const int Detail6 = 0x8026;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8027])
            /// </summary>
            public const int Detail7 = 0x8027;
            #endregion

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8028])
            /// </summary>
            public const int Detail8 = 0x8028;
            #endregion

            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8029])
            /// </summary>
            public const int Detail9 = 0x8029;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x802A])
            /// </summary>
            public const int Detail10 = 0x802A;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                VoterName, VoterNumber, Ward, Precinct, IssueDate, Location, 
                CongressionalDistrict, SenateDistrict, RepresentativeDistrict, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Url, Telephone, Detail1, Detail2, Detail3, Detail4, Detail5, Detail6, 
                Detail7, Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The nine string ids and twelve blob ids cover all 21 constants once.
            /// </summary>
            Voter() { }
        }
        
        /// <summary>
        /// The 20 ids fill 0x8016–0x8029 with no gaps. The six strings run 0x8016–0x801B, and Phone
        /// (0x8019) and ExpireDate (0x801A) are declared in reverse order. Agent is declared before
        /// Url but holds 0x801F, the highest non-Detail id, and it is a blob. Detail1–Detail10 take
        /// 0x8020–0x8029.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Insurance
        {
            #region Company
            /// <summary>
            /// Company (value id: [0x8016])
            /// </summary>
            public const int Company = 0x8016;
            #endregion

            #region PolicyNumber
            /// <summary>
            /// PolicyNumber (value id: [0x8017])
            /// </summary>
            public const int PolicyNumber = 0x8017;
            #endregion

            #region InsuranceType
            /// <summary>
            /// InsuranceType (value id: [0x8018])
            /// </summary>
            public const int InsuranceType = 0x8018;
            #endregion

            #region ExpireDate
            /// <summary>
            /// ExpireDate (value id: [0x801A])
            /// </summary>
            public const int ExpireDate = 0x801A;
            #endregion

            #region Phone
            /// <summary>
            /// Phone (value id: [0x8019])
            /// </summary>
            public const int Phone = 0x8019;
            #endregion

            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x801B])
            /// </summary>
            public const int OtherInformation = 0x801B;
            #endregion

            #region Agent
            /// <summary>
            /// Agent (value id: [0x801F])
            /// </summary>
            public const int Agent = 0x801F;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x801C])
            /// </summary>
            public const int Url = 0x801C;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x801D])
            /// </summary>
            public const int UserName = 0x801D;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x801E])
            /// </summary>
            public const int Password = 0x801E;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x8020])
            /// </summary>
            public const int Detail1 = 0x8020;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8021])
            /// </summary>
            public const int Detail2 = 0x8021;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8022])
            /// </summary>
            public const int Detail3 = 0x8022;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8023])
            /// </summary>
            public const int Detail4 = 0x8023;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8024])
            /// </summary>
            public const int Detail5 = 0x8024;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8025])
            /// </summary>
            public const int Detail6 = 0x8025;
            #endregion
 
            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8026])
            /// </summary>
            public const int Detail7 = 0x8026;
            #endregion
 
            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8027])
            /// </summary>
            public const int Detail8 = 0x8027;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8028])
            /// </summary>
            public const int Detail9 = 0x8028;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8029])
            /// </summary>
            public const int Detail10 = 0x8029;
            #endregion
 
            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Company, PolicyNumber, InsuranceType, ExpireDate, Phone, 
                OtherInformation, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Agent, Url, UserName, Password, Detail1, Detail2, Detail3, Detail4, 
                Detail5, Detail6, Detail7, Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The six string ids and fourteen blob ids cover all 20 constants once. Agent heads
            /// the blob list although its id is the highest of the non-Detail blobs.
            /// </summary>
            Insurance() { }
        }
        
        /// <summary>
        /// The 22 ids fill 0x8016–0x802B in declaration order with no gaps. All twelve non-Detail
        /// fields, from AccessNumber 0x8016 to OtherInformation 0x8021, are strings, including
        /// Password. Only Detail1–Detail10 (0x8022–0x802B) are blobs.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Voicemail
        {
            #region AccessNumber
            /// <summary>
            /// AccessNumber (value id: [0x8016])
            /// </summary>
            public const int AccessNumber = 0x8016;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x8017])
            /// </summary>
            public const int Password = 0x8017;
            #endregion

            #region Play
            /// <summary>
            /// Play (value id: [0x8018])
            /// </summary>
            public const int Play = 0x8018;
            #endregion

            #region Delete
            /// <summary>
            /// Delete (value id: [0x8019])
            /// </summary>
            public const int Delete = 0x8019;
            #endregion

            #region Save
            /// <summary>
            /// Save (value id: [0x801A])
            /// </summary>
            public const int Save = 0x801A;
            #endregion

            #region Record
            /// <summary>
            /// Record (value id: [0x801B])
            /// </summary>
            public const int Record = 0x801B;
            #endregion
 
            #region Next
            /// <summary>
            /// Next (value id: [0x801C])
            /// </summary>
            public const int Next = 0x801C;
            #endregion
 
            #region Previous
            /// <summary>
            /// Previous (value id: [0x801D])
            /// </summary>
            public const int Previous = 0x801D;
            #endregion

            #region Rewind
            /// <summary>
            /// Rewind (value id: [0x801E])
            /// </summary>
            public const int Rewind = 0x801E;
            #endregion

            #region FastForward
            /// <summary>
            /// FastForward (value id: [0x801F])
            /// </summary>
            public const int FastForward = 0x801F;
            #endregion 

            #region Help
            /// <summary>
            /// Help (value id: [0x8020])
            /// </summary>
            public const int Help = 0x8020;
            #endregion

            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x8021])
            /// </summary>
            public const int OtherInformation = 0x8021;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x8022])
            /// </summary>
            public const int Detail1 = 0x8022;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8023])
            /// </summary>
            public const int Detail2 = 0x8023;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8024])
            /// </summary>
            public const int Detail3 = 0x8024;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8025])
            /// </summary>
            public const int Detail4 = 0x8025;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8026])
            /// </summary>
            public const int Detail5 = 0x8026;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8027])
            /// </summary>
            public const int Detail6 = 0x8027;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8028])
            /// </summary>
            public const int Detail7 = 0x8028;
            #endregion

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8029])
            /// </summary>
            public const int Detail8 = 0x8029;
            #endregion

            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x802A])
            /// </summary>
            public const int Detail9 = 0x802A;
            #endregion
 
            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x802B])
            /// </summary>
            public const int Detail10 = 0x802B;
            #endregion
 
            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                AccessNumber, Password, Play, Delete, Save, Record, Next, 
                Previous, Rewind, FastForward, Help, OtherInformation, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                 Detail1, Detail2, Detail3, Detail4, Detail5, Detail6, Detail7, 
                 Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The twelve string ids and ten blob ids cover all 22 constants once.
            /// </summary>
            Voicemail() { }
        }

        /// <summary>
        /// The 21 ids fill 0x8016–0x802A in declaration order with no gaps. The eleven non-Detail
        /// fields, 0x8016–0x8020, are strings. Detail1–Detail10 (0x8021–0x802A) are the only blobs.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Clothes
        {
            #region Wearer
            /// <summary>
            /// Wearer (value id: [0x8016])
            /// </summary>
            public const int Wearer = 0x8016;
            #endregion

            #region Suit
            /// <summary>
            /// Suit (value id: [0x8017])
            /// </summary>
            public const int Suit = 0x8017;
            #endregion

            #region Waist
            /// <summary>
            /// Waist (value id: [0x8018])
            /// </summary>
            public const int Waist = 0x8018;
            #endregion

            #region Inseam
            /// <summary>
            /// Inseam (value id: [0x8019])
            /// </summary>
            public const int Inseam = 0x8019;
            #endregion

            #region Shoe
            /// <summary>
            /// Shoe (value id: [0x801A])
            /// </summary>
            public const int Shoe = 0x801A;
            #endregion

            #region Pants
            /// <summary>
            /// Pants (value id: [0x801B])
            /// </summary>
            public const int Pants = 0x801B;
            #endregion
 
            #region Skirt
            /// <summary>
            /// Skirt (value id: [0x801C])
            /// </summary>
            public const int Skirt = 0x801C;
            #endregion
 
            #region Shirt
            /// <summary>
            /// Shirt (value id: [0x801D])
            /// </summary>
            public const int Shirt = 0x801D;
            #endregion

            #region Neck
            /// <summary>
            /// Neck (value id: [0x801E])
            /// </summary>
            public const int Neck = 0x801E;
            #endregion

            #region Glove
            /// <summary>
            /// Glove (value id: [0x801F])
            /// </summary>
            public const int Glove = 0x801F;
            #endregion

            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x8020])
            /// </summary>
            public const int OtherInformation = 0x8020;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x8021])
            /// </summary>
            public const int Detail1 = 0x8021;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8022])
            /// </summary>
            public const int Detail2 = 0x8022;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8023])
            /// </summary>
            public const int Detail3 = 0x8023;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8024])
            /// </summary>
            public const int Detail4 = 0x8024;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8025])
            /// </summary>
            public const int Detail5 = 0x8025;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8026])
            /// </summary>
            public const int Detail6 = 0x8026;
            #endregion
 
            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8027])
            /// </summary>
            public const int Detail7 = 0x8027;
            #endregion
 
            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8028])
            /// </summary>
            public const int Detail8 = 0x8028;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8029])
            /// </summary>
            public const int Detail9 = 0x8029;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x802A])
            /// </summary>
            public const int Detail10 = 0x802A;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Wearer, Suit, Waist, Inseam, Shoe, Pants, Skirt, Shirt, Neck, 
                Glove, OtherInformation, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Detail1, Detail2, Detail3, Detail4, Detail5, Detail6, Detail7, 
                Detail8, Detail9, Detail10, 
            };
 
            /// <summary>
            /// The eleven string ids and ten blob ids cover all 21 constants once.
            /// </summary>
            Clothes() { }
        }
        
        /// <summary>
        /// This is the only type with 25 Detail fields. Its 32 ids fill 0x8016–0x8035 in
        /// declaration order without gaps. Title and Info1–Info6 (0x8016–0x801C) are the strings,
        /// and every Detail is a blob. DetailN equals 0x801C + N; for example, Detail25 = 0x801C +
        /// 25 = 0x8035.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class GeneralPurpose
        {
            #region Title
            /// <summary>
            /// Title (value id: [0x8016])
            /// </summary>
            public const int Title = 0x8016;
            #endregion

            #region Info1
            /// <summary>
            /// Info1 (value id: [0x8017])
            /// </summary>
            public const int Info1 = 0x8017;
            #endregion

            #region Info2
            /// <summary>
            /// Info2 (value id: [0x8018])
            /// </summary>
            public const int Info2 = 0x8018;
            #endregion

            #region Info3
            /// <summary>
            /// Info3 (value id: [0x8019])
            /// </summary>
            public const int Info3 = 0x8019;
            #endregion

            #region Info4
            /// <summary>
            /// Info4 (value id: [0x801A])
            /// </summary>
            public const int Info4 = 0x801A;
            #endregion

            #region Info5
            /// <summary>
            /// Info5 (value id: [0x801B])
            /// </summary>
            public const int Info5 = 0x801B;
            #endregion

            #region Info6
            /// <summary>
            /// Info6 (value id: [0x801C])
            /// </summary>
            public const int Info6 = 0x801C;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x801D])
            /// </summary>
            public const int Detail1 = 0x801D;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x801E])
            /// </summary>
            public const int Detail2 = 0x801E;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x801F])
            /// </summary>
            public const int Detail3 = 0x801F;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8020])
            /// </summary>
            public const int Detail4 = 0x8020;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8021])
            /// </summary>
            public const int Detail5 = 0x8021;
            #endregion 

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8022])
            /// </summary>
            public const int Detail6 = 0x8022;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8023])
            /// </summary>
            public const int Detail7 = 0x8023;
            #endregion

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8024])
            /// </summary>
            public const int Detail8 = 0x8024;
            #endregion 

            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8025])
            /// </summary>
            public const int Detail9 = 0x8025;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8026])
            /// </summary>
            public const int Detail10 = 0x8026;
            #endregion 

            #region Detail11
            /// <summary>
            /// Detail11 (value id: [0x8027])
            /// </summary>
            public const int Detail11 = 0x8027;
            #endregion

            #region Detail12
            /// <summary>
            /// Detail12 (value id: [0x8028])
            /// </summary>
            public const int Detail12 = 0x8028;
            #endregion

            #region Detail13
            /// <summary>
            /// Detail13 (value id: [0x8029])
            /// </summary>
            public const int Detail13 = 0x8029;
            #endregion 

            #region Detail14
            /// <summary>
            /// Detail14 (value id: [0x802A])
            /// </summary>
            public const int Detail14 = 0x802A;
            #endregion 

            #region Detail15
            /// <summary>
            /// Detail15 (value id: [0x802B])
            /// </summary>
            public const int Detail15 = 0x802B;
            #endregion  

            #region Detail16
            /// <summary>
            /// Detail16 (value id: [0x802C])
            /// </summary>
            public const int Detail16 = 0x802C;
            #endregion

            #region Detail17
            /// <summary>
            /// Detail17 (value id: [0x802D])
            /// </summary>
            public const int Detail17 = 0x802D;
            #endregion  

            #region Detail18
            /// <summary>
            /// Detail18 (value id: [0x802E])
            /// </summary>
            public const int Detail18 = 0x802E;
            #endregion  

            #region Detail19
            /// <summary>
            /// Detail19 (value id: [0x802F])
            /// </summary>
            public const int Detail19 = 0x802F;
            #endregion 

            #region Detail20
            /// <summary>
            /// Detail20 (value id: [0x8030])
            /// </summary>
            public const int Detail20 = 0x8030;
            #endregion

            #region Detail21
            /// <summary>
            /// Detail21 (value id: [0x8031])
            /// </summary>
            public const int Detail21 = 0x8031;
            #endregion

            #region Detail22
            /// <summary>
            /// Detail22 (value id: [0x8032])
            /// </summary>
            public const int Detail22 = 0x8032;
            #endregion 

            #region Detail23
            /// <summary>
            /// Detail23 (value id: [0x8033])
            /// </summary>
            public const int Detail23 = 0x8033;
            #endregion

            #region Detail24
            /// <summary>
            /// Detail24 (value id: [0x8034])
            /// </summary>
            public const int Detail24 = 0x8034;
            #endregion

            #region Detail25
            /// <summary>
            /// Detail25 (value id: [0x8035])
            /// </summary>
            public const int Detail25 = 0x8035;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Title, Info1, Info2, Info3, Info4, Info5, Info6 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Detail1, Detail2, Detail3, Detail4, Detail5, 
                Detail6, Detail7, Detail8, Detail9, Detail10, 
                Detail11, Detail12, Detail13, Detail14, Detail15, 
                Detail16, Detail17, Detail18, Detail19, Detail20, 
                Detail21, Detail22, Detail23, Detail24, Detail25 
            }; 

            /// <summary>
            /// The seven string ids and twenty-five blob ids cover all 32 constants once.
            /// </summary>
            GeneralPurpose() { }
        }
        
        /// <summary>
        /// The 21 ids fill 0x8016–0x802A with no gaps. The seven strings run 0x8016–0x801C but are
        /// declared out of order: Brand 0x8019 comes second and Location 0x801C fifth. Warranty
        /// (0x801D) is the lowest blob id, although Url (0x801E) is declared and listed before it.
        /// Detail1–Detail10 take 0x8021–0x802A.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class SerialNumber
        {
            #region Item
            /// <summary>
            /// Item (value id: [0x8016])
            /// </summary>
            public const int Item = 0x8016;
            #endregion

            #region Brand
            /// <summary>
            /// Brand (value id: [0x8019])
            /// </summary>
            public const int Brand = 0x8019;
            #endregion

            #region Number
            /// <summary>
            /// Number (value id: [0x8017])
            /// </summary>
            public const int Number = 0x8017;
            #endregion

            #region ModelNumber
            /// <summary>
            /// ModelNumber (value id: [0x8018])
            /// </summary>
            public const int ModelNumber = 0x8018;
            #endregion
 
            #region Location
            /// <summary>
            /// Location (value id: [0x801C])
            /// </summary>
            public const int Location = 0x801C;
            #endregion
 
            #region PurchaseDate
            /// <summary>
            /// PurchaseDate (value id: [0x801A])
            /// </summary>
            public const int PurchaseDate = 0x801A;
            #endregion

            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x801B])
            /// </summary>
            public const int OtherInformation = 0x801B;
            #endregion
 
            #region Url
            /// <summary>
            /// Url (value id: [0x801E])
            /// </summary>
            public const int Url = 0x801E;
            #endregion

            #region Warranty
            /// <summary>
            /// Warranty (value id: [0x801D])
            /// </summary>
            public const int Warranty = 0x801D;
            #endregion

            #region Phone
            /// <summary>
            /// Phone (value id: [0x801F])
            /// </summary>
            public const int Phone = 0x801F;
            #endregion
 
            #region RegistrationName
            /// <summary>
            /// RegistrationName (value id: [0x8020])
            /// </summary>
            public const int RegistrationName = 0x8020;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x8021])
            /// </summary>
            public const int Detail1 = 0x8021;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8022])
            /// </summary>
            public const int Detail2 = 0x8022;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8023])
            /// </summary>
            public const int Detail3 = 0x8023;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8024])
            /// </summary>
            public const int Detail4 = 0x8024;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8025])
            /// </summary>
            public const int Detail5 = 0x8025;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8026])
            /// </summary>
            public const int Detail6 = 0x8026;
            #endregion
 
            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8027])
            /// </summary>
            public const int Detail7 = 0x8027;
            #endregion
 
            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8028])
            /// </summary>
            public const int Detail8 = 0x8028;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8029])
            /// </summary>
            public const int Detail9 = 0x8029;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x802A])
            /// </summary>
            public const int Detail10 = 0x802A;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Item, Brand, Number, ModelNumber, Location, PurchaseDate, 
                OtherInformation, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Url, Warranty, Phone, RegistrationName, Detail1, Detail2, Detail3, Detail4, 
                Detail5, Detail6, Detail7, Detail8, Detail9, Detail10, 
            };
         
            /// <summary>
            /// The seven string ids and fourteen blob ids cover all 21 constants once.
            /// </summary>
            SerialNumber() { }
        }
        
        /// <summary>
        /// No field here takes 0x8019, so the 14 ids span 15 values, 0x8016–0x8024. Lock, Location
        /// and Combination (0x8016–0x8018) and OtherInformation 0x801A are the strings.
        /// Detail1–Detail10 (0x801B–0x8024) are the blobs. As a result Detail1 sits two above
        /// Combination rather than one.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class CombinationLock
        {
            #region Lock
            /// <summary>
            /// Lock (value id: [0x8016])
            /// </summary>
            public const int Lock = 0x8016;
            #endregion

            #region Location
            /// <summary>
            /// Location (value id: [0x8017])
            /// </summary>
            public const int Location = 0x8017;
            #endregion

            #region Combination
            /// <summary>
            /// Combination (value id: [0x8018])
            /// </summary>
            public const int Combination = 0x8018;
            #endregion
 
            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x801A])
            /// </summary>
            public const int OtherInformation = 0x801A;
            #endregion
 
            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x801B])
            /// </summary>
            public const int Detail1 = 0x801B;
            #endregion
 
            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x801C])
            /// </summary>
            public const int Detail2 = 0x801C;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x801D])
            /// </summary>
            public const int Detail3 = 0x801D;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x801E])
            /// </summary>
            public const int Detail4 = 0x801E;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x801F])
            /// </summary>
            public const int Detail5 = 0x801F;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8020])
            /// </summary>
            public const int Detail6 = 0x8020;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8021])
            /// </summary>
            public const int Detail7 = 0x8021;
            #endregion 

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8022])
            /// </summary>
            public const int Detail8 = 0x8022;
            #endregion 
            
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8023])
            /// </summary>
            public const int Detail9 = 0x8023;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8024])
            /// </summary>
            public const int Detail10 = 0x8024;
            #endregion  
            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Lock, Location, Combination, OtherInformation
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Detail1, Detail2, Detail3, Detail4, Detail5, Detail6, 
                Detail7, Detail8, Detail9, Detail10 
            };
 
            /// <summary>
            /// The four string ids and ten blob ids cover all 14 constants once. Neither
            /// initializer has a trailing comma.
            /// </summary>
            CombinationLock() { }
        }
        
        /// <summary>
        /// This type has 26 fields filling 0x8016–0x802F with no gaps, but strings and blobs
        /// interleave. Strings are 0x8016–0x8018, 0x801A–0x801E, Key 0x8024 and Name 0x8025. Blobs
        /// are PartNumber 0x8019, Location through Phone at 0x801F–0x8023, and Detail1–Detail10 at
        /// 0x8026–0x802F. Name is declared before Key yet numbered one above it, so neither the
        /// declaration order nor the numeric position tells which array an id belongs to. CDKey
        /// (0x801B) and Key (0x8024) are two distinct string fields.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class SoftwareSerialNumber
        {
            #region Title
            /// <summary>
            /// Title (value id: [0x8016])
            /// </summary>
            public const int Title = 0x8016;
            #endregion

            #region Manufacturer
            /// <summary>
            /// Manufacturer (value id: [0x8017])
            /// </summary>
            public const int Manufacturer = 0x8017;
            #endregion

            #region Version
            /// <summary>
            /// Version (value id: [0x8018])
            /// </summary>
            public const int Version = 0x8018;
            #endregion

            #region KeyLabel
            /// <summary>
            /// KeyLabel (value id: [0x801A])
            /// </summary>
            public const int KeyLabel = 0x801A;
            #endregion
 
            #region CDKey
            /// <summary>
            /// CDKey (value id: [0x801B])
            /// </summary>
            public const int CDKey = 0x801B;
            #endregion

            #region Name
            /// <summary>
            /// Name (value id: [0x8025])
            /// </summary>
            public const int Name = 0x8025;
            #endregion
 
            #region Key
            /// <summary>
            /// Key (value id: [0x8024])
            /// </summary>
            public const int Key = 0x8024;
            #endregion

            #region Date
            /// <summary>
            /// Date (value id: [0x801C])
            /// </summary>
            public const int Date = 0x801C;
            #endregion

            #region From
            /// <summary>
            /// From (value id: [0x801D])
            /// </summary>
            public const int From = 0x801D;
            #endregion
 
            #region SupportInformation
            /// <summary>
            /// SupportInformation (value id: [0x801E])
            /// </summary>
            public const int SupportInformation = 0x801E;
            #endregion
            
            #region PartNumber
            /// <summary>
            /// PartNumber (value id: [0x8019])
            /// </summary>
            public const int PartNumber = 0x8019;
            #endregion

            #region Location
            /// <summary>
            /// Location (value id: [0x801F])
            /// </summary>
            public const int Location = 0x801F;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x8020])
            /// </summary>
            public const int Url = 0x8020;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x8021])
            /// </summary>
            public const int UserName = 0x8021;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x8022])
            /// </summary>
            public const int Password = 0x8022;
            #endregion

            #region Phone
            /// <summary>
            /// Phone (value id: [0x8023])
            /// </summary>
            public const int Phone = 0x8023;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x8026])
            /// </summary>
            public const int Detail1 = 0x8026;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8027])
            /// </summary>
            public const int Detail2 = 0x8027;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8028])
            /// </summary>
            public const int Detail3 = 0x8028;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8029])
            /// </summary>
            public const int Detail4 = 0x8029;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x802A])
            /// </summary>
            public const int Detail5 = 0x802A;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x802B])
            /// </summary>
            public const int Detail6 = 0x802B;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x802C])
            /// </summary>
            public const int Detail7 = 0x802C;
            #endregion  

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x802D])
            /// </summary>
            public const int Detail8 = 0x802D;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x802E])
            /// </summary>
            public const int Detail9 = 0x802E;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x802F])
            /// </summary>
            public const int Detail10 = 0x802F;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Title, Manufacturer, Version, KeyLabel, CDKey, Name, Key, Date, 
                From, SupportInformation, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                PartNumber, Location, Url, UserName, Password, 
                Phone, Detail1, Detail2, Detail3, Detail4, Detail5, 
                Detail6, Detail7, Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The ten string ids and sixteen blob ids cover all 26 constants once. Key and Name
            /// are listed in the reverse of their numeric order.
            /// </summary>
            SoftwareSerialNumber() { }
        }
        
        /// <summary>
        /// The 16 ids fill 0x8016–0x8025 in declaration order with no gaps. Password (0x8018) and
        /// Url (0x8019) are strings in this type. Phone (0x801B) is the only blob apart from
        /// Detail1–Detail10 (0x801C–0x8025).
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Website
        {
            #region SiteName
            /// <summary>
            /// SiteName (value id: [0x8016])
            /// </summary>
            public const int SiteName = 0x8016;
            #endregion

            #region Account
            /// <summary>
            /// Account (value id: [0x8017])
            /// </summary>
            public const int Account = 0x8017;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x8018])
            /// </summary>
            public const int Password = 0x8018;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x8019])
            /// </summary>
            public const int Url = 0x8019;
            #endregion

            #region OtherInformation
            /// <summary>
            /// OtherInformation (value id: [0x801A])
            /// </summary>
            public const int OtherInformation = 0x801A;
            #endregion
 
            #region Phone
            /// <summary>
            /// Phone (value id: [0x801B])
            /// </summary>
            public const int Phone = 0x801B;
            #endregion
 
            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x801C])
            /// </summary>
            public const int Detail1 = 0x801C;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x801D])
            /// </summary>
            public const int Detail2 = 0x801D;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x801E])
            /// </summary>
            public const int Detail3 = 0x801E;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x801F])
            /// </summary>
            public const int Detail4 = 0x801F;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8020])
            /// </summary>
            public const int Detail5 = 0x8020;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8021])
            /// </summary>
            public const int Detail6 = 0x8021;
            #endregion
 
            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8022])
            /// </summary>
            public const int Detail7 = 0x8022;
            #endregion

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8023])
            /// </summary>
            public const int Detail8 = 0x8023;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8024])
            /// </summary>
            public const int Detail9 = 0x8024;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8025])
            /// </summary>
            public const int Detail10 = 0x8025;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                SiteName, Account, Password, Url, OtherInformation, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Phone, Detail1, Detail2, Detail3, Detail4, Detail5, Detail6, 
                Detail7, Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The five string ids and eleven blob ids cover all 16 constants once.
            /// </summary>
            Website() { }
        }
        
        /// <summary>
        /// The 29 ids fill 0x8016–0x8032 without gaps. Strings are 0x8016–0x801D, and Brand
        /// (0x8017) is declared after Amount and When. PrescriptionNumber (0x801E) is declared
        /// after ExpireDate (0x8021) yet is the lowest blob id. ExpireDate is a blob here, while
        /// the fields of that name in MembershipInfo, Passport and Insurance are strings. In
        /// expressions inside this class, Type means the constant and hides System.Type.
        /// Detail1–Detail10 are 0x8029–0x8032.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Prescription
        {
            #region DrugName
            /// <summary>
            /// DrugName (value id: [0x8016])
            /// </summary>
            public const int DrugName = 0x8016;
            #endregion

            #region Amount
            /// <summary>
            /// Amount (value id: [0x8018])
            /// </summary>
            public const int Amount = 0x8018;
            #endregion

            #region When
            /// <summary>
            /// When (value id: [0x8019])
            /// </summary>
            public const int When = 0x8019;
            #endregion

            #region Brand
            /// <summary>
            /// Brand (value id: [0x8017])
            /// </summary>
            public const int Brand = 0x8017;
            #endregion
 
            #region Date
            /// <summary>
            /// Date (value id: [0x801A])
            /// </summary>
            public const int Date = 0x801A;
            #endregion
 
            #region From
            /// <summary>
            /// From (value id: [0x801B])
            /// </summary>
            public const int From = 0x801B;
            #endregion

            #region Doctor
            /// <summary>
            /// Doctor (value id: [0x801C])
            /// </summary>
            public const int Doctor = 0x801C;
            #endregion

            #region Phone
            /// <summary>
            /// Phone (value id: [0x801D])
            /// </summary>
            public const int Phone = 0x801D;
            #endregion

            #region PharmacyPhone
            /// <summary>
            /// PharmacyPhone (value id: [0x801F])
            /// </summary>
            public const int PharmacyPhone = 0x801F;
            #endregion
 
            #region GenericFor
            /// <summary>
            /// GenericFor (value id: [0x8020])
            /// </summary>
            public const int GenericFor = 0x8020;
            #endregion

            #region ExpireDate
            /// <summary>
            /// ExpireDate (value id: [0x8021])
            /// </summary>
            public const int ExpireDate = 0x8021;
            #endregion
 
            #region PrescriptionNumber
            /// <summary>
            /// PrescriptionNumber (value id: [0x801E])
            /// </summary>
            public const int PrescriptionNumber = 0x801E;
            #endregion

            #region Refills
            /// <summary>
            /// Refills (value id: [0x8022])
            /// </summary>
            public const int Refills = 0x8022;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x8023])
            /// </summary>
            public const int Url = 0x8023;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x8024])
            /// </summary>
            public const int UserName = 0x8024;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x8025])
            /// </summary>
            public const int Password = 0x8025;
            #endregion

            #region Type
            /// <summary>
            /// Type (value id: [0x8026])
            /// </summary>
            public const int Type = 0x8026;
            #endregion  

            #region StartDate
            /// <summary>
            /// StartDate (value id: [0x8027])
            /// </summary>
            public const int StartDate = 0x8027;
            #endregion

            #region StopDate
            /// <summary>
            /// StopDate (value id: [0x8028])
            /// </summary>
            public const int StopDate = 0x8028;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x8029])
            /// </summary>
            public const int Detail1 = 0x8029;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x802A])
            /// </summary>
            public const int Detail2 = 0x802A;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x802B])
            /// </summary>
            public const int Detail3 = 0x802B;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x802C])
            /// </summary>
            public const int Detail4 = 0x802C;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x802D])
            /// </summary>
            public const int Detail5 = 0x802D;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x802E])
            /// </summary>
            public const int Detail6 = 0x802E;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x802F])
            /// </summary>
            public const int Detail7 = 0x802F;
            #endregion

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8030])
            /// </summary>
            public const int Detail8 = 0x8030;
            #endregion

            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8031])
            /// </summary>
            public const int Detail9 = 0x8031;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8032])
            /// </summary>
            public const int Detail10 = 0x8032;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                DrugName, Amount, When, Brand, Date, From, Doctor, Phone, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                PharmacyPhone, GenericFor, ExpireDate, PrescriptionNumber, Refills, 
                Url, UserName, Password, Type, StartDate, StopDate, Detail1, Detail2, 
                Detail3, Detail4, Detail5, Detail6, Detail7, Detail8, Detail9, Detail10, 
            };
 
            /// <summary>
            /// The eight string ids and twenty-one blob ids cover all 29 constants once.
            /// </summary>
            Prescription() { }
        }
        
        /// <summary>
        /// The 18 ids fill 0x8016–0x8027 with no gaps. The four strings are Number 0x8016, Name
        /// 0x8017, Title 0x8018 and Country 0x8019, declared as Title, Country, Number, Name. Blobs
        /// start at Url 0x801A, and Detail1–Detail10 take 0x801E–0x8027.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Id 
        {
            #region Title
            /// <summary>
            /// Title (value id: [0x8018])
            /// </summary>
            public const int Title = 0x8018;
            #endregion

            #region Country
            /// <summary>
            /// Country (value id: [0x8019])
            /// </summary>
            public const int Country = 0x8019;
            #endregion

            #region Number
            /// <summary>
            /// Number (value id: [0x8016])
            /// </summary>
            public const int Number = 0x8016;
            #endregion

            #region Name
            /// <summary>
            /// Name (value id: [0x8017])
            /// </summary>
            public const int Name = 0x8017;
            #endregion

            #region Url
            /// <summary>
            /// Url (value id: [0x801A])
            /// </summary>
            public const int Url = 0x801A;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x801B])
            /// </summary>
            public const int UserName = 0x801B;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x801C])
            /// </summary>
            public const int Password = 0x801C;
            #endregion

            #region Phone
            /// <summary>
            /// Phone (value id: [0x801D])
            /// </summary>
            public const int Phone = 0x801D;
            #endregion
 
            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x801E])
            /// </summary>
            public const int Detail1 = 0x801E;
            #endregion
 
            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x801F])
            /// </summary>
            public const int Detail2 = 0x801F;
            #endregion
 
            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8020])
            /// </summary>
            public const int Detail3 = 0x8020;
            #endregion
 
            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8021])
            /// </summary>
            public const int Detail4 = 0x8021;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8022])
            /// </summary>
            public const int Detail5 = 0x8022;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8023])
            /// </summary>
            public const int Detail6 = 0x8023;
            #endregion
 
            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8024])
            /// </summary>
            public const int Detail7 = 0x8024;
            #endregion
 
            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8025])
            /// </summary>
            public const int Detail8 = 0x8025;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8026])
            /// </summary>
            public const int Detail9 = 0x8026;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8027])
            /// </summary>
            public const int Detail10 = 0x8027;
            #endregion
 
            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Title, Country, Number, Name, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Url, UserName, Password, Phone, Detail1, Detail2, Detail3, Detail4, 
                Detail5, Detail6, Detail7, Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The four string ids and fourteen blob ids cover all 18 constants once.
            /// </summary>
            Id() { }
        }
        
        /// <summary>
        /// The 19 ids fill 0x8016–0x8028 in declaration order without gaps. The nine non-Detail
        /// fields, 0x8016–0x801E, are strings, and Detail1–Detail10 (0x801F–0x8028) are blobs. In
        /// expressions inside this class, Type means the constant and hides System.Type.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Emergency 
        {
            #region Type
            /// <summary>
            /// Type (value id: [0x8016])
            /// </summary>
            public const int Type = 0x8016;
            #endregion

            #region Fire
            /// <summary>
            /// Fire (value id: [0x8017])
            /// </summary>
            public const int Fire = 0x8017;
            #endregion

            #region Ambulance
            /// <summary>
            /// Ambulance (value id: [0x8018])
            /// </summary>
            public const int Ambulance = 0x8018;
            #endregion

            #region Police
            /// <summary>
            /// Police (value id: [0x8019])
            /// </summary>
            public const int Police = 0x8019;
            #endregion

            #region Doctor
            /// <summary>
            /// Doctor (value id: [0x801A])
            /// </summary>
            public const int Doctor = 0x801A;
            #endregion

            #region Poison
            /// <summary>
            /// Poison (value id: [0x801B])
            /// </summary>
            public const int Poison = 0x801B;
            #endregion

            #region Number1
            /// <summary>
            /// Number1 (value id: [0x801C])
            /// </summary>
            public const int Number1 = 0x801C;
            #endregion

            #region Number2
            /// <summary>
            /// Number2 (value id: [0x801D])
            /// </summary>
            public const int Number2 = 0x801D;
            #endregion

            #region Number3
            /// <summary>
            /// Number3 (value id: [0x801E])
            /// </summary>
            public const int Number3 = 0x801E;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x801F])
            /// </summary>
            public const int Detail1 = 0x801F;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8020])
            /// </summary>
            public const int Detail2 = 0x8020;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8021])
            /// </summary>
            public const int Detail3 = 0x8021;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8022])
            /// </summary>
            public const int Detail4 = 0x8022;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8023])
            /// </summary>
            public const int Detail5 = 0x8023;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8024])
            /// </summary>
            public const int Detail6 = 0x8024;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8025])
            /// </summary>
            public const int Detail7 = 0x8025;
            #endregion
 
            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8026])
            /// </summary>
            public const int Detail8 = 0x8026;
            #endregion

            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8027])
            /// </summary>
            public const int Detail9 = 0x8027;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8028])
            /// </summary>
            public const int Detail10 = 0x8028;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Type, Fire, Ambulance, Police, Doctor, Poison, Number1, Number2, Number3, 
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Detail1, Detail2, Detail3, Detail4, Detail5, Detail6, Detail7, 
                Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The nine string ids and ten blob ids cover all 19 constants once.
            /// </summary>
            Emergency() { }
        }
        
        /// <summary>
        /// The 18 ids fill 0x8016–0x8027 without gaps. System is declared first but holds 0x801D,
        /// the highest string id, and UserName holds 0x8016. All eight non-Detail fields are
        /// strings, and only Detail1–Detail10 (0x801E–0x8027) are blobs. In expressions inside this
        /// class, System is the constant and hides the namespace, which must be written
        /// global::System there. Contact also declares a constant named Email; it has nothing to do
        /// with this class.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Email
        {
            #region System
            /// <summary>
            /// System (value id: [0x801D])
            /// </summary>
            public const int System = 0x801D;
            #endregion

            #region UserName
            /// <summary>
            /// UserName (value id: [0x8016])
            /// </summary>
            public const int UserName = 0x8016;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x8017])
            /// </summary>
            public const int Password = 0x8017;
            #endregion

            #region Smtp
            /// <summary>
            /// Smtp (value id: [0x8018])
            /// </summary>
            public const int Smtp = 0x8018;
            #endregion

            #region Pop
            /// <summary>
            /// Pop (value id: [0x8019])
            /// </summary>
            public const int Pop = 0x8019;
            #endregion

            #region Access
            /// <summary>
            /// Access (value id: [0x801A])
            /// </summary>
            public const int Access = 0x801A;
            #endregion

            #region SupportUrl
            /// <summary>
            /// SupportUrl (value id: [0x801B])
            /// </summary>
            public const int SupportUrl = 0x801B;
            #endregion

            #region SupportTelephone
            /// <summary>
            /// SupportTelephone (value id: [0x801C])
            /// </summary>
            public const int SupportTelephone = 0x801C;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x801E])
            /// </summary>
            public const int Detail1 = 0x801E;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x801F])
            /// </summary>
            public const int Detail2 = 0x801F;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8020])
            /// </summary>
            public const int Detail3 = 0x8020;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8021])
            /// </summary>
            public const int Detail4 = 0x8021;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8022])
            /// </summary>
            public const int Detail5 = 0x8022;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8023])
            /// </summary>
            public const int Detail6 = 0x8023;
            #endregion
 
            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8024])
            /// </summary>
            public const int Detail7 = 0x8024;
            #endregion

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x8025])
            /// </summary>
            public const int Detail8 = 0x8025;
            #endregion

            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x8026])
            /// </summary>
            public const int Detail9 = 0x8026;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x8027])
            /// </summary>
            public const int Detail10 = 0x8027;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                System, UserName, Password, Smtp, Pop, Access, SupportUrl, SupportTelephone
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                Detail1, Detail2, Detail3, Detail4, Detail5, 
                Detail6, Detail7, Detail8, Detail9, Detail10, 
            };

            /// <summary>
            /// The eight string ids and ten blob ids cover all 18 constants once. The string
            /// initializer ends without a trailing comma.
            /// </summary>
            Email() { }
        }
        
        /// <summary>
        /// The 23 ids fill 0x8016–0x802C with no gaps. Strings run 0x8016–0x801D. Access (0x8019)
        /// is declared second, ahead of Account and Password (0x8017, 0x8018). Url and IP are
        /// strings here. Blobs begin at NewsServer 0x801E, and Detail1–Detail10 take 0x8023–0x802C.
        /// In expressions inside this class, System means the constant, not the namespace.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class InternetServiceProvider
        {
            #region System
            /// <summary>
            /// System (value id: [0x8016])
            /// </summary>
            public const int System = 0x8016;
            #endregion

            #region Access
            /// <summary>
            /// Access (value id: [0x8019])
            /// </summary>
            public const int Access = 0x8019;
            #endregion

            #region Account
            /// <summary>
            /// Account (value id: [0x8017])
            /// </summary>
            public const int Account = 0x8017;
            #endregion

            #region Password
            /// <summary>
            /// Password (value id: [0x8018])
            /// </summary>
            public const int Password = 0x8018;
            #endregion
 
            #region Url
            /// <summary>
            /// Url (value id: [0x801A])
            /// </summary>
            public const int Url = 0x801A;
            #endregion

            #region IP
            /// <summary>
            /// IP (value id: [0x801B])
            /// </summary>
            public const int IP = 0x801B;
            #endregion

            #region HostName
            /// <summary>
            /// HostName (value id: [0x801C])
            /// </summary>
            public const int HostName = 0x801C;
            #endregion

            #region MailServer
            /// <summary>
            /// MailServer (value id: [0x801D])
            /// </summary>
            public const int MailServer = 0x801D;
            #endregion

            #region NewsServer
            /// <summary>
            /// NewsServer (value id: [0x801E])
            /// </summary>
            public const int NewsServer = 0x801E;
            #endregion

            #region SupportEmail
            /// <summary>
            /// SupportEmail (value id: [0x801F])
            /// </summary>
            public const int SupportEmail = 0x801F;
            #endregion

            #region NetMask
            /// <summary>
            /// NetMask (value id: [0x8020])
            /// </summary>
            public const int NetMask = 0x8020;
            #endregion

            #region Gateway
            /// <summary>
            /// Gateway (value id: [0x8021])
            /// </summary>
            public const int Gateway = 0x8021;
            #endregion

            #region NameServer
            /// <summary>
            /// NameServer (value id: [0x8022])
            /// </summary>
            public const int NameServer = 0x8022;
            #endregion

            #region Detail1
            /// <summary>
            /// Detail1 (value id: [0x8023])
            /// </summary>
            public const int Detail1 = 0x8023;
            #endregion

            #region Detail2
            /// <summary>
            /// Detail2 (value id: [0x8024])
            /// </summary>
            public const int Detail2 = 0x8024;
            #endregion

            #region Detail3
            /// <summary>
            /// Detail3 (value id: [0x8025])
            /// </summary>
            public const int Detail3 = 0x8025;
            #endregion

            #region Detail4
            /// <summary>
            /// Detail4 (value id: [0x8026])
            /// </summary>
            public const int Detail4 = 0x8026;
            #endregion

            #region Detail5
            /// <summary>
            /// Detail5 (value id: [0x8027])
            /// </summary>
            public const int Detail5 = 0x8027;
            #endregion

            #region Detail6
            /// <summary>
            /// Detail6 (value id: [0x8028])
            /// </summary>
            public const int Detail6 = 0x8028;
            #endregion

            #region Detail7
            /// <summary>
            /// Detail7 (value id: [0x8029])
            /// </summary>
            public const int Detail7 = 0x8029;
            #endregion

            #region Detail8
            /// <summary>
            /// Detail8 (value id: [0x802A])
            /// </summary>
            public const int Detail8 = 0x802A;
            #endregion
 
            #region Detail9
            /// <summary>
            /// Detail9 (value id: [0x802B])
            /// </summary>
            public const int Detail9 = 0x802B;
            #endregion

            #region Detail10
            /// <summary>
            /// Detail10 (value id: [0x802C])
            /// </summary>
            public const int Detail10 = 0x802C;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                System, Access, Account, Password, Url, IP, HostName, MailServer, 
            };

           /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[] 
            {
                NewsServer, SupportEmail, NetMask, Gateway, NameServer, Detail1, 
                Detail2, Detail3, Detail4, Detail5, Detail6, Detail7, Detail8, 
                Detail9, Detail10, 
            };

            /// <summary>
            /// The eight string ids and fifteen blob ids cover all 23 constants once.
            /// </summary>
            InternetServiceProvider() { }
        }
        
        /// <summary>
        /// The single field is named Note1 because a member may not share its enclosing type's
        /// name. Its id, 0x8016, is the same number used by Freeform.Note and Picture.Comment,
        /// which is only correct because ids are read per record type. This type has no blob
        /// fields.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Note 
        {
            #region Note1
            /// <summary>
            /// Note1 (value id: [0x8016])
            /// </summary>
            public const int Note1 = 0x8016;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Note1,
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[0];

            /// <summary>
            /// BlobFieldIds is an empty array rather than null, so a loop over it does nothing and
            /// needs no null check.
            /// </summary>
            Note() { }
        }

        /// <summary>
        /// In expressions inside this class, Note means this constant and not the nested class
        /// Fields.Note. The two are unrelated apart from both using 0x8016 for their only field.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Freeform
        {
            #region Note
            /// <summary>
            /// Note (value id: [0x8016])
            /// </summary>
            public const int Note = 0x8016;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Note,
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[0];
 
            /// <summary>
            /// As in Note, the blob list is an empty array, never null, so walking both arrays
            /// yields just the one string field.
            /// </summary>
            Freeform() { }
        }

        /// <summary>
        /// The single string field Comment uses 0x8016, the same number as the only field of Note
        /// and of Freeform. This type has no blob fields.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1034:NestedTypesShouldNotBeVisible")]
        public sealed class Picture 
        {
            #region Comment
            /// <summary>
            /// Comment (value id: [0x8016])
            /// </summary>
            public const int Comment = 0x8016;
            #endregion

            /// <summary>
            /// All Field Ids of value type string
            /// </summary>
            internal static readonly int[] StringFieldIds = new int[] 
            {
                Comment,
            };

            /// <summary>
            /// All Field Ids of value type blob (byte[]).
            /// </summary>
            internal static readonly int[] BlobFieldIds = new int[0];

            /// <summary>
            /// The blob list is empty but not null, so callers can iterate both arrays of every
            /// record type in the same way.
            /// </summary>
            Picture() { }
        }
    }
}
