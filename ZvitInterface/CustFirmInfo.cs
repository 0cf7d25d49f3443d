using System;

namespace ZvitInterface
{
	/// <summary>
	/// The firm's details of a certificate request: the firm, its director (D...) and its accountant (B...).
	/// </summary>
	[Serializable]
	public class CustFirmInfo
	{
		public string EDRPOU;
		public string Name;
		public string Obl;
		public string City;
		public string Zip;
		public string Addr;
		public string EMail;
		public string DINN;
		public string DFIO;
		public string DEMail;
		public string DDol;
		public string BINN;
		public string BFIO;
		public string BEMail;
		public string BDol;
	}
}
