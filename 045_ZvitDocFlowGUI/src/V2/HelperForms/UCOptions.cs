using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using ZvitInterface.RstCommon;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    /// <summary>
    /// The processing state of the incoming documents' filter panel (UCAllControlsMOZ, condition "STATUSNAV"): all
    /// documents outside the recycle bin, or those in it. Written from its caller: the panel asks it only IsIntrash;
    /// the option set and its caption are those of UCOptionsIFRS, whose designer was made from this control.
    /// </summary>
    public class UCOptions : UCSettingsBase
    {
        // below every sending state's value, so that a state of a derived page never takes them
        protected const int ALL_EXCEPT_TRASH = -1;
        protected const int IN_TRASH = -2;

        protected readonly UltraOptionSet uosStates;

        public UCOptions()
        {
            uosStates = new UltraOptionSet { Dock = DockStyle.Fill, Name = "uosStates", ItemSpacingVertical = 5 };
            var lblCptStan = new Infragistics.Win.Misc.UltraLabel { Dock = DockStyle.Top, Height = 19, Text = "Стан обробки:" };
            Controls.Add(uosStates);
            Controls.Add(lblCptStan);
            Size = new System.Drawing.Size(252, 60);
            FillStates();
            uosStates.CheckedIndex = 0;
        }

        /// <summary>The states offered, by their values (InTrash's is IN_TRASH).</summary>
        protected virtual void FillStates()
        {
            uosStates.Items.Add(ALL_EXCEPT_TRASH, "Всі");
            uosStates.Items.Add(IN_TRASH, "Корзина");
        }

        /// <summary>The chosen state's value, null with no choice.</summary>
        protected int? State
        {
            get
            {
                object val = uosStates.CheckedItem?.DataValue;
                if (val == null || val == DBNull.Value)
                    return null;
                return Convert.ToInt32(val);
            }
        }

        protected override List<Condition> PrepareOwnConditions()
        {
            if (State == null)
                return null;
            return new List<Condition>
            {
                new Condition
                {
                    Name = "INTRASH",
                    DataType = typeof(short),
                    Type = ConditionType.EQ,
                    Value = IsIntrash ? 1 : 0,
                    ApplyForSubqueies = true
                }
            };
        }

        public override void SaveOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            AddParam(cfg, "VAL", Convert.ToString(uosStates.Value));
        }

        public override void RestoreOwnPartOfConditions(Dictionary<string, string> cfg)
        {
            string val = GetParam(cfg, "VAL");
            if (!string.IsNullOrEmpty(val))
                uosStates.Value = Convert.ToInt32(val);
        }

        /// <summary>Whether the documents of the recycle bin are asked for.</summary>
        public bool IsIntrash => State == IN_TRASH;
    }
}
