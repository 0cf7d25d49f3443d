using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using PayGUI.PayEnv;
using ZvitClientInterface;

namespace PayGUI.PayReestr
{
    /// <summary>
    /// The payroll register (the calculation statement of a month): a tab of the main window showing the register the
    /// environment loads for the month (Units.LoadReestrStat, bound through Units.BindSrcRS), refreshed when the
    /// calculation or a personal account changes it.
    /// </summary>
    public class ReestrStatement : UserControl, EvreTix.ITabUserControl2
    {
        /// <summary>The month the open register shows (the reports take it as the register's period).</summary>
        private static DateTime showPeriod = DateTime.MinValue;

        private readonly IMainWindow _MainWindow;
        private readonly UltraGrid ugReestr = new UltraGrid();

        public static DateTime GetShowPeriod()
        {
            return showPeriod == DateTime.MinValue ? PayGUI.PayTools.Params.Params.Param.CalcPeriod : showPeriod;
        }

        /// <summary>Opens the register's tab, or brings the open one forward.</summary>
        public static void Run(IMainWindow w)
        {
            foreach (UserControl tc in w.TabUserControls)
                if (tc is ReestrStatement)
                {
                    w.ActivateControl(tc);
                    return;
                }
            if (!EnvIni.Init(w, true))
                return;
            ReestrStatement c = new ReestrStatement(w);
            w.LinkControl(c);
            w.ActivateControl(c);
        }

        public ReestrStatement(IMainWindow w)
        {
            _MainWindow = w;
            ugReestr.Dock = DockStyle.Fill;
            Controls.Add(ugReestr);
            ugReestr.DataSource = Env.Instance().Unit.BindSrcRS;
            Env.Instance().EnvView.SetPropGrid(ugReestr, true, true, true);
            RefreshReestr(0, 0, GetShowPeriod());
        }

        /// <summary>Reloads the register of the month shown.</summary>
        public void RefreshReestr()
        {
            RefreshReestr(0, 0, DateTime.MinValue);
        }

        /// <summary>
        /// Reloads the register, of the given month when one is given (else of the month shown), and shows its columns.
        /// </summary>
        public void RefreshReestr(int depart, long idpers, DateTime period)
        {
            if (period != DateTime.MinValue)
                showPeriod = period;
            Env.Instance().Unit.LoadReestrStat(GetShowPeriod());
            Env.Instance().EnvView.SetViewGrid(ugReestr, Env.Instance().Unit.BindSrcRS.DataSource as System.Data.DataTable, 0, 2,
                AutoFitStyle.None);
        }

        public bool CloseQuery()
        {
            if (_MainWindow != null)
                Env.Instance().EnvIni.DeInit(_MainWindow, this);
            return true;
        }

        public string Caption
        {
            get { return "Розрахункова відомість"; }
            set { }
        }

        public void RefreshView()
        {
            RefreshReestr();
        }

        public void UpdateMenu()
        {
        }
    }
}
