/*
 * Declares operations on reports identified by card and form codes within a firm's period. These
 * consolidate, copy, fill, reset and update reports, and list them as Esv1DfRstReportLevel1 items
 * from the register or the trash.
 */
using System;

namespace ZvitInterface
{
	public interface IEsv1Df
	{
		void Consolidate(object currentFirm, object currentFirmEDRPOU, object isCurrFirmJur, object userID, object p5, System.DateTime perDate, ZvitInterface.EPeriodType perType, long value);
		/// <summary>
		/// Takes both the existing form code and a new form code, together with the card and period
		/// date.
		/// </summary>
		void CopyOldEsvTable(int formCode, long cardCode, object value, System.DateTime perDate, int newFormCode, object currentFirmEDRPOU, object userID);
		void FillDod6(object fCardCode, object currentFirm, System.DateTime dateBeg, System.DateTime p4, bool p5);
		/// <summary>
		/// The two boolean flags are passed through with the card and form codes; the method
		/// returns nothing.
		/// </summary>
		void FillYr(long value, int formCode, bool autoCalcEsv1DfDod1, bool autoCalcEsv1DfDod2);
		void ResetOznValue(object fCardCode, object formCode);
		void UpdateCopiedDocs(object fCardCode, int p2, object pERDATE, System.DateTime prevPerDate, object isCurrFirmJur, object currentFirm);
		System.Data.DataTable GetDod6Tab1(long fCardCode);
		System.Collections.Generic.List<ZvitInterface.Esv1DfRstReportLevel1> GetRst(long currentFirm, bool isCurrFirmJur, System.DateTime perDate, ZvitInterface.EPeriodType perType, bool p5, long userID);
		/// <summary>
		/// Has exactly the signature and result type of GetRst; only the name differs.
		/// </summary>
		System.Collections.Generic.List<ZvitInterface.Esv1DfRstReportLevel1> GetRstInTrash(long currentFirm, bool isCurrFirmJur, System.DateTime perDate, ZvitInterface.EPeriodType perType, bool p5, long userID);
	}
}
