// Stand-in for the Infragistics control suite (Infragistics.Win.EmbeddableEditorBase): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>The editor of a control or grid column: whether it is editing, the text being typed, and its data filter.</summary>
    public class EmbeddableEditorBase
    {
        private readonly Control owner;

        internal Control Owner { get { return owner; } }

        public EmbeddableEditorBase() { }

        public EmbeddableEditorBase(Control owner)
        {
            this.owner = owner;
        }

        public IEditorDataFilter DataFilter { get; set; }
        public bool IsInEditMode { get { return owner != null && owner.ContainsFocus; } }
        public string CurrentEditText { get { return owner == null ? string.Empty : owner.Text; } }
        /// <summary>The value being edited: the editor control's value, else the text.</summary>
        public object Value
        {
            get
            {
                Infragistics.Win.UltraWinEditors.EditorButtonControlBase control = owner == null ? null : owner.Parent as Infragistics.Win.UltraWinEditors.EditorButtonControlBase;
                if (control != null) return control.Value;
                return owner == null ? null : owner.Text;
            }
            set
            {
                Infragistics.Win.UltraWinEditors.EditorButtonControlBase control = owner == null ? null : owner.Parent as Infragistics.Win.UltraWinEditors.EditorButtonControlBase;
                if (control != null) control.Value = value;
                else if (owner != null) owner.Text = value == null ? string.Empty : value.ToString();
            }
        }
        /// <summary>The element being edited while the editor is in edit mode, none otherwise.</summary>
        public EmbeddableUIElementBase ElementBeingEdited { get { return IsInEditMode ? new EmbeddableUIElementBase(this) : null; } }
        public bool SupportsSelectableText { get { return true; } }
        /// <summary>Whether the text being edited makes a value: the stand-in's editors take any text, so an editor on a control has one.</summary>
        public bool IsValid { get { return owner != null; } }

        /// <summary>Leaves editing: focus moves on to the next control.</summary>
        public bool ExitEditMode(bool forceExit, bool applyChanges)
        {
            if (owner == null || !owner.ContainsFocus) return true;
            Control parent = owner.Parent;
            if (parent != null) parent.SelectNextControl(owner, true, true, true, true);
            return true;
        }

        public bool EnterEditMode()
        {
            return owner != null && owner.Focus();
        }

        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        /// <summary>A key typed into the editor.</summary>
        public event KeyPressEventHandler KeyPress;
        public int SelectionStart { get { return owner is TextBoxBase ? ((TextBoxBase)owner).SelectionStart : 0; } set { if (owner is TextBoxBase) ((TextBoxBase)owner).SelectionStart = value; } }
        public int TextLength { get { return owner == null ? 0 : owner.Text.Length; } }
        public void SelectAll() { if (owner is TextBoxBase) ((TextBoxBase)owner).SelectAll(); }
    }
}
