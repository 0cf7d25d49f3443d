/*
 * Builds the IFRS document filter: a date switch, send-state options, partner EDRPOU and name
 * lookups and a route selector, stacked in a scrollable panel, whose values it exposes through the
 * IRstFilterView members. Period-type changes in the date switch are passed on as
 * PeriodModeChanged. When the date switch is hidden, the date-based members fall back to Period
 * mode, null or the default value. Condition names in TemporaryDisabledControls are left out of
 * the info text until UpdateView clears them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Common.UI;
using Infragistics.Win.Misc;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitShared;
using ZvitDocFlowGUI.V2.HelperForms;

namespace ZvitDocFlowGUI.V2
{
    public partial class UCAllControlsIFRS : UserControl, IRstFilterView
    {
        public UserControlFilterRouteBase RouteControl { get; set; }

        public string[] EnabledByDefault => _EnabledByDefault;

        public void SetEnabledEditors(Dictionary<string, bool> enabledEditors)
        {
            _EnabledEditors = enabledEditors;
        }

        public event PeriodModeChangedHandler PeriodModeChanged;

        private const string STK_ENABLED = "H";

        /// <summary>
        /// Each entry matches the ConditionName of one editor set in the designer.
        /// </summary>
        private string[] _EnabledByDefault =
        {
            "DOCDATE",
            "PEDRPOU",
            "PNAME",
            "SENDSTT"
        };

        /// <summary>
        /// Holds condition names, not controls; the TemporaryDisabledControls property returns this
        /// same list.
        /// </summary>
        public List<string> _TemporaryDisabledControls = new List<string>();

        private Dictionary<string, bool> _EnabledEditors;

        /// <summary>
        /// In auditor mode the routes editor is disabled here, and UpdateView then also hides it
        /// because its visibility copies Enabled.
        /// </summary>
        public UCAllControlsIFRS(List<RstPerType> types, bool isAuditor)
        {
            InitializeComponent();
            routes.Enabled = !isAuditor;
            dtSelect.PeriodTypeChanged += new EventHandler(dtSelect_PeriodTypeChanged);
            // Needs Globals.MainWindow to be set before this control is constructed.
            zclDoc.Appearance.BackColor = Globals.MainWindow.GetSubSysColor(SubSystems.ZvitIFRS);
            dtSelect.HideControls(types);
            dtSelect.CrtDateCaption = "Дата модифікації";
        }

        private void dtSelect_PeriodTypeChanged(object sender, EventArgs e)
        {
            PeriodModeChanged?.Invoke();
        }

        public RstPerType PerMode
        {
            get
            {
                return dtSelect.Visible ? dtSelect.RstPerMode : RstPerType.Period;
            }
        }

        public RTFDocRoute Route => routes.Route;
        public bool IsIntrash => ucOptions.IsIntrash;
        public DateTime? Period => dtSelect.Visible ? dtSelect.Period : (DateTime?)null;
        public EPeriodType PerType => dtSelect.Visible ? dtSelect.PerType : default(EPeriodType);

        public bool GetDatesRange(out DateTime? start, out DateTime? end) => dtSelect.GetInterval(out start, out end);

        public List<int> SelectedDocTypes => null;

        public bool IsArchiveMode => routes.IsArchiveMode;

        public bool IsInprocMode => false;

        /// <summary>
        /// Only UCSettingsBase editors add a line, in the order of the panel's control collection;
        /// a null info string or a temporarily disabled condition name skips that editor, and with
        /// none left the result is empty.
        /// </summary>
        public string GetFieldInfoString()
        {
            StringBuilder ret = new StringBuilder();
            foreach (Control c in scrollPanel.ClientArea.Controls)
            {
                if (c is UCSettingsBase)
                {
                    UCSettingsBase uc = (UCSettingsBase)c;
                    string strInfo = uc.GetInfoString();
                    if (strInfo != null
                        && !TemporaryDisabledControls.Contains(uc.ConditionName))
                    {
                        ret.AppendLine(strInfo);
                    }
                }
            }
            return ret.ToString();
        }

        public Control.ControlCollection NestedControls => scrollPanel.ClientArea.Controls;

        /// <summary>
        /// Call ResumePanel afterwards to restore layout and drawing.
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
        /// The finally block still resumes the panel if clearing the list throws.
        /// </summary>
        public void UpdateView()
        {
            try
            {
                routes.Visible = routes.Enabled;
                FreezePanel();
                //Відновлення видимості скрытих юзером контролів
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

        public List<string> TemporaryDisabledControls => _TemporaryDisabledControls;

        public GalsaRixTypes RstType => GalsaRixTypes.IFRS;

        /// <summary>
        /// A new list is built on each call, so changes made by a caller are not kept.
        /// </summary>
        public List<string> ExcludeFromSettings => new List<string> { "DOCDATE", "SENDSTT" };

        #region IRstFilterView Members

        /// <summary>
        /// The getter returns the default value and the setter ignores its value.
        /// </summary>
        public RTFDocRoute AllowedRoute
        {
            get { return default(RTFDocRoute); }
            set { }
        }

        #endregion

        private void routes_SizeChanged(object sender, EventArgs e)
        {

        }
    }
}
