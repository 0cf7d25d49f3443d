/*
 * CtxProvider connects the abstract Ctx callbacks and settings to the running desktop client. The
 * constructor assigns each handler delegate a lambda that forwards to DocSigner, to a dialog form,
 * or to Client.Globals.MainWindow. Most properties read and write Client.Globals directly, and
 * many have setters that discard the value. The instance shares three pieces of state between
 * members: _CryptTrans, which BeginCryptoTransHandler sets and the key-query handlers pass on; the
 * per-firm key caches; and the cached child org list. Key-query handlers pass whatever _CryptTrans
 * holds, which is null until BeginCryptoTransHandler has run.
 */
using System;
using System.Collections.Generic;
using MELVILIA.Config;
using Infragistics.Win.UltraWinEditors;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using System.Windows.Forms;
using ZvitData;
using EvreTix.CorrespondenceJournal;
using EvreTix.CorrespondenceJournal.Settings;
using EvreTix.Doc;
using EvreTix.Mail;
using EvreTix.Nakl.Exchange;
using EvreTix.RTFDoc;
using ZvitInterface;
using ZvitInterface.RTFDoc;
using ZvitShared.AutomaticProcessing.Settings;
using ZvitShared.Helpers;
using ZvitShared.Mechanics;
using ZvitShared.MailFiltering;

namespace EvreTix
{
	using Utils = ZvitClientInterface.Utils;

	[Serializable]
	public class CtxProvider: Ctx
	{
		/// <summary>
		/// Key caches keyed by firm code. KeysCache never adds to this dictionary in place; it
		/// builds a copy and swaps it in. Because of that, a foreach over the old dictionary, such
		/// as the one in ClearTempKeys, is not disturbed when a new firm's cache appears.
		/// </summary>
		Dictionary<long, SharedKeysCache> _OrgKeysCaches = new Dictionary<long, SharedKeysCache>();

