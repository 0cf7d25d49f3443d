/*
 * Lets the user pick a request direction (route) and a processing state to narrow a request list.
 * DataBind fills both option sets and routes every selection change to ViewUpdated. It then hides
 * the state panel and the separator, so only the route panel shows. SaveOwnPartOfConditions and
 * RestoreOwnPartOfConditions store the two selected values as strings under the ROUTE and STATE
 * keys. PrepareOwnConditions turns the current selection into Condition objects, and the public
 * properties read the same selection for callers.
 */
using MELVILIA.Config;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using ZvitInterface.RTFDoc;
using ZvitInterface.RstCommon;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    /// <summary>
    ///  УК для выбора схемы маршрута и состояния обработки. Используется для дорегулировки условий отбора запросов
    /// </summary>
    public class UCIfrsRoutes : UCSettingsBase
    {
        private const string SETK_ROUTE = "ROUTE";
        private const string SETK_STATE = "STATE";
        private const string COND_INTRASH = "INTRASH";
        private const string COND_STATE = "RSTSTT";
        /// <summary>
        /// -15 means "no filter", both for route and for state; Route maps it to RTFDocRoute.None.
        /// </summary>
        private const int ROUTE_ALL = -15;
        private const int ROUTE_INCOME = 1;
        private const int ROUTE_OUTCOME = 2;
        private const int ROUTE_AUDITOR = 4;
        private const int STATE_ALL = -15;
        private const int STATE_TRASH = -1;
        private const int STATE_INPROC = 3;
        private const int STATE_ARCHIVE = 4;

        private IContainer components = null;
        private UltraLabel lblCpt;
        private UltraOptionSet uosRoutes;
        private UltraPanel ultraPanel1;
        private UltraPanel ultraPanel2;
        private UltraLabel lblCptStan;
        private UltraOptionSet uosStates;
        private UltraPanel ultraPanel3;

        /// <summary>
        /// Null until IsAuditor is first read; the module check then runs once and its result is
        /// reused.
        /// </summary>
        private bool? _IsAuditor = null;
        private bool IsAuditor
        {
            get
            {
                if (!_IsAuditor.HasValue)
                {
                    ZvitInterface.ExeCryptor.IProtect prot = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
                    _IsAuditor = prot.CanRunModule(Globals.CurrentFirm, ZvitInterface.SubSystems.IfrsStatementsRequests);
                }
                return _IsAuditor.Value;
            }
        }

        /// <summary>
        ///  конструктор
        /// </summary>
        public UCIfrsRoutes()
        {
            InitializeComponent();
        }

        public override void DataBind()
        {
            uosRoutes.Items.Clear();
            uosRoutes.Items.Add(ROUTE_ALL, "Всі");
            uosRoutes.Items.Add(ROUTE_INCOME, "Отриманий");
            uosRoutes.Items.Add(ROUTE_OUTCOME, "Виданий");
            // The "from auditor" route is offered only when the module check for the current firm
            // returns false.
            if (!IsAuditor)
            {
                uosRoutes.Items.Add(ROUTE_AUDITOR, "Від аудитора");
            }
            uosRoutes.CreationFilter = new UOSCreationFilter(new int[] { ROUTE_INCOME, ROUTE_OUTCOME, ROUTE_AUDITOR });
            // Any change of the route or state selection reaches ViewUpdated through valueChanged.
            uosRoutes.ValueChanged += new EventHandler(valueChanged);

            uosStates.Items.Clear();
            uosStates.Items.Add(STATE_ALL, "На опрацюванні");
            // Budgets requests get no trash option, so their state list holds only the -15 item.
            if (this.RstType != GalsaRixTypes.Budgets)
            {
                uosStates.Items.Add(STATE_TRASH, "Корзина");
            }
            uosStates.ValueChanged += new EventHandler(valueChanged);
            // Only the route panel stays visible and fills the control; the state list still keeps
            // a value that PrepareOwnConditions and the properties read.
            ultraPanel3.Hide();
            ultraPanel2.Hide();
            ultraPanel1.Dock = DockStyle.Fill;
            this.Height = DPIUtil.RD(112);
        }

        private void valueChanged(object sender, EventArgs e)
        {
            this.ViewUpdated();
        }

        public override void SaveOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            // A null selection writes no key, so a later restore finds nothing for it and falls
            // back to the first item.
            if (uosRoutes.Value != null)
                AddParam(cfg, SETK_ROUTE, uosRoutes.Value.ToString());
            if (uosStates.Value != null)
                AddParam(cfg, SETK_STATE, uosStates.Value.ToString());
        }
        public override void RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            // int.MinValue marks "nothing saved"; no item carries it, so the loops below check
            // nothing for that list.
            int intRoute = int.MinValue;
            int intState = int.MinValue;
            // int.Parse throws on a stored value that is not an integer.
            string route = GetParam(cfg, SETK_ROUTE);
            if (!string.IsNullOrEmpty(route))
                intRoute = int.Parse(route);
            route = GetParam(cfg, SETK_STATE);
            if (!string.IsNullOrEmpty(route))
                intState = int.Parse(route);
            foreach (ValueListItem item in uosRoutes.Items)
            {
                if (Convert.ToInt32(item.DataValue) == intRoute)
                {
                    uosRoutes.CheckedItem = item;
                    break;
                }
            }
            foreach (ValueListItem item in uosStates.Items)
            {
                if (Convert.ToInt32(item.DataValue) == intState)
                {
                    uosStates.CheckedItem = item;
                    break;
                }
            }
            // A saved value with no matching item leaves the list unchecked and it falls back to
            // the first item, e.g. a stored ROUTE "4" for a user who has no auditor item.
            if (uosRoutes.CheckedIndex < 0)
                uosRoutes.CheckedIndex = 0;
            if (uosStates.CheckedIndex < 0)
                uosStates.CheckedIndex = 0;
        }

        protected override List<Condition> PrepareOwnConditions()
        {
            List<Condition> conds = new List<Condition> { };
            // Convert.ToInt16 turns a null selection into 0, which is not -15, so a cleared route
            // still yields a ROUTE = 0 condition.
            if (Convert.ToInt16(uosRoutes.Value) != ROUTE_ALL)
            {
                int route = Convert.ToInt16(uosRoutes.Value);
                conds.Add(new Condition { DataType = typeof(int), Name = SETK_ROUTE, Type = ConditionType.EQ, Value = route });
            }
            // Trash is filtered by the INTRASH flag rather than by the RSTSTT state code.
            if (Convert.ToInt16(uosStates.Value) == STATE_TRASH)
                conds.Add(new Condition { DataType = typeof(int), Name = COND_INTRASH, Type = ConditionType.EQ, Value = 1 });
            else if (Convert.ToInt16(uosStates.Value) != STATE_ALL)
            {
                int state = Convert.ToInt16(uosStates.Value);
                conds.Add(new Condition { DataType = typeof(int), Name = COND_STATE, Type = ConditionType.EQ, Value = state });
            }

            // Added in every case: for trash this is a second INTRASH = 1 condition, and for any
            // other state it is INTRASH = 0.
            conds.Add(new Condition { DataType = typeof(int), Name = COND_INTRASH, Type = ConditionType.EQ, Value = this.InTrash ? 1 : 0 });
            return conds;
        }

        private void uceSprSelect_KeyDown(object sender, KeyEventArgs e)
        {
            // Delete or Backspace clears the route selection; any other key calls Execute.
            if ((e.KeyCode == Keys.Delete) || (e.KeyCode == Keys.Back))
            {
                uosRoutes.Value = null;
                return;
            }
            this.Execute();
        }

        /// <summary>
        ///  заговолок формы
        /// </summary>
        public override string Caption
        {
            get
            {
                return lblCpt.Text;
            }
            set
            {
                lblCpt.Text = value;
            }
        }

        /// <summary>
        ///  возвращает True - если выбран вариант просмотра документов в корзине
        /// </summary>
        public bool InTrash
        {
            // Null-safe: with nothing selected this is false rather than 0 compared against -1.
            get { return (uosStates.Value != null) && (Convert.ToInt32(uosStates.Value) == STATE_TRASH); }
        }
        /// <summary>
        /// покщает выбран вариант "В опрацюванні"
        /// </summary>
        public bool IsInprocMode
        {
            get { return (uosStates.Value != null) && (Convert.ToInt32(uosStates.Value) == STATE_INPROC); }
        }

        /// <summary>
        /// покщает выбран вариант "Архів"
        /// </summary>
        public bool IsArchiveMode
        {
            get { return (uosStates.Value != null) && (Convert.ToInt32(uosStates.Value) == STATE_ARCHIVE); }
        }

        /// <summary>
        ///  выбранный вариант маршрута
        /// </summary>
        public RTFDocRoute Route
        {
            get
            {
                // A null selection converts to 0. Any value other than -15 is cast straight to the
                // enum, e.g. 2 becomes RTFDocRoute value 2.
                int rout = Convert.ToInt32(uosRoutes.Value);
                if (rout == ROUTE_ALL)
                    return RTFDocRoute.None;
                return (RTFDocRoute)rout;
            }
        }
        /// <summary>
        ///  переводит выбранные параметры к первоначальному состоянию
        /// </summary>
        public override void Clear()
        {
            // After DataBind the first item of each list is the -15 "all" option, so this resets
            // both filters.
            if (uosRoutes.Items.Count > 0)
                uosRoutes.Value = uosRoutes.Items[0].DataValue;
            if (uosStates.Items.Count > 0)
                uosStates.Value = uosStates.Items[0].DataValue;
        }

        /// <summary>
        /// Disposes the designer container before the base control is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the designer layout: two panels docked left with a 2-pixel spacer between them,
        /// each holding a caption over an option set. The "Default Item" entries are placeholders
        /// that DataBind clears.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearanceCpt = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearanceRoutes = new Infragistics.Win.Appearance();
            ValueListItem routesDefaultItem = new ValueListItem();
            Infragistics.Win.Appearance appearanceStates = new Infragistics.Win.Appearance();
            ValueListItem statesDefaultItem = new ValueListItem();
            Infragistics.Win.Appearance appearanceCptStan = new Infragistics.Win.Appearance();
            this.lblCpt = new UltraLabel();
            this.uosRoutes = new UltraOptionSet();
            this.ultraPanel1 = new UltraPanel();
            this.ultraPanel2 = new UltraPanel();
            this.uosStates = new UltraOptionSet();
            this.lblCptStan = new UltraLabel();
            this.ultraPanel3 = new UltraPanel();
            ((ISupportInitialize)(this.uosRoutes)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            this.ultraPanel2.ClientArea.SuspendLayout();
            this.ultraPanel2.SuspendLayout();
            ((ISupportInitialize)(this.uosStates)).BeginInit();
            this.ultraPanel3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblCpt
            // 
            appearanceCpt.BackColor = Color.Transparent;
            appearanceCpt.FontData.SizeInPoints = 7.5F;
            appearanceCpt.TextVAlignAsString = "Middle";
            this.lblCpt.Appearance = appearanceCpt;
            this.lblCpt.Dock = DockStyle.Top;
            this.lblCpt.Location = new Point(0, 0);
            this.lblCpt.Name = "lblCpt";
            this.lblCpt.Size = new Size(100, 19);
            this.lblCpt.TabIndex = 0;
            this.lblCpt.Text = "Напрямок:";
            // 
            // uosRoutes
            // 
            appearanceRoutes.BorderColor = Color.FromArgb(211, 220, 230);
            appearanceRoutes.FontData.SizeInPoints = 7.5F;
            this.uosRoutes.Appearance = appearanceRoutes;
            this.uosRoutes.BorderStyle = UIElementBorderStyle.Rounded1;
            this.uosRoutes.Dock = DockStyle.Fill;
            routesDefaultItem.DataValue = "Default Item";
            routesDefaultItem.DisplayText = "Default Item";
            this.uosRoutes.Items.AddRange(new ValueListItem[] { routesDefaultItem });
            this.uosRoutes.ItemSpacingHorizontal = 100;
            this.uosRoutes.ItemSpacingVertical = 5;
            this.uosRoutes.Location = new Point(0, 19);
            this.uosRoutes.Name = "uosRoutes";
            this.uosRoutes.Size = new Size(100, 26);
            this.uosRoutes.TabIndex = 1;
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.BorderStyle = UIElementBorderStyle.None;
            this.ultraPanel1.ClientArea.Controls.Add(this.uosRoutes);
            this.ultraPanel1.ClientArea.Controls.Add(this.lblCpt);
            this.ultraPanel1.Dock = DockStyle.Left;
            this.ultraPanel1.Location = new Point(136, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            this.ultraPanel1.Size = new Size(100, 45);
            this.ultraPanel1.TabIndex = 3;
            // 
            // ultraPanel2
            // 
            this.ultraPanel2.BorderStyle = UIElementBorderStyle.None;
            this.ultraPanel2.ClientArea.Controls.Add(this.uosStates);
            this.ultraPanel2.ClientArea.Controls.Add(this.lblCptStan);
            this.ultraPanel2.Dock = DockStyle.Left;
            this.ultraPanel2.Location = new Point(2, 0);
            this.ultraPanel2.Name = "ultraPanel2";
            this.ultraPanel2.Size = new Size(132, 45);
            this.ultraPanel2.TabIndex = 4;
            // 
            // uosStates
            // 
            appearanceStates.BorderColor = Color.FromArgb(211, 220, 230);
            appearanceStates.FontData.SizeInPoints = 7.5F;
            this.uosStates.Appearance = appearanceStates;
            this.uosStates.BorderStyle = UIElementBorderStyle.Rounded1;
            this.uosStates.Dock = DockStyle.Fill;
            statesDefaultItem.DataValue = "Default Item";
            statesDefaultItem.DisplayText = "Default Item";
            this.uosStates.Items.AddRange(new ValueListItem[] { statesDefaultItem });
            this.uosStates.ItemSpacingHorizontal = 100;
            this.uosStates.ItemSpacingVertical = 5;
            this.uosStates.Location = new Point(0, 19);
            this.uosStates.Name = "uosStates";
            this.uosStates.Size = new Size(132, 26);
            this.uosStates.TabIndex = 1;
            // 
            // lblCptStan
            // 
            appearanceCptStan.BackColor = Color.Transparent;
            appearanceCptStan.FontData.SizeInPoints = 7.5F;
            appearanceCptStan.TextVAlignAsString = "Middle";
            this.lblCptStan.Appearance = appearanceCptStan;
            this.lblCptStan.Dock = DockStyle.Top;
            this.lblCptStan.Location = new Point(0, 0);
            this.lblCptStan.Name = "lblCptStan";
            this.lblCptStan.Size = new Size(132, 19);
            this.lblCptStan.TabIndex = 0;
            this.lblCptStan.Text = "Стан обробки:";
            // 
            // ultraPanel3
            // 
            this.ultraPanel3.Dock = DockStyle.Left;
            this.ultraPanel3.Location = new Point(134, 0);
            this.ultraPanel3.Margin = new Padding(0);
            this.ultraPanel3.Name = "ultraPanel3";
            this.ultraPanel3.Size = new Size(2, 45);
            this.ultraPanel3.TabIndex = 2;
            // 
            // UCIfrsRoutes
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.Transparent;
            this.Controls.Add(this.ultraPanel1);
            this.Controls.Add(this.ultraPanel3);
            this.Controls.Add(this.ultraPanel2);
            this.Name = "UCRoutes";
            this.Padding = new Padding(2, 0, 2, 0);
            this.Size = new Size(252, 45);
            ((ISupportInitialize)(this.uosRoutes)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            this.ultraPanel2.ClientArea.ResumeLayout(false);
            this.ultraPanel2.ResumeLayout(false);
            ((ISupportInitialize)(this.uosStates)).EndInit();
            this.ultraPanel3.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
