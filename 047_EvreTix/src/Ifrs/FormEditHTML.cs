using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;

namespace EvreTix.Ifrs
{
    /// <summary>
    /// The editing of a financial statement's HTML text (the IFRS e-form's text fields, the report dictionary's HTML
    /// values): the source in a text editor; the edited source comes back on OK.
    /// </summary>
    public class FormEditHTML : FormZBase
    {
        private readonly TextBox tbSource = new TextBox();

        private FormEditHTML(string html)
        {
            Text = "Редагування тексту";
            StartPosition = FormStartPosition.CenterParent;
            Size = new Size(900, 600);

            tbSource.Multiline = true;
            tbSource.ScrollBars = ScrollBars.Both;
            tbSource.Dock = DockStyle.Fill;
            tbSource.Text = html ?? string.Empty;

            Button btnOk = new Button { Text = "OK", DialogResult = DialogResult.OK };
            Button btnCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 36 };
            buttons.Controls.Add(btnCancel);
            buttons.Controls.Add(btnOk);
            Controls.Add(tbSource);
            Controls.Add(buttons);
            CancelButton = btnCancel;
        }

        /// <summary>Edits the HTML; true and the edited source when the user confirms.</summary>
        public static bool Run(string html, out string result)
        {
            using (FormEditHTML form = new FormEditHTML(html))
            {
                bool ok = form.ShowDialog() == DialogResult.OK;
                result = ok ? form.tbSource.Text : html;
                return ok;
            }
        }
    }
}
