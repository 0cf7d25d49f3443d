using System;
using ZvitData;
using ZvitInterface;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// What the mail's sending and its callers share: the firm's certificates of a signing level, for signing or for
	/// encryption.
	/// </summary>
	public static class MailerCommons
	{
		/// <summary>
		/// The firm's certificates for signing at the level; with checkForDateEnd only those valid today (both ends
		/// taken in). Null when there are none.
		/// </summary>
		public static CertDS.CERTIFDataTable GetOrgCertBySignLevel(Ctx ctx, DocSignState signLevel, bool checkForDateEnd)
		{
			return GetOrgCerts(ctx, signLevel, checkForDateEnd, CertAppointment.Sign);
		}

		/// <summary>The firm's certificates for encryption at the level, as GetOrgCertBySignLevel gives those for signing.</summary>
		public static CertDS.CERTIFDataTable GetOrgCertBySignLevelForEncipher(Ctx ctx, DocSignState signLevel, bool checkForDateEnd)
		{
			return GetOrgCerts(ctx, signLevel, checkForDateEnd, CertAppointment.Encipher);
		}

		private static CertDS.CERTIFDataTable GetOrgCerts(Ctx ctx, DocSignState signLevel, bool checkForDateEnd, CertAppointment certApp)
		{
			CertDS.CERTIFDataTable certs = ObjHelper.GetCert.GetOrgCertReestr(ctx.FirmEDRPOU, signLevel, certApp);
			if (certs == null || !checkForDateEnd)
				return certs == null || certs.Count == 0 ? null : certs;
			DateTime today = DateTime.Now.Date;
			CertDS.CERTIFDataTable valid = null;
			foreach (CertDS.CERTIFRow row in certs)
			{
				if (!row.IsDTFROMNull() && row.DTFROM.Date > today)
					continue;
				if (!row.IsDTENDNull() && row.DTEND.Date < today)
					continue;
				if (valid == null)
					valid = new CertDS.CERTIFDataTable();
				valid.ImportRow(row);
			}
			if (valid != null)
				valid.AcceptChanges();
			return valid;
		}
	}
}
