/*
 * A dialog for picking partners group by group. The left grid lists partner groups from a
 * PartnerDS loaded for the current firm, and activating a group reloads the right grid with that
 * group's partners. Checked partners build up in PartnerNums across group switches: before each
 * switch UpdatePartnerList folds the current checkboxes into the dictionary, and after the reload
 * RefreshComboStates re-checks rows whose NUM is already stored. The active group's SELCOUNT cell
 * follows checkbox edits and the all/none buttons. OK flushes the last group before returning
 * DialogResult.OK.
 */
using System;
using System.Collections.Generic;
using System.Data;

using System.Drawing;
using System.Windows.Forms;
using MELVILIA.Config;
using ZvitInterface;
using ZvitClientInterface;
using ZvitData;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using DevExpress.XtraEditors;
using Infragistics.Win;

namespace EvreTix.CorrespondenceJournal
{
    public class FormChoosePartners : FormZBase
    {
        private GridController _GridController;
        private System.ComponentModel.IContainer components;
        private UltraGrid ultraGridGrp;
        private UltraGrid ultraGridPartnerInGrp;
        private BindingSource bsPtnGrp;
        private BindingSource bsPtn;
        private PartnerDS partnerDS1;
        private SimpleButton ubOK;
        private SimpleButton ubCancel;
        private SimpleButton ubAllGrp;
        private SimpleButton ubNothingGrg;
        private Infragistics.Win.Misc.UltraPanel FormChPartnersAutoproc_Fill_Panel;
        private UltraToolbarsManager uToolbarsManager;
        private UltraToolbarsDockArea _UCPartnerRst_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _UCPartnerRst_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _UCPartnerRst_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _UCPartnerRst_Toolbars_Dock_Area_Top;
        private Splitter splitter1;
        public Dictionary<string, string> PartnerNums { get { return _PartnerNums; } set { _PartnerNums = value; } }
        /// <summary>
        /// Key is "[IPN]" plus the tax number, or NUM when there is no tax number; value is NUM.
        /// Entries set through PartnerNums before the form is shown are re-checked by
        /// RefreshComboStates when their group is opened.
        /// </summary>
        private Dictionary<string, string> _PartnerNums = new Dictionary<string, string>();

        public FormChoosePartners()
        {
            InitializeComponent();
            // Custom button styling is applied only outside User interop mode.
            if (Client.Globals.InteropMode != PrgInteropMode.User)
            {                
                Common.UI.CustomControls.SetButtonsStyle(ubCancel, ubAllGrp, ubNothingGrg);
            }

            IPartner partner = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPartner)) as IPartner;
            if (partner != null)
            {
                // The whole firm's partner data is merged in, so the groups table behind bsPtnGrp
                // is filled here; the partner table is later replaced per group by RefreshGrid.
                PartnerDS pds = partner.GetPartnerDS(Client.Globals.CurrentFirm);
                partnerDS1.Clear();
                partnerDS1.Merge(pds);
            }

            ultraGridGrp.AfterRowActivate += ultraGridGrp_AfterRowActivate;
            ultraGridPartnerInGrp.CellChange += new CellEventHandler(ultraGridPartnGrp_CellChange);
            ultraGridGrp.CellChange += new CellEventHandler(ultraGridGrp_CellChange);
            // LoadView restores the partner grid's saved layout; the matching SaveView runs in the
            // FormClosing handler.
            _GridController = new GridController(ultraGridPartnerInGrp);
            _GridController.LoadView();

            FormClosing += new FormClosingEventHandler(FormChPartnersAutoproc_FormClosing);

