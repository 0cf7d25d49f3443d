/*
 * A modal dialog edits one row's NUM and NAME values. The static CallFormEditResultClassif fills
 * the two boxes from the row and shows the form, and it writes the trimmed texts back and ends the
 * row's edit only when the dialog returns OK. The OK handler refuses a blank code, so a saved NUM
 * is never empty; Cancel leaves the row as it was.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using MsgBox = ZvitClientInterface.MsgBox;

namespace EvreTix.Spr.Classif
{
    /// <summary>
    /// The card of a summary code of the classifiers' book (classifier 7): the code (NUM) and its selection
    /// conditions (NAME), the two columns the book shows. The row takes the values only on OK.
    /// </summary>
    public class FormEditResultClassif : FormZBase
    {
        private readonly TextBox _Num = new TextBox();
        private readonly TextBox _Name = new TextBox { Multiline = true, ScrollBars = ScrollBars.Vertical };

        private FormEditResultClassif()
        {
            Text = "Підсумковий код";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(420, 200);
            Controls.Add(new Label { Text = "Підсумковий код", Location = new Point(12, 15), AutoSize = true });
            _Num.Location = new Point(130, 12);
            _Num.Width = 120;
            Controls.Add(_Num);
            Controls.Add(new Label { Text = "Умови відбору", Location = new Point(12, 45), AutoSize = true });
            _Name.Location = new Point(130, 42);
            _Name.Size = new Size(278, 110);
            Controls.Add(_Name);
            // DialogResult None keeps this button from closing the form by itself. The click
            // handler sets OK only after the check, so pressing Enter (AcceptButton) also goes
            // through the check.
            Button ok = new Button { Text = "OK", Location = new Point(252, 165), DialogResult = DialogResult.None };
            ok.Click += (s, e) =>
            {
                // A code of only spaces trims to length 0 and is refused like an empty one.
                if (_Num.Text.Trim().Length == 0)
                {
                    MsgBox.Show("Не заповнено підсумковий код.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    _Num.Focus();
                    return;
                }
                DialogResult = DialogResult.OK;
            };
            Button cancel = new Button { Text = "Скасувати", Location = new Point(333, 165), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            AcceptButton = ok;
            CancelButton = cancel;
        }

        /// <summary>Edits the row's NUM and NAME; true when they were taken (OK).</summary>
        public static bool CallFormEditResultClassif(DataRowView drv)
        {
            using (FormEditResultClassif form = new FormEditResultClassif())
            {
                // Convert.ToString turns a DBNull value into an empty string, so a row with no
                // values opens with blank boxes.
                form._Num.Text = Convert.ToString(drv["NUM"]);
                form._Name.Text = Convert.ToString(drv["NAME"]);
                if (form.ShowDialog() != DialogResult.OK)
                    return false;
                // The saved code is the same trimmed text the OK check tested, e.g. " 12 " is
                // stored as "12".
                drv["NUM"] = form._Num.Text.Trim();
                drv["NAME"] = form._Name.Text.Trim();
                drv.EndEdit();
                return true;
            }
        }
    }
}
