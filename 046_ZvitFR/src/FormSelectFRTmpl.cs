/*
 * Shows a modal picker that lists templates from a DataTable in a read-only grid, where a click
 * selects a whole row. Run binds the table, hides the subsystem column unless AllSubSystems is
 * set, and returns the DataRow behind the active grid row when the user confirms. Both buttons
 * carry fixed DialogResult values, so closing needs no click handlers.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using Common.UI;
using ZvitInterface;

namespace ZvitFR
{
    public class FormSelectFRTmpl : FormZBase
    {
        /// <summary>
        /// Показ бланка
        /// </summary>
        /// <param name="dataTable">Дані бланків</param>
        public static DataRow Run(DataTable dataTable, bool AllSubSystems)
        {
            DataRow row = null;

            using (FormSelectFRTmpl form = new FormSelectFRTmpl())
            {
                // Binding happens before the layout is adjusted, so the bound band and its columns
                // exist when the subsystem column is hidden.
                form.ulgTmpls.DataSource = dataTable;
                form.ulgTmpls.DataBind();
                form.ulgTmpls.DisplayLayout.Bands[0].Columns["SUBSYSTEMNAME"].Hidden = !AllSubSystems;

                if (form.ShowDialog() == DialogResult.OK)
                {
                    // Confirming with no active row returns null, the same result as a cancel.
                    if (form.ulgTmpls.ActiveRow != null)
                    {
                        // For a DataTable source the bound list object is a DataRowView. Its Row
                        // is returned, which is the caller's own table row.
                        DataRowView rowView = form.ulgTmpls.ActiveRow.ListObject as DataRowView;
                        if (rowView != null)
                        {
                            row = rowView.Row;
                        }
                    }
                }
            }

            return row;
        }

        public FormSelectFRTmpl()
        {
            this.InitializeComponent();
        }

        private void ulgTmpls_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
        {
            e.Row.Cells.Exists("SUBSYSTEMS");
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private IContainer components;
        private global::Infragistics.Win.UltraWinGrid.UltraGrid ulgTmpls;
        private global::DevExpress.XtraEditors.SimpleButton ubtnCancel;
        private global::DevExpress.XtraEditors.SimpleButton ubtnSelect;

        /// <summary>
        /// The CODE column is bound but hidden. The code, name and subsystem columns sit under one
        /// group header.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE", -1, null, 22925063, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 22925063, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("subsystemname", 0, null, 22925063, 2, 0);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Звіт", 22925063);
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.ulgTmpls = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ubtnCancel = new global::DevExpress.XtraEditors.SimpleButton();
            this.ubtnSelect = new global::DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ulgTmpls)).BeginInit();
            this.SuspendLayout();
            // 
            // ulgTmpls
            // 
            this.ulgTmpls.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.Header.Caption = "Код";
            ultraGridColumn2.Width = 73;
            ultraGridColumn3.Header.Caption = "Найменування";
            ultraGridColumn3.MinWidth = 120;
            ultraGridColumn3.Width = 346;
            ultraGridColumn10.Header.Caption = "Підсистема";
            ultraGridColumn10.Width = 87;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn10});
            ultraGridGroup1.Header.Caption = "Шаблон звіту";
            ultraGridGroup1.Key = "Звіт";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1});
            this.ulgTmpls.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ulgTmpls.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ulgTmpls.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ulgTmpls.DisplayLayout.GroupByBox.Prompt = " Перетягніть заголовок сюди, щоб згрупувати";
            this.ulgTmpls.DisplayLayout.MaxRowScrollRegions = 1;
            this.ulgTmpls.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.ulgTmpls.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ulgTmpls.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ulgTmpls.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.ulgTmpls.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            appearance1.BorderColor = System.Drawing.Color.Silver;
            this.ulgTmpls.DisplayLayout.Override.RowAppearance = appearance1;
            this.ulgTmpls.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ulgTmpls.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ulgTmpls.Dock = System.Windows.Forms.DockStyle.Top;
            this.ulgTmpls.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulgTmpls.Location = new System.Drawing.Point(0, 0);
            this.ulgTmpls.Name = "ulgTmpls";
            this.ulgTmpls.Size = new System.Drawing.Size(506, 280);
            this.ulgTmpls.TabIndex = 10;
            this.ulgTmpls.Text = "ultraGrid1";
            this.ulgTmpls.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ulgTmpls_InitializeRow);
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(419, 286);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(75, 24);
            this.ubtnCancel.TabIndex = 12;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ubtnSelect
            // 
            this.ubtnSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnSelect.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnSelect.Appearance.Options.UseFont = true;
            this.ubtnSelect.ShowFocusRectangle = global::DevExpress.Utils.DefaultBoolean.False;
            this.ubtnSelect.DialogResult = global::System.Windows.Forms.DialogResult.OK;
            this.ubtnSelect.Location = new System.Drawing.Point(338, 286);
            this.ubtnSelect.Name = "ubtnSelect";
            this.ubtnSelect.Size = new System.Drawing.Size(75, 24);
            this.ubtnSelect.TabIndex = 11;
            this.ubtnSelect.Text = "Вибрати";
            // 
            // FormSelectFRTmpl
            // 
            this.AcceptButton = this.ubtnSelect;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(506, 320);
            this.Controls.Add(this.ubtnCancel);
            this.Controls.Add(this.ubtnSelect);
            this.Controls.Add(this.ulgTmpls);
            this.Name = "FormSelectFRTmpl";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Вибір шаблону";
            ((System.ComponentModel.ISupportInitialize)(this.ulgTmpls)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
