using System.Threading;

namespace MELVILIA.Config
{
	/// <summary>
	/// What a service started by the main application service (its address in the provider's
	/// MainServiceAddr) waits on.
	/// </summary>
	public static class ServiceUtl
	{
		/// <summary>
		/// Returns once the main service has stopped its signalling (its dispatcher reports it
		/// stopped), or no longer answers.
		/// </summary>
		public static void WaitForExitEvent()
		{
			while (true)
			{
				try
				{
					if (MELVILIAEnvironment.GetObject<ISrvDispatch>().IsServiceStoped())
						return;
				}
				catch (System.Exception ex)
				{
					Logger.LogException("ServiceUtl.WaitForExitEvent", ex);
					return;
				}
				Thread.Sleep(1000);
			}
		}
	}
}
