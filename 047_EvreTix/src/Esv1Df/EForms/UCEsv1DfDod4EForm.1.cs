using System;
using System.Collections.Generic;
using System.Globalization;
using ZvitClientInterface;

namespace EvreTix.Esv1Df.EForms
{
	/// <summary>
	/// The missing piece of appendix 4's e-form: the writing of a field of the main table, and the footer's height kept in
	/// the user's settings (UPFOOTERHEIGHT), read on loading and written on saving and closing.
	/// </summary>
	public partial class UCEsv1DfDod4EForm
	{
		/// <summary>Writes a field of the main table's row (DBNull clears it), so that the bound editors show it.</summary>
		private void SetMainFieldData<T>(string fieldName, T value)
		{
			if (MAIN == null || MAIN.Rows.Count == 0 || !MAIN.Columns.Contains(fieldName))
				return;
			object newValue = value == null ? (object)DBNull.Value : value;
			if (!Equals(MAIN.Rows[0][fieldName], newValue))
				MAIN.Rows[0][fieldName] = newValue;
		}

		private void LoadConfig()
		{
			Dictionary<string, string> config = UserConfig.GetConfig(GetType().Name);
			int height;
			if (config.ContainsKey(UPFOOTERHEIGHT) && int.TryParse(config[UPFOOTERHEIGHT], NumberStyles.Integer, CultureInfo.InvariantCulture, out height) && height > 0)
				uPFooter.Height = height;
		}

		private void SaveConfig()
		{
			Dictionary<string, string> config = UserConfig.GetConfig(GetType().Name);
			config[UPFOOTERHEIGHT] = uPFooter.Height.ToString(CultureInfo.InvariantCulture);
			UserConfig.SaveConfig(GetType().Name, config);
		}
	}
}
