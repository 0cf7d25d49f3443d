// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinDataSource.UltraDataSource): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinDataSource
{
    /// <summary>A data source defined in the form: a band of columns and the rows added to it; grids bind to it.</summary>
    public class UltraDataSource : Component, IListSource, ISupportInitialize
    {
        public UltraDataSource()
        {
            Band = new UltraDataBand("Band 0") { Source = this };
            Rows = new UltraDataRowsCollection(this, Band);
        }

        public UltraDataSource(IContainer container) : this()
        {
            container.Add(this);
        }

        public UltraDataBand Band { get; private set; }
        public UltraDataRowsCollection Rows { get; private set; }
        public bool ContainsListCollection { get { return false; } }
        public bool ReadOnly { get { return Band.ReadOnly == DefaultableBoolean.True; } set { Band.ReadOnly = value ? DefaultableBoolean.True : DefaultableBoolean.False; } }
        public bool AllowAdd { get; set; } = true;
        public bool AllowDelete { get; set; } = true;

        public event CellDataUpdatedEventHandler CellDataUpdated;

        public IList GetList()
        {
            return Rows;
        }

        public void BeginInit() { }
        public void EndInit() { Rows.RaiseReset(); }

        internal bool RaiseCellDataUpdating(CellDataUpdatingEventArgs e)
        {
            CellDataUpdating?.Invoke(this, e);
            return !e.Cancel;
        }

        internal void RaiseCellDataUpdated(UltraDataRow row, UltraDataColumn column)
        {
            CellDataUpdated?.Invoke(this, new CellDataUpdatedEventArgs(row, column));
        }

        public event CellDataUpdatingEventHandler CellDataUpdating;
    }
}
