// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.EditorButtonBase): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>A button shown beside an editor's text.</summary>
    public abstract class EditorButtonBase : KeyedSubObjectBase
    {
        private bool visible = true, enabled = true;
        private int width;
        private Appearance appearance;
        internal Button Control;

        protected EditorButtonBase() { }

        protected EditorButtonBase(string key) : base(key) { }

        public Appearance Appearance
        {
            get { return appearance ?? (appearance = new Appearance()); }
            set { appearance = value; Refresh(); }
        }

        public bool Visible { get { return visible; } set { visible = value; Refresh(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Refresh(); } }
        public int Width { get { return width; } set { width = value; Refresh(); } }
        public int WidthResolved { get { return Control != null ? Control.Width : (width > 0 ? width : 20); } }
        public UIElementButtonStyle ButtonStyle { get; set; }

        /// <summary>The editor control the button is on.</summary>
        internal EditorButtonControlBase EditorControl { get; set; }

        /// <summary>The editor of the control the button is on.</summary>
        public EmbeddableEditorBase Editor { get { return EditorControl == null ? null : EditorControl.Editor; } }

        internal virtual string Caption { get { return "..."; } }

        internal void Refresh()
        {
            if (Control == null) return;
            Control.Visible = visible;
            Control.Enabled = enabled;
            Control.Width = width > 0 ? width : 20;
            Control.Text = appearance != null && appearance.Image != null ? string.Empty : Caption;
            if (appearance != null) Control.Image = appearance.GetImage(null);
        }

        /// <summary>
        /// PressedAppearance and HotTrackAppearance are never applied to the button here. The
        /// library shows them while the button is pressed or hot-tracked.
        /// </summary>
        public Appearance PressedAppearance { get; set; } = new Appearance();
        public Appearance HotTrackAppearance { get; set; } = new Appearance();
        public string AccessibleName { get; set; }
        public string AccessibleDescription { get; set; }
        /// <summary>Raised when this button is clicked, besides the editor's EditorButtonClick.</summary>
        public event EditorButtonEventHandler Click;
        internal void RaiseClick(EditorButtonEventArgs e) { Click?.Invoke(this, e); }
    }
}
