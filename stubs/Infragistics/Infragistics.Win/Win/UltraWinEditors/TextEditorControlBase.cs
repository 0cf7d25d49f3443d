// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.TextEditorControlBase): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>An editor of plain text.</summary>
    public abstract class TextEditorControlBase : EditorButtonControlBase
    {
        protected TextEditorControlBase() : base(new TextBox { BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle }) { }

        protected TextBox TextBox { get { return (TextBox)Inner; } }

        public int MaxLength { get { return TextBox.MaxLength; } set { TextBox.MaxLength = value; } }
        public bool Multiline { get { return TextBox.Multiline; } set { TextBox.Multiline = value; } }
        public char PasswordChar { get { return TextBox.PasswordChar; } set { TextBox.PasswordChar = value; } }
        public bool AcceptsReturn { get { return TextBox.AcceptsReturn; } set { TextBox.AcceptsReturn = value; } }
        public bool AcceptsTab { get { return TextBox.AcceptsTab; } set { TextBox.AcceptsTab = value; } }
        public bool WordWrap { get { return TextBox.WordWrap; } set { TextBox.WordWrap = value; } }
        public ScrollBars Scrollbars { get { return TextBox.ScrollBars; } set { TextBox.ScrollBars = value; } }
        public CharacterCasing CharacterCasing { get { return TextBox.CharacterCasing; } set { TextBox.CharacterCasing = value; } }
        public string SelectedText { get { return TextBox.SelectedText; } set { TextBox.SelectedText = value; } }
        public int SelectionStart { get { return TextBox.SelectionStart; } set { TextBox.SelectionStart = value; } }
        public int SelectionLength { get { return TextBox.SelectionLength; } set { TextBox.SelectionLength = value; } }
        public int TextLength { get { return TextBox.TextLength; } }
        public bool HideSelection { get { return TextBox.HideSelection; } set { TextBox.HideSelection = value; } }
        public HorizontalAlignment TextAlign { get { return TextBox.TextAlign; } set { TextBox.TextAlign = value; } }
        /// <summary>
        /// AutoCompleteMode is only stored: typed text is not completed here, unlike the library's
        /// editor.
        /// </summary>
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public bool AlwaysInEditMode { get; set; }
        public bool IsInEditMode { get { return TextBox.Focused; } }

        public void Select(int start, int length)
        {
            TextBox.Select(start, length);
        }

        public void ScrollToCaret()
        {
            TextBox.ScrollToCaret();
        }

        public void Copy() { TextBox.Copy(); }
        public void Paste() { TextBox.Paste(); }
        public void Cut() { TextBox.Cut(); }
        public void Undo() { TextBox.Undo(); }

        public void AppendText(string text)
        {
            TextBox.AppendText(text);
        }

        public override object Value
        {
            get { return Text; }
            set { Text = value == null ? string.Empty : value.ToString(); }
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            OnValueChanged(e);
        }

        public bool Modified { get { return TextBox.Modified; } set { TextBox.Modified = value; } }
        public void Clear() { TextBox.Clear(); }
    }
}
