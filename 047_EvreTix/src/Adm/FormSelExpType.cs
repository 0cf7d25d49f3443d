/*
 * Builds a fixed dialog with three radio buttons, the first one checked, plus OK and Cancel
 * buttons bound to Enter and Escape. Pressing OK stores the checked option's index in result
 * before the dialog closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.Adm
{
    /// <summary>
    /// The choice of what the journal exports to Excel (UCAdmJuornalLogs.exportExcel_Execute reads result): 0 the rows
    /// the grid holds, 1 the whole journal from the server, 2 the selected rows.
    /// </summary>
    [ToolboxItem(false), DesignTimeVisible(false)]
    public class FormSelExpType : Form
    {
        /// <summary>
        /// Set only by the OK click; after Cancel it keeps its earlier value, which is 0 on a new
        /// form.
        /// </summary>
        public int result;
        private readonly RadioButton[] _options;

        public FormSelExpType()
        {
            Text = "Експорт в Excel";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = false;
            MaximizeBox = false;
            ClientSize = new Size(320, 150);
            _options = new[]
            {
                new RadioButton { Text = "Записи, що відображені", Checked = true },
                new RadioButton { Text = "Весь журнал подій" },
                new RadioButton { Text = "Виділені записи" }
            };
            for (int i = 0; i < _options.Length; i++)
            {
                // Stacks the options 28 pixels apart from y=12, so they sit at 12, 40 and 68.
                _options[i].Location = new Point(16, 12 + i * 28);
                _options[i].AutoSize = true;
                Controls.Add(_options[i]);
            }
            Button ok = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(140, 112) };
            Button cancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel, Location = new Point(228, 112) };
            // The radio buttons share one container and so act as a group, and FindIndex yields
            // the checked one's position.
            ok.Click += (s, e) => result = Array.FindIndex(_options, o => o.Checked);
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }
    }
}
