/*
 * Hosts three directory views in one panel and lets a three-item list on the left decide which of
 * them is visible: a persons view and two shareholder views built with different person types.
 * Activating a list item shows the matching child, hides the other two, stores it in UC, enables
 * the print tool and refreshes the child. Most interface members forward to a child: the data
 * members go through UC, and the tool and menu members go through the active item's key "0", "1"
 * or "2". The two event setters reach all three children at once. UC is assigned only in
 * ulvGrp_ItemActivated, so every member that reads it depends on an item having been activated
 * first. Run reuses an existing tab or creates and links a new one.
 */
using System;
using System.Data;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitShared.Helpers;
using ZvitClientInterface.Client;
using EvreTix.Spr.Persons;

namespace EvreTix.Spr.HBShareholders
{
    public partial class UCSharePers : UserControl, IZvitSprWindow, ITabUserControl2, ICustomToolCaption, IConditionalFullyUpdatingTab
    {
        /// <summary>
        /// The child currently shown. InitSpr, GetSprRecord, GetSprRecords, isEmptyDict and
        /// GetCurrentRow call through it, so it must be set by an item activation before any of
        /// them runs.
        /// </summary>
        IZvitSprWindow UC;
        private UCPersonSpr _persSpr;
        private UCShareholders _sharehldSpr;
        private UCShareholders _otherSpr;
        /// <summary>
        /// Stays null when the parameterless constructor is used, which is why ulvGrp_ItemActivated
        /// checks it before looking up the print tool.
        /// </summary>
        private IMainWindow _MainWindow = null;

        /// <summary>
        /// Builds the three children without a main window and takes all colours from
        /// ZvitColors.BaseColor. Each child is docked Fill inside panel1, so they overlap, and the
        /// BringToFront order leaves _otherSpr on top until an activation hides the others.
        /// </summary>
        public UCSharePers()
        {
            InitializeComponent();
            // Only _persSpr gets an explicit Show here; which child ends up visible is settled by
            // the item activation further down.
            _persSpr = new UCPersonSpr();
            _persSpr.Parent = this.panel1;
            _persSpr.Show();
            _persSpr.BringToFront();
            _persSpr.Dock = DockStyle.Fill;
            _sharehldSpr = new UCShareholders(ZvitInterface.PersonsType.Shareholders);
            _sharehldSpr.Parent = this.panel1;
            _sharehldSpr.BringToFront();
            _sharehldSpr.Dock = DockStyle.Fill;
            _otherSpr = new UCShareholders(ZvitInterface.PersonsType.Other);
            _otherSpr.Parent = this.panel1;
            _otherSpr.BringToFront();
            _otherSpr.Dock = DockStyle.Fill;
            // Selects the persons group (key "0"). ulvGrp_ItemActivated is the only code that
            // assigns UC and hides the unused children.
            ulvGrp.Items[0].Activate();
            zvitColorLabel1.Appearance.BackColor = ZvitColors.BaseColor;
            this.pnlLeft.BackColor = ZvitColors.BaseColor;
            this.ulGroups.Appearance.BackColor = ZvitColors.BaseColor;
        }

        /// <summary>
        /// _MainWindow is stored before any child is built, and each child receives the same
        /// window. The left panel takes its width and colours from the main window, and the
        /// splitter is hidden so the user cannot resize that panel.
        /// </summary>
        public UCSharePers(IMainWindow w)
        {
            _MainWindow = w;
            InitializeComponent();
            _persSpr = new UCPersonSpr(w);
            _persSpr.Parent = this.panel1;
            _persSpr.Show();
            _persSpr.BringToFront();
            _persSpr.Dock = DockStyle.Fill;
            _sharehldSpr = new UCShareholders(w, ZvitInterface.PersonsType.Shareholders);
            _sharehldSpr.Parent = this.panel1;
            _sharehldSpr.BringToFront();
            _sharehldSpr.Dock = DockStyle.Fill;
            _otherSpr = new UCShareholders(w, ZvitInterface.PersonsType.Other);
            _otherSpr.Parent = this.panel1;
            _otherSpr.BringToFront();
            _otherSpr.Dock = DockStyle.Fill;
            ulvGrp.Items[0].Activate();
            // This label reads its colour from Globals.MainWindow, while the panel and header
            // below read it from the w passed in.
            zvitColorLabel1.Appearance.BackColor = Globals.MainWindow.GetSubSysColor(ZvitInterface.SubSystems.Buhgalter);
            splitter1.Visible = false;
            this.pnlLeft.Width = _MainWindow.GetLeftPartWidth();
            this.pnlLeft.BackColor = _MainWindow.GetSubSysColor(ZvitInterface.SubSystems.Buhgalter);
            this.ulGroups.Appearance.BackColor = _MainWindow.GetSubSysColor(ZvitInterface.SubSystems.Buhgalter);
        }

