/*
 * Declares a disposable data contract for the calendar. It covers holidays, calendar data for a
 * date range and organisation, free days, yearly auto-calculation and holiday updates.
 */
using System;
using System.Collections.Generic;
using ZvitData;
using System.Data;

namespace ZvitServerData
{
    public interface ICldrData : IDisposable
    {
        CldrDS.CALHOLIDAYDataTable GetCalHoliday();
        CldrDS.CALDATADataTable GetCalData(DateTime StartDate, DateTime EndDate,int part, List<int> strSensSttList, long id_org);
        DataTable GetHolidays(DateTime dbeg, DateTime dend);
        List<DateTime> GetFreeDays(DateTime dbeg, DateTime dend);
        void AutoCalculateCalendar(int currYear);
        void UpdateCalHoliday(DataTable drs);
    }
}
