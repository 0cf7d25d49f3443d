/*
 * Shows the holiday register records from the calendar service in a grid and lets the user add,
 * edit and delete them. The constructor binds the grid through a BindingSource to the table
 * returned by GetCalHoliday, hides three columns and creates a GridController for filtering.
 * Toolbar clicks are routed by tool key to the add, edit, delete and filter handlers, and a row
 * double-click also edits. After a change, each handler sends the table's pending changes to
 * UpdateCalHoliday and then accepts them locally, so the next GetChanges call carries only later
 * edits.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using MELVILIA.Config;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;

namespace ZvitPlusGUI.galsarix
{
    public class FormHolRegRst : FormZBase
    {
        /// <summary>
        /// Created in the constructor after the grid is bound; used only by the filter toolbar
        /// buttons.
        /// </summary>
        private GridController _GridCtrl;
        private System.ComponentModel.IContainer components;
        private Infragistics.Win.UltraWinGrid.UltraGrid ugHolidays;
        private System.Windows.Forms.BindingSource BSHoliday;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsManager ultraToolbarsManager1;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormHolRegRst_Toolbars_Dock_Area_Left;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormHolRegRst_Toolbars_Dock_Area_Right;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormHolRegRst_Toolbars_Dock_Area_Top;
        private Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea _FormHolRegRst_Toolbars_Dock_Area_Bottom;

        //===========================================
        // Інтерфейс для роботи з реєстром свят
        //===========================================
        public FormHolRegRst()
        {
            InitializeComponent();

            // дати реєстру свят
            ICldr objCldr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ICldr)) as ICldr;
            // The column lookups below expect the bound table to have columns named CODE, REPLY
            // and FRDAY.
            BSHoliday.DataSource = objCldr.GetCalHoliday();

            // Приховати невикористані поля
            this.ugHolidays.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
            this.ugHolidays.DisplayLayout.Bands[0].Columns["REPLY"].Hidden = true;
            this.ugHolidays.DisplayLayout.Bands[0].Columns["FRDAY"].Hidden = true;
            // Replaces the designer's CellSelect setting, so a click selects the whole row instead
            // of one cell.
            this.ugHolidays.DisplayLayout.Bands[0].Override.CellClickAction = CellClickAction.RowSelect;

            _GridCtrl = new GridController(ugHolidays);
            // _customRes is static, so it is already filled when the constructor runs.
            MenuUtils.ChangeImagesForToolBar(this.ultraToolbarsManager1, _customRes, false);
        }

        //===========================================
        // Додати запис вручну
        //===========================================
        private void tsbtnAdd_Click(object sender, EventArgs e)
        {
            // AddNew appends a row to the bound data and makes it current before the editor is
            // opened on it.
            DataRowView inOutRowView = BSHoliday.AddNew() as DataRowView;
            FormHolidayRegister.Edit(inOutRowView);
            ICldr objCldr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ICldr)) as ICldr;
            // GetChanges covers the whole table, so any other pending rows are sent too; it
            // returns null when nothing changed, and then nothing is sent.
            DataTable changes = inOutRowView.Row.Table.GetChanges();
            if (changes != null)
            {
                objCldr.UpdateCalHoliday(changes);
                // Marks the sent rows as Unchanged so a later GetChanges does not send them again.
                inOutRowView.Row.Table.AcceptChanges();
            }
        }

        //===========================================
        // Редагувати запис 
        //===========================================
        private void tsbtnEdit_Click(object sender, EventArgs e)
        {
            EditRow();
        }

        //===========================================
        // Редагувати запис
        //===========================================
        private void EditRow()
        {
            // Current is null when the source has no rows, and then nothing happens.
            if (BSHoliday.Current != null)
            {
                DataRowView inOutRowView = BSHoliday.Current as DataRowView;
                FormHolidayRegister.Edit(inOutRowView);
                ICldr objCldr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ICldr)) as ICldr;
                DataTable changes = inOutRowView.Row.Table.GetChanges();
                if (changes != null)
                {
                    objCldr.UpdateCalHoliday(changes);
                    inOutRowView.Row.Table.AcceptChanges();
                }
            }
        }

        //===========================================
        // Видалити запис
        //===========================================
        private void tsbtnDelete_Click(object sender, EventArgs e)
        {
            if (BSHoliday.Current != null)
            {
                DialogResult Res = MsgBox.Show("Ви дійсно бажаєте видалити запис?", Client.Globals.PrgName, MessageBoxButtons.OKCancel, MessageBoxIcon.Exclamation);
                if (Res == DialogResult.OK)
                {
                    DataRowView inOutRowView = BSHoliday.Current as DataRowView;
                    // Delete only marks the row as Deleted, so GetChanges(Deleted) below can still
                    // find it and pass it to the service.
                    inOutRowView.Row.Delete();
                    ICldr objCldr = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ICldr)) as ICldr;
                    objCldr.UpdateCalHoliday(inOutRowView.Row.Table.GetChanges(DataRowState.Deleted));
                    // Підтвердити зміни в DataSet
                    inOutRowView.Row.AcceptChanges();
                }
            }
        }

        //===========================================
        // Відкрити запис для редагування
        //===========================================
        private void ugHolidays_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
        {
            EditRow();
        }

        //===========================================
        // ToolBar
        //===========================================
        private void ultraToolbarsManager1_ToolClick(object sender, ToolClickEventArgs e)
        {
            // Each key matches a ButtonTool key set in InitializeComponent and a key in
            // _customRes; an unknown key is ignored.
            if (e.Tool.Key == "tsbtnAdd")
            {
                this.tsbtnAdd_Click(sender, e);
            }
            if (e.Tool.Key == "tsbtnEdit")
            {
                this.tsbtnEdit_Click(sender, e);
            }
            if (e.Tool.Key == "tsbtnDelete")
            {
                this.tsbtnDelete_Click(sender, e);
            }

            if (e.Tool.Key == "btnFilterOn")
            {
                _GridCtrl.FilterOn();
            }
            if (e.Tool.Key == "btnFilterOff")
            {
                _GridCtrl.FilterOff();
            }
        }

        /// <summary>
        /// components owns the BindingSource and the toolbars manager, so disposing it releases
        /// both.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid forbids in-place add, delete and update, so every change goes through the
        /// toolbar handlers above.
        /// </summary>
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
            Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("UltraToolbar1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOff");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnAdd");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnEdit");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("tsbtnDelete");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOn");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("btnFilterOff");
            this.ugHolidays = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.BSHoliday = new System.Windows.Forms.BindingSource(this.components);
            this._FormHolRegRst_Toolbars_Dock_Area_Left = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this.ultraToolbarsManager1 = new Infragistics.Win.UltraWinToolbars.UltraToolbarsManager(this.components);
            this._FormHolRegRst_Toolbars_Dock_Area_Right = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormHolRegRst_Toolbars_Dock_Area_Top = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            this._FormHolRegRst_Toolbars_Dock_Area_Bottom = new Infragistics.Win.UltraWinToolbars.UltraToolbarsDockArea();
            ((System.ComponentModel.ISupportInitialize)(this.ugHolidays)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSHoliday)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).BeginInit();
            this.SuspendLayout();
            // 
            // ugHolidays
            // 
            this.ugHolidays.DataSource = this.BSHoliday;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ugHolidays.DisplayLayout.Appearance = appearance1;
            this.ugHolidays.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            this.ugHolidays.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugHolidays.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.ForwardDiagonal;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugHolidays.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugHolidays.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugHolidays.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugHolidays.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugHolidays.DisplayLayout.MaxColScrollRegions = 1;
            this.ugHolidays.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugHolidays.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugHolidays.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugHolidays.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ugHolidays.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugHolidays.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ugHolidays.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugHolidays.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugHolidays.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugHolidays.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugHolidays.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ugHolidays.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugHolidays.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugHolidays.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugHolidays.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugHolidays.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugHolidays.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugHolidays.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugHolidays.DisplayLayout.Override.SelectTypeCell = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugHolidays.DisplayLayout.Override.SelectTypeCol = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.ugHolidays.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugHolidays.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ugHolidays.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugHolidays.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugHolidays.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugHolidays.Location = new System.Drawing.Point(0, 35);
            this.ugHolidays.Name = "ugHolidays";
            this.ugHolidays.Size = new System.Drawing.Size(719, 342);
            this.ugHolidays.TabIndex = 3;
            this.ugHolidays.Text = "ultraGrid1";
            this.ugHolidays.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugHolidays_DoubleClickRow);
            // 
            // _FormHolRegRst_Toolbars_Dock_Area_Left
            // 
            this._FormHolRegRst_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormHolRegRst_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.White;
            this._FormHolRegRst_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._FormHolRegRst_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormHolRegRst_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 35);
            this._FormHolRegRst_Toolbars_Dock_Area_Left.Name = "_FormHolRegRst_Toolbars_Dock_Area_Left";
            this._FormHolRegRst_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 342);
            this._FormHolRegRst_Toolbars_Dock_Area_Left.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // ultraToolbarsManager1
            // 
            this.ultraToolbarsManager1.DesignerFlags = 1;
            this.ultraToolbarsManager1.DockWithinContainer = this;
            this.ultraToolbarsManager1.DockWithinContainerBaseType = typeof(System.Windows.Forms.Form);
            this.ultraToolbarsManager1.ImageSizeSmall = new System.Drawing.Size(24, 24);
            this.ultraToolbarsManager1.LockToolbars = true;
            this.ultraToolbarsManager1.ShowFullMenusDelay = 500;
            this.ultraToolbarsManager1.ShowQuickCustomizeButton = false;
            ultraToolbar1.DockedColumn = 0;
            ultraToolbar1.DockedRow = 0;
            ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5});
            ultraToolbar1.Text = "UltraToolbar1";
            this.ultraToolbarsManager1.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
            buttonTool6.SharedPropsInternal.Caption = "Додати";
            buttonTool7.SharedPropsInternal.Caption = "Редагувати";
            buttonTool8.SharedPropsInternal.Caption = "Видалити";
            buttonTool9.SharedPropsInternal.Caption = "Встановити фільтр";
            buttonTool10.SharedPropsInternal.Caption = "Зняти фільтр";
            this.ultraToolbarsManager1.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool6,
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10});
            this.ultraToolbarsManager1.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ultraToolbarsManager1_ToolClick);
            // 
            // _FormHolRegRst_Toolbars_Dock_Area_Right
            // 
            this._FormHolRegRst_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormHolRegRst_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.White;
            this._FormHolRegRst_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._FormHolRegRst_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormHolRegRst_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(719, 35);
            this._FormHolRegRst_Toolbars_Dock_Area_Right.Name = "_FormHolRegRst_Toolbars_Dock_Area_Right";
            this._FormHolRegRst_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(0, 342);
            this._FormHolRegRst_Toolbars_Dock_Area_Right.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FormHolRegRst_Toolbars_Dock_Area_Top
            // 
            this._FormHolRegRst_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormHolRegRst_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.White;
            this._FormHolRegRst_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._FormHolRegRst_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormHolRegRst_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._FormHolRegRst_Toolbars_Dock_Area_Top.Name = "_FormHolRegRst_Toolbars_Dock_Area_Top";
            this._FormHolRegRst_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(719, 35);
            this._FormHolRegRst_Toolbars_Dock_Area_Top.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // _FormHolRegRst_Toolbars_Dock_Area_Bottom
            // 
            this._FormHolRegRst_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._FormHolRegRst_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.White;
            this._FormHolRegRst_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._FormHolRegRst_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._FormHolRegRst_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 377);
            this._FormHolRegRst_Toolbars_Dock_Area_Bottom.Name = "_FormHolRegRst_Toolbars_Dock_Area_Bottom";
            this._FormHolRegRst_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(719, 0);
            this._FormHolRegRst_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ultraToolbarsManager1;
            // 
            // FormHolRegRst
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(719, 377);
            this.Controls.Add(this.ugHolidays);
            this.Controls.Add(this._FormHolRegRst_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._FormHolRegRst_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._FormHolRegRst_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._FormHolRegRst_Toolbars_Dock_Area_Top);
            this.Name = "FormHolRegRst";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Реєстр свят";
            ((System.ComponentModel.ISupportInitialize)(this.ugHolidays)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BSHoliday)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraToolbarsManager1)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Maps each toolbar tool key to an image name; the constructor passes it to
        /// MenuUtils.ChangeImagesForToolBar.
        /// </summary>
        private static System.Collections.Generic.Dictionary<string, string> _customRes = new System.Collections.Generic.Dictionary<string, string>
                 {
                     { "tsbtnDelete", "delete_item" }, 
                     { "tsbtnEdit", "edit_item" }, 
                     { "tsbtnAdd", "add_item" }, 
                     { "btnFilterOn", "filter_on" }, 
                     { "btnFilterOff", "filter_off" }, 
                 };
    }
}
