using System;
using System.Runtime.Serialization;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// An exception whose message is a format filled with its parameters.
	/// </summary>
	[Serializable]
	public class FormattedException : Exception
	{
		public FormattedException(string message, params object[] prm)
			: base(prm == null || prm.Length == 0 ? message : string.Format(message, prm))
		{
		}

		protected FormattedException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
