using System.Collections.Generic;

namespace ZvitInterface.Utl
{
	/// <summary>
	/// The partner book's update where no one can be asked (automatic processing, background sending): a conflict
	/// is settled only when one stored record stands, a stored record whose tax number differs from the document's
	/// is left as it is, the registers service is asked for what the document lacks, and the book is saved as the
	/// background save does.
	/// </summary>
	public class RefBookUpdaterAutoProc : RefBookUpdater
	{
		public RefBookUpdaterAutoProc(CtxBase orgInfo) : base(orgInfo) { }

		protected override bool ResolveExistingPartnerConflict(PartnerInfo pInfoDoc, List<PartnerInfo> validPartners, PartnerInfo[] pInfoStored, out PartnerInfo resolved)
		{
			resolved = null;
			if (pInfoStored != null && pInfoStored.Length == 1)
				resolved = pInfoStored[0];
			return resolved != null;
		}

		protected override bool SaveRefBookData(ZvitData.PartnerDS partnerDS, ZvitData.MailAddrBookDS.ADDRBOOKDataTable addrBook, Dictionary<long, PartnerInfo> addrPartnerData)
		{
			return SaveRefBookDataInBackground(partnerDS, addrBook);
		}

		protected override bool SetPartnerEdrpou(PartnerInfo pinfo, ZvitData.PartnerDS partnerDS)
		{
			return QueryPartnerInfoFromRegistersService(pinfo);
		}

		protected override bool CanUpdatePartner(ZvitData.PartnerDS pDS, PartnerInfo pi)
		{
			if (pDS != null && pDS.HBPARTNERONE.Count > 0 && !pDS.HBPARTNERONE[0].IsINDTAXNUMNull() && !string.IsNullOrEmpty(pi.IPN))
			{
				string stored = pDS.HBPARTNERONE[0].INDTAXNUM.Trim();
				return stored.Length == 0 || string.CompareOrdinal(stored, pi.IPN.Trim()) == 0;
			}
			return true;
		}

		protected override bool NeedUpdateFromService(PartnerInfo pInfo)
		{
			return true;
		}
	}
}
