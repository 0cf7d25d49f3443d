/*
 * Creates one empty contact for each signer and hands the list back through the out parameter
 * before the dialog is even shown. The grid's rows wrap those same contact objects, so whatever
 * the user types lands directly in the caller's list, in signer order. The caller reads e-mails
 * and phones from that list once ShowDialog returns. A null signer array gives an empty list and
 * an empty grid.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;

namespace EvreTix.Doc
{
    /// <summary>
    /// The contacts (e-mail, phone) of the signers a document's signing link goes to (DocSigner's signing by link):
    /// one row a signer of the stage, edited in a grid; the list handed out holds what the user typed after OK.
    /// </summary>
    public class FormMultipleRecepientSelection : FormZBase
    {
        /// <summary>
        /// Binding wrapper: EMail and Phone pass straight through to the wrapped contact, so a grid
        /// edit changes the object the caller holds; Signer is only the row caption.
        /// </summary>
        private sealed class ContactRow
        {
            private readonly SpecOpWebDocContact _Contact;

            public ContactRow(string signer, SpecOpWebDocContact contact)
            {
                Signer = signer;
                _Contact = contact;
            }

            public string Signer { get; private set; }
            public string EMail { get { return _Contact.EMail; } set { _Contact.EMail = value; } }
            public string Phone { get { return _Contact.Phone; } set { _Contact.Phone = value; } }
        }

        /// <summary>
        /// docContacts is filled here, in the constructor, so the caller has it before showing the
        /// dialog; its entries stay blank until the user edits the matching rows.
        /// </summary>
        public FormMultipleRecepientSelection(string[] signers, out List<SpecOpWebDocContact> docContacts)
        {
            Text = "Одержувачі посилання на підписання";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(560, 300);

            docContacts = new List<SpecOpWebDocContact>();
            List<ContactRow> rows = new List<ContactRow>();
            // Entry i of docContacts belongs to signers[i]; a null array is treated as empty.
            foreach (string signer in signers ?? new string[0])
            {
                SpecOpWebDocContact contact = new SpecOpWebDocContact();
                docContacts.Add(contact);
                rows.Add(new ContactRow(signer, contact));
            }

            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false, AllowUserToDeleteRows = false };
            // Binding to the list turns ContactRow's public properties into the grid's columns:
            // Signer, EMail and Phone.
            grid.DataSource = rows;
            grid.DataBindingComplete += (s, e) =>
            {
                // Columns exist only after binding completes, so the signer column is locked here;
                // only the contact fields stay editable.
                if (grid.Columns.Contains("Signer"))
                    grid.Columns["Signer"].ReadOnly = true;
            };
            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            // WinForms docks the last-added control first, so the bottom button panel takes its
            // strip and the grid fills the rest.
            Controls.Add(grid);
            Controls.Add(buttons);
            AcceptButton = btnOk;
            CancelButton = btnCancel;
        }
    }
}
