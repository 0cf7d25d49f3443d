/*
 * Declares handling of a firm's period documents: checking their existence, actuality and whether
 * any can be sent or signed, and creating, opening and marking them. Most calls identify a
 * document either by a card code or by firm, period type and date, often together with a form
 * code.
 */
using System;

namespace ZvitInterface
{
	public interface IFiscalAcc
	{
		bool AbsentDocsExists(object currentFirm, object isCurrFirmJur, ZvitInterface.NaklGalsaRixType rstType, ZvitInterface.EPeriodType perType, System.DateTime perDate, long currentCARDCODE);
		void AddVATDOCSRec(long docCardCode, ZvitInterface.EPeriodType perType, System.DateTime perDate);
		void CalcVATMainDoc(long docCardCode, object currentFirm, System.DateTime perDate, ZvitInterface.EPeriodType perType, ZvitInterface.NaklGalsaRixType rstType, object isCurrFirmJur);
		bool CanSendAnyVATDoc(object currentFirm, object isCurrFirmJur, ZvitInterface.EPeriodType p3, object pERDATE);
		bool CanSignAnyVATDoc(object currentFirm, object isCurrFirmJur, ZvitInterface.EPeriodType p3, object pERDATE);
		/// <summary>
		/// CreateVATDoc and OpenVATDoc both return ZDocumentImplData for a firm, form and period.
		/// Only creation takes the extra long code.
		/// </summary>
		ZvitInterface.ZDocumentImplData CreateVATDoc(object currentFirm, int formCode, ZvitInterface.EPeriodType perType, System.DateTime perDate, long docFormCodeNews);
		System.Collections.Generic.List<string> GetDocRkWithAmounts(object fCardCode);
		/// <summary>
		/// Gives the long card code for a firm, form and period, which is the key that the
		/// card-code calls here take.
		/// </summary>
		long GetVATDocCardCode(object currentFirm, long mainForm, ZvitInterface.EPeriodType perType, System.DateTime perDate);
		System.Collections.Generic.List<ZvitInterface.VATDocInfoItem> GetVATDocsInfo(object currentFirm, object isCurrFirmJur, ZvitInterface.EPeriodType perType, System.DateTime perDate);
		bool IsVATDoc(object fCardCode);
		bool IsVATDocActual(object fCardCode);
		bool IsVATDocExists(object currentFirm, int formCode, ZvitInterface.EPeriodType perType, System.DateTime perDate);
		/// <summary>
		/// Takes a list of organisation ids besides the single organisation id and its flag, plus a
		/// register card code and two unnamed flags.
		/// </summary>
		void LoadAbsentDocs(System.Collections.Generic.List<long> businessIDOrgList, long idOrg, bool isOrgJur, ZvitInterface.NaklGalsaRixType rstType, ZvitInterface.EPeriodType perType, System.DateTime perDate, long rstCardCode, bool p8, bool p9);
		void MarkVATDocActual(long currentCARDCODE);
		/// <summary>
		/// Unlike MarkVATDocActual, which takes one long card code, this takes a form code and a
		/// card code, both untyped.
		/// </summary>
		void MarkVATDocsNotActual(object formCode, object cardCode);
		ZvitInterface.ZDocumentImplData OpenVATDoc(object currentFirm, int formCode, ZvitInterface.EPeriodType perType, System.DateTime perDate);
	}
}
