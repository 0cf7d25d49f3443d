using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix
{
    /// <summary>
    /// The window that names the documents that cannot go to their partner because the partner's codes (EDRPOU or
    /// tax number, IPN) are missing: the message on top (by default, the codes are missing), the documents listed
    /// under it, one button to close it. Written from its callers (the document editors' sending, RTFDocPanel, the
    /// context's ShowFormAbsentIPNHandler).
    /// </summary>
    public class FormAbsentIPN : FormZBase
    {
        private const string DefaultMessage = "Відправка неможлива: у документах не вказано код ЄДРПОУ або ІПН контрагента.";

        public FormAbsentIPN(List<string> docNames) : this(docNames, null)
        {
        }

        public FormAbsentIPN(List<string> docNames, string message)
        {
            Text = "Не вказано код контрагента";
            StartPosition = FormStartPosition.CenterParent;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(480, 300);

            var label = new Label
            {
                Dock = DockStyle.Top,
                Height = 60,
                Padding = new Padding(8),
                Text = string.IsNullOrEmpty(message) ? DefaultMessage : message,
            };
            var list = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };
            if (docNames != null)
                foreach (string name in docNames)
                    list.Items.Add(name ?? string.Empty);
            var ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Anchor = AnchorStyles.Right | AnchorStyles.Bottom };
            var bottom = new Panel { Dock = DockStyle.Bottom, Height = 40 };
            ok.Location = new Point(bottom.Width - ok.Width - 10, 8);
            bottom.Controls.Add(ok);
            Controls.Add(list);
            Controls.Add(label);
            Controls.Add(bottom);
            AcceptButton = ok;
            CancelButton = ok;
        }
    }
}
