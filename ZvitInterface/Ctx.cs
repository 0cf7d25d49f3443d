using System;

namespace ZvitInterface
{
	[Serializable]
	public class Ctx
	{
		public bool SignHRefEnabled;
		public bool RcvRepsFromChild;
		public bool MenuUpdateDisabled;
		public bool NewSdoXchg;
		public bool InZvit;
		public bool SendRepsToMain;
		public bool SendKvtToMain;
		public bool CollectReadyForCryptBlocks;
		public bool DemoMode;
		public bool AutoProcMailReceiving;
		public bool FillSignerInfo;
		public bool ShowSignersInQR;
		public int IdUser;
		public long FirmCode;
	}
}
