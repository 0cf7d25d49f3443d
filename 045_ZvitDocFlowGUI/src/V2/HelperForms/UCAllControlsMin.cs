/*
 * Builds a filter panel that hosts only a date selector and a header label inside a scrolling
 * panel, and exposes them through IRstFilterView. Most interface members return fixed values:
 * Route is Out, the trash, archive and in-process flags are false, SelectedDocTypes is null, and
 * RstType is RST_SEVDO. The date members read dtSelect while it is visible and fall back to Period
 * mode, Day type and a null period otherwise. GetFieldInfoString joins the info lines of settings
 * controls whose names are not in TemporaryDisabledControls. UpdateView only empties that list
 * between FreezePanel and ResumePanel, and dtSelect's period-type change is relayed as
 * PeriodModeChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinMaskedEdit;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using System.ComponentModel;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    /// <summary>
    /// Набор контролов для формирования условия отбора.
    /// </summary>
    public class UCAllControlsMin : UserControl, IRstFilterView
    {
        /// <summary>
        /// Only "DOCDATE" is on by default, which is the ConditionName given to dtSelect, the
        /// single condition control here.
        /// </summary>
        private string[] _EnabledByDefault = new string[] { "DOCDATE" };

        /// <summary>
        /// Список условий, включеных по умолчанию.
        /// </summary>
        public string[] EnabledByDefault
        {
            get { return _EnabledByDefault; }
        }

        private const string STK_ENABLED = "H";

        private Dictionary<string, bool> _EnabledEditors;

        /// <summary>
        /// Установка ограничений на редактирование контролов.
        /// </summary>
        /// <param name="enabledEditors"></param>
        public void SetEnabledEditors(Dictionary<string, bool> enabledEditors)
        {
            // The dictionary is kept by reference, so later changes the caller makes to it are
            // seen through this field.
            _EnabledEditors = enabledEditors;
        }

        /// <summary>
        /// Событие, сигнализирующее об изменении режима выбора даты
        /// </summary>
        public event PeriodModeChangedHandler PeriodModeChanged;

        private RTFDocRoute _AllowedRoute;

        /// <summary>
        /// Разрешённый для указания маршрут.
        /// </summary>
        public RTFDocRoute AllowedRoute
        {
            get { return _AllowedRoute; }
            set
            {
                // The value is only stored here and is not passed to any child control.
                _AllowedRoute = value;
            }
        }

        /// <summary>
        /// Perdmode
        /// </summary>
        public RstPerType PerMode
        {
            get
            {
                // A hidden selector reports Period mode instead of its own RstPerMode.
                return dtSelect.Visible ? dtSelect.RstPerMode : RstPerType.Period;
            }
        }

        /// <summary>
        /// Route
        /// </summary>
        public RTFDocRoute Route
        {
            get
            {
                // Fixed to Out, so setting AllowedRoute has no effect on it.
                return RTFDocRoute.Out;
            }
        }

        public bool IsIntrash
        {
            get { return false; }
        }

        /// <summary>
        /// PerType
        /// </summary>
        public EPeriodType PerType
        {
            get
            {
                return dtSelect.Visible ? dtSelect.PerType: EPeriodType.Day;
            }
        }

        /// <summary>
        /// Period
        /// </summary>
        public DateTime? Period
        {
            get
            {
                // The cast gives both branches the type DateTime?, so a hidden selector can yield
                // null.
                return dtSelect.Visible ? (DateTime?) dtSelect.Period : null;
            }
        }

        /// <summary>
        /// GetDatesRange
        /// </summary>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public bool GetDatesRange(out DateTime? start, out DateTime? end)
        {
            // This delegates to dtSelect without checking Visible, unlike the date properties
            // above.
            return dtSelect.GetInterval(out start, out end);
        }

        public List<int> SelectedDocTypes
        {
            get { return null; }
        }

        public bool IsArchiveMode
        {
            get { return false; }
        }

        public bool IsInprocMode
        {
            get { return false; }
        }

        /// <summary>
        /// This is the same list instance that TemporaryDisabledControls returns, so callers change
        /// it in place.
        /// </summary>
        public List<string> _TemporaryDisabledControls = new List<string>();

        /// <summary>
        /// Список временно выключеных контролов.
        /// </summary>
        public List<string> TemporaryDisabledControls
        {
            get { return _TemporaryDisabledControls; }
        }

        /// <summary>
        /// Вовращает строку с описанием фильтра
        /// </summary>
        /// <returns></returns>
        public string GetFieldInfoString()
        {
            StringBuilder builder = new StringBuilder();

            // Only UCSettingsBase children contribute, so the zclDoc header is skipped by the type
            // check.
            foreach(Control control in scrollPanel.ClientArea.Controls)
            {
                if(control is UCSettingsBase)
                {
                    UCSettingsBase uc = (UCSettingsBase)control;

                    string str = uc.GetInfoString();
                    // A null info string or a listed condition name drops that line, and each kept
                    // line ends with a newline. If nothing matches, the result is an empty string.
                    if(str != null && !TemporaryDisabledControls.Contains(uc.ConditionName))
                        builder.AppendLine(str);
                }
            }

            return builder.ToString();
        }

        /// <summary>
        /// Возвращает коллекцию, содержащую UC настроек.
        /// </summary>
        public Control.ControlCollection NestedControls
        {
            get
            {
                return scrollPanel.ClientArea.Controls;
            }
        }

        /// <summary>
        /// Замораживает обновление панели.
        /// </summary>
        public void FreezePanel()
        {
            // This must be balanced by ResumePanel, which undoes the two calls in reverse order.
            this.scrollPanel.BeginUpdate();
            this.scrollPanel.ClientArea.SuspendLayout();
        }

        /// <summary>
        /// Обновляет состояние контролов на панели.
        /// </summary>
        public void ResumePanel()
        {
            this.scrollPanel.ClientArea.ResumeLayout();
            this.scrollPanel.EndUpdate();
        }

        public void UpdateView()
        {
            try
            {
                FreezePanel();

                // Nothing is added back here, so after UpdateView every condition counts again in
                // GetFieldInfoString.
                TemporaryDisabledControls.Clear();

            }
            finally
            {
                ResumePanel();
            }
        }

        /// <summary>
        /// Disable editors according to the license
        /// </summary>
        public void DisableEditorsAccordingToLicense()
        {
        }

        /// <summary>
        /// RST_TYPE
        /// </summary>
        public ZvitInterface.RstCommon.GalsaRixTypes RstType
        {
            get
            {
                return RstCommon.GalsaRixTypes.RST_SEVDO;
            }
        }

        /// <summary>
        /// Список условий для которых необходимо исключить возможность записи в User Settings
        /// </summary>
        public List<string> ExcludeFromSettings
        {
            get
            {
                // A new list is built on each read, so changes a caller makes never reach later
                // reads.
                return new List<string>()
                {
                    "DOCDATE"
                };
            }
        }

        public UCAllControlsMin()
        {
            InitializeComponent();

            // The subscription must follow InitializeComponent, because dtSelect is created there.
            dtSelect.PeriodTypeChanged += dtSelect_PeriodTypeChanged;
        }

        private void dtSelect_PeriodTypeChanged(object sender, EventArgs e)
        {
            // The handler takes no arguments, so sender and e are dropped, and nothing is raised
            // when there are no subscribers.
            if (PeriodModeChanged != null)
                PeriodModeChanged();
        }

        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; base.Dispose disposes the child
            // controls.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.dtSelect = new UCDTESwitch();
            this.zclDoc = new ZvitClientInterface.ZvitColorLabel();
            this.scrollPanel = new Infragistics.Win.Misc.UltraPanel();
            this.scrollPanel.ClientArea.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // dtSelect
            // 
            this.dtSelect.BackColor = System.Drawing.Color.Transparent;
            this.dtSelect.Caption = "Дата:";
            this.dtSelect.ConditionName = "DOCDATE";
            this.dtSelect.ConditionsProvider = null;
            this.dtSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtSelect.Location = new System.Drawing.Point(0, 74);
            this.dtSelect.Name = "dtSelect";
            this.dtSelect.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.dtSelect.Period = new System.DateTime(2016, 4, 1, 0, 0, 0, 0);
            this.dtSelect.RstPerMode = RstPerType.Period;
            this.dtSelect.Size = new System.Drawing.Size(261, 176);
            this.dtSelect.TabIndex = 0;
            // 
            // zclDoc
            // 
            appearance1.TextHAlignAsString = "Center";
            appearance1.TextVAlignAsString = "Middle";
            this.zclDoc.Appearance = appearance1;
            this.zclDoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.zclDoc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zclDoc.Location = new System.Drawing.Point(0, 0);
            this.zclDoc.Name = "zclDoc";
            this.zclDoc.Size = new System.Drawing.Size(261, 23);
            this.zclDoc.TabIndex = 21;
            this.zclDoc.Text = "Документ";
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            // 
            // scrollPanel
            // 
            this.scrollPanel.AutoScroll = true;
            // 
            // scrollPanel.ClientArea
            // 
            this.scrollPanel.ClientArea.Controls.Add(this.dtSelect);
            this.scrollPanel.ClientArea.Controls.Add(this.zclDoc);
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.Location = new System.Drawing.Point(0, 0);
            this.scrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.Size = new System.Drawing.Size(278, 550);
            this.scrollPanel.TabIndex = 25;
            // 
            // UCAllControlsMin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.scrollPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCAllExciseControls";
            this.Size = new System.Drawing.Size(278, 550);
            this.scrollPanel.ClientArea.ResumeLayout(false);
            this.scrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Both child controls are docked Top. WinForms docks the last-added child first, so zclDoc
        /// sits above dtSelect.
        /// </summary>
        private UCDTESwitch dtSelect;
        private ZvitClientInterface.ZvitColorLabel zclDoc;
        private Infragistics.Win.Misc.UltraPanel scrollPanel;
    }
}
