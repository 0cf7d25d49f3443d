/*
 * Shows a caller-supplied DataTable in a grid with a checkbox "USED" column so the user can tick
 * rows. Run binds the table, opens the form modally and, only on OK, pushes pending grid edits
 * back into that same table, so the caller reads the choices from the table it passed in.
 */
using DevExpress.XtraEditors;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using ZvitClientInterface;
using Common.UI;
using ZvitInterface;

namespace ZvitCorpGUI.Consolidate
{
    /// <summary>
    /// Форма вибору додаткових даних для консолідації
    /// </summary>
    public class FormAddReps : FormZBase
    {
    	private System.ComponentModel.IContainer components;
        #region Members

        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private SimpleButton ubtnOk;
        private SimpleButton ubtnCancel;
        private UltraGrid ugRst;

        #endregion

        #region Ctor

        /// <summary>
        /// Ctor
        /// </summary>
        public FormAddReps()
        {
            this.InitializeComponent();
            if (Client.Globals.InteropMode != PrgInteropMode.OLAP_Cons)
                CustomControls.SetButtonsStyle(ubtnCancel);
        }

        #endregion

        public void Init(DataTable addReps)
        {
            this.ugRst.DataSource = addReps;
        }

        public static bool Run(DataTable addReps)
        {
            using (FormAddReps frm = new FormAddReps())
            {
                frm.Init(addReps);

                // Only the Ok button sets DialogResult.OK; Cancel or closing the window returns
                // false and skips the commit below.
                bool ok = frm.ShowDialog() == DialogResult.OK;
                if (ok)
                {
                    // Ending edit mode first keeps a checkbox still being edited; UpdateData then
                    // writes grid changes into the bound DataTable.
                    frm.ugRst.PerformAction(UltraGridAction.ExitEditMode);
                    frm.ugRst.UpdateData();
                }
                return ok;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHARCODE", -1, null, 454427579, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME", -1, null, 454427579, 2, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("IMPDATE", -1, null, 454427579, 3, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("GRPNAME", -1, null, 454427579, 5, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STAN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STANNAME", -1, null, 454427579, 6, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KIND");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("KINDNAME", -1, null, 454427579, 7, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORG");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGEDRPOU", -1, null, 454427580, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ORGNAME", -1, null, 454427580, 1, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("MODDATE", -1, null, 454427579, 4, 0, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("UREADMARK", 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DATA_R", 1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NOM_R", 2);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("USED", 3, null, 454427579, 0, 0);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn18 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUSNAME", 4, null, 454427579, 8, 0);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup1 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("Звіт", 454427579);
            Infragistics.Win.UltraWinGrid.UltraGridGroup ultraGridGroup2 = new Infragistics.Win.UltraWinGrid.UltraGridGroup("org", 454427580);
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormAddReps));
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.ubtnOk = new DevExpress.XtraEditors.SimpleButton();
            this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.ugRst = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugRst)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanel1
            // 
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ubtnOk);
            this.ultraPanel1.ClientArea.Controls.Add(this.ubtnCancel);
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanel1.Location = new System.Drawing.Point(2, 372);
            this.ultraPanel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new System.Drawing.Size(911, 38);
            this.ultraPanel1.TabIndex = 21;
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnOk.Appearance.Options.UseFont = true;
            this.ubtnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubtnOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubtnOk.Location = new System.Drawing.Point(710, 8);
            this.ubtnOk.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnOk.Size = new System.Drawing.Size(88, 23);
            this.ubtnOk.TabIndex = 0;
            this.ubtnOk.Text = "Ок";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.ubtnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ubtnCancel.Appearance.Options.UseFont = true;
            this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubtnCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.ubtnCancel.Location = new System.Drawing.Point(804, 8);
            this.ubtnCancel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ubtnCancel.Size = new System.Drawing.Size(88, 23);
            this.ubtnCancel.TabIndex = 1;
            this.ubtnCancel.Text = "Скасувати";
            // 
            // ugRst
            // 
            appearance47.BorderColor = System.Drawing.Color.Silver;
            this.ugRst.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn2.Header.Caption = "Код";
            ultraGridColumn2.MaxWidth = 80;
            ultraGridColumn2.MinWidth = 80;
            ultraGridColumn2.Width = 80;
            ultraGridColumn3.Header.Caption = "Найменування";
            ultraGridColumn3.MinWidth = 120;
            ultraGridColumn3.Width = 277;
            ultraGridColumn4.ButtonDisplayStyle = Infragistics.Win.UltraWinGrid.ButtonDisplayStyle.OnRowActivation;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.Disabled;
            ultraGridColumn4.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            ultraGridColumn4.Format = "dd.MM.yyyy HH:mm:ss";
            ultraGridColumn4.Header.Caption = "Дата ";
            ultraGridColumn4.Hidden = true;
            ultraGridColumn4.MaxWidth = 75;
            ultraGridColumn4.MinWidth = 75;
            ultraGridColumn4.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            ultraGridColumn4.Width = 75;
            ultraGridColumn5.Header.Caption = "Група";
            ultraGridColumn5.MaxWidth = 120;
            ultraGridColumn5.MinWidth = 90;
            ultraGridColumn5.Width = 90;
            ultraGridColumn6.Header.VisiblePosition = 2;
            ultraGridColumn6.Hidden = true;
            ultraGridColumn6.MaxWidth = 80;
            ultraGridColumn7.Header.Caption = "Стан";
            ultraGridColumn7.MaxWidth = 90;
            ultraGridColumn7.MinWidth = 90;
            ultraGridColumn7.Width = 90;
            ultraGridColumn8.Header.VisiblePosition = 4;
            ultraGridColumn8.Hidden = true;
            ultraGridColumn9.Header.Caption = "Розділ";
            ultraGridColumn9.MaxWidth = 90;
            ultraGridColumn9.MinWidth = 90;
            ultraGridColumn9.Width = 90;
            ultraGridColumn10.Header.VisiblePosition = 6;
            ultraGridColumn11.Header.Caption = "ЄДРПОУ";
            ultraGridColumn11.Hidden = true;
            ultraGridColumn11.MaxWidth = 80;
            ultraGridColumn11.MinWidth = 80;
            ultraGridColumn11.Width = 80;
            ultraGridColumn12.Header.Caption = "Найменування";
            ultraGridColumn12.Hidden = true;
            ultraGridColumn12.MinWidth = 120;
            ultraGridColumn12.Width = 120;
            ultraGridColumn13.Format = "dd.MM.yyyy HH:mm:ss";
            ultraGridColumn13.Header.Caption = "Дата модифікації";
            ultraGridColumn13.MinWidth = 75;
            ultraGridColumn13.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            ultraGridColumn13.Width = 204;
            ultraGridColumn14.Header.Caption = "";
            ultraGridColumn14.Header.VisiblePosition = 8;
            ultraGridColumn14.MaxWidth = 16;
            ultraGridColumn14.MinWidth = 16;
            ultraGridColumn14.Width = 16;
            ultraGridColumn15.Format = "dd.MM.yyyy";
            ultraGridColumn15.Header.Caption = "Дата реєстра";
            ultraGridColumn15.Header.VisiblePosition = 9;
            ultraGridColumn15.MaxWidth = 110;
            ultraGridColumn15.MinWidth = 110;
            ultraGridColumn16.Header.Caption = "Номер реєстра";
            ultraGridColumn16.Header.VisiblePosition = 11;
            ultraGridColumn16.MaxWidth = 110;
            ultraGridColumn16.MinWidth = 110;
            ultraGridColumn17.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            ultraGridColumn17.Header.Caption = "Вибір";
            ultraGridColumn17.Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
            ultraGridColumn17.Width = 37;
            ultraGridColumn18.Header.Caption = "Статус";
            ultraGridColumn18.Width = 26;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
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
            ultraGridColumn18});
            ultraGridGroup1.Key = "Звіт";
            ultraGridGroup1.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridGroup2.Header.Caption = "Відправник";
            ultraGridGroup2.Hidden = true;
            ultraGridGroup2.Key = "org";
            ultraGridGroup2.RowLayoutGroupInfo.LabelSpan = 1;
            ultraGridBand1.Groups.AddRange(new Infragistics.Win.UltraWinGrid.UltraGridGroup[] {
            ultraGridGroup1,
            ultraGridGroup2});
            this.ugRst.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ugRst.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this.ugRst.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.MaxRowScrollRegions = 1;
            this.ugRst.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
            this.ugRst.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.CellSelect;
            this.ugRst.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortSingle;
            this.ugRst.DisplayLayout.Override.RowAppearance = appearance47;
            this.ugRst.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.ugRst.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToLastItem;
            this.ugRst.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugRst.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ugRst.Location = new System.Drawing.Point(2, 2);
            this.ugRst.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ugRst.Name = "ugRst";
            this.ugRst.Size = new System.Drawing.Size(911, 370);
            this.ugRst.TabIndex = 22;
            this.ugRst.Text = "ultraGrid1";
            // 
            // FormAddReps
            // 
            this.AcceptButton = this.ubtnOk;
            this.Appearance.BackColor = System.Drawing.Color.White;
            this.Appearance.Options.UseBackColor = true;
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(915, 412);
            this.Controls.Add(this.ugRst);
            this.Controls.Add(this.ultraPanel1);
            this.IconOptions.Icon = ((System.Drawing.Icon)(resources.GetObject("FormAddReps.IconOptions.Icon")));
            this.Margin = new System.Windows.Forms.Padding(5, 3, 5, 3);
            this.Name = "FormAddReps";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Додаткові звіти основної організації";
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugRst)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
