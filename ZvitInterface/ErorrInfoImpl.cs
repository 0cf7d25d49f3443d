using System;

namespace ZvitInterface
{
	/// <summary>
	/// An error found in a document (the report's ErorrInfo), with the kind of check that found it.
	/// </summary>
	[Serializable]
	public class ErorrInfoImpl : MELVILIA.Report.Document.ErorrInfo
	{
		public ZvitInterface.ErrorInfoKind Kind;

		public ErorrInfoImpl() : base(null, null, null)
		{
		}

		public ErorrInfoImpl(ErrorInfoKind kind, string fieldName, string message, int? line = null) : base(fieldName, message, line)
		{
			Kind = kind;
		}
	}
}
