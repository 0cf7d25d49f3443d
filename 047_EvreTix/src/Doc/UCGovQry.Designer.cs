using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.AppStyling.Runtime;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;

namespace EvreTix.Doc {
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public partial class UCGovQry : UserControl, ITabUserControl2, ITabUserControl, ICustomToolCaption, ZvitInterface.ISubSysFilter {
        private ZvitClientInterface.IMainWindow _MainWindow;
        private PerComboInfragistics PerCombosI = new PerComboInfragistics();
        private DateTime _PerDate = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
        private ZvitClientInterface.GridController _GridController;
        private bool IsNewDoc;
        private int currCode;
        private long CurrCardCode;
        private ZvitInterface.IGovQry govQry = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IGovQry>();
        private DataTable _SprDataTable;

        private const string Period = "Period";
        private const string PerDate = "PerDate";
        private const string Interval = "Interval";
        private const string IntervalStart = "IntervalStart";
        private const string IntervalEnd = "IntervalEnd";
        private const string OnDate = "OnDate";
        private const string OnDateStart = "OnDateStart";
        private const string OnDateEnd = "OnDateEnd";
        private const string ReceivingDate = "ReceivingDate";
        private const string ReceivingDateStart = "ReceivingDateStart";
        private const string ReceivingDateEnd = "ReceivingDateEnd";
        private const string IsNumber = "IsNumber";
        private const string Number = "Number";
        private const string IsAuthors = "IsAuthors";
        private const string Authors = "Authors";
        private const string IsType = "IsType";
        private const string Type = "Type";
        private const string isInTrashIndex = "isInTrashIndex";

        private ZvitInterface.ConsolidationProperty cp;
        private DataTable addReps;
        private UltraGridColumn curSortedColumn;
        private SortIndicator curSortIndicator;
        private bool _LockReloadPropsTab;
        private bool _LockCurTab;
        private bool _LockRefresh;
        private EvreTix.galsarix.PropsTabParams _PropsTabParams = new EvreTix.galsarix.PropsTabParams();
        private int propsActiveIdx = -1;
        private string _fileName = "";

        private IContainer components;
        private UltraGrid grData;
        private BindingSource gOVQRYDataTableBindingSource;
        private Panel pnlProps;
        private Panel panel2;
        private Splitter splProps;
        private UltraToolbarsDockArea _pnlProps_Toolbars_Dock_Area_Left;
        private UltraToolbarsManager ultraToolbarsManager1;
        private UltraToolbarsDockArea _pnlProps_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _pnlProps_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _pnlProps_Toolbars_Dock_Area_Top;
        private UltraTabControl tcProps;
        private UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private RichTextBox rtPropsText;
        private UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _ultraTabSharedControlsPage1_Toolbars_Dock_Area_Top;
        private UltraTabPageControl ultraTabPageControl1;
        private EvreTix.Doc.DocProps.UCPropsActions ucPropsActions;
        private UltraTabPageControl ultraTabPageControl2;
        private UltraListView lvPropsList;
        private UltraTabPageControl ultraTabPageControl3;
        private UltraTabPageControl ultraTabPageControl4;
        private RichTextBox rtNotesText;
        private UltraToolbarsDockArea ultraToolbarsDockArea1;
        private UltraToolbarsManager tbMgrProps;
        private UltraToolbarsDockArea ultraToolbarsDockArea2;
        private UltraToolbarsDockArea ultraToolbarsDockArea3;
        private UltraToolbarsDockArea ultraToolbarsDockArea4;
        private ZvitClientInterface.ZvitColorPanel zvitClrPnlLeft;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;
        private Panel panel1;
        private AppStylistRuntime appStylistRuntime1;
        private Panel panel4;
        private Panel panel5;
        private Panel pDocDate2;
        private Panel pReceivingDate;
        private UltraLabel ultraLabel3;
        private UltraDateTimeEditor receivingDateEnd_ultraDateTimeEditor;
        private UltraDateTimeEditor receivingDateStart_ultraDateTimeEditor;
        private UltraCheckEditor receivingDate_ultraCheckEditor;
        private Panel pOnDate;
        private UltraLabel ultraLabel2;
        private UltraDateTimeEditor onDateEnd_ultraDateTimeEditor;
        private UltraDateTimeEditor onDateStart_ultraDateTimeEditor;
        private UltraCheckEditor onDate_ultraCheckEditor;
        private Panel pDocDate1;
        private Panel pInterval;
        private UltraLabel ultraLabel1;
        private UltraDateTimeEditor intervalEnd_udte;
        private UltraDateTimeEditor intervalStart_udte;
        private RadioButton rbInterval;
        private Panel pPeriod;
        private UltraComboEditor periodYear_ultraComboEditor;
        private UltraComboEditor periodMonth_ultraComboEditor;
        private RadioButton rbPeriod;
        private UltraLabel documentDate_ultraLabel;
        private Panel pNumber;
        private UltraTextEditor number_ute;
        private UltraLabel number_ultraLabel;
        private Panel pAuthor;
        private Panel panel6;
        private UltraComboEditor stateAgency_ultraComboEditor;
        private UltraLabel stateAgency_ultraLabel;
        private UltraGroupBox state_ultraGroupBox;
        private UltraOptionSet state_ultraOptionSet;
        private Panel panel3;
        private UltraComboEditor type_ultraComboEditor;
        private UltraLabel type_ultraLabel;
        private UltraCombo authors_uc;
        private UltraLabel author_ultraLabel;
        private DevExpress.XtraEditors.SimpleButton ubAccept;

        public UCGovQry(ZvitClientInterface.IMainWindow w) {
            _MainWindow = w;
            InitializeComponent();
            if (ZvitClientInterface.Client.Globals.InteropMode != ZvitInterface.PrgInteropMode.Integrated) {
                Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { ubAccept });
            }
            Color subSysColor = ZvitClientInterface.Client.Globals.MainWindow.GetSubSysColor(ZvitInterface.SubSystems.GovQry);
            panel5.Width = ZvitClientInterface.Client.Globals.MainWindow.GetLeftPartWidth();
            zvitClrPnlLeft.BackColor = subSysColor;
            zvitColorLabel1.Appearance.BackColor = subSysColor;
            zvitColorLabel1.Appearance.TextHAlign = Infragistics.Win.HAlign.Center;
            zvitColorLabel1.Appearance.FontData.Bold = Infragistics.Win.DefaultableBoolean.True;
            tbMgrProps.DrawFilter = new ZvitClientInterface.ColorToolbarDrawFilter(subSysColor);
            ZvitClientInterface.MenuUtils.ChangeImagesForToolBarOld(tbMgrProps, false);
            _GridController = new ZvitClientInterface.GridController(grData);
            _LockRefresh = true;
            rbPeriod.Checked = true;
            state_ultraOptionSet.CheckedIndex = 0;
            PerCombosI.InitMonYearCombos(_PerDate, periodMonth_ultraComboEditor, periodYear_ultraComboEditor, false);
            periodMonth_ultraComboEditor.Appearance.TextHAlign = Infragistics.Win.HAlign.Left;
            intervalStart_udte.Value = onDateStart_ultraDateTimeEditor.Value = receivingDateStart_ultraDateTimeEditor.Value = PerCombosI.PerDate;
            intervalEnd_udte.Value = onDateEnd_ultraDateTimeEditor.Value = receivingDateEnd_ultraDateTimeEditor.Value =
                new DateTime(PerCombosI.PerDate.Year, PerCombosI.PerDate.Month, DateTime.DaysInMonth(PerCombosI.PerDate.Year, PerCombosI.PerDate.Month));
            onDate_ultraCheckEditor_CheckedChanged(null, null);
            receivingDate_ultraCheckEditor_CheckedChanged(null, null);
            stateAgency_ultraComboEditor.BeginUpdate();
            try {
                foreach (KeyValuePair<ZvitInterface.ZFormPart, string> part in govQry.GetQryParts()) {
                    stateAgency_ultraComboEditor.Items.Add(part.Key.ToString(), part.Value);
                }
            } finally {
                stateAgency_ultraComboEditor.EndUpdate();
            }
            if (stateAgency_ultraComboEditor.Items.Count > 0) {
                stateAgency_ultraComboEditor.SelectedIndex = 0;
            }
            _GridController.ActualizeFilterState();
            IsNewDoc = false;
            tcProps.DrawFilter = new ZvitClientInterface.TabDrawFilter();
            tcProps.SelectedTab = null;
            tcProps.ActiveTab = null;
            if (ZvitClientInterface.Client.Globals.InteropMode == ZvitInterface.PrgInteropMode.Integrated) {
                pnlProps.Visible = false;
            }
            foreach (UltraTab tab in tcProps.Tabs) {
                EvreTix.galsarix.GalsaRixPropData propData = null;
                if (tab.Key == "actions") {
                    propData = new EvreTix.galsarix.GalsaRixPropDataActions();
                } else if (tab.Key == "props") {
                    propData = new EvreTix.galsarix.GalsaRixPropDataProps();
                } else if (tab.Key == "errors") {
                    propData = new EvreTix.galsarix.GalsaRixPropDataErrors();
                }
                tab.Tag = propData;
            }
            tcProps.SharedControls.AddRange(new Control[] { ucPropsActions, lvPropsList });
            ucPropsActions.Dock = DockStyle.Fill;
            lvPropsList.Dock = DockStyle.Fill;
            ucPropsActions.BringToFront();
            lvPropsList.BringToFront();
            tcProps.MaxVisibleTabRows = 4;
            CheckAndDisablePropsTab();
            setButtonLocation();
            stateAgency_ultraLabel.Visible = false;
            stateAgency_ultraComboEditor.Visible = false;
            periodMonth_ultraComboEditor.ValueChanged += new EventHandler(periodMonth_ultraComboEditor_ValueChanged);
            periodYear_ultraComboEditor.ValueChanged += new EventHandler(periodYear_ultraComboEditor_ValueChanged);
            intervalStart_udte.ValueChanged += new EventHandler(intervalStart_udte_ValueChanged);
            intervalEnd_udte.ValueChanged += new EventHandler(intervalEnd_udte_ValueChanged);
            ZvitClientInterface.MenuUtils.ChangeImagesForToolBar(tbMgrProps, _customRes, false);
        }

