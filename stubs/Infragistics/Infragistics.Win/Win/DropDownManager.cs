// Stand-in for the Infragistics control suite (Infragistics.Win.DropDownManager): only the members the project calls.
using System.Windows.Forms;

namespace Infragistics.Win
{
    /// <summary>The drop-downs that the suite's controls show: closing the one that is open.</summary>
    public static class DropDownManager
    {
        /// <summary>
        /// Closes the drop-down of the given control, or with none the drop-down of the control that has the focus
        /// (its combo box or drop-down tool strip).
        /// </summary>
        public static void CloseDropDown(Control owner)
        {
            Control control = owner ?? FocusedControl(Form.ActiveForm);
            for (; control != null; control = control.Parent)
            {
                ComboBox combo = control as ComboBox;
                if (combo != null)
                {
                    combo.DroppedDown = false;
                    return;
                }
                ToolStripDropDown dropDown = control as ToolStripDropDown;
                if (dropDown != null)
                {
                    dropDown.Close();
                    return;
                }
            }
        }

        private static Control FocusedControl(ContainerControl container)
        {
            Control active = container?.ActiveControl;
            while (active is ContainerControl inner && inner.ActiveControl != null)
                active = inner.ActiveControl;
            return active;
        }
    }
}
