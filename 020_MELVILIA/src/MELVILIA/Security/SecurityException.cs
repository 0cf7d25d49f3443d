/*
 * Carries a Code string beside the message and keeps it when the exception is serialized across a
 * call.
 */
using System;
using System.Runtime.Serialization;

namespace MELVILIA.Security
{
    /// <summary>
    /// A refused call; Code tells the client why.
    /// </summary>
    [Serializable]
    public class SecurityException : Exception
    {
        public SecurityException(string code, string message)
            : base(message)
        {
            Code = code;
        }

        protected SecurityException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // Reads the key that GetObjectData writes; the two names must match or deserializing
            // throws.
            Code = info.GetString("Code");
        }

        public string Code { get; }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base data is written first, so the message and the stack travel together with
            // Code.
            base.GetObjectData(info, context);
            info.AddValue("Code", Code);
        }
    }
}
