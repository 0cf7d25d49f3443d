/*
 * Exports a list of report card rows to files in a folder. The license is checked first against
 * the first row, then an export-settings dialog is chosen and shown; the dialog is skipped when a
 * target folder is passed in. The chosen folder, file name, export kind and format flags are
 * copied out of the dialog. Each row is then rechecked and either saved on its own through
 * SaveExportDocument or gathered into cardCodes for a batch export as DBF or native XML; RTF and
 * covering documents go to one portable XML file. For the RstOrg subsystems an XBRL package can
 * take the place of the native batch step. Saved paths collect in sbResMsg, and the summary is
 * returned through msg when pathDir is given, otherwise it is shown to the user. The caller's list
 * can be shortened in place.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using MELVILIA;
using MELVILIA.Common;
using MELVILIA.Config;
using MELVILIA.DocEngine;
using MELVILIA.Document;
using Infragistics.Win;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitData;
using ZvitInterface;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RTFDoc;
using ZvitShared;
using ZvitShared.Client;
using ZvitShared.Helpers;
using CertUtils = ZvitInterface.CertUtils;

namespace EvreTix.Doc
{
	using Utils = ZvitClientInterface.Utils;
	public static partial class DocManager
	{
		/// <summary>
		/// Rows must carry CODE, FORM, CHARCODE, PERDATE and PERTYPE. msg is filled only when
		/// pathDir is non-empty and at least one file was saved. checkLicense false skips both
		/// license passes but not the free-form and EDRPOU checks. dataRowExpXBRL supplies only a
		/// default package file name. Whether an XBRL package is built depends on the dialog's
		/// choice and on the subsystem.
		/// </summary>
		public static void ExportDocumentListEx(List<DataRow> export_row_list, SubSystems subSystem, out string msg, bool checkLicense = true, DataRow dataRowExpXBRL = null, string pathDir = null)
		{
			// Both RstOrg variants get a dialog that carries the XBRL file name, and both enable
			// the XBRL package step near the end.
			bool isRstOrg = (subSystem == SubSystems.RSTORG || subSystem == SubSystems.RSTORGNoMaster);
			string fileName = "";
			long xbrlCode = 0L;
			bool exportWithXBRL = false;
			bool hasPathDir = !string.IsNullOrEmpty(pathDir);
			msg = "";
			// fileName changes only when the XBRL lookup succeeds; otherwise it stays empty and
			// the dialog gets no default name. The extension is swapped for ".zip", so
			// "report.xml" becomes "report.zip".
			if (dataRowExpXBRL != null && !dataRowExpXBRL.IsNull("CODE"))
			{
				xbrlCode = Convert.ToInt64(dataRowExpXBRL["CODE"].ToString());
				long xbrlId = 0L;
				if (ObjHelper.GetReps.GetXBRLInfo(xbrlCode, ref xbrlId, ref fileName))
				{
					fileName = Path.GetFileNameWithoutExtension(fileName) + ".zip";
				}
			}

			// With an empty list nothing is checked, shown or written, and msg stays empty.
			if (export_row_list.Count > 0)
			{
				// Demo mode is judged from the first row's form alone and applies to the whole
				// batch.
				bool isDemoSubSys = IsSubSysDemoMode(Globals.CurrentFirm, Convert.ToInt64(export_row_list[0]["FORM"]));
				bool hasCertificateForms = false;
				IProtect iprotect = MELVILIAEnvironment.GetObject<IProtect>();
				KeyChkResult keyChkResult;
				// This first pass uses only the first row, so the dialog is shown only for a batch
				// whose first row passes. Every row is checked again inside the export loop.
				if (checkLicense)
				{
					var chCode = Convert.ToInt64(export_row_list[0]["FORM"]);
					// A FORM of 0 marks an RTF document, which is checked with the plain per-firm
					// check instead of the per-form, per-period one.
					if (chCode == 0L)
					{
						keyChkResult = iprotect.CanProcess(Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);

						// In DocFlow interop mode a passing check is still turned into
						// DocflowServiceBlocked when the document-export module is not licensed.
						if (keyChkResult == KeyChkResult.Ok && (Globals.InteropMode == PrgInteropMode.DocFlow) &&
                            !iprotect.CanRunModule(Globals.CurrentFirm,
                                      MELVILIA.Config.ResourceType.DocExport | ResourceStatus.OverDoc |
                                      ResourceStatus.PersonFiz))
						{
							keyChkResult = KeyChkResult.DocflowServiceBlocked;
						}
					}
					else if (subSystem == ZvitInterface.SubSystems.FSSByDemand)
					{
						keyChkResult = iprotect.CanProcessDocDate(Globals.CurrentFirm, export_row_list[0]["CHARCODE"].ToString(), Convert.ToDateTime(export_row_list[0]["PERDATE"]), Convert.ToInt32(export_row_list[0]["PERTYPE"]), ResourceLifeTimeManager.IsNetRealization, subSystem, Globals.InteropMode == PrgInteropMode.DocFlow);
					}
					else
					{
                        string firmCode = export_row_list[0]["CHARCODE"].ToString();

						keyChkResult = iprotect.CanProcessDocDate(Globals.CurrentFirm, firmCode, Convert.ToDateTime(export_row_list[0]["PERDATE"]), Convert.ToInt32(export_row_list[0]["PERTYPE"]), ResourceLifeTimeManager.IsNetRealization, subSystem, Globals.InteropMode == PrgInteropMode.DocFlow);
						
                        if (keyChkResult == KeyChkResult.Ok && (Globals.InteropMode == PrgInteropMode.DocFlow) &&
                            !iprotect.CanRunModule(Globals.CurrentFirm, ResourceType.DocExport))
						{
							keyChkResult = KeyChkResult.DocflowServiceBlocked;
						}

						// hasCertificateForms is set if any row, not only the first, belongs to
						// the employees-certificate part. The per-row check later uses it to
						// switch those rows to the Certificate subsystem.
						foreach(var formRow in export_row_list)
						{
							var part = ObjHelper.GetReps.GetFormPart(Convert.ToInt64(formRow["FORM"]));
							if(part == FormPart.EmployeesCertificateKAS)
							{
								hasCertificateForms = true;
								break;
							}
						}

						// A certificate license can rescue a failed general check, but only for
						// batches holding certificate forms and never in demo mode.
						if(keyChkResult != KeyChkResult.Ok && hasCertificateForms && !Globals.DemoMode && iprotect.CanRunModule(Globals.CurrentFirm, ResourceType.Certificate))
						{
							keyChkResult = KeyChkResult.Ok;
						}

						// The reverse case: a passing batch with certificate forms and no
						// certificate module is blocked. In DocFlow mode the user gets a specific
						// message, and the method returns before the generic license warning at
						// the end.
						if(keyChkResult == KeyChkResult.Ok && hasCertificateForms && (!iprotect.CanRunModule(Globals.CurrentFirm, ResourceType.Certificate)))
						{
							keyChkResult = KeyChkResult.DocflowServiceBlocked;

							if(Globals.InteropMode == PrgInteropMode.DocFlow)
							{
								MsgBox.Show("Потрібно придбати ліцензію на доступ до сервісу ZALSARIA Звітність до НБУ. Зверніться, будь ласка, до свого обслуговуючого партнера", MessageBoxButtons.OK, MessageBoxIcon.Hand);
								return;
							}
						}
					}
				}
				else
				{
					keyChkResult = KeyChkResult.Ok;
				}
				// onlyRtfDocs is true only when the first row is an RTF document and no row has a
				// positive FORM. For example, forms [0, 0] give true and [0, 120] give false; a
				// first row with a positive form always gives false.
				bool onlyRtfDocs;
				long form = Convert.ToInt64(export_row_list[0]["FORM"]);
				if (form == 0L)
				{
					onlyRtfDocs = true;
					foreach (DataRow dataRow in export_row_list)
					{
						if (dataRow["FORM"] != DBNull.Value && Convert.ToInt64(dataRow["FORM"]) > 0L)
						{
							onlyRtfDocs = false;
							break;
						}
					}
				}
				else
				{
					onlyRtfDocs = false;
				}
				// NetRepBlocked does not stop the export here and is treated as a pass.
				if (keyChkResult == KeyChkResult.NetRepBlocked)
				{
					keyChkResult = KeyChkResult.Ok;
				}

				// The flag is set if any row matches, and it later forces the dialog variant that
				// only offers export with receipt.
				bool isJ13910 = false;
				foreach (var certRow in export_row_list)
				{
					if (NaklFunction.IsGovCertRegJ13910(Convert.ToInt32(certRow["FORM"])))
						isJ13910 = true;
				}

				// For the Contribution subsystem each document is opened and its EDRPOU compared
				// with the current firm's. The first mismatch sets SecurityBlocking and stops the
				// loop, so nothing is exported and the warning at the end is shown.
				if (subSystem == SubSystems.Contribution && keyChkResult == KeyChkResult.Ok)
				{
					foreach (DataRow docRow in export_row_list)
					{
						ZDocumentImplData doc = null;
						try
						{
							doc = ObjHelper.GetReps.OpenDocument(Convert.ToInt32(docRow["CODE"]), true);
							VisualDocument visualDocument = doc.GetDocumentInstance();
							DocPrint docPrint = new DocPrint();
							if (!docPrint.CompareDocEDRPOUAndFirmEDRPOU(visualDocument, Globals.CurrentFirmEDRPOU))
							{
								keyChkResult = KeyChkResult.SecurityBlocking;

								// If the mismatching document is held blocked for this user, that
								// block is released before leaving.
								if (ObjHelper.GetReps.GetRstDocPropInfo(Convert.ToInt32(docRow["CODE"]), (int)Globals.UserID).IsBlocked)
								{
									MELVILIAEnvironment.GetObject<IBlockResource>().ReleaseResource(ObjHelper.GetBlockedResource.GetDocResourceID(Convert.ToInt32(docRow["CODE"])));
								}

								break;
							}
						}
						finally
						{
							// The finally clause closes every opened document, including the one
							// that stopped the loop.
							if (doc != null)
								ObjHelper.GetReps.CloseDocument(doc.FCardCode);
						}
					}
				}

				bool isRnnPrintForm = false;

                int savedDocCount = 0;
                StringBuilder sbResMsg = new StringBuilder();
                // The export itself runs only on a passing check. Otherwise control falls to the
                // warning after this block.
                if (keyChkResult == KeyChkResult.Ok)
				{
					bool isProviderData = false;

					// isProviderData becomes true when any row has no positive IDPARENT, or the
					// column is null, and its form is a declaration packet form. Rows in tables
					// without an IDPARENT column are ignored.
					if (subSystem == SubSystems.ProviderPKO)
					{
						foreach (var e in export_row_list)
						{
							if (e.Table.Columns.Contains("IDPARENT"))
							{
								var idParent = e["IDPARENT"];

								if ((idParent == null || idParent == DBNull.Value || Convert.ToInt64(idParent) <= 0) &&
								    ObjHelper.GetReps.CheckIsDPAPacketForm(Convert.ToInt64(e["FORM"]),
									    PacketFormType.Declaration))
								{
									isProviderData = true;
									break;
								}
							}
						}
					}

					// A monthly RNN report triggers a warning dialog, and answering No ends the
					// method before any dialog or file.
					if (NaklFunction.IsRNNForm(Convert.ToInt32(export_row_list[0]["FORM"])) &&
					    Convert.ToInt32(export_row_list[0]["PERTYPE"]) == (int)ZvitInterface.EPeriodType.Month)
					{
						if (MsgBox.Show(
								ZvitShared.Resource.NaklResource.RNNKvWarning + Environment.NewLine + "Продовжити?",
								MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.No)
						{
							return;
						}
					}

					string path = string.Empty;
					string expFileName = string.Empty;
					ZDocExportKind zdocExportKind = ZDocExportKind.ZVFile;
					bool exportWithKvt = false;
					bool dbfFormat = false;
					bool rtfCommonDocFlow = false;
					bool useNewDBFFormat = false;
					// symbol is a local-time stamp in the "yyyy-MM-dd-HH-mm-ss_" pattern followed
					// by the uppercased firm EDRPOU. It serves as the default base name for shared
					// XML files.
					string symbol = string.Concat(DateTime.Now.ToString("yyyy-MM-dd-HH-mm-ss_"), Globals.CurrentFirmEDRPOU.ToUpper());
					FormExportParams formExportParams = null;
					try
					{
						ZFormPart part = (ZFormPart)ObjHelper.GetReps.GetFormPart(Convert.ToInt64(export_row_list[0]["FORM"]));
						var chCodeForm = export_row_list[0]["CHARCODE"].ToString();
						bool showDirCheckbox = false;
						// The directory checkbox depends on the row's EMAILABLE value. When that
						// is null, it is read from the form found by CHARCODE, and it stays false
						// if no form is found. RTF batches, whose form is 0, never show it.
						if (form > 0L)
						{
							if (export_row_list[0]["EMAILABLE"] == DBNull.Value)
							{
								var fImpl = ObjHelper.GetReps.GetFormByCHARCODE(chCodeForm);
								if(fImpl != null && fImpl.Rows.Count > 0)
								{
									showDirCheckbox = (fImpl[0].EMAILABLE == 1);
								}
							}
							else if (export_row_list[0]["EMAILABLE"] != DBNull.Value && Convert.ToInt32(export_row_list[0]["EMAILABLE"]) == 1)
							{
								showDirCheckbox = true;
							}
						}

                        bool isExciseForm = NaklFunction.IsExciseForm(form);

                        // The dialog variant is chosen in priority order: J13910 rows first, then
                        // RTF, excise and waybill forms plus the listed form codes, then forms
                        // without the checkbox or with a certificate template part, and finally by
                        // subsystem. Every path assigns formExportParams, which the next line
                        // relies on.
                        if (isJ13910)
                        {
                            formExportParams = FormExportParams.CreateExportOnlyWithKvt();
                        }
                        else if (form == 0L ||
                            isExciseForm ||
                            NaklFunction.IsNaklForm(form) ||
                            form == 11568L ||
                            form == 11632L ||
                            form == 13309L ||
                            form == 13306L ||
                            form == 16614L ||
                            form == 16612L ||
                            form == 16942L ||
                            form == 16940L ||
                            form == 17673L ||
                            form == 17663L
                            )
                        {
							formExportParams = new FormExportParams(false, onlyRtfDocs, true, false, false, onlyRtfDocs || isExciseForm, true, "");
						}
						else if (!showDirCheckbox | part == ZFormPart.CertAcceptTemplate || part == ZFormPart.CertProtocolTemplate || part == ZFormPart.CertFormTemplate)
						{
							formExportParams = new FormExportParams(CertReqFunction.IsCertReqForm(chCodeForm), true);
						}
						else
						{
							if (isDemoSubSys && ContibutionFunc.IsContributionForm(form))
							{
								formExportParams = new FormExportParams(false, true, true, true, true, true, true, "");
							}
							else if (subSystem == SubSystems.FSSByDemand)
							{
								formExportParams = new FormExportParams(false, true, false);
								if (isProviderData)
								{
									formExportParams.ShowOnlyExpWithKvt(true);
								}
							}
							else
							{
								bool isCertReqForm = CertReqFunction.IsCertReqForm(chCodeForm) || CertReqFunction.IsCertCancelForm(chCodeForm);

								// Non-electronic-document parts get the two-flag dialog, and
								// RstOrg adds the XBRL default file name computed at the top.
								// Electronic-document parts get the one-flag variant.
								if (!ObjHelper.GetReps.IsEDocsPart(part))
								{
									if (isRstOrg)
									{
										formExportParams = new FormExportParams(isCertReqForm, !isCertReqForm, true, false, false, true, false, fileName);
									}
									else
										formExportParams = new FormExportParams(isCertReqForm, !isCertReqForm);
								}
								else
								{
									formExportParams = new FormExportParams(isCertReqForm);
								}
							}

						}
						// For example, three rows set MultiFile and one row does not.
						formExportParams.MultiFile = (export_row_list.Count > 1);

						// Any RNN row marks the whole batch as RNN. isRnnPrintForm carries this
						// into the native export parameters later.
						foreach (DataRow rnnRow in export_row_list)
						{
							if (NaklFunction.IsRNNForm(Convert.ToInt32(rnnRow["FORM"])))
							{
								formExportParams.isRnn = true;
								isRnnPrintForm = true;
								break;
							}
						}

						// A default name is offered only for a single row: an RTF card becomes its
						// DOCID plus ".XML", and a form row becomes its CHARCODE.
						if (export_row_list.Count == 1 && form == 0L)
						{
							RepDS.CARDFULLDataTable cardByCardId = ObjHelper.GetReps.GetCardByCardId(Convert.ToInt32(export_row_list[0]["CODE"]));
							if (cardByCardId.Count > 0)
							{
								formExportParams.RtfFileName = cardByCardId[0]["DOCID"]+ ".XML";
							}
						}
						else if (export_row_list.Count == 1 && form != 0L)
						{
							formExportParams.CharCodeFileName = export_row_list[0]["CHARCODE"].ToString();
						}
						object waitScreen = null;
						try
						{
							// The wait screen is raised before the dialog and hidden in finally,
							// so it also goes away when the user cancels and the method returns.
							Application.DoEvents();
							waitScreen = Globals.MainWindow.ShowWaitScreen();
							// When pathDir is given the dialog is never shown, and the values
							// below are whatever defaults this variant was built with.
							if (!hasPathDir && formExportParams.ShowDialog(Globals.MainWindow.Win32Window) != DialogResult.OK)
							{
								return;
							}
						}
						finally
						{
							if (waitScreen != null)
								Globals.MainWindow.HideWait(waitScreen);
						}

						// Every dialog value is copied into locals here, because the finally block
						// below disposes the dialog object.
						path = (hasPathDir ? pathDir : formExportParams.Dir);

						expFileName = formExportParams.FileName;
						zdocExportKind = formExportParams.ExportKind;
						exportWithKvt = formExportParams.ExportWithKvt;
						dbfFormat = !formExportParams.XMLFormat;
						exportWithXBRL = formExportParams.ExportWithXBRL;
						useNewDBFFormat = formExportParams.UseNewDBFFormat;
						rtfCommonDocFlow = formExportParams.ExportRTFCommonDocFlow;
					}
					finally
					{
						if (formExportParams != null)
						{
							((IDisposable)formExportParams).Dispose();
							formExportParams = null;
						}
					}

					bool checkFreeForms = false;

					// For ZV files, rows that are children of a packet document are removed from
					// the caller's list. The index advances only when nothing was removed. Tracing
					// [A, childB, C]: B is removed at index 1, then C, now at index 1, is checked
					// next.
					if (zdocExportKind == ZDocExportKind.ZVFile)
					{
						for (int i = 0; i < export_row_list.Count; )
						{
							if (export_row_list[i]["CODE"] != null && export_row_list[i]["CODE"] != DBNull.Value)
							{
								long expCode = Convert.ToInt64(export_row_list[i]["CODE"]);
								if (ObjHelper.GetReps.CheckIsPacketDocChild(expCode))
								{
									export_row_list.RemoveAt(i);
									continue;
								}
							}

							i++;
						}
					}

					// checkFreeForms ends up true only when all of these hold: no demo subsystem,
					// no DocFlow mode, a passing check, ZV-file kind and a licensed file module.
					if (((!isDemoSubSys || keyChkResult != 0) && Globals.InteropMode != PrgInteropMode.DocFlow && keyChkResult == KeyChkResult.Ok && zdocExportKind == ZDocExportKind.ZVFile && iprotect.CanRunModule(Globals.CurrentFirm, ResourceType.File) && !isDemoSubSys))
					{
						checkFreeForms = true;
					}

					List<ZDocExpItem> exportDocItems = new List<ZDocExpItem>();
					List<long> cardCodes = new List<long>();

					int dbfIndex = 0;
					// Each row is rechecked. Once one row fails, the later rows skip the check and
					// the export, and the warning is shown at the end.
					foreach (DataRow expRow in export_row_list)
					{
						long form2 = Convert.ToInt32(expRow["FORM"]);
						bool isNakl = false;
						if (keyChkResult == KeyChkResult.Ok)
						{
							isNakl = NaklFunction.IsNaklForm(form2);
							// A single non-free form ends the whole method with a lock message.
							// Files already saved for earlier rows stay on disk.
							if (!(Globals.InteropMode == PrgInteropMode.DocFlow) && checkFreeForms && expRow["CHARCODE"] != DBNull.Value && !iprotect.IsFreeForm(expRow["CHARCODE"].ToString()))
							{
								MsgBox.Show(EvreTix.Properties.Resources.LockSendToGov, MessageBoxIcon.Hand);
								return;
							}
							// This repeats the first-pass logic per row, with two differences:
							// FSSByDemand rows always pass, and certificate-part rows are checked
							// under the Certificate subsystem.
							if (checkLicense)
							{
								var chCode = Convert.ToInt64(expRow["FORM"]);
								if (chCode == 0L)
								{
									keyChkResult = iprotect.CanProcess(Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization);

									if (keyChkResult == KeyChkResult.Ok && (Globals.InteropMode == PrgInteropMode.DocFlow)
                                        && !iprotect.CanRunModule(Globals.CurrentFirm, MELVILIA.Config.ResourceType.DocExport | ResourceStatus.OverDoc | ResourceStatus.PersonFiz))
									{
										keyChkResult = KeyChkResult.DocflowServiceBlocked;
									}
								}
								else if (subSystem == SubSystems.FSSByDemand)
								{
									keyChkResult = KeyChkResult.Ok;
								}
								else
								{
									SubSystems subSys = subSystem;

									if (hasCertificateForms && expRow["PART"] != DBNull.Value)
									{
										var part = (int)expRow["PART"];
										if (part == FormPart.EmployeesCertificateKAS)
										{
											subSys = SubSystems.Certificate;
										}
									}

									keyChkResult = iprotect.CanProcessDocDate(
										Globals.CurrentFirm,
										expRow["CHARCODE"].ToString(),
                                        Convert.ToDateTime(expRow["PERDATE"]),
                                        Convert.ToInt32(expRow["PERTYPE"]),
										ResourceLifeTimeManager.IsNetRealization,
										subSys,
										Globals.InteropMode == PrgInteropMode.DocFlow);
								}
							}
							else
							{
								keyChkResult = KeyChkResult.Ok;
							}

							if (keyChkResult == KeyChkResult.NetRepBlocked)
							{
								keyChkResult = KeyChkResult.Ok;
							}
						}

						// In ZV-file mode, contribution forms other than yearly ones are skipped
						// without being counted.
						if (zdocExportKind == ZDocExportKind.ZVFile && ContibutionFunc.IsContributionForm(form2) && !ContibutionFunc.IsContributionFormYrl(form2))
							continue;

						if (keyChkResult == KeyChkResult.Ok)
						{
                            long code = Convert.ToInt64(expRow["CODE"]);
                            if (zdocExportKind == ZDocExportKind.ZVFile || zdocExportKind == ZDocExportKind.XmlFile)
							{
							  // RTF rows are skipped here; the portable XML step after the loop
							  // exports them.
							  if (form2 == 0L)
							  {
								continue;
							  }

							  bool isFss = false;
							  bool isFssDod = false;
							  string fssCharCode = expRow["CHARCODE"].ToString();
							  if (NaklFunction.IsFssMainForm(fssCharCode))
							  {
								isFss = true;
							  }
							  if (NaklFunction.IsFssDodForm(fssCharCode))
							  {
								isFssDod = true;
							  }
							  // FSS main and supplementary forms replace the item list with the
							  // single item returned by a selection form shown for the row's
							  // modification and period dates.
							  if (isFss || isFssDod)
							  {
								exportDocItems = new List<ZDocExpItem>();
								exportDocItems.Add(FormSelectFSSExpDoc.ShowForm(Convert.ToDateTime(expRow["MODDATE"]), Convert.ToDateTime(expRow["PERDATE"])));
							  }
							  else
							  {
								  // The default write mode is FOR_CHANGE_INFO. An RNN-part form
								  // exported to a known folder outside InZvit switches to
								  // FOR_CHANGE. An RNN report whose two table counts sum above
								  // MAX_RNN_ROWS_COUNT_BY_PORTION switches back. For example,
								  // TAB1CNT 3 plus a null TAB2CNT counts as 3.
								  WRITE_YOUR_ID flags = WRITE_YOUR_ID.FOR_CHANGE_INFO;

								  if (!string.IsNullOrEmpty(path) && !Globals.InZvit)
								  {
									  if (ObjHelper.GetReps.GetFormPart(form2) == FormPart.Rnn)
									  {
										  flags = WRITE_YOUR_ID.FOR_CHANGE;
									  }
								  }

								  if (NaklFunction.IsRNNForm(form2))
								  {
									  DataTable rnnYrlInfo = ObjHelper.GetNakl.GetRnnYrlInfo(code);
									  if (rnnYrlInfo != null && rnnYrlInfo.Rows.Count > 0)
									  {
										  long docRowsCount = 0;
										  if (rnnYrlInfo.Rows[0]["TAB1CNT"] != null && rnnYrlInfo.Rows[0]["TAB1CNT"] != DBNull.Value)
										  {
											  docRowsCount += Convert.ToInt64(rnnYrlInfo.Rows[0]["TAB1CNT"]);
										  }
										  if (rnnYrlInfo.Rows[0]["TAB2CNT"] != null && rnnYrlInfo.Rows[0]["TAB2CNT"] != DBNull.Value)
										  {
											  docRowsCount += Convert.ToInt64(rnnYrlInfo.Rows[0]["TAB2CNT"]);
										  }
										  
										  if (docRowsCount > MAX_RNN_ROWS_COUNT_BY_PORTION)
										  {
											  flags = WRITE_YOUR_ID.FOR_CHANGE_INFO;
										  }
									  }
								  }

								  exportDocItems = DocOperations.ExportToXmlWithProcMsg(code, true, flags,
	                                     ExportSignFormHelper.IsLazySigningDataLoadForm(form2),
                                          zdocExportKind == ZDocExportKind.XmlFile && exportWithKvt);
								  if (zdocExportKind == ZDocExportKind.XmlFile)
								  {
									  // With a common document flow and several rows, every row
									  // shares the symbol base name. Once symbol.XML exists, the
									  // first free "symbol(n).XML" is used, and dbfIndex carries
									  // over between rows, so numbering continues. If symbol(0)
									  // and symbol(1) exist, the row gets symbol(2). If all
									  // indices below 100000 are taken, 100000 is used.
									  if (rtfCommonDocFlow && export_row_list.Count > 1)
									  {
										  string fileToCheck = symbol;
			if (File.Exists(Path.Combine(path, fileToCheck + ".XML")))
										  {
											  fileToCheck = fileToCheck + "({0}).XML";
			  for (; dbfIndex < 100000; dbfIndex++)
										  {
											  string checkFileName = Path.Combine(path, String.Format(fileToCheck, dbfIndex));
											  if (!File.Exists(checkFileName))
											  {
												  break;
											  }
										  }
			  fileToCheck = String.Format(fileToCheck, dbfIndex);
										  }
										  else
										  {
											  fileToCheck = fileToCheck + ".XML";
										  }
										  exportDocItems[0].FileName = fileToCheck;
									  }
									  else if (!string.IsNullOrEmpty(expFileName))
									  {
										  exportDocItems[0].FileName = expFileName;
									  }
								  }
							  }
							}
							else if (zdocExportKind == ZDocExportKind.XmlP00012211Only)
							{
								// This kind saves nothing per row. It only collects card codes for
								// the DBF or native batch after the loop. An RNN row with receipts
								// adds every card of the same period and type. A packet document
								// adds its parent and all children. Other rows with a positive
								// code and form add themselves. Duplicates are never added.
								if (exportWithKvt && NaklFunction.IsRNNForm(form2))
								{
									DateTime perDate = Convert.ToDateTime(expRow["PERDATE"]);
									int perType = Convert.ToInt32(expRow["PERTYPE"]);
									int naklTypeByForm = (int)NaklFunction.GetRstTypeByForm(form2);
									bool isCurrFirmJur = Globals.IsCurrFirmJur;

									foreach (var item in ObjHelper.GetNakl.GetCardCodesAndPortion_ASCByPeriodAndNaklType(perDate, perType, Globals.CurrentFirm, naklTypeByForm, isCurrFirmJur))
									{
										if (!cardCodes.Contains(item.Key))
											cardCodes.Add(item.Key);
									}
								}

								// Waybill forms skip the parent lookup, so they are never treated
								// as packet members.
								long idParent = isNakl ? -1 : ObjHelper.GetReps.GetIDParentByCardCode(code);

								long packetCode = code;
								if (idParent > 0)
								{
									packetCode = idParent;
								}
								if (!isNakl && ObjHelper.GetReps.CheckParentIsPacketDoc(packetCode))
								{
									if (!cardCodes.Contains(packetCode))
									{
										cardCodes.Add(packetCode);
									}

									using (DataTable table = ObjHelper.GetReps.GetCardCodesByIdParent(packetCode))
									{
										if (table != null && table.Rows.Count > 0)
										{
											foreach (DataRow row in table.Rows)
											{
												if (row["CODE"] != null && row["CODE"] != DBNull.Value)
												{
													long idParentRow = Convert.ToInt64(row["CODE"]);
													if (idParentRow > 0 && !cardCodes.Contains(idParentRow))
													{
														cardCodes.Add(idParentRow);
													}
												}
											}
										}
									}
								}
								else
								{
									if (code > 0 && form2 > 0 && !cardCodes.Contains(code))
									{
										cardCodes.Add(code);
									}
								}

								// Clearing the first item keeps the save step below from writing
								// the previous row's items again.
								if (exportDocItems != null && exportDocItems.Count > 0 && exportDocItems[0] != null)
								{
									exportDocItems[0] = null;
								}
							}
							else
							{
							  // Any other kind exports the row with classifiers. Several rows are
							  // named CHARCODE_CODE.XML, so card 42 of form ABC becomes
							  // ABC_42.XML.
							  exportDocItems = new List<ZDocExpItem>();
							  exportDocItems.Add(RepManagerObject.ExportToXmlV3WithClassif(code, exportWithKvt));
							  if (export_row_list.Count == 1)
							  {
								exportDocItems[0].FileName = expFileName;
							  }
							  else
							  {
								exportDocItems[0].FileName = expRow["CHARCODE"].ToString() + "_" + code + ".XML";
							  }
							}

							// Certificate request forms always get a name built from the card code
							// with a PCK suffix, overriding any name set above.
							if (exportDocItems != null && exportDocItems.Count > 0 && exportDocItems[0] != null)
							{
							  if (CertReqFunction.IsCertReqForm(expRow["CHARCODE"].ToString()))
							  {
								exportDocItems[0].FileName = CertUtils.GetFileName(code, "PCK");
							  }
							  // Receipts are excluded when the dialog asked for them. A successful
							  // save counts the row once, however many items it wrote, and logs
							  // each item against its card with the item's full path.
							  if (SaveExportDocument(path, exportDocItems, expRow["CHARCODE"].ToString(), Convert.ToInt64(expRow["CODE"]), Convert.ToDateTime(expRow["PERDATE"]), Convert.ToInt32(expRow["PERTYPE"]), subSystem, !exportWithKvt))
							  {
								  savedDocCount++;
								  foreach (var item in exportDocItems)
								  {
									  if (item != null)
									  {
										  sbResMsg.AppendLine(Path.Combine(Path.GetFullPath(path), item.FileName));
										  if (item.CardCode > 0)
											  AddLogEvent(LogEnum.PrintDoc, item.CardCode,
												  ZvitInterface.Doc.DocEdit.SaveExpFileMess + " " + Path.Combine(Path.GetFullPath(path), item.FileName));
									  }
								  }
							  }
							}
						}
					}

					// Runs the DBF batch through Utils.RunInThread. Each server result is copied
					// from its temp file into the target folder under the temp file's name, and
					// every temp file is deleted in finally. On success savedDocCount is
					// overwritten with the number of collected cards.
					if (dbfFormat && cardCodes.Count > 0)
					{
						IProgress prgs = MELVILIAEnvironment.GetObject<IProgress>();

						List<Guid> expResIds = null;

						Utils.RunInThread(delegate
						{
							try
							{
								expResIds = ObjHelper.GetReps.ExportPortableDBF(cardCodes, Globals.CurrentFirm, Globals.UserID, useNewDBFFormat);
								foreach (var resId in expResIds)
								{
									string tmpFileName = prgs.GetTempFileName(resId);
									string expFile = Path.Combine(path, Path.GetFileName(tmpFileName));
									using (var fos = new FileStream(expFile, FileMode.Create, FileAccess.Write))
									{
										var buff = prgs.ReadTempFileStream(resId);
										fos.Write(buff, 0, buff.Length);
										sbResMsg.AppendLine(expFile);
									}
								}

								savedDocCount = cardCodes.Count;

								AddLogEvent(LogEnum.PrintDoc, cardCodes, ZvitInterface.Doc.DocEdit.SaveExpFileMess + " " + Path.Combine(Path.GetFullPath(path), expFileName));

								// Emptying cardCodes on success and on failure means the later
								// native-export branch finds nothing left to export.
								cardCodes.Clear();

							}
							catch(Exception ex)
							{
								cardCodes.Clear();
								MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							finally
							{
								if (expResIds != null)
								{
									foreach (var res in expResIds)
									{
										prgs.DeleteTempFile(res);
									}
								}
							}
						});
					}

                    try
                    {
                        var pExport = new List<PrimaryDocInfoMin>();
                        foreach (var cardRow in export_row_list)
                        {
                            var docForm = Convert.ToInt64(cardRow["FORM"]);
                            var docCode = Convert.ToInt64(cardRow["CODE"]);

                            // Rows with form 0 always go to the portable XML file. Covering forms
                            // and the two listed codes go there only when the format is not DBF
                            // and the kind is not ZV file. Every other positive form is skipped.
                            if ((docForm > 0 && !(NaklFunction.IsCoveringForm(docForm) || docForm == 11568L || docForm == 11632L)) || ((dbfFormat || zdocExportKind == ZDocExportKind.ZVFile) && docForm > 0))
                            {
                                continue;
                            }

                            // A card taken here is dropped from cardCodes so the native export
                            // below does not write it a second time.
                            if (cardCodes.Contains(docCode))
                                cardCodes.Remove(docCode);

                            PrimaryDocInfoMin info = new PrimaryDocInfoMin();

                            // The form decides the primary document kind: 0 means all kinds,
                            // tax-invoice forms give NPN, D2 forms NOM, and anything else NVr.
                            if (docForm == 0)
                                info.ExpKind = PrimaryDocKind.All;
                            else if (NaklFunction.IsPNForm(docForm))
                                info.ExpKind = PrimaryDocKind.NPN;
                            else if (NaklFunction.IsD2Form(docForm))
                                info.ExpKind = PrimaryDocKind.NOM;
                            else info.ExpKind = PrimaryDocKind.NVr;

                            info.FormCode = docForm;
                            info.CardCode = docCode;
                            pExport.Add(info);
                        }

                        if (pExport.Count > 0)
                        {
                            Guid guid = ObjHelper.GetReps.ExportPortableXML(pExport, Globals.CurrentFirm,
                                Globals.UserID);
                            // Without a typed name the shared file is called symbol plus ".XML".
                            if (string.IsNullOrEmpty(expFileName))
                            {
                                expFileName = symbol + ".XML";
                            }

                            ExportUtils.ExportXml(guid, path, expFileName);

                            savedDocCount += pExport.Count;
                            // A single document is reported by file name only; several get a full
                            // path line. When appendices exist for a single document, a line break
                            // is added first so the appendix info starts on its own line.
                            if (pExport.Count == 1)
                                sbResMsg.Append(expFileName);
                            else
                                sbResMsg.AppendLine(Path.Combine(Path.GetFullPath(path), expFileName));

                            foreach (var p in pExport)
                            {
                                AddLogEvent(LogEnum.PrintDoc, p.CardCode,
                                    ZvitInterface.Doc.DocEdit.SaveExpFileMess + " " + Path.Combine(Path.GetFullPath(path), expFileName));
                            }

                            foreach (var p in pExport)
                            {
                                string appendixesInfo = null;
                                PDAppendixHelper.ExportAppendixes(path, p.CardCode, out appendixesInfo);
                                if (!string.IsNullOrEmpty(appendixesInfo))
                                {
                                    if (pExport.Count == 1)
                                      sbResMsg.AppendLine();
                                    sbResMsg.AppendLine(appendixesInfo);
                                }
                            }
                        }
                    }
                    catch (UnauthorizedAccessException)
                    {
                        MsgBox.Show("Помилка експорту: \r\n" + GalsaRix.FileAccessDenied + "\r\nФайл: " + expFileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    catch(Exception msgEx)
					{
						MsgBox.Show("Помилка експорту: \r\n" + msgEx.Message +"\r\nФайл: " + expFileName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}

					// The XBRL package is built from the first row only. Any failure is reported
					// to the user and leaves no file. On success the saved count is reset to 1.
					if (isRstOrg && exportWithXBRL)
					{
						long cardCodP = 0;
						byte[] fileBytes = null;
						// The file keeps the base name of expFileName and is given ".zip".
						string file = Path.Combine(Path.GetFullPath(path), Path.GetFileNameWithoutExtension(expFileName) + ".zip");
						string fname = string.Empty;

						// The code is parsed as a 32-bit integer before being stored in a long.
						cardCodP = Convert.ToInt32(export_row_list[0]["CODE"].ToString());

						Utils.RunInThread(delegate
						{
							try
							{
								fileBytes = ObjHelper.GetReps.ExportXBRL(cardCodP, ref fname);
							}
							catch (Exception xbrlEx)
							{
								MsgBox.Show("Помилка експорту: \r\n" + xbrlEx.Message + "\r\nФайл: " + file, MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						});

						if (fileBytes != null)
						{
							try
							{
								File.WriteAllBytes(file, fileBytes);
								sbResMsg.AppendLine(file);
								savedDocCount = 1;
							}
							catch (Exception writeXbrlEx)
							{
								MsgBox.Show("Помилка експорту: \r\n" + writeXbrlEx.Message + "\r\nФайл: " + file, MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
					else if (cardCodes.Count > 0)
					{
						NativeExportParams np = new NativeExportParams();
						np.ExpItem = null;

						if (export_row_list.Count > cardCodes.Count)
						{
							np.FName = Path.Combine(Path.GetFullPath(path), Path.GetFileNameWithoutExtension(expFileName) + "_KVT.XML");
						}
						else
						{
							np.FName = Path.Combine(Path.GetFullPath(path), expFileName);
						}
						np.CardCodes = cardCodes;
						np.WithKvt = exportWithKvt;
						np.isRNN = isRnnPrintForm;

						// The export runs on its own thread while this thread keeps pumping window
						// messages until Join succeeds. The catch blocks here only see errors
						// raised on this thread; the worker's outcome is read from np.exc and
						// np.ExpItem afterwards.
						Thread thread = new Thread(NativeExportTh);
						object waitForm = Globals.MainWindow.ShowWait("Зачекайте, експорт звітів...");
						try
						{
							thread.Start(np);
							while (!thread.Join(0))
							{
								Application.DoEvents();
							}
						}
						catch (OutOfMemoryException)
						{
							MsgBox.Show("Помилка експорту:\r\nНедостатньо пам'яті для завершення операції.\r\nСпробуйте експортувати меншу кількість звітів", MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						catch (Exception exportEx)
						{
							MsgBox.Show("Помилка експорту: \r\n" + exportEx.Message + "\r\nФайл: " + np.FName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						finally
						{
							Globals.MainWindow.HideWait(waitForm);
						}

						// A worker error stops the method with its own message, skipping the
						// summary. Out of memory gets advice to export fewer reports.
						if (np.exc != null)
						{
						  if (np.exc is OutOfMemoryException)
						  {
							MsgBox.Show("Помилка експорту:\r\nНедостатньо пам'яті для завершення операції.\r\nСпробуйте експортувати меншу кількість звітів", MessageBoxButtons.OK, MessageBoxIcon.Error);
							return;
						  }
						  MsgBox.Show("Помилка експорту: \r\n" + np.exc.Message + "\r\nФайл: " + np.FName, MessageBoxIcon.Hand);
						  return;
						}
						// The result arrives in one of two forms: bytes, which are written to
						// np.FName, or a file already on the client side, which is moved there.
						// File.Move throws if np.FName already exists, and that error is reported.
						// In both cases savedDocCount becomes the number of collected cards.
						if (np.ExpItem != null && np.ExpItem.FileBody != null)
						{
							try
							{
								using (FileStream fileStream = new FileStream(np.FName, FileMode.Create, FileAccess.Write, FileShare.Read))
								{
									fileStream.Write(np.ExpItem.FileBody, 0, np.ExpItem.FileBody.Length);
								}

								string fullFName = np.FName;
								sbResMsg.AppendLine(fullFName);

								AddLogEvent(LogEnum.PrintDoc, np.CardCodes, ZvitInterface.Doc.DocEdit.SaveExpFileMess + " " + fullFName);
								savedDocCount = cardCodes.Count;
							}
							catch (Exception writeEx)
							{
								MsgBox.Show("Помилка експорту: \r\n" + writeEx.Message + "\r\nФайл: " + np.FName, MessageBoxIcon.Hand);
							}
						}
						else if (np.ExpItem != null && np.ExpItem.ServerStream != null)
						{
							string format = "Помилка експорту: \r\n{0}\r\nФайл: " + np.FName;
							// With no client file name the user sees the error text with an empty
							// detail, and nothing is saved.
							if (np.ExpItem.ServerStream.ClientFullFileName == null)
							{
								MsgBox.Show(string.Format(format, string.Empty), MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
							else
							{
								try
								{
									File.Move(np.ExpItem.ServerStream.ClientFullFileName, np.FName);

									string fullFName = np.FName;
									sbResMsg.AppendLine(fullFName);

									AddLogEvent(LogEnum.PrintDoc, np.CardCodes, ZvitInterface.Doc.DocEdit.SaveExpFileMess + " " + fullFName);
									savedDocCount = cardCodes.Count;
								}
								catch (Exception moveEx)
								{
									MsgBox.Show(string.Format(format, moveEx.Message), MessageBoxButtons.OK, MessageBoxIcon.Error);
								}
							}
						}
					}
				}


				// A failed check shows either the invalid-configuration text or the generic
				// license warning. No summary is produced, and msg stays empty.
				if (keyChkResult != KeyChkResult.Ok)
				{
					MsgBox.Show((keyChkResult == KeyChkResult.CmplInvalid) ? EvreTix.Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				}
				else
				{
					// If nothing was saved, the method ends quietly and msg stays empty.
					if (export_row_list.Count > 0 && savedDocCount == 0)
					{
						return;
					}

					if (savedDocCount > 1)
					{
						// Outside DocFlow mode a protocol is built, with rows grouped by
						// organization. Only consecutive rows with the same IDORG form one group,
						// so orgs A, B, A make three groups. Each group gets a header of EDRPOU,
						// an optional [DEPT] and the short name, a report count, then one line per
						// report.
						if(Globals.InteropMode != PrgInteropMode.DocFlow)
						{
							sbResMsg.Insert(0, ZvitInterface.Doc.DocEdit.SaveExpFileMess + "\r\n");
							long orgId;
							long prevOrgId = -1L;
							OrgDS orgDS;
							string orgKey = string.Empty;
							string reportsText = string.Empty;
							int numReports = 0;

							foreach (DataRow cardRow in export_row_list)
							{
								long formCode;
								if (cardRow["FORM"] == DBNull.Value)
								{
									formCode = 0L;
								}
								else
								{
									formCode = Convert.ToInt64(cardRow["FORM"]);
								}
								long cardCode = Convert.ToInt32(cardRow["CODE"]);
								// Each row costs a card lookup and, on an organization change, an
								// organization lookup. The card lookup assumes the card exists.
								orgId = Convert.ToInt64(((RepDS.CARDFULLDataTable)RepManagerObject.GetCardByCardId(cardCode, false)).Rows[0]["IDORG"]);
								if (orgId != prevOrgId)
								{
									if (prevOrgId != -1L)
									{
										orgKey = orgKey + "\r\nКількість звітів: " + numReports + "\r\n";
										sbResMsg.Append(orgKey);
										sbResMsg.Append(reportsText);
									}
									prevOrgId = orgId;
									reportsText = string.Empty;
									numReports = 0;
									orgDS = ObjHelper.GetOrg.GetOrgByCode(orgId);
									orgKey = orgDS.ORG[0].EDRPOU + " ";
									if (!orgDS.ORG[0].IsDEPTNull() && !string.IsNullOrEmpty(orgDS.ORG[0].DEPT))
									{
										orgKey = orgKey + "[" + orgDS.ORG[0].DEPT + "] ";
									}
									orgKey = orgKey + orgDS.ORG[0].SHORTNAME + " ";
									orgDS.Dispose();
									orgDS = null;
								}
								numReports++;
								if (formCode == 0L)
								{
									// RTF rows take their CHARCODE from their template, and the
									// value is written back into the caller's row.
									RTFTmplDS.RDCARDDataTable rtfTemplate = ObjHelper.GetRTFs.GetRTFTemplate(Convert.ToInt32(cardRow["CODE"]), false);
									if (rtfTemplate.Count > 0)
										cardRow["CHARCODE"] = rtfTemplate[0]["CHARCODE"];
								}
								reportsText = reportsText + "  " + string.Format(GalsaRix.ImportMess2, cardRow["CHARCODE"].ToString());
								reportsText = reportsText + " " + string.Format(GalsaRix.ImportMess3, ZvitInterface.PeriodInfo.GetPeriodAnsiName(Convert.ToDateTime(cardRow["PERDATE"]), (ZvitInterface.EPeriodType)Convert.ToInt32(cardRow["PERTYPE"]), true)) + "\r\n";
								// The export date is recorded only for RTF, covering and MOZ
								// reports.
								if (formCode == 0L || NaklFunction.IsCoveringForm(formCode) || RepManagerObject.IsMOZRep(formCode))
								{
									RepManagerObject.SaveExportDate(cardCode);
								}
							}
							if (prevOrgId != -1L)
							{
								// The last group's count is raised to savedDocCount when that is
								// larger. For example, 2 rows with 5 saved files show 5.
								int numexports = numReports;
			if (savedDocCount > numexports)
								{
									numexports = savedDocCount;
								}
								orgKey = orgKey + "\r\nКількість звітів: " + numexports + "\r\n";
								sbResMsg.Append(orgKey);
								sbResMsg.Append(reportsText);
							}
							// With pathDir the protocol is returned in msg; otherwise it opens in
							// a text window titled with the current time. Either way the method
							// returns here.
							if (hasPathDir)
							{
								msg = sbResMsg.ToString();
							}
							else
							{
								FormTextPrm.CallFormTextPrm(DateTime.Now.Year, sbResMsg.ToString(), "Протокол експорту", string.Format("ExportProtocol[{0}]", DateTime.Now.ToString("dd.MM.yyyy HH-mm")));
							}
							return;
						}
						else
						{
							// In DocFlow mode several files produce no protocol: only export dates
							// are saved, and the plural heading is put in front.
							foreach (DataRow cardRow in export_row_list)
							{
								long formCode;
								if (cardRow["FORM"] == DBNull.Value)
								{
									formCode = 0L;
								}
								else
								{
									formCode = Convert.ToInt64(cardRow["FORM"]);
								}
								long cardCode = Convert.ToInt32(cardRow["CODE"]);
								if (formCode == 0L || NaklFunction.IsCoveringForm(formCode) || RepManagerObject.IsMOZRep(formCode))
								{
									RepManagerObject.SaveExportDate(cardCode);
								}
							}

							sbResMsg.Insert(0, ZvitInterface.Doc.DocEdit.SaveExpFilesMess + "\r\n");
						}
					}
					else
					{
						// A single saved file uses the first row's original form, read before any
						// rows were removed, to decide whether to record its export date.
						if (form == 0L || NaklFunction.IsCoveringForm(form) || RepManagerObject.IsMOZRep(form))
						{
							RepManagerObject.SaveExportDate(Convert.ToInt64(export_row_list[0]["CODE"]));
						}
						sbResMsg.Insert(0, ZvitInterface.Doc.DocEdit.SaveExpFileMess + "\r\n");
					}
					// The finished message goes to msg when a folder was passed in; otherwise it
					// is shown in a message box.
					if (hasPathDir)
					{
						msg = sbResMsg.ToString();
					}
					else
					{
						MsgBox.Show(sbResMsg.ToString(), Globals.PrgName);
					}
				}
			}
		}



	}
}
