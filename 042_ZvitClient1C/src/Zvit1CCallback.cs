/*
 * Exposes a COM object that a scripting caller uses to hand reports, reference books and requests
 * to the local document store, and to read documents back from it. Many public methods first log
 * the call through AddComStatistics, then get service interfaces such as IReps, INakl or IRTFs
 * from MELVILIAEnvironment. They open or create a document by its card code, convert between the
 * document and a schema-plus-data payload with the Zvit1C helpers, and close the document again.
 * The report methods SaveReport, CancelReport, CancelDoc and AcceptDoc share one set of fields:
 * ReportReady, ReportCanceled, the report data and the cancel message, which other code reads
 * through the public properties. OpenCreateReport and OpenCreateRTFReport either find a document
 * by the caller's GUID or create one from firm code, form code and period, and report the outcome
 * as a signed CreateStatus code. Request sending runs sign-and-send on the UI thread through
 * Control.Invoke when a tab control is available.
 */
using System;
using System.IO;

using System.Data;
using System.Diagnostics;
using System.Collections.Generic;
using System.Reflection;
using System.Text;

using System.Windows.Forms;
using System.Runtime.InteropServices;

using ZvitClientInterface;
using ZvitClientInterface.Client;

using ZvitData;
using ZvitInterface;
using ZvitInterface.Utl;
using ZvitInterface.UniCrypt;
using ZvitInterface.ExeCryptor;
using ZvitInterface.RTFDoc;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Script.VB;

using Common.UI;
using ZvitClient1C.Spr;
using EvreTix.Doc;
using ZvitShared.MessageParsing;
using ZvitShared.Client;

namespace ZvitClient1C
{
    /// <summary>
    /// AutoDual builds a dual interface from the public instance members in declaration order, so
    /// COM clients can bind early or late; adding, removing or reordering public members changes
    /// that interface's layout.
    /// </summary>
    [ComVisible(true)] // This class should be visible so that it can be called from a script
    [ClassInterface(ClassInterfaceType.AutoDual)] // Це дозволяє не описувати методи в інтерфейсі. IDispatch присутній за замовчуванням
    public class Zvit1CCallback
    {
        #region Variables

        /// <summary>
        /// Holds the payload from the last SaveReport or CancelReport; CancelDoc and AcceptDoc set
        /// it to null, and the ReportData property reads and writes the same field.
        /// </summary>
        private byte[] _ReportData;
        /// <summary>
        /// Set by CancelReport and CancelDoc, set to empty by SaveReport and ClearReportCancelMsg;
        /// it stays null until one of these runs.
        /// </summary>
        private string _ReportCancelMsg;
        private string _UserLogin;

        /// <summary>
        /// Backing field for CurrentFirmEDRPOU; a null value reads as an empty string through the
        /// property.
        /// </summary>
        private string _CurrentFirmEdrpou;

        /// <summary>
        /// Changed only by BeginRepImport and EndRepImport, so nested Begin calls are counted and
        /// each needs a matching End to bring the value back.
        /// </summary>
        private int _InRepImport;

        /// <summary>
        /// Marked volatile so that a write on one thread is seen by reads on another without a
        /// cached copy; it is reached only through IsZvitActive.
        /// </summary>
        private volatile bool _IsZvitActive;

        /// <summary>
        /// Starts as true, so CanLoadOrg reports true until someone sets it.
        /// </summary>
        private bool _CanLoadOrg = true;

        private const string SETK_USER_CARDCODE = "user-cardcode-auto-calc";

        #endregion

        #region INTERFACE functions

        /// <summary>
        /// Only logs the call for the current firm and has no other effect, so a caller can use it
        /// to check that the COM object still answers.
        /// </summary>
        public void Ping()
        {
            ObjHelper.GetLinckNunber.AddComStatistics("Ping", (int)Globals.CurrentFirm, true);
        }

        #region Report

        /// <summary>
        /// Установить статус "Отчет готов к импорту"
        /// </summary>
        public bool ReportReady { get; set; }

        /// <summary>
        /// Попытка сохранения введённого отчета
        /// </summary>
        /// <param name="data"></param>
        /// <returns>Идентификатор документа</returns>
        public long SaveReport(byte[] data)
        {
            // Marks the report as ready and not cancelled, keeps the payload, empties the cancel
            // message, and returns whatever DocCardCode holds at that moment (0 if nothing ever
            // set it).
            ObjHelper.GetLinckNunber.AddComStatistics("SaveReport", (int)Globals.CurrentFirm, true);

            ReportReady = true;
            ReportCanceled = false;

            _ReportData = data; //сохраняем содержимое данных, хоть ничего с полученными данными пока не делаем
            _ReportCancelMsg = string.Empty;

            return DocCardCode;
        }

        /// <summary>
        /// Установить статус "Отчет отменен" с данными отчета
        /// </summary>
        public void CancelReport(byte[] data, string message)
        {
            // ReportReady and ReportCanceled both set to true mean the caller finished with a
            // rejection; unlike CancelDoc, the rejected payload is kept in ReportData.
            ObjHelper.GetLinckNunber.AddComStatistics("CancelReport", (int)Globals.CurrentFirm, true);

            ReportReady = true;
            ReportCanceled = true;
            _ReportData = data; 
            _ReportCancelMsg = message;
        }

        /// <summary>
        /// Установить статус "Отчет отменен" (в результате проверки отчета
        /// в конфигурации 1С отчет был забракован).
        /// </summary>
        /// <param name="message">Сообщение об отмене отчета.</param>
        public void CancelDoc(string message)
        {
            // Same end state as CancelReport, except that no payload is kept: ReportData becomes
            // null while the message is kept.
            ObjHelper.GetLinckNunber.AddComStatistics("CancelDoc", (int)Globals.CurrentFirm, true);

            ReportReady = true;
            ReportCanceled = true;
            _ReportData = null;
            _ReportCancelMsg = message;
        }

        /// <summary>
        /// Признак отмены отчета
        /// </summary>
        public bool ReportCanceled { get; set; }

        /// <summary>
        /// Данные об отчете.
        /// </summary>
        public byte[] ReportData
        {
            // Reads and writes the same field as the report methods, so setting this replaces the
            // payload left by SaveReport or CancelReport.
            get { return _ReportData; }
            set { _ReportData = value; }
        }

        /// <summary>
        /// Установить статус "Документ получил согласие от клиента"
        /// </summary>
        public void AcceptDoc(
            string strGUID1C
            )
        {
            // Ends in the accepted state with no payload; EXDOCID changes only when a non-empty
            // GUID is passed, so a null or empty argument leaves the earlier value in place.
            ObjHelper.GetLinckNunber.AddComStatistics("AcceptDoc", (int)Globals.CurrentFirm, true);

            ReportReady = true;
            ReportCanceled = false;
            _ReportData = null;
            if(!string.IsNullOrEmpty(strGUID1C))
            {
                EXDOCID = strGUID1C;
            }
        }
        /// <summary>
        /// Сообщение об отмене отчета.
        /// </summary>
        public string ReportCancelMsg
        {
            // Read-only here; only the report methods and ClearReportCancelMsg change the value.
            get { return _ReportCancelMsg; }
        }

        /// <summary>
        /// Clears the previous report's cancel message before the next report is requested, so a
        /// cancel without a message is not read as an error with the old one.
        /// </summary>
        internal void ClearReportCancelMsg()
        {
            _ReportCancelMsg = string.Empty;
        }

        /// <summary>
        /// Passes showReport = 1, so when a main window exists the imported document is opened in
        /// the DOCS view rather than closed.
        /// </summary>
        public long SaveCreatedReport(double cardCode, int ctrStatus, byte[] arr)
        {
            return SaveCreatedReport2(cardCode, ctrStatus, 1, arr);
        }

