/*
 * Hosts the news tabs: the accountant's blog, the video blog and the calendar. It also owns the
 * shared search box and a one-time banner. CurView maps the active tab index onto ViewMode and
 * routes refresh, search and focus to the blog or video-blog code. _SearchMode is the state the
 * tabs share: RefreshView does nothing while it is set, and changing tabs resets the search first.
 * The banner's shown or hidden state is kept in user config, so closing it hides it on later runs
 * too.
 */
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Microsoft.Win32;

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using EvreTix.WebSupport2;
using EvreTix.WebSupport2.Controls;
using ZvitInterface;
using ZvitShared.TextControl;

using ZvitClientInterface;
using ZvitClientInterface.Client;

namespace EvreTix.WebSupport2
{
    using Utils = ZvitShared.TextControl.Utils;
    public partial class UCNews2Main : UserControl, ITabUserControl
    {
        /// <summary>
        /// Set only through SwitchSearchView, apart from the temporary change in ResetSearch. It is
        /// read by both tabs' fill, filter and download code.
        /// </summary>
        private bool _SearchMode = false;

        #region Common


        /// <summary>
        /// The order must match the tab order in tcNews, because CurView casts ActiveTab.Index
        /// directly to this enum.
        /// </summary>
        private enum ViewMode
        {
            BB, VB, Cln,
        }

        public UCNews2Main()
        {
            InitializeComponent();

            // The calendar tab label is shown only when Globals.InZvit is set.
            lblTabCln.Visible = Globals.InZvit;
            pictureBox1.Visible = pictureBox2.Visible = false;

            InitBB();
            InitVB();
            InitCalendar();
            ShowBanner();
        }

        /// <summary>
        /// If the stored "show" value parses to false, the method returns without showing the
        /// banner. If it is missing or not a boolean, "true" is written and the banner is shown.
        /// The banner fills the control and hides the tab header until its close button is clicked.
        /// </summary>
        public void ShowBanner()
        {

            bool showBanner = true;
            string LocalStorage = $"showBanner_ModuleNews";


            Dictionary<string, string> config = UserConfig.GetConfig(LocalStorage);

            if (config.ContainsKey("show") && bool.TryParse(config["show"], out showBanner))
            {
                if (!showBanner) return;
            }
            else
            {
                config["show"] = "true";
                UserConfig.SaveConfig(LocalStorage, config);
            }

            pb_Banner.Image = Properties.Resources.First_baner_bkg;
            utbClose.Size = new Size(102, 24);
            utbClose.Location = new Point(214, 500);

            pn_Banner.Visible = true;
            tableLayoutPanel1.Visible = false;

            pb_Banner.BackColor = Color.Black;
            pb_Banner.Size = new Size(new Point(300, 300));
            pb_Banner.Top = 0;
            pb_Banner.Left = 0;

            pn_Banner.Dock = DockStyle.Fill;

            pn_Banner.BringToFront();

            // Closing hides and disposes the banner panel, stores "show" = "false" so later calls
            // return early, and brings back the header row.
            utbClose.Click += (object sender, EventArgs _event) =>
            {
                Dictionary<string, string> confAfter = UserConfig.GetConfig(LocalStorage);
                pn_Banner.Visible = false;
                tableLayoutPanel1.Visible = true;

                pn_Banner.Dispose();

                confAfter["show"] = "false";
                UserConfig.SaveConfig(LocalStorage, confAfter);

                FocusContent();
            };
        }



        #endregion

        public string Caption { get => "MiveNo Інформ"; set { } }

        public bool CloseQuery() => true;

        /// <summary>
        /// Any view other than BB, the calendar included, goes to the video-blog refresh.
        /// </summary>
        public void RefreshView()
        {
            if (_SearchMode) return;

            if (CurView == ViewMode.BB)
            {
                RefreshViewBB();
            }
            else
            {
                RefreshViewVB();
            }

            var downloadNews = Globals.MainWindow.GetMenuItemByName("download_all_news");
            if (downloadNews != null)
                downloadNews.SharedProps.Visible = Globals.InZvit;

            FocusContent();
        }

