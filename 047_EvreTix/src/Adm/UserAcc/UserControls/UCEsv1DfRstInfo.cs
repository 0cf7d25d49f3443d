/*
 * Shows a role's access settings for a fixed set of form charcodes. LoadDataR copies the role's
 * matching blanks into a binding list, shows them in gridForm, then hides and arranges the grid
 * columns. A check-cell edit becomes a restriction kind, which is applied to every listed blank in
 * the same group and to that group's role blanks whose date range excludes today. The select-all
 * methods write the check columns row by row, and the base class callback sets every check box in
 * the title group.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ZvitInterface;
using ZvitClientInterface.Client;
using EvreTix.Adm.UserAcc.Library.Interfaces;
using ZvitInterface.Adm;

namespace EvreTix.Adm.UserAcc.UserControls
{
    public partial class UCEsv1DfRstInfo : CommonClass
    {
        #region Ctor

        public UCEsv1DfRstInfo()
        {
            // Shows the two per-column select-all menu items and hides the combined select_all
            // item.
            Globals.MainWindow.GetMenuItemByName("select_all_acc").SharedProps.Visible = true;
            Globals.MainWindow.GetMenuItemByName("select_all_read").SharedProps.Visible = true;

            Globals.MainWindow.GetMenuItemByName("select_all").SharedProps.Visible = false;
            
            InitializeComponent();
            // The subscription comes after InitializeComponent because the handler walks
            // ctrlTitle.Controls, which does not exist before then.
            MethodSetChBsCall += UCEsv1DfRstInfo_MethodSetChBsCall;
        }

        private void UCEsv1DfRstInfo_MethodSetChBsCall(bool check)
        {
            // Children that are not check editors are skipped, so only the check boxes in the
            // title group change.
            foreach (Control c in ctrlTitle.Controls)
            {
                UltraCheckEditor element = c as UltraCheckEditor;
                if (element == null) continue;
                element.Checked = check;
            }
        }

        #endregion

        #region Fields

        /// <summary>
        /// LoadDataR walks this list in sequence, so its order sets the row order in the grid.
        /// </summary>
        private readonly List<string> _formsCharcodes = new List<string>()
        {
            "J0500106", "J0510106", "J0510206", "J0510306", "J0510406", "J0510506", "J0510606", 
            "F0500106", "F0510106", "F0510406", "F0510506", "F0510606",
            
            "J0500107", "J0510107", "J0510207", "J0510307", "J0510407", "J0510507", "J0510607", 
            "F0500107", "F0510107", "F0510407", "F0510507", "F0510607",
            
            "J0500108", "J0510108", "J0510208", "J0510308", "J0510408", "J0510508", "J0510608", 
            "F0500108", "F0510108", "F0510408", "F0510508", "F0510608",
            
            "J0500109", "J0510109", "J0510209", "J0510309", "J0510409", "J0510509", "J0510609", 
            "F0500109", "F0510109", "F0510409", "F0510509", "F0510609",
        };

        private readonly BindingList<RoleBlankData> _blanksList = new BindingList<RoleBlankData>(); 

        #endregion

        #region Properties
        #endregion
        
        #region Ctrls Methods

        public override void LoadDataR(UserControl uc, SubSystems subSystem, Role role, SubSystemType t, ICtrlSerialize c)
        {
            foreach (string charcode in _formsCharcodes)
            {
                // A charcode with no blank in the role adds no row. If several blanks share a
                // charcode, only the first one is taken.
                var blank = role.Blanks.FirstOrDefault(x => x.Charcode == charcode);
                if (blank != null)
                    _blanksList.Add(new RoleBlankData(blank));
            }
            
            // The list is bound before setColumns runs, because setColumns looks up band columns
            // that come from the bound RoleBlankData type.
            bsForm.DataSource = _blanksList;
            
            base.LoadDataR(uc, subSystem, role, t, c);

            this.setColumns();
        }
        
        private void setColumns()
        {
            var showColumns = new List<string> {"NAME", "CHARCODE", "BANFORM", "READFORM"};

            ColumnsCollection columns = gridForm.DisplayLayout.Bands[0].Columns;

            foreach (UltraGridColumn column in columns)
            {
                // Keys are compared in upper case, so a key such as CharCode is still kept
                // visible.
                if (!showColumns.Contains(column.Key.ToUpper()))
                    column.Hidden = true;
            }

            UltraGridColumn charCode = columns["CHARCODE"];
            charCode.Header.Caption = "Чаркод";
            charCode.CellActivation = Activation.Disabled;
            charCode.Header.VisiblePosition = 0;
            // Setting the minimum and maximum to the same value fixes this column at 90 pixels.
            charCode.MaxWidth = charCode.MinWidth = charCode.Width = 90;

            UltraGridColumn name = columns["NAME"];
            name.Header.Caption = "Найменування";
            name.CellActivation = Activation.Disabled;
            name.Header.VisiblePosition = 1;
            name.Width = 155;

            UltraGridColumn banForm = columns["BANFORM"];
            banForm.Header.Caption = "Повний доступ";
            banForm.Header.VisiblePosition = 2;
            banForm.Width = 155;

            UltraGridColumn readForm = columns["READFORM"];
            readForm.Header.Caption = "Тільки перегляд";
            readForm.Header.VisiblePosition = 3;
            readForm.Width = 155;
        }

        
        private void gridForm_CellChange(object sender, CellEventArgs e)
        {
            // Only boolean check cells continue; null or non-boolean cells leave every restriction
            // unchanged.
            if (e.Cell == null || e.Cell.Value == null || e.Cell.Value.GetType().FullName != "System.Boolean")
                return;

            string grpCode = e.Cell.Row.GetCellValue("GRPCODE").ToString();

            // Example: a BanForm edit where the row's BanForm reads false gives Forbidding, and
            // where it reads true gives Allowing. ReadForm works the same way but yields OnlyView.
            // Any other boolean column keeps Allowing.
            RDRestrictionKind restrictionKind = RDRestrictionKind.Allowing;
            if (e.Cell.Column.Key == "BanForm" && !(bool) e.Cell.Row.GetCellValue("BanForm"))
                restrictionKind = RDRestrictionKind.Forbidding;
            if (e.Cell.Column.Key == "ReadForm" && !(bool) e.Cell.Row.GetCellValue("ReadForm"))
                restrictionKind = RDRestrictionKind.OnlyView;

            // The restriction is set per group, so every listed row sharing the GrpCode changes
            // together, not only the edited row.
            foreach (RoleBlankData blank in _blanksList.Where(x => x.GrpCode == grpCode))
            {
                blank.SetRestriction(restrictionKind);
            }

            // Role blanks of this group whose DateBegin is after today or whose DateEnd is before
            // today get the same restriction.
            foreach (RoleBlank roleBlank in Role.Blanks.Where(x =>
                (x.DateBegin > DateTime.Today || x.DateEnd < DateTime.Today) && x.Groupcode == grpCode))
            {
                roleBlank.Restriction = restrictionKind;
            }

            OnAdditionalChange();

            // Refresh redraws the other rows whose values changed through SetRestriction.
            gridForm.Refresh();
        }

        /// <summary>
        /// With deselect true, false is written to both columns; with false, true is written.
        /// Non-data rows are skipped, and UpdateData then commits the values to the bound objects.
        /// </summary>
        public void SelectAll(bool deselect)
        {
            foreach (var row in gridForm.Rows)
            {
                if (!row.IsDataRow) continue;
                row.Cells["READFORM"].Value = !deselect;
                row.Cells["BANFORM"].Value = !deselect;
            }

            gridForm.UpdateData();
        }

        public void SelectAllAcc(bool deselect)
        {
            foreach (var row in gridForm.Rows)
            {
                if (!row.IsDataRow) continue;
                row.Cells["BANFORM"].Value = !deselect;
            }

            gridForm.UpdateData();
        }

        public void SelectAllRead(bool deselect)
        {
            foreach (var row in gridForm.Rows)
            {
                if (!row.IsDataRow) continue;
                row.Cells["READFORM"].Value = !deselect;
            }

            gridForm.UpdateData();
        }
        /// <summary>
        /// Closing is never blocked.
        /// </summary>
        public bool CloseQuery()
        {
            return true;
        }
        #endregion
    }
}
