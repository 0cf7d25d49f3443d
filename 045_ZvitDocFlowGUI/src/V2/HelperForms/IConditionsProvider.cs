/*
 * Contract for an object that exposes a condition collection and a Rst type, raises
 * StorageChanging with a condition name, and can be told to execute.
 */
using ZvitInterface.RstCommon;

namespace ZvitDocFlowGUI.V2.HelperForms
{
    public interface IConditionsProvider
    {
        ConditionsCollection Conditions { get; }
        event StorageChangingDelegate StorageChanging;
        void OnExecute();
        GalsaRixTypes RstType { get; }
    }
}
