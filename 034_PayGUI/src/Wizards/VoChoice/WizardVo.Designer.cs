using System;
using System.Collections.Generic;

namespace PayGUI.Wizards.VoChoice
{
    partial class WizardVo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinEditors.EditorButton ultraTextEditor1_EditorButton = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton ultraTextEditor4_EditorButton = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton ultraTextEditor2_EditorButton = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.Appearance appearance60 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance68 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance61 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance62 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance63 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance64 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance65 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance69 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance66 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance67 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance71 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance70 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance34 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab3 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab4 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab5 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab6 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab7 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab8 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance38 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance39 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance41 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance40 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab9 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance42 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar2 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar2");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool1 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("tbSpr");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnCopy");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("bntFind");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbType");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnDelete");
            Infragistics.Win.UltraWinToolbars.PopupMenuTool popupMenuTool2 = new Infragistics.Win.UltraWinToolbars.PopupMenuTool("PopupMenuTool1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("bntFind");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("ComboBoxTool1");
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("LabelTool1");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool3 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbType");
            Infragistics.Win.ValueList valueList2 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnCopy");
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pSysPay = new System.Windows.Forms.Panel();
            this.nudSysSum = new System.Windows.Forms.NumericUpDown();
            this.uteSysGraphCD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteSysGraphName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulSysGraphic = new Infragistics.Win.Misc.UltraLabel();
            this.ulSysSum = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl3 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pPercent = new System.Windows.Forms.Panel();
            this.nudPercSum = new System.Windows.Forms.NumericUpDown();
            this.nudPerc = new System.Windows.Forms.NumericUpDown();
            this.nudPercNad = new System.Windows.Forms.NumericUpDown();
            this.rbPercSum = new System.Windows.Forms.RadioButton();
            this.rbPerc = new System.Windows.Forms.RadioButton();
            this.ultraTabPageControl4 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pSum = new System.Windows.Forms.Panel();
            this.pSumNad = new System.Windows.Forms.Panel();
            this.nudSum = new System.Windows.Forms.NumericUpDown();
            this.ulSum = new Infragistics.Win.Misc.UltraLabel();
            this.ulPercent = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl5 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pAlim = new System.Windows.Forms.Panel();
            this.nudAlimSum = new System.Windows.Forms.NumericUpDown();
            this.nudAlimPerc = new System.Windows.Forms.NumericUpDown();
            this.rbAlimSum = new System.Windows.Forms.RadioButton();
            this.rbAlimPerc = new System.Windows.Forms.RadioButton();
            this.uteName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulName = new Infragistics.Win.Misc.UltraLabel();
            this.uteINN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulINN = new Infragistics.Win.Misc.UltraLabel();
            this.uteSchet = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulSchet = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl6 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pZam = new System.Windows.Forms.Panel();
            this.nudZamSum = new System.Windows.Forms.NumericUpDown();
            this.nudZamPerc = new System.Windows.Forms.NumericUpDown();
            this.rbZamSum = new System.Windows.Forms.RadioButton();
            this.rbZamPerc = new System.Windows.Forms.RadioButton();
            this.uteZamChCD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteZamChName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulZamCh = new Infragistics.Win.Misc.UltraLabel();
            this.uteZamCD = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uteZamName = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ulZamName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl7 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pPilg = new System.Windows.Forms.Panel();
            this.nudPilgSum = new System.Windows.Forms.NumericUpDown();
            this.nudPilgChild = new System.Windows.Forms.NumericUpDown();
            this.ulPilgComment2 = new Infragistics.Win.Misc.UltraLabel();
            this.ulPilgComment1 = new Infragistics.Win.Misc.UltraLabel();
            this.ulPilgSum = new Infragistics.Win.Misc.UltraLabel();
            this.ulPilgChild = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl8 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pAvn1 = new System.Windows.Forms.Panel();
            this.rbOnCalHours = new System.Windows.Forms.RadioButton();
            this.rbOnCalDays = new System.Windows.Forms.RadioButton();
            this.nudAvnHours = new System.Windows.Forms.NumericUpDown();
            this.nudAvnDays = new System.Windows.Forms.NumericUpDown();
            this.pAvn = new System.Windows.Forms.Panel();
            this.nudCalDays = new System.Windows.Forms.NumericUpDown();
            this.ulAvnDm = new Infragistics.Win.Misc.UltraLabel();
            this.rbAvnCal = new System.Windows.Forms.RadioButton();
            this.nudAvnSum = new System.Windows.Forms.NumericUpDown();
            this.nudAvnPerc = new System.Windows.Forms.NumericUpDown();
            this.rbAvnSum = new System.Windows.Forms.RadioButton();
            this.rbAvnPerc = new System.Windows.Forms.RadioButton();
            this.ultraTabPageControl9 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.pNoParams = new System.Windows.Forms.Panel();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.upVo = new Infragistics.Win.Misc.UltraPanel();
            this.ugVo = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ulVo = new Infragistics.Win.Misc.UltraLabel();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.upTools = new Infragistics.Win.Misc.UltraPanel();
            this.utcParam = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage2 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.upPeriod = new Infragistics.Win.Misc.UltraPanel();
            this.mtbDataEnd = new System.Windows.Forms.MaskedTextBox();
            this.mtbDataBeg = new System.Windows.Forms.MaskedTextBox();
            this.ulDateEnd = new Infragistics.Win.Misc.UltraLabel();
            this.ulDateBeg = new Infragistics.Win.Misc.UltraLabel();
            this.ulParams = new Infragistics.Win.Misc.UltraLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.upGroup = new Infragistics.Win.Misc.UltraPanel();
            this.uebCategory = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ulCategory = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
            this.ubtnHelp = new DevExpress.XtraEditors.SimpleButton();
            this.ultraBtCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ultraBtNext = new DevExpress.XtraEditors.SimpleButton();
            this.ultraBtPrevious = new DevExpress.XtraEditors.SimpleButton();
            this.WizardVo_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this.utcWizard = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.upMsg = new Infragistics.Win.Misc.UltraPanel();
            this.ulMsg = new Infragistics.Win.Misc.UltraLabel();
            this.upName = new Infragistics.Win.Misc.UltraPanel();
            this.tbName = new System.Windows.Forms.TextBox();
            this.tbCharcode = new System.Windows.Forms.TextBox();
            this._UCZvitSpr_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.tbManager = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCZvitSpr_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCZvitSpr_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraTabPageControl2.SuspendLayout();
            this.pSysPay.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSysSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSysGraphCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSysGraphName)).BeginInit();
            this.ultraTabPageControl3.SuspendLayout();
            this.pPercent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPercSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc)).BeginInit();
            this.ultraTabPageControl4.SuspendLayout();
            this.pSum.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPercNad)).BeginInit();
            this.pSumNad.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum)).BeginInit();
            this.ultraTabPageControl5.SuspendLayout();
            this.pAlim.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAlimSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAlimPerc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteINN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSchet)).BeginInit();
            this.ultraTabPageControl6.SuspendLayout();
            this.pZam.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZamSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZamPerc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteZamChCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteZamChName)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteZamCD)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteZamName)).BeginInit();
            this.ultraTabPageControl7.SuspendLayout();
            this.pPilg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPilgSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPilgChild)).BeginInit();
            this.ultraTabPageControl8.SuspendLayout();
            this.pAvn1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAvnHours)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAvnDays)).BeginInit();
            this.pAvn.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalDays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAvnSum)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAvnPerc)).BeginInit();
            this.ultraTabPageControl9.SuspendLayout();
            this.ultraTabPageControl1.SuspendLayout();
            this.upVo.ClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugVo)).BeginInit();
            this.upTools.ClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcParam)).BeginInit();
            this.upPeriod.ClientArea.SuspendLayout();
            this.upGroup.ClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uebCategory)).BeginInit();
            this.ultraPanelOper.ClientArea.SuspendLayout();
            this.WizardVo_Fill_Panel.ClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcWizard)).BeginInit();
            this.upMsg.ClientArea.SuspendLayout();
            this.upName.ClientArea.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.pSysPay);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(2, 24);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Size = new System.Drawing.Size(393, 235);
            // 
            // pSysPay
            // 
            this.pSysPay.Controls.Add(this.nudSysSum);
            this.pSysPay.Controls.Add(this.uteSysGraphCD);
            this.pSysPay.Controls.Add(this.uteSysGraphName);
            this.pSysPay.Controls.Add(this.ulSysGraphic);
            this.pSysPay.Controls.Add(this.ulSysSum);
            this.pSysPay.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pSysPay.Location = new System.Drawing.Point(0, 0);
            this.pSysPay.Name = "pSysPay";
            this.pSysPay.Size = new System.Drawing.Size(393, 235);
            this.pSysPay.TabIndex = 0;
            // 
            // nudSysSum
            // 
            this.nudSysSum.DecimalPlaces = 2;
            this.nudSysSum.Location = new System.Drawing.Point(101, 19);
            this.nudSysSum.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudSysSum.Name = "nudSysSum";
            this.nudSysSum.Size = new System.Drawing.Size(94, 20);
            this.nudSysSum.TabIndex = 158;
            // 
            // uteSysGraphCD
            // 
            this.uteSysGraphCD.Location = new System.Drawing.Point(101, 47);
            this.uteSysGraphCD.MaxLength = 100;
            this.uteSysGraphCD.Name = "uteSysGraphCD";
            this.uteSysGraphCD.ReadOnly = true;
            this.uteSysGraphCD.Size = new System.Drawing.Size(50, 21);
            this.uteSysGraphCD.TabIndex = 140;
            ultraTextEditor1_EditorButton.Key = "show";
            ultraTextEditor1_EditorButton.Text = "...";
            this.uteSysGraphName.ButtonsRight.Add(ultraTextEditor1_EditorButton);
            // 
            // uteSysGraphName
            // 
            this.uteSysGraphName.Location = new System.Drawing.Point(157, 47);
            this.uteSysGraphName.Name = "uteSysGraphName";
            this.uteSysGraphName.ReadOnly = true;
            this.uteSysGraphName.Size = new System.Drawing.Size(210, 21);
            this.uteSysGraphName.TabIndex = 138;
            // 
            // ulSysGraphic
            // 
            this.ulSysGraphic.Location = new System.Drawing.Point(9, 51);
            this.ulSysGraphic.Name = "ulSysGraphic";
            this.ulSysGraphic.Size = new System.Drawing.Size(87, 30);
            this.ulSysGraphic.TabIndex = 1;
            this.ulSysGraphic.Text = "Графік роботи:";
            // 
            // ulSysSum
            // 
            this.ulSysSum.Location = new System.Drawing.Point(9, 21);
            this.ulSysSum.Name = "ulSysSum";
            this.ulSysSum.Size = new System.Drawing.Size(91, 30);
            this.ulSysSum.TabIndex = 0;
            this.ulSysSum.Text = "Сума/тариф:";
            // 
            // ultraTabPageControl3
            // 
            this.ultraTabPageControl3.Controls.Add(this.pPercent);
            this.ultraTabPageControl3.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl3.Name = "ultraTabPageControl3";
            this.ultraTabPageControl3.Size = new System.Drawing.Size(393, 235);
            // 
            // pPercent
            // 
            this.pPercent.Controls.Add(this.nudPercSum);
            this.pPercent.Controls.Add(this.nudPerc);
            this.pPercent.Controls.Add(this.rbPercSum);
            this.pPercent.Controls.Add(this.rbPerc);
            this.pPercent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPercent.Location = new System.Drawing.Point(0, 0);
            this.pPercent.Name = "pPercent";
            this.pPercent.Size = new System.Drawing.Size(393, 235);
            this.pPercent.TabIndex = 0;
            // 
            // nudPercSum
            // 
            this.nudPercSum.DecimalPlaces = 2;
            this.nudPercSum.Location = new System.Drawing.Point(142, 47);
            this.nudPercSum.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudPercSum.Name = "nudPercSum";
            this.nudPercSum.Size = new System.Drawing.Size(94, 20);
            this.nudPercSum.TabIndex = 162;
            // 
            // nudPerc
            // 
            this.nudPerc.DecimalPlaces = 2;
            this.nudPerc.Location = new System.Drawing.Point(142, 19);
            this.nudPerc.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudPerc.Name = "nudPerc";
            this.nudPerc.Size = new System.Drawing.Size(94, 20);
            this.nudPerc.TabIndex = 161;
            // 
            // nudPercNad
            // 
            this.nudPercNad.DecimalPlaces = 2;
            this.nudPercNad.Location = new System.Drawing.Point(130, 47);
            this.nudPercNad.Name = "nudPercNad";
            this.nudPercNad.Size = new System.Drawing.Size(94, 20);
            this.nudPercNad.TabIndex = 178;
            // 
            // rbPercSum
            // 
            this.rbPercSum.AutoSize = true;
            this.rbPercSum.Location = new System.Drawing.Point(41, 47);
            this.rbPercSum.Name = "rbPercSum";
            this.rbPercSum.Size = new System.Drawing.Size(54, 17);
            this.rbPercSum.TabIndex = 160;
            this.rbPercSum.TabStop = true;
            this.rbPercSum.Text = "Сума:";
            this.rbPercSum.UseVisualStyleBackColor = true;
            // 
            // rbPerc
            // 
            this.rbPerc.AutoSize = true;
            this.rbPerc.Location = new System.Drawing.Point(41, 19);
            this.rbPerc.Name = "rbPerc";
            this.rbPerc.Size = new System.Drawing.Size(72, 17);
            this.rbPerc.TabIndex = 159;
            this.rbPerc.TabStop = true;
            this.rbPerc.Text = "Відсоток:";
            this.rbPerc.UseVisualStyleBackColor = true;
            // 
            // ultraTabPageControl4
            // 
            this.ultraTabPageControl4.Controls.Add(this.pSumNad);
            this.ultraTabPageControl4.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl4.Name = "ultraTabPageControl4";
            this.ultraTabPageControl4.Size = new System.Drawing.Size(393, 235);
            // 
            // pSum
            // 
            this.pSum.Controls.Add(this.nudSum);
            this.pSum.Controls.Add(this.ulSum);
            this.pSum.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pSum.Location = new System.Drawing.Point(0, 0);
            this.pSum.Name = "pSum";
            this.pSum.Size = new System.Drawing.Size(393, 235);
            this.pSum.TabIndex = 0;
            // 
            // pSumNad
            // 
            this.pSumNad.Controls.Add(this.nudSum);
            this.pSumNad.Controls.Add(this.ulSum);
            this.pSumNad.Controls.Add(this.ulPercent);
            this.pSumNad.Controls.Add(this.nudPercNad);
            this.pSumNad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pSumNad.Location = new System.Drawing.Point(0, 0);
            this.pSumNad.Name = "pSumNad";
            this.pSumNad.Size = new System.Drawing.Size(393, 235);
            this.pSumNad.TabIndex = 0;
            // 
            // nudSum
            // 
            this.nudSum.DecimalPlaces = 2;
            this.nudSum.Location = new System.Drawing.Point(130, 19);
            this.nudSum.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudSum.Name = "nudSum";
            this.nudSum.Size = new System.Drawing.Size(94, 20);
            this.nudSum.TabIndex = 158;
            // 
            // ulSum
            // 
            this.ulSum.Location = new System.Drawing.Point(65, 21);
            this.ulSum.Name = "ulSum";
            this.ulSum.Size = new System.Drawing.Size(41, 30);
            this.ulSum.TabIndex = 145;
            this.ulSum.Text = "Сума:";
            // 
            // ulPercent
            // 
            this.ulPercent.Location = new System.Drawing.Point(41, 48);
            this.ulPercent.Name = "ulPercent";
            this.ulPercent.Size = new System.Drawing.Size(61, 30);
            this.ulPercent.TabIndex = 145;
            this.ulPercent.Text = "Відсоток:";
            // 
            // ultraTabPageControl5
            // 
            this.ultraTabPageControl5.Controls.Add(this.pAlim);
            this.ultraTabPageControl5.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl5.Name = "ultraTabPageControl5";
            this.ultraTabPageControl5.Size = new System.Drawing.Size(393, 235);
            // 
            // pAlim
            // 
            this.pAlim.Controls.Add(this.nudAlimSum);
            this.pAlim.Controls.Add(this.nudAlimPerc);
            this.pAlim.Controls.Add(this.rbAlimSum);
            this.pAlim.Controls.Add(this.rbAlimPerc);
            this.pAlim.Controls.Add(this.uteName);
            this.pAlim.Controls.Add(this.ulName);
            this.pAlim.Controls.Add(this.uteINN);
            this.pAlim.Controls.Add(this.ulINN);
            this.pAlim.Controls.Add(this.uteSchet);
            this.pAlim.Controls.Add(this.ulSchet);
            this.pAlim.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pAlim.Location = new System.Drawing.Point(0, 0);
            this.pAlim.Name = "pAlim";
            this.pAlim.Size = new System.Drawing.Size(393, 235);
            this.pAlim.TabIndex = 0;
            // 
            // nudAlimSum
            // 
            this.nudAlimSum.DecimalPlaces = 2;
            this.nudAlimSum.Location = new System.Drawing.Point(137, 47);
            this.nudAlimSum.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudAlimSum.Name = "nudAlimSum";
            this.nudAlimSum.Size = new System.Drawing.Size(94, 20);
            this.nudAlimSum.TabIndex = 160;
            // 
            // nudAlimPerc
            // 
            this.nudAlimPerc.DecimalPlaces = 2;
            this.nudAlimPerc.Location = new System.Drawing.Point(137, 19);
            this.nudAlimPerc.Name = "nudAlimPerc";
            this.nudAlimPerc.Size = new System.Drawing.Size(94, 20);
            this.nudAlimPerc.TabIndex = 159;
            // 
            // rbAlimSum
            // 
            this.rbAlimSum.AutoSize = true;
            this.rbAlimSum.Location = new System.Drawing.Point(41, 47);
            this.rbAlimSum.Name = "rbAlimSum";
            this.rbAlimSum.Size = new System.Drawing.Size(54, 17);
            this.rbAlimSum.TabIndex = 158;
            this.rbAlimSum.TabStop = true;
            this.rbAlimSum.Text = "Сума:";
            this.rbAlimSum.UseVisualStyleBackColor = true;
            // 
            // rbAlimPerc
            // 
            this.rbAlimPerc.AutoSize = true;
            this.rbAlimPerc.Location = new System.Drawing.Point(41, 19);
            this.rbAlimPerc.Name = "rbAlimPerc";
            this.rbAlimPerc.Size = new System.Drawing.Size(72, 17);
            this.rbAlimPerc.TabIndex = 157;
            this.rbAlimPerc.TabStop = true;
            this.rbAlimPerc.Text = "Відсоток:";
            this.rbAlimPerc.UseVisualStyleBackColor = true;
            // 
            // uteName
            // 
            this.uteName.Location = new System.Drawing.Point(122, 133);
            this.uteName.MaxLength = 100;
            this.uteName.Name = "uteName";
            this.uteName.Size = new System.Drawing.Size(262, 21);
            this.uteName.TabIndex = 156;
            // 
            // ulName
            // 
            this.ulName.Location = new System.Drawing.Point(9, 137);
            this.ulName.Name = "ulName";
            this.ulName.Size = new System.Drawing.Size(107, 30);
            this.ulName.TabIndex = 155;
            this.ulName.Text = "ПІБ отримувача:";
            // 
            // uteINN
            // 
            this.uteINN.Location = new System.Drawing.Point(161, 104);
            this.uteINN.MaxLength = 100;
            this.uteINN.Name = "uteINN";
            this.uteINN.Size = new System.Drawing.Size(159, 21);
            this.uteINN.TabIndex = 154;
            // 
            // ulINN
            // 
            this.ulINN.Location = new System.Drawing.Point(9, 108);
            this.ulINN.Name = "ulINN";
            this.ulINN.Size = new System.Drawing.Size(142, 30);
            this.ulINN.TabIndex = 153;
            this.ulINN.Text = "ІПН/паспорт отримувача:";
            // 
            // uteSchet
            // 
            this.uteSchet.Location = new System.Drawing.Point(161, 75);
            this.uteSchet.MaxLength = 100;
            this.uteSchet.Name = "uteSchet";
            this.uteSchet.Size = new System.Drawing.Size(159, 21);
            this.uteSchet.TabIndex = 152;
            // 
            // ulSchet
            // 
            this.ulSchet.Location = new System.Drawing.Point(9, 79);
            this.ulSchet.Name = "ulSchet";
            this.ulSchet.Size = new System.Drawing.Size(146, 30);
            this.ulSchet.TabIndex = 151;
            this.ulSchet.Text = "Рахунок для зарахування:";
            // 
            // ultraTabPageControl6
            // 
            this.ultraTabPageControl6.Controls.Add(this.pZam);
            this.ultraTabPageControl6.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl6.Name = "ultraTabPageControl6";
            this.ultraTabPageControl6.Size = new System.Drawing.Size(393, 235);
            // 
            // pZam
            // 
            this.pZam.Controls.Add(this.nudZamSum);
            this.pZam.Controls.Add(this.nudZamPerc);
            this.pZam.Controls.Add(this.rbZamSum);
            this.pZam.Controls.Add(this.rbZamPerc);
            this.pZam.Controls.Add(this.uteZamChCD);
            this.pZam.Controls.Add(this.uteZamChName);
            this.pZam.Controls.Add(this.ulZamCh);
            this.pZam.Controls.Add(this.uteZamCD);
            this.pZam.Controls.Add(this.uteZamName);
            this.pZam.Controls.Add(this.ulZamName);
            this.pZam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pZam.Location = new System.Drawing.Point(0, 0);
            this.pZam.Name = "pZam";
            this.pZam.Size = new System.Drawing.Size(393, 235);
            this.pZam.TabIndex = 0;
            // 
            // nudZamSum
            // 
            this.nudZamSum.DecimalPlaces = 2;
            this.nudZamSum.Location = new System.Drawing.Point(144, 107);
            this.nudZamSum.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudZamSum.Name = "nudZamSum";
            this.nudZamSum.Size = new System.Drawing.Size(94, 20);
            this.nudZamSum.TabIndex = 158;
            // 
            // nudZamPerc
            // 
            this.nudZamPerc.DecimalPlaces = 2;
            this.nudZamPerc.Location = new System.Drawing.Point(144, 79);
            this.nudZamPerc.Name = "nudZamPerc";
            this.nudZamPerc.Size = new System.Drawing.Size(94, 20);
            this.nudZamPerc.TabIndex = 157;
            // 
            // rbZamSum
            // 
            this.rbZamSum.AutoSize = true;
            this.rbZamSum.Location = new System.Drawing.Point(65, 107);
            this.rbZamSum.Name = "rbZamSum";
            this.rbZamSum.Size = new System.Drawing.Size(54, 17);
            this.rbZamSum.TabIndex = 156;
            this.rbZamSum.TabStop = true;
            this.rbZamSum.Text = "Сума:";
            this.rbZamSum.UseVisualStyleBackColor = true;
            // 
            // rbZamPerc
            // 
            this.rbZamPerc.AutoSize = true;
            this.rbZamPerc.Location = new System.Drawing.Point(65, 79);
            this.rbZamPerc.Name = "rbZamPerc";
            this.rbZamPerc.Size = new System.Drawing.Size(72, 17);
            this.rbZamPerc.TabIndex = 155;
            this.rbZamPerc.TabStop = true;
            this.rbZamPerc.Text = "Відсоток:";
            this.rbZamPerc.UseVisualStyleBackColor = true;
            // 
            // uteZamChCD
            // 
            this.uteZamChCD.Location = new System.Drawing.Point(144, 47);
            this.uteZamChCD.MaxLength = 100;
            this.uteZamChCD.Name = "uteZamChCD";
            this.uteZamChCD.ReadOnly = true;
            this.uteZamChCD.Size = new System.Drawing.Size(50, 21);
            this.uteZamChCD.TabIndex = 146;
            ultraTextEditor4_EditorButton.Key = "show";
            ultraTextEditor4_EditorButton.Text = "...";
            this.uteZamChName.ButtonsRight.Add(ultraTextEditor4_EditorButton);
            // 
            // uteZamChName
            // 
            this.uteZamChName.Location = new System.Drawing.Point(199, 47);
            this.uteZamChName.Name = "uteZamChName";
            this.uteZamChName.ReadOnly = true;
            this.uteZamChName.Size = new System.Drawing.Size(184, 21);
            this.uteZamChName.TabIndex = 145;
            // 
            // ulZamCh
            // 
            this.ulZamCh.Location = new System.Drawing.Point(9, 52);
            this.ulZamCh.Name = "ulZamCh";
            this.ulZamCh.Size = new System.Drawing.Size(131, 30);
            this.ulZamCh.TabIndex = 144;
            this.ulZamCh.Text = "Нараховується на:";
            // 
            // uteZamCD
            // 
            this.uteZamCD.Location = new System.Drawing.Point(144, 17);
            this.uteZamCD.MaxLength = 100;
            this.uteZamCD.Name = "uteZamCD";
            this.uteZamCD.ReadOnly = true;
            this.uteZamCD.Size = new System.Drawing.Size(50, 21);
            this.uteZamCD.TabIndex = 143;
            ultraTextEditor2_EditorButton.Key = "show";
            ultraTextEditor2_EditorButton.Text = "...";
            this.uteZamName.ButtonsRight.Add(ultraTextEditor2_EditorButton);
            // 
            // uteZamName
            // 
            this.uteZamName.Location = new System.Drawing.Point(199, 17);
            this.uteZamName.Name = "uteZamName";
            this.uteZamName.ReadOnly = true;
            this.uteZamName.Size = new System.Drawing.Size(184, 21);
            this.uteZamName.TabIndex = 142;
            // 
            // ulZamName
            // 
            this.ulZamName.Location = new System.Drawing.Point(9, 21);
            this.ulZamName.Name = "ulZamName";
            this.ulZamName.Size = new System.Drawing.Size(131, 30);
            this.ulZamName.TabIndex = 141;
            this.ulZamName.Text = "Заміщуємий працівник:";
            // 
            // ultraTabPageControl7
            // 
            this.ultraTabPageControl7.Controls.Add(this.pPilg);
            this.ultraTabPageControl7.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl7.Name = "ultraTabPageControl7";
            this.ultraTabPageControl7.Size = new System.Drawing.Size(393, 235);
            // 
            // pPilg
            // 
            this.pPilg.Controls.Add(this.nudPilgSum);
            this.pPilg.Controls.Add(this.nudPilgChild);
            this.pPilg.Controls.Add(this.ulPilgComment2);
            this.pPilg.Controls.Add(this.ulPilgComment1);
            this.pPilg.Controls.Add(this.ulPilgSum);
            this.pPilg.Controls.Add(this.ulPilgChild);
            this.pPilg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPilg.Location = new System.Drawing.Point(0, 0);
            this.pPilg.Name = "pPilg";
            this.pPilg.Size = new System.Drawing.Size(393, 235);
            this.pPilg.TabIndex = 0;
            // 
            // nudPilgSum
            // 
            this.nudPilgSum.DecimalPlaces = 2;
            this.nudPilgSum.Location = new System.Drawing.Point(109, 48);
            this.nudPilgSum.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudPilgSum.Name = "nudPilgSum";
            this.nudPilgSum.Size = new System.Drawing.Size(94, 20);
            this.nudPilgSum.TabIndex = 157;
            // 
            // nudPilgChild
            // 
            this.nudPilgChild.Location = new System.Drawing.Point(109, 19);
            this.nudPilgChild.Name = "nudPilgChild";
            this.nudPilgChild.Size = new System.Drawing.Size(94, 20);
            this.nudPilgChild.TabIndex = 151;
            // 
            // ulPilgComment2
            // 
            this.ulPilgComment2.Location = new System.Drawing.Point(109, 150);
            this.ulPilgComment2.Name = "ulPilgComment2";
            this.ulPilgComment2.Size = new System.Drawing.Size(257, 50);
            this.ulPilgComment2.TabIndex = 150;
            this.ulPilgComment2.Text = "Якщо сума задана (не 0) розрахунок буде виконано на підставі введеної суми";
            // 
            // ulPilgComment1
            // 
            this.ulPilgComment1.Location = new System.Drawing.Point(109, 79);
            this.ulPilgComment1.Name = "ulPilgComment1";
            this.ulPilgComment1.Size = new System.Drawing.Size(257, 65);
            this.ulPilgComment1.TabIndex = 149;
            this.ulPilgComment1.Text = "Якщо сума не задана (0) буде виконано автоматичний розрахунок, на підставі даних " +
    "довідника \"Допомога на дитину до 3-х років\"";
            // 
            // ulPilgSum
            // 
            this.ulPilgSum.Location = new System.Drawing.Point(9, 50);
            this.ulPilgSum.Name = "ulPilgSum";
            this.ulPilgSum.Size = new System.Drawing.Size(94, 30);
            this.ulPilgSum.TabIndex = 146;
            this.ulPilgSum.Text = "Сума:";
            // 
            // ulPilgChild
            // 
            this.ulPilgChild.Location = new System.Drawing.Point(9, 21);
            this.ulPilgChild.Name = "ulPilgChild";
            this.ulPilgChild.Size = new System.Drawing.Size(94, 30);
            this.ulPilgChild.TabIndex = 145;
            this.ulPilgChild.Text = "Кількість дітей:";
            // 
            // ultraTabPageControl8
            // 
            this.ultraTabPageControl8.Controls.Add(this.pAvn1);
            this.ultraTabPageControl8.Controls.Add(this.pAvn);
            this.ultraTabPageControl8.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl8.Name = "ultraTabPageControl8";
            this.ultraTabPageControl8.Size = new System.Drawing.Size(393, 235);
            // 
            // pAvn1
            // 
            this.pAvn1.Controls.Add(this.rbOnCalHours);
            this.pAvn1.Controls.Add(this.rbOnCalDays);
            this.pAvn1.Controls.Add(this.nudAvnHours);
            this.pAvn1.Controls.Add(this.nudAvnDays);
            this.pAvn1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pAvn1.Location = new System.Drawing.Point(0, 99);
            this.pAvn1.Name = "pAvn1";
            this.pAvn1.Size = new System.Drawing.Size(393, 136);
            this.pAvn1.TabIndex = 2;
            // 
            // rbOnCalHours
            // 
            this.rbOnCalHours.AutoSize = true;
            this.rbOnCalHours.Location = new System.Drawing.Point(149, 33);
            this.rbOnCalHours.Name = "rbOnCalHours";
            this.rbOnCalHours.Size = new System.Drawing.Size(137, 17);
            this.rbOnCalHours.TabIndex = 156;
            this.rbOnCalHours.Text = "за календарні години:";
            this.rbOnCalHours.UseVisualStyleBackColor = true;
            // 
            // rbOnCalDays
            // 
            this.rbOnCalDays.Location = new System.Drawing.Point(149, 4);
            this.rbOnCalDays.Name = "rbOnCalDays";
            this.rbOnCalDays.Size = new System.Drawing.Size(140, 17);
            this.rbOnCalDays.TabIndex = 155;
            this.rbOnCalDays.Text = "на календарний день:";
            this.rbOnCalDays.UseVisualStyleBackColor = true;
            // 
            // nudAvnHours
            // 
            this.nudAvnHours.DecimalPlaces = 1;
            this.nudAvnHours.Location = new System.Drawing.Point(312, 33);
            this.nudAvnHours.Maximum = new decimal(new int[] {
            744,
            0,
            0,
            0});
            this.nudAvnHours.Name = "nudAvnHours";
            this.nudAvnHours.Size = new System.Drawing.Size(51, 20);
            this.nudAvnHours.TabIndex = 152;
            // 
            // nudAvnDays
            // 
            this.nudAvnDays.Location = new System.Drawing.Point(311, 4);
            this.nudAvnDays.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudAvnDays.Name = "nudAvnDays";
            this.nudAvnDays.Size = new System.Drawing.Size(51, 20);
            this.nudAvnDays.TabIndex = 151;
            // 
            // pAvn
            // 
            this.pAvn.Controls.Add(this.nudCalDays);
            this.pAvn.Controls.Add(this.ulAvnDm);
            this.pAvn.Controls.Add(this.rbAvnCal);
            this.pAvn.Controls.Add(this.nudAvnSum);
            this.pAvn.Controls.Add(this.nudAvnPerc);
            this.pAvn.Controls.Add(this.rbAvnSum);
            this.pAvn.Controls.Add(this.rbAvnPerc);
            this.pAvn.Dock = System.Windows.Forms.DockStyle.Top;
            this.pAvn.Location = new System.Drawing.Point(0, 0);
            this.pAvn.Name = "pAvn";
            this.pAvn.Size = new System.Drawing.Size(393, 99);
            this.pAvn.TabIndex = 1;
            // 
            // nudCalDays
            // 
            this.nudCalDays.Location = new System.Drawing.Point(156, 76);
            this.nudCalDays.Maximum = new decimal(new int[] {
            31,
            0,
            0,
            0});
            this.nudCalDays.Name = "nudCalDays";
            this.nudCalDays.Size = new System.Drawing.Size(51, 20);
            this.nudCalDays.TabIndex = 153;
            // 
            // ulAvnDm
            // 
            this.ulAvnDm.Location = new System.Drawing.Point(206, 72);
            this.ulAvnDm.Name = "ulAvnDm";
            this.ulAvnDm.Size = new System.Drawing.Size(67, 30);
            this.ulAvnDm.TabIndex = 159;
            this.ulAvnDm.Text = "день місяця";
            // 
            // rbAvnCal
            // 
            this.rbAvnCal.AutoSize = true;
            this.rbAvnCal.Location = new System.Drawing.Point(34, 76);
            this.rbAvnCal.Name = "rbAvnCal";
            this.rbAvnCal.Size = new System.Drawing.Size(106, 17);
            this.rbAvnCal.TabIndex = 157;
            this.rbAvnCal.TabStop = true;
            this.rbAvnCal.Text = "За календарем:";
            this.rbAvnCal.UseVisualStyleBackColor = true;
            // 
            // nudAvnSum
            // 
            this.nudAvnSum.DecimalPlaces = 2;
            this.nudAvnSum.Location = new System.Drawing.Point(156, 48);
            this.nudAvnSum.Maximum = new decimal(new int[] {
            1000000000,
            0,
            0,
            0});
            this.nudAvnSum.Name = "nudAvnSum";
            this.nudAvnSum.Size = new System.Drawing.Size(94, 20);
            this.nudAvnSum.TabIndex = 156;
            // 
            // nudAvnPerc
            // 
            this.nudAvnPerc.DecimalPlaces = 2;
            this.nudAvnPerc.Location = new System.Drawing.Point(156, 19);
            this.nudAvnPerc.Name = "nudAvnPerc";
            this.nudAvnPerc.Size = new System.Drawing.Size(94, 20);
            this.nudAvnPerc.TabIndex = 155;
            // 
            // rbAvnSum
            // 
            this.rbAvnSum.AutoSize = true;
            this.rbAvnSum.Location = new System.Drawing.Point(34, 48);
            this.rbAvnSum.Name = "rbAvnSum";
            this.rbAvnSum.Size = new System.Drawing.Size(54, 17);
            this.rbAvnSum.TabIndex = 154;
            this.rbAvnSum.TabStop = true;
            this.rbAvnSum.Text = "Сума:";
            this.rbAvnSum.UseVisualStyleBackColor = true;
            // 
            // rbAvnPerc
            // 
            this.rbAvnPerc.AutoSize = true;
            this.rbAvnPerc.Location = new System.Drawing.Point(34, 19);
            this.rbAvnPerc.Name = "rbAvnPerc";
            this.rbAvnPerc.Size = new System.Drawing.Size(72, 17);
            this.rbAvnPerc.TabIndex = 153;
            this.rbAvnPerc.TabStop = true;
            this.rbAvnPerc.Text = "Відсоток:";
            this.rbAvnPerc.UseVisualStyleBackColor = true;
            // 
            // ultraTabPageControl9
            // 
            this.ultraTabPageControl9.Controls.Add(this.pNoParams);
            this.ultraTabPageControl9.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl9.Name = "ultraTabPageControl9";
            this.ultraTabPageControl9.Size = new System.Drawing.Size(393, 235);
            // 
            // pNoParams
            // 
            this.pNoParams.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pNoParams.Location = new System.Drawing.Point(0, 0);
            this.pNoParams.Name = "pNoParams";
            this.pNoParams.Size = new System.Drawing.Size(393, 235);
            this.pNoParams.TabIndex = 1;
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.upVo);
            this.ultraTabPageControl1.Controls.Add(this.splitter2);
            this.ultraTabPageControl1.Controls.Add(this.upTools);
            this.ultraTabPageControl1.Controls.Add(this.splitter1);
            this.ultraTabPageControl1.Controls.Add(this.upGroup);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(0, 0);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Size = new System.Drawing.Size(850, 319);
            // 
            // upVo
            // 
            // 
            // upVo.ClientArea
            // 
            this.upVo.ClientArea.Controls.Add(this.ugVo);
            this.upVo.ClientArea.Controls.Add(this.ulVo);
            this.upVo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upVo.Location = new System.Drawing.Point(179, 0);
            this.upVo.Name = "upVo";
            this.upVo.Size = new System.Drawing.Size(273, 319);
            this.upVo.TabIndex = 6;
            // 
            // ugVo
            // 
            appearance60.BackColor = System.Drawing.SystemColors.Window;
            appearance60.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugVo.DisplayLayout.Appearance = appearance60;
            this.ugVo.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugVo.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance61.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance61.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance61.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance61.BorderColor = System.Drawing.SystemColors.Window;
            this.ugVo.DisplayLayout.GroupByBox.Appearance = appearance61;
            appearance62.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugVo.DisplayLayout.GroupByBox.BandLabelAppearance = appearance62;
            this.ugVo.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugVo.DisplayLayout.GroupByBox.Hidden = true;
            appearance63.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance63.BackColor2 = System.Drawing.SystemColors.Control;
            appearance63.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance63.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugVo.DisplayLayout.GroupByBox.PromptAppearance = appearance63;
            this.ugVo.DisplayLayout.MaxColScrollRegions = 1;
            this.ugVo.DisplayLayout.MaxRowScrollRegions = 1;
            appearance64.BackColor = System.Drawing.SystemColors.Window;
            appearance64.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugVo.DisplayLayout.Override.ActiveCellAppearance = appearance64;
            appearance65.BackColor = System.Drawing.SystemColors.Highlight;
            appearance65.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugVo.DisplayLayout.Override.ActiveRowAppearance = appearance65;
            this.ugVo.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugVo.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance68.BackColor = System.Drawing.SystemColors.Window;
            this.ugVo.DisplayLayout.Override.CardAreaAppearance = appearance68;
            appearance69.BorderColor = System.Drawing.Color.Silver;
            appearance69.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugVo.DisplayLayout.Override.CellAppearance = appearance69;
            this.ugVo.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugVo.DisplayLayout.Override.CellPadding = 0;
            appearance66.BackColor = System.Drawing.SystemColors.Control;
            appearance66.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance66.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance66.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance66.BorderColor = System.Drawing.SystemColors.Window;
            this.ugVo.DisplayLayout.Override.GroupByRowAppearance = appearance66;
            appearance67.TextHAlignAsString = "Left";
            this.ugVo.DisplayLayout.Override.HeaderAppearance = appearance67;
            this.ugVo.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugVo.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance71.BackColor = System.Drawing.SystemColors.Window;
            appearance71.BorderColor = System.Drawing.Color.Silver;
            this.ugVo.DisplayLayout.Override.RowAppearance = appearance71;
            this.ugVo.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugVo.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugVo.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance70.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugVo.DisplayLayout.Override.TemplateAddRowAppearance = appearance70;
            this.ugVo.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugVo.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugVo.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugVo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugVo.Location = new System.Drawing.Point(0, 0);
            this.ugVo.Name = "ugVo";
            this.ugVo.Size = new System.Drawing.Size(273, 319);
            this.ugVo.TabIndex = 5;
            this.ugVo.Text = "ultraGrid1";
            // 
            // ulVo
            // 
            appearance34.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance34.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance34.FontData.SizeInPoints = 10F;
            this.ulVo.Appearance = appearance34;
            this.ulVo.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulVo.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulVo.Location = new System.Drawing.Point(0, 0);
            this.ulVo.Name = "ulVo";
            this.ulVo.Size = new System.Drawing.Size(264, 22);
            this.ulVo.TabIndex = 4;
            this.ulVo.Text = "Види оплат";
            this.ulVo.UseAppStyling = false;
            this.ulVo.Visible = false;
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Right;
            this.splitter2.Location = new System.Drawing.Point(452, 0);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(1, 319);
            this.splitter2.TabIndex = 5;
            this.splitter2.TabStop = false;
            // 
            // upTools
            // 
            // 
            // upTools.ClientArea
            // 
            this.upTools.ClientArea.Controls.Add(this.utcParam);
            this.upTools.ClientArea.Controls.Add(this.upPeriod);
            this.upTools.ClientArea.Controls.Add(this.ulParams);
            this.upTools.Dock = System.Windows.Forms.DockStyle.Right;
            this.upTools.Location = new System.Drawing.Point(453, 0);
            this.upTools.Name = "upTools";
            this.upTools.Size = new System.Drawing.Size(397, 319);
            this.upTools.TabIndex = 4;
            // 
            // utcParam
            // 
            this.utcParam.Controls.Add(this.ultraTabSharedControlsPage2);
            this.utcParam.Controls.Add(this.ultraTabPageControl2);
            this.utcParam.Controls.Add(this.ultraTabPageControl3);
            this.utcParam.Controls.Add(this.ultraTabPageControl4);
            this.utcParam.Controls.Add(this.ultraTabPageControl5);
            this.utcParam.Controls.Add(this.ultraTabPageControl6);
            this.utcParam.Controls.Add(this.ultraTabPageControl7);
            this.utcParam.Controls.Add(this.ultraTabPageControl8);
            this.utcParam.Controls.Add(this.ultraTabPageControl9);
            this.utcParam.DrawFilter = new ZvitClientInterface.TabDrawFilter();
            this.utcParam.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcParam.Location = new System.Drawing.Point(0, 58);
            this.utcParam.Name = "utcParam";
            this.utcParam.SharedControlsPage = this.ultraTabSharedControlsPage2;
            this.utcParam.Size = new System.Drawing.Size(397, 261);
            this.utcParam.TabIndex = 7;
            ultraTab1.TabPage = this.ultraTabPageControl2;
            ultraTab1.Text = "tab1";
            ultraTab2.TabPage = this.ultraTabPageControl3;
            ultraTab2.Text = "tab2";
            ultraTab3.TabPage = this.ultraTabPageControl4;
            ultraTab3.Text = "tab3";
            ultraTab4.TabPage = this.ultraTabPageControl5;
            ultraTab4.Text = "tab4";
            ultraTab5.TabPage = this.ultraTabPageControl6;
            ultraTab5.Text = "tab5";
            ultraTab6.TabPage = this.ultraTabPageControl7;
            ultraTab6.Text = "tab6";
            ultraTab7.TabPage = this.ultraTabPageControl8;
            ultraTab7.Text = "tab7";
            ultraTab8.TabPage = this.ultraTabPageControl9;
            ultraTab8.Text = "tab8";
            this.utcParam.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2,
            ultraTab3,
            ultraTab4,
            ultraTab5,
            ultraTab6,
            ultraTab7,
            ultraTab8});
            // 
            // ultraTabSharedControlsPage2
            // 
            this.ultraTabSharedControlsPage2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage2.Name = "ultraTabSharedControlsPage2";
            this.ultraTabSharedControlsPage2.Size = new System.Drawing.Size(393, 235);
            // 
            // upPeriod
            // 
            // 
            // upPeriod.ClientArea
            // 
            this.upPeriod.ClientArea.Controls.Add(this.mtbDataEnd);
            this.upPeriod.ClientArea.Controls.Add(this.mtbDataBeg);
            this.upPeriod.ClientArea.Controls.Add(this.ulDateEnd);
            this.upPeriod.ClientArea.Controls.Add(this.ulDateBeg);
            this.upPeriod.Dock = System.Windows.Forms.DockStyle.Top;
            this.upPeriod.Location = new System.Drawing.Point(0, 22);
            this.upPeriod.Name = "upPeriod";
            this.upPeriod.Size = new System.Drawing.Size(397, 36);
            this.upPeriod.TabIndex = 6;
            // 
            // mtbDataEnd
            // 
            this.mtbDataEnd.Location = new System.Drawing.Point(256, 7);
            this.mtbDataEnd.Mask = "00/00/0000";
            this.mtbDataEnd.Name = "mtbDataEnd";
            this.mtbDataEnd.Size = new System.Drawing.Size(77, 20);
            this.mtbDataEnd.TabIndex = 159;
            this.mtbDataEnd.ValidatingType = typeof(System.DateTime);
            // 
            // mtbDataBeg
            // 
            this.mtbDataBeg.Location = new System.Drawing.Point(87, 7);
            this.mtbDataBeg.Mask = "00/00/0000";
            this.mtbDataBeg.Name = "mtbDataBeg";
            this.mtbDataBeg.Size = new System.Drawing.Size(73, 20);
            this.mtbDataBeg.TabIndex = 137;
            this.mtbDataBeg.ValidatingType = typeof(System.DateTime);
            // 
            // ulDateEnd
            // 
            this.ulDateEnd.Location = new System.Drawing.Point(158, 5);
            this.ulDateEnd.Name = "ulDateEnd";
            this.ulDateEnd.Size = new System.Drawing.Size(92, 30);
            this.ulDateEnd.TabIndex = 6;
            this.ulDateEnd.Text = "Дата закінчення";
            // 
            // ulDateBeg
            // 
            this.ulDateBeg.Location = new System.Drawing.Point(6, 5);
            this.ulDateBeg.Name = "ulDateBeg";
            this.ulDateBeg.Size = new System.Drawing.Size(75, 30);
            this.ulDateBeg.TabIndex = 0;
            this.ulDateBeg.Text = "Дата початку";
            // 
            // ulParams
            // 
            appearance42.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance42.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance42.FontData.SizeInPoints = 10F;
            this.ulParams.Appearance = appearance42;
            this.ulParams.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulParams.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulParams.Location = new System.Drawing.Point(0, 0);
            this.ulParams.Name = "ulParams";
            this.ulParams.Size = new System.Drawing.Size(397, 22);
            this.ulParams.TabIndex = 5;
            this.ulParams.Text = "Параметри";
            this.ulParams.UseAppStyling = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(178, 0);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(1, 319);
            this.splitter1.TabIndex = 2;
            this.splitter1.TabStop = false;
            // 
            // upGroup
            // 
            // 
            // upGroup.ClientArea
            // 
            this.upGroup.ClientArea.Controls.Add(this.uebCategory);
            this.upGroup.ClientArea.Controls.Add(this.ulCategory);
            this.upGroup.Dock = System.Windows.Forms.DockStyle.Left;
            this.upGroup.Location = new System.Drawing.Point(0, 0);
            this.upGroup.Name = "upGroup";
            this.upGroup.Size = new System.Drawing.Size(178, 319);
            this.upGroup.TabIndex = 0;
            // 
            // uebCategory
            // 
            appearance38.BackColor = System.Drawing.Color.White;
            appearance38.ForeColor = System.Drawing.Color.Black;
            this.uebCategory.Appearance = appearance38;
            this.uebCategory.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.uebCategory.Dock = System.Windows.Forms.DockStyle.Fill;
            appearance39.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance39.FontData.BoldAsString = "False";
            this.uebCategory.GroupSettings.AppearancesSmall.HeaderAppearance = appearance39;
            this.uebCategory.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            this.uebCategory.GroupSettings.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            this.uebCategory.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ControlContainer;
            this.uebCategory.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.uebCategory.Location = new System.Drawing.Point(0, 0);
            this.uebCategory.Name = "uebCategory";
            this.uebCategory.NavigationAllowGroupReorder = false;
            this.uebCategory.NavigationCurrentGroupAreaHeaderVisible = false;
            this.uebCategory.NavigationPaneExpandedState = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpandedState.Expanded;
            this.uebCategory.NavigationPaneExpansionMode = Infragistics.Win.UltraWinExplorerBar.NavigationPaneExpansionMode.OnSizeChanged;
            this.uebCategory.SettingsKey = "";
            this.uebCategory.ShowDefaultContextMenu = false;
            this.uebCategory.Size = new System.Drawing.Size(178, 319);
            this.uebCategory.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.uebCategory.TabIndex = 5;
            this.uebCategory.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.UltraFlat;
            this.uebCategory.GroupCollapsed += new Infragistics.Win.UltraWinExplorerBar.GroupCollapsedEventHandler(this.uebCategory_GroupCollapsed);
            // 
            // ulCategory
            // 
            appearance41.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance41.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance41.FontData.SizeInPoints = 10F;
            this.ulCategory.Appearance = appearance41;
            this.ulCategory.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Etched;
            this.ulCategory.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulCategory.Location = new System.Drawing.Point(0, 0);
            this.ulCategory.Name = "ulCategory";
            this.ulCategory.Size = new System.Drawing.Size(178, 22);
            this.ulCategory.TabIndex = 4;
            this.ulCategory.Text = "Групи";
            this.ulCategory.UseAppStyling = false;
            this.ulCategory.Visible = false;
            // 
            // ultraPanelOper
            // 
            this.ultraPanelOper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanelOper.ClientArea
            // 
            this.ultraPanelOper.ClientArea.Controls.Add(this.ubtnHelp);
            this.ultraPanelOper.ClientArea.Controls.Add(this.ultraBtCancel);
            this.ultraPanelOper.ClientArea.Controls.Add(this.ultraBtNext);
            this.ultraPanelOper.ClientArea.Controls.Add(this.ultraBtPrevious);
            this.ultraPanelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanelOper.Location = new System.Drawing.Point(0, 341);
            this.ultraPanelOper.Name = "ultraPanelOper";
            this.ultraPanelOper.Size = new System.Drawing.Size(850, 40);
            this.ultraPanelOper.TabIndex = 4;
            this.ultraPanelOper.TabStop = false;
            // 
            // ubtnHelp
            // 
            this.ubtnHelp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnHelp.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubtnHelp.Appearance.Options.UseFont = true;
            this.ubtnHelp.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnHelp.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubtnHelp.Location = new System.Drawing.Point(20, 7);
            this.ubtnHelp.Name = "ubtnHelp";
            this.ubtnHelp.Size = new System.Drawing.Size(100, 30);
            this.ubtnHelp.TabIndex = 4;
            this.ubtnHelp.Text = "Допомога";
            this.ubtnHelp.Visible = false;
            // 
            // ultraBtCancel
            // 
            this.ultraBtCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraBtCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ultraBtCancel.Appearance.Options.UseFont = true;
            this.ultraBtCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraBtCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraBtCancel.Location = new System.Drawing.Point(719, 7);
            this.ultraBtCancel.Name = "ultraBtCancel";
            this.ultraBtCancel.Size = new System.Drawing.Size(100, 23);
            this.ultraBtCancel.TabIndex = 3;
            this.ultraBtCancel.Text = "Скасувати";
            this.ultraBtCancel.Click += new System.EventHandler(this.ultraBtCancel_Click);
            // 
            // ultraBtNext
            // 
            this.ultraBtNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraBtNext.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ultraBtNext.Appearance.Options.UseFont = true;
            this.ultraBtNext.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraBtNext.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraBtNext.Location = new System.Drawing.Point(613, 7);
            this.ultraBtNext.Name = "ultraBtNext";
            this.ultraBtNext.Size = new System.Drawing.Size(100, 23);
            this.ultraBtNext.TabIndex = 2;
            this.ultraBtNext.Text = "Далі >>";
            this.ultraBtNext.Click += new System.EventHandler(this.ultraBtNext_Click);
            // 
            // ultraBtPrevious
            // 
            this.ultraBtPrevious.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraBtPrevious.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ultraBtPrevious.Appearance.Options.UseFont = true;
            this.ultraBtPrevious.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraBtPrevious.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ultraBtPrevious.Location = new System.Drawing.Point(154, 7);
            this.ultraBtPrevious.Name = "ultraBtPrevious";
            this.ultraBtPrevious.Size = new System.Drawing.Size(100, 30);
            this.ultraBtPrevious.TabIndex = 1;
            this.ultraBtPrevious.Text = "<< Назад";
            this.ultraBtPrevious.Visible = false;
            this.ultraBtPrevious.Click += new System.EventHandler(this.ultraBtPrevious_Click);
            // 
            // WizardVo_Fill_Panel
            // 
            // 
            // WizardVo_Fill_Panel.ClientArea
            // 
            this.WizardVo_Fill_Panel.ClientArea.Controls.Add(this.utcWizard);
            this.WizardVo_Fill_Panel.ClientArea.Controls.Add(this.upMsg);
            this.WizardVo_Fill_Panel.ClientArea.Controls.Add(this.upName);
            this.WizardVo_Fill_Panel.ClientArea.Controls.Add(this.ultraPanelOper);
            this.WizardVo_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.WizardVo_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.WizardVo_Fill_Panel.Location = new System.Drawing.Point(0, 54);
            this.WizardVo_Fill_Panel.Name = "WizardVo_Fill_Panel";
            this.WizardVo_Fill_Panel.Size = new System.Drawing.Size(850, 381);
            this.WizardVo_Fill_Panel.TabIndex = 13;
            // 
            // utcWizard
            // 
            this.utcWizard.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcWizard.Controls.Add(this.ultraTabPageControl1);
            this.utcWizard.DrawFilter = new ZvitClientInterface.TabDrawFilter();
            this.utcWizard.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcWizard.Location = new System.Drawing.Point(0, 0);
            this.utcWizard.Name = "utcWizard";
            this.utcWizard.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcWizard.Size = new System.Drawing.Size(850, 319);
            this.utcWizard.Style = Infragistics.Win.UltraWinTabControl.UltraTabControlStyle.UltraFlat;
            this.utcWizard.TabIndex = 8;
            ultraTab9.TabPage = this.ultraTabPageControl1;
            ultraTab9.Text = "tab1";
            this.utcWizard.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab9});
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(850, 319);
            // 
            // upMsg
            // 
            // 
            // upMsg.ClientArea
            // 
            this.upMsg.ClientArea.Controls.Add(this.ulMsg);
            this.upMsg.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.upMsg.Location = new System.Drawing.Point(0, 319);
            this.upMsg.Name = "upMsg";
            this.upMsg.Size = new System.Drawing.Size(850, 22);
            this.upMsg.TabIndex = 6;
            // 
            // ulMsg
            // 
            appearance40.TextHAlignAsString = "Center";
            appearance40.TextVAlignAsString = "Middle";
            this.ulMsg.Appearance = appearance40;
            this.ulMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ulMsg.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulMsg.Location = new System.Drawing.Point(0, 0);
            this.ulMsg.Name = "ulMsg";
            this.ulMsg.Size = new System.Drawing.Size(850, 22);
            this.ulMsg.TabIndex = 0;
            this.ulMsg.Text = "ultraLabel1";
            // 
            // upName
            // 
            // 
            // upName.ClientArea
            // 
            this.upName.ClientArea.Controls.Add(this.tbName);
            this.upName.ClientArea.Controls.Add(this.tbCharcode);
            this.upName.Dock = System.Windows.Forms.DockStyle.Top;
            this.upName.Location = new System.Drawing.Point(0, 0);
            this.upName.Name = "upName";
            this.upName.Size = new System.Drawing.Size(841, 31);
            this.upName.TabIndex = 5;
            this.upName.Visible = false;
            // 
            // tbName
            // 
            this.tbName.BackColor = System.Drawing.SystemColors.Window;
            this.tbName.Location = new System.Drawing.Point(68, 6);
            this.tbName.Name = "tbName";
            this.tbName.ReadOnly = true;
            this.tbName.Size = new System.Drawing.Size(699, 20);
            this.tbName.TabIndex = 1;
            // 
            // tbCharcode
            // 
            this.tbCharcode.BackColor = System.Drawing.SystemColors.Window;
            this.tbCharcode.Location = new System.Drawing.Point(12, 6);
            this.tbCharcode.Name = "tbCharcode";
            this.tbCharcode.ReadOnly = true;
            this.tbCharcode.Size = new System.Drawing.Size(50, 20);
            this.tbCharcode.TabIndex = 0;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Top
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Name = "_UCZvitSpr_Toolbars_Dock_Area_Top";
            this._UCZvitSpr_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(850, 54);
            this._UCZvitSpr_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbManager;
            // 
            // tbManager
            // 
            this.tbManager.DesignerFlags = 1;
            this.tbManager.DockWithinContainer = this;
            this.tbManager.DockWithinContainerBaseType = typeof(ZvitClientInterface.FormZBase);
            this.tbManager.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.tbManager.LockToolbars = true;
            this.tbManager.SettingsKey = "";
            this.tbManager.ShowFullMenusDelay = 500;
            this.tbManager.ShowQuickCustomizeButton = false;
            ultraToolbar2.DockedColumn = 0;
            ultraToolbar2.DockedRow = 0;
            ultraToolbar2.IsMainMenuBar = true;
            ultraToolbar2.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            popupMenuTool1});
            ultraToolbar2.Text = "UltraToolbar2";
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 1;
            labelTool1.InstanceProps.Width = 172;
            comboBoxTool1.InstanceProps.Width = 118;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            labelTool1,
            comboBoxTool1});
            ultraToolbar1.Text = "tbSpr";
            this.tbManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool11.SharedPropsInternal.Caption = "Додати";
            buttonTool11.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlI;
            buttonTool11.SharedPropsInternal.ToolTipText = "Додати (Ctrl + I)";
            buttonTool12.SharedPropsInternal.Caption = "Редагувати";
            buttonTool12.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.F2;
            buttonTool12.SharedPropsInternal.ToolTipText = "Редагувати (F2)";
            buttonTool13.SharedPropsInternal.Caption = "Видалити";
            buttonTool13.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlY;
            buttonTool13.SharedPropsInternal.ToolTipText = "Видалити (Ctrl + Y)";
            popupMenuTool2.SharedPropsInternal.Caption = "Файл";
            popupMenuTool2.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool15,
            buttonTool16,
            buttonTool17});
            buttonTool18.SharedPropsInternal.Caption = "Пошук";
            buttonTool18.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlG;
            buttonTool18.SharedPropsInternal.ToolTipText = "Пошук (Ctrl + G)";
            comboBoxTool2.SharedPropsInternal.Caption = "ComboBoxTool1";
            comboBoxTool2.SharedPropsInternal.CustomizerCaption = "Тип";
            comboBoxTool2.ValueList = valueList1;
            comboBoxTool3.SharedPropsInternal.Caption = "cbType";
            comboBoxTool3.ValueList = valueList2;
            buttonTool19.SharedPropsInternal.Caption = "Копіювати";
            buttonTool19.SharedPropsInternal.Shortcut = System.Windows.Forms.Shortcut.CtrlC;
            buttonTool19.SharedPropsInternal.ToolTipText = "Копіювати (Ctrl + C)";
            this.tbManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool18,
            comboBoxTool2,
            labelTool2,
            comboBoxTool3,
            buttonTool19});
            this.tbManager.AfterToolCloseup += new Infragistics.Win.UltraWinToolbars.ToolDropdownEventHandler(this.tbManager_AfterToolCloseup);
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Bottom
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 435);
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Name = "_UCZvitSpr_Toolbars_Dock_Area_Bottom";
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(850, 0);
            this._UCZvitSpr_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Left
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 54);
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Name = "_UCZvitSpr_Toolbars_Dock_Area_Left";
            this._UCZvitSpr_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 381);
            this._UCZvitSpr_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbManager;
            // 
            // _UCZvitSpr_Toolbars_Dock_Area_Right
            // 
            this._UCZvitSpr_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(850, 54);
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Name = "_UCZvitSpr_Toolbars_Dock_Area_Right";
            this._UCZvitSpr_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 381);
            this._UCZvitSpr_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbManager;
            // 
            // WizardVo
            // 
            this.AcceptButton = this.ultraBtNext;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(850, 435);
            this.Controls.Add(this.WizardVo_Fill_Panel);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCZvitSpr_Toolbars_Dock_Area_Top);
            this.Name = "WizardVo";
            this.Text = "Майстер додавання виду оплати";
            this.Load += new System.EventHandler(this.WizardVo_Load);
            this.ultraTabPageControl2.ResumeLayout(false);
            this.pSysPay.ResumeLayout(false);
            this.pSysPay.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudSysSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSysGraphCD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSysGraphName)).EndInit();
            this.ultraTabPageControl3.ResumeLayout(false);
            this.pPercent.ResumeLayout(false);
            this.pPercent.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudPercSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPerc)).EndInit();
            this.ultraTabPageControl4.ResumeLayout(false);
            this.pSum.ResumeLayout(false);
            this.pSumNad.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPercNad)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudSum)).EndInit();
            this.ultraTabPageControl5.ResumeLayout(false);
            this.pAlim.ResumeLayout(false);
            this.pAlim.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAlimSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAlimPerc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteINN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteSchet)).EndInit();
            this.ultraTabPageControl6.ResumeLayout(false);
            this.pZam.ResumeLayout(false);
            this.pZam.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudZamSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudZamPerc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteZamChCD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteZamChName)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteZamCD)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uteZamName)).EndInit();
            this.ultraTabPageControl7.ResumeLayout(false);
            this.pPilg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudPilgSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudPilgChild)).EndInit();
            this.ultraTabPageControl8.ResumeLayout(false);
            this.pAvn1.ResumeLayout(false);
            this.pAvn1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudAvnHours)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAvnDays)).EndInit();
            this.pAvn.ResumeLayout(false);
            this.pAvn.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudCalDays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAvnSum)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudAvnPerc)).EndInit();
            this.ultraTabPageControl9.ResumeLayout(false);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.upVo.ClientArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugVo)).EndInit();
            this.upTools.ClientArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcParam)).EndInit();
            this.upPeriod.ClientArea.ResumeLayout(false);
            this.upPeriod.ClientArea.PerformLayout();
            this.upGroup.ClientArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uebCategory)).EndInit();
            this.ultraPanelOper.ClientArea.ResumeLayout(false);
            this.WizardVo_Fill_Panel.ClientArea.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcWizard)).EndInit();
            this.upMsg.ClientArea.ResumeLayout(false);
            this.upName.ClientArea.ResumeLayout(false);
            this.upName.ClientArea.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tbManager)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>{
            {"tsbtnDelete", "delete_item"},
            {"tsbtnCopy", "copy"},
            {"tsbtnEdit", "edit_item"},
            {"tsbtnAdd", "add_item"},
             {"bntFind", "find"}};
        private Infragistics.Win.Misc.UltraPanel ultraPanelOper;
        private DevExpress.XtraEditors.SimpleButton ubtnHelp;
        private DevExpress.XtraEditors.SimpleButton ultraBtCancel;
        private DevExpress.XtraEditors.SimpleButton ultraBtNext;
        private DevExpress.XtraEditors.SimpleButton ultraBtPrevious;

        private Infragistics.Win.Misc.UltraPanel WizardVo_Fill_Panel;        
        private Infragistics.Win.Misc.UltraPanel upName;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbManager;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCZvitSpr_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.TextBox tbName;
        private System.Windows.Forms.TextBox tbCharcode;
        private Infragistics.Win.Misc.UltraPanel upMsg;
        private Infragistics.Win.Misc.UltraLabel ulMsg;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcWizard;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.Misc.UltraPanel upGroup;
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar uebCategory;
        private Infragistics.Win.Misc.UltraLabel ulCategory;
        private Infragistics.Win.Misc.UltraPanel upTools;
        private Infragistics.Win.Misc.UltraPanel upVo;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugVo;
        private Infragistics.Win.Misc.UltraLabel ulVo;
        private System.Windows.Forms.Splitter splitter2;
        private Infragistics.Win.Misc.UltraLabel ulParams;
        private Infragistics.Win.Misc.UltraPanel upPeriod;
        private Infragistics.Win.Misc.UltraLabel ulDateBeg;
        private Infragistics.Win.Misc.UltraLabel ulDateEnd;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcParam;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl4;
        private System.Windows.Forms.Panel pSysPay;
        private Infragistics.Win.Misc.UltraLabel ulSysGraphic;
        private Infragistics.Win.Misc.UltraLabel ulSysSum;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSysGraphName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSysGraphCD;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl3;
        private System.Windows.Forms.Panel pPercent;
        private System.Windows.Forms.Panel pSum;
        private System.Windows.Forms.Panel pSumNad;
        private Infragistics.Win.Misc.UltraLabel ulPercent;
        private Infragistics.Win.Misc.UltraLabel ulSum;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl5;
        private System.Windows.Forms.Panel pAlim;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteName;
        private Infragistics.Win.Misc.UltraLabel ulName;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteINN;
        private Infragistics.Win.Misc.UltraLabel ulINN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteSchet;
        private Infragistics.Win.Misc.UltraLabel ulSchet;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl6;
        private System.Windows.Forms.Panel pZam;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteZamChCD;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteZamChName;
        private Infragistics.Win.Misc.UltraLabel ulZamCh;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteZamCD;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uteZamName;
        private Infragistics.Win.Misc.UltraLabel ulZamName;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl7;
        private System.Windows.Forms.Panel pPilg;
        private Infragistics.Win.Misc.UltraLabel ulPilgSum;
        private Infragistics.Win.Misc.UltraLabel ulPilgChild;
        private Infragistics.Win.Misc.UltraLabel ulPilgComment1;
        private Infragistics.Win.Misc.UltraLabel ulPilgComment2;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl8;
        private System.Windows.Forms.Panel pAvn;
        private System.Windows.Forms.NumericUpDown nudAvnDays;
        private System.Windows.Forms.NumericUpDown nudAvnHours;
        private System.Windows.Forms.NumericUpDown nudPilgChild;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl9;
        private System.Windows.Forms.Panel pNoParams;
        private System.Windows.Forms.RadioButton rbAvnSum;
        private System.Windows.Forms.RadioButton rbAvnPerc;
        private System.Windows.Forms.RadioButton rbZamSum;
        private System.Windows.Forms.RadioButton rbZamPerc;
        private System.Windows.Forms.RadioButton rbAlimSum;
        private System.Windows.Forms.RadioButton rbAlimPerc;
        private System.Windows.Forms.RadioButton rbPercSum;
        private System.Windows.Forms.RadioButton rbPerc;
        private System.Windows.Forms.NumericUpDown nudAvnPerc;
        private System.Windows.Forms.NumericUpDown nudZamPerc;
        private System.Windows.Forms.NumericUpDown nudAlimPerc;
        private System.Windows.Forms.NumericUpDown nudPerc;
        private System.Windows.Forms.NumericUpDown nudPercNad;
        private System.Windows.Forms.NumericUpDown nudAvnSum;
        private System.Windows.Forms.NumericUpDown nudPilgSum;
        private System.Windows.Forms.NumericUpDown nudSysSum;
        private System.Windows.Forms.NumericUpDown nudPercSum;
        private System.Windows.Forms.NumericUpDown nudSum;
        private System.Windows.Forms.NumericUpDown nudAlimSum;
        private System.Windows.Forms.NumericUpDown nudZamSum;
        private System.Windows.Forms.MaskedTextBox mtbDataBeg;
        private System.Windows.Forms.MaskedTextBox mtbDataEnd;
        private System.Windows.Forms.Panel pAvn1;
        private System.Windows.Forms.RadioButton rbOnCalHours;
        private System.Windows.Forms.RadioButton rbOnCalDays;
        private System.Windows.Forms.NumericUpDown nudCalDays;
        private Infragistics.Win.Misc.UltraLabel ulAvnDm;
        private System.Windows.Forms.RadioButton rbAvnCal;
    }
}