        /// <summary>
        /// If dictParam has a "grp" entry whose text parses as an integer, that index picks the
        /// group before the call is forwarded to UC. For example, "grp" = "1" activates the
        /// Пайовики item, so once the activation has reassigned UC the parameters reach
        /// _sharehldSpr. A missing, null or non-numeric "grp" leaves the current group unchanged.
        /// </summary>
        public void InitSpr(Dictionary<string, object> dictParam)
        {
            int ind = -1;
            if (dictParam.ContainsKey("grp") && dictParam["grp"] != null && Int32.TryParse(dictParam["grp"].ToString(), out ind))
            {
                ulvGrp.Items[ind].Activate();
            }
            UC.InitSpr(dictParam);
        }

        public Dictionary<string, object> GetSprRecord()
        {
            return UC.GetSprRecord();
        }

        public List<Dictionary<string, object>> GetSprRecords()
        {
            return UC.GetSprRecords();
        }

        /// <summary>
        /// Write-only. The same handler is given to all three children, so selection works in
        /// whichever group is visible.
        /// </summary>
        public EventHandler SelectEvent
        {
            set
            {
                _persSpr.SelectEvent = value;
                _sharehldSpr.SelectEvent = value;
                _otherSpr.SelectEvent = value;
            }
        }

        public HideSelectBtnHandler HideSelectEvent
        {
            set
            {
                _persSpr.HideSelectEvent = value;
                _sharehldSpr.HideSelectEvent = value;
                _otherSpr.HideSelectEvent = value;
            }
        }

        /// <summary>
        /// Always the same fixed text, whichever group is active; Caption below returns the same
        /// text and ignores any value assigned to it.
        /// </summary>
        public string lblDictName => "Співробітники";

        public bool isEmptyDict => UC.isEmptyDict;

        public DataRow GetCurrentRow()
        {
            return UC.GetCurrentRow();
        }

        /// <summary>
        /// Always reports false, whatever the active child holds.
        /// </summary>
        public bool IsFind()
        {
            return false;
        }


        /// <summary>
        /// Keys "0", "1" and "2" each show their child and store it in UC, then hide the other two.
        /// When a main window exists and it has a "print" tool, that tool is re-enabled. Finally
        /// the chosen child is refreshed. Any other key does nothing and leaves UC unchanged.
        /// </summary>
        private void ulvGrp_ItemActivated(object sender, Infragistics.Win.UltraWinListView.ItemActivatedEventArgs e)
        {
            if (e.Item.Key == "0")
            {
                _persSpr.Show();
                this.UC = _persSpr;
                _sharehldSpr.Hide();
                _otherSpr.Hide();
                if (this._MainWindow != null)
                {
                    // All three branches enable print in the same way, so the tool is enabled
                    // after every group switch, even if the previous child had disabled it.
                    ToolBase tool = this._MainWindow.GetButtonToolByName("print");
                    if (tool != null)
                        tool.SharedProps.Enabled = true;
                }
                _persSpr.RefreshView();
            }
            else if (e.Item.Key == "1")
            {
                _sharehldSpr.Show();
                UC = _sharehldSpr;
                _persSpr.Hide();
                _otherSpr.Hide();
                if (this._MainWindow != null)
                {
                    ToolBase tool = this._MainWindow.GetButtonToolByName("print");
                    if (tool != null)
                        tool.SharedProps.Enabled = true;
                }

                _sharehldSpr.RefreshView();
            }
            else if (e.Item.Key == "2")
            {
                _otherSpr.Show();
                UC = _otherSpr;
                _persSpr.Hide();
                _sharehldSpr.Hide();
                if (this._MainWindow != null)
                {
                    ToolBase tool = this._MainWindow.GetButtonToolByName("print");
                    if (tool != null)
                        tool.SharedProps.Enabled = true;
                }
                _otherSpr.RefreshView();
            }
        }

