/*
 * Base user control for a filter settings panel that turns its own input into query conditions and
 * saves its state into a shared string dictionary. A host assigns a conditions provider, and
 * derived controls override DataBind, SaveOwnPartOfConditions, RestoreOwnPartOfConditions and
 * PrepareOwnConditions. AddOwnConditions collects the prepared conditions, adjusts fractional
 * upper bounds and appends them to the provider's list. Saved values are keyed by GetUniqueName
 * plus "@" plus a parameter name, so several controls can share one dictionary. At run time the
 * control moves its children into a borderless panel and keeps stretched and right-anchored
 * children aligned on resize.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using ZvitInterface.RstCommon;
using Infragistics.Win.Misc;
using System.Globalization;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public class UCSettingsBase : UserControl, IEditorControlHolder
    {

        /// <summary>
        /// Set only through ConditionsProvider and null until then; while null, Execute does
        /// nothing and RstType throws.
        /// </summary>
        private IConditionsProvider _ConditionsProvider;

        protected const string DATE_FORMAT = "dd.MM.yyyy";
        protected const string DATE_TIME_FORMAT = "dd.MM.yyyy HH.mm.ss";
        /// <summary>
        /// Key pattern for per-row checkbox entries, so row code 5 gives "CHECKED5".
        /// </summary>
        private const string SETK_CHECKED = "CHECKED{0}";

        public virtual string Caption 
        {
            get;
            set;
        }

        public string ConditionName
        {
            get;
            set;
        }

        /// <summary>
        /// A null assignment is ignored and keeps the current provider. Each non-null assignment
        /// subscribes StorageChanged to that provider's StorageChanging event.
        /// </summary>
        public IConditionsProvider ConditionsProvider 
        {
            get
            {
                return _ConditionsProvider;
            }
            set
            {
                if (value == null) { return; }
                _ConditionsProvider = value;
                _ConditionsProvider.StorageChanging += StorageChanged; 
            } 
        }

        public event ViewUpdatedDelegate ViewUpdatedEvent;

        public UCSettingsBase()
        {
            InitializeComponent();
        }
		
		/// <summary>
		/// Raises ViewUpdatedEvent with this control as the argument, and does nothing when no
		/// handler is attached.
		/// </summary>
		protected void ViewUpdated()
        {
            if (ViewUpdatedEvent != null) { ViewUpdatedEvent(this); }
        }

        /// <summary>
        /// Runs when the provider raises StorageChanging; derived controls override it to react,
        /// while the base does nothing.
        /// </summary>
        protected virtual void StorageChanged(string sprName) { }

        public virtual void DataBind() { }
        public virtual void SaveOwnPartOfConditions(Dictionary<string, string> cfg) { }
        public virtual void RestoreOwnPartOfConditions(Dictionary<string, string> cfg) { }

        protected string FormatDate(DateTime dt)
        {
            return dt.ToString(DATE_FORMAT);
        }

        /// <summary>
        /// Accepts only the exact dd.MM.yyyy layout under the invariant culture, so "31.12.2020"
        /// gives a boxed DateTime. Null, empty or mismatched text such as "2020-12-31" gives null.
        /// </summary>
        protected object ParseDate(string val)
        {
            DateTime res;
            if (DateTime.TryParseExact(val, DATE_FORMAT, CultureInfo.InvariantCulture, DateTimeStyles.None, out res)) { return res; }
            return null;
        }

        /// <summary>
        /// The key is GetUniqueName() + "@" + paramName, so ConditionName "Org" and "CHECKED5" give
        /// "Org@CHECKED5". An existing entry is overwritten, and a null value is stored as an empty
        /// string.
        /// </summary>
        protected void AddParam(Dictionary<string, string> cfg, string paramName, string paramVal)
        {
            cfg[GetUniqueName() + "@" + paramName] = paramVal ?? string.Empty;
        }

        /// <summary>
        /// Builds the same key as AddParam and returns null when that key is absent.
        /// </summary>
        protected string GetParam(Dictionary<string, string> cfg, string paramName)
        {
            string res;
            cfg.TryGetValue(GetUniqueName() + "@" + paramName, out res);
            return res;
        }

        /// <summary>
        /// Each row must have CODE and CHECKED cells. The method stores one "True" or "False" entry
        /// per row, keyed by the row's integer CODE.
        /// </summary>
        protected void SaveConfigFromGrid(Dictionary<string, string> cfg, RowsCollection rows)
        {
            foreach (UltraGridRow row in rows)
            {
                AddParam(cfg, string.Format(SETK_CHECKED, Convert.ToInt32(row.Cells["CODE"].Value)), Convert.ToBoolean(row.Cells["CHECKED"].Value).ToString());
            }
        }

        protected void RestoreConfigToGrid(Dictionary<string, string> cfg, RowsCollection rows)
        {
            foreach (UltraGridRow row in rows)
            {
                int code = Convert.ToInt32(row.Cells["CODE"].Value);
                string val = GetParam(cfg, string.Format(SETK_CHECKED, code));
                // A missing entry, or one that converts to false, unchecks the row, so rows absent
                // from the saved dictionary come back unchecked.
                if (string.IsNullOrEmpty(val) || !Convert.ToBoolean(val))
                {
                    row.Cells["CHECKED"].Value = false;
                }
                else
                {
                    row.Cells["CHECKED"].Value = true;
                }
            }
        }

        /// <summary>
        /// Joins the values with commas and no spaces, so [3, 7, 12] gives "3,7,12" and an empty
        /// list gives "".
        /// </summary>
        protected string GetStringFromList(List<long> lst)
        {
            StringBuilder sb = new StringBuilder();
            for (int i = 0; i < lst.Count; i++)
            {
                if (i > 0) { sb.Append(","); }
                sb.Append(lst[i].ToString());
            }
            return sb.ToString();
        }

        /// <summary>
        /// This is the inverse of GetStringFromList. Null gives null and "" gives an empty list.
        /// Empty pieces are skipped, so "3,,7" gives [3, 7], and a piece that is not an integer
        /// throws FormatException.
        /// </summary>
        protected List<long> GetListFromString(string val)
        {
            if (val == null) { return null; }
            string[] arr = val.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
            List<long> res = new List<long>();
            foreach (string s in arr)
            {
                res.Add(Convert.ToInt64(s));
            }
            return res;
        }
		
		public virtual void Clear()
        {
        }
		
		/// <summary>
		/// Asks the provider to run the query, for example when a derived control sees Enter. It
		/// does nothing when no provider is set.
		/// </summary>
		protected void Execute()
        {
            if (_ConditionsProvider != null) { _ConditionsProvider.OnExecute(); }
        }

        /// <summary>
        /// Whenever PrepareOwnConditions returns a list, ConditionsProvider must be set and its
        /// Conditions must be a List&lt;Condition&gt;, because the result is appended to it.
        /// </summary>
        public void AddOwnConditions()
        {
            List<Condition> conditions = PrepareOwnConditions();
            if (conditions != null)
            {
                double cond_value = 0;
                long cond_value_long = 0;
                foreach (Condition cnd in conditions)
                {
                    if (cnd.DataType.Name == "Decimal" || cnd.DataType.Name == "Double")
                    {
                        // Fractional upper bounds on decimal or double columns are nudged by
                        // 5e-05, so Less 10.5 becomes 10.49995 and LessOrEqual 10.5 becomes
                        // 10.50005. Zero, null and whole values such as 10 are left unchanged.
                        if (cnd.Type == ConditionType.Less || cnd.Type == ConditionType.LessOrEqual)
                        {
                            // A value that cannot be converted to double or long throws here, and
                            // the exception is swallowed, so that condition keeps its value.
                            try
                            {
                                cond_value = cnd.Value != null ? Convert.ToDouble(cnd.Value) : 0;
                                cond_value_long = cnd.Value != null ? Convert.ToInt64(cnd.Value) : 0;
                                if (cond_value != 0 && cond_value != Convert.ToDouble(cond_value_long))
                                {
                                    cnd.Value = cond_value + (cnd.Type == ConditionType.Less ? -5e-05 : 5e-05);
                                }
                            }
                            catch (Exception)
                            {
                            }
                        }
                    }
                    // Conditions without a name take this control's ConditionName, and every
                    // condition is marked as an alias.
                    if (String.IsNullOrEmpty(cnd.Name))
                    {
                        cnd.Name = ConditionName;
                    }
                    cnd.Alias = true;
                }
                ((List<Condition>)_ConditionsProvider.Conditions).AddRange(conditions);                
            }
        }

        protected virtual List<Condition> PrepareOwnConditions()
        {
            return null;
        }

        public virtual bool ValidateUserInput(bool showMessage)
        { 
            return true;
        }

        public virtual string GetInfoString()
        {
            return null;
        }

        /// <summary>
        /// This is the default key prefix for AddParam and GetParam; derived controls can override
        /// it to keep their entries apart.
        /// </summary>
        public virtual string GetUniqueName()
        {
            return ConditionName;
        }

        protected GalsaRixTypes RstType 
        {
            get
            {
                return _ConditionsProvider.RstType;
            }
        }

        /// <summary>
        /// Created in OnLoad. It stays null in design mode and for UCSetParamValues, and resizing
        /// then has no panel to adjust.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _Panel;

        /// <summary>
        /// Keeps the panel the size of the control. Children anchored both left and right are
        /// widened to the control width minus 7, so 252 gives 245. Children anchored right are then
        /// moved to 3 pixels from the panel's right edge.
        /// </summary>
        protected override void OnClientSizeChanged(EventArgs e)
        {
            if (this._Panel != null)
            {
                _Panel.ClientSize = this.ClientSize;

                foreach (Control c in _Panel.ClientArea.Controls)
                {
                    if ((c.Anchor & AnchorStyles.Right) != 0 && (c.Anchor & AnchorStyles.Left) != 0)
                    {
                        c.ClientSize = new Size(this.ClientSize.Width - 7, c.ClientSize.Height);
                    }

                    if ((c.Anchor & AnchorStyles.Right) != 0)
                    {
                        c.Location = new Point(_Panel.ClientArea.Width - c.Width - 3, c.Location.Y);
                    }
                }
            }

            base.OnClientSizeChanged(e);
        }

        private const Infragistics.Win.UIElementBorderStyle DefaultUIElementBorderStyle = Infragistics.Win.UIElementBorderStyle.None;

        /// <summary>
        /// Outside design mode, and for any control other than UCSetParamValues, moves all child
        /// controls into a new borderless panel, which becomes the control's only direct child.
        /// </summary>
        protected override void OnLoad(EventArgs e)
        {
            if (!DesignMode && !(this is UCSetParamValues))
            {
                try
                {
                    this.SuspendLayout();

                    _Panel = new Infragistics.Win.Misc.UltraPanel();

                    _Panel.BorderStyle = DefaultUIElementBorderStyle;
                    _Panel.Size = this.Size;
                    _Panel.ClientSize = this.ClientSize;

                    // Walks backwards so that RemoveAt(i) does not shift the controls not yet
                    // moved.
                    for (int i = this.Controls.Count - 1; i >= 0; i--)
                    {
                        Control c = this.Controls[i];
                        this.Controls.RemoveAt(i);

                        this._Panel.ClientArea.Controls.Add(c);
                    }

                    this._Panel.Parent = this;
                }
                finally
                {
                    // Resumes layout even if moving the controls throws.
                    this.ResumeLayout();
                }
            }

            base.OnLoad(e);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