		/// <summary>
		/// Every lambda here captures this, so fields like _CryptTrans are read when a handler is
		/// invoked, not when it is assigned.
		/// </summary>
		public CtxProvider()
		{
			// Both certificate-based key queries use the current crypto transaction id, so a key
			// found inside an open transaction can be tied to it.
			this.QueryAdditionalKeysWithCertHandler = (certif, signState) =>
				{
					return Doc.DocSigner.QueryKey(certif, signState, _CryptTrans);
				};
			this.QueryAdditionalKeyWithCertByInfoHandler = (certif, signInfo) =>
			{
				return Doc.DocSigner.QueryKey(certif, signInfo, _CryptTrans);
			};
			// The single card code is wrapped in a one-element list to fit DocSigner's list
			// parameter. The proto argument is passed by ref, so any replacement made by DocSigner
			// reaches the caller.
			this.IncludeSignMatrixSettings = (
				(SignInfo nextSign, long cardCode, ref SendProto proto, bool force) =>
			{
				return EvreTix.Doc.DocSigner.IncludeSignMatrixSettings(
					nextSign, new List<long>() { cardCode }, ref proto, force);
			});
			this.QueryAdditionalKeysHandler = (lx, signInfo, subSys, cardCodes) =>
			{
				return
					EvreTix.Doc.DocSigner.QuerySignKeyForSignStage(
						lx, signInfo, subSys, cardCodes, _CryptTrans);
			};
			// Decrypt-key queries go through the private method tm, which turns DocSigner's dialog
			// result into a bool.
			QueryDecryptKey = new QueryDecryptKey(tm);
			this.QueryDocResponse = EvreTix.Doc.DocSigner.QueryDocResponse;
			// These wait-window handlers call MainWindow without a null check, so they need the
			// main window to exist.
			this.HideWaitHandler = (wait) =>
			{
				Client.Globals.MainWindow.HideWait(wait);
			};
			this.ShowWaitHandler = (text) =>
			{
				return Client.Globals.MainWindow.ShowWait(text);
			};
			this.RefreshViewHandler = (onlyCurrent) =>
			{
				Client.Globals.MainWindow.RefreshView(onlyCurrent);
			};
			this.ShowSelAddrHandler = (addrType) =>
				{
					return FormSelAddr.ShowSelAddr(addrType);
				};
			this.ShowSelAddrHandler3 = (addrType, PartNum, isCertReq) =>
				{
					return FormSelAddr.ShowSelAddr(addrType, PartNum, isCertReq);
				};
			this.ShowSelAddrHandler4 = (addrType, PartNum, isCertReq, formPrgGrp) =>
				{
					return FormSelAddr.ShowSelAddr(addrType, PartNum, isCertReq, formPrgGrp);
				};
			this.ProcessMailTestHandler = (addrRow, showInfo) =>
				{
					return FormSelAddr.ProcessMailTest(addrRow, showInfo);
				};
			// Only the Common and Sings pages open a tab of the company-parameters form; any other
			// page value does nothing.
			this.ShowFirmParamsHandler = (page) =>
			{
				switch (page)
				{
					case FirmParamsPage.Common:
						FormCompanyParams.RunWithCommonsTabOpen(Client.Globals.MainWindow);
						break;
					case FirmParamsPage.Sings:
						FormCompanyParams.RunWithSigningTabOpen(Client.Globals.MainWindow);
						break;
					default:
						break;
				}
			};
			// The null check lets status progress be reported before the main window exists
			// without throwing.
			this.UpdateStatusProgressHandler = (text, progressMax, progressCur) =>
			{
				if (Client.Globals.MainWindow != null)
					Client.Globals.MainWindow.UpdateStatusProgress(text, progressMax, progressCur);
			};
			this.UpdateWaitCaptionHandler = (wait, waitCaption) =>
			{
				if (Client.Globals.MainWindow != null)
					Client.Globals.MainWindow.UpdateWaitCaption(wait, waitCaption);
			};
			// When called from a worker thread, the update is marshalled to the UI thread through
			// Invoke, which blocks until it has run. On the UI thread it runs directly. Nothing
			// happens at all when MainWindow is null.
			this.UpdateProgressHandler = (progress, progressMax, progressCur, newText) =>
			{
				if (Client.Globals.MainWindow != null)
					if (Client.Globals.MainForm.InvokeRequired)
					{
						Client.Globals.MainForm.Invoke(new MethodInvoker(() =>
						{
							Client.Globals.MainWindow.UpdateProgress(progress, progressMax, progressCur, newText);
						}));
					}
					else
						Client.Globals.MainWindow.UpdateProgress(progress, progressMax, progressCur, newText);
			};
			this.ShowStatusProgressHandler = (text) =>
			{
				if (Client.Globals.MainWindow != null)
					Client.Globals.MainWindow.ShowStatusProgress(text);
			};
			// Both protocol viewers first run the offline patch check, then open the protocol
			// form.
			this.ShowProtoExHandler = (prt) =>
			{
				Client.Globals.MainWindow.CheckNewPatchesOffline();
				FormMailProto.ShowProtoEx(prt);
			};
			this.ShowProtoExHandler2 = (prt, c1, auto) =>
			{
				Client.Globals.MainWindow.CheckNewPatchesOffline();
				FormMailProto.ShowProtoEx(prt, c1, auto);
			};
			this.AddSubPanelWithTextHandler = (message) =>
			{
				Client.Globals.MainWindow.AddSubPanelWithText(message);
			};
			this.GetKeyByAnotherCertKeyHandler =
				(certTable, certType) =>
				{
					return DocSigner.GetKeyByAnotherCertKey(certTable, certType);
				};
			// BeginCryptoTrans(false) returns the id that later key queries pass on.
			// EndCryptoTrans does not reset the field, so it keeps the last id after the
			// transaction ends.
			this.BeginCryptoTransHandler = () =>
				{
					_CryptTrans = DocSigner.BeginCryptoTrans(false);
				};
			this.EndCryptoTransHandler = () =>
				{
					DocSigner.EndCryptoTrans(_CryptTrans);
				};
			// This reports DocSigner's own transaction flag, not whether _CryptTrans is set.
			this.IsInCryptoTransHandler = () =>
				{
					return DocSigner.InCryptoTrans;
				};
			// Returns false when there is no main window. Otherwise it returns the main window's
			// own answer.
			this.RefreshViewSpecialHandler = (eventKind) =>
				{
					return
						(Client.Globals.MainWindow != null) &&
								Client.Globals.MainWindow.
									RefreshViewSpecial(eventKind);
				};
			this.ResetMailMsgCtrlHandler = (reloadData, reloadOnlyExist) =>
				{
					if (Client.Globals.MainWindow != null)
						Client.Globals.MainWindow.ResetMailMsgCtrl(reloadData, reloadOnlyExist, false);
				};
			this.ExportPlannedPdfDocumentsHandler = () =>
				{
					EvreTix.Mail.MailerHelper.ExportPlannedPdfDocuments();
				};
			this.QuerySkFromListHandler = (certTable, topSignState) =>
					{
						return
							EvreTix.Doc.DocSigner.QuerySkFromList(certTable, topSignState, _CryptTrans);
					};
			this.ReSetOrgInfoHandler = () =>
					{
						EvreTix.Doc.DocSigner.ReSetOrgInfo();
					};
			this.ClearAllKeysHandler = () =>
					{
						EvreTix.Doc.DocSigner.ClearAll();
					};
			this.DocFlowSubSysEnabledHandler = (idOrg, excise) =>
					{
						return
							EvreTix.RTFDoc.DocFlowSubSys.IsEnabled(idOrg, excise);
					};
			this.GetWarnMessageHandler = () =>
					{
						return ZvitClientInterface.LicenseMessage.GetWarnMessage();
					};
			this.GetWarnMessageRetHandler = () =>
					{
						return ZvitClientInterface.LicenseMessage.GetWarnMessageRet();
					};
			this.GetRefBookUpdaterHandler = () =>
					{
						return new RefBookUpdaterClient(Client.Globals.Ctx);
					};
			// The dialog is shown on the main thread, and ret is read after RunInMainThread
			// returns. OK yields the entered text, and any other dialog result yields null.
			this.QueryCommentHandler = (documentName, caption, check, partnerEdrpou) =>
					{
						string ret = String.Empty;
						Utils.RunInMainThread(() =>
							{
								using (FormInput frm = FormInput.Run(
									documentName, caption, check, partnerEdrpou, true))
								{
									ret = frm.DialogResult == DialogResult.OK ? frm.GetText : null;
								}
							});

						return ret;
					};
			this.HideStatusProgressHandler = () =>
					{
						if (Client.Globals.MainWindow != null)
							Client.Globals.MainWindow.HideStatusProgress();
					};
			// The modal dialog is run on the main thread and disposed when it closes.
			this.ShowFormAbsentIPNHandler = (docNames, caption) =>
						{
							Utils.RunInMainThread(() =>
							{
								using (var frm = new FormAbsentIPN(docNames, caption))
								{
									frm.ShowDialog();
								}
							});

						};
			this.ShowShutDownStationHandler = (header, message, realizationUrl) =>
							{
								FormShutDownStation.Show(header, message, realizationUrl);
							};
			// The fourth argument of CallFormTextPrmSafe is always passed as null here.
			this.CallFrmTextPrmDelegateHandler = (year, proto, caption, buttons) =>
							{
								return
									FormTextPrm.CallFormTextPrmSafe(
										year, proto, caption, null, buttons);
							};
			// This goes through Globals rather than Client.Globals and returns the main window's
			// exit decision for the check flag.
			this.ExitMainHandler = (check) =>
							{
								return Globals.MainWindow.ExitMain(check);
							};
			this.LockRefreshViewHandler = () =>
								{
									if (Client.Globals.MainWindow != null)
										Client.Globals.MainWindow.LockRefreshView();
								};
			this.UnlockRefreshViewHandler = () =>
								{
									if (Client.Globals.MainWindow != null)
										Client.Globals.MainWindow.UnlockRefreshView();
								};
			this.ShowExportStatusHandler = (text) =>
								{
									if (Client.Globals.MainWindow != null)
										Client.Globals.MainWindow.ShowExportStatusPanel(text);
								};
			this.HideExportStatusHandler = () =>
								{
									if (Client.Globals.MainWindow != null)
										Client.Globals.MainWindow.HideExportStatusPanel();
								};
			this.ShowPDFExportStatusMessageHandler = (err) =>
								{
									if (Client.Globals.MainWindow != null)
										Client.Globals.MainWindow.ShowPDFExportStatusMessage(err);
								};
			// Val2 and Val3 are passed by ref, so the form writes its results back into the
			// argument object the caller holds.
			this.CallFormPrintOtherDocInfoHandler = (arg) =>
								{
									return EvreTix.Doc.FormPrintOtherDocInfo.CallFormPrintOtherDocInfo(
										arg.Val1, ref arg.Val2, ref arg.Val3, arg.Val4);
								};
			// The value is returned as object so that the Invoke path, which yields object, and
			// the direct path share one return type. curVal is not forwarded; only text and maxVal
			// reach ShowProgress.
			this.ShowProgressHandler = (text, maxVal, curVal) =>
								{
									if (Client.Globals.MainForm.InvokeRequired)
									{
										return Client.Globals.MainForm.Invoke(
											new GuiShowProgressDelegate((t, m) =>
													{
														return Client.Globals.MainWindow.ShowProgress(t, m);
													}),
											text, maxVal);
									}
									else
									{
										return Client.Globals.MainWindow.ShowProgress(text, maxVal);
									}
								};
			// This mirrors ShowProgressHandler: it marshals to the UI thread when needed and
			// blocks until the progress is hidden.
			this.HideProgresHandler = (progress) =>
								{
									if (Client.Globals.MainForm.InvokeRequired)
									{
										Client.Globals.MainForm.Invoke(
											new System.Windows.Forms.MethodInvoker(() =>
													{
														Client.Globals.MainWindow.HideProgress(progress);
													}));
									}
									else
										Client.Globals.MainWindow.HideProgress(progress);
								};
			// The dialog is owned by the main window's Win32 handle. Cancelling returns null; OK
			// returns the chosen path.
			this.QueryFolderFromUserHandler = () =>
								{
									using (FolderBrowserDialog dlg = new FolderBrowserDialog())
									{
										if (
											dlg.ShowDialog(Client.Globals.MainWindow.Win32Window) !=
											DialogResult.OK)
											return null;

										return dlg.SelectedPath;
									}
								};
			// A null or empty directory or file name leaves the dialog's default in place. Any
			// result other than OK returns null. Unlike the folder dialog, this one is shown
			// without an owner window.
			this.QueryUserSaveFileHandler = (initialDirectory, fileName, title, checkPathExists) =>
								{
									using (SaveFileDialog dlg = new SaveFileDialog())
									{
										dlg.CheckPathExists = true;
										dlg.Title = title;
										if (!String.IsNullOrEmpty(initialDirectory))
											dlg.InitialDirectory = initialDirectory;
										if (!String.IsNullOrEmpty(fileName))
											dlg.FileName = fileName;
										if (dlg.ShowDialog() != DialogResult.OK)
											return null;

										return dlg.FileName;
									}
								};
			// The settings type is created by reflection from the assembly and type names. If the
			// object is not an AutoProcItemSettBase, the handler returns null. Settings load with
			// all-null arguments. Only parameters with a non-empty string value enter the result.
			// For example, names {"A","B"} with A = "x" and B = "" give {A: "x"}. A repeated name
			// with a value makes Dictionary.Add throw.
			this.QueryAutoProcParamsHandler = (assemblyName, typeName, paramNames) =>
								{
									AutoProcItemSettBase settings =
										Activator.CreateInstance
										(Client.Globals.MainWindow.RetrieveType(assemblyName,
											typeName)) as AutoProcItemSettBase;

									if (settings != null)
									{
										settings.LoadSettings (null, null, null);
										Dictionary<string, string> dic = new Dictionary<string, string>();

										foreach (var param in paramNames)
										{
											object val = settings.GetPropValue (param);

											if (val != null && val.ToString().Length > 0)
											{
												dic.Add(param, val.ToString());
											}
										}

										return dic;
									}

									return null;
								};
			// Returns false when the helper fails to initialise, when the user cancels the signer
			// choice, or when Check fails. If an exception is thrown, it is logged and shown and
			// ret is false.
			this.QueryAllRequiredCertHandler = (certNeeds, lastSignsInCmpl)
					=>
				{
					bool ret = true;
					Utils.RunInMainThread(() =>
					{
						try
						{
							CertSettingsHelper helper = new
								CertSettingsHelper(certNeeds, lastSignsInCmpl);
							if (helper.InitRes)
							{
								// When a choice is needed, only a non-OK close of FormCheckSigners
								// clears ret; an OK close leaves it true. Without a choice, the
								// helper's own Check result decides.
								if (helper.NeedQueryChoise)
								{
									using (CorrespondenceJournal.Settings.FormCheckSigners frm =
										new CorrespondenceJournal.Settings.FormCheckSigners(helper))
									{
										if (frm.ShowDialog() != DialogResult.OK)
										{
											ret = false;
										}
									}
								}
								else
								{
									ret = helper.Check(null);
								}
							}
							else
							{
								ret = false;
							}
						}
						catch (Exception ex)
						{
							// The exception is logged under the label CtxProvider.PreStart, then
							// its full text is shown to the user.
							Logger.LogException("CtxProvider.PreStart", ex);
							MsgBox.Show(ex.ToString());
							ret = false;
						}
					});
					return ret;
				};

			// Enabling receive turns off receive_all and turns on stop_receive, and disabling does
			// the reverse. Both flags of each ZButtonState take the same value. The
			// default-processing query is hidden only when enabling.
			this.SwitchReceiveHandler = (enable)
					=>
				{
					Utils.RunInMainThread(() =>
					{
						Utils.SetButtonStatesSimultaneously(new ZButtonState[]
							{
								new ZButtonState("receive_all", !enable, !enable),
								new ZButtonState("stop_receive", enable, enable)
							});
						if (enable)
							Client.Globals.MainWindow.HideDefProcQuery();
					});
				};

			// Same switching as SwitchReceiveHandler, applied to the auto-receive button pair.
			this.SwitchAutoReceiveHandler = (enable)
					=>
				{
					Utils.RunInMainThread(() =>
					{
						Utils.SetButtonStatesSimultaneously(new ZButtonState[]
							{
								new ZButtonState("autoreceive_all", !enable, !enable),
								new ZButtonState("stop_autoreceive", enable, enable)
							});
						if (enable)
							Client.Globals.MainWindow.HideDefProcQuery();
					});
				};

			// Returns true only when the signer dialog is closed with OK.
			this.SelectFewCertsHandler = (certif, enciptherCerts)
					=>
				{
					using (CorrespondenceJournal.Settings.FormCheckSigners frm =
						new CorrespondenceJournal.Settings.FormCheckSigners(certif, true))
					{
						if (frm.ShowDialog() != DialogResult.OK)
							return false;
					}
					return true;
				};
			this.ShowErrorHandler = (lst) =>
				{
					DocOperations.ShowError(lst);
				};

			// If the correction form is not confirmed with OK, every document in the input list is
			// appended to checkFailedList. On OK, nothing is added.
			this.CorrectSignersHanlder = (naklMainTableList, checkFailedList, signerChecker)
					=>
				{
					Nakl.FormCorrectDocRP frm = null;
					frm = Client.Globals.MainWindow.CreateForm<Nakl.FormCorrectDocRP>(
						naklMainTableList, signerChecker, true);
					if (Client.Globals.MainWindow.SafeShowDialog(frm) != DialogResult.OK)
					{
						checkFailedList.AddRange(naklMainTableList);
					}
				};
			this.ResolvePartnerInfoMismatchHandler = (prms)
					=>
				{
					FormResolveFewPartnerMismatch.Show(prms);
				};
			this.CheckIsDocOpenInEFORMHandler = (cardCode)
					=>
				{
					return Client.Globals.MainWindow.CheckIsDocOpen(cardCode);
				};
			// Application.DoEvents pumps pending window messages, so UI events can run
			// re-entrantly inside the caller's work.
			this.DoEventsHandler = ()
					=>
				{
					Application.DoEvents();
				};
			// User config reads and saves go straight to UserConfig by section name.
			this._GetUserConfigHandler = (name)
					=>
				{
					return UserConfig.GetConfig(name);
				};
			this._SaveUserConfigHandler = (name, cfg)
					=>
				{
					UserConfig.SaveConfig(name, cfg);
				};
			this.SetMenuItemsEnabledHandler = (menuItems, enabled)
					=>
				{
					RTFDoc.RTFView.RTFDocMenus.UpdateMenuStatusEnabled(enabled, menuItems);
				};
			this.SetMenuItemsVisibleHandler = (menuItems, visible)
					=>
				{
					RTFDoc.RTFView.RTFDocMenus.UpdateMenuStatusVisible(visible, menuItems);
				};
			this.GetRefBookRecordHandler = (dt, num, lblDict)
				=>
			{
				return FormZvitSpr.GetRecord(dt, num, lblDict);
			};
			// The three zoom handlers write to MainWindow without a null check, so the main window
			// must exist.
			this.SetZoomCtrlHandler = 
				(c)
				=>
			{

				Client.Globals.MainWindow.SetZoomCtrl(c);
			};
			this.SetPercentTxtHandler =
				(t)
				=>
			{
				Client.Globals.MainWindow.SetPercentTxt(t);
			};
			this.SetZoomVisibleHandler =
				(v)
				=>
			{
				Client.Globals.MainWindow.tbZoomVisible = v;
			};
			// These are static handlers on RepSender. Constructing any CtxProvider overwrites them
			// for the whole process, with the same DocManager methods.
			ZvitShared.Mechanics.RepSender.SendDocumentsToPdrHandler = EvreTix.Doc.DocManager.SendDocumentsToPdr;
			ZvitShared.Mechanics.RepSender.SendDocumentWithKvtToPdrHandler = EvreTix.Doc.DocManager.SendDocumentWithKvtToPdr;
			ZvitShared.Mechanics.RepSender.SignAndSendNNRequestHandler = EvreTix.Doc.DocManager.SignAndSendNNRequest;
			this.GetKeyFromCacheHandler = GetKeyFromCacheLocal;
			this.AddLogEvents = (cardCodes, signInfo) =>
				{
					Doc.DocSigner.AddLogEvents(cardCodes, signInfo);
				};
			this.GetDocContactListHandler = (edrpou, dept, docName, docNum, docDate) =>
					{
						return EvreTix.Doc.FormSelectRefRecepientsNew.GetDocContactList(
							edrpou, dept, docName, docNum, docDate);
					};
		}

