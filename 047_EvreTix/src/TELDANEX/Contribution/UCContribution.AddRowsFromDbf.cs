/*
 * Imports a DBF file into table TAB1 of the contribution card selected in the ugDocTree grid, and
 * prints the selected cards. addrowsFromDBFMonthPers_Execute checks access, document state and
 * blocking, asks for a file and code page, then runs AddRowsFromDBF on a worker thread while the
 * UI thread pumps messages until that thread ends. AddRowsFromDBF sends the file through
 * GoFilesOnServer, reads it with IDBFImport and picks one import routine by form code. It writes
 * every message into a StringBuilder shared with the caller, which then shows that text as an
 * import protocol. print_Execute turns the grid selection into a list of card codes and, depending
 * on packet forms and journal operations, asks what to print before calling DocManager or
 * DogPrint.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Infragistics.Win.UltraWinToolbars;
using ZvitInterface;
using Infragistics.Win.UltraWinGrid;
using System.Text;
using ZvitClientInterface;
using ZvitShared.Helpers;
using ICSharpCode.SharpZipLib.Zip;
using MELVILIA.Config;
using ZvitInterface.Adm;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;
using Microsoft.Web.WebView2.WinForms;
using System.Diagnostics;
using EvreTix.TELDANEX.MothlyPersonification;
using ZvitClientInterface.Client;
using EvreTix.Properties;
using ZvitData;
using MELVILIA.Common;


namespace EvreTix.TELDANEX.Contribution {
	public partial class UCContribution : UserControl, EvreTix.ITabUserControl2, EvreTix.ITabUserControl, ITabPropsDocEditAdapter{

		#region Go to server

		/// <summary>
		/// Works in two passes. The first pass opens and closes each named file only to learn
		/// whether it can be read, so a locked or forbidden file stops the import with a message
		/// and an empty list before any byte is sent. The second pass streams each file in
		/// 8192-byte chunks to ObjHelper.UniImp.SaveFile and keeps the list that call returns.
		/// Callers treat an empty result as failure.
		/// </summary>
		private List<FileNamesSrv> GoFilesOnServer(List<FileNamesSrv> lstFNs) {
			foreach(FileNamesSrv fn in lstFNs){
				// Entries with an empty clientFileName are skipped in both passes.
				if(fn.clientFileName != string.Empty){
					FileStream fsTmp = null;
					try{
						fsTmp = File.OpenRead(fn.clientFileName);
					}catch(UnauthorizedAccessException){
						StringBuilder sbError = new StringBuilder();
						// The error text names the file in upper case, without its folder, and the
						// method returns at the first file that cannot be opened.
						sbError.AppendLine(string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(fn.clientFileName).ToUpper()));
						sbError.AppendLine(GalsaRix.FileAccessDenied);
						ZvitClientInterface.MsgBox.Show(sbError.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return new List<FileNamesSrv>();
					}catch(IOException){
						StringBuilder sbError = new StringBuilder();
						sbError.AppendLine(string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(fn.clientFileName).ToUpper()));
						sbError.AppendLine(GalsaRix.FileUsedAnotherPrc);
						ZvitClientInterface.MsgBox.Show(sbError.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return new List<FileNamesSrv>();
					}catch(Exception ex){
						StringBuilder sbError = new StringBuilder();
						sbError.AppendLine(string.Format(GalsaRix.ImportErrorMess, Path.GetFileName(fn.clientFileName).ToUpper()));
						sbError.AppendLine(ex.Message);
						ZvitClientInterface.MsgBox.Show(sbError.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Error);
						return new List<FileNamesSrv>();
					}finally{
						// The probe stream is closed in finally, so the second pass can open the
						// same file again.
						if(fsTmp != null){
							fsTmp.Close();
							fsTmp = null;
						}
					}
				}
			}
			// nFlSize is incremented for every entry, named or not, so it always equals the index
			// i of the entry being sent when it is passed to SaveFile.
			int nFlSize = 0;
			for(int i = 0; i < lstFNs.Count; i++){
				if(lstFNs[i].clientFileName != "") {
					int bufer_size = 8192;
					int i_read = 0;
					byte[] bytesbuffer = new byte[bufer_size];
					long read_size = 0;
					try {
						using(FileStream srcsys = new FileStream(lstFNs[i].clientFileName, FileMode.Open, FileAccess.Read)) {
							while(true) {
								// A full buffer is sent inside the loop, and the first short read
								// ends the loop and is sent after it with its real length. For a
								// 20000-byte file the reads return 8192, 8192 and 3616: two calls
								// happen in the loop and the last call has read_size 3616. For
								// exactly 16384 bytes the third read returns 0, so the last call
								// carries 0 bytes.
								read_size = srcsys.Read(bytesbuffer, 0, bytesbuffer.Length);
								if(read_size < bytesbuffer.Length)
									break;
								lstFNs = ObjHelper.UniImp.SaveFile(System.IO.Path.GetExtension(lstFNs[i].clientFileName), bytesbuffer, read_size, nFlSize, lstFNs);
								i_read += bytesbuffer.Length;
							}
							lstFNs = ObjHelper.UniImp.SaveFile(Path.GetExtension(lstFNs[i].clientFileName), bytesbuffer, read_size, nFlSize, lstFNs);
						}
					}
					catch(IOException ex) {
						// Only the message text in English is matched here for the lock message.
						// Any other IOException shows its own text. In both cases an empty list is
						// returned, so nothing is imported.
						if(ex.Message.StartsWith("The process cannot access the file")) {
							MessageBox.Show("Файл використовується іншим процесом.", "Помилка",
							MessageBoxButtons.OK, MessageBoxIcon.Error);
						} else {
							ZvitClientInterface.MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
						}
						return new List<FileNamesSrv>();
					}
					nFlSize++;
				}else{
					nFlSize++;
				}
			}
			return lstFNs;
		}
		#endregion Go to server

		#region addrowsFromDBFMonthPers_Execute
		/// <summary>
		/// Toolbar handler. It returns without importing when the user lacks edit rights for cards,
		/// or when the open document DocYrl is in a state other than Ready or NotSet. It also
		/// returns when no card code above 0 is selected, when the card is blocked, or when the
		/// file dialog is cancelled.
		/// </summary>
		private void addrowsFromDBFMonthPers_Execute(ToolBase tool){
			if(!SubSystemAccess.IsAccess(SubSystems.REPCONTRIBUTION, SettingsType.EditDocsCard, true)) {
				return;
			}
			if(this.DocYrl != null){
				// Signing data is loaded from the first row returned for the card, and only when
				// the document has none yet.
				if(this.DocYrl.FDocSignData == null){
					ZvitData.RepDS.DOCSIGNDataTable dtSignData = Reps.GetDocumentSigningData(DocYrl.FCardCode, null);
					if(dtSignData != null && dtSignData.Rows.Count != 0){
						DocYrl.FDocSignData = dtSignData[0];
					}					
				}
				if(this.DocYrl.FDocState != DocState.Ready && this.DocYrl.FDocState != DocState.NotSet){
					return;
				}
			}
			long nCardCode = 0;
			int nFormCode = 0;
			// The active cell's row is used before the active row. A DBNull cell leaves the code
			// at 0, and a card code of 0 ends the handler below.
			if(this.ugDocTree.ActiveCell != null) {
				if(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value != DBNull.Value){
					nCardCode = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
				}
				if(this.ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value != DBNull.Value){
					nFormCode = Convert.ToInt32(this.ugDocTree.ActiveCell.Row.Cells["FORMCODE"].Value);
				}
			} else {
				if(this.ugDocTree.ActiveRow != null){
					if(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value){
						nCardCode = Convert.ToInt64(this.ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
					}
					if(this.ugDocTree.ActiveRow.Cells["FORMCODE"].Value != DBNull.Value){
						nFormCode = Convert.ToInt32(this.ugDocTree.ActiveRow.Cells["FORMCODE"].Value);
					}
				}
			}
			if(nCardCode > 0) {
				// перевірка на блокування
				if(TELDANEXFunc.CheckBlockingDoc(nCardCode)) {
					return;
				};
				string sFileName = string.Empty;
				CodePage CurrCodePage = CodePage.Default;			
				// The dialog fills the file name and code page by reference. The import starts
				// only when the dialog returns true with a non-empty name.
				if(FormAddRows.CallFormAddRows(ref sFileName, ref CurrCodePage) && !string.IsNullOrEmpty(sFileName)){					
					object objWait = null;
					DateTime dtStart = DateTime.Now;
					Stopwatch sWatch = Stopwatch.StartNew();
					StringBuilder sbMsg = new StringBuilder();
					try {
						objWait = _MainWindow.ShowWait(MonthPers.WaitingImportDBF);
						this.Cursor = Cursors.WaitCursor;
						AddRowsDBFParams paramThread = new AddRowsDBFParams(nFormCode, sFileName, sbMsg, nCardCode, CurrCodePage, this.PerDate);						
						// The worker thread gets the application culture for both CurrentCulture
						// and CurrentUICulture, so culture-dependent formatting and resources on
						// it match the UI.
						Thread thr = new Thread(AddRowsFromDBF);
						thr.CurrentCulture = MELVILIAEnvironment.AppCulture;
						thr.CurrentUICulture = MELVILIAEnvironment.AppCulture;
						thr.Start(paramThread);

						// Join(100) waits in 100 ms steps, and DoEvents keeps the form responsive
						// in between. The loop ends only when AddRowsFromDBF has returned, so
						// sbMsg is complete when it is read below.
						while(!thr.Join(100))
							Application.DoEvents();
					}
					finally {
						// This runs even if starting the thread throws, so the cursor and the wait
						// window are always restored.
						this.Cursor = Cursors.Default;
						_MainWindow.HideWait(objWait);
					}					
					sWatch.Stop();					
					// The worker writes only problems, so an empty protocol means success and gets
					// a fixed success line.
					if(sbMsg.Length == 0){
						sbMsg.Append("Імпорт виконано вдало.");
					}
					// Each Insert goes to position 0, so the four header lines end up in reverse
					// order of the calls. The result reads: separator, title, separator and blank
					// line, the start time, and then the worker's messages.
					sbMsg.Insert(0, dtStart.ToString() + " Початок імпорту даних" + System.Environment.NewLine + System.Environment.NewLine);
					sbMsg.Insert(0, "===============================" + System.Environment.NewLine + System.Environment.NewLine);
					sbMsg.Insert(0, "Протокол імпорту даних" + System.Environment.NewLine);
					sbMsg.Insert(0, "===============================" + System.Environment.NewLine);
					// Duration is in whole seconds by integer division, so 2999 ms shows as 2.
					sbMsg.Append(string.Format(System.Environment.NewLine + "Тривалiсть iмпорту: {0} сек.", (sWatch.ElapsedMilliseconds / 1000)));
					
					FormTextPrm.CallFormTextPrm(System.DateTime.Now.Year, sbMsg.ToString(), "Протокол імпорту даних");
					long nCardCodeParent = 0;
					if(this.ugDocTree.ActiveCell != null) {
						// The parent card is read from the parent row of the imported row. A
						// top-level row has no parent, and then no parent is updated.
						if(this.ugDocTree.ActiveCell.Row.ParentRow != null && this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value != DBNull.Value){
							nCardCodeParent = Convert.ToInt64(this.ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
						}
					} else {
						if(this.ugDocTree.ActiveRow != null){
							if(this.ugDocTree.ActiveRow.ParentRow != null && this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value != DBNull.Value){
								nCardCodeParent = Convert.ToInt64(this.ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
							}							
						}
					}					
					// After an import into a child card, the parent's summary is updated. The
					// parent and every child listed for it with a non-null CODE are then marked
					// Ready.
					if(nCardCodeParent > 0){
						this.iContribution.UpdateShortCutForPerson(nCardCodeParent, this.AutoCalcTab1, this.AutoCalcTab2, this.AutoCalcTab3, ZvitClientInterface.Client.Globals.CurrentFirm, this.RecalTab1, this.RecalTab2, this.RecalTab3);
						using(DataTable dt = ObjHelper.GetReps.GetCardCodesByIdParent(nCardCodeParent)) {
							if(dt != null && dt.Rows.Count > 0){
								foreach(DataRow row in dt.Rows){
									if(row["CODE"] != DBNull.Value) {
										ObjHelper.GetReps.SaveDocStatus(Convert.ToInt64(row["CODE"]), (int)DocState.Ready);
									}
								}
							}
						}						
						ObjHelper.GetReps.SaveDocStatus(nCardCodeParent, (int)DocState.Ready);
					}
					// RefreshGrid runs whenever a file was chosen, even if the protocol holds
					// errors.
					RefreshGrid();
				}
			}
		}

		/// <summary>
		/// Body of the worker thread. Any exception is caught and its message is appended to
		/// param.SB, so a failure shows up in the protocol instead of ending the process as an
		/// unhandled thread exception would. TAB1 of the opened document is cleared below, so only
		/// the imported rows are written back.
		/// </summary>
		private void AddRowsFromDBF(object data){
			AddRowsDBFParams param = data as AddRowsDBFParams;
			try {
				if(data != null && param.CardCode > 0) {				
					IReps REPS = MELVILIAEnvironment.GetObject<IReps>();
					ZDocumentImplData ziDoc = REPS.OpenDocumentWithoutData(param.CardCode, false);
					System.Data.DataSet ds = ziDoc.GetDocumentDS();
					System.Data.DataTable dtTab1 = ds.Tables["TAB1"];
					// CODE, CARDCODE and RECNO are added when the schema lacks them, because CODE
					// becomes the primary key below.
					if(!dtTab1.Columns.Contains("CODE")) {
						dtTab1.Columns.Add("CODE", typeof(long));
					}
					if(!dtTab1.Columns.Contains("CARDCODE")) {
						dtTab1.Columns.Add("CARDCODE", typeof(long));
					}
					if(!dtTab1.Columns.Contains("RECNO")) {
						dtTab1.Columns.Add("RECNO", typeof(long));
					}
					dtTab1.Rows.Clear();
					// автонумерация
					// автоматическая нумерация строк(для добавления новых строк)
					dtTab1.Columns["CODE"].AutoIncrement = true;
					// With seed -1 and step -1, rows added during the import get CODE -1, -2, -3
					// and so on.
					dtTab1.Columns["CODE"].AutoIncrementSeed = -1;
					dtTab1.Columns["CODE"].AutoIncrementStep = -1;
					dtTab1.PrimaryKey = new System.Data.DataColumn[] { dtTab1.Columns["CODE"] };

					string sServerFile = string.Empty;
					List<FileNamesSrv> lstFiles = new List<FileNamesSrv>();
					// A single entry with the chosen client path and an empty server name is sent.
					// The serverFileName of the first entry in the returned list is then passed to
					// GetDBFTable.
					ZvitInterface.FileNamesSrv srvf = new ZvitInterface.FileNamesSrv();
					srvf.clientFileName = param.FileName;
					srvf.serverFileName = "";
					lstFiles.Add(srvf);
					// GoFilesOnServer shows its own message box and returns an empty list on failure.
					// That returns early after disposing ds and ziDoc.
					lstFiles = this.GoFilesOnServer(lstFiles);
					if(lstFiles.Count == 0) {
						ds.Dispose();
						ziDoc.Dispose();
						return;
					}
					IDBFImport dbf = MELVILIAEnvironment.GetObject<IDBFImport>();
					(System.Data.DataTable, string) dbfResult = dbf.GetDBFTable(lstFiles[0].serverFileName, param.CurrCodePage, ref sServerFile, true);
					// GetDBFTable returns the table and a server file name. The name from the
					// tuple replaces whatever was written to sServerFile by reference.
					System.Data.DataTable dtDBF = dbfResult.Item1;
					sServerFile = dbfResult.Item2;
					List<string> ltFileds = null;
					#region TAB7
					// Only one branch of this else-if chain runs, tested by form code in the order
					// TAB7, TAB6, TAB9, TAB8, TAB5. In each branch a missing DBF field only adds a
					// message and the import routine still runs. Whether rows are saved depends on
					// the row and length checks after the routine.
					if(ContibutionFunc.IsTab7Contribution4(param.FormCode)) {
						ltFileds = new List<string>(){"PERIOD_M", "PERIOD_Y", "ROWNUM","UKR_GROMAD","NUMIDENT","LN","NM","FTN","C_PID","START_DT","STOP_DT","DAYS","NORMZ","HH","MM","NORMA","NUM_NAK","DT_NAK","SEAZON"};
						// Of the listed fields, only SEAZON is reported, and only when the DBF has
						// neither SEAZON nor SEASON.
						foreach(string fl in ltFileds){
							if(!dtDBF.Columns.Contains(fl)){
								if(fl == "SEAZON" && !dtDBF.Columns.Contains("SEASON")){
									param.SB.AppendLine(string.Format(ZvitInterface.Properties.MonthPers.Tab07WrongDbfFile, fl));
								}							
							}
						}
						// NORMZ is added as a string column, so TAB1 already has it when
						// Import7_TAB1 receives the table.
						if(!dtTab1.Columns.Contains("NORMZ")){
							dtTab1.Columns.Add("NORMZ", typeof(string));
						}
						dtTab1 = dbf.Import7_TAB1(param.CardCode, dtDBF, param.SB, dtTab1);
						// Nothing is saved when the import yields no rows. The first row whose
						// NUMIDENT is longer than 10 characters stops the scan and blocks saving
						// the whole table, so one 11-character value is enough.
						if(dtTab1.Rows.Count > 0){
							StringBuilder sbError = new StringBuilder();
							foreach(DataRow dr in dtTab1.Rows){
								if(dtTab1.Columns.Contains("NUMIDENT") && dr["NUMIDENT"] != DBNull.Value && dr["NUMIDENT"] != null && dr["NUMIDENT"].ToString().Length > 10){								
									sbError.Append("Поле 'NUMIDENT' перевищує встановлену довжину 10 знаків");
									break;
								}
							}
							if(sbError.Length > 0){
								param.SB.Append(sbError.ToString());
							}else{
								// Saving writes TAB1 under the form's table name, clears the
								// card's stored error info and marks the card Ready.
								this.iContribution.UpdateTable(param.CardCode, dtTab1, "FE0407C01_TAB1", true);					
								REPS.SaveDocErrorInfo(param.CardCode, null);
								REPS.SaveDocStatus(param.CardCode, (byte)DocState.Ready);
							}						
						}
					} else 
						#endregion					
					#region TAB6
					if(ContibutionFunc.IsTab6Contribution4(param.FormCode)) {
						// The thresholds are tested from the latest down, so the first one that
						// perDate reaches picks the list. Each newer list adds fields: KD_NP and
						// KD_NZP from DTContributionFrom09_11, KD_PTV and NRM from Date01_2013,
						// KD_VP from Date09_2013, and SUM_DIFF, SUM_NARAH and NRC from
						// Date05_2015.
						if(param.perDate >= ZMonthPersValidate.Date05_2015) {
							ltFileds = new List<string>(){"PERIOD_M", "PERIOD_Y", "ROWNUM","UKR_GROMAD","ST","NUMIDENT","LN","NM","FTN","ZO","PAY_TP","PAY_MNTH","PAY_YEAR","KD_PTV","SUM_TOTAL","SUM_MAX","SUM_INS","OTK","EXP","KD_NP","KD_NZP","NRM","KD_VP",
							"SUM_DIFF","SUM_NARAH","NRC"};								
						} else                     
						if(param.perDate >= ZMonthPersValidate.Date09_2013) {
							ltFileds = new List<string>(){"PERIOD_M", "PERIOD_Y", "ROWNUM","UKR_GROMAD","ST","NUMIDENT","LN","NM","FTN","ZO","PAY_TP","PAY_MNTH","PAY_YEAR","KD_PTV","SUM_TOTAL","SUM_MAX","SUM_INS","OTK","EXP","KD_NP","KD_NZP","NRM","KD_VP"};
						} else
						if(param.perDate >= ZMonthPersValidate.Date01_2013) {
							ltFileds = new List<string>(){"PERIOD_M", "PERIOD_Y", "ROWNUM","UKR_GROMAD","ST","NUMIDENT","LN","NM","FTN","ZO","PAY_TP","PAY_MNTH","PAY_YEAR","KD_PTV","SUM_TOTAL","SUM_MAX","SUM_INS","OTK","EXP","KD_NP","KD_NZP","NRM"};
						} else
						if(param.perDate >= ContibutionFunc.DTContributionFrom09_11) {
							ltFileds = new List<string>(){"PERIOD_M", "PERIOD_Y", "ROWNUM","UKR_GROMAD","ST","NUMIDENT","LN","NM","FTN","ZO","PAY_TP","PAY_MNTH","PAY_YEAR","SUM_TOTAL","SUM_MAX","SUM_INS","OTK","EXP","KD_NP","KD_NZP"};
						} else {
							ltFileds = new List<string>(){"PERIOD_M", "PERIOD_Y", "ROWNUM","UKR_GROMAD","ST","NUMIDENT","LN","NM","FTN","ZO","PAY_TP","PAY_MNTH","PAY_YEAR","SUM_TOTAL","SUM_MAX","SUM_INS","OTK","EXP"};
						}
						// Here every missing field is reported, one line each.
						foreach(string fl in ltFileds){
							if(!dtDBF.Columns.Contains(fl)){
								param.SB.AppendLine(string.Format(ZvitInterface.Properties.MonthPers.Tab06WrongDbfFile, fl));
							}
						}
						// KD_NZP and KD_NP are added as int columns when they are absent, so TAB1
						// has them before Import6_TAB1 gets the table.
						if(!dtTab1.Columns.Contains("KD_NZP")){
							dtTab1.Columns.Add("KD_NZP", typeof(int));
						}
						if(!dtTab1.Columns.Contains("KD_NP")){
							dtTab1.Columns.Add("KD_NP", typeof(int));
						}
						dtTab1 = dbf.Import6_TAB1(param.CardCode, dtDBF, param.SB, dtTab1);
						// The same rules as in the TAB7 branch apply: no rows means no save, and
						// one NUMIDENT over 10 characters means no save.
						if(dtTab1.Rows.Count > 0){
							StringBuilder sbError = new StringBuilder();
							foreach(DataRow dr in dtTab1.Rows){
								if(dtTab1.Columns.Contains("NUMIDENT") && dr["NUMIDENT"] != DBNull.Value && dr["NUMIDENT"] != null && dr["NUMIDENT"].ToString().Length > 10){								
									sbError.Append("Поле 'NUMIDENT' перевищує встановлену довжину 10 знаків");
									break;
								}
							}
							if(sbError.Length > 0){
								param.SB.Append(sbError.ToString());
							}else{
								this.iContribution.UpdateTable(param.CardCode, dtTab1, "FE0406C01_TAB1", true);					
								REPS.SaveDocErrorInfo(param.CardCode, null);
								REPS.SaveDocStatus(param.CardCode, (byte)DocState.Ready);
							}
						}
					} else 
						#endregion
					#region TAB9
					if(ContibutionFunc.IsTab9Contribution4(param.FormCode)) {						
						// ROWNUM is listed but is never reported as missing in this branch, and
						// the same skip applies in TAB8 and TAB5.
						ltFileds = new List<string>(){"PERIOD_M", "PERIOD_Y", "ROWNUM","NUMIDENT","LN","NM","FTN","ZO","START_DT","STOP_DT","PAY_MNTH","PAY_YEAR","SUM_MIN","SUM_VN"};
						foreach(string fl in ltFileds){
							if(fl != "ROWNUM" && !dtDBF.Columns.Contains(fl)){
								param.SB.Append(string.Format(ZvitInterface.Properties.MonthPers.Tab09WrongDbfFile, fl));
							}
						}
						dtTab1 = dbf.Import9_TAB1(param.CardCode, dtDBF, param.SB, dtTab1);		
						// The save rules match the other branches: at least one row, and no
						// NUMIDENT longer than 10 characters.
						if(dtTab1.Rows.Count > 0){
							StringBuilder sbError = new StringBuilder();
							foreach(DataRow dr in dtTab1.Rows){
								if(dtTab1.Columns.Contains("NUMIDENT") && dr["NUMIDENT"] != DBNull.Value && dr["NUMIDENT"] != null && dr["NUMIDENT"].ToString().Length > 10){								
									sbError.Append("Поле 'NUMIDENT' перевищує встановлену довжину 10 знаків");
									break;
								}
							}
							if(sbError.Length > 0){
								param.SB.Append(sbError.ToString());
							}else{
								this.iContribution.UpdateTable(param.CardCode, dtTab1, "FE0409C01_TAB1", true);					
								REPS.SaveDocErrorInfo(param.CardCode, null);
								REPS.SaveDocStatus(param.CardCode, (byte)DocState.Ready);
							}
						}
					} else
						#endregion
					#region TAB8
					if(ContibutionFunc.IsTab8Contribution4(param.FormCode)) {					
						ltFileds = new List<string>(){"PERIOD_M", "PERIOD_Y", "ROWNUM","UKR_GROMAD","NUMIDENT","LN","NM","FTN","ZO","START_DT","STOP_DT","PAY_MNTH","PAY_YEAR","SUM_TOTAL","SUM_MAX","SUM_INS"};
						foreach(string fl in ltFileds){
							if(fl != "ROWNUM" && !dtDBF.Columns.Contains(fl)){
								param.SB.Append(string.Format(ZvitInterface.Properties.MonthPers.Tab08WrongDbfFile, fl));
							}
						}
						dtTab1 = dbf.Import8_TAB1(param.CardCode, dtDBF, param.SB, dtTab1);
						// The save rules match the other branches, writing under the TAB8 table
						// name.
						if(dtTab1.Rows.Count > 0){
							StringBuilder sbError = new StringBuilder();
							foreach(DataRow dr in dtTab1.Rows){
								if(dtTab1.Columns.Contains("NUMIDENT") && dr["NUMIDENT"] != DBNull.Value && dr["NUMIDENT"] != null && dr["NUMIDENT"].ToString().Length > 10){								
									sbError.Append("Поле 'NUMIDENT' перевищує встановлену довжину 10 знаків");
									break;
								}
							}
							if(sbError.Length > 0){
								param.SB.Append(sbError.ToString());
							}else{
								this.iContribution.UpdateTable(param.CardCode, dtTab1, "FE0408C01_TAB1", true);
								REPS.SaveDocErrorInfo(param.CardCode, null);
								REPS.SaveDocStatus(param.CardCode, (byte)DocState.Ready);
							}
						}
					} else 
						#endregion
					#region TAB5
					if(ContibutionFunc.IsTab5Contribution4(param.FormCode)) {
						// TAB5 lists by period: before DTContributionFrom09_11, only the ten base
						// fields; from that threshold, ZO and PID_ZV are added; from Date01_2013,
						// NRM_DT is added too; from Date09_2013, DOG_CPH is added as well.
						if(param.perDate >= ZMonthPersValidate.Date09_2013) {
							ltFileds = new List<string>(){"PERIOD_M", "PERIOD_Y", "ROWNUM","UKR_GROMAD","DOG_CPH","NUMIDENT","LN","NM","FTN","START_DT","END_DT","ZO","NRM_DT","PID_ZV"};
						} else {
							if(param.perDate >= ZMonthPersValidate.Date01_2013) {
								ltFileds = new List<string>(){"PERIOD_M", "PERIOD_Y", "ROWNUM","UKR_GROMAD","NUMIDENT","LN","NM","FTN","START_DT","END_DT","ZO","NRM_DT","PID_ZV"};
							} else {
								if(param.perDate >= ContibutionFunc.DTContributionFrom09_11) {
									ltFileds = new List<string>(){"PERIOD_M", "PERIOD_Y", "ROWNUM","UKR_GROMAD","NUMIDENT","LN","NM","FTN","START_DT","END_DT","ZO","PID_ZV"};
								} else {
									ltFileds = new List<string>(){"PERIOD_M", "PERIOD_Y", "ROWNUM","UKR_GROMAD","NUMIDENT","LN","NM","FTN","START_DT","END_DT"};
								}
							}
						}
						foreach(string fl in ltFileds){
							if(fl != "ROWNUM" && !dtDBF.Columns.Contains(fl)){							
								param.SB.AppendLine(string.Format(ZvitInterface.Properties.MonthPers.Tab05WrongDbfFile, fl));
							}
						}
						dtTab1 = dbf.Import5_TAB1(param.CardCode, dtDBF, param.SB, dtTab1);
						if(dtTab1.Rows.Count > 0){
							StringBuilder sbError = new StringBuilder();
							// Besides the NUMIDENT limit, TAB5 stops on the first PROF longer than
							// 6 characters. Either limit blocks saving the whole table.
							foreach(DataRow dr in dtTab1.Rows){
								if(dtTab1.Columns.Contains("NUMIDENT") && dr["NUMIDENT"] != DBNull.Value && dr["NUMIDENT"] != null && dr["NUMIDENT"].ToString().Length > 10){								
									sbError.Append("Поле 'NUMIDENT' перевищує встановлену довжину 10 знаків");
									break;
								}
								if(dtTab1.Columns.Contains("PROF") && dr["PROF"] != DBNull.Value && dr["PROF"] != null && dr["PROF"].ToString().Length > 6){								
									sbError.Append("Поле 'PROF' перевищує встановлену довжину 6 знаків");
									break;
								}
							}
							if(sbError.Length > 0){
								param.SB.Append(sbError.ToString());
							}else{
								this.iContribution.UpdateTable(param.CardCode, dtTab1, "FE0405C01_TAB1", true);					
								REPS.SaveDocErrorInfo(param.CardCode, null);
								REPS.SaveDocStatus(param.CardCode, (byte)DocState.Ready);
							}
						}
					}
					#endregion
					// The table, the dataset and the document are released on every branch.
					dtTab1.Dispose();
					dtTab1 = null;

					ds.Dispose();
					ds = null;

					ziDoc.Dispose();
					ziDoc = null;
				}
			} catch(Exception ex) {
				if(param != null) {
					param.SB.AppendLine(ex.Message);
				}
			}
		}
		#endregion addrowsFromDBFMonthPers_Execute

		#region PrintDoc_Execute
		/// <summary>
		/// Public print handler. It merges selected cells into selected rows and learns whether any
		/// selected row has child rows, meaning a group. It also checks whether any selected card's
		/// journal holds a GenerateNum7, GenerateActIdent or GenerateActIdentPH operation. It then
		/// builds the list of card codes and prints it, and cancelling any of its dialogs prints
		/// nothing.
		/// </summary>
		public void print_Execute(ToolBase tool) {
			if(!SubSystemAccess.IsAccess(SubSystems.REPCONTRIBUTION, SettingsType.Print, true)) {
				return;
			}

			// The row of each selected cell is added to the selected rows, so selecting a cell
			// counts as selecting its row.
			if(this.ugDocTree.Selected.Cells.Count > 0) {
				foreach(UltraGridCell ugCell in this.ugDocTree.Selected.Cells){
					if(!this.ugDocTree.Selected.Rows.Contains(ugCell.Row)){
						this.ugDocTree.Selected.Rows.Add(ugCell.Row);
					}
				}
			}

			SelectedRowsCollection rows = this.ugDocTree.Selected.Rows;

			if(rows.Count == 0) {
				return;
			}
			
			List<long> ltPrintDocs = new List<long>();
			bool bIsPrintDPA = false;
			bool bIsPrintDPA_Add = false;
			bool bIsIndgroup = false;
			bool bParentTab6Num7Exists = false;
			bool bNotPrintAddDocs = false;
			PrintDocAddInfo pdaiAddDocs = PrintDocAddInfo.NotSet;
			foreach(UltraGridRow parRows in rows){
				if(parRows.HasChild()){
					bIsIndgroup = true;
					break;
				}
			}

			// The scan stops at the first selected card whose journal has one of these operations.
			foreach(UltraGridRow tab6Groups in rows){
				object objCode = tab6Groups.Cells["CARDCODE"].Value;
				if(objCode != null && objCode != DBNull.Value){
					ZvitData.DocJournalDS.CARDJOURNALOPERDataTable dtDOC_JOURNAL_OPER = ObjHelper.GetReps.GetCardJournalWithoutDataLite(Convert.ToInt64(objCode));
					if(dtDOC_JOURNAL_OPER != null){
						foreach(ZvitData.DocJournalDS.CARDJOURNALOPERRow dr in (ZvitData.DocJournalDS.CARDJOURNALOPERDataTable)dtDOC_JOURNAL_OPER){
							if(dr.OPERTYPE == (decimal)OperationType.GenerateNum7 || dr.OPERTYPE == (decimal)OperationType.GenerateActIdent || dr.OPERTYPE == (decimal)OperationType.GenerateActIdentPH){
								bParentTab6Num7Exists = true;
								break;
							}
						}
					}
					if(bParentTab6Num7Exists){
						break;
					}
				}
			}
			foreach(UltraGridRow curRow in rows){
				List<long> ltPrintDocs_TmpTab1 = new List<long>();
				object objFormCode = curRow.Cells["FORMCODE"].Value;
				// The packet-form check is made only when the selection holds a group; otherwise
				// every row counts as a non-packet form.
				bool bIsPrintDPA_TmpTab1 = bIsIndgroup ? ObjHelper.GetReps.CheckIsDPAPacketForm(Convert.ToInt64(objFormCode), PacketFormType.Doc) : false;
				
				// The packet dialog opens at a packet row of a group selection, and opens again at
				// later packet rows while neither bIsPrintDPA nor bIsPrintDPA_Add is set.
				// bNotPrintAddDocs becomes true when the user chose neither option but
				// OnlyIdentParent is the result.
				if(!bIsPrintDPA && !bIsPrintDPA_Add && bIsIndgroup && bIsPrintDPA_TmpTab1){
					if(!FormPrintOtherDocInfo.CallFormPrintPacketDocs(bParentTab6Num7Exists, ref bIsPrintDPA, ref bIsPrintDPA_Add, ref pdaiAddDocs)){
						return;
					}
					bNotPrintAddDocs = !bIsPrintDPA_Add && !bIsPrintDPA && pdaiAddDocs == PrintDocAddInfo.OnlyIdentParent;
				}
				// For any row, its children from the first child band are added after it whenever
				// bIsPrintDPA_Add or bNotPrintAddDocs is set. The row's own card is added when it
				// is not a packet form, or when bIsPrintDPA or bNotPrintAddDocs is set. So a
				// packet row with only bIsPrintDPA_Add contributes only its children.
				if((bIsPrintDPA_Add) ||
					(bNotPrintAddDocs)){
					foreach(UltraGridRow tab6Rows in curRow.ChildBands[0].Rows){
						object objCode = tab6Rows.Cells["CARDCODE"].Value;
						if(objCode != null && objCode != DBNull.Value){
							ltPrintDocs_TmpTab1.Add(Convert.ToInt64(objCode));
						}
					}
				}
				if(!bIsPrintDPA_TmpTab1 || bIsPrintDPA || bIsPrintDPA_Add || bNotPrintAddDocs){
					objFormCode = curRow.Cells["CARDCODE"].Value;
					if(objFormCode != null && objFormCode != DBNull.Value){
						if(bIsPrintDPA || !bIsPrintDPA_TmpTab1 || bNotPrintAddDocs){
							ltPrintDocs.Add(Convert.ToInt64(objFormCode));
						}
					}
					if(bIsPrintDPA_Add || bNotPrintAddDocs){
						ltPrintDocs.AddRange(ltPrintDocs_TmpTab1);
					}
				}
			}

			if(ltPrintDocs.Count > 0) {
				// A single card whose journal has no GenerateActIdent or GenerateActIdentPH
				// operation is printed directly, with no further dialog. Otherwise it goes on to
				// the add-info handling below.
				if(ltPrintDocs.Count == 1){
					bool bIsOperation11 = false;
					ZvitData.DocJournalDS.CARDJOURNALOPERDataTable dtDOC_JOURNAL_OPER = ObjHelper.GetReps.GetCardJournalWithoutDataLite(ltPrintDocs[0]);
					if(dtDOC_JOURNAL_OPER != null){
						foreach(ZvitData.DocJournalDS.CARDJOURNALOPERRow dr in (ZvitData.DocJournalDS.CARDJOURNALOPERDataTable)dtDOC_JOURNAL_OPER){
							if(dr.OPERTYPE == (decimal)OperationType.GenerateActIdent || dr.OPERTYPE == (decimal)OperationType.GenerateActIdentPH){
								bIsOperation11 = true;
								break;
							}
						}
					}
					if(!bIsOperation11){
						DocManager.PrintDocumentList(ltPrintDocs, SubSystems.REPCONTRIBUTION);
						return;
					}
				}
				
				bool bCallFormPrintOtherDocInfo = true;
				// The add-info dialog is shown only for a non-group selection when the journal
				// scan found an operation, and cancelling it prints nothing. The else part runs
				// whenever the dialog was not cancelled, including when it was not shown.
				if(!bIsIndgroup && bParentTab6Num7Exists && !FormPrintOtherDocInfo.CallFormPrintOtherDocInfo(true, ref bCallFormPrintOtherDocInfo, ref pdaiAddDocs)){
					return;
				}else{
					if((pdaiAddDocs & PrintDocAddInfo.NotPersonIdent) == PrintDocAddInfo.NotPersonIdent ||
						(pdaiAddDocs & PrintDocAddInfo.OnlyIdentParent) == PrintDocAddInfo.OnlyIdentParent){
						// If NotPersonIdent or OnlyIdentParent is set, both OnlyIdentChild and
						// OnlyIdentParent are added. For example, NotPersonIdent alone becomes
						// NotPersonIdent | OnlyIdentChild | OnlyIdentParent.
						pdaiAddDocs = pdaiAddDocs | PrintDocAddInfo.OnlyIdentChild | PrintDocAddInfo.OnlyIdentParent;
					}
				}

				// bCallFormPrintOtherDocInfo stays true unless the dialog cleared it, and then
				// DocManager prints the documents with the add-info flags. Otherwise only the
				// other-document information is printed, when any flag is set, through one
				// DogPrint. The overload with a leading true is used for the first card only.
				if(bCallFormPrintOtherDocInfo){
					DocManager.PrintDocumentList(ltPrintDocs, pdaiAddDocs, SubSystems.REPCONTRIBUTION);
				} else {
					if(pdaiAddDocs != PrintDocAddInfo.NotSet){
						using(ZvitClientInterface.DogPrint dp = new ZvitClientInterface.DogPrint(null)) {
							bool bFirst = true;
							foreach(long nCARDCODE in ltPrintDocs) {
								if(bFirst) {
									dp.PrintOtherDocInfo(true, nCARDCODE, pdaiAddDocs);
									bFirst = false;
								} else {
									dp.PrintOtherDocInfo(nCARDCODE, pdaiAddDocs);
								}
							}
						}
					}
				}
			}			
		}
		#endregion

	}
}
