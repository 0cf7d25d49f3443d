using PayData;
using static PayData.Graphic;
using System;
using System.Collections.Generic;
using System.Data;

namespace PayInterface.Envr
{
	/// <summary>
	/// Класс Графики работ
	/// </summary>
	[Serializable]
	public class GraphicList
	{
		/// <summary>
		/// Описание графиков
		/// </summary>
		private GRAPHICDataTable tabGraphics;
		public GRAPHICDataTable TabGraphics
		{
			get => tabGraphics;
			set => tabGraphics = value;
		}

		/// <summary>
		/// Циклы графиков работ
		/// </summary>
		private CYCLEDataTable tabCycle;
		public CYCLEDataTable TabCycle
		{
			get => tabCycle;
			set => tabCycle = value;
		}

		/// <summary>
		/// Описание индивидуального графика
		/// </summary>
		private GRAPHICHANDDataTable tabGraphicHand;
		public GRAPHICHANDDataTable TabGraphicHand
		{
			get => tabGraphicHand;
			set => tabGraphicHand = value;
		}

		/// <summary>
		/// Плановые часы по графикам
		/// </summary>
		private PLANTIMEDataTable tabPlanTime;
		public PLANTIMEDataTable TabPlanTime
		{
			get => tabPlanTime;
			set => tabPlanTime = value;
		}

		/// <summary>
		/// хранилище фактического времени
		/// </summary>
		private Dictionary<long, Dictionary<DateTime, Dictionary<int, FactItem>>> factTime;
		/// <summary>
		/// The keys are person code, then date, then schedule code.
		/// </summary>
		public Dictionary<long, Dictionary<DateTime, Dictionary<int, FactItem>>> FactTime
		{
			get => factTime;
			set => factTime = value;
		}

		/// <summary>
		/// Фирма
		/// </summary>
		public long Firm;

		/// <summary>
		/// список календарей с кодом графика и годом как ключами
		/// </summary>
		private Dictionary<int, Dictionary<int, CalendarItem>> calendar;
		/// <summary>
		/// The keys are schedule code, then year.
		/// </summary>
		public Dictionary<int, Dictionary<int, CalendarItem>> Calendar
		{
			get => calendar;
			set => calendar = value;
		}

		public GraphicList()
		{
			// All stores start empty and not null. Only the property setters can put null into
			// them.
			tabGraphics = new GRAPHICDataTable();
			tabCycle = new CYCLEDataTable();
			tabPlanTime = new PLANTIMEDataTable();
			tabGraphicHand = new GRAPHICHANDDataTable();
			factTime = new Dictionary<long, Dictionary<DateTime, Dictionary<int, FactItem>>>();
			calendar = new Dictionary<int, Dictionary<int, CalendarItem>>();
		}

		/// <summary>
		/// Возвращает запись из tabGraphics: 
		/// </summary>
		/// <param name="code">Код графика</param>
		/// <param name="num">исп. как номер графика(true)/код(false)</param>
		/// <returns>Запись.</returns>
		public GRAPHICRow GetGraphic(int code, bool num)
		{
			int ifield;
			GRAPHICRow row = null;

			// The scan takes the first row whose NUM or CODE equals code. It returns null when
			// none match, and callers rely on that.
			foreach (GRAPHICRow mrow in tabGraphics.Rows)
			{
				if (num)
					ifield = mrow.NUM;
				else
					ifield = mrow.CODE; //default(если num = false)

				if (ifield == code)
				{
					row = mrow;
					break;
				}
			}
			return row;
		}

		/// <summary>
		/// Возвращает запись из tabGraphics по коду
		/// </summary>
		/// <param name="code">Код графика</param>
		/// <returns></returns>
		public GRAPHICRow GetGraphic(int code)
		{
			GRAPHICRow row = null;

			// Select narrows rows through a filter string built from the integer code. The loop
			// then rechecks CODE and takes the first hit.
			DataRow[] row_graph = tabGraphics.Select(" CODE = " + code.ToString());
			foreach (GRAPHICRow mrow in row_graph)
			{
				if (mrow.CODE == code)
				{
					row = mrow;
					break;
				}
			}
			return row;
		}

