using System;

namespace EvreTix.RTFDoc
{
	/// <summary>
	/// The parameters a registry view of documents is opened with (its SetParams): the period it shows (the date and
	/// how it is taken) and the part, type, route and state it opens on, and its grid's filter.
	/// </summary>
	public class GalsaRixHandlerParams
	{
		public DateTime PerDate;
		public PeriodChkType PerChkType;
		public RstConfigItem RstConfigItem;
		/// <summary>The grid's filter row was on when the view was left; the view switches it on again.</summary>
		public bool FilterEnabled;
		/// <summary>The grid's filter as XML (GridController.GetXMLFilterConfig), restored when the view opens.</summary>
		public string FilterStateXMLConfig;
	}
}
