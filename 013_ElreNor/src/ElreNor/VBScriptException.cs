/*
 * Exception for script runs, with the usual four constructors including the serialization one.
 */
using System;
using System.Runtime.Serialization;
using System.Security.Permissions;

namespace ElreNor
{
    [Serializable]
    public class VBScriptException : Exception, ISerializable
    {
        /// <summary>
        /// Used during deserialization; the base class restores message and inner exception.
        /// </summary>
        public VBScriptException(SerializationInfo info, StreamingContext context) : base(info, context)
        {
        }

        public VBScriptException(string msg, Exception innerException) : base(msg, innerException)
        {
        }

        public VBScriptException(string msg) : base(msg)
        {
        }

        public VBScriptException()
        {
        }

        /// <summary>
        /// Only the immediate caller must hold serialization-formatter permission; no fields are
        /// added beyond the base data.
        /// </summary>
        [SecurityPermission(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.SerializationFormatter)]
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            base.GetObjectData(info, context);
        }
    }
}
