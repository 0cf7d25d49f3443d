using System;
using System.Collections.Generic;

namespace ZvitInterface.RstCommon
{
	/// <summary>
	/// The fields of a register's configuration, found by their names.
	/// </summary>
	[Serializable]
	public class FieldDescriptionCollection : List<FieldDescription>
	{
		/// <summary>The field of that name, or null.</summary>
		public FieldDescription this[string name]
		{
			get { return name == null ? null : Find(field => field != null && string.Equals(field.Name, name, StringComparison.OrdinalIgnoreCase)); }
		}
	}
}
