/*
 * Defines a serializable exception for a failure raised after an earlier one, with a fixed message
 * prefix and an optional inner exception.
 */
using System;

#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace NativeModuleLoading
{
  /// <exclude/>
  [Serializable]
  class NestedModuleException : Exception
  {
    /// <summary>
    /// Ends with a newline, so any text concatenated after it starts on its own line.
    /// </summary>
    public const string NestedExceptionMessage = "A nested exception occurred after the primary exception that caused the C++ module to fail to load.\n";

    #region Constructors
    /// <exclude/>
    protected NestedModuleException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base(info, context)
    {
    }

    /// <summary>
    /// Keeps the later failure as InnerException alongside the message.
    /// </summary>
    public NestedModuleException(string message, Exception inner)
      : base(message, inner)
    {
    }

    public NestedModuleException(string message)
      : base(message)
    {
    }
    #endregion
  }
}
