using System.Collections.Generic;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    /// <summary>
    /// The state of the cash registers' (RRO) documents in their filter panel (UCAllControlsRRO, condition
    /// "STATUSNAV"): all, or one of the RRO states of the documents' statuses (RDStatus), asked of the server as the
    /// list of statuses it reads under "SENDSTT" (DFDocsMgrV2.GetSelectedStatuses). The recycle bin is the panel's
    /// routes' (UCRoutes), so this page adds no INTRASH condition.
    /// </summary>
    public class UCOptionsRRO : UCOptions
    {
        protected override void FillStates()
        {
            uosStates.Items.Add(ALL_EXCEPT_TRASH, "Всі");
            uosStates.Items.Add((int)RDStatus.RDS_RROProducedCrt, "Сформовано заявку");
            uosStates.Items.Add((int)RDStatus.RDS_RROFiscalNumGettingCrt, "Отримується фіскальний номер");
            uosStates.Items.Add((int)RDStatus.RDS_RROWaitingSaleMode, "Очікує режиму продажу");
            uosStates.Items.Add((int)RDStatus.RDS_RROConfirmetSaleMode, "Підтверджено режим продажу");
            uosStates.Items.Add((int)RDStatus.RDS_RROWaitingReturnGoodMode, "Очікує режиму повернення");
        }

        protected override List<Condition> PrepareOwnConditions()
        {
            int? state = State;
            if (state == null || state == ALL_EXCEPT_TRASH)
                return null;
            return new List<Condition>
            {
                new Condition
                {
                    Name = "SENDSTT",
                    DataType = typeof(short),
                    Type = ConditionType.IN_ARRAY,
                    Value = new List<int> { state.Value },
                    ApplyForSubqueies = true
                }
            };
        }
    }
}
