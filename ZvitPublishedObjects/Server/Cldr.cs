using System;
using System.Data;
using ZvitData;
using ZvitInterface;
using ZvitServerData;

namespace ZvitPublishedObjects.Server
{
	/// <summary>
	/// The server's calendar of holidays, published for ICldr, over the data layer of the database that
	/// global.xml names (ZvitServerData.DataFactory).
	/// </summary>
	public class Cldr : MarshalByRefObject, ICldr
	{
		public CldrDS.CALHOLIDAYDataTable GetCalHoliday()
		{
			using (ICldrData data = DataFactory.GetZInterface<ICldrData>())
				return data.GetCalHoliday();
		}

		public void UpdateCalHoliday(DataTable p1)
		{
			using (ICldrData data = DataFactory.GetZInterface<ICldrData>())
				data.UpdateCalHoliday(p1);
		}
	}
}
