/*
 * Shows one read-only email from a string pair and removes itself from its parent, either by the
 * delete button or by a click on the text when the pair's second string is empty, which marks that
 * removal as an edit.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvreTix.Doc.DocProps
{
    public partial class UCOneEmail : UserControl
    {
        bool isEdit;
        int pos;

        ValueTuple<string, string> _emailTuple;

        public bool IsEdit { get { return isEdit; } }

        public int Pos { get { return pos; } }

        public ValueTuple<string, string> Email { get { return _emailTuple; } }

        public UCOneEmail(ValueTuple<string, string> email)
        {
            InitializeComponent();
            _emailTuple = email;

            ufteEmail.Text = _emailTuple.Item1;

            // Subscribed after the first assignment, so only later text changes are copied back
            // into Item1.
            ufteEmail.TextChanged += UfteEmail_TextChanged;
        }

        private void UfteEmail_TextChanged(object sender, EventArgs e)
        {
            _emailTuple.Item1 = ufteEmail.Text;
        }

        private void ubDel_Click(object sender, EventArgs e)
        {
            Parent.Controls.Remove(this);
        }

        private void ufteEmail_Click(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(_emailTuple.Item2)) return;
            // IsEdit and Pos hold values only while Remove runs, so handlers raised by the removal
            // can tell an edit and its former index.
            isEdit = true;
            pos = Parent.Controls.IndexOf(this);
            Parent.Controls.Remove(this);
            isEdit = false;
            pos = 0;
        }
    }
}
