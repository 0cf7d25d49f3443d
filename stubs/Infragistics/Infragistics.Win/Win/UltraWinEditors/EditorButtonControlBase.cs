// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.EditorButtonControlBase): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>An editor: an inner Windows Forms edit control with buttons at its sides.</summary>
    public abstract class EditorButtonControlBase : UltraControlBase
    {
        private readonly EditorButtonsCollection buttonsLeft, buttonsRight;
        private Appearance appearance;
        private bool readOnly;

        /// <summary>The inner control that edits the value.</summary>
        protected readonly Control Inner;

        protected EditorButtonControlBase(Control inner)
        {
            Inner = inner;
            buttonsLeft = new EditorButtonsCollection(this, DockStyle.Left);
            buttonsRight = new EditorButtonsCollection(this, DockStyle.Right);
            inner.Dock = DockStyle.Fill;
            Controls.Add(inner);
            Size = new Size(100, 21);
            inner.TextChanged += delegate { OnTextChanged(EventArgs.Empty); };
            inner.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            inner.KeyUp += delegate (object s, KeyEventArgs e) { OnKeyUp(e); };
            inner.KeyPress += delegate (object s, KeyPressEventArgs e) { OnKeyPress(e); };
            inner.Click += delegate { OnClick(EventArgs.Empty); };
            inner.DoubleClick += delegate { OnDoubleClick(EventArgs.Empty); };
            inner.MouseDown += delegate (object s, MouseEventArgs e) { OnMouseDown(e); };
            inner.MouseUp += delegate (object s, MouseEventArgs e) { OnMouseUp(e); };
            inner.Validating += delegate (object s, CancelEventArgs e) { OnValidating(e); };
        }

        public EditorButtonsCollection ButtonsLeft { get { return buttonsLeft; } }
        public EditorButtonsCollection ButtonsRight { get { return buttonsRight; } }

        public Appearance Appearance
        {
            get
            {
                if (appearance == null) Appearance = new Appearance();
                return appearance;
            }
            set
            {
                appearance = value;
                if (value != null)
                {
                    value.Changed += delegate { value.ApplyTo(Inner); };
                    value.ApplyTo(Inner);
                }
            }
        }

        public virtual bool ReadOnly
        {
            get { return readOnly; }
            set
            {
                readOnly = value;
                if (Inner is TextBoxBase) ((TextBoxBase)Inner).ReadOnly = value;
                else Inner.Enabled = !value;
            }
        }

        /// <summary>
        /// BorderStyle is only stored here and changes no drawing. The library's editors draw the
        /// chosen border style.
        /// </summary>
        public new UIElementBorderStyle BorderStyle { get; set; }
        public bool Nullable { get; set; } = true;
        /// <summary>
        /// NullText and NullTextAppearance are only stored: an empty value shows no text here,
        /// while the library shows the null text in the editor.
        /// </summary>
        public string NullText { get; set; }
        public Appearance NullTextAppearance { get; set; } = new Appearance();
        public ButtonDisplayStyle ButtonsDisplayStyle { get; set; }
        public ButtonDisplayStyle DropDownButtonDisplayStyle { get; set; }

        /// <summary>The value being edited.</summary>
        public abstract object Value { get; set; }

        public override string Text
        {
            get { return Inner.Text; }
            set { Inner.Text = value; }
        }

        public override Color BackColor
        {
            get { return Inner.BackColor; }
            set { Inner.BackColor = value; }
        }

        public event EditorButtonEventHandler EditorButtonClick;
        public event SpinButtonClickEventHandler EditorSpinButtonClick;
        public event EventHandler ValueChanged;

        protected virtual void OnValueChanged(EventArgs e)
        {
            ValueChanged?.Invoke(this, e);
        }

        /// <summary>Raises the button's click as a user click would.</summary>
        public void PerformClick(EditorButtonBase button)
        {
            if (button is SpinEditorButton)
                EditorSpinButtonClick?.Invoke(this, new SpinButtonClickEventArgs(SpinButtonItem.NextItem, this));
            else
            {
                EditorButtonEventArgs args = new EditorButtonEventArgs(button, this);
                button.RaiseClick(args);
                EditorButtonClick?.Invoke(this, args);
            }
        }

        public void SelectAll()
        {
            if (Inner is TextBoxBase) ((TextBoxBase)Inner).SelectAll();
        }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            Inner.Focus();
        }

        public override bool Focused
        {
            get { return base.Focused || Inner.Focused; }
        }

        internal void AttachButton(EditorButtonBase button, DockStyle side)
        {
            button.EditorControl = this;
            Button control = new Button();
            control.Dock = side;
            control.FlatStyle = FlatStyle.Flat;
            control.TabStop = false;
            control.Click += delegate
            {
                if (!ReadOnly || button is EditorButton)
                    PerformClick(button);
            };
            button.Control = control;
            button.Refresh();
            Controls.Add(control);
            Inner.BringToFront();
        }

        internal void SyncButtons(EditorButtonsCollection buttons)
        {
            foreach (Control control in new System.Collections.ArrayList(Controls))
            {
                if (control == Inner) continue;
                bool kept = false;
                foreach (EditorButtonBase button in buttonsLeft) kept |= button.Control == control;
                foreach (EditorButtonBase button in buttonsRight) kept |= button.Control == control;
                if (!kept) Controls.Remove(control);
            }
        }

        public IEditorDataFilter DataFilter { get { return Editor.DataFilter; } set { Editor.DataFilter = value; } }
        private EmbeddableEditorBase editor;
        /// <summary>The editor that edits this control's value.</summary>
        public EmbeddableEditorBase Editor { get { return editor ?? (editor = new EditorWithText(Inner)); } }
        public bool IsInEditMode { get { return Inner.ContainsFocus; } }
        public Appearance ButtonAppearance { get; set; } = new Appearance();
        public UIElementButtonStyle ButtonStyle { get; set; }
        public AppearancesCollection Appearances { get; } = new AppearancesCollection();
        public event BeforeExitEditModeEventHandler BeforeExitEditMode;
        public event EventHandler AfterExitEditMode;
        public event CancelEventHandler BeforeEnterEditMode;
        public event EventHandler AfterEnterEditMode;
        /// <summary>
        /// A Cancel set by a BeforeEnterEditMode handler is never read here, and AfterEnterEditMode
        /// is raised anyway. In the library, cancelling keeps the editor out of edit mode.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
            CancelEventArgs args = new CancelEventArgs();
            BeforeEnterEditMode?.Invoke(this, args);
            AfterEnterEditMode?.Invoke(this, EventArgs.Empty);
        }
        protected override void OnValidating(CancelEventArgs e)
        {
            // A hidden editor is in no edit mode to leave (Mono validates every control of a form it closes, hidden ones too).
            if (!Visible)
            {
                base.OnValidating(e);
                return;
            }
            BeforeExitEditModeEventArgs args = new BeforeExitEditModeEventArgs(false, true);
            BeforeExitEditMode?.Invoke(this, args);
            e.Cancel = args.Cancel;
            base.OnValidating(e);
        }
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            AfterExitEditMode?.Invoke(this, EventArgs.Empty);
        }
    }
}
