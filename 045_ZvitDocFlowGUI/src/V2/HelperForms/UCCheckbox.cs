/*
 * A one-checkbox settings control that turns its checked state into filter conditions and saves
 * and restores that state in a string dictionary shared with other settings controls. The checked
 * flag is both the filter input and the saved value. It is stored under a key made from a fixed
 * prefix plus ConditionName.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using ZvitInterface.RstCommon;
using Convert = System.Convert;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public partial class UCCheckbox : UCSettingsBase
    {
        private const string SETK_CHECKBOX = "CHECKBOX_";
        /// <summary>
        /// Convert.ToInt16 turns the flag into 1 when checked and 0 when unchecked, and that
        /// number's text is what gets saved.
        /// </summary>
        private short CheckBoxValue => Convert.ToInt16(uceCustomChecker.Checked);

        /// <summary>
        /// Заголовок
        /// </summary>
        public override string Caption
        {
            get
            {
                return uceCustomChecker.Text;
            }

            set
            {
                uceCustomChecker.Text = value;
            }
        }

        public UCCheckbox()
        {
            this.InitializeComponent();
        }

        protected override List<Condition> PrepareOwnConditions()
        {
            var rst = new List<Condition>();
            // An unchecked box yields an empty list, as does any condition name other than the two
            // below, so the control then adds no filtering.
            if (uceCustomChecker.Checked)
            {
                if (ConditionName=="DELAY_REGDATE" || ConditionName=="URGENT")
                {
                    rst.Add(new Condition
                    {
                        DataType = typeof(short),
                        Type = ConditionType.Equal,
                        Value = 0
                    });
                }
            }
            return rst;
        }

        public override void SaveOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            AddParam(cfg, SETK_CHECKBOX + ConditionName, CheckBoxValue.ToString()); 
        }

        public override void RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            // A missing key leaves the current state unchanged.
            var v = GetParam(cfg, SETK_CHECKBOX + ConditionName);
            if (v != null)
            {
                // Only a stored value of 1 checks the box. Text that is not a number makes
                // Convert.ToInt16 throw a FormatException.
                uceCustomChecker.Checked = Convert.ToInt16(v) == 1;
            }
        }

    }
}