		/// <summary>
		/// Дополнительная запись в таблицу графиков
		/// </summary>
		/// <param name="drv"></param>
		/// <param name="code"></param>
		/// <param name="num"></param>
		/// <param name="name"></param>
		/// <param name="sortcode"></param>
		/// <param name="shortenday"></param>
		/// <param name="longday"></param>
		/// <param name="shortenlongday"></param>
		/// <param name="holisworkday"></param>
		/// <param name="daycalculation"></param>
		/// <param name="transweekend"></param>
		/// <param name="notusedplan"></param>
		/// <param name="usetransdays"></param>
		/// <param name="usedop"></param>
		/// <param name="usedopinmain"></param>
		/// <param name="dt_beg"></param>
        /// <param name="graphicplan"></param>
        /// <param name="ischange"></param>
		public void AddGraphicRec(DataRowView drv, int code, short num, string name, int sortcode, short shortenday,
			double longday, double shortenlongday, short holisworkday, short daycalculation, short transweekend,
			short notusedplan, short usetransdays, short usedop, short usedopinmain, DateTime dt_beg, int graphicplan, short ischange)
		{
			// A code of -1 adds nothing. The row in drv is filled and attached to its own table,
			// then accepted.
			if (code == -1) return;
			GRAPHICRow rec = drv.Row as GRAPHICRow;
			rec.CODE = code;
			rec.NUM = num;
			rec.NAME = name;
			rec.SORTCODE = sortcode;
			rec.SHORTENDAY = shortenday;
			rec.LONGDAY = longday;
			rec.SHORTENLONGDAY = shortenlongday;
			rec.HOLISWORKDAY = holisworkday;
			rec.DAYCALCULATION = daycalculation;
			rec.TRANSWEEKEND = transweekend;
			rec.NOTUSEDPLAN = notusedplan;
			rec.USETRANSDAYS = usetransdays;
			rec.USEDOP = usedop;
			rec.USEDOPINMAIN = usedopinmain;
			rec.DT_BEG = dt_beg;
			rec.GRAPHICPLAN = graphicplan;
            rec.ISCHANGE = ischange;
			rec.Table.Rows.Add(rec);
			rec.Table.AcceptChanges();
		}
        public void AddGraphicRec(GRAPHICDataTable table, int code, short num, string name, int sortcode, short shortenday,
            double longday, double shortenlongday, short holisworkday, short daycalculation, short transweekend,
            short notusedplan, short usetransdays, short usedop, short usedopinmain, DateTime dt_beg, int graphicplan, short ischange)
        {
            // A code of -1 adds nothing. Otherwise a new row is built in the given table and
            // accepted right away.
            if (code == -1) return;
            GRAPHICRow rec = table.NewRow() as GRAPHICRow;
            rec.CODE = code;
            rec.NUM = num;
            rec.NAME = name;
            rec.SORTCODE = sortcode;
            rec.SHORTENDAY = shortenday;
            rec.LONGDAY = longday;
            rec.SHORTENLONGDAY = shortenlongday;
            rec.HOLISWORKDAY = holisworkday;
            rec.DAYCALCULATION = daycalculation;
            rec.TRANSWEEKEND = transweekend;
            rec.NOTUSEDPLAN = notusedplan;
            rec.USETRANSDAYS = usetransdays;
            rec.USEDOP = usedop;
            rec.USEDOPINMAIN = usedopinmain;
            rec.DT_BEG = dt_beg;
            rec.GRAPHICPLAN = graphicplan;
            rec.ISCHANGE = ischange;
            rec.Table.Rows.Add(rec);
            rec.Table.AcceptChanges();
        }

        public void UpdGraphicRec(GRAPHICDataTable table, GRAPHICRow row)
        {
            // Every row with the same CODE gets the incoming values. A null USEDOP becomes 1 and a
            // null USEDOPINMAIN becomes 0.
            foreach (GRAPHICRow mrow in table.Rows)
            {
                if (mrow.CODE == row.CODE)
                {
                    mrow.CODE = row.CODE;
                    mrow.NUM = row.NUM;
                    mrow.NAME = row.NAME;
                    mrow.SORTCODE = row.SORTCODE;
                    mrow.SHORTENDAY = row.SHORTENDAY;
                    mrow.LONGDAY = row.LONGDAY;
                    mrow.SHORTENLONGDAY = row.SHORTENLONGDAY;
                    mrow.HOLISWORKDAY = row.HOLISWORKDAY;
                    mrow.DAYCALCULATION = row.DAYCALCULATION;
                    mrow.TRANSWEEKEND = row.TRANSWEEKEND;
                    mrow.NOTUSEDPLAN = row.NOTUSEDPLAN;
                    mrow.USETRANSDAYS = row.USETRANSDAYS;
                    mrow.USEDOP = !row.IsUSEDOPNull() ? row.USEDOP : (short)1;
                    mrow.USEDOPINMAIN = !row.IsUSEDOPINMAINNull() ? row.USEDOPINMAIN : (short)0;
                    mrow.GRAPHICPLAN = row.GRAPHICPLAN;
                    mrow.DT_BEG = row.DT_BEG;
                    mrow.ISCHANGE = row.ISCHANGE;
                    mrow.Table.AcceptChanges();
                }
            }
        }

		/// <summary>
		/// Дополнительная запись в таблицу графиков
		/// </summary>
		/// <param name="table">таблица</param>
		/// <param name="row">Исходная запись</param>
		public void AddGraphicRec(GRAPHICDataTable table, GRAPHICRow row)
		{
			// Null columns are replaced before the typed setters run: USEDOP becomes 1,
			// USEDOPINMAIN becomes 0, DT_BEG becomes DateTime.MinValue and GRAPHICPLAN becomes 0.
			// Reading a null through the typed property would throw.
			AddGraphicRec(table, row.CODE, row.NUM, row.NAME, row.SORTCODE, row.SHORTENDAY, row.LONGDAY, row.SHORTENLONGDAY,
				row.HOLISWORKDAY, row.DAYCALCULATION, row.TRANSWEEKEND, row.NOTUSEDPLAN, row.USETRANSDAYS,
				!row.IsUSEDOPNull() ? row.USEDOP : (short)1, !row.IsUSEDOPINMAINNull() ? row.USEDOPINMAIN : (short)0,
				(row[table.DT_BEGColumn.ColumnName] == System.DBNull.Value) ? DateTime.MinValue : row.DT_BEG,
				!row.IsGRAPHICPLANNull() ? row.GRAPHICPLAN : 0, row.ISCHANGE);
		}