		/// <summary>
		/// Without a transaction id there is no key lookup and the result is null. Otherwise
		/// DocSigner looks the key up by signers within that transaction.
		/// </summary>
		private CertSk GetKeyFromCacheLocal(Guid? cryptTrans, DocSignState signState, CertAppointment app, params string[] signers)
		{
			if (cryptTrans != null)
			{
				return Doc.DocSigner.GetKeyBySigners(cryptTrans, signState, app, signers);
			}
			else
				return null;
		}

		#region top
		/// <summary>
		/// Properties in this region forward to Client.Globals. Where a setter body is empty, the
		/// assigned value is ignored and the getter keeps returning the global.
		/// </summary>
		public override string FirmEDRPOU
		{
			get { return Client.Globals.CurrentFirmEDRPOU; }
			set { Client.Globals.CurrentFirmEDRPOU = value; }
		}

		public override string FirmDept
		{
			get { return Client.Globals.CurrentFirmDept; }
			set { Client.Globals.CurrentFirmDept = value; }
		}

		public override string FirmName
		{
			get { return Client.Globals.CurrentFirmName; }
			set { Client.Globals.CurrentFirmName = value; }
		}

		public override long FirmCode
		{
			get { return Client.Globals.CurrentFirm; }
			set { Client.Globals.CurrentFirm = value; }
		}

