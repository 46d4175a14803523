/*
 * Holds fixed bounds for wallet content as public constants: icon ranges and counts, maximum text
 * lengths, password lockout and inactivity settings, wallet size and embedded-file limits. The
 * private constructor stops instances from being created, so every value is read through the type
 * name.
 */
using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace DBWalletDotNet
{
    public sealed class Limits
    {
        public const StandardIcon StandardIconFirst = StandardIcon.Category;
        public const StandardIcon StandardIconLast = StandardIcon.IPod;
        /// <summary>
        /// Ends the wider "Ex" icon range that StandardIconCountEx (63) counts, next to the
        /// narrower StandardIconLast and StandardIconCount (47) pair.
        /// </summary>
        public const StandardIcon StandardIconLastEx = StandardIcon.Silver;
        public const Int32 StandardIconCount = 47;
        public const Int32 StandardIconCountEx = 63;
        public const Int32 PasswordMaximumLength = 255;
        public const Int32 CategoryNameMaximumLength = 255;
        public const Int32 CardNameMaximumLength = 255;
        public const Int32 TemplateNameMaximumLength = 255;
        public const Int32 HintMaximumLength = 31;
        public const Int32 CardNotesMaximumLength = 30000;
        /// <summary>
        /// Max length (in chars) of a field label.
        /// </summary>
        public const Int32 CardFieldLabelMaximumLength = 30000;
        /// <summary>
        /// Max length (in chars) of a field value.
        /// </summary>
        public const Int32 CardFieldValueMaximumLength = 30000;
        public const Int32 AttachedPathMaximumLength = 260;
        public const Int32 CustomIconMaximumLength = 255;
        /// <summary>
        /// Typed Int16, unlike its neighbours; 999 fits well within that range.
        /// </summary>
        public const Int16 FailedPasswordMaximumAttempts = 999;
        public const Int32 FailedPasswordLockoutDurationInMinutes = 999;
        public const Int32 MinutesOfInactivityAllowed = 999;
        public const Int32 WalletMaximumSize = 16777216; // 2^24
        public const Int32 MinimumNumberOfSectionsUsed = 5;
        public const Int32 MaximumNumberOfEmbeddedSlotsFree = 187;
        /// <summary>
        /// Max size (in bytes) of embedded file.
        /// </summary>
        public const Int32 EmbeddedFileMaximumSize = 3145679;
        /// <summary>
        /// Equals Int16.MaxValue (32767) and is visible only inside this assembly.
        /// </summary>
        internal const Int32 MaximumCount = 32767;

        /// <summary>
        /// Private and empty, so no instance can exist.
        /// </summary>
        private Limits()
        {
        }
    }
}
