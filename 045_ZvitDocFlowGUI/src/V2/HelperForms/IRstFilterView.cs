/*
 * Contract for a filter view that exposes its nested controls and the chosen period, date range,
 * route, document types and archive or trash modes. Callers can freeze and resume its panel,
 * refresh it, and enable editors by condition name or according to the license. It declares a
 * PeriodModeChanged event.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitInterface;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitDocFlowGUI.Rst.V2;
namespace ZvitDocFlowGUI.V2.HelperForms
{
    public interface IRstFilterView
    {
        Control.ControlCollection NestedControls { get; }
        List<string> TemporaryDisabledControls { get; }
        void FreezePanel();
        void ResumePanel();
        void UpdateView();
        string[] EnabledByDefault { get; }
        /// <summary>
        /// Gives both dates through out parameters, and either may be null, so the returned flag
        /// must be checked along with each date.
        /// </summary>
        bool GetDatesRange(out DateTime? start, out DateTime? end);
        RTFDocRoute Route { get; }
        bool IsArchiveMode { get; }
        /// <summary>
        /// RstPerType is a flags enum, so this value may combine several period modes.
        /// </summary>
        RstPerType PerMode { get; }
        DateTime? Period { get; }
        EPeriodType PerType { get; }
        List<int> SelectedDocTypes { get; }
        string GetFieldInfoString();
        bool IsIntrash { get; }
        event PeriodModeChangedHandler PeriodModeChanged;
        RTFDocRoute AllowedRoute { get; set; }
        GalsaRixTypes RstType { get; }
        List<string> ExcludeFromSettings { get; }
        /// <summary>
        /// Keys are condition names and values are the enabled state to apply.
        /// </summary>
        void SetEnabledEditors( Dictionary<string, bool> conditionNames );
        void DisableEditorsAccordingToLicense();
    }
    public delegate void PeriodModeChangedHandler();
    public delegate void ParamsAcceptHandler();
}
