/*
 * Serves as a filter panel: date and period questions go to the date switcher, route, trash and
 * archive questions go to the route selector, and the filter text is built from the panel's
 * settings controls. The constructor links the date switcher's period-type change to
 * PeriodModeChanged and hides the date options not passed in. TemporaryDisabledControls is shared
 * state: names added to it are left out of GetFieldInfoString until UpdateView clears the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using ZvitInterface.RstCommon;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using Infragistics.Shared;
using Infragistics.Win;
using ZvitDocFlowInterface;
using ZvitClientInterface;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class UCAllControlsRRO : UserControl, IRstFilterView
    {
        const string STK_ENABLED = "H";
        Dictionary<string, bool> _EnabledEditors;
        string[] _EnabledByDefault = new string[] { "DOCDATE" };

        public string[] EnabledByDefault
        {
            get { return _EnabledByDefault; }
        }

        public void SetEnabledEditors(Dictionary<string, bool> enabledEditors)
        {
            // Stores the caller's dictionary reference itself, so later changes the caller makes
            // to it are seen here.
            _EnabledEditors = enabledEditors;
        }
        public event PeriodModeChangedHandler PeriodModeChanged;
        private RTFDocRoute _AllowedRoute;
        public RTFDocRoute AllowedRoute { get { return _AllowedRoute; } set { _AllowedRoute = value; } }

        public List<string> _TemporaryDisabledControls = new List<string>();

        public UCAllControlsRRO(List<RstPerType> types)
        {
            // Must come first, because dtSelect, zclDoc and the other child controls only exist
            // after InitializeComponent.
            InitializeComponent();

            dtSelect.PeriodTypeChanged += new EventHandler(dtSelect_PeriodTypeChanged);

            // Needs Globals.MainWindow to be set before this control is built.
            this.zclDoc.Appearance.BackColor = Globals.MainWindow.GetSubSysColor(SubSystems.IS_DOCFLOW);
            dtSelect.HideControls(types);
        }

        /// <summary>
        /// The null check skips raising the event when nothing has subscribed.
        /// </summary>
        void dtSelect_PeriodTypeChanged(object sender, EventArgs e)
        {
            if (PeriodModeChanged != null)
            {
                PeriodModeChanged();
            }
        }

        #region IRstFilterView
        /// <summary>
        /// A hidden date switcher reports Period mode here, PerType reports None, and Period
        /// reports null, so callers see no date setting.
        /// </summary>
        public RstPerType PerMode
        {
            get
            {
                return dtSelect.Visible ? dtSelect.RstPerMode : RstPerType.Period;
            }
        }
        public RTFDocRoute Route
        {
            get { return routes.Route; }
        }
        public bool IsIntrash
        {
            get { return routes.InTrash; }
        }

        public EPeriodType PerType
        {
            get { return dtSelect.Visible ? dtSelect.PerType : EPeriodType.None; }
        }

        public DateTime? Period
        {
            get { return dtSelect.Visible ? new DateTime?(dtSelect.Period) : null; }
        }

        /// <summary>
        /// Unlike Period, this asks dtSelect for the interval even when it is hidden.
        /// </summary>
        public bool GetDatesRange(out DateTime? start, out DateTime? end)
        {
            return dtSelect.GetInterval(out start, out end);
        }

        public List<int> SelectedDocTypes
        {
            get { return null; }
        }
        public bool IsArchiveMode
        {
            get { return routes.IsArchiveMode; }
        }
        public bool IsInprocMode
        {
            get { return false; }
        }

        /// <summary>
        /// Walks only the direct children of the scroll panel's client area, in collection order,
        /// and adds one line per UCSettingsBase child. A child is skipped when its info is null or
        /// when its ConditionName is in TemporaryDisabledControls; an empty info string still adds
        /// a blank line.
        /// </summary>
        public string GetFieldInfoString()
        {
            StringBuilder res = new StringBuilder();
            foreach (Control c in scrollPanel.ClientArea.Controls)
            {
                if (c is UCSettingsBase)
                {
                    UCSettingsBase htmlControl = c as UCSettingsBase;
                    string info = htmlControl.GetInfoString();
                    //если контрол активен и его состояние нужно в фильтр, добавляем его
                    if (info != null && !(TemporaryDisabledControls.Contains(htmlControl.ConditionName)))
                    {
                        res.AppendLine(info);
                    }
                }
            }
            return res.ToString();
        }

        public Control.ControlCollection NestedControls
        {
            get
            {
                return scrollPanel.ClientArea.Controls;
            }
        }

        /// <summary>
        /// Pair with ResumePanel, which undoes these two steps in reverse order.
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

        public void UpdateView()
        {
            try
            {
                FreezePanel();
                // The finally block makes ResumePanel run even if freezing throws partway.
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
        #endregion
        #region ITemporaryDisableControls
        /// <summary>
        /// Returns the live list rather than a copy, so names callers add take effect in
        /// GetFieldInfoString.
        /// </summary>
        public List<string> TemporaryDisabledControls
        {
            get { return _TemporaryDisabledControls; }
        }
        #endregion
        #region IHaveRST
        /// <summary>
        /// Тип Rst назначения
        /// </summary>
        public GalsaRixTypes RstType
        {
            get { return GalsaRixTypes.Dfm; }
        }
        #endregion
        #region IHaveExceptionalFilesArgument
        /// <summary>
        /// A new list is built on each call, so changes made by a caller are not kept.
        /// </summary>
        public List<string> ExcludeFromSettings { get { return new List<string> { "DOCDATE" }; } }
        #endregion
    }
}
