/*
 * Declares reads of a firm's SIUR data. These cover warehouse lists for a date, and tank and pump
 * state tables filtered by warehouses, date and EPeriodType. Tank and pump summaries are also
 * offered. The XLS export answers a Guid rather than the file itself.
 */
using System;

namespace ZvitInterface
{
	public interface ISIURSpr
	{
		System.Guid GetSIURExportedXLS(object seekParams, object colHeadersPump, object colHeadersTank);
		System.Collections.Generic.List<string> GetWarehouses(object currentFirm, System.DateTime selectedDate);
		System.Collections.Generic.List<string> GetWarehousesFromMonth(object currentFirm, System.DateTime selectedDate);
		ZvitData.SIURDS.HBTANKSTATEDataTable GetHBTANKSTATEDataTableByDate(long idFirm, System.Collections.Generic.List<string> warehouses, System.DateTime date, EPeriodType perType);
		ZvitData.SIURDS.HBPUMPSTATEDataTable GetHBPUMPSTATEDataTableByDate(long idFirm, System.Collections.Generic.List<string> warehouses, System.DateTime date, EPeriodType perType);
		/// <summary>
		/// The tank summary takes one warehouse string.
		/// </summary>
		System.Collections.Generic.List<SIURSummary> GetHBTANKSTATESummary(long idFirm, string warehouse, System.DateTime date, EPeriodType perType);
		/// <summary>
		/// The pump summary takes a list of warehouses, and it comes last, not after idFirm, so its
		/// argument order differs from the tank summary's.
		/// </summary>
		System.Collections.Generic.List<SIURSummary> GetHBPUMPSTATESummary(long idFirm, System.DateTime date, EPeriodType perType, System.Collections.Generic.List<string> warehouses);
	}
}
