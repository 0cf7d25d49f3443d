using System;

namespace EvreTix.RTFDoc
{
	/// <summary>
	/// The parameters a registry view of documents is opened with (its SetParams): the period it shows (the date and
	/// how it is taken) and the part, type, route and state it opens on.
	/// </summary>
	public class GalsaRixHandlerParams
	{
		public DateTime PerDate;
		public PeriodChkType PerChkType;
		public RstConfigItem RstConfigItem;
	}
}
