// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.GridView): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>The Windows Forms grid that shows an UltraGridBase's visible rows in virtual mode.</summary>
    internal class GridView : DataGridView
    {
        public GridView()
        {
            VirtualMode = true;
            AllowUserToAddRows = false;
            AllowUserToResizeRows = false;
            AutoGenerateColumns = false;
            RowHeadersWidth = 24;
            BackgroundColor = SystemColors.Window;
            BorderStyle = BorderStyle.None;
            DoubleBuffered = true;
            EditMode = DataGridViewEditMode.EditOnKeystrokeOrF2;
        }

        protected override bool ProcessKeyEventArgs(ref Message m)
        {
            // a typed character starts the edit as a letter key does: a key of another layout (Cyrillic) comes with no key
            // code the cell takes, only its character (WM_CHAR), which the base then hands to the editor
            if (m.Msg == 0x102 && !IsCurrentCellInEditMode && CurrentCell != null && !char.IsControl((char)m.WParam.ToInt32()))
                BeginEdit(true);
            return base.ProcessKeyEventArgs(ref m);
        }
    }
}
