using System;

namespace ZvitInterface.Cert
{
	[Serializable]
	public class CertHelper
	{
		/// <summary>
		/// The certificate's data from the row; when the row has none, it is read from the server
		/// and kept in the row. Null when the server has none either.
		/// </summary>
		public static byte[] GetCertDataByRow(ZvitData.CertDS.CERTIFRow certRow)
		{
			if (((System.Data.DataRow)certRow)["CERTDATA"] == System.DBNull.Value)
			{
				byte[] data = (MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ICert)) as ICert).GetCertData(certRow.CODE);
				if (data != null)
				{
					certRow.CERTDATA = data;
				}
			}
			return certRow.IsCERTDATANull() ? null : certRow.CERTDATA;
		}

		/// <summary>
		/// Adds the certificates to the register of certificates (CERTIF) on the server, one row each, filled from what
		/// the certificate reader gives. False when a certificate cannot be read or the server does not take them.
		/// </summary>
		public static bool AddCertToCertif(System.Collections.Generic.List<byte[]> certs)
		{
			ZvitData.CertDS.CERTIFDataTable table = new ZvitData.CertDS.CERTIFDataTable();
			foreach (byte[] buff in certs)
			{
				UniCrypt.UACertInfo cert = new UniCrypt.UACertInfo();
				if (buff == null || UniCrypt.UniCryptWrapper.UCL_Cert_GetStructB(buff, ref cert) != 0)
					return false;
				ZvitData.CertDS.CERTIFRow row = table.NewCERTIFRow();
				row.CERTBLOCK = 0;
				row.SERIAL = cert.Serial;
				row.CERTDATA = buff;
				row.DTFROM = cert.GetDateBeg;
				row.DTEND = cert.GetDateEnd;
				row.DTIMP = DateTime.Now.Date;
				row.EDRPOU = cert.EDRPOU;
				row.DRFO = cert.DRFO;
				row.ISNAME = cert.Name;
				row.ISSUERNAME = cert.Issuer;
				row.CERTTYPE = UniCrypt.UniCryptWrapper.GetCertACSK(cert.IssuerSN);
				row.EMAIL = cert.Email;
				row.SIGNLEVEL = cert.Type;
				row.SN = cert.SN;
				table.AddCERTIFRow(row);
			}
			try
			{
				(MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ICert)) as ICert).SaveCertReestr(table);
				return true;
			}
			catch (Exception)
			{
				return false;
			}
		}
	}
}
