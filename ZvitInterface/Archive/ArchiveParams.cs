using System;

namespace ZvitInterface.Archive
{
	[Serializable]
	public class ArchiveParams
	{
		public System.DateTime CrtDate;
		public System.DateTime Date_Beg;
		public System.DateTime Date_End;
		public string Directory;
		public bool ToDivide;
		public long IdOrg;
		public string OrgEDRPOU;
		public string OrgDEPT;
		public string Version;
		public ZvitInterface.IProgressParam Progress;

		/// <summary>
		/// New parameters with a progress of the server's (the client watches it by its Id while the archive is made).
		/// </summary>
		public ArchiveParams()
		{
			Progress = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IProgress>()?.GetProgressParam();
		}
		/// <summary>The period by which the documents are divided into archives (when ToDivide).</summary>
		public DivideTypes DivType;
		/// <summary>The archive's identifier (ARCH_IDENT), formed by FormIdArchive.</summary>
		public string IdArchive;

		/// <summary>
		/// Forms the archive's identifier from the firm and the period: EDRPOU[_dept]_yyyyMMdd-yyyyMMdd.
		/// </summary>
		public void FormIdArchive()
		{
			IdArchive = OrgEDRPOU + (string.IsNullOrEmpty(OrgDEPT) ? "" : "_" + OrgDEPT) + "_" + Date_Beg.ToString("yyyyMMdd") + "-" + Date_End.ToString("yyyyMMdd");
		}
	}
}