        /// <summary>
        /// From here on, dispatch uses ulvGrp.ActiveItem.Key rather than UC. Both point at the same
        /// child once an activation has run, because the handler sets UC from the key being
        /// activated.
        /// </summary>
        public void ChangeToolsCaption()
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _persSpr.ChangeToolsCaption();
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _sharehldSpr.ChangeToolsCaption();
            }
            else if (ulvGrp.ActiveItem.Key == "2")
            {
                _otherSpr.ChangeToolsCaption();
            }
        }

        public void UpdateMenu()
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _persSpr.UpdateMenu();
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _sharehldSpr.UpdateMenu();
            }
            else if (ulvGrp.ActiveItem.Key == "2")
            {
                _otherSpr.UpdateMenu();
            }
        }

        /// <summary>
        /// Returns the active child's answer. For a key outside "0".."2" it returns true, which
        /// lets the tab close.
        /// </summary>
        public bool CloseQuery()
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                return _persSpr.CloseQuery();
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
               return _sharehldSpr.CloseQuery();
            }
            else if (ulvGrp.ActiveItem.Key == "2")
            {
                return _otherSpr.CloseQuery();
            }
            return true;
        }

        public string Caption
        {
            get { return "Співробітники"; }
            set { }
        }

        /// <summary>
        /// Refreshes only the visible child; the hidden ones are left as they are until they are
        /// activated again, which refreshes them.
        /// </summary>
        public void RefreshView()
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _persSpr.RefreshView();
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _sharehldSpr.RefreshView();
            }
            else if (ulvGrp.ActiveItem.Key == "2")
            {
                _otherSpr.RefreshView();
            }                
        }

        /// <summary>
        /// Searches w.TabUserControls for an existing UCSharePers and reuses the first one found.
        /// Otherwise it creates one bound to w and links it. Either way the control is then
        /// activated, so repeated calls through Run lead to a single tab.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            System.Windows.Forms.UserControl wnd = null;
            foreach (System.Windows.Forms.UserControl c in w.TabUserControls)
            {
                if (c is UCSharePers)
                {
                    wnd = c;
                    break;
                }
            }
            if (wnd == null)
            {
                wnd = new UCSharePers(w);
                w.LinkControl(wnd);
            }
            w.ActivateControl(wnd);
        }

        #region Пункти меню

        /// <summary>
        /// Each handler in this region passes the tool to the same-named method of the child that
        /// matches the active key. This one acts only for the persons group, and does nothing for
        /// keys "1" and "2".
        /// </summary>
        private void change_grpDataDoc_Execute(ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _persSpr.change_grpDataDoc_Execute(tool);
            }           
        }

        private void add_rec_Execute(ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _persSpr.add_rec_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _sharehldSpr.add_rec_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "2")
            {
                _otherSpr.add_rec_Execute(tool);
            }
        }

        private void export_Execute(ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _persSpr.export_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _sharehldSpr.export_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "2")
            {
                _otherSpr.export_Execute(tool);
            }
        }

        private void import_Execute(ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _persSpr.import_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _sharehldSpr.import_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "2")
            {
                _otherSpr.import_Execute(tool);
            }
        }

        private void edit_rec_Execute(ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _persSpr.edit_rec_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _sharehldSpr.edit_rec_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "2")
            {
                _otherSpr.edit_rec_Execute(tool);
            }
        }

        private void del_rec_Execute(ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _persSpr.del_rec_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _sharehldSpr.del_rec_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "2")
            {
                _otherSpr.del_rec_Execute(tool);
            }
        }

        private void filter_on_Execute(ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _persSpr.filter_on_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _sharehldSpr.filter_on_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "2")
            {
                _otherSpr.filter_on_Execute(tool);
            }            
        }

        private void filter_off_Execute(ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _persSpr.filter_off_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _sharehldSpr.filter_off_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "2")
            {
                _otherSpr.filter_off_Execute(tool);
            }            
        }

        private void find_Execute(ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _persSpr.find_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _sharehldSpr.find_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "2")
            {
                _otherSpr.find_Execute(tool);
            }            
        }

        private void find_next_Execute(ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _persSpr.find_next_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _sharehldSpr.find_next_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "2")
            {
                _otherSpr.find_next_Execute(tool);
            }           
        }

        /// <summary>
        /// Print goes to the active child; ulvGrp_ItemActivated is what re-enables the print tool
        /// after each switch.
        /// </summary>
        private void print_Execute(ToolBase tool)
        {
            if (ulvGrp.ActiveItem.Key == "0")
            {
                _persSpr.print_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "1")
            {
                _sharehldSpr.print_Execute(tool);
            }
            else if (ulvGrp.ActiveItem.Key == "2")
            {
                _otherSpr.print_Execute(tool);
            }
        }

        #endregion
                
        /// <summary>
        /// Asks for a full update only when a functional setting changed; every other event kind
        /// returns false.
        /// </summary>
        public bool NeedUpdate(RefreshEventKind eventKind)
        {
            bool result = false;

            switch (eventKind)
            {
                case RefreshEventKind.FunctionalSettingChanged:
                    result = true;
                    break;
                default:
                    break;
            }
            return result;
        }

        /// <summary>
        /// With onlyLoadData true, only the persons grid is reloaded, whichever group is active;
        /// with false nothing happens.
        /// </summary>
        public void RefreshRst(bool onlyLoadData)
        {
            if (onlyLoadData)
            {
                _persSpr.RefreshGrid();
            }
        }
    }
}
