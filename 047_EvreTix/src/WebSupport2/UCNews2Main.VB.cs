/*
 * Loads, filters and searches the video blog, shown as one grouped list. It follows the same
 * pattern as the blog tab. The first RefreshViewVB call reads the local store synchronously, and
 * every call starts a background download that reloads from the store when done. Store reads run
 * on a worker while the UI thread pumps messages, and results return through Invoke to FillNewsVB.
 * The filter buttons form a radio group guarded by _LockFilterVBChanged. Grouping by category is
 * on only when neither a search nor a category filter is active.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win;
using Microsoft.Win32;
using EvreTix.WebSupport2.Controls;
using ZvitInterface;
using ZvitShared.TextControl;

namespace EvreTix.WebSupport2
{
    using Utils = ZvitClientInterface.Utils;
    // Методи пов'язані з відображенням і загузленням ВИДЕОБЛОГА
    partial class UCNews2Main
    {
        /// <summary>
        /// The buttons handled as one group by the reset and radio logic, "All" included.
        /// </summary>
        private void InitVB()
        {
            _FilterButtonsVB = new MeNewsFilterButton[]
            {
                btFilterVBAll, btFilterVBEDOTalks, btFilterVBEasyStart, btFilterVBHowDoIt, btFilterVBYourTimeKnow 
            };
        }

        private bool _FirstVBRun = true;
        public void RefreshViewVB()
        {
            if (_FirstVBRun)
            {
                _FirstVBRun = false;
                GetNewsFromDbVB();
            }
            DownloadNewsVB();
        }

        private MeNewsFilterButton[] _FilterButtonsVB;
        private Thread _GetFromDbVBTh = null;
        private void GetNewsFromDbVB()
        {
            // DoEvents below can re-enter this method, so a call made while the previous worker is
            // still alive returns at once.
            if (_GetFromDbVBTh != null && !_GetFromDbVBTh.Join(0)) return;

            MeNewsVBItemFlag? filter = GetFilterVB();
            _GetFromDbVBTh = new Thread(GetNewsFromDbVBTh);
            _GetFromDbVBTh.Start(filter);

            // Pumping lets the worker's Invoke(FillNewsVB) run on the UI thread; a blocking Join
            // would keep it waiting.
            while (!_GetFromDbVBTh.Join(10))
            {
                Application.DoEvents();
            }
            _GetFromDbVBTh = null;
        }
        private void GetNewsFromDbVBTh(object p)
        {
            List<MeNewsVBDBItem> allNews;
            // The nullable flag arrives boxed; a null filter ("All") unboxes back to null.
            MeNewsVBItemFlag? filter = (MeNewsVBItemFlag?)p;
            try
            {
                MELVILIAEnvironment.GetObject<IWebSupport>().GetVBNews(filter, out allNews);
                Invoke(new MethodInvoker(() => FillNewsVB(allNews)));
            }
            catch { }
        }

        private Thread _DownloadVBTh = null;
        private void DownloadNewsVB()
        {
            // Local copy because the worker sets the field to null when it ends.
            var downloadTh = _DownloadVBTh;
            if (downloadTh != null && !downloadTh.Join(0)) return;
            _DownloadVBTh = new Thread(DownloadNewsVBTh);
            _DownloadVBTh.Start();
        }
        private void DownloadNewsVBTh()
        {
            try
            {
                MELVILIAEnvironment.GetObject<IWebSupport>().DownloadVBNews(ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU, ZvitClientInterface.Client.Globals.UserID);
            }
            catch { }
            // Runs even if the download failed, so the view is still reloaded from the local
            // store. The two catches cover the control being disposed or losing its handle between
            // the IsDisposed check and Invoke.
            try
            {
                if (!IsDisposed)
                    Invoke(new MethodInvoker(() => { if (!_SearchMode) GetNewsFromDbVB(); }));
            }
            catch (ObjectDisposedException) { }
            catch (InvalidOperationException) { }
            _DownloadVBTh = null;
        }

        private List<MeNewsVBDBItem> _FoundNewsVB;
        private void FillNewsVB(List<MeNewsVBDBItem> allNews)
        {
            MeNewsVBItemFlag? filter = GetFilterVB();
            lvAllNewsVB.ClearItems(false);
            // Grouping is on only when not searching and no category is selected. For example,
            // "All" outside search gives grouped headers, while "How do it" or any search gives a
            // flat list.
            lvAllNewsVB.GroupByFlag = !_SearchMode && !filter.HasValue;
            if (allNews != null)
            {
                var items = new List<MeNewsVBListItem>();
                foreach (MeNewsVBDBItem newsItem in allNews)
                {
                    items.Add(new MeNewsVBListItem(newsItem));
                }
                lvAllNewsVB.AppendItems(items);
            }
            else lvAllNewsVB.Repaint();


        }

        /// <summary>
        /// Null means only "All" is checked; otherwise the checked button's flag, seeded by ?? on
        /// the first match.
        /// </summary>
        private MeNewsVBItemFlag? GetFilterVB()
        {
            MeNewsVBItemFlag? filter = null;
            if (btFilterVBEasyStart.Checked)
                filter = (filter ?? MeNewsVBItemFlag.EasyStart) | MeNewsVBItemFlag.EasyStart;
            if (btFilterVBYourTimeKnow.Checked)
                filter = (filter ?? MeNewsVBItemFlag.YourTimeKnow) | MeNewsVBItemFlag.YourTimeKnow;
            if (btFilterVBHowDoIt.Checked)
                filter = (filter ?? MeNewsVBItemFlag.HowDoIt) | MeNewsVBItemFlag.HowDoIt;
            if (btFilterVBEDOTalks.Checked)
                filter = (filter ?? MeNewsVBItemFlag.EDOTalks) | MeNewsVBItemFlag.EDOTalks;
            return filter;
        }

        /// <summary>
        /// Same flow as the blog search. The worker fills _FoundNewsVB, failures set it to null and
        /// are logged, the UI pumps until done, then the search layout and either the results or
        /// the not-found label are shown.
        /// </summary>
        private void DoSearchVB(string key)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    IWebSupport wsp = MELVILIAEnvironment.GetObject<IWebSupport>();
                    wsp.FindVBNews(key, ZvitClientInterface.Client.Globals.UserID, ref _FoundNewsVB);
                }
                catch (Exception ex) { _FoundNewsVB = null; Logger.LogException(ex); }
            });
            thread.Start();

            while (!thread.Join(10))
            {
                Application.DoEvents();
            }

            SwitchSearchView(true);
            FillNewsVB(_FoundNewsVB);
            if (_FoundNewsVB == null || _FoundNewsVB.Count == 0)
            {
                lblVBNotFound.Visible = true;
                lvAllNewsVB.Visible = false;
            }
            else
            {
                lblVBNotFound.Visible = false;
                lvAllNewsVB.Visible = true;
            }
        }

        /// <summary>
        /// Unlike the blog reset, this resets the buttons to "All" and turns grouping back on
        /// itself, under the lock, so the reload shows the grouped view.
        /// </summary>
        private void ResetSearchVB()
        {
            _FoundNewsVB = null;
            lvAllNewsVB.GroupByFlag = true;
            _LockFilterVBChanged++;
            try
            {
                foreach (var b in _FilterButtonsVB)
                    b.Checked = false;
                btFilterVBAll.Checked = true;
            }
            finally
            {
                _LockFilterVBChanged--;
            }
            GetNewsFromDbVB();
        }

        /// <summary>
        /// Clears the filters to "All" and disables the buttons during search. The not-found label
        /// is hidden on both switches, and grouping is off in search and on outside it.
        /// </summary>
        private void SwitchSearchViewVB()
        {
            _LockFilterVBChanged++;
            try
            {
                foreach (var b in _FilterButtonsVB)
                {
                    b.Checked = false;
                    b.Enabled = !_SearchMode;
                }
                btFilterVBAll.Checked = true;
            }
            finally
            {
                _LockFilterVBChanged--;
            }

            lblVBNotFound.Visible = false;
            lvAllNewsVB.Visible = true;
            if (_SearchMode)
            {
                if (lvAllNewsVB.GroupByFlag)
                {
                    lvAllNewsVB.GroupByFlag = false;
                }
            }
            else
            {
                if (!lvAllNewsVB.GroupByFlag)
                {
                    lvAllNewsVB.GroupByFlag = true;
                }
            }
            lvAllNewsVB.Repaint();
        }

        private int _LockFilterVBChanged = 0;
        /// <summary>
        /// Radio behaviour as in the blog tab: the other buttons are unchecked, and unchecking the
        /// active one re-checks "All". Then the list refills from search results or from the store.
        /// </summary>
        private void FilterVBCheckedChanged(object sender, EventArgs ea)
        {
            if (_LockFilterVBChanged != 0) return;
            _LockFilterVBChanged++;
            try
            {
                MeNewsFilterButton btn = sender as MeNewsFilterButton;
                if (btn != null)
                {
                    foreach (var b in _FilterButtonsVB)
                    {
                        if (b != sender)
                            b.Checked = false;
                    }
                    if (!btn.Checked)
                        btFilterVBAll.Checked = true;
                }
                if (_SearchMode)
                {
                    FillNewsVB(_FoundNewsVB);
                }
                else
                {
                    GetNewsFromDbVB();
                }
            }
            finally
            {
                _LockFilterVBChanged--;
            }
            // After the list is refilled, the panel is scrolled back to the top.
            pnlVBContainer.VerticalScroll.Value = 0;
            pnlVBContainer.VerticalScroll.Value = 0;
        }


        private static Process GetBrowserProcessObject(string urlStr)
        {
            Process browserProcessObject = new Process();
            browserProcessObject.StartInfo.FileName = GetDefaultBrowser();
            browserProcessObject.StartInfo.Arguments = urlStr;
            return browserProcessObject;
        }


        /// <summary>
        /// Takes the default value of HKCR\http\shell\open\command and returns the text between its
        /// first two quotes. For a command like "&lt;exe path&gt;" "%1", Split('"') gives ["",
        /// "&lt;exe path&gt;", " ", "%1", ""], so element 1 is the executable.
        /// </summary>
        private static string GetDefaultBrowser()
        {
            string Key = @"http\shell\open\command";
            
            
            return Registry.ClassesRoot.OpenSubKey(Key).GetValue(null, null).ToString().Split('"')[1];
        }

        /// <summary>
        /// A click on a group header checks the matching category button. The lock is not held
        /// here, so FilterVBCheckedChanged runs and applies the filter.
        /// </summary>
        private void LvAllNewsVB_MeNewsVBHeaderClick(object sender, MeNewsVBHeaderClickEventArgs e)
        {
            foreach (var b in _FilterButtonsVB)
            {
                if (b.VBFlag != null && b.VBFlag.Value == e.Flag)
                    b.Checked = true;
            }
        }

        private void LvAllNewsVB_MeNewsVBItemClick(object sender, MeNewsVBItemClickEventArgs e)
        {
            // Utils here is the ZvitClientInterface alias declared at the top of this file. The
            // view is recorded as a video-blog statistic (isBBNews false).
            Utils.GetBrowserProcessObject(e.VBListItem.Link).Start();
            UCNews2Main.UpdateStats(e.VBListItem.DBItem.Code, false);
        }
    }
}
