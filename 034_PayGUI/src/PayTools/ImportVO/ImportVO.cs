/*
 * Hosts the payment import into a pay sheet as a tabbed dialog and routes menu commands to the
 * active import page. The constructor fills ToolsControl with one ImpDBF page for the given sheet
 * code and docks each entry in its own tab tagged with its key. Closing the form runs CloseQuery,
 * which makes every ImpDBF page save its templates. Tab switches go through TabActivate and
 * ControlFocused, which bind the six command delegates to the activated page. The public *_Execute
 * handlers call those delegates through the tsb click handlers.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinTabControl;
using ZvitClientInterface;
using EvreTix;
using ZvitInterface;
using PayData;

namespace PayGUI.PayTools.ImportVO
{
    public partial class ImportVO : FormZBase
    {
        /// <summary>
        /// Parameterless command signature shared by the six delegate fields, each bound to an
        /// ImpDBF method.
        /// </summary>
        private delegate void MainMenuExecute_t();

        private IMainWindow _MainWindow = null;
        private Dictionary<ToolsControlKey, UserControl> ToolsControl = null;

        /// <summary>
        /// These stay null until a page is activated with method 0, and until then each click
        /// handler does nothing rather than throwing.
        /// </summary>
        private MainMenuExecute_t AddExecute = null;
        private MainMenuExecute_t EditExecute = null;
        private MainMenuExecute_t DelExecute = null;
        private MainMenuExecute_t CopyExecute = null;
        private MainMenuExecute_t AddSchemeExecute = null;
        private MainMenuExecute_t EditSchemeExecute = null;

        private enum ToolsControlKey
        {
            EXP_BANK
        }
        
        public ImportVO(IMainWindow w, int cdvo)
        {
            _MainWindow = w;
            InitializeComponent();

            ToolsControl = new Dictionary<ToolsControlKey, System.Windows.Forms.UserControl>();

            // A control of another type would still get a tab, but ControlFocused ignores it, so
            // it would neither bind commands nor save on close.
            ToolsControl.Add(ToolsControlKey.EXP_BANK, new ImpDBF(cdvo));

            foreach (KeyValuePair<ToolsControlKey, System.Windows.Forms.UserControl> kvp in ToolsControl)
            {
                AttachControl(kvp, utcExport);
            }

            this.Load += new EventHandler(Exports_Load);
            // Closing the dialog saves the templates (CloseQuery), as nothing else asks it.
            this.FormClosed += (s, e) => CloseQuery();
        }

        /// <summary>
        /// Uses sheet code 0 and creates the form only after the environment set-up reports
        /// success; when it returns false nothing opens.
        /// </summary>
        public static void Run(IMainWindow w)
        {
            // The menu's item, as the other payroll items, first sets the firm up (the first-run wizard): the import's
            // pages read its parameters.
            if (!PayEnv.EnvIni.Init(w)) return;
            using (ImportVO form = new ImportVO(w, 0))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Unlike the one-argument overload, this skips the environment set-up and passes the sheet
        /// code straight to ImpDBF.
        /// </summary>
        public static void Run(IMainWindow w, int CdVo)
        {
            using (ImportVO form = new ImportVO(w, CdVo))
            {
                form.ShowDialog();
            }
        }

        /// <summary>
        /// Always returns true, so closing is never refused; saving happens as a side effect.
        /// </summary>
        public bool CloseQuery()
        {
            ImportVO_Close();
            return true;
        }

        public string Caption
        {
            get { return "Імпорт оплат в розрахункову відомість"; }
            set { }
        }

        public void RefreshView() { }

        public void UpdateMenu() { }

        private void AttachControl(KeyValuePair<ToolsControlKey, UserControl> ctrl, UltraTabControl utc)
        {
            UltraTab tab = utc.Tabs.Insert(utc.Tabs.Count);
            ITabUserControl tc = ctrl.Value as ITabUserControl;

            // Tag and caption are set only for ITabUserControl pages, so any other page gets an
            // untagged tab that TabActivate skips.
            if (tc != null)
            {
                tab.Tag = ctrl.Key;
                tab.Text = tc.Caption;
                tab.ToolTipText = tc.Caption;
                tab.AllowClosing = DefaultableBoolean.True;
                ctrl.Value.Tag = tc.Caption;
            }

            ctrl.Value.Parent = tab.TabPage;
            ctrl.Value.Dock = DockStyle.Fill;
            ctrl.Value.Visible = true;
        }

        private void Exports_Load(object sender, EventArgs e)
        {
        }

        private void ImportVO_Close()
        {
            foreach (KeyValuePair<ToolsControlKey, UserControl> kvp in ToolsControl)
            {
                ControlFocused(kvp.Value, 2);
            }
        }

        private void utcTools_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // The old tab is deactivated before the new one is activated, so the delegates end up
            // bound to the newly selected page.
            TabActivate(e.PreviousSelectedTab, 1);
            TabActivate(e.Tab, 0);
        }

        private void TabActivate(UltraTab tab, int exec_method)
        {
            if (tab == null) return;
            if (tab.Tag == null) return;

            foreach (KeyValuePair<ImportVO.ToolsControlKey, System.Windows.Forms.UserControl> kvp in ToolsControl)
            {
                // Compares names as strings: a tab tagged EXP_BANK matches the key
                // ToolsControlKey.EXP_BANK, and its ImpDBF is passed on.
                if (kvp.Key.ToString() == tab.Tag.ToString())
                {
                    ControlFocused(kvp.Value, exec_method);
                }
            }
        }

        /// <summary>
        /// exec_method picks the action: 0 refreshes the page's menu and binds all six commands to
        /// it, 1 does nothing, and 2 saves the page's templates. Any other value, or a control that
        /// is not ImpDBF, is ignored.
        /// </summary>
        private void ControlFocused(System.Windows.Forms.UserControl ctrl, int exec_method)
        {
            ImpDBF im_dbf = ctrl as ImpDBF;

            if (im_dbf != null)
            {
                if (exec_method == 0)
                {
                    im_dbf.UpdateMenu();
                    // Each activation replaces the previous bindings, so the commands act on the
                    // last page activated.
                    AddExecute = new MainMenuExecute_t(im_dbf.AddTmpl);
                    EditExecute = new MainMenuExecute_t(im_dbf.EditTmpl);
                    DelExecute = new MainMenuExecute_t(im_dbf.DelTmpl);
                    CopyExecute = new MainMenuExecute_t(im_dbf.CopyTmpl);
                    AddSchemeExecute = new MainMenuExecute_t(im_dbf.ExportScheme);
                    EditSchemeExecute = new MainMenuExecute_t(im_dbf.ImportScheme);
                }
                else if (exec_method == 1)
                {
                }
                else if (exec_method == 2)
                {
                    im_dbf.SaveTmpl();
                }
                return;
            }
        }

        private void tsbAdd_Click(object sender, EventArgs e)
        {
            if (AddExecute != null) AddExecute();
        }

        private void tsbAdd_Scheme_Click(object sender, EventArgs e)
        {
            if (AddSchemeExecute != null) AddSchemeExecute();
        }

        private void tsbEdit_Scheme_Click(object sender, EventArgs e)
        {
            if (EditSchemeExecute != null) EditSchemeExecute();
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            if (EditExecute != null) EditExecute();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (DelExecute != null) DelExecute();
        }

        private void tsbCopy_Click(object sender, EventArgs e)
        {
            if (CopyExecute != null) CopyExecute();
        }

        /// <summary>
        /// Worked path: add_Execute calls tsbAdd_Scheme_Click, which runs AddSchemeExecute, bound
        /// to ImpDBF.ExportScheme; edit_Execute likewise reaches ImportScheme. The tool argument is
        /// not used.
        /// </summary>
        public void add_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            tsbAdd_Scheme_Click(null, null);
        }

        public void edit_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            tsbEdit_Scheme_Click(null, null);
        }

        /// <summary>
        /// The record commands map to template operations: add, edit, delete and copy reach
        /// AddTmpl, EditTmpl, DelTmpl and CopyTmpl on the bound page.
        /// </summary>
        public void add_rec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            tsbAdd_Click(null, null);
        }

        public void edit_rec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            tsbUpdate_Click(null, null);
        }

        public void del_rec_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            tsbDelete_Click(null, null);
        }

        public void copy_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            tsbCopy_Click(null, null);
        }
    }
}
