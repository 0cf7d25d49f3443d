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
		/// <summary>The organisation's cash registers (RRO), a row each with the point's name POINTNM and address POINTADDR.</summary>
		System.Data.DataTable GetRRO(long firm);
	}
}
