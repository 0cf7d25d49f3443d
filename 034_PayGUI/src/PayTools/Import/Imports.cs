/*
 * Opens a single import tab in the main window. Run looks for an existing Imports control among
 * the window's tab controls and reactivates it; otherwise it initializes the environment, then
 * creates, links and activates a new one. On load, the payroll import control is created, handed
 * the main window and docked into the only tab page. CloseQuery stops that control's thread and
 * de-initializes the environment before allowing the close. UpdateMenu sets the shared record,
 * filter and search buttons from isVisibleTool.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using EvreTix;
using PayGUI.PayEnv;

namespace PayGUI.PayTools.Import
{
    public  partial  class Imports : UserControl,  ITabUserControl2
	{
		#region ============ Fields and Props ======================================================================
		private ZvitClientInterface.IMainWindow _MainWindow;
        private bool isVisibleTool = false;
        private uclBestZarplata bz;

		#endregion

		public Imports(IMainWindow w)
		{

		    _MainWindow = w;
		    InitializeComponent();
		}

        #region ============== class methods  ============================== 
        public static  void Run(IMainWindow w)
		{
			UserControl rUC = null;
			// Only the first Imports found is reused, so repeated calls keep a single instance per
			// window.
			foreach (UserControl uc in w.TabUserControls)
			{
				if (uc is Imports)
				{
					rUC = uc;
					break;
				}
			}
			if (rUC == null)
			{
				// If initialization fails, nothing is created, linked or activated.
				if (!EnvIni.Init(w))
					return;
                rUC = new Imports(w);
                w.LinkControl(rUC);
            }
			w.ActivateControl(rUC);
		}

        #endregion ////======  class methods  =====================================

        #region ============== interface members  ==========================
        public bool CloseQuery()
        {
            // Relies on Imports_Load having already created bz.
            Imports_Close();
            Env.Instance().EnvIni.DeInit(_MainWindow, this);
            // Always allows the tab to close once cleanup has run.
            return true;
        }
        
        public string Caption
		{
			get { return "Імпорт"; }
			// Assignments are ignored, so the caption stays fixed.
			set { }
		}



        public void RefreshView()
        { }

		public void UpdateMenu()
		{
            // A button that is not found (null) is skipped; each one found is enabled only while
            // isVisibleTool is true.
            var tool = Globals.MainWindow.GetButtonToolByName("add_rec");
            if (tool != null)  tool.SharedProps.Enabled = isVisibleTool;

            tool = Globals.MainWindow.GetButtonToolByName("edit_rec");
            if (tool != null)  tool.SharedProps.Enabled = isVisibleTool;

            tool = Globals.MainWindow.GetButtonToolByName("del_rec");
            if (tool != null)  tool.SharedProps.Enabled = isVisibleTool;

            tool = Globals.MainWindow.GetButtonToolByName("copy");
            if (tool != null)  tool.SharedProps.Enabled = isVisibleTool;

            tool = Globals.MainWindow.GetButtonToolByName("save");
            if (tool != null)  tool.SharedProps.Enabled = isVisibleTool;

            tool = Globals.MainWindow.GetButtonToolByName("filter_on");
            if (tool != null)  tool.SharedProps.Enabled = isVisibleTool;

            tool = Globals.MainWindow.GetButtonToolByName("filter_off");
            if (tool != null)  tool.SharedProps.Enabled = isVisibleTool;

            tool = Globals.MainWindow.GetButtonToolByName("find");
            if (tool != null)  tool.SharedProps.Enabled = isVisibleTool;
		}
        #endregion ////====  interface members  ===================

        

        #region Control events
        private void Imports_Load(object sender, EventArgs e)
        {
            bz = new uclBestZarplata();
            bz._MainWindow = _MainWindow;
            bz.Dock = DockStyle.Fill;
            bz.Visible = true;
            ultraTabPageControl1.Controls.Add(bz);
            ultraTabPageControl1.Show();
        }
        private void Imports_Close()
        {
            bz.AbortThread();
        }

        private void impTools_KeyDown(object sender, KeyEventArgs e)
        {
            // Marking every key as handled keeps the tab control from processing keystrokes
            // itself.
            e.Handled = true;
        }
        #endregion


    }
}
