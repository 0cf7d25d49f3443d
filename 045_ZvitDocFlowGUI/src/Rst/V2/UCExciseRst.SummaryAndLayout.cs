/*
 * Adds custom grid totals, layout handlers and toolbar commands to the excise accounting control.
 * The totals calculator returns values that were already computed in a summaries object, keyed by
 * grid column. The commands act on the chosen grid rows: they build and export a temporary
 * protocol, create linked documents for other charcodes, or add a new excise document through a
 * report picker. Each command that creates a document sets _DelayUpdating. The designer method
 * lays out the parameters panel on the left and the grid with its info and properties panels on
 * the right.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Report;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitDocFlowGUI;
using ZvitDocFlowGUI.V2.HelperForms;
using ZvitDocFlowInterface;
using ZvitDocFlowInterface.Rst.V2;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.Properties;
using EvreTix.RTFDoc;
using static EvreTix.RTFDoc.PDRstUtils;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitShared;

namespace ZvitDocFlowGUI.Rst.V2
{
    /// <summary>
    /// Розділ довідки "Облік акцизу".
    /// </summary>
    public partial class UCExciseRst : UserControl, ITabUserControl, ITabUserControl2, ITabUserControl4, ITabUserControl5, ITabPropsDocEditAdapter, IConditionalFullyUpdatingTab, ITabUserControlPopupOnly, ITabUserPopUp
    {
        /// <summary>
        /// Pairs the search parameters with a DataSet so both travel as one object.
        /// </summary>
        private class LoadThParams
        {
            public DFDocSeekRstParams SeekRstParams;

            public DataSet GalsaRixDS;
        }

        /// <summary>
        /// Grid summary calculator that ignores the rows: Begin and Aggregate do nothing, and End
        /// reads only Summaries, so Summaries must be set before the grid asks for its totals.
        /// </summary>
        public class ExciseRstSummaryCalcResult : ICustomSummaryCalculator
        {
            public DFRstSummaries Summaries;

            public void AggregateCustomSummary(SummarySettings summarySettings, UltraGridRow row)
            {
            }

            public void BeginCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
            }

            public object EndCustomSummary(SummarySettings summarySettings, RowsCollection rows)
            {
                // The DOCDATE summary shows the document count, and the two amount columns show
                // their totals; any other column key gets null and shows no value.
                switch (summarySettings.SourceColumn.Key)
                {
                    case "DOCDATE":
                        return Summaries.Count;
                    case "AMOUNT_L":
                        return Summaries.AmountL;
                    case "AMOUNT_KG":
                        return Summaries.AmountKG;
                }
                return null;
            }
        }

        private delegate void InvokeDelegate(bool loadDataOnly);

        /// <summary>
        /// Returns the default popup behaviour whatever control is passed.
        /// </summary>
        public PopupEnabledResult PopUpOn(Infragistics.Win.UltraWinSchedule.UltraMonthViewSingle ctrl)
        {
            return PopupEnabledResult.PopupByDefault;
        }

        private void panel2_SizeChanged(object sender, EventArgs e)
        {
            // Acts only when the properties viewer is shown and the bottom-docked pnlProps has
            // been pushed above the top of panel2. It then gives pnlProps the space below the grid
            // minus an 80 px margin, e.g. 626 - 400 - 80 = 146; a result of zero or less leaves
            // the height as it is.
            if (_PropsTabViewer != null && _PropsTabViewer.PropsVisible &&
                pnlProps.Top < 0)
            {
                int height = panel2.Height - ugDocs.Bottom - 80;
                if (height > 0)
                {
                    pnlProps.Height = height;
                }
            }
        }

        public string DocStateText { get; set; }

        /// <summary>
        /// Static, so one value is shared by every instance of the control.
        /// </summary>
        private static long _IdOrg = 0;

        private static readonly string DEPT_GRP_CAPTION = "Філія";

        private void ubCloseNaklInfo_Click(object sender, EventArgs e)
        {
            upNaklSwitchInfo.Visible = false;
        }

        private void ugDocs_Resize(object sender, EventArgs e)
        {
            // Centres the "nothing found" label over the grid's client area, e.g. (535 - 441) / 2
            // = 47 horizontally; the offset goes negative if the label is wider than the grid.
            int newx = (ugDocs.ClientSize.Width - ulLb_infGrid.Width) / 2;
            int newy = (ugDocs.ClientSize.Height - ulLb_infGrid.Height) / 2;
            ulLb_infGrid.Location = new System.Drawing.Point(newx, newy);
        }

        private void doc_info_Execute(ToolBase tool)
        {
            // No chosen documents means no protocol.
            if (GetDocInfoList().Count == 0)
            {
                return;
            }

            object wait = null;
            long card_code = 0;
            try
            {
                wait = Client.Globals.MainWindow.ShowWait("Зачекате, триває формування протоколу...");
                // The protocol is built for the active row only, even when several rows are
                // chosen.
                DataRow dr = (ugDocs.ActiveRow.ListObject as System.Data.DataRowView).Row;
                var pars = new RTFDocCrtParam()
                {
                    IsUserTmpl = false,
                    IDOrg = Client.Globals.CurrentFirm,
                    OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU,
                    CrtUserId = Client.Globals.UserID,
                    _RtfDocPart = RTFDocPart.rtfRestDocProtocol
                };

                // Finds the document type by SDOCTYPE_E, whose name opens the protocol
                // description.
                _DocTypeNames.TryGetValue(Convert.ToInt16(dr["SDOCTYPE_E"]), out SDocItem protocol);

                // DOCNUM or DOCDATE set to DBNull becomes empty text, so a row with number 12 and
                // no date gives "<type> №12 від ".
                string card_descr = $"{protocol.Name} №{(dr.IsNull("DOCNUM") ? string.Empty : dr["DOCNUM"].ToString())} від {(dr.IsNull("DOCDATE") ? string.Empty : Convert.ToDateTime(dr["DOCDATE"]).ToShortDateString())}";

                // A zero code that comes with a message shows it and returns; the finally block
                // still runs.
                card_code = ObjHelper.GetRtfDoc.CreateDocProtocol(pars, Convert.ToInt64(dr["CODE"]), Convert.ToString(dr["CHARCODE"]), card_descr, out string error_message);

                if (card_code == 0 && !string.IsNullOrEmpty(error_message))
                {
                    MsgBox.Show(error_message);
                    return;
                }

                PDRstUtils.ExportDocProtocol(card_code, card_descr, null);
            }
            catch (Exception ex)
            {
                MsgBox.Show(string.Format("Під час формування протоколу виникла помилка: {0}", ex.Message));
                Logger.LogError(ex.ToString());
            }
            finally
            {
                // The protocol is a temporary document: once creation returned a positive code, it
                // is closed and then deleted, even when the export threw.
                if (card_code > 0)
                {
                    ObjHelper.GetReps.CloseDocument(card_code);
                    ObjHelper.GetReps.DeleteDocument(card_code);
                }

                // Done in finally, so the wait indicator also goes away after the early return and
                // after errors.
                Client.Globals.MainWindow.HideWait(wait);
            }
        }

        private void UCExciseRst_Load(object sender, EventArgs e)
        {
            // Matches the parameters panel to the width of the main window's left part.
            ParamsControl.Width = Client.Globals.MainWindow.GetLeftPartWidth();
        }

        private void addpruserset_Execute(ToolBase tool)
        {
            RTFDocLinks links = new RTFDocLinks();
            PDRstUtils.DocInfoList selectedRows = GetDocInfoList();

            if (selectedRows.Count == 0)
            {
                return;
            }

            string mainCharCode = null;
            string mainOwnerEDRPOU = null;

            // Every chosen row must share the CharCode and OwnerEDRPOU of the first row that has a
            // non-empty CharCode; any mismatch stops the command before the server is called.
            foreach (var row in selectedRows)
            {
                if (string.IsNullOrEmpty(mainCharCode))
                {
                    mainCharCode = row.CharCode;
                    mainOwnerEDRPOU = row.OwnerEDRPOU;
                }
                else
                {
                    if (mainCharCode != row.CharCode || mainOwnerEDRPOU != row.OwnerEDRPOU)
                    {
                        MsgBox.Show("Оберіть документи одного чаркоду", MessageBoxButtons.OK,
                            MessageBoxIcon.Error);
                        return;
                    }
                }
            }

            // 0 - не можна змінювати налаштування доступу до інформації "первинних документах" відділом "Облік продажу"
            // 1 - тільки перегляд налаштувань "первинних документів" відділом "Облік продажу"
            // 2 - можна змінювати налаштування "первинних документів" відділом "Облік продажу"
            PrimaryDocsSettings mode = PrimaryDocsSettings.ChangeSettings;

            // No user right gives ViewSettings; the right without access for the sales accounting
            // subsystem gives NotChangeSettings; both give ChangeSettings.
            if (!IsUserAccessible(SettingsType.ChangeSettingsAccessPrimDocOfSales))
                mode = PrimaryDocsSettings.ViewSettings;
            else if (!SubSystemAccess.IsAccess(SubSystems.SaleAccounting, SettingsType.ChangeSettingsAccessPrimDocOfSales))
                mode = PrimaryDocsSettings.NotChangeSettings;

            DataTable fldLnks = ObjHelper.GetRTFTmpl.GetFldTransferSettinsgChildsEx(mainCharCode, mainOwnerEDRPOU, mode);
            // Keeps only link rows that have CHILDNAME. CopyToDataTable throws on an empty
            // sequence, so an empty result clears the table instead, and the check below then
            // shows "no settings".
            var rows = fldLnks?.AsEnumerable().Where(x => !x.IsNull("CHILDNAME"));
            if (rows != null && rows.Any())
            {
                fldLnks = rows.CopyToDataTable();
            }
            else
            {
                fldLnks?.Rows.Clear();
            }

            if (fldLnks == null || fldLnks.Rows.Count == 0)
            {
                MsgBox.Show("Відсутні налаштування", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // The hidden columns stay in the table, so their values still come back with the
            // chosen records.
            fldLnks.Columns["CODE"].ExtendedProperties.Add("invisible", 1);
            fldLnks.Columns["MAINCHARCODE"].ExtendedProperties.Add("invisible", 1);
            fldLnks.Columns["MAINOWNEDRPOU"].ExtendedProperties.Add("invisible", 1);
            fldLnks.Columns["MAINTGR"].ExtendedProperties.Add("invisible", 1);
            fldLnks.Columns["CHILDOWNEDRPOU"].ExtendedProperties.Add("invisible", 1);
            fldLnks.Columns["CHILDTGR"].ExtendedProperties.Add("invisible", 1);

            fldLnks.Columns["CHILDCHARCODE"].Caption = "Код";
            fldLnks.Columns["CHILDNAME"].Caption = "Назва";
            fldLnks.Columns["CHILDMODDATE"].Caption = "Дата модифікації";
            fldLnks.Columns["CHILDTYPE"].Caption = "Тип";

            fldLnks.ExtendedProperties.Add("dtreadonly", true);
            fldLnks.ExtendedProperties.Add("norecmessage", "Не вибраний жоден чаркод");

            // The user picks the child charcodes. Each returned dictionary is read by
            // CHILDCHARCODE, CHILDOWNEDRPOU and CHILDTGR.
            var lstRes = FormZvitSpr.GetRecords(fldLnks, new List<string> { "CHILDCHARCODE", "CHILDOWNEDRPOU" });

            if (lstRes == null || lstRes.Count <= 0)
            {
                return;
            }

            string chCode = null;
            string childOwnEDRPOU = null;
            bool childTGR = false;

            // One linked document is created per chosen child charcode for each chosen row, e.g. 2
            // children × 3 rows = 6 creations, but only the document for the first row of each
            // child is opened, so 2 open.
            foreach (var dic in lstRes)
            {
                chCode = dic["CHILDCHARCODE"].ToString();
                childOwnEDRPOU = dic["CHILDOWNEDRPOU"].ToString();
                childTGR = Convert.ToInt32(dic["CHILDTGR"]) == 1;

                for (int i = 0; i < selectedRows.Count; i++)
                {
                    var link_card_code = links.CreateRtfDocOnRtfDoc(selectedRows[i].CardCode, _InitUser,
                        childTGR, chCode, childOwnEDRPOU, PDRstUtils.IsAutocalcEnabled(chCode, true));
                    if (link_card_code > 0)
                    {
                        // Looks up the main linked document among the current organisation and its
                        // child organisations and, if one is found, links the new document to it
                        // as its parent.
                        var mainDocs = ObjHelper.GetRTFs.GetMainLinkedDocsCode(new List<long>() { link_card_code }, Client.Globals.MainAndChildOrgCodes, 15000);
                        // Встановлюємо зв'язок документів із шапками (рядками шапки документів)
                        if (mainDocs > 0)
                        {
                            ObjHelper.GetReps.SetIdParentByCardCode(link_card_code, mainDocs);
                        }

                        if (i == 0)
                        {
                            DocManager.OpenDocView(ObjHelper.GetReps.OpenDocument(link_card_code), GetSubSystem());
                        }

                        // Set only after a linked document was actually created.
                        _DelayUpdating = true;
                    }
                }
            }
        }

        private void addnewexcise_Execute(ToolBase tool)
        {
            SubSystems _SubSystem = GetSubSystem();
            DateTime dt = ParamsControl.PerDate;
            // A code of zero or less from the picker ends the command.
            long reportCode = EvreTix.Blnk.FormSelectReportExcise.Run(_SubSystem, dt);

            if (reportCode <= 0)
            {
                return;
            }

            // Reports flagged as consolidated data go through AddExciseDI instead of the grouped
            // excise path.
            if (NaklFunction.IsConsDataInfo(reportCode))
            {
                AddExciseDI(reportCode);
                return;
            }

            long newCardCode = PDRstUtils.AddExciseWithGrpCode(reportCode, dt, _SubSystem);
            PDRstUtils.OpenDocView(newCardCode, true, true, Client.Globals.CurrentFirm, false, true, _SubSystem);
            // The code is stored, and updating is delayed, only for a document that was actually
            // created.
            if (newCardCode > 0)
            {
                _PrevOpenedCardCode = newCardCode;
                _DelayUpdating = true;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // The properties viewer is disposed together with the designer components and then set
            // to null, so a second Dispose does not touch it again.
            if (disposing && (components != null))
            {
                components.Dispose();
                if (_PropsTabViewer != null)
                {
                    ((IDisposable)_PropsTabViewer).Dispose();
                    _PropsTabViewer = null;
                }
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary>
        /// Places ParamsControl docked left at 330 px, with panel2 filling the rest. Inside panel2
        /// the Fill grid is added first, so the top-docked panels and the bottom-docked splitter
        /// and properties panel take their edges first and the grid gets the space left over. The
        /// "nothing found" label and both info panels start hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UCExciseRst));
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.panel2 = new System.Windows.Forms.Panel();
            this.ulLb_infGrid = new Infragistics.Win.Misc.UltraLabel();
            this.ugDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsDocs = new System.Windows.Forms.BindingSource(this.components);
            this.upNaklSwitchInfo = new Infragistics.Win.Misc.UltraPanel();
            this.lblSwitchRoute = new Infragistics.Win.Misc.UltraLabel();
            this.ubCloseNaklInfo = new Infragistics.Win.Misc.UltraButton();
            this.panelFilterConditions = new System.Windows.Forms.Panel();
            this.lblFilterCond = new Infragistics.Win.Misc.UltraLabel();
            this.panelTop = new System.Windows.Forms.Panel();
            this.splProps = new System.Windows.Forms.Splitter();
            this.pnlProps = new System.Windows.Forms.Panel();
            this.ParamsControl = new ZvitDocFlowGUI.V2.HelperForms.UCSetParamValues();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).BeginInit();
            this.upNaklSwitchInfo.ClientArea.SuspendLayout();
            this.upNaklSwitchInfo.SuspendLayout();
            this.panelFilterConditions.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.ulLb_infGrid);
            this.panel2.Controls.Add(this.ugDocs);
            this.panel2.Controls.Add(this.upNaklSwitchInfo);
            this.panel2.Controls.Add(this.panelFilterConditions);
            this.panel2.Controls.Add(this.panelTop);
            this.panel2.Controls.Add(this.splProps);
            this.panel2.Controls.Add(this.pnlProps);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Location = new System.Drawing.Point(330, 0);
            this.panel2.Name = "panel2";
            this.panel2.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.panel2.Size = new System.Drawing.Size(541, 626);
            this.panel2.TabIndex = 1;
            this.panel2.SizeChanged += new System.EventHandler(this.panel2_SizeChanged);
            // 
            // ulLb_infGrid
            // 
            appearance1.TextHAlignAsString = "Center";
            this.ulLb_infGrid.Appearance = appearance1;
            this.ulLb_infGrid.Enabled = false;
            this.ulLb_infGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulLb_infGrid.Location = new System.Drawing.Point(82, 308);
            this.ulLb_infGrid.Name = "ulLb_infGrid";
            this.ulLb_infGrid.Size = new System.Drawing.Size(441, 37);
            this.ulLb_infGrid.TabIndex = 26;
            this.ulLb_infGrid.Text = "За вказаними параметрами пошуку жодного документа не знайдено. Змініть параметри Фільтра та спробуйте знов.";
            this.ulLb_infGrid.Visible = false;
            // 
            // ugDocs
            // 
            this.ugDocs.DataSource = this.bsDocs;
            this.ugDocs.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugDocs.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugDocs.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugDocs.Location = new System.Drawing.Point(6, 98);
            this.ugDocs.Name = "ugDocs";
            this.ugDocs.Size = new System.Drawing.Size(535, 504);
            this.ugDocs.TabIndex = 7;
            this.ugDocs.Text = "ultraGrid1";
            this.ugDocs.AfterRowActivate += new System.EventHandler(this.ugDocs_AfterRowActivate);
            this.ugDocs.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugDocs_DoubleClickCell);
            this.ugDocs.KeyDown += new System.Windows.Forms.KeyEventHandler(this.ugDocs_KeyDown);
            this.ugDocs.Resize += new System.EventHandler(this.ugDocs_Resize);
            // 
            // bsDocs
            // 
            this.bsDocs.AllowNew = false;
            // 
            // upNaklSwitchInfo
            // 
            this.upNaklSwitchInfo.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            // 
            // upNaklSwitchInfo.ClientArea
            // 
            this.upNaklSwitchInfo.ClientArea.Controls.Add(this.lblSwitchRoute);
            this.upNaklSwitchInfo.ClientArea.Controls.Add(this.ubCloseNaklInfo);
            this.upNaklSwitchInfo.Dock = System.Windows.Forms.DockStyle.Top;
            this.upNaklSwitchInfo.Location = new System.Drawing.Point(6, 35);
            this.upNaklSwitchInfo.Name = "upNaklSwitchInfo";
            this.upNaklSwitchInfo.Size = new System.Drawing.Size(535, 63);
            this.upNaklSwitchInfo.TabIndex = 28;
            this.upNaklSwitchInfo.Visible = false;
            // 
            // lblSwitchRoute
            // 
            appearance2.ForeColor = System.Drawing.Color.Red;
            appearance2.TextVAlignAsString = "Middle";
            this.lblSwitchRoute.Appearance = appearance2;
            this.lblSwitchRoute.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblSwitchRoute.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblSwitchRoute.Location = new System.Drawing.Point(22, 0);
            this.lblSwitchRoute.Name = "lblSwitchRoute";
            this.lblSwitchRoute.Padding = new System.Drawing.Size(5, 5);
            this.lblSwitchRoute.Size = new System.Drawing.Size(513, 63);
            this.lblSwitchRoute.TabIndex = 0;
            this.lblSwitchRoute.Text = resources.GetString("lblSwitchRoute.Text");
            // 
            // ubCloseNaklInfo
            // 
            appearance3.ImageHAlign = Infragistics.Win.HAlign.Center;
            appearance3.ImageVAlign = Infragistics.Win.VAlign.Middle;
            this.ubCloseNaklInfo.Appearance = appearance3;
            this.ubCloseNaklInfo.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Popup;
            this.ubCloseNaklInfo.Dock = System.Windows.Forms.DockStyle.Left;
            this.ubCloseNaklInfo.Location = new System.Drawing.Point(0, 0);
            this.ubCloseNaklInfo.Name = "ubCloseNaklInfo";
            this.ubCloseNaklInfo.Size = new System.Drawing.Size(22, 63);
            this.ubCloseNaklInfo.TabIndex = 1;
            this.ubCloseNaklInfo.UseFlatMode = Infragistics.Win.DefaultableBoolean.True;
            this.ubCloseNaklInfo.Click += new System.EventHandler(this.ubCloseNaklInfo_Click);
            // 
            // panelFilterConditions
            // 
            this.panelFilterConditions.Controls.Add(this.lblFilterCond);
            this.panelFilterConditions.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelFilterConditions.Location = new System.Drawing.Point(6, 6);
            this.panelFilterConditions.Name = "panelFilterConditions";
            this.panelFilterConditions.Size = new System.Drawing.Size(535, 29);
            this.panelFilterConditions.TabIndex = 27;
            this.panelFilterConditions.Visible = false;
            // 
            // lblFilterCond
            // 
            appearance4.FontData.SizeInPoints = 10F;
            appearance4.TextVAlignAsString = "Middle";
            this.lblFilterCond.Appearance = appearance4;
            this.lblFilterCond.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblFilterCond.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.lblFilterCond.Location = new System.Drawing.Point(0, 0);
            this.lblFilterCond.Name = "lblFilterCond";
            this.lblFilterCond.Size = new System.Drawing.Size(535, 29);
            this.lblFilterCond.TabIndex = 0;
            this.lblFilterCond.Text = "filter_conditions";
            // 
            // panelTop
            // 
            this.panelTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelTop.Location = new System.Drawing.Point(6, 0);
            this.panelTop.Name = "panelTop";
            this.panelTop.Size = new System.Drawing.Size(535, 6);
            this.panelTop.TabIndex = 1;
            // 
            // splProps
            // 
            this.splProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splProps.Location = new System.Drawing.Point(6, 602);
            this.splProps.Name = "splProps";
            this.splProps.Size = new System.Drawing.Size(535, 3);
            this.splProps.TabIndex = 5;
            this.splProps.TabStop = false;
            // 
            // pnlProps
            // 
            this.pnlProps.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.pnlProps.Location = new System.Drawing.Point(6, 605);
            this.pnlProps.Name = "pnlProps";
            this.pnlProps.Size = new System.Drawing.Size(535, 21);
            this.pnlProps.TabIndex = 6;
            // 
            // ParamsControl
            // 
            this.ParamsControl.AllowedRoute = ZvitInterface.RTFDoc.RTFDocRoute.None;
            this.ParamsControl.BackColor = System.Drawing.Color.Transparent;
            this.ParamsControl.Caption = null;
            this.ParamsControl.ConditionName = null;
            this.ParamsControl.ConditionsProvider = null;
            this.ParamsControl.Dock = System.Windows.Forms.DockStyle.Left;
            this.ParamsControl.FilterHidden = false;
            this.ParamsControl.Location = new System.Drawing.Point(0, 0);
            this.ParamsControl.Name = "ParamsControl";
            this.ParamsControl.Size = new System.Drawing.Size(330, 626);
            this.ParamsControl.SubSystem = ZvitInterface.SubSystems.SaleAccounting;
            this.ParamsControl.TabIndex = 32;
            this.ParamsControl.VisibleButtonParams = true;
            // 
            // UCExciseRst
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.panel2);
            this.Controls.Add(this.ParamsControl);
            this.Name = "UCExciseRst";
            this.Size = new System.Drawing.Size(871, 626);
            this.Load += new System.EventHandler(this.UCExciseRst_Load);
            this.panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDocs)).EndInit();
            this.upNaklSwitchInfo.ClientArea.ResumeLayout(false);
            this.upNaklSwitchInfo.ResumeLayout(false);
            this.panelFilterConditions.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }

}
