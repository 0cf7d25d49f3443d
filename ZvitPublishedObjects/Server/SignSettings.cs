using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The organisation's signing sets by area, published for ISignSettings: as the signing settings (UCSignSettings,
	/// FormCompanyParams) read and save them, and the sign queue of an area they give (GetSignInfoList); over the data
	/// layer's ISignSettingsData of the database that global.xml names (ZvitServerData.DataFactory).
	/// </summary>
	public class SignSettings : MarshalByRefObject, ISignSettings
	{
		private static ISignSettingsData Data
		{
			get { return DataFactory.GetZInterface<ISignSettingsData>(); }
		}

		public SignSetDS.AllSettingsDataTable GetAllSettings(long currentFirm)
		{
			return Data.GetAllSettings(currentFirm);
		}

		/// <summary>Saves the editor's rows (an AllSettings table) in place of the organisation's earlier ones.</summary>
		public void UpdateAllSettings(long currentFirm, object dt, bool isChange)
		{
			Data.UpdateAllSettings(currentFirm, (SignSetDS.AllSettingsDataTable)dt);
		}

		public bool IsSettingsEmpty(long idOrg)
		{
			return Data.GetAllSettings(idOrg).Count == 0;
		}

		/// <summary>
		/// The area's sign queue: a stage for each stage number of its enabled rows, in order, of the stage's role
		/// (CMPLSIGNERCODE) and name; its signers by DRFO with their levels (0 where none is given), null where the stage
		/// names no signer. Empty where the area has no enabled row.
		/// </summary>
		public SignInfo[] GetSignInfoList(long currentFirm, ZFormPartSubSys subSystemType)
		{
			return Data.GetAllSettings(currentFirm)
				.Where(r => r.HBSIGNSCODE == (int)subSystemType && !r.IsENABLEDNull() && r.ENABLED != 0)
				.GroupBy(r => r.NUM)
				.OrderBy(g => g.Key)
				.Select(g =>
				{
					var named = g.Where(r => !r.IsSIGNERDRFONull() && r.SIGNERDRFO.Length > 0).ToList();
					SignSetDS.AllSettingsRow first = g.First();
					return new SignInfo((DocSignState)first.CMPLSIGNERCODE, named.Count == 0 ? null : named.Select(r => r.SIGNERDRFO).ToArray())
					{
						Name = first.IsCMPLSIGNERNAMENull() ? null : first.CMPLSIGNERNAME,
						SignersLevel = named.Count == 0 ? null : named.Select(r => { int l; return !r.IsSIGNLEVELNull() && int.TryParse(r.SIGNLEVEL, out l) ? l : 0; }).ToArray()
					};
				})
				.ToArray();
		}

		/// <summary>The stages' roles of the area's sign queue, in order.</summary>
		public List<DocSignState> CreateSignQueueList(long idOrg, ZFormPartSubSys subSystemType, bool isOrgJur)
		{
			return GetSignInfoList(idOrg, subSystemType).Select(s => s.SignState).ToList();
		}

		/// <summary>The default sets of signers offered for each area: the server holds none (no file gives them), so none is offered.</summary>
		public DefSignCmplList GetDefCmpl()
		{
			return new DefSignCmplList();
		}

		/// <summary>The roles' own names, as the signing settings' step dialogs offer the codes (FormSSSigner's list, and
		/// FormSSSignerResp's role after "На підпис:"/"На візування:"); given by number, as the steps keep them (SIGNERCODE).
		/// The callers show the code of another role.</summary>
		public Dictionary<DocSignState, string> GetSignerDefNames()
		{
			return new Dictionary<DocSignState, string>
			{
				{ (DocSignState)0, "Директор" }, { (DocSignState)1, "Бухгалтер" }, { (DocSignState)2, "Печатка" }, { (DocSignState)3, "Співробітник" },
				{ (DocSignState)6, "Відповідальна особа" }, { (DocSignState)10, "Відповідальна особа" }, { (DocSignState)30, "Візування" }
			};
		}

		// Not written yet (no user action reaches it): the sets built from the organisation's certificate register.
		public SignSetDS.AllSettingsDataTable AutoLoadSigners(object idOrg, bool isOrgJur = default) { throw new NotImplementedException(); }

		/// <summary>
		/// The organisation's sets (none for a new one) with each stage's signers taken from the certificates, as the
		/// signing settings fill a set (UCSignSettings.ReloadChildRows): a signer for each certificate for signing whose
		/// level (SIGNLEVEL) is the stage's role, those for encryption first, one a DRFO and department; a stage with no
		/// such certificate keeps an empty signer for the user to pick.
		/// </summary>
		public SignSetDS.AllSettingsDataTable AutoSetSign(CertDS.CERTIFDataTable certif, long idOrg)
		{
			var table = new SignSetDS.AllSettingsDataTable();
			var view = new DataView(certif) { Sort = "FORCRYPT DESC" };
			foreach (var stage in Data.GetAllSettings(idOrg).GroupBy(r => new { r.HBSIGNSCODE, r.NUM }))
			{
				SignSetDS.AllSettingsRow first = stage.First();
				var signers = view.Cast<DataRowView>().Select(v => (CertDS.CERTIFRow)v.Row)
					.Where(c => (c.IsFORSIGNNull() || c.FORSIGN != 0) && c.SIGNLEVEL == first.CMPLSIGNERCODE)
					.Select(c => new { DRFO = c.IsDRFONull() ? string.Empty : c.DRFO, DEPT = c.IsDEPTNull() ? string.Empty : c.DEPT, NAME = c.IsISNAMENull() ? string.Empty : c.ISNAME })
					.GroupBy(c => new { c.DRFO, c.DEPT }).Select(g => g.First()).DefaultIfEmpty(new { DRFO = string.Empty, DEPT = string.Empty, NAME = string.Empty });
				foreach (var c in signers)
				{
					SignSetDS.AllSettingsRow row = table.NewAllSettingsRow();
					row.ItemArray = first.ItemArray;
					row.SIGNERDRFO = c.DRFO;
					row.SIGNERNAME = c.NAME;
					row.SIGNERDEPT = c.DEPT;
					row.SetCMPLCERTNAMENull();
					table.AddAllSettingsRow(row);
				}
			}
			return table;
		}
		/// <summary>The check of a set before it is saved: no file gives a rule of it, so every set passes (thin).</summary>
		public bool ValidateSettings(object signSettData, object isCurrFirmJur, out string result) { result = string.Empty; return true; }
	}
}
