namespace EvreTix.RTFDoc.RTFView._2SIDEDOC
{
    /// <summary>
    /// The two-sided document's view of an appendix that no viewer shows (save it, open it outside). Written from its one
    /// caller, UC2SIDEDoc, which calls exactly the members of the sibling folder's view of an unknown appendix
    /// (SetData, DownloadAppendix, OpenAppendix); that view is taken under this name.
    /// </summary>
    public class UC2SIDEDocUnk : WinCoCDoc.UCWinCoCDocUnk
    {
    }
}
