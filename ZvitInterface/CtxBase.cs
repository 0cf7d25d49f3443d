using System;

namespace ZvitInterface
{
	/// <summary>
	/// The context a job runs in: the firm and user it runs for; the client and the automatic processing each extend it.
	/// </summary>
	[Serializable]
	public abstract class CtxBase
	{
		public abstract string BuhINN { get; set; }
		public abstract bool CanAlterEDK { get; set; }
		public abstract string DirINN { get; set; }
		public abstract bool EDKChecksEnabled { get; set; }
		public abstract bool FillSignerInfo { get; }
		public abstract long FirmCode { get; set; }
		public abstract string FirmDept { get; set; }
		public abstract string FirmEDRPOU { get; set; }
		public abstract long IdUser { get; set; }
		public abstract bool ShowSignersInQR { get; }
		public abstract string UnitData_NextCheckTime { get; set; }
	}
}
