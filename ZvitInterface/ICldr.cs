/*
 * Reads the holiday calendar as a typed table and saves a changed table back.
 */
using System;

namespace ZvitInterface
{
	public interface ICldr
	{
		ZvitData.CldrDS.CALHOLIDAYDataTable GetCalHoliday();
		void UpdateCalHoliday(System.Data.DataTable p1);
	}
}
