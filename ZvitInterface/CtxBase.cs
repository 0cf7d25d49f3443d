using System;

namespace ZvitInterface
{
	/// <summary>
	/// The context a job runs in: the firm and user it runs for; the client and the automatic processing each extend it.
	/// </summary>
	[Serializable]
	public abstract class CtxBase
	{
		public string BuhINN;
		public bool CanAlterEDK;
		public string DirINN;
		public bool EDKChecksEnabled;
		public bool FillSignerInfo;
		public long FirmCode;
		public string FirmEDRPOU;
		public bool ShowSignersInQR;
		public string UnitData_NextCheckTime;
	}
}
