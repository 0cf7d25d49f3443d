using System.Collections.Generic;
using ZvitInterface;
using ZvitInterface.RstCommon;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    /// <summary>
    /// The sending state of the incoming bank documents' filter panel (UCAllControlsBankInc, condition "SENDSTT"), with
    /// the recycle bin as its last choice (IsIntrash). Written from its callers: the states are those the bank register
    /// (UCBankIncRst) tells apart; the layout is UCOptionsIFRS's, which its designer names "ucOptionsBankInc".
    /// </summary>
    public class UCOptionsBankInc : UCOptions
    {
        protected override void FillStates()
        {
            uosStates.Items.Add(ALL_EXCEPT_TRASH, "Всі");
            uosStates.Items.Add((int)DocSendStt.SENDSTT_BASE, "Не відправлені");
            uosStates.Items.Add((int)DocSendStt.DOCSENDSTT_SEND, "Відправлені");
            uosStates.Items.Add((int)DocSendStt.DOCSENDSTT_DELIVERED, "Доставлені");
            uosStates.Items.Add((int)DocSendStt.SENDSTT_ERROR, "Помилкові");
            uosStates.Items.Add(IN_TRASH, "Корзина");
        }

        /// <summary>The documents in or out of the bin; a sending state narrows them to that state.</summary>
        protected override List<Condition> PrepareOwnConditions()
        {
            List<Condition> res = base.PrepareOwnConditions();
            int? state = State;
            if (res != null && state != ALL_EXCEPT_TRASH && state != IN_TRASH)
                res.Add(new Condition
                {
                    Name = "SENDSTT",
                    DataType = typeof(short),
                    Type = ConditionType.EQ,
                    Value = state.Value,
                    ApplyForSubqueies = true
                });
            return res;
        }
    }
}
