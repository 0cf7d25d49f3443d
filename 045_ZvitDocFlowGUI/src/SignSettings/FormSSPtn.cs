/*
 * Run shows the dialog on the rule's partners and, only on OK, rebuilds that list from Partners
 * with codes -1, -2 and so on. The grid starts with one row per partner and lets the user add and
 * delete rows. Partners reads the grid afresh at each call. The FormClosing check uses it to
 * refuse an OK while an EDRPOU repeats.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.SignSettings
{
    /// <summary>
    /// The partners' condition of a signing rule (UCPDocSignSettings): the partners the rule is for, by EDRPOU and name,
    /// edited as a list; the rule's list is replaced only on OK. Written from its caller (Run, HBMatrixPartner's
    /// Edrpou).
    /// </summary>
    public class FormSSPtn : FormZBase
    {
        private readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = true, AllowUserToDeleteRows = true };

        public static bool Run(int matrixCode, List<HBMatrixPartner> partners, IWin32Window parent)
        {
            using (var frm = new FormSSPtn(partners))
            {
                if (frm.ShowDialog(parent) != DialogResult.OK)
                    return false;
                partners.Clear();
                int code = -1;
                // Names are copied as read from the grid, so an empty name cell becomes an empty
                // string, not null.
                foreach (var p in frm.Partners)
                    partners.Add(new HBMatrixPartner { Code = code--, MatrixCode = matrixCode, Edrpou = p.Key, Name = p.Value });
            }
            return true;
        }

        public FormSSPtn(IEnumerable<HBMatrixPartner> partners)
        {
            Text = "Контрагенти";
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new System.Drawing.Size(460, 320);
            grid.Columns.Add("EDRPOU", "ЄДРПОУ");
            grid.Columns.Add("NAME", "Найменування");
            // The name column takes the width left over by the EDRPOU column.
            grid.Columns[1].AutoSizeMode = DataGridViewAutoSizeColumnMode.Fill;
            foreach (var p in partners)
                grid.Rows.Add(p.Edrpou, p.Name);
            var pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft };
            var btCancel = new Button { Text = "Скасувати", DialogResult = DialogResult.Cancel };
            var btOk = new Button { Text = "Гаразд", DialogResult = DialogResult.OK };
            pnl.Controls.Add(btCancel);
            pnl.Controls.Add(btOk);
            Controls.Add(grid);
            Controls.Add(pnl);
            CancelButton = btCancel;
            FormClosing += FormSSPtn_FormClosing;
        }

        /// <summary>The EDRPOU and name of each filled row, in the grid's order.</summary>
        public List<KeyValuePair<string, string>> Partners
        {
            get
            {
                var res = new List<KeyValuePair<string, string>>();
                foreach (DataGridViewRow row in grid.Rows)
                {
                    // An empty cell's Value is null, and Convert.ToString gives an empty string
                    // for it, so the row is skipped. The EDRPOU is trimmed; the name is not.
                    string edrpou = Convert.ToString(row.Cells[0].Value)?.Trim();
                    // The grid's trailing new row is left out.
                    if (!row.IsNewRow && !string.IsNullOrEmpty(edrpou))
                        res.Add(new KeyValuePair<string, string>(edrpou, Convert.ToString(row.Cells[1].Value)));
                }
                return res;
            }
        }

        // A partner named twice keeps the dialog open.
        private void FormSSPtn_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            // Grouping is by the trimmed EDRPOU, so "123 " and "123" count as the same partner.
            // With several repeats, the one whose first row comes first in the grid is reported.
            string twice = Partners.GroupBy(p => p.Key).Where(g => g.Count() > 1).Select(g => g.Key).FirstOrDefault();
            if (twice != null)
            {
                MsgBox.Show("Контрагент з ЄДРПОУ " + twice + " вказаний двічі", MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }
    }
}
