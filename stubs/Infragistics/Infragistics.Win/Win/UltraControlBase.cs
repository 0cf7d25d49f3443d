// Stand-in for the Infragistics control suite (Infragistics.Win.UltraControlBase): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;

namespace Infragistics.Win
{
    /// <summary>The base of the suite's composite controls: the styling switches they share.</summary>
    public abstract class UltraControlBase : Control, System.ComponentModel.ISupportInitialize
    {
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        public DefaultableBoolean UseFlatMode { get; set; }
        public bool SupportThemes { get; set; }
        public string StyleSetName { get; set; }
        public string StyleLibraryName { get; set; }
        public int NonAutoSizeHeight { get; set; }
        public bool ShowHelp { get; set; }
        public string HelpNavigator { get; set; }

        public Color BackColorInternal { get { return BackColor; } set { BackColor = value; } }
        public Color ImageTransparentColor { get; set; }
        public ShowInkButton ShowInkButton { get; set; }
        public TextRenderingMode TextRenderingMode { get; set; }
        public IUIElementDrawFilter DrawFilter { get; set; }
        public IUIElementCreationFilter CreationFilter { get; set; }
        public void BeginInit() { SuspendLayout(); }
        public void EndInit() { ResumeLayout(); }
        public void BeginUpdate() { SuspendLayout(); }
        public void EndUpdate() { ResumeLayout(); }
        /// <summary>The element of the whole control; hit tests run against it.</summary>
        public UIElement UIElement { get { return new UIElement(null) { Rect = ClientRectangle, Control = this, Context = this }; } }
    }
}