		/// <summary>
		/// The list comes from Client.Globals; assigning this property has no effect.
		/// </summary>
		public override List<long> BundledOrgCodes
		{
			get { return Client.Globals.MainAndChildOrgCodes; }
			set { }
		}

		/// <summary>
		/// Child org codes of the current firm with duplicates removed, order of first appearance
		/// kept. Example: 5, 7, 5 gives 5, 7. Cached, and recomputed when CurrentFirm changes.
		/// </summary>
		public override List<long> ChildOrgCodes
		{
			get
			{
				if (_ChildOrgCodes == null || _ChildOrgCodesFirm != Client.Globals.CurrentFirm)
				{
					long firm = Client.Globals.CurrentFirm;
					List<long> lst = ObjHelper.GetOrg.GetAllChildOrgCodes(firm);
					List<long> lst2 = new List<long>();
					foreach (long idOrg in lst)
					{
						// Contains scans the growing list, so deduplication costs time quadratic
						// in the list length.
						if (!lst2.Contains(idOrg)) lst2.Add(idOrg);
					}
					_ChildOrgCodes = lst2;
					_ChildOrgCodesFirm = firm;
				}
				return _ChildOrgCodes;
			}
			set
			{
			}
		}

		/// <summary>
		/// Cache behind ChildOrgCodes. _ChildOrgCodesFirm records the firm the list was built for
		/// and matters only while the list is non-null.
		/// </summary>
		List<long> _ChildOrgCodes = null;
		long _ChildOrgCodesFirm;

