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
		// the code of the firm's receipt stored with this fiscal number, cash register and order date (0 or less: none),
		// as the PRRO register asks before it imports a receipt
		long FindCardCode(string numFiscal, string registrarNumFiscal, DateTime orderDate, long idOrg);
		// the receipts' positions for the tax invoices built on them: "Docs" (the receipts, with ORDERDATE, M, Y and PRC),
		// "MainRate" and "WithoutVAT"; of the chosen receipts, else of the period, goods and cash registers given;
		// isNotAllPayed tells that receipts paid in part were left out
		System.Data.DataSet GetChecks(long idOrg, DateTime periodFrom, DateTime periodTo, System.Collections.Generic.List<long> cardCodes,
			System.Collections.Generic.List<string> goods, System.Collections.Generic.List<string> rro, out bool isNotAllPayed);
	}
}
