// A stand-in for the DevExpress library (DevExpress.XtraEditors): only what the suite calls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
    /// <summary>A one-line text editor: what the user types becomes the EditValue, and a set EditValue is shown.</summary>
    public class TextEdit : BaseEdit
    {
        private readonly Control editor;
        private bool showing;

        public TextEdit()
        {
            editor = CreateEditor();
            editor.Dock = DockStyle.Fill;
            editor.TextChanged += OnEditorChanged;
            Controls.Add(editor);
            Size = new Size(100, 20);
        }

        public new RepositoryItemTextEdit Properties
        {
            get { return (RepositoryItemTextEdit)base.Properties; }
        }

        public override string Text
        {
            get { return editor == null ? base.Text : editor.Text; }
            set { EditValue = value; }
        }

        protected Control Editor
        {
            get { return editor; }
        }

        protected override RepositoryItem CreateRepositoryItem()
        {
            return new RepositoryItemTextEdit();
        }

        protected virtual Control CreateEditor()
        {
            return new TextBox { BorderStyle = BorderStyle.FixedSingle };
        }

        /// <summary>The value the editor now shows.</summary>
        protected virtual object ValueFromEditor()
        {
            return editor.Text;
        }

        /// <summary>Shows a value in the editor.</summary>
        protected virtual void ShowValue(object value)
        {
            editor.Text = Convert.ToString(value);
        }

        protected void OnEditorChanged(object sender, EventArgs e)
        {
            if (showing)
                return;
            object value = ValueFromEditor();
            if (Equals(value, EditValue) || SetEditValue(value))
                return;
            TextBox textBox = editor as TextBox;
            int caret = textBox == null ? 0 : textBox.SelectionStart - (textBox.TextLength - Convert.ToString(EditValue).Length);
            ShowEditValue();
            if (textBox != null)
                textBox.SelectionStart = Math.Max(0, Math.Min(caret, textBox.TextLength));
        }

        protected override void OnEditValueChanged()
        {
            ShowEditValue();
            base.OnEditValueChanged();
            OnTextChanged(EventArgs.Empty);
        }

        protected void ShowEditValue()
        {
            showing = true;
            try
            {
                ShowValue(EditValue);
            }
            finally
            {
                showing = false;
            }
        }

        /// <summary>Hands the focus on to the editor inside, where the typing goes.</summary>
        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            editor.Focus();
        }

        protected override void OnPropertiesChanged()
        {
            TextBox textBox = editor as TextBox;
            if (textBox != null)
            {
                // A MaxLength of 0 falls back to the TextBox default of 32767 characters, whereas
                // in DevExpress 0 means no limit.
                textBox.MaxLength = Properties.MaxLength > 0 ? Properties.MaxLength : 32767;
                textBox.ReadOnly = Properties.ReadOnly;
            }
            base.OnPropertiesChanged();
        }
    }
}