		/// <summary>
		/// Возвращает наименование графика по коду графика
		/// </summary>
		/// <param name="code">Код графика</param>
		/// <returns></returns>
		public string GetNameByCode(int code)
		{
			string name = string.Empty;

			GRAPHICRow row = GetGraphic(code, false);
			if (row != null) name = row.NAME;

			return name;
		}

		/// <summary>
		/// Удаление записи в tabGraphics
		/// </summary>
		/// <param name="code">код</param>
		public void DelGraphic(int code)
		{
			GRAPHICRow row = GetGraphic(code, false);
			if (row != null)
			{
				// The row is removed and the removal accepted at once, so no deleted row stays in
				// the table.
				tabGraphics.RemoveGRAPHICRow(row);
				tabGraphics.AcceptChanges();
			}
		}

		/// <summary>
		/// Возвращает записи из циклов графиков работ по всем рабочим дням
		/// </summary>
		/// <param name="code">код графика</param>
		/// <returns></returns>
		public CYCLEDataTable GetGraphicCycle(int code)
		{
			CYCLEDataTable newTable = new CYCLEDataTable();
			foreach (CYCLERow rec in tabCycle.Rows)
				if (rec.GRAPHIC == code && rec.ISCHANGE != 3)
					AddCycleRec(newTable, rec);
			return newTable;
		}

		/// <summary>
		/// Возвращает записи из таблицы индивидуального графика по коду графика
		/// </summary>
		/// <param name="code">код графика</param>
		/// <returns>таблица-выборка по данному коду</returns>
		public GRAPHICHANDDataTable GetGraphicHand(int code)
		{
			GRAPHICHANDDataTable newTable = new GRAPHICHANDDataTable();
			foreach (GRAPHICHANDRow rec in tabGraphicHand.Rows)
				if (rec.GRAPHIC == code && rec.ISCHANGE != 3)
					AddGraphicHandRec(newTable, rec);
			return newTable;
		}

		/// <summary>
		/// Возвр. запись о графике на конкретную дату
		/// </summary>
		/// <param name="code">код графика</param>
		/// <param name="dt_rp">день</param>
		/// <returns>запись</returns>
		public GRAPHICHANDRow GetGraphicHandRec(int code, DateTime dt_rp)
		{
			foreach (GRAPHICHANDRow rec in tabGraphicHand.Rows)
				if (rec.GRAPHIC == code && rec.DT_RP == dt_rp)
					return rec;
			return null;
		}

		/// <summary>
		/// Возвращает запись цикла по коду графика и дню недели
		/// </summary>
		/// <param name="code">код Графика</param>
		/// <param name="daysweek">день недели</param>
		/// <returns>Запись или NULL</returns>
		public CYCLERow GetCycleRec(int code, short daysweek)
		{
			foreach (CYCLERow rec in tabCycle.Rows)
				if (rec.GRAPHIC == code && rec.DAYSWEEK == daysweek)
                    return rec;
            return null;
		}

		/// <summary>
		/// Новая запись в таблицу tabCycle. Время дано в DateTime
		/// </summary>
		/// <param name="code">код</param>
		/// <param name="graphic">код графика</param>
		/// <param name="daysweek">день недели</param>
		/// <param name="cnt_hours">число часов</param>
		/// <param name="nightbeg">начало ночи</param>
		/// <param name="daylen">продолжительность</param>
		/// <param name="evening">начало вечера</param>
		/// <param name="nightend">окончание ночи</param>
		/// <param name="tm_beg">время прихода</param>
		/// <param name="tm_end">время ухода</param>
		public void AddCycleRec(CYCLEDataTable table, int code, int graphic, short daysweek, double cnt_hours,
			double nightbeg, double daylen, double evening, double nightend, DateTime tm_beg, DateTime tm_end, short ischange)
		{
			var row = table.NewRow() as CYCLERow;
			row.CODE = code;
			row.GRAPHIC = graphic;
			row.DAYSWEEK = daysweek;
			row.CNT_HOURS = cnt_hours;
			row.NIGHTBEG = nightbeg;
			row.DAYLEN = daylen;
			row.EVENING = evening;
			row.NIGHTEND = nightend;
			row.TM_BEG = tm_beg;
			row.TM_END = tm_end;
			row.ISCHANGE = ischange;
			//Добавляем оформленную запись
			table.Rows.Add(row);
			table.AcceptChanges();
		}