        /// <summary>
        /// Replaces a stored document's content with the caller's payload and returns the card
        /// code, or 0 when the document has already left the unsent state or cannot be opened. The
        /// order matters: the document is cleared, system fields are reloaded, the payload is
        /// imported, status and checksum are set, the IMPORT script function runs, and only then is
        /// the document saved. For PN forms the invoice send status is read before import and
        /// written back after saving, so the import leaves that status as it was.
        /// </summary>
        public long SaveCreatedReport2(double cardCode, int ctrStatus, int showReport, byte[] arr)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("SaveCreatedReport2", (int)Globals.CurrentFirm, true);

            IReps reps = MELVILIAEnvironment.GetObject<IReps>();

            // Any positive send status stops the import with 0 before the document is opened, so
            // the stored content stays as it is.
            if (reps.GetDocSendStt((long)cardCode) > 0)
                return 0;


            INakl nakl = MELVILIA.Config.MELVILIAEnvironment.GetObject<INakl>();

            ZDocumentImplData doc = reps.OpenDocument((long)cardCode, true);
            if (doc == null)
            {
                return 0;
            }
            // The document is removed from the signing registry before its content is replaced.
            reps.DeleteFromDocSigningReestr((long)cardCode);

            // One isPN value decides both the status capture below and the restore after saving,
            // so the two always run together or not at all.
            bool isPN = ZvitInterface.NaklFunction.IsPNForm(doc.FormCode);
            NaklStatus oldNaklStt = NaklStatus.Unknown;

            if (isPN)
                oldNaklStt = nakl.GetNaklSendDPAStatus((long)cardCode, doc.FormCode);

            //Очищаем содержимое документа
            doc.GetDocumentInstance().Clear();

            // The cached DataSet is dropped after clearing, so the one built from the pre-import
            // content is not carried into the import.
            if (doc.vDocumentDS != null)
            {
                doc.vDocumentDS.Dispose();
                doc.vDocumentDS = null;
            }

            doc.GetDocumentInstance().Script.isScriptAllow = false; // обязательно, т.к. в скрипте есть запрет на расчет документа при импорте,
                                            // если же вдруг дернется расчет, результат не должен сохраняться

            //  перед импортом 1с надо перечитать системные поля документа

            RefreshSysFields(doc, reps);

            // Writes the payload into the emptied document instance; the system fields reloaded
            // just before stay in place unless the payload overwrites them.
            Zvit1C.DocFrom1CRep(arr, doc);

            // The checksum is computed after the import and before the IMPORT function runs, so it
            // covers the content as received. CancelCreatedReport later keeps any document whose
            // FCtrlSum has a value.
            doc.FStatus = DocStatus.Imported;
            doc.FCtrlSum = ZvitInterface.Utl.CRC32VD.ComputeDocumentCheckSum(doc.GetDocumentInstance());

            doc.GetDocumentInstance().Script.RunFunction("IMPORT");

            doc.SaveDocument(reps);

            // Writes back the invoice status captured before import, so a PN document keeps its
            // earlier send state after its content is replaced.
            if (isPN)
                nakl.SetNaklSendStatus((long)cardCode, doc.FormCode,
                                      oldNaklStt
                                      );

            // With a main window the view is refreshed first; a non-zero showReport leaves the
            // document open in the DOCS view, while zero, or having no window at all, closes it.
            if (ZvitClientInterface.Client.Globals.MainWindow != null)
            {
                ZvitClientInterface.Client.Globals.MainWindow.RefreshView(true);
                if (showReport != 0)
                    ZvitClientInterface.Client.Globals.MainWindow.OpenDocView(doc, SubSystems.DOCS);
                else
                    reps.CloseDocument((long)cardCode);
            }
            else
            {
                reps.CloseDocument((long)cardCode);
            }

            // The double card code is truncated to long, so 1234.0 returns 1234; callers get back
            // the same code they passed in.
            return (long)cardCode;
        }

        /// <summary>
        /// Opens and immediately closes the document only to read its checksum; a document with no
        /// FCtrlSum, such as one never saved through SaveCreatedReport2, is deleted, and any other
        /// is kept. An unknown card code returns without doing anything.
        /// </summary>
        public void CancelCreatedReport(double cardCode, int ctrStatus, byte[] arr, string message)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("CancelCreatedReport", (int)Globals.CurrentFirm, true);

            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            ZDocumentImplData doc = reps.OpenDocument((long)cardCode, true);
            if (doc == null)
            {
                return;
            }

            reps.CloseDocument((long)cardCode);

