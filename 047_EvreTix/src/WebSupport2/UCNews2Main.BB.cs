/*
 * Loads, filters and searches the accountant's blog, shown as a list of all news next to a list of
 * hot news. RefreshViewBB is the entry point. On its first call it reads the local news store
 * synchronously. After that it starts a background download from the web service, which reloads
 * from the store when it finishes. Store reads run on a worker thread while the UI thread keeps
 * pumping messages, and results come back through Invoke into FillNewsBB. Filter buttons act as a
 * radio group, and _LockFilterBBChanged stops their CheckedChanged events from cascading while
 * code changes them.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win;
using EvreTix.WebSupport2.Controls;
using ZvitInterface;
using MELVILIA.Config;

namespace EvreTix.WebSupport2
{
    // методи пов'язані з відображенням і загузленням БЛОГУ БУХГАЛТЕРА
    partial class UCNews2Main
    {
        /// <summary>
        /// Collects the category buttons, "All" included, so they can be unchecked, enabled or
        /// disabled as one group. The organisation-type checkboxes are not in this array.
        /// </summary>
        private void InitBB()
        {
            _FilterButtonsBB = new MeNewsFilterButton[]
            {
                btFilterAll, btFilterGov, btFilterPay, btFilterBuh, btFilterEdo, btFilterToken, btFilterRRO, btFilterXbrl
            };
        }

        /// <summary>
        /// Makes the first refresh fill the lists from the local store before any download, so the
        /// view isn't empty while the download runs.
        /// </summary>
        private bool _FirstBBRun = true;
        public void RefreshViewBB()
        {
            if (_FirstBBRun)
            {
                _FirstBBRun = false;
                GetNewsFromDbBB();
            }
            DownloadNewsBB();
        }

        /// <summary>
        /// Filter passed to the worker thread; null in either field means no flag of that kind was
        /// checked.
        /// </summary>
        class NewsFilterBB
        {
            public MeNewsItemFlag? ItemFlag;
            public MeNewsItemOrgType? ItemOrgType;
        }

        private MeNewsFilterButton[] _FilterButtonsBB;
        private List<MeNewsDBItem> _FoundNewsBB;
        /// <summary>
        /// Left edge of the all-news list saved before search mode moves it, and restored when
        /// search mode ends.
        /// </summary>
        private int _AllNewsLeftPosBB;
        private Thread _DownloadBBTh = null;
        #region GetNewsFromDbBB
        private Thread _GetFromDbBBTh = null;
        private void GetNewsFromDbBB()
        {
            // Guard against re-entry: DoEvents below lets UI handlers call this method again, and
            // a second call returns while the worker is still alive.
            if (_GetFromDbBBTh != null && !_GetFromDbBBTh.Join(0)) return;

            // The filter is read here on the UI thread, because the worker must not touch the
            // controls.
            var filter = GetFilterBB();
            _GetFromDbBBTh = new Thread(GetNewsFromDbBBTh);
            _GetFromDbBBTh.Start(filter);

            // Pumps messages instead of blocking, because the worker finishes with
            // Invoke(FillNewsBB), which needs the UI thread to process it; a plain Join would
            // leave it waiting.
            while (!_GetFromDbBBTh.Join(10))
            {
                Application.DoEvents();
            }
            _GetFromDbBBTh = null;
        }
        private void DownloadNewsBB()
        {
            // The field is copied to a local first because the download thread sets it to null in
            // its finally block, which could happen between the null check and the Join.
            var downloadTh = _DownloadBBTh;
            if (downloadTh != null && !downloadTh.Join(0)) return;
            _DownloadBBTh = new Thread(DownloadNewsBBTh);
            _DownloadBBTh.Start();
        }
        private void DownloadNewsBBTh()
        {
            try
            {
                MELVILIAEnvironment.GetObject<IWebSupport>().DownloadNews(ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.UserID);
                if (!IsDisposed)
                {
                    // The reload runs on the UI thread and is skipped in search mode, so
                    // downloaded news doesn't overwrite search results. Any exception, including
                    // one from a disposed control, is swallowed.
                    Invoke(new MethodInvoker(() => { if (!_SearchMode) GetNewsFromDbBB(); }));
                }
            }
            catch { }
            finally
            {
                _DownloadBBTh = null;
            }

        }

        /// <summary>
        /// Each checked category ORs its flag in, and the ?? seeds the first one, so the value
        /// stays null when only "All" is checked. For organisation types, for example, Jur and Phis
        /// checked with Gov unchecked gives Jur|Phis; all three unchecked leaves null.
        /// </summary>
        private NewsFilterBB GetFilterBB()
        {
            NewsFilterBB filter = new NewsFilterBB();
            if (btFilterGov.Checked)
                filter.ItemFlag = (filter.ItemFlag ?? MeNewsItemFlag.Goverment) | MeNewsItemFlag.Goverment;
            if (btFilterPay.Checked)
                filter.ItemFlag = (filter.ItemFlag ?? MeNewsItemFlag.Payment) | MeNewsItemFlag.Payment;
            if (btFilterBuh.Checked)
                filter.ItemFlag = (filter.ItemFlag ?? MeNewsItemFlag.Bookkeeping) | MeNewsItemFlag.Bookkeeping;
            if (btFilterEdo.Checked)
                filter.ItemFlag = (filter.ItemFlag ?? MeNewsItemFlag.Docflow) | MeNewsItemFlag.Docflow;
            if (btFilterToken.Checked)
                filter.ItemFlag = (filter.ItemFlag ?? MeNewsItemFlag.Token) | MeNewsItemFlag.Token;
            if (btFilterRRO.Checked)
                filter.ItemFlag = (filter.ItemFlag ?? MeNewsItemFlag.RRO) | MeNewsItemFlag.RRO;
            if (btFilterXbrl.Checked)
                filter.ItemFlag = (filter.ItemFlag ?? MeNewsItemFlag.MSFZ) | MeNewsItemFlag.MSFZ;
            if (btFilterOrgJur.Checked)
                filter.ItemOrgType = (filter.ItemOrgType ?? MeNewsItemOrgType.Jur) | MeNewsItemOrgType.Jur;
            if (btFilterOrgGov.Checked)
                filter.ItemOrgType = (filter.ItemOrgType ?? MeNewsItemOrgType.Gov) | MeNewsItemOrgType.Gov;
            if (btFilterOrgPhis.Checked)
                filter.ItemOrgType = (filter.ItemOrgType ?? MeNewsItemOrgType.Phis) | MeNewsItemOrgType.Phis;
            return filter;
        }

        private void GetNewsFromDbBBTh(object p)
        {
            List<MeNewsDBItem> allNews;
            List<MeNewsDBItem> hotNews;
            NewsFilterBB filter = (NewsFilterBB)p;
            try
            {
                MELVILIAEnvironment.GetObject<IWebSupport>().GetNews(filter.ItemFlag, filter.ItemOrgType, out allNews, out hotNews);
                Invoke(new MethodInvoker(() => FillNewsBB(allNews, hotNews)));
            }
            catch { }
        }
        #endregion

        /// <summary>
        /// A null list only repaints the emptied view. Search calls this with null hot news, which
        /// leaves the hot list cleared.
        /// </summary>
        private void FillNewsBB(List<MeNewsDBItem> allNews, List<MeNewsDBItem> hotNews)
        {
            lvAllNews.ClearItems(false);
            if (allNews != null)
            {
                var items = new List<MeNewsListViewItem>();
                foreach (MeNewsDBItem newsItem in allNews)
                {
                    items.Add(new MeNewsListViewItem(newsItem));
                }
                lvAllNews.AppendItems(items);
            }
            else lvAllNews.Repaint();

            lvHotNews.ClearItems(false);
            if (hotNews != null)
            {
                var items = new List<MeHotNewsListViewItem>();
                foreach (MeNewsDBItem newsItem in hotNews)
                {
                    items.Add(new MeHotNewsListViewItem(newsItem));
                }
                lvHotNews.AppendItems(items);
            }
            else lvHotNews.Repaint();
        }

        /// <summary>
        /// The worker fills _FoundNewsBB through ref; on failure the field is set to null and the
        /// error is logged, so the view shows "not found". The UI thread pumps messages until the
        /// worker ends, then switches to the search layout (a no-op if already there) and shows
        /// either the results or the not-found label.
        /// </summary>
        private void DoSearchBB(string key)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    IWebSupport wsp = MELVILIAEnvironment.GetObject<IWebSupport>();
                    wsp.FindNews(key, ZvitClientInterface.Client.Globals.UserID, ref _FoundNewsBB);
                }
                catch (Exception ex) { _FoundNewsBB = null; Logger.LogException(ex); }
            });
            thread.Start();

            while (!thread.Join(10))
            {
                Application.DoEvents();
            }

            SwitchSearchView(true);
            FillNewsBB(_FoundNewsBB, null);
            if (_FoundNewsBB == null || _FoundNewsBB.Count == 0)
            {
                lblNotFound.Visible = true;
                lvAllNews.Visible = false;
            }
            else
            {
                lblNotFound.Visible = false;
                lvAllNews.Visible = true;
            }
        }

        /// <summary>
        /// Drops the search results and reloads from the local store with the current filter.
        /// </summary>
        private void ResetSearchBB()
        {
            _FoundNewsBB = null;
            GetNewsFromDbBB();
        }

        /// <summary>
        /// Counter rather than flag, so nested code that sets Checked keeps FilterBBCheckedChanged
        /// suppressed until the outermost level finishes.
        /// </summary>
        int _LockFilterBBChanged = 0;
        private void SwitchSearchViewBB()
        {
            // Resetting the buttons below raises CheckedChanged; the lock stops each of those from
            // starting a reload.
            _LockFilterBBChanged++;
            try
            {
                foreach (var b in _FilterButtonsBB)
                {
                    b.Checked = false;
                    b.Enabled = !_SearchMode;
                }
                btFilterAll.Checked = true;

                // The organisation checkboxes are only enabled or disabled here; their checked
                // state carries over into search and back.
                btFilterOrgJur.Enabled = !_SearchMode;
                btFilterOrgGov.Enabled = !_SearchMode;
                btFilterOrgPhis.Enabled = !_SearchMode;
            }
            finally
            {
                _LockFilterBBChanged--;
            }

            pnlNewsContainer.SuspendLayout();
            if (_SearchMode)
            {
                // In search mode the hot list is hidden and the all-news list takes its left edge
                // and the freed width, with the same width formula (width − left − 48) used in
                // OnSizeChanged.
                _AllNewsLeftPosBB = lvAllNews.Left;
                lvAllNews.Left = lvHotNews.Left;
                lvAllNews.Width = Size.Width - lvAllNews.Left - 48;

                lvHotNews.Hide();
                lvAllNews.Repaint();
            }
            else
            {
                lblNotFound.Visible = false;
                lvAllNews.Visible = true;
                lvAllNews.Left = _AllNewsLeftPosBB;
                lvAllNews.Width = Size.Width - lvAllNews.Left - 48;
                lvHotNews.Show();
                lvAllNews.Repaint();
            }
            pnlNewsContainer.ResumeLayout();
        }

        private void FilterBBCheckedChanged(object sender, EventArgs ea)
        {
            // Events raised by this handler's own Checked changes, or by SwitchSearchViewBB,
            // return here.
            if (_LockFilterBBChanged != 0) return;
            _LockFilterBBChanged++;
            try
            {
                // The organisation checkboxes are not MeNewsFilterButton, so for them btn is null
                // and only the reload below runs.
                MeNewsFilterButton btn = sender as MeNewsFilterButton;
                if (btn != null)
                {
                    foreach (var b in _FilterButtonsBB)
                    {
                        if (b != sender)
                            b.Checked = false;
                    }
                    // Unchecking the active button, "All" included, re-checks "All", so exactly
                    // one category button stays checked.
                    if (!btn.Checked)
                        btFilterAll.Checked = true;
                }
                // Search results are refilled as they are; the category buttons are disabled in
                // search mode.
                if (_SearchMode)
                {
                    FillNewsBB(_FoundNewsBB, null);
                }
                else
                {
                    GetNewsFromDbBB();
                }
            }
            finally
            {
                _LockFilterBBChanged--;
            }
        }

        private void lvNews_ItemClick(object sender, MeNewsListItemClickEventArgs ea)
        {
            UCNews2View.Run(ea.DBItem);
        }
    }
}
