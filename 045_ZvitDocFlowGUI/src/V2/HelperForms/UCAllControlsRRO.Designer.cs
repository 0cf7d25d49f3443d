using System;
using System.Windows.Forms;
using ZvitInterface.RstCommon;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitDocFlowInterface;
using ZvitClientInterface;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    partial class UCAllControlsRRO
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.scrollPanel = new Infragistics.Win.Misc.UltraPanel();
            this.routes = new UCRoutes();
            this.ucSprComboVertType = new UCSprComboVert();
            this.numrro = new UCSprEditorVert();
            this.ucSprEditorVertEconomUn = new UCSprEditorVert();
            this.zclAnalytics = new ZvitClientInterface.ZvitColorLabel();
            this.uname = new UCSprComboVert();
            this.ucSttNav = new UCOptionsRRO();
            this.dtSelect = new UCDTESwitch();
            this.zclDoc = new ZvitClientInterface.ZvitColorLabel();
            this.scrollPanel.ClientArea.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // scrollPanel
            // 
            this.scrollPanel.AutoScroll = true;
            // 
            // scrollPanel.ClientArea
            // 
            this.scrollPanel.ClientArea.Controls.Add(this.routes);
            this.scrollPanel.ClientArea.Controls.Add(this.ucSprComboVertType);
            this.scrollPanel.ClientArea.Controls.Add(this.numrro);
            this.scrollPanel.ClientArea.Controls.Add(this.ucSprEditorVertEconomUn);
            this.scrollPanel.ClientArea.Controls.Add(this.zclAnalytics);
            this.scrollPanel.ClientArea.Controls.Add(this.uname);
            this.scrollPanel.ClientArea.Controls.Add(this.ucSttNav);
            this.scrollPanel.ClientArea.Controls.Add(this.dtSelect);
            this.scrollPanel.ClientArea.Controls.Add(this.zclDoc);
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.Location = new System.Drawing.Point(0, 0);
            this.scrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.Size = new System.Drawing.Size(278, 602);
            this.scrollPanel.TabIndex = 25;
            // 
            // routes
            // 
            this.routes.AllowedRoute = default(ZvitInterface.RTFDoc.RTFDocRoute);
            this.routes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.routes.BackColor = System.Drawing.Color.White;
            this.routes.Caption = "Напрямок:";
            this.routes.ConditionName = "ROUTE";
            this.routes.ConditionsProvider = null;
            this.routes.Dock = System.Windows.Forms.DockStyle.Top;
            this.routes.Location = new System.Drawing.Point(0, 498);
            this.routes.Name = "routes";
            this.routes.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.routes.Size = new System.Drawing.Size(261, 115);
            this.routes.TabIndex = 30;
            // 
            // ucSprComboVertType
            // 
            this.ucSprComboVertType.BackColor = System.Drawing.Color.Transparent;
            this.ucSprComboVertType.Caption = "Тип:";
            this.ucSprComboVertType.ConditionName = "RROGRP";
            this.ucSprComboVertType.ConditionsProvider = null;
            this.ucSprComboVertType.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSprComboVertType.Location = new System.Drawing.Point(0, 448);
            this.ucSprComboVertType.Name = "ucSprComboVertType";
            this.ucSprComboVertType.Size = new System.Drawing.Size(261, 50);
            this.ucSprComboVertType.SprName = "RROGRP";
            this.ucSprComboVertType.TabIndex = 24;
            // 
            // numrro
            // 
            this.numrro.BackColor = System.Drawing.Color.Transparent;
            this.numrro.Caption = "РРО:";
            this.numrro.ConditionName = "RROFACTORYNUM";
            this.numrro.ConditionsProvider = null;
            this.numrro.Dock = System.Windows.Forms.DockStyle.Top;
            this.numrro.EditorReadonly = false;
            this.numrro.Location = new System.Drawing.Point(0, 398);
            this.numrro.Name = "numrro";
            this.numrro.SelectedSprRow = null;
            this.numrro.Size = new System.Drawing.Size(261, 50);
            this.numrro.SprField = "NUMBERRRO";
            this.numrro.SprName = "HBRRO";
            this.numrro.TabIndex = 28;
            // 
            // ucSprEditorVertEconomUn
            // 
            this.ucSprEditorVertEconomUn.BackColor = System.Drawing.Color.Transparent;
            this.ucSprEditorVertEconomUn.Caption = "Господарська одиниця:";
            this.ucSprEditorVertEconomUn.ConditionName = "ECONOMUNID";
            this.ucSprEditorVertEconomUn.ConditionsProvider = null;
            this.ucSprEditorVertEconomUn.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSprEditorVertEconomUn.EditorReadonly = false;
            this.ucSprEditorVertEconomUn.Location = new System.Drawing.Point(0, 348);
            this.ucSprEditorVertEconomUn.Name = "ucSprEditorVertEconomUn";
            this.ucSprEditorVertEconomUn.SelectedSprRow = null;
            this.ucSprEditorVertEconomUn.Size = new System.Drawing.Size(261, 50);
            this.ucSprEditorVertEconomUn.SprField = "IDENTO";
            this.ucSprEditorVertEconomUn.SprName = "HBECONOMUNITS";
            this.ucSprEditorVertEconomUn.TabIndex = 31;
            // 
            // zclAnalytics
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.zclAnalytics.Appearance = appearance1;
            this.zclAnalytics.Dock = System.Windows.Forms.DockStyle.Top;
            this.zclAnalytics.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zclAnalytics.Location = new System.Drawing.Point(0, 325);
            this.zclAnalytics.Name = "zclAnalytics";
            this.zclAnalytics.Size = new System.Drawing.Size(261, 23);
            this.zclAnalytics.TabIndex = 29;
            this.zclAnalytics.Text = "Аналітика";
            // 
            // uname
            // 
            this.uname.BackColor = System.Drawing.Color.Transparent;
            this.uname.Caption = "Автор:";
            this.uname.ConditionName = "IUSER";
            this.uname.ConditionsProvider = null;
            this.uname.Dock = System.Windows.Forms.DockStyle.Top;
            this.uname.Location = new System.Drawing.Point(0, 275);
            this.uname.Name = "uname";
            this.uname.Size = new System.Drawing.Size(261, 50);
            this.uname.SprName = "IUSER";
            this.uname.TabIndex = 23;
            // 
            // ucSttNav
            // 
            this.ucSttNav.Caption = null;
            this.ucSttNav.ConditionName = "STATUSNAV";
            this.ucSttNav.ConditionsProvider = null;
            this.ucSttNav.Dock = System.Windows.Forms.DockStyle.Top;
            this.ucSttNav.Location = new System.Drawing.Point(0, 225);
            this.ucSttNav.Name = "ucSttNav";
            this.ucSttNav.Size = new System.Drawing.Size(261, 50);
            this.ucSttNav.TabIndex = 22;
            // 
            // dtSelect
            // 
            this.dtSelect.BackColor = System.Drawing.Color.Transparent;
            this.dtSelect.Caption = "Дата:";
            this.dtSelect.ConditionName = "DOCDATE";
            this.dtSelect.ConditionsProvider = null;
            this.dtSelect.CrtDateCaption = "Створення/Отримання";
            this.dtSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtSelect.Location = new System.Drawing.Point(0, 23);
            this.dtSelect.Name = "dtSelect";
            this.dtSelect.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.dtSelect.Period = new System.DateTime(2020, 7, 1, 0, 0, 0, 0);
            this.dtSelect.RstPerMode = RstPerType.Period;
            this.dtSelect.Size = new System.Drawing.Size(261, 202);
            this.dtSelect.TabIndex = 0;
            // 
            // zclDoc
            // 
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.zclDoc.Appearance = appearance2;
            this.zclDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.zclDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zclDoc.Location = new System.Drawing.Point(0, 0);
            this.zclDoc.Name = "zclDoc";
            this.zclDoc.Size = new System.Drawing.Size(261, 23);
            this.zclDoc.TabIndex = 21;
            this.zclDoc.Text = "Документ";
            // 
            // UCAllControlsRRO
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.scrollPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCAllControlsRRO";
            this.Size = new System.Drawing.Size(278, 602);
            this.scrollPanel.ClientArea.ResumeLayout(false);
            this.scrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private UCDTESwitch dtSelect;
        private ZvitClientInterface.ZvitColorLabel zclDoc;
        private Infragistics.Win.Misc.UltraPanel scrollPanel;
        private UCOptionsRRO ucSttNav;
        private UCSprComboVert uname;
        private UCSprComboVert ucSprComboVertType;
        private UCSprEditorVert numrro;
        private ZvitClientInterface.ZvitColorLabel zclAnalytics;
        private UCRoutes routes;
        private UCSprEditorVert ucSprEditorVertEconomUn;
    }
}
