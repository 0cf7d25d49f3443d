// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinEditors.UltraControlContainerEditor): only the members the project calls.
using System;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinMaskedEdit;

namespace Infragistics.Win.UltraWinEditors
{
    /// <summary>An editor that shows a grid cell's value through a control's property.</summary>
    public class UltraControlContainerEditor : System.ComponentModel.Component
    {
        public Control RenderingControl { get; set; }
        public string RenderingControlPropertyName { get; set; }
        public Control EditingControl { get; set; }
        public string EditingControlPropertyName { get; set; }
        public EnterEditModeMouseBehavior EnterEditModeMouseBehavior { get; set; }
        public bool ApplyOwnerAppearanceToRenderingControl { get; set; }
        public bool ApplyOwnerAppearanceToEditingControl { get; set; }
    }
}
