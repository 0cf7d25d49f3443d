/*
 * Wraps one GovBudgetItem; Data1, Data2 and Data3 all return that same stored instance.
 */
using ZvitInterface.GovAPI;

namespace EvreTix.Doc.GovQry
{
    public class GovQryAccData
    {
        private readonly GovBudgetItem _Item;
        public GovBudgetItem Data1 => _Item;
        public GovBudgetItem Data2 => _Item;
        public GovBudgetItem Data3 => _Item;

        public GovQryAccData(GovBudgetItem item)
        {
            _Item = item;
        }
    }
}
