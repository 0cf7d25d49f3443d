/*
 * Handles the toolbar commands of the document registry tab that act on the selected documents:
 * building structured groups, importing files, archiving, approving, cancelling, sending to
 * partners, and toggling the linked-document panels. Most commands read the selection through
 * GetDocInfoList, pass it to helper services and then call ShowDocs to reload the list. The file
 * import and the bulk archive run on a worker thread. Meanwhile the UI thread polls it with
 * Thread.Join and Application.DoEvents, updates a progress dialog from a shared progress parameter
 * object, and deals with any exception the worker captured only after the worker ends.
 * AccessSettings caches role settings per firm and refreshes the add-document permission flags
 * each time it reloads them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Text;
using System.Threading;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win;

using ZvitInterface;
using ZvitInterface.RstCommon;
using ZvitClientInterface;

using ZvitData;


namespace ZvitDocFlowGUI.Rst.V2
{
	public partial class UCDFDocsRstNew : UCRstBase, EvreTix.ITabUserControl, EvreTix.ITabUserControl2, EvreTix.ITabUserControl4, EvreTix.ITabUserControlSubSystem, ZvitInterface.ISubSysFilter, EvreTix.ITabUserControlPopupOnly,
		EvreTix.IConditionalFullyUpdatingTab, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter
	{
		/// <summary>
		/// Opens the structure dialog for the group of the selected documents. Several selected
		/// documents are accepted only when all of them share one non-empty group id, and the
		/// dialog opens only when the group has at least two linked documents.
		/// </summary>
		void structdocs_Execute(ToolBase tool)
		{
			EvreTix.RTFDoc.PDRstUtils.DocInfoList list = GetDocInfoList();

			// перевіряємо
			if (list.Count > 1)
			{
				string grpid = list.First().GrpId;
				foreach (var c in list)
				{
					// Example: group ids "A", "A", "B" stop at the third entry. A first entry with
					// an empty id fails at once. With a single selection this loop does not run,
					// so its group id is not checked.
					if (c.GrpId != grpid || c.GrpId == string.Empty)
					{
						MsgBox.Show("Виділені документи повинні бути згрупованими та належати до однієї групи.");
						return;
					}
				}
			}

			// Only the first card's code is queried; after the check above, it stands for the
			// whole group.
			ZvitData.RTFDocDS.RDLINKSRSTDataTable dt = ZvitInterface.ObjHelper.GetRTFs.GetLinkedDocsRst(new List<long> { list.First().CardCode }, Client.Globals.MainAndChildOrgCodes, 15000, 0, true);


			// Fewer than two linked documents leave nothing to structure, so the method returns
			// without showing the dialog or refreshing.
			if (dt.Count < 2) return;

			new EvreTix.RTFDoc.FormSetStructDoc(dt).ShowDialog();
			this.ShowDocs();
		}

		/// <summary>
		/// canSendPartner starts false, and every early return keeps it false. A row is rejected
		/// when it has no CODE, when it has a send person but no exchange code, or, under merged
		/// restrictions, when it is an unsent row of another firm.
		/// </summary>
		private void CanSendDoc(ZvitData.V2.DFDocsDS.GALSARIXRow row, out bool canSendPartner)
		{
			canSendPartner = false;
			if (row.IsCODENull())
				return;
			if (row.IsXCHGCODENull() && !row.IsSENDPERSONNull())
				return;
			if (row.IDORG != Client.Globals.CurrentFirmResolved)
				if (row.SENDSTT == 0)
					if (Client.Globals.MergedRstRestrictions)
						return;

			int sendStt = row.SENDSTT;
			// Only rows without a send person can qualify. Because && binds tighter than ||, the
			// PROCSPEC test applies only to the IncomeReceived and EmbedSigned statuses, not to
			// preceding statuses.
			if (row.IsSENDPERSONNull())
			{
				if (NaklFunction.IsPreceedingSendStatus((DocSendStt)sendStt) ||
					(sendStt == (int)DocSendStt.IncomeReceived || sendStt == (int)DocSendStt.EmbedSigned) && row.PROCSPEC != 0)
					canSendPartner = true;
			}

			// This char code overrides every test above and always disallows sending.
			if (!row.IsCHARCODENull() && row.CHARCODE == "PD010125")
			{
				canSendPartner = false;
			}
		}

		static void sbt_ToolClick(object sender, ToolClickEventArgs e)
		{
			EvreTix.FormCompanyParams.RunWithCommonsTabOpen(Client.Globals.MainWindow);
		}

		/// <summary>
		/// Runs DocManager.ImportDocumentList on a worker thread while this UI thread polls it
		/// every 300 ms and drives a progress dialog from the shared ppar counters.
		/// </summary>
		private void importXMLPCKZVBZDI_Execute(ToolBase tool)
		{
			// Set by the worker's catch and read only after the thread ends.
			Exception exThread = null;

			ProgressParamClient ppar = new ProgressParamClient();
			IProgress prog = MELVILIA.Config.MELVILIAEnvironment.GetObject<IProgress>();
			ppar.ProgressParam = prog.GetProgressParam();
			// Created lazily, only once the worker reports a ClientProgressMax above zero.
			object progressDialog = null;

			// The -1 values differ from any reported counter, so the first poll with progress
			// always pushes an update to the dialog.
			int oldClientProgressCur = -1;
			int oldClientProgressMax = -1;

			int oldProgressCur = -1;
			int oldProgressMax = -1;

			// True selects the combined dialog, where client steps drive the main bar and
			// ProgressParam drives the sub bar. False is used when there is a single client step,
			// and then ProgressParam drives the only bar.
			bool isClientProgress = true;

			// Set by the per-file import callback; it only decides whether the list is reloaded at
			// the end.
			bool somethingImported = false;

			try
			{
				System.Threading.Thread thread = new System.Threading.Thread(new System.Threading.ThreadStart(() =>
				{
					try
					{
						// Sets the worker's culture explicitly so the import parses and formats
						// with the application culture rather than the thread default.
						System.Threading.Thread.CurrentThread.CurrentCulture = MELVILIA.Config.MELVILIAEnvironment.AppCulture;
						System.Threading.Thread.CurrentThread.CurrentUICulture = MELVILIA.Config.MELVILIAEnvironment.AppCulture;
						EvreTix.Doc.DocManager.ImportDocumentList(true, false, EvreTix.Doc.ImportKind.AllXmlAndZvb, DocMoveType.No, (fileName) => { somethingImported = true; },
							false, ppar);
					}
					catch (Exception ex) { exThread = ex; }
				}));

				thread.Start();

				// Join returns false while the worker is still running; DoEvents keeps the window
				// responsive between checks.
				while (!thread.Join(300))
				{
					Application.DoEvents();

					if (ppar.ClientProgressMax > 0)
					{
						if (progressDialog == null)
						{
							// Example: ClientProgressMax 1 opens a plain dialog and switches
							// isClientProgress off. ClientProgressMax 5 opens a combined dialog
							// whose main bar shows client steps out of 5.
							if (ppar.ClientProgressMax == 1)
							{
								progressDialog = Client.Globals.MainWindow.ShowProgress("Зачекайте, триває імпорт...", "P2", 1);
								isClientProgress = false;
							}
							else
							{
								progressDialog = Client.Globals.MainWindow.ShowProgressCombined("Зачекайте, триває імпорт...", "P2", ppar.ClientProgressMax);
							}

						}

						if (isClientProgress)
						{
							// The dialog is touched only when a counter changed since the previous
							// poll.
							if (oldClientProgressCur != ppar.ClientProgressCur || oldClientProgressMax != ppar.ClientProgressMax)
							{
								oldClientProgressCur = ppar.ClientProgressCur;
								oldClientProgressMax = ppar.ClientProgressMax;

								Client.Globals.MainWindow.UpdateProgress(progressDialog, ppar.ClientProgressMax, ppar.ClientProgressCur);
							}
						}

						if (oldProgressCur != ppar.ProgressParam.ProgressCur || oldProgressMax != ppar.ProgressParam.ProgressMax)
						{
							oldProgressCur = ppar.ProgressParam.ProgressCur;
							oldProgressMax = ppar.ProgressParam.ProgressMax;

							if (isClientProgress)
							{
								Client.Globals.MainWindow.UpdateProgressSub(progressDialog, oldProgressMax, oldProgressCur);
							}
							else
							{
								Client.Globals.MainWindow.UpdateProgress(progressDialog, oldProgressMax, oldProgressCur);
							}
						}
					}
				}
			}
			finally
			{
				// Runs even if creating or starting the thread throws, so the dialog is closed and
				// the progress parameter is released in every case.
				if (progressDialog != null)
					Client.Globals.MainWindow.HideProgress(progressDialog);
				prog.DelProgressParam(ppar.ProgressParam.Id);
			}

			if (exThread != null)
			{
				// A worker error whose message starts with this prefix is shown in an error box.
				// Any other worker error is rethrown here on the UI thread.
				if (exThread.Message.Trim().StartsWith("Неможливо присвоїти значення"))
				{
					MsgBox.Show(exThread.Message, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Error);
				}
				else
					throw exThread;
			}

			if (somethingImported)
				this.ShowDocs();
		}

		private void importPrimaryXLS_Execute(ToolBase tool)
		{
			// Excel import requires the document-flow subsystem to be enabled for the current
			// firm; otherwise only the license warning is shown.
			if (!EvreTix.RTFDoc.DocFlowSubSys.IsEnabled(Client.Globals.CurrentFirm, false))
			{
				MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			if (EvreTix.RTFDoc.PDRstUtils.ImportPrimaryFromExcel())
				this.ShowDocs();
		}

		private void archiveDocs_Execute(ToolBase tool)
		{
			var autoArchiveIface = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.Archive.IRDHistory>();

			string qMoveToArchive = string.Empty;

			// The confirmation text depends on whether auto-archiving is on for the firm; without
			// the archive service the plain move question is used.
			if (autoArchiveIface != null && autoArchiveIface.CheckAutoArchiveIsOn(Client.Globals.CurrentFirm))
				qMoveToArchive = ZvitInterface.Doc.DocEditAction.QMoveToArchiveReal;
			else
				qMoveToArchive = ZvitInterface.Doc.DocEdit.MoveDocToArchive;

			qMoveToArchive += Environment.NewLine + "Примiтка: Необхiдно закрити документи, які ви бажаєте перенести до архіву.";

			if (MsgBox.Show(qMoveToArchive, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
			{
				return;
			}

			EvreTix.RTFDoc.PDRstUtils.DocInfoList list = GetDocInfoList();

			IReps preportsorgs = ObjHelper.GetReps;

			int moved = 0, blocked = 0;

			foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo doc in list)
			{
				// A non-empty resource id marks the document as blocked, so it is counted and
				// skipped rather than moved.
				if (ObjHelper.GetBlockedResource.GetDocResourceID(doc.CardCode) != Guid.Empty)
				{
					blocked++;
					continue;
				}

				Client.Globals.CurrentEvent(LogEnum.MoveDocFromInprocToArch, doc.DocDate.ToString("dd.MM.yyyy") + " " + doc.CharCode + " " + doc.DocName, doc.CardCode);
				// Each document is logged with its date, char code and name before DFDelFromInProc
				// removes it from the in-process list.
				preportsorgs.DFDelFromInProc(doc.CardCode, true);				
				moved++;
			}
			if (moved > 0) this.ShowDocs();

			string archiveText;
			// Example: 3 moved and 1 blocked gives the count message. 2 moved and none blocked
			// gives the "few" text. Otherwise the single-document text is used.
			if (blocked > 0)
			{
				archiveText = string.Format("Вдало перенесених документів: {0}. Заблокованих документів: {1}." + Environment.NewLine +
					"Для вдалого перенесення до архіву заблокваних документів необхідно їх закрити.", moved, blocked);
			}
			else if (moved > 1)
			{
				archiveText = ZvitInterface.Doc.DocEdit.MovedToArchiveFew;
			}
			else
			{
				archiveText = ZvitInterface.Doc.DocEdit.MovedToArchiveOne;
			}
			MsgBox.Show(archiveText, MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		/// <summary>
		/// Archives every document counted in _SummaryCalc.Summaries under the current filter
		/// conditions with one server call on a worker thread. The dialog's cancel button only sets
		/// StopProcess on the shared progress parameter.
		/// </summary>
		private void archiveAllDocs_Execute(ToolBase tool)
		{
			IReps repsIface = ZvitInterface.ObjHelper.GetReps;
			int allDocs = _SummaryCalc.Summaries.Count;
			if (MsgBox.Show("В архів будуть переміщені " + allDocs + " документів.", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) != DialogResult.OK)
			{
				return;
			}

			IProgress progressIface = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IProgress)) as IProgress;
			IProgressParam prms = progressIface.GetProgressParam();
			object progressDlg = Client.Globals.MainWindow.ShowProgressCanceled("Переміщення в архів", 1, new EventHandler(
				(object dlg, EventArgs args) =>
				{
					prms.StopProcess = true;
				}));
			Exception exArchive = null;
			try
			{
				Thread thread = new Thread(new ThreadStart(
					() =>
					{
						try
						{
							repsIface.ArchiveAllDocs(GalsaRixTypes.dfdocs, this.ParamsControl.Conditions, Client.Globals.CurrentFirm, Client.Globals.UserID, prms.Id, allDocs);
						}
						catch (Exception ex) { exArchive = ex; }
					}));
				thread.Start();
				// Every second the progress parameter is re-read by its id to get current
				// counters, because the archive call reports progress through that id.
				while (!thread.Join(1000))
				{
					if(prms!=null)
					prms = progressIface.GetProgressParam(prms.Id);
					Client.Globals.MainWindow.UpdateProgress(progressDlg, prms.ProgressMax, prms.ProgressCur);
					Application.DoEvents();
				}
				if(prms!=null)
					prms = progressIface.GetProgressParam(prms.Id);
				// The final re-read leaves ProgressCur at the finished count, which is used below
				// as the number of archived documents.
				progressIface.DelProgressParam(prms.Id);
			}
			finally
			{
				if (progressDlg != null)
					Client.Globals.MainWindow.HideProgress(progressDlg);
			}
			if (exArchive != null)
				MsgBox.Show(exArchive.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
			// Example: 40 of 50 archived before cancelling reloads the list and reports 40 of 50.
			if (prms.ProgressCur > 0)
				this.ShowDocs();
			MsgBox.Show("В архів переміщено " + prms.ProgressCur + " з " + allDocs + " документів.", MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		public void sendPrimary_Execute(ToolBase tool) { send_Execute(tool); }

		/// <summary>
		/// Passing null skips the ButtonTool branches of send_Execute in 1C mode, so SideSign is
		/// not rewritten.
		/// </summary>
		public void sendPartner_Execute(ToolBase tool) { send_Execute(null); }

		/// <summary>
		/// Splits the approvable selection in two. Route form2 documents with IncomeReceived status
		/// are accepted as incoming. All others are approved inside a crypto transaction. Documents
		/// failing canBeApproved are dropped.
		/// </summary>
		public void approve_Execute(ToolBase tool)
		{
			if (!IsUserAccessible(ZvitInterface.Adm.SettingsType.docControl)) { return; }

			ZvitInterface.RTFDoc.SendProto proto = new ZvitInterface.RTFDoc.SendProto();

			List<long> listAcceptIncomingDocument = new List<long>();
			List<long> listApproveDocuments = new List<long>();

			EvreTix.RTFDoc.PDRstUtils.DocInfoList list = GetDocInfoList(null, false);
			object waitDlg = Client.Globals.MainWindow.ShowWait("Зачекайте...");
			try
			{
				foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo doc in list)
				{
					if (canBeApproved(doc.CardCode, doc.IdOrg, (DocSendStt)doc.SendStt, (ZvitInterface.DocStatus)doc.Status, doc.SignNum ?? 0, (ZvitInterface.RTFDoc.RTFDocRoute)doc.Route))
					{
						if (doc.Route == (int)ZvitInterface.RTFDoc.RTFDocRoute.form2 && doc.SendStt == (int)ZvitInterface.DocSendStt.IncomeReceived)
						{
							listAcceptIncomingDocument.Add(doc.CardCode);
						}
						else
						{
							listApproveDocuments.Add(doc.CardCode);
						}
					}
				}

				// Returning here still hides the wait dialog in the finally block, but the list is
				// not reloaded.
				if (!listApproveDocuments.Any() && !listAcceptIncomingDocument.Any())
					return;


				if (listAcceptIncomingDocument.Any())
				{
					EvreTix.RTFDoc.RtfRstManager.AcceptIncomingDocument(listAcceptIncomingDocument);
				}
				// The lock from BeginCryptoTrans is released in finally even if approval throws.
				// Acceptance of incoming documents happens before the transaction starts.
				Guid? LockCrypto = EvreTix.Doc.DocSigner.BeginCryptoTrans(true);
				try
				{
					EvreTix.RTFDoc.PDRstUtils.ApproveDocuments(listApproveDocuments, ref proto, LockCrypto);
				}
				finally { EvreTix.Doc.DocSigner.EndCryptoTrans(LockCrypto); }
			}
			finally
			{
				Client.Globals.MainWindow.HideWait(waitDlg);
			}
			if (proto?.Count > 0)
			{
				EvreTix.RTFDoc.PDRstUtils.BuildAndShowProtocol(proto, false, true);
			}
			this.ShowDocs();
		}
		/// <summary>
		/// Creates one cancellation document per selected document. A reason is asked for only when
		/// more than one is selected; a single selection uses an empty reason.
		/// </summary>
		private void Cancel_Execute(ToolBase tool)
		{
			string _error;
			EvreTix.RTFDoc.PDRstUtils.DocInfoList list = GetDocInfoList();
			List<long> list_primarycode = new List<long>();
			string reason = string.Empty;
			if (list.Count > 1)
			{
				using (EvreTix.RTFDoc.FormInput form = EvreTix.RTFDoc.FormInput.Run("", "Вкажіть причину анулювання", true))
				{
					if (form.DialogResult == DialogResult.OK)
						reason = form.GetText.Trim();
					else
						return;
				}
			}
			foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo doc in list)
			{
				long newDocCode = ZvitInterface.ObjHelper.GetRtfDoc.CreateCancelationForDocument(doc.CardCode, doc.CharCode, doc.GUID, Client.Globals.CurrentFirm,
					Client.Globals.UserID, Client.Globals.CurrentFirmEDRPOU, out _error, reason);
				// A code below 1 means creation failed. The first failure ends the loop;
				// cancellations created earlier remain, and the list is not reloaded.
				if (newDocCode < 1)
				{
					if (string.IsNullOrEmpty(_error))
						_error = "Неможливо завантажити шаблон, перевірте з’єднання з платформою ПТАХ";
					MsgBox.Show(_error, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return;
				}
				list_primarycode.Add(newDocCode);
				EvreTix.RTFDoc.RtfRstManager.LogEvent(doc.CardCode, ZvitInterface.LogEnum.dcmnmCreated);
			}
			// A single successful cancellation opens the new document. Otherwise the names of all
			// created documents are listed.
			if (list.Count == 1 && list_primarycode.Count > 0)
				EvreTix.RTFDoc.PDRstUtils.OpenDocView(list_primarycode[0]);
			else
			{
				StringBuilder sbText = new StringBuilder("Створено:\r\n");
				foreach (long cardCode in list_primarycode)
				{
					string docName = ObjHelper.GetRTFs.GetDocName(cardCode);
					sbText.AppendLine(docName);
				}

				MsgBox.Show(sbText.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
			}
			this.ShowDocs();
		}

		bool Is1C { get { return Client.Globals.InteropMode == PrgInteropMode.int1C; } }
		/// <summary>
		/// Reloads when nothing is cached or _IdOrg differs from the current firm. Along with the
		/// settings, it refreshes the notification-letter read-only flag and four add permissions.
		/// Administrators get all four; other users get each one unless its J code (when
		/// IsCurrFirmJur) or F code returns AccessDenied.
		/// </summary>
		public override ZvitInterface.Adm.SubSystemSettingsCollection AccessSettings
		{
			get
			{
				if (_AccessSettings == null || _IdOrg != Client.Globals.CurrentFirm)
				{
					_AccessSettings =
						ObjHelper.GetManageRolesData.GetSubSystemSettings(
							new Dictionary<ZvitInterface.Adm.SubSystemSettingsProperty, object>
					{
						{ ZvitInterface.Adm.SubSystemSettingsProperty.UserID, Client.Globals.UserID },
						{ ZvitInterface.Adm.SubSystemSettingsProperty.IDORG, Client.Globals.CurrentFirm },
						{ ZvitInterface.Adm.SubSystemSettingsProperty.CodeSubSys, (long)ZvitInterface.SubSystems.docFlowSubSystem }
					});

                    ZvitInterface.RTFDoc.IRTFs preportsorgs = ObjHelper.GetRTFs;

					_PartnerNotifLetterReadOnly = preportsorgs.CheckIsTemplateReadOnly(this._InitUser,
						"CltMail", ZvitInterface.RTFDoc.NaklOpt.NaklOptAll);

					_CanAddNakl = (ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID)) ||
						preportsorgs.GetRTFDocumentStatus(this._InitUser, Client.Globals.IsCurrFirmJur ? "J12010" : "F12010",
						Client.Globals.CurrentFirm) != RDRestrictionKind.AccessDenied;
					_CanAdd2Forms = (ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID)) ||
						preportsorgs.GetRTFDocumentStatus(this._InitUser, Client.Globals.IsCurrFirmJur ? "J12012" : "F12012",
						Client.Globals.CurrentFirm) != RDRestrictionKind.AccessDenied;
					_CanAddExpNakl = (ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID)) ||
						preportsorgs.GetRTFDocumentStatus(this._InitUser, Client.Globals.IsCurrFirmJur ? "J12110" : "F12110",
						Client.Globals.CurrentFirm) != RDRestrictionKind.AccessDenied;
					_CanAddExp2Forms = (ObjHelper.GetUser.CheckUserAdministrator(Client.Globals.UserID)) ||
						preportsorgs.GetRTFDocumentStatus(this._InitUser, Client.Globals.IsCurrFirmJur ? "J12112" : "F12112",
						Client.Globals.CurrentFirm) != RDRestrictionKind.AccessDenied;
				}
				return _AccessSettings;
			}
			// The setter replaces only the cached settings and leaves the permission flags
			// unchanged.
			set
			{
				_AccessSettings = value;
			}
		}


		/// <summary>
		/// Works only in 1C mode. It forces SIDESIGN to Second on every selected document and then
		/// sends. A document that was already sent stops the method before sending, and updates
		/// already written for the documents before it are kept.
		/// </summary>
		public void sendFS_Execute(ToolBase t)
		{
			if (Is1C)
			{
				EvreTix.RTFDoc.PDRstUtils.DocInfoList list = GetDocInfoList();
				for (var i = 0; i < list.Count; i++)
				{
					if (list[i].SendStt != 0) 
						return;

					if(list[i].SideSign != (int)ZvitInterface.SideSign.Second)
						ObjHelper.GetRTFs.UpdateRDCARDField(list[i].CardCode, SIDESIGN, (int)ZvitInterface.SideSign.Second);

				}
				send_Execute(t);
			}
		}

		/// <summary>
		/// Does nothing while a wait dialog is open, without DocControl access, or with an empty
		/// selection.
		/// </summary>
		public void send_Execute(ToolBase t)
		{
			if (Client.Globals.WaitCount != 0) return;
			if (!IsUserAccessible(ZvitInterface.Adm.SettingsType.DocControl)) { return; }
			EvreTix.RTFDoc.PDRstUtils.DocInfoList list = GetDocInfoList(null, false);
			if (list == null || list.Count == 0) return;
			if (Is1C)
			{
				if (t is ButtonTool)
				{
					// In 1C mode, the "send" key marks documents meeting the first-sign condition
					// as First in the database and in the list. The "sendFS" key marks all
					// documents as Second.
					if (((ButtonTool)t).Key.Equals("send", StringComparison.OrdinalIgnoreCase))
					{
						for (var i = 0; i < list.Count; i++)
						{
							if (ZvitShared.Helpers.RTFDocMailFilterHelper.IsFirstSignCondition(list[i].CardCode))
							{
								ObjHelper.GetRTFs.UpdateRDCARDField(list[i].CardCode, SIDESIGN, (int)ZvitInterface.SideSign.First);
								list[i].SideSign = (int)ZvitInterface.SideSign.First;
							}
						}
					}
					if (((ButtonTool)t).Key.Equals("sendFS", StringComparison.OrdinalIgnoreCase))
					{
						for (var i = 0; i < list.Count; i++)
						{
							ObjHelper.GetRTFs.UpdateRDCARDField(list[i].CardCode, SIDESIGN, (int)ZvitInterface.SideSign.Second);
							list[i].SideSign = (int)ZvitInterface.SideSign.Second;
						}
					}
				}
			}
			else
			{
				// Outside 1C mode only the in-memory SideSign is changed to Second; the card in
				// the database is not updated.
				for (var i = 0; i < list.Count; i++)
				{
					if (ZvitShared.Helpers.RTFDocMailFilterHelper.IsFirstSignCondition(list[i].CardCode) && list[i].SideSign != (int)ZvitInterface.SideSign.Second)
					{
						list[i].SideSign = (int)ZvitInterface.SideSign.Second;
					}
				}
			}

			// SendPartner receives callbacks that raise and lower _LockRefresh around its work,
			// and one that reloads the list.
			EvreTix.RTFDoc.PDRstUtils.SendPartner(list, AccessSettings,
				delegate { _LockRefresh++; },
				delegate { _LockRefresh--; },
				delegate { this.ShowDocs(); }
				);
		}

		private void sendAgain_Execute(ToolBase tool)
		{
			if (Client.Globals.WaitCount != 0) return;
			if (!IsUserAccessible(ZvitInterface.Adm.SettingsType.DocControl)) { return; }

			EvreTix.RTFDoc.PDRstUtils.DocInfoList list = GetDocInfoList();
			if (list == null || list.Count == 0) return;

			if (MsgBox.Show("Обрані документи будуть відправлені повторно. Продовжити?",
					MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				// The selection is read again here for the actual send after the confirmation.
				EvreTix.RTFDoc.PDRstUtils.SendAgain(GetDocInfoList(),
					delegate { _LockRefresh++; },
					delegate { _LockRefresh--; },
					delegate { this.ShowDocs(); }
					);
			}
		}

		private void revoke_Execute(ToolBase tool)
		{
			// The list is reloaded only when Revoke returns true.
			if (EvreTix.RTFDoc.PDRstUtils.Revoke(GetDocInfoList()))
				this.ShowDocs();
		}

		private void linkedDocsShowAllways_Execute(ToolBase tool)
		{
			_ShowLinkedDocsAlways = ((StateButtonTool)tool).Checked;
			((EvreTix.Doc.DocProps.UCPropsTab)_PropsTabViewer).DisableCloseButtonForLinked = ((StateButtonTool)tool).Checked;
			this.RefreshCurRecord(true);
		}

		private void rvsDocsShowAllways_Execute(ToolBase tool)
		{
			_ShowRVSDocsAlways = ((StateButtonTool)tool).Checked;
			this.RefreshCurRecord(true);
		}

		private void rvsDocsShowSelSums_Execute(ToolBase tool)
		{
			// Always sets the flag to true, whatever the tool's state.
			_ShowRVSDocsSelSums = true;
			this.RefreshCurRecord(true);
		}

		private void NextXchgStep_Execute(ToolBase tool)
		{
			EvreTix.RTFDoc.PDRstUtils.DocInfoList list = GetDocInfoList();
			foreach (EvreTix.RTFDoc.PDRstUtils.DocInfo doc in list)
			{
				// Each selected document is switched to its next route one at a time before a
				// single reload.
				ZvitInterface.ObjHelper.GetReps.DFSwitchDocToNextRoute(doc.CardCode, SDoc.dfdocs);
			}
			this.ShowDocs();
		}

		public ZvitData.V2.DFDocsDS.GALSARIXRow CurRow
		{
			get
			{
				// Returns null when nothing is current or the row is not a GALSARIX row.
				System.Data.DataRowView view = bsDocs.Current as System.Data.DataRowView;
				if (view == null)
					return null;
				return view.Row as ZvitData.V2.DFDocsDS.GALSARIXRow;
			}
		}

		protected override void CheckFieldProps(string name, out bool disabledByDefault, out bool disabledPermanently)
		{
			// Columns listed in HiddenByDefaultColumns start disabled.
			disabledByDefault = (Array.IndexOf(HiddenByDefaultColumns, name) >= 0);

			// EDRPOU, DEPT and DEPTNAME are locked when no hardware key is present or in 1C mode.
			// For example, DEPT with a key present outside 1C mode stays available.
			disabledPermanently = (!Client.Globals.MainWindow.HWKeyPresent
				|| Is1C) && (name == "EDRPOU" || name == "DEPT" || name == "DEPTNAME");

			// The CHECKCONTR column is also locked in 1C mode.
			if (name == CHECKCONTR && Is1C)
			{
				disabledPermanently = true;
			}
        }
	}
}
