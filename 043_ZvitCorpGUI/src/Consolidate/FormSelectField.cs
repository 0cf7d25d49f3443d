/*
 * A modal dialog shows consolidation fields in a read-only grid and returns those the user
 * selects. Run puts the organisation fields ahead of the form fields in one bound list, shows the
 * dialog, and on OK collects the selected rows in grid order.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using DevExpress.XtraEditors;

using Common.UI;
using ZvitClientInterface;
using ZvitInterface;

namespace ZvitCorpGUI.Consolidate
{
    /// <summary>
    /// The choice of the fields a consolidation's sections, filters or sort take: the organisation's fields (OrgField), then
    /// the form's columns; several can be chosen at once.
    /// </summary>
    public class FormSelectField : FormZBase
    {
        private UltraGrid ulgFields;
        private PanelControl panelButtons;
        private SimpleButton ubtnOk;
        private SimpleButton ubtnCancel;

        public FormSelectField()
        {
            InitializeComponent();
            CustomControls.SetButtonsStyle(ubtnCancel);
        }

        /// <summary>
        /// Shows the fields of orgFields (may be null) and of formFields; returns the chosen ones in the grid's order, or an
        /// empty list when cancelled.
        /// </summary>
        public static List<ConsolidateField> Run(SortableBindingList<ConsolidateField> formFields, SortableBindingList<ConsolidateField> orgFields)
        {
            SortableBindingList<ConsolidateField> all = new SortableBindingList<ConsolidateField>();
            // A null orgFields is skipped, but formFields is not checked, so passing null there
            // throws.
            if (orgFields != null)
            {
                foreach (ConsolidateField f in orgFields)
                    all.Add(f);
            }
            foreach (ConsolidateField f in formFields)
                all.Add(f);

            List<ConsolidateField> result = new List<ConsolidateField>();
            using (FormSelectField form = new FormSelectField())
            {
                form.ulgFields.DataSource = all;
                if (form.ShowDialog() != DialogResult.OK)
                    return result;
                foreach (UltraGridRow row in form.ulgFields.Rows)
                {
                    // Rows are read before the using block disposes the form. Rows whose
                    // ListObject is not a ConsolidateField are skipped.
                    if (row.Selected && row.ListObject is ConsolidateField)
                        result.Add((ConsolidateField)row.ListObject);
                }
            }
            return result;
        }

        /// <summary>
        /// Extended row selection lets several fields be chosen at once. Each button's DialogResult
        /// closes the dialog.
        /// </summary>
        private void InitializeComponent()
        {
            this.ulgFields = new UltraGrid();
            this.panelButtons = new PanelControl();
            this.ubtnOk = new SimpleButton();
            this.ubtnCancel = new SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.ulgFields)).BeginInit();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // ulgFields
            // 
            this.ulgFields.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFields.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.ulgFields.DisplayLayout.Override.AllowAddNew = AllowAddNew.No;
            this.ulgFields.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
            this.ulgFields.DisplayLayout.Override.SelectTypeRow = SelectType.Extended;
            this.ulgFields.Dock = DockStyle.Fill;
            this.ulgFields.Name = "ulgFields";
            this.ulgFields.TabIndex = 0;
            // 
            // panelButtons
            // 
            this.panelButtons.Size = new System.Drawing.Size(500, 40);
            this.panelButtons.Controls.Add(this.ubtnOk);
            this.panelButtons.Controls.Add(this.ubtnCancel);
            this.panelButtons.Dock = DockStyle.Bottom;
            this.panelButtons.Name = "panelButtons";
            // 
            // ubtnOk
            // 
            this.ubtnOk.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ubtnOk.DialogResult = DialogResult.OK;
            this.ubtnOk.Location = new System.Drawing.Point(304, 8);
            this.ubtnOk.Name = "ubtnOk";
            this.ubtnOk.Size = new System.Drawing.Size(90, 25);
            this.ubtnOk.TabIndex = 1;
            this.ubtnOk.Text = "Обрати";
            // 
            // ubtnCancel
            // 
            this.ubtnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.ubtnCancel.DialogResult = DialogResult.Cancel;
            this.ubtnCancel.Location = new System.Drawing.Point(400, 8);
            this.ubtnCancel.Name = "ubtnCancel";
            this.ubtnCancel.Size = new System.Drawing.Size(90, 25);
            this.ubtnCancel.TabIndex = 2;
            this.ubtnCancel.Text = "Відмінити";
            // 
            // FormSelectField
            // 
            this.AcceptButton = this.ubtnOk;
            this.CancelButton = this.ubtnCancel;
            this.ClientSize = new System.Drawing.Size(500, 400);
            this.Controls.Add(this.ulgFields);
            this.Controls.Add(this.panelButtons);
            this.Name = "FormSelectField";
            this.Text = "Вибір полів";
            ((System.ComponentModel.ISupportInitialize)(this.ulgFields)).EndInit();
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
