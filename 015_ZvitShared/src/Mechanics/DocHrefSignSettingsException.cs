using System;
using System.Runtime.Serialization;

namespace ZvitShared.Mechanics
{
    /// <summary>
    /// The document cannot be published by link because the firm's signing settings do not fit it (the sending by link
    /// offers to open the company's signing settings and tries once more).
    /// </summary>
    [Serializable]
    public class DocHrefSignSettingsException : Exception
    {
        public DocHrefSignSettingsException()
        {
        }

        public DocHrefSignSettingsException(string message)
            : base(message)
        {
        }

        protected DocHrefSignSettingsException(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
        }
    }
}