		/// <summary>
		/// Дополнительная запись в таблицу циклов
		/// Время задано в датах
		/// </summary>
		/// <param name="table">таблица</param>
		/// <param name="row">Исходная запись</param>
		public void AddCycleRec(CYCLEDataTable table, CYCLERow row)
		{
			//Время приходит с датами 01-01-01, а таблица не принимает.
			DateTime tm_beg = (row[table.TM_BEGColumn.ColumnName] == System.DBNull.Value) ? DateTime.MinValue : row.TM_BEG;
			DateTime tm_end = (row[table.TM_ENDColumn.ColumnName] == System.DBNull.Value) ? DateTime.MinValue : row.TM_END;
			CYCLERow rec = table.NewRow() as CYCLERow;
			rec.CODE = row.CODE;
			rec.GRAPHIC = row.GRAPHIC;
			rec.DAYSWEEK = row.DAYSWEEK;
			rec.CNT_HOURS = row.CNT_HOURS;
			rec.NIGHTBEG = row.NIGHTBEG;
			rec.DAYLEN = row.DAYLEN;
			rec.EVENING = row.EVENING;
			rec.NIGHTEND = row.NIGHTEND;
			rec.TM_BEG = tm_beg;
			rec.TM_END = tm_end;
			rec.ISCHANGE = row.ISCHANGE;
			table.Rows.Add(rec);
			table.AcceptChanges();
		}

		/// <summary>
		/// Обновление записи в таблице tabCycle. Время дано в датах
		/// </summary>
		/// <param name="table">таблица</param>
		/// <param name="row">Запись</param>
		public void UpdCycleRec(CYCLEDataTable table, CYCLERow row)
		{
			//Время приходит с датами 01-01-01, а таблица не принимает.
			DateTime tm_beg = (row[table.TM_BEGColumn.ColumnName] == System.DBNull.Value) ? DateTime.MinValue : row.TM_BEG;
			DateTime tm_end = (row[table.TM_ENDColumn.ColumnName] == System.DBNull.Value) ? DateTime.MinValue : row.TM_END;
			// Every row with the same CODE is overwritten. Changes are accepted even when nothing
			// matched.
			foreach (CYCLERow rec in table.Rows)
				if (rec.CODE == row.CODE)
				{
					rec.CODE = row.CODE;
					rec.GRAPHIC = row.GRAPHIC;
					rec.DAYSWEEK = row.DAYSWEEK;
					rec.CNT_HOURS = row.CNT_HOURS;
					rec.NIGHTBEG = row.NIGHTBEG;
					rec.DAYLEN = row.DAYLEN;
					rec.EVENING = row.EVENING;
					rec.NIGHTEND = row.NIGHTEND;
					rec.TM_BEG = tm_beg;
					rec.TM_END = tm_end;
					rec.ISCHANGE = row.ISCHANGE;
				}
			table.AcceptChanges();
		}

		/// <summary>
		/// Доп. запись в таблицу индивидуального графика
		/// </summary>
		/// <param name="table">Таблица</param>
		/// <param name="row">Строка</param>
		public void AddGraphicHandRec(GRAPHICHANDDataTable table, GRAPHICHANDRow row)
		{
			var rec = table.NewRow() as GRAPHICHANDRow;
			rec.CODE = row.CODE;
			rec.GRAPHIC = row.GRAPHIC;
			rec.DT_RP = row.DT_RP;
			rec.CNT_HOURS = row.CNT_HOURS;
			rec.NIGHTBEG = row.NIGHTBEG;
			rec.DAYLEN = row.DAYLEN;
			rec.EVENING = row.EVENING;
			rec.NIGHTEND = row.NIGHTEND;
			rec.ISCHANGE = row.ISCHANGE;
			table.Rows.Add(rec);
			table.AcceptChanges();
		}

		/// <summary>
		/// Доп. запись в таблицу индивидуального графика
		/// </summary>
		/// <param name="table">Таблица</param>
		/// <param name="dt_rp">Дата регистрации отклонения</param>
		/// <param name="code">код графика</param>
		/// <param name="graphic">код графика индив.</param>
		/// <param name="cnt_hours">количестов часов</param>
		/// <param name="nightbeg">начало ночи</param>
		/// <param name="daylen">продолжительность дня</param>
		/// <param name="evening">начало вечера</param>
		/// <param name="nightend">окончание ночи</param>
		public void AddGraphicHandRec(GRAPHICHANDDataTable table, int code, int graphic, DateTime dt_rp, double cnt_hours, double nightbeg, double daylen, double evening, double nightend, short ischange)
		{
			var row = table.NewRow() as GRAPHICHANDRow;
			row.CODE = code;
			row.GRAPHIC = graphic;
			row.DT_RP = dt_rp;
			row.CNT_HOURS = cnt_hours;
			row.NIGHTBEG = nightbeg;
			row.DAYLEN = daylen;
			row.EVENING = evening;
			row.NIGHTEND = nightend;
			row.ISCHANGE = ischange;
			table.Rows.Add(row);
			table.AcceptChanges();
		}

