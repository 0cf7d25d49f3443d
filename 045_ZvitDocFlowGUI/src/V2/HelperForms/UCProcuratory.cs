/*
 * Edits a procuration filter made of five text fields and two date ranges, and turns it into
 * search conditions. The Procuration property copies every editor into the cached _Procuration
 * object on each read, and UnwrapProcuration copies that object back into the editors. An unset
 * date is null in an editor and DateTime.MinValue in the object. Saving stores the object's string
 * form under one key, restoring parses it and refills the editors, and PrepareOwnConditions adds a
 * condition only for fields that hold a value.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitClientInterface.Client;
using ZvitDocFlowInterface.Rst.V2;
using ZvitInterface.RstCommon;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class UCProcuratory : UCSettingsBase
    {
        /// <summary>
        /// One settings key holds the whole serialized procuration, so all fields are saved and
        /// restored together.
        /// </summary>
        private const string SETK_ALL_PARAMS = "ALL_PARAMS";
        /// <summary>
        /// The getter reuses this instance and overwrites its fields from the editors on every
        /// read.
        /// </summary>
        private Procuration _Procuration = new Procuration();

        public UCProcuratory()
        {
            InitializeComponent();
            try
            {
                // Any exception from colouring the header or attaching key handlers is swallowed,
                // so construction still completes.
                zcl.Appearance.BackColor = Globals.MainWindow.GetSubSysSubColor(ZvitInterface.SubSystems.DocflowOutTax);
                // Only direct children of this control get the Enter handler, labels included;
                // controls nested inside them are not wired.
                foreach (var c in Controls)
                    ((Control)c).KeyDown += new KeyEventHandler(c_KeyDown);
            }
            catch
            {
            }
        }

        private Procuration Procuration
        {
            // Reading this property has a side effect: it refreshes _Procuration from the editors
            // and returns that same instance.
            get
            {
                _Procuration.AttireNum = uteAttireNum.Text;
                _Procuration.IncProcurationNum = uteIncProcNum.Text;
                _Procuration.ProcurationPers = utePersName.Text;
                _Procuration.RcvEdrpou = uteRcvEdrpou.Text;
                _Procuration.RcvName = uteRcvName.Text;
                // An empty date editor maps to DateTime.MinValue, the value PrepareOwnConditions
                // and UnwrapProcuration treat as "not set".
                _Procuration.EndDateRngStart = this.dtEndDateRngStart.Value == null ? DateTime.MinValue : this.dtEndDateRngStart.DateTime;
                _Procuration.EndDateRngEnd = this.dtEndDateRngEnd.Value == null ? DateTime.MinValue : this.dtEndDateRngEnd.DateTime;
                _Procuration.RcpDateRngStart = this.dtRcvDateStart.Value == null ? DateTime.MinValue : this.dtRcvDateStart.DateTime;
                _Procuration.RcpDateRngEnd = this.dtRcvDateEnd.Value == null ? DateTime.MinValue : this.dtRcvDateEnd.DateTime;
                return _Procuration;
            }
            set
            {
                _Procuration = value;
                UnwrapProcuration();
            }
        }

        private void UnwrapProcuration()
        {
            uteAttireNum.Text = _Procuration.AttireNum;
            uteIncProcNum.Text = _Procuration.IncProcurationNum;
            utePersName.Text = _Procuration.ProcurationPers;
            uteRcvEdrpou.Text = _Procuration.RcvEdrpou;
            uteRcvName.Text = _Procuration.RcvName;
            // This reverses the getter's mapping, so MinValue shows as an empty editor; the cast
            // to object gives both branches of the conditional one type.
            dtEndDateRngStart.Value = _Procuration.EndDateRngStart == DateTime.MinValue ? null : (object)_Procuration.EndDateRngStart;
            dtEndDateRngEnd.Value = _Procuration.EndDateRngEnd == DateTime.MinValue ? null : (object)_Procuration.EndDateRngEnd;
            dtRcvDateStart.Value = _Procuration.RcpDateRngStart == DateTime.MinValue ? null : (object)_Procuration.RcpDateRngStart;
            dtRcvDateEnd.Value = _Procuration.RcpDateRngEnd == DateTime.MinValue ? null : (object)_Procuration.RcpDateRngEnd;
        }

        public override void SaveOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            // Reading Procuration first copies the editors into the object, so the saved string
            // matches what is on screen.
            AddParam(cfg, SETK_ALL_PARAMS, Procuration.ToString());
        }

        public override void RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            string s = GetParam(cfg, SETK_ALL_PARAMS);
            if (!string.IsNullOrEmpty(s))
            {
                // The getter returns the cached _Procuration after filling it from the editors, so
                // Parse works on that instance, and UnwrapProcuration then copies it back into the
                // editors.
                Procuration.Parse(s);
                UnwrapProcuration();
            }
        }

        protected override List<Condition> PrepareOwnConditions()
        {
            List<Condition> cnds = new List<Condition>();
            // The property is read once into a local, so the editors are copied only once for all
            // the checks below.
            Procuration procuration = Procuration;
            if (!string.IsNullOrEmpty(procuration.AttireNum))
            {
                cnds.Add(new Condition()
                {
                    Name = "ATTIRENUM",
                    DataType = typeof(string),
                    Type = ConditionType.StrInLst_i,
                    Value = procuration.AttireNum
                });
            }
            if (!string.IsNullOrEmpty(procuration.IncProcurationNum))
            {
                cnds.Add(new Condition()
                {
                    Name = "INCPROCURNUM",
                    DataType = typeof(string),
                    Type = ConditionType.StrInLst_i,
                    Value = procuration.IncProcurationNum
                });
            }
            if (!string.IsNullOrEmpty(procuration.ProcurationPers))
            {
                cnds.Add(new Condition()
                {
                    Name = "PROCURPERS",
                    DataType = typeof(string),
                    Type = ConditionType.StrInLst_i,
                    Value = procuration.ProcurationPers
                });
            }
            if (!string.IsNullOrEmpty(procuration.RcvEdrpou))
            {
                cnds.Add(new Condition()
                {
                    Name = "RCVEDRPOU",
                    DataType = typeof(string),
                    Type = ConditionType.StrInLst_i,
                    Value = procuration.RcvEdrpou
                });
            }
            // Unlike the other text fields, the receiver name uses Like with an upper-cased value,
            // so "тов" is sent as "ТОВ".
            if (!string.IsNullOrEmpty(procuration.RcvName))
            {
                cnds.Add(new Condition()
                {
                    Name = "RCVNAME",
                    DataType = typeof(string),
                    Type = ConditionType.Like,
                    Value = procuration.RcvName.ToUpper()
                });
            }
            // A start bound uses GreaterOrEqual, so the chosen day itself is included; MinValue
            // means no bound.
            if (procuration.EndDateRngStart > DateTime.MinValue)
            {
                cnds.Add(new Condition()
                {
                    Name = "PROCUR_END_1",
                    DataType = typeof(DateTime),
                    Type = ConditionType.GreaterOrEqual,
                    Value = procuration.EndDateRngStart
                });
            }
            // The end bound is Less than the following day, which makes the chosen end day
            // inclusive: a day picked at midnight gives a bound of midnight of the next day.
            if (procuration.EndDateRngEnd > DateTime.MinValue)
            {
                cnds.Add(new Condition()
                {
                    Name = "PROCUR_END_2",
                    DataType = typeof(DateTime),
                    Type = ConditionType.Less,
                    Value = procuration.EndDateRngEnd.AddDays(1)
                });
            }
            if (procuration.RcpDateRngStart > DateTime.MinValue)
            {
                cnds.Add(new Condition()
                {
                    Name = "PROCUR_DOCDATE_1",
                    DataType = typeof(DateTime),
                    Type = ConditionType.GreaterOrEqual,
                    Value = procuration.RcpDateRngStart
                });
            }
            if (procuration.RcpDateRngEnd > DateTime.MinValue)
            {
                cnds.Add(new Condition()
                {
                    Name = "PROCUR_DOCDATE_2",
                    DataType = typeof(DateTime),
                    Type = ConditionType.Less,
                    Value = procuration.RcpDateRngEnd.AddDays(1)
                });
            }
            return cnds;
        }

        public override void Clear()
        {
            this.uteAttireNum.Text = this.uteIncProcNum.Text = this.utePersName.Text = this.uteRcvEdrpou.Text = this.uteRcvName.Text = string.Empty;
            // Date editors are cleared to null, which the getter maps to MinValue, so a cleared
            // control yields no conditions.
            this.dtRcvDateEnd.Value = this.dtRcvDateStart.Value = this.dtEndDateRngEnd.Value = this.dtEndDateRngStart.Value = null;
        }

        private void c_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter in any wired child control starts the search through Execute.
            if (e.KeyCode == Keys.Return)
            {
                this.Execute();
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            // Layout can fire before InitializeComponent has created the editors, so positioning
            // is skipped until they exist.
            if (dtRcvDateEnd == null)
                return;
            // The dash is centred in the gap between the two editors. With the designer sizes, the
            // start editor's right edge is 102, the end editor's left edge is 138 and the label
            // width is 8, so x = (102 + 138 - 8) / 2 = 116 and y = 217 + (21 - 14) / 2 = 220.
            var p = new System.Drawing.Point((this.dtRcvDateStart.Bounds.Right + this.dtRcvDateEnd.Bounds.Left - this.ultraLabel9.Width) / 2, this.dtRcvDateStart.Location.Y + (this.dtRcvDateStart.Height - this.ultraLabel9.Height) / 2);
            this.ultraLabel9.Location = p;
            // When the control is narrow the editors may overlap the dash; bringing it to front
            // keeps it visible.
            this.ultraLabel9.BringToFront();
            // The second date range is centred the same way, against the end-date editors.
            p = new System.Drawing.Point((this.dtEndDateRngStart.Bounds.Right + this.dtEndDateRngEnd.Bounds.Left - this.ultraLabel10.Width) / 2, this.dtEndDateRngStart.Location.Y + (this.dtEndDateRngStart.Height - this.ultraLabel10.Height) / 2);
            this.ultraLabel10.Location = p;
            this.ultraLabel10.BringToFront();
        }
    }
}
