using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.Adm;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The piece of the certificate list that the first commit lacks: its settings (the filter and the folder the
    /// certificates were saved to), the tools by the user's rights, the certificate's details under the list, the
    /// count of the rows and the check of the firm's signing set after its certificates changed. Each member is written
    /// as the sibling views of the register (UCAsignCertReq, UCCertExtReq) do the same.
    /// </summary>
    public partial class UCAsignCert
    {
        /// <summary>The grid of the keys the depository keeps (changePswdcomand_Click); the layout does not create it.</summary>
        private UltraGrid UaGrid;

        /// <summary>A value of this view's settings (a section named after the type); false when there is none.</summary>
        private bool GetConfigValue(string paramName, out string value)
        {
            value = null;
            try
            {
                Dictionary<string, string> cfgData = UserConfig.GetConfig(GetType().Name);
                if (cfgData.ContainsKey(paramName))
                {
                    value = cfgData[paramName];
                    return true;
                }
            }
            catch { }
            return false;
        }

        private void SetConfigValue(string paramName, string value)
        {
            try
            {
                Dictionary<string, string> cfgData = UserConfig.GetConfig(GetType().Name);
                cfgData[paramName] = value;
                UserConfig.SaveConfig(GetType().Name, cfgData);
            }
            catch { }
        }

        /// <summary>The filter row as it was left, and its conditions.</summary>
        private void LoadConfig()
        {
            bool filterEnabled;
            string value;
            if (GetConfigValue(SETK_FILTER_ENABLED, out value) && bool.TryParse(value, out filterEnabled) && filterEnabled)
                SetGridFilter();
            else
                GridController.SetActiveFilterOperation(true, false);
            if (GetConfigValue(SETK_FILTER_CFG, out value) && value.Length > 0)
                _GridController.SetFilterAccordingToConfig(Encoding.UTF8.GetString(Convert.FromBase64String(value)), false);
        }

        /// <summary>The grid's view while this list is the register's open view, the filter row's state and its conditions.</summary>
        private void SaveConfig()
        {
            if (_GridController == null)
                return;
            if (certReestrFrm != null && this == certReestrFrm.PrevItem)
                _GridController.SaveView(false, true, false);
            bool filterApplied = ultraGridCert.Rows.FilterRow != null && !ultraGridCert.Rows.FilterRow.Hidden;
            SetConfigValue(SETK_FILTER_ENABLED, filterApplied.ToString());
            SetConfigValue(SETK_FILTER_CFG, Convert.ToBase64String(Encoding.UTF8.GetBytes(_GridController.GetXMLFilterConfig())));
        }

        public void LoadFilterConfig()
        {
            LoadConfig();
        }

        public void UpdateFilterConfig()
        {
            SaveConfig();
        }

        public void ChangeToolsCaption()
        {
            if (_MainWindow == null)
                return;
            _MainWindow.SetMenuItemCaption("add_rec", ultraToolbarsManager.Toolbars[0].Tools["LoadCert"].SharedProps.Caption);
            _MainWindow.SetMenuItemCaption("del_rec", ultraToolbarsManager.Toolbars[0].Tools["DelCert"].SharedProps.Caption);
        }

        /// <summary>
        /// The main window's tools of the list, enabled by the rights their commands ask for: loading, saving and the
        /// properties need the right to add outside data, deleting the right to delete it.
        /// </summary>
        private void UpdateAccessButtonTool()
        {
            if (_MainWindow == null)
                return;
            bool canAdd = SubSystemAccess.IsAccess(SubSystems.ExternalLoad, SettingsType.Add, false);
            bool canDelete = SubSystemAccess.IsAccess(SubSystems.ExternalLoad, SettingsType.Delete, false);
            foreach (string key in new[] { "add_cert", "load_from_internet", "save", "property" })
                SetToolEnabled(key, canAdd);
            SetToolEnabled("del_rec", canDelete);
        }

        private void SetToolEnabled(string key, bool enabled)
        {
            ButtonTool button = _MainWindow.GetButtonToolByName(key);
            if (button != null)
                button.SharedProps.Enabled = enabled;
            ToolBase menuItem = _MainWindow.GetMenuItemByName(key);
            if (menuItem != null)
                menuItem.SharedProps.Enabled = enabled;
        }

        /// <summary>The export of the list is offered while it has rows.</summary>
        public void UpdateButtons()
        {
            if (_MainWindow == null)
                return;
            bool hasRows = ultraGridCert.Rows.Count > 0;
            foreach (string key in new[] { "exportRst", "exportExcel" })
            {
                ToolBase menuItem = _MainWindow.GetMenuItemByName(key);
                if (menuItem != null)
                    menuItem.SharedProps.Enabled = menuItem.SharedProps.Visible = hasRows;
            }
        }

        /// <summary>
        /// The line under the list: the owner, the signer's role and the key's purpose of each chosen certificate.
        /// </summary>
        private void GetCertInfo()
        {
            StringBuilder sb = new StringBuilder();
            foreach (CertDS.CERTIFRow row in CurRows)
            {
                if (row.RowState != DataRowState.Deleted && row.RowState != DataRowState.Detached)
                    GetCertInfoTitle(sb, row);
            }
            ultraLabel1.Text = sb.ToString().Trim();
        }

        /// <summary>The count of the certificates, under the first column.</summary>
        private void SetSummaries()
        {
            UltraGridBand band = ultraGridCert.DisplayLayout.Bands[0];
            band.Summaries.Clear();
            if (band.Columns.Count == 0)
                return;
            SummarySettings summary = band.Summaries.Add(SummaryType.Count, band.Columns[0], SummaryPosition.UseSummaryPositionColumn);
            summary.DisplayFormat = "Записів = {0}";
        }

        /// <summary>
        /// After the firm's certificates were added, deleted or changed their type: the firm's signing settings are
        /// checked again (ISignSettings.ValidateSettings, as the firm's parameters check them), and what no longer holds
        /// is shown.
        /// </summary>
        private void CheckValidCertSet(bool added, bool deleted, bool typeChanged)
        {
            if (!added && !deleted && !typeChanged)
                return;
            ISignSettings signSettings = MELVILIA.Config.MELVILIAEnvironment.GetObject<ISignSettings>();
            if (signSettings == null || signSettings.IsSettingsEmpty(Globals.CurrentFirm))
                return;
            string result;
            if (!signSettings.ValidateSettings(signSettings.GetAllSettings(Globals.CurrentFirm), Globals.IsCurrFirmJur, out result)
                && !string.IsNullOrEmpty(result))
                MsgBox.Show(result, MessageBoxIcon.Warning);
        }

        private void ultraGridCert_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            SetSummaries();
        }

        private void ultraGridCert_AfterRowActivate(object sender, EventArgs e)
        {
            GetCertInfo();
        }

        /// <summary>The button beside the line opens the register's certificate requests, to get certificates.</summary>
        private void btnCert_Click(object sender, EventArgs e)
        {
            if (certReestrFrm != null)
                certReestrFrm.ActiveTab(ShowOnlyCertType.assignCertReq);
        }

        /// <summary>The button that gets certificates is shown when the register was opened with the requests.</summary>
        private void UCAsignCert_Load(object sender, EventArgs e)
        {
            panelBtn.Visible = _ShowCertReqButton;
            UpdateButtons();
        }
    }
}
