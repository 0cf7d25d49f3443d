using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml;
using System.Xml.Serialization;

namespace ZvitShared.AutomaticProcessing.Settings
{
	/// <summary>
	/// The settings of one job of the automatic processing, handed to the job by InitAfterCreate. Their public
	/// properties are their values: the journal and the monitor export them (Properties) and read them back as strings (SetStringProps),
	/// they are kept in the user's settings folder (SaveSettings), and the page that edits them is the control
	/// that ControlTypeName names (CreateControl).
	/// </summary>
	[Serializable]
	public abstract class AutoProcItemSettBase
	{
		/// <summary>Whether the settings are still as loaded; any typed access by a settings page clears it.</summary>
		public bool IsInInitialState { get; set; } = true;
		/// <summary>The days of the month on which the job runs; null runs it every day.</summary>
		public List<int> ActivationDays { get; set; }
		/// <summary>The time of day from which the job runs on its days.</summary>
		public DateTime? ActivationStart { get; set; }
		/// <summary>The time of day until which the job runs on its days.</summary>
		public DateTime? ActivationEnd { get; set; }

		/// <summary>The colour of the job's rows in the journal; null keeps the grid's colour.</summary>
		public virtual System.Drawing.Color? DisplayColor
		{
			get { return null; }
		}

		/// <summary>The assembly-qualified name of the settings page of these settings.</summary>
		protected virtual string ControlTypeName
		{
			get { return null; }
		}

		/// <summary>Makes the settings page of these settings, with the user's rights on the subsystem.</summary>
		public object CreateControl(ZvitInterface.Adm.SubSystemSettingsCollection accessSettings)
		{
			string typeName = _PageTypeName ?? ControlTypeName;
			Type type = typeName == null ? null : Type.GetType(typeName);
			if (type == null)
				return null;
			object control = Activator.CreateInstance(type, this);
			PropertyInfo access = type.GetProperty("AccessSettings");
			if (access != null && accessSettings != null)
				access.SetValue(control, accessSettings, null);
			return control;
		}

		private IEnumerable<PropertyInfo> ValueProperties
		{
			get
			{
				foreach (PropertyInfo p in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
				{
					Type element = ElementType(p.PropertyType);
					if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.Name != "IsInInitialState"
						&& (TypeDescriptor.GetConverter(element ?? p.PropertyType).CanConvertFrom(typeof(string)) || IsXmlValue(p.PropertyType)))
						yield return p;
				}
			}
		}

		/// <summary>Whether a value is kept as its XML (the jobs' lists of rules); dictionaries are not kept.</summary>
		private static bool IsXmlValue(Type type)
		{
			return type.IsSerializable && type.IsClass && ElementType(type) == null && !typeof(IDictionary).IsAssignableFrom(type)
				&& !TypeDescriptor.GetConverter(type).CanConvertFrom(typeof(string));
		}

		/// <summary>The element type of a list or array value (kept as its elements joined by commas); null for others.</summary>
		private static Type ElementType(Type type)
		{
			if (type.IsArray)
				return type.GetElementType();
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
				return type.GetGenericArguments()[0];
			return null;
		}

		/// <summary>
		/// The values of the settings as strings, by property name; the journal writes them to its settings file and
		/// hands them to the automatic processing service.
		/// </summary>
		public Dictionary<string, object> Properties
		{
			get
			{
				Dictionary<string, object> result = new Dictionary<string, object>();
				foreach (PropertyInfo p in ValueProperties)
				{
					object value = p.GetValue(this, null);
					if (value == null)
						continue;
					if (IsXmlValue(p.PropertyType))
					{
						StringWriter xml = new StringWriter();
						using (XmlWriter writer = XmlWriter.Create(xml, new XmlWriterSettings { OmitXmlDeclaration = true }))
							new XmlSerializer(p.PropertyType).Serialize(writer, value);
						result[p.Name] = xml.ToString();
						continue;
					}
					Type element = ElementType(p.PropertyType);
					if (element == null)
					{
						result[p.Name] = TypeDescriptor.GetConverter(p.PropertyType).ConvertToInvariantString(value);
						continue;
					}
					List<string> items = new List<string>();
					foreach (object item in (IList)value)
						items.Add(TypeDescriptor.GetConverter(element).ConvertToInvariantString(item));
					result[p.Name] = string.Join(",", items.ToArray());
				}
				return result;
			}
		}

