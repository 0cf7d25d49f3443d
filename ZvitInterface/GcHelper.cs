using System;

namespace ZvitInterface
{
	/// <summary>
	/// Frees what the program no longer holds at once, where a dialog or job leaves much behind (keys and
	/// certificates of the crypto library).
	/// </summary>
	public static class GcHelper
	{
		/// <summary>Collects the garbage, runs the finalizers that the collection queued, and collects what they freed.</summary>
		public static void CollectAndWaitForPendingFinalizers()
		{
			GC.Collect();
			GC.WaitForPendingFinalizers();
			GC.Collect();
		}
	}
}
