using System;
using System.Drawing;
using System.Windows.Forms;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;

using EvreTix.Utl;
using ZvitClientInterface;

namespace PayGUI.PayCalcPaper
{
    partial class ViewExplan : FormZBase
    {
        private System.ComponentModel.IContainer components;

        #region Windows Form Designer generated code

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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            UltraToolbar ultraToolbar4 = new UltraToolbar("utbMain");
            ButtonTool buttonTool2 = new ButtonTool("btZoomIn");
            ButtonTool buttonTool3 = new ButtonTool("btZoomOut");
            ButtonTool buttonTool25 = new ButtonTool("btPrint");
            LabelTool labelTool17 = new LabelTool("lbPeriod");
            ComboBoxTool comboBoxTool2 = new ComboBoxTool("cbPeriod");
            Infragistics.Win.ValueList valueList4 = new Infragistics.Win.ValueList(0);
            LabelTool labelTool18 = new LabelTool("lbPeriodType");
            ButtonTool buttonTool26 = new ButtonTool("btZoomIn");
            ButtonTool buttonTool27 = new ButtonTool("btZoomOut");
            ButtonTool buttonTool52 = new ButtonTool("btPrint");
            this.upMng = new Infragistics.Win.Misc.UltraPanel();
            this.upBtn = new Infragistics.Win.Misc.UltraPanel();
            this.ubPrint = new DevExpress.XtraEditors.SimpleButton();
            this.ubClose = new DevExpress.XtraEditors.SimpleButton();
            this.pBackGround = new System.Windows.Forms.Panel();
            this.pPaper = new System.Windows.Forms.Panel();
            this.upView = new Infragistics.Win.Misc.UltraPanel();
            this.ufteExplan = new Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.upMenu = new Infragistics.Win.Misc.UltraPanel();
            this.uebVos = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.ulMenu = new Infragistics.Win.Misc.UltraLabel();
            this.utbmExplan = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PayLicSchets_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicSchets_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicSchets_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicSchets_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.upMng.ClientArea.SuspendLayout();
            this.upMng.SuspendLayout();
            this.upBtn.ClientArea.SuspendLayout();
            this.upBtn.SuspendLayout();
            this.pBackGround.SuspendLayout();
            this.pPaper.SuspendLayout();
            this.upView.ClientArea.SuspendLayout();
            this.upView.SuspendLayout();
            this.upMenu.ClientArea.SuspendLayout();
            this.upMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uebVos)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbmExplan)).BeginInit();
            this.SuspendLayout();
            // 
            // upMng
            // 
            this.upMng.ClientArea.Controls.Add(this.upBtn);
            this.upMng.Dock = DockStyle.Bottom;
            this.upMng.Location = new Point(0, 389);
            this.upMng.Name = "upMng";
            this.upMng.Size = new Size(717, 29);
            this.upMng.TabIndex = 3;
            // 
            // upBtn
            // 
            this.upBtn.ClientArea.Controls.Add(this.ubPrint);
            this.upBtn.ClientArea.Controls.Add(this.ubClose);
            this.upBtn.Dock = DockStyle.Right;
            this.upBtn.Location = new Point(429, 0);
            this.upBtn.Name = "upBtn";
            this.upBtn.Size = new Size(288, 29);
            this.upBtn.TabIndex = 3;
            // 
            // ubPrint
            // 
            this.ubPrint.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ubPrint.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.ubPrint.Appearance.Options.UseFont = true;
            this.ubPrint.AutoWidthInLayoutControl = true;
            this.ubPrint.Location = new System.Drawing.Point(14, 6);
            this.ubPrint.Name = "ubPrint";
            this.ubPrint.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubPrint.Size = new System.Drawing.Size(83, 23);
            this.ubPrint.TabIndex = 1;
            this.ubPrint.Text = "Друк";
            this.ubPrint.Visible = false;
            // 
            // ubClose
            // 
            this.ubClose.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            this.ubClose.Appearance.Font = new Font("Segoe UI", 9F);
            this.ubClose.Appearance.Options.UseFont = true;
            this.ubClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubClose.Location = new System.Drawing.Point(199, 6);
            this.ubClose.Name = "ubClose";
            this.ubClose.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.ubClose.Size = new System.Drawing.Size(77, 23);
            this.ubClose.TabIndex = 0;
            this.ubClose.Text = "Закрити";
            // 
            // pBackGround
            // 
            this.pBackGround.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pBackGround.Controls.Add(this.pPaper);
            this.pBackGround.Dock = DockStyle.Fill;
            this.pBackGround.Location = new Point(0, 43);
            this.pBackGround.Name = "pBackGround";
            this.pBackGround.Padding = new System.Windows.Forms.Padding(10);
            this.pBackGround.Size = new Size(717, 346);
            this.pBackGround.TabIndex = 7;
            // 
            // pPaper
            // 
            this.pPaper.BackColor = Color.White;
            this.pPaper.Controls.Add(this.upView);
            this.pPaper.Controls.Add(this.splitter1);
            this.pPaper.Controls.Add(this.upMenu);
            this.pPaper.Dock = DockStyle.Fill;
            this.pPaper.Location = new System.Drawing.Point(10, 10);
            this.pPaper.Name = "pPaper";
            this.pPaper.Padding = new System.Windows.Forms.Padding(10);
            this.pPaper.Size = new System.Drawing.Size(697, 326);
            this.pPaper.TabIndex = 0;
            // 
            // upView
            // 
            this.upView.ClientArea.Controls.Add(this.ufteExplan);
            this.upView.ClientArea.Controls.Add(this.ultraLabel1);
            this.upView.Dock = DockStyle.Fill;
            this.upView.Location = new Point(176, 10);
            this.upView.Name = "upView";
            this.upView.Size = new Size(511, 306);
            this.upView.TabIndex = 4;
            // 
            // ufteExplan
            // 
            appearance14.BackColor = System.Drawing.Color.White;
            this.ufteExplan.Appearance = appearance14;
            this.ufteExplan.BorderStyle = UIElementBorderStyle.Solid;
            this.ufteExplan.Dock = DockStyle.Fill;
            this.ufteExplan.Location = new System.Drawing.Point(0, 22);
            this.ufteExplan.Name = "ufteExplan";
            this.ufteExplan.ReadOnly = true;
            this.ufteExplan.Size = new Size(511, 284);
            this.ufteExplan.TabIndex = 4;
            this.ufteExplan.TreatValueAs = Infragistics.Win.FormattedLinkLabel.TreatValueAs.FormattedText;
            this.ufteExplan.UseAppStyling = false;
            this.ufteExplan.Value = "ultraFormattedTextEditor1";
            // 
            // ultraLabel1
            // 
            appearance11.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance11.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance11.FontData.SizeInPoints = 10F;
            this.ultraLabel1.Appearance = appearance11;
            this.ultraLabel1.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraLabel1.Dock = DockStyle.Top;
            this.ultraLabel1.Location = new Point(0, 0);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new Size(511, 22);
            this.ultraLabel1.TabIndex = 3;
            this.ultraLabel1.Text = "Роз\'яснення розрахунку";
            this.ultraLabel1.UseAppStyling = false;
            this.ultraLabel1.Visible = false;
            // 
            // splitter1
            // 
            this.splitter1.Location = new System.Drawing.Point(173, 10);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(3, 306);
            this.splitter1.TabIndex = 3;
            this.splitter1.TabStop = false;
            // 
            // upMenu
            // 
            this.upMenu.ClientArea.Controls.Add(this.uebVos);
            this.upMenu.ClientArea.Controls.Add(this.ulMenu);
            this.upMenu.Dock = DockStyle.Left;
            this.upMenu.Location = new Point(10, 10);
            this.upMenu.Name = "upMenu";
            this.upMenu.Size = new Size(163, 306);
            this.upMenu.TabIndex = 2;
            // 
            // uebVos
            // 
            this.uebVos.Dock = DockStyle.Fill;
            this.uebVos.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.Flat;
            this.uebVos.Location = new Point(0, 22);
            this.uebVos.Name = "uebVos";
            this.uebVos.ShowDefaultContextMenu = false;
            this.uebVos.Size = new Size(163, 284);
            this.uebVos.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.VisualStudio2005Toolbox;
            this.uebVos.TabIndex = 3;
            this.uebVos.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.OutlookNavigationPane;
            // 
            // ulMenu
            // 
            appearance17.BackColor = System.Drawing.SystemColors.ButtonFace;
            appearance17.BorderColor3DBase = System.Drawing.SystemColors.Control;
            appearance17.FontData.SizeInPoints = 10F;
            this.ulMenu.Appearance = appearance17;
            this.ulMenu.BorderStyleOuter = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ulMenu.Dock = DockStyle.Top;
            this.ulMenu.Location = new Point(0, 0);
            this.ulMenu.Name = "ulMenu";
            this.ulMenu.Size = new Size(163, 22);
            this.ulMenu.TabIndex = 2;
            this.ulMenu.Text = "Види оплат";
            this.ulMenu.UseAppStyling = false;
            this.ulMenu.Visible = false;
            // 
            // utbmExplan
            // 
            appearance2.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.utbmExplan.Appearance = appearance2;
            this.utbmExplan.DesignerFlags = 1;
            this.utbmExplan.DockWithinContainer = this;
            this.utbmExplan.DockWithinContainerBaseType = typeof(ZvitClientInterface.FormZBase);
            this.utbmExplan.ImageSizeSmall = new System.Drawing.Size(32, 32);
            this.utbmExplan.ImageSizeTouchLarge = new System.Drawing.Size(32, 32);
            this.utbmExplan.ImageSizeTouchSmall = new System.Drawing.Size(32, 32);
            this.utbmExplan.LockToolbars = true;
            this.utbmExplan.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.utbmExplan.ShowFullMenusDelay = 500;
            this.utbmExplan.ShowQuickCustomizeButton = false;
            ultraToolbar4.DockedColumn = 0;
            ultraToolbar4.DockedRow = 0;
            ultraToolbar4.NonInheritedTools.AddRange(new ToolBase[] {
            buttonTool2,
            buttonTool3,
            buttonTool25});
            ultraToolbar4.Text = "utbMain";
            this.utbmExplan.Toolbars.AddRange(new UltraToolbar[] {
            ultraToolbar4});
            labelTool17.SharedPropsInternal.Caption = "Період";
            comboBoxTool2.SharedPropsInternal.Caption = "ComboBoxTool1";
            comboBoxTool2.ValueList = valueList4;
            labelTool18.SharedPropsInternal.Caption = "Розрахунковий";
            buttonTool26.SharedPropsInternal.Caption = "Збільшити";
            buttonTool26.SharedPropsInternal.CustomizerCaption = "explan2";
            buttonTool26.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool27.SharedPropsInternal.Caption = "Зменшити";
            buttonTool27.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            buttonTool52.SharedPropsInternal.Caption = "Друк";
            buttonTool52.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            this.utbmExplan.Tools.AddRange(new ToolBase[] {
            labelTool17,
            comboBoxTool2,
            labelTool18,
            buttonTool26,
            buttonTool27,
            buttonTool52});
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Top
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._PayLicSchets_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PayLicSchets_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Top.Location = new Point(0, 0);
            this._PayLicSchets_Toolbars_Dock_Area_Top.Name = "_PayLicSchets_Toolbars_Dock_Area_Top";
            this._PayLicSchets_Toolbars_Dock_Area_Top.Size = new Size(717, 43);
            this._PayLicSchets_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbmExplan;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Bottom
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.Location = new Point(0, 418);
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.Name = "_PayLicSchets_Toolbars_Dock_Area_Bottom";
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.Size = new Size(717, 0);
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utbmExplan;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Left
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._PayLicSchets_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PayLicSchets_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Left.Location = new Point(0, 43);
            this._PayLicSchets_Toolbars_Dock_Area_Left.Name = "_PayLicSchets_Toolbars_Dock_Area_Left";
            this._PayLicSchets_Toolbars_Dock_Area_Left.Size = new Size(0, 375);
            this._PayLicSchets_Toolbars_Dock_Area_Left.ToolbarsManager = this.utbmExplan;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Right
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._PayLicSchets_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PayLicSchets_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Right.Location = new Point(717, 43);
            this._PayLicSchets_Toolbars_Dock_Area_Right.Name = "_PayLicSchets_Toolbars_Dock_Area_Right";
            this._PayLicSchets_Toolbars_Dock_Area_Right.Size = new Size(0, 375);
            this._PayLicSchets_Toolbars_Dock_Area_Right.ToolbarsManager = this.utbmExplan;
            // 
            // ViewExplan
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(717, 418);
            this.Controls.Add(this.pBackGround);
            this.Controls.Add(this.upMng);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Top);
            this.Name = "ViewExplan";
            this.Text = "Роз\'яснення розрахунку";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.ViewExplan_FormClosed);
            this.Load += new System.EventHandler(this.ViewExplan_Load);
            this.upMng.ClientArea.ResumeLayout(false);
            this.upMng.ResumeLayout(false);
            this.upBtn.ClientArea.ResumeLayout(false);
            this.upBtn.ResumeLayout(false);
            this.pBackGround.ResumeLayout(false);
            this.pPaper.ResumeLayout(false);
            this.upView.ClientArea.ResumeLayout(false);
            this.upView.ResumeLayout(false);
            this.upMenu.ClientArea.ResumeLayout(false);
            this.upMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uebVos)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.utbmExplan)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private UltraPanel upMng;
        private UltraPanel upBtn;
        private Panel pBackGround;
        private Panel pPaper;
        private UltraPanel upView;
        private UltraLabel ultraLabel1;
        private Splitter splitter1;
        private UltraPanel upMenu;
        private UltraExplorerBar uebVos;
        private UltraLabel ulMenu;
        private Infragistics.Win.FormattedLinkLabel.UltraFormattedTextEditor ufteExplan;
        private UltraToolbarsManager utbmExplan;
        private UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Left;
        private UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Right;
        private UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Bottom;
        private UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Top;
        private DevExpress.XtraEditors.SimpleButton ubPrint;
        private DevExpress.XtraEditors.SimpleButton ubClose;
    }
}
