/*
 * Base for actions, holding an action type and a Processed flag that starts false.
 */
namespace APMonitor
{
    class ActionBase
    {
        public ActionType Type { get; set; }
        public bool Processed { get; set; }

        public ActionBase(ActionType actionType)
        {
            Type = actionType;
        }
    }
}
