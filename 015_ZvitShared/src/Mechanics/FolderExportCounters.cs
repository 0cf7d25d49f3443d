using System.Collections.Generic;

namespace ZvitShared.Mechanics
{
    /// <summary>How many files a sending exported into each folder (the sendings that go to a folder).</summary>
    public class FolderExportCounters : Dictionary<string, int>
    {
    }
}
