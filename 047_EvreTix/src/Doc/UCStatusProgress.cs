/*
 * A status-bar widget with an overall progress bar and a button that opens
 * DocPrintManager.PrintProgressControl in a popup.
 */
using Infragistics.Win.Misc;
using System;
using System.Windows.Forms;

namespace EvreTix.Doc
{
    public partial class UCStatusProgress : UserControl
    {
        UltraPopupControlContainer _PopupContainer;

        public UCStatusProgress()
        {
            InitializeComponent();
        }

        public void UpdateBar(int maxValue, int curValue)
        {
            // Value is reset before Maximum drops below it, so it is never left above the new
            // range.
            if (upbCurr.Value > maxValue)
            {
                upbCurr.Value = 0;
            }
            upbCurr.Maximum = maxValue;

            // A curValue above maxValue is not applied.
            if (curValue <= maxValue)
            {
                upbCurr.Value = curValue;
            }
        }

        private void ubShowPanel_Click(object sender, EventArgs e)
        {
            // The popup is created on the first click and then reused; HidePopup does nothing
            // before that.
            if (_PopupContainer == null)
            {
                _PopupContainer = new UltraPopupControlContainer();
                _PopupContainer.PopupControl = DocPrintManager.PrintProgressControl;
                DocPrintManager.PrintProgressControl.Dock = DockStyle.Fill;
            }
            _PopupContainer.Show();
        }

        public void HidePopup()
        {
            if (_PopupContainer != null)
            {
                _PopupContainer.Close();
            }
        }
    }
}
