/*
 * A captioned single-line text box whose trimmed text becomes string conditions for the base
 * settings class. TextChanged raises ViewUpdated, Return calls Execute, and the text is saved and
 * restored under the TXT key. When ConditionName is DOCNUM, PrepareOwnConditions first tries to
 * read the text as a number range or a comma list. Otherwise, asterisks at either end of the text
 * pick the match type.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitInterface.RstCommon;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class UCME1 : UCSettingsBase
    {
        /// <summary>
        /// Both SaveOwnPartOfConditions and RestoreOwnPartOfConditions use this key, so a saved
        /// filter text comes back into the same box.
        /// </summary>
        private const string SETK_TXT = "TXT";

        public UCME1()
        {     
            InitializeComponent();
            uteVal.TextChanged += textChanged;
            uteVal.KeyDown += udte_KeyDown;
        }

        private void textChanged(object sender, System.EventArgs e)
        {
            ViewUpdated();
        }

        #region Implementation of UCSettingsBase
        public override void   SaveOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            AddParam(cfg, SETK_TXT, uteVal.Text);
        }

        public override void   RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            uteVal.Text =  GetParam(cfg, SETK_TXT);
        }
        
        protected override List<Condition>  PrepareOwnConditions()
        {
            List<Condition> lc = new List<Condition>();
            
            string val = uteVal.Text.Trim();

            // For DOCNUM, spaces are stripped and the text is split on commas, and the first part
            // holding a dash wins. Example: "1, 5-9" yields parts "1" and "5-9", so a single
            // RANGE_VAL from 5 to 9 is returned and "1" is dropped.
            if (ConditionName == "DOCNUM")
            {
                val = val.Replace(" ", string.Empty);
                string[] ss = val.Split(new [] {','}, System.StringSplitOptions.RemoveEmptyEntries);
                foreach (string s in ss)
                {
                    string[] tt = s.Split(new[] { '-' }, System.StringSplitOptions.RemoveEmptyEntries);
                    // RemoveEmptyEntries means "-5" gives one piece and is not a range, while
                    // "10-20-30" uses only 10 and 20.
                    if (tt.Length >= 2)
                    {
                        lc.Add(new Condition
                        {
                            DataType = typeof(string),
                             Type = ConditionType.RANGE_VAL,
                            Value = tt[0],
                            Value2 = tt[1],
                            AdditionalParamName = "NUM-RANGE",
                        });

                        return lc;
                    }
                }
                // With no range, two or more comma parts become one IN_ARRAY condition whose Value
                // is the whole space-free string, e.g. "1,3,7". A single number falls through to
                // the wildcard handling below.
                if (ss.Length > 1)
                {
                    lc.Add(new Condition
                    {
                        DataType = typeof(string),
                        Type = ConditionType.IN_ARRAY,
                        Value = val,
                    });
                   return lc;
                }
            }


            
            if(val.Length > 0)
            {
                string cvl = uteVal.Text.Trim();
                bool addStart = cvl.StartsWith("*");
                bool addEnd = cvl.EndsWith("*");

                // A leading asterisk alone gives CONTAINS_BEGIN, a trailing one alone gives LIKE,
                // both give CONTAINS and neither gives EQ. Every asterisk is then removed, so
                // "*abc*" becomes CONTAINS "abc" and "a*b" becomes EQ "ab".
                ConditionType cndt = ConditionType.EQ;
                if (addStart && !addEnd) cndt = ConditionType.CONTAINS_BEGIN;
                else if (!addStart && addEnd) cndt = ConditionType.LIKE;
                else if (addStart && addEnd) cndt = ConditionType.CONTAINS;

                cvl = cvl.Replace("*", "");
                lc.Add(new Condition
                {
                    DataType = typeof(string),
                    Type = cndt,
                    Value = cvl,
                });
            }
            return lc;
        }

        #endregion

        private void udte_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                Execute();   
            }
        }

        #region Implementation of UCSettingsBase
        public override string Caption
        {
            get { return lblCpt.Text; }
            set { lblCpt.Text = value; }
        }

        public override void Clear()
        {
            uteVal.Value = null;
        }
        #endregion
    }
}
