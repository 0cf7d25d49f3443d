using System;

namespace ZvitInterface
{
	public interface ICheck
	{
		void LoadCheckReturn(string p1);
		byte[] SendRequest(object userID, byte[] signature, ref string message);
		void UpdateGrpId(object grpid, System.Collections.Generic.List<long> cardCodes);
		void UpdateHB(object currentFirm);
		void UpdateStan(string val, int p2);
		// the firm's cash registers (CODE, POINTNM, POINTADDR, NUMFISCAL), as the register's list editor reads them
		System.Data.DataTable GetRRO(object currentFirm);
	}
}
