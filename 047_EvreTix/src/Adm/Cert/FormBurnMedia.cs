using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.Adm.Cert
{
    /// <summary>
    /// The choice of the recorder that writes the certificate request's key to a disc (CertReqDocEditParams): the
    /// recorders IMAPI2Wrapper knows; SelectedItem is the one chosen (its unique id and its drives).
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormBurnMedia : Form
    {
        private readonly ListBox _List = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Value" };

        public KeyValuePair<string, string> SelectedItem { get; private set; }

        public FormBurnMedia()
        {
            Text = "Вибір пристрою запису дисків";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(360, 200);
            foreach (KeyValuePair<string, string> recorder in IMAPI2Wrapper.GetRecorders())
                _List.Items.Add(recorder);
            FlowLayoutPanel buttons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            Button ok = new Button { Text = "Записати", DialogResult = DialogResult.OK };
            ok.Click += (s, e) =>
            {
                if (_List.SelectedItem is KeyValuePair<string, string> item)
                    SelectedItem = item;
                else
                    DialogResult = DialogResult.None;
            };
            buttons.Controls.Add(cancel);
            buttons.Controls.Add(ok);
            Controls.Add(_List);
            Controls.Add(buttons);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
