/*
 * Builds a filter panel with a full set of condition controls: direction (routes), date, urgency,
 * purpose, document state, executant, due date and two partner editors, all inside a scrolling
 * panel. Route, the trash flag and the archive and in-process modes are read live from routes, and
 * AllowedRoute is pushed into it. The constructor relays dtSelect's period-type change as
 * PeriodModeChanged, fixes RstType to RST_OVV and passes the given period types to
 * dtSelect.HideControls. UpdateView must run after the trash state changes: while routes is in
 * trash, it hides dtSelect and lists "DOCDATE" as temporarily disabled, so the date drops out of
 * the info string.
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
    public class UCAllControlsSevOvv : UserControl, IRstFilterView
    {
        /// <summary>
        /// DOCDATE, SENDSTT, PEDRPOU and PNAME match ConditionName values set in
        /// InitializeComponent.
        /// </summary>
        private string[] _EnabledByDefault = new string[] { "DOCDATE", "SENDSTT", "SDOCTYPE_E", "UKTZED", "PEDRPOU", "PNAME", "PINDTAXNUM" };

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
                _AllowedRoute = value;
                // The value is also forwarded to routes, so the stored value and the child's value
                // stay equal after each set.
                routes.AllowedRoute = _AllowedRoute;
            }
        }

        /// <summary>
        /// Perdmode
        /// </summary>
        public RstPerType PerMode
        {
            get
            {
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
                // This is read from routes on every access, with no cached copy.
                return routes.Route;
            }
        }

        /// <summary>
        /// IsIntrash
        /// </summary>
        public bool IsIntrash
        {
            get
            {
                return routes.InTrash;
            }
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
            // The out parameters must be assigned before the short-circuit below. When routes is
            // in trash, GetInterval is not called, and the method returns false with both dates
            // null.
            start = null;
            end = null;
            return !routes.InTrash && dtSelect.GetInterval(out start, out end);
        }

        /// <summary>
        /// SelectedDocTypes
        /// </summary>
        public List<int> SelectedDocTypes
        {
            get
            {
                // A hidden state control yields null; otherwise the result of GetSelectedValues is
                // cast to List<int>.
                return sendstt.Visible ? (List<int>) sendstt.GetSelectedValues() : null;
            }
        }

        /// <summary>
        /// IsArchiveMode
        /// </summary>
        public bool IsArchiveMode
        {
            get { return this.routes.IsArchiveMode; }
        }

        /// <summary>
        /// IsInprocMode
        /// </summary>
        public bool IsInprocMode
        {
            get { return this.routes.IsInprocMode; }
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

            // Children are walked in the order they were added, partnerName first and zclDoc last.
            // Only UCSettingsBase instances contribute.
            foreach(Control control in scrollPanel.ClientArea.Controls)
            {
                if(control is UCSettingsBase)
                {
                    UCSettingsBase uc = (UCSettingsBase)control;

                    string str = uc.GetInfoString();
                    // For example, once UpdateView has run while routes is in trash, "DOCDATE" is
                    // in the list, so dtSelect's line is left out even if it returns text.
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
        /// This is set only in the constructor, to RST_OVV.
        /// </summary>
        private RstCommon.GalsaRixTypes _RstType;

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

                // The list is cleared first so that names from a previous call don't linger. It is
                // then rebuilt from the current trash state.
                TemporaryDisabledControls.Clear();

                // Hiding dtSelect also makes PerMode, PerType and Period fall back to Period, Day
                // and null until the next update leaves trash.
                if(routes.InTrash)
                {
                    dtSelect.Visible  = false;
                    TemporaryDisabledControls.Add(dtSelect.ConditionName);
                }
                else
                {
                    dtSelect.Visible = true;
                }

                // The partner header is shown when at least one partner editor is visible. This
                // method does not change their visibility.
                zclPartner.Visible = partnerName.Visible || pedrpou.Visible;

                // Both partner editors are re-enabled on every update, whatever state they were
                // left in before.
                partnerName.Enabled = true;
                pedrpou.Enabled = true;
            }
            finally
            {
                // This runs even if a step above throws, so the panel is never left frozen.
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
                return _RstType;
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

        public UCAllControlsSevOvv(List<RstPerType> types)
        {
            InitializeComponent();

            // The subscription must follow InitializeComponent, because dtSelect is created there.
            dtSelect.PeriodTypeChanged += dtSelect_PeriodTypeChanged;

            _RstType = RstCommon.GalsaRixTypes.RST_OVV;

            // The list is handed to dtSelect unchanged, after the designer has set RstPerMode to
            // Period.
            dtSelect.HideControls(types);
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
            if (disposing && (components != null))
            {
                // Only the designer container is disposed here; base.Dispose disposes the child
                // controls.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            this.zclDoc = new ZvitClientInterface.ZvitColorLabel();
            this.zclPartner = new ZvitClientInterface.ZvitColorLabel();
            this.scrollPanel = new Infragistics.Win.Misc.UltraPanel();
            this.partnerName = new UCSprEditorHor();
            this.pedrpou = new UCSprEditorHor();
            this.executant = new UCSprComboVert();
            this.duedate = new UCDTE2();
            this.sendstt = new UCSprComboVert();
            this.purpdoc = new UCSprComboVert();
            this.urgent = new UCCheckbox();
            this.dtSelect = new UCDTESwitch();
            this.routes = new UCRoutes();
            this.scrollPanel.ClientArea.SuspendLayout();
            this.scrollPanel.SuspendLayout();
            this.SuspendLayout();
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
            // 
            // zclPartner
            // 
            appearance2.TextHAlignAsString = "Center";
            appearance2.TextVAlignAsString = "Middle";
            this.zclPartner.Appearance = appearance2;
            this.zclPartner.Dock = System.Windows.Forms.DockStyle.Top;
            this.zclPartner.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.zclPartner.Location = new System.Drawing.Point(0, 570);
            this.zclPartner.Name = "zclPartner";
            this.zclPartner.Size = new System.Drawing.Size(261, 23);
            this.zclPartner.TabIndex = 22;
            this.zclPartner.Text = "Контрагент";
            // 
            // scrollPanel
            // 
            this.scrollPanel.AutoScroll = true;
            // 
            // scrollPanel.ClientArea
            // 
            this.scrollPanel.ClientArea.Controls.Add(this.partnerName);
            this.scrollPanel.ClientArea.Controls.Add(this.pedrpou);
            this.scrollPanel.ClientArea.Controls.Add(this.zclPartner);
            this.scrollPanel.ClientArea.Controls.Add(this.executant);
            this.scrollPanel.ClientArea.Controls.Add(this.duedate);
            this.scrollPanel.ClientArea.Controls.Add(this.sendstt);
            this.scrollPanel.ClientArea.Controls.Add(this.purpdoc);
            this.scrollPanel.ClientArea.Controls.Add(this.urgent);
            this.scrollPanel.ClientArea.Controls.Add(this.dtSelect);
            this.scrollPanel.ClientArea.Controls.Add(this.routes);
            this.scrollPanel.ClientArea.Controls.Add(this.zclDoc);
            this.scrollPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.scrollPanel.Location = new System.Drawing.Point(0, 0);
            this.scrollPanel.Margin = new System.Windows.Forms.Padding(0);
            this.scrollPanel.Name = "scrollPanel";
            this.scrollPanel.Size = new System.Drawing.Size(278, 550);
            this.scrollPanel.TabIndex = 25;
            // 
            // partnerName
            // 
            this.partnerName.BackColor = System.Drawing.Color.Transparent;
            this.partnerName.Caption = "Назва:";
            this.partnerName.ConditionName = "PNAME";
            this.partnerName.ConditionsProvider = null;
            this.partnerName.Dock = System.Windows.Forms.DockStyle.Top;
            this.partnerName.Location = new System.Drawing.Point(0, 621);
            this.partnerName.Name = "partnerName";
            this.partnerName.SelectedSprRow = null;
            this.partnerName.Size = new System.Drawing.Size(261, 28);
            this.partnerName.SprField = "PNAME";
            this.partnerName.SprName = "HBPARTNER";
            this.partnerName.TabIndex = 12;
            // 
            // pedrpou
            // 
            this.pedrpou.BackColor = System.Drawing.Color.Transparent;
            this.pedrpou.Caption = "ЄДРПОУ:";
            this.pedrpou.ConditionName = "PEDRPOU";
            this.pedrpou.ConditionsProvider = null;
            this.pedrpou.Dock = System.Windows.Forms.DockStyle.Top;
            this.pedrpou.Location = new System.Drawing.Point(0, 593);
            this.pedrpou.Name = "pedrpou";
            this.pedrpou.SelectedSprRow = null;
            this.pedrpou.Size = new System.Drawing.Size(261, 28);
            this.pedrpou.SprField = "PEDRPOU";
            this.pedrpou.SprName = "HBPARTNER";
            this.pedrpou.TabIndex = 24;
            // 
            // executant
            // 
            this.executant.BackColor = System.Drawing.Color.Transparent;
            this.executant.Caption = "Виконавець";
            this.executant.ConditionName = "EXECUTANT";
            this.executant.ConditionsProvider = null;
            this.executant.Dock = System.Windows.Forms.DockStyle.Top;
            this.executant.Location = new System.Drawing.Point(0, 520);
            this.executant.Name = "executant";
            this.executant.Size = new System.Drawing.Size(261, 50);
            this.executant.SprName = "HBVO";
            this.executant.TabIndex = 30;
            // 
            // duedate
            // 
            this.duedate.BackColor = System.Drawing.Color.Transparent;
            this.duedate.Caption = "Термін виконання";
            this.duedate.ConditionName = "DUEDATE";
            this.duedate.ConditionsProvider = null;
            this.duedate.Dock = System.Windows.Forms.DockStyle.Top;
            this.duedate.Location = new System.Drawing.Point(0, 470);
            this.duedate.Name = "duedate";
            this.duedate.Padding = new System.Windows.Forms.Padding(0, 0, 1, 0);
            this.duedate.Size = new System.Drawing.Size(261, 50);
            this.duedate.TabIndex = 29;
            // 
            // sendstt
            // 
            this.sendstt.BackColor = System.Drawing.Color.Transparent;
            this.sendstt.Caption = "Стан документа";
            this.sendstt.ConditionName = "SENDSTT";
            this.sendstt.ConditionsProvider = null;
            this.sendstt.Dock = System.Windows.Forms.DockStyle.Top;
            this.sendstt.Location = new System.Drawing.Point(0, 420);
            this.sendstt.Name = "sendstt";
            this.sendstt.Size = new System.Drawing.Size(261, 50);
            this.sendstt.SprName = "SENDSTT";
            this.sendstt.TabIndex = 9;
            // 
            // purpdoc
            // 
            this.purpdoc.BackColor = System.Drawing.Color.Transparent;
            this.purpdoc.Caption = "Призначення документа";
            this.purpdoc.ConditionName = "PURPTYPE";
            this.purpdoc.ConditionsProvider = null;
            this.purpdoc.Dock = System.Windows.Forms.DockStyle.Top;
            this.purpdoc.Location = new System.Drawing.Point(0, 370);
            this.purpdoc.Name = "purpdoc";
            this.purpdoc.Size = new System.Drawing.Size(261, 50);
            this.purpdoc.SprName = "HBPURPDOC";
            this.purpdoc.TabIndex = 7;
            // 
            // urgent
            // 
            this.urgent.Caption = "Терміновий";
            this.urgent.ConditionName = "URGENT";
            this.urgent.ConditionsProvider = null;
            this.urgent.Dock = System.Windows.Forms.DockStyle.Top;
            this.urgent.Location = new System.Drawing.Point(0, 340);
            this.urgent.Name = "urgent";
            this.urgent.Size = new System.Drawing.Size(261, 30);
            this.urgent.TabIndex = 31;
            // 
            // dtSelect
            // 
            this.dtSelect.BackColor = System.Drawing.Color.Transparent;
            this.dtSelect.Caption = "Дата:";
            this.dtSelect.ConditionName = "DOCDATE";
            this.dtSelect.ConditionsProvider = null;
            this.dtSelect.CrtDateCaption = "Створення/Отримання";
            this.dtSelect.Dock = System.Windows.Forms.DockStyle.Top;
            this.dtSelect.Location = new System.Drawing.Point(0, 138);
            this.dtSelect.Name = "dtSelect";
            this.dtSelect.Padding = new System.Windows.Forms.Padding(0, 0, 3, 0);
            this.dtSelect.Period = new System.DateTime(2020, 7, 1, 0, 0, 0, 0);
            this.dtSelect.RstPerMode = RstPerType.Period;
            this.dtSelect.Size = new System.Drawing.Size(261, 202);
            this.dtSelect.TabIndex = 0;
            // 
            // routes
            // 
            this.routes.AllowedRoute = default(RTFDocRoute);
            this.routes.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.routes.BackColor = System.Drawing.Color.White;
            this.routes.Caption = "Напрямок:";
            this.routes.ConditionName = "ROUTE";
            this.routes.ConditionsProvider = null;
            this.routes.Dock = System.Windows.Forms.DockStyle.Top;
            this.routes.Location = new System.Drawing.Point(0, 23);
            this.routes.Name = "routes";
            this.routes.Padding = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.routes.Size = new System.Drawing.Size(261, 115);
            this.routes.TabIndex = 16;
            // 
            // UCAllControlsSevOvv
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.scrollPanel);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "UCAllControlsSevOvv";
            this.Size = new System.Drawing.Size(278, 550);
            this.scrollPanel.ClientArea.ResumeLayout(false);
            this.scrollPanel.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// All these controls are docked Top, and WinForms docks the last-added child first. So
        /// zclDoc, added last, sits at the top, followed by routes and dtSelect, and partnerName,
        /// added first, sits at the bottom, as the designer Location values show.
        /// </summary>
        private UCDTESwitch dtSelect;
        private UCSprComboVert purpdoc;
        private UCSprComboVert sendstt;
        private UCSprEditorHor partnerName;
        private UCRoutes routes;
        private ZvitClientInterface.ZvitColorLabel zclDoc;
        private ZvitClientInterface.ZvitColorLabel zclPartner;
        private UCSprEditorHor pedrpou;
        private Infragistics.Win.Misc.UltraPanel scrollPanel;
        private UCDTE2 duedate;
        private UCSprComboVert executant;
        private UCCheckbox urgent;
    }
}
