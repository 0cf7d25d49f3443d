/*
 * Event arguments for obtaining a cell's text. Row, cell and draw type are read-only, while Value
 * (initially the supplied text) and Cancel are public fields a handler can overwrite.
 */
using System;

namespace MELVILIA.Report
{
    public class ReportGetTextCellArgs : EventArgs
    {
        private ReportDataRow prRow;
        private ReportCell prCell;
        private EnumDrawType prType;
        public String Value;
        /// <summary>
        /// Left false by the constructor.
        /// </summary>
        public Boolean Cancel;

        public ReportDataRow Row
        {
            get { return prRow; }
        }

        public ReportCell Cell
        {
            get { return prCell; }
        }

        public EnumDrawType Type
        {
            get { return prType; }
        }

        public ReportGetTextCellArgs(ReportDataRow row,
           ReportCell cell, String text,
           EnumDrawType type)
        {
            prCell = cell;
            prRow = row;
            Value = text;
            prType = type;
        }

    }//ReportGetTextCellArgs
}//MELVILIA.Report
