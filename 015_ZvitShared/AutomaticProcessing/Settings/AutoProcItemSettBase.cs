using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml;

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

		/// <summary>The colour the journal gives the rows of this job; null leaves them as they are.</summary>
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
			Type type = ControlTypeName == null ? null : Type.GetType(ControlTypeName);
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
					if (p.CanRead && p.CanWrite && p.GetIndexParameters().Length == 0 && p.Name != "IsInInitialState"
						&& (p.PropertyType == typeof(List<int>) || TypeDescriptor.GetConverter(p.PropertyType).CanConvertFrom(typeof(string))))
						yield return p;
				}
			}
		}

		/// <summary>The values of the settings by property name (the days of the plan as a list of numbers with commas).</summary>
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
					result[p.Name] = value is List<int>
						? string.Join(",", ((List<int>)value).ConvertAll(i => i.ToString()).ToArray())
						: value;
				}
				return result;
			}
		}

		/// <summary>Sets the settings from strings by property name, as Properties gives them; unknown names are skipped.</summary>
		public void SetStringProps(Dictionary<string, string> props)
		{
			if (props == null)
				return;
			foreach (PropertyInfo p in ValueProperties)
			{
				string value;
				if (!props.TryGetValue(p.Name, out value))
					continue;
				if (p.PropertyType == typeof(List<int>))
					p.SetValue(this, string.IsNullOrEmpty(value) ? null
						: new List<string>(value.Split(',')).ConvertAll(int.Parse), null);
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
				param.SetAttribute("value", TypeDescriptor.GetConverter(kv.Value).ConvertToInvariantString(kv.Value));
				root.AppendChild(param);
			}
			Directory.CreateDirectory(Path.GetDirectoryName(SettingsFile));
			doc.Save(SettingsFile);
			IsInInitialState = true;
		}

		/// <summary>Reads the settings kept by SaveSettings; with none kept they stay as they are.</summary>
		public virtual void LoadSettings()
		{
			if (!File.Exists(SettingsFile))
				return;
			XmlDocument doc = new XmlDocument();
			doc.Load(SettingsFile);
			Dictionary<string, string> props = new Dictionary<string, string>();
			foreach (XmlElement param in doc.DocumentElement.SelectNodes("param"))
				props[param.GetAttribute("key")] = param.GetAttribute("value");
			SetStringProps(props);
			IsInInitialState = true;
		}
	}
}
