/*
 * Holds the library's fixed texts. Five message constants are used directly. A private table maps
 * numeric resource ids to error messages and card-field labels, and GetString reads it. The table
 * is built once, when the class is first used. It is only read here, and an id missing from it
 * gives null rather than an exception.
 */
using System.Collections.Generic;

namespace DBWalletDotNet
{
    /// <summary>
    /// The library's texts: the messages it throws and the labels of card fields, by resource id.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The text ends with a space, so a value appended after it reads as a separate word.
        /// </summary>
        internal const string cszInvalidEnum = "Invalid enumeration value ";
        internal const string cszWalletNotOpened = "The wallet is not open.";
        /// <summary>
        /// Same wording as table entry 370, so a caller that uses either source shows the same
        /// message for a missing category.
        /// </summary>
        internal const string cszInvalidCategoryId = "No category with the given id exists.";
        internal const string cszFileCorrupted = "The wallet file is corrupted.";
        /// <summary>
        /// Unlike the other constants, this message has no matching id in the table and can only be
        /// reached through the constant.
        /// </summary>
        internal const string error_technical_support = "This function is not available. Please contact technical support.";

        /// <summary>
        /// Error messages sit at ids 111, 116, 345, 346, 370–380 and 412–440, and field labels at
        /// 171–367 plus 408. Entry 116 holds a {0} placeholder, so a caller must pass it through
        /// string.Format to fill in the limit. Labels repeat under different ids, for example "Bank
        /// Name" at 171 and 183 and "Number" at 227, 231, 232 and 282. A label's text therefore
        /// does not identify its field, and only the id does. Gaps such as 187 and 344 have no
        /// entry and read as null.
        /// </summary>
        private static readonly Dictionary<uint, string> Texts = new Dictionary<uint, string>
        {
            { 111, "The card kind is not supported." },
            { 116, "The text is longer than {0} characters." },
            { 345, "The card has no kind." },
            { 346, "The field does not allow this operation." },
            { 370, "No category with the given id exists." },
            { 371, "A card with this name already exists in the category." },
            { 374, "The category name must not be empty." },
            { 375, "A category with this name already exists." },
            { 379, "The parent category does not exist." },
            { 380, "A category cannot be moved below itself." },
            { 412, "The card kind cannot be changed once it is set." },
            { 417, "The password is not correct." },
            { 422, "The delegate must have exactly one target." },
            { 427, "A generic file can only be embedded, not linked." },
            { 438, "The path of the attached file is longer than 260 characters." },
            { 439, "The custom icon name is longer than 255 characters." },
            { 440, "The default card template name is longer than 255 characters." },
            { 171, "Bank Name" }, { 172, "Type" }, { 173, "Card Number" }, { 174, "Expires" }, { 175, "PIN" },
            { 176, "Name on Card" }, { 177, "Phone" }, { 178, "Start Date" }, { 179, "CVC" }, { 180, "URL" },
            { 181, "User Name" }, { 182, "Password" }, { 183, "Bank Name" }, { 184, "Telephone" },
            { 185, "Account Type" }, { 186, "Account Number" }, { 188, "Other Information" },
            { 189, "Sort Code" }, { 190, "SWIFT" }, { 191, "ABA" }, { 192, "PIN 2" }, { 193, "Name" },
            { 194, "Company" }, { 195, "Phone 1" }, { 196, "Phone 2" }, { 197, "Phone 3" }, { 198, "Email" },
            { 199, "URL" }, { 200, "System" }, { 201, "Other Information" }, { 202, "Info 1" },
            { 203, "Type" }, { 204, "Code" }, { 205, "Passport Number" }, { 206, "Surname" }, { 207, "Sex" },
            { 208, "Given Names" }, { 209, "Birth Date" }, { 210, "Birthplace" }, { 211, "Nationality" },
            { 212, "Issue Date" }, { 213, "Expire Date" }, { 214, "Authority" }, { 215, "Year" },
            { 216, "Make" }, { 217, "Model" }, { 218, "License Plate" }, { 219, "Expires" },
            { 220, "Vehicle Number" }, { 221, "Cylinders" }, { 222, "Company" }, { 223, "Policy Number" },
            { 224, "Insurance Phone" }, { 225, "Inspection Expires" }, { 226, "Title" }, { 227, "Number" },
            { 228, "Group" }, { 229, "Plan" }, { 230, "Sponsor" }, { 231, "Number" }, { 232, "Number" },
            { 233, "City" }, { 234, "Issued" }, { 235, "Other Information" }, { 236, "State" },
            { 237, "Class" }, { 238, "Name" }, { 239, "Card Number" }, { 240, "Company" }, { 241, "Info 2" },
            { 242, "Miles" }, { 243, "Provider" }, { 244, "Access Number" }, { 245, "Other Information" },
            { 246, "Voter Number" }, { 247, "Ward" }, { 248, "Precinct" }, { 249, "Issue Date" },
            { 250, "Location" }, { 251, "Congressional District" }, { 252, "Senate District" },
            { 253, "Representative District" }, { 254, "Agent" }, { 255, "Play" }, { 256, "Delete" },
            { 257, "Save" }, { 258, "Record" }, { 259, "Next" }, { 260, "Previous" }, { 261, "Rewind" },
            { 262, "Fast Forward" }, { 263, "Help" }, { 264, "Wearer" }, { 265, "Suit" }, { 266, "Waist" },
            { 267, "Inseam" }, { 268, "Shoe" }, { 269, "Pants" }, { 270, "Skirt" }, { 271, "Shirt" },
            { 272, "Neck" }, { 273, "Glove" }, { 274, "Type" }, { 275, "Info 3" }, { 276, "Info 4" },
            { 277, "Info 5" }, { 278, "Info 6" }, { 279, "Manufacturer" }, { 280, "Item" }, { 281, "Brand" },
            { 282, "Number" }, { 283, "Model Number" }, { 284, "Location" }, { 285, "Date" },
            { 286, "Warranty" }, { 287, "Registration Name" }, { 288, "Lock" }, { 289, "Location" },
            { 290, "Combination" }, { 291, "Version" }, { 292, "Key Label" }, { 293, "CD Key" },
            { 294, "Key" }, { 295, "From" }, { 296, "Support Information" }, { 297, "Part Number" },
            { 298, "Site Name" }, { 299, "Drug Name" }, { 300, "Amount" }, { 301, "When" }, { 302, "From" },
            { 303, "Doctor" }, { 304, "Doctor Phone" }, { 305, "Pharmacy Phone" }, { 306, "Generic For" },
            { 307, "Expire Date" }, { 308, "Prescription Number" }, { 309, "Refills" }, { 310, "Start Date" },
            { 311, "Stop Date" }, { 312, "Country" }, { 313, "Fire" }, { 314, "Ambulance" }, { 315, "Police" },
            { 316, "Poison" }, { 317, "Number 1" }, { 318, "Number 2" }, { 319, "Number 3" },
            { 320, "Right Power" }, { 321, "Right Base Curve" }, { 322, "Right Diameter" },
            { 323, "Left Power" }, { 324, "Left Base Curve" }, { 325, "Left Diameter" },
            { 326, "Pupil Distance" }, { 327, "Doctor Name" }, { 328, "Lens Type" }, { 329, "Frame Type" },
            { 330, "Store" }, { 331, "Cost" }, { 332, "Right Add" }, { 333, "Right Base" },
            { 334, "Right Prism" }, { 335, "Left Add" }, { 336, "Left Base" }, { 337, "Left Prism" },
            { 338, "Right Power" }, { 339, "Right Base Curve" }, { 340, "Right Diameter" },
            { 341, "Left Power" }, { 342, "Left Base Curve" }, { 343, "Left Diameter" }, { 347, "Security" },
            { 348, "Help Number" }, { 349, "SIM" }, { 350, "IMEI" }, { 351, "Carrier" },
            { 352, "Site Password" }, { 353, "SMTP Server" }, { 354, "POP Server" }, { 355, "Access" },
            { 356, "Support URL" }, { 357, "Support Telephone" }, { 358, "System" }, { 359, "IP Address" },
            { 360, "Host Name" }, { 361, "Mail Server" }, { 362, "News Server" }, { 363, "Support Email" },
            { 364, "Net Mask" }, { 365, "Gateway" }, { 366, "Name Server" }, { 367, "Notes" }, { 408, "Note" }
        };

        /// <summary>The text of a resource id; null for an id without text, such as label 0.</summary>
        internal static string GetString(uint id)
        {
            // TryGetValue does a single lookup and reports absence without throwing. An unknown
            // id, such as label id 0, yields null instead of a KeyNotFoundException, so every
            // caller must handle a null result.
            string text;
            return Texts.TryGetValue(id, out text) ? text : null;
        }
    }
}
