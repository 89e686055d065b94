/*
 * Defines a serializable exception whose protected constructor lets the base class rebuild an
 * instance from SerializationInfo during deserialization.
 */
using System;
using System.Runtime.Serialization;

namespace CrtImplementationDetails
{
    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : Exception
    {
        #region Constructors

        public OpenMPWithMultipleAppdomainsException()
        {
        }

        protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }

        #endregion
    }
}
