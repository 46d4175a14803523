/*
 * Defines a serializable exception that signals a module load failure without any message or inner
 * exception; the protected constructor rebuilds it from serialized data.
 */
using System;

#region SuppressWarnings

#pragma warning disable 1591 // Warning CS1591: Missing XML comment for publicly visible type or member

#endregion SuppressWarnings

namespace CppModuleLoading
{
  /// <exclude/>
  [Serializable]
  class CppModuleLoadException : Exception
  {
    /// <exclude/>
    protected CppModuleLoadException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
      : base(info, context)
    {
    }

    /// <summary>
    /// Leaves Message at the base Exception default, because nothing is passed on.
    /// </summary>
    public CppModuleLoadException()
      : base()
    {
    }
  }
}
