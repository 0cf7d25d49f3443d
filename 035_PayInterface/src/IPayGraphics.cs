/*
 * Declares the contract for reading and editing per-firm work-schedule data: schedules, their
 * cycles, hand-set day entries, monthly plans and per-person worked time. Read methods take a firm
 * code and return typed tables from PayData.Graphic; worked time is read by person, period and
 * schedule instead. Adding a schedule, cycle or hand entry returns an int code, and the matching
 * Upd and Del methods address the row by that code. Plans and worked time return no code, so they
 * are updated and deleted by schedule and period, plus person for worked time.
 */
using System;

namespace PayInterface
{
    public interface IPayGraphics
    {

        PayData.Graphic.GRAPHICDataTable GetGraphics(long firm);

        PayData.Graphic.CYCLEDataTable GetCycle(long firm);

        PayData.Graphic.GRAPHICHANDDataTable GetGraphicHand(long firm);

        PayData.Graphic.PLANTIMEDataTable GetPlanTime(long firm, int graphic, DateTime dt_rp, bool periodfilter);

        PayData.Graphic.FACTTIMEDataTable GetFactTime(int idpers, DateTime dt_rp, int graphic);

        // Graphic
        int AddGraphic(long firm, int num, string name, int sortcode, short shortenday, double longday, double shortenlongday,
            short holisworkday, short daycalculation, short transweekend, short notusedplan, short usetransdays, short usedop, short usedopinmain,
            DateTime dt_beg, int graphicplan);
        /// <summary>
        /// Takes the schedule code in place of the firm, so an update cannot move a schedule to
        /// another firm.
        /// </summary>
        void UpdGraphic(int code, int num, string name, int sortcode, short shortenday, double longday, double shortenlongday,
            short holisworkday, short daycalculation, short transweekend, short notusedplan, short usetransdays, short usedop, short usedopinmain,
            DateTime dt_beg, int graphicplan);
        void DelGraphic(int code);

        // Cycle
        int AddCycle(long firm, int graphic, short daysweek, double cnt_hours, double nightbeg, double daylen, double evening, double nightend,
            DateTime tm_beg, DateTime tm_end);
        /// <summary>
        /// Has no schedule parameter, so a cycle stays with the schedule it was added under.
        /// </summary>
        void UpdCycle(int code, short daysweek, double cnt_hours, double nightbeg, double daylen, double evening, double nightend,
            DateTime tm_beg, DateTime tm_end);
        void DelCycle(int code);

        // Hand
        int AddGraphicHand(long firm, int graphic, DateTime dt_rp, double cnt_hours, double nightbeg, double daylen, double evening, double nightend);
        void UpdGraphicHand(int code, DateTime dt_rp, double cnt_hours, double nightbeg, double daylen, double evening, double nightend);
        void DelGraphicHand(int code);
        bool ChkGraphicCalc(long firm, int code, DateTime dt_rp);

        System.Data.DataTable GetPersonWhoUseGraphic(long firm, int code);

        // Plan
        void AddPlan(long firm, int graphic, DateTime dt_rp, short days, double hours);
        void UpdPlan(int graphic, DateTime dt_rp, short days, double hours);
        /// <summary>
        /// Takes year and month as separate numbers, while AddPlan and UpdPlan take a DateTime
        /// period.
        /// </summary>
        void DelPlan(int graphic, int year, int month);

        // Wrk
        void AddWrk(int idpers, DateTime dt_rp, int graphic, short days, double hours, bool handdays, bool handhours, int graphicplan);
        /// <summary>
        /// Unlike AddWrk, takes no graphicplan, so that value cannot be changed through an update.
        /// </summary>
        void UpdWrk(int idpers, DateTime dt_rp, int graphic, short days, double hours, bool handdays, bool handhours);
        void DelWrk(int idpers, DateTime dt_rp, int graphic);
    }
}
