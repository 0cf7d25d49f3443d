/*
 * Implements a register document that collects invoice-like documents by period and portion. It
 * can create a new document of a form picked for the period, import a set of rows into the
 * register, and open one document in a modal window where only some fields can be edited. It can
 * also reopen the register itself, load data into it through Interop1C, list accounting
 * differences, start the DocManager checks, and renumber entries. Most operations show a wait
 * control, save the register first through DocSave or SaveExecute, work by card code through
 * RepsIntf and NaklIntf, and hide the wait control in a finally block. State is shared through the
 * class's datasets (the first FJ1201501_MAIN row holds the register's CARDCODE), CurrCardCode,
 * CurPortion and RstType. ImportNakl calls Open on the same DataRow and then reads back the values
 * Open wrote into it.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using System.Data;
using EvreTix.Nakl;
using EvreTix.RTFDoc.RTFView;
using ZvitInterface;
using ZvitData;
using ZvitClientInterface;
using ZvitShared.Resource;
using EvreTix.Doc;
using MELVILIA.Document.Data;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;
using MELVILIA.Document.Script;
using ZvitShared;
using System.Collections.Generic;

namespace EvreTix.Nakl
{
	public partial class DocNaklRst: IDisposable
	{
		/// <summary>
		/// Акт сверки с покупателем 2.2
		/// </summary>
		public long AddNakl22(bool isPNForm)
		{
			// js receives the new document's card code and is returned at the end; the early exits
			// return 0 directly.
			long js = 0;
			object _wachForm = null;
			try
			{
				_wachForm = Client.Globals.MainWindow.ShowWait(NaklResource.waittextopendoc);
				(_wachForm as UserControl).Refresh();
				DocSave();
				long formFV = 0;
				// The second argument is the negation of isPNForm. A form code below 1 means no
				// form is available, so nothing is created.
				formFV = RTFDocMain.GetNewFormCodeForNakl22(PerDate, !isPNForm);

				if (formFV < 1)
					return 0;

				IReps repsIntf = RepsIntf;

				// Creation is refused, returning 0, when blank access is denied or the form is
				// read-only for the current user and firm.
				if (!Client.BlankAccess.CheckBlankAccess(formFV, true) || ObjHelper.GetAccessToForms.CheckFormIsReadonly(Client.Globals.UserID, Client.Globals.CurrentFirm, formFV))
				{
					return 0;
				}
				DateTime subCrtDate1;
				DateTime subCrtDate2;
				subCrtDate1 = PeriodInfo.GetPerBeg(PerType, PerDate);
				subCrtDate2 = PeriodInfo.GetPerEnd(PerType, PerDate);

				DocCrtParam p = new DocCrtParam();
				p.FormCode = formFV;
				DateTime PerDateTemp;
				// When today falls inside the register's period, the new document's period is the
				// first day of the current month and its date field gets today. Otherwise both use
				// the period start. Example: if today is in the second month of the register's
				// quarter, PerDate is the first of that month and the date field is today. PerType
				// is always set to Month, whatever the register's own period type.
				if (DateTime.Today >= subCrtDate1 && DateTime.Today <= subCrtDate2)
				{
					p.PerDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1);
					PerDateTemp = DateTime.Today;
				}
				else
				{
					p.PerDate = subCrtDate1;
					PerDateTemp = subCrtDate1;
				}

				p.PerType = EPeriodType.Month;
				p.IDOrg = Client.Globals.CurrentFirm;
				p.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
				p.CrtUserId = Client.Globals.UserID;
				js = repsIntf.CreateDocument(p);

				// The created document is opened to preset NAKL_TYPE to 1 and RSTTYPE to the
				// register's type before it is first saved.
				ZDocumentImplData doc = repsIntf.OpenDocument(js, false);
				VisualDocument visualdoc = doc.GetDocumentInstance();
				visualdoc.SetValue("NAKL_TYPE", 1);
				visualdoc.SetValue("RSTTYPE", RstType);

				// PN forms carry the date in N11 and other forms in N15. If the form has no such
				// property, all the date handling below is skipped.
				PropertyInfo pN11 = isPNForm ? visualdoc.GetPropertyInfoByName("N11") : visualdoc.GetPropertyInfoByName("N15");

				if (pN11 != null)
				{
					bool isN11Limited = false;
					// For forms outside the four listed codes, and not reported by
					// IsHigherThen7NaklForm, a date already on or after the NaklFunction cutoff is
					// replaced by the day before the second NaklFunction date constant.
					// isN11Limited then blocks the period date from being written.
					if (formFV != 11530 /* ПН */ && 
						formFV != 11518 /* РК */ && 
						formFV != 11531 /* Відомість */ &&
						formFV != 11519 /* Лист (інший) */ && 
						!NaklFunction.IsHigherThen7NaklForm(formFV))
					{
                        DateTime? n11Val = visualdoc.GetDateValue(pN11);
						if (n11Val.HasValue && n11Val.Value >= NaklFunction.Date01122014)
						{
							visualdoc.SetValue(pN11, NaklFunction.Date01012015.AddDays(-1));
							isN11Limited = true;
						}
					}

					if (!isN11Limited)
					{
						// Otherwise the date field gets PerDateTemp. For PN forms every TAB1 row's
						// TAB1_A12 gets the same date, unless the table lacks that column.
						visualdoc.SetValue(pN11, PerDateTemp);

						if(isPNForm) {
							var tab1 = visualdoc.GetTable("TAB1");
							var pTAB1A12 = tab1.GetPropertyByName("TAB1_A12");
							if (pTAB1A12 != null) {
								for (int i = 0; i < tab1.GetRowCount(); i++) {
									tab1.GetRow(i).SetValue(pTAB1A12, PerDateTemp);
								}
							}
						}
					}
				}
				// The document is saved and released before NaklIntf.AddNakl links it to the
				// register's card code and current portion. It is then reopened so the view shows
				// the stored state, with only save, delete and print enabled.
				doc.SaveDocument(repsIntf);
				doc.Dispose();

				NaklIntf.AddNakl(js, CurrentCARDCODE, Client.Globals.IsCurrFirmJur, Client.Globals.CurrentFirmDept, CurPortion);
				doc = repsIntf.OpenDocument(js, false);
				doc.EnableOp = EnableOperations.Save | EnableOperations.Delete | EnableOperations.Print;
				DocManager.OpenDocView(doc, new EvreTix.Nakl.OutNaklEditParams(true), _SubSystem);
			}
			finally
			{
				// Runs on the early returns too, so the wait control is hidden whenever ShowWait
				// was reached.
				Client.Globals.MainWindow.HideWait(_wachForm);
			}

			return js;
		}
		public void ImportNakl(EPeriodType PerType, DateTime PerDate, NaklGalsaRixType RSTTYPE, int portion, IEnumerable<DataRow> allAbsentNaklDocs, bool showProto = true)

		{
			// Looks up the last register card code for this period, type and firm. If one exists,
			// RSTTYPE is replaced by the type derived from that register's form, and a
			// non-positive portion is taken from it. If none exists, a main row is ensured and the
			// register is saved to obtain a card code, with portion 1.
			long lastId = ObjHelper.GetNakl.GetCardcodeByPeriodAndNaklType_LastPortion(PerDate, (int)PerType, Client.Globals.CurrentFirm, (long)RSTTYPE, Client.Globals.IsCurrFirmJur);
			if (lastId > 0)
			{
				// есть накладные за выбранный период
				NaklGalsaRixType r = NaklFunction.GetRstTypeByForm(ObjHelper.GetReps.GetFormCodeByCardCode(lastId));
				if (r != RSTTYPE)
				{
					RSTTYPE = r;
				}

				if (portion <= 0)
				{
					portion = NaklIntf.GetPortionByCardCodeRNN(lastId);
				}
			}
			else
			{
				if (DS.FJ1201501_MAIN.Rows.Count == 0)
				{
					DS.FJ1201501_MAIN.AddFJ1201501_MAINRow(DS.FJ1201501_MAIN.NewFJ1201501_MAINRow());
				}
				DocSave(RSTTYPE, PerType, PerDate);
				lastId = CurrCardCode;
				portion = 1;
			}

			long CardCode = 0;
			// This one portion value is passed to every conversion, so all imported rows go into
			// the same PC portion.
			RNNPortionVal pVal = new RNNPortionVal { Type = RNNPortionType.PCPortions, PortionNum = portion };

			// strBuf collects lines for imported documents; strBuf2 collects lines for documents
			// moved to the trash.
			StringBuilder strBuf = new StringBuilder();
			StringBuilder strBuf2 = new StringBuilder();

			object _wachForm = null;
			try
			{
				_wachForm = Client.Globals.MainWindow.ShowWait(NaklResource.ImpWait);
				(_wachForm as UserControl).Refresh();

				bool IsFirst = true;

				foreach (DataRow fd in allAbsentNaklDocs)
				{
					// Only rows with PERIODCHECK equal to "1" are processed; other rows are
					// skipped silently.
					if (fd["PERIODCHECK"].ToString().Equals("1"))
					{
						// On the first processed row only, the register's documents for the period
						// are scanned for signature rows. If any is found, the user is asked: No
						// ends the import before anything is changed, and Yes stops the scan. The
						// register is then saved when GetDocSendStt returns 0 for CurrentCARDCODE.
						if (IsFirst)
						{
							List<long> docs = ObjHelper.GetNakl.GetCardCodesByPeriodAndNaklType(
								PerDate, (int)PerType, Client.Globals.CurrentFirm, (long)RSTTYPE, Client.Globals.IsCurrFirmJur);
							if (docs != null)
							{
								foreach (long doc in docs)
								{
									ZvitData.RepDS.DOCSIGNDataTable dt = ObjHelper.GetReps.GetDocSignRowWithOutData(doc, null);
									if (dt != null && dt.Rows.Count > 0)
									{
										if (MsgBox.Show("Увага! Реєстр містить підписані порції. У випадку зміни підписаної порції, підписи з неї будуть видалені. Продовжити?", System.Windows.Forms.MessageBoxButtons.YesNo, System.Windows.Forms.MessageBoxIcon.Question) != System.Windows.Forms.DialogResult.No)
										{
											break;
										}
										else
										{
											return;
										}
									}
								}
							}

							if (ObjHelper.GetReps.GetDocSendStt(CurrentCARDCODE) == 0)
							{
								DocSave();
							}
							IsFirst = false;
						}

						// The source document is opened with its second argument set to true,
						// stamped with RSTTYPE and saved. Its NAKL_TYPE is read, with null treated
						// as 1, and it selects TABNUM below: 0 maps to 1 and anything else to 2.
						CardCode = Convert.ToInt64(fd["CODE"].ToString());
						long cnt = 1;
						bool isPKREDNotNeeded = false;
						string wmdTypeStr;
						using (var doc = RepsIntf.OpenDocument(CardCode, true))
						{
							var vd = doc.GetDocumentInstance();
							vd.SetValue("RSTTYPE", RSTTYPE);
							var nt = vd.GetValue("NAKL_TYPE");
							cnt = nt == null ? 1 : Convert.ToInt64(nt);
							wmdTypeStr = GetWmdTypeStr(doc, PerDate);
							doc.SaveDocument(RepsIntf);

							// The flag is set only for forms 16325 and 16271, and only when
							// GetIsNeedPKRED finds a matching TAB1 row.
							isPKREDNotNeeded = (doc.FormCode == 16325 || doc.FormCode == 16271) && GetIsNeedPKRED(vd);
						}

						// A row with NAKL_TYPE 0 and PKRED 0 qualifies when A5_7, A5_71 and A5_72
						// are all zero (for N2_12 equal to 7, A5_8 and A6_8 too), or the flag is
						// set, or A5_8 is non-zero. For such a row the user is warned and Open
						// shows the document. Open writes the edited PKRED and amounts back into
						// fd.
						if (cnt == 0)
						{
							int pkred = fd["PKRED"] == DBNull.Value ? 0 : (int)fd["PKRED"];
							double a5_7 = fd["A5_7"] == DBNull.Value ? 0 : (double)fd["A5_7"];
							double a5_71 = fd["A5_71"] == DBNull.Value ? 0 : (double)fd["A5_71"];
							double a5_72 = fd["A5_72"] == DBNull.Value ? 0 : (double)fd["A5_72"];
							double a5_8 = fd["A5_8"] == DBNull.Value ? 0 : (double)fd["A5_8"];
							double a6_8 = fd["A6_8"] == DBNull.Value ? 0 : (double)fd["A6_8"];
							
							bool isM7 = (fd["N2_12"] == DBNull.Value ? 0 : (int)fd["N2_12"]) == 7;
							if (pkred == 0)
							{
								if (((a5_7 == 0 && a5_71 == 0 && a5_72 == 0 && (!isM7 || (a5_8 == 0 && a6_8 == 0))) || isPKREDNotNeeded) || a5_8 != 0)
								{
									MsgBox.Show(NaklResource.selectcode, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Warning);
									Open(fd);
								}
							}

							// The values are re-read from fd after Open. If PKRED is still 0 and
							// the zero-amount or flag condition still holds, the whole method
							// returns here. Rows already converted stay in the register, and no
							// result window is shown.
							pkred = fd["PKRED"] == DBNull.Value ? 0 : (int)fd["PKRED"];
							a5_7 = fd["A5_7"] == DBNull.Value ? 0 : (double)fd["A5_7"];
							a5_71 = fd["A5_71"] == DBNull.Value ? 0 : (double)fd["A5_71"];
							a5_72 = fd["A5_72"] == DBNull.Value ? 0 : (double)fd["A5_72"];
							if (pkred == 0)
							{
								if (((a5_7 == 0 && a5_71 == 0 && a5_72 == 0 && (!isM7 || (a5_8 == 0 && a6_8 == 0))) || isPKREDNotNeeded))
								{
									return;
								}
							}
						}

						// The document is moved to the register's period before it is converted
						// into a register line.
						NaklIntf.SetNaklPer(CardCode, Client.Globals.CurrentFirm, PerType, PerDate);

						Dictionary<string, object> parms = new Dictionary<string, object>();
						parms.Add("N11", fd["N11"]);
						parms.Add("TABA6", fd["TABA6"]);
						parms.Add("N4", fd["N4"]);
						parms.Add("N2_1", fd["N2_1"]);
						parms.Add("IDORG", Client.Globals.CurrentFirm);
						parms.Add("PerType", PerType);
						parms.Add("PerDate", PerDate);
						parms.Add("CARDCODE", CardCode);
						parms.Add("isCurFirmJur", Client.Globals.IsCurrFirmJur);

						parms.Add("TABNUM", cnt == 0 ? 1 : 2);
						parms.Add("NAKLTYPE", fd["NAKLTYPE"]);
						parms.Add("FIRM_INN", fd["FIRM_INN"]);
						parms.Add("RSTTYPE", (int)RSTTYPE);
						parms.Add("SEND_DPA", fd["SEND_DPA"]);
						parms.Add("PORTION_RNN", pVal);
						parms.Add("WMDTYPE_STR", wmdTypeStr);
						parms.Add("CUSTDECDTR", fd["CUSTDECDTR"]);
						if (FakeMode)
							parms.Add("ISFAKE", "true");
						// A result of 1 lists the row as imported. Any other positive result moves
						// the document to the trash and lists it in strBuf2. A non-positive result
						// with SEND_DPA equal to 11 is also trashed and listed; otherwise nothing
						// is recorded for the row.
						long lretVar = NaklIntf.ConvertDocNaklToLine(parms);

						if (lretVar > 0)
						{
							// The INN shown is N4 when the row's NAKL_TYPE is 1 and FIRM_INN
							// otherwise, with DBNull giving an empty string.
							string inn = string.Empty;
							if (fd["NAKL_TYPE"] != DBNull.Value && Convert.ToInt32(fd["NAKL_TYPE"]) == 1)
							{
								inn = fd["N4"] == DBNull.Value ? string.Empty : fd["N4"].ToString();
							}
							else
							{
								inn = fd["FIRM_INN"] == DBNull.Value ? string.Empty : fd["FIRM_INN"].ToString();
							}

							if (lretVar == 1)
							{
								strBuf.AppendLine(string.Format("\t{0}",
									string.Format(ZvitInterface.NaklsResource.ContragentInfo,
									fd["N2_1"].ToString(),
									fd["N11"] != DBNull.Value ? Convert.ToDateTime(fd["N11"]).ToShortDateString() : string.Empty,
									inn,
									fd["FIRMNAME"] == DBNull.Value ? string.Empty : fd["FIRMNAME"].ToString())));
							}
							else
							{
								RepsIntf.SaveInTrashStatus(Client.Globals.UserID, CardCode, true);

								strBuf2.AppendLine(string.Format("\t{0}",
									string.Format(ZvitInterface.NaklsResource.ContragentInfo,
									fd["N2_1"].ToString(),
									fd["N11"] != DBNull.Value ? Convert.ToDateTime(fd["N11"]).ToShortDateString() : string.Empty,
									inn,
									fd["FIRMNAME"] == DBNull.Value ? string.Empty : fd["FIRMNAME"].ToString())));
							}
						}
						else if (parms["SEND_DPA"] != null && (parms["SEND_DPA"] != DBNull.Value) && Convert.ToInt32(parms["SEND_DPA"]) == 11)
						{
							string inn = string.Empty;
							if (fd["NAKL_TYPE"] != DBNull.Value && Convert.ToInt32(fd["NAKL_TYPE"]) == 1)
							{
								inn = fd["N4"] == DBNull.Value ? string.Empty : fd["N4"].ToString();
							}
							else
							{
								inn = fd["FIRM_INN"] == DBNull.Value ? string.Empty : fd["FIRM_INN"].ToString();
							}
							RepsIntf.SaveInTrashStatus(Client.Globals.UserID, CardCode, true);

							strBuf2.AppendLine(string.Format("\t{0}",
									string.Format(ZvitInterface.NaklsResource.ContragentInfo,
									fd["N2_1"].ToString(),
									fd["N11"] != DBNull.Value ? Convert.ToDateTime(fd["N11"]).ToShortDateString() : string.Empty,
									inn,
									fd["FIRMNAME"] == DBNull.Value ? string.Empty : fd["FIRMNAME"].ToString())));
						}
					}
				}
			}
			finally
			{
				Client.Globals.MainWindow.HideWait(_wachForm);
			}

			// The imported list gets its header only when it is non-empty, and it is dropped
			// entirely when showProto is false. The trashed list is always placed in front of it,
			// and the window opens only if some text remains.
			if (strBuf.Length != 0)
			{
				strBuf.Insert(0, "Імпортовано:\n");
			}
			if (!showProto)
			{
				strBuf.Length = 0;
			}
			if (strBuf2.Length != 0)
			{
				strBuf2.Insert(0, "Наступні документи не було імпортовано, оскільки в РПН вже існує відповідна ПН або Додаток 2. Документи переміщено до кошика:\n");
				strBuf.Insert(0, strBuf2);
			}
			if (strBuf.Length != 0)
			{
				FormTextPrm.CallFormTextPrm(0, strBuf.ToString(), "Результат");
			}

		}

		/// <summary>
		/// Returns true at the first TAB1 row whose TAB1_A8 text is "902", and false when no row
		/// matches or the table is empty.
		/// </summary>
		private bool GetIsNeedPKRED(VisualDocument visualDoc) {
			bool result = false;
			var tab1 = visualDoc.GetTable("TAB1");
			for (int i = 0; i < tab1.GetRowCount(); i++) {
				var valA8 = tab1.GetRow(i).GetValue("TAB1_A8");
				if (valA8 != null && valA8.ToString().Equals("902")) {
					result = true;
					break;
				}
			}
			return result;
		}

		/// <summary>
		/// Returns "РКЕ" for any form that IsPNForm rejects and "ПНЕ" otherwise.
		/// </summary>
		public static string GetWmdTypeStr(ZDocumentImplData Doc, DateTime PerDate)
		{
			if (!NaklFunction.IsPNForm((long)Doc.FormCode))
			{
				return "РКЕ";
			}

			return "ПНЕ";
		}

		private void PartialEditedFormClosing(object sender, FormClosingEventArgs args)
		{
			//Для того, чтобы закрытие ПкСт с помощью крестика приводило к такому же результату, что и с помощью Закрыть.
			((sender as Form).Tag as IUCDocEdit).SaveDocument(false);
			// The form's Tag must hold the IUCDocEdit that Open stores there. SaveDocument(false)
			// runs first, and closing is never cancelled.
			args.Cancel = false;
		}

		private void frm_Load(object sender, EventArgs e)
		{
			Form frm = sender as Form;
			// Focuses the first child control, which is expected to be the IUCDocEdit placed by
			// Open.
			if (frm.HasChildren)
			{
				(frm.Controls[0] as IUCDocEdit).SetFocus();
			}
		}

		/// <summary>
		/// Открывает добавленную или выбранную ранее в таблице накладную
		/// </summary>
		public void Open(DataRow row)
		{

			// Hosts the document in a maximized modal form, using UCDocEdit2 when ModernView is on
			// and UCDocEdit otherwise. OnYCellValueValidating scripts are disabled. For PN and D2
			// forms only the listed properties stay editable; other forms get no partial-edit
			// list.
			long ID = Convert.ToInt64(row["CODE"]);
			Form frm = new Form();
			frm.WindowState = FormWindowState.Maximized;
			frm.Load += new EventHandler(frm_Load);
			frm.FormClosing += new FormClosingEventHandler(PartialEditedFormClosing);

			ZDocumentImplData doc = null;
			IUCDocEdit ssDocOper = null;
			try
			{
				doc = RepsIntf.OpenDocument(ID, false);
				((MELVILIA.Document.Document)doc.GetDocumentInstance()).Script.DisabledScripts = ScriptSubType.OnYCellValueValidating;
				UserControl control = null;
				EvreTix.Doc.DocEditParams eParams = new EvreTix.Doc.DocEditParams()
				{
					EnableStanFlags = false
				};
				if (Client.Globals.ModernView) {
					control = new UCDocEdit2(doc, 0, false, eParams, null,
						SubSystems.downDahovEdit, DocOpenMode.Edit);
				} else {
					control = new UCDocEdit(doc, 0, false, SubSystems.downDahovEdit);
				}
				ssDocOper = control as IUCDocEdit;
				if (NaklFunction.IsPNForm((long)doc.FormCode))
				{
					List<string> propertiesToEdit = new List<string> { "NASSET", "PZOB", "PKRED", "CUSTDECDTR", "N17", "N18", "N24" };
					ssDocOper.DocOperationInterface.StartPartialEditMode(propertiesToEdit);
				}
				else if (NaklFunction.IsD2Form((long)doc.FormCode))
				{
					List<string> propertiesToEdit = new List<string> { "NASSET", "PZOB", "PKRED", "CUSTDECDTR", "N19", "N20", "N13" };
					ssDocOper.DocOperationInterface.StartPartialEditMode(propertiesToEdit);
				}
				control.Parent = frm;
				control.Dock = DockStyle.Fill;
				frm.Text = ssDocOper.Doc.FDocumentName;
				frm.Tag = ssDocOper;
				frm.ShowDialog();
				// After the dialog closes, DBNull PKRED and PZOB become 0, and a MinValue
				// CUSTDECDTR is stored as DBNull. KM comes from N24 only for PN forms and is 0
				// otherwise. N13 is copied only for D2 forms that have a value.
				int PKRED = ssDocOper.VisualDoc.GetValue("PKRED") != DBNull.Value ? Convert.ToInt16(ssDocOper.VisualDoc.GetValue("PKRED")) : 0;
				int PZOB = ssDocOper.VisualDoc.GetValue("PZOB") != DBNull.Value ? Convert.ToInt16(ssDocOper.VisualDoc.GetValue("PZOB")) : 0;
				DateTime CUSTDECDTR = Convert.ToDateTime(ssDocOper.VisualDoc.GetValue("CUSTDECDTR"));
				long KM = (NaklFunction.IsPNForm((long)doc.FormCode) ? ssDocOper.VisualDoc.GetLongValue("N24") : 0);

				if (NaklFunction.IsD2Form((long)ssDocOper.Doc.FormCode))
				{
					DateTime? n13d = ssDocOper.VisualDoc.GetDateValue("N13");
					if (n13d != null)
						row["N13"] = (DateTime)n13d;
				}

				row["PKRED"] = PKRED;
				row["PZOB"] = PZOB;
				if (CUSTDECDTR != DateTime.MinValue)
				{
					row["CUSTDECDTR"] = CUSTDECDTR;
				}
				else
				{
					row["CUSTDECDTR"] = DBNull.Value;
				}
				row["KM"] = KM;
			}
			catch
			{
			}
			finally
			{
				// Any exception in the steps above is discarded by the empty catch, so the row
				// keeps only what was written before it. This cleanup still stops partial edit,
				// disposes the editor, document and form, and closes the document by ID.
				if (ssDocOper != null)
				{
					ssDocOper.DocOperationInterface.StopPartialEditMode();
					ssDocOper.Dispose();
				}

				if (doc != null)
				{
					doc.Dispose();
				}

				frm.Dispose();
				frm = null;

				ObjHelper.GetReps.CloseDocument(ID);

			}
			// Menu items are re-enabled after the modal edit on every path that reaches here.
			EnableMenuItems(true, 3);
		}
		#region DocNaklRst==========================
		public void OpenRstDocument()
		{
			// Runs only when a main row exists; the register is saved before its card code is
			// read, and a non-positive code stops here.
			if (FDS.FJ1201501_MAIN.Rows.Count > 0)
			{
				SaveExecute();

				long CARDCODE = Convert.ToInt64(FDS.FJ1201501_MAIN.Rows[0]["CARDCODE"]);
				if (CARDCODE <= 0) return;
				// Any open instance is closed before reopening so the view loads the stored copy.
				// "del" is added to the disabled menu items, and the view's control sum is stored
				// afterward.
				RepsIntf.CloseDocument(CARDCODE);
				ZDocumentImplData ed = RepsIntf.OpenDocument(CARDCODE, false);

				if (ed.DisabledMenuItemsList == null)
				{
					ed.DisabledMenuItemsList = new List<string>() { "del" };
				}
				else
				{
					ed.DisabledMenuItemsList.Add("del");
				}

				IUCDocEdit ssDocOper = EvreTix.Doc.DocManager.OpenDocView(ed, this._SubSystem);

				RepsIntf.SaveCardCtrlSumData((decimal)ssDocOper.CtrlSum, CARDCODE);
			}
		}
		/// <summary>
		/// Завантажує документ з 1с. Якщо документ ще не збережено - виконує збереження і відкриває документ
		/// </summary>
		public void Load1CDocument()
		{
			long CARDCODE = 0;
			if (FDS.FJ1201501_MAIN.Rows.Count > 0)
			{
				CARDCODE = Convert.ToInt64(FDS.FJ1201501_MAIN.Rows[0]["CARDCODE"]);
			}

			// An unsaved register gets an empty TAB2 row and is saved to obtain a card code; if
			// the code is still not positive, nothing is loaded.
			if (CARDCODE <= 0)
			{
				FDS.FJ1201501_TAB2.Rows.Add(FDS.FJ1201501_TAB2.NewRow());
				SaveExecute();
				CARDCODE = Convert.ToInt64(FDS.FJ1201501_MAIN.Rows[0]["CARDCODE"]);
			}

			if (CARDCODE <= 0)
			{
				return;
			}

			DataTable dtPeriod = null;
			// The period dialog appears only when there is more than one portion and the current
			// one is a PC portion. Cancel aborts the load. On OK a one-row table holding the two
			// dates, marked isVirtual, is passed to the loader; otherwise null is passed.
			if (_PortionCount > 1 && CurPortion != null && CurPortion.Type == RNNPortionType.PCPortions)
			{
				using (FormSelectPeriodRNN1C frmPeriod = new FormSelectPeriodRNN1C(FPerDate))
				{
					if (frmPeriod.ShowDialog() != DialogResult.OK)
					{
						return;
					}
					dtPeriod = new DataTable("VIRT");
					dtPeriod.ExtendedProperties.Add("isVirtual", true);
					dtPeriod.Columns.Add("1C_DATE_1", typeof(DateTime));
					dtPeriod.Columns.Add("1C_DATE_2", typeof(DateTime));
					dtPeriod.Rows.Add(frmPeriod.dateBegin, frmPeriod.dateEnd);
				}
			}

			// The loader works on a freshly reopened copy, which is saved and disposed afterward.
			RepsIntf.CloseDocument(CARDCODE);
			ZDocumentImplData ed = RepsIntf.OpenDocument(CARDCODE, false);
			Client.Globals.MainWindow.Interop1C.LoadDocument(ed, dtPeriod);
			RepsIntf.Save(ed, false);
			ed.Dispose();
			ed = null;
		}

		public bool CheckNDS(DataTable dt)
		{
			// Assumes FJ1201501_MAIN has at least one row.
			long CARDCODE = Convert.ToInt64(FDS.FJ1201501_MAIN.Rows[0]["CARDCODE"]);
			if (CARDCODE <= 0)
			{
				return false;
			}

			List<AccountNDSItem> accountsSumItems;
			DocManager.CheckAccountsByNDSAccessory(CARDCODE, out accountsSumItems);

			// Each reported item becomes one unchecked row in dt. The method returns true only if
			// there is at least one item, shows an information message for an empty list, and
			// returns false silently for a null list.
			if (accountsSumItems != null)
			{
				foreach (var item in accountsSumItems)
				{
					DataRow row = dt.NewRow();
					row["CHK"] = 0;
					row["TXT"] = item.ToString();
					row["TAB"] = item.Tab;
					row["LINE"] = item.Line;
					row["COLNAME"] = item.INNFieldName;
					dt.Rows.Add(row);
				}

				if (accountsSumItems.Count > 0)
				{
					return true;
				}
				else
				{
					MsgBox.Show(NaklResource.CheckNDSNoDifferences, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
			return false;
		}
		/// <summary>
		/// Проверяет есть ли регистрируемые накладные, 
		/// за указанный период, не включенные в документ 
		/// и у которых отсутствует признак "не регистрировать"
		/// </summary>
		public bool CheckNaklByAllPeriod(RegNaklStateItem rns)
		{
			// Every path returns false, so the only effect is the DPA check that is started. Demo
			// mode stops with a licence warning.
			if (CurrCardCode > 0) // если документ сохранен
			{
				if (Client.Globals.DemoMode)
				{
					MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
					return false;
				}
				DateTime minN11FV = default(DateTime);
				DateTime minN11PN = default(DateTime);

				if (FormCheckNaklByAllPeriod.CallFormCheckNaklByAllPeriod(ref minN11FV, ref minN11PN))
				{
					// When the state is OutNotNeedHaveNaklInDPA, the user must confirm with Yes
					// before the check is started.
					if (rns.regNaklState == RegNaklState.OutNotNeedHaveNaklInDPA &&
						MsgBox.Show(NaklResource.DelNaklRegPrevInfo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
					{
						return false;
					}

					DocManager.CheckNaklInDPA(CurrCardCode, minN11FV, minN11PN);
					return false;
				}
				return false;
			}
			return false;
		}

		public bool CheckNaklReq(System.Collections.Generic.List<long> lst, bool isOutgoing)
		{
			if (Client.Globals.DemoMode)
			{
				MsgBox.Show(LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return false;
			}

			// In server mode Yes checks only the listed card codes, No checks the whole register
			// by its card code, and Cancel returns false. Otherwise the type-selection form maps
			// OnlySelected and All the same way, and any other outcome returns false.
			if (Client.Globals.InteropMode == PrgInteropMode.Server)
			{
				DialogResult dr = MsgBox.Show(NaklResource.NaklRegReq, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
				switch (dr)
				{
					case DialogResult.Cancel:
						return false;

					case DialogResult.No:
						long CARDCODE = Convert.ToInt64(FDS.FJ1201501_MAIN.Rows[0]["CARDCODE"]);
						if (CARDCODE <= 0)
						{
							return false;
						}

						return DocManager.CheckNaklInDPA(CARDCODE, null, false, isOutgoing, this._SubSystem);

					case DialogResult.Yes:
						return DocManager.CheckNaklInDPA(0, lst, true, isOutgoing, this._SubSystem);
				}
			}
			else
			{
				CheckNaklType cType = CheckNaklType.None;
				if (FormSelectTypeCheckNakl.CallFormSelectTypeCheckNaklWithoutAskQueryDocs(RstCommon.GalsaRixTypes.Основной, ref cType))
				{
					switch (cType)
					{
						case CheckNaklType.OnlySelected:
							return DocManager.CheckNaklInDPA(0, lst, true, isOutgoing, this._SubSystem);

						case CheckNaklType.All:
							long CARDCODE = Convert.ToInt64(FDS.FJ1201501_MAIN.Rows[0]["CARDCODE"]);
							if (CARDCODE <= 0)
							{
								return false;
							}

							return DocManager.CheckNaklInDPA(CARDCODE, null, false, isOutgoing, this._SubSystem);
					}
				}
			}

			return false;
		}

		/// <summary>
		/// Reads an optional leading minus and then digits up to the first non-digit. Example:
		/// "-12a3" strips the sign, accumulates 1 and then 12, stops at 'a' and returns -12. An
		/// empty string gives 0.
		/// </summary>
		public static int StrToInt(string input)
		{
			string digits = "0123456789";
			int result = 0;
			bool negative = false;
			if (input.StartsWith("-"))
			{
				negative = true;
				input = input.Substring(1);
			}
			for (int i = 0; i < input.Length; i++)
			{
				int digit = digits.IndexOf(input[i]);
				if (digit >= 10 || digit < 0) break; //if not-numeric
				result = result * 10 + digit;
			}
			if (negative) result *= -1;
			return result;
		}

		public void DocNaklRst_SortByDate(int TabNum)
		{
			object _wachForm = null;
			try
			{
				_wachForm = Client.Globals.MainWindow.ShowWait(NaklResource.ReNumByDateProcess);
				(_wachForm as System.Windows.Forms.UserControl).Refresh();
				DocSave();
				// The register is saved and then renumbered by date using tab 0 and the true flag,
				// and the dataset is refreshed to show the new order.
				NaklIntf.ReNumDocNaklRst(this.FDS.FJ1201501_MAIN[0].CARDCODE, 0, true);
				RefreshDS();

			}
			finally
			{
				if (_wachForm != null) Client.Globals.MainWindow.HideWait(_wachForm);
			}
		}
		public void DocNaklRst_ReNum(int TabNum, int OutNum, int InNum, bool isByPeriod)
		{
			object _wachForm = null;
			try
			{
				_wachForm = Client.Globals.MainWindow.ShowWait(NaklResource.ReNumProcess);
				(_wachForm as System.Windows.Forms.UserControl).Refresh();
				DocSave();
				// The register period is passed only when isByPeriod is true; otherwise null is
				// passed.
				DateTime? PerDate = null;
				if (isByPeriod)
				{
					PerDate = FPerDate;
				}
				NaklIntf.ReNumDocNaklRst(this.FDS.FJ1201501_MAIN[0].CARDCODE, TabNum, false, OutNum, InNum, PerDate);
				RefreshDS();

			}
			finally
			{
				if (_wachForm != null) Client.Globals.MainWindow.HideWait(_wachForm);
			}
		}
		#endregion

		private int _ToInt32(object obj)
		{
			// Empty or whitespace text gives 0, and DBNull is also caught here because its text is
			// empty. Example: " " gives 0, and "12" gives 12 through Convert.
			if (String.IsNullOrEmpty(obj.ToString().Trim())) return 0;
			if (obj == DBNull.Value) return 0;
			return Convert.ToInt32(obj);
		}
		private long _ToInt64(object obj)
		{
			// Same rules as _ToInt32, with the result converted to long.
			if (String.IsNullOrEmpty(obj.ToString().Trim())) return 0;
			if (obj == DBNull.Value) return 0;
			return Convert.ToInt64(obj);
		}
	}
}
