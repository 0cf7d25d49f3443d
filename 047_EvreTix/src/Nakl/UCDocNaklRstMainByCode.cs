/*
 * Hosts a two-tab view of one card's input and output invoices, shown in "in" and "out" tabs, with
 * one shared DocNaklRst model behind both tab controls. The constructor reads the card's period
 * and form fields into that model, builds the two child views and fills the organisation labels
 * from the card's organisation. Menu commands from the main window are routed to the model or to
 * whichever child belongs to the active tab. The needRefresh flag decides whether RefreshView
 * reloads data from the card or only redraws the grids. Grid filters are turned into
 * DocNaklFilterCondition lists that the active child applies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitShared.Resource;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;

namespace EvreTix.Nakl
{
    [ToolboxItem(false)]
    [DesignTimeVisible(false)]
    public class UCDocNaklRstMainByCode : UserControl, ITabUserControl2
    {
        /// <summary>
        /// Child view for the "in" tab; it and the "out" child are built on the same _DocNaklRst
        /// instance, so data loads and saves are shared.
        /// </summary>
        private UCDocNaklRst1 _DocNaklRst1;
        private UCDocNaklRst2 _DocNaklRst2;
        /// <summary>
        /// Model shared by both tab children; owned by this control and disposed in Dispose.
        /// </summary>
        private DocNaklRst _DocNaklRst;
        /// <summary>
        /// Card whose data is loaded; also used by SeekControl(w, cardcode) to find an existing tab
        /// for the same card.
        /// </summary>
        private long CurCardCode;
        /// <summary>
        /// Maps the active tab key to a view kind. Only "in" and "out" give a defined kind; a null
        /// tab, "absent" or any other key gives NaklUndefined.
        /// </summary>
        private CurrentViewKind CurrentView
        {
            get
            {
                if (tcView.ActiveTab == null)
                    return CurrentViewKind.NaklUndefined;
                else if (tcView.ActiveTab.Key == "in")
                    return CurrentViewKind.NaklInput;
                else if (tcView.ActiveTab.Key == "out")
                    return CurrentViewKind.NaklOutput;
                else if (tcView.ActiveTab.Key == "absent")
                    return CurrentViewKind.NaklUndefined;
                else
                    return CurrentViewKind.NaklUndefined;
            }
        }
        /// <summary>
        /// Grid controller of the child for the active tab, or null when there is no active tab or
        /// the view kind is undefined.
        /// </summary>
        private GridController gridController
        {
            get
            {
                if (tcView.ActiveTab != null)
                {
                    switch (CurrentView)
                    {
                        case CurrentViewKind.NaklInput: return _DocNaklRst1.gridController;
                        case CurrentViewKind.NaklOutput: return _DocNaklRst2.gridController;
                    }
                }
                return null;
            }
        }
        /// <summary>
        /// Starts true, so the first RefreshView does a full reload. RefreshView clears it and
        /// edit_rec_Execute sets it again.
        /// </summary>
        private bool needRefresh = true;
        /// <summary>
        /// Runs the card-code constructor first, so _DocNaklRst already exists when the read-only
        /// flags are copied onto it; with false the model's flags are left untouched.
        /// </summary>
        public UCDocNaklRstMainByCode(long Cardcode, bool readOnlyGrid)
            : this(Cardcode)
        {
            ReadOnlyGrid = readOnlyGrid;
            if (ReadOnlyGrid)
            {
                _DocNaklRst.IsReadonly = ReadOnlyGrid;
                _DocNaklRst.IsReadOnlyFromCorp = ReadOnlyGrid;
            }
        }

        public UCDocNaklRstMainByCode(long Cardcode)
        {
            InitializeComponent();
            zvitColorLabel1.Appearance.BackColor = Client.Globals.MainWindow.GetSubSysColor(SubSystems.DocNaklRst);
            tcView.DrawFilter = new TabDrawFilter();
            CurCardCode = Cardcode;

            // The model is created before the child views because both children take it in their
            // constructors.
            _DocNaklRst = new DocNaklRst(false, false, false);
            // The three model properties are set between LockRefresh and UnlockRefresh; the unlock
            // sits in finally so it still runs if reading the card fields throws.
            _DocNaklRst.LockRefresh();
            try
            {
                // Asks for three card fields by name; an empty dictionary leaves the model's
                // period and type unchanged.
                Dictionary<string, object> dic = ObjHelper.GetReps.GetCardFieldsData(Cardcode, new string[] {
                    "PERTYPE",  "PERDATE", "FORM" });
                if (dic.Count > 0)
                {
                    // Each field is applied only when present and not DBNull; for example, a card
                    // with FORM and PERDATE but a null PERTYPE sets RstType and PerDate and keeps
                    // the model's default PerType.
                    if (dic["FORM"] != null && dic["FORM"] != DBNull.Value)
                        _DocNaklRst.RstType = NaklFunction.GetRstTypeByForm(Convert.ToInt32(dic["FORM"]));
                    if (dic["PERTYPE"] != null && dic["PERTYPE"] != DBNull.Value)
                        _DocNaklRst.PerType = (EPeriodType)Convert.ToInt32(dic["PERTYPE"]);
                    if (dic["PERDATE"] != null && dic["PERDATE"] != DBNull.Value)
                        _DocNaklRst.PerDate = Convert.ToDateTime(dic["PERDATE"]);
                }
            }
            finally
            {
                _DocNaklRst.UnlockRefresh();
            }

            // Layout is suspended while both children are docked into their tab pages and resumed
            // after the organisation labels are filled.
            SuspendLayout();


            // 
            // tcView
            // 
            UltraTabPageControl fxxPageTemp = tcView.Tabs["in"].TabPage;
            // Size and position are copied from the page first, and Dock Fill then makes the child
            // follow later page resizes.
            _DocNaklRst1 = new UCDocNaklRst1(_DocNaklRst, true);
            _DocNaklRst1.Parent = fxxPageTemp;
            _DocNaklRst1.Size = fxxPageTemp.ClientSize;
            _DocNaklRst1.Top = fxxPageTemp.Top;
            _DocNaklRst1.Left = fxxPageTemp.Left;
            _DocNaklRst1.Show();
            _DocNaklRst1.BringToFront();
            _DocNaklRst1.Dock = DockStyle.Fill;

            // Same placement for the "out" child, built on the same model as the "in" child.
            fxxPageTemp = tcView.Tabs["out"].TabPage;
            _DocNaklRst2 = new UCDocNaklRst2(_DocNaklRst, true);
            _DocNaklRst2.Parent = fxxPageTemp;
            _DocNaklRst2.Size = fxxPageTemp.ClientSize;
            _DocNaklRst2.Top = fxxPageTemp.Top;
            _DocNaklRst2.Left = fxxPageTemp.Left;
            _DocNaklRst2.Show();
            _DocNaklRst2.BringToFront();
            _DocNaklRst2.Dock = DockStyle.Fill;
            // Runs after both children exist and fills the labels on both tab pages.
            SetOrgInfo(Cardcode);
            ResumeLayout();
        }
        /// <summary>
        /// Reads IDORG from the card, then the organisation's EDRPOU, DEPT, NAME and JUR fields,
        /// keeping idorg, edrpou and isJur for the export handlers.
        /// </summary>
        private void SetOrgInfo(long Cardcode)
        {
            Dictionary<string, object> dic = ObjHelper.GetReps.GetCardFieldsData(Cardcode, new string[] { "IDORG" });
            // When the card has no usable IDORG, idorg keeps its current value, which is 0 on
            // first use, and the organisation lookup below is skipped.
            if (dic.Count > 0 && dic["IDORG"] != null && dic["IDORG"] != DBNull.Value)
                idorg = Convert.ToInt64(dic["IDORG"]);

            // Only a positive id is looked up; with 0 both labels keep their designer text and
            // edrpou stays null.
            if (idorg > 0)
            {
                object[] obj = ObjHelper.GetOrg.GetOrgFieldsByCode(idorg, new string[] { "EDRPOU", "DEPT", "NAME", "JUR" });
                if (obj.Length > 0)
                {
                    StringBuilder sb = new StringBuilder();
                    // The text is built from the parts that are present, with a space before DEPT
                    // and NAME. For example, EDRPOU "A", no DEPT and NAME "C" give "A C"; without
                    // EDRPOU, "B C" becomes " B C" with a leading space.
                    if (obj[0] != null && obj[0] != DBNull.Value)
                    {
                        edrpou = obj[0].ToString();
                        sb.Append(edrpou);
                    }
                    if (obj[1] != null && obj[1] != DBNull.Value)
                    {
                        sb.Append(" ");
                        sb.Append(obj[1].ToString());
                    }
                    if (obj[2] != null && obj[2] != DBNull.Value)
                    {
                        sb.Append(" ");
                        sb.Append(obj[2].ToString());
                    }
                    // isJur changes only when JUR is present; otherwise it keeps false.
                    if (obj[3] != null && obj[3] != DBNull.Value)
                        isJur = Convert.ToBoolean(obj[3]);
                    // Both tab pages show the same organisation text.
                    lblOrgInfo_In.Text = lblOrgInfo_Out.Text = sb.ToString();
                }
            }
        }
        #region ITabUserControl2 Members
        /// <summary>
        /// Organisation id, EDRPOU and legal-entity flag taken from the card in SetOrgInfo and
        /// passed to every export call.
        /// </summary>
        private long idorg;
        private string edrpou;
        private bool isJur;

        /// <summary>
        /// Set only by the two-argument constructor; UpdateMenu reads it to disable the editing
        /// commands.
        /// </summary>
        private bool ReadOnlyGrid = false;
        /// <summary>
        /// Caption comes from the resource every time; the setter below ignores assigned values.
        /// </summary>
        public string Caption
        {
            get
            {
                return NaklResource.RNNCaption;
            }
            set
            {
            }
        }

        /// <summary>
        /// Lets the shared model decide whether the tab may close, passing false to its CloseQuery.
        /// </summary>
        public bool CloseQuery()
        {
            return _DocNaklRst.CloseQuery(false);
        }

        /// <summary>
        /// Called by the main window and after every tab change. It shows the export items, hides
        /// DocNaklRst_Export_GU, enables exportSAP and, in read-only mode, disables save, add, edit
        /// and delete.
        /// </summary>
        public void UpdateMenu()
        {
            // Make the MainWindow's menu accurately reflect this control.
            ToolBase fTool;
            fTool = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Export");
            if (fTool != null)
            {
                fTool.SharedProps.Visible = true;
            }

            fTool = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Export_GU");
            if (fTool != null)
            {
                fTool.SharedProps.Visible = false;
            }

            fTool = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp1");
            if (fTool != null)
            {
                fTool.SharedProps.Visible = true;
            }

            fTool = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp1_GU");
            if (fTool != null)
            {
                fTool.SharedProps.Visible = true;
            }

            fTool = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp2");
            if (fTool != null)
            {
                fTool.SharedProps.Visible = true;
            }

            fTool = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp2_GU");
            if (fTool != null)
            {
                fTool.SharedProps.Visible = true;
            }

            fTool = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp7");
            if (fTool != null)
            {
                fTool.SharedProps.Visible = true;
            }

            fTool = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp7_GU");
            if (fTool != null)
            {
                fTool.SharedProps.Visible = true;
            }

            fTool = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp3");
            if (fTool != null)
            {
                fTool.SharedProps.Visible = true;
            }
            fTool = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp3_GU");
            if (fTool != null)
            {
                fTool.SharedProps.Visible = true;
            }

            fTool = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp4");
            if (fTool != null)
            {
                fTool.SharedProps.Visible = true;
            }

            fTool = Client.Globals.MainWindow.GetMenuItemByName("DocNaklRst_Exp4_GU");
            if (fTool != null)
            {
                fTool.SharedProps.Visible = true;
            }

            // exportSAP is the one item here that is also enabled, not only made visible.
            fTool = Client.Globals.MainWindow.GetMenuItemByName("exportSAP");
            if (fTool != null)
            {
                fTool.SharedProps.Visible =
                    fTool.SharedProps.Enabled = true;
            }

            // The save item is used without a null check, while the other three items are checked
            // first.
            if (ReadOnlyGrid)
            {
                fTool = Client.Globals.MainWindow.GetMenuItemByName("save");
                fTool.SharedProps.Enabled = false;
                fTool = Client.Globals.MainWindow.GetMenuItemByName("add_rec");
                if (fTool != null) fTool.SharedProps.Enabled = false;
                fTool = Client.Globals.MainWindow.GetMenuItemByName("edit_rec");
                if (fTool != null) fTool.SharedProps.Enabled = false;
                fTool = Client.Globals.MainWindow.GetMenuItemByName("del_rec");
                if (fTool != null) fTool.SharedProps.Enabled = false;
            }
            // After the menu visibility is set, the model updates the export captions.
            _DocNaklRst.ExpCaptionChange();
        }

        /// <summary>
        /// With needRefresh set, clears the main table and reloads the card for the active
        /// direction, then redraws captions, footers and views of both children. The flag is
        /// cleared only when the current output invoice's resource is not blocked.
        /// </summary>
        public void RefreshView()
        {
            if (needRefresh)
            {
                // The main table is emptied before RefreshDS, so rows from an earlier load are not
                // kept alongside the new ones.
                if (_DocNaklRst.DS.FJ1201501_MAIN.Count > 0)
                    _DocNaklRst.DS.FJ1201501_MAIN.Clear();
                // Any view kind other than input, including undefined, loads the output direction.
                RefreshDS(CurrentView == CurrentViewKind.NaklInput ? NaklMoveType.NaklInput : NaklMoveType.NaklOutput);
            }
            // Captions and footers of both grids are redrawn on every call, not only after a
            // reload.
            _DocNaklRst1.SetGridCaptions(_DocNaklRst1.FGrid);
            _DocNaklRst2.SetGridCaptions(_DocNaklRst2.FGrid);
            _DocNaklRst1.UpdateGridFooter(_DocNaklRst1.FGrid);
            _DocNaklRst2.UpdateGridFooter(_DocNaklRst2.FGrid);

            // Page combos are rebuilt only after a data reload.
            if (needRefresh)
            {
                _DocNaklRst1.InitPageCombo();
                _DocNaklRst2.InitPageCombo();
            }
            // Both children reload their views, then reposition by code, output first and input
            // second.
            _DocNaklRst1.LoadView();
            _DocNaklRst2.LoadView();
            _DocNaklRst2.PositionByCode();
            _DocNaklRst1.PositionByCode();
            // The footer rebuild event is raised only when a handler is attached.
            if (_DocNaklRst.NaklRstRebuildSumFooterEvent != null)
                _DocNaklRst.NaklRstRebuildSumFooterEvent();
            // If the output invoice's resource is blocked, needRefresh stays true, so the next
            // RefreshView reloads again.
            if(needRefresh)
            {
                if (!ZvitInterface.ObjHelper.GetBlockedResource.IsResourceBlocking(_DocNaklRst2.CurrentNaklCode))
                    needRefresh = false;
            }
            // Filter state is brought in line with the active grid; with no defined view,
            // gridController is null and this is skipped.
            if (gridController != null)
                gridController.ActualizeFilterState();
        }
        #endregion

        /// <summary>
        /// Passes the stored card code and a direction to the model's reload.
        /// </summary>
        private void RefreshDS(NaklMoveType? moveType)
        {
            _DocNaklRst.RefreshDS(CurCardCode, moveType);

        }

        /// <summary>
        /// Reuses the first existing control of this type in the window, whatever card it shows,
        /// and creates and links a new one only when none exists; in both cases the control is
        /// activated.
        /// </summary>
        public static void Run(IMainWindow w, long CardCode)
        {

            UCDocNaklRstMainByCode _frm = SeekControl(w);
            if (_frm == null)
            {
                _frm = new UCDocNaklRstMainByCode(CardCode);
                w.LinkControl(_frm);
            }

            w.ActivateControl(_frm);
        }

        /// <summary>
        /// Unlike the other Run, this overload reuses a tab only for the same card code; a new
        /// control gets the read-only flag, while a reused one keeps the flag it was built with.
        /// </summary>
        public static void Run(IMainWindow w, long CardCode, bool readOnlyGrid)
        {
            UCDocNaklRstMainByCode _frm = SeekControl(w, CardCode);
            if (_frm == null)
            {
                _frm = new UCDocNaklRstMainByCode(CardCode, readOnlyGrid);

                w.LinkControl(_frm);
            }
            w.ActivateControl(_frm);
        }

        /// <summary>
        /// Returns the first control of this type with the given card code, or null.
        /// </summary>
        private static UCDocNaklRstMainByCode SeekControl(IMainWindow w, long cardcode)
        {
            UCDocNaklRstMainByCode _control = null;
            foreach (UserControl us in w.TabUserControls)
            {
                Control c = us;
                // Starts at the tab control and walks up through its parents, so an instance that
                // contains the listed control is also found.
                do
                {
                    if (c is UCDocNaklRstMainByCode && (c as UCDocNaklRstMainByCode).CurCardCode == cardcode)
                    {
                        _control = c as UCDocNaklRstMainByCode;
                        break;
                    }
                    c = c.Parent;
                } while (_control == null && c != null);
                // Stops scanning tabs at the first match.
                if (_control != null) break;
            }
            return _control;
        }

        /// <summary>
        /// Same parent walk as the overload above, but any instance matches whatever its card code.
        /// </summary>
        private static UCDocNaklRstMainByCode SeekControl(IMainWindow w)
        {
            UCDocNaklRstMainByCode control = null;
            foreach (UserControl us in w.TabUserControls)
            {
                Control c = us;
                // control is reassigned on every step, so the loop ends at the first match or at
                // the top of the parent chain.
                do
                {
                    control = c as UCDocNaklRstMainByCode;
                    c = c.Parent;
                } while (control == null && c != null);
                if (control != null) break;
            }
            return control;
        }

        #region Tools Handling
        #region Control
        /// <summary>
        /// Requires Additional access, saves through the shared model and then asks the main window
        /// to refresh with true.
        /// </summary>
        private void save_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Additional))
                return;

            _DocNaklRst.SaveExecute();
            Client.Globals.MainWindow.RefreshView(true);
        }
        /// <summary>
        /// Routes to the active tab's child after the Additional access check; unlike
        /// edit_rec_Execute, it does not set needRefresh.
        /// </summary>
        private void add_rec_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Additional))
                return;

            switch (CurrentView)
            {
                case CurrentViewKind.NaklInput:
                    _DocNaklRst1.add_rec_Execute(tool);
                    break;
                case CurrentViewKind.NaklOutput:
                    _DocNaklRst2.add_rec_Execute(tool);
                    break;
            }

        }

        /// <summary>
        /// After an edit in either tab, needRefresh is set so the next RefreshView reloads the
        /// data.
        /// </summary>
        private void edit_rec_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Additional))
                return;

            switch (CurrentView)
            {
                case CurrentViewKind.NaklInput:
                    _DocNaklRst1.edit_rec_Execute(tool);
                    needRefresh = true;
                    break;
                case CurrentViewKind.NaklOutput:
                    _DocNaklRst2.edit_rec_Execute(tool);
                    needRefresh = true;
                    break;
            }

        }

        /// <summary>
        /// Deletes through the active tab's child; like add_rec_Execute, it leaves needRefresh as
        /// it is.
        /// </summary>
        private void del_rec_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Additional))
                return;

            switch (CurrentView)
            {
                case CurrentViewKind.NaklInput:
                    _DocNaklRst1.del_rec_Execute(tool);
                    break;
                case CurrentViewKind.NaklOutput:
                    _DocNaklRst2.del_rec_Execute(tool);
                    break;
            }
        }

        #endregion

        #region Tools
        /// <summary>
        /// Sorts by date in the model with 1 for the input tab and 2 for the output tab, then
        /// resets the matching child's sort parameters.
        /// </summary>
        private void DocNaklRst_SortByDate_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Additional))
                return;

            if (tcView.ActiveTab == null)
                return;

            switch (CurrentView)
            {
                case CurrentViewKind.NaklInput:
                    _DocNaklRst.DocNaklRst_SortByDate(1);
                    break;
                case CurrentViewKind.NaklOutput:
                    _DocNaklRst.DocNaklRst_SortByDate(2);
                    break;
            }
            if (CurrentView == CurrentViewKind.NaklInput) _DocNaklRst1.ResetSortParams();
            else if (CurrentView == CurrentViewKind.NaklOutput) _DocNaklRst2.ResetSortParams();
        }

        /// <summary>
        /// Opens the renumber form with the direction code, 1 for input and 2 for output, and
        /// renumbers only when the form returns true, passing its first value, column and clear
        /// flag to the model.
        /// </summary>
        private void DocNaklRst_ReNum_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Additional))
                return;

            if (tcView.ActiveTab == null)
                return;

            int col, FirstVal;
            bool ClearFrom;
            switch (CurrentView)
            {
                case CurrentViewKind.NaklInput:
                    if (FormRNNReNUM.CallFormRNNReNUM(1, out FirstVal, out col, out ClearFrom))
                        _DocNaklRst.DocNaklRst_ReNum(1, FirstVal, col, ClearFrom);
                    break;
                case CurrentViewKind.NaklOutput:
                    if (FormRNNReNUM.CallFormRNNReNUM(2, out FirstVal, out col, out ClearFrom))
                        _DocNaklRst.DocNaklRst_ReNum(2, FirstVal, col, ClearFrom);
                    break;
            }
        }

        #endregion

        #region Export
        /// <summary>
        /// Full and Small handlers differ only in the first argument to the model's export call;
        /// all of them need Export access and pass the organisation fields from SetOrgInfo.
        /// </summary>
        private void DocNaklRst_Exp1Full_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Export))
                return;

            _DocNaklRst.Exp1(true, this.idorg, edrpou, true, false);
        }

        private void DocNaklRst_Exp1Small_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Export))
                return;

            _DocNaklRst.Exp1(false, idorg, edrpou, true, false);
        }

        private void DocNaklRst_Exp2Full_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Export))
                return;

            _DocNaklRst.Exp2(true, idorg, edrpou, isJur, true, false, false, 0L);
        }

        private void DocNaklRst_Exp2Small_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Export))
                return;

            _DocNaklRst.Exp2(false, idorg, edrpou, isJur, true, false, false, 0L);
        }
        /// <summary>
        /// Exp7 uses Exp2 with the seventh argument true; the Exp2 handlers pass false there.
        /// </summary>
        private void DocNaklRst_Exp7Full_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Export))
                return;

            _DocNaklRst.Exp2(true, idorg, edrpou, isJur, true, false, true, 0L);
        }

        private void DocNaklRst_Exp7Small_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Export))
                return;

            _DocNaklRst.Exp2(false, idorg, edrpou, isJur, true, false, true, 0L);
        }

        private void DocNaklRst_Exp3Full_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Export))
                return;

            _DocNaklRst.Exp3(true, this.idorg, edrpou, this.isJur, true, false, 0L);
        }

        private void DocNaklRst_Exp3Small_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Export))
                return;

            _DocNaklRst.Exp3(false, idorg, edrpou, isJur, true, false, 0L);
        }

        /// <summary>
        /// Exp5 handlers end with the int 0, while the Exp2 and Exp3 handlers end with 0L.
        /// </summary>
        private void DocNaklRst_Exp5Full_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Export))
                return;

            _DocNaklRst.Exp5(true, idorg, edrpou, isJur, true, false, 0);
        }

        private void DocNaklRst_Exp5Small_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Export))
                return;

            _DocNaklRst.Exp5(false, idorg, edrpou, isJur, true, false, 0);
        }

        /// <summary>
        /// Hands the organisation id, EDRPOU and legal-entity flag to the model's packet export.
        /// </summary>
        private void DocNaklRst_ExportPacket_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Export))
                return;

            _DocNaklRst.ExpReports_GU(idorg, edrpou, isJur);
        }
        #endregion

        #region Objects Handlers
        /// <summary>
        /// Opens the model's document with no access check.
        /// </summary>
        private void show_Execute(ToolBase tool)
        {
            _DocNaklRst.OpenRstDocument();
        }

        /// <summary>
        /// Starts a grid search on the active controller and then creates the search form with
        /// SearchNext and DoSearch as its callbacks; _frm is used later by SearchFrom for the
        /// search text.
        /// </summary>
        private void find_Execute(ToolBase tool)
        {
            gridController.Search();

            _frm = new FormGridSearch(SearchNext, DoSearch);

        }
        /// <summary>
        /// Repeats the search on the active grid controller.
        /// </summary>
        private void find_next_Execute(ToolBase tool)
        {
            gridController.SearchNext();
        }

        /// <summary>
        /// Search form created in find_Execute; DoSearch and SearchFrom use it as the owner of
        /// message boxes and as the source of the search text.
        /// </summary>
        ZvitClientInterface.FormGridSearch _frm;

        /// <summary>
        /// Turns on filtering for the active grid, sets up a filter row for each column of band 0
        /// and subscribes to BeforeRowFilterChanged so that filter edits reach the child's Filter.
        /// </summary>
        private void filter_on_Execute(ToolBase tool)
        {
            gridController.FilterOn();

            UltraGrid activeGrid = gridController.Grid;
            activeGrid.PerformAction(UltraGridAction.ShowColumnFilters);
            foreach (ColumnFilter colFilter in activeGrid.DisplayLayout.Bands[0].ColumnFilters)
            {
                // Date and numeric columns (DateTime, Double, Int32, Int64, decimal, Single) get
                // comparison operators; every other type gets the Like branch.
                Type type = colFilter.Column.DataType;
                if (type == typeof(DateTime) || type == typeof(Double) ||
                    type == typeof(Int32) || type == typeof(Int64) ||
                    type == typeof(decimal) || type == typeof(Single))
                {
                    // Equality and ordering operators, with Equals as the default.
                    colFilter.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Equals |
                        FilterOperatorDropDownItems.NotEquals |
                        FilterOperatorDropDownItems.LessThan |
                        FilterOperatorDropDownItems.LessThanOrEqualTo |
                        FilterOperatorDropDownItems.GreaterThan |
                        FilterOperatorDropDownItems.GreaterThanOrEqualTo;
                    colFilter.Column.FilterOperatorLocation = FilterOperatorLocation.Default;
                    colFilter.Column.FilterOperandStyle = FilterOperandStyle.UseColumnEditor;
                    colFilter.Column.FilterComparisonStyle = FilterComparisonStyle.Combo;
                    // This Hidden assignment overrides the Default set a few lines above, so the
                    // operator drop-down is not shown and the default operator applies.
                    colFilter.Column.FilterOperatorLocation = FilterOperatorLocation.Hidden;
                    colFilter.Column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Equals;
                }
                else
                {
                    // Non-numeric columns offer only Like and NotLike, with Like as the default.
                    colFilter.Column.FilterOperatorDropDownItems = FilterOperatorDropDownItems.Like |
                        FilterOperatorDropDownItems.NotLike;
                    colFilter.Column.FilterOperatorLocation = FilterOperatorLocation.Default;
                    colFilter.Column.FilterOperandStyle = FilterOperandStyle.UseColumnEditor;
                    colFilter.Column.FilterComparisonStyle = FilterComparisonStyle.Combo;
                    colFilter.Column.FilterOperatorLocation = FilterOperatorLocation.Hidden;
                    colFilter.Column.FilterOperatorDefaultValue = FilterOperatorDefaultValue.Like;
                }
                // Filters are evaluated on each change of a filter cell value, so each edit raises
                // BeforeRowFilterChanged.
                colFilter.Column.FilterEvaluationTrigger = Infragistics.Win.UltraWinGrid.FilterEvaluationTrigger.OnCellValueChange;
                // Any conditions left from earlier filtering are removed when filtering is turned
                // on.
                colFilter.FilterConditions.Clear();

            }
            activeGrid.BeforeRowFilterChanged += new BeforeRowFilterChangedEventHandler(activeGrid_BeforeRowFilterChanged);
        }

        /// <summary>
        /// Clears every column's conditions, turns filtering off, detaches the filter handler and
        /// sets the active child's Filter to null.
        /// </summary>
        private void filter_off_Execute(ToolBase tool)
        {
            foreach (ColumnFilter colFilter in gridController.Grid.DisplayLayout.Bands[0].ColumnFilters)
            {
                colFilter.FilterConditions.Clear();
            }
            gridController.FilterOff();

            // Removing a new delegate for the same method and target detaches the handler added in
            // filter_on_Execute.
            gridController.Grid.BeforeRowFilterChanged -= new BeforeRowFilterChangedEventHandler(activeGrid_BeforeRowFilterChanged);
            if (CurrentView == CurrentViewKind.NaklInput)
                _DocNaklRst1.Filter = null;
            else if (CurrentView == CurrentViewKind.NaklOutput)
                _DocNaklRst2.Filter = null;
        }
        #endregion

        #region Other
        /// <summary>
        /// Sets the ExAcc-in value on the active tab's child after the Additional access check.
        /// </summary>
        private void DocNaklRst_ExAccIn_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(SubSystems.DocNaklRst, SettingsType.Additional))
                return;

            if (tcView.ActiveTab == null)
                return;

            if (CurrentView == CurrentViewKind.NaklInput)
                _DocNaklRst1.SetNaklExAccIn();
            else if (CurrentView == CurrentViewKind.NaklOutput)
                _DocNaklRst2.SetNaklExAccIn();
        }
        #endregion

        /// <summary>
        /// Exports by the stored card code with no access check, unlike the other export handlers.
        /// </summary>
        private void exportSAP_Execute(ToolBase tool)
        {
            _DocNaklRst.ExportSAP(CurCardCode);
        }
        #endregion
        /// <summary>
        /// Row reached by the last successful search; a found offset is added to it in SearchFrom.
        /// </summary>
        private int lineFinded;
        private void SearchNext()
        {
            DoSearch(lineFinded);
        }
        /// <summary>
        /// A null line starts from the beginning. If nothing is found, the user is asked whether to
        /// search again from row 0, and a second miss shows a message.
        /// </summary>
        private void DoSearch(int? line)
        {
            if (line == null)
                lineFinded = 0;
            if (SearchFrom(line)) return;
            // Any answer other than Yes ends the search without a message.
            if (MsgBox.Show(_frm, "Почати заново?", MessageBoxButtons.YesNo, MessageBoxIcon.Question)
                != DialogResult.Yes) return;
            lineFinded = 0;
            if (SearchFrom(0))
                return;
            MsgBox.Show(_frm, "Нічого не знайдено", Client.Globals.PrgName, MessageBoxButtons.OK);            
        }
        /// <summary>
        /// Searches the model from the given line (null counts as 0) while the wait indicator is
        /// shown. On a hit it moves the active child to the row and activates the matched column;
        /// it returns whether anything was found.
        /// </summary>
        private bool SearchFrom(int? line)
        {
            bool retVal = false;
            string columnName;
            object x = null;
            try
            {
                // The wait control is repainted at once so it shows before the search runs.
                x = Client.Globals.MainWindow.ShowWait(NaklResource.SearchWait);
                (x as UserControl).Refresh();
                int lnfnd = _DocNaklRst.Search(line.GetValueOrDefault(), _frm.SearchText, out columnName);
                if (lnfnd > 0)
                {
                    lineFinded += lnfnd;
                    if (CurrentView == CurrentViewKind.NaklInput)
                    {
                        _DocNaklRst1.PositionByLine(lineFinded);
                        _DocNaklRst1.ActivateCell(columnName);
                    }
                    else if (CurrentView == CurrentViewKind.NaklOutput)
                    {
                        _DocNaklRst2.PositionByLine(lineFinded);
                        _DocNaklRst2.ActivateCell(columnName);
                    }
                    retVal = true;
                }
            }
            finally
            {
                // The wait indicator is hidden in finally, so a failing search does not leave it
                // on screen.
                if (x != null)
                    Client.Globals.MainWindow.HideWait(x);
            }
            return retVal;
        }

        /// <summary>
        /// Builds the full filter list for the active child. The grid still holds the old filter
        /// for the changing column, so e.NewColumnFilter is used for that column instead.
        /// </summary>
        private void activeGrid_BeforeRowFilterChanged(object sender, BeforeRowFilterChangedEventArgs e)
        {
            ColumnFiltersCollection colFilters = gridController.Grid.DisplayLayout.Bands[0].ColumnFilters;
            List<DocNaklFilterCondition> docNaklFilter = new List<DocNaklFilterCondition>();
            foreach (ColumnFilter colFilter in colFilters)
            {
                ColumnFilter newColFilter = null;
                if (colFilter.Column.Key == e.NewColumnFilter.Column.Key)
                    newColFilter = e.NewColumnFilter;
                else
                    newColFilter = colFilter;
                if (newColFilter.FilterConditions != null)
                {
                    foreach (FilterCondition condition in newColFilter.FilterConditions)
                    {
                        // The grid's operator is mapped to NaklFilterComparisionOperator by name;
                        // a name missing from that enum makes Enum.Parse throw.
                        NaklFilterComparisionOperator compareName =
                            (NaklFilterComparisionOperator)Enum.Parse(typeof(NaklFilterComparisionOperator),
                            condition.ComparisionOperator.ToString());
                        if (compareName == NaklFilterComparisionOperator.DoesNotContain ||
                            compareName == NaklFilterComparisionOperator.DoesNotStartWith)
                        {

                            // Negative text operators get wildcards around the value unless it
                            // already has one; "abc" becomes "*abc*", while "a*" is kept as is.
                            // The condition itself is changed, so the grid shows the wrapped
                            // value.
                            if (!condition.CompareValue.ToString().Contains("*"))
                                condition.CompareValue = string.Format("*{0}*", condition.CompareValue);
                        }
                        // The checkbox flag comes from the column's style, so the condition knows
                        // when it filters a checkbox column.
                        DocNaklFilterCondition docNaklCondition = new DocNaklFilterCondition(colFilter.Column.Style == ColumnStyle.CheckBox)
                            {
                                CompareName = condition.Column.Key,
                                CompareOperator = compareName,
                                CompareValue = condition.CompareValue,
                            };
                        docNaklFilter.Add(docNaklCondition);
                    }
                }
            }
            // Only the active tab's child receives the list; the other child's filter is left
            // unchanged.
            if (CurrentView == CurrentViewKind.NaklInput)
                _DocNaklRst1.Filter = docNaklFilter;
            else if (CurrentView == CurrentViewKind.NaklOutput)
                _DocNaklRst2.Filter = docNaklFilter;
        }

        /// <summary>
        /// When no full refresh is pending, the newly active child does its own refresh; then the
        /// filter state and the menu are updated for the new tab.
        /// </summary>
        private void tcView_ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
        {
            if (!needRefresh)
            {
                switch (CurrentView)
                {
                    case CurrentViewKind.NaklInput:
                        _DocNaklRst1.CustomRefreshView();
                        break;
                    case CurrentViewKind.NaklOutput:
                        _DocNaklRst2.CustomRefreshView();
                        break;
                }
            }
            // gridController is read without a null check here, unlike in RefreshView.
            gridController.ActualizeFilterState();
            UpdateMenu();
        }

        /// <summary>
        /// Saves the shared model, passing true, before the tab changes, so edits in the tab being
        /// left are stored first.
        /// </summary>
        private void tcView_ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
        {
            _DocNaklRst.SaveExecute(true);
        }

        #region Component Designer generated code

        private System.ComponentModel.IContainer components = null;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl tcView;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl1;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;
        private Infragistics.Win.UltraWinTabControl.UltraTabPageControl ultraTabPageControl2;
        private Infragistics.Win.Misc.UltraLabel lblOrgInfo_In;
        private Infragistics.Win.Misc.UltraLabel lblOrgInfo_Out;
        private System.Windows.Forms.Panel panel1;
        private ZvitClientInterface.ZvitColorLabel zvitColorLabel1;

        /// <summary>
        /// Also disposes the shared model and sets it to null, so a second Dispose call skips it.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            if (_DocNaklRst != null)
            {
                _DocNaklRst.Dispose();
                _DocNaklRst = null;
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: two tabs keyed "in" and "out", matching the keys in CurrentView, each
        /// with a label docked at the top, inside a filled panel under a thin colour strip whose
        /// colour the constructor sets.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab1 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.UltraWinTabControl.UltraTab ultraTab2 = new Infragistics.Win.UltraWinTabControl.UltraTab();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.ultraTabPageControl1 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblOrgInfo_In = new Infragistics.Win.Misc.UltraLabel();
            this.ultraTabPageControl2 = new Infragistics.Win.UltraWinTabControl.UltraTabPageControl();
            this.lblOrgInfo_Out = new Infragistics.Win.Misc.UltraLabel();
            this.tcView = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel1 = new System.Windows.Forms.Panel();
            this.zvitColorLabel1 = new ZvitClientInterface.ZvitColorLabel();
            this.ultraTabPageControl1.SuspendLayout();
            this.ultraTabPageControl2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcView)).BeginInit();
            this.tcView.SuspendLayout();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraTabPageControl1
            // 
            this.ultraTabPageControl1.Controls.Add(this.lblOrgInfo_In);
            this.ultraTabPageControl1.Location = new System.Drawing.Point(1, 23);
            this.ultraTabPageControl1.Name = "ultraTabPageControl1";
            this.ultraTabPageControl1.Padding = new System.Windows.Forms.Padding(8);
            this.ultraTabPageControl1.Size = new System.Drawing.Size(767, 441);
            // 
            // lblOrgInfo_In
            // 
            appearance1.FontData.SizeInPoints = 10F;
            appearance1.TextHAlignAsString = "Right";
            this.lblOrgInfo_In.Appearance = appearance1;
            this.lblOrgInfo_In.AutoSize = true;
            this.lblOrgInfo_In.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOrgInfo_In.Location = new System.Drawing.Point(8, 8);
            this.lblOrgInfo_In.Name = "lblOrgInfo_In";
            this.lblOrgInfo_In.Size = new System.Drawing.Size(751, 0);
            this.lblOrgInfo_In.TabIndex = 0;
            // 
            // ultraTabPageControl2
            // 
            this.ultraTabPageControl2.Controls.Add(this.lblOrgInfo_Out);
            this.ultraTabPageControl2.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabPageControl2.Name = "ultraTabPageControl2";
            this.ultraTabPageControl2.Padding = new System.Windows.Forms.Padding(8);
            this.ultraTabPageControl2.Size = new System.Drawing.Size(783, 463);
            // 
            // lblOrgInfo_Out
            // 
            appearance2.FontData.SizeInPoints = 10F;
            appearance2.TextHAlignAsString = "Right";
            this.lblOrgInfo_Out.Appearance = appearance2;
            this.lblOrgInfo_Out.AutoSize = true;
            this.lblOrgInfo_Out.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblOrgInfo_Out.Location = new System.Drawing.Point(8, 8);
            this.lblOrgInfo_Out.Name = "lblOrgInfo_Out";
            this.lblOrgInfo_Out.Size = new System.Drawing.Size(767, 0);
            this.lblOrgInfo_Out.TabIndex = 1;
            // 
            // tcView
            // 
            this.tcView.Controls.Add(this.ultraTabPageControl1);
            this.tcView.Controls.Add(this.ultraTabSharedControlsPage1);
            this.tcView.Controls.Add(this.ultraTabPageControl2);
            this.tcView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tcView.Location = new System.Drawing.Point(8, 8);
            this.tcView.Name = "tcView";
            this.tcView.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.tcView.Size = new System.Drawing.Size(771, 467);
            appearance3.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.tcView.TabHeaderAreaAppearance = appearance3;
            this.tcView.TabIndex = 2;
            ultraTab1.Key = "in";
            ultraTab1.TabPage = this.ultraTabPageControl1;
            ultraTab1.Text = "Отримані";
            ultraTab2.Key = "out";
            ultraTab2.TabPage = this.ultraTabPageControl2;
            ultraTab2.Text = "Видані";
            this.tcView.Tabs.AddRange(new Infragistics.Win.UltraWinTabControl.UltraTab[] {
            ultraTab1,
            ultraTab2});
            this.tcView.ActiveTabChanging += new Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventHandler(this.tcView_ActiveTabChanging);
            this.tcView.ActiveTabChanged += new Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventHandler(this.tcView_ActiveTabChanged);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(-10000, -10000);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(767, 441);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.Controls.Add(this.tcView);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 6);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(8);
            this.panel1.Size = new System.Drawing.Size(787, 483);
            this.panel1.TabIndex = 1;
            // 
            // zvitColorLabel1
            // 
            appearance4.TextVAlignAsString = "Middle";
            this.zvitColorLabel1.Appearance = appearance4;
            this.zvitColorLabel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.zvitColorLabel1.Location = new System.Drawing.Point(0, 0);
            this.zvitColorLabel1.Name = "zvitColorLabel1";
            this.zvitColorLabel1.Size = new System.Drawing.Size(787, 6);
            this.zvitColorLabel1.TabIndex = 1;
            // 
            // UCDocNaklRstMainByCode
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.zvitColorLabel1);
            this.Name = "UCDocNaklRstMainByCode";
            this.Size = new System.Drawing.Size(787, 489);
            this.ultraTabPageControl1.ResumeLayout(false);
            this.ultraTabPageControl1.PerformLayout();
            this.ultraTabPageControl2.ResumeLayout(false);
            this.ultraTabPageControl2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tcView)).EndInit();
            this.tcView.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
