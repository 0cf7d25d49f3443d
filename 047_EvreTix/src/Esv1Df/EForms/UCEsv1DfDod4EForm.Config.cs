using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;

namespace EvreTix.Esv1Df.EForms
{
	/// <summary>
	/// The missing piece of appendix 4's e-form: the writing of a field of the main table, the footer's height kept in
	/// the user's settings (UPFOOTERHEIGHT), read on loading and written on saving and closing, and the filling of the
	/// table from the book of the other physical persons (HBOTHERPHYS), beside the persons' and the shareholders'.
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

		/// <summary>The other physical persons of the firm who stood in the quarter's month, as AutoFillShareHolders takes
		/// the shareholders (the same book's columns: NUM, NAME, DATEADD, DATEEND, NOTUSED, SPD).</summary>
		private void AutoFillOtherPhys(ref int recNo)
		{
			DataTable others = MELVILIAEnvironment.GetObject<IPersonSpr>().GetOtherPersons(Globals.CurrentFirm);
			DateTime firstDayQ = TELDANEX.TELDANEXFunc.GetDateByNMonth((long)NMonthKv, FDocData.FCardData.PERDATE);
			DateTime lastDayQ = firstDayQ.AddMonths(1).AddDays(-1);
			foreach (DataRow row in others.Rows)
			{
				if (row["NOTUSED"] != DBNull.Value && Convert.ToInt32(row["NOTUSED"]) != 0)
					continue;
				if (row["DATEADD"] != DBNull.Value && Convert.ToDateTime(row["DATEADD"]) > lastDayQ)
					continue;
				if (row["DATEEND"] != DBNull.Value && Convert.ToDateTime(row["DATEEND"]) < firstDayQ)
					continue;
				DataRow newRow = TAB1.NewRow();
				newRow["RECNO"] = recNo;
				newRow["TAB1_A1"] = recNo++;
				newRow["TAB1_A2"] = row["NUM"] != DBNull.Value ? (object)row["NUM"].ToString() : DBNull.Value;
				if (row["DATEADD"] != DBNull.Value && Convert.ToDateTime(row["DATEADD"]) >= firstDayQ)
					newRow["TAB1_A6"] = Convert.ToDateTime(row["DATEADD"]);
				if (row["DATEEND"] != DBNull.Value && Convert.ToDateTime(row["DATEEND"]) <= lastDayQ)
					newRow["TAB1_A7"] = Convert.ToDateTime(row["DATEEND"]);
				newRow["TAB1_A21"] = row["NAME"] != DBNull.Value ? (object)row["NAME"].ToString() : DBNull.Value;
				int spd;
				newRow["TAB1_A5"] = row.Table.Columns.Contains("SPD") && int.TryParse(Convert.ToString(row["SPD"]), out spd) && spd == 1 ? 157 : 101;
				TAB1.Rows.Add(newRow);
			}
			TAB1.AcceptChanges();
		}
	}
}
