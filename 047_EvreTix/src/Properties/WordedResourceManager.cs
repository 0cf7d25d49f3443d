using System.Globalization;
using System.Reflection;
using System.Resources;

namespace EvreTix.Properties
{
	/// <summary>
	/// The resources of EvreTix looked up by name: the text or picture of the property of <see cref="Resources"/> of that
	/// name, or null when it has none.
	/// </summary>
	internal class WordedResourceManager : ResourceManager
	{
		public override object GetObject(string name, CultureInfo culture)
		{
			PropertyInfo property = name == null ? null : typeof(Resources).GetProperty(name, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
			return property == null ? null : property.GetValue(null, null);
		}

		public override string GetString(string name, CultureInfo culture)
		{
			return GetObject(name, culture) as string;
		}
	}
}
