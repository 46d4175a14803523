using System;
using System.Globalization;
using System.Runtime.Serialization;

#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace DBWalletDotNet
{
    /// <summary>
    /// A native wallet call failed; the message names the call and its error code.
    /// </summary>
    [Serializable]
    public class DBWalletException : Exception
    {
        /// <summary>Error codes of the native wallet calls.</summary>
        internal enum ErrorCode
        {
            None = 0,
            UnsupportedVersion = 1,
            ReadOnly = 2,
            WalletOutOfSpace = 31,
            CardOutOfSpace = 1003
        }

        internal static string FormatMessage(string function, ErrorCode error)
        {
            return String.Format(CultureInfo.CurrentCulture, "{0} failed with error {1} ({2}).", function, (int)error, error);
        }

        protected DBWalletException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public DBWalletException(string message)
            : base(message)
        {
        }

        public DBWalletException()
        {
        }
    }

    /// <summary>A card record has no room for more data.</summary>
    [Serializable]
    public class CardOutOfSpaceException : Exception
    {
        protected CardOutOfSpaceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public CardOutOfSpaceException()
        {
        }
    }

    /// <summary>The wallet file has reached its largest size.</summary>
    [Serializable]
    public class WalletOutOfSpaceException : Exception
    {
        protected WalletOutOfSpaceException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public WalletOutOfSpaceException()
        {
        }
    }

    /// <summary>A text that should hold a date does not.</summary>
    [Serializable]
    public class ErrnoException : Exception
    {
        protected ErrnoException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public ErrnoException()
        {
        }
    }

    /// <summary>The clipboard stayed locked by another program.</summary>
    [Serializable]
    public class OpenClipboardFailedException : Exception
    {
        protected OpenClipboardFailedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public OpenClipboardFailedException()
        {
        }
    }

    /// <summary>The template wallet holds no cards and may not be deleted.</summary>
    [Serializable]
    public class NoCardsInTemplateWalletException : Exception
    {
        protected NoCardsInTemplateWalletException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public NoCardsInTemplateWalletException()
        {
        }
    }

    /// <summary>No password was given for the template wallet.</summary>
    [Serializable]
    public class TemplatePasswordNotProvidedException : Exception
    {
        protected TemplatePasswordNotProvidedException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public TemplatePasswordNotProvidedException()
        {
        }
    }

    /// <summary>The wallet file is damaged: its checksum or its layout is wrong.</summary>
    [Serializable]
    public class WalletCorruptException : Exception
    {
        protected WalletCorruptException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public WalletCorruptException()
            : base(Resources.cszFileCorrupted)
        {
        }
    }

    /// <summary>The wallet file is of a version older than this library reads.</summary>
    [Serializable]
    public class WalletPreviousVersionException : Exception
    {
        protected WalletPreviousVersionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public WalletPreviousVersionException()
        {
        }
    }

    /// <summary>The wallet file is of a version newer than this library reads.</summary>
    [Serializable]
    public class WalletFutureVersionException : Exception
    {
        protected WalletFutureVersionException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public WalletFutureVersionException()
        {
        }
    }
}
