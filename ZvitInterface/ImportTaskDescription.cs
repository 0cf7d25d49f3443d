using System;
using System.Collections.Generic;

namespace ZvitInterface
{
	/// <summary>What the server's DBF import of tax invoices is asked to do: the firm, the user, the files, the progress to report to.</summary>
	[Serializable]
	public class ImportTaskDescription
	{
		public long IdOrg;
		public string OrgEDRPOU;
		public long IdUser;
		public List<ImportParameter> Params;
		public Guid ProgressId;
		public bool ReplaceDuplicates;
		public CodePage CodePage;
	}
}
