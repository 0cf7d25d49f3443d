/*
 * Event arguments handed to a cell-drawing handler. The row, cell, draw type and target rectangle
 * are fixed at construction, while Value, Cancel, DrawContext and Report can be changed by the
 * handler.
 */
using System;
using System.Drawing;

namespace MELVILIA.Report
{
    public class ReportDrawCellArgs : EventArgs
    {
        private ReportDataRow prRow;
        private ReportCell prCell;
        private EnumDrawType prType;
        private RectangleF prRectangle;
        /// <summary>
        /// Starts as the text passed to the constructor; a handler may replace it.
        /// </summary>
        public String Value;
        /// <summary>
        /// Defaults to false because the constructor leaves it unset.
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

        public RectangleF Rectangle
        {
            get { return prRectangle; }
        }

        /// <summary>
        /// Native handle supplied by the caller; it is stored as an IntPtr and not interpreted
        /// here.
        /// </summary>
        public IntPtr DrawContext { get; set; }

        public IReport Report { get; set; }

        public ReportDrawCellArgs(
            IReport report,
            ReportDataRow row, 
            ReportCell cell, 
            String text, 
            EnumDrawType type, 
            Graphics graphics,
            RectangleF rectangle, 
            IntPtr drawContext
        )
        {
            Report = report;
            prCell = cell;
            prRow = row;
            Value = text;
            prType = type;
            prRectangle = rectangle;
            DrawContext = drawContext;
        }

    }//ReportDrawCellArgs
}//MELVILIA.Report
