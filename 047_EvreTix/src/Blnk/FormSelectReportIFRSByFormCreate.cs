using System.Collections.Generic;
using System.Windows.Forms;
using ZvitInterface;

namespace EvreTix.Blnk
{
    /// <summary>
    /// The choice of the form to create beside an IFRS package (the register's "create A/AK form" where more than one
    /// form is offered and the package holds none of them): the offered forms by char code; OK gives the one picked.
    /// </summary>
    public class FormSelectReportIFRSByFormCreate : Form
    {
        private readonly List<IfrsFormCreateRow> _Rows;
        private readonly ListBox lbForms = new ListBox { Dock = DockStyle.Fill, IntegralHeight = false };

        public FormSelectReportIFRSByFormCreate(List<IfrsFormCreateRow> rows)
        {
            _Rows = rows;
            Text = "Оберіть форму";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(360, 260);
            foreach (IfrsFormCreateRow row in rows)
                lbForms.Items.Add(row.CharCode);
            if (lbForms.Items.Count > 0)
                lbForms.SelectedIndex = 0;
            lbForms.DoubleClick += (s, e) => DialogResult = DialogResult.OK;
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Dock = DockStyle.Right };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Dock = DockStyle.Right };
            Panel buttons = new Panel { Dock = DockStyle.Bottom, Height = 30 };
            buttons.Controls.AddRange(new Control[] { ok, cancel });
            Controls.Add(lbForms);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>The form picked; null where none is.</summary>
        public IfrsFormCreateRow Selected
        {
            get { return lbForms.SelectedIndex < 0 ? null : _Rows[lbForms.SelectedIndex]; }
        }
    }
}
