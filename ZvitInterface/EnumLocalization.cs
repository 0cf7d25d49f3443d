using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;

namespace ZvitInterface
{
	/// <summary>
	/// The names an enumeration's values are shown by: the Description a value carries, or else its own name.
	/// </summary>
	public static class EnumLocalization
	{
		/// <summary>Each value of the enumeration type with the name it is shown by, in the order of the values.</summary>
		public static Dictionary<Enum, string> ToDictonary(Type enumType)
		{
			Dictionary<Enum, string> res = new Dictionary<Enum, string>();
			foreach (Enum value in Enum.GetValues(enumType))
			{
				if (res.ContainsKey(value))
					continue;
				FieldInfo field = enumType.GetField(value.ToString());
				DescriptionAttribute description = field == null ? null : (DescriptionAttribute)Attribute.GetCustomAttribute(field, typeof(DescriptionAttribute));
				res.Add(value, description != null ? description.Description : value.ToString());
			}
			return res;
		}
	}
}
