/*
 * Shows the chosen certificate's title in a read-only box, with a "..." button that fills a list
 * from the current firm's certificate register and pops it under the control, and an "X" button
 * that takes the certificate off. CertCode and CertName are set together by GetCert, by a pick
 * from the list and by the clear button. IsCertClearing is set only by the clear button (true) and
 * a pick (false); GetCert leaves it as it was. ReadOnly disables both buttons, and ShowList checks
 * it as well.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitData;
using ZvitInterface;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// The user's certificate on the user's card (FormEditUser): the certificate's name, chosen from a drop-down list
    /// of the current organisation's certificates; CertCode is the chosen certificate's code (0: none), GetCert shows
    /// the certificate of a code; the clear button takes the certificate off (IsCertClearing).
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class UCCert : UserControl
    {
        private readonly TextBox _Text = new TextBox { ReadOnly = true, Dock = DockStyle.Fill };
        private readonly Button _Button = new Button { Text = "...", Dock = DockStyle.Right, Width = 24 };
        private readonly Button _Clear = new Button { Text = "X", Dock = DockStyle.Right, Width = 24 };
        private readonly ListBox _List = new ListBox { BorderStyle = BorderStyle.None };
        private readonly ToolStripDropDown _DropDown = new ToolStripDropDown { Padding = Padding.Empty };
        private bool _ReadOnly;

        public UCCert()
        {
            Controls.Add(_Text);
            Controls.Add(_Button);
            Controls.Add(_Clear);
            // The host has AutoSize off, so the list keeps a fixed 320 by 160 size inside the
            // drop-down whatever its item count.
            _DropDown.Items.Add(new ToolStripControlHost(_List) { Padding = Padding.Empty, AutoSize = false, Size = new Size(320, 160) });
            _List.Click += (s, e) => Choose();
            _Button.Click += (s, e) => ShowList();
            _Clear.Click += (s, e) =>
            {
                // Code 0 is the same "no certificate" value GetCert uses when the register has no
                // match.
                CertCode = 0;
                CertName = string.Empty;
                IsCertClearing = true;
            };
        }

        public long CertCode { get; set; }

        public string CertName
        {
            get { return _Text.Text; }
            set { _Text.Text = value; }
        }

        /// <summary>The certificate has been taken off the user.</summary>
        public bool IsCertClearing { get; set; }

        public bool ReadOnly
        {
            get { return _ReadOnly; }
            // Both buttons follow the flag together, so a read-only card can neither pick nor
            // clear.
            set { _ReadOnly = value; _Button.Enabled = _Clear.Enabled = !value; }
        }

        public bool VisibleEditButton
        {
            get { return _Button.Visible; }
            // Hiding the edit button hides the clear button with it.
            set { _Button.Visible = _Clear.Visible = value; }
        }

        /// <summary>Shows the certificate of the code (none when the register has no such certificate).</summary>
        public void GetCert(long certCode)
        {
            CertDS.CERTIFDataTable certs = ObjHelper.GetCert.GetCertByCode(certCode);
            // A null or empty lookup leaves the control showing nothing, with code 0.
            if (certs == null || certs.Count == 0)
            {
                CertCode = 0;
                CertName = string.Empty;
                return;
            }
            CertCode = certCode;
            CertName = Title(certs[0]);
        }

        private static string Title(CertDS.CERTIFRow row)
        {
            // A name with an end date gives the name followed by " (до dd.MM.yyyy)"; a missing
            // name leaves just the bracketed date, and a missing date leaves just the name.
            return (row.IsISNAMENull() ? string.Empty : row.ISNAME) + (row.IsDTENDNull() ? string.Empty : " (до " + row.DTEND.ToString("dd.MM.yyyy") + ")");
        }

        private void ShowList()
        {
            if (ReadOnly)
                return;
            _List.Items.Clear();
            // The list is rebuilt on every opening from the current firm's register, so it
            // reflects the firm at that moment; a null register still opens an empty list.
            CertDS.CERTIFDataTable certs = ObjHelper.GetCert.GetOrgCertReestr(ZvitClientInterface.Client.Globals.CurrentFirm);
            if (certs != null)
                foreach (CertDS.CERTIFRow row in certs)
                    _List.Items.Add(new CertItem(row.CODE, Title(row)));
            _DropDown.Show(this, new Point(0, Height));
        }

        private void Choose()
        {
            // A click that leaves no item selected changes nothing and keeps the drop-down open.
            CertItem item = _List.SelectedItem as CertItem;
            if (item == null)
                return;
            CertCode = item.Code;
            CertName = item.Title;
            // A pick after a clear cancels the clearing.
            IsCertClearing = false;
            _DropDown.Close();
        }

        private class CertItem
        {
            /// <summary>
            /// The code goes back into CertCode; ToString supplies the text the ListBox shows.
            /// </summary>
            public readonly long Code;
            public readonly string Title;

            public CertItem(long code, string title)
            {
                Code = code;
                Title = title;
            }

            public override string ToString()
            {
                return Title;
            }
        }
    }
}
