/*
 * Provides the filter panel for receipt checks: a date selector, then a business-unit lookup and a
 * register lookup, offered through IRstFilterView. Period values come from the date selector while
 * it is visible, with fixed fallbacks otherwise. UpdateView keeps the register list in step with
 * the unit list. It compares the current unit selection with the snapshot in lstCheckGo, passes
 * the selection on and rebinds the register list when they differ, and then stores the new
 * snapshot. The constructor takes the first snapshot, so the first UpdateView rebinds only if the
 * unit selection has changed since construction.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Document;
using MELVILIA.Report;
using Infragistics.Win;
using Infragistics.Win.UltraWinListView;
using ZvitClientInterface;
using ZvitDocFlowInterface;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitInterface.RstCommon;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class UCAllControlsCheck : UserControl, IRstFilterView
    {

        private const string STK_ENABLED = "H";

        private Dictionary<string, bool> _EnabledEditors;
        private RTFDocRoute _AllowedRoute;
        /// <summary>
        /// Snapshot of the unit values from the last UpdateView or from construction; an empty list
        /// stands for no selection.
        /// </summary>
        private List<string> lstCheckGo = new List<string>();
        private string[] _EnabledByDefault = new[] { "DOCDATE" };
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
       
        public UCAllControlsCheck()
        {
            InitializeComponent();
            dtSelect.PeriodTypeChanged += new EventHandler(dtSelect_PeriodTypeChanged);
            // Only CrtDateRange and WithoutDate are hidden here, so DateRange stays selectable.
            dtSelect.HideControls(new List<RstPerType>() {
                    RstPerType.CrtDateRange,
                    RstPerType.WithoutDate});
            // A null selection is stored as an empty list, so the Count comparison in UpdateView
            // never meets null.
            lstCheckGo = (List<string>)checkgo.GetSelectedValues() ?? new List<string>();
        }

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
            // Fixed false, because this panel holds no trash option.
            get { return false; }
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
                    // Null when the selector is hidden, while PerType falls back to Year in the
                    // same case.
                    return null;
                }
            }
        }

        public bool GetDatesRange(out DateTime? start, out DateTime? end)
        {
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
        /// Adds one line for each UCSettingsBase child of the scroll panel, in control order, and
        /// skips children whose info string is null or whose ConditionName is listed in
        /// TemporaryDisabledControls.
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
                FreezePanel();
                // Once this runs, GetFieldInfoString skips nothing until other code adds names
                // again.
                TemporaryDisabledControls.Clear();
                
                System.Collections.IList selCheckGo = checkgo.GetSelectedValues();
                // No selection counts as 0. Example: the snapshot [A, B] and the selection [A, C]
                // both have a count of 2, but B is missing from the selection, so the register
                // list is rebound. The snapshot [A] with the selection [A] leaves it untouched.
                int selCountGO = selCheckGo == null ? 0 : selCheckGo.Count;
                // The register list is rebound only when the selected units differ from the last
                // snapshot.
                if (lstCheckGo.Count != selCountGO || (selCheckGo != null && !lstCheckGo.TrueForAll(selCheckGo.Contains)))
                {
                    // Passes the current unit selection, which may be null, to the register list
                    // under the CHECKGO reference name, and DataBind then reloads that list.
                    checkrro.SetSelectedValuesBySpr("CHECKGO", selCheckGo);
                    checkrro.DataBind();
                }
                // The snapshot is replaced even when no rebind happened, so the next call compares
                // against this selection.
                lstCheckGo = (List<string>)selCheckGo ?? new List<string>();
                
            }
            finally
            {
                // Runs even if the comparison or the rebinding throws, so the panel is not left
                // frozen.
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
            // Names this panel as the NDSCheck filter, while Route stays OutInBound.
            get { return GalsaRixTypes.NDSCheck; }
        }

        #endregion
        #region IRstFilterView Members


        public List<string> ExcludeFromSettings
        {
            get 
            { 
                // A new list on each call; only DOCDATE is in it, and CHECKGO and CHECKRRO are
                // not.
                return new List<string>() {"DOCDATE" };
            }
        }

        #endregion
    }
}
