/*
 * Defines an exception type with a parameterless constructor and a protected constructor that
 * rebuilds it from serialized data.
 */
namespace Errors
{
    using System;
    using System.Runtime.Serialization;

    [Serializable]
    internal class BagException : Exception
    {
        protected BagException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        public BagException()
        {
        }
    }
}
