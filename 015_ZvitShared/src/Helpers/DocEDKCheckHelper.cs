using System;
using System.Collections.Generic;
using MELVILIA.Document;
using ZvitInterface;
using ZvitInterface.Utl;

namespace ZvitShared.Helpers
{
	/// <summary>
	/// The check of a tax invoice's buyer against the partners' unified register (ЄДК) before the invoice is sent, as
	/// the invoice editor asks it (UCDocEdit2's check of a PN form): the partner book's update run over the partners
	/// the document names, without dialogs (the editor shows its own choice, FormResolveFewPartnerMismatch), then each
	/// partner's result: the register's record differs from the document in some fields (FewMismatch), agrees
	/// (Consistent), is missing (Missed), could not be asked (NoConnection) or the check failed (Error). The editor
	/// then takes the register's values into the document (UpdateDocument) or puts the document's into the register
	/// (UpdateRefBook). checkOnly: only whether the partners exist is checked (the updater's CheckPartnerExists).
	/// Thin evidence: the editor's one caller; no file shows the register's comparison, which is read as the fields
	/// the document and the register's record hold differently (PartnerInfo.DiffFields).
	/// </summary>
	public class DocEDKCheckHelper : RefBookUpdaterAutoProc
	{
		// The invoice's fields of the buyer, as the editor fills the partner it checks (PN forms).
		private static readonly Dictionary<PartnerField, string> DocFields = new Dictionary<PartnerField, string>
		{
			{ PartnerField.A1, "N3" },
			{ PartnerField.Name, "N5" },
			{ PartnerField.Address, "N6" },
		};

		public DocEDKCheckHelper(CtxBase ctx, bool checkOnly)
			: base(ctx)
		{
			CheckPartnerExists = checkOnly;
		}

		public void CheckPartner(List<PartnerInfo> partners)
		{
			PartnersInfo = partners;
			Update();
			foreach (PartnerInfo pInfo in partners)
			{
				pInfo.IsNotUpdated = !pInfo.UpdateDate.HasValue || pInfo.UpdateDate.Value.Date < DateTime.Today;
				if (pInfo.IsFailed)
					pInfo.DocCheckResult = PartnerCheckDocResult.Error;
				else if (pInfo.ResolvedPartner == null)
					pInfo.DocCheckResult = SyncResult == PartnerSyncResult.NoConnection ? PartnerCheckDocResult.NoConnection : PartnerCheckDocResult.Missed;
				else if (pInfo.DiffFields.Count > 0)
					pInfo.DocCheckResult = PartnerCheckDocResult.FewMismatch;
				else
					pInfo.DocCheckResult = PartnerCheckDocResult.Consistent;
			}
		}

		/// <summary>The register's values of the partner written into the document's buyer fields (the tax number and
		/// the name, address and A1 fields the editor checked).</summary>
		public void UpdateDocument(PartnerInfo partner, ZDocumentImplData doc)
		{
			if (partner.ResolvedPartner == null)
				return;
			VisualDocument vDoc = doc.GetDocumentInstance();
			if (!string.IsNullOrEmpty(partner.ResolvedPartner.IPN))
				vDoc.SetValue("N4", partner.ResolvedPartner.IPN);
			foreach (KeyValuePair<PartnerField, string> field in DocFields)
			{
				string value = partner.ResolvedPartner[field.Key];
				if (value != null)
					vDoc.SetValue(field.Value, value);
			}
		}

		/// <summary>The document's values of the partner put into the register: its record sent to the register as
		/// altered, as the partner book's update sends the records the organisation may change.</summary>
		public void UpdateRefBook(PartnerInfo partner)
		{
			IGlobalConfig cfg = ObjHelper.GetGlobalConfig;
			IPartner partners = MELVILIA.Config.MELVILIAEnvironment.GetObject<IPartner>();
			partner.Altered = true;
			PartnerInfo[] records = new PartnerInfo[] { partner };
			(PartnerSyncResult, PartnerInfo[]) res = partners.SyncWithCentralRefBook(cfg.SDOAddr, cfg.SDOCertInn, _OrgInfo.FirmCode,
				_OrgInfo.FirmEDRPOU, _OrgInfo.FirmDept, cfg.VersionRaw, _OrgInfo.IdUser, Guid.Empty, true, false, ref records);
			SyncResult = res.Item1;
		}
	}
}
