using System.Collections.Generic;

namespace ZvitShared.Mechanics
{
    /// <summary>
    /// The packets of the documents a register exports to PDF (the five-period view): for each document in its order, the
    /// code of its packet's main document (a document of no packet its own), the parent codes the printing takes.
    /// </summary>
    public class DocPacksInfo : List<long>
    {
        public void AddToParent(long parentCode, long code)
        {
            Add(parentCode);
        }
    }
}
