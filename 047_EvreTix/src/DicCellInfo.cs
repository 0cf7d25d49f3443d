/*
 * Pairs a CellInfo with a card code and a dictionary code, and compares such pairs. CompareTo
 * returns 1 only when the cells compare as 1 and both codes are equal; in every other case it
 * returns 0, and it never returns -1.
 */
using System;
using System.Windows.Forms;

using ZvitClientInterface.Client;
using ZvitInterface;
using System.Data.SqlTypes;

using Infragistics.Win;
using Infragistics.Win.UltraWinTabs;
using TXTextControl;
using MELVILIA.Report.Control;

using ZvitClientInterface;

namespace EvreTix
{
    public class DicCellInfo : IComparable<DicCellInfo>
    {
        public CellInfo cellInfo;
        public long CardCode;
        public int DicCode;
        /// <summary>
        /// The constructor does not set CodeValue, so it stays 0 until a caller assigns it.
        /// </summary>
        public long CodeValue;

        public DicCellInfo(CellInfo cell_info, long card_code, int dic_code)
        {
            this.cellInfo = cell_info;
            this.CardCode = card_code;
            this.DicCode = dic_code;
        }

        public int CompareTo(DicCellInfo comp_dic_cell)
        {
            if (this.cellInfo.CompareTo(comp_dic_cell.cellInfo) == 1 &&
                this.CardCode == comp_dic_cell.CardCode &&
                this.DicCode == comp_dic_cell.DicCode) 
            {
                return 1;
            }
            return 0;
        }
    }
}
