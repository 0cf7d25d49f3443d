using System;
using System.Collections.Generic;

namespace ZvitInterface.Adm
{
	/// <summary>
	/// The access of a role: by organisation code, the modules (keyed by T) with their access flags.
	/// </summary>
	[Serializable]
	public class DictionaryAccess<T> : Dictionary<string, Dictionary<T, Boo>>
	{
		public DictionaryAccess()
		{
		}

		/// <summary>True when any flag now differs from the one read from the database.</summary>
		public bool IsModified
		{
			get
			{
				foreach (var modules in Values)
					foreach (var flag in modules.Values)
						if (flag.IsModified) return true;
				return false;
			}
		}

		/// <summary>
		/// Records the state chosen now for a module of an organisation; a flag not yet recorded
		/// had the opposite state before.
		/// </summary>
		public void ModifyAccess(string codeOrg, T module, bool access)
		{
			Boo flag = GetFlag(codeOrg, module);
			if (flag == null)
			{
				flag = new Boo { Old = !access };
				this[codeOrg][module] = flag;
			}
			flag.New = access;
		}

		/// <summary>Records a module of an organisation with no access, as a new role starts.</summary>
		public void SetDefaultAccess(string codeOrg, T module)
		{
			if (GetFlag(codeOrg, module) == null)
				this[codeOrg][module] = new Boo();
		}

		private Boo GetFlag(string codeOrg, T module)
		{
			Dictionary<T, Boo> modules;
			if (!TryGetValue(codeOrg, out modules))
				this[codeOrg] = modules = new Dictionary<T, Boo>();
			Boo flag;
			return modules.TryGetValue(module, out flag) ? flag : null;
		}

		protected DictionaryAccess(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
