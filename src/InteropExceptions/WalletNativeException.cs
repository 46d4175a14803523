/*
 * Defines a serializable exception that carries a message and optionally an inner exception; the
 * protected constructor rebuilds it from serialized data.
 */
using System;

#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace InteropExceptions
{
	/// <summary>
	/// The exception that is thrown when an error occurs.
	/// </summary>
	[Serializable]
	class WalletNativeException : Exception
	{
		#region Constructors
		/// <exclude/>
		protected WalletNativeException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
            : base(info, context)
        {
        }

        /// <summary>
        /// Keeps the causing exception as InnerException, so its stack trace stays reachable.
        /// </summary>
        public WalletNativeException(string message, System.Exception inner)
            : base(message, inner)
        {
        }

        /// <summary>
        /// Message only, so InnerException stays null.
        /// </summary>
        public WalletNativeException(string message)
            : base(message)
        {
        }
		#endregion Constructors
	}
}
