/*
 * Shows the fields of a document, or of one of its tables, in a list for the user to pick one. The
 * constructor fills the list once: with no table name it takes the document's own properties,
 * otherwise the columns of the first table property with that name. SelectedItem then reads the
 * chosen entry back, and OK, Enter or a double-click on a selected entry closes the dialog with
 * OK.
 */
using System.Windows.Forms;

using DevExpress.XtraEditors;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using ZvitClientInterface;

namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    /// The choice of the template's field an EDI field is bound to: the fields of the document's header, or, for a
    /// field of an EDI table, the columns of the template's table of that name. Tables themselves are not offered.
    /// </summary>
    public class FormEDISelFld : FormZBase
    {
        private SimpleButton ubOk;
        private SimpleButton ubCancel;
        private ListBox lbFields;

        public FormEDISelFld(RTFDocument rtfDoc, string tableName)
        {
            InitializeComponent();
            base.CenterToScreen();

            PropertyInfo[] props = rtfDoc.Properties;
            if (!string.IsNullOrEmpty(tableName))
            {
                // props is set to null first, so a table name that matches no table leaves the
                // list empty instead of showing the header fields.
                props = null;
                foreach (PropertyInfo info in rtfDoc.Properties)
                {
                    if (info.Type == TypeProperty.Table && info.Name == tableName)
                    {
                        props = info.PropertyTable;
                        break;
                    }
                }
            }
            if (props != null)
            {
                foreach (PropertyInfo info in props)
                {
                    if (info.Type != TypeProperty.Table)
                        lbFields.Items.Add(new FieldItem(info));
                }
            }
            // Preselecting the first entry means SelectedItem is not null as soon as the list
            // holds any field.
            if (lbFields.Items.Count > 0)
                lbFields.SelectedIndex = 0;
        }

        /// <summary>The field chosen; null when none is.</summary>
        public PropertyInfo SelectedItem
        {
            get { return lbFields.SelectedItem == null ? null : ((FieldItem)lbFields.SelectedItem).Info; }
        }

        /// <summary>A field as the list shows it: its name and description.</summary>
        private class FieldItem
        {
            public readonly PropertyInfo Info;

            public FieldItem(PropertyInfo info)
            {
                Info = info;
            }

            public override string ToString()
            {
                return string.IsNullOrEmpty(Info.Description) ? Info.Name : Info.Name + " - " + Info.Description;
            }
        }

        private void InitializeComponent()
        {
            this.ubOk = new DevExpress.XtraEditors.SimpleButton();
            this.ubCancel = new DevExpress.XtraEditors.SimpleButton();
            this.lbFields = new System.Windows.Forms.ListBox();
            this.SuspendLayout();
            //
            // ubOk
            //
            this.ubOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.ubOk.Location = new System.Drawing.Point(216, 330);
            this.ubOk.Name = "ubOk";
            this.ubOk.Size = new System.Drawing.Size(75, 23);
            this.ubOk.TabIndex = 1;
            this.ubOk.Text = "OK";
            //
            // ubCancel
            //
            this.ubCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.ubCancel.Location = new System.Drawing.Point(297, 330);
            this.ubCancel.Name = "ubCancel";
            this.ubCancel.Size = new System.Drawing.Size(75, 23);
            this.ubCancel.TabIndex = 2;
            this.ubCancel.Text = "Скасувати";
            //
            // lbFields
            //
            this.lbFields.Location = new System.Drawing.Point(12, 12);
            this.lbFields.Name = "lbFields";
            this.lbFields.Size = new System.Drawing.Size(360, 306);
            this.lbFields.TabIndex = 0;
            this.lbFields.DoubleClick += (sender, e) => { if (lbFields.SelectedItem != null) DialogResult = DialogResult.OK; };
            //
            // FormEDISelFld
            //
            this.AcceptButton = this.ubOk;
            this.CancelButton = this.ubCancel;
            this.ClientSize = new System.Drawing.Size(384, 365);
            this.Controls.Add(this.lbFields);
            this.Controls.Add(this.ubCancel);
            this.Controls.Add(this.ubOk);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FormEDISelFld";
            this.Text = "Оберіть поле документа";
            this.ResumeLayout(false);
        }
    }
}
