using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using Infragistics.Win.UltraWinGrid;

namespace PayGUI.PayTools.HandBook
{
    /// <summary>
    /// The payroll's standard reference book window in HandBookEdit (the books that name no window class of their own):
    /// EvreTix's book grid over the table handed in, or the book its id or name reads from IRefBook, with the columns the
    /// caller hides (ZColHidden) and only the rows that meet the caller's conditions (ZRowExcl: column, then value and its
    /// comparison, the values written as the expression takes them). It edits nothing.
    /// </summary>
    public class UCPaySpr : EvreTix.UCZvitSpr, IHandBookWindow
    {
        public List<string> ZColHidden { get; set; }

        public Dictionary<string, Dictionary<string, FLT_LIT>> ZRowExcl { get; set; }

        public bool ToolBarVisible { get; set; }

        public bool AllSprButton { get; set; }

        public UCPaySpr()
        {
        }

        public UCPaySpr(DataTable dt) : base(dt)
        {
        }

        HideSelectBtnHandler IHandBookWindow.HideSelectEvent
        {
            set { HideSelectEvent = value == null ? null : new EvreTix.HideSelectBtnHandler(value); }
        }

        public bool isChanged
        {
            get { return false; }
        }

        public void InitHandBook(Dictionary<string, object> dictParam)
        {
            Dictionary<string, object> param = new Dictionary<string, object>(dictParam);
            string filter = RowFilter(ZRowExcl);
            if (filter.Length > 0)
                param["presetFilter"] = filter;
            InitSpr(param);
            if (ZColHidden != null && ugSpr.DisplayLayout.Bands.Count > 0)
            {
                foreach (UltraGridColumn column in ugSpr.DisplayLayout.Bands[0].Columns)
                {
                    if (ZColHidden.Contains(column.Key))
                        column.Hidden = true;
                }
            }
        }

        /// <summary>The conditions as one row filter, joined by AND; empty when there are none.</summary>
        private static string RowFilter(Dictionary<string, Dictionary<string, FLT_LIT>> conditions)
        {
            StringBuilder filter = new StringBuilder();
            if (conditions == null)
                return string.Empty;
            foreach (KeyValuePair<string, Dictionary<string, FLT_LIT>> column in conditions)
            {
                foreach (KeyValuePair<string, FLT_LIT> value in column.Value)
                {
                    if (filter.Length > 0)
                        filter.Append(" AND ");
                    filter.Append("[").Append(column.Key).Append("] ").Append(Operator(value.Value)).Append(" ").Append(value.Key);
                }
            }
            return filter.ToString();
        }

        private static string Operator(FLT_LIT lit)
        {
            switch (lit)
            {
                case FLT_LIT.MORE: return ">";
                case FLT_LIT.LESS: return "<";
                case FLT_LIT.NOT_EQUAL: return "<>";
                case FLT_LIT.MORE_EQUAL: return ">=";
                case FLT_LIT.LESS_EQUAL: return "<=";
                default: return "=";
            }
        }
    }
}
