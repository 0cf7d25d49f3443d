/*
 * Exports outgoing and incoming document rows, fetched for the current firm and a chosen date
 * range, to files in a chosen folder as either delimited CSV or DBF. ExportKVTInDbf collects
 * options from a dialog, then runs bgw_DoWork on a BackgroundWorker while pumping UI messages
 * until it finishes, and bgw_RunWorkerCompleted reports the outcome. For each non-empty table,
 * SaveCSV writes the file directly. SaveDBF instead builds an XML setup with GetExpDBFEXT and
 * GenerateInnerXML, hands it to TDBFExport with the table, and renames the produced files with
 * today's date. Dictionaries map source column names to output names and decide which columns are
 * written.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using MELVILIA.Config;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.DBF;

namespace EvreTix.Nakl
{
    public class ExportERPN
    {
        /// <summary>
        /// Blocks the caller until the export ends. After the dialog returns options, it shows a
        /// wait control, starts the worker and calls Application.DoEvents while IsBusy is true, so
        /// the window keeps repainting and the completion handler can run on the UI thread before
        /// this method returns.
        /// </summary>
        public void ExportKVTInDbf()
        {
            NaklKVTExpDBFInfo expInfo;
            // If the dialog returns false, nothing is started and no wait control is shown.
            if (!FormExpNaklKVTDBF.CallFormExpNaklKVTDBF(out expInfo))
                return;
            BackgroundWorker bgw = new BackgroundWorker();
            bgw.DoWork += new DoWorkEventHandler(bgw_DoWork);
            bgw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(bgw_RunWorkerCompleted);
            // Declared outside the try so the finally block can hide the wait control even if
            // RunWorkerAsync or the loop throws; it stays null if ShowWait itself fails.
            object loader = null;
            try
            {
                loader = Globals.MainWindow.ShowWait("Зачекайте триває експорт");
                (loader as UserControl).Refresh();
                bgw.RunWorkerAsync(expInfo);
                while (bgw.IsBusy)
                {
                    Application.DoEvents();
                }
            }
            finally
            {
                if (loader != null)
                    Globals.MainWindow.HideWait(loader);
            }



        }

        /// <summary>
        /// Runs on the UI thread after bgw_DoWork ends. A thrown exception is shown and logged, and
        /// the status message is skipped; otherwise the string stored in e.Result is shown.
        /// </summary>
        private void bgw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                MsgBox.Show("Під час експорту сталася помилка" + Environment.NewLine + e.Error.Message, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                Logger.LogException("ExportERPN.bgw_RunWorkerCompleted", e.Error);
                return;
            }
            // e.Result stays null when the worker received no NaklKVTExpDBFInfo argument, so
            // nothing is shown then.
            if (e.Result != null)
                MsgBox.Show(e.Result.ToString(), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Runs on the worker thread and handles outgoing rows first, then incoming. Each direction
        /// is exported only if its column dictionary is non-empty and its query returns at least
        /// one row; the format flag picks CSV or DBF. An exception from a query or a save reaches
        /// the completion handler as e.Error, so a failure in the outgoing part skips the incoming
        /// one.
        /// </summary>
        private void bgw_DoWork(object sender, DoWorkEventArgs e)
        {
            // A null or wrong-typed argument makes the whole method do nothing.
            NaklKVTExpDBFInfo expInfo = e.Argument as NaklKVTExpDBFInfo;
            if (expInfo != null)
            {
                //вих накл
                DataTable tbl = null;

                if (expInfo.LstOutCols.Count > 0)
                {
                    tbl = ObjHelper.GetNakl.GetOutNaklKVTForExpDBF(Globals.CurrentFirm, expInfo.DateFrom,
                        expInfo.DateTo, Globals.CurrentFirmEDRPOU, expInfo.AppendNull, expInfo.IsRegistered, expInfo.IsNotRegistered);
                    if (tbl != null && tbl.Rows.Count > 0)
                    {
                        if (expInfo.IsCSVFormat)
                        {
                            // The ".EXT" suffix is replaced later: SaveCSV turns "EXT" into "CSV",
                            // while SaveDBF drops the extension and adds ".dbf".
                            SaveCSV(expInfo.CatalogName, "OUTNAKLKVT.EXT", tbl, expInfo.LstOutCols, expInfo.Delimiter);
                        }
                        else
                        {
                            SaveDBF(expInfo.CatalogName, "OUTNAKLKVT.EXT", tbl, expInfo.LstOutCols, expInfo.AppendNull, expInfo.UseFoxFormat);
                        }
                    }
                }
                //пост накл
                DataTable incTbl = null;
                if (expInfo.LstInCols.Count > 0)
                {
                    incTbl = ObjHelper.GetNakl.GetInNaklKVTForExpDBF(Globals.CurrentFirm, expInfo.DateFrom,
                        expInfo.DateTo, Globals.CurrentFirmEDRPOU, expInfo.AppendNull, expInfo.IsRegistered, expInfo.IsNotRegistered);
                    if (incTbl != null && incTbl.Rows.Count > 0)
                    {
                        if (expInfo.IsCSVFormat)
                        {
                            SaveCSV(expInfo.CatalogName, "INNAKLKVT.EXT", incTbl, expInfo.LstInCols, expInfo.Delimiter);
                        }
                        else
                        {
                            SaveDBF(expInfo.CatalogName, "INNAKLKVT.EXT", incTbl, expInfo.LstInCols, expInfo.AppendNull, expInfo.UseFoxFormat);
                        }
                    }

                }
                // The no-data message is chosen only when neither table has rows, and a direction
                // skipped for an empty column dictionary counts as no data. For example, 5
                // outgoing rows and no incoming rows still report success.
                if ((tbl == null || tbl.Rows.Count == 0) && (incTbl == null || incTbl.Rows.Count == 0))
                    e.Result = "Відсутні дані для експорту";
                else
                    e.Result = "Експорт виконано вдало";

                // Tables are disposed only after the result is chosen, because the row counts
                // above read them.
                if (incTbl != null)
                {
                    incTbl.Dispose();
                }
                if (tbl != null)
                {
                    tbl.Dispose();
                }
                incTbl = null;
                tbl = null;
            }
        }

        /// <summary>
        /// Writes one UTF-8 file, replacing any existing one. The header holds the mapped output
        /// names, and each row holds the values of the table columns found in cols, in the table's
        /// column order rather than the dictionary's.
        /// </summary>
        private void SaveCSV(string dir, string extFileName, DataTable table, Dictionary<string, string> cols, string delimiter)
        {
            if (string.IsNullOrEmpty(delimiter))
            {
                // A null or empty delimiter falls back to a pipe character.
                delimiter = "|";
            }
            using (var wr = new StreamWriter(Path.Combine(dir, extFileName.Replace("EXT", "CSV")), false, Encoding.UTF8))
            {
                bool first = true;
                foreach (DataColumn colInfo in table.Columns)
                {
                    // Columns absent from cols are skipped both here and in the rows, which keeps
                    // the header and data aligned.
                    if (!cols.ContainsKey(colInfo.ColumnName))
                        continue;
                    // The first flag puts delimiters only between fields, so three selected
                    // columns give two delimiters per line.
                    if (!first)
                        wr.Write(delimiter);
                    first = false;
                    wr.Write(cols[colInfo.ColumnName]);
                }
                wr.WriteLine();

                foreach (DataRow dataRow in table.Rows)
                {
                    first = true;
                    foreach (DataColumn colInfo in table.Columns)
                    {
                        if (!cols.ContainsKey(colInfo.ColumnName))
                            continue;
                        if (!first)
                            wr.Write(delimiter);
                        // The flag is cleared before the null check, so a null value still leaves
                        // an empty field between its delimiters and later columns keep their
                        // positions.
                        first = false;
                        if (dataRow.IsNull(colInfo))
                            continue;
                        string val = null;

                        if (colInfo.DataType == typeof(DateTime))
                        {
                            DateTime dt = Convert.ToDateTime(dataRow[colInfo]);
                            // Only hour and minute are checked: a value at 14:30 is written with
                            // its time, while one at midnight, or at 00:00:45, gets the date
                            // alone.
                            if (dt.Hour != 0 || dt.Minute != 0)
                                val = dt.ToString("dd.MM.yyyy HH:mm");
                            else
                                val = dt.ToString("dd.MM.yyyy");
                        }
                        else
                        {
                            // Line breaks are removed so each record stays on one line. A value is
                            // quoted, with inner quotes doubled, only when it contains the
                            // delimiter, so a value with quotes but no delimiter is written
                            // unchanged.
                            val = dataRow[colInfo].ToString().Replace("\n", "").Replace("\r", "");
                            if (val.Contains(delimiter))
                                val = "\"" + val.Replace("\"", "\"\"") + "\"";
                        }
                        wr.Write(val);
                    }
                    wr.WriteLine();
                }
            }

        }

        /// <summary>
        /// Produces the DBF through TDBFExport driven by a generated XML setup. It then renames the
        /// output, and its .dbt file if one exists, by adding today's yyyyMMdd date to the name. On
        /// failure it closes what it opened, deletes the undated .dbf and rethrows with the
        /// original message only.
        /// </summary>
        private void SaveDBF(string Dir, string extFileName, DataTable DBF, Dictionary<string, string> cols, bool appendNull, bool useFoxProFormat)
        {
            //Создаем объект для разбора любого файла формата setup
            TDBFExport dbfexp = new TDBFExport(useFoxProFormat);
            string fileName = Path.Combine(Dir, Path.GetFileNameWithoutExtension(extFileName) + ".dbf");
            // For "OUTNAKLKVT.EXT" the export writes OUTNAKLKVT.dbf, which is then moved to
            // OUTNAKLKVT plus the yyyyMMdd date plus ".dbf".
            string fileOrg = Path.Combine(Dir, string.Format(Path.GetFileNameWithoutExtension(extFileName) + "{0}", DateTime.Today.ToString("yyyyMMdd")) + ".dbf");
            string fileName_dbt = Path.Combine(Dir, Path.GetFileNameWithoutExtension(extFileName) + ".dbt");
            string fileOrg_dbt = Path.Combine(Dir, string.Format(Path.GetFileNameWithoutExtension(extFileName) + "{0}", DateTime.Today.ToString("yyyyMMdd")) + ".dbt");
            Stream inFileSetup = null;
            try
            {
                //Выгружаем дамп setupEXT в поток
                inFileSetup = new MemoryStream(GetExpDBFEXT(fileName, cols, appendNull));
                //Создаем дата сет для вставки данных
                DataSet DS = new DataSet();
                DS.DataSetName = "DS";
                // The setup script looks up a table named "MAIN", so this name must match the
                // string written in GenerateInnerXML. The caller's table is renamed and attached
                // to this DataSet, and a table can belong to only one DataSet at a time.
                DBF.TableName = "MAIN";
                DS.Tables.Add(DBF);

                //Загружаем в объект файл формата setup
                dbfexp.LoadSetup(inFileSetup);
                DS.DataSetName = "DS";
                //Экспортируем данные согласно формата setup
                dbfexp.Execute(new DataSet[] { DS }, Dir);

                //Закрываем объект
                dbfexp.Close();
                // Set to null so the catch block does not close it again if a later rename fails.
                dbfexp = null;
                // Existing dated files are deleted first because File.Move fails when the target
                // exists, so a second export on the same day replaces the earlier files.
                if (File.Exists(fileOrg))
                {
                    File.Delete(fileOrg);
                }
                if (File.Exists(fileOrg_dbt))
                {
                    File.Delete(fileOrg_dbt);
                }
                File.Move(fileName, fileOrg);
                // The .dbt file is optional and is moved only when the export produced one.
                if (File.Exists(fileName_dbt))
                {
                    File.Move(fileName_dbt, fileOrg_dbt);
                }
            }
            catch (Exception ex)
            {
                if (inFileSetup != null)
                    inFileSetup.Close();
                if (dbfexp != null)
                    dbfexp.Close();
                if (File.Exists(fileName))
                    File.Delete(fileName);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Builds the setup as Windows-1251 XML: export, format and file elements carrying the file
        /// name and codepage 1251, a fields list filled by GenerateInnerXML, and a script element
        /// holding the row-copy loop. The returned bytes are the whole document, including its XML
        /// declaration.
        /// </summary>
        private byte[] GetExpDBFEXT(string tempFileName, Dictionary<string, string> cols, bool appendNull)
        {
            var bRes = new byte[0];

            // The base name also serves as the target object's name in the script, so
            // "OUTNAKLKVT.dbf" yields calls such as OUTNAKLKVT.Post().
            var fileName = Path.GetFileNameWithoutExtension(tempFileName);
            using (var mStream = new MemoryStream())
            {
                using (XmlWriter wr = new XmlTextWriter(mStream, Encoding.GetEncoding(1251)))
                {
                    wr.WriteStartDocument();
                    wr.WriteStartElement("export");
                    wr.WriteStartElement("format");
                    wr.WriteAttributeString("name", "DBF");
                    wr.WriteStartElement("file");
                    wr.WriteAttributeString("name", Path.GetFileName(tempFileName));
                    wr.WriteAttributeString("codepage", "1251");
                    wr.WriteStartElement("fields");
                    StringBuilder sb = new StringBuilder();
                    StringBuilder sbWhile = new StringBuilder();
                    // Writes field elements into the open fields element, puts the lookup
                    // statements in sb and the per-row copy statements in sbWhile.
                    GenerateInnerXML(cols, fileName, wr, appendNull, ref sb, ref sbWhile);
                    // These two calls close fields and file, so script becomes a sibling of file
                    // inside format.
                    wr.WriteEndElement();
                    wr.WriteEndElement();
                    wr.WriteStartElement("script");
                    // The script is the lookups from sb, then a loop over main.Next() whose body
                    // is sbWhile followed by Post. With fields NUMBER and INN, the body holds two
                    // PutByIndex lines and then Post; with no known fields it holds only Post.
                    sb.AppendLine("while main.Next()");
                    sb.AppendLine(sbWhile.ToString());
                    sb.Append(fileName);
                    sb.Append(".Post()");
                    sb.Append(Environment.NewLine);
                    sb.AppendLine("wend");
                    wr.WriteString(sb.ToString());
                    wr.WriteEndElement();
                    wr.WriteEndElement();
                    wr.WriteEndElement();
                    wr.WriteEndDocument();
                    wr.Flush();
                }

                // ToArray is read after the writer is disposed; MemoryStream.ToArray still works
                // on a closed stream.
                bRes = mStream.ToArray();
            }
            return bRes;
        }

        /// <summary>
        /// For each dictionary entry whose key has a case in the switch, writes a field element
        /// with the upper-cased output name and a fixed type. It also adds two index lookups to sb,
        /// DBF plus key into the target by output name and TBL plus key into MAIN by key, and adds
        /// to sbWhile a line copying the value between those indexes.
        /// </summary>
        private void GenerateInnerXML(Dictionary<string, string> lstFld, string tempFileName, XmlWriter wr, bool appendNull,
            ref StringBuilder sb, ref StringBuilder sbWhile)
        {
            // The MAIN lookup is added only while sb is empty, so it opens the script once for the
            // new builder passed in.
            if (sb.Length == 0)
            {
                sb.AppendLine("set main = DS.GetTable( \"MAIN\" )");
            }
            foreach (var f in lstFld)
            {
                // An entry whose key has no case keeps this empty type and is skipped silently, so
                // it reaches neither the DBF fields nor the script.
                string type = string.Empty;
                switch (f.Key)
                {
                    case "DATE_REG":
                        type = "D(8)";
                        break;
                    case "NUMBER":
                        type = "C(15)";
                        break;
                    case "DATEDOC":
                        type = "D(8)";
                        break;
                    case "EDRPOU":
                        type = "C(10)";
                        break;
                    case "INN":
                        type = "C(12)";
                        break;
                    case "NUM_SVD":
                        type = "C(9)";
                        break;
                    case "TYPE":
                        type = "N(0)";
                        break;
                    case "REGNUM":
                        type = "C(15)";
                        break;
                    case "KVTIMPDT":
                        type = "D(8)";
                        break;
                    case "VO":
                        type = "C(100)";
                        break;
                    case "SUMPDV":
                        type = "N(20,8)";
                        break;
                    case "REASON":
                        type = "M";
                        break;
                    case "DEPT_POK":
                    case "DEPT_PROD":
                        type = "C(4)";
                        break;
                    case "DOCID":
                        type = "C(38)";
                        break;
                    default:
                        break;
                }
                if (string.IsNullOrEmpty(type))
                    continue;
                wr.WriteStartElement("field");
                // The output name is upper-cased here and in the FieldIndex lookup so the two
                // agree, while the source lookup uses the key unchanged. For example, INN mapped
                // to "inn_pok" gives field INN_POK plus the lines DBFINN =
                // OUTNAKLKVT.FieldIndex("INN_POK") and TBLINN = main.FieldIndex( "INN" ).
                wr.WriteAttributeString("name", f.Value.ToUpper());
                wr.WriteAttributeString("type", type);
                wr.WriteEndElement();
                sb.Append("DBF");
                sb.Append(f.Key);
                sb.Append(" = ");
                sb.Append(tempFileName);
                sb.Append(".FieldIndex(\"");
                sb.Append(f.Value.ToUpper());
                sb.Append("\")");
                sb.Append(Environment.NewLine);
                sb.Append("TBL");
                sb.Append(f.Key);
                sb.Append(" = main.FieldIndex( \"");
                sb.Append(f.Key);
                sb.Append("\" )");
                sb.Append(Environment.NewLine);
                // For that example, each row runs OUTNAKLKVT.PutByIndex DBFINN,
                // main.ValueByIndex(TBLINN).
                sbWhile.Append(tempFileName);
                sbWhile.Append(".PutByIndex ");
                sbWhile.Append("DBF");
                sbWhile.Append(f.Key);
                sbWhile.Append(", main.ValueByIndex(");
                sbWhile.Append("TBL");
                sbWhile.Append(f.Key);
                sbWhile.Append(")");
                sbWhile.Append(Environment.NewLine);

            }
        }
    }
}
