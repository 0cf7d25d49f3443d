/*
 * Filter panel for the IRstFilterView interface that shows a header label, a date or period
 * selector (dtSelect) and a status-navigation options control (ucSttNav) inside a scrolling panel.
 * The period getters read dtSelect only while it is visible and otherwise return fixed defaults.
 * The route, document-type, archive and in-process members return constants. GetFieldInfoString
 * walks the panel's controls and joins the info lines of the settings controls, skipping any
 * condition name in TemporaryDisabledControls. UpdateView only clears that list, wrapping the work
 * in the FreezePanel and ResumePanel pair.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZvitInterface;
using System.Windows.Forms;
using Infragistics.Win;
using ZvitClientInterface.Client;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class UCAllControlsMOZ : UserControl, IRstFilterView
    {
        /// <summary>
        /// Condition names treated as enabled by default; for this panel the list holds only the
        /// document-date condition.
        /// </summary>
        public string[] EnabledByDefault { get { return _EnabledByDefault; } }

        private const string STK_ENABLED = "H";

        /// <summary>
        /// Map from condition name to enabled flag, supplied by the caller; the assignment keeps
        /// the caller's dictionary reference rather than a copy.
        /// </summary>
        private Dictionary<string, bool> _EnabledEditors;
        public void SetEnabledEditors(Dictionary<string, bool> enabledEditors)
        {
            _EnabledEditors = enabledEditors;
        }

        /// <summary>
        /// Raised with no arguments each time dtSelect reports a period-type change.
        /// </summary>
        public event PeriodModeChangedHandler PeriodModeChanged;

        private RTFDocRoute _AllowedRoute;
        public RTFDocRoute AllowedRoute
        {
            get { return _AllowedRoute; }
            // The value is only stored here; no control in this panel receives it.
            set
            {
                _AllowedRoute = value;
            }
        }

        private string[] _EnabledByDefault = new string[] 
        { "DOCDATE"};

        /// <summary>
        /// Public field that is also returned by TemporaryDisabledControls, so both give access to
        /// the same list instance.
        /// </summary>
        public List<string> _TemporaryDisabledControls = new List<string>();

        /// <summary>
        /// types is handed to dtSelect.HideControls. The header colour is read from
        /// Globals.MainWindow, so the main window must exist before this constructor runs.
        /// </summary>
        public UCAllControlsMOZ(List<RstPerType> types)
        {
            InitializeComponent();

            dtSelect.PeriodTypeChanged += new EventHandler(dtSelect_PeriodTypeChanged);

            zclDoc.Appearance.BackColor = Globals.MainWindow.GetSubSysColor(SubSystems.RSTDOCFLOW);

            dtSelect.HideControls(types);
        }

        private void dtSelect_PeriodTypeChanged(object sender, EventArgs e)
        {
            // The null check avoids a NullReferenceException when nothing has subscribed.
            if (PeriodModeChanged != null)
                PeriodModeChanged();
        }

        public RstPerType PerMode
        {
            get 
            {
                // When the selector is hidden, the mode falls back to Period, so callers always
                // get a value.
                if (dtSelect.Visible)
                    return dtSelect.RstPerMode;
                return RstPerType.Period;
            }
        }

        public RTFDocRoute Route
        {
            // Always reports Incoming, whatever AllowedRoute holds.
            get { return RTFDocRoute.Incoming; }
        }

        public bool IsIntrash
        {
            get { return ucSttNav.IsIntrash; }
        }

        public EPeriodType PerType
        {
            get 
            {
                // A hidden selector yields EPeriodType.None rather than a stale choice.
                if (dtSelect.Visible)
                    return dtSelect.PerType;
                return EPeriodType.None;
            }
        }

        public DateTime? Period
        {
            get
            {
                // A hidden selector yields null, so callers must handle a missing period.
                if (dtSelect.Visible)
                    return dtSelect.Period;
                return null;
            }
        }

        public bool GetDatesRange(out DateTime? start, out DateTime? end)
        {
            // Unlike the getters above, this reads dtSelect even when it is hidden.
            return dtSelect.GetInterval(out start, out end);
        }

        public List<int> SelectedDocTypes
        {
            get { return null; }
        }

        public bool IsArchiveMode
        {
            get
            {
                return false;
            }
        }

        public bool IsInprocMode
        {
            get { return false; }
        }

        public string GetFieldInfoString()
        {
            StringBuilder sb = new StringBuilder();
            // Output follows the order of the panel's Controls collection. A null info string is
            // skipped. Each kept line ends with a newline, and the result is an empty string when
            // nothing qualifies.
            foreach (Control control in this.scrollPanel.ClientArea.Controls)
            {
                if (control is UCSettingsBase)
                {
                    UCSettingsBase ctrl = (UCSettingsBase)control;
                    string condition = ctrl.GetInfoString();
                    if (condition != null && !TemporaryDisabledControls.Contains(ctrl.ConditionName))
                        sb.AppendLine(condition);
                }
            }
            return sb.ToString();
        } 

        public System.Windows.Forms.Control.ControlCollection NestedControls
        {
            get { return this.scrollPanel.ClientArea.Controls; }
        }

        /// <summary>
        /// Must be paired with ResumePanel so that BeginUpdate and SuspendLayout are undone.
        /// </summary>
        public void FreezePanel()
        {
            scrollPanel.BeginUpdate();
            scrollPanel.ClientArea.SuspendLayout();
        }

        public void ResumePanel()
        {
            scrollPanel.ClientArea.ResumeLayout();
            scrollPanel.EndUpdate();
        }

        /// <summary>
        /// Вызывается при обновлении визуального компонента пользователем
        /// </summary>
        public void UpdateView()
        {
            // The finally block resumes the panel even if the body throws, so it is not left
            // frozen.
            try
            {
                FreezePanel();
                // Nothing is added back afterwards, so after UpdateView every settings control is
                // reported by GetFieldInfoString.
                TemporaryDisabledControls.Clear();
            }
            finally
            {
                ResumePanel();
            }
        }

        public void DisableEditorsAccordingToLicense()
        {
        }

        #region IFilterView Members

        public List<string> TemporaryDisabledControls
        {
            get { return _TemporaryDisabledControls; }
        }

        #endregion

        #region IRstFilterView Members

        public ZvitInterface.RstCommon.GalsaRixTypes RstType
        {
            get { return ZvitInterface.RstCommon.GalsaRixTypes.WOPWorkFlow; }
        }

        public List<string> ExcludeFromSettings
        {
            // A new list is built on each call, so a caller that changes it does not affect later
            // calls.
            get { return new List<string> { "DOCDATE" }; }
        }

        #endregion
    }
}
