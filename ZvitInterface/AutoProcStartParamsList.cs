using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Text;

namespace ZvitInterface
{
	[Serializable]
	public class AutoProcStartParamsList : List<AutoProcStartParams>
	{
		/// <summary>
		/// The MD5 of the configuration, the same for the same organisations, users, common parameters and jobs'
		/// values whatever order they were put in: the monitor and the service compare their configurations by it.
		/// </summary>
		public string GetMD5HashSum()
		{
			StringBuilder text = new StringBuilder();
			foreach (AutoProcStartParams prm in this.OrderBy(p => p.IdOrg))
			{
				text.Append("org=").Append(prm.IdOrg).Append(";user=").Append(prm.IdUser).Append('\n');
				if (prm.CommonParams != null)
				{
					foreach (FieldInfo field in typeof(AutoProcCommonParams).GetFields().OrderBy(f => f.Name, StringComparer.Ordinal))
						text.Append(field.Name).Append('=').Append(Invariant(field.GetValue(prm.CommonParams))).Append('\n');
				}
				if (prm.ItemParams == null)
					continue;
				foreach (KeyValuePair<LogEnum, Dictionary<string, object>> item in prm.ItemParams.OrderBy(i => i.Key))
				{
					text.Append('[').Append(item.Key).Append("]\n");
					if (item.Value == null)
						continue;
					foreach (KeyValuePair<string, object> value in item.Value.OrderBy(v => v.Key, StringComparer.Ordinal))
						text.Append(value.Key).Append('=').Append(Invariant(value.Value)).Append('\n');
				}
			}
			return Utl.ZvitMD5.ComputeHashString(text.ToString());
		}

		private static string Invariant(object value)
		{
			if (value is IEnumerable && !(value is string))
				return string.Join(",", ((IEnumerable)value).Cast<object>().Select(Invariant).ToArray());
			return Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
