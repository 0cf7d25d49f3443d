using System;

namespace ZvitInterface
{
	public interface ISIURSpr
	{
		System.Guid GetSIURExportedXLS(object seekParams, object colHeadersPump, object colHeadersTank);
		System.Collections.Generic.List<string> GetWarehouses(object currentFirm, System.DateTime selectedDate);
		System.Collections.Generic.List<string> GetWarehousesFromMonth(object currentFirm, System.DateTime selectedDate);
	}
}
