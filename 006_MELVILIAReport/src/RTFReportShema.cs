/*
 * Wraps a single RTF template string and round-trips it through standard .NET serialization under
 * the key "rtf-shema", which the serialization constructor and GetObjectData must keep identical.
 */
using System;
using System.Runtime.Serialization;

namespace MELVILIA.Report
{
    [Serializable]
    public class RTFReportShema : ISerializable
    {
        /// <summary>
        /// Protected, so derived classes can assign it; the public RTFShema property is read-only
        /// and virtual.
        /// </summary>
        protected String _RtfShemaStr;

        public virtual string RTFShema
        {
            get
            {
                return _RtfShemaStr;
            }
        }

        public RTFReportShema(string rtfShema)
        {
            _RtfShemaStr = rtfShema;
        }

        public RTFReportShema(SerializationInfo info, StreamingContext context)
        {
            _RtfShemaStr = (String)info.GetString("rtf-shema");
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("rtf-shema", _RtfShemaStr);
        }

    }//RTFReportShema
}//MELVILIA.Report
