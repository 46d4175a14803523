/*
 * Builds exceptions for the library to throw, each a standard .NET exception type whose message
 * text comes from Resources.GetString of the given id. Callers throw what these methods return.
 * WalletClosed uses a fixed resource text. NativeError passes the function name and error code to
 * WalletExceptionFactory.
 */
using System;
using System.Globalization;
using DBWalletDotNet;

namespace ExceptionHub
{
    /// <summary>
    /// Builds the exceptions the library throws, with the message text of a resource id.
    /// </summary>
    internal static class Exceptions
    {
        internal static Exception ArgumentError(uint id)
        {
            return new ArgumentException(Resources.GetString(id));
        }

        internal static Exception FormattedArgumentError(uint id, params object[] args)
        {
            // The message is formatted with the current culture, so args fill the placeholders in
            // the resource text. If there are fewer args than the text has placeholders,
            // String.Format throws FormatException.
            return new ArgumentException(String.Format(CultureInfo.CurrentCulture, Resources.GetString(id), args));
        }

        internal static Exception OperationError(uint id)
        {
            return new InvalidOperationException(Resources.GetString(id));
        }

        internal static Exception NotSupported(uint id)
        {
            return new NotSupportedException(Resources.GetString(id));
        }

        internal static Exception PasswordError(uint id)
        {
            return new UnauthorizedAccessException(Resources.GetString(id));
        }

        internal static Exception WalletClosed()
        {
            return new InvalidOperationException(Resources.cszWalletNotOpened);
        }

        /// <summary>A native call named by function failed with the error code.</summary>
        internal static Exception NativeError(string function, int error)
        {
            return global::Wallet.Errors.WalletExceptionFactory.CreateException(function, error);
        }
    }
}
