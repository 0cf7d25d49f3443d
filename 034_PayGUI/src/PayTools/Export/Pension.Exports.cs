/*
 * Hosts export tools as pages of a tab control inside one main-window tab, currently a single bank
 * export page, and routes main-window toolbar commands to whichever page is active. Run reuses an
 * existing instance or, once environment setup succeeds, creates, links and activates a new one.
 * Each page is keyed by an enum value stored in its tab's Tag. Activating a page binds six
 * delegate fields to that page's methods, and the toolbar handlers call whatever is bound.
 * CloseQuery asks every page to save its templates before the tab closes.
 */
namespace PayGUI.PayTools.Export
{
    using System;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinToolbars;
    using ZvitClientInterface;
    using EvreTix;
    using ZvitInterface;
    using PayData;
    using PayGUI.PayEnv;

    // IMenuProc: the main window hands the tab its UpdateMenu when the tab becomes the current one
    public class Exports : UserControl, EvreTix.ITabUserControl2, IMenuProc
    {
        /// <summary>
        /// Main window passed to the constructor.
        /// </summary>
        private IMainWindow _MainWindow;

        /// <summary>
        /// Sets Enabled for the save, filter on, filter off and find buttons in UpdateMenu.
        /// </summary>
        bool isVisibleTool;
        /// <summary>
        /// Sets Enabled for the edit, delete and copy record buttons in UpdateMenu.
        /// </summary>
        bool isVisibleEdit;

        /// <summary>
        /// Identifies hosted pages; AttachControl stores the value in the tab's Tag and TabActivate
        /// matches it back by name.
        /// </summary>
        private enum ToolsControlKey
        {
            EXP_BANK
        };

        /// <summary>
        /// Hosted pages by key; AttachControl appends each entry as the new last tab, so
        /// enumeration order gives the tab order.
        /// </summary>
        Dictionary<ToolsControlKey, UserControl> ToolsControl;

        //submenu
        private delegate void MainMenuExecute_t();
        /// <summary>
        /// Commands bound to the active page; all stay null until the first activation, so the
        /// click handlers do nothing before then.
        /// </summary>
        private MainMenuExecute_t AddExecute;
        private MainMenuExecute_t EditExecute;
        private MainMenuExecute_t DelExecute;
        private MainMenuExecute_t CopyExecute;
        private MainMenuExecute_t AddSchemeExecute;
        private MainMenuExecute_t EditSchemeExecute;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Panel panel1;
        private Infragistics.Win.UltraWinTabControl.UltraTabControl utcExport;
        private Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage ultraTabSharedControlsPage1;

        public Exports(IMainWindow w)
        {
            _MainWindow = w;

            InitializeComponent();

            // InitializeComponent must run first because AttachControl inserts tabs into
            // utcExport, which it creates.
            ToolsControl = new Dictionary<ToolsControlKey, UserControl>();
            ToolsControl.Add(ToolsControlKey.EXP_BANK, new ExpBank());

            foreach (KeyValuePair<Exports.ToolsControlKey, UserControl> pair in ToolsControl)
                AttachControl(pair, utcExport);

            this.Load += new EventHandler(Exports_Load);
        }

        public static void Run(IMainWindow w)
        {
            UserControl ctrl = null;
            // Only the first Exports found is used, so a main window that already has one gets it
            // reactivated instead of a second copy.
            foreach (UserControl c in w.TabUserControls)
                if (c is Exports)
                {
                    ctrl = c;
                    break;
                }

            if (ctrl == null)
            {
                // A new instance is created only when EnvIni.Init succeeds; on failure nothing is
                // shown, while an existing tab is activated without repeating the init.
                if (!EnvIni.Init(w))
                    return;
                ctrl = new Exports(w);
                w.LinkControl(ctrl);
            }

            w.ActivateControl(ctrl);
        }

        #region ITabUserControl Members

        /// <summary>
        /// Saves templates on every page through Exports_Close and always returns true, so closing
        /// is never refused.
        /// </summary>
        public bool CloseQuery()
        {
            Exports_Close();

            return true;
        }

        public System.String Caption
        {
            // The setter discards the value; the caption is fixed.
            set
            {

            }
            get
            {
                return "Експорт";
            }
        }
        public void RefreshView()
        {

		}

		#endregion      

