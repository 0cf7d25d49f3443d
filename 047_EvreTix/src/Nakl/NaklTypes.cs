namespace EvreTix.Nakl
{
    /// <summary>
    /// None is -1, so OnlySelected is 0 and All 1, which is the reverse of the order in
    /// CheckSelectedType.
    /// </summary>
    public enum CheckNaklType
    {
        None = -1,
        OnlySelected,
        All,
        OnlyRiskAnsw,
        OnlySuspKvt,
        // The document flow register names the same choices by what it sends: the selected invoices,
        // all the register's invoices, the registration decisions, the receipts of registered invoices.
        ReversNakl = OnlySelected,
        ReversNaklGrp = All,
        RiskAnsw = OnlyRiskAnsw,
        RegSuspKvt = OnlySuspKvt,
        // the excise register's ERAN query: the selected documents, or (its default) all the register's
        CheckSelected = OnlySelected,
        Check1DF = All,
        // the alcohol excise register's: the register's selection, or (its default) the list's all
        CheckNaklerFromRst = OnlySelected,
        CheckNaklerFromList = All
    }

    public delegate void DocNaklPortionEventHandler();

    public delegate void DocNaklRstReadOnlyEventHandler(bool setValue);

    public delegate void DocNaklRstSaveEventHandler();

    public delegate void DocNaklStateEventHandler();

    public delegate void DocNaklStatusEventHandler(string str);

    public delegate void ExplicitRstTypeRefreshEventHandler();

    /// <summary>
    /// The second argument is a DocNaklRstParam, not an EventArgs, so the handler fills that object
    /// directly.
    /// </summary>
    public delegate void FillRefreshParamEventHandler(object sender, ZvitInterface.DocNaklRstParam args);

    public interface IDocNaklRstTab
    {
        bool AddRecDoc();
        bool AddRecRst();
        bool EditRec();
        bool DelRec();
    }

    /// <summary>
    /// None is 0 and the default.
    /// </summary>
    public enum ShowImpRnnType
    {
        None,
        AddReplace,
        AddReplaceNewPortion,
        ReplaceNewPortion
    }

    /// <summary>
    /// none is 0 and the default.
    /// </summary>
    internal enum StEnum
    {
        none,
        contragent,
        addr
    }
}
