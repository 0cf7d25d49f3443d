/*
 * Serializable record of one error: message, field name, line, card code and document name.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class DocErrorInfo
	{
		public string errorMessage;
		public string docFieldName;
		public int line;
		public long cardCode;
		public string docName;
	}
}
