/*
 * Loads a FastReport template and runs it in one of three modes: open the designer, show a
 * preview, or export to PDF in memory. The template comes from the database (by numeric code, by a
 * character code resolved through IPayReports, or from a caller-supplied string) or from an .frx
 * file. The static entry points each build a fresh ReportExec, call SetParams and then
 * ReportExecute, which relies on the source type, code and template fields that SetParams fills.
 * ReportExecute registers the custom connection type and script functions in FastReport's global
 * RegisteredObjects, attaches the caller's DataSets and a named FRConnection, then dispatches on
 * the mode. It also copies the report, connection, code, source type and template into static
 * fields of FRFunctions, so those helpers and the designer save handler work on the most recently
 * executed report.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using FastReport;
using FastReport.Utils;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using FastReport.Design;
using FastReport.Dialog;
using FastReport.Export;
using FastReport.Export.Image;
using FastReport.Export.Pdf;
using System.IO;
using PayInterface;
using MELVILIA.Config;
using System.Data.SqlClient;
using System.Xml.Serialization;
using System.Dynamic;

namespace PayGUI.PayTools.ReportSet
{
    public class ReportExec
    {
        /// <summary>
        /// Applied to the loaded report only on the EXPORT_PDF path, through SetReportParams, so it
        /// must be non-null there because that method enumerates it.
        /// </summary>
        public Dictionary<string, object> ReportParams { get; set; }
        /// <summary>
        /// Category name under which the functions in ZRPFuncList are registered, and the name
        /// IsZRPFunctionExist and ClearZRPFunctionsIfExist search for.
        /// </summary>
        const string ZRPFunctions = "ZRPFunctions";
        #region Fields
        /// <summary>
        /// These defaults apply when Run() executes without SetParams: a database template shown on
        /// screen, with Code left at 0.
        /// </summary>
        private REPEXEC RepType = REPEXEC.SHOW;
        private REPSOURCE SrcType = REPSOURCE.DB;
        private string NameTmpl = string.Empty;
        /// <summary>
        /// Database key of the template; stays 0 when neither a code nor a resolvable character
        /// code was given.
        /// </summary>
        private long Code;
        private string FileTmpl = string.Empty;
        private Report FR1;
        private EnvironmentSettings FREnvr1;
        /// <summary>
        /// SetParams appends to this list without clearing it, so repeated calls on one instance
        /// accumulate DataSets.
        /// </summary>
        private List<DataSet> DataSets = new List<DataSet>();
        /// <summary>
        /// Used both in the caption of the registered connection type and to detect whether a
        /// loaded template already carries this connection.
        /// </summary>
        private string NAMEConnection = "ZRPConnection";
        /// <summary>
        /// Template text; public because RunFromString returns it, and after a design session it
        /// holds the text read back from FRFunctions.tmpl.
        /// </summary>
        public string Tmpl = string.Empty;
        #endregion
        /// <summary>
        /// Функции для биндинга в движок FastReport
        /// </summary>
        private string[] ZRPFuncList = {   "AddSQL"
                                          ,"AddSQLByIndex"
                                          ,"GetAddr"
                                          ,"GetCurrentFirm"
                                          ,"GetCurrentPeriod"
                                          ,"GetCurrentUser"
                                          ,"GetDocPeriod"
                                          ,"GetNameMonth"
                                          ,"GetNameMonthNM"
                                          ,"GetNameReestr"
                                          ,"GetMinPeriod"
                                          ,"GetPayPeriod"
                                          ,"GetSchemeView"
                                          ,"GetSchemeName"
                                          ,"GetSprUnit"
                                          ,"NameByFIO"
                                          ,"SumToWords"
                                          ,"OpenDocView"
                                          ,"OpenDocViewRet"
                                          ,"OpenDocViewRetRW"
                                          ,"IsCurrFirmJur"
                                          ,"ChekDepId"
                                          ,"ChekDepIdList"
                                          ,"GetReestrPeriod"
                                          ,"IsDemoMode"
                                          ,"GetTabSumForAvg"
                                          ,"ClearMidSum"
                                          ,"ConvertToDouble"
                                          ,"GetSumMaxFot"
                                          ,"GetRate"
                                          ,"GetRateExplain"
                                          ,"GetRateByCharcode"
                                          ,"GetRateExplainByCharcode"
                                          ,"SumToWordsVal"
                                          ,"IsFB"
                                          ,"IsORA"
                                          ,"IsMS"
                                          ,"IsPg"
                                          ,"SetFRTable"
                                          ,"UnpackXml"
                                          ,"GetNotPaySum"
            };
        #region Constructor

        public ReportExec()
        {
            FR1 = new Report();
            FREnvr1 = new EnvironmentSettings();
        }

        #endregion
        /// <summary>
        /// Выполнить шаблон отчета
        /// </summary>
        public static void Run()
        {
            // With no SetParams call the report source is DB with an empty Tmpl, so ReportExecute
            // loads the template by Code, which is 0.
            ReportExec re = new ReportExec();
            re.ReportExecute();
        }

        /// <summary>
        /// Выполняет шаблон отчета
        /// </summary>
        /// <param name="reptype">REPEXEC - Шаблон для экспорта, SHOW - вывести на экран</param>
        /// <param name="name">Имя отчета</param>
        /// <param name="code">Код отчета в базе данных</param>
        /// <param name="report">Отчет для выполнения</param>
        /// <param name="src">Источник отчета</param>
        /// <param name="ds">Набор данных</param>
        public static void Run(REPEXEC reptype, string name, long code, string report, REPSOURCE src, List<DataSet> ds)
        {
            ReportExec re = new ReportExec();
            // Empty charcode means a DB source uses the given code directly; for a FILE source the
            // report argument is a path without the .frx extension.
            re.SetParams(reptype, name, code, string.Empty, report, src, ds);
            re.ReportExecute();

        }

        /// <summary>
        /// Выполняет шаблон из файла
        /// </summary>
        /// <param name="reptype">REPEXEC - Шаблон для экспорта, SHOW - вывести на экран</param>
        /// <param name="name">Имя отчета</param>
        /// <param name="file">Файл для выполнения</param>
        public static void ExecFile(REPEXEC reptype, string name, string file)
        {
            // Code 0 and no DataSets; the file name is passed in the report slot and ReportExecute
            // appends ".frx" to it.
            ReportExec.Run(reptype, name, 0, file, REPSOURCE.FILE, null);
        }

        /// <summary>
        /// Выполняет шаблон из базы данных
        /// </summary>
        /// <param name="reptype">REPEXEC - Шаблон для экспорта, SHOW - вывести на экран</param>
        /// <param name="name">Имя отчета</param>
        /// <param name="code">Код отчета в базе данных</param>
        public static void ExecTmplFromDB(REPEXEC reptype, string name, long code) {
            ExecTmplFromDB(reptype, name, code, string.Empty, (List<DataSet>)null);
        }

        public static void ExecTmplFromDB(REPEXEC reptype, string name, long code, List<DataSet> dataset) {
            ExecTmplFromDB(reptype, name, code, string.Empty, dataset);
        }

        /// <summary>
        /// Runs a database template with no UI and returns the PDF stream; repParams must be
        /// non-null because the EXPORT_PDF branch enumerates it.
        /// </summary>
        public static MemoryStream ExecExportPDF(long repCode, Dictionary<string, object> repParams) 
        {
            ReportExec re = new ReportExec();
            re.SetParams(REPEXEC.EXPORT_PDF, string.Empty, repCode, string.Empty, string.Empty, REPSOURCE.DB, null);
            re.ReportParams = repParams;
            return re.ReportExecute();
        }


        /// <summary>
        /// Выполняет шаблон из базы данных
        /// </summary>
        /// <param name="reptype">REPEXEC - Шаблон для экспорта, SHOW - вывести на экран</param>
        /// <param name="name">Имя отчета</param>
        /// <param name="charcode">Символьный код</param>
        public static void ExecTmplFromDB(REPEXEC reptype, string name, string charcode) {
            // Code 0 forces SetParams to resolve charcode through getTmplCD.
            ExecTmplFromDB(reptype, name, 0, charcode, (List<DataSet>)null);
        }

        public static void ExecTmplFromDB(REPEXEC reptype, string name, string charcode, List<DataSet> dataset) {
            ExecTmplFromDB(reptype, name, 0, charcode, dataset);
        }

        public static void ExecTmplFromDB(REPEXEC reptype, string name, long code, string charcode, List<DataSet> dataset)
        {
            ReportExec re = new ReportExec();
            re.SetParams(reptype, name, code, charcode, string.Empty, REPSOURCE.DB, dataset);
            re.ReportExecute();
        }

        /// <summary>
        /// Выполняет собранный шаблон отчета
        /// </summary>
        /// <param name="reptype">REPEXEC - Шаблон для экспорта, SHOW - вывести на экран</param>
        /// <param name="name">Имя отчета</param>
        /// <param name="code">Код отчета в базе данных</param>
        /// <param name="report">Отчет для выполнения</param>
        public static string RunFromString(REPEXEC reptype, string name, long code, string report, List<DataSet> dataset)
        {
            ReportExec re = new ReportExec();
            // A non-empty report string becomes Tmpl, so ReportExecute skips the database load,
            // while code still reaches FRFunctions._Code.
            re.SetParams(reptype, name, code, string.Empty, report, REPSOURCE.DB, dataset);
            re.ReportExecute();
            return re.Tmpl;
        }

        public static string RunFromString(REPEXEC reptype, string name, long code, string report)
        {
            return RunFromString(reptype, name, code, report, null);
        }

        public void SetReportParams(Dictionary<string, object> repParams) 
        {
            // Must run after FR1 has been recreated and loaded, as ReportExecute does, because
            // parameters set on an earlier Report instance are lost when FR1 is replaced.
            foreach (KeyValuePair<string, object> dictPair in repParams)
                this.FR1.SetParameterValue(dictPair.Key, dictPair.Value);
        }

        /// <summary>
        /// Задает параметры выполнения отчета
        /// </summary>
        /// <param name="reptype">Тип репорта</param>
        /// <param name="name">Имя отчета</param>
        /// <param name="code">Код в БД</param>
        /// <param name="charcode">Символьный код</param>
        /// <param name="report">Тело отчета</param>
        /// <param name="src">Источник отчета</param>
        /// <param name="dataset">Набор данных</param>
        public void SetParams(REPEXEC reptype, string name, long code, string charcode, string report, REPSOURCE src, List<DataSet> dataset)
        {
            RepType = reptype;
            SrcType = src;
            switch (src)
            {
                case REPSOURCE.DB:
                    // An empty report leaves Tmpl as it was, empty on a new instance, which makes
                    // ReportExecute fetch the template by Code.
                    if (!string.IsNullOrEmpty(report))
                    {
                        Tmpl = report;
                    }
                    // A nonzero code wins; with code 0 the character code is resolved, and code 0
                    // with an empty charcode yields 0.
                    Code = (code != 0)?code:getTmplCD(charcode);
                    break;
                case REPSOURCE.FILE:
                    // For a file source only the path is kept; Code and Tmpl remain untouched.
                    FileTmpl = report;
                    break;
            }
            NameTmpl = name;
            // A null list leaves DataSets unchanged, so the report runs with only its own
            // connection.
            if (dataset != null)
            {
                foreach (DataSet dsRow in dataset)
                {
                    DataSets.Add(dsRow);

                }
            }
        }

        /// <summary>
        /// Получение кода шаблона
        /// </summary>
        /// <param name="charcode">символьный код</param>
        /// <returns></returns>
        private long getTmplCD(string charcode)
        {
            if (string.IsNullOrEmpty(charcode))
            {
                return 0;
            }
            // The lookup is scoped to the current firm, so the same character code can map to
            // different template codes per firm.
            return (MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPayReports)) as IPayReports).GetReportCD(Globals.CurrentFirm, charcode);
        }
        /// <summary>
        /// Подключение нового типа данных
        /// </summary>
        public void RegisteredNewDataConnections()
        {
            // The presence of FRConnection acts as the marker: once it is registered, the function
            // list is not walked again on later executions.
            if (RegisteredObjects.FindObject(typeof(FRConnection)) == null) 
            {
                RegisteredObjects.AddConnection(typeof(FRConnection), "Підключення до " + NAMEConnection);
                foreach (string func in ZRPFuncList)
                {
                    // The check keeps a function from being added twice to the ZRPFunctions
                    // category in the global registry.
                    if (!IsZRPFunctionExist(func))
                    {
                        // Each listed name must match exactly one public method on FRFunctions,
                        // because GetMethod by name alone throws when the name is overloaded.
                        RegisteredObjects.AddFunction(typeof(FRFunctions).GetMethod(func), ZRPFunctions);
                    }
                }
            }
        }

        /// <summary>
        /// Empties the items of any ZRPFunctions category found at the top level or one level below
        /// it, leaving the category nodes themselves in place.
        /// </summary>
        private static void ClearZRPFunctionsIfExist()
        {
            FunctionInfo category = RegisteredObjects.Functions;
            
            if (category != null && category.Items != null && category.Items.Count > 0)
            { 
                foreach (FunctionInfo item in category.Items)
                {
                    foreach (FunctionInfo item_sub in item.Items)
                    {
                        if (string.IsNullOrEmpty(item_sub.Name)==false && item_sub.Name.Equals(ZRPFunctions)
                            && item_sub.Items.Count > 0 )
                        {
                            item_sub.Items.Clear();
                        }
                    }
                    if (string.IsNullOrEmpty(item.Name) == false && item.Name.Equals(ZRPFunctions))
                    {
                        item.Items.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Looks only in ZRPFunctions categories one level below the root and matches by substring
        /// of each entry's Text rather than by exact name.
        /// </summary>
        private static bool IsZRPFunctionExist(string function)
        {
            FunctionInfo category = RegisteredObjects.Functions;
            if (category != null && category.Items != null && category.Items.Count > 0)
            { 
                foreach (FunctionInfo item in category.Items)
                {
                    foreach (FunctionInfo item_sub in item.Items)
                    {
                        if (string.IsNullOrEmpty(item_sub.Name) == false && item_sub.Name.Equals(ZRPFunctions)
                            && item_sub.Items.Count > 0)
                        {
                            foreach (FunctionInfo funcInfo in item_sub.Items)
                            {
                                if (funcInfo.Text.Contains(function))
                                { 
                                    return true;
                                }
                            }
                        }
                    }
                }
            }
            return false;
        }
        /// <summary>
        /// Выполнить отчет FastReport
        /// </summary>
        public MemoryStream ReportExecute()
        {
            bool flgexist = false;
            RegisteredNewDataConnections();
            // Set on every execution because ExportToPDF turns progress off globally and nothing
            // else restores it.
            Config.ReportSettings.ShowProgress = true;
            MemoryStream resStream = null;

            // A new Report per execution keeps data sources, connections and parameters from a
            // previous run on this instance out of the new one.
            FR1 = new Report();

            if (SrcType == REPSOURCE.DB)
            {
                if (string.IsNullOrEmpty(Tmpl))
                {
                    // The database is read only when no template text was supplied, so a caller's
                    // string takes precedence.
                    Tmpl = FRFunctions.LoadTmplFromDB(Code);
                }
                FR1.LoadFromString(Tmpl);
                // These static fields are shared with the report script functions and the save
                // handler; each execution overwrites what a previous one set.
                FRFunctions._Code = Code;
                FRFunctions.srctype = SrcType;
                FRFunctions.tmpl = Tmpl;
                FR1.FileName = NameTmpl;
            }
            else if (SrcType == REPSOURCE.FILE)
            {
                // An empty file name skips loading entirely, and execution continues with a blank
                // report.
                if (!string.IsNullOrEmpty(FileTmpl))
                {
                    // For example, a FileTmpl of "Pay" loads "Pay.frx".
                    string flenm = FileTmpl + ".frx";
                    if (File.Exists(flenm))
                    {
                        FR1.Load(flenm);
                        FRFunctions.filename = flenm;
                        FRFunctions.srctype = SrcType;
                        FR1.FileName = flenm + " - " + NameTmpl;
                    }
                    else
                    {
                        // After the error message execution continues with the blank report rather
                        // than returning.
                        MsgBox.Show(Properties.Resources.ErrorTmplExists + "\n" + flenm, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                }
            }

            //Подключение данных
            foreach (DataSet ds0 in DataSets)
            {
                FR1.RegisterData(ds0);
                foreach (DataTable dt in ds0.Tables)
                {
                    // Each table is looked up by its own name and enabled so the template can bind
                    // to it without enabling it in the designer.
                    FR1.GetDataSource(dt.TableName).Enabled = true;
                }
            }

            FREnvr1.DesignerSettings.ShowInTaskbar = true;
            // Designer saves are routed to FRFunctions.SaveReport instead of the default save
            // behaviour.
            FREnvr1.DesignerSettings.CustomSaveReport += new OpenSaveReportEventHandler(FRFunctions.SaveReport);

            FRConnection frConnection = new FRConnection();
            // The name must equal NAMEConnection so the lookup below recognises templates that
            // already contain this connection.
            frConnection.Name = NAMEConnection;
            FRFunctions.report = FR1;
            FRFunctions.connection = frConnection;

            // проверка на наличие подключения, иначе добавим (сохранено в файле, перетирать не нужно - лишь подцепим)
            for(int k = 0; k < FR1.Dictionary.Connections.Count; k++) 
            {
                // A match means the connection stored in the template is kept; the new
                // frConnection is then not added, though FRFunctions.connection still refers to
                // it.
                if (FR1.Dictionary.Connections[k].Name == NAMEConnection)
                {
                    flgexist = true;
                    break;
                }
            }
            if (!flgexist)
            {
                // Without a match every existing connection is removed, leaving the FRConnection
                // as the template's only connection.
                FR1.Dictionary.Connections.Clear();
                FR1.Dictionary.Connections.Add(frConnection);
            }           

            switch (RepType)
            {
                case REPEXEC.DESIGN:
                    FR1.Design();
                    break;
                case REPEXEC.SHOW:
                    FR1.Show(false);
                    break;
                case REPEXEC.EXPORT_PDF:
                    // Parameters are set after loading, so they override the values stored in the
                    // template.
                    SetReportParams(ReportParams);
                    resStream = ExportToPDF(FR1);
                    break;
            }

            if (RepType == REPEXEC.DESIGN)
            {
                // SaveReport is expected to update FRFunctions.tmpl; if nothing was saved, it
                // keeps the value assigned before the designer opened.
                Tmpl = FRFunctions.tmpl; //передаем код вызывающей программе
            }

            // Null for DESIGN and SHOW; only EXPORT_PDF returns a stream.
            return resStream;
        }

        private MemoryStream ExportToPDF(Report FR1)
        {
            // Progress display is disabled because the export runs without user interaction.
            Config.ReportSettings.ShowProgress = false;

            foreach (object res in FR1.AllObjects)
            {
                // Dialog pages are hidden so Prepare does not stop to wait for user input.
                if (res is DialogPage)
                    (res as DialogPage).Visible = false; 
            }

            MemoryStream ms = new MemoryStream();
            try
            {
                // Prepare builds the pages before export; if it or Export throws, the stream is
                // never returned to the caller.
                FR1.Prepare();
                using (PDFExport pdfExport = new PDFExport())
                {
                    FR1.Export(pdfExport, ms);
                }
            }
            finally
            {
                // The parameter is the same object as the FR1 field, so after export this
                // instance's report is disposed and cannot be reused.
                FR1.Dispose();
            }

            return ms;
        }
    }
}
