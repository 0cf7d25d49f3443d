/*
 * Binds the auto-export settings object to the editors on this control and writes each edit back
 * to it. DataBind fills the document-type list and restores the checked codes from a
 * comma-separated string, then sets both check boxes. It then resolves the accounting-system
 * connection through GetConnections. The settings panel stays disabled until a connection is
 * chosen. Changes to the type list are joined back into the same comma-separated format that
 * DataBind parses.
 */
using System;
using System.Collections.Generic;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using ZvitClientInterface;
using ZvitInterface;
using System.Windows.Forms;
using ZvitShared.AutomaticProcessing.Settings;
using EvreTix.Properties;

namespace EvreTix.CorrespondenceJournal.Settings
{
	public partial class UCAutoExportERPDocSett : UCAutoProcSettBase
	{
		public UCAutoExportERPDocSett(AutoProcItemSettBase sett)
			: base(sett)
		{
			InitializeComponent();
		}

		public const char SEP = ',';

		public override void DataBind()
		{
			uCmbDocTypes.DataSource = AutoProcHelper.GetHBSDOCType(Client.Globals.CurrentFirm, false, null);

			string docTypesStr = GetSett<AutoExportERPDocSett>().DocTypesString;
			// A null or empty string falls back to checking codes 10100 and 10101.
			if (!string.IsNullOrEmpty(docTypesStr))
			{
				// Entries that are not integers are dropped, so "10100,x,10101" yields [10100,
				// 10101]; RemoveEmptyEntries skips doubled commas.
				List<object> codes = new List<object>();
				foreach (string code in docTypesStr.Split(new char[] { SEP }, StringSplitOptions.RemoveEmptyEntries))
				{
					int iCode;
					if (int.TryParse(code, out iCode))
						codes.Add(iCode);
				}
				uCmbDocTypes.Value = codes;
			}
			else
				uCmbDocTypes.Value = new List<object>() { 10100, 10101 };

			uCmbDocTypes.DisplayLayout.Bands[0].Override.AllowColSizing = AllowColSizing.Synchronized;
			uCmbDocTypes.DisplayLayout.Bands[0].PerformAutoResizeColumns(true, PerformAutoSizeType.VisibleRows);
			uceExportISPRO.Checked = GetSett<AutoExportERPDocSett>().ExportDocument;
			uceSetISPROStatuses.Checked = GetSett<AutoExportERPDocSett>().SendStatuses;
			// The null sender makes GetConnections run with showMessages false, so binding never
			// shows the not-found warning.
			utxtERPConnections_EditorButtonClick(null, null);
		}

		private void uceExportISPRO_CheckedChanged(object sender, EventArgs e)
		{
			GetSett<AutoExportERPDocSett>().ExportDocument = uceExportISPRO.Checked;
		}

		private void uceSetISPROStatuses_CheckedChanged(object sender, EventArgs e)
		{
			GetSett<AutoExportERPDocSett>().SendStatuses = uceSetISPROStatuses.Checked;
		}

		private void utxtERPConnections_EditorButtonClick(object sender, EditorButtonEventArgs e)
		{
			// Disabled first so that the early return below leaves the panel locked when no
			// connection resolves.
			upSettings.Enabled = false;

			Guid guid;
			string baseName;
			GetConnections(sender != null, out guid, out baseName);

			if (guid == Guid.Empty)
			{
				utxtERPConnections.Text = "Оберіть облікову систему";
				return;
			}
			// "N" stores 32 hex digits without hyphens; Guid.TryParse in GetConnections reads that
			// form back.
			GetSett<AutoExportERPDocSett>().ERPGuid = guid.ToString("N");
			utxtERPConnections.Text = baseName;

			upSettings.Enabled = true;
		}

		private void GetConnections(bool showMessages, out Guid guid, out string baseName)
		{
			Dictionary<Guid, string> connections = ERPHelper.GetISPROConnInfo();
			guid = Guid.Empty;
			baseName = string.Empty;
			if (connections.Count > 1)
			{
				bool modify = false;
				Guid saved;
				// A saved ERPGuid is preselected only if it parses and is still among the current
				// connections.
				if (!Guid.TryParse(GetSett<AutoExportERPDocSett>().ERPGuid, out saved) || !connections.ContainsKey(saved))
					saved = Guid.Empty;
				guid = saved;
				// If the dialog is cancelled, the previously saved ERPGuid is kept and shown;
				// without a valid saved one, guid stays empty and the caller shows the prompt.
				if (!FormSelectObjFactory.SelectObjFactory(connections, ref modify, ref guid) && guid == Guid.Empty)
					return;
			}
			else if (connections.Count == 1)
			{
				// A single connection is taken without asking.
				foreach (KeyValuePair<Guid, string> kvp in connections)
					guid = kvp.Key;
			}
			else
			{
				if (showMessages)
					MsgBox.Show(Resources.ErrIsproNotFound, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				// Clearing ERPGuid keeps no reference to a connection that no longer exists.
				GetSett<AutoExportERPDocSett>().ERPGuid = string.Empty;
				return;
			}
			baseName = connections[guid];
		}

		private void uCmbDocTypes_TextChanged(object sender, EventArgs e)
		{
			if (uCmbDocTypes.Value != null)
			{
				// The cast relies on Value being a List<object>, as DataBind sets it; [10100,
				// 10101] becomes "10100,10101".
				List<object> codes = (List<object>)uCmbDocTypes.Value;
				string docStr = string.Empty;
				foreach (object c in codes)
				{
					if (!string.IsNullOrEmpty(docStr))
						docStr += SEP;
					docStr += c.ToString();
				}
				GetSett<AutoExportERPDocSett>().DocTypesString = docStr;
			}
			else
				GetSett<AutoExportERPDocSett>().DocTypesString = string.Empty;
		}
	}
}
