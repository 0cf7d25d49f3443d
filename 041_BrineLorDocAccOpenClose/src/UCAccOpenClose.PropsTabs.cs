using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTabControl;
using MELVILIA.Config;
using ZvitInterface;
using EvreTix;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using ZvitClientInterface;
using EvreTix.galsarix;

namespace BrineLorDoc.AccOpenClose
{
	/// <summary>
	/// The properties panel of the register's current document: its tabs (next actions, properties, check protocol and
	/// one tab a journal operation) are laid on the tab strip tcRstProps, whose tags hold their data; the shared page
	/// (tcProps) shows the active one.
	/// </summary>
	public partial class UCAccOpenClose
	{
		/// <summary>
		/// The tabs of the register's active document, as the galsarix registers load them (GalsaRixHelper.LoadPropsTabs
		/// over its card and journal); with no document the tabs are disabled. The active tab is kept by its index.
		/// </summary>
		public void LoadPropsTabs()
		{
			EPeriodType perType;
			DateTime perDate;
			FormInfo formInfo;
			RstDocPropInfo propInfo;
			bool emailable;
			_GalsaRix.GetCurRecInfo(out perType, out perDate, out formInfo, out propInfo, out emailable);
			if (propInfo == null || propInfo.CardTable == null || propInfo.CardTable.Count == 0)
			{
				DisablePropsTab();
				return;
			}
			int tabIndex = tcRstProps.ActiveTab != null ? tcRstProps.ActiveTab.Index : -1;
			EnablePropsTab();
			_LockReloadPropsTab = true;
			try
			{
				GalsaRixHelper.LoadPropsTabs(tcRstProps, tbMgrProps, perType, perDate, formInfo, propInfo.CardTable, propInfo.OperTable,
					true, true, propInfo.IsBlocked, emailable, ZFormPartSubSys.NB);
			}
			finally
			{
				_LockReloadPropsTab = false;
			}
			if (tabIndex < 0 || !_PropsTabParams.PropsVisible)
				return;
			if (tabIndex >= tcRstProps.Tabs.Count)
				tabIndex = 0;
			// Selecting the tab that is already active raises no change event, so its content is reloaded here.
			if (tcRstProps.ActiveTab == tcRstProps.Tabs[tabIndex])
				ReloadCurPropsTab();
			else
			{
				tcRstProps.SelectedTab = tcRstProps.Tabs[tabIndex];
				tcRstProps.ActiveTab = tcRstProps.Tabs[tabIndex];
			}
		}

