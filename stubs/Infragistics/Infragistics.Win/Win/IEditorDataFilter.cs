// Stand-in for the Infragistics control suite (Infragistics.Win.IEditorDataFilter): only the members the project calls.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>Converts a value as it passes between an editor, its owner and the display.</summary>
    public interface IEditorDataFilter
    {
        object Convert(EditorDataFilterConvertArgs conversionArgs);
    }
}
