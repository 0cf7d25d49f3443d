using System;

namespace ZvitInterface
{
	public interface ICldr
	{
		object GetCalHoliday();
		void UpdateCalHoliday(System.Data.DataTable p1);
	}
}
