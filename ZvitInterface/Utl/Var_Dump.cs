using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ZvitInterface.Utl
{
	[Serializable]
	public class Var_Dump
	{
		/// <summary>
		/// The object's public fields and properties as text, one "name: value" a line, indented two spaces a level; a
		/// list's items and an object's members go one level deeper (the PDF view's log of what it parsed).
		/// </summary>
		public static string ToString(object data, int level)
		{
			System.Text.StringBuilder text = new System.Text.StringBuilder();
			Dump(text, data, level);
			return text.ToString();
		}

		private static void Dump(System.Text.StringBuilder text, object data, int level)
		{
			string indent = new string(' ', level * 2);
			if (data == null || data is string || data.GetType().IsPrimitive || data is decimal || data is DateTime || data is Enum || level > 4)
			{
				text.AppendLine(indent + (data == null ? "null" : data.ToString()));
				return;
			}
			if (data is byte[] bytes)
			{
				text.AppendLine(indent + "byte[" + bytes.Length + "]");
				return;
			}
			if (data is System.Collections.IEnumerable items)
			{
				foreach (object item in items)
					Dump(text, item, level + 1);
				return;
			}
			foreach (System.Reflection.FieldInfo field in data.GetType().GetFields())
			{
				text.AppendLine(indent + field.Name + ":");
				Dump(text, field.GetValue(data), level + 1);
			}
			foreach (System.Reflection.PropertyInfo property in data.GetType().GetProperties())
			{
				if (property.GetIndexParameters().Length > 0)
					continue;
				text.AppendLine(indent + property.Name + ":");
				Dump(text, property.GetValue(data, null), level + 1);
			}
		}

		/// <summary>A copy of the object and of all it holds, made by serializing it (the callers copy documents this way).</summary>
		public static T DeepClone<T>(T source)
		{
			if (source == null)
				return default(T);
			BinaryFormatter formatter = new BinaryFormatter();
			using (MemoryStream stream = new MemoryStream())
			{
				formatter.Serialize(stream, source);
				stream.Position = 0;
				return (T)formatter.Deserialize(stream);
			}
		}
	}
}
