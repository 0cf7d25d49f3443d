using System;

namespace ZvitInterface
{
	[Serializable]
	public class FormInfo
	{
		public long Code;
		public string Name;
		public string CharCode;

		/// <summary>The form's code, where a caller keeps only the code (the document flow's merge of invoices).</summary>
		public static implicit operator int(FormInfo info)
		{
			return info == null ? 0 : (int)info.Code;
		}
	}
}
