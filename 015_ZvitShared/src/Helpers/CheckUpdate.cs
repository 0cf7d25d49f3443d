using ZvitInterface;
using ZvitInterface.Mail;
using ZvitInterface.UniCrypt;

namespace ZvitShared.Helpers
{
	/// <summary>The partner book's record of a message's sender, checked and brought up to what the message shows.</summary>
	public static class CheckUpdate
	{
		/// <summary>
		/// The sender's record in the firm's partner book (the header's sender EDRPOU, else the certificate's, and the
		/// branch given, else the header's) gets what it lacks from the message: its name from the certificate's
		/// organisation and its tax number from the IPN given; a record that lacks nothing, or no record, is left as it
		/// is. The encryption certificate is the one the sender encrypted to (read by the callers for the details).
		/// </summary>
		public static void CheckUpdatePartner(Ctx ctx, MailHeader header, UAExtCertInfo senderInfo, byte[] encipherCert, string ipn = null, string senderDept = null)
		{
			string edrpou = header == null ? null : header.GetValue(MailHeader.HeaderKeys.SndrEDRPOU, string.Empty);
			if (string.IsNullOrEmpty(edrpou))
				edrpou = senderInfo.EDRPOU;
			if (string.IsNullOrEmpty(edrpou) || ctx == null)
				return;
			string dept = senderDept ?? (header == null ? null : header.GetValue(MailHeader.HeaderKeys.SndrDept, string.Empty));
			IPartner partner = ObjHelper.GetPartner;
			ZvitData.PartnerDS ds = partner.GetPartnerDSByEDRPOU(edrpou, dept, ctx.FirmCode);
			if (ds == null || ds.HBPARTNERONE.Count == 0)
				return;
			ZvitData.PartnerDS.HBPARTNERONERow row = ds.HBPARTNERONE[0];
			bool changed = false;
			if (IsEmpty(row, "NAME") && !string.IsNullOrEmpty(senderInfo.OrganizationName))
			{
				row["NAME"] = senderInfo.OrganizationName;
				changed = true;
			}
			if (IsEmpty(row, "INDTAXNUM") && !string.IsNullOrEmpty(ipn))
			{
				row["INDTAXNUM"] = ipn;
				changed = true;
			}
			if (changed)
				partner.DataSetUpdate(ds);
		}

		private static bool IsEmpty(System.Data.DataRow row, string column)
		{
			return row.Table.Columns.Contains(column) && (row.IsNull(column) || row[column].ToString().Trim().Length == 0);
		}
	}
}
