/*
 * The owner's and issuer's details of a certificate, as UCL_Cert_GetStructB fills them from its
 * X.509 names.
 */
using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class UACertInfo
	{
		/// <summary>
		/// Only the code after a TINUA- prefix in SERIALNUMBER; otherwise empty.
		/// </summary>
		public string DRFO;
		public string EDRPOU;
		public string Email;
		public System.DateTime GetDateBeg;
		public System.DateTime GetDateEnd;
		public string Issuer;
		public string IssuerSN;
		public string Name;
		public string SN;
		public string Serial;
		public string SerialVALREREL;
		public int Type;
		public string subjectKeyIdentifier;
		public string Title;
		public string UnitName;
	}
}