        /// <summary>
        /// The calendar view has no case here, so focus is left where it is.
        /// </summary>
        private void FocusContent()
        {
            switch (CurView)
            {
                case ViewMode.BB:
                    pnlNewsContainer.Focus();
                    break;
                case ViewMode.VB:
                    pnlVBContainer.Focus();
                    break;
            }
        }

        #region Search

        private void SwitchSearchView(bool toSearch)
        {
            // Returns early on no change, so switching the layout and resetting the buttons happen
            // once per transition.
            if (_SearchMode == toSearch) return;
            _SearchMode = toSearch;

            if (CurView == ViewMode.BB)
            {
                SwitchSearchViewBB();
            }
            else
            {
                SwitchSearchViewVB();
            }

            FocusContent();
        }

        private void DoSearch()
        {
            // Empty input clears the search. Inputs of 1–2 characters are rejected with a message.
            // For example, "  ab " trims to "ab" (length 2) and is rejected.
            string key = (edSearch.Text ?? string.Empty).Trim();
            if (key.Length == 0)
            {
                ResetSearch();
                return;
            }

            if (key.Length < 3)
            {
                MsgBox.Show("Вкажіть не менше ніж три літери для пошуку");
                return;
            }

            // The editor buttons stay disabled while the search pumps messages. edSearch_KeyDown
            // checks the "find" button's Enabled, so Enter can't start a second search meanwhile.
            Array.ForEach(edSearch.ButtonsRight.All, (i) => ((EditorButtonBase)i).Enabled = false);
            try
            {
                if (CurView == ViewMode.BB)
                {
                    DoSearchBB(key);
                }
                else
                {
                    DoSearchVB(key);
                }
            }
            finally
            {
                Array.ForEach(edSearch.ButtonsRight.All, (i) => ((EditorButtonBase)i).Enabled = true);
            }
            FocusContent();
        }

        private void ResetSearch()
        {
            // The flag is cleared for the reload so FillNewsVB builds the normal grouped view. It
            // is restored afterwards so SwitchSearchView(false) sees a real change and switches
            // the layout back.
            var _SearchModeSaved = _SearchMode;
            _SearchMode = false;
            try
            {
                edSearch.Clear();
                if (CurView == ViewMode.BB)
                {
                    ResetSearchBB();
                }
                else
                {
                    ResetSearchVB();
                }
            }
            finally
            {
                _SearchMode = _SearchModeSaved;
            }
            SwitchSearchView(false);
            FocusContent();
        }