            if (!doc.FCtrlSum.HasValue)
            {
                //Just delete it...
                reps.DeleteDocument((long)cardCode);
            }
        }
        #endregion // R

        #region Users

        /// <summary>
        /// Stores the login and raises UserReady, in that order, so a reader that sees the flag
        /// also sees the login.
        /// </summary>
        public void SaveUser(string login)
        {
            UserLogin = login;
            UserReady = true;
        }
        
        public bool UserReady { get; set; }

        public string UserLogin
        {
            get { return _UserLogin; }
            set { _UserLogin = value; }
        }
        
        /// <summary>
        /// Set by AcceptDoc when it gets a non-empty GUID; COM callers can also set it directly.
        /// </summary>
        public string EXDOCID { get; set; }
        #endregion

        #region Firms

        public bool FirmReady { get; set; }

        /// <summary>
        /// Only raises FirmReady; the buffer passed in is not stored.
        /// </summary>
        public void SaveFirm(byte[] arr)
        {
            FirmReady = true;
        }

        public bool FirmCardReady { get; set; }

        /// <summary>
        /// Only raises FirmCardReady; the buffer passed in is not stored.
        /// </summary>
        public void SaveFirmCard(byte[] arr)
        {
            FirmCardReady = true;
        }

        #endregion

        #region Details

        public bool DetailsReady { get; set; }

        public void SaveDetails()
        {
            DetailsReady = true;
        }

        #endregion

        #region Import Spravochnicks
        
        public bool ImportSprReady { get; set; }

        /// <summary>
        /// Returns whatever Zvit1CSprCat.GetSprByCode gives for the code; SaveImportSpr and
        /// ClearSpr treat a null result as an unknown code.
        /// </summary>
        public Zvit1CSpr GetImportSpr(string spr)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("GetImportSpr", (int)Globals.CurrentFirm, true);

            return Zvit1CSprCat.GetSprByCode(spr);
        }

        /// <summary>
        /// An unknown code returns silently without raising ImportSprReady. Otherwise the buffer is
        /// loaded, the tables are saved, and only then is the flag set, so an exception in either
        /// step leaves the flag unchanged.
        /// </summary>
        public void SaveImportSpr(string spr, byte[] data)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("SaveImportSpr", (int)Globals.CurrentFirm, true);

            Zvit1CSpr sprObj = Zvit1CSprCat.GetSprByCode(spr);
            if (sprObj == null)
                return;

            sprObj.FromBuffer(data);
            sprObj.SaveSprTables();
            ImportSprReady = true;
        }

        /// <summary>
        /// An unknown code is ignored; a known one has its tables cleared, and no ready flag
        /// changes.
        /// </summary>
        public void ClearSpr(string spr)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("ClearSpr", (int)Globals.CurrentFirm, true);

            Zvit1CSpr sprObj = Zvit1CSprCat.GetSprByCode(spr);
            if (sprObj != null)
                sprObj.ClearSprTables();
        }

        #endregion

        #region DBInfo

        public bool DBInfoReady { get; set; }

        /// <summary>
        /// Only raises DBInfoReady; the object passed in is not stored.
        /// </summary>
        public void SaveDBInfo(object infoObj)
        {
            DBInfoReady = true;
        }

        #endregion

        #region Service

        /// <summary>
        /// With no main window the message is shown directly with Show; otherwise it goes through
        /// SafeMsgBox. Both take text before caption, the reverse of this method's parameters.
        /// </summary>
        public void MsgBox(string caption, string text)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("MsgBox", (int)Globals.CurrentFirm, true);

            if (Globals.MainWindow == null)
            {
                ZvitClientInterface.MsgBox.Show(text, caption, MessageBoxButtons.OK);
                return;
            }

            ZvitClientInterface.MsgBox.SafeMsgBox(text, caption, MessageBoxButtons.OK);
        }

        /// <summary>
        /// The call is logged only when a main window exists; without one the method does nothing.
        /// </summary>
        public void BringZvitToFront()
        {
            if (Globals.MainWindow != null)
            {
                Globals.MainWindow.BringMainFormToFront();
                ObjHelper.GetLinckNunber.AddComStatistics("BringZvitToFront", (int)Globals.CurrentFirm, true);
            }
        }

        /// <summary>
        /// factoryId goes through the Guid constructor, so a malformed string throws
        /// FormatException and null throws ArgumentNullException before FactoryExit is called.
        /// </summary>
        public bool ExitZvit(string factoryId)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("ExitZvit", (int)Globals.CurrentFirm, true);

            return Interop1CParams.FactoryExit(new Guid(factoryId));
        }

        /// <summary>
        /// Each call adds one; pair it with EndRepImport.
        /// </summary>
        public void BeginRepImport()
        {
            _InRepImport++;
        }

        /// <summary>
        /// Each call subtracts one, undoing a BeginRepImport.
        /// </summary>
        public void EndRepImport()
        {
            _InRepImport--;
        }

        #endregion

        #region Создание отчетов

        #region OpenCreateReport

        /// <summary>
        /// SaveReport returns this value; it is 0 until set.
        /// </summary>
        public long DocCardCode { get; set; }

        #endregion

        #region GetReport
        /// <summary>
        /// Получить документ по коду
        /// </summary>
        /// <param name="charCode">код формы</param>
        /// <param name="perType">периодичность</param>
        /// <param name="numInPer">номер периода</param>
        /// <param name="year">год</param>
        /// <returns>сведения о документе</returns>
        public ReportData GetReport(string charCode, int perType, int numInPer, int year)
        {
            // Finds the current firm's document by form code, period type, period number and year,
            // and returns null when there is none. The schema, data and card code are built while
            // the document is still open, and the using block disposes it after the result object
            // exists. The schema is built from the charCode passed in together with the card's
            // stored period date.
            ObjHelper.GetLinckNunber.AddComStatistics("GetReport", (int)Globals.CurrentFirm, true);

            // Uses an as-cast, so the result is null if the provider returns something other than
            // IReps.
            IReps reps = MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof (IReps)) as IReps;
            using (ZDocumentImplData d = reps.SeekDocument(charCode, perType, numInPer, year, Globals.CurrentFirm))
                if (d == null)
                    return null;
                else
                {

                    return new ReportData
                    {
                        Scheme =
                            Zvit1C.DocTo1CRepSchema(charCode, null, string.Empty, (EPeriodType) perType, d.FCardData.PERDATE,
                                                    d.GetDocumentInstance(), null),
                        Data = Zvit1C.DocTo1CRep(d, null),
                        CardCode = d.FCardCode,
                    };
                }
        }
        #endregion // ||

        #region OpenCreateReport

        /// <summary>
        /// Finds or creates a report document and returns its schema, data and a CreateStatus. A
        /// reportId that matches an imported card sets status 1; otherwise, if every criterion is
        /// empty or -1, the status is -1. On the create path, a bad period gives -2, an EDRPOU
        /// mismatch -3, an unknown form -4, a missing template file -4 and any other failure -1.
        /// Example: empty reportId, edrpou "12345678 " against the firm's "12345678", a valid
        /// period and a known form creates the document and returns status 0.
        /// </summary>
        public ReportData OpenCreateReport(string edrpou,
                                           string  charCode,
                                           int perType,
                                           int numInPer, int year, string reportId, int callOld1CVersion)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("OpenCreateReport", (int)Globals.CurrentFirm, true);

            #region Проверка входящих параметров на нулевые значения
            var rd = new ReportData();
            DateTime perDate;

            var reps
                = MELVILIAEnvironment.GetObject<IReps>();

            long cardCode = 0;

            // Only a non-empty reportId is looked up; when the lookup finds nothing, cardCode
            // stays 0 and the create path below runs.
            if (!string.IsNullOrEmpty(reportId))
            {
                var cardFull = reps.GetCardByDocId(reportId, DocMoveType.ImportDoc, false);
                if (cardFull != null && cardFull.Rows.Count > 0)
                {
                    // If several cards match, the first row's CODE is used.
                    cardCode = (long)cardFull[0].CODE;
                    // Status 1 tells the branches below that this is an existing document and not
                    // a new one.
                    rd.CreateStatus = 1;
                }
            }


            // Every condition must hold; supplying any single criterion, for example only year =
            // 2024, skips this early return and leads to the period check.
            if (cardCode == 0 && string.IsNullOrEmpty(edrpou) && string.IsNullOrEmpty(charCode) && perType == -1 && numInPer == -1 && year == -1)
            {
                rd.CreateStatus = -1; // необхідно ввести реквізити звіту для його створення
                return rd;
            }
            #endregion


            if (cardCode == 0)
            {

                // perDate is assigned only here, and only the create path uses it.
                if (!reps.MakePerDate(perType, numInPer, year, out perDate))//Проверка сводимости заполненных полей в валидную дату
                {
                    rd.CreateStatus = -2; // невідомий період звітування; невірні параметри періоду
                    return rd;
                }

                // A null edrpou with the other criteria set is treated as a mismatch, because the
                // all-empty check above needs every criterion to be empty before it returns.
                if (edrpou == null || edrpou.Trim() != Globals.CurrentFirmEDRPOU)
                {
                    rd.CreateStatus = -3; // Код цієї фірми у вашому кваліфікованому наборі ключів відрізняється від коду фірми, у якій відкритий документ
                    return rd;
                }

                // Any value below 1, including 0, counts as an unknown form code.
                long idForm = reps.GetFormCodeByCHARCODE(charCode);// Получение IDFOrm вместо CharCode
                if (idForm < 1)
                {
                    rd.CreateStatus = -4; // невідомий код форми документа
                    return rd;
                }

                // DocId is filled only for a non-empty reportId, so the new document carries the
                // caller's GUID when one was given.
                DocCrtParam docCrtp = new DocCrtParam();
                docCrtp.CrtUserId = Globals.UserID; 	// Создал пользователь
                if(!string.IsNullOrEmpty(reportId))
                    docCrtp.DocId = reportId;                           // GUID документа
                docCrtp.IDOrg = Globals.CurrentFirm; 	// Фирма
                docCrtp.OrgEDRPOU = Globals.CurrentFirmEDRPOU;
                docCrtp.PerDate = perDate;	            // дата периода
                docCrtp.PerType = (EPeriodType)perType;
                docCrtp.FormCode = idForm;

                // The FileNotFoundException catch comes before the general catch so that a missing
                // template maps to -4 and not -1.
                try
                {
                    cardCode = reps.CreateDocument(docCrtp);
                    // A second statistic entry with the new document's firm is recorded only after
                    // a successful creation.
                    ObjHelper.GetLinckNunber.AddComStatistics("OpenCreateReport", (int)docCrtp.IDOrg, true);
                }
                catch (System.IO.FileNotFoundException)
                {
                    //Файл довідника (шаблону) документу не знайдено!
                    rd.CreateStatus = -4; // невідомий код форми документа
                    return rd;
                }
                catch
                {
                    rd.CreateStatus = -1; // необхідно ввести реквізити звіту для його створення
                    return rd;
                }
            }

            // A zero card code from a creation that did not throw is also reported as -1.
            if (cardCode == 0)
                rd.CreateStatus = -1; // необхідно ввести реквізити звіту для його створення
            else
            {
                ZDocumentImplData doc;
                try
                {
                    // Opening uses the same exception-to-status mapping as creation.
                    doc = reps.OpenDocument(cardCode, false);
                }
                catch (System.IO.FileNotFoundException)
                {
                    //Файл довідника (шаблону) документу не знайдено!
                    rd.CreateStatus = -4; // невідомий код форми документа
                    return rd;
                }
                catch
                {
                    rd.CreateStatus = -1; // необхідно ввести реквізити звіту для його створення
                    return rd;
                }

                if (doc == null)
                    rd.CreateStatus = -1;
                else
                {
                    // With an empty charCode the document is not prepared at all, and its stored
                    // content is returned as it is.
                    if (!string.IsNullOrEmpty(charCode))
                    {
                        if (rd.CreateStatus == 1) // есть reportId
                        {
                            // For callOld1CVersion 0, any of the eight listed send statuses gives
                            // -5. The clearing below still runs for that document.
                            if (callOld1CVersion == 0)
                            {
                                if (doc.FDocSendStt == DocSendStt.Sent ||
                                    doc.FDocSendStt == DocSendStt.Quered ||
                                    doc.FDocSendStt == DocSendStt.InQuery ||
                                    doc.FDocSendStt == DocSendStt.RequestCreated ||
                                    doc.FDocSendStt == DocSendStt.MessageRequesting ||
                                    doc.FDocSendStt == DocSendStt.Packed ||
                                    doc.FDocSendStt == DocSendStt.Packing ||
                                    doc.FDocSendStt == DocSendStt.PackingInQuery)
                                    rd.CreateStatus = -5; // замовлений для відправлення документ; документ поставлено у чергу для відправлення;документ надісланий;вимагаються квитанції абонента
                            }
                            else
                            {
                                // For a non-zero callOld1CVersion the status comes from
                                // GetSendStt. Example: a Packed document gives 3, while SendError
                                // on a non-invoice form gives -1, so the status stays 1.
                                int stt = GetSendStt(cardCode, doc.FormCode, doc.FDocSendStt);

                                if (stt != -1)
                                    rd.CreateStatus = stt;

                                // Специально сбрасываем статусы по податковим накладним, отправленным, но без квитанций.
                                if (ZvitInterface.NaklFunction.IsPNForm(doc.FormCode) &&
                                    (doc.FDocSendStt == DocSendStt.Packing || doc.FDocSendStt == DocSendStt.SentNoReceipts))
                                {
                                    // PN documents in Packing or SentNoReceipts leave the signing
                                    // registry and have their send statuses cleared, and are
                                    // stored as Imported and Never. The CreateStatus already
                                    // chosen above, for example 4 for Packing, is still returned.
                                    reps.DeleteFromDocSigningReestr(cardCode: cardCode);
                                    ObjHelper.GetRtfDoc.ClearSendStatuses(cardCode);
                                    reps.SaveDocStatus(cardCode, (int)DocStatus.Imported);
                                    reps.SaveDocSTT(cardCode, (int)DocSendStt.Never);
                                }
                            }
                            
                            // Очищаем документы только после этой проверки. Полностью!
                            doc.GetDocumentInstance().Clear();
                            // The cached DataSet is dropped after the instance is cleared, in the
                            // same way as in SaveCreatedReport2.
                            if (doc.vDocumentDS != null)
                            {
                                doc.vDocumentDS.Dispose();
                                doc.vDocumentDS = null;
                            }

                            // System fields are reloaded into the emptied instance before the
                            // script's NewDocument and OpenDocument run.
                            RefreshSysFields(doc, reps);

                            // Script can be null; when it exists, NewDocument runs before
                            // OpenDocument.
                            if (doc.GetDocumentInstance().Script != null)
                            {
                                doc.GetDocumentInstance().Script.NewDocument();
                                doc.GetDocumentInstance().Script.OpenDocument();
                            }

                            // TotalClearDoc runs last, after the script hooks.
                            Zvit1C.TotalClearDoc(doc);

                        }
                        else if (rd.CreateStatus == 0)
                        {
                            // A newly created document skips Clear and the DataSet disposal and
                            // gets only the system-field refresh, the script hooks and
                            // TotalClearDoc.
                            RefreshSysFields(doc, reps);

                            if (doc.GetDocumentInstance().Script != null)
                            {
                                doc.GetDocumentInstance().Script.NewDocument();
                                doc.GetDocumentInstance().Script.OpenDocument();
                            }

                            Zvit1C.TotalClearDoc(doc);
                        }
                    }

                    // Period type and date come from the stored card, not from the parameters, so
                    // a document found by reportId keeps its own period even when other values are
                    // passed.
                    rd.Scheme = Zvit1C.DocTo1CRepSchema(charCode, null, string.Empty, (EPeriodType)doc.FCardData.PERTYPE, doc.FCardData.PERDATE, doc.GetDocumentInstance(), null);
                    rd.Data = Zvit1C.DocTo1CRep(doc, null);
                    rd.CardCode = doc.FCardCode;
                    // The document is closed before returning; the caller gets only the serialized
                    // copy.
                    reps.CloseDocument(rd.CardCode);
                }
            }

            return rd;
        }
        #endregion

        #region OpenCreateReport
        /// <summary>
        /// Follows the same find-or-create flow and status codes as OpenCreateReport, with three
        /// differences. Creation goes through IRTFs.CreateRTFDocument using charCode, firm and
        /// user, and perDate only serves to validate the period. In OnlineIntegratedMode, a firm
        /// without the OnlineIntegration module gets -6. Documents are prepared whether or not
        /// charCode is empty.
        /// </summary>
        public ReportData OpenCreateRTFReport(string edrpou,
                                              string charCode,
                                              int perType,
                                              int numInPer, int year, string reportId, int callOld1CVersion)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("OpenCreateRTFReport", (int)Globals.CurrentFirm, true);

            #region Проверка входящих параметров на нулевые значения
            var rd = new ReportData();
            DateTime perDate;

            var reps
                = MELVILIAEnvironment.GetObject<IReps>();

            IRTFs irtfs = MELVILIAEnvironment.GetObject<IRTFs>();

            long cardCode = 0;

            if (!string.IsNullOrEmpty(reportId))
            {
                var cardFull = reps.GetCardByDocId(reportId, DocMoveType.ImportDoc, false);
                if (cardFull != null && cardFull.Rows.Count > 0)
                {
                    cardCode = (long)cardFull[0].CODE;
                    rd.CreateStatus = 1;
                }
            }

            if (cardCode == 0 && string.IsNullOrEmpty(edrpou) && string.IsNullOrEmpty(charCode) && perType == -1 && numInPer == -1 && year == -1)
            {
                rd.CreateStatus = -1; // необхідно ввести реквізити звіту для його створення
                return rd;
            }
            #endregion

            if (cardCode == 0)
            {

                if (!reps.MakePerDate(perType, numInPer, year, out perDate))//Проверка сводимости заполненных полей в валидную дату
                {
                    rd.CreateStatus = -2; // невідомий період звітування; невірні параметри періоду
                    return rd;
                }

                if (edrpou == null || edrpou.Trim() != Globals.CurrentFirmEDRPOU)
                {
                    rd.CreateStatus = -3; // Код цієї фірми у вашому кваліфікованому наборі ключів відрізняється від коду фірми, у якій відкритий документ
                    return rd;
                }

                // The module check runs only in OnlineIntegratedMode, after the period and EDRPOU
                // checks.
                if (Globals.InteropMode == PrgInteropMode.OnlineIntegratedMode)
                {
                    var prot = MELVILIAEnvironment.GetObject<IProtect>();
                    if (!prot.CanRunModule(Globals.CurrentFirm, SubSystems.OnlineIntegration))
                    {
                        rd.CreateStatus = -6; //Цей тип доступу заборонений у Вашому продукті.
                        return rd;
                    }
                }

                // Neither the period nor a form ID is passed; the RTF creation call gets only
                // charCode, firm, user and the optional GUID.
                RTFDocCrtParam rtfCrtp = new RTFDocCrtParam();
                rtfCrtp.IsUserTmpl = false;  // Пользовательский шаблон
                rtfCrtp.CharCode = charCode; // charCode
                rtfCrtp.IDOrg = Globals.CurrentFirm; 	// Фирма
                rtfCrtp.OrgEDRPOU = Globals.CurrentFirmEDRPOU; // edrpou тек. фірми
                rtfCrtp.CrtUserId = Globals.UserID; 	// Создал пользователь
                if (!string.IsNullOrEmpty(reportId))
                    rtfCrtp.DocId = reportId;

                try
                {
                    cardCode = irtfs.CreateRTFDocument(rtfCrtp, true);
                    ObjHelper.GetLinckNunber.AddComStatistics("OpenCreateRTFReport", (int)rtfCrtp.IDOrg, true);
                }
                catch (System.IO.FileNotFoundException)
                {
                    //Файл довідника (шаблону) документу не знайдено!
                    rd.CreateStatus = -4; // невідомий код форми документа
                    return rd;
                }
                catch
                {
                    rd.CreateStatus = -1; // необхідно ввести реквізити звіту для його створення
                    return rd;
                }

            }

            if (cardCode == 0)
                rd.CreateStatus = -1; // необхідно ввести реквізити звіту для його створення
            else
            {
                ZDocumentImplData doc;
                try
                {
                    doc = reps.OpenDocument(cardCode, false);
                }
                catch (System.IO.FileNotFoundException)
                {
                    //Файл довідника (шаблону) документу не знайдено!
                    rd.CreateStatus = -4; // невідомий код форми документа
                    return rd;
                }
                catch
                {
                    rd.CreateStatus = -1; // необхідно ввести реквізити звіту для його створення
                    return rd;

                }

                if (doc == null)
                    rd.CreateStatus = -1;
                else
                {
                    // Unlike OpenCreateReport, this preparation does not depend on charCode.
                    if (rd.CreateStatus == 1) // есть reportId
                    {
                        if (callOld1CVersion == 0)
                        {
                            if (doc.FDocSendStt == DocSendStt.Sent ||
                                doc.FDocSendStt == DocSendStt.Quered ||
                                doc.FDocSendStt == DocSendStt.InQuery ||
                                doc.FDocSendStt == DocSendStt.RequestCreated ||
                                doc.FDocSendStt == DocSendStt.MessageRequesting ||
                                doc.FDocSendStt == DocSendStt.Packed ||
                                doc.FDocSendStt == DocSendStt.Packing ||
                                doc.FDocSendStt == DocSendStt.PackingInQuery)
                                rd.CreateStatus = -5; // замовлений для відправлення документ; документ поставлено у чергу для відправлення;документ надісланий;вимагаються квитанції абонента
                        }
                        else
                        {
                            int stt = GetSendStt(cardCode, doc.FormCode, doc.FDocSendStt);

                            if (stt != -1)
                                rd.CreateStatus = stt;

                            // Специально сбрасываем статусы по податковим накладним, отправленным, но без квитанций.
                            if (ZvitInterface.NaklFunction.IsPNForm(doc.FormCode) &&
                                (doc.FDocSendStt == DocSendStt.Packing || doc.FDocSendStt == DocSendStt.SentNoReceipts))
                            {
                                reps.DeleteFromDocSigningReestr(cardCode: cardCode);
                                ObjHelper.GetRtfDoc.ClearSendStatuses(cardCode);
                                reps.SaveDocStatus(cardCode, (int)DocStatus.Imported);
                                reps.SaveDocSTT(cardCode, (int)DocSendStt.Never);
                            }
                        }

                        // Очищаем документы только после этой проверки. Полностью!
                        doc.GetDocumentInstance().Clear();
                        if (doc.vDocumentDS != null)
                        {
                            doc.vDocumentDS.Dispose();
                            doc.vDocumentDS = null;
                        }

                        RefreshSysFields(doc, reps);

                        if (doc.GetDocumentInstance().Script != null)
                        {
                            doc.GetDocumentInstance().Script.NewDocument();
                            doc.GetDocumentInstance().Script.OpenDocument();
                        }
                        Zvit1C.TotalClearDoc(doc);

                    }
                    else if (rd.CreateStatus == 0)
                    {
                        RefreshSysFields(doc, reps);

                        if (doc.GetDocumentInstance().Script != null)
                        {
                            doc.GetDocumentInstance().Script.NewDocument();
                            doc.GetDocumentInstance().Script.OpenDocument();
                        }

                        Zvit1C.TotalClearDoc(doc);
                    }

                    // The schema uses the charCode argument with the card's stored period type and
                    // date.
                    rd.Scheme = Zvit1C.DocTo1CRepSchema(charCode, null, string.Empty, (EPeriodType)doc.FCardData.PERTYPE, doc.FCardData.PERDATE, doc.GetDocumentInstance(), null);
                    rd.Data = Zvit1C.DocTo1CRep(doc, null);
                    rd.CardCode = doc.FCardCode;
                    reps.CloseDocument(rd.CardCode);
                }
            }

            return rd;
        }
        #endregion

        #region Appendix
        /// <summary>
        /// Returns 4 when the file name without its folder is longer than 50 characters, and 8 when
        /// the file is missing or reading or attaching throws. Otherwise it returns the result of
        /// IPrimaryDocsVB.AddAppendix. Example: a path ending in "report.pdf" has a 10-character
        /// name and passes the length check. The card code comes from GetCodebyExDocID, falling
        /// back to the current firm's imported card.
        /// </summary>
        public long AddAppendix(string fullFileName, string ExDocID)
        {
            long retval = 0;

            if (System.IO.Path.GetFileName(fullFileName).Length > 50) return 4;

            if (!File.Exists(fullFileName)) return 8;

            if(retval < 1)
                retval = ObjHelper.GetReps.GetCodebyExDocID(ExDocID);

            // If neither lookup finds a card, the value below 1 is still passed on to AddAppendix.
            if (retval < 1)
                retval = ObjHelper.GetReps.GetCardCodeByDocId(ExDocID, DocMoveType.ImportDoc, Globals.CurrentFirm);

            try
            {
                // The whole file is read into one buffer of its full length before it is attached.
                FileStream fs = new FileStream(fullFileName, FileMode.Open, FileAccess.Read);
                byte[] data = new byte[fs.Length];
                fs.Read(data, 0, data.Length);
                fs.Close();
                fs.Dispose();
                return
                    MELVILIAEnvironment.GetObject<IPrimaryDocsVB>()
                        .AddAppendix(fullFileName, data, null, retval);
            }
            catch
            {
                return 8;
            }
        }

        /// <summary>
        /// Uses the same two-step card lookup as AddAppendix and returns ClearAppendix's result; a
        /// value below 1 is passed on unchanged.
        /// </summary>
        public bool ClearAppendix(string exDocID)
        {
            long retval = 0;

            if (retval < 1)
                retval = ObjHelper.GetReps.GetCodebyExDocID(exDocID);

            if (retval < 1)
                retval = ObjHelper.GetReps.GetCardCodeByDocId(exDocID, DocMoveType.ImportDoc, Globals.CurrentFirm);

            return MELVILIAEnvironment.GetObject<IPrimaryDocsVB>().ClearAppendix(retval, null);
        }
        #endregion
  
        /// <summary>
        /// Определение статуса для возврата в 1С при создании отчета
        /// </summary>
        /// <param name="cardCode"></param>
        /// <param name="formCode"></param>
        /// <param name="docSendStt"></param>
        /// <returns></returns>
        private int GetSendStt(long cardCode, int formCode, DocSendStt docSendStt)
        {
            // Maps send states to the codes returned to the caller: 2 for queued-like states, 3
            // for Packed, 4 for Packing. SendError and any unlisted state go on to the invoice
            // check.
            switch (docSendStt)
            {
                case DocSendStt.Sent:
                case DocSendStt.Quered:
                case DocSendStt.InQuery:
                case DocSendStt.RequestCreated:
                case DocSendStt.PackingInQuery:
                case DocSendStt.MessageRequesting:
                    return 2; // поставлено в чергу для відправки
                case DocSendStt.Packed:
                    return 3; // документ успішно відправлений
                case DocSendStt.Packing:
                    return 4; // по документу є помилки під час відправлення
                case DocSendStt.SendError:
                    break;
            }

            // Only invoice forms are checked against the invoice send status. Example: SendError
            // with NaklStatus.Sending gives 3. A form that is not an invoice, or a status with no
            // match, gives -1, which callers treat as keeping the status they already have.
            if (ZvitInterface.NaklFunction.IsNaklForm(formCode))
            {
                NaklStatus status = ObjHelper.GetNakl.GetNaklSendDPAStatus(cardCode, formCode);
                if (status == NaklStatus.DPAProcessQueued || status == NaklStatus.Sent)
                    return 2; // поставлено в чергу для відправки
                if (status == NaklStatus.Sending)
                    return 3; // документ успішно відправлений
                if (status == NaklStatus.SendError || status == NaklStatus.Error || status == NaklStatus.DPANotify)
                    return 4; // по документу є помилки під час відправлення
            }

            return -1;
        }

        /// <summary>
        /// Перечитывает системные поля документа
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="reps"></param>
        private static void RefreshSysFields(ZDocumentImplData doc, IReps reps)
        {
            // The flag is restored in finally even when loading throws; saveAllowed matters only
            // when Script exists.
            bool saveAllowed = false;
            VisualDocument visDoc = doc.GetDocumentInstance();

            // Запрещаем вызов скрипта при установке системных полей на время импорта - иначе теряются транзитные таблицы

            try
            {
                // Turning the script off while system fields are set follows the existing comment
                // above; the earlier value is restored afterwards, so callers that set it to
                // false, such as SaveCreatedReport2, still have false.
                if (visDoc.Script != null)
                {
                    saveAllowed = visDoc.Script.isScriptAllow;
                    visDoc.Script.isScriptAllow = false;
                }

                // The system-field DataSet for the card is loaded into table index 0 of the visual
                // document.
                DataSet dsSys = reps.GetSysFields(doc.FCardCode);
                new ZvitInterface.VisualDocDSConverter(visDoc).SetDS(0, dsSys);
            }
            finally
            {
                if (visDoc.Script != null)
                {
                    visDoc.Script.isScriptAllow = saveAllowed;
                }
            }

            // Обновление видимых значений реквизитов согласно новым данным

            if (visDoc.Script != null)
                visDoc.Script.CalculateDocument();
        }
        #endregion// ||

        #region Created report template

        // Получить документ для формирования запроса по новой форме в 1C 8.2
        public ReportData CreateNNRequest()
        {
            // Checks the firm's protection keys and returns -1 when processing is not allowed. It
            // then creates a request document of type 1 for a legal or natural person. The period
            // is the first day of the current month: on the 17th, AddDays(1 - 17) moves back 16
            // days to the 1st, with the time of day kept. The document is cleared, serialized with
            // its own stored char code and period, and closed, and status 0 is returned.
            ObjHelper.GetLinckNunber.AddComStatistics("CreateNNRequest", (int)Globals.CurrentFirm, true);

            ReportData rd = new ReportData();

            if (MELVILIA.Config.MELVILIAEnvironment.GetObject<IProtect>().CanProcess(Globals.CurrentFirm, ResourceLifeTimeManager.IsNetRealization) != KeyChkResult.Ok)
            {
                rd.CreateStatus = -1; // Нет ключей для данной фирмы
                return rd;
            }

            DocCrtParam docCrtp = new DocCrtParam();
            docCrtp.FormCode = (int)MELVILIA.Config.MELVILIAEnvironment.GetObject<IGovQry>().GetCurrentFormCodeForType(1, Globals.IsCurrFirmJur); // Запрос юр. / физ.лиц
            docCrtp.PerDate = DateTime.Now.AddDays(1 - DateTime.Now.Day); // дата периода
            docCrtp.PerType = EPeriodType.Calendarily;
            docCrtp.IDOrg = Globals.CurrentFirm; 	// Фирма
            docCrtp.CrtUserId = Globals.UserID; 	// Создал пользователь

            // Создание документа запроса типа 1
            var reps = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
            // Exceptions from creation are not caught here and reach the COM caller.
            long cardCode = reps.CreateDocument(docCrtp);

            ZDocumentImplData doc = reps.OpenDocument(cardCode, false);
            if (doc == null)
                rd.CreateStatus = -1;
            else
            {
                Zvit1C.TotalClearDoc(doc);

                rd.Scheme = Zvit1C.DocTo1CRepSchema(doc.FCardData.CHARCODE, null, string.Empty,
                                                    (EPeriodType)doc.FCardData.PERTYPE, doc.FCardData.PERDATE,
                                                    doc.GetDocumentInstance(), null);
                rd.Data = Zvit1C.DocTo1CRep(doc, null);
                rd.CardCode = doc.FCardCode;

                reps.CloseDocument(rd.CardCode);

                rd.CreateStatus = 0; // успешное создание документа
            }

            return rd;
        }
        #endregion

        #region Send NN Request

        // Сохранить запрос - аналогично сохранению отчета
        // функция возвращает результат: 0 - Успешное сохранение
        //                               1 - Документ уже отправлен или не найден / не отправлен
        //                               2 - Документ относится к другой фирме
        public long SendNNRequest(double cardCode, byte[] arr)
        {
            // Imports the payload into an unsent document, recalculates, checks and saves it, and
            // records it in the request registry. It then signs and sends it and returns
            // SignAndSendDoc's result: 0 on success, 1 on failure. An already-sent or missing
            // document returns 1 and another firm's document returns 2, before any content
            // changes. The document is closed and the view refreshed before returning.
            ObjHelper.GetLinckNunber.AddComStatistics("SendNNRequest", (int)Globals.CurrentFirm, true);

            // Получение документа из базы Звит
            IReps reps = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
            IGovQry gov = MELVILIA.Config.MELVILIAEnvironment.GetObject<IGovQry>();

            if (reps.GetDocSendStt((long)cardCode) > 0)
                return 1; // документ уже отправлен в Звит

            ZDocumentImplData doc = reps.OpenDocument((long)cardCode, true);

            if (doc == null)
            {
                Globals.MainWindow.RefreshView(true);
                return 1;
            }

            if (doc.FCardData.IDORG != Globals.CurrentFirm)
            {
                reps.CloseDocument((long)cardCode);
                Globals.MainWindow.RefreshView(true);
                return 2; // документ относится к другой фирме
            }

            BringZvitToFront();
            // DoEvents handles the window messages already queued, so bringing the window to the
            // front takes effect before the longer work below.
            Application.DoEvents();

            Zvit1C.DocFrom1CRep(arr, doc);

            // The script is enabled only for this calculation and then disabled, so isScriptAllow
            // is false afterwards whatever its earlier value was.
            doc.GetDocumentInstance().Script.isScriptAllow = true;
            doc.GetDocumentInstance().Script.CalculateDocument();
            doc.GetDocumentInstance().Script.isScriptAllow = false;

            doc.CheckDocument(true, reps);

            doc.SaveDocument(reps);
            
            // Вносим в реестр запросов сведения об отправленном запросе
            gov.InsertQry((int)Globals.CurrentFirm, 0, DateTime.Now, DateTime.Now, null, null, doc.FCardCode, null, doc.FormCode);

            // The parameter object carries the document in and the result out, because the
            // delegate passed to Invoke returns void.
            SignAndSendParams p = new SignAndSendParams
                                      {
                                          Doc = doc,
                                      } ;

            // Control.Invoke blocks until the delegate has run on the control's thread, so
            // p.Result is already set when it is read after closing.
            var control = Globals.MainWindow.GetCurTab();
            if (control != null)
            {
                // Работа с формой должна выполняться в главном потоке
                control.Invoke(new SignAndSendDelegate(SignAndSendDoc),  p);
            }
            else
            {
                SignAndSendDoc(p);
            }

            reps.CloseDocument((long)cardCode);

            // По окончанию цикла обновляем вьюшку
            Globals.MainWindow.RefreshView(true);
            return p.Result;
        }

        /// <summary>
        /// Works like SendNNRequest for a document already stored under a long card code: there is
        /// no payload import and no script calculation, and the view is not refreshed. The same 0,
        /// 1 and 2 results apply.
        /// </summary>
        public long SendNNRequestByCardCode(long cardCode)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("SendNNRequestByCardCode", (int)Globals.CurrentFirm, true);

            // Получение документа из базы Звит
            IReps reps = MELVILIA.Config.MELVILIAEnvironment.GetObject<IReps>();
            IGovQry gov = MELVILIA.Config.MELVILIAEnvironment.GetObject<IGovQry>();

            if (reps.GetDocSendStt(cardCode) > 0)
                return 1; // документ уже отправлен в Звит

            var doc = reps.OpenDocument(cardCode, true);

            if (doc == null)
            {
                // As in SendNNRequest, a document that is not found returns 1.
                return 1;
            }

            if (doc.FCardData.IDORG != Globals.CurrentFirm)
            {
                reps.CloseDocument(cardCode);
                return 2; // документ относится к другой фирме
            }

            BringZvitToFront();
            Application.DoEvents();

            doc.CheckDocument(true, reps);

            doc.SaveDocument(reps);

            // Вносим в реестр запросов сведения об отправленном запросе
            gov.InsertQry((int)Globals.CurrentFirm, 0, DateTime.Now, DateTime.Now, null, null, doc.FCardCode, null, doc.FormCode);

            SignAndSendParams p = new SignAndSendParams
            {
                Doc = doc,
            };

            var control = Globals.MainWindow.GetCurTab();
            if (control != null)
            {
                // Работа с формой должна выполняться в главном потоке
                control.Invoke(new SignAndSendDelegate(SignAndSendDoc), p);
            }
            else
            {
                SignAndSendDoc(p);
            }

            reps.CloseDocument(cardCode);

            return p.Result;
        }


        // Создать выходной запрос по статусу НН в 1С 8.2
        public ReportData CreateNNStatusQuery()
        {
            // Builds the empty invoice-status DataSet and serializes its schema and data with no
            // char code, period 0 and DateTime.MinValue. ExecNNStatusQuery expects data in this
            // shape back.
            ObjHelper.GetLinckNunber.AddComStatistics("CreateNNStatusQuery", (int)Globals.CurrentFirm, true);

            ReportData rd = new ReportData();

            DataSet nnQuery = MELVILIA.Config.MELVILIAEnvironment.GetObject<INakl>().BuildNNStatusDS();

            rd.Scheme = Zvit1C.DSTo1CRepSchema(nnQuery);
            rd.Data = Zvit1C.DocTo1CRep(nnQuery, string.Empty, string.Empty, 0, DateTime.MinValue, null);

            return rd;
        }

        // Выполнить запрос на получение статуса для НН приходящих НН в этом запросе
        public ReportData ExecNNStatusQuery(byte[] arr)
        {
            // A fresh DataSet of the same shape receives the caller's payload, and FillNNStatusDS
            // returns the set that is serialized. The schema therefore comes from the filled set,
            // not from the empty one.
            ObjHelper.GetLinckNunber.AddComStatistics("ExecNNStatusQuery", (int)Globals.CurrentFirm, true);

            ReportData rd = new ReportData();

            INakl nakl = MELVILIA.Config.MELVILIAEnvironment.GetObject<INakl>();

            DataSet nnQuery = nakl.BuildNNStatusDS();
            Zvit1C.DocFrom1CRep(arr, nnQuery);
            nnQuery = nakl.FillNNStatusDS(nnQuery);

            rd.Scheme = Zvit1C.DSTo1CRepSchema(nnQuery);
            rd.Data = Zvit1C.DocTo1CRep(nnQuery, string.Empty, string.Empty, 0, DateTime.MinValue, null);

            return rd;
        }

        /// <summary>
        /// Sends a single-card list under the PRIMARY subsystem and turns the boolean result into 0
        /// for success or 1 for failure.
        /// </summary>
        private void SignAndSendDoc(SignAndSendParams p)
        {
            if (DocManager.SignAndSendNNRequest(new List<long>{p.Doc.FCardCode}, SubSystems.PRIMARY, false))
            {
                p.Result = 0;
            }
            else
            {
                p.Result = 1;
            }
        }
        #endregion // |

        #region Open Report

        /// <summary>
        /// Returns 0 when docId is empty, matches no imported card, or fails to open, and 1 after
        /// the document is shown in the DOCS view. Unlike GetReport, the document is not closed
        /// here.
        /// </summary>
        public long ShowReport(string docId)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("ShowReport", (int)Globals.CurrentFirm, true);

            IReps reps = MELVILIAEnvironment.GetObject<IReps>();
            long cardCode = 0;
            if (!string.IsNullOrEmpty(docId) )
            {
                RepDS.CARDFULLDataTable dt = reps.GetCardByDocId(docId, DocMoveType.ImportDoc, false);
                if (dt != null && dt.Rows.Count > 0)
                {
                    cardCode = (long)dt[0].CODE;
                }
            }

            if (cardCode == 0)
                return 0;

            var doc = reps.OpenDocument(cardCode, false);
            if (doc == null)
            {
                return 0;
            }

            ZvitClientInterface.Client.Globals.MainWindow.OpenDocView(doc, SubSystems.DOCS);

            return 1;
        }

        #endregion

        #region Other API

        /// <summary>
        /// Stored in the volatile field, so reads on another thread see the latest write.
        /// </summary>
        public bool IsZvitActive
        {
            get { return _IsZvitActive; }
            set { _IsZvitActive = value; }
        }

        /// <summary>
        /// Every read of this property logs a statistic before the version is returned.
        /// </summary>
        public string ZvitVersion
        {
            get {ObjHelper.GetLinckNunber.AddComStatistics("GetZvitVersion", (int)Globals.CurrentFirm, true);
                return Globals.PrgVersion; }
        }

        /// <summary>
        /// A null or empty edrpou skips the firm check. Otherwise the trimmed value must equal the
        /// current firm's EDRPOU, or -3 is returned without creating anything.
        /// </summary>
        public ReportData CreateNNRequestEx(string edrpou)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("CreateNNRequestEx", (int)Globals.CurrentFirm, true);

            if (!string.IsNullOrEmpty(edrpou))
                if (edrpou.Trim() != Globals.CurrentFirmEDRPOU)
                    return new ReportData { CreateStatus = -3 }; // Код цієї фірми у вашому кваліфікованому наборі ключів відрізняється від коду фірми, у якій відкритий документ

            return CreateNNRequest();
        }

        /// <summary>
        /// Вывод сообщения от 1С в окне ЗВИТ
        /// </summary>
        /// <param name="Text">Текст сообщения 1С</param>
        /// <param name="Type">Тип сообщения</param>
        public void Show1CMessage(string Text, int Type)
        {
            // Passes text and type straight to the main window's error list.
            ObjHelper.GetLinckNunber.AddComStatistics("Show1CMessage", (int)Globals.CurrentFirm, true);

            Globals.MainWindow.Add1CError(Text, Type);

        }

        /// <summary>
        /// As a static member this is not part of the COM interface generated for the class; it
        /// logs a statistic and delegates to NaklFunction.IsPNForm.
        /// </summary>
        public static bool IsPNForm(string charCode)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("IsPNForm", (int)Globals.CurrentFirm, true);

            return ZvitInterface.NaklFunction.IsPNForm(charCode);
        }
        /// <summary>
        /// Static like IsPNForm, so not part of the COM interface; it delegates to
        /// NaklFunction.IsD2Form.
        /// </summary>
        public static bool IsNewD2Form(string charCode)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("IsNewD2Form", (int)Globals.CurrentFirm, true);

            return ZvitInterface.NaklFunction.IsD2Form(charCode);
        }

        /// <summary>
        /// Признак разрешения доступа к справочникам
        /// </summary>
        public bool CanLoadOrg
        {
            // Defaults to true through the field initializer.
            get { return _CanLoadOrg; }
            set { _CanLoadOrg = value; }
        }

        /// <summary>
        /// Forwards the version string to IOrg.Set1CVersion.
        /// </summary>
        public void Set1CVersion(string strVersion)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("Set1CVersion", (int)Globals.CurrentFirm, true);

            MELVILIAEnvironment.GetObject<IOrg>().Set1CVersion(strVersion);
        }

        /// <summary>
        /// The process ID, as an int widened to long.
        /// </summary>
        public long ZvitPID
        {
            get
            {
                return Process.GetCurrentProcess().Id;
            }
        }

        /// <summary>
        /// Returns true with the value only when the key exists in that type's configuration. A
        /// missing key, or any exception while reading, returns false with value null.
        /// </summary>
        private bool GetConfigValue(string paramName, string TypeName, out string value)
        {
            value = null;
            try
            {
                Dictionary<string, string> tempDict = UserConfig.GetConfig(TypeName);
                if (tempDict.ContainsKey(paramName))
                {
                    value = tempDict[paramName];
                    return true;
                }
            }
            catch
            {
                //do nothing. Return false at the end
            }
            return false;
        }

        /// <summary>
        /// The ints are cast straight to the WinForms enums, so callers pass those enum values, for
        /// example 4 for YesNo and 32 for Question. The DialogResult comes back as an int, for
        /// example 6 for Yes.
        /// </summary>
        public int Show1CMsgBox(string text, string caption, int msgButtons, int MsgIcons)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("Show1CMsgBox", (int)Globals.CurrentFirm, true);

            return (int)ZvitClientInterface.MsgBox.SafeMsgBox(text, caption, (MessageBoxButtons)msgButtons, (MessageBoxIcon)MsgIcons, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Returns AddByDocID's int result for linking docID under parentDocID.
        /// </summary>
        public int SetParentDoc(string docID, string parentDocID)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("SetParentDoc", (int)Globals.CurrentFirm, true);

            return
                MELVILIAEnvironment.GetObject<IPacketDocVB>().AddByDocID(docID, parentDocID);
        }

        #endregion

        #endregion

        // для целей тестирования
        public string CurrentFirmEDRPOU
        {
            // Never returns null, and it is separate from Globals.CurrentFirmEDRPOU, which the
            // EDRPOU checks in this class use.
            get { return _CurrentFirmEdrpou ?? string.Empty; }
            set { _CurrentFirmEdrpou = value; }
        }

        /// <summary>
        /// Возвращает реестр первичных документов
        /// </summary>
        /// <param name="docType">Тип реестра</param>
        /// <param name="moveType">Тип движения документов</param>
        /// <param name="dateFrom">Начальная дата</param>
        /// <param name="dateTo">Конечная дата</param>
        /// <returns>Данные реестра, передаваемые в 1С</returns>
        public ReportData GetPrimaryReestr(int docType, int moveType, DateTime dateFrom, DateTime dateTo)
        {
            // Serializes the current firm's primary-document registry for the given type, movement
            // type and date range, with no char code or period.
            ObjHelper.GetLinckNunber.AddComStatistics("GetPrimaryReestr", (int)Globals.CurrentFirm, true);

            ReportData rd = new ReportData();
            DataSet ds = MELVILIA.Config.MELVILIAEnvironment.GetObject<INakl>().GetPrimaryReestr(Globals.CurrentFirm, docType, moveType,  dateFrom, dateTo);

            rd.Scheme = Zvit1C.DSTo1CRepSchema(ds);
            rd.Data = Zvit1C.DocTo1CRep(ds, string.Empty, string.Empty, 0, DateTime.MinValue, null);

            return rd;
        }

        /// <summary>
        /// The DataSet comes from a method called by name through ZApplication.InvokeMethod, so a
        /// result of another type throws InvalidCastException at the cast. The card code here is an
        /// int, unlike the long used elsewhere.
        /// </summary>
        public ReportData PrintDocPdf(int cardCode, string exDocID)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("PrintDocPdf", (int)Globals.CurrentFirm, true);

            ReportData rd = new ReportData();
            DataSet ds =
                (DataSet)ZApplication.InvokeMethod("EvreTix.dll", "EvreTix.RTFDoc.RtfRstManager", "PrintDocPdfToDataSet",
                        BindingFlags.InvokeMethod, new object[] { cardCode, exDocID });

            rd.Scheme = Zvit1C.DSTo1CRepSchema(ds);
            rd.Data = Zvit1C.DocTo1CRep(ds, string.Empty, string.Empty, 0, DateTime.MinValue, null);

            return rd;
        }

        /// <summary>
        /// Returns the document's text for a GUID, or an empty string. It first tries the signing
        /// blob and then the package data from the card journal, stripped of its transport wrapper
        /// and parsed. If neither yields text and a card was found, it falls back to an XML export.
        /// An empty docId returns the empty string at once.
        /// </summary>
        public string GetDocXml(string docId)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("GetDocXml", (int)Globals.CurrentFirm, true);

            string docText = string.Empty;

            if (!string.IsNullOrEmpty(docId))
            {
                long cardCode = 0;
                RepDS.CARDFULLDataTable dt = ObjHelper.GetReps.GetCardByDocId(docId, DocMoveType.ImportDoc, false);
                if (dt != null && dt.Rows.Count > 0)
                {
                    cardCode = (long)dt[0].CODE;
                }
                
                // When no card matched, cardCode is still 0 at this point and is used for the blob
                // lookup.
                byte[] data = ObjHelper.GetReps.GetDocumentSigningBlob(blobCode: cardCode);
                if (data == null)
                {
                    var docData = ObjHelper.GetReps.GetCardJournalWithoutDataLite(cardCode);
                    if (docData != null && docData.Rows.Count > 0)
                    {
                        // Keeps only PackageData journal rows sorted by CODE descending, so
                        // rows[0] is the entry with the highest code.
                        var rows = docData.Select("OPERTYPE=" + (int)CardJournalOperType.PackageData, "CODE DESC");
                        if (rows.Length > 0)
                        {
                            data = ObjHelper.GetReps.GetCardJournalData(((DocJournalDS.CARDJOURNALOPERRow)rows[0]).CODE);
                        }
                    }
                }

                if (data != null)
                {
                    string htmlBody = null;
                    // Init and Term are paired; finally runs Term even when unwrapping or parsing
                    // throws, and the exception then propagates.
                    UniCryptWrapper.Crypt_ThrdInit();
                    try
                    {
                        byte[] dataNoTransport = null;
                        UniCryptWrapper.SkipTransportable(data, ref dataNoTransport);
                        data = dataNoTransport;
                        DocOpParser.ParseOpBlock(data, Globals.InteropMode == PrgInteropMode.OnlineIntegratedMode, out htmlBody, out docText);
                    }
                    finally
                    {
                        UniCryptWrapper.Crypt_ThrdTerm();
                    }
                }

                // The export fallback needs a found card; any exception there is swallowed,
                // leaving docText empty.
                if (cardCode > 0 && string.IsNullOrEmpty(docText))
                {
                    try
                    {
                        List<ZDocExpItem> exItems = ObjHelper.GetReps.ExportToXmlEx(cardCode);
                        if (exItems.Count > 0)
                        {
                            // Only the first export item is used, decoded with Windows code page
                            // 1251.
                            docText = Encoding.GetEncoding(1251).GetString(exItems[0].FileBody);
                        }
                    }
                    catch { }
                }
            }


            return docText;
        }


        /// <summary>
        /// Serializes the receipts DataSet for docID with no char code or period.
        /// </summary>
        public ReportData GetDocKVT(string docID)
        {
            ObjHelper.GetLinckNunber.AddComStatistics("GetDocKVT", (int)Globals.CurrentFirm, true);

            var rd = new ReportData();
            DataSet ds = MELVILIA.Config.MELVILIAEnvironment.GetObject<INakl>().GetDocKvt(0, docID);

            rd.Scheme = Zvit1C.DSTo1CRepSchema(ds);
            rd.Data = Zvit1C.DocTo1CRep(ds, string.Empty, string.Empty, 0, DateTime.MinValue, null);

            return rd;

        }

        #region helper classes

        /// <summary>
        /// Carries the document into SignAndSendDoc and its 0 or 1 result back out across
        /// Control.Invoke.
        /// </summary>
        private class SignAndSendParams
        {
            public ZDocumentImplData Doc;

            public int Result;
        }

        /// <summary>
        /// Matches SignAndSendDoc's signature so that it can be passed to Control.Invoke.
        /// </summary>
        private delegate void SignAndSendDelegate(SignAndSendParams p);

        private delegate void ActivateFormDelegate(Form form);
        #endregion
    }
}