            uToolbarsManager.Visible = true;
            CenterToScreen();
            // Tool images are swapped using the key-to-image map in _customRes.
            MenuUtils.ChangeImagesForToolBar(uToolbarsManager, _customRes, false);
        }        

        void FormChPartnersAutoproc_FormClosing(object sender, FormClosingEventArgs e)
        {
            _GridController.SaveView();
        }

        void ultraGridGrp_CellChange(object sender, CellEventArgs e)
        {
            //Жирным, если выбрано хоть что-то
            if (e.Cell.Column.Key == "SELCOUNT")
            {
                // Bold when the count is positive, e.g. 1 or more selected; 0 or less reverts to
                // regular.
                e.Cell.Appearance.FontData.Bold =  (Convert.ToInt32(e.Cell.Value) > 0) ? DefaultableBoolean.True : DefaultableBoolean.False;
            }
        }

        void ultraGridPartnGrp_CellChange(object sender, CellEventArgs e)
        {
            //Красим строку в жирный, если произошли выбор/невыбор
            if (e.Cell.Column.Key == "PARTNCHECKED")
                if (ultraGridGrp.ActiveRow != null)
                {
                    UltraGridCell sel_cell = ultraGridGrp.ActiveRow.Cells["SELCOUNT"];
                    // Text holds the new checkbox state, so ticking a box when the group shows 2
                    // makes it 3 and unticking makes it 1. Nothing changes if no group row is
                    // active.
                    sel_cell.Value = Convert.ToInt32(sel_cell.Value) + ((e.Cell.Text == "True") ? 1 : -1);
                };
        }

        private void UpdatePartnerList()
        {
            //нужно чтобы при обновлении оно переходило на показывало строки по активной запись
            ultraGridGrp.PerformAction(UltraGridAction.DeactivateCell);

            foreach (UltraGridRow row in ultraGridPartnerInGrp.Rows)
            {
                // Selections are stored as value = NUM, key = "[IPN]" + INDTAXNUM, or NUM for a
                // partner without a tax number. RefreshComboStates restores checkboxes by NUM (the
                // value), while this loop adds and removes by the key, so both columns must stay
                // stable for a partner.
                string code = row.Cells["NUM"].Value.ToString();
                // Example: INDTAXNUM "123" gives key "[IPN]123"; an empty INDTAXNUM falls back to
                // the NUM string as the key.
                string codeIPN = row.Cells["INDTAXNUM"].Value.ToString() != "" ? "[IPN]" + row.Cells["INDTAXNUM"].Value.ToString() : code;

                var d = new Dictionary<string, string>();
                if (row.Cells["PARTNCHECKED"].Text == "True")
                {   // По коду проверяем, отмечали ли данного партнера ранее
                    // An existing key is left alone, so when two partners share a tax number only
                    // the first NUM is kept under that key.
                    if (!_PartnerNums.ContainsKey(codeIPN))
                        d.Add(codeIPN, code);
                }
                else if (_PartnerNums.ContainsKey(codeIPN) && _PartnerNums[codeIPN] == code)
                {
                    _PartnerNums.Remove(codeIPN);
                }

                // d holds at most one entry per row and is applied once the add/remove decision
                // for that row is made.
                foreach (var v in d)
                    _PartnerNums.Add(v.Key, v.Value);
            }
        }

        private void ultraGridGrp_AfterRowActivate(object sender, EventArgs e)
        {
            // Must run before RefreshGrid: RefreshGrid clears HBPARTNER, and the previous group's
            // checkbox states would be lost without this step.
            UpdatePartnerList();

            RefreshGrid();
        }

        private bool RefreshGrid()
        {
            IPartner partn = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPartner)) as IPartner;
            if ((partn != null) && (bsPtnGrp.Current != null))
            {
                // CODE of the group row currently selected in bsPtnGrp is the group id passed to
                // the provider.
                long grp = Convert.ToInt64(((DataRowView)bsPtnGrp.Current)["CODE"]);                
                PartnerDS pds = partn.GetPartnerDSByGrp(grp, null);
                // Replacing the rows resets the PARTNCHECKED column, so the saved selection has to
                // be reapplied right after the merge. Returns false without touching the grid when
                // there is no provider or no current group.
                partnerDS1.HBPARTNER.Clear();
                partnerDS1.HBPARTNER.Merge(pds.HBPARTNER);
                RefreshComboStates();
                return true;
            }
            return false;
        }

        private void filter_on_execute(ToolBase tool)
        {
            _GridController.FilterOn();
        }

        private void filter_off_execute(ToolBase tool)
        {
            _GridController.FilterOff();
        }

        private void find_Execute(ToolBase tool)
        {
            _GridController.Search();
        }

        private void find_next_Execute(ToolBase tool)
        {
            _GridController.SearchNext();
        }

        private void ubAllGrp_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in ultraGridPartnerInGrp.Rows)
            {
                // Each row is checked through its cell Value.
                row.Cells["PARTNCHECKED"].Value = true;
            }
            if (ultraGridGrp.ActiveRow != null)
                ultraGridGrp.ActiveRow.Cells["SELCOUNT"].Value = ultraGridPartnerInGrp.Rows.Count;
        }

        //снимаем выделение для ВСЕХ контрагентов из текущей группы
        private void ubNothingGrg_Click(object sender, EventArgs e)
        {
            foreach (UltraGridRow row in ultraGridPartnerInGrp.Rows)
            {
                row.Cells["PARTNCHECKED"].Value = false;
            }
            if (ultraGridGrp.ActiveRow != null)
                ultraGridGrp.ActiveRow.Cells["SELCOUNT"].Value = 0;
        }

        private void RefreshComboStates()
        {
            foreach (UltraGridRow row in ultraGridPartnerInGrp.Rows)
            {
                // Checks only ever switch on here. ContainsValue scans the whole dictionary, once
                // for each row.
                if (_PartnerNums.ContainsValue(row.Cells["NUM"].Value.ToString()))
                    row.Cells["PARTNCHECKED"].Value = true;
            }
        }

        private void ubOK_Click(object sender, EventArgs e)
        {
            //сохраняем состояние для последней группы
            UpdatePartnerList();

            // Setting DialogResult closes the modal form; the caller then reads PartnerNums.
            DialogResult = DialogResult.OK;
        }

        #region Работа с тулбаром

        private void uToolbarsManager_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Keys match tool keys created in InitializeComponent; any other tool click does
            // nothing. The handlers ignore their ToolBase argument, so null is passed.
            switch (e.Tool.Key)
            {
                case "btnFilterON":
                    filter_on_execute(null);
                    break;
                case "btnFilterOFF":
                    filter_off_execute(null);
                    break;
                case "btnFind":
                    find_Execute(null);
                    break;
                case "btnFindNext":
                    find_next_Execute(null);
                    break;
            }            
        }

        #endregion

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the group grid (left, bound to HBPARTNERGRP with an extra SELCOUNT column), the
        /// partner grid (fill, bound to HBPARTNER with an extra boolean PARTNCHECKED column shown
        /// first), the buttons and the toolbar manager.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("HBPARTNERGRP", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SELCOUNT", 0);
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("HBPARTNER", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("BANK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ACCNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MFO");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INDTAXNUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODENDS");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ADR");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SHORTNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IDPARTNERGRP");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NREZ");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DRAGMET");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn19 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CALCCONTROL");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn20 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DEPT");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn21 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LASTLICDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn22 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CERTSTATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn23 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DFDENIED");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn24 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LASTCH");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn25 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MAXCERTDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn26 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("LASTCERTCHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn27 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PARTNCHECKED", 0);
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFind");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterON");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOFF");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Створити");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Редагувати групу");
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Видалити групу");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Створити запис");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Редагувати запис");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Видалити запис");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Правка");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFind");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFindNext");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("Файл");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFind");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterON");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOFF");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool3 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("view_main");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterON");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOFF");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFindNext");
            this.ultraGridGrp = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsPtnGrp = new System.Windows.Forms.BindingSource(this.components);
            this.partnerDS1 = new ZvitData.PartnerDS();
            this.ultraGridPartnerInGrp = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.bsPtn = new System.Windows.Forms.BindingSource(this.components);
            this.ubOK = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ubAllGrp = new DevExpress.XtraEditors.SimpleButton();
            this.ubNothingGrg = new DevExpress.XtraEditors.SimpleButton();
            this.FormChPartnersAutoproc_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.uToolbarsManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UCPartnerRst_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCPartnerRst_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCPartnerRst_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPtnGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.partnerDS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridPartnerInGrp)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPtn)).BeginInit();
            this.FormChPartnersAutoproc_Fill_Panel.ClientArea.SuspendLayout();
            this.FormChPartnersAutoproc_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uToolbarsManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGridGrp
            // 
            this.ultraGridGrp.DataSource = this.bsPtnGrp;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridGrp.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Hidden = true;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn4.Header.Caption = "Назва";
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 116;
            ultraGridColumn5.Header.Caption = "Кількість вибраних";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5});
            this.ultraGridGrp.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridGrp.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridGrp.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridGrp.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridGrp.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGridGrp.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridGrp.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGridGrp.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridGrp.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGridGrp.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGridGrp.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGridGrp.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridGrp.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGridGrp.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGridGrp.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGridGrp.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGridGrp.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridGrp.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ultraGridGrp.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraGridGrp.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridGrp.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ultraGridGrp.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraGridGrp.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGridGrp.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraGridGrp.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridGrp.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridGrp.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGridGrp.Dock = System.Windows.Forms.DockStyle.Left;
            this.ultraGridGrp.Location = new System.Drawing.Point(0, 0);
            this.ultraGridGrp.Name = "ultraGridGrp";
            this.ultraGridGrp.Size = new System.Drawing.Size(271, 550);
            this.ultraGridGrp.TabIndex = 0;
            this.ultraGridGrp.Text = "ultraGrid1";
            // 
            // bsPtnGrp
            // 
            this.bsPtnGrp.DataMember = "HBPARTNERGRP";
            this.bsPtnGrp.DataSource = this.partnerDS1;
            // 
            // partnerDS1
            // 
            this.partnerDS1.DataSetName = "PartnerDS";
            this.partnerDS1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // ultraGridPartnerInGrp
            // 
            this.ultraGridPartnerInGrp.DataSource = this.bsPtn;
            appearance13.BackColor = System.Drawing.SystemColors.Window;
            appearance13.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridPartnerInGrp.DisplayLayout.Appearance = appearance13;
            ultraGridColumn6.Header.VisiblePosition = 0;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn7.Header.VisiblePosition = 2;
            ultraGridColumn8.Header.VisiblePosition = 3;
            ultraGridColumn9.Header.VisiblePosition = 4;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.VisiblePosition = 5;
            ultraGridColumn10.Hidden = true;
            ultraGridColumn11.Header.VisiblePosition = 6;
            ultraGridColumn11.Hidden = true;
            ultraGridColumn12.Header.VisiblePosition = 7;
            ultraGridColumn13.Header.VisiblePosition = 8;
            ultraGridColumn14.Header.VisiblePosition = 9;
            ultraGridColumn14.Hidden = true;
            ultraGridColumn15.Header.VisiblePosition = 10;
            ultraGridColumn15.Hidden = true;
            ultraGridColumn16.Header.VisiblePosition = 11;
            ultraGridColumn16.Hidden = true;
            ultraGridColumn17.Header.VisiblePosition = 12;
            ultraGridColumn17.Hidden = true;
            ultraGridColumn18.Header.VisiblePosition = 13;
            ultraGridColumn18.Hidden = true;
            ultraGridColumn19.Header.VisiblePosition = 14;
            ultraGridColumn19.Hidden = true;
            ultraGridColumn20.Header.VisiblePosition = 15;
            ultraGridColumn21.Header.VisiblePosition = 16;
            ultraGridColumn21.Hidden = true;
            ultraGridColumn22.Header.VisiblePosition = 17;
            ultraGridColumn22.Hidden = true;
            ultraGridColumn23.Header.VisiblePosition = 18;
            ultraGridColumn23.Hidden = true;
            ultraGridColumn24.Header.VisiblePosition = 19;
            ultraGridColumn24.Hidden = true;
            ultraGridColumn25.Header.VisiblePosition = 20;
            ultraGridColumn25.Hidden = true;
            ultraGridColumn26.Header.VisiblePosition = 21;
            ultraGridColumn26.Hidden = true;
            ultraGridColumn27.DataType = typeof(bool);
            ultraGridColumn27.Header.Caption = "Вибрати";
            ultraGridColumn27.Header.VisiblePosition = 1;
            ultraGridBand2.Columns.AddRange(new object[] {
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11,
            ultraGridColumn12,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17,
            ultraGridColumn18,
            ultraGridColumn19,
            ultraGridColumn20,
            ultraGridColumn21,
            ultraGridColumn22,
            ultraGridColumn23,
            ultraGridColumn24,
            ultraGridColumn25,
            ultraGridColumn26,
            ultraGridColumn27});
            this.ultraGridPartnerInGrp.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
            this.ultraGridPartnerInGrp.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridPartnerInGrp.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance14.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance14.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance14.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridPartnerInGrp.DisplayLayout.GroupByBox.Appearance = appearance14;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridPartnerInGrp.DisplayLayout.GroupByBox.BandLabelAppearance = appearance15;
            this.ultraGridPartnerInGrp.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance16.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance16.BackColor2 = System.Drawing.SystemColors.Control;
            appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance16.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridPartnerInGrp.DisplayLayout.GroupByBox.PromptAppearance = appearance16;
            this.ultraGridPartnerInGrp.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridPartnerInGrp.DisplayLayout.MaxRowScrollRegions = 1;
            appearance17.BackColor = System.Drawing.SystemColors.Window;
            appearance17.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGridPartnerInGrp.DisplayLayout.Override.ActiveCellAppearance = appearance17;
            appearance18.BackColor = System.Drawing.SystemColors.Highlight;
            appearance18.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGridPartnerInGrp.DisplayLayout.Override.ActiveRowAppearance = appearance18;
            this.ultraGridPartnerInGrp.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridPartnerInGrp.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGridPartnerInGrp.DisplayLayout.Override.CardAreaAppearance = appearance19;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGridPartnerInGrp.DisplayLayout.Override.CellAppearance = appearance20;
            this.ultraGridPartnerInGrp.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGridPartnerInGrp.DisplayLayout.Override.CellPadding = 0;
            appearance21.BackColor = System.Drawing.SystemColors.Control;
            appearance21.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance21.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance21.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance21.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridPartnerInGrp.DisplayLayout.Override.GroupByRowAppearance = appearance21;
            appearance22.TextHAlignAsString = "Left";
            this.ultraGridPartnerInGrp.DisplayLayout.Override.HeaderAppearance = appearance22;
            this.ultraGridPartnerInGrp.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridPartnerInGrp.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance23.BackColor = System.Drawing.SystemColors.Window;
            appearance23.BorderColor = System.Drawing.Color.Silver;
            this.ultraGridPartnerInGrp.DisplayLayout.Override.RowAppearance = appearance23;
            this.ultraGridPartnerInGrp.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance24.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGridPartnerInGrp.DisplayLayout.Override.TemplateAddRowAppearance = appearance24;
            this.ultraGridPartnerInGrp.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridPartnerInGrp.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGridPartnerInGrp.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGridPartnerInGrp.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ultraGridPartnerInGrp.Location = new System.Drawing.Point(271, 0);
            this.ultraGridPartnerInGrp.Name = "ultraGridPartnerInGrp";
            this.ultraGridPartnerInGrp.Size = new System.Drawing.Size(633, 550);
            this.ultraGridPartnerInGrp.TabIndex = 1;
            this.ultraGridPartnerInGrp.Text = "ultraGrid2";
            // 
            // bsPtn
            // 
            this.bsPtn.DataMember = "HBPARTNER";
            this.bsPtn.DataSource = this.partnerDS1;
            // 
            // ubOK
            // 
            this.ubOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubOK.Appearance.Options.UseFont = true;
            this.ubOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubOK.Location = new System.Drawing.Point(539, 509);
            this.ubOK.Name = "ubOK";
            this.ubOK.Size = new System.Drawing.Size(75, 23);
            this.ubOK.TabIndex = 2;
            this.ubOK.Text = "OK";
            this.ubOK.Click += new System.EventHandler(this.ubOK_Click);
            // 
            // ubCancel
            // 
            this.ubCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubCancel.Appearance.Options.UseFont = true;
            this.ubCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(720, 509);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new System.Drawing.Size(75, 23);
            this.ubCancel.TabIndex = 3;
            this.ubCancel.Text = "Скасувати";
            // 
            // ubAllGrp
            // 
            this.ubAllGrp.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubAllGrp.Appearance.Options.UseFont = true;
            this.ubAllGrp.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubAllGrp.Location = new System.Drawing.Point(289, 4);
            this.ubAllGrp.Name = "ubAllGrp";
            this.ubAllGrp.Size = new System.Drawing.Size(115, 23);
            this.ubAllGrp.TabIndex = 4;
            this.ubAllGrp.Text = "Всі в групі";
            this.ubAllGrp.Click += new System.EventHandler(this.ubAllGrp_Click);
            // 
            // ubNothingGrg
            // 
            this.ubNothingGrg.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubNothingGrg.Appearance.Options.UseFont = true;
            this.ubNothingGrg.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubNothingGrg.Location = new System.Drawing.Point(410, 4);
            this.ubNothingGrg.Name = "ubNothingGrg";
            this.ubNothingGrg.Size = new System.Drawing.Size(109, 23);
            this.ubNothingGrg.TabIndex = 5;
            this.ubNothingGrg.Text = "Жодного";
            this.ubNothingGrg.Click += new System.EventHandler(this.ubNothingGrg_Click);
            // 
            // FormChPartnersAutoproc_Fill_Panel
            // 
            this.FormChPartnersAutoproc_Fill_Panel.ClientArea.Controls.Add(this.splitter1);
            this.FormChPartnersAutoproc_Fill_Panel.ClientArea.Controls.Add(this.ubCancel);
            this.FormChPartnersAutoproc_Fill_Panel.ClientArea.Controls.Add(this.ubOK);
            this.FormChPartnersAutoproc_Fill_Panel.ClientArea.Controls.Add(this.ultraGridPartnerInGrp);
            this.FormChPartnersAutoproc_Fill_Panel.ClientArea.Controls.Add(this.ultraGridGrp);
            this.FormChPartnersAutoproc_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormChPartnersAutoproc_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.FormChPartnersAutoproc_Fill_Panel.Location = new System.Drawing.Point(0, 52);
            this.FormChPartnersAutoproc_Fill_Panel.Name = "FormChPartnersAutoproc_Fill_Panel";
            this.FormChPartnersAutoproc_Fill_Panel.Size = new System.Drawing.Size(904, 550);
            this.FormChPartnersAutoproc_Fill_Panel.TabIndex = 0;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(271, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 550);
            this.splitter1.TabIndex = 4;
            this.splitter1.TabStop = false;
            // 
            // uToolbarsManager
            // 
            this.uToolbarsManager.AlwaysShowMenusExpanded = Infragistics.Win.DefaultableBoolean.False;
            this.uToolbarsManager.DesignerFlags = 1;
            this.uToolbarsManager.DockWithinContainer = this;
            this.uToolbarsManager.DockWithinContainerBaseType = typeof(ZvitClientInterface.FormZBase);
            this.uToolbarsManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.uToolbarsManager.LockToolbars = true;
            this.uToolbarsManager.ShowFullMenusDelay = 500;
            this.uToolbarsManager.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            ultraToolbar1.Text = "UltraToolbar";
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 1;
            ultraToolbar2.FloatingLocation = new System.Drawing.Point(495, 163);
            ultraToolbar2.FloatingSize = new System.Drawing.Size(107, 24);
            ultraToolbar2.IsMainMenuBar = true;
            ultraToolbar2.Text = "UltraToolbarMenu";
            this.uToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1,
            ultraToolbar2});
            buttonTool4.SharedPropsInternal.Caption = "Создать группу";
            buttonTool4.SharedPropsInternal.CustomizerCaption = "Створити групу";
            appearance25.Image = global::EvreTix.Properties.Resources.item2;
            buttonTool5.SharedProps.AppearancesSmall.Appearance = appearance25;
            buttonTool5.SharedPropsInternal.Caption = "Редактировать группу";
            buttonTool5.SharedPropsInternal.CustomizerCaption = "Редагувати групу";
            buttonTool6.SharedPropsInternal.Caption = "Удалить группу";
            buttonTool6.SharedPropsInternal.CustomizerCaption = "Видалити групу";
            buttonTool7.SharedPropsInternal.Caption = "Создать запись";
            buttonTool7.SharedPropsInternal.CustomizerCaption = "Створити запис";
            buttonTool8.SharedPropsInternal.Caption = "Редактировать запись";
            buttonTool8.SharedPropsInternal.CustomizerCaption = "Редагувати запис";
            buttonTool9.SharedPropsInternal.Caption = "Удалить запись";
            buttonTool9.SharedPropsInternal.CustomizerCaption = "Видалити запис";
            popupMenuTool1.SharedPropsInternal.Caption = "Правка";
            popupMenuTool1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool10,
            buttonTool11});
            buttonTool12.SharedPropsInternal.Caption = "Найти запись";
            buttonTool13.SharedPropsInternal.Caption = "Установить фильтр";
            buttonTool14.SharedPropsInternal.Caption = "Снять фильтр";
            popupMenuTool3.SharedPropsInternal.Caption = "Вид";
            popupMenuTool3.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool15,
            buttonTool16});
            buttonTool17.SharedPropsInternal.Caption = "Найти далее";
            this.uToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            popupMenuTool1,
            popupMenuTool2,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            popupMenuTool3,
            buttonTool17});
            this.uToolbarsManager.Visible = false;
            this.uToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.uToolbarsManager_ToolClick);
            // 
            // _UCPartnerRst_Toolbars_Dock_Area_Top
            // 
            this._UCPartnerRst_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPartnerRst_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UCPartnerRst_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCPartnerRst_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCPartnerRst_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UCPartnerRst_Toolbars_Dock_Area_Top.Name = "_UCPartnerRst_Toolbars_Dock_Area_Top";
            this._UCPartnerRst_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(904, 52);
            this._UCPartnerRst_Toolbars_Dock_Area_Top.ToolbarsManager = this.uToolbarsManager;
            // 
            // _UCPartnerRst_Toolbars_Dock_Area_Bottom
            // 
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 602);
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.Name = "_UCPartnerRst_Toolbars_Dock_Area_Bottom";
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(904, 0);
            this._UCPartnerRst_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.uToolbarsManager;
            // 
            // _UCPartnerRst_Toolbars_Dock_Area_Left
            // 
            this._UCPartnerRst_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPartnerRst_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UCPartnerRst_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCPartnerRst_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCPartnerRst_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 52);
            this._UCPartnerRst_Toolbars_Dock_Area_Left.Name = "_UCPartnerRst_Toolbars_Dock_Area_Left";
            this._UCPartnerRst_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 550);
            this._UCPartnerRst_Toolbars_Dock_Area_Left.ToolbarsManager = this.uToolbarsManager;
            // 
            // _UCPartnerRst_Toolbars_Dock_Area_Right
            // 
            this._UCPartnerRst_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCPartnerRst_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UCPartnerRst_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCPartnerRst_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCPartnerRst_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(904, 52);
            this._UCPartnerRst_Toolbars_Dock_Area_Right.Name = "_UCPartnerRst_Toolbars_Dock_Area_Right";
            this._UCPartnerRst_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 550);
            this._UCPartnerRst_Toolbars_Dock_Area_Right.ToolbarsManager = this.uToolbarsManager;
            // 
            // FormChoosePartners
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 602);
            this.Controls.Add(this.ubNothingGrg);
            this.Controls.Add(this.FormChPartnersAutoproc_Fill_Panel);
            this.Controls.Add(this.ubAllGrp);
            this.Controls.Add(this._UCPartnerRst_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCPartnerRst_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCPartnerRst_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCPartnerRst_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FormChoosePartners";
            this.Text = "Виберіть контрагентів для завдань автоматичної обробки";
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridGrp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPtnGrp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.partnerDS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridPartnerInGrp)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPtn)).EndInit();
            this.FormChPartnersAutoproc_Fill_Panel.ClientArea.ResumeLayout(false);
            this.FormChPartnersAutoproc_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uToolbarsManager)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Maps toolbar tool keys to image resource names for MenuUtils.ChangeImagesForToolBar;
        /// "btnFind" and "Створити" share one image.
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>()
        {
            { "Видалити запис", "delete_item" },
            { "Видалити групу", "del" },            
            { "Створити", "create" },
            { "btnFind", "create" },
            { "Створити запис", "add_item" },
            { "Редагувати запис", "edit_item" },
            { "btnFilterON", "filter_on" },
            { "btnFilterOFF", "filter_off" }
        };
    }
}
