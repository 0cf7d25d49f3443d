/*
 * Shows one progress row per print subtask in a scrolling panel, with a map from each subtask to
 * its row. AddPrintTask builds the rows, UpdatePrintProgress and DeleteItem find rows by subtask,
 * and Clear disposes them and empties the map. A row's cancel click asks DocPrintManager.Instance
 * to remove that subtask.
 */
using Infragistics.Win.Misc;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace EvreTix.Doc
{
    public partial class UCPrintProgress : UserControl
    {
        public UCPrintProgress()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Assigning through the indexer means a subtask added twice maps to its newest row.
        /// </summary>
        Dictionary<DocPrintManager.DocPrintSubTask, UCPrintProgressItem> _ProgressItems = new Dictionary<DocPrintManager.DocPrintSubTask, UCPrintProgressItem>();

        public void AddPrintTask(DocPrintManager.DocPrintTask task)
        {
            foreach (DocPrintManager.DocPrintSubTask subTask in task.SubTasks)
            {
                var item = new UCPrintProgressItem(subTask);
                item.Dock = DockStyle.Top;
                this.upContainer.ClientArea.Controls.Add(item);
                // BringToFront puts the row first in z-order, and Top-docked controls first in
                // z-order are laid out last, so each new row appears below the earlier ones.
                item.BringToFront();
                item.StopPrintItemEvent += new EventHandler<EventArgs>(item_StopPrintItemEvent);
                // Gives the bar a range of 1 at value 0 before it is hidden.
                item.UpdateProgress(1, 0);
                item.HideProgress();

                _ProgressItems[subTask] = item;
            }
        }

        private void item_StopPrintItemEvent(object sender, EventArgs e)
        {
            var item = (UCPrintProgressItem)sender;
            if (item != null && item.Task != null)
            {
                // Removal goes through the manager; the row is not removed here.
                DocPrintManager.Instance.RemoveItem(item.Task);
            }
        }

        public void UpdatePrintProgress(DocPrintManager.DocPrintSubTask task, int maxVal, int curVal)
        {
            // A subtask with no row is ignored, here and in DeleteItem.
            if (_ProgressItems.TryGetValue(task, out UCPrintProgressItem taskItem))
            {
                taskItem.UpdateProgress(maxVal, curVal);
            }
        }

        public void DeleteItem(DocPrintManager.DocPrintSubTask task)
        {
            if (_ProgressItems.TryGetValue(task, out UCPrintProgressItem taskItem))
            {
                this.Controls.Remove(taskItem);
                taskItem.Dispose();
                taskItem = null;
            }
        }

        public void Clear()
        {
            foreach (DocPrintManager.DocPrintSubTask task in _ProgressItems.Keys)
            {
                DeleteItem(task);
            }

            _ProgressItems.Clear();
        }
    }
}
