/*
 * Event data for a document field change, carrying field name, table, row index and value; the
 * two-argument constructors default the table to "MAIN" and the row to 0.
 */
using System;

namespace MELVILIA.Report
{
    public class DocFieldChangedEventArgs : EventArgs
    {
        private string _DocFieldName;
        private string _DocFieldTable;
        protected string _DocFieldVal;
        private int _DocFieldRowIndex;

        public DocFieldChangedEventArgs(string name, string table, int rowIndex, string val)
        {
            this._DocFieldName = name;
            this._DocFieldTable = table;
            this._DocFieldRowIndex = rowIndex;
            this._DocFieldVal = val;
        }

        public DocFieldChangedEventArgs(string name, string val) : this(name, "MAIN", 0, val)
        {
        }

        //только для чтения
        public string DocFieldVal { get { return _DocFieldVal; } }
        public string DocFieldName { get { return _DocFieldName; } }
        public string DocFieldTable { get { return _DocFieldTable; } }
        public int DocFieldRowIndex { get { return _DocFieldRowIndex; } }
    }

    /// <summary>
    /// Shares the protected _DocFieldVal with the base, so a handler that sets DocFieldVal here
    /// also changes what the base property returns; CanceleChange starts false.
    /// </summary>
    public class DocFieldChangingEventArgs : DocFieldChangedEventArgs
    {
        public bool CanceleChange { get; set; }

        public DocFieldChangingEventArgs(string name, string table, int rowIndex, string val) : base(name, table, rowIndex, val) { }

        public DocFieldChangingEventArgs(string name, string val) : this(name, "MAIN", 0, val) { }

        /// <summary>
        /// Hides the read-only base property with a writable one; code holding the base type still
        /// reads the same field.
        /// </summary>
        public new string DocFieldVal
        {
            get { return _DocFieldVal; }
            set { _DocFieldVal = value; }
        }

    }
}
