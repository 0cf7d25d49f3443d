/*
 * Loads a FastReport template by id and system, opens it in the designer, preview, printer or PDF
 * export, and writes it back when the designer saves. Run creates one FRExec, sets its mode, id
 * and system, then calls RegisteredData, Load and Execute in that order, and disposes the report
 * and its environment at the end. Load and Save share the dataTable field: Save writes into the
 * row that Load fetched, so before a successful Load it does nothing. A stored template is a zip
 * with one FastReport.frx entry of UTF-8 XML, and plain unzipped bytes are still accepted on read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Config;
using FastReport;
using FastReport.Design;
using FastReport.Export.Pdf;
using FastReport.Utils;
using ICSharpCode.SharpZipLib.Zip;

using ZvitInterface;

namespace ZvitFR
{
    /// <summary>
    /// Клас для роботи з шаблонами Fast Report
    /// </summary>
    public class FRExec
    {
        #region Методи роботи з DI
        private IFRTmpl _FRTmpl;
        private IFRTmpl FRTmpl
        {
            get
            {
                // The template service is resolved on first use only and then cached, so each
                // FRExec asks MELVILIAEnvironment for it once.
                if (_FRTmpl == null)
                {
                    _FRTmpl = MELVILIAEnvironment.GetObject<IFRTmpl>();
                }
                return _FRTmpl;
            }
        }
        #endregion

        #region Методи для роботи з шаблоном архівування xml даних
        /// <summary>
        /// Copies inStream from its current position into a single zip entry named FastReport.frx
        /// at the highest compression level. Disposing the zip stream finishes the archive. Save
        /// then reads the bytes with ToArray, which a MemoryStream still allows after it has been
        /// closed.
        /// </summary>
        private void Compress(Stream inStream, Stream outStream)
        {
            using (ZipOutputStream Zzip = new ZipOutputStream(outStream))
            {
                var buffer = new byte[4096];
                Zzip.SetLevel(9); //9-вищий рівень стиснення.
                ZipEntry entry = new ZipEntry("FastReport.frx");
                entry.DateTime = DateTime.Now;
                // The entry size is declared up front from the whole input length, so the input
                // has to be read from position 0 for the copied byte count to match.
                entry.Size = inStream.Length;
                Zzip.PutNextEntry(entry);
                int cnt;
                // The last pass reads 0 bytes and writes 0 bytes, and that pass ends the loop.
                do
                {
                    cnt = inStream.Read(buffer, 0, buffer.Length);
                    Zzip.Write(buffer, 0, cnt);
                }
                while (cnt > 0);
            }
        }

        /// <summary>
        /// Copies the data of the first entry only, whatever its name. Load treats any exception
        /// thrown here as a sign that the stored bytes were not zipped.
        /// </summary>
        private void Decompress(Stream inStream, Stream outStream)
        {
            using (ZipInputStream Zzip = new ZipInputStream(inStream))
            {
                var buffer = new byte[4096];
                ZipEntry entry = Zzip.GetNextEntry();
                int cnt;
                do
                {
                    cnt = Zzip.Read(buffer, 0, buffer.Length);
                    outStream.Write(buffer, 0, cnt);
                }
                while (cnt > 0);
            }
        }
        #endregion

        #region Методи
        /// <summary>
        /// Selects what Execute does. Run stores the value in _ExecType before Execute reads it.
        /// </summary>
        public enum ExecType
        {
            /// <summary>
            /// Дизайн
            /// </summary>
            Design = 1,
            /// <summary>
            /// Предпросмотр
            /// </summary>
            Show = 2,
            /// <summary>
            /// Друк
            /// </summary>
            Print = 3,
            /// <summary>
            /// Сохранение в базу
            /// </summary>
            Save = 4,
            /// <summary>
            /// Загрузка из базы
            /// </summary>						
            Load = 5,
            /// <summary>
            /// Експорт в PDF
            /// </summary>
            ExportPDF = 6,
            /// <summary>
            /// Импорт
            /// </summary>
            Import = 7
        }
        private string NameTmpl = string.Empty;
        private string FileTmpl = string.Empty;

        /// <summary>
        /// Holds the designer and preview event hooks. The constructor creates it and Run disposes
        /// it together with FR1.
        /// </summary>
        FastReport.EnvironmentSettings FREnvr1 = null;
        FastReport.Report FR1 = null;
        ExecType _ExecType = ExecType.Design;

        /// <summary>
        /// Rows returned by GetTmpl. Only row 0 is used, through its TMPL and NAME columns, and
        /// Save writes back into that same row.
        /// </summary>
        System.Data.DataTable dataTable;

        int IDTmpl;
        int system;

        /// <summary>
        /// Название подключения к управляющему контролу
        /// </summary>
        string NAMEConnection = "Підключення до MIVENO";

        /// <summary>
        /// Проинициализировать класс работы с отчетами
        /// </summary>
        public FRExec()
        {
            // CustomSaveReport sends the designer's Save command to Save, and DesignerLoaded trims
            // the designer menu.
            FREnvr1 = new EnvironmentSettings();
            FREnvr1.DesignerSettings.CustomSaveDialog += new OpenSaveDialogEventHandler(DesignerSettings_CustomSaveDialog);
            FREnvr1.DesignerSettings.CustomSaveReport += new OpenSaveReportEventHandler(DesignerSettings_CustomSaveReport);
            FREnvr1.DesignerSettings.DesignerLoaded += DesignerSettings_DesignerLoaded;
            FREnvr1.DesignerSettings.ShowInTaskbar = true;
            FREnvr1.ReportSettings.DefaultLanguage = Language.CSharp;
            FREnvr1.PreviewSettings.ShowInTaskbar = true;
            FR1 = new Report();
        }

        /// <summary>
        /// Hides the New, Open, Close, Save As, Save All and language items and sets the
        /// restrictions, so the user can only edit and save the one template that was loaded.
        /// </summary>
        private void DesignerSettings_DesignerLoaded(object sender, EventArgs e)
        {
            DesignerControl designer = sender as DesignerControl;

            designer.MainMenu.miFileNew.Visible = false;
            designer.MainMenu.miFileOpen.Visible = false;
            designer.MainMenu.miFileOpen.Enabled = false;
            designer.MainMenu.miFileClose.Visible = false;
            designer.MainMenu.miFileSaveAs.Visible = false;
            designer.MainMenu.miFileSaveAll.Visible = false;
            designer.MainMenu.miFileSelectLanguage.Visible = false;
            designer.Report.Designer.Restrictions.DontShowRecentFiles = true;
            designer.Report.Designer.Restrictions.DontLoadReport = true;
            designer.Report.Designer.Restrictions.DontCreateReport = true;
        }

        private void DesignerSettings_CustomSaveReport(object sender, OpenSaveReportEventArgs e)
        {
            // The hooks live on environment settings, so the save can come from another report.
            // Comparing e.Report with FR1 limits saving to this instance's report.
            if (FR1 == e.Report)
            {
                Save();
            }
        }

        private void DesignerSettings_CustomSaveDialog(object sender, OpenSaveDialogEventArgs e)
        {

        }

        /// <summary>
        /// Запустить сценарий типа ExecType, обработать запрос
        /// </summary>
        /// <param name="IDTmpl"></param>
        /// <param name="system"></param>
        /// <param name="execType"></param>	
        static public void Run(int IDTmpl, int system, ExecType execType)
        {
            FRExec Report = new FRExec();
            Report._ExecType = execType;
            Report.system = system;
            Report.IDTmpl = IDTmpl;

            // The finally block disposes the environment and report even when Load or Execute
            // throws, so the instance cannot be reused after Run.
            try
            {
                Report.RegisteredData();
                Report.Load();
                Report.Execute();
            }
            finally
            {
                Report.FREnvr1.Dispose();
                Report.FR1.Dispose();
            }
        }

        /// <summary>
        /// Зарегистрировать объекты
        /// </summary>
        public void RegisteredData()
        {
            // Registration is global to the process. The check keeps repeated Run calls from
            // adding the same connection type twice.
            if (!RegisteredObjects.IsTypeRegistered(typeof(FRDBConnection)))
            {
                RegisteredObjects.AddConnection(typeof(FRDBConnection), NAMEConnection);
            }
        }

        /// <summary>
        /// Загрузить
        /// </summary>
        public void Load()
        {
            // With an id of 0 or less nothing is fetched. FR1 stays a new empty report and
            // dataTable stays null, so a later Save returns at once.
            if (IDTmpl <= 0) { return; }

            // A table from an earlier Load is released before the new one is fetched.
            if (dataTable != null)
            {
                dataTable.Dispose();
                dataTable = null;
            }

            dataTable = FRTmpl.GetTmpl(IDTmpl, system);

            // When no row comes back, FR1 keeps its default name and empty content.
            if (dataTable.Rows.Count > 0)
            {
                DataRow TMPL_DR = dataTable.Rows[0];

                // When TMPL is DBNull the content is skipped, but the NAME value is still applied
                // below.
                if (!(TMPL_DR["TMPL"] is System.DBNull))
                {
                    //Переменная в котрую будем получать xml даннные.
                    string TMPL_str = "";

                    MemoryStream TMPL_mstream1 = new MemoryStream();
                    MemoryStream TMPL_mstream = new MemoryStream((byte[])TMPL_DR["TMPL"]);

                    try
                    {
                        TMPL_mstream.Position = 0;
                        TMPL_mstream1.Dispose();
                        TMPL_mstream1 = new System.IO.MemoryStream();
                        // When Decompress throws, the catch decodes the stored bytes directly as
                        // UTF-8 XML instead.
                        Decompress(TMPL_mstream, TMPL_mstream1);
                        //Получаем xml данные ввиде строки.
                        TMPL_str = Encoding.GetEncoding("utf-8").GetString(TMPL_mstream1.ToArray());
                    }
                    //если не были заархивированны.
                    catch
                    {
                        //Получаем xml данные ввиде строки.
                        TMPL_str = Encoding.GetEncoding("utf-8").GetString((byte[])TMPL_DR["TMPL"]);
                    }
                    //Загружаем xml данные в класс report .
                    try
                    {
                        // If the XML cannot be loaded, the exception is ignored and execution goes
                        // on with the name assignment below.
                        FR1.LoadFromString(TMPL_str);
                    }
                    catch
                    {

                    }
                    TMPL_mstream.Dispose();
                    TMPL_mstream1.Dispose();
                }

                // NAME is copied into Name, FileName and ReportInfo.Name. Save later compares them
                // to find a rename made in the designer.
                FR1.SetName(dataTable.Rows[0]["NAME"].ToString());
                FR1.FileName = FR1.Name;

                FR1.ReportInfo.Name = FR1.Name;
            }
        }

        /// <summary>
        /// Сохранить
        /// </summary>
        public void Save()
        {
            if (dataTable == null) { return; }
            //Если запись была найдена 
            if (dataTable.Rows.Count > 0)
            {
                //Для избежания большого обьема xml данных
                Stream TMPL_mstream1 = new MemoryStream();
                // The report is serialized to an XML string, encoded as UTF-8 and zipped. The new
                // stream starts at position 0, as Compress requires.
                Stream TMPL_mstream = new MemoryStream(Encoding.
                    GetEncoding("utf-8").GetBytes(FR1.SaveToString()));

                Compress(TMPL_mstream, TMPL_mstream1);
                //Запаковали.
                
                dataTable.Rows[0]["TMPL"] = ((MemoryStream)TMPL_mstream1).ToArray();

                // Example: if ReportInfo.Name is changed from "A" to "B" in the designer, NAME
                // becomes "B" and FR1's Name and FileName are renamed to "B". If ReportInfo.Name
                // is empty, a non-empty Name is written instead; otherwise NAME keeps its old
                // value.
                if (FR1.ReportInfo.Name != String.Empty)
                {
                    dataTable.Rows[0]["NAME"] = FR1.ReportInfo.Name;
                    if (FR1.Name != FR1.ReportInfo.Name)
                    {
                        FR1.SetName(FR1.ReportInfo.Name);
                        FR1.FileName = FR1.ReportInfo.Name;
                    }
                }
                else
                {
                    if (FR1.Name != string.Empty)
                    {
                        dataTable.Rows[0]["NAME"] = FR1.Name;
                    }
                }

                // The whole table, with the new TMPL bytes and NAME, is handed back to the
                // template service.
                FRTmpl.SaveTmpl(dataTable);

                TMPL_mstream.Dispose();
                TMPL_mstream1.Dispose();
            }
        }

        /// <summary>
        /// Выполнить сценарий 
        /// </summary>
        public void Execute()
        {
            // Looks for an existing connection with the fixed name. Only the flag is used after
            // the loop.
            bool connectionNameBool = false;
            int connectionName;
            for (connectionName = 0; connectionName < FR1.Dictionary.Connections.Count; connectionName++)
            {
                if (FR1.Dictionary.Connections[connectionName].Name == NAMEConnection)
                {
                    connectionNameBool = true;
                    break;
                }
            }

            // Four assemblies are made available to the report script. Each one is checked against
            // the growing list, so none is added twice, and the array is reassigned only when
            // something was added.
            List<string> ToReferenced = new List<string>();
            ToReferenced.AddRange(FR1.ReferencedAssemblies);
          
            if (!ToReferenced.Contains("ZvitClientInterface.dll"))
            {
                ToReferenced.Add("ZvitClientInterface.dll");
                FR1.ReferencedAssemblies = ToReferenced.ToArray();
            }
            if (!ToReferenced.Contains("ZvitFrImpl.dll"))
            {
                ToReferenced.Add("ZvitFrImpl.dll");
                FR1.ReferencedAssemblies = ToReferenced.ToArray();
            }
            if (!ToReferenced.Contains("ZvitDocFlowGUI.dll"))
            {
                ToReferenced.Add("ZvitDocFlowGUI.dll");
                FR1.ReferencedAssemblies = ToReferenced.ToArray();
            }
            if (!ToReferenced.Contains("ZvitInterface.dll"))
            {
                ToReferenced.Add("ZvitInterface.dll");
                FR1.ReferencedAssemblies = ToReferenced.ToArray();
            }

            //Создаем подключение к управляющему контролу
            if (!connectionNameBool)
            {
                // A connection is added only when none with this name exists, so a template that
                // was saved with one does not get a second.
                FRDBConnection fRDBConnection = new FRDBConnection();
                fRDBConnection.Name = NAMEConnection;

                FR1.Dictionary.Connections.Add(fRDBConnection);
            }

            // Only Design, Show, Print and ExportPDF have a branch here. With any other mode,
            // Execute ends after the connection and assembly setup.
            switch (this._ExecType)
            {
                case ExecType.Design:
                    // While the designer is open, its Save command goes through CustomSaveReport
                    // to Save.
                    FR1.Design(true);
                    break;
                case ExecType.Show:
                    FR1.Show();
                    break;
                case ExecType.Print:
                    FR1.Print();
                    break;
                case ExecType.ExportPDF:
                    {
                        // Prepare builds the report pages, which the PDF export needs before it
                        // can run.
                        FR1.Prepare();
                        var PDFExport = new PDFExport();
                        PDFExport.Export(FR1);
                        PDFExport.Dispose();
                    }
                    break;
            }
        }
        #endregion
    }
}
