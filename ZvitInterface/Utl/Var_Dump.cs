using System;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;

namespace ZvitInterface.Utl
{
	[Serializable]
	public class Var_Dump
	{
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
