using System;
using System.Collections.Generic;
using MELVILIA.Config;
using ZvitInterface.ExeCryptor;

namespace ZvitInterface.Utl
{
	/// <summary>
	/// Whether a firm's licence lets it run a subsystem, as the licence check (IProtect) that the server publishes
	/// answers; the answers are kept per firm until Reset, which the licence forms call after a key is saved.
	/// </summary>
	public static class IDDSubSys
	{
		private static readonly Dictionary<long, Dictionary<SubSystems, bool>> Answers = new Dictionary<long, Dictionary<SubSystems, bool>>();

		public static bool Check(long currentFirm, SubSystems subSystems, bool p3)
		{
			lock (Answers)
			{
				Dictionary<SubSystems, bool> firm;
				if (!Answers.TryGetValue(currentFirm, out firm))
					Answers[currentFirm] = firm = new Dictionary<SubSystems, bool>();
				bool allowed;
				if (!firm.TryGetValue(subSystems, out allowed))
					firm[subSystems] = allowed = MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(currentFirm, subSystems);
				return allowed;
			}
		}

		public static void Reset(long currentFirm)
		{
			lock (Answers)
				Answers.Remove(currentFirm);
		}
	}
}
