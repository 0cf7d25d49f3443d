using System;

namespace ZvitInterface
{
	[Serializable]
	public class AutoSendToContSett
	{
		public System.Collections.Generic.Dictionary<string, string> ContagentsSet;
		public System.Collections.Generic.List<ZvitInterface.SDoc> DocTypesList;
		public bool UseOnlyStampKey;
		public bool GetAdd2ByMetroRules;
		public bool RstSendOnlyRegRK;
		public bool PartWithActualLicOnly;
		public bool NaklRstToERPN;
		public bool SelContInv;
		public bool CreateExciseSecondCopy;
	}
}