		public override bool CanAlterEDK
		{
			get { return Client.Globals.LowEDKPriority; }
			set { Client.Globals.LowEDKPriority = value; }
		}

		public override bool IsFirmJur
		{
			get { return Client.Globals.IsCurrFirmJur; }
			set { }
		}

		public override bool IsNet
		{
			get { return ZvitShared.Client.ResourceLifeTimeManager.IsNetRealization; }
			set { }
		}

		public override string UserLogin
		{
			get { return Client.Globals.UserLogin; }
			set { Client.Globals.UserLogin = value; }
		}

		public override long IdUser
		{
			get { return Client.Globals.UserID; }
			set { Client.Globals.UserID = value; }
		}

		public override bool RcvRepsFromChild
		{
			get { return Client.Globals.RcvRepsFromChild; }
			set
			{
			}
		}

		public override bool SendRepsToMain
		{
			get { return Client.Globals.SendRepsToMain; }
			set
			{
			}
		}

		public override bool SendKvtToMain
		{
			get { return Client.Globals.SendKvtToMain; }
			set
			{
			}
		}

		public override string CurDeptPdr
		{
			get { return Client.Globals.CurDeptPdr; }
			set
			{
			}
		}

		public override string CurDeptPdrName
		{
			get { return Client.Globals.CurDeptPdrName; }
			set
			{
			}
		}