		/// <summary>
		/// Оновлення ключів меню
		/// </summary>
        public void UpdateMenu()
        {
            // FAddRec
            ButtonTool btn = Client.Globals.MainWindow.GetButtonToolByName("add_rec");
            // Each button is looked up by name and skipped when the main window has none; adding a
            // record is always enabled.
            if (btn != null)
            {
                btn.SharedProps.Enabled = true;
            }

            //FUpdRec
            btn = Client.Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (btn != null)
            {
                // Edit, delete and copy follow isVisibleEdit.
                btn.SharedProps.Enabled = isVisibleEdit;
            }

            //FDelRec
            btn = Client.Globals.MainWindow.GetButtonToolByName("del_rec");
            if (btn != null)
            {
                btn.SharedProps.Enabled = isVisibleEdit;
            }

            //FCopy
            btn = Client.Globals.MainWindow.GetButtonToolByName("copy");
            if (btn != null)
            {
                btn.SharedProps.Enabled = isVisibleEdit;
            }

            //FSave
            btn = Client.Globals.MainWindow.GetButtonToolByName("save");
            if (btn != null)
            {
                // Save, both filter buttons and find follow isVisibleTool.
                btn.SharedProps.Enabled = this.isVisibleTool;
            }

            //FOn
            btn = Client.Globals.MainWindow.GetButtonToolByName("filter_on");
            if (btn != null)
            {
                btn.SharedProps.Enabled = this.isVisibleTool;

            }
            //FOf
            btn = Client.Globals.MainWindow.GetButtonToolByName("filter_off");
            if (btn != null)
            {
                btn.SharedProps.Enabled = this.isVisibleTool;

            }
           //FFind
            btn = Client.Globals.MainWindow.GetButtonToolByName("find");
            if (btn != null)
            {
                btn.SharedProps.Enabled = this.isVisibleTool;
            }

            // The generic add and edit buttons are relabelled for saving and restoring export
            // templates and always enabled; add_Execute and edit_Execute route them to the page's
            // ExportScheme and ImportScheme. Their tooltip text is reset to its default.
            btn = Client.Globals.MainWindow.GetButtonToolByName("add");
            if (btn != null)
            {
                btn.SharedProps.Caption = "Зберегти шаблони експорту";
                btn.SharedProps.ResetToolTipText();
                btn.SharedProps.Enabled = true;
            }

            //FEdit
            btn = Client.Globals.MainWindow.GetButtonToolByName("edit");
            if (btn != null)
            {
                btn.SharedProps.Caption = "Відновити шаблони експорту";
                btn.SharedProps.ResetToolTipText();
                btn.SharedProps.Enabled = true;
            }

            // Runs after the settings above, so the selected page's own UpdateMenu is applied
            // last; a tab tagged EXP_BANK leads to ControlFocused(ExpBank, 0), which also rebinds
            // the command delegates.
            TabActivate(utcExport.SelectedTab, 0);
        }

        private void AttachControl(KeyValuePair<ToolsControlKey, UserControl> ctrl, UltraTabControl utc)
        {
            // Appends a tab. Only controls implementing ITabUserControl get a Tag, caption and
            // close button, so a tab for any other control stays untagged and TabActivate skips
            // it.
            UltraTab tab = utc.Tabs.Insert(utc.Tabs.Count);
            ITabUserControl tuc = ctrl.Value as ITabUserControl;
            if (tuc != null)
            {
                tab.Tag = ctrl.Key;
                tab.Text = tuc.Caption;
                tab.ToolTipText = tuc.Caption;
                tab.AllowClosing = Infragistics.Win.DefaultableBoolean.True;
                ctrl.Value.Tag = tuc.Caption;
            }

            // The control is placed on the tab page and filled whether or not it supplied a
            // caption.
            ctrl.Value.Parent = tab.TabPage;
            ctrl.Value.Dock = DockStyle.Fill;
            ctrl.Value.Visible = true;
        }

        private void Exports_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Code 2 makes each ExpBank page save its templates.
        /// </summary>
        private void Exports_Close()
        {
            foreach (KeyValuePair<ToolsControlKey, UserControl> pair in ToolsControl)
                ControlFocused(pair.Value, 2);
        }

        private void utcTools_SelectedTabChanged(object sender, SelectedTabChangedEventArgs e)
        {
            // The old tab is handled before the new one, so the bindings left in place belong to
            // the new page.
            TabActivate(e.PreviousSelectedTab, 1);
            TabActivate(e.Tab, 0);
        }

        private void TabActivate(UltraTab tab, int exec_method)
        {
            // Null when there is no previous tab or no tab is selected; either case does nothing.
            if (tab == null)
                return;

            if (tab.Tag == null)
                return;

            foreach (KeyValuePair<ToolsControlKey, UserControl> pair in ToolsControl)
            {
                // Tag holds a ToolsControlKey, so its ToString gives the enum name, for example
                // "EXP_BANK", the same text as pair.Key.ToString().
                if (pair.Key.ToString() == tab.Tag.ToString())
                    ControlFocused(pair.Value, exec_method);
            }
        }


