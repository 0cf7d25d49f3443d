/*
 * Filters documents through a panel of condition editors stacked in a scrolling area, and reports
 * the chosen period, route, document types and per-editor summaries to callers. The settings map
 * from SetEnabledEditors and the RstType value both run RemoveNewRstControls, which strips some
 * editors for one register type; either order of the two calls ends in the same state. UpdateView
 * then decides which editors are visible or enabled and rebuilds TemporaryDisabledControls. The
 * period getters read editor visibility, so their answers follow the last UpdateView.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvreTix;
using ZvitInterface;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitClientInterface.Client;
using System.Linq;
using System.Text;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class UCAllControls : UserControl, IRstFilterView
    {
        private const string STK_ENABLED = "H";

        /// <summary>
        /// Maps a condition name to on/off. A null map means no settings were given, and UpdateView
        /// then shows the date and procuratory editors. The reference is kept, so keys removed here
        /// also vanish from the caller's dictionary.
        /// </summary>
        private Dictionary<string, bool> _EnabledEditors = null;

        private string[] _EnabledByDefault = {
      "DOCDATE",
      "SENDSTT",
      "SDOCTYPE",
      "DEPTS",
      "PGRP",
      "PEDRPOU",
      "PNAME",
      "PINDTAXNUM"
    };

        /// <summary>
        /// Returns the array itself rather than a copy, so a caller that changes an element changes
        /// this control's defaults.
        /// </summary>
        public string[] EnabledByDefault
        {
            get
            {
                return _EnabledByDefault;
            }
        }

        /// <summary>
        /// The map is stored before the removal step, so the keys of removed editors are also
        /// deleted from it.
        /// </summary>
        public void SetEnabledEditors(Dictionary<string, bool> enabledEditors)
        {
            _EnabledEditors = enabledEditors;
            RemoveNewRstControls();
        }

        private ZvitInterface.RTFDoc.RTFDocRoute _AllowedRoute = RTFDocRoute.Inside;

        public event PeriodModeChangedHandler PeriodModeChanged;

        /// <summary>
        /// The setter passes the value on to the route editor so that it limits the routes offered.
        /// </summary>
        public ZvitInterface.RTFDoc.RTFDocRoute AllowedRoute
        {
            get { return _AllowedRoute; }
            set
            {
                _AllowedRoute = value;
                routes.AllowedRoute = _AllowedRoute;
            }
        }

        /// <summary>
        /// Condition names the caller should ignore when building the filter. The list is cleared
        /// and refilled on every UpdateView.
        /// </summary>
        public List<string> TemporaryDisabledControls { get; } = new List<string>();

        public UCAllControls()
            {
            InitializeComponent();
            // The handler is attached only after InitializeComponent, because dtSelect does not
            // exist before it.
            dtSelect.PeriodTypeChanged += dtSelect_PeriodTypeChanged;
            }

        private void dtSelect_PeriodTypeChanged(object sender, EventArgs e)
        {
            // Relays the date editor's period-type change without arguments. Nothing is raised
            // when there are no subscribers.
            if(PeriodModeChanged!=null)
                {
                PeriodModeChanged();
                }
            }

        public RstPerType PerMode
        {
            // The visible date editor decides. If the creation-date editor is shown instead, the
            // result is CrtDateRange, and if neither is shown it is Period.
            get
            {
                if(dtSelect.Visible)
                    return dtSelect.RstPerMode;
                if(dtSelectIntrash.Visible)
                    return RstPerType.CrtDateRange;
                return RstPerType.Period;
                }
            }

        public RTFDocRoute Route
        {
            get
            {
                return routes.Route;
                }
            }

        public bool IsIntrash
        {
            get
            {
                return routes.InTrash;
                }
            }

        public EPeriodType PerType
            {
            get
            {
                if(dtSelect.Visible)
                    return dtSelect.PerType;
                // When the document date editor is hidden, the default enum value is returned.
                return default(EPeriodType);
                }
            }

        public DateTime? Period
        {
            get
            {
                if(dtSelect.Visible)
                    return dtSelect.Period;
                if(dtSelectIntrash.Visible)
                    return dtSelectIntrash.Period;
                return null;
                }
            }

        /// <summary>
        /// Always reads the document date editor, even when UpdateView has hidden it.
        /// </summary>
        public bool GetDatesRange(out DateTime? start, out DateTime? end)
            {
            return dtSelect.GetInterval(out start, out end);
            }

        public List<int> SelectedDocTypes
            {
            get
            {
                // Null when the type editor is hidden. The cast throws if GetSelectedValues
                // returns something other than a List<int> or null.
                return sdoctype.Visible ? (List<int>)sdoctype.GetSelectedValues() : null;
                }
            }

        public bool IsArchiveMode
        {
            get
            {
                return routes.IsArchiveMode;
            }
        }

        public bool IsInprocMode
        {
            get
            {
                return routes.IsInprocMode;
            }
        }


        public string GetFieldInfoString()
            {
            StringBuilder sb = new StringBuilder();

            // Walks the editors in collection order. Top-docked controls added later sit higher,
            // so the lines run from the bottom of the panel upward. Hidden controls,
            // non-UCSettingsBase controls and null strings add nothing.
            foreach(Control c in scrollPanel.ClientArea.Controls)
                {
                if((!c.Visible) || (!(c is UCSettingsBase editor)))
                    continue;

                string info = editor.GetInfoString();
                if(info != null)
                    sb.AppendLine(info);
                }

            return sb.ToString();
            }

        public Control.ControlCollection NestedControls => scrollPanel.ClientArea.Controls;

        /// <summary>
        /// Must be paired with ResumePanel, which undoes the two steps in reverse order.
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
            // For this register type or an undefined one, choosing the trash route never swaps in
            // the creation-date editor.
            bool bIsNewDocType = (RstType == GalsaRixTypes.DeliveryWifitoSupAndRestGoods || RstType == GalsaRixTypes.Undefined);

            TemporaryDisabledControls.Clear(); // временно отключенные контролы..

            #region RI===============================* по пут2 - если выбрана "корзина" при периодах, то показываем и меняем датаТайм на дату

            // Example: route in trash with RstType set to another type shows the creation-period
            // editor and drops DOCDATE from the filter.
            if(routes.InTrash && !bIsNewDocType)
                {
                dtSelectIntrash.Visible = true;
                dtSelect.Visible = false;

                TemporaryDisabledControls.Add(dtSelect.ConditionName); // дата не нужна, так как указана дата создания
                }
            else
                {
                // A map without a DOCDATE key hides the editor, just as a false value does.
                dtSelect.Visible =
                    _EnabledEditors == null || (_EnabledEditors.ContainsKey("DOCDATE") && _EnabledEditors["DOCDATE"]);
                dtSelectIntrash.Visible = false;

                TemporaryDisabledControls.Add(dtSelectIntrash.ConditionName); // дата создания не нужна, так как указана дата
                }

            #endregion

            #region RI===============================* показываем прокуратуру если выбран нужный тип документа
            // When the type editor is hidden, the procuratory editor keeps its visibility, but its
            // condition is still disabled.
            if(sdoctype.Visible)
                {
                var docTypes = (List<int>)sdoctype.GetSelectedValues();
                // A null settings map shows the procuratory editor, as it does the date editor.
                procuratory.Visible = docTypes != null &&
                                      docTypes.Contains(10108) //Проверка на тип Протест на рішення податкового органу з прокуратурою
                                      && (_EnabledEditors == null || (_EnabledEditors.ContainsKey("PROCUR") && _EnabledEditors["PROCUR"]));

                if(procuratory.Visible)
                    {
                    procuratory.PerformLayout();
                    TemporaryDisabledControls.Remove(procuratory.ConditionName);
                    }
                else
                    TemporaryDisabledControls.Add(procuratory.ConditionName);
                }
            else
                TemporaryDisabledControls.Add(procuratory.ConditionName);

            #endregion

            bool bVisible = pgroup.Visible;

            // The partner heading shows whenever at least one partner editor is visible.
            zclPartner.Visible = partnerName.Visible || pedrpou.Visible || pgroup.Visible || ipn.Visible || pdept.Visible;

            bool bIsGroupsVisible = true;
            if(bVisible)
                {
                // A group choice that comes back as a List<int> disables the four partner editors
                // and drops their conditions. A null or any other result keeps them enabled.
                bIsGroupsVisible = !(pgroup.GetSelectedValues() is List<int>);
                }

            if(!bIsGroupsVisible)
                {
                TemporaryDisabledControls.Add(partnerName.ConditionName);
                TemporaryDisabledControls.Add(pedrpou.ConditionName);
                TemporaryDisabledControls.Add(ipn.ConditionName);
                TemporaryDisabledControls.Add(pdept.ConditionName);

                partnerName.Enabled = false;
                pedrpou.Enabled = false;
                ipn.Enabled = false;
                pdept.Enabled = false;
                }
            else
                {
                partnerName.Enabled = true;
                pedrpou.Enabled = true;
                ipn.Enabled = true;
                pdept.Enabled = true;
                }
            }


        /// <summary>
        /// Must be called after SetEnabledEditors with a non-null map. Without the hardware key,
        /// the branch editor is hidden and false is written back into the map.
        /// </summary>
        public void DisableEditorsAccordingToLicense()
            {
            if(_EnabledEditors.ContainsKey("DEPTS") && _EnabledEditors["DEPTS"] && !Globals.MainWindow.HWKeyPresent)
                {
                _EnabledEditors["DEPTS"] = false;
                depts.Visible = false;
                }
            }


        private void RemoveNewRstControls()
            {
            // Only this register type loses the five editors.
            if(RstType != GalsaRixTypes.DeliveryWifitoSupAndRestGoods)
                {
                return;
                }

            foreach(Control controlToRemove in new Control[] { pdv, delay_regdate, dpadate, uktzed, dkpp })
                {
                // Skips editors that are already null, already disposed or no longer in the panel,
                // so a repeated call removes nothing more.
                if((controlToRemove != null) && (!controlToRemove.IsDisposed) && scrollPanel.ClientArea.Controls.Contains(controlToRemove))
                    {
                    scrollPanel.ClientArea.Controls.Remove(controlToRemove);
                    controlToRemove.Dispose();
                    }
                }


            // These three fields are cleared so that the null test in the loop skips them on later
            // calls.
            pdv = null;
            delay_regdate = null;
            dpadate = null;

            // Drops the settings keys of the removed editors that carry them, so they can no
            // longer turn those conditions on.
            var testKeys = new[] { "PDVSTT", "DELAY_REGDATE", "DPADATE" };

            foreach(var key in testKeys)
                {
                if(_EnabledEditors?.ContainsKey(key) == true)
                    {
                    _EnabledEditors.Remove(key);
                    }
                }
            }


        private ZvitInterface.RstCommon.GalsaRixTypes _RstType = ZvitInterface.RstCommon.GalsaRixTypes.Undefined;
        /// <summary>
        /// Each assignment, even of the same value, reruns the removal step.
        /// </summary>
        public ZvitInterface.RstCommon.GalsaRixTypes RstType
        {
            get => _RstType;
            set
                {
                _RstType = value;
                RemoveNewRstControls();
                }
            }

        public List<string> ExcludeFromSettings => null;
        }
    }
