/*
 * Declares helper types for the journal control: two delegate signatures, one with no arguments
 * and one carrying progress bounds, position and weights; a cell comparer that orders grid rows by
 * their numeric NUM value; and DocMsg, which holds a status message plus an error list created
 * only when the first error is added.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;

using MELVILIA.Report;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.Misc;

using ZvitData;

using ZvitInterface;

using MELVILIA.DocEngine;

using ZvitShared.AutomaticProcessing;

namespace EvreTix.CorrespondenceJournal
{
    public partial class UCGlobalAutoProcJournal : UserControl, ITabUserControl2, ITabUserControl, IUCAutoRefreshView, IAutoProcEventsSubscriber, ITabUserControl4
    {
        private delegate void ResetDataSourceDelegate();

        private delegate void UpdateProgressBarDelegate(int min, int max, int cur, long curWeight, long maxWeight);

        /// <summary>
        /// Orders non-data cells before data cells, then rows with a null NUM before rows with a
        /// value, then by NUM as a number. For example, NUM 9 sorts before NUM 10, whereas
        /// comparing them as text would put "10" first.
        /// </summary>
        private class SortComparer : System.Collections.IComparer
        {
            public int Compare(object x, object y)
            {
                //отличается от дефолтного тем, что id формат - число, а дефолтный - строка
                UltraGridCell _x = (UltraGridCell)x;
                UltraGridCell _y = (UltraGridCell)y;

                if (!_x.IsDataCell && !_y.IsDataCell)
                {
                    return 0;
                }
                else if (!_x.IsDataCell)
                {
                    return -1;
                }
                else if (!_y.IsDataCell)
                {
                    return 1;
                }

                // Relies on every data cell being bound to a DataRowView whose row is a
                // JournalLogsExtRow, since the casts are used without checks.
                JournalEventsDS.JournalLogsExtRow row1 = (_x.Row.ListObject as DataRowView).Row as JournalEventsDS.JournalLogsExtRow;
                JournalEventsDS.JournalLogsExtRow row2 = (_y.Row.ListObject as DataRowView).Row as JournalEventsDS.JournalLogsExtRow;

                if (row1.IsNUMNull() && !row2.IsNUMNull())
                {
                    return -1;
                }
                else if (!row1.IsNUMNull() && row2.IsNUMNull())
                {
                    return 1;
                }
                else if (row1.IsNUMNull() && row2.IsNUMNull())
                {
                    return 0;
                }

                return row1.NUM.CompareTo(row2.NUM);
            }
        }
    }

    class DocMsg
    {
        /// <summary>
        /// Список повідомлень про помилки
        /// </summary>
        private List<string> _ErrExt;

        /// <summary>
        /// Повідомлення про стан обробки. null - все добре.
        /// </summary>
        public string MainMessage { get; set; }

        /// <summary>
        /// Список повідомлень про помилки
        /// </summary>
        public List<string> ErrExt
        {
            // Returns null until AddErr has been called at least once, so callers must check for
            // null before reading the list.
            get
            {
                return _ErrExt;
            }
        }

        /// <summary>
        /// Додаємо помилку в список
        /// </summary>
        /// <param name="errText"></param>
        public void AddErr(string errText)
        {
            // The list is created on the first error, so a DocMsg with no errors keeps ErrExt
            // null.
            if (_ErrExt == null)
                _ErrExt = new List<string>();
            _ErrExt.Add(errText);
        }
    }
}
