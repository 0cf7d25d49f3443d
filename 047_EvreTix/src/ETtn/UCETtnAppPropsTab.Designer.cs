namespace EvreTix.ETtn
{
    partial class UCETtnAppPropsTab
    {
        /// <summary> 
        /// Требуется переменная конструктора.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Освободить все используемые ресурсы.
        /// </summary>
        /// <param name="disposing">истинно, если управляемый ресурс должен быть удален; иначе ложно.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Код, автоматически созданный конструктором компонентов

        /// <summary> 
        /// Метод поддержки конструктора - не изменяйте 
        /// содержимое этого метода с помощью редактора кода.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("ETtnAppendixModel", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Code");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("FileName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Status");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("StatusName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Kind");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KindName");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IdNumber");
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("send");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reject");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("add");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("del");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("send");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("reject");
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.UCETtnAppPropsTab_Fill_Panel = new System.Windows.Forms.Panel();
            this.ugRst = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.eTtnAppendixModelBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.tbMgr = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.UCETtnAppPropsTab_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugRst)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.eTtnAppendixModelBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMgr)).BeginInit();
            this.SuspendLayout();
            // 
            // UCETtnAppPropsTab_Fill_Panel
            // 
            this.UCETtnAppPropsTab_Fill_Panel.Controls.Add(this.ugRst);
            this.UCETtnAppPropsTab_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.UCETtnAppPropsTab_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.UCETtnAppPropsTab_Fill_Panel.Location = new System.Drawing.Point(0, 27);
            this.UCETtnAppPropsTab_Fill_Panel.Name = "UCETtnAppPropsTab_Fill_Panel";
            this.UCETtnAppPropsTab_Fill_Panel.Size = new System.Drawing.Size(702, 344);
            this.UCETtnAppPropsTab_Fill_Panel.TabIndex = 0;
            // 
            // ugRst
            // 
            this.ugRst.DataSource = this.eTtnAppendixModelBindingSource;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugRst.DisplayLayout.Appearance = appearance1;
            this.ugRst.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 4;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn1.Width = 76;
            ultraGridColumn2.Header.Caption = "Файл";
            ultraGridColumn2.Header.VisiblePosition = 0;
            ultraGridColumn2.Width = 175;
            ultraGridColumn3.Header.VisiblePosition = 5;
            ultraGridColumn3.Hidden = true;
            ultraGridColumn3.Width = 70;
            ultraGridColumn4.Header.Caption = "Статус";
            ultraGridColumn4.Header.VisiblePosition = 2;
            ultraGridColumn4.Width = 175;
            ultraGridColumn5.Header.VisiblePosition = 6;
            ultraGridColumn5.Hidden = true;
            ultraGridColumn5.Width = 58;
            ultraGridColumn6.Header.Caption = "Тип файлу";
            ultraGridColumn6.Header.VisiblePosition = 1;
            ultraGridColumn6.Width = 175;
            ultraGridColumn7.Header.Caption = "Ідентифікатор";
            ultraGridColumn7.Header.VisiblePosition = 3;
            ultraGridColumn7.Width = 175;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7});
            this.ugRst.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugRst.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugRst.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugRst.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugRst.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugRst.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugRst.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugRst.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugRst.DisplayLayout.MaxColScrollRegions = 1;
            this.ugRst.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugRst.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugRst.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugRst.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugRst.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugRst.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugRst.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugRst.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugRst.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ugRst.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugRst.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugRst.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugRst.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugRst.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugRst.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugRst.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugRst.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.None;
            this.ugRst.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.None;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugRst.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugRst.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugRst.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugRst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugRst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugRst.Location = new System.Drawing.Point(0, 0);
            this.ugRst.Name = "ugRst";
            this.ugRst.Size = new System.Drawing.Size(702, 344);
            this.ugRst.TabIndex = 0;
            this.ugRst.Text = "ultraGrid1";
            this.ugRst.AfterCellActivate += new System.EventHandler(this.ugRst_AfterCellActivate);
            this.ugRst.AfterSelectChange += new Infragistics.Win.UltraWinGrid.AfterSelectChangeEventHandler(this.ugRst_AfterSelectChange);
            // 
            // _UCETtnAppPropsTab_Toolbars_Dock_Area_Left
            // 
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Left.BackColor = System.Drawing.SystemColors.Control;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 27);
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Left.Name = "_UCETtnAppPropsTab_Toolbars_Dock_Area_Left";
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 344);
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Left.ToolbarsManager = this.tbMgr;
            // 
            // _UCETtnAppPropsTab_Toolbars_Dock_Area_Right
            // 
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Right.BackColor = System.Drawing.SystemColors.Control;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(702, 27);
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Right.Name = "_UCETtnAppPropsTab_Toolbars_Dock_Area_Right";
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 344);
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Right.ToolbarsManager = this.tbMgr;
            // 
            // _UCETtnAppPropsTab_Toolbars_Dock_Area_Top
            // 
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Top.BackColor = System.Drawing.SystemColors.Control;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Top.Name = "_UCETtnAppPropsTab_Toolbars_Dock_Area_Top";
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(702, 27);
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Top.ToolbarsManager = this.tbMgr;
            // 
            // _UCETtnAppPropsTab_Toolbars_Dock_Area_Bottom
            // 
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.SystemColors.Control;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 371);
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Bottom.Name = "_UCETtnAppPropsTab_Toolbars_Dock_Area_Bottom";
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(702, 0);
            this._UCETtnAppPropsTab_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.tbMgr;
            // 
            // eTtnAppendixModelBindingSource
            // 
            this.eTtnAppendixModelBindingSource.DataSource = typeof(ZvitInterface.ETtn.ETtnAppendixModel);
            // 
            // tbMgr
            // 
            this.tbMgr.DesignerFlags = 1;
            this.tbMgr.DockWithinContainer = this;
            this.tbMgr.LockToolbars = true;
            this.tbMgr.ShowFullMenusDelay = 500;
            this.tbMgr.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            buttonTool4.InstanceProps.IsFirstInGroup = true;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
            ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ultraToolbar1.Settings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.Text = "UltraToolbar1";
            this.tbMgr.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool6.SharedPropsInternal.Caption = "Додати";
            buttonTool7.SharedPropsInternal.Caption = "Зберегти";
            buttonTool8.SharedPropsInternal.Caption = "Видалити";
            buttonTool9.SharedPropsInternal.Caption = "Відправити на реєстрацію";
            appearance13.Image = global::EvreTix.Properties.Resources.error;
            buttonTool10.SharedProps.AppearancesSmall.Appearance = appearance13;
            buttonTool10.SharedPropsInternal.Caption = "Відхилити";
            this.tbMgr.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10});
            this.tbMgr.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.tbMgr_ToolClick);
            // 
            // UCETtnAppPropsTab
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.UCETtnAppPropsTab_Fill_Panel);
            this.Controls.Add(this._UCETtnAppPropsTab_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._UCETtnAppPropsTab_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._UCETtnAppPropsTab_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._UCETtnAppPropsTab_Toolbars_Dock_Area_Top);
            this.Name = "UCETtnAppPropsTab";
            this.Size = new System.Drawing.Size(702, 371);
            this.UCETtnAppPropsTab_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugRst)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.eTtnAppendixModelBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbMgr)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel UCETtnAppPropsTab_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCETtnAppPropsTab_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCETtnAppPropsTab_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCETtnAppPropsTab_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _UCETtnAppPropsTab_Toolbars_Dock_Area_Top;
        private System.Windows.Forms.BindingSource eTtnAppendixModelBindingSource;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager tbMgr;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugRst;
    }
}
