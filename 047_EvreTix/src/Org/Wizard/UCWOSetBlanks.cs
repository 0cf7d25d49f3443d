/*
 * Lets the user tick questions from FormQuTable, split into pages that each fit the list's height,
 * and turns the ticked questions into group codes stored on the shared ManageOrgInstance.
 * CreateSheetSink builds the pages and shows the first. NextSheet saves the current page's ticks
 * into QuGroupCodeList and moves to the next page, or after the last page hands over to a
 * UCWOLawBlanks2 page. PreviousSheet undoes the current page's ticks before stepping back, and
 * leaves for the earlier wizard page from the first page. Each question's tick is also kept in a
 * QuNumItem so it survives list reloads between pages.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

namespace EvreTix.Org.Wizard
{
    [ToolboxItem(false), DesignTimeVisible(false)]
    public partial class UCWOSetBlanks : UserControl, ISheetSinkProvider, ISheetSink
    {
        private ISheetSink previousSheet = null;
        private ManageOrgInstance orgInstance = null;
        /// <summary>
        /// Maps a page index to the question numbers on that page; page 0 always exists, even with
        /// no questions.
        /// </summary>
        private Dictionary<int, List<QuNumItem>> quPageNumList = null;
        /// <summary>
        /// Index in quPageNumList of the page shown in the list view; it drops to -1 when
        /// PreviousSheet leaves the first page.
        /// </summary>
        private int currPage = 0;

        public UCWOSetBlanks()
        {
            InitializeComponent();
        }

        #region ISheetSinkProvider Members

        /// <summary>
        /// Rebuilds the page map from scratch and fills the list with the page at currPage.
        /// </summary>
        ISheetSink ISheetSinkProvider.CreateSheetSink(ManageOrgInstance org_instance, ISheetSink prev_sheet)
        {
            previousSheet = prev_sheet;
            orgInstance = org_instance;

            quPageNumList = new Dictionary<int, List<QuNumItem>>();
            BuildPageBlanks();

            ReloadListView();

            return this;
        }

        #endregion

        #region ISheetSink Members

        void ISheetSink.NextSheet()
        {
            if (orgInstance == null)
                return;

            SetPageBlanks();

            // True on the last page. With 3 pages and currPage 2, 3 > 2, so the next wizard page
            // is created; on pages 0 and 1 the view just advances.
            if (currPage + 1 > quPageNumList.Count - 1)
            {
                try
                {
                    this.Cursor = Cursors.WaitCursor;
                    // The new page is given this control as its previous page, so going back from
                    // it returns here.
                    ISheetSink next_sheet = ((ISheetSinkProvider)new UCWOLawBlanks2()).CreateSheetSink(orgInstance, this);
                    next_sheet.Activate(this.Parent as FormSheetMain);
                }
                finally
                {
                    this.Cursor = Cursors.Default;
                }
            }
            else
            {
                currPage += 1;
                ReloadListView();
            }
        }

        void ISheetSink.PreviousSheet()
        {
            // In blanks-only mode there is no wizard page before the first list page, so Back does
            // nothing there.
            if (orgInstance.OnlyBlanks && currPage - 1 < 0)
                return;

            // Ticks on the page being left are removed from QuGroupCodeList before moving, so only
            // the earlier pages' choices remain.
            ClearPageBlanks();

            currPage -= 1;
            if (currPage < 0)
            {
                if (previousSheet == null)
                    return;

                previousSheet.Activate(this.Parent as FormSheetMain);
                return;
            }

            ReloadListView();
        }

        void ISheetSink.Activate(FormSheetMain parent_form)
        {
            // Same hand-over as the final page: the first page control on the form, other than the
            // UltraPanel, is detached before this one is docked.
            foreach (Control c in parent_form.Controls)
            {
                if (c is Infragistics.Win.Misc.UltraPanel)
                    continue;
                ISheetSink sheet_sink = c as ISheetSink;
                if (sheet_sink != null)
                {
                    c.Parent = null;
                    break;
                }
            }

            this.Parent = parent_form;
            this.Dock = DockStyle.Fill;

            parent_form.SetEnableOperation(true, true);

            this.Show();
        }

        #endregion

        #region ISheetSinkProvider.PreviousSheet property

        ISheetSink ISheetSinkProvider.PreviousSheet
        {
            get { return previousSheet; }
        }
        #endregion

        public void ReleaseResource()
        {
            previousSheet = null;
            orgInstance = null;
            quPageNumList = null;
            this.Dispose();
        }

        #region private block

        /// <summary>
        /// Pages are cut by accumulated item height. With items 20 high in a list 100 high, five
        /// items bring currH to 100, so the sixth opens page 1. The check runs before each add, so
        /// every page gets at least one item. Legal entities see rows with FIZQU=0, all others rows
        /// with FIZQU=1.
        /// </summary>
        private void BuildPageBlanks()
        {
            int itemH = ultraListViewQu.ItemSizeResolved.Height;
            int maxH = ultraListViewQu.Size.Height;
            int currH = 0;
            int page = 0;
            quPageNumList.Add(page, new List<QuNumItem>());

            DataRow[] datarows = null;
            if (orgInstance.IsJur)
                datarows = orgInstance.FormQuTable.Select("FIZQU=0");  //если юридическое лицо
            else
                datarows = orgInstance.FormQuTable.Select("FIZQU=1");  //если физ. лицо - предприниматель

            foreach (ZvitData.TmplDS.FORMQURow row in datarows)
            {
                if (currH >= maxH)
                {
                    page += 1;
                    quPageNumList.Add(page, new List<QuNumItem>());
                    currH = 0;
                }
                quPageNumList[page].Add(new QuNumItem() { QuNum = row.NUM, IsSelected = false });
                currH += itemH;
            }
        }

        /// <summary>
        /// Each item's key is the question number as text, which the other methods turn back into a
        /// number with Convert.ToInt32. Numbers with no matching row are skipped.
        /// </summary>
        private void ReloadListView()
        {
            ultraListViewQu.Items.Clear();
            foreach (QuNumItem it in quPageNumList[currPage])
            {
                DataRow[] datarows = orgInstance.FormQuTable.Select(String.Format("NUM={0}", it.QuNum));
                if (datarows.Length > 0)
                {
                    ZvitData.TmplDS.FORMQURow row = datarows[0] as ZvitData.TmplDS.FORMQURow;
                    Infragistics.Win.UltraWinListView.UltraListViewItem item = new Infragistics.Win.UltraWinListView.UltraListViewItem(row.NUM.ToString());
                    item.Value = row.TEXTQU;
                    if (it.IsSelected)
                        item.CheckState = CheckState.Checked;
                    ultraListViewQu.Items.Add(item);
                }
            }
        }

        /// <summary>
        /// A ticked question already in QuGroupCodeList keeps its codes. A newly ticked one
        /// collects FORMGRPCODE from every answer row for it and is added only if there is at least
        /// one. Unticked items on the page are removed.
        /// </summary>
        private void SetPageBlanks()
        {
            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in ultraListViewQu.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    int _key = Convert.ToInt32(item.Key);
                    if (!orgInstance.QuGroupCodeList.ContainsKey(_key))
                    {
                        List<string> qulist = new List<string>();

                        DataRow[] datarows = orgInstance.FormAnsTable.Select(String.Format("FORMQUNUM={0}", _key));
                        foreach (ZvitData.TmplDS.FORMANSRow row in datarows)
                        {
                            string grp_code = row.FORMGRPCODE;

                            qulist.Add(grp_code);
                        }

                        if (qulist.Count > 0)
                            orgInstance.QuGroupCodeList.Add(_key, qulist);
                    }
                }
                else
                    orgInstance.QuGroupCodeList.Remove(Convert.ToInt32(item.Key));
            }
        }

        /// <summary>
        /// Besides removing the ticked items' codes, it resets every QuNumItem on the current page,
        /// so returning to this page shows it blank.
        /// </summary>
        private void ClearPageBlanks()
        {
            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem item in ultraListViewQu.Items)
            {
                if (item.CheckState == CheckState.Checked)
                {
                    int _key = Convert.ToInt32(item.Key);
                    if (orgInstance.QuGroupCodeList.ContainsKey(_key))
                        orgInstance.QuGroupCodeList.Remove(_key);
                }
            }
            foreach (QuNumItem it in quPageNumList[currPage])
            {
                it.IsSelected = false;
            }
        }

        /// <summary>
        /// Keeps the QuNumItem in step with the tick. Questions 3, 4 and 5 exclude one another:
        /// ticking one unticks the other two in the view and clears their stored selection.
        /// </summary>
        private void ultraListViewQu_ItemCheckStateChanged(object sender, Infragistics.Win.UltraWinListView.ItemCheckStateChangedEventArgs e)
        {
            Infragistics.Win.UltraWinListView.UltraListViewItem item = e.Item;
            foreach (QuNumItem it in quPageNumList[currPage])
            {
                if (Convert.ToInt32(item.Key) == it.QuNum)
                {
                    if (item.CheckState == CheckState.Checked)
                    {
                        it.IsSelected = true;

                        if (Convert.ToInt32(item.Key) == 3)
                        {
                            UncheckListItem("4");
                            UncheckListItem("5");
                            SetQuNumItemIsSelected(4, false);
                            SetQuNumItemIsSelected(5, false);
                        }
                        else if (Convert.ToInt32(item.Key) == 4)
                        {
                            UncheckListItem("3");
                            UncheckListItem("5");
                            SetQuNumItemIsSelected(3, false);
                            SetQuNumItemIsSelected(5, false);
                        }
                        else if (Convert.ToInt32(item.Key) == 5)
                        {
                            UncheckListItem("3");
                            UncheckListItem("4");
                            SetQuNumItemIsSelected(3, false);
                            SetQuNumItemIsSelected(4, false);
                        }
                    }
                    else
                        it.IsSelected = false;
                }
            }
        }

        private void UncheckListItem(string key)
        {
            foreach (Infragistics.Win.UltraWinListView.UltraListViewItem li in ultraListViewQu.Items)
            {
                if (li.Key == key)
                    li.CheckState = CheckState.Unchecked;
            }
        }

        /// <summary>
        /// Searches only the items of page 0, stopping at the first match.
        /// </summary>
        private void SetQuNumItemIsSelected(int num, bool isSelected)
        {
            foreach (QuNumItem it in quPageNumList[0])
            {
                if (it.QuNum == num)
                {
                    it.IsSelected = isSelected;
                    break;
                }
            }
        }
        #endregion
    }

    /// <summary>
    /// Per-question tick state that outlives ReloadListView clearing the list.
    /// </summary>
    internal class QuNumItem
    {
        public int QuNum
        {
            get;
            set;
        }
        public bool IsSelected
        {
            get;
            set;
        }
    }
}