		/// <summary>The active tab's content on the shared page: the actions, the properties' list, the check protocol or the operation's text.</summary>
		private void ReloadCurPropsTab()
		{
			if (_LockReloadPropsTab || tcRstProps.ActiveTab == null)
				return;
			GalsaRixPropData tag = tcRstProps.ActiveTab.Tag as GalsaRixPropData;
			if (tag == null)
				return;
			// Export and print apply to the text of an operation and to the accounts' data only.
			bool textTab = tag.Kind == DocPropKind.Operation || tag.Kind == DocPropKind.AccOpenClose;
			tbMgrProps.Tools["export"].SharedProps.Enabled = textTab;
			tbMgrProps.Tools["print"].SharedProps.Enabled = textTab;
			ugResponseData.Visible = tag.Kind == DocPropKind.AccOpenClose;
			rtPropsText.Visible = tag.Kind == DocPropKind.Operation;
			ucPropsActions.Visible = tag.Kind == DocPropKind.Actions;
			lvPropsList.Visible = tag.Kind == DocPropKind.Props || tag.Kind == DocPropKind.Errors;
			switch (tag.Kind)
			{
				case DocPropKind.Actions:
					{
						var actions = (GalsaRixPropDataActions)tag;
						if (actions.CardTable == null || actions.CardTable.Count == 0)
						{
							ucPropsActions.StateCaption = ZvitInterface.Doc.DocEditAction.DOT + ZvitInterface.Doc.DocEditAction.TitleNewZvit;
							ucPropsActions.ActionCaption = ZvitInterface.Doc.DocEditAction.DOT + ZvitInterface.Doc.DocEditAction.OpenZvit;
							break;
						}
						string state;
						string action;
						SetActionLabels(actions.CardTable[0], actions.Emailable, out state, out action);
						ucPropsActions.StateCaption = state;
						ucPropsActions.ActionCaption = action;
						break;
					}
				case DocPropKind.Props:
					lvPropsList.ViewSettingsList.ImageSize = new Size(0, 24);
					lvPropsList.DrawFilter = new DocPropsDrawFilter();
					GalsaRixHelper.ReloadPropsTab(tcRstProps.ActiveTab, lvPropsList, ZFormPartSubSys.NB);
					break;
				case DocPropKind.Errors:
					ReloadErrorsTab(tag);
					break;
				case DocPropKind.Operation:
					{
						var oper = tag as GalsaRixPropDataOper;
						rtPropsText.Clear();
						if (oper == null || oper.OpRow == null || oper.CardTable == null || oper.CardTable.Count == 0)
							break;
						if (oper.OpRow.IsDATAFILENull())
						{
							oper.OpRow.DATAFILE = ObjHelper.GetReps.GetCardJournalData(oper.OpCode);
							oper.OpRow.AcceptChanges();
						}
						DocPropsHelper.FillOper(rtPropsText, oper.CardTable[0].CODE, null, null, oper.OpRow);
						break;
					}
				case DocPropKind.AccOpenClose:
					bsRespData.DataSource = ((RstPropsData)tag).Data;
					break;
			}
		}

		/// <summary>The document's check protocol: its errors, or that it has none (a checked document) or is not checked yet.</summary>
		private void ReloadErrorsTab(GalsaRixPropData tag)
		{
			lvPropsList.ViewSettingsList.ImageSize = new Size(0, -1);
			lvPropsList.DrawFilter = new DocPropsDrawFilter();
			lvPropsList.Items.Clear();
			if (tag.CardTable == null || tag.CardTable.Count == 0)
			{
				lvPropsList.Items.Add(Guid.NewGuid().ToString(), ZvitInterface.Doc.DocEdit.ErrorsAbsent);
				return;
			}
			DocErrorInfoList list;
			MELVILIAEnvironment.GetObject<IReps>().LoadDocErrorInfo(tag.CardTable[0].CODE, out list);
			if (list != null)
				foreach (ErorrInfoImpl item in list)
					lvPropsList.Items.Add(Guid.NewGuid().ToString(), item.ToString()).Tag = item;
			if (lvPropsList.Items.Count == 0)
				lvPropsList.Items.Add(Guid.NewGuid().ToString(),
					!tag.CardTable[0].IsSTATUSNull() && tag.CardTable[0].STATUS == 2 ? ZvitInterface.Doc.DocEdit.ErrorsAbsent : ZvitInterface.Doc.DocEdit.NoVerify);
		}

		/// <summary>The active tab is an operation the user has not read yet (its reading changes the register's marks).</summary>
		private bool IsCurPropUReadOp()
		{
			if (_LockReloadPropsTab || tcRstProps.ActiveTab == null)
				return false;
			var oper = tcRstProps.ActiveTab.Tag as GalsaRixPropDataOper;
			return oper != null && oper.OpRow != null && oper.Uread;
		}

		/// <summary>The operation's text saved to an RTF file the user names.</summary>
		private void ExportProps()
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				dialog.Filter = "Word|*.rtf";
				if (dialog.ShowDialog(this) == DialogResult.OK && dialog.FileName.Length > 0)
					rtPropsText.SaveFile(dialog.FileName);
			}
		}

		/// <summary>The operation's text printed.</summary>
		private void PrintProps()
		{
			using (DogPrint print = new DogPrint(rtPropsText))
				print.Print();
		}
	}
}
