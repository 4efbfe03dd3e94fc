/*
 * Exception type with no members of its own; the protected serialization constructor lets this
 * [Serializable] type be rebuilt from serialized data.
 */
using System;
using System.Runtime.Serialization;


namespace DevIL.External
{ 
    [Serializable]
    internal class OpenMPWithMultipleAppdomainsException : Exception
    {
        protected OpenMPWithMultipleAppdomainsException(SerializationInfo info, StreamingContext context) : base(info, context) {} 

        public OpenMPWithMultipleAppdomainsException() {}
    }
}