		/// <summary>
		/// Обновление записи индивидуального графика в таблице tabGraphicHand
		/// </summary>
		/// <param name="table">Дата таблица</param>
		/// <param name="row">Строка</param>
		public void UpdGraphicHandRec(GRAPHICHANDDataTable table, GRAPHICHANDRow row)
		{
			foreach (GRAPHICHANDRow rec in table.Rows)
				if (rec.GRAPHIC == row.GRAPHIC && rec.DT_RP == row.DT_RP)
				{
					rec.CODE = row.CODE;
					rec.GRAPHIC = row.GRAPHIC;
					rec.DT_RP = row.DT_RP;
					rec.CNT_HOURS = row.CNT_HOURS;
					rec.NIGHTBEG = row.NIGHTBEG;
					rec.DAYLEN = row.DAYLEN;
					rec.EVENING = row.EVENING;
					rec.NIGHTEND = row.NIGHTEND;
					// A row whose ISCHANGE is 1 keeps that value; any other value becomes 2. The
					// ISCHANGE of the incoming row is never copied.
					if (rec.ISCHANGE != 1) rec.ISCHANGE = 2;
				}
			table.AcceptChanges();
		}

		/// <summary>
		/// Возвращает кол часов в день по коду графика
		/// </summary>
		/// <param name="code">Код графика</param>
		/// <returns></returns>
		public double GetLongDay(int code)
		{
			double LongDay = 0;
			GRAPHICRow row = GetGraphic(code, false);
			if (row != null) LongDay = row.LONGDAY;
			// A stored LONGDAY of 0, or a missing schedule, falls back to the largest CNT_HOURS in
			// the cycle, ignoring null cells. For example, cycle hours 8, 7.2 and null give 8.
			// With no schedule and no cycle, the result is 0.
			if (LongDay == 0)
			{
			    CYCLEDataTable cycle = GetGraphicCycle(code);
			    foreach (CYCLERow rec in cycle.Rows)
			        if (rec[cycle.CNT_HOURSColumn.ColumnName] != System.DBNull.Value && rec.CNT_HOURS > LongDay)
			            LongDay = rec.CNT_HOURS;
			}
			return LongDay;
		}

		/// <summary>
		/// Плановое время на определен день
		/// </summary>
		/// <param name="codegraphic"></param>
		/// <param name="dt_rp"></param>
		/// <returns></returns>
		public PLANTIMERow getPlanTime(int codegraphic, DateTime dt_rp)
		{
			foreach (PLANTIMERow row in tabPlanTime.Rows)
				if (row.GRAPHIC == codegraphic)
					if (row.DT_RP.Date == dt_rp.Date)
						return row;
			return null;
		}

		/// <summary>
		/// Возвращает записи по плановым значениям и по годам
		/// </summary>
		/// <param name="codegraphic"></param>
		/// <param name="year"></param>
		/// <returns></returns>
		public PLANTIMEDataTable getPlanYear(int codegraphic, int year)
		{
			// An invalid year returns null rather than an empty table, so callers must check for
			// null.
			if (!Period.IsValidYear(year))
				return null;
			PLANTIMEDataTable newTable = new PLANTIMEDataTable();
			foreach (PLANTIMERow rec in tabPlanTime.Rows)
				if (rec.GRAPHIC == codegraphic)
					if (rec.DT_RP.Year == year)
					{
						PLANTIMERow row = newTable.NewRow() as PLANTIMERow;
						row.GRAPHIC = codegraphic;
						row.DT_RP = rec.DT_RP;
						// MONTH is rebuilt from the month number as a zero-based index into
						// Period.MON_PER_NM, so January reads element 0. The stored MONTH value is
						// ignored.
						row.MONTH = Period.MON_PER_NM[rec.DT_RP.Month - 1];
						row.DAYS = rec.DAYS;
						row.HOURS = rec.HOURS;
						row.Table.Rows.Add(row);
						// Each row is accepted as soon as it is added, so the returned table
						// carries no pending changes.
						row.Table.AcceptChanges();
					}
			return newTable;
		}

		public void AddPlanTimeRec(PLANTIMEDataTable table, PLANTIMERow row)
		{
			var rec = table.NewRow() as PLANTIMERow;
			rec.GRAPHIC = row.GRAPHIC;
			rec.DT_RP = (row[table.DT_RPColumn.ColumnName] == System.DBNull.Value) ? DateTime.MinValue : row.DT_RP;
			rec.MONTH = row.MONTH;
			rec.DAYS = row.DAYS;
			rec.HOURS = row.HOURS;
			table.Rows.Add(rec);
			table.AcceptChanges();
		}

