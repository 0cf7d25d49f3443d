/*
 * Provides the filter panel for incoming bank documents: a date selector and an options editor
 * stacked in a scrolling panel, offered to callers through IRstFilterView. Period values come from
 * the date selector while it is visible and fall back to fixed defaults when it is hidden, and the
 * trash flag comes from the options editor. UpdateView and GetFieldInfoString share the
 * TemporaryDisabledControls list: UpdateView empties it inside a freeze/resume pair, and
 * GetFieldInfoString leaves out editors whose condition names it holds.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Document;
using MELVILIA.Report;
using ZvitClientInterface;
using ZvitDocFlowInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitInterface.RstCommon;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class UCAllControlsBankInc : UserControl, IRstFilterView
    {

        private const string STK_ENABLED = "H";

        private Dictionary<string, bool> _EnabledEditors;
        private RTFDocRoute _AllowedRoute;
        /// <summary>
        /// Condition names of the date selector and the options editor, as set in the designer;
        /// EnabledByDefault returns this array itself, so a caller that edits it changes it here
        /// too.
        /// </summary>
        private string[] _EnabledByDefault = new[] { "DOCDATE", "SENDSTT" };
        public List<string> _TemporaryDisabledControls = new List<string>();

       public string[] EnabledByDefault
        {
            get { return _EnabledByDefault; }
        }
       public void SetEnabledEditors(Dictionary<string, bool> enabledEditors)
       {
           _EnabledEditors = enabledEditors;
       }

        public event PeriodModeChangedHandler PeriodModeChanged;
       
        public UCAllControlsBankInc()
        {
            InitializeComponent();
            dtSelect.PeriodTypeChanged += new EventHandler(dtSelect_PeriodTypeChanged);
            // CrtDateRange, DateRange and WithoutDate are hidden, which leaves the Period mode
            // that the designer sets as the start value.
            dtSelect.HideControls(new List<RstPerType>() {
                    RstPerType.CrtDateRange,
                    RstPerType.DateRange,
                    RstPerType.WithoutDate});
        }

        /// <summary>
        /// Relays the selector's change as the parameterless PeriodModeChanged; when no handler is
        /// attached nothing is raised.
        /// </summary>
        void dtSelect_PeriodTypeChanged(object sender, EventArgs e)
        {
            if (PeriodModeChanged != null)
            {
                PeriodModeChanged();
            }
        }

        #region IRstFilterView Members

        public RTFDocRoute AllowedRoute
        {
            get { return _AllowedRoute; }
            set { _AllowedRoute = value; }
        }

        /// <summary>
        /// A hidden selector reports Period, the same mode the constructor leaves visible.
        /// </summary>
        public RstPerType PerMode
        {
            get
            {
                if (dtSelect.Visible)
                {
                    return dtSelect.RstPerMode;
                }
                else
                {
                    return RstPerType.Period;
                }
            }
        }

        public RTFDocRoute Route
        {
            get { return RTFDocRoute.OutInBound; }
        }

        public bool IsIntrash
        {
            get
            {
                return ucOptionsBankInc.IsIntrash;
            }
        }

        public EPeriodType PerType
        {
            get
            {
                if (dtSelect.Visible)
                {
                    return dtSelect.PerType;
                }
                else
                {
                    return EPeriodType.Year;
                }
            }
        }

        public DateTime? Period
        {
            get
            {
                if (dtSelect.Visible)
                {
                    return dtSelect.Period;
                }
                else
                {
                    // When the selector is hidden this returns null, while PerType falls back to
                    // Year and PerMode to Period.
                    return null;
                }
            }
        }

        public bool GetDatesRange(out DateTime? start, out DateTime? end)
        {
            // Delegates whether or not the selector is visible, unlike Period and PerType.
            return dtSelect.GetInterval(out start, out end);
        }

        public List<int> SelectedDocTypes
        {
            get
            {
                return null;
            }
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
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Adds one line for each UCSettingsBase child of the scroll panel, in the panel's control
        /// order. Children whose info string is null, and children whose ConditionName is listed in
        /// TemporaryDisabledControls, add nothing. With no such children the result is an empty
        /// string.
        /// </summary>
        public string GetFieldInfoString()
        {
            StringBuilder info = new StringBuilder();
            foreach (Control ctr in scrollPanel.ClientArea.Controls)
            {
                if (ctr is UCSettingsBase)
                {
                    UCSettingsBase el = (UCSettingsBase)(ctr);
                    string s = el.GetInfoString();
                    if (s != null && !TemporaryDisabledControls.Contains(el.ConditionName))
                    {
                        info.AppendLine(s);
                    }
               }
            }
            return info.ToString();
        }

        public Control.ControlCollection NestedControls
        {
           get { return scrollPanel.ClientArea.Controls; }
        }

 

        #endregion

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

        public void UpdateView()
        {
         
            try
            {
                // Clears the temporary exclusions between freeze and resume; the finally block
                // makes sure the panel is resumed even if a step throws.
                FreezePanel();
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

        public List<string> TemporaryDisabledControls
        {
            get
            {
                return _TemporaryDisabledControls;
            }
        }

        #region IRstFilterView Members

        public GalsaRixTypes RstType
        {
            get { return GalsaRixTypes.BankInc; }
        }

        #endregion
        #region IRstFilterView Members


        public List<string> ExcludeFromSettings
        {
            get 
            { 
                // A new list is built on each call, so a caller that edits it cannot change what
                // later calls return.
                return new List<string>() {"DOCDATE" };
            }
        }

        #endregion
    }
}
