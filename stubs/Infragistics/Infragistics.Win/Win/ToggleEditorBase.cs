// Stand-in for the Infragistics control suite (Infragistics.Win.ToggleEditorBase): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>The editor of check boxes.</summary>
    public class ToggleEditorBase : EmbeddableEditorBase
    {
        public delegate void ValidateCheckStateHandler(object sender, ValidateCheckStateEventArgs e);
    }
}