		/// <summary>
		/// Обновление записи в плановым таблице tabPlanTime
		/// </summary>
		/// <param name="row"></param>
		public void UpdPlanTimeRec(PLANTIMERow row)
		{
			bool find = false;
			foreach (PLANTIMERow rec in TabPlanTime)
				if (rec.DT_RP == row.DT_RP && rec.GRAPHIC == row.GRAPHIC)
				{
					rec.MONTH = row.MONTH;
					rec.DAYS = row.DAYS;
					rec.HOURS = row.HOURS;
					TabPlanTime.AcceptChanges();
					find = true;
				}
			if (!find) //если записи нет - пишем новую
			{
				var rec = TabPlanTime.NewRow() as PLANTIMERow;
				rec.GRAPHIC = row.GRAPHIC;
				rec.DT_RP = (row[TabPlanTime.DT_RPColumn.ColumnName] == System.DBNull.Value) ? DateTime.MinValue : row.DT_RP;
				rec.MONTH = row.MONTH;
				rec.DAYS = row.DAYS;
				rec.HOURS = row.HOURS;
				TabPlanTime.Rows.Add(rec);
				TabPlanTime.AcceptChanges();
			}
		}

		/// <summary>
		/// Обновление таблицы tabPlanTime
		/// </summary>
		/// <param name="table"></param>
		public void UpdPlanTimeRec(PLANTIMEDataTable table)
		{
			// The table is replaced wholesale. Its rows are cleared before the copy, and changes
			// are accepted once at the end.
			TabPlanTime.Clear(); //очищаем старую таблицу
			foreach (PLANTIMERow row in table)
			{
				var rec = TabPlanTime.NewRow() as PLANTIMERow;
				rec.GRAPHIC = row.GRAPHIC;
				// A null date becomes DateTime.MinValue so the assignment to the typed column does
				// not throw.
				rec.DT_RP = (row[TabPlanTime.DT_RPColumn.ColumnName] == System.DBNull.Value) ? DateTime.MinValue : row.DT_RP;
				rec.MONTH = row.MONTH;
				rec.DAYS = row.DAYS;
				rec.HOURS = row.HOURS;
				TabPlanTime.Rows.Add(rec);
			}
			TabPlanTime.AcceptChanges();
		}

		#region Фактическое время

		/// <summary>
		/// Установка значений фактического времени для формирования списка фактического времени
		/// </summary>
		/// <param name="idpers">код таб. номера</param>
		/// <param name="dt_rp">день</param>
		/// <param name="graphic">код графика</param>
		/// <param name="pdays">число дней</param>
		/// <param name="phours">Кол. часов</param>
		/// <param name="phanddays">дни заданы вручную</param>
		/// <param name="phandhours">часы заданы вручную</param>
		public void SetFactItem(long idpers, DateTime dt_rp, int graphic, int pdays, double phours, bool phanddays, bool phandhours)
		{
			// The store is nested by person, then date, then schedule code. Missing levels are
			// created on demand, and an existing item is changed in place rather than replaced.
			if (factTime.ContainsKey(idpers))
			{
				if (factTime[idpers].ContainsKey(dt_rp))
				{
					if (factTime[idpers][dt_rp].ContainsKey(graphic))
					{
						factTime[idpers][dt_rp][graphic].Days = pdays;
						factTime[idpers][dt_rp][graphic].Hours = phours;
						factTime[idpers][dt_rp][graphic].HandDays = phanddays;
						factTime[idpers][dt_rp][graphic].HandHours = phandhours;
					}
					else
					{
						FactItem newFactItem = new FactItem(pdays, phours, phanddays, phandhours);
						factTime[idpers][dt_rp].Add(graphic, newFactItem);
					}
				}
				else
				{
					FactItem newFactItem = new FactItem(pdays, phours, phanddays, phandhours);
					Dictionary<int, FactItem> newGraphic = new Dictionary<int, FactItem>();
					newGraphic.Add(graphic, newFactItem);

					factTime[idpers].Add(dt_rp, newGraphic);
				}
			}
			else
			{
				FactItem newFactItem = new FactItem(pdays, phours, phanddays, phandhours);
				Dictionary<int, FactItem> newGraphic = new Dictionary<int, FactItem>();
				newGraphic.Add(graphic, newFactItem);

				Dictionary<DateTime, Dictionary<int, FactItem>> newDay = new Dictionary<DateTime, Dictionary<int, FactItem>>();
				newDay.Add(dt_rp, newGraphic);

				factTime.Add(idpers, newDay);
			}
		}
		public void SetFactItem(long idpers, DateTime dt_rp, int graphic, FactItem item)
		{
			SetFactItem(idpers, dt_rp, graphic, item.Days, item.Hours, item.HandDays, item.HandHours);
		}

		/// <summary>
		/// Возвращает фактическое время из ячейки графика: таб. номер, день, код графика
		/// </summary>
		/// <param name="idpers">Усл. ссылка на таб. номер</param>
		/// <param name="dt_rp">Отчетный период</param>
		/// <param name="graphic">Код графика</param>
		/// <returns></returns>
		public FactItem getFactTime(long idpers, DateTime dt_rp, int graphic)
		{
			// Each level is checked first so that a missing key returns null instead of throwing.
			if (factTime.ContainsKey(idpers) && factTime[idpers].ContainsKey(dt_rp) && factTime[idpers][dt_rp].ContainsKey(graphic))
			{
				return factTime[idpers][dt_rp][graphic];
			}

			return null;
		}

