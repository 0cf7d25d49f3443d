using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace PayGUI.PayLicSchet
{
    public class PayLicPost : FormZBase
    {
        private System.ComponentModel.IContainer components;

        public System.Windows.Forms.BindingSource DSBinding { get; set; }

        public PayLicPost()
        {
            this.InitializeComponent();

            if (Client.Globals.InteropMode != PrgInteropMode.ZUPF_MVA)
            {
                Common.UI.CustomControls.SetButtonsStyle(btnCancel);
            }

            this.ReallyCenterToScreen();
            this.Text = "Зміна посади та професії";
            MenuUtils.ChangeImagesForToolBar(this.ultraToolbarsManager1, _customRes, false);


        }
        public Dictionary<string, object> RowData { get; set; }

        public bool Filter { get; set; }

        Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.Misc.UltraPanel PayLicPost_Fill_Panel;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicPost_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicPost_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicPost_Toolbars_Dock_Area_Bottom;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _PayLicPost_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
        private DevExpress.XtraEditors.SimpleButton btnSelect;
        private DevExpress.XtraEditors.SimpleButton btnCancel;

        public void PrepareGrid()
        {
            ultraGrid1.DataSource = DSBinding;
            ultraGrid1.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["IDPERS"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["POST"].Hidden = true;
            ultraGrid1.DisplayLayout.Bands[0].Columns["POSTNUM"].Hidden = true;

            ultraGrid1.DisplayLayout.Bands[0].Columns["DT_BEG"].Header.Caption = "Дата початку";
            ultraGrid1.DisplayLayout.Bands[0].Columns["DT_BEG"].Header.VisiblePosition = 0;
            ultraGrid1.DisplayLayout.Bands[0].Columns["DT_END"].Header.Caption = "Дата закінчення";
            ultraGrid1.DisplayLayout.Bands[0].Columns["DT_END"].Header.VisiblePosition = 1;

            ultraGrid1.DisplayLayout.Bands[0].Columns["POSTNAME"].Header.VisiblePosition = 2;
            ultraGrid1.DisplayLayout.Bands[0].Columns["POSTNAME"].Header.Caption = "Посада";
            ultraGrid1.DisplayLayout.Bands[0].Columns["POSTNAME"].Width = 200;
            ultraGrid1.DisplayLayout.Bands[0].Columns["POSTNAME"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGrid1.DisplayLayout.Bands[0].Columns["POSTNAME"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGrid1.DisplayLayout.Bands[0].Columns["POSTNAME"].CellButtonAppearance.ImageBackground = ResourceLS.Dots;

            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFKP"].Header.VisiblePosition = 3;
            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFKP"].Header.Caption = "КП";
            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFKP"].Width = 50;
            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFKP"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFKP"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFKP"].CellButtonAppearance.ImageBackground = ResourceLS.Dots;

            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFZKPP"].Header.VisiblePosition = 4;
            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFZKPP"].Header.Caption = "ЗКППТР";
            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFZKPP"].Width = 50;
            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFZKPP"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFZKPP"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFZKPP"].CellButtonAppearance.ImageBackground = ResourceLS.Dots;

            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFNAME"].Header.VisiblePosition = 5;
            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFNAME"].Header.Caption = "Професія";
            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFNAME"].Width = 200;
            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFNAME"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.EditButton;
            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFNAME"].CellActivation = Infragistics.Win.UltraWinGrid.Activation.NoEdit;
            ultraGrid1.DisplayLayout.Bands[0].Columns["PROFNAME"].CellButtonAppearance.ImageBackground = ResourceLS.Dots;

            ultraGrid1.ClickCellButton += new Infragistics.Win.UltraWinGrid.CellEventHandler(ultraGrid1_ClickCellButton);
            Filter = false;
        }
         private void ultraGrid1_ClickCellButton(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
        {
            Dictionary<string, object> sel;
            switch (e.Cell.Column.Key)
            {
                case "POSTNAME":
                    long postID = 0;
                    if (e.Cell.Row.Cells["POST"].Value != System.DBNull.Value)
                    {
                        postID = Convert.ToInt64(e.Cell.Row.Cells["POST"].Value);
                    }
                    sel = PayTools.HandBook.HandBookEdit.GetRecord(418, postID);
                    if (sel.Count > 1)
                    {
                        e.Cell.Row.Cells["POST"].Value = sel["CODE"];
                        e.Cell.Row.Cells["POSTNUM"].Value = sel["NUM"];
                        e.Cell.Row.Cells["POSTNAME"].Value = sel["NAME"];
                    }
                    break;
                case "PROFKP":
                case "PROFZKPP":
                case "PROFNAME":
                    sel = EvreTix.FormZvitSpr.GetRecord(2095);
                    if (sel.Count > 1)
                    {
                        e.Cell.Row.Cells["PROFNAME"].Value = sel["NAME"];
                        e.Cell.Row.Cells["PROFZKPP"].Value = sel["ZKPP"];
                        e.Cell.Row.Cells["PROFKP"].Value = sel["CODEKP"];
                    }
                    break;
            }
        }

        private void ultraToolbarsManager1_BeforeToolbarListDropdown(object sender, Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventArgs e)
        {
            e.Cancel = true;
        }

        private void ultraToolbarsManager1_ToolClick(object sender, Infragistics.Win.UltraWinToolbars.ToolClickEventArgs e)
        {
            switch(e.Tool.Key)
            {
                case "btnAdd":
                    {
                        DataTable dt = DSBinding.DataSource as DataTable;
                        dt.Rows.Add(dt.NewRow());
                        break;
                    }
                case "btnDelete":
                    if (ultraGrid1.ActiveRow != null && DialogResult.Yes == MsgBox.Show("Ви дійсно бажаєте видалити запис?", MessageBoxButtons.YesNo, MessageBoxIcon.Question))
                    {
                        ultraGrid1.ActiveRow.Delete(false);
                    }
                    break;
                case "btnFilter":
                    Filter = !Filter;
                    Infragistics.Win.UltraWinToolbars.ButtonTool btn = (Infragistics.Win.UltraWinToolbars.ButtonTool)e.Tool;

                    if (Filter)
                    {
                        btn.SharedProps.AppearancesSmall.Appearance.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "filter_off", 36);
                        btn.SharedProps.AppearancesSmall.HotTrackAppearance.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "filter_off_Fill", 36);
                        btn.SharedProps.AppearancesSmall.PressedAppearance.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "filter_off_Fill", 36);

                        ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.True;
                        ultraGrid1.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.FilterRow;
                    }
                    else
                    {
                        btn.SharedProps.AppearancesSmall.Appearance.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "filter_on", 36);
                        btn.SharedProps.AppearancesSmall.HotTrackAppearance.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "filter_on_Fill", 36);
                        btn.SharedProps.AppearancesSmall.PressedAppearance.Image = Common.UI.ImageHelper.GetBitmapFromSvg("ToolBar", "filter_on_Fill", 36);

                        ultraGrid1.DisplayLayout.Override.AllowRowFiltering = Infragistics.Win.DefaultableBoolean.False;
                        ultraGrid1.DisplayLayout.Override.FilterUIType = Infragistics.Win.UltraWinGrid.FilterUIType.Default;
                        ultraGrid1.DisplayLayout.Bands[0].ColumnFilters.ClearAllFilters();

                    }
                    break;
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            if (ultraGrid1.ActiveRow == null || ultraGrid1.ActiveRow is Infragistics.Win.UltraWinGrid.UltraGridFilterRow)
            {
                MsgBox.Show("Не обрано жодного запису!", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            DataRow rw = ((DataRowView)ultraGrid1.ActiveRow.ListObject).Row;
            if (rw["DT_BEG"] == System.DBNull.Value || rw["DT_BEG"] == null)
            {
                MsgBox.Show("Поле \"Дата початку\" не заповнено", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            if (rw["POSTNAME"] == System.DBNull.Value || rw["POSTNAME"] == null)
            {
                MsgBox.Show("Поле \"Посада\" не заповнено", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            RowData = new Dictionary<string, object>();
            RowData.Add("POST", ultraGrid1.ActiveRow.Cells["POST"].Value);
            RowData.Add("POSTNUM", ultraGrid1.ActiveRow.Cells["POSTNUM"].Value);
            RowData.Add("POSTNAME", ultraGrid1.ActiveRow.Cells["POSTNAME"].Value);
            RowData.Add("PROFNAME", ultraGrid1.ActiveRow.Cells["PROFNAME"].Value);
            RowData.Add("PROFZKPP", ultraGrid1.ActiveRow.Cells["PROFZKPP"].Value);
            RowData.Add("PROFKP", ultraGrid1.ActiveRow.Cells["PROFKP"].Value);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            DialogResult = DialogResult.No;
            Close();

        }

        bool CheckRequiredFields()
        {

            DataTable dt = (DataTable)DSBinding.DataSource;
            for (int i = dt.Rows.Count - 1; i >= 0; i--)
            {
                DataRow rw = dt.Rows[i];
                if (rw.RowState != DataRowState.Deleted)
                {
                    if (
                        (rw["DT_BEG"] == System.DBNull.Value || rw["DT_BEG"] == null) 
                        && (rw["DT_END"] == System.DBNull.Value || rw["DT_END"] == null)
                        && (rw["POSTNAME"] == System.DBNull.Value || rw["POSTNAME"] == null)
                        )
                    {
                        rw.Delete();
                    }
                    else if ((rw["DT_BEG"] == System.DBNull.Value || rw["DT_BEG"] == null))
                    {
                        MsgBox.Show("Поле \"Дата початку\" не заповнено", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                    else if (rw["POSTNAME"] == System.DBNull.Value || rw["POSTNAME"] == null)
                    {
                        MsgBox.Show("Поле \"Посада\" не заповнено", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                        return false;
                    }
                }
            }

            return true;
        }

        private void PayLicPost_FormClosing(object sender, FormClosingEventArgs e)
        {

            if (!CheckRequiredFields())
            {
                e.Cancel = true;
            }
        }

#region Component Designer generated code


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

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilter");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilter");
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
            ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this.PayLicPost_Fill_Panel = new Infragistics.Win.Misc.UltraPanel();
            this._PayLicPost_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicPost_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicPost_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._PayLicPost_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
            btnSelect = new DevExpress.XtraEditors.SimpleButton();
            btnCancel = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.PayLicPost_Fill_Panel.ClientArea.SuspendLayout();
            this.PayLicPost_Fill_Panel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(FormZBase);
            this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.RightAlignedMenus = Infragistics.Win.DefaultableBoolean.True;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3});
            ultraToolbar1.Text = "UltraToolbar1";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            this.ultraToolbarsManager1.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            buttonTool4.SharedPropsInternal.Caption = "Додати рядок";
            buttonTool5.SharedPropsInternal.Caption = "Видалити рядок";
            buttonTool6.SharedPropsInternal.Caption = "Фільтр";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool4,
            buttonTool5,
            buttonTool6});
            this.ultraToolbarsManager1.BeforeToolbarListDropdown += new Infragistics.Win.UltraWinToolbars.BeforeToolbarListDropdownEventHandler(this.ultraToolbarsManager1_BeforeToolbarListDropdown);
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // PayLicPost_Fill_Panel
            // 
            // 
            // PayLicPost_Fill_Panel.ClientArea
            // 
            this.PayLicPost_Fill_Panel.ClientArea.Controls.Add(this.btnSelect);
            this.PayLicPost_Fill_Panel.ClientArea.Controls.Add(this.btnCancel);
            this.PayLicPost_Fill_Panel.ClientArea.Controls.Add(this.ultraGrid1);
            this.PayLicPost_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.PayLicPost_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PayLicPost_Fill_Panel.Location = new System.Drawing.Point(0, 35);
            this.PayLicPost_Fill_Panel.Name = "PayLicPost_Fill_Panel";
            this.PayLicPost_Fill_Panel.Size = new System.Drawing.Size(576, 342);
            this.PayLicPost_Fill_Panel.TabIndex = 0;
            // 
            // _PayLicPost_Toolbars_Dock_Area_Left
            // 
            this._PayLicPost_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicPost_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._PayLicPost_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._PayLicPost_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicPost_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._PayLicPost_Toolbars_Dock_Area_Left.Name = "_PayLicPost_Toolbars_Dock_Area_Left";
            this._PayLicPost_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 342);
            this._PayLicPost_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _PayLicPost_Toolbars_Dock_Area_Right
            // 
            this._PayLicPost_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicPost_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._PayLicPost_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._PayLicPost_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicPost_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(576, 35);
            this._PayLicPost_Toolbars_Dock_Area_Right.Name = "_PayLicPost_Toolbars_Dock_Area_Right";
            this._PayLicPost_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 342);
            this._PayLicPost_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _PayLicPost_Toolbars_Dock_Area_Top
            // 
            this._PayLicPost_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicPost_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._PayLicPost_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._PayLicPost_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicPost_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._PayLicPost_Toolbars_Dock_Area_Top.Name = "_PayLicPost_Toolbars_Dock_Area_Top";
            this._PayLicPost_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(576, 35);
            this._PayLicPost_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _PayLicPost_Toolbars_Dock_Area_Bottom
            // 
            this._PayLicPost_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._PayLicPost_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._PayLicPost_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._PayLicPost_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._PayLicPost_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 377);
            this._PayLicPost_Toolbars_Dock_Area_Bottom.Name = "_PayLicPost_Toolbars_Dock_Area_Bottom";
            this._PayLicPost_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(576, 0);
            this._PayLicPost_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraGrid1
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGrid1.DisplayLayout.Appearance = appearance1;
            this.ultraGrid1.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGrid1.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGrid1.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGrid1.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGrid1.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGrid1.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGrid1.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGrid1.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGrid1.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGrid1.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGrid1.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGrid1.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ultraGrid1.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraGrid1.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGrid1.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraGrid1.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGrid1.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraGrid1.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGrid1.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ultraGrid1.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ultraGrid1.Location = new System.Drawing.Point(0, 0);
            this.ultraGrid1.Name = "ultraGrid1";
            this.ultraGrid1.Size = new System.Drawing.Size(564, 297);
            this.ultraGrid1.TabIndex = 0;
            this.ultraGrid1.Text = "ultraGrid1";
            // 
            // btnSelect
            // 
            this.btnSelect.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnSelect.Appearance.Options.UseFont = true;
            this.btnSelect.AutoWidthInLayoutControl = true;
            this.btnSelect.Location = new System.Drawing.Point(408, 307);
            this.btnSelect.Name = "btnSelect";
            this.btnSelect.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnSelect.Size = new System.Drawing.Size(75, 23);
            this.btnSelect.TabIndex = 1;
            this.btnSelect.Text = "Вибрати";
            this.btnSelect.Click += new System.EventHandler(this.btnSelect_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F);
            this.btnCancel.Appearance.Options.UseFont = true;
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.Location = new System.Drawing.Point(489, 307);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 2;
            this.btnCancel.Text = "Скасувати";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // PayLicPost
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(576, 377);
            this.Controls.Add(this.PayLicPost_Fill_Panel);
            this.Controls.Add(this._PayLicPost_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._PayLicPost_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._PayLicPost_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._PayLicPost_Toolbars_Dock_Area_Top);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "PayLicPost";
            this.Text = "PayLicPost";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.PayLicPost_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.PayLicPost_Fill_Panel.ClientArea.ResumeLayout(false);
            this.PayLicPost_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
            this.ResumeLayout(false);

        }

#endregion

        static Dictionary<string, string> _customRes = new Dictionary<string, string>
{
    { "btnDelete", "delete_item" },
    { "btnAdd", "add_item" },
    { "btnFilter", "filter_on" }
};
    }
}
