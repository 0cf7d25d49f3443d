/*
 * Takes source file paths and header values at construction and offers two import routes. Import
 * reads up to five Excel sheets through ExcelInterop into per-kind lists of column-to-value
 * dictionaries. If any list has rows, it passes them to ImpNaklFromSAP. ImportNPOI instead uploads
 * up to six files to server temporary storage through SendFileToServer and passes the resulting
 * ids to ImpNaklFromSAP_NPOI. The lists are appended to and never cleared, so a second Import on
 * the same instance adds the rows again.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Data;
using System.IO;
using miveno;
using ZvitInterface;


namespace EvreTix.Nakl.ImportSAP
{
    public class ImportNaklFromSAP
    {
        /// <summary>
        /// Source paths may be null, empty or point to a missing file. The Excel loaders then skip
        /// that file, and SendFileToServer returns Guid.Empty for it.
        /// </summary>
        string txtFileName;
        string xlsFileName;
        string xlsDod2FileName;
        string _xlsRahFileName;
        string _xlsTNMetroFileName;
        string _xlsTNFileName;
        string _xlsPGTN3FileName;

        /// <summary>
        /// Header values are stored unchanged and handed straight to the server calls.
        /// </summary>
        string N8;
        string N9;
        string N10;
        string N14;

        string respPersIPN;

        string TAB1_A14;
        string TAB1_A9;

        /// <summary>
        /// Created empty in the constructor and passed to ImpNaklFromSAP as it is.
        /// </summary>
        HybridDictionary ht;
        /// <summary>
        /// Each list holds one dictionary per sheet row, keyed by the trimmed column name, with the
        /// cell value as given, including DBNull.
        /// </summary>
        List<Dictionary<string, object>> lstDod2;
        List<Dictionary<string, object>> lstPN;
        List<Dictionary<string, object>> lstRah;
        List<Dictionary<string, object>> lstTNMetro;
        List<Dictionary<string, object>> lstTN;

        public ImportNaklFromSAP(string txtFileName, string xlsFileName, string xlsDod2FileName,
            string xlsRahFileName, string xlsTNMetroFileName, string xlsTNFileName, string xlsPGTN3FileName, string N8, string N9,
            string TAB1_A14, string TAB1_A9, string N10, string N14, string respPersIPN)
        {
            this.txtFileName = txtFileName;
            this.xlsFileName = xlsFileName;
            this.xlsDod2FileName = xlsDod2FileName;
            this._xlsRahFileName = xlsRahFileName;
            this._xlsTNMetroFileName = xlsTNMetroFileName;
            this._xlsTNFileName = xlsTNFileName;
            this._xlsPGTN3FileName = xlsPGTN3FileName;


            this.N8 = N8;
            this.N9 = N9;

            this.TAB1_A14 = TAB1_A14;
            this.TAB1_A9 = TAB1_A9;

            this.N10 = N10;
            this.N14 = N14;

            this.respPersIPN = respPersIPN;

            // Creating the collections here lets the row callbacks append without null checks.
            ht = new HybridDictionary();
            lstDod2 = new List<Dictionary<string, object>>();
            lstPN = new List<Dictionary<string, object>>();
            lstRah = new List<Dictionary<string, object>>();
            lstTNMetro = new List<Dictionary<string, object>>();
            lstTN = new List<Dictionary<string, object>>();
        }

        #region LoadFormXLS
        /// <summary>
        /// Зчитати рядок DataRow та додати в Dictionary
        /// </summary>
        /// <param name="dt">DataTable</param>
        private void RowDod2AddToDictionary(DataTable dt)
        {
            // Callback for LoadSheetAsTable that copies every row of the sheet into lstDod2. If
            // two column names become equal after trimming, Dictionary.Add throws
            // ArgumentException.
            foreach (DataRow dr in dt.Rows)
            {
                Dictionary<string, object> lst = new Dictionary<string, object>();
                foreach (DataColumn dc in dt.Columns)
                {
                    lst.Add(dc.ColumnName.Trim(), dr[dc]);
                }

                lstDod2.Add(lst);
            }
        }

        /// <summary>
        /// Зчитати рядок DataRow та додати в Dictionary
        /// </summary>
        /// <param name="dt">DataTable</param>
        private void RowPNAddToDictionary(DataTable dt)
        {
            // Same row copy as the Dod2 callback, but the rows go to lstPN.
            foreach (DataRow dr in dt.Rows)
            {
                Dictionary<string, object> lst = new Dictionary<string, object>();
                foreach (DataColumn dc in dt.Columns)
                {
                    lst.Add(dc.ColumnName.Trim(), dr[dc]);
                }
                lstPN.Add(lst);
            }
        }

        /// <summary>
        /// Зчитати рядок DataRow та додати в Dictionary
        /// </summary>
        /// <param name="dt">DataTable</param>
        private void RowRahToDictionary(DataTable dt)
        {
            // Same row copy, but the rows go to lstRah.
            foreach (DataRow dr in dt.Rows)
            {
                Dictionary<string, object> lst = new Dictionary<string, object>();
                foreach (DataColumn dc in dt.Columns)
                {
                    lst.Add(dc.ColumnName.Trim(), dr[dc]);
                }
                lstRah.Add(lst);
            }
        }

        /// <summary>
        /// Зчитати рядок DataRow та додати в Dictionary
        /// </summary>
        /// <param name="dt">DataTable</param>
        private void RowTNMetroAddToDictionary(DataTable dt)
        {
            // Same row copy, but the rows go to lstTNMetro.
            foreach (DataRow dr in dt.Rows)
            {
                Dictionary<string, object> lst = new Dictionary<string, object>();
                foreach (DataColumn dc in dt.Columns)
                {
                    lst.Add(dc.ColumnName.Trim(), dr[dc]);
                }
                lstTNMetro.Add(lst);
            }
        }

        /// <summary>
        /// Зчитати рядок DataRow та додати в Dictionary
        /// </summary>
        /// <param name="dt">DataTable</param>
        private void RowTNAddToDictionary(DataTable dt)
        {
            // Same row copy, but the rows go to lstTN.
            foreach (DataRow dr in dt.Rows)
            {
                Dictionary<string, object> lst = new Dictionary<string, object>();
                foreach (DataColumn dc in dt.Columns)
                {
                    lst.Add(dc.ColumnName.Trim(), dr[dc]);
                }
                lstTN.Add(lst);
            }
        }

        /// <summary>
        /// Для завантаження з Excel
        /// </summary>
        private void LoadDod2FromXLS()
        {
            // An empty path or a missing file leaves lstDod2 empty without raising an error.
            if (!string.IsNullOrEmpty(this.xlsDod2FileName) && File.Exists(this.xlsDod2FileName))
            {
                try
                {
                    ExcelInterop excel = new ExcelInterop();
                    excel.LoadSheetAsTable(this.xlsDod2FileName, 0, 0, RowDod2AddToDictionary);
                }
                catch (Exception ex)
                {
                    // Rethrows as a plain Exception with the same message and the original as
                    // InnerException, so callers see only the base type.
                    throw new Exception(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Для завантаження з Excel
        /// </summary>
        private void LoadPNFromXLS()
        {
            // The PN list is filled from txtFileName through the same Excel loader.
            if (!string.IsNullOrEmpty(this.txtFileName) && File.Exists(this.txtFileName)) 
            {
                try
                {
                    ExcelInterop excel = new ExcelInterop();
                    excel.LoadSheetAsTable(this.txtFileName, 0, 0, RowPNAddToDictionary);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Для завантаження з Excel
        /// </summary>
        private void LoadRahFromXLS()
        {
            // A missing or unnamed file leaves lstRah empty.
            if (!string.IsNullOrEmpty(this._xlsRahFileName) && File.Exists(this._xlsRahFileName))
            {
                try
                {
                    ExcelInterop excel = new ExcelInterop();
                    excel.LoadSheetAsTable(this._xlsRahFileName, 0, 0, RowRahToDictionary);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Для завантаження з Excel
        /// </summary>
        private void LoadTNMetroFromXLS()
        {
            // A missing or unnamed file leaves lstTNMetro empty.
            if (!string.IsNullOrEmpty(this._xlsTNMetroFileName) && File.Exists(this._xlsTNMetroFileName))
            {
                try
                {
                    ExcelInterop excel = new ExcelInterop();
                    excel.LoadSheetAsTable(this._xlsTNMetroFileName, 0, 0, RowTNMetroAddToDictionary);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }
        }

        /// <summary>
        /// Для завантаження з Excel
        /// </summary>
        private void LoadTNFromXLS()
        {
            // A missing or unnamed file leaves lstTN empty.
            if (!string.IsNullOrEmpty(this._xlsTNFileName) && File.Exists(this._xlsTNFileName))
            {
                try
                {
                    ExcelInterop excel = new ExcelInterop();
                    excel.LoadSheetAsTable(this._xlsTNFileName, 0, 0, RowTNAddToDictionary);
                }
                catch (Exception ex)
                {
                    throw new Exception(ex.Message, ex);
                }
            }
        }
        #endregion

        /// <summary>
        /// Sends data to the server only when at least one list has rows. The period is day 1 of
        /// the current local month and year, with EPeriodType.None.
        /// </summary>
        internal void Import()
        {
            // The loaders run in this fixed order. An exception in one of them stops the rest and
            // also skips the server call.
            LoadDod2FromXLS();
            LoadPNFromXLS();
            LoadRahFromXLS();
            LoadTNMetroFromXLS();
            LoadTNFromXLS();



            //если файл не пуст
            if (lstPN.Count > 0 || lstDod2.Count > 0 || lstRah.Count > 0 || lstTNMetro.Count > 0 || lstTN.Count > 0)
            {
                //создание накладной на основе полученных данных
                ObjHelper.GetNakl.ImpNaklFromSAP(respPersIPN, N10, N8, N9, N14, TAB1_A14, ht,
                    lstPN, lstDod2, lstRah, lstTNMetro, lstTN, new DateTime(DateTime.Now.Year, DateTime.Now.Month, 1), EPeriodType.None, Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.CurrentFirmEDRPOU);
            }
        }
        /// <summary>
        /// Uploads the files in argument order, left to right, before ImpNaklFromSAP_NPOI runs. Any
        /// missing file goes as Guid.Empty, and TAB1_A9 and the PGTN3 file are passed here as well.
        /// </summary>
        internal void ImportNPOI()
        {
            ObjHelper.GetNakl.ImpNaklFromSAP_NPOI(respPersIPN, N10, N8, N9, N14, TAB1_A14, TAB1_A9,
                ImportNaklFromSAP.SendFileToServer(this.txtFileName), ImportNaklFromSAP.SendFileToServer(this.xlsDod2FileName), ImportNaklFromSAP.SendFileToServer(this._xlsRahFileName), ImportNaklFromSAP.SendFileToServer(this._xlsTNMetroFileName), ImportNaklFromSAP.SendFileToServer(this._xlsTNFileName), ImportNaklFromSAP.SendFileToServer(this._xlsPGTN3FileName), Client.Globals.CurrentFirm, Client.Globals.UserID, Client.Globals.CurrentFirmEDRPOU
            );
        }

        /// <summary>
        /// Copies a local file into a server temporary file and returns its id, or Guid.Empty when
        /// the path is empty or the file does not exist.
        /// </summary>
        public static Guid SendFileToServer(string FileName)
        {
            if (string.IsNullOrEmpty(FileName) || !System.IO.File.Exists(FileName))
                return Guid.Empty;

            // The id is taken from ObjHelper.Progress before the local file is opened, and every
            // chunk is written to it.
            Guid retVal = ObjHelper.Progress.GetTmpFileId();

            FileStream fs = File.OpenRead(FileName);
            try
            {
                // The chunk is 1,048,576 bytes. A 2.5 MiB file goes up as 1,048,576, then
                // 1,048,576, then 524,288 bytes, after which Read returns 0 and the loop ends.
                int readsize = 1*1024*1024;

                byte[] buffer = new byte[readsize];
                // Read can return fewer bytes than asked for, so only the count read is forwarded.
                int readed = fs.Read(buffer, 0, readsize);

                while (readed > 0)
                {
                    ObjHelper.Progress.WriteBufferToTempFile(retVal, buffer, readed);
                    readed = fs.Read(buffer, 0, readsize);
                }
            }
            finally
            {
                // Sits in finally, so the local file handle is released even when a write to the
                // server throws.
                fs.Close();
                fs.Dispose();
            }

            // Rewinds the server temporary file so whoever consumes the id reads from the first
            // byte.
            ObjHelper.Progress.SeekToBegin(retVal);

            return retVal;
        }

    }
}
