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

		protected DictionaryAccess(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
