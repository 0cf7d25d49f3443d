using System;

namespace MELVILIA.VbScript
{
    /// <summary>
    /// Frees what the script objects and dialogs left behind (COM wrappers, crypto handles) at once.
    /// </summary>
    public static class GcHelper
    {
        /// <summary>
        /// Collects, waits for the finalizers that the collection queued, and collects again what they freed.
        /// </summary>
        public static void CollectAndWaitForPendingFinalizers()
        {
            GC.Collect();
            GC.WaitForPendingFinalizers();
            GC.Collect();
        }
    }
}
