/*
 * Shows the current firm's appendix 7 packages for the month chosen in the period combos as a
 * two-band grid: band 0 holds each package document, found by a form code derived from the period,
 * and band 1 the documents under it. Activating a row loads the package into DocYrl and the chosen
 * document into the properties panel, and FillNextActionTab turns the package's send state and
 * sign queue into action links. Those links and the toolbar handlers create, edit, check, sign,
 * send, export, print and delete, each resolving the package from the active row and most ending
 * in RefreshGrid. The last period and the collapsed packages are read in the constructor and saved
 * by CloseQuery.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;

using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinListView;

using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using EvreTix.TELDANEX.Personification;

using ZvitData;

using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.Doc;
using ZvitInterface.Mail;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitShared.Client;
using ZvitShared.Resource;
using ZvitShared.Mechanics;
using ZvitShared.Helpers;

using MELVILIA.Config;
using MELVILIA.Report.Document;

using ZvitInterface.ExeCryptor;
using ZvitInterface.UniCrypt;

using EvreTix.TELDANEX;
using Infragistics.Win.UltraWinGrid;

using DocSigner = EvreTix.Doc.DocSigner;
namespace EvreTix.TELDANEX.Appendixes.Appendix7
{
	using Utils = ZvitClientInterface.Utils;
	/// <summary>
	/// Run opens at most one instance per main window. The control is both a tab of the main window
	/// and the adapter the properties panel is built with, since the UCPropsTab constructor
	/// receives this.
	/// </summary>
	public class UCAppTELDANEX7 : UserControl, ITabUserControl2, ITabPropsDocEditAdapter
	{
		// Інтерфейс головного вікна прогрми
		private IMainWindow _MainWindow;
		// Панель властивостей документа
		private IPropsTabViewer _PropsTabViewer;
		// Вибір періоду
		private PerCombo _PerCombo;
		// Перелік недоступних для операцій кнопок
		private List<string> AccListDisabledBotton;
		//Підсистема
		private const SubSystems _SubSystem = SubSystems.TELDANEX7_APPENDIX;
		#region Доступ
		// Доступ для редагування
		private bool AccEditDocument = true;
		// Доступ для формування, експорту, відправки, друку, контролю документів
		private bool AccExport = true;
		#endregion
		#region Вибіркові елементи
		// Тип періоду
		private EPeriodType PerType
		{
			// Both period values are read live from _PerCombo, so every handler and RefreshGrid
			// use the combo's current selection rather than a value captured earlier.
			get { return _PerCombo.PerType; }
		}
		// Місяць, рік одного дня якого означають період
		private DateTime PerDate
		{
			get { return _PerCombo.PerDate; }
		}
		#endregion
		//Самий рік
		private readonly int beginYear = 2011;
		// Керування відображенням
		private GridController _GrdController;
		#region Параметри навігаторів
		/// <summary>
		/// Rebuilt once in the constructor for the current firm and IsCurrFirmJur;
		/// ugDocTree_InitializeRow scans its values in order to pick the STAN text of each row.
		/// </summary>
		private GalsaRixNavParams _NAV_PARAMS;
		#endregion
		// CARDCODE Ярлика, який обрано
		private Int64 CurrYrlCardCode
		{
			// Resolves the package code of the active row: a top-band row gives its own CARDCODE,
			// a child gives its parent's. The active cell is tried before the active row, and 0
			// comes back when neither exists. The direct Int64 cast works on top-band rows because
			// RefreshGrid writes 0 into any empty package CARDCODE, so 0 also means the period has
			// no package document yet.
			get
			{
				Int64 cardCode = 0;
				if (ugDocTree.ActiveCell != null)
				{
					if (ugDocTree.ActiveCell.Row.ParentRow == null)
					{
						cardCode = (Int64)ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value;
					}
					else
					{
						cardCode = (Int64)(ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
					}
				}
				else if(ugDocTree.ActiveRow != null)
				{
					if (ugDocTree.ActiveRow.ParentRow == null)
					{
						cardCode = (Int64)ugDocTree.ActiveRow.Cells["CARDCODE"].Value;
					}
					else
					{
						cardCode = (Int64)(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
					}
				}
				return cardCode;
			}
		}
		// CARDCODE документа або ярлика
		private Int64 CurrCardCode
		{
			get
			{
				// Unlike CurrYrlCardCode, this reads the active row itself, so on a child it
				// returns that document's own code. A child row whose CARDCODE is null or DBNull
				// yields 0, which ugDocTree_AfterRowActivate takes as a reason to show the package
				// instead.
				Int64 cardCode = 0;
				if (ugDocTree.ActiveCell != null)
				{
					if (ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != null && ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != DBNull.Value)
					{
						cardCode = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
					}
				}
				else if (ugDocTree.ActiveRow != null)
				{
					if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != null && ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
					{
						cardCode = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
					}
				}
				return cardCode;
			}
		}
		// FORMCODE документа або ярлика
		private Int64 CurrFormCode
		{
			get
			{
				// Reads FORMCODE from the active row itself, not from its parent, and is 0 when no
				// row or cell is active.
				Int64 formCode = 0;
				if (ugDocTree.ActiveCell != null)
				{
					formCode = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
				}
				else if (ugDocTree.ActiveRow != null)
				{
					formCode = Convert.ToInt64(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
				}
				return formCode;
			}
		}
		// Документ додатку 7 для навігатора
		private ZDocumentImplData DocYrl;
		// Код останнього доданого документу
		private Int64 _CurCardCode;
		// Сворення документа додатку 7
		private Int64 CreateYrl(DateTime perDate, EPeriodType perType)
		{
			// Creates the package card through the repository, then opens it and saves it once.
			// The using block disposes that instance, so callers that need the document open it
			// again by the returned code.
			Int64 cardCode = 0;
			DocCrtParam prm = new DocCrtParam();
			// The fixed form code serves periods before ZMonthPersValidate.Date01_2016. From that
			// date ContibutionFunc picks it by period and IsCurrFirmJur, the same rule RefreshGrid
			// uses to find existing packages. The test reads the combo's PerDate, and every call
			// in this control passes PerDate as perDate.
			int formCode = 11832;
			if (PerDate >= ZMonthPersValidate.Date01_2016)
			{
				formCode = ContibutionFunc.GetYrl7ByPeriod(PerDate, Client.Globals.IsCurrFirmJur);
			}
			prm.FormCode = formCode;
			prm.PerDate = perDate;
			prm.PerType = perType;
			prm.IDOrg = Client.Globals.CurrentFirm;
			prm.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
			prm.CtrlSum = -1.0;
			prm.CrtUserId = Client.Globals.UserID;
			cardCode = ObjHelper.GetReps.CreateDocument(prm);
			using (ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(cardCode, false))
			{
				doc.SaveDocument(ObjHelper.GetReps);
			}
			return cardCode;
		}
		#region Конструктор, Init
		// Конструктор
		public UCAppTELDANEX7(IMainWindow w)
		{
			// Both configuration keys begin with the current firm's id, so each firm keeps its own
			// last period and collapsed packages inside the one configuration entry named after
			// this control type.
			SET_LASTPERDATE = Globals.CurrentFirm.ToString() + "_lastPerDate";
			SET_COLLAPSE = Globals.CurrentFirm.ToString() + "_collapseCode";

			InitializeComponent();

			_MainWindow = w;

			_PerCombo = new PerCombo();

			collapseCards = new List<long>();
			Dictionary<string, string> userConfig = UserConfig.GetConfig(this.GetType().Name);

			// A missing or unparsable stored date leaves DateTime.MinValue, which falls back to
			// the first day of the current month.
			DateTime lastViewMonday = new DateTime();
			if (userConfig.ContainsKey(SET_LASTPERDATE))
			{
				DateTime.TryParse(userConfig[SET_LASTPERDATE], out lastViewMonday);
			}
			if (lastViewMonday == DateTime.MinValue) lastViewMonday = new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1);
			// The collapsed list is stored as card codes joined with ';' (see CollapseRows). For
			// instance "40;x;57" yields 40 and 57, because pieces that do not parse are skipped.
			if (userConfig.ContainsKey(SET_COLLAPSE))
			{
				string str = userConfig[SET_COLLAPSE];
				if (!string.IsNullOrEmpty(str))
				{
					collapseCards.Clear();
					string[] codes = str.Split(new char[] { ';' });
					foreach (string code in codes)
					{
						Int64 cardCode;
						if (Int64.TryParse(code, out cardCode))
						{
							collapseCards.Add(cardCode);
						}
					}
				}
			}
			// InitializeComponent has already subscribed both combos to
			// tsComboYear_SelectedIndexChanged. Detaching them while the combos are filled and the
			// year text is set keeps each new selection from calling RefreshView before the
			// properties panel and the rights are set up.
			tsComboPeriod.SelectedIndexChanged -= new System.EventHandler(tsComboYear_SelectedIndexChanged);
			tsComboYear.SelectedIndexChanged -= new System.EventHandler(tsComboYear_SelectedIndexChanged);
			_PerCombo.InitMonYearCombos(lastViewMonday, EPeriodType.Month, tsComboPeriod, tsComboYear, false, beginYear);
			// The properties panel fills panelOper and is given propsSplitter; its appendix tab is
			// switched off for this view.
			_PropsTabViewer = new EvreTix.Doc.DocProps.UCPropsTab(null, propsSplitter, this) { Dock = DockStyle.Fill, Parent = panelOper };
			(_PropsTabViewer as UCPropsTab).EnableAppendixTab = false;
			// Edit and send rights are read once here, with the third argument false. Nothing
			// later in this control reads them again, and FillListAccessDisabledButton builds the
			// hidden-menu list from these two fields.
			AccEditDocument = SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_EDIT, false);
			AccExport = SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_SEND, false);

			// In ModernView the properties panel carries state text and action links and receives
			// their clicks. Otherwise the panel and splitter are hidden, and RefreshGrid adds the
			// KVT columns to the grid instead.
			if (Client.Globals.ModernView)
			{
				// The year combo never shows a year before beginYear; a system clock set earlier
				// than that shows beginYear.
				tsComboYear.Text = DateTime.Now.Year < beginYear ? beginYear.ToString() : DateTime.Now.Year.ToString();
				// DocYrl is still null here, so this shows the no-package text and, with edit
				// rights, the create link.
				FillNextActionTab();

				_PropsTabViewer.Action += new EventHandler<DocPropsActionEventArgs>(_PropsTabViewer_Action);

				_PropsTabViewer.SubSystemColor = _MainWindow.GetSubSysColor(SubSystems.TELDANEX7_APPENDIX);
			}
			else
			{
				tsComboYear.Text = DateTime.Now.Year < beginYear ? beginYear.ToString() : DateTime.Now.Year.ToString();
				panelOper.Visible = false;
				propsSplitter.Visible = false;
			}
			tsComboPeriod.SelectedIndexChanged += new System.EventHandler(tsComboYear_SelectedIndexChanged);
			tsComboYear.SelectedIndexChanged += new System.EventHandler(tsComboYear_SelectedIndexChanged);
			FillListAccessDisabledButton();
			// _NAV_PARAMS must exist before the first RefreshGrid, since ugDocTree_InitializeRow
			// reads it for periods from Date01_2016.
			_NAV_PARAMS = new GalsaRixNavParams();
			_NAV_PARAMS.Rebuild(Globals.CurrentFirm, Globals.IsCurrFirmJur, ZFormPartSubSys.APP1);
		}

		/// <summary>
		/// Builds two strings for the properties panel. editLabel holds the state title and editSrc
		/// the action links, each link prefixed by DocEditAction.DOT and separated by
		/// DocEditAction.BR. Links that change or send the document are added only with the
		/// matching right, while reading receipts and checking mail are offered to everyone.
		/// </summary>
		private void FillNextActionTab()
		{
			StringBuilder editSrc = new StringBuilder();
			StringBuilder editLabel = new StringBuilder();
			
			if (!Client.Globals.ModernView)
				return;
			
			// With no package for the period only the create link can be offered, and the label
			// says no package exists.
			if (DocYrl == null)
			{
				editLabel.Append(Properties.MonthPers.NoPackage7);
				
				if (AccEditDocument)
				{
					editSrc.Append(DocEditAction.DOT);
					editSrc.Append(Properties.MonthPers.CreatePackage);
				}
				_PropsTabViewer.SetActionContent(editLabel.ToString(), editSrc.ToString());
				return;
			}
			// The send state is read fresh from the repository for the package of the active row
			// rather than taken from DocYrl. The sign queue comes from the firm's settings for
			// ZFormPartSubSys.APP1.
			int stt = ObjHelper.GetReps.GetDocSendStt(CurrYrlCardCode);
			SignInfo[] curSignList = DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.APP1);
			switch ((DocSendStt)stt)
			{
				case DocSendStt.NdCreatedState:
					{
						editLabel.Append(DocEditAction.TitleNew);

						if (AccExport)
						{
							editSrc.Append(DocEditAction.DOT);
							editSrc.Append(DocEditAction.Sign);
						}
						break;
					}
				case DocSendStt.NdWaitForAccountantSign:
					{
						// The checks run in the order CURRENT, WAITING, RESERVE, RESERVE_2 and
						// then an empty queue, and the first match decides. A queue that holds
						// none of these states leaves both strings empty, so the NDLimited text is
						// shown below.
						if (SignInfo.ContainsState(curSignList, DocSignState.CURRENT))
						{
							editLabel.Append(DocEditAction.TitleForBuhSign);

							if (AccExport)
							{
								editSrc.Append(DocEditAction.DOT);
								editSrc.Append(DocEditAction.Sign);
								editSrc.Append(DocEditAction.BR);
							}
							if (AccEditDocument)
							{
								editSrc.Append(DocEditAction.DOT);
								editSrc.Append(DocEditAction.Edit);
							}
						}
						else if (SignInfo.ContainsState(curSignList, DocSignState.WAITING))
						{
							SetForSignBuh(editSrc, editLabel, AccExport, AccEditDocument);
						}
						else if (SignInfo.ContainsState(curSignList, DocSignState.RESERVE))
						{
							SetForSignDir(editSrc, editLabel, AccExport, AccEditDocument);
						}
						else if (SignInfo.ContainsState(curSignList, DocSignState.RESERVE_2))
						{
							SetForSignFiz(editSrc, editLabel, AccExport, AccEditDocument);
						}
						else if (curSignList.Length == 0)
						{
							editLabel.Append(DocEditAction.TitleForSignAnybody);

							if (AccEditDocument)
							{
								editSrc.Append(DocEditAction.DOT);
								editSrc.Append(DocEditAction.Edit);
							}
						}
						break;
					}
				case DocSendStt.NdWaitForChiefSign:
					{
						// Here the queue is checked only for WAITING and RESERVE; any other queue
						// gets the signed-state links from SetForSignStamp.
						if (SignInfo.ContainsState(curSignList, DocSignState.WAITING))
						{
							SetForSignBuh(editSrc, editLabel, AccExport, AccEditDocument);
						}
						else if (SignInfo.ContainsState(curSignList, DocSignState.RESERVE))
						{
							SetForSignDir(editSrc, editLabel, AccExport, AccEditDocument);
						}
						else
						{
							SetForSignStamp(editSrc, editLabel, AccExport, AccEditDocument);
						}
						break;
					}
				case DocSendStt.DsWaitForManagerSign:
					{
						if (SignInfo.ContainsState(curSignList, DocSignState.RESERVE))
						{
							SetForSignDir(editSrc, editLabel, AccExport, AccEditDocument);
						}
						else
						{
							SetForSignStamp(editSrc, editLabel, AccExport, AccEditDocument);
						}
						break;
					}
				case DocSendStt.DsWaitForDirectorSign:
					{
						SetForSignStamp(editSrc, editLabel, AccExport, AccEditDocument);
						break;
					}
				case DocSendStt.DsWaitForIndividualSign:
					{
						SetForSignFiz(editSrc, editLabel, AccExport, AccEditDocument);
						break;
					}
				case DocSendStt.NdNoMoreReceive:
					{
						// From NdNoMoreReceive onwards the links only read receipts or check mail.
						// Resend and corporate send are added for users with the export right.
						editLabel.Append(DocEditAction.TitleSent);
						editSrc.Append(DocEditAction.DOT);
						editSrc.Append(DocEditAction.CheckRpl);
						break;
					}
				case DocSendStt.NdWaitForKvt1:
					{
						editLabel.Append(DocEditAction.TitleDelivered);
						editSrc.Append(DocEditAction.DOT);
						editSrc.Append(DocEditAction.ReadKvt1);
						editSrc.Append(DocEditAction.BR);
						editSrc.Append(DocEditAction.DOT);
						editSrc.Append(DocEditAction.CheckMail);
						break;
					}
				case DocSendStt.NdWaitForKvt2:
					{
						editLabel.Append(DocEditAction.TitleHasKvt1);
						editSrc.Append(DocEditAction.DOT);
						editSrc.Append(DocEditAction.ReadKvt2);
						editSrc.Append(DocEditAction.BR);
						editSrc.Append(DocEditAction.DOT);
						editSrc.Append(DocEditAction.CheckMail);
						break;
					}
				case DocSendStt.NdAccepted:
					{
						editLabel.Append(DocEditAction.TitleAccepted);
						editSrc.Append(DocEditAction.DOT);
						editSrc.Append(DocEditAction.ReadLastKvt);
						editSrc.Append(DocEditAction.BR);
						if (AccExport)
						{
							editSrc.Append(DocEditAction.DOT);
							editSrc.Append(DocEditAction.SendToCorp);
						}

						break;
					}
				case DocSendStt.NdDisabled:
					{
						editLabel.Append(DocEditAction.TitleRejected);
						editSrc.Append(DocEditAction.DOT);
						editSrc.Append(DocEditAction.ReadLastKvt);
						editSrc.Append(DocEditAction.BR);
						if (AccExport)
						{
							editSrc.Append(DocEditAction.DOT);
							editSrc.Append(DocEditAction.SendSent);
							editSrc.Append(DocEditAction.BR);
							editSrc.Append(DocEditAction.DOT);
							editSrc.Append(DocEditAction.SendToCorp);
						}
						break;
					}
				case DocSendStt.DsReceivedByMain:
					editLabel.Append(DocEditAction.TitleDeliveredToMain);
					editSrc.Append(DocEditAction.DOT);
					editSrc.Append(DocEditAction.CheckMainFromMail);
					break;
			}

			// The text is trimmed, so a source holding only whitespace also counts as empty. For
			// example, NdCreatedState without the export right gives the TitleNew label and the
			// NDLimited text as the only content.
			if (editSrc.ToString().Trim() == string.Empty)
			{
				editSrc.Append(DocEditAction.NDLimited);
			}

			_PropsTabViewer.SetActionContent(editLabel.ToString(), editSrc.ToString());
			// The panel is refreshed only while it holds a document, and the no-package return
			// above skips this refresh.
			if (_PropsTabViewer.DocData != null)
			{
				_PropsTabViewer.UpdatePropsTab();
			}
		}

		/// <summary>
		/// Handles the links FillNextActionTab offers, keyed by the action name. Most cases set
		/// e.Perfomed; Edit and ReadLastKvt leave it as it came.
		/// </summary>
		void _PropsTabViewer_Action(object sender, DocPropsActionEventArgs e)
		{
			switch (e.Name)
			{
				case "Edit":
					{
						// Edit returns a package that entered signing to the open state. It stops
						// if the grid reports a blocked document or Utils.CheckSigners refuses.
						// The signing register entry and all journal signatures are removed, but
						// status and send state are reset only when the register removal reports
						// that something was deleted.
						if (TELDANEXFunc.CheckBlockingDoc(ugDocTree)) return;

						if (!Utils.CheckSigners(CurrYrlCardCode, false)) return;

						bool deleted = ObjHelper.GetReps.DeleteFromDocSigningReestr(null, CurrYrlCardCode);
						ObjHelper.GetReps.DeleteFromCardJournalAllSign(CurrYrlCardCode);
						if (deleted)
						{
							ObjHelper.GetReps.SaveDocStatus(CurrYrlCardCode, (int)DocStatus.IND_STATE_OPEN);
							ObjHelper.GetReps.SaveDocSTT(CurrYrlCardCode, (int)DocSendStt.NdCreatedState);
							//Видалення підписів додатків
							if (DocYrl.FormCode == 13156 || DocYrl.FormCode == 13143 || DocYrl.FormCode == 13441 || DocYrl.FormCode == 13439 || DocYrl.FormCode == 16200 || DocYrl.FormCode == 16166 || DocYrl.FormCode == 19785 || DocYrl.FormCode == 19782)
							{
								// For the eight listed form codes, each child the repository lists
								// under the package gets the same treatment one by one. A child
								// whose register removal reports nothing keeps its status.
								using (System.Data.DataTable tbl = ObjHelper.GetReps.GetCardCodesByIdParent(CurrYrlCardCode))
								{
									foreach (DataRow row in tbl.Rows)
									{
										if (row["CODE"] != null && row["CODE"] != DBNull.Value)
										{
											Int64 tabCardCode = Convert.ToInt64(row["CODE"]);
											if (tabCardCode > 0)
											{
												bool deletedTab = ObjHelper.GetReps.DeleteFromDocSigningReestr(null, tabCardCode);
												ObjHelper.GetReps.DeleteFromCardJournalAllSign(tabCardCode);
												if (deletedTab)
												{
													ObjHelper.GetReps.SaveDocStatus(tabCardCode, (int)DocStatus.IND_STATE_OPEN);
													ObjHelper.GetReps.SaveDocSTT(tabCardCode, (int)DocSendStt.NdCreatedState);
												}
											}
										}
									}
								}
							}
							// The in-memory package is brought in line with the saved state.
							// Clearing FDocSignData makes later code reload signing data from the
							// repository.
							DocYrl.FDocSendStt = DocSendStt.NdCreatedState;
							DocYrl.FStatus = DocStatus.IND_STATE_OPEN;
							DocYrl.FDocSignData = null;
							RefreshGrid();
							FillNextActionTab();
						}
						break;
					}
				case "SendAgain":
				case "Send":
					send_Execute(null);
					e.Perfomed = true;
					break;
				case "CheckMail": Utils.GetMailer().Receive(false);
					e.Perfomed = true;
					break;
				case "Create":
					// Create makes a new package for the combo period and opens it in the document
					// view with EnableOperations.Docs; the grid is not rebuilt here.
					Int64 cardCode = 0; cardCode = CreateYrl(PerDate, PerType);
					ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(cardCode, false);
					doc.EnableOp = EnableOperations.Docs;
					Doc.DocManager.OpenDocView(doc, SubSystems.TELDANEX7_APPENDIX);
					e.Perfomed = true;
					break;
				case "Sign":
					sign_reestr_Execute(null);
					e.Perfomed = true;
					break;
				case "ReadLastKvt":
					break;
				case "SendToCorp":
					SendCorp();
					e.Perfomed = true;
					break;
			}
		}
		#endregion
		#region Реакції на дії користувача
		private void expandAll_Execute(ToolBase tool)
		{
			ugDocTree.Rows.ExpandAll(true);
		}
		private void collapseAll_Execute(ToolBase tool)
		{
			ugDocTree.Rows.CollapseAll(true);
		}
		private void add_Execute(ToolBase tool)
		{
			// Creates a package for the combo period when the user has edit rights and the active
			// row's form passes CheckActualForm, then rebuilds the view.
			if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_EDIT)) return;
			if (!CheckActualForm(0)) return;
			CreateYrl(PerDate, PerType);
			RefreshView();
		}
		private void SendCorp()
		{
			// Sends the package to a receiver the user picks, and for the eight listed form codes
			// its children as well. The licence is checked for the package's own period and type,
			// and in Stun mode the REP_FIRM module must also be runnable. The receiver dialog
			// appears only after a passing licence check, and cancelling it returns quietly.
			MailAddrType mailAddrType = MailAddrType.TELDANEX;
			string rcvId = null;
			long mailAddrId = 0;
			KeyChkResult chkResult;
			IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
			chkResult = protect.CanProcessDocDate(Globals.CurrentFirm, DocYrl.FTmpl.FTmplData.CHARCODE, DocYrl.FCardData.PERDATE, DocYrl.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization, SubSystems.MAIL_MAIN, Globals.InteropMode == PrgInteropMode.Stun);
			if (chkResult == KeyChkResult.Ok && Globals.InteropMode == PrgInteropMode.Stun && !protect.CanRunModule(Globals.CurrentFirm, SubSystems.REP_FIRM))
			{
				chkResult = KeyChkResult.WrongFirmHardEdit;
			}
			if (chkResult == KeyChkResult.Ok && !DocManager.SelectReceiver(DocYrl.FTmpl.FormPart, DocYrl.FTmpl.FormPrtGrp, true, out mailAddrType, out rcvId, out mailAddrId)) return;
			if (chkResult != KeyChkResult.Ok)
			{
				// CmplInvalid has its own message; every other failed check shows the generic
				// licence warning.
				MsgBox.Show((chkResult == KeyChkResult.CmplInvalid ? EvreTix.Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage()), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return;
			}

			// The crypto transaction is closed in finally even when sending throws. Only a CORP
			// address leads to sending; for any other address type the transaction opens and
			// closes with nothing sent.
			DocSigner.BeginCryptoTrans(false);
			try
			{
				if (mailAddrType == MailAddrType.CORP)
				{
					List<ZDocumentImplData> docList = new List<ZDocumentImplData>() { DocYrl };
					//Актуальний додаток 7
					if (DocYrl.FormCode == 13156 || DocYrl.FormCode == 13143 || DocYrl.FormCode == 13441 || DocYrl.FormCode == 13439 || DocYrl.FormCode == 16200 || DocYrl.FormCode == 16166 || DocYrl.FormCode == 19785 || DocYrl.FormCode == 19782)
					{
						using (DataTable tbl = ObjHelper.GetReps.GetCardCodesByIdParent(DocYrl.FCardCode))
						{
							foreach (DataRow row in tbl.Rows)
							{
								if (row["CODE"] != null && row["CODE"] != DBNull.Value)
								{
									Int64 tabCardCode = Convert.ToInt64(row["CODE"]);
									if (tabCardCode > 0)
									{
										// Children are opened for properties only. A code that
										// yields no document is left out and the send continues.
										ZDocumentImplData tabDoc = ObjHelper.GetReps.OpenDocumentForProp(tabCardCode, false);
										if (tabDoc != null)
										{
											docList.Add(tabDoc);
										}
									}
								}
							}
						}
					}
					DocManager.PrivateSendDocuments(mailAddrId, docList, SubSystems.MAIL_MAIN);
				}
			}
			finally
			{
				DocSigner.EndCryptoTrans();
			}
		}
		public static void Run(IMainWindow w)
		{
			// Activates the existing tab of this type if the main window holds one, so Run never
			// creates a second instance; otherwise it creates a new control and links it first.
			// The subsystem colour is applied on every call.
			UserControl exProfile = null;
			foreach (UserControl control in w.TabUserControls)
			{
				if (control is UCAppTELDANEX7)
				{
					exProfile = control;
					break;
				}
			}
			if (exProfile == null)
			{
				exProfile = new UCAppTELDANEX7(w);
				w.LinkControl(exProfile);
			}
			w.ActivateControl(exProfile);
			w.ApplySubSysSubColor(SubSystems.TELDANEX7_APPENDIX, exProfile);
		}

		private static void SetForSignBuh(StringBuilder labelSrc, StringBuilder labelState, bool AccExp, bool AccEdit)
		{
			// Appends the TitleForDirSign title to labelState and, by right, Sign and Edit links
			// to labelSrc; callers pass editSrc as labelSrc and editLabel as labelState. BR
			// follows Sign so that a following Edit link starts on its own line. With both rights
			// the links read DOT Sign BR DOT Edit.
			labelState.Append(DocEditAction.TitleForDirSign);

			if (AccExp)
			{
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.Sign);
				labelSrc.Append(DocEditAction.BR);
			}
			if (AccEdit)
			{
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.Edit);
			}
		}
		private static void SetForSignDir(StringBuilder labelSrc, StringBuilder labelState, bool AccExp, bool AccEdit)
		{
			// Gives the same links as SetForSignBuh under the TitleForStampSign title;
			// SetForSignFiz below produces exactly the same output.
			labelState.Append(DocEditAction.TitleForStampSign);

			if (AccExp)
			{
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.Sign);
				labelSrc.Append(DocEditAction.BR);
			}
			if (AccEdit)
			{
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.Edit);
			}
		}
		private static void SetForSignFiz(StringBuilder labelSrc, StringBuilder labelState, bool AccExp, bool AccEdit)
		{
			labelState.Append(DocEditAction.TitleForStampSign);

			if (AccExp)
			{
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.Sign);
				labelSrc.Append(DocEditAction.BR);
			}
			if (AccEdit)
			{
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.Edit);
			}
		}
		private static void SetForSignStamp(StringBuilder labelSrc, StringBuilder labelState, bool AccExp, bool AccEdit)
		{
			// For a signed document the links are Send, Edit and SendToCorp. With both rights they
			// read DOT Send BR DOT Edit BR DOT SendToCorp, with the export right alone DOT Send BR
			// DOT SendToCorp, and with edit alone just DOT Edit BR.
			labelState.Append(DocEditAction.TitleSigned);

			if (AccExp)
			{
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.Send);
				labelSrc.Append(DocEditAction.BR);
			}
			if (AccEdit)
			{
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.Edit);
				labelSrc.Append(DocEditAction.BR);
			}

			if (AccExp)
			{
				labelSrc.Append(DocEditAction.DOT);
				labelSrc.Append(DocEditAction.SendToCorp);
			}
		}

		public void UpdateMenu()
		{
			// Shows the shared menu items this view uses. The site exchange items appear only for
			// a firm whose CurrentFirmDept is empty, and exportPDF only with the export right and
			// a document in the panel.
			ToolBase send = _MainWindow.GetMenuItemByName("send");
			if (send != null)
			{
				send.SharedProps.Visible = true;
			}
			ToolBase check = _MainWindow.GetMenuItemByName("check_doc");
			if (check != null)
			{
				check.SharedProps.Visible = true;
			}
			ButtonTool crypted = _MainWindow.GetButtonToolByName("save_crypt_doc");
			if (crypted != null)
			{
				crypted.SharedProps.Visible = true;
			}

			ButtonTool convert = _MainWindow.GetButtonToolByName("crtNaklFormFromTELDANEX");
			if (convert != null)
			{
				convert.SharedProps.Visible = Client.Globals.InZvit;
			}
			if (Client.Globals.MainWindow.GetMenuItemByName("sent_document_to_site") != null)
			{
				Client.Globals.MainWindow.GetMenuItemByName("sent_document_to_site").SharedProps.Visible = (Client.Globals.CurrentFirmDept.Length == 0);
			}
			if (Client.Globals.MainWindow.GetMenuItemByName("get_document_from_site") != null)
			{
				Client.Globals.MainWindow.GetMenuItemByName("get_document_from_site").SharedProps.Visible = (Client.Globals.CurrentFirmDept.Length == 0);
			}
			
			if (Client.Globals.MainWindow.GetMenuItemByName("exportPDF") != null)
			{
				Client.Globals.MainWindow.GetMenuItemByName("exportPDF").SharedProps.Visible = Client.Globals.MainWindow.GetMenuItemByName("exportPDF").SharedProps.Enabled = AccExport && _PropsTabViewer.DocData != null;
			}
			
			// Runs last so that the rights list overrides the visibility set above: send and
			// check_doc are made visible first and are hidden again here when the user lacks the
			// matching right.
			UpdateAccessButtonTool();
		}

		public bool CloseQuery()
		{
			// _GrdController is created by the first RefreshGrid, so closing relies on the grid
			// having been loaded at least once.
			_GrdController.SaveViewFirstBand();
			Dictionary<string, string> userConfig = UserConfig.GetConfig(this.GetType().Name);
			if (!userConfig.ContainsKey(SET_LASTPERDATE))
			{
				// Stored as dd.MM.yyyy and read back with DateTime.TryParse in the constructor.
				userConfig.Add(SET_LASTPERDATE, PerDate.ToString("dd.MM.yyyy"));
			}
			else
			{
				userConfig[SET_LASTPERDATE] = PerDate.ToString("dd.MM.yyyy");
			}
			if (!userConfig.ContainsKey(SET_COLLAPSE))
			{
				userConfig.Add(SET_COLLAPSE, CollapseRows);
			}
			else
			{
				userConfig[SET_COLLAPSE] = CollapseRows;
			}
			UserConfig.SaveConfig(this.GetType().Name, userConfig);
			// The tab never vetoes closing.
			return true;
		}

		public string Caption
		{
			get
			{
				// The caption is fixed; assignments to it are ignored.
				return "Додаток 7.";
			}
			set
			{
			}
		}

		public void RefreshView()
		{
			// The layout is saved before the rebuild because RefreshGrid ends by calling LoadView
			// on the same controller.
			if (_GrdController != null) _GrdController.SaveViewFirstBand();
			TELDANEXFunc.SetChangeDocActive(CurrYrlCardCode);
			RefreshGrid();
			if (_PropsTabViewer != null && Client.Globals.ModernView)
			{
				_PropsTabViewer.UpdateCardJournal();
			}
			ChangeSignDocMenuItems();
		}
		
		/// <summary>
		/// Opens the package of the active row on every read. It maps the send state to a navigator
		/// text, and for NdCreatedState uses the status instead. No package, or a state or queue
		/// the switch does not list (DsReceivedByMain, for one), gives an empty string.
		/// </summary>
		public string DocStateText
		{
			get
			{
				ZDocumentImplData doc = null;
				SignInfo[] curSignList = DocSignHelper.CreateSignQueueList(Client.Globals.CurrentFirm, ZFormPartSubSys.APP1);
				string stateText = string.Empty;
				if (CurrYrlCardCode > 0)
				{
					doc = ObjHelper.GetReps.OpenDocumentForProp(CurrYrlCardCode, false);
					switch ((DocSendStt)doc.FDocSendStt)
					{
						case DocSendStt.NdCreatedState:
							{
								switch ((DocStatus)doc.FStatus)
								{
									case DocStatus.IND_STATE_OPEN:
									case DocStatus.IND_STATE_COPY:
										stateText = GalsaRix.RstNavOne2;
										break;
									case DocStatus.IND_STATE_IMPORTED:
										stateText = GalsaRix.RstNavOne15;
										break;
									case DocStatus.IND_STATE_CONTROLED:
										stateText = GalsaRix.RstNavOne3;
										break;
									case DocStatus.IND_STATE_FAIL:
										stateText = GalsaRix.RstNavOne4;
										break;
								}
							}
							break;
						case DocSendStt.NdWaitForAccountantSign:
							{
								if (SignInfo.ContainsState(curSignList, DocSignState.CURRENT))
								{
									stateText = GalsaRix.RstNavOne6;
								}
								else if (SignInfo.ContainsState(curSignList, DocSignState.WAITING))
								{
									stateText = GalsaRix.RstNavOne7;
								}
								else if (SignInfo.ContainsState(curSignList, DocSignState.RESERVE))
								{
									stateText = GalsaRix.RstNavOne8;
								}
							}
							break;
						case DocSendStt.NdWaitForChiefSign:
							{
								if (SignInfo.ContainsState(curSignList, DocSignState.WAITING))
								{
									stateText = GalsaRix.RstNavOne7;
								}
								else if (SignInfo.ContainsState(curSignList, DocSignState.RESERVE))
								{
									stateText = GalsaRix.RstNavOne8;
								}
								else
								{
									stateText = GalsaRix.RstNavOne9;
								}
							}
							break;
						case DocSendStt.DsWaitForManagerSign:
							{
								if (SignInfo.ContainsState(curSignList, DocSignState.RESERVE))
								{
									stateText = GalsaRix.RstNavOne8;
								}
								else
								{
									stateText = GalsaRix.RstNavOne9;
								}
							}
							break;
						case DocSendStt.DsWaitForDirectorSign:
							{
								stateText = GalsaRix.RstNavOne9;
							}
							break;
						case DocSendStt.DsWaitForIndividualSign:
							{
								stateText = GalsaRix.RstNavOne9;
							}
							break;
						case DocSendStt.NdNoMoreReceive:
							stateText = GalsaRix.RstNavOne10;
							break;
						case DocSendStt.NdWaitForKvt1:
							stateText = GalsaRix.RstNavOne11;
							break;
						case DocSendStt.NdWaitForKvt2:
							stateText = GalsaRix.RstNavOne12;
							break;
						case DocSendStt.NdAccepted:
							stateText = GalsaRix.RstNavOne13;
							break;
						case DocSendStt.NdDisabled:
							stateText = GalsaRix.RstNavOne14;
							break;
					}
				}
				return stateText;
			}

			set
			{
				
			}
		}

		/// <summary>
		/// The members from here to ActionExecute satisfy the tab and properties-panel interfaces
		/// with fixed values or empty bodies.
		/// </summary>
		public int VisiblePageCount
		{
			get { return 1; }
		}

		public void SelecterErrorChanged(ErorrInfo ei)
		{
			
		}

		public bool EnableErrorTab
		{
			get { return true; }
		}

		public void OnProto(ZDocumentImplData doc, ProtoEventArgs e)
		{

		}
		#endregion

		public void RefreshDocSendStt()
		{
		}

		public void RefreshDocSignImages(ZvitData.DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable)
		{
		}

		public void ActiveTabChanged(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangedEventArgs e)
		{
			
		}

		public void ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e)
		{
			
		}

		public void ActionExecute(string href)
		{

		}
		#region Дії при різних подіях
		private void ugDocTree_AfterRowActivate(object sender, EventArgs e)
		{
			// Keeps the properties panel, DocYrl and the menu in step with the active row. The
			// panel shows the child document when it has a code and the package otherwise, and
			// DocYrl holds the package, or null when the period has none. Loading happens only
			// when that code differs from _CurCardCode, so activating the same row again, as
			// RefreshGrid does, reuses the loaded data.
			TELDANEXFunc.SetChangeDocActive(CurrYrlCardCode);
			if (CurrYrlCardCode > 0)
			{
				// Example: under package 57, a child with code 81 loads 81 into the panel and
				// opens 57 separately as DocYrl. A child with an empty code loads 57, and DocYrl
				// shares the panel's instance.
				Int64 curCode = CurrYrlCardCode;
				if (CurrCardCode > 0) curCode = CurrCardCode;
				if (_CurCardCode != curCode)
				{
					_CurCardCode = curCode;
					if (_PropsTabViewer != null)
					{
						if (_CurCardCode > 0)
						{
							ZDocumentImplData doc = ObjHelper.GetReps.OpenDocumentForProp(_CurCardCode, false);
							_PropsTabViewer.DocData = doc;
						}
						else
						{
							_PropsTabViewer.DocData = null;
						}
						if (_CurCardCode == CurrYrlCardCode)
						{
							DocYrl = _PropsTabViewer.DocData;
						}
						else
						{
							DocYrl = ObjHelper.GetReps.OpenDocumentForProp(CurrYrlCardCode, false);
						}
						if (Client.Globals.ModernView)
						{
							FillNextActionTab();
						}
					}
				}
			}
			else
			{
				// With no package (code 0), DocYrl and the panel are cleared once, when the
				// previous code was not already 0.
				if (_CurCardCode != CurrYrlCardCode)
				{
					_CurCardCode = CurrYrlCardCode;
					DocYrl = null;
					if (_PropsTabViewer != null)
					{
						_PropsTabViewer.DocData = DocYrl;
					
						if (Client.Globals.ModernView)
						{
							FillNextActionTab();
						}
					}
				}
			}
			ChangeSignDocMenuItems();
			
			// The menu switches below look at the active row itself. A child placeholder without a
			// document therefore disables del, edit, send, print and save_crypt_doc even when its
			// package exists.
			Int64 cardCode = 0;
			if (ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
				cardCode = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
			
			ToolBase menuItem = _MainWindow.GetMenuItemByName("del");
			
			if (menuItem != null)
			{
				if (cardCode > 0)
					menuItem.SharedProps.Enabled = true;
				else
					menuItem.SharedProps.Enabled = false;
			}
			menuItem = _MainWindow.GetMenuItemByName("edit");
			
			if (menuItem != null)
			{
				if (cardCode > 0)
					menuItem.SharedProps.Enabled = true;
				else
					menuItem.SharedProps.Enabled = false;
			}

			menuItem = _MainWindow.GetMenuItemByName("send");
			
			if (menuItem != null)
			{
				if (cardCode > 0)
					menuItem.SharedProps.Enabled = true;
				else
					menuItem.SharedProps.Enabled = false;
			}
			
			menuItem = _MainWindow.GetMenuItemByName("print");
			
			if (menuItem != null)
			{
				if (cardCode > 0)
					menuItem.SharedProps.Enabled = true;
				else
					menuItem.SharedProps.Enabled = false;
			}
			
			menuItem = _MainWindow.GetMenuItemByName("save_crypt_doc");
			
			if (menuItem != null)
			{
				if (cardCode > 0)
					menuItem.SharedProps.Enabled = true;
				else
					menuItem.SharedProps.Enabled = false;
			}
			// The export items depend on a document being in the panel rather than on the active
			// row.
			menuItem = Client.Globals.MainWindow.GetMenuItemByName("export");
			
			if (menuItem != null)
			{
				menuItem.SharedProps.Enabled = AccExport && _PropsTabViewer.DocData != null;
			}
			menuItem = Client.Globals.MainWindow.GetMenuItemByName("exportAll");
			
			if (menuItem != null)
			{
				menuItem.SharedProps.Visible = menuItem.SharedProps.Enabled = AccExport && _PropsTabViewer.DocData != null;
			}
		}
		/// <summary>
		/// Check and sign are enabled whenever a package exists, then switched off again unless the
		/// package's FDocState is IND_STATE_SIGN or IND_STATE_CONTROLED. Missing signing data is
		/// loaded first, before FDocState is read.
		/// </summary>
		private void ChangeSignDocMenuItems()
		{
			ButtonTool checkMenuItem = Client.Globals.MainWindow.GetButtonToolByName("check_doc");
			if (checkMenuItem != null)
			{
				checkMenuItem.SharedProps.Enabled = CurrYrlCardCode > 0;
			}
			ButtonTool signMenuItem = Client.Globals.MainWindow.GetButtonToolByName("sign_reestr");
			if (signMenuItem != null)
			{
				signMenuItem.SharedProps.Enabled = CurrYrlCardCode > 0;
			}
			if (DocYrl != null)
			{
				if (DocYrl.FDocSignData == null)
				{
					ZvitData.RepDS.DOCSIGNDataTable dt = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
					if (dt != null && dt.Rows.Count > 0)
					{
						DocYrl.FDocSignData = dt[0];
					}
				}
				if (DocYrl.FDocState != DocState.IND_STATE_SIGN && DocYrl.FDocState != DocState.IND_STATE_CONTROLED)
				{
					checkMenuItem = Client.Globals.MainWindow.GetButtonToolByName("check_doc");
					if (checkMenuItem != null)
					{
						checkMenuItem.SharedProps.Enabled = false;
					}
					signMenuItem = Client.Globals.MainWindow.GetButtonToolByName("sign_reestr");
					if (signMenuItem != null)
					{
						signMenuItem.SharedProps.Enabled = false;
					}
				}
			}
		}
		private void ugDocTree_DoubleClickCell(object sender, DoubleClickCellEventArgs e)
		{
			// KVT columns exist only in the classic view. Only a non-empty receipt cell goes
			// further, and only a journal record of operation type 6, 7 or 8 is shown, in a modal
			// FormKVT that is disposed after it closes.
			if (e.Cell.Column.Key == "KVT1" ||
				e.Cell.Column.Key == "KVT2" ||
				e.Cell.Column.Key == "KVT3")
			{
				if (e.Cell.Value != null && !string.IsNullOrEmpty(e.Cell.Value.ToString()))
				{
					Int64 cardCode = GetKvtCode(e.Cell);
					if (cardCode < 1) return;

					DocJournalDS.CARDJOURNALOPERDataTable dt = ObjHelper.GetReps.GetCardJournalByCode(cardCode);
					if (dt.Count == 0) return;

					DocJournalDS.CARDJOURNALOPERRow kvtRow = dt[0];
					if (kvtRow.OPERTYPE == 6 || kvtRow.OPERTYPE == 7 || kvtRow.OPERTYPE == 8)
					{
						USKVT kvtUC = USKVT.CreateKvtInstance(kvtRow, true);

						if (kvtUC == null) return;

						FormKVT f = new FormKVT();

						kvtUC.Dock = DockStyle.Fill;

						f.Controls.Add(kvtUC);
						f.ShowDialog();
						f.Dispose();
					}
				}
			}
		}
		private void ugDocTree_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			// Double-click and Enter both go through edit_Execute, which toggles a package row and
			// opens a document row.
			edit_Execute(null);
		}

		private void ugDocTree_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			if (e.Row.Cells.Count > 0)
			{
				if (e.Row.Cells["STATUS"].Value != DBNull.Value)
				{
					// A failed document gets the warning image and the error colour, and a
					// controlled one gets the check image. Imported and copied documents get their
					// own text colours, and other statuses keep the default look.
					switch (Convert.ToInt32(e.Row.Cells["STATUS"].Value))
					{
						case (int)DocStatus.IND_STATE_FAIL:
							e.Row.Cells["DOCSTATUS"].Appearance.ImageBackground = EvreTix.Properties.Resources.excl;
							e.Row.Appearance.ForeColor = ZvitColors.RecError;
							break;
						case (int)DocStatus.IND_STATE_CONTROLED:
							e.Row.Cells["DOCSTATUS"].Appearance.ImageBackground = EvreTix.Properties.Resources.chk;
							break;
						case (int)DocStatus.IND_STATE_IMPORTED:
							e.Row.Appearance.ForeColor = ZvitColors.RecImport;
							break;
						case (int)DocStatus.IND_STATE_COPY:
							e.Row.Appearance.ForeColor = ZvitColors.RecCopy;
							break;
					}
				}
			}
			// Rows with children are tinted only in Core interop mode. The red marking below
			// applies in every mode, for form 8920 in the ZMonthPersValidate.Date09_2013 period.
			if (e.Row.HasChild() && Globals.InteropMode == PrgInteropMode.Core)
			{
				e.Row.Appearance.BackColor = Color.FromArgb(240, 245, 249);
			}
			if (e.Row.HasChild())
			{
				if (e.Row.Cells["FORMCODE"].Value != DBNull.Value)
				{
					if (PerDate == ZMonthPersValidate.Date09_2013 && (Convert.ToInt32(e.Row.Cells["FORMCODE"].Value) == 8920))
					{
						e.Row.Appearance.BackColor = Color.Red;
					}
				}
			}

			// From Date01_2016 the STAN column replaces DOCSTATUS. A missing SENDSTT or STATUS
			// counts as 0, and a non-empty ERRKVT adds the warning image.
			if (e.Row.Cells.Count > 0 && PerDate >= ZMonthPersValidate.Date01_2016)
			{
				int stt = 0;
				if (e.Row.Cells["SENDSTT"].Value != null && e.Row.Cells["SENDSTT"].Value != DBNull.Value)
				{
					stt = Convert.ToInt32(e.Row.Cells["SENDSTT"].Value);
				}
				int status = 0;
				if (e.Row.Cells["STATUS"].Value != null && e.Row.Cells["STATUS"].Value != DBNull.Value)
				{
					status = Convert.ToInt32(e.Row.Cells["STATUS"].Value);
				}
				if (e.Row.Cells["ERRKVT"].Value != null && e.Row.Cells["ERRKVT"].Value != DBNull.Value)
				{
					e.Row.Cells["STAN"].Appearance.Image = EvreTix.Properties.Resources.excl;
				}
				// The first navigator filter whose States contain the send state, and whose
				// Statuses are empty or contain the status, supplies NameOne. A filter that throws
				// is skipped so the remaining ones are still tried. If none matches, STAN keeps
				// its loaded value.
				foreach (NavFltrItem navFltr in _NAV_PARAMS.Values)
				{
					try
					{
						if (navFltr.States.Contains((DocSendStt)stt))
						{
							if (navFltr.Statuses.Count == 0)
							{
								e.Row.Cells["STAN"].Value = navFltr.NameOne;
								break;
							}
							else
							{
								if (navFltr.Statuses.Contains((DocStatus)status))
								{
									e.Row.Cells["STAN"].Value = navFltr.NameOne;
									break;
								}
							}
						}
					}
					catch
					{
					}
				}
			}
		}

		private void ugDocTree_KeyPress(object sender, KeyPressEventArgs e)
		{
			if (e.KeyChar == '\r') edit_Execute(null);
		}

		private void tsComboYear_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Both combos share this handler, so changing month or year rebuilds the grid for the
			// new period.
			RefreshView();
		}

		private void edit_Execute(ToolBase tool)
		{

			// On a package row, Enter or double-click only toggles expansion. On a document row it
			// opens the document, first creating what is missing.
			if (ugDocTree.ActiveRow != null)
			{
				//Раскрываем строчку
				if (ugDocTree.ActiveRow.Band.Index == 0)
				{
					ugDocTree.ActiveRow.Expanded = !ugDocTree.ActiveRow.Expanded;
				}
				else
				{
					IMainWindow mw = Client.Globals.MainWindow;
					object waitForm = null;
					try
					{
						try
						{
							long cardCode = 0;
							int fromCode = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
							long yrlCardCode = 0;
							// A child without a parseable CARDCODE has no document yet, and
							// creating one needs edit rights and an actual form. A form that is
							// not tab1 creates a new package and opens that. A tab1 form reuses
							// the row's package and creates one only when the package code is 0.
							if ((ugDocTree.ActiveRow.ListObject as System.Data.DataRowView)["CARDCODE"] == DBNull.Value || !Int64.TryParse((ugDocTree.ActiveRow.ListObject as System.Data.DataRowView)["CARDCODE"].ToString(), out cardCode))
							{
								if (ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value != DBNull.Value)
								{
									yrlCardCode = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
								}
								if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_EDIT))
								{
									return;
								}
								if (!CheckActualForm(fromCode)) return;
								if (!ContibutionFunc.IsTab1Contribution7_Old(fromCode) && !ContibutionFunc.IsTab1Contribution7_New(fromCode))
								{
									cardCode = yrlCardCode = CreateYrl(PerDate, PerType);
								}
								else
								{
									if (yrlCardCode == 0)
										yrlCardCode = CreateYrl(PerDate, PerType);
								}
							}
							else
							{
								yrlCardCode = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
							}
							// On the tab1 creation path cardCode stays 0, which still passes; the
							// row's form code then decides what opens.
							if (cardCode >= 0)
							{
								waitForm = mw.ShowWait(Properties.MonthPers.OpenDoc);
								this.Cursor = Cursors.WaitCursor;
								(waitForm as UserControl).Refresh();

								int formCode = Convert.ToInt32((ugDocTree.ActiveRow.ListObject as System.Data.DataRowView)["FORMCODE"]);

								// A form that IsYrlContribution7 accepts opens in the document
								// view with copy and del disabled. It becomes read-only when
								// DocYrl is in neither IND_STATE_SIGN nor IND_STATE_CONTROLED, or
								// when its form is not actual for its own period; these two cases
								// set CRD_READ_ONLY too. A missing edit right sets only ReadOnly.
								if (ContibutionFunc.IsYrlContribution7(formCode))
								{
									ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(cardCode);
									ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(cardCode, false);
									doc.EnableOp = EnableOperations.Docs;
									
									if (doc.DisabledMenuItemsList == null) doc.DisabledMenuItemsList = new List<string>();
									doc.DisabledMenuItemsList.AddRange(new string[] { "copy", "del", });
									if (DocYrl != null)
									{
										if (DocYrl.FDocSignData == null)
										{
											ZvitData.RepDS.DOCSIGNDataTable dt = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
											if (dt != null && dt.Rows.Count > 0)
											{
												DocYrl.FDocSignData = dt[0];
											}
										}
										if (DocYrl.FDocState != DocState.IND_STATE_SIGN && DocYrl.FDocState != DocState.IND_STATE_CONTROLED)
										{
											doc.ReadOnly = true;
											doc.FCardData.FLAGS = doc.FCardData.FLAGS | TCardFlags.CRD_READ_ONLY;
										}
									}
									if (!ContibutionFunc.IsActualContribution(doc.FormCode, doc.FCardData.PERDATE))
									{
										doc.ReadOnly = true;
										doc.FCardData.FLAGS = doc.FCardData.FLAGS | TCardFlags.CRD_READ_ONLY;
									}

									DocAddDisabledMenuItemsList(ref doc);

									if (!AccEditDocument)
									{
										doc.ReadOnly = true;
									}

									Doc.DocManager.OpenDocView(doc, SubSystems.TELDANEX7_APPENDIX);
								}
								else if (ContibutionFunc.IsTab1Contribution7_Old(formCode) || ContibutionFunc.IsTab1Contribution7_New(formCode))
								{
									// Tab1 documents open in a UCApp7Tab1 tab with the same
									// read-only rules, except that actuality is checked against
									// the combo period.
									bool readOnly = false;
									if (DocYrl != null)
									{
										if (DocYrl.FDocSignData == null)
										{
											ZvitData.RepDS.DOCSIGNDataTable dt = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
											if (dt != null && dt.Rows.Count > 0)
											{
												DocYrl.FDocSignData = dt[0];
											}
										}
										if (DocYrl.FDocState != DocState.IND_STATE_SIGN && DocYrl.FDocState != DocState.IND_STATE_CONTROLED)
										{
											readOnly = true;
										}
									}
									if (!ContibutionFunc.IsActualContribution(formCode, PerDate))
									{
										readOnly = true;
									}

									//Форма-сапу для відображення документу Додатку 7
									UserControl form = null;
									// An already open UCApp7Tab1 is activated as it is; readOnly,
									// yrlCardCode and the period reach only a newly created one.
									foreach (UserControl control in _MainWindow.TabUserControls)
									{
										if (control is UCApp7Tab1)
										{
											form = control;
											break;
										}
									}
									if (form == null)
									{
										form = new UCApp7Tab1(_MainWindow, readOnly, yrlCardCode, PerDate, PerType);
										_MainWindow.LinkControl(form);
									}
									_MainWindow.ActivateControl(form);
								}
							}
						}
						catch (Exception e)
						{
							// Rethrowing the base exception unwraps nested exceptions, so the
							// DocOperationException handler below can show its message. Any other
							// exception still leaves after finally restores the cursor and hides
							// the wait form.
							throw e.GetBaseException();
						}
					}
					catch (DocOperationException ex)
					{
						MsgBox.Show(ex.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					}
					finally
					{
						this.Cursor = Cursors.Default;
						mw.HideWait(waitForm);
					}
				}
			}
		}
		#endregion
		#region Перевірка документу і синхронізація з даними
		private void exportPDF_Execute(ToolBase tool)
		{
			// Prints the documents under the package of the active row to PDF; the package row
			// itself is not included. Children with an empty CARDCODE are skipped, and with no
			// children nothing happens.
			if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_SEND)) return;

			UltraGridRow yrl = null;
			if (ugDocTree.ActiveCell != null)
			{
				yrl = ugDocTree.ActiveCell.Row.ParentRow == null ? ugDocTree.ActiveCell.Row : ugDocTree.ActiveCell.Row.ParentRow;
			}
			else if (ugDocTree.ActiveRow != null)
			{
				yrl = ugDocTree.ActiveRow.ParentRow == null ? ugDocTree.ActiveRow : ugDocTree.ActiveRow.ParentRow;
			}
			if (yrl == null) return;

			List<long> cardList = new List<long>();
			foreach (UltraGridRow row in yrl.ChildBands[0].Rows)
			{
				if (row.Cells["CARDCODE"].Value != null && row.Cells["CARDCODE"].Value != DBNull.Value)
				{
					Int64 cardCode = Convert.ToInt64(row.Cells["CARDCODE"].Value);
					cardList.Add(cardCode);
				}
			}
			if (cardList.Count > 0)
			{
				IReps rep = ObjHelper.GetReps;
				List<ZDocumentImplData> docList = new List<ZDocumentImplData>();
				bool result = true;
				try
				{

					foreach (Int64 cardCode in cardList)
					{
						docList.Add(rep.OpenDocument(cardCode, true));
					}
					using (DocPrint docPrint = new DocPrint())
					{
						result = docPrint.PrintDocumentsToPdf(docList, SubSystems.TELDANEX_APPENDIX);
					}
				}
				finally
				{
					// Every opened document is closed in the repository and disposed here, so a
					// failure while opening or printing still releases those already opened.
					foreach (ZDocumentImplData doc in docList)
					{
						rep.CloseDocument(doc.FCardCode);
						doc.Dispose();
					}
				}
				// Only a true result from PrintDocumentsToPdf shows the success message; a false
				// one ends silently.
				if (result)
				{
					MsgBox.Show("Експорт документів в PDF завершено успішно", MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
		}

		private void check_doc_Execute(ToolBase tool)
		{
			// Checks the package of the active row and every child the repository lists under it,
			// stores each document's errors, and shows them all as one text. The child list comes
			// from the repository, not from the grid.
			if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_EDIT)) return;
			if (!CheckActualForm(0)) return;

			Int64 cardCode = 0; UltraGridRow yrl = null;
			GetCurrYrlCardCode(ref cardCode, ref yrl);

			if (cardCode > 0)
			{
				List<long> cardList = new List<long>();
				cardList.Add(cardCode);

				foreach (DataRow row in ObjHelper.GetReps.GetCardCodesByIdParent(cardCode).Rows)
				{
					cardList.Add(Convert.ToInt64(row["CODE"]));
				}

				List<DocErrorInfo> messageList = new List<DocErrorInfo>();
				if (cardList.Count > 0)
				{
					object waitForm = null;
					try
					{
						waitForm = Client.Globals.MainWindow.ShowWait(Properties.MonthPers.WaitCheckDoc);
						this.Cursor = Cursors.WaitCursor;
						(waitForm as UserControl).Refresh();
						messageList = ObjHelper.GetReps.CheckDocumentList(cardList, false);
					}
					finally
					{
						this.Cursor = Cursors.Default;
						Client.Globals.MainWindow.HideWait(waitForm);
					}

					if (messageList.Count > 0)
					{
						// Errors are grouped by runs of the same cardCode. Each change of card
						// first saves the previous run, so the first save is for code 0 with null.
						// Example: messages for cards 10, 10, 11 save (0, null), then card 10 with
						// two entries, and card 11 with one entry after the loop.
						long prevCode = 0;

						StringBuilder tmpStr = new StringBuilder();

						DocErrorInfoList errInfoList = new DocErrorInfoList();
						foreach (DocErrorInfo messageInfo in messageList)
						{
							if (prevCode != messageInfo.cardCode)
							{
								tmpStr.Append(Environment.NewLine + Environment.NewLine);
								tmpStr.Append(messageInfo.docName + Environment.NewLine);

								if (errInfoList.Count == 0) errInfoList = null;
								ObjHelper.GetReps.SaveDocErrorInfo(prevCode, errInfoList);

								errInfoList = new DocErrorInfoList();
							}

							errInfoList.Add(new ErorrInfoImpl(ErrorInfoKind.Contrubution, messageInfo.docFieldName, messageInfo.errorMessage, messageInfo.line));

							// Each line reads as a tab, a dash, an optional line-number prefix, a
							// colon and the message.
							tmpStr.Append(string.Format("\t- {0} : {1}", messageInfo.line > 0 ? "рядок " + messageInfo.line.ToString() + " " : string.Empty, messageInfo.errorMessage + Environment.NewLine));

							prevCode = messageInfo.cardCode;
						}

						if (errInfoList.Count == 0) errInfoList = null;
						ObjHelper.GetReps.SaveDocErrorInfo(prevCode, errInfoList);

						// int.Parse expects the year combo text to be a plain number.
						FormTextPrm.CallFormTextPrm(int.Parse(tsComboYear.Text), tmpStr.ToString(), Properties.MonthPers.CheckResult);
					}
					else
					{
						MsgBox.Show(Properties.MonthPers.NoErrors, MessageBoxButtons.OK);
					}
				}
				// The grid is rebuilt after both outcomes so that status images match what was
				// saved.
				RefreshGrid();
			}
		}

		private void send_Execute(ToolBase tool)
		{
			// Sends the package of the active row to the TELDANEX address. Rights, actuality, the
			// grid's blocked flag and the licence for the combo period must pass, and unlike
			// export_Execute a FSignInvalid result is not accepted. A package still missing
			// signatures is signed first, and sending goes ahead only if all signatures are
			// present afterwards.
			if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_SEND)) return;
			if (!CheckActualForm(0)) return;

			if (TELDANEXFunc.CheckBlockingDoc(ugDocTree)) return;

			Int64 cardCode = 0; bool isMessageForPackage = false; UltraGridRow yrl = null;
			string formCHAR = string.Empty;
			KeyChkResult chkRes = KeyChkResult.Ok;
			IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
			GetCurrYrlCardCode(ref cardCode, ref yrl);
			if (yrl != null)
			{
				formCHAR = yrl.Cells["CHARCODE"].Value.ToString();
				chkRes = protect.CanProcessDocDate(Globals.CurrentFirm, formCHAR, this.PerDate, (int)this.PerType, ResourceLifeTimeManager.IsNetRealization, SubSystems.MAIL_MAIN, Globals.InteropMode == PrgInteropMode.Stun);
				if (chkRes == KeyChkResult.Ok && Globals.InteropMode == PrgInteropMode.Stun && !protect.CanRunModule(Globals.CurrentFirm, SubSystems.REP_FIRM))
				{
					chkRes = KeyChkResult.WrongFirmHardEdit;
				}
			}
			if (cardCode > 0 && chkRes == KeyChkResult.Ok)
			{
				if (isMessageForPackage && MsgBox.Show(Properties.MonthPers.ErrorInPackage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
				// In periods from ZMonthPersValidate.Date09_2013, a package whose form code is
				// below 9938 is refused with an error message.
				if (PerDate >= ZMonthPersValidate.Date09_2013 && DocYrl.FormCode < 9938)
				{
					MsgBox.Show(Properties.MonthPers.WrongESVFormToSend, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				bool isAllSign = DocSigner.IsAllSignMake(DocYrl.FDocSignData, DocYrl.SubSystemType, SubSystems.MAIL_MAIN);
				object waitForm = null;
				try
				{
					waitForm = Globals.MainWindow.ShowWait(Properties.MonthPers.Waiting);
					(waitForm as UserControl).Refresh();
					this.Cursor = Cursors.WaitCursor;
					if (!isAllSign)
					{
						// sign_reestr_Execute shows and hides its own wait form. The signature
						// check is repeated on the signing data it leaves in DocYrl.
						this.sign_reestr_Execute(tool);
						isAllSign = DocSigner.IsAllSignMake(DocYrl.FDocSignData, DocYrl.SubSystemType, SubSystems.MAIL_MAIN);
					}
					if (isAllSign)
					{
						if (DocYrl.FDocSignData == null)
						{
							ZvitData.RepDS.DOCSIGNDataTable dt = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
							if (dt != null && dt.Rows.Count > 0)
							{
								DocYrl.FDocSignData = dt[0];
							}
						}
						// For these eight form codes, the package and each child's signing row go
						// out in one mailer call to the TELDANEX address with receiver id "1". A child
						// without a signing row is skipped.
						if (DocYrl.FormCode == 13156 || DocYrl.FormCode == 13143 || DocYrl.FormCode == 13441 || DocYrl.FormCode == 13439 || DocYrl.FormCode == 16200 || DocYrl.FormCode == 16166 || DocYrl.FormCode == 19785 || DocYrl.FormCode == 19782)
						{
							Mailer.SendRecipientList sendRecipients = new Mailer.SendRecipientList();
							sendRecipients.Add(new Mailer.SendRecipient(Convert.ToInt64(DocYrl.FDocSignData.CODE)));
							using (DataTable tbl = ObjHelper.GetReps.GetCardCodesByIdParent(DocYrl.FCardCode))
							{
								foreach (DataRow row in tbl.Rows)
								{
									if (row["CODE"] != null && row["CODE"] != DBNull.Value)
									{
										Int64 tabCardCode = Convert.ToInt64(row["CODE"]);
										if (tabCardCode > 0)
										{
											using (ZvitData.RepDS.DOCSIGNDataTable dt = ObjHelper.GetReps.GetDocSignRowWithOutData(tabCardCode))
											{
												if (dt != null)
												{
													if (dt.Rows.Count == 0) continue;
													sendRecipients.Add(new Mailer.SendRecipient(Convert.ToInt64(dt[0].CODE)));
												}
											}
										}
									}
								}
							}
							Mailer.SendResultList resultList = Utils.GetMailer().Send(new SendParams(sendRecipients, MailAddrType.TELDANEX)
							{
								RcvId = "1"
							});
							// The send counts as successful only when every result is Success. An
							// empty result list also passes, since nothing clears the flag.
							bool sendRes = true;
							foreach (KeyValuePair<long, Mailer.SendResult> item in resultList)
							{
								sendRes &= (item.Value == Mailer.SendResult.Success);
							}
							if (sendRes)
							{
								AddLogEvent(DocYrl.FCardCode, LogEnum.LOG_SSY_YRLSEND);
							}
						}
						else if (Utils.GetMailer().Send(Convert.ToInt64(DocYrl.FDocSignData.CODE), null, MailAddrType.TELDANEX, "1"))
						{
							Globals.CurrentEvent(LogEnum.LOG_SSY_YRLSEND, PeriodInfo.GetPeriodAnsiName(DocYrl.FCardData.PERDATE, (EPeriodType)DocYrl.FCardData.PERTYPE, true) + " " + DocYrl.FTmpl.FTmplData.CHARCODE + " " + DocYrl.FDocumentName);
						}
						// Enum.Parse on the numeric string maps the stored integer back to
						// DocSendStt. For example, a stored 3 becomes the member whose value is 3,
						// or an unnamed value 3 when no member has it.
						int sttc = ObjHelper.GetReps.GetDocSendStt(DocYrl.FCardCode);
						DocYrl.FDocSendStt = (DocSendStt)DocSendStt.Parse(typeof(DocSendStt), sttc.ToString());
					}
				}
				finally
				{
					// The action panel is refilled only when the wait form was shown, so an
					// exception thrown by ShowWait skips it.
					if (waitForm != null)
					{
						Globals.MainWindow.HideWait(waitForm);
						this.Cursor = Cursors.Default;
						if (Client.Globals.ModernView)
						{
							FillNextActionTab();
						}
					}
				}
			}
			else
			{
				if (chkRes != KeyChkResult.Ok)
				{
					MsgBox.Show((chkRes == KeyChkResult.CmplInvalid ? EvreTix.Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage()), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
			// The grid is rebuilt on every path that gets past the early returns, including a
			// failed licence check.
			RefreshGrid();
		}
		private void sign_reestr_Execute(ToolBase tool)
		{
			// Signs the package of the active row with every signature the queue requires. It
			// needs a package, send rights, an actual form and no blocked document, and it returns
			// at once when all signatures are already made.
			if (DocYrl == null) return;
			if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_SEND)) return;
			if (!CheckActualForm(0)) return;

			if (TELDANEXFunc.CheckBlockingDoc(ugDocTree)) return;

			if (DocSigner.IsAllSignMake(DocYrl.FDocSignData, DocYrl.SubSystemType, SubSystems.MAIL_MAIN)) return;
			Int64 cardCode = 0; bool isMessageForPackage = false; UltraGridRow yrl = null;
			Guid sessionID = Guid.Empty;
			GetCurrYrlCardCode(ref cardCode, ref yrl);
			// workDoc is the same object as DocYrl, so signing data stored on one is seen through
			// the other.
			ZDocumentImplData workDoc = this.DocYrl;

			if (yrl != null)
			{
				// A child with a non-null CARDCODE whose STATUS is not IND_STATE_CONTROLED flags
				// the package. The user is asked to confirm only while the package is still in
				// NdCreatedState.
				foreach (UltraGridRow row in yrl.ChildBands[0].Rows)
				{
					if (row.Cells["CARDCODE"].Value != DBNull.Value)
					{
						if (row.Cells["STATUS"].Value == DBNull.Value || row.Cells["STATUS"].Value.ToString().Equals(((int)DocStatus.IND_STATE_CONTROLED).ToString()) == false)
						{
							isMessageForPackage = true;
							break;
						}
					}
				}
			}
			if (cardCode > 0)
			{
				if (isMessageForPackage && (int)workDoc.FDocSendStt == (int)DocSendStt.NdCreatedState && MsgBox.Show(Properties.MonthPers.ErrorInPackage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
			}
			object waitForm = null;
			try
			{
				try
				{
					waitForm = Client.Globals.MainWindow.ShowWait(EvreTix.Properties.MonthPers.Waiting);
					(waitForm as UserControl).Refresh();
					this.Cursor = Cursors.WaitCursor;
					// For the eight listed form codes, DocManager signs the package and all its
					// children together inside a crypto transaction that is closed in finally.
					// Success is logged and the signing data is reloaded.
					if (DocYrl.FormCode == 13156 || DocYrl.FormCode == 13143 || DocYrl.FormCode == 13441 || DocYrl.FormCode == 13439 || DocYrl.FormCode == 16200 || DocYrl.FormCode == 16166 || DocYrl.FormCode == 19785 || DocYrl.FormCode == 19782)
					{
						List<long> cardCodes = new List<long>();
						cardCodes.Add(cardCode);
						using (DataTable tbl = ObjHelper.GetReps.GetCardCodesByIdParent(cardCode))
						{
							foreach (DataRow row in tbl.Rows)
							{
								if (row["CODE"] != null && row["CODE"] != DBNull.Value)
								{
									Int64 tabCardCode = Convert.ToInt64(row["CODE"]);
									if (tabCardCode > 0)
									{
										cardCodes.Add(tabCardCode);
									}
								}
							}
						}
						if (DocYrl.FDocSignData == null)
						{
							ZvitData.RepDS.DOCSIGNDataTable dt = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
							if (dt != null && dt.Rows.Count > 0)
							{
								DocYrl.FDocSignData = dt[0];
								if (DocSigner.IsAllSignMake(DocYrl.FDocSignData, DocYrl.SubSystemType, SubSystems.MAIL_MAIN))
								{
									return;
								}
							}
						}
						try
						{
							DocSigner.BeginCryptoTrans(false);
							if (DocManager.SignDocumentList(cardCodes, false, SubSystems.MAIL_MAIN))
							{
								AddLogEvent(cardCode, LogEnum.LOG_SSY_RESTR);
							}
						}
						finally
						{
							DocSigner.EndCryptoTrans();
						}
						ZvitData.RepDS.DOCSIGNDataTable dtSign = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
						if (dtSign != null && dtSign.Rows.Count > 0)
						{
							DocYrl.FDocSignData = dtSign[0];
						}
					}
					else
					{
						
						#region
						// Other forms sign the package alone. It is opened to lock it, and in a
						// network set-up its resource id is registered so that finally can release
						// it.
						if (cardCode > 0)
						{
							//заблокували документ яким керуємося.
							ObjHelper.GetReps.OpenDocument(cardCode, true);
							if (ResourceLifeTimeManager.IsNetRealization)
							{
								//OpenDocument блокує документ на момент, поки його не відкриють окрема для перегляду
								sessionID = ObjHelper.GetBlockedResource.GetDocResourceID(cardCode);
								ResourceLifeTimeManager.ClientLifeTimeResourceInstance.AddClientLifeTimeResource(sessionID);
							}
						}
						if ((int)workDoc.FDocSendStt == (int)DocSendStt.NdCreatedState)
						{
							int ret = 0;
							IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
							// This licence check is made against SubSystems.TELDANEX6_DS. Send and
							// export check against SubSystems.MAIL_MAIN.
							ret = (int)protect.CanProcessDocDate(Globals.CurrentFirm, DocYrl.FTmpl.FTmplData.CHARCODE, DocYrl.FCardData.PERDATE, DocYrl.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization, SubSystems.TELDANEX6_DS, Globals.InteropMode == PrgInteropMode.Stun);
							
							if (ret == 0 && Globals.InteropMode == PrgInteropMode.Stun && !protect.CanRunModule(Globals.CurrentFirm, SubSystems.REP_FIRM))
							{
								ret = (int)KeyChkResult.WrongFirmHardEdit;
							}
							if (ret != 0)
							{
								MsgBox.Show((ret == (int)KeyChkResult.CmplInvalid ? EvreTix.Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage()), MessageBoxButtons.OK, MessageBoxIcon.Hand);
								return;
							}
							ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(cardCode);
							List<ExpItemInfo> infos;
							// A package in NdCreatedState is first placed in the signing register.
							// When the call returns file info, the first entry's data becomes
							// SIGNFILE and the row is accepted. With a row in hand, the send state
							// moves to NdWaitForAccountantSign and is saved.
							ZvitData.RepDS.DOCSIGNDataTable dsTab = DocOperations.SetDocumentToSigningReestr(workDoc.FCardCode, true, out infos, SubSystems.MAIL_MAIN, true);
							if (dsTab == null)
							{
								workDoc.FDocSignData = null;
							}
							else if (dsTab.Count == 0)
							{
								workDoc.FDocSignData = null;
							}
							else
							{
								if (infos != null && infos.Count > 0)
								{
									dsTab[0].SIGNFILE = infos[0].Data;
									dsTab[0].AcceptChanges();
								}
								workDoc.FDocSignData = dsTab[0];
							}
							if (workDoc.FDocSignData != null)
							{
								DocYrl.FDocSendStt = DocSendStt.NdWaitForAccountantSign;
								ObjHelper.GetReps.SaveDocSTT(DocYrl.FCardCode, (int)DocYrl.FDocSendStt);
							}
						}
						// Signing data still missing at this point is loaded from the repository,
						// and if it already carries all signatures nothing more is done.
						if (workDoc.FDocSignData == null)
						{
							ZvitData.RepDS.DOCSIGNDataTable dt = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
							if (dt != null && dt.Rows.Count > 0)
							{
								DocYrl.FDocSignData = dt[0];
								if (DocSigner.IsAllSignMake(DocYrl.FDocSignData, DocYrl.SubSystemType, SubSystems.MAIL_MAIN))
								{
									return;
								}
							}
						}
						if (workDoc.FDocSignData != null)
						{
							// MakeSpecialDocAllSign then applies the signatures still due for
							// ZFormPartSubSys.APP1.
							new DocSigner(ZFormPartSubSys.APP1, SubSystems.MAIL_MAIN)
							{
								docSignRow = DocYrl.FDocSignData,
								SetDocInfo = DocYrl
							}.MakeSpecialDocAllSign(false, true, true, SubSystems.MAIL_MAIN);
						}
						#endregion
					}
				}
				catch (Exception ex)
				{
					// When an exception two levels down exists, it is rethrown so that a wrapped
					// ExportZDocXMlException reaches the handler below.
					throw ex.InnerException?.InnerException ?? ex;
				}
			}
			catch (ExportZDocXMlException e)
			{
				// A user cancel propagates to the caller; any other export error is shown and
				// swallowed.
				if (e.ExportErrorCode == ZvitInterface.ErrorCodes.UserCancel)
					throw e;
				
				MsgBox.Show(e.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
			finally
			{
				// Runs on every exit, including the early returns inside try: the session is
				// released, the package closed, the wait form hidden and the action panel
				// refilled. Those returns skip the RefreshGrid after this block.
				if (cardCode > 0)
				{
					if (ResourceLifeTimeManager.IsNetRealization)
					{
						ResourceLifeTimeManager.ClientLifeTimeResourceInstance.ReleaseResource(sessionID);
					}
					ObjHelper.GetReps.CloseDocument(cardCode);
				}
				if (waitForm != null)
				{
					Client.Globals.MainWindow.HideWait(waitForm);
					this.Cursor = Cursors.Default;
				}
				if (Client.Globals.ModernView)
				{
					FillNextActionTab();
				}
				TELDANEXFunc.SetChangeDocActive(CurrYrlCardCode);
			}
			RefreshGrid();
		}
		public void print_Execute(ToolBase tool)
		{
			// Prints the selected rows; if only cells are selected, the row of the first cell is
			// selected first. For packages with children, a dialog chooses between the package
			// cover, the package documents, or print options. Once the dialog sets either choice,
			// later packages reuse it without asking.
			if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_PRN)) return;

			if (ugDocTree.Selected.Cells.Count > 0)
			{
				foreach (UltraGridCell cell in this.ugDocTree.Selected.Cells)
				{
					if (ugDocTree.Selected.Rows.Count == 0)
					{
						ugDocTree.Selected.Rows.Add(cell.Row);
						break;
					}
				}
			}

			SelectedRowsCollection selectedRows = ugDocTree.Selected.Rows;
			if (selectedRows.Count == 0) return;

			List<Int64> cardCodes = new List<Int64>();

			bool isPrntOwCoverOne = false;
			bool isPrntPackDocs = false;
			bool isPrntOwPackChild = false;
			bool needAdditionalParam = false;
			bool isFilledWithoutPrice = false;
			PrintDocAddInfo printOptions = 0;

			// isPrntOwPackChild is true when any selected row has children, and only then are form
			// codes checked for being package forms.
			foreach(UltraGridRow row in selectedRows)
			{
				if(row.HasChild())
				{
					isPrntOwPackChild = true;
					break;
				}
			}
			// needAdditionalParam is true when the journal of any selected document holds
			// operation type 7, 8 or 35; it is passed to the dialogs.
			foreach(UltraGridRow row in selectedRows)
			{
				object cardCode = row.Cells["CARDCODE"].Value;
				
				if(cardCode != null && cardCode != DBNull.Value)
				{
					DocJournalDS.CARDJOURNALOPERDataTable journal = ObjHelper.GetReps.GetCardJournalWithoutDataLite(Convert.ToInt64(cardCode));
					if(journal != null)
					{
						foreach(DocJournalDS.CARDJOURNALOPERRow jRow in journal)
						{
							if(jRow.OPERTYPE == (decimal)7 || jRow.OPERTYPE == (decimal)8 || jRow.OPERTYPE == (decimal)35)
							{
								needAdditionalParam = true;
								break;
							}
						}
					}
					
					if(needAdditionalParam)
						break;
				}
			}

			foreach (UltraGridRow row in selectedRows)
			{
				List<long> cardCodesChild = new List<long>();

				object cardCodeObj = row.Cells["FORMCODE"].Value;
				bool isPackDocument = isPrntOwPackChild ? ObjHelper.GetReps.CheckIsDPAPacketForm(Convert.ToInt64(cardCodeObj), PacketFormType.YRL) : false;

				if (!isPrntOwCoverOne && !isPrntPackDocs && isPrntOwPackChild && isPackDocument)
				{
					if (!EvreTix.Doc.FormPrintOtherDocInfo.CallFormPrintPacketDocs(needAdditionalParam, ref isPrntOwCoverOne, ref isPrntPackDocs, ref printOptions))
						return;
				}

				// isFilledWithoutPrice holds when neither choice was made and the options equal
				// PrintPackCover exactly.
				isFilledWithoutPrice = !isPrntPackDocs && !isPrntOwCoverOne && printOptions == PrintDocAddInfo.PrintPackCover;

				if (isPrntPackDocs | isFilledWithoutPrice)
				{
					foreach (UltraGridRow childRow in row.ChildBands[0].Rows)
					{
						object cardCodeChildObj = childRow.Cells["CARDCODE"].Value;
						if (cardCodeChildObj != null && cardCodeChildObj != DBNull.Value)
						{
							cardCodesChild.Add(Convert.ToInt64(cardCodeChildObj));
						}
					}
				}

				// Example for a package P with children C1 and C2: choosing the cover prints P,
				// choosing the documents prints C1 and C2, and options of exactly PrintPackCover
				// print P, C1 and C2. A row that is not a package prints its own code.
				if (!isPackDocument || isPrntOwCoverOne || isPrntPackDocs || isFilledWithoutPrice)
				{
					//друк кожного документу ялка додатку 7
					cardCodeObj = row.Cells["CARDCODE"].Value;
					if (cardCodeObj != null && cardCodeObj != DBNull.Value)
					{
						if ((isPrntOwCoverOne || !isPackDocument) || (isFilledWithoutPrice))
						{
							cardCodes.Add(Convert.ToInt64(cardCodeObj));
						}
					}

					if(isPrntPackDocs || isFilledWithoutPrice)
					{
						//друк кожного документу документа-пакету в складі ялки додатку 7
						cardCodes.AddRange(cardCodesChild);
					}
				}
			}
			if (cardCodes.Count > 0)
			{
				// A single document whose journal has no operation 8 or 35 is printed plainly and
				// the method ends. Operation 7 counts for needAdditionalParam but not here.
				if (cardCodes.Count == 1)
				{
					bool needAdditionalParamDoc = false;
					DocJournalDS.CARDJOURNALOPERDataTable journal = ObjHelper.GetReps.GetCardJournalWithoutDataLite(cardCodes[0]);
					if (journal != null)
					{
						foreach (DocJournalDS.CARDJOURNALOPERRow jRow in journal)
						{
							if (jRow.OPERTYPE == (decimal)8 || jRow.OPERTYPE == (decimal)35)
							{
								needAdditionalParamDoc = true;
								break;
							}
						}
					}
					if (!needAdditionalParamDoc)
					{
						DocManager.PrintDocumentList(cardCodes, SubSystems.TELDANEX7_APPENDIX);
						return;
					}
				}
				bool isOtherDocInfo = true;
				// The extra dialog appears only when no selected row has children; cancelling it
				// prints nothing.
				if(!isPrntOwPackChild && needAdditionalParam)
				{
					if(!EvreTix.Doc.FormPrintOtherDocInfo.CallFormPrintOtherDocInfo(true, ref isOtherDocInfo, ref printOptions))
						return;
				}
				// NotApprovedBackground or PrintPackCover each pull in AddPrintText and
				// PrintPackCover.
				if((printOptions & PrintDocAddInfo.NotApprovedBackground) != 0 || (printOptions & PrintDocAddInfo.PrintPackCover) != 0)
					printOptions = printOptions | PrintDocAddInfo.AddPrintText | PrintDocAddInfo.PrintPackCover;
				if (isOtherDocInfo)
				{
					DocManager.PrintDocumentList(cardCodes, printOptions, SubSystems.TELDANEX7_APPENDIX);
				}
				else
				{
					// Without other document info, DogPrint prints each document with the options,
					// and the first call passes true. With options equal to None nothing is
					// printed.
					if(printOptions != PrintDocAddInfo.None)
					{
						using (DogPrint dogPrinter = new DogPrint(null))
						{
							bool needCrtNew = true;
							foreach(Int64 docID in cardCodes)
							{
								if(needCrtNew)
								{
									dogPrinter.PrintOtherDocInfo(true, docID, printOptions);
									needCrtNew = false;
								}
								else
								{
									dogPrinter.PrintOtherDocInfo(docID, printOptions);
								}
							}
						}
					}
				}
			}
		}

		private void printOld_Execute(ToolBase tool)
		{
			// The band of the first selected cell or row decides how codes are collected. A
			// package gives itself and every child the repository lists, without a duplicate
			// check. Document rows add their own code, except tab1 forms, which add every CARDCODE
			// from GetAppendix7Table of the active row's package; duplicates are skipped on this
			// path.
			if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_PRN)) return;

			List<Int64> cardCodes = new List<Int64>();

			Int64 cardCode = 0; UltraGridRow yrl = null;
			GetCurrYrlCardCode(ref cardCode, ref yrl);
			if (ugDocTree.Selected.Cells.Count > 0)
			{
				if (ugDocTree.Selected.Cells[0].Row.Band.Index == 0)
				{
					if (ugDocTree.Selected.Cells[0].Row.Cells["CARDCODE"].Value != DBNull.Value)
					{
						Int64 tmpC = Convert.ToInt64(ugDocTree.Selected.Cells[0].Row.Cells["CARDCODE"].Value);
						if (tmpC > 0)
						{
							// UpdateAppendixShortcut is called on each collected package or
							// document code before printing.
							ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(tmpC);
							DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(tmpC);
							cardCodes.Add(tmpC);
							foreach (DataRow r in dt.Rows)
							{
								cardCodes.Add(Convert.ToInt64(r["CODE"]));
							}
						}
					}
				}
				else
				{
					foreach (UltraGridCell cell in ugDocTree.Selected.Cells)
					{
						long tmpC = 0;
						if (long.TryParse(cell.Row.Cells["CARDCODE"].Value.ToString(), out tmpC))
						{
							int formCode = Convert.ToInt32(cell.Row.Cells["FORMCODE"].Value);
							ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(tmpC);
							if (ContibutionFunc.IsTab1Contribution7_Old(formCode) || ContibutionFunc.IsTab1Contribution7_New(formCode))
							{
								foreach (DataRow rowChild in ObjHelper.GetAppendixTELDANEX.GetAppendix7Table(cardCode).Rows)
								{
									Int64 cardCodeChild = Convert.ToInt64(rowChild["CARDCODE"]);
									if (!cardCodes.Contains(cardCodeChild))
									{
										cardCodes.Add(cardCodeChild);
									}
								}
							}
							else
							{
								if (!cardCodes.Contains(tmpC))
								{
									cardCodes.Add(tmpC);
								}
							}
						}
					}
				}
			}
			else if (ugDocTree.Selected.Rows.Count > 0)
			{
				if (ugDocTree.Selected.Rows[0].Band.Index == 0)
				{
					if (ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value != DBNull.Value)
					{
						Int64 tmpC = Convert.ToInt64(ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value);
						if (tmpC > 0)
						{
							ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(tmpC);
							DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(tmpC);
							cardCodes.Add(tmpC);
							foreach (DataRow r in dt.Rows)
							{
								cardCodes.Add(Convert.ToInt64(r["CODE"]));
							}
						}
					}
				}
				else
				{
					foreach (UltraGridRow row in ugDocTree.Selected.Rows)
					{
						long tmpC = 0;
						if (long.TryParse(row.Cells["CARDCODE"].Value.ToString(), out tmpC))
						{
							int formCode = Convert.ToInt32(row.Cells["FORMCODE"].Value);
							ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(tmpC);
							if (ContibutionFunc.IsTab1Contribution7_Old(formCode) || ContibutionFunc.IsTab1Contribution7_New(formCode))
							{
								foreach (DataRow rowChild in ObjHelper.GetAppendixTELDANEX.GetAppendix7Table(cardCode).Rows)
								{
									Int64 cardCodeChild = Convert.ToInt64(rowChild["CARDCODE"]);
									if (!cardCodes.Contains(cardCodeChild))
									{
										cardCodes.Add(cardCodeChild);
									}
								}
							}
							else
							{
								if (!cardCodes.Contains(tmpC))
								{
									cardCodes.Add(tmpC);
								}
							}
						}
					}
				}
			}
			if(cardCodes.Count > 0)
			{
				DocManager.PrintDocumentList(cardCodes, SubSystems.TELDANEX7_APPENDIX);
			}
		}
		#endregion
		#region Дії для редагування
		private void change_doc_Execute(ToolBase tool)
		{
			// Hands the change to TELDANEXFunc with FillNextActionTab as the callback, then
			// rebuilds the grid.
			TELDANEXFunc.ChangeDoc(DocYrl, ugDocTree, new TELDANEXFunc.FillNextActionTab(FillNextActionTab));
			RefreshGrid();
		}

		private void del_Execute(ToolBase tool)
		{
			// Deletes the active row's document. A package that has been sent or accepted is
			// refused, even when the active row is one of its children, because DocYrl holds the
			// package.
			if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_DEL)) return;

			if (DocYrl != null)
			{
				if (DocYrl.FDocSignData == null)
				{
					ZvitData.RepDS.DOCSIGNDataTable dt = ObjHelper.GetReps.GetDocumentSigningData(DocYrl.FCardCode);
					if (dt != null && dt.Rows.Count > 0)
					{
						DocYrl.FDocSignData = dt[0];
					}
				}
				if (DocYrl.FDocState == DocState.IND_STATE_SENT)
				{
					MsgBox.Show(Properties.MonthPers.BlockDoc, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
				if (DocYrl.FDocState == DocState.IND_STATE_ACCEPTED)
				{
					MsgBox.Show(Properties.MonthPers.CantDelete, MessageBoxButtons.OK, MessageBoxIcon.Information);
					return;
				}
			}
			if (ugDocTree.ActiveRow != null)
			{
				if ((ugDocTree.ActiveRow.ListObject as System.Data.DataRowView)["CARDCODE"] != DBNull.Value)
				{
					if (MsgBox.Show(Properties.Resources.DelCertReestr, Client.Globals.PrgName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;

					int formCode = Convert.ToInt32((ugDocTree.ActiveRow.ListObject as System.Data.DataRowView)["FORMCODE"]);
					Int64 cardCodeDelYrl = Convert.ToInt64((ugDocTree.ActiveRow.ListObject as System.Data.DataRowView)["CARDCODE"]);
					if (cardCodeDelYrl > 0)
					{
						// The card fields are read before deleting, so the log entry can still
						// name the document once its card is gone.
						Dictionary<string, object> argsDicUpd = ObjHelper.GetReps.GetCardFieldsData(cardCodeDelYrl, new string[] { "PERDATE", "PERTYPE", "DOCNAME", "FORM" });
						// A package is deleted only when neither CheckBlockDoc nor
						// CheckBlockDocByIdparent reports it blocked. A tab1 document deletes
						// every tab document of its form under the package, checking only
						// CheckBlockDocByIdparent for the package. Any other document is deleted
						// alone, and a DocOperationException is shown instead of thrown.
						if (ContibutionFunc.IsYrlContribution7(formCode))
						{
							if (TELDANEXFunc.CheckBlockDoc(cardCodeDelYrl) || TELDANEXFunc.CheckBlockDocByIdparent(cardCodeDelYrl))
							{
								MsgBox.Show(Properties.MonthPers.BlockDocRes, MessageBoxButtons.OK, MessageBoxIcon.Stop);
								return;
							}
							List<long> cardCodes = new List<long>();
							cardCodes.Add(cardCodeDelYrl);
							ObjHelper.GetAppendixTELDANEX.DeleteYrlByCardCode(cardCodes);
						}
						else if (ContibutionFunc.IsTab1Contribution7_Old(formCode) || ContibutionFunc.IsTab1Contribution7_New(formCode))
						{
							Int64 cardCode = 0; UltraGridRow yrl = null;
							GetCurrYrlCardCode(ref cardCode, ref yrl);
							if (TELDANEXFunc.CheckBlockDocByIdparent(cardCode))
							{
								MsgBox.Show(Properties.MonthPers.BlockDocRes, MessageBoxButtons.OK, MessageBoxIcon.Stop);
								return;
							}
							ObjHelper.GetAppendixTELDANEX.DeleteAllTabDocs(cardCode, formCode);
						}
						else
						{
							try
							{
								try
								{
									ObjHelper.GetReps.DeleteDocument(cardCodeDelYrl);
								}
								catch (Exception e)
								{
									throw e.GetBaseException();
								}
							}
							catch (DocOperationException ex)
							{
								MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Stop);
							}
						}
						// The deletion is logged only when the card no longer returns a CODE
						// field, so a refused or failed delete leaves no log entry.
						if (ObjHelper.GetReps.GetCardFieldsData(cardCodeDelYrl, new string[] { "CODE" }).Any() == false)
						{
							AddLogEvent(LogEnum.LOG_SSY_YRLDEL, argsDicUpd);
						}
						RefreshView();
					}
				}
			}
		}
		private void sent_document_to_site_Execute(ToolBase toolBase)
		{
			// Sends only the package code, not its children, through OnlineManager.
			if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_SEND))
			{
				return;
			}
			List<long> cardCodes = new List<long>();
			long cardCode = 0;
			UltraGridRow yrl = null;
			GetCurrYrlCardCode(ref cardCode, ref yrl);
			if (cardCode > 0)
			{
				cardCodes.Add(cardCode);
				OnlineManager.SendDocuments(cardCodes);
			}
		}

		private void get_document_from_site_Execute(ToolBase toolBase)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_SEND))
			{
				return;
			}
			// The main window refreshes only when the server exchange reports true.
			if (OnlineManager.GetServerDocuments(OnlineRstPart.REP_FIRM_DIRECT, this))
			{
				Client.Globals.MainWindow.RefreshView(true);
			}
		}
		
		private void export_Execute(ToolBase tool)
		{
			// Exports the package's documents. The checks match send_Execute, except that a
			// FSignInvalid licence result is accepted. Only grid children whose form passes
			// IsContributionFormYrl are exported, each followed by its own children from the
			// repository; other children are left out.
			if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_SEND))
			{
				return;
			}
			if (TELDANEXFunc.CheckBlockingDoc(ugDocTree)) return;

			Int64 cardCode = 0;
			bool isMessageForPackage = false;
			UltraGridRow yrl = null;
			string formCHAR = string.Empty;
			KeyChkResult chkRes = KeyChkResult.Ok;
			IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
			GetCurrYrlCardCode(ref cardCode, ref yrl);
			if (yrl != null)
			{
				formCHAR = yrl.Cells["CHARCODE"].Value.ToString();
				chkRes = protect.CanProcessDocDate(Globals.CurrentFirm, formCHAR, this.PerDate, (int)this.PerType, ResourceLifeTimeManager.IsNetRealization, SubSystems.MAIL_MAIN, Globals.InteropMode == PrgInteropMode.Stun);
				if (chkRes == KeyChkResult.Ok && Globals.InteropMode == PrgInteropMode.Stun && !protect.CanRunModule(Globals.CurrentFirm, SubSystems.REP_FIRM))
				{
					chkRes = KeyChkResult.WrongFirmHardEdit;
				}
				if (chkRes == KeyChkResult.FSignInvalid) chkRes = KeyChkResult.Ok;
			}
			if (cardCode > 0 && chkRes == KeyChkResult.Ok)
			{
				if (isMessageForPackage && MsgBox.Show(Properties.MonthPers.ErrorInPackage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
				List<DataRow> cardList = new List<DataRow>();
				// Rows are made from repTab but never added to it; they only carry code, form,
				// char code and the combo period to ExportDocumentList.
				RepDS.REPRST2DataTable repTab = new RepDS.REPRST2DataTable();
				foreach (UltraGridRow row in yrl.ChildBands[0].Rows)
				{
					if (row.Cells["CARDCODE"].Value != null && row.Cells["CARDCODE"].Value != DBNull.Value)
					{
						Int64 cardChildCode = Convert.ToInt64(row.Cells["CARDCODE"].Value);
						if (cardChildCode > 0)
						{
							// Example: child 81 of a Yrl form with sub-documents 90 and 91
							// contributes three rows, 81, 90 and 91, all with the combo period and
							// SENDSTTNAME 0.
							RepDS.REPRST2Row dr = repTab.NewREPRST2Row();
							dr.CODE = cardChildCode;
							if (row.Cells["FORMCODE"].Value != null && row.Cells["FORMCODE"].Value != DBNull.Value)
							{
								dr.FORM = Convert.ToInt64(row.Cells["FORMCODE"].Value);
							}
							if (row.Cells["CHARCODE"] != null)
							{
								dr.CHARCODE = row.Cells["CHARCODE"].Value.ToString();
							}
							dr.PERTYPE = (int)this.PerType;
							dr.PERDATE = this.PerDate;
							dr.SENDSTTNAME = 0;
							if (ContibutionFunc.IsContributionFormYrl(dr.FORM))
							{
								cardList.Add(dr);
								using (DataTable tbl = ObjHelper.GetReps.GetCardCodesByIdParent(cardChildCode))
								{
									foreach (DataRow row2 in tbl.Rows)
									{
										if (row2["CODE"] != null && row2["CODE"] != DBNull.Value)
										{
											Int64 tabCardCode = Convert.ToInt64(row2["CODE"]);
											if (tabCardCode > 0)
											{
												dr = repTab.NewREPRST2Row();
												dr.CODE = tabCardCode;
												if (row2["FORM"] != null && row2["FORM"] != DBNull.Value)
												{
													dr.FORM = Convert.ToInt64(row2["FORM"]);
												}
												if (row2["CHARCODE"] != null)
												{
													dr.CHARCODE = row2["CHARCODE"].ToString();
												}
												dr.PERTYPE = (int)this.PerType;
												dr.PERDATE = this.PerDate;
												dr.SENDSTTNAME = 0;
												cardList.Add(dr);
											}
										}
									}
								}
							}
						}
					}
				}
				if (cardList.Count > 0)
				{
					ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(cardCode);
					DocManager.ExportDocumentList(cardList, SubSystems.MAILSTIMUL_MAIN, true, null);
				}
			}
		}

		private void save_crypt_doc_Execute(ToolBase tool)
		{
			// Saves the package as encrypted files, together with its children without duplicates
			// for the eight listed form codes, then lowers the case of each file's .PFZ extension.
			if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_SEND)) return;
			if (!CheckActualForm(0)) return;

			if (TELDANEXFunc.CheckBlockingDoc(ugDocTree)) return;

			Int64 cardCode = 0; UltraGridRow yrl = null;
			GetCurrYrlCardCode(ref cardCode, ref yrl);
			List<long> cardList = new List<long>();
			if (cardCode > 0)
			{
				cardList.Add(cardCode);
			}
			if (DocYrl.FormCode == 13156 || DocYrl.FormCode == 13143 || DocYrl.FormCode == 13441 || DocYrl.FormCode == 13439 || DocYrl.FormCode == 16200 || DocYrl.FormCode == 16166 || DocYrl.FormCode == 19785 || DocYrl.FormCode == 19782)
			{
				using (DataTable tbl = ObjHelper.GetReps.GetCardCodesByIdParent(cardCode))
				{
					if (tbl != null && tbl.Rows.Count > 0)
					{
						foreach (DataRow row in tbl.Rows)
						{
							if (row["CODE"] != null && row["CODE"] != DBNull.Value)
							{
								Int64 tabCardCode = Convert.ToInt64(row["CODE"]);
								if (tabCardCode > 0 && !cardList.Contains(tabCardCode))
								{
									cardList.Add(tabCardCode);
								}
							}
						}
					}
				}
			}
			if (cardList.Count > 0)
			{
				Dictionary<long, string> resFileNames = new Dictionary<long, string>();
				DocManager.SaveCryptedDoc(cardList, ref resFileNames, SubSystems.MAIL_MAIN, null);
				foreach (KeyValuePair<long, string> data in resFileNames)
				{
					string resFileName = data.Value;
					if (File.Exists(resFileName))
					{
						// The rename goes through an intermediate name: "A.PFZ" becomes "A.pfzpfz"
						// and then "A.pfz", so the final name differs from the first only in
						// letter case.
						File.Move(resFileName, resFileName.Replace(".PFZ", ".pfzpfz"));
						File.Move(resFileName.Replace(".PFZ", ".pfzpfz"), resFileName.Replace(".PFZ", ".pfzpfz").Replace(".pfzpfz", ".pfz"));
					}
				}
				// DocYrl takes the repository's send state, so FillNextActionTab and later checks
				// start from the stored value.
				int sttc = ObjHelper.GetReps.GetDocSendStt(DocYrl.FCardCode);
				DocYrl.FDocSendStt = (DocSendStt)DocSendStt.Parse(typeof(DocSendStt), sttc.ToString());
				if (Client.Globals.ModernView)
				{
					FillNextActionTab();
				}
			}
			RefreshGrid();
		}
        public void importXMLPCKZVBZDI_Execute(ToolBase tool)
        {
            // Importing needs edit rights; DocManager runs the import and the grid is rebuilt
            // after it.
            if (!SubSystemAccess.IsAccess(SubSystems.TELDANEX7_APPENDIX, SettingsType.DMFDS_ADM_DOCS_EDIT)) return;
            Import(ImportKind.XmlPckZvbZdi);
        }

		public void refresh_Execute(ToolBase tool)
		{
			// The wait form is hidden in finally even if the rebuild throws.
			object waitForm = Client.Globals.MainWindow.ShowWait(ZvitInterface.GalsaRix.WaitDocsLoad);
			try
			{
				RefreshGrid();
			}
			finally
			{
				Client.Globals.MainWindow.HideWait(waitForm);
			}
		}
		#endregion
		#region Службові процедури
		private void Import(ImportKind kind)
		{
			DocManager.ImportDocumentList(kind);
			RefreshGrid();
		}
		/// <summary>
		/// Оновлення таблиці, побудова дерева
		/// </summary>
		private void RefreshGrid()
		{
			// Rebuilds the two-band tree for the current period and restores the active row by
			// position. The position is remembered as list indexes: the top row, plus the child
			// inside it when a child was active.
			int curRow = 0, curChildRow = 0;
			bool onParent = true;
			if (ugDocTree.ActiveRow != null)
			{
				foreach (UltraGridRow row in ugDocTree.Rows)
				{
					if (row.IsActiveRow)
					{
						curRow = row.ListIndex; break;
					}
					foreach (UltraGridRow child in row.ChildBands[0].Rows)
					{
						if (child.Activated)
						{
							curChildRow = child.ListIndex;
							curRow = row.ListIndex;
							onParent = false;
							break;
						}
					}
				}
			}

			// параметри виборки
			Int64 idOrg = Client.Globals.CurrentFirm;

			// dtadditions holds the package rows of band 0 and dtNodes the document rows of band
			// 1. The KVT columns exist only in the classic view.
			System.Data.DataTable dtadditions = new System.Data.DataTable("dtadditions");
			dtadditions.Columns.Add("FORMCODE", typeof(Int64));
			dtadditions.Columns.Add("CHARCODE", typeof(string));
			dtadditions.Columns.Add("CARDCODE", typeof(Int64));
			dtadditions.Columns.Add("MODDATE", typeof(DateTime));
			dtadditions.Columns.Add("STATUS", typeof(Int64));
			dtadditions.Columns.Add("LISTSCNT", typeof(string));
			dtadditions.Columns.Add("DOCSTATUS", typeof(string));
			dtadditions.Columns.Add("STAN", typeof(string));
			if (!Client.Globals.ModernView)
			{
				dtadditions.Columns.Add("KVT1", typeof(string));
				dtadditions.Columns.Add("KVT2", typeof(string));
				dtadditions.Columns.Add("KVT3", typeof(string));
				dtadditions.Columns.Add("CODEKVT1", typeof(Int64));
				dtadditions.Columns.Add("CODEKVT2", typeof(Int64));
				dtadditions.Columns.Add("CODEKVT3", typeof(Int64));
			}
			dtadditions.Columns.Add("NAME", typeof(string));
			dtadditions.Columns.Add("SENDSTT", typeof(string));
			dtadditions.Columns.Add("ERRKVT", typeof(int));

			System.Data.DataTable dtNodes = new System.Data.DataTable("dtNodes");
			dtNodes.Columns.Add("FORMCODE", typeof(Int64));
			dtNodes.Columns.Add("CHARCODE", typeof(string));
			dtNodes.Columns.Add("CARDCODE", typeof(Int64));
			dtNodes.Columns.Add("MODDATE", typeof(System.DateTime));
			dtNodes.Columns.Add("STATUS", typeof(Int64));
			dtNodes.Columns.Add("LISTSCNT", typeof(string));
			dtNodes.Columns.Add("DOCSTATUS", typeof(string));
			dtNodes.Columns.Add("STAN", typeof(string));
			dtNodes.Columns.Add("NAME", typeof(string));
			dtNodes.Columns.Add("IDPARENT", typeof(Int64));
			dtNodes.Columns.Add("SENDSTT", typeof(string));
			dtNodes.Columns.Add("ERRKVT", typeof(int));
			#region Заповнення
			// набори даних
			int forCode = 11832;
			// The package form is chosen as in CreateYrl, so packages created there are found
			// here.
			if (PerDate >= ZMonthPersValidate.Date01_2016)
			{
				forCode = ContibutionFunc.GetYrl7ByPeriod(PerDate, Client.Globals.IsCurrFirmJur);
			}
			DataTable yrlTemp = ObjHelper.GetAppendixTELDANEX.GetDocByFormCode(forCode, idOrg, (int)PerType, PerDate);
			if (!Client.Globals.ModernView)
			{
				yrlTemp.Columns.Add("KVT1", typeof(string));
				yrlTemp.Columns.Add("KVT2", typeof(string));
				yrlTemp.Columns.Add("KVT3", typeof(string));
				yrlTemp.Columns.Add("CODEKVT1", typeof(Int64));
				yrlTemp.Columns.Add("CODEKVT2", typeof(Int64));
				yrlTemp.Columns.Add("CODEKVT3", typeof(Int64));
			}
			foreach (System.Data.DataRow row in yrlTemp.Rows)
			{
				// додаток
				Int64 cardCode = 0;
                if (row["CARDCODE"] != DBNull.Value)
                {
                    cardCode = Convert.ToInt64(row["CARDCODE"]);
					if (!Client.Globals.ModernView)
					{
                        // For each of the three receipt operation types the last matching journal
                        // row wins, and its date and code fill KVTn and CODEKVTn from that same
                        // row.
                        DataTable kvtTemp = ObjHelper.GetAppendixTELDANEX.GetKvts(cardCode);
                        if (kvtTemp.Rows.Count > 0)
                        {
                            object opDate7 = null;
                            object opDate8 = null;
                            object opDate9 = null;
                            object code7 = null;
                            object code8 = null;
                            object code9 = null;
                            foreach (DataRow rowKvt in kvtTemp.Rows)
                            {
                                if (Convert.ToInt32(rowKvt["OPERTYPE"]) == (int)OperType.KVT_RETURN)
                                {
                                    code7 = rowKvt["CODE"];
                                    opDate7 = rowKvt["OPERDATE"].ToString();
                                }
                                else if (Convert.ToInt32(rowKvt["OPERTYPE"]) == (int)OperType.KVT_PDTV)
                                {
                                    code8 = rowKvt["CODE"];
                                    opDate8 = rowKvt["OPERDATE"].ToString();
                                }
                                else if (Convert.ToInt32(rowKvt["OPERTYPE"]) == (int)OperType.KVT_ACCEPT)
                                {
                                    code9 = rowKvt["CODE"];
                                    opDate9 = rowKvt["OPERDATE"].ToString();
                                }
                            }
                            row["KVT1"] = opDate7 ?? (object)DBNull.Value;
                            row["KVT2"] = opDate8 ?? (object)DBNull.Value;
                            row["KVT3"] = opDate9 ?? (object)DBNull.Value;
                            row["CODEKVT1"] = code7 ?? (object)DBNull.Value;
                            row["CODEKVT2"] = code8 ?? (object)DBNull.Value;
                            row["CODEKVT3"] = code9 ?? (object)DBNull.Value;
                        }
                        kvtTemp.Dispose();
					}
                }
                else
                {
                    // A package row without a card gets CARDCODE 0, which lets CurrYrlCardCode
                    // cast it and marks the missing package.
                    row["CARDCODE"] = cardCode;
                }
				// Every package row gets STATUS 0 here, whatever the query returned.
				row["STATUS"] = 0;
				dtadditions.ImportRow(row);
				bool isOld = false;
				int formcode = 0;
				if (row["FORMCODE"] != DBNull.Value)
				{
					formcode = Convert.ToInt32(row["FORMCODE"]);
					// isOld is set only in the Date01_2013 and Date09_2013 periods, when the
					// package form is not the one listed for that period; it is passed to the node
					// query.
					if ((PerDate == ZMonthPersValidate.Date01_2013 && formcode != 8920) || (PerDate == ZMonthPersValidate.Date09_2013 && formcode != 9938))
					{
						isOld = true;
					}
				}
				// усі документи
				foreach (DataRow dr in ObjHelper.GetAppendixTELDANEX.FormatingDocTreeNodesApp7(idOrg, (int)PerType, PerDate, cardCode, isOld, formcode).Rows)
				{
					// Nodes without a parent are hung under the current package, so with no
					// package they join the row whose code is 0.
					if (dr["IDPARENT"] == DBNull.Value || Convert.ToInt64(dr["IDPARENT"]) == 0)
					{
						dr["IDPARENT"] = cardCode;
					}
					dtNodes.ImportRow(dr);
				}
			}

			DataSet ds = new DataSet();
			ds.Tables.Add(dtadditions);
			ds.Tables.Add(dtNodes);

			DataColumn parentCol = ds.Tables["dtadditions"].Columns["CARDCODE"];
			DataColumn childCol = ds.Tables["dtNodes"].Columns["IDPARENT"];

			// relMAIN makes CARDCODE a unique key of dtadditions and requires every node's
			// IDPARENT to match a package code. Two package rows with the same code, 0 included,
			// would make Relations.Add throw.
			ds.Relations.Add("relMAIN", parentCol, childCol);
			#endregion

			// заповнення
			docTreeBS.DataSource = ds;
			// налаштування

			// Ярлик "Додаток 7"
			ugDocTree.DisplayLayout.Bands[0].Columns["FORMCODE"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[0].Columns["MODDATE"].Format = "dd.MM.yyyy HH:mm:ss";
			ugDocTree.DisplayLayout.Bands[0].Columns["MODDATE"].Header.Caption = "Дата модифікації";
			ugDocTree.DisplayLayout.Bands[0].Columns["CHARCODE"].Header.Caption = "Код";
			ugDocTree.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "Найменування";

			// Документ Додаток 7
			ugDocTree.DisplayLayout.Bands[0].Columns["STATUS"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[0].Columns["LISTSCNT"].Header.Caption = "Листів";
			if (PerDate >= ZMonthPersValidate.Date01_2016)
			{
				ugDocTree.DisplayLayout.Bands[0].Columns["DOCSTATUS"].Hidden = true;
				ugDocTree.DisplayLayout.Bands[0].Columns["STAN"].Hidden = false;
				ugDocTree.DisplayLayout.Bands[0].Columns["STAN"].Header.Caption = "Стан";
			}
			else
			{
				ugDocTree.DisplayLayout.Bands[0].Columns["STAN"].Hidden = true;
				ugDocTree.DisplayLayout.Bands[0].Columns["DOCSTATUS"].Hidden = false;
				ugDocTree.DisplayLayout.Bands[0].Columns["DOCSTATUS"].Header.Caption = "Статус";
			}
			if (!Client.Globals.ModernView)
			{
				ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT1"].Hidden = true;
				ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT2"].Hidden = true;
				ugDocTree.DisplayLayout.Bands[0].Columns["CODEKVT3"].Hidden = true;
				ugDocTree.DisplayLayout.Bands[0].Columns["KVT1"].Header.Caption = "Повідомлення";
				ugDocTree.DisplayLayout.Bands[0].Columns["KVT2"].Header.Caption = "№1";
				ugDocTree.DisplayLayout.Bands[0].Columns["KVT3"].Header.Caption = "№2";
			}
			ugDocTree.DisplayLayout.Bands[0].Columns["SENDSTT"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[0].Columns["ERRKVT"].Hidden = true;

			// Рядки документів та інших ярликів
			ugDocTree.DisplayLayout.Bands[1].Columns["FORMCODE"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[1].Columns["CARDCODE"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[1].Columns["MODDATE"].Format = "dd.MM.yyyy HH:mm:ss";
			ugDocTree.DisplayLayout.Bands[1].Columns["IDPARENT"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[1].Columns["MODDATE"].Header.Caption = "Дата модифікації";
			ugDocTree.DisplayLayout.Bands[1].Columns["CHARCODE"].Header.Caption = "Код";
			ugDocTree.DisplayLayout.Bands[1].Columns["NAME"].Header.Caption = "Найменування";
			
			// Додаток Додаток 7
			ugDocTree.DisplayLayout.Bands[1].Columns["STATUS"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[1].Columns["LISTSCNT"].Header.Caption = "Листів";
			if (PerDate >= ZMonthPersValidate.Date01_2016)
			{
				ugDocTree.DisplayLayout.Bands[1].Columns["DOCSTATUS"].Hidden = true;
				ugDocTree.DisplayLayout.Bands[1].Columns["STAN"].Hidden = false;
				ugDocTree.DisplayLayout.Bands[1].Columns["STAN"].Header.Caption = "Стан";
			}
			else
			{
				ugDocTree.DisplayLayout.Bands[1].Columns["STAN"].Hidden = true;
				ugDocTree.DisplayLayout.Bands[1].Columns["DOCSTATUS"].Hidden = false;
				ugDocTree.DisplayLayout.Bands[1].Columns["DOCSTATUS"].Header.Caption = "Статус";
			}
			ugDocTree.DisplayLayout.Bands[1].Columns["SENDSTT"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[1].Columns["ERRKVT"].Hidden = true;
			ugDocTree.DisplayLayout.Bands[1].GroupHeadersVisible = false;
			ugDocTree.DisplayLayout.Bands[1].ColHeadersVisible = false;
			ugDocTree.DisplayLayout.Bands[1].Override.HeaderPlacement = HeaderPlacement.OncePerRowIsland;


			// RefreshGrd stays true while rows are expanded, so ugDocTree_AfterRowExpanded keeps
			// collapseCards; refreshCollapsed then collapses the remembered packages.
			RefreshGrd = true;
			ugDocTree.Rows.ExpandAll(true);
			dtadditions.Dispose(); dtNodes.Dispose();
			yrlTemp.Dispose();
			// If the remembered top row or child no longer exists, nothing is activated. Example:
			// child 2 of row 1 was remembered, and row 1 now has two children, so no row is
			// activated. Activation raises ugDocTree_AfterRowActivate, which reloads the panel
			// only when the code changed.
			if (onParent)
			{
				if (curRow <= ugDocTree.Rows.Count - 1)
				{
					ugDocTree.Rows[curRow].Activate();
					if (ugDocTree.ActiveRow != null)
					{
						ugDocTree.ActiveCell = ugDocTree.ActiveRow.Cells["CHARCODE"];
					}
				}
			}
			else
			{
				if (curRow <= ugDocTree.Rows.Count - 1 && curChildRow <= ugDocTree.Rows[curRow].ChildBands[0].Rows.Count - 1)
				{
					ugDocTree.Rows[curRow].ChildBands[0].Rows[curChildRow].Activate();
					if (ugDocTree.ActiveRow != null)
					{
						ugDocTree.ActiveCell = ugDocTree.ActiveRow.Cells["CHARCODE"];
					}
				}
			}
			if (ugDocTree.ActiveRow != null)
			{
				ugDocTree.ActiveRowScrollRegion.ScrollRowIntoView(ugDocTree.ActiveRow);
			}
			refreshCollapsed();
			RefreshGrd = false;
			RefreshLblPeriod();
			// The grid controller is created on the first rebuild and loads the saved layout after
			// the bands are configured.
			if (_GrdController == null)
			{
				_GrdController = new GridController(ugDocTree);
			}
			_GrdController.LoadView();
		}


		#region Заповнення журналу
		private void RefreshLblPeriod()
		{
			// The label shows only the year of PerDate.
			ultraLabel2.Text = " " + this.PerDate.Year.ToString() + " рік";

		}
		#endregion
		// Отримує карткові коди додатку 7 і потрібного документу
		private void GetCurrYrlCardCode(ref Int64 short_cut_code, ref UltraGridRow ugrMain)
		{
			// Uses the same resolution as CurrYrlCardCode and also returns the package row. When
			// nothing is active both arguments stay as the caller set them, which is 0 and null at
			// every call here.
			if (ugDocTree.ActiveCell != null)
			{
				if (ugDocTree.ActiveCell.Row.ParentRow == null)
				{
					short_cut_code = (Int64)ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value;
					ugrMain = ugDocTree.ActiveCell.Row;
				}
				else
				{
					short_cut_code = (Int64)(ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
					ugrMain = ugDocTree.ActiveCell.Row.ParentRow;
				}
			}
			else if (ugDocTree.ActiveRow != null)
			{
				if (ugDocTree.ActiveRow.ParentRow == null)
				{
					short_cut_code = (Int64)ugDocTree.ActiveRow.Cells["CARDCODE"].Value;
					ugrMain = ugDocTree.ActiveRow;
				}
				else
				{
					short_cut_code = (Int64)(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
					ugrMain = ugDocTree.ActiveRow.ParentRow;
				}
			}
		}
		#region Збереження
		// Зберігє документ
		private void save(bool isCrypted)
		{
			// Exports the package to an XML file in a folder the user picks, either as it is or
			// signed and encrypted for a TELDANEX receiver. The licence check accepts FSignInvalid
			// only for the plain file.
			if (TELDANEXFunc.CheckBlockingDoc(ugDocTree)) return;

			string path = string.Empty;
			Int64 cardCode = 0; bool isMessageForPackage = false; UltraGridRow yrl = null;
			string formCHAR = string.Empty;
			KeyChkResult chkRes = KeyChkResult.Ok;
			IProtect protect = MELVILIAEnvironment.GetObject<IProtect>();
			GetCurrYrlCardCode(ref cardCode, ref yrl);
			if (yrl != null)
			{
				formCHAR = yrl.Cells["CHARCODE"].Value.ToString();
				chkRes = protect.CanProcessDocDate(Globals.CurrentFirm, formCHAR, this.PerDate, (int)this.PerType, ResourceLifeTimeManager.IsNetRealization, SubSystems.MAIL_MAIN, Globals.InteropMode == PrgInteropMode.Stun);
				if (chkRes == KeyChkResult.Ok && Globals.InteropMode == PrgInteropMode.Stun && !protect.CanRunModule(Globals.CurrentFirm, SubSystems.REP_FIRM))
				{
					chkRes = KeyChkResult.WrongFirmHardEdit;
				}
				if (!isCrypted && chkRes == KeyChkResult.FSignInvalid) chkRes = KeyChkResult.Ok;
			}
			if (cardCode > 0 && chkRes == KeyChkResult.Ok)
			{
				if (isMessageForPackage && MsgBox.Show(Properties.MonthPers.ErrorInPackage, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes) return;
				FolderBrowserDialog fbd = new FolderBrowserDialog();
				fbd.Description = Properties.MonthPers.SelectDir;
				if (fbd.ShowDialog() == DialogResult.OK)
				{
					path = fbd.SelectedPath;
					fbd.Dispose();

					object waitForm = null;
					try
					{
						waitForm = Client.Globals.MainWindow.ShowWait(Properties.MonthPers.WaitingExportDBF);
						(waitForm as UserControl).Refresh();
						ObjHelper.GetAppendixTELDANEX.UpdateAppendixShortcut(cardCode);
						List<ZvitInterface.ZDocExpItem> outAdds = DocOperations.ExportToXml(cardCode);
						if(outAdds == null || outAdds.Count == 0 || outAdds[0] == null)
							return;

						if (isCrypted)
						{
							// The encrypted path places the exported file in the signing register,
							// applies all signatures, and LZMA-packs the signed file. It then
							// encrypts the packed file for the receiver's certificate using the
							// firm's stamp certificate and private key.
							ZvitData.RepDS.DOCSIGNDataTable dsTab = ObjHelper.GetReps.SetDocumentToSigningReestr(cardCode, outAdds[0].FileBody, outAdds[0].FileName, null);
							ZvitData.RepDS.DOCSIGNRow ds = dsTab.Count > 0 ? dsTab[0] : null;
							if (ds == null) return;
							if (!DocSigner.CreateInstance(ds, ZFormPartSubSys.APP1, SubSystems.MAIL_MAIN).MakeSpecialDocAllSign(true, true, true, SubSystems.MAIL_MAIN))
							{
								return;
							}
							byte[] xmlPctLZMA = null;

							ZipPacker.PackXmlLZMA(ds.SIGNFILE, out xmlPctLZMA);

							//вибираю сертифікат для шифрування і отримую його з бази
							SignInfo curSignState;
							SignInfo[] CurSignList = DocSignHelper.CreateSignQueueList(Globals.CurrentFirm, ZFormPartSubSys.APP1);
							if (CurSignList != null && CurSignList.Length > 0)
							{
								// The last entry of the firm's sign queue decides which stamp
								// certificate and key are used; an empty queue ends the export
								// without a message.
								curSignState = CurSignList[CurSignList.Length - 1];
							}
							else
							{
								return;
							}
							ZvitData.CertDS.CERTIFDataTable orgKeysTab = DocSigner.GetOrgCertBySignInfo(curSignState, true, CertAppointment.STAMP);
							if (orgKeysTab == null || orgKeysTab.Rows.Count == 0)
							{
								MsgBox.Show(MailResource.ErrNoStampKeys, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
								return;
							}
							ZvitData.CertDS.CERTIFRow orgCert = orgKeysTab[0];

							//вибираю приватний ключ, що відповідає сертифікату
							DocSigner.CertSKeyInfo certSKeyLib;
							certSKeyLib = DocSigner.GetCertKeyInfoBySignInfo(curSignState.SignState, orgCert.SERIAL);

							// When no stored key matches the certificate serial, the user picks
							// one in FormSelectCert; cancelling ends the export.
							if (certSKeyLib == null)
							{
								FormSelectCert formSelectCertificate = new FormSelectCert(curSignState, orgKeysTab);
								if (formSelectCertificate.ShowDialog() == DialogResult.OK)
								{
									certSKeyLib = formSelectCertificate.CertSKeyInfo;
								}
							}
							if (certSKeyLib == null)
							{
								return;
							}

							ZvitData.MailAddrBookDS.ADDRBOOKRow user = null;
							if (user == null)
							{
								// A part code of zero or more limits the address list to that
								// part. Otherwise all TELDANEX addresses are offered.
								int partCode = ObjHelper.GetReps.GetPartByDocSign(Convert.ToInt64(ds.CODE));
								if (partCode >= 0)
								{
									user = Mail.FormSelAddr.ShowSelAddr(MailAddrType.TELDANEX, partCode, false);
								}
								else
								{
									user = Mail.FormSelAddr.ShowSelAddr(MailAddrType.TELDANEX);
								}
							}
							//добуваю адресу файлу сертифікату приймаючої сторони
							if (user == null) return;
							string rcvId;
							ZvitData.CertDS.CERTIFRow rowCEDRow = ZvitShared.Mechanics.Mailer.GetSertByAddr(MailAddrType.TELDANEX, user, out rcvId);

							if (rowCEDRow == null) return;

							byte[] destKeyPair = rowCEDRow.CERTDATA;
							if (destKeyPair == null || destKeyPair.Length == 0) return;

							string bodyName = ds.FILENAME;
							// The header names the exchange file, the sender and original sender
							// by the firm's code, the receiver id, and the creation time as
							// yyyyMMddHHmmss.
							ZvitInterface.Mail.MailHeader header = new ZvitInterface.Mail.MailHeader(false, Globals.InteropMode == PrgInteropMode.Stun, 1);
							header.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.MHF_ExchangeFile, bodyName);
							header.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.MHF_SndCode, Globals.CurrentFirmEDRPOU);
							header.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.MHF_OrigSndCode, Globals.CurrentFirmEDRPOU);
							header.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.MHF_OrigSndName, Globals.CurrentFirmName);
							header.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.MHF_RecCode, rcvId);
							header.Add(ZvitInterface.Mail.MailHeader.HeaderKeys.MHF_CrtDatetime, System.DateTime.Now.ToString("yyyyMMddHHmmss"));
							byte[] msg = null;
							if (header.ContainsKey(ZvitInterface.Mail.MailHeader.GetHeaderKeyName(ZvitInterface.Mail.MailHeader.HeaderKeys.MHF_OriginalDocSend))) header.Remove(ZvitInterface.Mail.MailHeader.GetHeaderKeyName(ZvitInterface.Mail.MailHeader.HeaderKeys.MHF_OriginalDocSend));
							msg = MailMsgBlock.MakeBlock(Globals.UserID, header, xmlPctLZMA, destKeyPair, orgCert.CERTDATA, certSKeyLib.SKeyBuffer, certSKeyLib.SKeyPwd);
							if (msg == null) return;
							outAdds[0].FileBody = msg;
						}
						else
						{
							System.Text.StringBuilder sb = new System.Text.StringBuilder(outAdds[0].FileName);
							// For the plain file, a name longer than 40 characters gets '0' at
							// index 38, its 39th character.
							if (sb.Length > 40)
							{
								sb[38] = '0';
							}
							outAdds[0].FileName = sb.ToString();
						}
						// The file is written under the chosen folder with .PFZ turned to lower
						// case. A return inside try, such as a cancelled choice, skips the success
						// message, while finally still hides the wait form.
						System.IO.File.WriteAllBytes(Path.Combine(path, outAdds[0].FileName.Replace(".PFZ", ".pfz")), outAdds[0].FileBody);
					}
					catch (Exception ex)
					{
						// Any failure is shown with the export error text and ends the method
						// before the success message.
						MsgBox.Show(Properties.MonthPers.ExportError + Environment.NewLine + Environment.NewLine + ex.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						return;
					}
					finally
					{
						if (waitForm != null)
						{
							Client.Globals.MainWindow.HideWait(waitForm);
						}
					}
					MsgBox.Show(Properties.MonthPers.ExportOk, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			else
			{
				if (chkRes != KeyChkResult.Ok)
				{
					MsgBox.Show((chkRes == KeyChkResult.CmplInvalid ? EvreTix.Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage()), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
			}
		}
        #endregion
		#endregion
		#region Про курсор лише над документом
		// КВТ під курсором
		private Int64 GetKvtCode(UltraGridCell kvtCell)
		{
			// Maps KVT1, KVT2 and KVT3 to their hidden code columns; any other column gives 0,
			// which ugDocTree_DoubleClickCell rejects.
			if (kvtCell.Column.Key == "KVT1")
			{
				return Convert.ToInt64((object)kvtCell.Row.Cells["CODEKVT1"].Value);
			}
			else if (kvtCell.Column.Key == "KVT2")
			{
				return Convert.ToInt64((object)kvtCell.Row.Cells["CODEKVT2"].Value);
			}
			else if (kvtCell.Column.Key == "KVT3")
			{
				return Convert.ToInt64((object)kvtCell.Row.Cells["CODEKVT3"].Value);
			}
			return 0;
		}
		#endregion
		#region Про права доступу
		// Заповнює перелік заблокованих меню
		private void FillListAccessDisabledButton()
		{
			// Collects menu items hidden by missing access rights. The field takes this list only
			// when it is not empty.
			List<string> AccListDisabledBotton = new List<string>();
			// The local list shadows the field of the same name; the field is written only at the
			// end.
			if (!AccEditDocument)
			{
				AccListDisabledBotton.AddRange(new string[]{
					"add","edit","copy","import","save","check_doc","importXMLPCKZVBZDI"
				});
			}
			if (!AccExport)
			{
				AccListDisabledBotton.AddRange(new string[] { 
					"export","send","export_ESV","save_crypt_doc","sign_reestr"
				});
			}
			if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.DMFDS_ADM_DOCS_DEL, false))
			{
				AccListDisabledBotton.AddRange(new string[] { 
					"del","del_rec"
				});
			}
			if (!SubSystemAccess.IsAccess(_SubSystem, SettingsType.DMFDS_ADM_DOCS_PRN, false))
			{
				AccListDisabledBotton.Add("print");
			}
			if (AccListDisabledBotton.Count > 0)
			{
				if (this.AccListDisabledBotton == null)
					this.AccListDisabledBotton = new List<string>();
				this.AccListDisabledBotton = AccListDisabledBotton;
			}
		}

		// Оновлення видимості меню згідно прав доступу
		private void UpdateAccessButtonTool()
		{
			// Each listed tool is both disabled and hidden. A null list leaves the menu as
			// UpdateMenu set it.
			if (_MainWindow == null || AccListDisabledBotton == null) return;

			ButtonTool bt = null;
			foreach (string temp in AccListDisabledBotton)
			{
				bt = _MainWindow.GetButtonToolByName(temp);
				if (bt != null)
				{
					bt.SharedProps.Enabled = false;
					bt.SharedProps.Visible = false;
				}
			}
		}

		private void DocAddDisabledMenuItemsList(ref ZDocumentImplData Doc)
		{
			// Adds every right-restricted item to the document's disabled list and its invisible
			// list. Whether each list is null, empty or filled, the result is the union with no
			// repeated names.
			if (AccListDisabledBotton == null) return;

			//Заблоковані пункти меню
			if (Doc.DisabledMenuItemsList == null)
			{
				Doc.DisabledMenuItemsList = new List<string>();
				Doc.DisabledMenuItemsList.AddRange(AccListDisabledBotton);
			}
			else if (Doc.DisabledMenuItemsList.Count == 0)
			{
				Doc.DisabledMenuItemsList.AddRange(AccListDisabledBotton);
			}
			else
			{
				foreach (string tempStr in AccListDisabledBotton)
				{
					if (Doc.DisabledMenuItemsList.IndexOf(tempStr) < 0)
					{
						Doc.DisabledMenuItemsList.Add(tempStr);
					}
				}
			}

			//Невидимі пункти меню
			if (Doc.InVisibleMenuItemsList == null)
			{
				Doc.InVisibleMenuItemsList = new List<string>();
				Doc.InVisibleMenuItemsList.AddRange(AccListDisabledBotton);
			}
			else if (Doc.InVisibleMenuItemsList.Count == 0)
			{
				Doc.InVisibleMenuItemsList.AddRange(AccListDisabledBotton);
			}
			else
			{
				foreach (string tempStr in AccListDisabledBotton)
				{
					if (Doc.InVisibleMenuItemsList.IndexOf(tempStr) < 0)
					{
						Doc.InVisibleMenuItemsList.Add(tempStr);
					}
				}
			}
		}
		#endregion

		#region Коллапс

		private readonly string SET_LASTPERDATE;
		private readonly string SET_COLLAPSE;

		/// <summary>
		/// Joins the codes of collapsed top rows with ';'. For example, with 12 expanded and 40 and
		/// 57 collapsed it gives "40;57", which the constructor reads back.
		/// </summary>
		private string CollapseRows
		{
			get
			{
				System.Text.StringBuilder result = new System.Text.StringBuilder();
				foreach(UltraGridRow row in this.ugDocTree.Rows)
				{
					if(!row.Expanded)
					{
						result.Append((result.Length > 0 ? ";" : string.Empty) + row.Cells["CARDCODE"].Value.ToString());
					}
				}
				return result.ToString();
			}
		}

		/// <summary>
		/// True only while RefreshGrid expands the rows and restores the collapsed ones.
		/// </summary>
		private bool RefreshGrd = false;

		/// <summary>
		/// Codes of packages to keep collapsed, filled from configuration and by the collapse and
		/// expand handlers. CloseQuery saves the grid's actual collapsed rows through CollapseRows,
		/// not this list.
		/// </summary>
		List<long> collapseCards;

		private void refreshCollapsed()
		{
			// An empty list leaves every package expanded, as RefreshGrid's ExpandAll set it.
			// Otherwise each top row is set explicitly, and a row is collapsed when its code is
			// listed.
			if (collapseCards.Count < 1) return;
			foreach (UltraGridRow row in ugDocTree.Rows)
			{
				if (collapseCards.IndexOf((Int64)row.Cells["CARDCODE"].Value) >= 0)
				{
					row.Expanded = false;
				}
				else
				{ 
					row.Expanded = true;

				}
			}
		}

		private void ugDocTree_AfterRowCollapsed(object sender, RowEventArgs e)
		{
			// A collapse is recorded only when its code is not yet listed, so this handler adds no
			// duplicates.
			if (collapseCards.IndexOf((Int64)e.Row.Cells["CARDCODE"].Value) < 0)
				collapseCards.Add((Int64)e.Row.Cells["CARDCODE"].Value);
		}

		private void ugDocTree_AfterRowExpanded(object sender, RowEventArgs e)
		{
			// Expansions made by RefreshGrid are ignored, so the remembered collapses survive the
			// rebuild.
			if (RefreshGrd) return;
			if (collapseCards.IndexOf((Int64)e.Row.Cells["CARDCODE"].Value) >= 0)
				collapseCards.Remove((Int64)e.Row.Cells["CARDCODE"].Value);
		}
		#endregion

		private bool CheckActualForm(int formcode)
		{
			// With formcode 0, the active cell's row, or else the active row, supplies the form
			// code, and a DBNull value leaves 0. The form passes when it is actual either for the
			// combo period or for ZMonthPersValidate.Date01_2016, so a current form is accepted
			// while an earlier period is shown.
			if (formcode == 0)
			{
				if (ugDocTree.ActiveCell != null)
				{
					if (ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != DBNull.Value)
						formcode = Convert.ToInt32(ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
				}
				else if (ugDocTree.ActiveRow != null && ugDocTree.ActiveRow.Cells["FORMCODE"].Value != DBNull.Value)
				{
					formcode = Convert.ToInt32(ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
				}
			}

			if (!(ContibutionFunc.IsActualContribution(formcode, PerDate) || ContibutionFunc.IsActualContribution(formcode, ZMonthPersValidate.Date01_2016)))
			{
				MsgBox.Show(Properties.MonthPers.DontUseOldForm, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return false;
			}

			return true;
		}

		private void crtNaklFormFromTELDANEX_Execute(ToolBase tool)
		{
			// Runs only when InZvit is set. The form pairs are chosen by period and IsCurrFirmJur
			// and handed, with an empty dictDoc, to TELDANEXFunc for the package of the active
			// row.
			if (!Client.Globals.InZvit) return;
			Dictionary<long, long> dictYrl7 = new Dictionary<long, long>();
			if (PerDate >= ZMonthPersValidate.Date09_2013)
			{
				if (Client.Globals.IsCurrFirmJur)
				{
					dictYrl7.Add(9938, 9169);//ПР
					dictYrl7.Add(9942, 9171);//ПУ
				}
				else
				{
					dictYrl7.Add(9938, 9176);//ПР
					dictYrl7.Add(9942, 9177);//ПУ
				}
			}
			else
			{
				if (Client.Globals.IsCurrFirmJur)
				{
					dictYrl7.Add(8920, 9169);//ПР
					dictYrl7.Add(8921, 9171);//ПУ
				}
				else
				{
					dictYrl7.Add(8920, 9176);//ПР
					dictYrl7.Add(8921, 9177);//ПУ
				}
			}
			Dictionary<long, long> dictDoc = new Dictionary<long, long>();

			Int64 cardCode = 0; UltraGridRow yrl = null;
			GetCurrYrlCardCode(ref cardCode, ref yrl);
			if (cardCode > 0)
			{
				long formCode = Convert.ToInt64(yrl.Cells["FORMCODE"].Value);
				TELDANEXFunc.ConvertTELDANEXFormToNakl(dictYrl7, dictDoc, cardCode, formCode, this.PerDate, PerType);
			}
		}

		#region Логування
		private static void AddLogEvent(Int64 CARDCODE, LogEnum logEnum)
		{
			// The card-code overloads read the card's period, type, name and form fresh.
			// LOG_SSY_YRLDEL instead uses the dictionary the caller read before deleting, since
			// the card is gone by then. An empty dictionary logs nothing.
			AddLogEvent(CARDCODE, logEnum, null);
		}
		private static void AddLogEvent(LogEnum logEnum, Dictionary<string, object> dic)
		{
			AddLogEvent(-1, logEnum, dic);
		}
		private static void AddLogEvent(Int64 CARDCODE, LogEnum logEnum, Dictionary<string, object> dic)
		{
			if (logEnum != LogEnum.LOG_SSY_YRLDEL)
			{
				// For every event other than LOG_SSY_YRLDEL, any dictionary passed in is replaced
				// by the card's current fields.
				dic = ObjHelper.GetReps.GetCardFieldsData(CARDCODE, new string[] { "PERDATE", "PERTYPE", "DOCNAME", "FORM" });
			}
			if (dic.Count > 0)
			{
				DateTime perDate = Convert.ToDateTime(dic["PERDATE"]);
				int formCode = Convert.ToInt32(dic["FORM"]);
				int perType = Convert.ToInt32(dic["PERTYPE"]);
				string formChrCode = ObjHelper.GetReps.GetCHARCODEByFormCode(formCode);
				string docName = Convert.ToString(dic["DOCNAME"]);
				// The log line is the period name, the form's char code and the document name,
				// separated by spaces.
				Globals.CurrentEvent(logEnum, PeriodInfo.GetPeriodAnsiName(perDate, (EPeriodType)perType, true) + " " + formChrCode + " " + docName);
			}
		}
		#endregion

		#region Auto-generated Code
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// Bound through docTreeBS to the DataSet that RefreshGrid builds: band 0 lists packages,
		/// and band 1 their documents linked by relMAIN.
		/// </summary>
		private UltraGrid ugDocTree;
		private System.Windows.Forms.BindingSource docTreeBS;
		private System.Windows.Forms.Panel panelOper;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private System.Windows.Forms.Splitter propsSplitter;
		#region Вибіркові елементи
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator5;
		private System.Windows.Forms.ToolStripLabel tsLblPer;
		/// <summary>
		/// The designer hides toolStrip1 and tsComboPeriod, yet _PerCombo was given these combos in
		/// the constructor and still reads the period from them.
		/// </summary>
		private System.Windows.Forms.ToolStripComboBox tsComboPeriod;
		private System.Windows.Forms.ToolStripComboBox tsComboYear;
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
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.ugDocTree = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.docTreeBS = new System.Windows.Forms.BindingSource(this.components);
			this.panelOper = new System.Windows.Forms.Panel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.propsSplitter = new System.Windows.Forms.Splitter();
			this.toolStrip1 = new System.Windows.Forms.ToolStrip();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.tsLblPer = new System.Windows.Forms.ToolStripLabel();
			this.tsComboPeriod = new System.Windows.Forms.ToolStripComboBox();
			this.tsComboYear = new System.Windows.Forms.ToolStripComboBox();
			((System.ComponentModel.ISupportInitialize)(this.ugDocTree)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.docTreeBS)).BeginInit();
			this.toolStrip1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ugDocTree
			// 
			this.ugDocTree.DataSource = this.docTreeBS;
			appearance1.BackColor = System.Drawing.SystemColors.Window;
			appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaptionText;
			this.ugDocTree.DisplayLayout.Appearance = appearance1;
			this.ugDocTree.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			this.ugDocTree.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			this.ugDocTree.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
			this.ugDocTree.DisplayLayout.Override.AllowColMoving = Infragistics.Win.UltraWinGrid.AllowColMoving.NotAllowed;
			this.ugDocTree.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
			this.ugDocTree.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ugDocTree.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugDocTree.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Solid;
			this.ugDocTree.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
			this.ugDocTree.DisplayLayout.Override.HeaderPlacement = Infragistics.Win.UltraWinGrid.HeaderPlacement.OncePerRowIsland;
			this.ugDocTree.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
			this.ugDocTree.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
			this.ugDocTree.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
			this.ugDocTree.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ugDocTree.Location = new System.Drawing.Point(0, 25);
			this.ugDocTree.Name = "ugDocTree";
			this.ugDocTree.Size = new System.Drawing.Size(616, 323);
			this.ugDocTree.TabIndex = 36;
			this.ugDocTree.Text = "ultraGrid1";
			this.ugDocTree.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ugDocTree_InitializeRow);
			this.ugDocTree.AfterRowActivate += new System.EventHandler(this.ugDocTree_AfterRowActivate);
			this.ugDocTree.AfterRowCollapsed += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugDocTree_AfterRowCollapsed);
			this.ugDocTree.AfterRowExpanded += new Infragistics.Win.UltraWinGrid.RowEventHandler(this.ugDocTree_AfterRowExpanded);
			this.ugDocTree.DoubleClickCell += new Infragistics.Win.UltraWinGrid.DoubleClickCellEventHandler(this.ugDocTree_DoubleClickCell);
			this.ugDocTree.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ugDocTree_DoubleClickRow);
			this.ugDocTree.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.ugDocTree_KeyPress);
			//
			// toolStrip1
			//
			this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[]{
				this.toolStripSeparator5,
				this.tsLblPer,
				this.tsComboPeriod,
				this.tsComboYear
			});
			this.toolStrip1.Location = new System.Drawing.Point(0, 25);
			this.toolStrip1.Name = "toolStrip1";
			this.toolStrip1.Size = new System.Drawing.Size(616, 25);
			this.toolStrip1.TabIndex = 40;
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
			this.tsComboPeriod.Size = new System.Drawing.Size(121, 23);
			this.tsComboPeriod.Visible = false;
			this.tsComboPeriod.SelectedIndexChanged += new System.EventHandler(this.tsComboYear_SelectedIndexChanged);
			//
			// tsComboYear
			//
			this.tsComboYear.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.tsComboYear.Name = "tsComboYear";
			this.tsComboYear.Size = new System.Drawing.Size(85, 25);
			this.tsComboYear.SelectedIndexChanged += new System.EventHandler(this.tsComboYear_SelectedIndexChanged);
			// 
			// panelOper
			// 
			this.panelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelOper.Location = new System.Drawing.Point(0, 351);
			this.panelOper.Name = "panelOper";
			this.panelOper.Size = new System.Drawing.Size(616, 26);
			this.panelOper.TabIndex = 38;
			// 
			// ultraLabel2
			// 
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			appearance2.FontData.SizeInPoints = 13F;
			appearance2.TextVAlignAsString = "Middle";
			this.ultraLabel2.Appearance = appearance2;
			this.ultraLabel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraLabel2.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.ultraLabel2.Location = new System.Drawing.Point(0, 0);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(616, 25);
			this.ultraLabel2.TabIndex = 37;
			this.ultraLabel2.Visible = false;
			// 
			// propsSplitter
			// 
			this.propsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.propsSplitter.Location = new System.Drawing.Point(0, 348);
			this.propsSplitter.Name = "propsSplitter";
			this.propsSplitter.Size = new System.Drawing.Size(616, 3);
			this.propsSplitter.TabIndex = 39;
			this.propsSplitter.TabStop = false;
			this.propsSplitter.Visible = false;
			// 
			// UCAppTELDANEX7
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(toolStrip1);
			this.Controls.Add(this.ugDocTree);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.propsSplitter);
			this.Controls.Add(this.panelOper);
			this.Name = "UCAppTELDANEX7";
			this.Size = new System.Drawing.Size(616, 377);
			((System.ComponentModel.ISupportInitialize)(this.ugDocTree)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.docTreeBS)).EndInit();
			this.toolStrip1.ResumeLayout(false);
			this.toolStrip1.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
		#endregion
	}
}