        /// <summary>
        /// exec_method selects the action: 0 activates the page, 1 deactivates it, 2 is sent on
        /// close. Controls other than ExpBank are ignored.
        /// </summary>
        private void ControlFocused(UserControl ctrl, int exec_method)
        {

            ExpBank bank = ctrl as ExpBank;
            if (bank != null)
            {
                switch (exec_method)
                {
                    case 0:
                        bank.UpdateMenu();
                        AddExecute = new MainMenuExecute_t(bank.AddTmpl);
                        EditExecute = new MainMenuExecute_t(bank.EditTmpl);
                        DelExecute = new MainMenuExecute_t(bank.DelTmpl);
                        CopyExecute = new MainMenuExecute_t(bank.CopyTmpl);
                        AddSchemeExecute = new MainMenuExecute_t(bank.ExportScheme);
                        EditSchemeExecute = new MainMenuExecute_t(bank.ImportScheme);
                        break;

                    case 1:
                        // Deactivation leaves the delegates bound to this page until another
                        // activation rebinds them.
                        break;

                    case 2:
                        bank.SaveTmpl();
                        break;
                }
                return;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Releases designer-created components only when called from Dispose, not from a
            // finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this.panel1 = new System.Windows.Forms.Panel();
            this.utcExport = new Infragistics.Win.UltraWinTabControl.UltraTabControl();
            this.utcExport.DrawFilter = new TabDrawFilter();
            this.ultraTabSharedControlsPage1 = new Infragistics.Win.UltraWinTabControl.UltraTabSharedControlsPage();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.utcExport)).BeginInit();
            this.utcExport.SuspendLayout();
            this.SuspendLayout();
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.panel1.Controls.Add(this.utcExport);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Padding = new System.Windows.Forms.Padding(0, 5, 0, 0);
            this.panel1.BackColor = Client.Globals.MainWindow.GetSubSysColor(ZvitInterface.SubSystems.PAY_GUIDES);
            this.panel1.Size = new System.Drawing.Size(911, 366);
            this.panel1.TabIndex = 1;
            // 
            // utcExport
            // 
            appearance3.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.utcExport.Appearance = appearance3;
            this.utcExport.Controls.Add(this.ultraTabSharedControlsPage1);
            this.utcExport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.utcExport.Location = new System.Drawing.Point(10, 8);
            this.utcExport.Name = "utcExport";
            this.utcExport.SharedControlsPage = this.ultraTabSharedControlsPage1;
            this.utcExport.Size = new System.Drawing.Size(891, 348);
            appearance4.BackColor = System.Drawing.SystemColors.AppWorkspace;
            this.utcExport.TabHeaderAreaAppearance = appearance4;
            this.utcExport.TabIndex = 1;
            this.utcExport.KeyDown +=
                new System.Windows.Forms.KeyEventHandler(this.utcExport_KeyDown);
            // 
            // ultraTabSharedControlsPage1
            // 
            this.ultraTabSharedControlsPage1.Location = new System.Drawing.Point(1, 20);
            this.ultraTabSharedControlsPage1.Name = "ultraTabSharedControlsPage1";
            this.ultraTabSharedControlsPage1.Size = new System.Drawing.Size(887, 325);
            // 
            // Exports
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.Controls.Add(this.panel1);
            this.Name = "Exports";
            this.Size = new System.Drawing.Size(911, 366);
            this.panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.utcExport)).EndInit();
            this.utcExport.ResumeLayout(false);
            this.ResumeLayout(false);

        }

		#endregion

        /// <summary>
        /// Each click handler forwards to its delegate only when one is bound.
        /// </summary>
        private void tsbAdd_Click(object sender, EventArgs e)
        {
            if (AddExecute != null)
                AddExecute();
        }

        private void tsbAdd_Scheme_Click(object sender, EventArgs e)
        {
            if (AddSchemeExecute != null)
                AddSchemeExecute();
        }

        private void tsbEdit_Scheme_Click(object sender, EventArgs e)
        {
            if (EditSchemeExecute != null)
                EditSchemeExecute();
        }

        private void tsbUpdate_Click(object sender, EventArgs e)
        {
            if (EditExecute != null)
                EditExecute();
        }

        private void tsbDelete_Click(object sender, EventArgs e)
        {
            if (DelExecute != null)
                DelExecute();
        }

        private void tsbCopy_Click(object sender, EventArgs e)
        {
            if (CopyExecute != null)
                CopyExecute();
        }

        /// <summary>
        /// Toolbar entry points ignore the tool argument; add runs the active page's ExportScheme
        /// and edit its ImportScheme.
        /// </summary>
        public void add_Execute(ToolBase tool)
        {
            this.tsbAdd_Scheme_Click(null, null);
        }

        public void edit_Execute(ToolBase tool)
        {
            this.tsbEdit_Scheme_Click(null, null);
        }

        /// <summary>
        /// Record commands map to the active page's template add, edit, delete and copy.
        /// </summary>
        public void add_rec_Execute(ToolBase tool)
        {
            tsbAdd_Click(null, null);
        }

        public void edit_rec_Execute(ToolBase tool)
        {
            tsbUpdate_Click(null, null);
        }

        public void del_rec_Execute(ToolBase tool)
        {
            tsbDelete_Click(null, null);
        }

        public void copy_Execute(ToolBase tool)
        {
            tsbCopy_Click(null, null);
        }

        private void utcExport_KeyDown(object sender, KeyEventArgs e)
        {
            // Marks every key as handled, so the tab control does no further processing of any
            // key.
            e.Handled = true;
        }
    }
}
