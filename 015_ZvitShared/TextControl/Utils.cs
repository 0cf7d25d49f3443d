using System;
using System.Diagnostics;
using MELVILIA.Document.MetaInfo;

namespace ZvitShared.TextControl
{
	/// <summary>
	/// The text views' and the template designer's helpers over a template's fields and text.
	/// </summary>
	public static class Utils
	{
		/// <summary>
		/// The field of this name among the fields and, below them, their tables' fields; names compare without
		/// case. Null when no field has it.
		/// </summary>
		public static PropertyInfo FindPropertyInfo(PropertyInfo[] props, string name)
		{
			if (props == null || string.IsNullOrEmpty(name))
				return null;
			foreach (PropertyInfo pInfo in props)
			{
				if (string.Equals(pInfo.Name, name, StringComparison.OrdinalIgnoreCase))
					return pInfo;
				PropertyInfo inTable = FindPropertyInfo(pInfo.PropertyTable, name);
				if (inTable != null)
					return inTable;
			}
			return null;
		}

		/// <summary>
		/// A process that opens the link in the user's browser; the caller starts it.
		/// </summary>
		public static Process GetBrowserProcessObject(string link)
		{
			Process process = new Process();
			process.StartInfo = new ProcessStartInfo(link) { UseShellExecute = true };
			return process;
		}
	}
}