		public override string MainOrgXchgCert
		{
			get { return Client.Globals.MainOrgXchgCert; }
			set
			{
			}
		}

		public override SignCheckParams SignCheckParams
		{
			get { return Client.Globals.SignCheckParams; }
			set
			{
			}
		}

		/// <summary>
		/// The signer-check flags for invoices, RTF documents and RRO are read-only views of the
		/// global settings.
		/// </summary>
		public override bool CheckNaklSigner
		{
			get { return Client.Globals.NNCheckSigner; }
		}

		public override bool CheckRTFSigner
		{
			get { return Client.Globals.RTFCheckSigner; }
		}

		public override bool CheckRROSigner
		{
			get { return Client.Globals.RROCheckSigner; }
		}

		public override bool DemoMode
		{
			get { return Client.Globals.DemoMode; }
			set
			{
			}
		}

		public override string DirINN
		{
			get { return Client.Globals.GetDirINN; }
			set { }
		}

		public override string BuhINN
		{
			get { return Client.Globals.GetBuhINN; }
			set { }
		}

		public override Guid BlockUserID
		{
			get { return Client.Globals.BlockUserID; }
			set { }
		}

		public override bool InZvit
		{
			get { return Client.Globals.InZvit; }
			set { }
		}

		public override bool UseOCSP_TSP
		{
			get { return Client.Globals.UseOCSP_TSP; }
			set { }
		}

