using System;
using System.Collections.Generic;

using static PayData.Boards;

namespace PayInterface.Envr {
    /// <summary>Список табелей сотрудников</summary>
    [Serializable]
    public class BoardList {
        /// <summary>Все табеля</summary>
        Dictionary<long, BoardItem> tabBoards;
        /// <summary>Все табеля</summary>
        public Dictionary<long, BoardItem> TabBoards { get { return tabBoards; } private set { tabBoards = value; } }
        /// <summary>Текущий календарный период</summary>
        public Dictionary<int, CalendarItem> CurrPeriod;

        /// <summary>Конструктор класса</summary>
        public BoardList() {
            // Timesheets are keyed by person id, so there is at most one timesheet per person.
            tabBoards = new Dictionary<long, BoardItem>();
        }


        /// <summary>Добавление табеля</summary>
        public BoardItem AddItem(int pcode, int pidpers,
            DateTime pdt_rp, short pissum, int pcdvo, int pgraphic, bool pisrecalcmn, int[] cdvos,
            double[] hour, DateTime dt_edit, int graphic, BOARDBYDAYDataTable tabbyday) {
            BoardItem item = null;

            // Any failure is passed on to the caller. If the constructor throws, or the person
            // already has a timesheet, the exception propagates: the old entry stays and nothing
            // new is stored in the list.
            try {
                item = new BoardItem(pcode, pidpers, pdt_rp, pissum, pcdvo, pgraphic, pisrecalcmn, cdvos,
                    hour, dt_edit, graphic, tabbyday);
                tabBoards.Add(pidpers, item);
            }
            catch {
                throw;
            }

            return item;
        }


        /// <summary>Добавление табеля</summary>
        public BoardItem AddItem(BOARDSRow row, BOARDBYDAYDataTable tabbyday) {
            BoardItem item = null;

            // Same handling as the other overload. The period comes from row.DT_RP, and the key
            // comes from row.IDPERS.
            try {
                item = new BoardItem(row.DT_RP, row, tabbyday);
                tabBoards.Add(row.IDPERS, item);
            }
            catch {
                throw;
            }

            return item;
        }


        /// <summary>Возвращение табеля</summary>
        public BoardItem GetBoard(int idpers) {
            BoardItem item = null;
            // The int id widens to the long key. The method returns null when the person has no
            // timesheet.
            if (tabBoards.ContainsKey(idpers)) {
                item = tabBoards[idpers];
            }

            return item;
        }


        /// <summary>Построение табеля</summary>
        public BoardItem BuildBoard(int idpers, DateTime dt_beg, DateTime dt_end) {
            return null;
        }

        
    }
}