		/// <summary>
		/// удаление значения фактического времени из списка
		/// </summary>
		/// <param name="idpers">код таб. номера</param>
		/// <param name="dt_rp">день</param>
		/// <param name="graphic">код графика</param>
		public void DelFactItem(long idpers, DateTime dt_rp, int graphic)
		{
			if (factTime.ContainsKey(idpers) && factTime[idpers].ContainsKey(dt_rp) && factTime[idpers][dt_rp].ContainsKey(graphic))
			{
				// Levels left empty are removed, so no person or date stays in the store without
				// items.
				factTime[idpers][dt_rp].Remove(graphic);
				if (factTime[idpers][dt_rp].Count == 0)
				{
					factTime[idpers].Remove(dt_rp);
				}

				if (factTime[idpers].Count == 0)
				{
					factTime.Remove(idpers);
				}
			}
		}

		/// <summary>
		/// возвращает календарь по коду графика и году
		/// </summary>
		/// <param name="codegraphic">код графика</param>
		/// <param name="year">год</param>
		/// <returns></returns>
		public CalendarItem getCalendar(int codegraphic, int year)
		{
			// This is the only calendar accessor that tolerates a null calendar field.
			if (calendar != null && calendar.ContainsKey(codegraphic) && calendar[codegraphic].ContainsKey(year))
			{
				return calendar[codegraphic][year];
			}

			return null;
		}

		/// <summary>
		/// задает календарь по коду графика и году
		/// </summary>
		/// <param name="codegraphic">код графика</param>
		/// <param name="year">год</param>
		/// <param name="pcalendar">календарь</param>
		public void setCalendar(int codegraphic, int year, CalendarItem pcalendar)
		{
			if (calendar.ContainsKey(codegraphic))
			{
				if (calendar[codegraphic].ContainsKey(year))
				{
					calendar[codegraphic][year] = pcalendar;
				}
				else
				{
					calendar[codegraphic].Add(year, pcalendar);
				}
			}
			else
			{
				Dictionary<int, CalendarItem> newdict = new Dictionary<int, CalendarItem>();
				newdict.Add(year, pcalendar);
				calendar.Add(codegraphic, newdict);
			}
		}

		/// <summary>
		/// добавляет календари из списка с кодом графика и годом как ключами
		/// </summary>
		/// <param name="pcalendar">список календарей</param>
		public void setCalendar(Dictionary<int, Dictionary<int, CalendarItem>> pcalendar)
		{
			foreach (KeyValuePair<int, Dictionary<int, CalendarItem>> ff in pcalendar)
			{
				foreach (KeyValuePair<int, CalendarItem> kv in ff.Value)
				{
					if (Calendar.ContainsKey(ff.Key))
					{
						if (Calendar[ff.Key].ContainsKey(kv.Key))
						{
							Calendar[ff.Key][kv.Key] = kv.Value;
						}
						else
						{
							Calendar[ff.Key].Add(kv.Key, kv.Value);
						}
					}
					else
					{
						// When the schedule code is new, a dictionary of its own is stored. The
						// remaining years of that code then hit the existing-key branch.
						Calendar.Add(ff.Key, new Dictionary<int, CalendarItem> { { kv.Key, kv.Value } });
					}
				}
			}
		}

		/// <summary>
		/// задает календарь по коду графика и году
		/// </summary>
		/// <param name="codegraphic">код графика</param>
		/// <param name="year">год</param>
		/// <param name="tab">таблица с календарем</param>
		public CalendarItem setCalendar(int codegraphic, int year, CALENDARDataTable tab)
		{
			CalendarItem newCalendarItem = new CalendarItem();
			try
			{
				// The day-off code is always passed as 0 here. Any exception while reading rows is
				// swallowed: the calendar is not stored and the partly filled item is returned.
				foreach (CALENDARRow row in tab.Rows)
				{
					newCalendarItem.AddItem(row.DT_PER, (Period.DAY_TYPE)row.DAY_TYPE, 0, row.HOURS, row.NIGHTBEG, row.DAYLEN,
							row.EVENING, row.NIGHTEND, row.NORMHOURS);
				}

				setCalendar(codegraphic, year, newCalendarItem);
			}
			catch
			{
			}

			return newCalendarItem;
		}

		#endregion
	}

	/// <summary>
	/// Класс для верхнего хранилища календарей
	/// </summary>
	[Serializable]
	public class CalendarItem
	{
		/// <summary>
		/// The key is the calendar date. There is one DateItem per date.
		/// </summary>
		public Dictionary<DateTime, DateItem> ArrDays = new Dictionary<DateTime, DateItem>();

		public CalendarItem()
		{
		}

