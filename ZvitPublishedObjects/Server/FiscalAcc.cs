using System;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The VAT accounting (the VAT declaration's documents built on the register of tax invoices), published for
	/// IFiscalAcc: a VAT document's period marked actual when the register is saved, and asked whether it is, through
	/// the data layer's IFiscalAccData. The members for which no caller's job is served yet throw NotImplementedException.
	/// </summary>
	public class FiscalAcc : MarshalByRefObject, IFiscalAcc
	{
		public void MarkVATDocActual(long currentCARDCODE)
		{
			DataFactory.GetZInterface<IFiscalAccData>().MarkVATDocActual(currentCARDCODE);
		}

		public bool IsVATDocActual(object fCardCode)
		{
			return DataFactory.GetZInterface<IFiscalAccData>().IsVATDocActual(Convert.ToInt64(fCardCode));
		}

		public bool AbsentDocsExists(object currentFirm, object isCurrFirmJur, NaklGalsaRixType rstType, EPeriodType perType, DateTime perDate, long currentCARDCODE) { throw new NotImplementedException(); }
		public void AddVATDOCSRec(long docCardCode, EPeriodType perType, DateTime perDate) { throw new NotImplementedException(); }
		public void CalcVATMainDoc(long docCardCode, object currentFirm, DateTime perDate, EPeriodType perType, NaklGalsaRixType rstType, object isCurrFirmJur) { throw new NotImplementedException(); }
		public bool CanSendAnyVATDoc(object currentFirm, object isCurrFirmJur, EPeriodType p3, object pERDATE) { throw new NotImplementedException(); }
		public bool CanSignAnyVATDoc(object currentFirm, object isCurrFirmJur, EPeriodType p3, object pERDATE) { throw new NotImplementedException(); }
		public ZDocumentImplData CreateVATDoc(object currentFirm, int formCode, EPeriodType perType, DateTime perDate, long docFormCodeNews) { throw new NotImplementedException(); }
		public System.Collections.Generic.List<string> GetDocRkWithAmounts(object fCardCode) { throw new NotImplementedException(); }
		public long GetVATDocCardCode(object currentFirm, long mainForm, EPeriodType perType, DateTime perDate) { throw new NotImplementedException(); }
		public System.Collections.Generic.List<VATDocInfoItem> GetVATDocsInfo(object currentFirm, object isCurrFirmJur, EPeriodType perType, DateTime perDate) { throw new NotImplementedException(); }
		public bool IsVATDoc(object fCardCode)
		{
			return DataFactory.GetZInterface<IFiscalAccData>().IsVATDoc(Convert.ToInt64(fCardCode));
		}
		public bool IsVATDocExists(object currentFirm, int formCode, EPeriodType perType, DateTime perDate) { throw new NotImplementedException(); }
		/// <summary>Додати документи до реєстру податкових накладних: each of the organisations' invoices and corrections of the
		/// period that no register's line holds (INakl.GetNoImportedNakl) given the register's period (SetNaklPer) and entered
		/// as a line of the register card rstCardCode's portion (INakl.ConvertDocNaklToLine), as the register's import does.</summary>
		public void LoadAbsentDocs(System.Collections.Generic.List<long> businessIDOrgList, long idOrg, bool isOrgJur, NaklGalsaRixType rstType, EPeriodType perType, DateTime perDate, long rstCardCode, bool p8, bool p9)
		{
			var nakl = new Nakl();
			var portion = new RNNPortionVal { Type = RNNPortionType.NumberInPeriod, PortionNum = nakl.GetPortionByCardCodeRNN(rstCardCode) };
			foreach (long org in businessIDOrgList)
				foreach (System.Data.DataRow doc in nakl.GetNoImportedNakl(org, perDate, perType).Rows)
				{
					long card = Convert.ToInt64(doc["CODE"]);
					nakl.SetNaklPer(card, org, perType, perDate);
					nakl.ConvertDocNaklToLine(new System.Collections.Generic.Dictionary<string, object> { { "CARDCODE", card }, { "IDORG", idOrg }, { "PerType", perType },
						{ "PerDate", perDate }, { "PORTION_RNN", portion }, { "RSTTYPE", (int)rstType }, { "isCurFirmJur", isOrgJur } });
				}
		}
		public void MarkVATDocsNotActual(object formCode, object cardCode) { throw new NotImplementedException(); }
		public ZDocumentImplData OpenVATDoc(object currentFirm, int formCode, EPeriodType perType, DateTime perDate) { throw new NotImplementedException(); }
	}
}
