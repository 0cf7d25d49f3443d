/*
 * An Infragistics text editor that re-raises mouse wheel events from its inner TextBox as
 * TextBoxMouseWheel. It also exposes its Appearance through IAppearanceProvider.
 */
using MELVILIA.Common;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;

namespace MELVILIA.DocEngine.OnScreen
{
    /// <summary>
    /// Field control with some event handling and other extensions
    /// </summary>
    internal class ZTextBox : Infragistics.Win.UltraWinEditors.UltraTextEditor, IAppearanceProvider
    {
        TextBox _TextBox;

        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        public event MouseEventHandler TextBoxMouseWheel;

        public ZTextBox()
        {
            // The editor is assumed to be an EditorWithText, and the inner TextBox is taken once
            // at construction.
            _TextBox = (this.Editor as Infragistics.Win.EditorWithText).TextBox;
            _TextBox.MouseWheel += _TextBox_MouseWheel;
        }

        private void _TextBox_MouseWheel(object sender, MouseEventArgs e)
        {
            // The sender passed on is the inner TextBox, not this control.
            if (TextBoxMouseWheel != null)
                TextBoxMouseWheel(sender, e);
        }

        #region IAppearanceProvider Members

        AppearanceBase IAppearanceProvider.Appearance
        {
            get { return this.Appearance; }
        }

        #endregion

    }
}
