namespace EvreTix.RTFDoc.RTFView._2SIDEDOC
{
    /// <summary>
    /// The two-sided document's own fields (name, number, date, sum, the firm and the receiving side, the sender) above
    /// its appendices. Written from its one caller, UC2SIDEDoc, which calls exactly the members of the free document's
    /// view of its sibling folder (Reload, EndEdit, SetReadonly, SelectFileEnabled, SelectFile); that view is taken under
    /// this name.
    /// </summary>
    public class UC2SIDEDocDoc : WinCoCDoc.UcWinCoCDocDoc
    {
    }
}
