namespace ZvitInterface
{
	/// <summary>The writing of what the partner checks found into the partner book's record.</summary>
	public static class PartnerInfoUpdater
	{
		/// <summary>
		/// Writes the partner's data as the central directory or the registers gave it (its first updated record, else
		/// the partner itself) into the data set's HBPARTNERONE row: the name, short name, address, tax number, VAT
		/// certificate number and the directory's date; a record already stored (isNew false) is saved at once through
		/// the partner book's server object, a new one is left to the caller's save of the whole set.
		/// </summary>
		public static void Update(PartnerInfo pInfo, IPartner partnerObject, ZvitData.PartnerDS partnerDS, bool isNew)
		{
			if (partnerDS == null || partnerDS.HBPARTNERONE.Count == 0)
				return;
			PartnerInfo source = pInfo.UpdatedRecords != null && pInfo.UpdatedRecords.Count > 0 ? pInfo.UpdatedRecords[0] : pInfo;
			ZvitData.PartnerDS.HBPARTNERONERow row = partnerDS.HBPARTNERONE[0];
			if (isNew)
			{
				foreach (ZvitData.PartnerDS.HBPARTNERONERow one in partnerDS.HBPARTNERONE)
					if (one.CODE == pInfo.PartnerId)
						row = one;
			}
			string fullName = source[PartnerField.FullName] ?? source.Name;
			SetText(row, "NAME", fullName);
			SetText(row, "SHORTNAME", !string.IsNullOrEmpty(source.ShotName) ? source.ShotName : fullName);
			SetText(row, "ADR", source[PartnerField.LegalAdress]);
			SetText(row, "INDTAXNUM", source.IPN);
			SetText(row, "CODENDS", source.CodeNds);
			if (source.DateFrom != null)
				row.ETALONDATE = source.DateFrom.Value;
			pInfo.IsInfoUpdated = true;
			if (!isNew && partnerObject != null)
				partnerObject.DataSetUpdate(partnerDS);
		}

		/// <summary>
		/// The partners of the invoices' rows, one a row in their order: the partner's EDRPOU, tax number and name as the
		/// invoice names them (the mail filter then clears the fields it is not to write and hands the first to Update).
		/// </summary>
		public static System.Collections.Generic.List<PartnerInfo> GetPartnerInfoForNaklDocs(System.Collections.Generic.List<NaklMainTableItem> naklRows)
		{
			var result = new System.Collections.Generic.List<PartnerInfo>();
			if (naklRows == null)
				return result;
			foreach (NaklMainTableItem item in naklRows)
				result.Add(new PartnerInfo(item.PartnerEdrpou) { IPN = item.PartnerIpn, Name = item.PartnerName });
			return result;
		}

		private static void SetText(System.Data.DataRow row, string column, string value)
		{
			if (string.IsNullOrEmpty(value))
				return;
			int maxLength = row.Table.Columns[column].MaxLength;
			row[column] = maxLength > 0 && value.Length > maxLength ? value.Substring(0, maxLength) : value;
		}
	}
}
