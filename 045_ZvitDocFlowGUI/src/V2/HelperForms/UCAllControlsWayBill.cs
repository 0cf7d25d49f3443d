/*
 * Filter panel for IRstFilterView with editors for documents, partners and routes. UpdateView
 * recomputes which controls are shown and which condition names are temporarily disabled. The
 * routes control's trash flag chooses between the creation-period selector and the document-date
 * selector. The partner header shows when any partner editor is visible. A group selection that
 * returns a List<int> disables the partner name and EDRPOU editors. GetFieldInfoString then skips
 * the disabled names, so UpdateView has to run after user changes for the report to match the
 * screen. AllowedRoute is forwarded to the routes control.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using ZvitInterface;
using System.Windows.Forms;
using Infragistics.Win;
using ZvitClientInterface.Client;
using ZvitDocFlowInterface;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class UCAllControlsWayBill : UserControl, IRstFilterView
    {
        /// <summary>
        /// Condition names treated as enabled by default for this panel.
        /// </summary>
        public string[] EnabledByDefault { get { return _EnabledByDefault; } }

        private const string STK_ENABLED = "H";

        /// <summary>
        /// Read by UpdateView to decide whether dtSelect is shown. While it is null, the
        /// document-date selector stays visible.
        /// </summary>
        private Dictionary<string, bool> _EnabledEditors;
        public void SetEnabledEditors(Dictionary<string, bool> enabledEditors)
        {
            _EnabledEditors = enabledEditors;
        }

        public event PeriodModeChangedHandler PeriodModeChanged;

        private RTFDocRoute _AllowedRoute;
        public RTFDocRoute AllowedRoute
        {
            get { return _AllowedRoute; }
            set
            {
                _AllowedRoute = value;
                // Forwarding the value keeps the routes control's allowed directions in step with
                // this property.
                routes.AllowedRoute = _AllowedRoute;
            }
        }

        private string[] _EnabledByDefault = new string[] 
        { "DOCDATE", "SENDSTT", "SDOCTYPE", "PGRP", "PEDRPOU", "PNAME", 
          "PINDTAXNUM"};

        /// <summary>
        /// Rebuilt from scratch on every UpdateView; the TemporaryDisabledControls property returns
        /// this same instance.
        /// </summary>
        public List<string> _TemporaryDisabledControls = new List<string>();

        /// <summary>
        /// Only wires up the period-type event. Which date selector is visible is decided later by
        /// UpdateView.
        /// </summary>
        public UCAllControlsWayBill()
        {
            InitializeComponent();

            dtSelect.PeriodTypeChanged += new EventHandler(dtSelect_PeriodTypeChanged);
        }

        private void dtSelect_PeriodTypeChanged(object sender, EventArgs e)
        {
            if (PeriodModeChanged != null)
                PeriodModeChanged();
        }

        public RstPerType PerMode
        {
            get
            {
                if (dtSelect.Visible)
                    return dtSelect.RstPerMode;
                return RstPerType.Period;
            }
        }

        public RTFDocRoute Route
        {
            get 
            {
                // Always Incoming, even though AllowedRoute is forwarded to the routes control.
                return RTFDocRoute.Incoming;
            }
        }


        public bool IsIntrash
        {
            // The same flag that UpdateView uses to swap the date selectors.
            get { return routes.InTrash; }
        }

        public EPeriodType PerType
        {
            get
            {
                if (dtSelect.Visible)
                {
                    return dtSelect.PerType;
                }
                return EPeriodType.None;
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
                return null;
            }
        }

        public bool GetDatesRange(out DateTime? start, out DateTime? end)
        {
            // Reads dtSelect even when it is hidden, for example in trash mode while
            // dtSelectIntrash is shown instead.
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
            // For example, in trash mode DOCDATE is on the disabled list, so dtSelect's line is
            // left out even if it returns one.
            foreach (Control control in scrollPanel.ClientArea.Controls)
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
            try
            {
                FreezePanel();
                // The list is emptied first so that names from an earlier pass do not carry over.
                TemporaryDisabledControls.Clear();

                if (routes.InTrash)
                {
                    // In trash mode the creation-period selector replaces the document-date
                    // selector, and the DOCDATE condition is suppressed.
                    dtSelectIntrash.Visible = true;
                    dtSelect.Visible = false;
                    TemporaryDisabledControls.Add(dtSelect.ConditionName);
                }
                else
                {
                    // Visible when no map has been set, or when the map maps DOCDATE to true. A
                    // missing key or a false value hides it; for example, {"DOCDATE": false} hides
                    // the selector.
                    dtSelect.Visible = _EnabledEditors == null ||
                        (_EnabledEditors.ContainsKey("DOCDATE") && _EnabledEditors["DOCDATE"]);
                    dtSelectIntrash.Visible = false;
                    // Outside trash mode the CRTDATE condition is suppressed instead.
                    TemporaryDisabledControls.Add(dtSelectIntrash.ConditionName);
                }

                // The partner header hides only when all three partner editors are hidden.
                zclPartner.Visible = partnerName.Visible || pedrpou.Visible || pgroup.Visible;

                // With pgroup hidden the flag stays true, so the partner editors remain enabled.
                bool nonTradingSign = true;
                if (pgroup.Visible)
                    nonTradingSign = !(pgroup.GetSelectedValues() is List<int>);

                if (!nonTradingSign)
                {
                    // Both PNAME and PEDRPOU conditions are dropped from the report, and their
                    // editors are greyed out.
                    TemporaryDisabledControls.Add(partnerName.ConditionName);
                    TemporaryDisabledControls.Add(pedrpou.ConditionName);
                    partnerName.Enabled = false;
                    pedrpou.Enabled = false;
                }
                else
                {
                    // Re-enabling is needed because an earlier UpdateView may have disabled them.
                    partnerName.Enabled = true;
                    pedrpou.Enabled = true;
                }
            }
            finally
            {
                // Runs even when the body throws, so the freeze from FreezePanel is always
                // released.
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
            get { return ZvitInterface.RstCommon.GalsaRixTypes.WayBillRejectWorkFlow; }
        }

        public List<string> ExcludeFromSettings
        {
            // A new list naming only DOCDATE is built on each call.
            get { return new List<string> { "DOCDATE" }; }
        }

        #endregion
    }
}