        private void edSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter && edSearch.ButtonsRight["find"].Enabled)
                DoSearch();
        }

        private void edSearch_EditorButtonClick(object sender, Infragistics.Win.UltraWinEditors.EditorButtonEventArgs e)
        {
            if (e.Button.Key == "find")
            {
                DoSearch();
            }
            else if (e.Button.Key == "clear")
            {
                ResetSearch();
            }
        }
        #endregion

        private void refresh_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            RefreshView();
        }

        private ViewMode CurView
        {
            // The tab index is read as the view; see the note on ViewMode.
            get => (ViewMode)tcNews.ActiveTab.Index;
            set
            {
                if (value == CurView)
                    return;

                // Any active search is cleared before the tab changes, so the old tab leaves
                // search mode and RefreshView below isn't skipped.
                if (_SearchMode)
                    ResetSearch();

                tcNews.SelectedTab = tcNews.Tabs[(int)value];
                tcNews.ActiveTab = tcNews.Tabs[(int)value];

                if (value == ViewMode.BB)
                {
                    lblTabBB.Appearance.FontData.Bold = DefaultableBoolean.True;
                    lblTabVB.Appearance.FontData.Bold = DefaultableBoolean.False;
                    lblTabCln.Appearance.FontData.Bold = DefaultableBoolean.False;
                    pnlNewsContainer.Focus();
                }
                else if (value == ViewMode.VB)
                {
                    lblTabBB.Appearance.FontData.Bold = DefaultableBoolean.False;
                    lblTabVB.Appearance.FontData.Bold = DefaultableBoolean.True;
                    lblTabCln.Appearance.FontData.Bold = DefaultableBoolean.False;
                    pnlVBContainer.Focus();
                }
                else if (value == ViewMode.Cln)
                {
                    lblTabBB.Appearance.FontData.Bold = DefaultableBoolean.False;
                    lblTabVB.Appearance.FontData.Bold = DefaultableBoolean.False;
                    lblTabCln.Appearance.FontData.Bold = DefaultableBoolean.True;
                    pnlClnContainer.Focus();
                }

                RefreshView();
            }
        }

        private void lblTab_Click(object sender, EventArgs e)
        {
            if (sender == lblTabVB)
            {
                CurView = ViewMode.VB;
            }
            else if (sender == lblTabBB)
            {
                CurView = ViewMode.BB;
            }
            else if (sender == lblTabCln)
            {
                CurView = ViewMode.Cln;
            }
        }

        private void PictureBox1_MouseClick(object sender, MouseEventArgs e)
        {
            FormAssistantMobiList.ShowForm();
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            // The all-news list is resized under LockSizeChanged, and the lock is released in
            // finally even if the resize throws. Exceptions here are swallowed.
            lvAllNews.LockSizeChanged(true);
            try
            {
                base.OnSizeChanged(e);
                lvAllNews.Width = Size.Width - lvAllNews.Left - 48;
            }
            catch
            {
            }
            finally
            {
                lvAllNews.LockSizeChanged(false);
            }

            // ActiveTab is checked first because CurView reads ActiveTab.Index. Only the blog
            // view's list is repainted.
            if (tcNews.ActiveTab != null && CurView == ViewMode.BB)
            {
                lvAllNews.Repaint();
            }
        }

        #region UpdateStats
        /// <summary>
        /// Runs on a fire-and-forget thread, and errors are ignored, so opening an item isn't held
        /// up by the web call. isBBNews picks the blog or the video-blog statistic.
        /// </summary>
        public static void UpdateStats(long id, bool isBBNews)
        {
            Thread thread = new Thread(() =>
            {
                try
                {
                    var ws = MELVILIA.Config.MELVILIAEnvironment.GetObject<IWebSupport>();
                    if (isBBNews)
                    {
                        ws.UpdateNewsBBStat(Globals.UserID, Globals.CurrentFirmEDRPOU, id);
                    }
                    else
                    {
                        ws.UpdateNewsVBStat(Globals.UserID, Globals.CurrentFirmEDRPOU, id);
                    }
                }
                catch { }
            });
            thread.Start();
        }

        #endregion

        private void download_all_news_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            int total, uncahed;
            object waitObj = Globals.MainWindow.ShowWait("Зачекайте, триває завантаження новин...");
            try
            {
                // If the download throws, the wait indicator is still hidden, but the exception
                // propagates and the count message is not shown.
                ZvitInterface.ObjHelper.GetWebSupport.DownloadNewsText(Globals.UserID, out total, out uncahed);
            }
            finally
            {
                if (waitObj != null)
                    Globals.MainWindow.HideWait(waitObj);
            }
            MsgBox.Show($"Завантажено {uncahed} новин з {total}");
        }

        /// <summary>
        /// The filter area grows or shrinks when its buttons wrap, so both lists are moved to start
        /// right below it.
        /// </summary>
        private void tableLayoutPanel2_SizeChanged(object sender, EventArgs e)
        {
            lvAllNews.LockSizeChanged(true);
            try
            {
                lvHotNews.Top = tableLayoutPanel2.Bottom;
                lvAllNews.Top = tableLayoutPanel2.Bottom;
            }
            finally
            {
                lvAllNews.LockSizeChanged(false);
            }

            lvHotNews.Repaint();
            lvAllNews.Repaint();
        }
    }
}
