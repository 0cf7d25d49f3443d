/*
 * Shows a two-level grid for the period picked in the month and year combos: package documents of
 * form 8062 at the top, with their attached documents beneath them. It also runs the toolbar and
 * props-tab commands against the active package. RefreshGrid rebuilds the grid from the repository
 * into a DataSet whose relation links each child's IDPARENT to its package's CARDCODE.
 * AfterRowActivate then loads the active package into _PropsTabViewer, whose DocData, signing row
 * and send state many commands read and update. Command handlers find the package through
 * CurrCardcode or GetShortCutCode and check rights, the license key and the package state; they
 * finish with RefreshGrid or FillNextActionTab so grid and action text match the new state. The
 * last period and collapsed package rows are stored per firm in user config, read in the
 * constructor and written in CloseQuery, while updateLock and RefreshGrd keep handlers idle during
 * construction and during a grid rebuild.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.TELDANEX.MothlyPersonification;
using EvreTix.TELDANEX.Personification;
using EvreTix.Properties;
using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.Mail;
using ZvitShared.Client;

using DocSigner = EvreTix.Doc.DocSigner;
namespace EvreTix.TELDANEX.Contribution.Appendix8
{
	public class UCAppendix8Rst : UserControl, ITabUserControl2, ITabUserControl, ITabPropsDocEditAdapter
	{
		#region Public properties

		/// <summary>
		/// Card code of the package that owns the active cell, or of the active row when no cell is
		/// active. A top-level row gives its own CARDCODE and a child row gives its parent's, so an
		/// activated child under package 510 yields 510. With nothing active the result is 0, which
		/// callers treat as no package. Top-level CARDCODE cells hold a number because RefreshGrid
		/// writes 0 into missing ones.
		/// </summary>
		private long CurrCardcode
		{
			get
			{
				long result = 0;
				if (ugDocTree.ActiveCell != null)
				{
					if (ugDocTree.ActiveCell.Row.ParentRow == null)
						result = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
					else
						result = Convert.ToInt64(ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
				}
				else
				{
					if (ugDocTree.ActiveRow != null)
					{
						if (ugDocTree.ActiveRow.ParentRow == null)
							result = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
						else
							result = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Period date and type are read from the combos, so after the constructor the perDate and
		/// perType fields no longer follow the user's selection.
		/// </summary>
		private DateTime PerDate
		{
			get { return this.perCombos.PerDate; }
		}

		private EPeriodType PerType
		{
			get { return this.perCombos.PerType; }
		}
		#endregion

		public UCAppendix8Rst(IMainWindow w)
		{
			// Config keys carry the current firm id as a prefix, so each firm keeps its own last
			// period and collapsed rows; firm 15 uses "15_lastPerDate" and "15_collapseCode".
			SET_LASTPERDATE = Client.Globals.CurrentFirm.ToString() + "_lastPerDate";
			SET_COLLAPSE = Client.Globals.CurrentFirm.ToString() + "_collapseCode";
			AccEditDocument = true;
			AccExport = true;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			ugDocTree.DrawFilter = new GridSelectionDrawFilter();

			// Keeps RefreshGrid idle while the combos and props tab are built; the flag is cleared
			// just before the explicit RefreshGrid below, which does the first load.
			updateLock = true;
			_MainWindow = w;

			this.collapseCards = new List<long>();

			// These two rights decide which actions FillNextActionTab offers, which buttons
			// FillListAccessDisabledButton lists, and whether edit_Execute opens documents
			// read-only.
			AccEditDocument = SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Edit, false);
			AccExport = SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Export, false);

			this.perCombos = new PerCombo();

			Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);

			// A saved value that does not parse leaves perDate at DateTime.MinValue, which the
			// floor below then raises. With no saved value the start is the first day of the
			// previous month, e.g. the first of February when today falls in March.
			if (config.ContainsKey(SET_LASTPERDATE))
				DateTime.TryParse(config[SET_LASTPERDATE], out this.perDate);
			else
				this.perDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
			// The saved value is the semicolon list written by CollapseRows. Parts that do not
			// parse as long are skipped, so "101;;x;205" restores 101 and 205.
			if (config.ContainsKey(SET_COLLAPSE))
			{
				string collapseCode = config[SET_COLLAPSE];

				if (!string.IsNullOrEmpty(collapseCode))
				{
					collapseCards.Clear();
					foreach (string s in collapseCode.Split(';'))
					{
						long code;

						if (long.TryParse(s, out code))
							collapseCards.Add(code);
					}
				}
			}
			// Any earlier start, including a failed parse, is raised to this floor before the
			// combos are filled.
			if (perDate < new DateTime(2012, 1, 1))
				perDate = new DateTime(2012, 1, 1);

			this.perType = EPeriodType.Month;

			// The handlers are detached while InitMonYearCombos fills the combos, so filling
			// raises no tsComboPeriod_SelectedIndexChanged. They are then reattached for user
			// changes.
			this.tsComboPeriod.SelectedIndexChanged -= new EventHandler(this.tsComboPeriod_SelectedIndexChanged);
			this.tsComboYear.SelectedIndexChanged -= new EventHandler(this.tsComboPeriod_SelectedIndexChanged);
			perCombos.InitMonYearCombos(perDate, this.perType, this.tsComboPeriod, this.tsComboYear, true, 2010);
			this.tsComboPeriod.SelectedIndexChanged += new EventHandler(this.tsComboPeriod_SelectedIndexChanged);
			this.tsComboYear.SelectedIndexChanged += new EventHandler(this.tsComboPeriod_SelectedIndexChanged);
			updateLock = false;
			// The props tab is docked into panelOper and gets this control as its adapter; its
			// appendix tab is switched off.
			_PropsTabViewer = new UCPropsTab(null, this.propsSplitter, this)
			{
				Dock = DockStyle.Fill,
				Parent = this.panelOper
			};
			(_PropsTabViewer as UCPropsTab).EnableAppendixTab = false;
			// First grid load. It also creates gridController, which CloseQuery later uses without
			// a null check.
			RefreshGrid();
			// Only the modern view uses the props panel for next-action text and actions. The
			// classic view hides the panel and its splitter, and RefreshGrid shows receipt columns
			// in the grid instead.
			if (Client.Globals.ModernView)
			{
				FillNextActionTab();
				this._PropsTabViewer.Action += this._PropsTabViewer_Action;
				this._PropsTabViewer.SubSystemColor = this._MainWindow.GetSubSysColor(SubSystems.Appendix8);
			}
			else
			{
				this.panelOper.Visible = false;
				this.propsSplitter.Visible = false;
			}
			// Builds AccListDisabledBotton from the rights read above; RefreshView and
			// edit_Execute later apply it to buttons and document editors.
			FillListAccessDisabledButton();
		}

		/// <summary>
		/// Runs actions picked in the props tab and sets e.Perfomed for each recognised name; an
		/// unknown name leaves it unset. SendAgain and Send share one handler.
		/// </summary>
		private void _PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
		{
			switch (e.Name)
			{
				// A zero package code makes CreateYrlAndDoc create a new form 8062 package.
				// Because that is also the requested form, the same code comes back in cardCode
				// and the new package opens in its editor.
				case "Create":
					long pdrCardCode = 0;
					long cardCode;
					CreateYrlAndDoc(8062, true, this.perCombos.PerDate, this.perCombos.PerType, ref pdrCardCode, out cardCode);
					ZDocumentImplData cdocData = ObjHelper.GetReps.OpenDocument(cardCode, false);
					cdocData.EnableOp = EnableOperations.Main;
					DocManager.OpenDocView(cdocData, SubSystems.Appendix8);
					e.Perfomed = true;
					break;
				case "Edit":
					EditDoc();
					e.Perfomed = true;
					break;
				case "Sign":
					sign_reestr_Execute(null);
					e.Perfomed = true;
					break;
				case "SendAgain":
				case "Send":
					this.send_Execute(null);
					e.Perfomed = true;
					break;
				case "SendToPdr":
					this.SendToPdr();
					e.Perfomed = true;
					break;
				case "SendToCorp":
					this.SendCorp();
					e.Perfomed = true;
					break;
				case "CheckMail":
					ZvitClientInterface.Utils.GetMailer().Receive(false);
					e.Perfomed = true;
					break;
			}
		}

		/// <summary>
		/// Creates a package, a child under it, or both. With isNew and a loaded package, it first
		/// caches the package's signing row. It then refuses unless the package is New or Edit,
		/// returning cardCode 0 and creating nothing. E.g. formcode 8063 with yrlCardCode 0 creates
		/// two documents, writing the package code back through ref and the child code into
		/// cardCode.
		/// </summary>
		private void CreateYrlAndDoc(int formcode, bool isNew, DateTime perDate, EPeriodType perType, ref long yrlCardCode, out long cardCode)
		{
			if (isNew && this._PropsTabViewer.DocData != null)
			{
				if (this._PropsTabViewer.DocData.FDocSignData == null)
				{
					ZvitData.RepDS.DOCSIGNDataTable table = ObjHelper.GetReps.GetDocumentSigningData(this._PropsTabViewer.DocData.FCardCode);
					if (table != null && table.Rows.Count > 0)
						this._PropsTabViewer.DocData.FDocSignData = table[0];
				}
				if (this._PropsTabViewer.DocData.FDocState != DocState.New && this._PropsTabViewer.DocData.FDocState != DocState.Edit)
				{
					cardCode = 0;
					return;
				}
			}
			DocCrtParam param;
			if (yrlCardCode < 1)
			{
				param = new DocCrtParam();
				param.FormCode = 8062;
				param.PerDate = perDate;
				param.PerType = perType;
				param.IDOrg = Client.Globals.CurrentFirm;
				param.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
				// Every new package is created with control sum -1, for the selected period and
				// current firm.
				param.CtrlSum = -1;
				param.CrtUserId = Client.Globals.UserID;
				yrlCardCode = ObjHelper.GetReps.CreateDocument(param);
			}
			if (formcode != 8062)
			{
				param = new DocCrtParam();
				param.FormCode = Convert.ToDecimal(formcode);
				param.PerDate = perDate;
				param.PerType = perType;
				param.IDOrg = Client.Globals.CurrentFirm;
				param.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
				param.IDParent = yrlCardCode;
				// Children get -1 when isNew and 1 otherwise: edit_Execute passes true, while
				// crtCorrected and crtCanceled pass false. For formcode 8062 no child is made and
				// the package code is the result.
				param.CtrlSum = isNew ? -1 : 1;
				param.CrtUserId = Client.Globals.UserID;
				cardCode = ObjHelper.GetReps.CreateDocument(param);
			}
			else
				cardCode = yrlCardCode;
		}

		private void expandAll_Execute(ToolBase tool)
		{
			ugDocTree.Rows.ExpandAll(true);
		}

		private void collapseAll_Execute(ToolBase tool)
		{
			ugDocTree.Rows.CollapseAll(true);
		}

		/// <summary>
		/// Loads data through Interop1C into the active package's documents, creating any that are
		/// missing. It needs the Edit right and an available interop, and does nothing when the
		/// loaded package is neither New nor Edit. crdCodesByForm maps form code to card code, with
		/// 0 marking a document still to be created; it starts with the package under 8062.
		/// </summary>
		private void load_from_1c_Execute(ToolBase tool)
		{
			const int INT_N = 1;
			if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Edit))
				return;
			if (ZvitClientInterface.Client.Globals.MainWindow.Interop1C.Available)
			{
				if (this._PropsTabViewer.DocData != null)
				{
					if (this._PropsTabViewer.DocData.FDocSignData == null)
					{
						ZvitData.RepDS.DOCSIGNDataTable table = ObjHelper.GetReps.GetDocumentSigningData(this._PropsTabViewer.DocData.FCardCode);
						if (table != null && table.Rows.Count > 0)
							this._PropsTabViewer.DocData.FDocSignData = table[0];
					}
					if (this._PropsTabViewer.DocData.FDocState != DocState.New && this._PropsTabViewer.DocData.FDocState != DocState.Edit)
						return;
				}
				UltraGridRow excMaster;
				long yrlCardcode = GetShortCutCode(out excMaster);
				Dictionary<int, long> crdCodesByForm = new Dictionary<int, long>();
				crdCodesByForm.Add(8062, yrlCardcode);
				// Selected cells count as selected rows, so picking only cells still drives the
				// choice below.
				if (ugDocTree.Selected.Cells.Count > 0)
				{
					foreach (UltraGridCell cl in ugDocTree.Selected.Cells)
					{
						if (!ugDocTree.Selected.Rows.Contains(cl.Row))
							ugDocTree.Selected.Rows.Add(cl.Row);
					}
				}
				if (ugDocTree.Selected.Rows.Count > 0)
				{
					// When the first selected row is a package, every stored child is taken by its
					// FORM, and forms 8062 and 8063 get 0 placeholders where absent. E.g. a
					// package with no children ends up as {8062: package, 8063: 0}, so an 8063
					// child is created below.
					if (ugDocTree.Selected.Rows[0].Band.Index == 0)
					{
						int form = Convert.ToInt32(ugDocTree.Selected.Rows[0].Cells["FORMCODE"].Value);
						long cardcode = 0;
						if (ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value != DBNull.Value)
							cardcode = Convert.ToInt64(ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value);
						if (form > 0)
						{
							if (cardcode > 0)
							{
								foreach (DataRow dr in ObjHelper.GetReps.GetCardCodesByIdParent(cardcode).Rows)
									crdCodesByForm.Add(Convert.ToInt32(dr["FORM"]), Convert.ToInt64(dr["CODE"]));
							}
							List<int> formCodes = new List<int>();
							formCodes.Add(8062);
							formCodes.Add(8063);
							foreach (int i in formCodes)
							{
								if (!crdCodesByForm.ContainsKey(i))
									crdCodesByForm.Add(i, 0);
							}
						}
					}
					else
					{
						// With child rows selected, each row contributes its form once, and for a
						// repeated form the first selected row wins. A row without a card code
						// gives 0, so its document is created.
						foreach (UltraGridRow ugr in ugDocTree.Selected.Rows)
						{
							long crdCode = 0;
							if (ugr.Cells["CARDCODE"].Value != DBNull.Value)
								crdCode = Convert.ToInt64(ugr.Cells["CARDCODE"].Value);
							int formCode = Convert.ToInt32(ugr.Cells["FORMCODE"].Value);
							if (!crdCodesByForm.ContainsKey(formCode))
								crdCodesByForm.Add(formCode, crdCode);
						}
					}
				}
				// The 8062 entry added above keeps the count at one or more, so this block runs
				// whenever the interop is available.
				if (crdCodesByForm.Count > 0)
				{
					// BeginRepGroup and EndRepGroup bracket all loads. The end call sits in
					// finally, so the group is closed even when a load throws.
					ZvitClientInterface.Client.Globals.MainWindow.Interop1C.BeginRepGroup();
					try
					{
						int pdrFormCode = 8062;
						// No package yet: one is created for the selected period so new children
						// have a parent.
						if (yrlCardcode < 1)
						{
                            DocCrtParam param = new DocCrtParam();
                            param.FormCode = (Decimal)pdrFormCode;
                            param.PerDate = this.PerDate;
                            param.PerType = (EPeriodType)this.PerType;
                            param.IDOrg = Client.Globals.CurrentFirm;
                            param.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                            param.CtrlSum = -1;
                            param.CrtUserId = Client.Globals.UserID;
                            yrlCardcode = ObjHelper.GetReps.CreateDocument(param);
						}
						// The package entry is dropped so that only children are loaded and saved
						// in the loop.
						crdCodesByForm.Remove(8062);
						foreach (KeyValuePair<int, long> kvp in crdCodesByForm)
						{
							long crdCode = 0;
							bool isNew = true;
							// A stored card code is loaded as is; a 0 entry first creates a child
							// of that form under the package with control sum -1.
							if (kvp.Value > 0)
							{
								crdCode = kvp.Value;
								isNew = false;
							}
							else
							{
                                DocCrtParam param = new DocCrtParam();
                                param.FormCode = Convert.ToDecimal(kvp.Key);
                                param.PerDate = this.PerDate;
                                param.PerType = (EPeriodType)this.PerType;
                                param.IDOrg = Client.Globals.CurrentFirm;
                                param.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                                param.IDParent = yrlCardcode;
                                param.CtrlSum = -1;
                                param.CrtUserId = Client.Globals.UserID;
                                crdCode = ObjHelper.GetReps.CreateDocument(param);
							}
							ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(crdCode, false);
							// A newly created 8063 document gets FORM_TYPE 1 and control sum INT_N
							// before loading, as edit_Execute does for a new 8063 child.
							if (kvp.Key == 8063)
							{
								if (isNew)
								{
									doc.GetDocumentInstance().SetValue("FORM_TYPE", 1);
									doc.FCtrlSum = INT_N;
								}
							}
							// Each document is filled, saved to the repository and disposed before
							// the next one is opened.
							ZvitClientInterface.Client.Globals.MainWindow.Interop1C.LoadDocument(doc, null);
							doc.SaveDocument(ObjHelper.GetReps);
							doc.Dispose();
							doc = null;
						}
					}
					finally
					{
						ZvitClientInterface.Client.Globals.MainWindow.Interop1C.EndRepGroup();
					}
					// The package goes through UpdateShortCutForPerson after its children change,
					// as it does before printing, exporting and signing; then the grid is
					// reloaded.
					ObjHelper.GetAppendix8.UpdateShortCutForPerson(yrlCardcode, Client.Globals.CurrentFirm);
					RefreshGrid();
				}
			}
		}

		/// <summary>
		/// The Edit right is checked here and again inside Import.
		/// </summary>
		public void importXMLPCKZVBZDI_Execute(ToolBase tool)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Edit))
				return;
			Import(ImportKind.XmlPckZvbZdi);
		}

		/// <summary>
		/// Imports documents of the given kind through DocManager, then reloads the grid so they
		/// appear.
		/// </summary>
		private void Import(ImportKind kind)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Edit))
				return;
			DocManager.ImportDocumentList(kind);
			RefreshGrid();
		}
		
		/// <summary>
		///  Установити документ в реєстр на підписання
		/// </summary>
		/// <param name="tool"></param>
		private void sign_reestr_Execute(ToolBase tool)
		{
			// Needs a loaded package, the Export right and an unblocked selection; a failed check
			// simply returns.
			if (this._PropsTabViewer == null || this._PropsTabViewer.DocData == null)
				return;
			if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Export))
				return;
			if (TELDANEXFunc.CheckBlockingDoc(this.ugDocTree))
				return;
			// Returns quietly when every signature required for the TELDANEX subsystem is already on
			// the document.
			if (DocSigner.IsAllSignMake(this._PropsTabViewer.DocData.FDocSignData, this._PropsTabViewer.DocData.SubSystemType, SubSystems.Teldanex))
				return;
			UltraGridRow excMaster;
			long yrlCardcode = GetShortCutCode(out excMaster);
			bool incorrectPackage = false;
			Guid pdrRes = Guid.Empty;
			int errId = 0;
			if (errId == 0)
			{
				yrlCardcode = GetShortCutCode(out excMaster);
				ZDocumentImplData bufDoc = this._PropsTabViewer.DocData;
				// Every child that has a card code must have STATUS "2". The first one without it,
				// including a DBNull status, marks the package as incorrect; placeholder rows
				// without a card code are not checked.
				if (excMaster != null)
				{
					foreach (UltraGridRow ugr in excMaster.ChildBands[0].Rows)
					{
						if (ugr.Cells["CARDCODE"].Value != DBNull.Value)
						{
							if (ugr.Cells["STATUS"].Value == DBNull.Value || !ugr.Cells["STATUS"].Value.ToString().Equals("2"))
							{
								incorrectPackage = true;
								break;
							}
						}
					}
				}
				if (yrlCardcode > 0)
				{
					// The warning appears only for a package still in Created state; answering No
					// stops before anything is opened.
					if (incorrectPackage && bufDoc.FDocSendStt == DocSendStt.Created)
					{
						if (MsgBox.Show(MonthPers.ErrorInPackage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
							return;
					}
				}
				object ctlWait = null;
				try
				{
					try
					{
						// The package is opened with the second argument true and closed in
						// finally. Under the net realization its resource id is also registered
						// here and released in finally.
						if (yrlCardcode > 0)
						{
							ObjHelper.GetReps.OpenDocument(yrlCardcode, true);
							if (ResourceLifeTimeManager.IsNetRealization)
							{
								pdrRes = ObjHelper.GetBlockedResource.GetDocResourceID(yrlCardcode);
								ResourceLifeTimeManager.ClientLifeTimeResourceInstance.AddClientLifeTimeResource(pdrRes);
							}
						}
						ctlWait = Client.Globals.MainWindow.ShowWait(MonthPers.Waiting);
						((UserControl)ctlWait).Refresh();
						this.Cursor = Cursors.WaitCursor;
						// Only a Created package is put into the signing registry. The returned
						// signing row is cached on bufDoc, with the first attached signature file
						// copied into SIGNFILE and AcceptChanges called so the row reads as
						// unchanged; a null or empty result clears the cache.
						if (bufDoc.FDocSendStt == DocSendStt.Created)
						{
							ObjHelper.GetAppendix8.UpdateShortCutForPerson(yrlCardcode, Client.Globals.CurrentFirm);
							List<ExpItemInfo> attachedSignFiles;
							ZvitData.RepDS.DOCSIGNDataTable signDoc = ZvitClientInterface.DocOperations.SetDocumentToSigningReestr(bufDoc.FCardCode, true, out attachedSignFiles, SubSystems.Teldanex, true);
							if (signDoc == null)
								bufDoc.FDocSignData = null;
							else
							{
								if (signDoc.Count == 0)
									bufDoc.FDocSignData = null;
								else
								{
									if (attachedSignFiles != null && attachedSignFiles.Count > 0)
									{
										signDoc[0].SIGNFILE = attachedSignFiles[0].Data;
										signDoc[0].AcceptChanges();
									}
									bufDoc.FDocSignData = signDoc[0];
								}
							}
							// Once a signing row exists, the send state becomes Signed both in
							// DocData and in the repository.
							if (bufDoc.FDocSignData != null)
							{
								this._PropsTabViewer.DocData.FDocSendStt = DocSendStt.Signed;
								ObjHelper.GetReps.SaveDocSTT(this._PropsTabViewer.DocData.FCardCode, (int)this._PropsTabViewer.DocData.FDocSendStt);
							}
						}

						// A package that was not Created may still have a stored signing row, so
						// it is reloaded. If all ContributionRemained signatures are present the
						// method returns, and the finally block still closes the package and hides
						// the wait control.
						if (bufDoc.FDocSignData == null)
						{
							ZvitData.RepDS.DOCSIGNDataTable table = ObjHelper.GetReps.GetDocumentSigningData(bufDoc.FCardCode);
							if (table != null && table.Rows.Count > 0)
							{
								bufDoc.FDocSignData = table[0];
								if (DocSigner.IsAllSignMake(bufDoc.FDocSignData, bufDoc.SubSystemType, SubSystems.ContributionRemained))
									return;
							}
						}
						// MakeSpecialDocAllSign applies the signatures; a true result is logged as
						// DocCryptSigned against the package.
						if (bufDoc.FDocSignData != null)
						{
							if ((new DocSigner(ZFormPartSubSys.Main, SubSystems.Contribution)
								  {
									  docSignRow = this._PropsTabViewer.DocData.FDocSignData,
									  SetDocInfo = this._PropsTabViewer.DocData
								  }).MakeSpecialDocAllSign(false, true, true, SubSystems.Contribution, null)
							   )
							{
								AddLogEvent(yrlCardcode, LogEnum.DocCryptSigned);
							}
						}
					}
					catch (Exception ex)
					{
						// Unwraps the failure: an ExportZDocXMlException directly inside is
						// rethrown, otherwise the exception two levels down, otherwise the
						// original. E.g. a wrapper around an ExportZDocXMlException surfaces as
						// that export exception for the handler below.
						throw ((ex?.InnerException as ExportZDocXMlException) ?? ex?.InnerException?.InnerException ?? ex);
					}
				}
				catch (ExportZDocXMlException ex)
				{
					// Export error code 10 propagates to the caller; any other export error is
					// shown in a message box and signing ends.
					if (ex.ExportErrorCode == 10)
						throw ex;
					MsgBox.Show(ex.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				finally
				{
					// Cleanup mirrors the setup: release and close only when a package code was
					// found, hide the wait control only when it was shown. In the modern view the
					// action text is refreshed even after an early return.
					if (yrlCardcode > 0)
					{
						if (ResourceLifeTimeManager.IsNetRealization)
							ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(pdrRes);
						ObjHelper.GetReps.CloseDocument(yrlCardcode);
					}
					if (ctlWait != null)
					{
						Client.Globals.MainWindow.HideWait(ctlWait);
						this.Cursor = Cursors.Default;
					}
					if (Client.Globals.ModernView)
						FillNextActionTab();
				}
			}
			else
			{
				MsgBox.Show(errId == -4 ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(),
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Надрукувати пачку документів
		/// </summary>
		/// <param name="tool"></param>			
		private void print_Execute(ToolBase tool)
		{
			// Builds the list to print from the selection, not from the active row. A selected
			// package adds itself and all its stored children after UpdateShortCutForPerson on the
			// active package. Selected child rows add their own codes once each, and nothing is
			// printed when the list stays empty.
			if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Print))
				return;
			List<long> crdList = new List<long>();
			long monthpersCode = 0;
			UltraGridRow excMaster; 
			monthpersCode = GetShortCutCode(out excMaster);
			if (ugDocTree.Selected.Cells.Count > 0)
			{
				foreach (UltraGridCell cl in ugDocTree.Selected.Cells)
				{
					if (!ugDocTree.Selected.Rows.Contains(cl.Row))
						ugDocTree.Selected.Rows.Add(cl.Row);
				}
			}
			if (ugDocTree.Selected.Rows.Count > 0)
			{
				if (ugDocTree.Selected.Rows[0].Band.Index == 0)
				{
					if (ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value != DBNull.Value)
					{
						long cardcode = Convert.ToInt64(ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value);
						if (cardcode > 0)
						{
							ObjHelper.GetAppendix8.UpdateShortCutForPerson(monthpersCode, Client.Globals.CurrentFirm);

							DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(cardcode);
							crdList.Add(cardcode);
							foreach (DataRow dr in dt.Rows)
							{
								crdList.Add(Convert.ToInt64(dr["CODE"]));
							}
						}
					}
				}
				else
				{
					foreach (UltraGridRow ugr in ugDocTree.Selected.Rows)
					{
						long crdCode = 0;
						// DBNull turns into an empty string here, which fails to parse, so
						// placeholder rows are skipped.
						if (long.TryParse(ugr.Cells["CARDCODE"].Value.ToString(), out crdCode))
						{
							// A selected row of form 8062 triggers the same
							// UpdateShortCutForPerson call on the active package as selecting a
							// package row does.
							if (Convert.ToInt32(ugr.Cells["FORMCODE"].Value) == 8062)
							{
								ObjHelper.GetAppendix8.UpdateShortCutForPerson(monthpersCode, Client.Globals.CurrentFirm);
							}
							if (!crdList.Contains(crdCode))
								crdList.Add(crdCode);
						}
					}
				}
			}
			if (crdList.Count > 0)
				DocManager.PrintDocumentList(crdList, ZvitShared.Helpers.PrintDocAddInfo.None, SubSystems.Appendix8);
		}

		/// <summary>
		/// Получить код группы отчетов при выделении строки
		/// </summary>
		/// <returns></returns>
		private long GetShortCutCode(out UltraGridRow ugrMain)
		{
			// Resolves the package the same way as CurrCardcode, but also returns the top-level
			// row through ugrMain so callers can walk its ChildBands[0]. With nothing active the
			// code is 0 and ugrMain null, so a positive code always comes with a row.
			long code = 0;
			ugrMain = null;
			if (ugDocTree.ActiveCell != null)
			{
				if (ugDocTree.ActiveCell.Row.ParentRow == null)
				{
					code = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
					ugrMain = ugDocTree.ActiveCell.Row;
				}
				else
				{
					code = Convert.ToInt64(ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
					ugrMain = ugDocTree.ActiveCell.Row.ParentRow;
				}
			}
			else
			{
				if (ugDocTree.ActiveRow != null)
				{
					if (ugDocTree.ActiveRow.ParentRow == null)
					{
						code = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
						ugrMain = ugDocTree.ActiveRow;
					}
					else
					{
						code = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
						ugrMain = ugDocTree.ActiveRow.ParentRow;
					}
				}
			}
			return code;
		}

		private void export_Execute(ToolBase tool)
		{
			save();
		}
		
		private void save()
		{
			// License check first: CanProcessDocDate for the selected period, and in Fin interop
			// mode the Tax module must also be runnable, otherwise the result becomes
			// KeyProtectFormat. Any non-Ok result ends in the message at the bottom, with
			// CmplInvalid for Invalid and the license warning for every other result.
			ZvitInterface.ExeCryptor.KeyChkResult errId;
			ZvitInterface.ExeCryptor.IProtect protect = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
			errId = protect.CanProcessDocDate(Client.Globals.CurrentFirm, "P0800B01",
				this.PerDate, 0, ResourceLifeTimeManager.IsNetRealization, SubSystems.Teldanex, Client.Globals.InteropMode == PrgInteropMode.Fin);
			if (errId == ZvitInterface.ExeCryptor.KeyChkResult.Ok)
			{
				if (Client.Globals.InteropMode == PrgInteropMode.Fin && !protect.CanRunModule(
						Client.Globals.CurrentFirm, SubSystems.Tax))
					errId = ZvitInterface.ExeCryptor.KeyChkResult.KeyProtectFormat;
			}
			if (errId == ZvitInterface.ExeCryptor.KeyChkResult.Ok)
			{
				if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Export))
					return;
				if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
					return;
				long yrlCardcode = 0;
				bool hasIncorrectDocs = false;
				UltraGridRow excMaster;
				yrlCardcode = GetShortCutCode(out excMaster);
				// Same child STATUS test as in signing, but here the warning is raised whatever
				// the package's send state.
				if (excMaster != null)
				{
					foreach (UltraGridRow ugr in excMaster.ChildBands[0].Rows)
					{
						if (ugr.Cells["CARDCODE"].Value != DBNull.Value)
						{
							if (ugr.Cells["STATUS"].Value == DBNull.Value || !ugr.Cells["STATUS"].Value.ToString().Equals("2"))
							{
								hasIncorrectDocs = true;
								break;
							}
						}
					}
				}
				if (yrlCardcode > 0)
				{
					if (hasIncorrectDocs)
					{
						if (MsgBox.Show(MonthPers.ErrorInPackage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
							return;
					}
					// One REPRST2 row is built per child with a positive card code, carrying its
					// form, char code and the selected period with SENDSTTNAME 0. The rows come
					// from the typed table but are not added to it; the list alone carries them to
					// ExportDocumentList, and the package itself is not exported.
					List<DataRow> collPars = new List<DataRow>();
					ZvitData.RepDS.REPRST2DataTable quarterPersTable = new ZvitData.RepDS.REPRST2DataTable();
					foreach (UltraGridRow ugr in excMaster.ChildBands[0].Rows)
					{
						if (ugr.Cells["CARDCODE"].Value != null && ugr.Cells["CARDCODE"].Value != DBNull.Value)
						{
							long crdCode = Convert.ToInt64(ugr.Cells["CARDCODE"].Value);

							if (crdCode > 0)
							{
								ZvitData.RepDS.REPRST2Row dtQuaterPers = quarterPersTable.NewREPRST2Row();
								dtQuaterPers.CODE = crdCode;
								if (ugr.Cells["FORMCODE"].Value != null && ugr.Cells["FORMCODE"].Value != DBNull.Value)
									dtQuaterPers.FORM = Convert.ToInt64(ugr.Cells["FORMCODE"].Value);
								// CHARCODE goes through ToString, so a DBNull value becomes an
								// empty string.
								if (ugr.Cells["CHARCODE"] != null)
									dtQuaterPers.CHARCODE = ugr.Cells["CHARCODE"].Value.ToString();
								dtQuaterPers.PERTYPE = (int)this.PerType;
								dtQuaterPers.PERDATE = this.PerDate;
								dtQuaterPers.SENDSTTNAME = 0;
								collPars.Add(dtQuaterPers);
							}
						}
					}
					// When the package has no stored children, nothing is exported and
					// UpdateShortCutForPerson is not called.
					if (collPars.Count > 0)
					{
						ObjHelper.GetAppendix8.UpdateShortCutForPerson(yrlCardcode, Client.Globals.CurrentFirm);
						DocManager.ExportDocumentList(collPars, SubSystems.Appendix8, true);
					}
				}
			}
			else
			{
				MsgBox.Show(errId == ZvitInterface.ExeCryptor.KeyChkResult.Invalid ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(),
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		/// <summary>
		/// Надіслати пачку документів
		/// </summary>
		/// <param name="tool"></param>		
		private void send_Execute(ToolBase tool)
		{
			// Asks for confirmation before anything else, formatting the message with an empty
			// argument; the license check that follows is the one save uses.
			if (MsgBox.Show(string.Format(GalsaRix.NoSendTELDANEXYear2011, string.Empty)
					, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) != DialogResult.Yes)
				return;
			ZvitInterface.ExeCryptor.KeyChkResult errId;
			ZvitInterface.ExeCryptor.IProtect protect = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
			errId = protect.CanProcessDocDate(Client.Globals.CurrentFirm, "P0800B01",
				this.PerDate, 0, ResourceLifeTimeManager.IsNetRealization, SubSystems.Teldanex, Client.Globals.InteropMode == PrgInteropMode.Fin);
			if (errId == ZvitInterface.ExeCryptor.KeyChkResult.Ok)
			{
				if (Client.Globals.InteropMode == PrgInteropMode.Fin && !protect.CanRunModule(
						Client.Globals.CurrentFirm, SubSystems.Tax))
					errId = ZvitInterface.ExeCryptor.KeyChkResult.KeyProtectFormat;
			}
			if (errId == ZvitInterface.ExeCryptor.KeyChkResult.Ok)
			{
				if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Export))
					return;
				// A package must be loaded in the props tab, since its signing row is what gets
				// sent.
				if (this._PropsTabViewer.DocData == null)
					return;
				if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
					return;
				// Signatures are counted against ContributionRemained here, and against Teldanex after
				// the signing below.
				bool isAllSigned = DocSigner.IsAllSignMake(this._PropsTabViewer.DocData.FDocSignData, this._PropsTabViewer.DocData.SubSystemType, SubSystems.ContributionRemained);
				object ctlWait = null;
				try
				{
					ctlWait = Client.Globals.MainWindow.ShowWait(MonthPers.Waiting);
					((UserControl)ctlWait).Refresh();
					this.Cursor = Cursors.WaitCursor;
					// An unsigned package is first signed through sign_reestr, which shows its own
					// wait control and messages, and the result is then checked against the
					// Teldanex signatures.
					if (!isAllSigned)
					{
						this.sign_reestr_Execute(tool);
						isAllSigned = DocSigner.IsAllSignMake(this._PropsTabViewer.DocData.FDocSignData, this._PropsTabViewer.DocData.SubSystemType, SubSystems.Teldanex);
					}
					if (isAllSigned)
					{
						// When the package was signed before, the signing row may not be cached
						// yet, so it is loaded from the repository before sending.
						if (this._PropsTabViewer.DocData.FDocSignData == null)
						{
							ZvitData.RepDS.DOCSIGNDataTable table = ObjHelper.GetReps.GetDocumentSigningData(this._PropsTabViewer.DocData.FCardCode);
							if (table != null && table.Rows.Count > 0)
							{
								this._PropsTabViewer.DocData.FDocSignData = table[0];
							}
						}
						// The mailer sends the signing row's CODE to the Teldanex address type.
						// Only a successful send is logged, with the period name, the form char
						// code and the document name.
						if (ZvitClientInterface.Utils.GetMailer().Send((long)this._PropsTabViewer.DocData.FDocSignData.CODE, null, MailAddrType.Teldanex, 1.ToString(), null))
						{
							Client.Globals.CurrentEvent(LogEnum.DocSendMail, PeriodInfo.GetPeriodAnsiName(
																_PropsTabViewer.DocData.FCardData.PERDATE, (EPeriodType)_PropsTabViewer.DocData.FCardData.PERTYPE, true) + " " +
														_PropsTabViewer.DocData.FTmpl.FTmplData.CHARCODE + " " +
														_PropsTabViewer.DocData.FDocumentName);
						}
						// The send state is read back from the repository whether or not the send
						// succeeded. Enum.Parse accepts the number as text, so 5 becomes the
						// DocSendStt member with value 5.
						int docSendStt = ObjHelper.GetReps.GetDocSendStt(this._PropsTabViewer.DocData.FCardCode);
						this._PropsTabViewer.DocData.FDocSendStt =
							(DocSendStt)Enum.Parse(typeof(DocSendStt), docSendStt.ToString());
					}
				}
				finally
				{
					// The action tab is refreshed only when the wait control was shown, that is
					// once signing or sending was attempted.
					if (ctlWait != null)
					{
						ZvitClientInterface.Client.Globals.MainWindow.HideWait(ctlWait);
						this.Cursor = Cursors.Default;
						if (Client.Globals.ModernView)
							FillNextActionTab();
					}
				}
			}
			else
			{
				MsgBox.Show(errId == ZvitInterface.ExeCryptor.KeyChkResult.Invalid ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(),
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void EditDoc()
		{
			// Returns a signed package to editing. Only the listed signed states qualify and any
			// other state changes nothing; the state is read for CurrCardcode, the active package.
			switch ((DocSendStt)ObjHelper.GetReps.GetDocSendStt(this.CurrCardcode))
			{
				case DocSendStt.XMLCryptSigned:
				case DocSendStt.XMLMoSigned:
				case DocSendStt.XMLStmpSigned:
				case DocSendStt.Signed:
				case DocSendStt.Sign1Refused:
				case DocSendStt.PenRecSigned:
					if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
						return;
					if (!ZvitClientInterface.Utils.CheckSigners(CurrCardcode, false))
						return;
					// Signatures are removed from the signing registry and from the all-sign
					// journal. The journal deletion runs in either case, but the reset below
					// happens only when the registry deletion reports success.
					bool result = ObjHelper.GetReps.DeleteFromDocSigningReestr(null, CurrCardcode);
					ObjHelper.GetReps.DeleteFromCardJournalAllSign(CurrCardcode);
					if (result)
					{
						// Repository and cached DocData are reset together to Edit and Created
						// with no signing row, so the checks in this control see the package as
						// editable again.
						ObjHelper.GetReps.SaveDocStatus(CurrCardcode, (int)DocStatus.Edit);
						ObjHelper.GetReps.SaveDocSTT(CurrCardcode, (int)DocSendStt.Created);
						this._PropsTabViewer.DocData.FDocSendStt = DocSendStt.Created;
						this._PropsTabViewer.DocData.FStatus = DocStatus.Edit;
						this._PropsTabViewer.DocData.FDocSignData = null;
						if (Client.Globals.ModernView)
							FillNextActionTab();
					}
					break;
			}
		}

		private void SendToPdr()
		{
			// Sends the loaded package after the license check. Unlike save, the check uses the
			// package's own char code and period rather than the fixed form and the selected
			// period.
			MailAddrType destinationType = MailAddrType.Remainders;

			string queue = null;
			long orgCode = 0;
			ZvitInterface.ExeCryptor.KeyChkResult errId;
			ZvitInterface.ExeCryptor.IProtect protect = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
			errId = protect.CanProcessDocDate(Client.Globals.CurrentFirm, this._PropsTabViewer.DocData.FTmpl.FTmplData.CHARCODE,
				this._PropsTabViewer.DocData.FCardData.PERDATE, this._PropsTabViewer.DocData.FCardData.PERTYPE,
				ResourceLifeTimeManager.IsNetRealization, SubSystems.Teldanex, Client.Globals.InteropMode == PrgInteropMode.Fin);
			if (errId == ZvitInterface.ExeCryptor.KeyChkResult.Ok)
			{
				if (Client.Globals.InteropMode == PrgInteropMode.Fin && !protect.CanRunModule(
						Client.Globals.CurrentFirm, SubSystems.Tax))
					errId = ZvitInterface.ExeCryptor.KeyChkResult.KeyProtectFormat;
			}
			bool returnStt;
			if (errId == ZvitInterface.ExeCryptor.KeyChkResult.Ok)
			{
				// When reports go to a main organisation and its address is set, that address is
				// used once CheckMainOrgMailAddr passes. Otherwise the user picks a receiver, and
				// cancelling returns.
				if (Client.Globals.SendRepsToMain && Client.Globals.MainOrgMailAddr != 0)
				{
					if (!DocManager.CheckMainOrgMailAddr())
						return;
					orgCode = Client.Globals.MainOrgMailAddr;
				}
				else
				{
                    returnStt = DocManager.SelectReceiver(this._PropsTabViewer.DocData.FTmpl.FormPart, -1, true, out destinationType, out queue, out orgCode);
                    if (returnStt == false)
                        return;

				}
			}
			// A failed license check shows its message here; the receiver choice above runs only
			// on success.
			if (errId != ZvitInterface.ExeCryptor.KeyChkResult.Ok)
			{
				MsgBox.Show(errId == ZvitInterface.ExeCryptor.KeyChkResult.Invalid ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(),
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			// The crypto transaction begins before the document is opened and is ended in finally,
			// where the opened document is also disposed.
			DocSigner.BeginCryptoTrans(false);
			ZDocumentImplData selectedDocument = null;
			try
			{
				selectedDocument = ObjHelper.GetReps.OpenDocument(this._PropsTabViewer.DocData.FCardCode, true);
				// On success the send state is reloaded from the repository and the action tab
				// refreshed.
				if (DocManager.SendDocumentsToPdr(orgCode, new List<ZDocumentImplData> { selectedDocument }, MailHeader.KvtDocType.Export, true, SubSystems.Teldanex))
				{
					int docSendStt = ObjHelper.GetReps.GetDocSendStt(this._PropsTabViewer.DocData.FCardCode);
					this._PropsTabViewer.DocData.FDocSendStt =
						(DocSendStt)Enum.Parse(typeof(DocSendStt), docSendStt.ToString());
					FillNextActionTab();
				}
			}
			finally
			{
				DocSigner.EndCryptoTrans();
				if (selectedDocument != null)
				{
					selectedDocument.Dispose();
					selectedDocument = null;
				}
			}
		}

		private void SendCorp()
		{		
			// Works like SendToPdr, but the receiver list is narrowed by the template's
			// FormPrtGrp. A document is sent only when the chosen destination is StatBranch; any
			// other choice ends after the crypto transaction opens and closes.
			MailAddrType destinationType = MailAddrType.Teldanex;
			string queue = null;
			long orgCode = 0;
			ZvitInterface.ExeCryptor.KeyChkResult errId;
			ZvitInterface.ExeCryptor.IProtect protect = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
			errId = protect.CanProcessDocDate(Client.Globals.CurrentFirm, this._PropsTabViewer.DocData.FTmpl.FTmplData.CHARCODE,
				this._PropsTabViewer.DocData.FCardData.PERDATE, this._PropsTabViewer.DocData.FCardData.PERTYPE,
				ResourceLifeTimeManager.IsNetRealization, SubSystems.Teldanex, Client.Globals.InteropMode == PrgInteropMode.Fin);
			if (errId == ZvitInterface.ExeCryptor.KeyChkResult.Ok)
			{
				if (Client.Globals.InteropMode == PrgInteropMode.Fin && !protect.CanRunModule(
						Client.Globals.CurrentFirm, SubSystems.Tax))
					errId = ZvitInterface.ExeCryptor.KeyChkResult.KeyProtectFormat;
			}
			if (errId == ZvitInterface.ExeCryptor.KeyChkResult.Ok)
			{
				if (!DocManager.SelectReceiver(this._PropsTabViewer.DocData.FTmpl.FormPart, this._PropsTabViewer.DocData.FTmpl.FormPrtGrp, true, out destinationType, out queue, out orgCode))
					return;
			}
			if (errId != ZvitInterface.ExeCryptor.KeyChkResult.Ok)
			{
				MsgBox.Show(errId == ZvitInterface.ExeCryptor.KeyChkResult.Invalid ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(),
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}
			DocSigner.BeginCryptoTrans(false);
			try
			{
				if (destinationType == MailAddrType.StatBranch)
				{
					DocManager.PrivateSendDocuments(orgCode,
						new List<ZDocumentImplData> { this._PropsTabViewer.DocData }, SubSystems.Contribution);
				}
			}
			finally
			{
				DocSigner.EndCryptoTrans();
			}
		}

		#region RefreshGrid
		/// <summary>
		/// Обновляет гриды
		/// </summary>
		private void RefreshGrid()
		{
			// Does nothing while updateLock is set, so combo events during construction do not
			// load the grid.
			if (this.updateLock)
				return;
			// Remembers the active position by list index: an active package sets selectedRow, and
			// an activated child sets both indices and clears refreshByParent. E.g. the second
			// child of the third package gives selectedRow 2 and selectedRowChild 1.
			int selectedRow = 0,
				  selectedRowChild = 0;
			bool refreshByParent = true;
			if (ugDocTree.ActiveRow != null)
			{
				foreach (UltraGridRow row in ugDocTree.Rows)
				{
					if (row.IsActiveRow)
					{
						selectedRow = row.ListIndex;
						break;
					}
					foreach (UltraGridRow rowChild in row.ChildBands[0].Rows)
					{
						if (rowChild.Activated)
						{
							selectedRowChild = rowChild.ListIndex;
							selectedRow = row.ListIndex;
							refreshByParent = false;
							break;
						}
					}
				}
			}
			long idOrg = Client.Globals.CurrentFirm;

			// dtAddition holds the package rows and dtNodes their children. Both use the column
			// names the band layout below expects, and the classic view adds the sent and receipt
			// columns to the package table.
			DataTable dtAddition = new DataTable("dtadditions");
			dtAddition.Columns.Add("FORMCODE", typeof(long));
			dtAddition.Columns.Add("CHARCODE", typeof(string));
			dtAddition.Columns.Add("CARDCODE", typeof(long));
			dtAddition.Columns.Add("MODDATE", typeof(DateTime));
			dtAddition.Columns.Add("CRTDATE", typeof(DateTime));
			dtAddition.Columns.Add("STATUS", typeof(long));
			dtAddition.Columns.Add("LISTSCNT", typeof(string));
			dtAddition.Columns.Add("ROWSCNT", typeof(string));
			dtAddition.Columns.Add("DOCSTATUS", typeof(string));
			dtAddition.Columns.Add("FORM_TYPE", typeof(long));
			dtAddition.Columns.Add("FORM_TYPENAME", typeof(string));			
			if (!Client.Globals.ModernView)
			{
				dtAddition.Columns.Add("SND", typeof(string));
				dtAddition.Columns.Add("KVT1", typeof(string));
				dtAddition.Columns.Add("KVT2", typeof(string));
				dtAddition.Columns.Add("KVT3", typeof(string));
				dtAddition.Columns.Add("CODEKVT1", typeof(long));
				dtAddition.Columns.Add("CODEKVT2", typeof(long));
				dtAddition.Columns.Add("CODEKVT3", typeof(long));
			}
			dtAddition.Columns.Add("NAME", typeof(string));

			DataTable dtNodes = new DataTable("dtNodes");
			dtNodes.Columns.Add("FORMCODE", typeof(long));
			dtNodes.Columns.Add("CHARCODE", typeof(string));
			dtNodes.Columns.Add("CARDCODE", typeof(long));
			dtNodes.Columns.Add("MODDATE", typeof(DateTime));
			dtNodes.Columns.Add("STATUS", typeof(long));
			dtNodes.Columns.Add("LISTSCNT", typeof(string));
			dtNodes.Columns.Add("ROWSCNT", typeof(string));
			dtNodes.Columns.Add("DOCSTATUS", typeof(string));
			dtNodes.Columns.Add("FORM_TYPE", typeof(long));
			dtNodes.Columns.Add("FORM_TYPENAME", typeof(string));
			dtNodes.Columns.Add("NAME", typeof(string));
			dtNodes.Columns.Add("IDPARENT", typeof(long));
			// Package rows for the selected period and firm come from the form 8062 query. The
			// classic view columns are added so receipt data can be written into them.
			DataTable dtMain = ObjHelper.GetAppendix8.GetDocByFormCode(8062, idOrg,  (int)this.PerType, this.PerDate);
			if (!Client.Globals.ModernView)
			{
				dtMain.Columns.Add("SND", typeof(string));
				dtMain.Columns.Add("KVT1", typeof(string));
				dtMain.Columns.Add("KVT2", typeof(string));
				dtMain.Columns.Add("KVT3", typeof(string));
				dtMain.Columns.Add("CODEKVT1", typeof(long));
				dtMain.Columns.Add("CODEKVT2", typeof(long));
				dtMain.Columns.Add("CODEKVT3", typeof(long));
			}
			foreach (DataRow dr in dtMain.Rows)
			{
				// crdCode stays 0 for a package row without a card code, and that 0 is written
				// back into CARDCODE. This lets CurrCardcode and GetShortCutCode convert the cell
				// and gives the relation below a key.
				long crdCode = 0;
				if (dr["CARDCODE"] != DBNull.Value)
				{
					crdCode = Convert.ToInt64(dr["CARDCODE"]);
					if (!Client.Globals.ModernView)
					{
						// Classic view only: the package's journal rows fill the receipt columns
						// by OPERTYPE. Type 4 goes into SND, and 6, 7 and 8 go into KVT1 to KVT3
						// with their journal CODE in CODEKVT1 to CODEKVT3. When a type repeats,
						// the last row read wins, and a missing type leaves DBNull.
						DataTable kvtTable = ObjHelper.GetAppendix8.GetKvtPersonification(
							crdCode);
						if (kvtTable.Rows.Count > 0)
						{
							object kvt1 = null,
								   kvt2 = null,
								   kvt3 = null,
								   kvt1Cmd = null,
								   kvt2Cmd = null,
								   kvt3Cmd = null,
								   snd1 = null;
							foreach (DataRow drKvt in kvtTable.Rows)
							{								
								switch (Convert.ToInt32(drKvt["OPERTYPE"]))
								{
									case 4:
										snd1 = drKvt["OPERDATE"].ToString();
										break;
									case 6:
										kvt1Cmd = drKvt["CODE"];
										kvt1 = drKvt["OPERDATE"].ToString();
										break;
									case 7:
										kvt2Cmd = drKvt["CODE"];
										kvt2 = drKvt["OPERDATE"].ToString();
										break;
									case 8:
										kvt3Cmd = drKvt["CODE"];
										kvt3 = drKvt["OPERDATE"].ToString();
										break;
								}
							}

							dr["KVT1"] = kvt1 ?? DBNull.Value;
							dr["KVT2"] = kvt2 ?? DBNull.Value;
							dr["KVT3"] = kvt3 ?? DBNull.Value;
							dr["CODEKVT1"] = kvt1Cmd ?? DBNull.Value;
							dr["CODEKVT2"] = kvt2Cmd ?? DBNull.Value;
							dr["CODEKVT3"] = kvt3Cmd ?? DBNull.Value;
							dr["SND"] = snd1 ?? DBNull.Value;
						}
						kvtTable.Dispose();
					}
				}
				else
					dr["CARDCODE"] = crdCode;
				// STATUS is forced to 0 on package rows, so the STATUS styling in
				// ugDocTree_InitializeRow only reaches children.
				dr["STATUS"] = 0;

				// ImportRow copies the row by column name, so dtMain columns that dtAddition lacks
				// are dropped.
				dtAddition.ImportRow(dr);

				// Children come from FormatingDocTreeNodes for the package code, or for 0 when the
				// package is not stored. A child without IDPARENT is given this package's code so
				// the relation can place it.
				DataTable ch = ObjHelper.GetAppendix8.FormatingDocTreeNodes(idOrg, (int)this.PerType, this.PerDate, crdCode);

				foreach (DataRow drchild in ch.Rows)
				{
					if (drchild["IDPARENT"] == DBNull.Value)
						drchild["IDPARENT"] = crdCode;
					dtNodes.ImportRow(drchild);
				}
			}

			DataSet ds = new DataSet();
			ds.Tables.Add(dtAddition);
			ds.Tables.Add(dtNodes);

			DataColumn dc01 = ds.Tables["dtadditions"].Columns["CARDCODE"];
			DataColumn dc02 = ds.Tables["dtNodes"].Columns["IDPARENT"];

			// relMAIN links dtadditions.CARDCODE to dtNodes.IDPARENT. Binding the DataSet gives
			// the grid band 0 for packages and band 1 for their children.
			DataRelation relation = ds.Relations.Add("relMAIN", dc01, dc02);

			this.docTreeBS.DataSource = ds;

			// Band layout: code and helper columns are hidden, captions are set in Ukrainian, and
			// modification dates show seconds. Band 1 hides its own headers and relies on band
			// 0's.
			this.ugDocTree.DisplayLayout.Bands[0].Columns["FORMCODE"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[0].Columns["MODDATE"].Format = "dd.MM.yyyy HH:mm:ss";
			this.ugDocTree.DisplayLayout.Bands[0].Columns["MODDATE"].Header.Caption = "Дата модифікації";
			this.ugDocTree.DisplayLayout.Bands[0].Columns["CRTDATE"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[0].Columns["CHARCODE"].Header.Caption = "Код";
			this.ugDocTree.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "Найменування";
			this.ugDocTree.DisplayLayout.Bands[0].Columns["STATUS"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[0].Columns["DOCSTATUS"].Header.Caption = "Статус";
			this.ugDocTree.DisplayLayout.Bands[0].Columns["ROWSCNT"].Header.Caption = "Рядків";
			this.ugDocTree.DisplayLayout.Bands[0].Columns["LISTSCNT"].Header.Caption = "Листів";
			this.ugDocTree.DisplayLayout.Bands[0].Columns["FORM_TYPE"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[0].Columns["FORM_TYPENAME"].Header.Caption = "Тип";			
			if (!Client.Globals.ModernView)
			{
				this.ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT1"].Hidden = true;
				this.ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT2"].Hidden = true;
				this.ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT3"].Hidden = true;
				this.ugDocTree.DisplayLayout.Bands[0].Columns["KVT1"].Header.Caption = "Повідомлення";
				this.ugDocTree.DisplayLayout.Bands[0].Columns["KVT2"].Header.Caption = "Квитанція №1";
				this.ugDocTree.DisplayLayout.Bands[0].Columns["KVT3"].Header.Caption = "Квитанція №2";
				this.ugDocTree.DisplayLayout.Bands[0].Columns["SND"].Header.Caption = "Відправлено";

			}
			this.ugDocTree.DisplayLayout.Bands[1].Columns["FORMCODE"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[1].Columns["CARDCODE"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[1].Columns["MODDATE"].Format = "dd.MM.yyyy HH:mm:ss";
			this.ugDocTree.DisplayLayout.Bands[1].Columns["IDPARENT"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[1].Columns["MODDATE"].Header.Caption = "Дата модифікації";
			this.ugDocTree.DisplayLayout.Bands[1].Columns["CHARCODE"].Header.Caption = "Код";
			this.ugDocTree.DisplayLayout.Bands[1].Columns["NAME"].Header.Caption = "Найменування";
			this.ugDocTree.DisplayLayout.Bands[1].Columns["STATUS"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[1].Columns["DOCSTATUS"].Header.Caption = "Статус";
			this.ugDocTree.DisplayLayout.Bands[1].Columns["ROWSCNT"].Header.Caption = "Рядків";
			this.ugDocTree.DisplayLayout.Bands[1].Columns["LISTSCNT"].Header.Caption = "Листів";
			this.ugDocTree.DisplayLayout.Bands[1].Columns["FORM_TYPE"].Hidden = true;
			this.ugDocTree.DisplayLayout.Bands[1].Columns["FORM_TYPENAME"].Header.Caption = "Тип";
			
			this.ugDocTree.DisplayLayout.Bands[1].GroupHeadersVisible = false;
			this.ugDocTree.DisplayLayout.Bands[1].ColHeadersVisible = false;
			this.ugDocTree.DisplayLayout.Bands[1].Override.HeaderPlacement = HeaderPlacement.FixedOnTop;
			// RefreshGrd stays true while rows are expanded and re-activated. During that time
			// AfterRowActivate leaves the props tab alone and AfterRowExpanded keeps codes in
			// collapseCards.
			RefreshGrd = true;
			this.ugDocTree.Rows.ExpandAll(true);
			dtAddition.Dispose();
			dtNodes.Dispose();
			dtMain.Dispose();
			// The remembered indices are used only if they still fit the new rows; e.g.
			// selectedRow 3 with only two packages now activates nothing. On success the active
			// cell moves to CHARCODE.
			if (refreshByParent)
			{
				if (selectedRow <= ugDocTree.Rows.Count - 1)
				{
					ugDocTree.Rows[selectedRow].Activate();
					if (this.ugDocTree.ActiveRow != null)
					{
						ugDocTree.ActiveCell = ugDocTree.ActiveRow.Cells["CHARCODE"];
					}
				}
			}
			else
			{
				if (selectedRow <= ugDocTree.Rows.Count - 1 && selectedRowChild <= ugDocTree.Rows[selectedRow].ChildBands[0].Rows.Count - 1)
				{
					ugDocTree.Rows[selectedRow].ChildBands[0].Rows[selectedRowChild].Activate();
					if (this.ugDocTree.ActiveRow != null)
					{
						ugDocTree.ActiveCell = ugDocTree.ActiveRow.Cells["CHARCODE"];
					}
				}
			}
			// Collapse state is reapplied after ExpandAll and before RefreshGrd is cleared.
			refreshCollapsed();
			RefreshGrd = false;
			// gridController is created on the first refresh and restores the saved view on every
			// refresh.
			if (gridController == null)
				gridController = new GridController(this.ugDocTree);
			gridController.LoadView();
		}
		
		#endregion

		#region визуальный интерфейс
		/// <summary>
		/// Builds the props tab's state text and list of next actions from the package's send state
		/// and the firm's signature queue. Actions appear only when AccExport or AccEditDocument
		/// allows them, and the method does nothing outside the modern view.
		/// </summary>
		private void FillNextActionTab()
		{
			StringBuilder  labelSrc = new StringBuilder();			
			StringBuilder labelState = new StringBuilder();
			if (!Client.Globals.ModernView) return;
			
			// No package loaded: the state says there is none and the only action offered is
			// creating one. This path returns before UpdatePropsTab.
			if (this._PropsTabViewer.DocData == null)
			{				
				labelState.Append(MonthPers.NoPackage);
				if (AccEditDocument)
				{					
					labelSrc.Append(DocEditAction.DOT);
					labelSrc.Append(MonthPers.CreatePackage);
				}
				if (labelSrc.ToString().Trim() == string.Empty)
					labelSrc.Append(DocEditAction.NDLimited);
				this._PropsTabViewer.SetActionContent(labelState.ToString(), labelSrc.ToString());
				return;
			}

			// The send state is read fresh for CurrCardcode rather than taken from DocData.
			int stt = ObjHelper.GetReps.GetDocSendStt(this.CurrCardcode);
			SignInfo[] signInfo =
				DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.Main);
			switch ((DocSendStt)stt)
			{
				case DocSendStt.Created:
					labelState.Append(DocEditAction.TitleNew);
					if (AccExport)
					{						
						labelSrc.Append(DocEditAction.DOT);
						labelSrc.Append(DocEditAction.Sign);
					}
					if (Client.Globals.SendRepsToMain && AccExport)
					{						
						labelSrc.Append(DocEditAction.BR);
						labelSrc.Append(DocEditAction.DOT);
						labelSrc.Append(DocEditAction.SendToPdr);
					}
					break;
				// For a Signed package, the queue is tested for Sign1, Sign0, Sign2 and Sign7 in
				// that order, and the first state present decides. An empty queue gives the
				// sign-by-anybody text with only Edit. A non-empty queue holding none of them
				// leaves the state empty, and the actions fall back to NDLimited.
				case DocSendStt.Signed:
					if (SignInfo.ContainsState(signInfo, DocSignState.Sign1))
					{
						labelState.Append(DocEditAction.TitleForBuhSign);
						if (AccExport)
						{							
							labelSrc.Append(DocEditAction.DOT);
							labelSrc.Append(DocEditAction.Sign);
							labelSrc.Append(DocEditAction.BR);
						}
						if (AccEditDocument)
						{							
							labelSrc.Append(DocEditAction.DOT);
							labelSrc.Append(DocEditAction.Edit);							
						}
						if (Client.Globals.SendRepsToMain && AccExport)
						{							
							labelSrc.Append(DocEditAction.BR);
							labelSrc.Append(DocEditAction.DOT);
							labelSrc.Append(DocEditAction.SendToPdr);
						}
					}
					else if (SignInfo.ContainsState(signInfo, DocSignState.Sign0))
					{
						this.SetForSignBuh( labelSrc, labelState);
					}
					else if (SignInfo.ContainsState(signInfo, DocSignState.Sign2))
					{
						SetForSignDir(labelSrc, labelState);
					}
					else if (SignInfo.ContainsState(signInfo, DocSignState.Sign7))
					{
						SetForSignFiz(labelSrc, labelState);
					}
					else if (signInfo.Length == 0)
					{
						labelState.Append(DocEditAction.TitleForSignAnybody);
						if (AccEditDocument)
						{							
							labelSrc.Append(DocEditAction.DOT);
							labelSrc.Append(DocEditAction.Edit);
						}
					}
					break;

				// XMLCryptSigned leads to the Sign0 texts, else Sign2, else the stamp texts.
				// XMLMoSigned below tests only Sign2 before falling back to the stamp texts.
				case DocSendStt.XMLCryptSigned:
					if (SignInfo.ContainsState(signInfo, DocSignState.Sign0))
					{
						SetForSignBuh(labelSrc, labelState);
					}
					else if (SignInfo.ContainsState(signInfo, DocSignState.Sign2))
					{
						SetForSignDir(labelSrc, labelState);
					}
					else
					{
						SetForSignStamp(labelSrc, labelState);
					}
					break;
				case DocSendStt.XMLMoSigned:
					if (SignInfo.ContainsState(signInfo, DocSignState.Sign2))
					{
						SetForSignDir(labelSrc, labelState);
					}
					else
					{
						SetForSignStamp(labelSrc, labelState);
					}
					break;
				case DocSendStt.XMLStmpSigned:
					SetForSignStamp(labelSrc, labelState);
					break;
				case DocSendStt.PenRecSigned:
					SetForSignFiz(labelSrc, labelState);
					break;
				// States after sending offer reading receipts and checking mail. Accepted and
				// Rejected also offer resending or sending on to other receivers when export is
				// allowed.
				case DocSendStt.Sent:
					labelState.Append(DocEditAction.TitleSent);					
					labelSrc.Append(DocEditAction.DOT);
					labelSrc.Append(DocEditAction.CheckRpl);
					break;
				case DocSendStt.ReceivedByReservationAgency:
					labelState.Append(DocEditAction.TitleDelivered);
					labelSrc.Append(DocEditAction.DOT);
					labelSrc.Append(DocEditAction.ReadKvt1);
					labelSrc.Append(DocEditAction.BR);
					labelSrc.Append(DocEditAction.DOT);
					labelSrc.Append(DocEditAction.CheckMail);
					break;
				case DocSendStt.Received:
					labelState.Append(DocEditAction.TitleHasKvt1);					
					labelSrc.Append(DocEditAction.DOT);
					labelSrc.Append(DocEditAction.ReadKvt2);
					labelSrc.Append(DocEditAction.BR);
					labelSrc.Append(DocEditAction.DOT);
					labelSrc.Append(DocEditAction.CheckMail);
					break;
				case DocSendStt.Accepted:
					labelState.Append(DocEditAction.TitleAccepted);					
					labelSrc.Append(DocEditAction.DOT);
					labelSrc.Append(DocEditAction.ReadLastKvt);
					labelSrc.Append(DocEditAction.BR);
					if (AccExport)
					{						
						labelSrc.Append(DocEditAction.DOT);
						labelSrc.Append(DocEditAction.SendToCorp);
					}
					if (Client.Globals.SendRepsToMain && AccExport)
					{						
						labelSrc.Append(DocEditAction.BR);
						labelSrc.Append(DocEditAction.DOT);
						labelSrc.Append(DocEditAction.SendToPdr);
					}
					break;
				case DocSendStt.Rejected:
					labelState.Append(DocEditAction.TitleRejected);					
					labelSrc.Append(DocEditAction.DOT);
					labelSrc.Append(DocEditAction.ReadLastKvt);
					labelSrc.Append(DocEditAction.BR);
					if (AccExport)
					{						
						labelSrc.Append(DocEditAction.DOT);
						labelSrc.Append(DocEditAction.SendSent);
						labelSrc.Append(DocEditAction.BR);
						labelSrc.Append(DocEditAction.DOT);
						labelSrc.Append(DocEditAction.SendToCorp);
					}
					if (Client.Globals.SendRepsToMain && AccExport)
					{						
						labelSrc.Append(DocEditAction.BR);
						labelSrc.Append(DocEditAction.DOT);
						labelSrc.Append(DocEditAction.SendToPdr);
					}
					break;
				case DocSendStt.ReceivedByResource:
					labelState.Append(DocEditAction.TitleDeliveredToMain);					
					labelSrc.Append(DocEditAction.DOT);
					labelSrc.Append(DocEditAction.CheckMainFromMail);
					break;				
			}
			// An empty action list is replaced by NDLimited, so the action area is not left blank.
			if (labelSrc.ToString().Trim() == string.Empty)
				labelSrc.Append(DocEditAction.NDLimited);
			this._PropsTabViewer.SetActionContent(labelState.ToString(), labelSrc.ToString());
			this._PropsTabViewer.UpdatePropsTab();
		}

		/// <summary>
		/// Appends TitleForDirSign with Sign, Edit and SendToPdr actions as the rights allow.
		/// </summary>
		private void SetForSignBuh(StringBuilder labelSrc, StringBuilder labelState)
		{
			labelState.Append(DocEditAction.TitleForDirSign);						
			if (AccExport)
			{				
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.Sign);
				labelSrc.Append(DocEditAction.BR);
			}
			if (AccEditDocument)
			{				
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.Edit);
			}
			if (Client.Globals.SendRepsToMain && AccExport)
			{				
				labelSrc.Append(DocEditAction.BR);
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.SendToPdr);
			}
		}

		/// <summary>
		/// Produces exactly the same texts as SetForSignFiz: TitleForStampSign with Sign, Edit and
		/// SendToPdr as the rights allow.
		/// </summary>
		private void SetForSignDir(StringBuilder labelSrc, StringBuilder labelState)
		{
			labelState.Append(DocEditAction.TitleForStampSign);			
			if (AccExport)
			{				
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.Sign);
				labelSrc.Append(DocEditAction.BR);
			}
			if (AccEditDocument)
			{			
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.Edit);
			}
			if (Client.Globals.SendRepsToMain && AccExport)
			{				
				labelSrc.Append(DocEditAction.BR);
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.SendToPdr);
			}
		}

		private void SetForSignFiz(StringBuilder labelSrc, StringBuilder labelState)
		{
			labelState.Append(DocEditAction.TitleForStampSign);			
			if (AccExport)
			{				
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.Sign);
				labelSrc.Append(DocEditAction.BR);
			}
			if (AccEditDocument)
			{				
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.Edit);
			}
			if (Client.Globals.SendRepsToMain && AccExport)
			{				
				labelSrc.Append(DocEditAction.BR);
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.SendToPdr);
			}
		}

		/// <summary>
		/// Offers Send instead of Sign under TitleSigned, with Edit, SendToCorp and SendToPdr as
		/// the rights allow.
		/// </summary>
		private void SetForSignStamp(StringBuilder labelSrc, StringBuilder labelState)
		{
			labelState.Append(DocEditAction.TitleSigned);			
			if (AccExport)
			{				
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.Send);
				labelSrc.Append(DocEditAction.BR);
			}
			if (AccEditDocument)
			{			
				labelSrc.Append(DocEditAction.DOT);				
				labelSrc.Append(DocEditAction.Edit);
				labelSrc.Append(DocEditAction.BR);
			}
			if (AccExport)
			{				
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.SendToCorp);
			}
			if (Client.Globals.SendRepsToMain && AccExport)
			{				
				labelSrc.Append(DocEditAction.BR);
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.SendToPdr);
			}
		}
		#endregion
		#region ITabUserControl
		/// <summary>
		/// Updates change_doc and shows the menu items this tab uses. load_from_1c is enabled
		/// according to interop availability, then the grid and the filter state are refreshed.
		/// </summary>
		public void UpdateMenu()
		{
			SetChangeDocActive();
			ToolBase tb = _MainWindow.GetMenuItemByName("send");
			// In TELDANEX workstation mode tb is replaced by export_ESV, so that item is shown instead
			// of send.
			if (Client.Globals.TELDANEXArm)
			{
				// If export_ESV is missing, tb becomes null and send is not shown either.
				tb = ((IMainWindow)ZvitClientInterface.Client.Globals.MainWindow).GetMenuItemByName("export_ESV");
				if (tb != null)
					tb.SharedProps.Visible = true;
			}
			if (tb != null)
			{
				tb.SharedProps.Visible = true;
			}
			tb = _MainWindow.GetMenuItemByName("check_doc");
			if (tb != null)
			{
				tb.SharedProps.Visible = true;
			}
			tb = _MainWindow.GetMenuItemByName("crtCanceled");
			if (tb != null)
			{
				tb.SharedProps.Visible = true;
			}
			tb = _MainWindow.GetMenuItemByName("crtCorrected");
			if (tb != null)
			{
				tb.SharedProps.Visible = true;
			}

			tb = _MainWindow.GetButtonToolByName("load_from_1c");
			if (tb != null)
			{
				if (!ZvitClientInterface.Client.Globals.MainWindow.Interop1C.Available)
				{
					tb.SharedProps.Enabled = false;
				}
				else
				{
					tb.SharedProps.Enabled = true;
				}
			}

			tb = _MainWindow.GetButtonToolByName("save_crypt_doc");
			if (tb != null)
			{
				tb.SharedProps.Visible = true;
			}
			RefreshGrid();
			if (gridController != null)
				gridController.ActualizeFilterState();
		}

		/// <summary>
		/// Stores the first band's view, the selected period as dd.MM.yyyy and the collapsed
		/// package codes under the firm's keys. It returns true, so closing is not refused.
		/// gridController exists here because the constructor's RefreshGrid creates it.
		/// </summary>
		public bool CloseQuery()
		{
			gridController.SaveViewFirstBand();
			Dictionary<string, string> config = UserConfig.GetConfig(this.GetType().Name);
			if (!config.ContainsKey(SET_LASTPERDATE))
				config.Add(SET_LASTPERDATE, PerDate.ToString("dd.MM.yyyy"));
			else
				config[SET_LASTPERDATE] = PerDate.ToString("dd.MM.yyyy");
			if (!config.ContainsKey(SET_COLLAPSE))
				config.Add(SET_COLLAPSE, CollapseRows);
			else
				config[SET_COLLAPSE] = CollapseRows;
			UserConfig.SaveConfig(this.GetType().Name, config);
			return true;
		}

		/// <summary>
		/// Fixed caption; assigned values are ignored.
		/// </summary>
		public string Caption
		{
			get { return "Додаток 8"; }
			set { }
		}

		/// <summary>
		/// Saves the grid view before reloading so LoadView inside RefreshGrid restores it. It then
		/// refreshes the card journal in the modern view, the sign menu items and the buttons
		/// hidden for missing rights.
		/// </summary>
		public void RefreshView()
		{
			if (gridController != null)
			{
				gridController.SaveViewFirstBand();
			}
			RefreshGrid();
			if (_PropsTabViewer != null && Client.Globals.ModernView)
			{
				_PropsTabViewer.UpdateCardJournal();
			}
			ChangeSignDocMenuItems();
			UpdateAccessButtonTool();
		}

		/// <summary>
		/// Always empty; assigned values are ignored.
		/// </summary>
		public string DocStateText
		{
			get { return string.Empty; }
			set { }
		}
		
		#region ITabPropsDocEditAdapter

		/// <summary>
		/// The list shows a single page, the error tab is disabled, and the document-editing hooks
		/// below are left empty.
		/// </summary>
		public int VisiblePageCount
		{
			get
			{
				return 1;
			}
		}


		public void SelecterErrorChanged(MELVILIA.Report.Document.ErorrInfo ei)
		{
			
		}

		public bool EnableErrorTab
		{
			get { return false; }
		}



		public void OnProto(ZDocumentImplData doc, ProtoEventArgs e)
		{
		}

		public void RefreshDocSendStt()
		{
		}

		public void RefreshDocSignImages(ZvitData.DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable)
		{

		}

		#region Вкладки документа
		public void ActiveTabChanged(object sender, ActiveTabChangedEventArgs e)
		{
			
		}

		public void ActiveTabChanging(object sender, ActiveTabChangingEventArgs e)
		{
		}

		public void ActionExecute(string href)
		{
		}
		
		#endregion										


		#endregion
		#endregion
		#region Запуск окна
		/// <summary>
		/// Reuses the first tab of this type already linked to the window and creates and links a
		/// new one only when none exists. It then activates the tab and applies the subsystem
		/// colour.
		/// </summary>
		public static void Run(IMainWindow w)
		{
			UserControl ctrl = null;
			#region Ищем активную вкладку
			foreach (System.Windows.Forms.UserControl uc in w.TabUserControls)
			{
				if (uc is UCAppendix8Rst)
				{
					ctrl = uc;
					break;
				}
			}
			#endregion
			if (ctrl == null)
			{
				ctrl = new UCAppendix8Rst(w);
				w.LinkControl(ctrl);
			}
			w.ActivateControl(ctrl);
			w.ApplySubSysSubColor(SubSystems.Appendix8, ctrl);
		}


		#endregion

		#region Обработчики событий

		/// <summary>
		/// Any change of period or year reloads the grid for the new period.
		/// </summary>
		private void tsComboPeriod_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshGrid();
		}

		private void ugDocTree_AfterRowActivate(object sender, EventArgs e)
		{
			// change_doc is updated first. While RefreshGrid runs the props tab is not touched.
			// Otherwise the package is reloaded only when its code differs from _CurYrlCardCode,
			// so moving between children of one package keeps the loaded DocData.
			SetChangeDocActive();
			if (_PropsTabViewer != null && !RefreshGrd)
			{
				if (CurrCardcode > 0)
				{
					if (_CurYrlCardCode != CurrCardcode)
					{
						_CurYrlCardCode = CurrCardcode;
						_PropsTabViewer.DocData = ObjHelper.GetReps.OpenDocumentForProp(CurrCardcode);
						if (Client.Globals.ModernView)
							FillNextActionTab();
						ChangeSignDocMenuItems();
					}
				}
				else
				{
					// No package under the cursor: the props tab is cleared and the action text
					// falls back to the create option.
					_PropsTabViewer.DocData = null;
					_CurYrlCardCode = CurrCardcode;
					if (Client.Globals.ModernView)
						FillNextActionTab();
				}
			}

			// currCode is the active row's own card code, so del is disabled on placeholder
			// children, while the other items follow the package code.
			long currCode = 0;
			if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != System.DBNull.Value)
			{
				currCode = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
			}

			ToolBase tlb = _MainWindow.GetMenuItemByName("send");
			if (tlb != null)
			{
				if (CurrCardcode > 0)
					tlb.SharedProps.Enabled = true;
				else
					tlb.SharedProps.Enabled = false;
			}
			tlb = _MainWindow.GetMenuItemByName("copy");
			if (tlb != null)
			{
				if (CurrCardcode > 0)
					tlb.SharedProps.Enabled = true;
				else
					tlb.SharedProps.Enabled = false;
			}
			tlb = _MainWindow.GetMenuItemByName("send");
			if (tlb != null)
			{
				if (CurrCardcode > 0)
					tlb.SharedProps.Enabled = true;
				else
					tlb.SharedProps.Enabled = false;
			}
			tlb = _MainWindow.GetMenuItemByName("del");
			if (tlb != null)
			{
				if (currCode > 0)
					tlb.SharedProps.Enabled = true;
				else
					tlb.SharedProps.Enabled = false;
			}
			tlb = _MainWindow.GetMenuItemByName("print");
			if (tlb != null)
			{
				if (CurrCardcode > 0)
					tlb.SharedProps.Enabled = true;
				else
					tlb.SharedProps.Enabled = false;
			}
			tlb = _MainWindow.GetMenuItemByName("save_crypt_doc");
			if (tlb != null)
			{
				if (CurrCardcode > 0)
					tlb.SharedProps.Enabled = true;
				else
					tlb.SharedProps.Enabled = false;
			}
		}

		private void SetChangeDocActive()
		{
			// change_doc is enabled only for the signed states listed, which EditDoc can reset.
			// With no package the button keeps whatever state it had.
			if (CurrCardcode > 0)
			{
				int stt = ObjHelper.GetReps.GetDocSendStt(CurrCardcode);
				ButtonTool tb = _MainWindow.GetButtonToolByName("change_doc");
				if (tb != null)
				{
					switch ((DocSendStt)stt)
					{
						case DocSendStt.XMLCryptSigned:
						case DocSendStt.XMLMoSigned:
						case DocSendStt.XMLStmpSigned:
						case DocSendStt.Signed:
						case DocSendStt.Sign1Refused:
							tb.SharedProps.Enabled = true;
							break;
						default:
							tb.SharedProps.Enabled = false;
							break;
					}
				}
			}
		}
		/// <summary>
		/// check_doc and sign_reestr start enabled and are disabled for a loaded package that is
		/// neither New nor Edit; the signing row is cached along the way.
		/// </summary>
		private void ChangeSignDocMenuItems()
		{
			ButtonTool bT;
			bT = Client.Globals.MainWindow.GetButtonToolByName("check_doc");
			if (bT != null)
			{
				bT.SharedProps.Enabled = true;
			}
			bT = Client.Globals.MainWindow.GetButtonToolByName("sign_reestr");
			if (bT != null)
			{
				bT.SharedProps.Enabled = true;
			}
			if (this._PropsTabViewer.DocData != null)
			{

				if (this._PropsTabViewer.DocData.FDocSignData == null)
				{
					ZvitData.RepDS.DOCSIGNDataTable tableSign = ObjHelper.GetReps.GetDocumentSigningData(this._PropsTabViewer.DocData.FCardCode);
					if (tableSign != null && tableSign.Rows.Count > 0)
						this._PropsTabViewer.DocData.FDocSignData = tableSign[0];
				}
				if (this._PropsTabViewer.DocData.FDocState != DocState.New && this._PropsTabViewer.DocData.FDocState != DocState.Edit)
				{
					bT = Client.Globals.MainWindow.GetButtonToolByName("check_doc");
					if (bT != null)
						bT.SharedProps.Enabled = false;
					bT = Client.Globals.MainWindow.GetButtonToolByName("sign_reestr");
					if (bT != null)
						bT.SharedProps.Enabled = false;
				}
			}
		}

		private void change_doc_Execute(ToolBase tool)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Edit))
				return;
			EditDoc();
		}
		/// <summary>
		/// Проверка документа
		/// </summary>
		/// <param name="tool"></param>
		public void check_doc_Execute(ToolBase tool)
		{
			// Checks the package and all its stored children, shows the errors grouped by document
			// and saves them per card. It returns without checking when the package is blocked,
			// missing, or neither New nor Edit.
			if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Edit))
				return;
			if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
				return;
			UltraGridRow excMaster;
			long yrlCardcode = GetShortCutCode(out excMaster);
			if (yrlCardcode > 0)
			{
				if (this._PropsTabViewer.DocData != null)
				{
					if (this._PropsTabViewer.DocData.FDocSignData == null)
					{
						ZvitData.RepDS.DOCSIGNDataTable tableSign = ObjHelper.GetReps.GetDocumentSigningData(this._PropsTabViewer.DocData.FCardCode);
						if (tableSign != null && tableSign.Rows.Count > 0)
							this._PropsTabViewer.DocData.FDocSignData = tableSign[0];
					}
					if (this._PropsTabViewer.DocData.FDocState != DocState.New && this._PropsTabViewer.DocData.FDocState != DocState.Edit)
						return;
				}
				// The package goes into the list first, so the list is never empty and the count
				// test below always passes.
				List<long> lstCard = new List<long>();
				lstCard.Add(yrlCardcode);
				foreach (DataRow dr in ObjHelper.GetReps.GetCardCodesByIdParent(yrlCardcode).Rows)
				{
					lstCard.Add(Convert.ToInt64(dr["CODE"]));
				}
				List<DocErrorInfo> errList = new List<DocErrorInfo>();
				if (lstCard.Count > 0)
				{
					object ctlWait = null;
					try
					{
						ctlWait = ZvitClientInterface.Client.Globals.MainWindow.ShowWait(MonthPers.WaitCheckDoc);
						this.Cursor = Cursors.WaitCursor;
						((UserControl)ctlWait).Refresh();
						// The wait control and cursor are restored in finally, so a failing check
						// still cleans up before its exception propagates.
						errList = ObjHelper.GetReps.CheckDocumentList(lstCard, true);
					}
					finally
					{
						this.Cursor = Cursors.Default;
						ZvitClientInterface.Client.Globals.MainWindow.HideWait(ctlWait);
					}
					if (errList.Count > 0)
					{
						// Each error carries a card code; whenever the code changes, the errors
						// gathered so far are saved for the previous code and a new list starts.
						// The first change saves a null list for code 0. E.g. errors for cards A,
						// A, B save null for 0, then A's two errors when B starts, then B's one
						// error after the loop.
						long code = 0;
						StringBuilder sb = new StringBuilder();
						DocErrorInfoList DocErrorInfoList = new DocErrorInfoList();
						foreach (DocErrorInfo er in errList)
						{
							if (code != er.cardCode)
							{
								sb.Append(Environment.NewLine + Environment.NewLine);
								sb.Append(er.docName + Environment.NewLine);
								if (DocErrorInfoList.Count == 0)
									DocErrorInfoList = null;
								ObjHelper.GetReps.SaveDocErrorInfo(code, DocErrorInfoList);
								DocErrorInfoList = new DocErrorInfoList();
							}
							DocErrorInfoList.Add(new ErorrInfoImpl(ErrorInfoKind.DocName,
													   er.docFieldName,
													   er.errorMessage, er.line));
							// Each line reads "\t- рядок N : message"; the row part is left out
							// when the line number is 0 or less.
							sb.Append(string.Format("\t- {0} : {1}",
													  er.line > 0 ? "рядок " + er.line + " " : string.Empty,
													  er.errorMessage + Environment.NewLine));
							code = er.cardCode;
						}
						if (DocErrorInfoList.Count == 0)
							DocErrorInfoList = null;
						ObjHelper.GetReps.SaveDocErrorInfo(code, DocErrorInfoList);
						// The year for the result form is parsed from the year combo's text.
						ZvitClientInterface.FormTextPrm.CallFormTextPrm(int.Parse(tsComboYear.Text), sb.ToString(),
								MonthPers.CheckResult);
					}
					else
					{
						MsgBox.Show(MonthPers.NoErrors, MessageBoxButtons.OK);
					}
				}
				// The grid is reloaded after the check whether or not errors were found.
				RefreshGrid();
			}
		}

		private void copy_Execute(ToolBase tool)
		{
			// Copies the active package with all its documents through FormSelectCopyPeriod,
			// offering monthly periods only. The returned document is disposed and the grid
			// reloaded only when a copy was made.
			if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Edit))
				return;
			if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
				return;
			UltraGridRow excMaster;
			long code = this.GetShortCutCode(out excMaster);
			if (code > 0)
			{
				ZDocumentImplData copyDoc = FormSelectCopyPeriod.CopyAllDocuments(this.PerDate, this.PerType,
					code, new List<EPeriodType>() { EPeriodType.Month });
				if (copyDoc != null)
				{
					copyDoc.Dispose();
					copyDoc = null;
					RefreshGrid();
				}
			}
		}

		private void crtCorrected_Execute(ToolBase tool)
		{
			// Creates a corrected document from the active row. FORMCODE, CARDCODE and FORM_TYPE
			// come from the active cell's row, or from the active row when no cell is active, and
			// missing values stay 0.
			if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Edit))
				return;
			int stt = 0;
			long crdcode = 0;
			int formCode = 0;
			if (ugDocTree.ActiveCell != null)
			{
				if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != DBNull.Value)
					formCode = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
				if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != DBNull.Value)
					crdcode = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
				if (ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value != DBNull.Value)
					stt = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value);
				if (ugDocTree.ActiveCell.Row.ParentRow != null)
					if (ugDocTree.ActiveCell.Row.ParentRow.Cells["CRTDATE"].Value != DBNull.Value)
						Convert.ToDateTime(ugDocTree.ActiveCell.Row.ParentRow.Cells["CRTDATE"].Value);
			}
			else
			{
				if (ugDocTree.ActiveRow != null)
				{
					if (ugDocTree.ActiveRow.Cells["FORMCODE"].Value != DBNull.Value)
						formCode = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
					if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
						crdcode = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
					if (ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != DBNull.Value)
						stt = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);
					if (ugDocTree.ActiveRow.ParentRow != null)
						if (ugDocTree.ActiveRow.ParentRow.Cells["CRTDATE"].Value != DBNull.Value)
							Convert.ToDateTime(ugDocTree.ActiveRow.ParentRow.Cells["CRTDATE"].Value);
				}
			}
			// Only a row with FORM_TYPE 1 can be corrected, the same rule RefreshMenu uses to
			// enable this item.
			if (stt == 1)
			{
				MonthPersMain frm = new MonthPersMain(this.PerType, this.PerDate);
				long lngYrl = 0;
				long lngKr;
				// lngYrl 0 makes CreateYrlAndDoc build a new package and, for any form other than
				// 8062, a child with control sum 1 under it, returned in lngKr.
				CreateYrlAndDoc(formCode, false, this.perCombos.PerDate, this.perCombos.PerType, ref lngYrl, out lngKr);
				if (formCode == 8063)
				{
					// For form 8063 the new child gets a MAIN row with FORM_TYPE 2 and system
					// fields filled by FillSysFields from the source card, plus a TAB1 row with
					// RECNO 0.
					DataTable dt = ObjHelper.GetContribution.GetTableSchema("FP0801B01_MAIN");
					if (dt.Columns.Contains("CODE"))
					{
						// Auto-increment with seed and step -1 gives the new rows the local keys
						// -1, -2 and so on.
						dt.Columns["CODE"].AutoIncrement = true;
						dt.Columns["CODE"].AutoIncrementSeed = -1;
						dt.Columns["CODE"].AutoIncrementStep = -1;
					}
					DataRow dr = dt.NewRow();
					dr["CARDCODE"] = lngKr;
					dr["FORM_TYPE"] = 2;
					frm.FillSysFields(crdcode, ref dr, true);
					dt.Rows.Add(dr);

					DataTable dtTab1 = ObjHelper.GetContribution.GetTableSchema("FP0801B01_TAB1");
					if (dtTab1.Columns.Contains("CODE"))
					{
						dtTab1.Columns["CODE"].AutoIncrement = true;
						dtTab1.Columns["CODE"].AutoIncrementSeed = -1;
						dtTab1.Columns["CODE"].AutoIncrementStep = -1;
					}
					DataRow tab1Row = dtTab1.NewRow();
					tab1Row["CARDCODE"] = lngKr;
					tab1Row["RECNO"] = 0;
					dtTab1.Rows.Add(tab1Row);

					ObjHelper.GetAppendix8.UpdateTab1_MAIN(dt);
					ObjHelper.GetAppendix8.UpdateTab1_TAB1(dtTab1);
					dt.Dispose();
					dt = null;
					dtTab1.Dispose();
					dtTab1 = null;
				}
				RefreshGrid();
			}
		}

		private void crtCanceled_Execute(ToolBase tool)
		{
			// Creates a cancelling set from a FORM_TYPE 1 row; reading the row and the gate work
			// as in crtCorrected.
			if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Edit))
				return;
			int stt = 0;
			long crdcode = 0;
			int formCode = 0;
			if (ugDocTree.ActiveCell != null)
			{
				if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != DBNull.Value)
					formCode = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
				if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != DBNull.Value)
					crdcode = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
				if (ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value != DBNull.Value)
					stt = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value);
				if (ugDocTree.ActiveCell.Row.ParentRow != null)
					if (ugDocTree.ActiveCell.Row.ParentRow.Cells["CRTDATE"].Value != DBNull.Value)
						Convert.ToDateTime(ugDocTree.ActiveCell.Row.ParentRow.Cells["CRTDATE"].Value);
			}
			else
			{
				if (ugDocTree.ActiveRow != null)
				{
					if (ugDocTree.ActiveRow.Cells["FORMCODE"].Value != DBNull.Value)
						formCode = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
					if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
						crdcode = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
					if (ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != DBNull.Value)
						stt = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);
					if (ugDocTree.ActiveRow.ParentRow != null)
						if (ugDocTree.ActiveRow.ParentRow.Cells["CRTDATE"].Value != DBNull.Value)
							Convert.ToDateTime(ugDocTree.ActiveRow.ParentRow.Cells["CRTDATE"].Value);
				}
			}
			if (stt == 1)
			{
                MonthPersMain frm = new MonthPersMain(this.PerType, this.PerDate);
				long lngYrl = 0;
				long lngKr;
				// The first call creates a new package and child in the selected period. lngYrl
				// then holds that package, so the second call below adds only a child under it.
				CreateYrlAndDoc(formCode, false, this.perCombos.PerDate, this.perCombos.PerType, ref lngYrl, out lngKr);
				if (formCode == 8063)
				{
					DataTable dt = ObjHelper.GetContribution.GetTableSchema("FP0801B01_MAIN");
					if (dt.Columns.Contains("CODE"))
					{
						dt.Columns["CODE"].AutoIncrement = true;
						dt.Columns["CODE"].AutoIncrementSeed = -1;
						dt.Columns["CODE"].AutoIncrementStep = -1;
					}
					DataRow dr = dt.NewRow();
					dr["CARDCODE"] = lngKr;
					// The first new child is marked FORM_TYPE 3; the second one below gets
					// FORM_TYPE 1.
					dr["FORM_TYPE"] = 3;
					frm.FillSysFields(crdcode, ref dr, true);
					dt.Rows.Add(dr);

					DataTable dtTab1 = ObjHelper.GetContribution.GetTableSchema("FP0801B01_TAB1");
					if (dtTab1.Columns.Contains("CODE"))
					{
						dtTab1.Columns["CODE"].AutoIncrement = true;
						dtTab1.Columns["CODE"].AutoIncrementSeed = -1;
						dtTab1.Columns["CODE"].AutoIncrementStep = -1;
					}
					DataRow tab1Row = dtTab1.NewRow();
					tab1Row["CARDCODE"] = lngKr;
					tab1Row["RECNO"] = 0;
					dtTab1.Rows.Add(tab1Row);


					// The second child is created in frm's period under the same package. Its MAIN
					// and TAB1 rows join the same tables as the first child's.
					CreateYrlAndDoc(formCode, false, frm.PerDate, frm.PerType, ref lngYrl, out lngKr);
					dr = dt.NewRow();
					dr["CARDCODE"] = lngKr;
					dr["FORM_TYPE"] = 1;
					frm.FillSysFields(crdcode, ref dr, true);
					dt.Rows.Add(dr);

					tab1Row = dtTab1.NewRow();
					tab1Row["CARDCODE"] = lngKr;
					tab1Row["RECNO"] = 0;
					dtTab1.Rows.Add(tab1Row);

					// Both children's MAIN rows and TAB1 rows are saved by one call per table.
					ObjHelper.GetAppendix8.UpdateTab1_MAIN(dt);
					ObjHelper.GetAppendix8.UpdateTab1_TAB1(dtTab1);
					dt.Dispose();
					dt = null;
					dtTab1.Dispose();
					dtTab1 = null;
				}
				RefreshGrid();
			}
		}

		/// <summary>
		/// Удалить код документа из БД и потом перезагрузить таблицу
		/// </summary>
		/// <param name="tool"></param>
		private void del_Execute(ToolBase tool)
		{
			// Deletes the active row's document, or a whole package with its children. A loaded
			// package that is Blocked or FinalSigned is refused with a message before anything is
			// asked.
			if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Del))
				return;
			if (this._PropsTabViewer.DocData != null)
			{
				if (this._PropsTabViewer.DocData.FDocSignData == null)
				{
					ZvitData.RepDS.DOCSIGNDataTable tableSign = ObjHelper.GetReps.GetDocumentSigningData(this._PropsTabViewer.DocData.FCardCode);
					if (tableSign != null && tableSign.Rows.Count > 0)
						this._PropsTabViewer.DocData.FDocSignData = tableSign[0];
				}
				if (this._PropsTabViewer.DocData.FDocState == DocState.Blocked)
				{
					MsgBox.Show(MonthPers.BlockDoc, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
				if (this._PropsTabViewer.DocData.FDocState == DocState.FinalSigned)
				{
					MsgBox.Show(MonthPers.CantDelete, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
			}
			// Rows without a stored card code cannot be deleted; for the rest the user must
			// confirm.
			if (ugDocTree.ActiveRow != null &&
				(((UltraGridRow)ugDocTree.ActiveRow).ListObject as DataRowView)["CARDCODE"] != DBNull.Value)
			{
				if (MsgBox.Show(Properties.Resources.DelCertReestr, ZvitClientInterface.Client.Globals.PrgName,
					MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					int formCode = Convert.ToInt32(
						(((UltraGridRow)ugDocTree.ActiveRow).ListObject as DataRowView)["FORMCODE"]);

					long crdcode = Convert.ToInt64(
						(((UltraGridRow)ugDocTree.ActiveRow).ListObject as DataRowView)["CARDCODE"]);
					if (crdcode > 0)
					{
						try
						{
							try
							{
								// Log fields are read before deleting, since the card cannot be
								// looked up afterwards.
								Dictionary<string,object> logParams = ObjHelper.GetReps.GetCardFieldsData(crdcode,
									new string[] {"PERDATE", "PERTYPE", "DOCNAME", "FORM" });
								// A package deletes each child through DeleteDocByFormAndCardCode
								// and then its own MAIN data; a child row deletes only itself.
								if (formCode == 8062)
								{
									foreach (DataRow dr in ObjHelper.GetReps.GetCardCodesByIdParent(crdcode).Rows)
									{
										DeleteDocByFormAndCardCode(Convert.ToInt32(dr["FORM"]), Convert.ToInt64(dr["CODE"]));
									}
									ObjHelper.GetAppendix8.DeleteMAINByCardCode(crdcode, formCode);
								}
								else
									DeleteDocByFormAndCardCode(formCode, crdcode);
								// The deletion is logged only when the card no longer returns any
								// field.
								if(!ObjHelper.GetReps.GetCardFieldsData(crdcode,new string[] { "CODE" }).Any())
									AddLogEvent(LogEnum.DocDelete, logParams);
							}
							catch (Exception ex)
							{
								// The base exception is rethrown so a DocOperationException buried
								// in wrappers reaches the handler below and is shown. Other
								// exceptions propagate past it, skipping the refresh.
								throw ex.GetBaseException();
							}
						}
						catch (DocOperationException ex)
						{
							MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						}
						RefreshGrid();
					}
				}
			}
		}
		/// <summary>
		/// Видалення документу
		/// </summary>
		/// <param name="formCode"></param>
		/// <param name="cardCode"></param>
		private void DeleteDocByFormAndCardCode(int formCode, long cardCode)
		{			
				// Only form 8063 documents are deleted here; any other form code is ignored.
				if (formCode == 8063)
				{
					ObjHelper.GetReps.DeleteDocument(cardCode);
				}
		}

		/// <summary>
		/// Кнопка в пункте "Зашифрованные документы"
		/// </summary>
		/// <param name="tool"></param>
		private void save_crypt_doc_Execute(ToolBase tool)
		{			
			// Saves the active package in signed, encrypted form after the same license check,
			// Export right and blocking check used elsewhere, then refreshes the send state.
			ZvitInterface.ExeCryptor.KeyChkResult accessRez;
			ZvitInterface.ExeCryptor.IProtect protect = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
			accessRez = protect.CanProcessDocDate(Client.Globals.CurrentFirm, "P0800B01",
				this.PerDate, 0, ResourceLifeTimeManager.IsNetRealization, SubSystems.Teldanex,ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Fin);
			if (accessRez == ZvitInterface.ExeCryptor.KeyChkResult.Ok)
			{
				if (Client.Globals.InteropMode == PrgInteropMode.Fin && !protect.CanRunModule(
						Client.Globals.CurrentFirm, SubSystems.Tax))
					accessRez = ZvitInterface.ExeCryptor.KeyChkResult.KeyProtectFormat;
			}
			if (accessRez == ZvitInterface.ExeCryptor.KeyChkResult.Ok)
			{
				if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Export))
					return;
				if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
					return;
				Dictionary<long, string> signedPath = new Dictionary<long, string>();
				DocManager.SaveCryptedDoc(new List<long> { this.CurrCardcode },ref signedPath, SubSystems.Appendix8, null);
				// Each saved file is renamed from a ".PFZ" ending to ".pfz" through an
				// intermediate name, so "a.PFZ" becomes "a.pfzpfz" and then "a.pfz". Replace acts
				// on every ".PFZ" in the path, not only the extension, and paths that do not exist
				// are skipped.
				foreach (KeyValuePair<long, string> kvp in signedPath)
				{
					string path = kvp.Value;
					if (File.Exists(path))
					{
						File.Move(path, path.Replace(".PFZ", ".pfzpfz"));
						File.Move(path.Replace(".PFZ", ".pfzpfz"), path.Replace(".PFZ", ".pfzpfz").Replace(".pfzpfz", ".pfz"));
					}
				}
				// DocData is dereferenced here, so a package must be loaded in the props tab.
				int stt = ObjHelper.GetReps.GetDocSendStt(this._PropsTabViewer.DocData.FCardCode);
				this._PropsTabViewer.DocData.FDocSendStt = (DocSendStt)Enum.Parse(typeof(DocSendStt), stt.ToString());
				if (Client.Globals.ModernView)
					FillNextActionTab();
			}
			else
			{
				MsgBox.Show(accessRez == ZvitInterface.ExeCryptor.KeyChkResult.Invalid ? Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(),
					MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}

		private void edit_Execute(ToolBase tool)
		{
			// Enter and a row double-click also call this. A package row only toggles its
			// expansion, while a child row opens its document, creating it first when the row is a
			// placeholder. YrlExist stays true when the document was just created here and becomes
			// false when the row already had one.
			bool YrlExist = true;
			if (ugDocTree.ActiveRow != null)
			{
				if (((UltraGridRow)ugDocTree.ActiveRow).Band.Index == 0)
				{
					ugDocTree.ActiveRow.Expanded = !(ugDocTree.ActiveRow.Expanded);
				}
				else
				{
					long childCode = 0;
					int childFormCode = Convert.ToInt32(this.ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
					long crdCode = 0;
					// A missing or non-numeric card code marks a placeholder. Creation is refused
					// when any sibling has FORM_TYPE 3 and also needs the Edit right; it then
					// makes the child, and the package too when its code is 0.
					if ((((UltraGridRow)this.ugDocTree.ActiveRow).ListObject as DataRowView)["CARDCODE"] == DBNull.Value ||
						!long.TryParse((((UltraGridRow)this.ugDocTree.ActiveRow).ListObject as DataRowView)["CARDCODE"].ToString(), out childCode))
					{
						if (this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value != DBNull.Value)
							crdCode = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
						foreach (UltraGridRow ugr in this.ugDocTree.ActiveRow.ParentRow.ChildBands[0].Rows)
						{
							if (ugr.Cells["FORM_TYPE"].Value != DBNull.Value && Convert.ToInt32(ugr.Cells["FORM_TYPE"].Value) == 3)
							{
								MsgBox.Show(MonthPers.CancelDocCrt, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
								return;
							}
						}
						if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Edit))
							return;
						CreateYrlAndDoc(childFormCode, true, this.perCombos.PerDate, this.perCombos.PerType,
								ref crdCode, out childCode);
					}
					else
					{
						YrlExist = false;
						crdCode = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
					}
					// childCode stays 0 when CreateYrlAndDoc refuses for a package that is neither
					// New nor Edit, and then nothing is opened.
					if (childCode > 0)
					{
						IMainWindow mw = ZvitClientInterface.Client.Globals.MainWindow;
						object ctlWait = null;
						try
						{
							try
							{
								ctlWait = mw.ShowWait(MonthPers.OpenDoc);
								this.Cursor = Cursors.WaitCursor;
								((UserControl)ctlWait).Refresh();
								switch (childFormCode)
								{
									case 8062:
										{
											// A form 8062 row opens with copy and del disabled. It
											// is read-only with flag bit 1 set when the package is
											// neither New nor Edit, and also read-only without the
											// Edit right.
											ObjHelper.GetAppendix8.UpdateShortCutForPerson(childCode, Client.Globals.CurrentFirm);
											ZDocumentImplData tocr = ObjHelper.GetReps.OpenDocument(childCode, false);
											tocr.EnableOp = EnableOperations.Main;
											if (tocr.DisabledMenuItemsList == null)
												tocr.DisabledMenuItemsList = new List<string>();
											tocr.DisabledMenuItemsList.AddRange(new[]
																 {"copy",
																 "del" });
											if (this._PropsTabViewer.DocData != null)
											{
												if (this._PropsTabViewer.DocData.FDocSignData == null)
												{
													ZvitData.RepDS.DOCSIGNDataTable tableSign = ObjHelper.GetReps.GetDocumentSigningData(this._PropsTabViewer.DocData.FCardCode);
													if (tableSign != null && tableSign.Rows.Count > 0)
														this._PropsTabViewer.DocData.FDocSignData = tableSign[0];
												}
												if (this._PropsTabViewer.DocData.FDocState != DocState.New && this._PropsTabViewer.DocData.FDocState != DocState.Edit)
												{
													tocr.ReadOnly = true;
													tocr.FCardData.FLAGS |= 1;
												}
											}
											DocAddDisabledMenuItemsList(ref tocr);
											if (!this.AccEditDocument)
												tocr.ReadOnly = true;
											DocManager.OpenDocView(tocr, SubSystems.Appendix8);
										}
										break;
									case 8063:									
										{
											// For an existing 8063 document,
											// UpdateShortCutForPerson runs on the package before
											// opening.
											if (!YrlExist)
											{
												ObjHelper.GetAppendix8.UpdateShortCutForPerson(crdCode, Client.Globals.CurrentFirm);
											}
											ZDocumentImplData tocr = ObjHelper.GetReps.OpenDocument(childCode, false);											
											// A just-created 8063 document gets FORM_TYPE 1,
											// control sum 1 and at least one TAB1 row. It is saved
											// and disposed, then reopened after
											// UpdateShortCutForPerson so the editor shows the
											// stored state.
											if (YrlExist)
											{
												MELVILIA.Document.Data.AbstractDocumentRow docRow = tocr.GetDocumentInstance();
												docRow.SetValue("FORM_TYPE", 1);
												tocr.FCtrlSum = 1;
												MELVILIA.Document.Data.IDocumentTable tab1 = docRow.GetTable("TAB1");
												if (tab1.GetRowCount() == 0)
													tab1.InsertRow(0);
												tocr.SaveDocument(ObjHelper.GetReps);
												tocr.Dispose();
												tocr = null;
												ObjHelper.GetAppendix8.UpdateShortCutForPerson(crdCode, Client.Globals.CurrentFirm);
												tocr = ObjHelper.GetReps.OpenDocument(childCode, false);
											}
											else
											{
												// An existing document whose FORM_TYPE is unset or
												// not positive is set to 1, saved and reopened; one
												// with a positive value opens as is.
												MELVILIA.Document.VisualDocument docDoc = tocr.GetDocumentInstance();
												MELVILIA.Document.MetaInfo.PropertyInfo prop = docDoc.GetPropertyInfo("FORM_TYPE");
												if (prop != null)
												{
													object obj = docDoc.GetValue(prop);
													if (obj == null || Convert.ToInt32(obj) <= 0)
													{
														docDoc.SetValue(prop, 1);
														tocr.SaveDocument(ObjHelper.GetReps);
														tocr.Dispose();
														tocr = null;
														tocr = ObjHelper.GetReps.OpenDocument(childCode, false);
													}
												}
											}
											if (tocr.DisabledMenuItemsList == null)
												tocr.DisabledMenuItemsList = new List<string>();
											// These menu items are disabled in the 8063 editor,
											// and add_rec as well when the document ends up
											// read-only.
											tocr.DisabledMenuItemsList.AddRange(new[]
															 {"autocalc_doc",
															 "load_doc_data",
															 "set_sign_reestr",
															 "recalc_doc",
															 "export",
															 "save_crypt_doc",
															 "copy",
															 "del"});
											if (this._PropsTabViewer.DocData != null)
											{
												if (this._PropsTabViewer.DocData.FDocSignData == null)
												{
													ZvitData.RepDS.DOCSIGNDataTable tableSign = ObjHelper.GetReps.GetDocumentSigningData(this._PropsTabViewer.DocData.FCardCode);
													if (tableSign != null && tableSign.Rows.Count > 0)
														this._PropsTabViewer.DocData.FDocSignData = tableSign[0];
												}
												if (this._PropsTabViewer.DocData.FDocState != DocState.New && this._PropsTabViewer.DocData.FDocState != DocState.Edit)
												{
													tocr.ReadOnly = true;
													tocr.FCardData.FLAGS |= 1;
												}
											}
											if (tocr.ReadOnly)
												tocr.DisabledMenuItemsList.Add("add_rec");
											DocAddDisabledMenuItemsList(ref tocr);
											if (!this.AccEditDocument)
												tocr.ReadOnly = true;
											DocEditParams docEditParams = new DocEditParams();
											DocManager.OpenDocView(tocr, docEditParams, SubSystems.Appendix8, false, null, true);
										}
										break;
								}
							}
							catch (Exception e)
							{
								// As in del_Execute, the base exception is rethrown so a
								// DocOperationException is shown. The cursor and wait control are
								// restored in finally.
								throw e.GetBaseException();
							}
						}
						catch (DocOperationException e)
						{
							MsgBox.Show(e.Message, Client.Globals.PrgName, MessageBoxButtons.OK,
								MessageBoxIcon.Hand);
						}
						finally
						{
							this.Cursor = Cursors.Default;
							if (ctlWait != null)
								mw.HideWait(ctlWait);
						}
					}
				}
			}
		}

		private void ugDocTree_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			this.edit_Execute(null);
		}

		private void ugDocTree_AfterCellActivate(object sender, EventArgs e)
		{
			RefreshMenu();
		}

		private void RefreshMenu()
		{
			// Reads the active cell's row, or the active row, as crtCorrected does. For form 8063
			// rows, crtCanceled and crtCorrected are enabled only when FORM_TYPE is 1; other forms
			// leave both unchanged. export follows the Export right and a loaded package.
			int stt = 0;
			int formCode = 0;
			if (ugDocTree.ActiveCell != null)
			{
				if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != DBNull.Value)
					formCode = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
				if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != DBNull.Value)
					Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
				if (ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value != DBNull.Value)
					stt = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORM_TYPE"].Value);
			}
			else
			{
				if (ugDocTree.ActiveRow != null)
				{
					if (ugDocTree.ActiveRow.Cells["FORMCODE"].Value != DBNull.Value)
						formCode = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
					if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
						Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
					if (ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value != DBNull.Value)
						stt = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORM_TYPE"].Value);
				}
			}
			ToolBase tb = null;
			if (formCode == 8063)
			{
				tb = _MainWindow.GetMenuItemByName("crtCanceled");
				if (tb != null && stt == 1)
					tb.SharedProps.Enabled = true;
				else if (tb != null)
					tb.SharedProps.Enabled = false;

				tb = _MainWindow.GetMenuItemByName("crtCorrected");
				if (tb != null && stt == 1)
					tb.SharedProps.Enabled = true;
				else if (tb != null)
					tb.SharedProps.Enabled = false;
			}
			ToolBase tlb = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("export");
			if (tlb != null)
			{					
				tlb.SharedProps.Enabled = AccExport && this._PropsTabViewer.DocData != null;				
			}
		}
		#region FinPersSWxCells
		/// <summary>
		/// Ячейка дважды нажала
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void ugDocTree_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
		{
			// Receipt columns exist only in the classic view. RefreshGrid fills each KVT cell and
			// its hidden CODEKVT partner from the same journal row.
			if (e.Cell.Column.Key == "KVT1" ||
					e.Cell.Column.Key == "KVT2" ||
					e.Cell.Column.Key == "KVT3")
			{
				if (e.Cell.Value != null && !string.IsNullOrEmpty(e.Cell.Value.ToString()))
				{
					long code = this.GetKvtCode(e.Cell);
					if (code < 1)
						return;
					ZvitData.DocJournalDS.CARDJOURNALOPERDataTable tableOper = ObjHelper.GetReps.GetCardJournalByCode(code);
					if (tableOper.Count == 0)
						return;
					ZvitData.DocJournalDS.CARDJOURNALOPERRow cardOperRow = tableOper[0];
					// Only operation types 6, 7 and 8, the ones RefreshGrid places in KVT1 to
					// KVT3, open the receipt dialog; the using block disposes the form once it
					// closes.
					if (cardOperRow.OPERTYPE == 6 || cardOperRow.OPERTYPE == 7 || cardOperRow.OPERTYPE == 8)
					{						
						using (FormKVT formKVT = new FormKVT())
						{
							USKVT kvt = USKVT.CreateKvtInstance(cardOperRow, true);
							if (kvt == null)
								return;
							kvt.Dock = DockStyle.Fill;
							formKVT.Controls.Add(kvt);
							formKVT.ShowDialog();
						}
					}

				}
			}
		}

		/// <summary>
		/// Maps a receipt column to its hidden code column. Any other column gives 0, which the
		/// caller treats as nothing to show.
		/// </summary>
		private long GetKvtCode(UltraGridCell kvtCell)
		{
			if (kvtCell.Column.Key == "KVT1")
				return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT1"].Value);
			if (kvtCell.Column.Key == "KVT2")
				return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT2"].Value);
			if (kvtCell.Column.Key == "KVT3")
				return Convert.ToInt64(kvtCell.Row.Cells["CODEKVT3"].Value);
			return 0;
		}

		#endregion
		private void ugDocTree_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r')
			{
				edit_Execute(null);
			}
		}

		private void ugDocTree_InitializeRow(object sender, InitializeRowEventArgs e)
		{
			// STATUS 3 gets the exclamation image and error colour, 2 the check image, and 4 and 5
			// the import and copy colours. Package rows carry STATUS 0 from RefreshGrid, so this
			// styling reaches children only.
			if (e.Row.Cells["STATUS"].Value != System.DBNull.Value)
			{
				switch (Convert.ToInt32(e.Row.Cells["STATUS"].Value))
				{
					case 3:
						e.Row.Cells["DOCSTATUS"].Appearance.ImageBackground = EvreTix.Properties.Resources.excl;
						e.Row.Appearance.ForeColor = ZvitColors.RecError;
						break;
					case 2:
						e.Row.Cells["DOCSTATUS"].Appearance.ImageBackground = EvreTix.Properties.Resources.chk;
						break;
					case 4:
						e.Row.Appearance.ForeColor = ZvitColors.RecImport;
						break;
					case 5:
						e.Row.Appearance.ForeColor = ZvitColors.RecCopy;
						break;
				}
			}
			// FORM_TYPE values 1 to 5 get their captions in FORM_TYPENAME; other values leave the
			// cell as loaded.
			if (e.Row.Cells["FORM_TYPE"].Value != DBNull.Value)
			{
				switch (Convert.ToInt32(e.Row.Cells["FORM_TYPE"].Value))
				{
					case 1:
						e.Row.Cells["FORM_TYPENAME"].Value = "Початкова";
						break;
					case 2:
						e.Row.Cells["FORM_TYPENAME"].Value = "Коригуюча";
						break;
					case 3:
						e.Row.Cells["FORM_TYPENAME"].Value = "Скасовуюча";
						break;
					case 4:
						e.Row.Cells["FORM_TYPENAME"].Value = "Призначення пенсії";
						break;
					case 5:
						e.Row.Cells["FORM_TYPENAME"].Value = "Додаткова";
						break;
				}
			}
			// Shades package rows that have attached documents, and only in TELDANEX interop mode.
			if (e.Row.HasChild() && Client.Globals.InteropMode == PrgInteropMode.Teldanex)
				e.Row.Appearance.BackColor = Color.FromArgb(240, 245, 249);
		}

		#endregion
		#region Настройка прав доступа
		private void FillListAccessDisabledButton()
		{
			// Lists the buttons to disable: editing buttons without Edit, export and sign buttons
			// without Export, delete buttons without Del, and print without Print. The list
			// replaces AccListDisabledBotton only when non-empty, so with every right present the
			// field stays null and both consumers return early.
			List<string> lstDisabled = new List<string>();

			if (!AccEditDocument)
			{
				lstDisabled.AddRange(new string[] { "add", "edit", "copy", "import", "save", "importXMLPCKZVBZDI", "check_doc", "crtCanceled", "crtCorrected" });
			}
			if (!AccExport)
			{
				lstDisabled.AddRange(new string[] { "export", "send", "export_ESV", "save_crypt_doc", "sign_reestr" });
			}
			if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Del, false))
				lstDisabled.AddRange(new string[] { "del", "del_rec" });
			if (!SubSystemAccess.IsAccess(SubSystems.Appendix8, SettingsType.Print, false))
				lstDisabled.Add("print");
			if (lstDisabled.Count > 0)
			{
				if (AccListDisabledBotton == null)
					AccListDisabledBotton = new List<string>();
				AccListDisabledBotton = lstDisabled;
			}
		}

		/// <summary>
		/// Disables and hides each listed button that is still enabled; buttons already disabled
		/// are left as they are.
		/// </summary>
		private void UpdateAccessButtonTool()
		{
			if (this._MainWindow == null || this.AccListDisabledBotton == null)
				return;
			ButtonTool bt = null;
			foreach (string str in this.AccListDisabledBotton)
			{
				bt = this._MainWindow.GetButtonToolByName(str);
				if (bt != null && bt.SharedProps.Enabled)
				{
					bt.SharedProps.Enabled = false;
					bt.SharedProps.Visible = false;
				}
			}
		}

		/// <summary>
		/// Adds the rights-based list to the document's disabled and invisible menu lists, creating
		/// them when null and skipping names already present.
		/// </summary>
		private void DocAddDisabledMenuItemsList(ref ZDocumentImplData Doc)
		{
			if (AccListDisabledBotton == null)
				return;
			if (Doc.DisabledMenuItemsList == null)
			{
				Doc.DisabledMenuItemsList = new List<string>();
				Doc.DisabledMenuItemsList.AddRange(AccListDisabledBotton);
			}
			else if (Doc.DisabledMenuItemsList.Count == 0)
				Doc.DisabledMenuItemsList.AddRange(AccListDisabledBotton);
			else
			{
				foreach (string str in AccListDisabledBotton)
				{
					if (Doc.DisabledMenuItemsList.IndexOf(str) < 0)
						Doc.DisabledMenuItemsList.Add(str);
				}
			}
			if (Doc.InVisibleMenuItemsList == null)
			{
				Doc.InVisibleMenuItemsList = new List<string>();
				Doc.InVisibleMenuItemsList.AddRange(AccListDisabledBotton);
			}
			else if (Doc.InVisibleMenuItemsList.Count == 0)
				Doc.InVisibleMenuItemsList.AddRange(AccListDisabledBotton);
			else
			{
				foreach (string str in AccListDisabledBotton)
				{
					if (Doc.InVisibleMenuItemsList.IndexOf(str) < 0)
						Doc.InVisibleMenuItemsList.Add(str);
				}
			}
		}

		/// <summary>
		/// Joins the card codes of collapsed package rows with semicolons. E.g. packages 101 and
		/// 205 collapsed and 150 expanded give "101;205", which the constructor reads back.
		/// </summary>
		private string CollapseRows
		{
			get
			{
				StringBuilder sb = new StringBuilder();
				foreach (UltraGridRow ugr in ugDocTree.Rows)
				{
					if (!ugr.Expanded)
						sb.Append((sb.Length > 0 ? ";" : string.Empty) + ugr.Cells["CARDCODE"].Value.ToString());
				}
				return sb.ToString();
			}
		}

		/// <summary>
		/// Each code is added once. The cast needs CARDCODE to hold a long, which the dtadditions
		/// column type and the 0 written for missing codes provide.
		/// </summary>
		private void ugDocTree_AfterRowCollapsed(object sender, RowEventArgs e)
		{
			if (this.collapseCards.IndexOf((long)e.Row.Cells["CARDCODE"].Value) < 0)
				this.collapseCards.Add((long)e.Row.Cells["CARDCODE"].Value);
		}

		/// <summary>
		/// Ignored during RefreshGrid, whose ExpandAll would otherwise clear the saved state before
		/// refreshCollapsed reapplies it.
		/// </summary>
		private void ugDocTree_AfterRowExpanded(object sender, RowEventArgs e)
		{
			if (RefreshGrd)
				return;
			if (this.collapseCards.IndexOf((long)e.Row.Cells["CARDCODE"].Value) >= 0)
				this.collapseCards.Remove((long)e.Row.Cells["CARDCODE"].Value);
		}

		/// <summary>
		/// With an empty list the rows stay as ExpandAll left them. Otherwise each package row is
		/// collapsed when listed and expanded when not.
		/// </summary>
		private void refreshCollapsed()
		{
			if (collapseCards.Count < 1)
				return;
			foreach (UltraGridRow ugr in ugDocTree.Rows)
			{
				if (this.collapseCards.IndexOf((long)ugr.Cells["CARDCODE"].Value) >= 0)
				{
					ugr.Expanded = false;
				}
				else
				{
					ugr.Expanded = true;
				}
			}
		}
		#region Журналирование операций
		/// <summary>
		/// Logs an event for a card, reading its fields from the repository.
		/// </summary>
		private static void AddLogEvent(long CARDCODE, LogEnum logEnum)
		{
			AddLogEvent(CARDCODE, logEnum, null);
		}

		/// <summary>
		/// Used for deletions, where the fields were read before the card was removed. The card
		/// code -1 is not looked up because DocDelete keeps the given dictionary.
		/// </summary>
		private static void AddLogEvent(LogEnum logEnum, Dictionary<string, object> dic)
		{
			AddLogEvent(-1L, logEnum, dic);
		}

		private static void AddLogEvent(long CARDCODE, LogEnum logEnum, Dictionary<string, object> dic)
		{
			// Any event other than DocDelete replaces dic with fields read from the card. When no
			// fields come back nothing is logged; otherwise the text joins the period name, the
			// form's char code and the document name.
			if (logEnum != LogEnum.DocDelete)
				dic = ObjHelper.GetReps.GetCardFieldsData(CARDCODE,
				new string[] { "PERDATE", "PERTYPE", "DOCNAME", "FORM" });
			if (dic.Count > 0)
			{
				DateTime perDate = Convert.ToDateTime(dic["PERDATE"]);
				int formCode = Convert.ToInt32(dic["FORM"]);
				int perTYPE = Convert.ToInt32(dic["PERTYPE"]);
				string CHARCODE = ObjHelper.GetReps.GetCHARCODEByFormCode(formCode);
				string docName = Convert.ToString(dic["DOCNAME"]);
				Client.Globals.CurrentEvent(logEnum, PeriodInfo.GetPeriodAnsiName(perDate,
						(EPeriodType)perTYPE, true) + " " + CHARCODE + " " + docName);
			}
		}
		#endregion
		#endregion
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsLblPer = new System.Windows.Forms.ToolStripLabel();
			this.tsComboPeriod = new System.Windows.Forms.ToolStripComboBox();
			this.tsComboYear = new System.Windows.Forms.ToolStripComboBox();
			this.ugDocTree = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.docTreeBS = new System.Windows.Forms.BindingSource(this.components);
			this.propsSplitter = new System.Windows.Forms.Splitter();
			this.panelOper = new System.Windows.Forms.Panel();
			this.toolStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugDocTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.docTreeBS)).BeginInit();
			this.SuspendLayout();
			// 
			// toolStrip1
			// 
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripSeparator5,
            this.tsLblPer,
            this.tsComboPeriod,
            this.tsComboYear});
			this.toolStrip1.Location = new System.Drawing.Point(0, 0);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(722, 25);
			this.toolStrip1.TabIndex = 19;
			this.toolStrip1.Text = "toolStrip1";
			this.toolStrip1.Visible = false;
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			this.toolStripSeparator5.Size = new System.Drawing.Size(6, 25);
			// 
			// tsLblPer
			// 
			this.tsLblPer.Name = "tsLblPer";
			this.tsLblPer.Size = new System.Drawing.Size(45, 22);
			this.tsLblPer.Text = "Період";
			// 
			// tsComboPeriod
			// 
			this.tsComboPeriod.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tsComboPeriod.Name = "tsComboPeriod";
			this.tsComboPeriod.Size = new System.Drawing.Size(121, 25);
			this.tsComboPeriod.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
			// 
			// tsComboYear
			// 
			this.tsComboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tsComboYear.Name = "tsComboYear";
			this.tsComboYear.Size = new System.Drawing.Size(75, 25);
			this.tsComboYear.SelectedIndexChanged += new System.EventHandler(this.tsComboPeriod_SelectedIndexChanged);
			// 
			// ugDocTree
			// 
			this.ugDocTree.DataSource = this.docTreeBS;
			appearance17.BackColor = System.Drawing.SystemColors.Window;
			appearance17.BorderColor = System.Drawing.SystemColors.InactiveCaption;
			this.ugDocTree.DisplayLayout.Appearance = appearance17;
			this.ugDocTree.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			this.ugDocTree.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugDocTree.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance18.BackColor = System.Drawing.SystemColors.ActiveBorder;
			appearance18.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance18.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
			appearance18.BorderColor = System.Drawing.SystemColors.Window;
			this.ugDocTree.DisplayLayout.GroupByBox.Appearance = appearance18;
			appearance19.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugDocTree.DisplayLayout.GroupByBox.BandLabelAppearance = appearance19;
			this.ugDocTree.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugDocTree.DisplayLayout.GroupByBox.Hidden = true;
			appearance20.BackColor = System.Drawing.SystemColors.ControlLightLight;
			appearance20.BackColor2 = System.Drawing.SystemColors.Control;
			appearance20.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance20.ForeColor = System.Drawing.SystemColors.GrayText;
			this.ugDocTree.DisplayLayout.GroupByBox.PromptAppearance = appearance20;
			this.ugDocTree.DisplayLayout.MaxColScrollRegions = 1;
			this.ugDocTree.DisplayLayout.MaxRowScrollRegions = 1;
			appearance23.BackColor = System.Drawing.SystemColors.Window;
			appearance23.ForeColor = System.Drawing.SystemColors.ControlText;
			this.ugDocTree.DisplayLayout.Override.ActiveCellAppearance = appearance23;
			appearance24.BackColor = System.Drawing.SystemColors.Highlight;
			appearance24.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.ugDocTree.DisplayLayout.Override.ActiveRowAppearance = appearance24;
			this.ugDocTree.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.Yes;
			this.ugDocTree.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ugDocTree.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugDocTree.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugDocTree.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
			this.ugDocTree.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
			appearance25.BackColor = System.Drawing.SystemColors.Window;
			this.ugDocTree.DisplayLayout.Override.CardAreaAppearance = appearance25;
			appearance26.BorderColor = System.Drawing.Color.Silver;
			appearance26.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
			this.ugDocTree.DisplayLayout.Override.CellAppearance = appearance26;
			this.ugDocTree.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
			this.ugDocTree.DisplayLayout.Override.CellPadding = 0;
			appearance1.BackColor = System.Drawing.SystemColors.Control;
			appearance1.BackColor2 = System.Drawing.SystemColors.ControlDark;
			appearance1.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
			appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
			appearance1.BorderColor = System.Drawing.SystemColors.Window;
			this.ugDocTree.DisplayLayout.Override.GroupByRowAppearance = appearance1;
			appearance3.TextHAlignAsString = "Left";
			this.ugDocTree.DisplayLayout.Override.HeaderAppearance = appearance3;
			this.ugDocTree.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
			this.ugDocTree.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.FixedOnTop;
			this.ugDocTree.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			appearance4.BackColor = System.Drawing.SystemColors.Window;
			appearance4.BorderColor = System.Drawing.Color.Silver;
			this.ugDocTree.DisplayLayout.Override.RowAppearance = appearance4;
			this.ugDocTree.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			appearance5.BackColor = System.Drawing.SystemColors.ControlLight;
			this.ugDocTree.DisplayLayout.Override.TemplateAddRowAppearance = appearance5;
			this.ugDocTree.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
			this.ugDocTree.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
			this.ugDocTree.Dock = DockStyle.Fill;
			this.ugDocTree.Location = new System.Drawing.Point(0, 0);
			this.ugDocTree.Name = "ugDocTree";
			this.ugDocTree.Size = new System.Drawing.Size(722, 425);
			this.ugDocTree.TabIndex = 41;
			this.ugDocTree.Text = "ultraGrid1";
			this.ugDocTree.AfterCellActivate += new System.EventHandler(this.ugDocTree_AfterCellActivate);
			this.ugDocTree.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugDocTree_InitializeRow);
			this.ugDocTree.AfterRowActivate += new System.EventHandler(this.ugDocTree_AfterRowActivate);
			this.ugDocTree.AfterRowCollapsed += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugDocTree_AfterRowCollapsed);
			this.ugDocTree.AfterRowExpanded += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugDocTree_AfterRowExpanded);
			this.ugDocTree.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugDocTree_DoubleClickCell);
			this.ugDocTree.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugDocTree_DoubleClickRow);
			this.ugDocTree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ugDocTree_KeyPress);
			// 
			// propsSplitter
			// 
			this.propsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.propsSplitter.Location = new System.Drawing.Point(0, 425);
			this.propsSplitter.Name = "propsSplitter";
			this.propsSplitter.Size = new System.Drawing.Size(722, 3);
			this.propsSplitter.TabIndex = 43;
			this.propsSplitter.TabStop = false;
			this.propsSplitter.Visible = false;
			// 
			// panelOper
			// 
			this.panelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelOper.Location = new System.Drawing.Point(0, 428);
			this.panelOper.Name = "panelOper";
			this.panelOper.Size = new System.Drawing.Size(722, 26);
			this.panelOper.TabIndex = 42;
			// 
			// UCAppendix8Rst
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.ugDocTree);
			this.Controls.Add(this.propsSplitter);
			this.Controls.Add(this.panelOper);
			this.Controls.Add(this.toolStrip1);
			this.Name = "UCAppendix8Rst";
			this.Size = new System.Drawing.Size(722, 454);
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.ugDocTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.docTreeBS)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
		#region Declares
		/// <summary>
		/// Window that owns this tab, used for menu and button lookups.
		/// </summary>
		private IMainWindow _MainWindow;
		/// <summary>
		/// Для хранения периода, типа
		/// </summary>
		private PerCombo perCombos;
		/// <summary>
		/// Set from the start of the constructor until the combos are ready; RefreshGrid returns at
		/// once while it is true.
		/// </summary>
		private bool updateLock;
		/// <summary>
		/// True while RefreshGrid rebinds and restores the grid; AfterRowActivate and
		/// AfterRowExpanded skip their work then.
		/// </summary>
		private bool RefreshGrd;
		/// <summary>
		/// Card code of the package currently loaded into the props tab, compared in
		/// AfterRowActivate so the same package is not reloaded.
		/// </summary>
		private long _CurYrlCardCode;
		/// <summary>
		/// Start period read from config in the constructor and handed to the combos; later reads
		/// go through PerDate.
		/// </summary>
		DateTime perDate;
		private EPeriodType perType;

		private System.ComponentModel.IContainer components = null;
		private ToolStrip toolStrip1;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripLabel tsLblPer;
		private ToolStripComboBox tsComboPeriod;
		private ToolStripComboBox tsComboYear;
		private UltraGrid ugDocTree;
		private Splitter propsSplitter;
		private Panel panelOper;
		private BindingSource docTreeBS;
		/// <summary>
		/// Props tab holding the active package's DocData, whose signing row and send state the
		/// commands read, cache and update.
		/// </summary>
		private IPropsTabViewer _PropsTabViewer;
		/// <summary>
		/// Buttons to disable and hide for missing rights, or null when there is nothing to
		/// disable.
		/// </summary>
		private List<string> AccListDisabledBotton;
		/// <summary>
		/// Firm-prefixed config keys built in the constructor.
		/// </summary>
		private string SET_LASTPERDATE;
		private string SET_COLLAPSE;
		private const SubSystems _SubSystem = SubSystems.Appendix8;
		/// <summary>
		/// Edit and Export rights read in the constructor; they gate the action texts, read-only
		/// opening and the disabled-button list.
		/// </summary>
		private bool AccEditDocument;
		private bool AccExport;
		/// <summary>
		/// Created on the first RefreshGrid; restores the grid view on refresh and saves it in
		/// RefreshView and CloseQuery.
		/// </summary>
		private GridController gridController;
		/// <summary>
		/// Card codes of package rows the user collapsed, restored from config and kept current by
		/// the collapse and expand handlers.
		/// </summary>
		private List<long> collapseCards = null;
		#endregion
	}

}
