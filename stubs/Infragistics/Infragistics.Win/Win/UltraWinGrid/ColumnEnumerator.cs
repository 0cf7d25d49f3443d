// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.ColumnEnumerator): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    public class ColumnEnumerator : IEnumerator<UltraGridColumn>
    {
        UltraGridColumn IEnumerator<UltraGridColumn>.Current { get { return columns[index]; } }
        public void Dispose() { }

        private readonly List<UltraGridColumn> columns;
        private int index = -1;

        internal ColumnEnumerator(List<UltraGridColumn> columns)
        {
            this.columns = columns;
        }

        public UltraGridColumn Current { get { return columns[index]; } }
        object IEnumerator.Current { get { return Current; } }

        public bool MoveNext()
        {
            return ++index < columns.Count;
        }

        public void Reset()
        {
            index = -1;
        }
    }
}