        private void setButtonLocation() {
            Point location = new Point(ubAccept.Parent.Width / 2 - ubAccept.Width / 2, ubAccept.Parent.Height / 2 - ubAccept.Height / 2);
            ubAccept.Location = location;
        }

        private void WriteFJ1400101FromGovQry() {
            ZvitData.GovQryDS.GOVQRYDataTable qrys = govQry.GetQrysNotInCARD(ZvitClientInterface.Client.Globals.CurrentFirm);
            if (qrys == null) {
                return;
            }
            if (qrys.Rows.Count == 0) {
                return;
            }
            foreach (ZvitData.GovQryDS.GOVQRYRow qryRow in qrys) {
                DataRow row = qryRow;
                string fileName = Convert.ToString(row["FILENAME"]);
                ZvitInterface.MessageParsingData.OpInfo opInfo = null;
                long cardCode = 0L;
                byte[] xmlBuff = ZvitShared.MessageParsing.DocOpParser.ParseOpBlock(row["DATA"] as byte[], false, out opInfo, false, false);
                if (xmlBuff.Length != 0) {
                    cardCode = ProcessNaklAccessory(xmlBuff, fileName);
                }
                long code = Convert.ToInt64(row["CODE"]);
                govQry.UpdatecardcodeInGovQry(code, cardCode);
            }
        }

