using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// A borderless list shown under the pointer to pick one item (its key) by a click; Escape or leaving it closes it
    /// without a choice. Written from its caller (UCBankDoc's choice of the certificate to attach: the template codes
    /// with their names, the chosen code read back after the form closes with OK).
    /// </summary>
    public class FormBorderlessSelect : Form
    {
        private readonly ListBox _List = new ListBox { Dock = DockStyle.Fill, DisplayMember = "Value", BorderStyle = BorderStyle.FixedSingle };

        public FormBorderlessSelect(Dictionary<string, string> items)
        {
            FormBorderStyle = FormBorderStyle.None;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.Manual;
            KeyPreview = true;
            foreach (KeyValuePair<string, string> item in items)
                _List.Items.Add(item);
            Controls.Add(_List);
            Size = new Size(360, System.Math.Min(400, _List.ItemHeight * (items.Count + 1) + 4));
            Location = Cursor.Position;
            _List.Click += (sender, e) => Choose();
            KeyDown += (sender, e) =>
            {
                if (e.KeyCode == Keys.Escape)
                    Close();
                else if (e.KeyCode == Keys.Enter)
                    Choose();
            };
            Deactivate += (sender, e) => { if (DialogResult != DialogResult.OK) Close(); };
        }

        /// <summary>The key of the chosen item; null when none was chosen.</summary>
        public string SelectedItem { get; private set; }

        private void Choose()
        {
            if (!(_List.SelectedItem is KeyValuePair<string, string> item))
                return;
            SelectedItem = item.Key;
            DialogResult = DialogResult.OK;
            Close();
        }
    }
}
