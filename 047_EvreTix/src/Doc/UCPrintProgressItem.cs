/*
 * A single progress row with the document name, a progress bar and a cancel button. The button
 * raises StopPrintItemEvent with this row as sender and null event args. Handlers read the subtask
 * from Task.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EvreTix.Doc
{
    public partial class UCPrintProgressItem : UserControl
    {
        public event EventHandler<EventArgs> StopPrintItemEvent;
        public DocPrintManager.DocPrintSubTask Task;

        public UCPrintProgressItem(DocPrintManager.DocPrintSubTask task)
        {
            InitializeComponent();

            Task = task;
            lblDocName.Text = task.DocData.FDocumentName;
        }

        private void ubCancel_Click(object sender, EventArgs e)
        {
            if (StopPrintItemEvent != null)
            {
                StopPrintItemEvent(this, null);
            }
        }

        public void UpdateProgress(int maxVal, int curVal)
        {
            // Value is reset to 0 whenever it is below the new maximum, before Maximum is set.
            if (prgs.Value < maxVal)
            {
                prgs.Value = 0;
            }
            prgs.Maximum = maxVal;

            // A curVal above maxVal is not applied.
            if (curVal <= maxVal)
            {
                prgs.Value = curVal;
            }
        }

        /// <summary>
        /// Starts true to match the bar's initial visibility, so Hide and Show change Visible only
        /// on a real change.
        /// </summary>
        bool _ProgressIsShown = true;
        public void HideProgress()
        {
            if (!_ProgressIsShown)
            {
                return;
            }
            this.prgs.Visible = false;
            _ProgressIsShown = false;
        }

        public void ShowProgress()
        {
            if (_ProgressIsShown)
            {
                return;
            }
            this.prgs.Visible = true;
            _ProgressIsShown = true;
        }

        private void prgs_LocationChanged(object sender, EventArgs e)
        {
            // Ends the row at the bar's bottom edge; for example, a bar at Y 17 with height 18
            // gives height 35.
            this.Size = new Size(this.Width, this.prgs.Bounds.Bottom);
        }
    }
}
