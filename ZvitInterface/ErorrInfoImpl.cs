using System;

namespace ZvitInterface
{
	/// <summary>
	/// An error found in a document, with the kind of check that found it.
	/// </summary>
	[Serializable]
	public class ErorrInfoImpl : ErorrInfo
	{
		public ZvitInterface.ErrorInfoKind Kind;

		public ErorrInfoImpl()
		{
		}

		public ErorrInfoImpl(ErrorInfoKind kind, string fieldName, string message, int line)
		{
			Kind = kind;
			filedName = fieldName;
			errorMessage = message;
			this.line = line;
		}
	}
}
