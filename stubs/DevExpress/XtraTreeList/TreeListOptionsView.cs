// A stand-in for the DevExpress library (DevExpress.XtraTreeList): only what the suite calls.
using System;

namespace DevExpress.XtraTreeList
{
    /// <summary>What a tree list shows: check boxes, the root lines, headers and grid lines.</summary>
    public class TreeListOptionsView
    {
        private DefaultNodeCheckBoxStyle checkBoxStyle;
        private bool showRoot = true;

        internal event EventHandler Changed;

        public DefaultNodeCheckBoxStyle CheckBoxStyle
        {
            get { return checkBoxStyle; }
            set { checkBoxStyle = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public bool ShowRoot
        {
            get { return showRoot; }
            set { showRoot = value; Changed?.Invoke(this, EventArgs.Empty); }
        }

        public DrawFocusRectStyle FocusRectStyle { get; set; }

        public bool ShowColumns { get; set; } = true;

        public bool ShowHorzLines { get; set; } = true;

        public bool ShowIndicator { get; set; } = true;

        public bool ShowVertLines { get; set; } = true;
    }
}
