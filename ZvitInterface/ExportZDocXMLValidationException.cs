using System;
using System.Collections.Specialized;

namespace ZvitInterface
{
	/// <summary>
	/// The differences of an exported document's XML from its form's schema: one message a difference, as
	/// "field^line^text", "field^text" or "text".
	/// </summary>
	[Serializable]
	public class ExportZDocXMLValidationException : Exception
	{
		public StringCollection ErrorCollection = new StringCollection();

		public ExportZDocXMLValidationException() { }

		public ExportZDocXMLValidationException(string message) : base(message) { }

		protected ExportZDocXMLValidationException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
			: base(info, context)
		{
			ErrorCollection = (StringCollection)info.GetValue("ErrorCollection", typeof(StringCollection));
		}

		public override void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info, context);
			info.AddValue("ErrorCollection", ErrorCollection);
		}
	}
}
