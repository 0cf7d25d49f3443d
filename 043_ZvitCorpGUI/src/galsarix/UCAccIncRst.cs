/*
 * A user control with one group of eight check boxes, each tagged with a settings type, over a
 * grid of organizations that have an added tick column. The constructor builds the layout, fills
 * the grid through UpdateGrid and then wraps the grid in a GridController. It also subscribes to
 * the base-class MethodSetChBsCall event so every check box can be set at once. Two CheckedChanged
 * handlers keep the view and create boxes consistent.
 */
using System;
using System.Data;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;
using Infragistics.Win.UltraWinToolbars;

using EvreTix.Adm.UserAcc.Library.Interfaces;
using EvreTix.Adm.UserAcc.Library.Classes;
using EvreTix.Adm.UserAcc.Library;

using ZvitClientInterface.Client;

namespace ZvitCorpGUI.galsarix
{
    public partial class UCAccIncRst : CommonClass
    {
        #region Опис класу UCAccIncRst ...

        /// <summary>
        /// Assigned in the constructor after the grid has been filled, and used by the filter on
        /// and off handlers.
        /// </summary>
        ZvitClientInterface.GridController _GridCtrl;

        public UCAccIncRst()
        {
            InitializeComponent();

            try
            {
                // The finally block restores the normal cursor even if loading the organizations
                // throws.
                Cursor.Current = Cursors.WaitCursor;

                UpdateGrid();

                _GridCtrl = new ZvitClientInterface.GridController(gridOrgs);

                MethodSetChBsCall += new MethodSetCBsCall(UCAccIncRst_MethodSetCBsCall);

            }
            finally
            {
                Cursor.Current = Cursors.Default;
            }

        }

        void UpdateGrid()
        {
            // A null table returns at once, leaving the grid unbound and untouched.
            DataTable dt = ZvitInterface.ObjHelper.GetManageRolesData.GetOrgs();

            if (dt == null)
                return;

            // The tick column is added to the fetched table before binding, so the grid creates a
            // column for it that is styled below.
            dt.Columns.Add("BanOrg");
            gridOrgs.DataSource = dt;

            // Each Exists check lets a table without that column pass without an error; the five
            // listed columns are hidden.
            if (gridOrgs.DisplayLayout.Bands[0].Columns.Exists("CODE"))
                gridOrgs.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;

            if (gridOrgs.DisplayLayout.Bands[0].Columns.Exists("NAME"))
                gridOrgs.DisplayLayout.Bands[0].Columns["NAME"].Hidden = true;

            if (gridOrgs.DisplayLayout.Bands[0].Columns.Exists("SHORTLAT"))
                gridOrgs.DisplayLayout.Bands[0].Columns["SHORTLAT"].Hidden = true;

            if (gridOrgs.DisplayLayout.Bands[0].Columns.Exists("ORGACCESS"))
                gridOrgs.DisplayLayout.Bands[0].Columns["ORGACCESS"].Hidden = true;

            if (gridOrgs.DisplayLayout.Bands[0].Columns.Exists("ORGUCTYPE"))
                gridOrgs.DisplayLayout.Bands[0].Columns["ORGUCTYPE"].Hidden = true;

            if (gridOrgs.DisplayLayout.Bands[0].Columns.Exists("BanOrg"))
            {
                UltraGridColumn uggc = gridOrgs.DisplayLayout.Bands[0].Columns["BanOrg"];

                uggc.Style = ColumnStyle.CheckBox;
                uggc.CellActivation = Activation.AllowEdit;
                uggc.AllowRowFiltering = DefaultableBoolean.False;
                // Visible positions 0 to 3 place the tick, code, department and name columns
                // first, in that order.
                uggc.Header.VisiblePosition = 0;
                uggc.Width = 25;
                uggc.Header.Caption = "Відмітка";
            }

            if (gridOrgs.DisplayLayout.Bands[0].Columns.Exists("edrpou"))
            {
                UltraGridColumn uggc = gridOrgs.DisplayLayout.Bands[0].Columns["edrpou"];

                uggc.CellActivation = Activation.Disabled;
                uggc.Header.VisiblePosition = 1;
                uggc.Width = 30;
                uggc.Header.Caption = "ЕДРПОУ";
            }

            if (gridOrgs.DisplayLayout.Bands[0].Columns.Exists("DEPT"))
            {
                UltraGridColumn uggc = gridOrgs.DisplayLayout.Bands[0].Columns["DEPT"];

                uggc.CellActivation = Activation.Disabled;
                uggc.Header.VisiblePosition = 2;
                uggc.Width = 25;
                uggc.Header.Caption = "Підрозділ";
            }

            if (gridOrgs.DisplayLayout.Bands[0].Columns.Exists("SHORTNAME"))
            {
                UltraGridColumn uggc = gridOrgs.DisplayLayout.Bands[0].Columns["SHORTNAME"];

                uggc.CellActivation = Activation.Disabled;
                uggc.Header.VisiblePosition = 3;
                uggc.AutoSizeMode = ColumnAutoSizeMode.AllRowsInBand;
                uggc.Header.Caption = "Найменування";
            }

            // Runs after binding, so every loaded organization starts out ticked.
            foreach (UltraGridRow ug in gridOrgs.Rows)
            {
                ug.Cells["BanOrg"].Value = true;
            }

            // When the main window's filter_off menu item is disabled, row filtering is switched
            // off for the whole grid.
            if (!ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("filter_off").SharedProps.Enabled)
            {
                gridOrgs.DisplayLayout.Override.AllowRowFiltering = DefaultableBoolean.False;
            }
        }

        /// <summary>
        /// Ticking create also ticks view. Unticking view in the next handler then clears create,
        /// and this handler does nothing because create is now unchecked, so the two never loop.
        /// </summary>
        private void EditDocument_CheckedChanged(object sender, EventArgs e)
        {
            if (EditDocument.Checked)
            {
                ViewDocument.Checked = true;
            }
        }

        private void ViewDocument_CheckedChanged(object sender, EventArgs e)
        {
            if (!ViewDocument.Checked)
            {
                EditDocument.Checked = false;
            }
        }

        private void filter_on_Execute(ToolBase tool)
        {
            _GridCtrl.FilterOn();
        }

        private void filter_off_Execute(ToolBase tool)
        {
            _GridCtrl.FilterOff();
        }

        #endregion

        private void UCAccIncRst_MethodSetCBsCall(bool check)
        {
            // Only the check editors inside the group box are changed; the grid's tick cells are
            // left as they are.
            foreach (Control control in ultraGroupBox1.Controls)
            {
                if (control is UltraCheckEditor)
                {
                    ((UltraCheckEditor)control).Checked = check;
                }
            }
        }
    }
}
