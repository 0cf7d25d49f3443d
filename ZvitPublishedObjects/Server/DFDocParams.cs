using System;
using System.Collections.Generic;
using System.Data;
using ZvitInterface;
using ZvitInterface.DocFlow;
using ZvitInterface.RTFDoc;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The document flow's parameters of an organisation, published for IDFDocParams, over the data layer's
	/// IDFDocParamsData of the database that global.xml names (ZvitServerData.DataFactory): a card's route information
	/// state and the states' names, the exchange's time limits by route, type and exchange code, the e-mail notices of
	/// stuck documents, and the lists of the flow's filters. The members for which no caller shows a query throw
	/// NotImplementedException.
	/// </summary>
	public class DFDocParams : MarshalByRefObject, IDFDocParams
	{
		private static IDFDocParamsData NewData()
		{
			return DataFactory.GetZInterface<IDFDocParamsData>();
		}

		/// <summary>The card's state; No where the organisation gives its send status none.</summary>
		public RIStatus GetDocRiStatus(long cardCode)
		{
			using (IDFDocParamsData data = NewData())
			{
				int? code = data.GetDocRiStatus(cardCode);
				return code.HasValue ? (RIStatus)code.Value : RIStatus.No;
			}
		}

		public Dictionary<int, string> GetRIStatusNames()
		{
			using (IDFDocParamsData data = NewData())
				return data.GetRIStatusNames();
		}

		/// <summary>
		/// The limits in hours by route, type and exchange code; the route of a limit is 1 for the exchange code -1 and
		/// 2 for the others, as the monitor's queries read RDDOCXCHGLIM.
		/// </summary>
		public Dictionary<RTFDocRoute, DFLimitXhgCodesSDocs> GetLimits(long idOrg)
		{
			var limits = new Dictionary<RTFDocRoute, DFLimitXhgCodesSDocs>();
			DataTable rows;
			using (IDFDocParamsData data = NewData())
				rows = data.GetXchgLimits(idOrg);
			foreach (DataRow r in rows.Rows)
			{
				int xchgCode = Convert.ToInt32(r["XCHGCODE"]);
				var route = (RTFDocRoute)(xchgCode == -1 ? 1 : 2);
				var sDoc = (SDoc)Convert.ToInt32(r["SDOCTYPE"]);
				if (!limits.TryGetValue(route, out DFLimitXhgCodesSDocs bySDoc))
					limits[route] = bySDoc = new DFLimitXhgCodesSDocs();
				if (!bySDoc.TryGetValue(sDoc, out Dictionary<DFXchgCode, int> byXchg))
					bySDoc[sDoc] = byXchg = new Dictionary<DFXchgCode, int>();
				byXchg[(DFXchgCode)xchgCode] = r["TIMELIMIT"] == DBNull.Value ? 0 : Convert.ToInt32(r["TIMELIMIT"]);
			}
			return limits;
		}

		/// <summary>The e-mail notices of stuck documents by route and type.</summary>
		public Dictionary<RTFDocRoute, DFSettSDoc> GetDFSett(long idOrg)
		{
			var sett = new Dictionary<RTFDocRoute, DFSettSDoc>();
			DataTable rows;
			using (IDFDocParamsData data = NewData())
				rows = data.GetDFSett(idOrg);
			foreach (DataRow r in rows.Rows)
			{
				var route = (RTFDocRoute)Convert.ToInt32(r["ROUTE"]);
				if (!sett.TryGetValue(route, out DFSettSDoc bySDoc))
					sett[route] = bySDoc = new DFSettSDoc();
				bySDoc[(SDoc)Convert.ToInt32(r["SDOCTYPE"])] = new DFSettItem
				{
					IsSendingEMailEnabled = r["SENDEMAIL"] != DBNull.Value && Convert.ToInt32(r["SENDEMAIL"]) != 0,
					EMailAddr = r["EMAILADDR"] == DBNull.Value ? null : r["EMAILADDR"].ToString(),
				};
			}
			return sett;
		}

		public Dictionary<int, string> GetSprValues(string sprName, long? idOrg)
		{
			using (IDFDocParamsData data = NewData())
				return data.GetSprValues(sprName, idOrg);
		}

		public void GetFirstXchgCode(object firmCode, SDoc dnNakl, object incoming, ref DFXchgCode firstXchgCode, ref NNXchgMode nnXchgMode) { throw new NotImplementedException(); }

		/// <summary>
		/// The monitoring parameters' table (ZvitData.DFDocsPrmDS) of the organisation's limits, each under the name of
		/// its route, with the e-mail notice of the route and type; the same rows whatever the mode.
		/// </summary>
		public object GetLimitTable(object currentFirm, NNXchgMode xchgMode)
		{
			var ds = new ZvitData.DFDocsPrmDS();
			DataTable rows;
			using (IDFDocParamsData data = NewData())
				rows = data.GetLimitTable(Convert.ToInt64(currentFirm));
			foreach (DataRow r in rows.Rows)
			{
				var row = ds.DOCPARAMS.NewDOCPARAMSRow();
				foreach (DataColumn c in rows.Columns)
					row[c.ColumnName] = r[c];
				row["XCHGNAME"] = r["ROUTENAME"];
				ds.DOCPARAMS.AddDOCPARAMSRow(row);
			}
			ds.AcceptChanges();
			return ds;
		}

		/// <summary>The organisation's mode; the first option of the parameters (ElectronicalMode) where it chose none.</summary>
		public NNXchgMode GetNNXchgMode(object currentFirm)
		{
			using (IDFDocParamsData data = NewData())
				return (NNXchgMode)(data.GetXchgMode(Convert.ToInt64(currentFirm)) ?? (int)NNXchgMode.ElectronicalMode);
		}

		public void SaveLimitTable(object currentFirm, object p2)
		{
			using (IDFDocParamsData data = NewData())
				foreach (ZvitData.DFDocsPrmDS.DOCPARAMSRow r in ((ZvitData.DFDocsPrmDS)p2).DOCPARAMS)
					data.SaveLimit(Convert.ToInt64(currentFirm), Convert.ToInt32(r.SDOCTYPE), (int)r.XCHGCODE, r.IsHASLIMITNull() ? 0 : r.HASLIMIT,
						r.IsTIMELIMITNull() || r.TIMELIMIT == "" ? (int?)null : Convert.ToInt32(r.TIMELIMIT), Convert.ToInt32(r.ROUTE),
						r.IsSENDEMAILNull() || r.SENDEMAIL == "" ? 0 : Convert.ToInt32(r.SENDEMAIL), r.IsEMAILADDRNull() ? null : r.EMAILADDR);
		}

		public void SaveNNXchgMode(object currentFirm, NNXchgMode xchgMode)
		{
			using (IDFDocParamsData data = NewData())
				data.SaveXchgMode(Convert.ToInt64(currentFirm), (int)xchgMode);
		}
	}
}
