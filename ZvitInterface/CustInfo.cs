/*
 * A customer's details, held as text fields apart from SignType, a DocSignState.
 */
using System;

namespace ZvitInterface
{
	[Serializable]
	public class CustInfo
	{
		/// <summary>
		/// The address fields carry the same names as CustFirmInfo's.
		/// </summary>
		public string Addr;
		public string City;
		public string EDRPOU;
		public string EMail;
		public string Obl;
		public ZvitInterface.DocSignState SignType;
		public string Zip;
		public string Name;
		public string OrgName;
		public string FIO;
		public string Dol;
		public string INN;
	}
}
