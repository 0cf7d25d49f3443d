using System;

namespace ZvitInterface.UniCrypt
{
	/// <summary>
	/// The subject of a certificate request: the owner, the organisation and where the key is kept.
	/// </summary>
	[Serializable]
	public class UAReqInfo
	{
		public string EDRPOU;
		public string DRFO;
		public string EDDRU;
		public string Name;
		public string Surname;
		public string GivenName;
		public string Title;
		public string Email;
		public string OrganizationName;
		public string OrganizationalUnitName;
		public string SerialNumber;
		public string PostalCode;
		public string Obl;
		public string Rayon;
		public string Adres;
		public int KeyUsage;
		public int ExtKeyUsage;
		public int isKeyInDevice;
	}
}