		public override bool UseGovTSP
		{
			get { return Client.Globals.UseGovTSP; }
			set { }
		}

		public override bool InRcvMail
		{
			get { return Client.Globals.InRcvMail; }
			set { Client.Globals.InRcvMail = value; }
		}

		public override bool InAutoRcvMail
		{
			get { return Client.Globals.InAutoRcvMail; }
			set { Client.Globals.InAutoRcvMail = value; }
		}

		public override PdfExportStatus PdfExportState
		{
			get { return Client.Globals.PdfExportState; }
			set { Client.Globals.PdfExportState = value; }
		}


		public override bool NeedStopRcvMail
		{
			get { return Client.Globals.NeedStopRcvMail; }
			set { Client.Globals.NeedStopRcvMail = value; }
		}

		public override bool NeedStopAutoRcvMail
		{
			get { return Client.Globals.NeedStopAutoRcvMail; }
			set { Client.Globals.NeedStopAutoRcvMail = value; }
		}

		/// <summary>
		/// The exposed value is the negation of PDRstUtils.EDKChecksDisabled; assignments are
		/// ignored.
		/// </summary>
		public override bool EDKChecksEnabled
		{
			get { return !RTFDoc.PDRstUtils.EDKChecksDisabled; }
			set { }
		}

		public override bool OrgHistoryDataReceived
		{
			get { return Client.Globals.OrgHistoryDataReceived; }
			set { Client.Globals.OrgHistoryDataReceived = value; }
		}


		public override bool StartRcvMail
		{
			get { return Client.Globals.StartRcvMail; }
			set { Client.Globals.StartRcvMail = value; }
		}

		public override bool DelayedRefreshing
		{
			get { return Client.Globals.DelayedRefreshing; }
			set { Client.Globals.DelayedRefreshing = value; }
		}

		public override bool PrintDocRek
		{
			get { return Client.Globals.PrintDocRek; }
			set { Client.Globals.PrintDocRek = value; }
		}

		public override bool UseShortCurrency
		{
			get { return Client.Globals.UseShortCurrency; }
			set { Client.Globals.UseShortCurrency = value; }
		}

