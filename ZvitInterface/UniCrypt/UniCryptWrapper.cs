using System;

namespace ZvitInterface.UniCrypt
{
	[Serializable]
	public class UniCryptWrapper
	{
		/// <summary>
		/// Starts the product's native crypto library for the process. That library is not on this
		/// machine: this stand-in keeps no state, so the programs that start and end it run.
		/// </summary>
		public static void Init()
		{
		}

		/// <summary>Ends the native crypto library of Init (a stand-in, as Init).</summary>
		public static void Terminate()
		{
		}
	}
}
