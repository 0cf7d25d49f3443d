/*
 * Shows a modal dialog for choosing report blanks and period, then either creates documents from
 * the choice or returns the choice to the caller. Every static entry point first asks the IReps
 * service for the firm's blanks and runs ManageLawBlanks when none are returned, then shows the
 * form. On Load the form builds a UCSelectReport around the constructor's period values and the
 * select handler. After the dialog returns OK, callers read the period combos, the grid selection
 * or the created card code. CreateDocuments works on that selection and can create a parent
 * packet, ask for confirmation, check the licence and open the first new document.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;

using ZvitInterface;
using ZvitData;
using Common.UI;
using MELVILIA.Config;

using EvreTix.Org.Wizard;
using ZvitClientInterface;
using ZvitShared.Client;

namespace EvreTix
{
	public class FormSelectReport : FormZBase
	{
		/// <summary>
		/// Passed into the selection control; when the control raises it, the dialog closes with
		/// OK.
		/// </summary>
		private EventHandler selectEvent;
		private DateTime perDate;
		private EPeriodType ePeriodType;
		/// <summary>
		/// Starts at -1 until the constructor stores the caller's initial part; it is only handed
		/// on to the selection control.
		/// </summary>
		private int initPart = -1;
		/// <summary>
		/// Null until Load runs, so FormCode, FormCodes and the period combos can only be read once
		/// ShowDialog has started.
		/// </summary>
		private EvreTix.Blnk.UCSelectReport uc;
		/// <summary>
		/// Set by CreateDocuments to the first document it creates; CallFormCreateTemplate returns
		/// it through its ref parameter.
		/// </summary>
		private Int64 cardcode;
		private SubSystems _SubSystem;
		private Boolean PacketView;
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraPanel upUCDoc;
		private Infragistics.Win.UltraWinEditors.UltraCheckEditor ChBox_ViewDoc;
		private DevExpress.XtraEditors.SimpleButton ubtnCreate;
		private DevExpress.XtraEditors.SimpleButton ubtnCancel;

		/// <summary>
		/// Private because only the static Call/Get methods build the form; the period values are
		/// kept until Load passes them to the selection control.
		/// </summary>
		private FormSelectReport(int initialPart, DateTime perDate, EPeriodType ePeriodType, SubSystems subSystem, Boolean packetView)
		{
			_SubSystem = subSystem;
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// The custom button style goes only on the cancel button, and only when the program is
			// not in ExeWindowed mode.
			if (Client.Globals.InteropMode != PrgInteropMode.ExeWindowed)
			{
				CustomControls.SetButtonsStyle(ubtnCancel);
			}
			this.ePeriodType = ePeriodType;
			this.perDate = perDate;
			PacketView = packetView;
			//
			selectEvent = new EventHandler(selectEventHandler);
			this.initPart = initialPart;
		}

		/// <summary>
		/// The control is built here, not in the constructor, so it gets the stored period values
		/// and the select handler; docking it to Fill lets it take the panel's whole client area.
		/// </summary>
		private void FormSelectReport_Load(object sender, EventArgs e)
		{
			uc = new EvreTix.Blnk.UCSelectReport(initPart, perDate, ePeriodType, selectEvent, PacketView);
			uc.Dock = DockStyle.Fill;
			this.upUCDoc.ClientArea.Controls.Add(uc);
		}

		/// <summary>
		/// Setting DialogResult on a modal form closes it, so a selection made inside the control
		/// ends ShowDialog just as the create button does.
		/// </summary>
		private void selectEventHandler(object s, EventArgs e)
		{
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Метод выбора бланка отчетности для создания документа
		/// </summary>
		public static bool CallFormCreateTemplate(int initialPart, ref DateTime perDate, ref EPeriodType ePeriodType, ref Int64 cardcode, SubSystems subSystem)
		{
			// With no blanks returned, ManageLawBlanks is offered; only Cancel stops here, any
			// other result goes on to the dialog without querying again.
			var rpWeb = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
			if (rpWeb.GetFormPRT(true, Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.InZvit).Rows.Count == 0)
			{
				if (ManageOrgInstance.ManageLawBlanks() == DialogResult.Cancel)
					return false;
			}

            // The using block ensures the form is disposed after its results have been copied out.
            using (var f = new FormSelectReport(initialPart, perDate, ePeriodType, subSystem, false))
            if (f.ShowDialog() == DialogResult.OK)
            {
                object state = Client.Globals.MainWindow.ShowWait(GalsaRix.WaitDocCrt);
                try
                {
                    // Processes pending window messages before document creation starts on the UI
                    // thread.
                    Application.DoEvents();

                    f.CreateDocuments();
                }
                finally
                {
					Client.Globals.MainWindow.HideWait(state);
                }
				// CreateDocuments took these from the period combos, so the caller receives the
				// period that was actually used, which may differ from the one passed in.
				perDate = f.perDate;
				ePeriodType = f.ePeriodType;
				cardcode = f.cardcode;
				return true;
            }
            return false;
		}

		/// <summary>
		/// Returns the code of the first selected cell's row through formCode, or 0 when nothing is
		/// selected, together with the chosen period; getOnlyPack is not used in this method.
		/// </summary>
		public static bool CallFormSelectTemplate(int initialPart, ref DateTime perDate, ref EPeriodType ePeriodType, out int formCode, SubSystems subSystem, bool getOnlyPack)
		{
			var rpWeb = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
			TmplDS.FormPRTDataTable fromPrt = rpWeb.GetFormPRT(true, Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.InZvit);
			formCode = 0;
			if (fromPrt.Rows.Count == 0)
			{
				if (ManageOrgInstance.ManageLawBlanks() == DialogResult.Cancel)
					return false;
			}

			using (FormSelectReport f = new FormSelectReport(initialPart, perDate, ePeriodType, subSystem, false))
			if (f.ShowDialog() == DialogResult.OK)
			{
				// Read from the combos because the user may have changed the period inside the
				// dialog.
				perDate = f.uc.PerCombos.PerDate;
				ePeriodType = f.uc.PerCombos.PerType;
				formCode = f.FormCode;
				return true;
			}
			return false;
		}

		/// <summary>
		/// Returns the distinct codes of the selected rows, or null both when blanks management is
		/// cancelled and when the dialog is cancelled.
		/// </summary>
		public static List<int> CallFormSelectTemplate(int initialPart, ref DateTime perDate, ref EPeriodType ePeriodType, SubSystems subSystem)
		{
			var rpWeb = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
			TmplDS.FormPRTDataTable fromPrt = rpWeb.GetFormPRT(true, Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.InZvit);
			if (fromPrt.Rows.Count == 0)
			{
				if (ManageOrgInstance.ManageLawBlanks() == DialogResult.Cancel)
					return null;
			}

			using (FormSelectReport f = new FormSelectReport(initialPart, perDate, ePeriodType, subSystem, false))
			if (f.ShowDialog() == DialogResult.OK)
			{
				perDate = f.uc.PerCombos.PerDate;
				ePeriodType = f.uc.PerCombos.PerType;
				return f.FormCodes;
			}
			return null;
		}

		/// <summary>
		/// Returns the data rows behind the selection, each followed by its parent's row when one
		/// exists; an empty list means cancel or nothing selected.
		/// </summary>
		public static List<DataRow> GetFormSelectTemplate(int initialPart, DateTime perDate, EPeriodType ePeriodType, SubSystems subSystem)
		{
			List<DataRow> lst = new List<DataRow>();

			var rpWeb = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;

			TmplDS.FormPRTDataTable fromPrt = rpWeb.GetFormPRT(true, Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.InZvit);
			if (fromPrt.Rows.Count == 0)
			{
				if (ManageOrgInstance.ManageLawBlanks() == DialogResult.Cancel)
				{
					return lst;
				}
			}
			 
			using (FormSelectReport f = new FormSelectReport(initialPart, perDate, ePeriodType, subSystem, true))
			{
				// The form is opened in packet view and the view-document option is switched off
				// and locked, since this method only collects rows and creates nothing.
				f.ChBox_ViewDoc.Checked = false;
				f.ChBox_ViewDoc.Enabled = false;
				if (f.ShowDialog() == DialogResult.OK)
				{
					// The grid's selected cells are copied out first, then each cell's row is
					// added to the selected rows, so picking single cells counts as selecting
					// their rows.
					int collCount = f.uc.ugRep3.Selected.Cells.Count;
					UltraGridCell[] cells = new UltraGridCell[collCount];
					for (int i = 0; i < collCount; i++)
					{
						cells[i] = f.uc.ugRep3.Selected.Cells.GetItem(i);
					}
					for (int i = 0; i < collCount; i++)
					{
						f.uc.ugRep3.Selected.Rows.Add(cells[i].Row);
					}

					// There is no duplicate check, so a parent shared by two selected children is
					// added once for each of them.
					for (int j = 0; j < f.uc.ugRep3.Selected.Rows.Count; j++)
					{
						UltraGridRow selectedRow = f.uc.ugRep3.Selected.Rows[j];
						DataRowView selectedRow4CRT = (DataRowView)selectedRow.ListObject;

						if (selectedRow4CRT != null)
						{
							lst.Add(selectedRow4CRT.Row);
							if (selectedRow.ParentRow != null)
							{
								selectedRow4CRT = (DataRowView)selectedRow.ParentRow.ListObject;
								if (selectedRow4CRT != null)
								{
									lst.Add(selectedRow4CRT.Row);
								}
							}
						}
					}

				}
			}
			return lst;
		}

		/// <summary>
		/// Creates one document per selected grid row, skipping rows that fail a packet, duplicate,
		/// classifier or licence check, then reports restricted forms and opens the first document
		/// when asked.
		/// </summary>
		private void CreateDocuments()
		{
            var rpWeb = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IReps)) as IReps;
            DocCrtParam dbr = null;
            BindingSource bs = this.uc.dtbindingSource;

			// Same cell-to-row step as in GetFormSelectTemplate, so rows reached only through
			// selected cells are processed too.
			int collCount = this.uc.ugRep3.Selected.Cells.Count;
			UltraGridCell[] cells = new UltraGridCell[collCount];
			for (int i = 0; i < collCount; i++)
			{
				cells[i] = this.uc.ugRep3.Selected.Cells.GetItem(i);
			}
			for (int i = 0; i < collCount; i++)
			{
				this.uc.ugRep3.Selected.Rows.Add(cells[i].Row);
			}
			// Nothing is done when the binding source has no current item; when no row is selected
			// the active row is taken instead.
			if (bs.Current != null)
			{
				 
                long firstCardCode = -1;
                int idClassif = -1;
				if (this.uc.ugRep3.Selected.Rows.Count == 0)
			     {
					if (this.uc.ugRep3.ActiveRow != null)
						this.uc.ugRep3.Selected.Rows.Add(this.uc.ugRep3.ActiveRow);
				}

				System.Collections.Generic.List<Int64> listKD = new System.Collections.Generic.List<Int64>();
				System.Collections.Generic.List<Int64> createUVR = new System.Collections.Generic.List<Int64>();
				System.Collections.Generic.List<ZvitInterface.ZDocumentImplData> toclose = new System.Collections.Generic.List<ZvitInterface.ZDocumentImplData>();
				// Stored on the form so CallFormCreateTemplate can hand the period used back to
				// its caller.
				this.perDate = this.uc.PerCombos.PerDate;
				this.ePeriodType = this.uc.PerCombos.PerType;
                System.Collections.Generic.Dictionary<string, string> dictFormsNotForOpen = new System.Collections.Generic.Dictionary<string, string>();
				for (int i = 0; i < this.uc.ugRep3.Selected.Rows.Count; i++)
				{
					DataRowView drvSelectedRow = (DataRowView)this.uc.ugRep3.Selected.Rows[i].ListObject;
					// A row without a bound data item ends the whole method, not just that row.
					if (drvSelectedRow == null)
						return;

					//Создание пакета
					long packetCode = 0;
					int code = Convert.ToInt32(drvSelectedRow.Row["CODE"]);
					// For a main packet form the user chooses a packet; cancelling that dialog
					// skips this row only.
					if (ObjHelper.GetReps.CheckIsDPAPacketForm(code, PacketFormType.PacketMain))
					{
						long idPacket4Exists, idPf4Exists;
						if (!FormPacketsList.CallFormPacketsList(code, 0, Client.Globals.CurrentFirm, this.perDate, this.ePeriodType, out idPacket4Exists, out idPf4Exists, DocMoveType.None, DocPacketOperType.Crt, null, false))
							continue;

						// An existing packet is reused as the parent; otherwise the packet's main
						// form is created, opened, saved and closed, and its new code becomes the
						// parent.
						if (idPacket4Exists > 0)
							packetCode = idPacket4Exists;
						else
						{
							var packInfo = ObjHelper.GetReps.GetPacketDPAFormList(idPf4Exists, this.perDate);
							if (packInfo != null)
							{
								DocCrtParam packetDCP = new DocCrtParam();
								packetDCP.FormCode = packInfo.MainForm;
								packetDCP.PerDate = this.perDate;
								packetDCP.PerType = this.ePeriodType;
								packetDCP.IDOrg = Client.Globals.CurrentFirm;
								packetDCP.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
								packetDCP.CrtUserId = Client.Globals.UserID;
								long newCode = ObjHelper.GetReps.CreateDocument(packetDCP);
								if (newCode > 0)
								using (ZDocumentImplData doc = ObjHelper.GetReps.OpenDocument(newCode, false))
								{
									doc.SaveDocument(ObjHelper.GetReps);
									ObjHelper.GetReps.CloseDocument(newCode);
								}
								// The packet document is opened and saved only when newCode is above
								// 0. The check below decides whether the child gets a parent.
								if (newCode > 0)
									packetCode = newCode;
							}
						}
					}

					// Restricted forms are collected here and shown together once the loop ends;
					// creation still goes ahead for them. The same CHARCODE can pass both checks
					// below; it is then listed only once.
					if (drvSelectedRow["CHARCODE"] != DBNull.Value && this.perDate.Year == 2011)
					{
						if (this.ePeriodType == EPeriodType.NineMonths || this.ePeriodType == EPeriodType.Year || this.ePeriodType == EPeriodType.HalfYear)
						{
							if (NaklFunction.FormNotForOpen(drvSelectedRow["CHARCODE"].ToString()))
								dictFormsNotForOpen[drvSelectedRow["CHARCODE"].ToString()] = drvSelectedRow["NAME"].ToString();
						}
					}

					if (drvSelectedRow["CHARCODE"] != DBNull.Value && this.perDate.Year >= 2011 && this.ePeriodType == EPeriodType.Year)
					{
						if (NaklFunction.FormNotForOpenYear(drvSelectedRow["CHARCODE"].ToString()))
							dictFormsNotForOpen[drvSelectedRow["CHARCODE"].ToString()] = drvSelectedRow["NAME"].ToString();
					}

					// Unless CANDUPLICATE is 1, existing documents for this form, firm and period
					// are counted without those in the NaklDel send state.
					if (!(drvSelectedRow.Row["CANDUPLICATE"] != DBNull.Value && Convert.ToInt32(drvSelectedRow.Row["CANDUPLICATE"]) == 1))
					{
						//Проверка наличия документа с тем же периодом
						RepListForSignRstParams filter = new RepListForSignRstParams();
								filter.PerType = this.uc.PerCombos.PerType;
						filter.PerDateBeg = this.uc.PerCombos.PerDate;
						filter.IDOrg = Client.Globals.CurrentFirm;

						var fReps = rpWeb as IReps;
						RepDS.REPRST2DataTable repsDataTable = fReps.GetRepRst(filter, Convert.ToInt64(drvSelectedRow.Row["CODE"]), Client.Globals.UserID);
						int c1 = 0;
						foreach (RepDS.REPRST2Row row in repsDataTable)
						{
							if (row.SENDSTT == (int)SendState.NaklDel)
								c1++;
						}

						// Example: three existing rows with one in NaklDel leaves 2, so the user
						// is asked, and answering No skips this row.
						if (repsDataTable.Rows.Count - c1 != 0)
						{
							if(MsgBox.Show(string.Format(GalsaRix.CrtCheckDuplicateMess1, drvSelectedRow.Row["CHARCODE"].ToString(),
								PeriodInfo.GetPeriodAnsiName(this.uc.PerCombos.PerDate, this.uc.PerCombos.PerType, true)), Client.Globals.PrgName,
								MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
								continue;
						}
					}

					//Проверка класс инф и основного документа
					if (drvSelectedRow.Row["IDCLASSIF"] != DBNull.Value)
					{
						// A form with IDCLASSIF may exist only once per period, so any existing
						// document for it is reported as an error and the row is skipped, with no
						// option to go on.
						RepListForSignRstParams filter = new RepListForSignRstParams();
								filter.PerType = this.uc.PerCombos.PerType;
						filter.PerDateBeg = this.uc.PerCombos.PerDate;
						filter.IDOrg = Client.Globals.CurrentFirm;

						var fReps = rpWeb as IReps;
						RepDS.REPRST2DataTable repsDataTable = fReps.GetRepRst(filter, Convert.ToInt64(drvSelectedRow.Row["CODE"]), Client.Globals.UserID);
						if (repsDataTable.Rows.Count != 0)
						{
							MsgBox.Show(string.Format(GalsaRix.ClsDocExists, drvSelectedRow.Row["CHARCODE"].ToString(),
								PeriodInfo.GetPeriodAnsiName(this.uc.PerCombos.PerDate, this.uc.PerCombos.PerType, true)), Client.Globals.PrgName,
								MessageBoxButtons.OK, MessageBoxIcon.Error);
							continue;
						}
					}
                    dbr = new DocCrtParam();
					dbr.FormCode = (decimal)Convert.ToInt32(drvSelectedRow.Row["CODE"]);
					dbr.PerDate = this.uc.PerCombos.PerDate;
					dbr.PerType = this.uc.PerCombos.PerType;
                    // CtrlSum is set to -1 for every row except the first when the view option is
                    // checked; only that first row keeps the default.
                    if (!ChBox_ViewDoc.Checked)
                    {
                        dbr.CtrlSum = -1;
                    }
                    else if (ChBox_ViewDoc.Checked && i != 0)
                    {
                        dbr.CtrlSum = -1;
                    }
                    dbr.IDOrg = Client.Globals.CurrentFirm;
					dbr.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
					dbr.CrtUserId = Client.Globals.UserID;
					long toViewCardCode;
					
					// The licence check runs only in ExeWindowed mode; Demonstration shows a
					// warning and creation continues, while any other result other than Ok shows
					// an error and skips the row.
					if (Client.Globals.InteropMode == PrgInteropMode.ExeWindowed)
					{
						var p = MELVILIAEnvironment.GetObject<ZvitInterface.ExeCryptor.IProtect>();
						var firm = Client.Globals.CurrentFirm;
						string formCode = drvSelectedRow.Row["CHARCODE"].ToString();
						DateTime now = DateTime.Now;
						ZvitInterface.ExeCryptor.KeyChkResult result = p.CanProcessDocDate(firm, formCode, now.Date, (int)dbr.PerType, ResourceLifeTimeManager.IsNetRealization, SubSystems.Reps, Client.Globals.InteropMode == PrgInteropMode.ExeWindowed);

                        if (result != ZvitInterface.ExeCryptor.KeyChkResult.Ok)
                        {
                            if (result != ZvitInterface.ExeCryptor.KeyChkResult.Demonstration)
                            {
                                MsgBox.Show(result == ZvitInterface.ExeCryptor.KeyChkResult.CompilationIsInvalid ? EvreTix.Properties.Resources.CmplInvalid : LicenseMessage.GetWarnMessage(),
									MessageBoxIcon.Error);
                                continue;
                            }
							MsgBox.Show("Розробник не несе відповідальності\nза актуальність звітів,\nстворених у демонстраційній версії.", MessageBoxIcon.Warning);
                        }
                    }
					// The parent is set only when a packet was found or created for this row.
					if (packetCode > 0)
						dbr.IDParent = packetCode;

					toViewCardCode = rpWeb.CreateDocument(dbr);
                    // The first row actually created, not necessarily row 0, becomes firstCardCode
                    // and the card code returned to callers.
                    if (firstCardCode == -1)
                    {
                        firstCardCode = toViewCardCode;
                        cardcode = toViewCardCode;
                    }
                    // idClassif is taken only from row 0, so it stays -1 if row 0 was skipped or
                    // has no IDCLASSIF.
                    if (drvSelectedRow.Row["IDCLASSIF"] != DBNull.Value)
                    {
                        if (i == 0)
                            idClassif = Convert.ToInt32(drvSelectedRow.Row["IDCLASSIF"]);

                        listKD.Add(toViewCardCode);
                    }

					// When this check is false and GetFormByCMPL returns rows for the form, firm
					// and period, an extra form opens for the document just created.
					if (!ObjHelper.GetReps.CheckIsDPAPacketForm(code, PacketFormType.None))
					{
						TmplDS.FORMCMPLDataTable dtFormCmpl = rpWeb.GetFormByCMPL(Convert.ToInt64(dbr.FormCode), dbr.IDOrg, (int)dbr.PerType, dbr.PerDate);
						if (dtFormCmpl.Count > 0)
							FormCrtDodReport.ShowForm(dbr, dtFormCmpl);
					}

                }
                
                // All restricted forms collected in the loop go into one warning, one "CHARCODE
                // NAME" pair per line.
                if (dictFormsNotForOpen.Count >= 1)
                {
                    System.Text.StringBuilder sb = new System.Text.StringBuilder();
                    foreach (KeyValuePair<string, string> kvp in dictFormsNotForOpen)
                    {
                        if (sb.Length != 0)
                            sb.Append(Environment.NewLine);
                        sb.Append(kvp.Key);
                        sb.Append(" ");
                        sb.Append(kvp.Value);
                    }

                    MsgBox.Show(string.Format(GalsaRix.WarningCreateDocs, sb.ToString()), MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

				// The first created document is opened for viewing only if the option is checked,
				// something was created and row 0 carried no classifier.
				if (ChBox_ViewDoc.Checked)
				{
					if (firstCardCode != -1)
					{
						this.Cursor = Cursors.WaitCursor;
						try
						{
							if (idClassif == -1)
							{
								ZDocumentImplData fDoc = null;
                                foreach (ZDocumentImplData localDoc in toclose)
                                {
                                    if (localDoc.FCardCode == firstCardCode)
                                    {
                                        fDoc = localDoc;
                                        break;
                                    }
                                }

                                // An already opened instance in toclose is reused and taken out of
                                // the list, so the view's document is not disposed at the end.
                                if (fDoc == null)
                                {
                                    fDoc = rpWeb.OpenDocument(firstCardCode, false);
                                }
                                else
                                {
                                    toclose.Remove(fDoc);
                                }

								EvreTix.Doc.DocManager.OpenDocView(fDoc, _SubSystem);
							}
						}
						catch (Exception e)
						{
							// The inner exception's message is shown when there is one, in place
							// of the outer wrapper's message.
							string msg = e.Message;
							if (e.InnerException != null)
								msg = e.InnerException.Message;
							MsgBox.Show(msg, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						finally
						{
							this.Cursor = Cursors.Default;
						}
					}
				}
				// Opens each listed card code that is not a classifier document, with the same
				// reuse and error handling as the first-document view.
				foreach (Int64 cardCode in createUVR)
				{
					this.Cursor = Cursors.WaitCursor;
					try
					{
						if (!listKD.Contains(cardCode))
						{
							ZDocumentImplData fDoc = null;
							foreach (ZDocumentImplData localDoc in toclose)
							{
								if (localDoc.FCardCode == cardCode)
								{
									fDoc = localDoc;
									break;
								}
							}

							if (fDoc == null)
							{
								fDoc = rpWeb.OpenDocument(cardCode, false);
							}
							else
							{
								toclose.Remove(fDoc);
							}
							EvreTix.Doc.DocManager.OpenDocView(fDoc, _SubSystem);
						}
					}
					catch (Exception e)
					{
						string msg = e.Message;
						if (e.InnerException != null)
							msg = e.InnerException.Message;
						MsgBox.Show(msg, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
					}
					finally
					{
						this.Cursor = Cursors.Default;
					}
				}
				// Documents still in toclose were not handed to a view, so they are disposed here.
				foreach (ZDocumentImplData doc in toclose)
				{
					doc.Dispose();
				}
			}
		}

        /// <summary>
        /// Stores the control's view settings on every close, whether by create, cancel or the
        /// select event.
        /// </summary>
        private void FormSelectReport_FormClosing(object sender, FormClosingEventArgs e)
        {
            uc.SaveView();
        }

		/// <summary>
		/// Код выделенного бланка
		/// </summary>
        private int FormCode
        {
			get
			{
				// Only the first selected cell counts; with no selection the result is 0.
				if (uc.ugRep3.Selected.Cells.Count > 0)
					return Convert.ToInt32(uc.ugRep3.Selected.Cells[0].Row.Cells["CODE"].Value);
				return 0;
			}
        }
		
		/// <summary>
		/// Codes keep selection order with repeats dropped; for example, cells from rows with codes
		/// 5, 5 and 7 give [5, 7].
		/// </summary>
		private List<int> FormCodes
		{
			get
			{
				List<int> lstCodes = new List<int>();
				if (uc.ugRep3.Selected.Cells.Count > 0)
				{
					for (int i = 0; i < uc.ugRep3.Selected.Cells.Count; i++)
					{
						int cod = Convert.ToInt32(uc.ugRep3.Selected.Cells[i].Row.Cells["CODE"].Value);
						if (lstCodes.IndexOf(cod) == -1)
							lstCodes.Add(cod);
					}
				}
				return lstCodes;
			}
		}

		/// <summary>
		/// Disposes the designer container only for an explicit dispose, then hands the rest to the
		/// base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The create button carries DialogResult OK and is the accept button, cancel carries
		/// Cancel and is the cancel button, and the view-document box starts checked.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormSelectReport));
			this.upUCDoc = new Infragistics.Win.Misc.UltraPanel();
			this.ChBox_ViewDoc = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
			this.ubtnCreate = new DevExpress.XtraEditors.SimpleButton();
			this.ubtnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.upUCDoc.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ChBox_ViewDoc)).BeginInit();
			this.SuspendLayout();
			//
			// upUCDoc
			//
			resources.ApplyResources(this.upUCDoc, "upUCDoc");
			this.upUCDoc.Name = "upUCDoc";
			//
			// ChBox_ViewDoc
			//
			resources.ApplyResources(this.ChBox_ViewDoc, "ChBox_ViewDoc");
			this.ChBox_ViewDoc.Checked = true;
			this.ChBox_ViewDoc.CheckState = System.Windows.Forms.CheckState.Checked;
			this.ChBox_ViewDoc.Name = "ChBox_ViewDoc";
			//
			// ubtnCreate
			//
			resources.ApplyResources(this.ubtnCreate, "ubtnCreate");
			this.ubtnCreate.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnOK.Appearance.Font")));
			this.ubtnCreate.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.ubtnCreate.Appearance.Options.UseFont = true;
			this.ubtnCreate.AutoWidthInLayoutControl = true;
			this.ubtnCreate.Name = "ubtnCreate";
			this.ubtnCreate.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			//
			// ubtnCancel
			//
			resources.ApplyResources(this.ubtnCancel, "ubtnCancel");
			this.ubtnCancel.Appearance.Font = ((System.Drawing.Font)(resources.GetObject("btnCancel.Appearance.Font")));
			this.ubtnCancel.Appearance.Options.UseFont = true;
			this.ubtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.ubtnCancel.Name = "ubtnCancel";
			this.ubtnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			//
			// FormSelectReport
			//
			this.AcceptButton = this.ubtnCreate;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.ubtnCancel;
			this.Controls.Add(this.ubtnCreate);
			this.Controls.Add(this.ubtnCancel);
			this.Controls.Add(this.ChBox_ViewDoc);
			this.Controls.Add(this.upUCDoc);
			this.Name = "FormSelectReport";
			this.ShowInTaskbar = false;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormSelectReport_FormClosing);
			this.Load += new System.EventHandler(this.FormSelectReport_Load);
			this.upUCDoc.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ChBox_ViewDoc)).EndInit();
			this.ResumeLayout(false);
		}
    }
}
