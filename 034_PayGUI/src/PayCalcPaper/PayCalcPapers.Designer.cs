namespace PayGUI.PayCalcPaper
{
    partial class PayCalcPapers
    {
        private System.ComponentModel.IContainer components;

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
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("utbMain");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool1 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriod");
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool1 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbPeriod");
            comboBoxTool1.SharedPropsInternal.MinWidth = 130;
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool2 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriodType");
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool3 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriod");
            Infragistics.Win.UltraWinToolbars.ComboBoxTool comboBoxTool2 = new Infragistics.Win.UltraWinToolbars.ComboBoxTool("cbPeriod");
            comboBoxTool2.SharedPropsInternal.MinWidth = 130;
            Infragistics.Win.ValueList valueList1 = new Infragistics.Win.ValueList(0);
            Infragistics.Win.UltraWinToolbars.LabelTool labelTool4 = new Infragistics.Win.UltraWinToolbars.LabelTool("lbPeriodType");
            this.upMain = new Infragistics.Win.Misc.UltraPanel();
            this.pBackGround = new System.Windows.Forms.Panel();
            this.pPaper = new System.Windows.Forms.Panel();
            this.ugCalcPapMain = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.splitter1 = new System.Windows.Forms.Splitter();
            this.upSys = new Infragistics.Win.Misc.UltraPanel();
            this.ugbMsg = new Infragistics.Win.Misc.UltraGroupBox();
            this.rtbMessage = new System.Windows.Forms.RichTextBox();
            this.splitter2 = new System.Windows.Forms.Splitter();
            this.utbmCalcPapMain = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._PayLicSchets_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicSchets_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicSchets_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicSchets_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.upMain.ClientArea.SuspendLayout();
            this.upMain.SuspendLayout();
            this.pBackGround.SuspendLayout();
            this.pPaper.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugCalcPapMain)).BeginInit();
            this.upSys.ClientArea.SuspendLayout();
            this.upSys.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugbMsg)).BeginInit();
            this.ugbMsg.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utbmCalcPapMain)).BeginInit();
            this.SuspendLayout();
            // 
            // upMain
            // 
            // 
            // upMain.ClientArea
            // 
            this.upMain.ClientArea.Controls.Add(this.pBackGround);
            this.upMain.ClientArea.Controls.Add(this.splitter1);
            this.upMain.ClientArea.Controls.Add(this.upSys);
            this.upMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.upMain.Location = new System.Drawing.Point(0, 29);
            this.upMain.Name = "upMain";
            this.upMain.Size = new System.Drawing.Size(778, 376);
            this.upMain.TabIndex = 9;
            // 
            // pBackGround
            // 
            this.pBackGround.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.pBackGround.Controls.Add(this.pPaper);
            this.pBackGround.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pBackGround.Location = new System.Drawing.Point(0, 0);
            this.pBackGround.Name = "pBackGround";
            this.pBackGround.Padding = new System.Windows.Forms.Padding(10);
            this.pBackGround.Size = new System.Drawing.Size(778, 224);
            this.pBackGround.TabIndex = 12;
            // 
            // pPaper
            // 
            this.pPaper.BackColor = System.Drawing.Color.White;
            this.pPaper.Controls.Add(this.ugCalcPapMain);
            this.pPaper.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pPaper.Location = new System.Drawing.Point(10, 10);
            this.pPaper.Name = "pPaper";
            this.pPaper.Padding = new System.Windows.Forms.Padding(10);
            this.pPaper.Size = new System.Drawing.Size(758, 204);
            this.pPaper.TabIndex = 4;
            // 
            // ugCalcPapMain
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugCalcPapMain.DisplayLayout.Appearance = appearance1;
            this.ugCalcPapMain.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Rounded1;
            this.ugCalcPapMain.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCalcPapMain.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCalcPapMain.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugCalcPapMain.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugCalcPapMain.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugCalcPapMain.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugCalcPapMain.DisplayLayout.MaxColScrollRegions = 1;
            this.ugCalcPapMain.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugCalcPapMain.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugCalcPapMain.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugCalcPapMain.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugCalcPapMain.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugCalcPapMain.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugCalcPapMain.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugCalcPapMain.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugCalcPapMain.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugCalcPapMain.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugCalcPapMain.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugCalcPapMain.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugCalcPapMain.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugCalcPapMain.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugCalcPapMain.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugCalcPapMain.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugCalcPapMain.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugCalcPapMain.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugCalcPapMain.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugCalcPapMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugCalcPapMain.Location = new System.Drawing.Point(10, 10);
            this.ugCalcPapMain.Name = "ugCalcPapMain";
            this.ugCalcPapMain.Size = new System.Drawing.Size(738, 184);
            this.ugCalcPapMain.TabIndex = 47;
            this.ugCalcPapMain.Text = "ultraGrid1";
            // 
            // splitter1
            // 
            this.splitter1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter1.Location = new System.Drawing.Point(0, 224);
            this.splitter1.Name = "splitter1";
            this.splitter1.Size = new System.Drawing.Size(778, 3);
            this.splitter1.TabIndex = 11;
            this.splitter1.TabStop = false;
            // 
            // upSys
            // 
            // 
            // upSys.ClientArea
            // 
            this.upSys.ClientArea.Controls.Add(this.ugbMsg);
            this.upSys.ClientArea.Controls.Add(this.splitter2);
            this.upSys.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.upSys.Location = new System.Drawing.Point(0, 227);
            this.upSys.Name = "upSys";
            this.upSys.Size = new System.Drawing.Size(778, 149);
            this.upSys.TabIndex = 10;
            // 
            // ugbMsg
            // 
            this.ugbMsg.Controls.Add(this.rtbMessage);
            this.ugbMsg.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugbMsg.Location = new System.Drawing.Point(0, 0);
            this.ugbMsg.Name = "ugbMsg";
            this.ugbMsg.Size = new System.Drawing.Size(778, 146);
            this.ugbMsg.TabIndex = 11;
            this.ugbMsg.Text = "Повідомлення";
            // 
            // rtbMessage
            // 
            this.rtbMessage.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.rtbMessage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.rtbMessage.Location = new System.Drawing.Point(3, 16);
            this.rtbMessage.Name = "rtbMessage";
            this.rtbMessage.Size = new System.Drawing.Size(772, 127);
            this.rtbMessage.TabIndex = 1;
            this.rtbMessage.Text = "";
            // 
            // splitter2
            // 
            this.splitter2.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitter2.Location = new System.Drawing.Point(0, 146);
            this.splitter2.Name = "splitter2";
            this.splitter2.Size = new System.Drawing.Size(778, 3);
            this.splitter2.TabIndex = 10;
            this.splitter2.TabStop = false;
            // 
            // utbmCalcPapMain
            // 
            appearance13.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.utbmCalcPapMain.Appearance = appearance13;
            this.utbmCalcPapMain.DesignerFlags = 1;
            this.utbmCalcPapMain.DockWithinContainer = this;
            this.utbmCalcPapMain.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.utbmCalcPapMain.LockToolbars = true;
            this.utbmCalcPapMain.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.utbmCalcPapMain.ShowFullMenusDelay = 500;
            this.utbmCalcPapMain.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            appearance14.TextHAlignAsString = "Center";
            labelTool1.InstanceProps.AppearancesSmall.Appearance = appearance14;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool1,
            comboBoxTool1,
            labelTool2});
            ultraToolbar1.Text = "utbMain";
            this.utbmCalcPapMain.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            labelTool3.SharedPropsInternal.Caption = "Період";
            comboBoxTool2.SharedPropsInternal.Caption = "ComboBoxTool1";
            comboBoxTool2.ValueList = valueList1;
            labelTool4.SharedPropsInternal.Caption = "Розрахунковий";
            this.utbmCalcPapMain.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            labelTool3,
            comboBoxTool2,
            labelTool4});
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Top
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PayLicSchets_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._PayLicSchets_Toolbars_Dock_Area_Top.Name = "_PayLicSchets_Toolbars_Dock_Area_Top";
            this._PayLicSchets_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(778, 29);
            this._PayLicSchets_Toolbars_Dock_Area_Top.ToolbarsManager = this.utbmCalcPapMain;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Bottom
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 405);
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.Name = "_PayLicSchets_Toolbars_Dock_Area_Bottom";
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(778, 0);
            this._PayLicSchets_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.utbmCalcPapMain;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Left
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PayLicSchets_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 29);
            this._PayLicSchets_Toolbars_Dock_Area_Left.Name = "_PayLicSchets_Toolbars_Dock_Area_Left";
            this._PayLicSchets_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 376);
            this._PayLicSchets_Toolbars_Dock_Area_Left.ToolbarsManager = this.utbmCalcPapMain;
            // 
            // _PayLicSchets_Toolbars_Dock_Area_Right
            // 
            this._PayLicSchets_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicSchets_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.ButtonFace;
            this._PayLicSchets_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PayLicSchets_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicSchets_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(778, 29);
            this._PayLicSchets_Toolbars_Dock_Area_Right.Name = "_PayLicSchets_Toolbars_Dock_Area_Right";
            this._PayLicSchets_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 376);
            this._PayLicSchets_Toolbars_Dock_Area_Right.ToolbarsManager = this.utbmCalcPapMain;
            // 
            // PayCalcPapers
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.upMain);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PayLicSchets_Toolbars_Dock_Area_Top);
            this.Name = "PayCalcPapers";
            this.Size = new System.Drawing.Size(778, 405);
            this.Load += new System.EventHandler(this.PayCalcPapers_Load);
            this.upMain.ClientArea.ResumeLayout(false);
            this.upMain.ResumeLayout(false);
            this.pBackGround.ResumeLayout(false);
            this.pPaper.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugCalcPapMain)).EndInit();
            this.upSys.ClientArea.ResumeLayout(false);
            this.upSys.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugbMsg)).EndInit();
            this.ugbMsg.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utbmCalcPapMain)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraPanel upMain;
        private System.Windows.Forms.Panel pBackGround;
        private System.Windows.Forms.Panel pPaper;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugCalcPapMain;
        private System.Windows.Forms.Splitter splitter1;
        private Infragistics.Win.Misc.UltraPanel upSys;
        private Infragistics.Win.Misc.UltraGroupBox ugbMsg;
        private System.Windows.Forms.RichTextBox rtbMessage;
        private System.Windows.Forms.Splitter splitter2;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager utbmCalcPapMain;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicSchets_Toolbars_Dock_Area_Top;
    }
}