        private long ProcessNaklAccessory(byte[] xmlBuff, string filename) {
            long cardCode = 0L;
            try {
                cardCode = ZvitInterface.ObjHelper.GetReps.ImportXMLDoc(filename, xmlBuff, ZvitClientInterface.Client.Globals.CurrentFirm, false, false,
                    (ZvitInterface.ZDocNaklImpInfo)null, ZvitClientInterface.Client.Globals.UserID, ZvitInterface.DocMoveType.None, null, false, false, 0L, false).pImpFilesCardCode;
                ZvitInterface.ObjHelper.GetReps.SaveDocSTT(cardCode, 14);
                ZvitInterface.ObjHelper.GetNakl.UpdateTab1ZAGSTTAndDTVN(cardCode);
            } catch (Exception ex) {
                throw new Exception(ex.Message);
            }
            return cardCode;
        }

        private void UpdateGrid() {
            DataSet DS;
            if (_LockRefresh) {
                return;
            }
            ZvitInterface.GovQryRstParams filter = fillFilter();
            int activeCode = 0;
            if (grData.ActiveRow != null && grData.ActiveRow.Cells["CODE"].Value != DBNull.Value) {
                activeCode = Convert.ToInt32(grData.ActiveRow.Cells["CODE"].Value);
            }
            if (activeCode != currCode && !IsNewDoc) {
                currCode = activeCode;
            }
            if (!filter.Period && !filter.Interval) {
                filter.PerDate = PerCombosI.PerDate;
                filter.Period = true;
            }
            filter.idOrg = (int)ZvitClientInterface.Client.Globals.CurrentFirm;
            filter.partId = CurPart;
            filter.idUsr = (int)ZvitClientInterface.Client.Globals.UserID;
            filter.CurFltr = CurFltr == DocSttFilterVal.InTrash ? ZvitInterface.RstFilter.InTrash : ZvitInterface.RstFilter.All;
            ZvitClientInterface.Utils.RunInControlThread(new ThreadStart(() => {
                try {
                    DS = govQry.GetQrysDS(filter);
                    grData.DataSource = DS;
                    _LockCurTab = true;
                    grData.DataBind();
                    _LockCurTab = false;
                } catch (Exception ex) {
                    MELVILIA.Config.Logger.LogException("UpdateGrid err", ex);
                }
            }), grData);
            if (filter.IsNumber) {
                for (int i = grData.Rows.Count - 1; i >= 0; i--) {
                    if (!string.IsNullOrEmpty(grData.Rows[i].Cells["QRYNUM"].Value.ToString())) {
                        if (grData.Rows[i].Cells["QRYNUM"].Value.ToString().IndexOf(filter.Number) < 0) {
                            grData.Rows[i].Delete(false);
                        }
                    } else {
                        grData.Rows[i].Delete(false);
                    }
                }
            }
            RefreshGridColumnsView();
            if (grData.Rows.Count < 5000) {
                grData.Rows.ExpandAll(true);
            }
            if (IsNewDoc && CurrCardCode > 0L) {
                foreach (UltraGridRow row in grData.Rows) {
                    if (row.Cells["CARDCODE"].Value != DBNull.Value && Convert.ToInt64(row.Cells["CARDCODE"].Value) == CurrCardCode) {
                        currCode = Convert.ToInt32(row.Cells["CODE"].Value);
                        break;
                    }
                }
                CurrCardCode = 0L;
            }
            if (grData.Rows.Count > 0) {
                grData.BeginUpdate();
                grData.Selected.Rows.Clear();
                UltraGridRow activeRow = grData.Rows[0];
                if (currCode > 0) {
                    foreach (UltraGridRow row in grData.Rows) {
                        if (row.Cells["CODE"].Value != DBNull.Value && Convert.ToInt32(row.Cells["CODE"].Value) == currCode) {
                            activeRow = row;
                            break;
                        }
                        if (row.ChildBands != null && row.ChildBands.Count > 0) {
                            foreach (UltraGridRow childRow in row.ChildBands[0].Rows) {
                                if (childRow.ListObject != null) {
                                    DataRow dataRow = ((DataRowView)childRow.ListObject).Row;
                                    if (dataRow["CODE"] != null && dataRow["CODE"] != DBNull.Value && Convert.ToInt32(dataRow["CODE"]) == currCode) {
                                        activeRow = childRow;
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
                grData.ActiveRow = activeRow;
                grData.Selected.Rows.Add(activeRow);
                grData.EndUpdate();
            }
            IsNewDoc = false;
            ActualizeButtons();
            UpdateMenu();
            LoadPropsTabs();
        }

        private void LoadConfig() {
            Dictionary<string, string> config = ZvitClientInterface.UserConfig.GetConfig(this.GetType().Name + ZvitClientInterface.Client.Globals.CurrentFirm.ToString() + "@" + ZvitClientInterface.Client.Globals.UserID.ToString());
            string value = string.Empty;
            if (ZvitClientInterface.UserConfig.GetParam(config, Period, out value) && Convert.ToBoolean(value)) {
                rbPeriod.Checked = true;
            }
            if (ZvitClientInterface.UserConfig.GetParam(config, PerDate, out value)) {
                DateTime perDate = Convert.ToDateTime(value);
                periodMonth_ultraComboEditor.SelectedIndex = perDate.Month - 1;
                periodYear_ultraComboEditor.SelectedIndex = periodYear_ultraComboEditor.FindString(perDate.Year.ToString());
                if (periodYear_ultraComboEditor.SelectedIndex < 0) {
                    periodYear_ultraComboEditor.SelectedIndex = 0;
                }
            }
            if (ZvitClientInterface.UserConfig.GetParam(config, Interval, out value) && Convert.ToBoolean(value)) {
                rbInterval.Checked = true;
            }
            if (ZvitClientInterface.UserConfig.GetParam(config, isInTrashIndex, out value)) {
                int index = Convert.ToInt32(value);
                if (index >= 0 && index < state_ultraOptionSet.Items.Count) {
                    state_ultraOptionSet.CheckedIndex = index;
                }
            }
            if (ZvitClientInterface.UserConfig.GetParam(config, IntervalStart, out value)) {
                DateTime date = Convert.ToDateTime(value);
                if (date >= intervalStart_udte.MinDate && date <= intervalStart_udte.MaxDate) {
                    intervalStart_udte.DateTime = date;
                }
            }
            if (ZvitClientInterface.UserConfig.GetParam(config, IntervalEnd, out value)) {
                DateTime date = Convert.ToDateTime(value);
                if (date >= intervalEnd_udte.MinDate && date <= intervalEnd_udte.MaxDate) {
                    intervalEnd_udte.DateTime = date;
                }
            }
            if (ZvitClientInterface.UserConfig.GetParam(config, OnDate, out value)) {
                onDate_ultraCheckEditor.Checked = Convert.ToBoolean(value);
            }
            if (ZvitClientInterface.UserConfig.GetParam(config, OnDateStart, out value)) {
                DateTime date = Convert.ToDateTime(value);
                if (date >= onDateStart_ultraDateTimeEditor.MinDate && date <= onDateStart_ultraDateTimeEditor.MaxDate) {
                    onDateStart_ultraDateTimeEditor.DateTime = date;
                }
            }
            if (ZvitClientInterface.UserConfig.GetParam(config, OnDateEnd, out value)) {
                DateTime date = Convert.ToDateTime(value);
                if (date >= onDateEnd_ultraDateTimeEditor.MinDate && date <= onDateEnd_ultraDateTimeEditor.MaxDate) {
                    onDateEnd_ultraDateTimeEditor.DateTime = date;
                }
            }
            if (ZvitClientInterface.UserConfig.GetParam(config, ReceivingDate, out value)) {
                receivingDate_ultraCheckEditor.Checked = Convert.ToBoolean(value);
            }
            if (ZvitClientInterface.UserConfig.GetParam(config, ReceivingDateStart, out value)) {
                DateTime date = Convert.ToDateTime(value);
                if (date >= receivingDateStart_ultraDateTimeEditor.MinDate && date <= receivingDateStart_ultraDateTimeEditor.MaxDate) {
                    receivingDateStart_ultraDateTimeEditor.DateTime = date;
                }
            }
            if (ZvitClientInterface.UserConfig.GetParam(config, ReceivingDateEnd, out value)) {
                DateTime date = Convert.ToDateTime(value);
                if (date >= receivingDateEnd_ultraDateTimeEditor.MinDate && date <= receivingDateEnd_ultraDateTimeEditor.MaxDate) {
                    receivingDateEnd_ultraDateTimeEditor.DateTime = date;
                }
            }
            if (ZvitClientInterface.UserConfig.GetParam(config, Number, out value)) {
                number_ute.Text = value;
            }
            if (ZvitClientInterface.UserConfig.GetParam(config, IsAuthors, out value)) {
                if (!Convert.ToBoolean(value)) {
                    foreach (UltraGridRow row in authors_uc.Rows) {
                        if (row.Cells[1].Value.ToString() == "Всі") {
                            authors_uc.Rows[0].Cells[0].Value = true;
                            break;
                        }
                    }
                } else if (ZvitClientInterface.UserConfig.GetParam(config, Authors, out value)) {
                    string[] authors = value.Split(new char[] { ',' });
                    if (authors.Length != 0) {
                        for (int i = 0; i < authors_uc.Rows.Count; i++) {
                            for (int j = 0; j < authors.Length; j++) {
                                if (authors_uc.Rows[i].Cells[1].Value.ToString() == authors[j]) {
                                    authors_uc.Rows[i].Cells[0].Value = true;
                                    break;
                                }
                            }
                        }
                    }
                }
            }
            if (ZvitClientInterface.UserConfig.GetParam(config, Type, out value)) {
                type_ultraComboEditor.SelectedIndex = Convert.ToInt32(value);
            }
        }
    }
}