		/// <summary>
		/// Добавление элемента календаря.
		/// </summary>
		/// <param name="period"></param>
		/// <param name="ptype"></param>
		/// <param name="cdvo"></param>
		/// <param name="phour"></param>
		/// <param name="pnightbeg"></param>
		/// <param name="pdaylen"></param>
		/// <param name="pevening"></param>
		/// <param name="pnightend"></param>
		/// <param name="pnormhours"></param>
		public void AddItem(DateTime period, Period.DAY_TYPE ptype, int cdvo, double phour, double pnightbeg, double pdaylen, double pevening, double pnightend, double pnormhours)
		{
			DateItem dItem = new DateItem(ptype, phour, cdvo, pnightbeg, pdaylen, pevening, pnightend, pnormhours);
			// A repeated date overwrites the earlier entry, so the last value added for a day
			// wins.
			if (ArrDays.ContainsKey(period))
				ArrDays[period] = dItem;
			else
				ArrDays.Add(period, dItem);
		}

		/// <summary>
		/// Добавление элемента календаря.
		/// </summary>
		/// <param name="period"></param>
		/// <param name="pitem"></param>
		public void AddItem(DateTime period, DateItem pitem)
		{
			this.AddItem(period, pitem.Type, pitem.CdVo, pitem.Hour, pitem.NightBeg, pitem.DayLen, pitem.Evening, pitem.NightEnd, pitem.NormHours);
		}
	}

	/// <summary>
	/// Класс для нижнего хранилища календарей
	/// </summary>
	[Serializable]
	public class DateItem
	{
		/// <summary>
		/// конструктор хранилища календаря.
		/// </summary>
		/// <param name="ptype"></param>
		/// <param name="phour"></param>
		public DateItem(Period.DAY_TYPE ptype, double phour)
		{
			// This shorter constructor sets the time-of-day fields, the norm hours and CdVo to 0.
			type = ptype;
			hour = phour;
			nightbeg = 0;
			daylen = 0;
			evening = 0;
			nightend = 0;
			normhours = 0;
			CdVo = 0;
		}

		/// <summary>
		/// конструктор хранилища календаря.
		/// </summary>
		/// <param name="ptype"></param>
		/// <param name="phour"></param>
		/// <param name="pnightbeg"></param>
		/// <param name="pdaylen"></param>
		/// <param name="pevening"></param>
		/// <param name="pnightend"></param>
		/// <param name="pnormhours"></param>
		public DateItem(Period.DAY_TYPE ptype, double phour, int cdvo, double pnightbeg, double pdaylen, double pevening, double pnightend, double pnormhours)
		{
			type = ptype;
			hour = phour;
			nightbeg = pnightbeg;
			daylen = pdaylen;
			evening = pevening;
			nightend = pnightend;
			normhours = pnormhours;
			CdVo = cdvo;
		}

		private Period.DAY_TYPE type;
		public Period.DAY_TYPE Type
		{
			get => type;
			set => type = value;
		}

		private double hour;
		public double Hour
		{
			get => hour;
			set => hour = value;
		}

		/// <summary>
		/// Код выходного дня
		/// </summary>
		private int cdvo;
		public int CdVo
		{
			get => cdvo;
			set => cdvo = value;
		}

		/// <summary>
		/// Начало ночи
		/// </summary>
		private double nightbeg;
		public double NightBeg
		{
			get => nightbeg;
			set => nightbeg = value;
		}

		/// <summary>
		/// Продолжительность дня
		/// </summary>
		private double daylen;
		public double DayLen
		{
			get => daylen;
			set => daylen = value;
		}

		/// <summary>
		/// Начало вечера
		/// </summary>
		private double evening;
		public double Evening
		{
			get => evening;
			set => evening = value;
		}

		/// <summary>
		/// Окончание ночи
		/// </summary>
		private double nightend;
		public double NightEnd
		{
			get => nightend;
			set => nightend = value;
		}

		/// <summary>
		/// Норма часов на день
		/// </summary>
		private double normhours;
		public double NormHours
		{
			get => normhours;
			set => normhours = value;
		}
	}

	/// <summary>
	/// Класс для хранилища плана.
	/// </summary>
	[Serializable]
	public class PlanItem
	{
		/// <summary>
		/// конструктор хранилища плана
		/// </summary>
		/// <param name="pdays"></param>
		/// <param name="phours"></param>
		public PlanItem(short pdays, double phours)
		{
			days = pdays;
			hours = phours;
		}

		private short days;
		public short Days
		{
			get => days;
			set => days = value;
		}

		private double hours;
		public double Hours
		{
			get => hours;
			set => hours = value;
		}
	}

	/// <summary>
	/// Класс для хранилища фактического времени.
	/// </summary>
	[Serializable]
	public class FactItem
	{
		/// <summary>
		/// конструктор хранилища фактического времени
		/// </summary>
		/// <param name="pdays"></param>
		/// <param name="phours"></param>
		public FactItem(int pdays, double phours, bool phanddays, bool phandhours)
		{
			days = pdays;
			hours = phours;
			handdays = phanddays;
			handhours = phandhours;
		}

		private int days;
		public int Days
		{
			get => days;
			set => days = value;
		}

		private double hours;
		public double Hours
		{
			get => hours;
			set => hours = value;
		}

		private bool handdays;
		public bool HandDays
		{
			get => handdays;
			set => handdays = value;
		}

		private bool handhours;
		public bool HandHours
		{
			get => handhours;
			set => handhours = value;
		}
	}
}