		/// <summary>
		/// Sets the settings from strings by property name, as Properties gives them (an empty list, written empty, reads back
		/// empty; a null one is not written); unknown names are skipped.
		/// </summary>
		public void SetStringProps(Dictionary<string, string> props)
		{
			if (props == null)
				return;
			foreach (PropertyInfo p in ValueProperties)
			{
				string value;
				if (!props.TryGetValue(p.Name, out value))
					continue;
				if (IsXmlValue(p.PropertyType))
				{
					p.SetValue(this, string.IsNullOrEmpty(value) ? null
						: new XmlSerializer(p.PropertyType).Deserialize(new StringReader(value)), null);
					continue;
				}
				Type element = ElementType(p.PropertyType);
				if (element != null)
				{
					string[] items = string.IsNullOrEmpty(value) ? new string[0] : value.Split(',');
					IList list = p.PropertyType.IsArray ? (IList)Array.CreateInstance(element, items.Length)
						: (IList)Activator.CreateInstance(p.PropertyType);
					for (int i = 0; i < items.Length; i++)
					{
						object item = TypeDescriptor.GetConverter(element).ConvertFromInvariantString(items[i]);
						if (p.PropertyType.IsArray)
							list[i] = item;
						else
							list.Add(item);
					}
					p.SetValue(this, list, null);
				}
				else
					p.SetValue(this, TypeDescriptor.GetConverter(p.PropertyType).ConvertFromInvariantString(value), null);
			}
		}

		/// <summary>The file that keeps these settings, in the user's folder of the program.</summary>
		protected string SettingsFile
		{
			get
			{
				string folder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "MELVILIA");
				return Path.Combine(folder, "autoproc." + GetType().Name + ".xml");
			}
		}

		/// <summary>Keeps the settings in the user's folder.</summary>
		public virtual void SaveSettings()
		{
			XmlDocument doc = new XmlDocument();
			XmlElement root = doc.CreateElement("settings");
			doc.AppendChild(root);
			foreach (KeyValuePair<string, object> kv in Properties)
			{
				XmlElement param = doc.CreateElement("param");
				param.SetAttribute("key", kv.Key);
				param.SetAttribute("value", (string)kv.Value);
				root.AppendChild(param);
			}
			Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
			doc.Save(SettingsFile);
			IsInInitialState = true;
		}

		/// <summary>
		/// Reads the values that the administrator set for this job in the program's configuration file, under the
		/// keys "settings type.property" of its appSettings (the folders of the jobs of a shared automatic processing);
		/// with save, keeps them in the user's folder too.
		/// </summary>
		public void LoadAppSettings(bool save)
		{
			Dictionary<string, string> props = new Dictionary<string, string>();
			string prefix = GetType().Name + ".";
			foreach (string key in System.Configuration.ConfigurationManager.AppSettings.AllKeys)
			{
				if (key.StartsWith(prefix, StringComparison.Ordinal))
					props[key.Substring(prefix.Length)] = System.Configuration.ConfigurationManager.AppSettings[key];
			}
			SetStringProps(props);
			if (save)
				SaveSettings();
		}

		/// <summary>The value of the settings' property of that name; null where they have none.</summary>
		public object GetPropValue(string name)
		{
			PropertyInfo property = GetType().GetProperty(name, BindingFlags.Public | BindingFlags.Instance);
			return property == null ? null : property.GetValue(this, null);
		}

		private string _PageTypeName;

		/// <summary>
		/// Reads the settings kept by SaveSettings, as LoadSettings(); <paramref name="pageTypeName"/>, where given, is the
		/// settings page (assembly-qualified) that CreateControl makes for them. The settings are kept in the user's own
		/// file, so the firm and user (both callers give none) change nothing.
		/// </summary>
		public void LoadSettings(object firm, object user, string pageTypeName)
		{
			if (!string.IsNullOrEmpty(pageTypeName))
				_PageTypeName = pageTypeName;
			LoadSettings();
		}

		/// <summary>Reads the settings kept by SaveSettings; with none kept they stay as they are.</summary>
		public virtual void LoadSettings()
		{
			LoadSettingsFile(SettingsFile);
		}

		/// <summary>
		/// Reads the settings kept in the folder and file given (null: the user's folder, the file of their type) for
		/// the settings page named (null or the settings' own type name: their own page); settings of another page stay as
		/// they are.
		/// </summary>
		public void LoadSettings(string folder = null, string fileName = null, string control = null)
		{
			if (control != null && ControlTypeName != null && control != ControlTypeName && control != GetType().Name)
				return;
			string file = SettingsFile;
			if (folder != null || fileName != null)
				file = Path.Combine(folder ?? Path.GetDirectoryName(SettingsFile), fileName ?? Path.GetFileName(SettingsFile));
			LoadSettingsFile(file);
		}

		private void LoadSettingsFile(string file)
		{
			if (!File.Exists(file))
				return;
			XmlDocument doc = new XmlDocument();
			doc.Load(file);
			Dictionary<string, string> props = new Dictionary<string, string>();
			foreach (XmlElement param in doc.DocumentElement.SelectNodes("param"))
				props[param.GetAttribute("key")] = param.GetAttribute("value");
			SetStringProps(props);
			IsInInitialState = true;
		}
	}
}
