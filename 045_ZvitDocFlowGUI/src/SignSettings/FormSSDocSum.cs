/*
 * MinSum and MaxSum read and write the two text boxes through the current culture, and an empty
 * box means no bound. Parse turns both an empty text and an unparsable one into null. The
 * FormClosing check therefore looks at the raw text to tell an open bound from a bad number before
 * it compares the two bounds. Only a close with OK is checked.
 */
using System;
using System.Globalization;
using System.Windows.Forms;
using ZvitClientInterface;

namespace ZvitDocFlowGUI.SignSettings
{
    /// <summary>
    /// The sum condition of a signing rule (UCPDocSignSettings): the document's sum from and to, either left open
    /// (empty). Written from its caller, which sets and reads MinSum and MaxSum around ShowDialog.
    /// </summary>
    public class FormSSDocSum : FormZBase
    {
        private readonly TextBox edMin = new TextBox { Left = 120, Top = 12, Width = 150 };
        private readonly TextBox edMax = new TextBox { Left = 120, Top = 42, Width = 150 };

        public FormSSDocSum()
        {
            Text = "Сума документа";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            StartPosition = FormStartPosition.CenterParent;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new System.Drawing.Size(290, 115);
            var btOk = new Button { Text = "Гаразд", Left = 110, Top = 78, DialogResult = DialogResult.OK };
            var btCancel = new Button { Text = "Скасувати", Left = 195, Top = 78, DialogResult = DialogResult.Cancel };
            Controls.AddRange(new Control[]
            {
                new Label { Text = "Від:", Left = 12, Top = 15, Width = 100 }, edMin,
                new Label { Text = "До:", Left = 12, Top = 45, Width = 100 }, edMax, btOk, btCancel
            });
            AcceptButton = btOk;
            CancelButton = btCancel;
            FormClosing += FormSSDocSum_FormClosing;
        }

        public decimal? MinSum
        {
            get { return Parse(edMin.Text); }
            // A null bound clears the box, so setting a property to null and reading it back gives
            // null.
            set { edMin.Text = value?.ToString(CultureInfo.CurrentCulture) ?? string.Empty; }
        }

        public decimal? MaxSum
        {
            get { return Parse(edMax.Text); }
            set { edMax.Text = value?.ToString(CultureInfo.CurrentCulture) ?? string.Empty; }
        }

        private static decimal? Parse(string text)
        {
            decimal val;
            // NumberStyles.Number allows a sign, group separators and a decimal point. A value too
            // large for decimal also fails TryParse and gives null.
            if (string.IsNullOrWhiteSpace(text) || !decimal.TryParse(text.Trim(), NumberStyles.Number, CultureInfo.CurrentCulture, out val))
                return null;
            return val;
        }

        // A bound that is not a number, or a "from" above the "to", keeps the dialog open.
        private void FormSSDocSum_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (DialogResult != DialogResult.OK)
                return;
            // Text that is present but makes Parse return null is a bad number, for example "12x".
            // An empty box is an open bound and passes.
            foreach (TextBox ed in new[] { edMin, edMax })
                if (!string.IsNullOrWhiteSpace(ed.Text) && Parse(ed.Text) == null)
                {
                    MsgBox.Show("Сума має бути числом", MessageBoxIcon.Error);
                    e.Cancel = true;
                    return;
                }
            // Equal bounds pass, while from 100 and to 50 cancels the close. When either bound is
            // left open, the comparison is skipped.
            if (MinSum != null && MaxSum != null && MinSum > MaxSum)
            {
                MsgBox.Show("Сума \"від\" більша за суму \"до\"", MessageBoxIcon.Error);
                e.Cancel = true;
            }
        }
    }
}
