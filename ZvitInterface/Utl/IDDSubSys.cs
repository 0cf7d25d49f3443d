using System;
using System.Collections.Generic;
using MELVILIA.Config;
using ZvitInterface.ExeCryptor;

namespace ZvitInterface.Utl
{
	/// <summary>
	/// Whether the licence lets an organisation use a subsystem. The callers name it as a static class (Check before
	/// signing or choosing a certificate, Reset after the licence or the organisation's settings change); the answer is
	/// the licence check's (IProtect.CanRunModule), kept per organisation until Reset.
	/// </summary>
	public static class IDDSubSys
	{
		private static readonly Dictionary<long, Dictionary<SubSystems, bool>> _Checked = new Dictionary<long, Dictionary<SubSystems, bool>>();

		/// <param name="quiet">The callers pass true for a run with no user (the batch server); the check itself is
		/// the same.</param>
		public static bool Check(long currentFirm, SubSystems newSubSys, bool quiet)
		{
			lock (_Checked)
			{
				Dictionary<SubSystems, bool> firm;
				if (!_Checked.TryGetValue(currentFirm, out firm))
					_Checked[currentFirm] = firm = new Dictionary<SubSystems, bool>();
				bool allowed;
				if (!firm.TryGetValue(newSubSys, out allowed))
					firm[newSubSys] = allowed = MELVILIAEnvironment.GetObject<IProtect>().CanRunModule(currentFirm, newSubSys);
				return allowed;
			}
		}

		public static void Reset(long currentFirm)
		{
			lock (_Checked)
				_Checked.Remove(currentFirm);
		}
	}
}
