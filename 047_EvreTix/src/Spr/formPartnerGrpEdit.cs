/*
 * A modal card for editing a partner group's number and name. PartnerGrpEdit fills the two boxes,
 * shows the card and returns it, so the caller reads GrpNum, GrpName and DialogResult afterwards.
 * OK closes the card only through Ok_Click, which accepts only a positive whole number and a
 * non-empty name.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using MsgBox = ZvitClientInterface.MsgBox;

namespace EvreTix.Spr
{
    /// <summary>
    /// The partner group's card of the partner list: its number (a whole positive number) and its name. The list
    /// shows it again while the number is taken by another group.
    /// </summary>
    public class formPartnerGrpEdit : FormZBase
    {
        private readonly TextBox _Num = new TextBox();
        private readonly TextBox _Name = new TextBox();

        private formPartnerGrpEdit()
        {
            Text = "Група контрагентів";
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MinimizeBox = MaximizeBox = false;
            ClientSize = new Size(380, 120);
            Controls.Add(new Label { Text = "Код групи", Location = new Point(12, 15), AutoSize = true });
            _Num.Location = new Point(110, 12);
            _Num.Width = 100;
            Controls.Add(_Num);
            Controls.Add(new Label { Text = "Назва групи", Location = new Point(12, 47), AutoSize = true });
            _Name.Location = new Point(110, 44);
            _Name.Width = 258;
            Controls.Add(_Name);
            // DialogResult.None keeps a click from closing the card by itself, so Ok_Click can
            // reject the input and leave it open.
            Button ok = new Button { Text = "OK", Location = new Point(212, 84), DialogResult = DialogResult.None };
            ok.Click += Ok_Click;
            Button cancel = new Button { Text = "Скасувати", Location = new Point(293, 84), DialogResult = DialogResult.Cancel };
            Controls.Add(ok);
            Controls.Add(cancel);
            // Enter presses OK and so runs the same checks.
            AcceptButton = ok;
            CancelButton = cancel;
        }

        public string GrpNum
        {
            // Trimmed, so " 12 " is read and returned as "12".
            get { return _Num.Text.Trim(); }
        }

        public string GrpName
        {
            get { return _Name.Text.Trim(); }
        }

        /// <summary>Shows the card for a group (num -1: a new one) and returns it with its DialogResult.</summary>
        public static formPartnerGrpEdit PartnerGrpEdit(int num, string name)
        {
            formPartnerGrpEdit form = new formPartnerGrpEdit();
            // A negative number opens an empty box; 0 is shown as "0", which Ok_Click then
            // rejects.
            form._Num.Text = num < 0 ? string.Empty : num.ToString();
            form._Name.Text = name ?? string.Empty;
            form.ShowDialog();
            return form;
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            int num;
            // Rejects "abc", "0" and "-3", and accepts "12"; the parsed value is not kept, so
            // callers read the number from GrpNum.
            if (!int.TryParse(GrpNum, out num) || num <= 0)
            {
                MsgBox.Show("Код групи має бути цілим додатним числом.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _Num.Focus();
                return;
            }
            // A name of only spaces trims to empty and is rejected too.
            if (GrpName.Length == 0)
            {
                MsgBox.Show("Не заповнено назву групи.", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                _Name.Focus();
                return;
            }
            // On a modal form, setting DialogResult closes it and ends ShowDialog.
            DialogResult = DialogResult.OK;
        }
    }
}
