// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridChildBand): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using Infragistics.Win;
using System.Windows.Forms;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The child rows of a row in one child band.</summary>
    public class UltraGridChildBand
    {
        internal UltraGridChildBand(UltraGridRow parentRow, UltraGridBand band)
        {
            ParentRow = parentRow;
            Band = band;
        }

        public UltraGridRow ParentRow { get; private set; }
        public UltraGridBand Band { get; private set; }
        public string Key { get { return Band.Key; } }
        private RowsCollection rows;

        public RowsCollection Rows
        {
            get
            {
                if (rows == null)
                {
                    rows = new RowsCollection(ParentRow.Grid, Band, ParentRow);
                    IList list = null;
                    if (Band.ListProperty != null && ParentRow.ListObject != null)
                    {
                        object value = Band.ListProperty.GetValue(ParentRow.ListObject);
                        list = value is IListSource ? ((IListSource)value).GetList() : value as IList;
                        // a row whose key of the relation is null has no child rows (as DataRow.GetChildRows; Mono's
                        // child view lists those whose key is null too)
                        DataRowView view = ParentRow.ListObject as DataRowView;
                        DataRelation relation = view == null ? null : view.Row.Table.ChildRelations[Band.ListProperty.Name];
                        if (relation != null && Array.Exists(relation.ParentColumns, c => view.Row.IsNull(c)))
                            list = null;
                    }
                    rows.Load(list);
                }
                return rows;
            }
        }
    }
}