		public override bool PrintSignImages
		{
			get { return Client.Globals.PrintSignImages; }
			set
			{
			}
		}

		public override bool PrintStampImages
		{
			get { return Client.Globals.PrintStampImages; }
			set
			{
			}
		}

		public override bool PrintNamePartner
		{
			get { return Client.Globals.PrintNamePartner; }
			set
			{
			}
		}

		public override int Port
		{
			get { return Client.Globals.Port; }
			set { Client.Globals.Port = value; }
		}

		public override Guid PermanentStationId
		{
			get { return Client.Globals.PermanentStationId; }
			set { Client.Globals.PermanentStationId = value; }
		}

		public override long MainOrg
		{
			get { return Client.Globals.MainOrg; }

			set
			{
			}
		}

		public override bool FillSignerInfo
		{
			get { return Client.Globals.FillSigner; }
		}

		public override bool ShowSignersInQR
		{
			get { return Client.Globals.ShowSigner; }
		}

		/// <summary>
		/// Returns the cache for the current FirmCode, creating it on first use. For example, with
		/// caches for firms 1 and 2 and FirmCode 3, a new dictionary holding 1, 2 and 3 replaces
		/// the old one, and the new cache for 3 is returned.
		/// </summary>
		public override SharedKeysCache KeysCache
		{
			get
			{
				SharedKeysCache ret;
				if (!_OrgKeysCaches.TryGetValue(FirmCode, out ret))
				{
					Dictionary<long, SharedKeysCache> dic =
						new Dictionary<long, SharedKeysCache>();
					foreach (var kvp in _OrgKeysCaches)
					{
						dic.Add(kvp.Key, kvp.Value);
					}

					ret = new SharedKeysCache();
					dic.Add(FirmCode, ret);
					_OrgKeysCaches = dic;
				}
				return ret;
			}
		}

		/// <summary>
		/// Temporary keys are cleared in the caches of all firms, not only the current one.
		/// </summary>
		public override void ClearTempKeys()
		{
			foreach (var kvp in _OrgKeysCaches.Values)
			{
				kvp.ClearTempKeys();
			}
		}

		public override bool ProcPtaxMessages
		{
			get { return Client.Globals.ProcPtaxMessages; }
			set { Client.Globals.ProcPtaxMessages = value; }
		}
#endregion

		/// <summary>
		/// Id of the crypto transaction opened by BeginCryptoTransHandler. It is null before the
		/// first one.
		/// </summary>
		Guid? _CryptTrans = null;


		/// <summary>
		/// Invoke needs a concrete delegate type to call a lambda that returns a value, which is
		/// why this type exists.
		/// </summary>
		delegate object GuiShowProgressDelegate(string text, int max);

		/// <summary>
		/// Returns true only when DocSigner's decrypt-key query ends with DialogResult.OK. certSk
		/// and ignoreCurrentFiles are whatever DocSigner set.
		/// </summary>
		bool tm(CertDS.CERTIFDataTable certif, out List<CertSk> certSk, ref bool ignoreCurrentFiles)
		{
			if (DocSigner.QueryDecryptKey(certif, _CryptTrans, out certSk, ref ignoreCurrentFiles) ==
				DialogResult.OK)
				return true;
			return false;
		}

		/// <summary>
		/// The value lives under the key NEXTCHECKTIME in the user config section named after the
		/// runtime type name. A missing key or any exception gives null.
		/// </summary>
		public override string UnitData_NextCheckTime
		{
			get
			{
				string ret = null;
				try
				{
					Dictionary<String, String> cfg = UserConfig.GetConfig(GetType().Name);
					if (cfg.ContainsKey("NEXTCHECKTIME"))
						ret = cfg["NEXTCHECKTIME"];
				}
				catch
				{
				}

				return ret;
			}
			// An existing key is overwritten, otherwise it is added, and then the whole section is
			// saved. Any exception is swallowed, so a failed save goes unreported.
			set
			{
				try
				{
					Dictionary<String, String> cfg = UserConfig.GetConfig(GetType().Name);
					if (!cfg.ContainsKey("NEXTCHECKTIME"))
						cfg.Add("NEXTCHECKTIME", value);
					else
						cfg["NEXTCHECKTIME"] = value;
					UserConfig.SaveConfig(GetType().Name, cfg);
				}
				catch
				{
				}
			}
		}
	}
}
