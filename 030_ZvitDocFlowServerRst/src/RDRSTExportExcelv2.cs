/*
 * Builds an Excel workbook from a document search result. The workbook is .xls through HSSF when
 * the file name ends in ".xls", otherwise .xlsx through XSSF. Export must call its steps in order:
 * CreateHeader writes a two-row header and fills _RstColumnNames, and WriteData depends on that
 * list to match reader fields to sheet columns. WriteData runs the search, rewrites coded values
 * as text or symbols per row, and writes rows from row 2 through SetRangeValues, which opens a new
 * sheet with a repeated header once a sheet is full. SaveData then writes the workbook to a
 * generated temporary path that TempFileName exposes.
 */
using MELVILIA.Config;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using ZvitDocFlowInterface;
using ZvitDocFlowInterface.Rst.V2;
using ZvitDocFlowServer;
using ZvitInterface;
using ZvitInterface.RstCommon;
using ZvitInterface.RTFDoc;
using ZvitServerData;

namespace ZvitDocFlowServer.Rst
{
    //ZvitDocflowServer
    /// <summary>
    /// Відсилка результатів виборки в Excel-файл
    /// </summary>
    public class RDRSTExportExcelv2
    {
        /// <summary>
        /// Sheets indexed by page number; index 0 is "Sheet1", and each overflow sheet is inserted
        /// at the index held in curPage.
        /// </summary>
        List<NPOI.SS.UserModel.ISheet> _Sheet = new List<NPOI.SS.UserModel.ISheet>();

        /// <summary>
        /// Field names of the header's leaf columns in left-to-right order, so a name's position is
        /// both its sheet column index and its slot in the row array built by WriteData.
        /// </summary>
        private List<string> _RstColumnNames = new List<string>();

        private DFDocSeekRstParams _RstParams;
        private IDFDocsV2 _DFDocsMgr;
        private List<RstColumnHeader> _Columns;
        private List<CellRange> _MergedRegions = new List<CellRange>();

        //Ecxel
        private NPOI.SS.UserModel.IWorkbook _WorkBookXL;
        //Filename
        private string _FileName = null;
        /// <summary>
        /// Last row index a sheet may use. Rows 0 and 1 hold the header and data starts at row 2,
        /// so each sheet carries max_rows - 1 = 65534 data rows.
        /// </summary>
        private int max_rows = 65535;
        public string TempFileName { get { return _FileName; } }

        /// <summary>
        /// Written in place of value-list icon codes and boolean-like status fields; CHECK marks a
        /// set flag and CROSS a denial.
        /// </summary>
        private const string CROSS = "✖";
        private const string CHECK = "✔";

        /// <summary>
        ///  Список типов документов
        /// </summary>
        Dictionary<long, SDocItem> _DocTypes;
        /// <summary>
        /// Вспомогательный список, используется для выбора данных в нужном порядке. Если список пустой - будут выбраны все графы
        /// </summary>
        Dictionary<string, string> _FilterList;
        /// <summary>
        /// True only for an exact ".xls" extension; it selects the HSSF (97–2003) workbook in
        /// Export.
        /// </summary>
        bool bVer97_2003;
        /// <summary>
        /// Shared date and date-time styles. CreateHeader copies only their DataFormat into new
        /// per-column styles.
        /// </summary>
        NPOI.SS.UserModel.ICellStyle _CellDateStyle;
        NPOI.SS.UserModel.ICellStyle _CellDateTimeStyle;

        private FontCharacteristics _FontChar;
        /// <summary>
        /// Per-report-type field configuration holding value lists. It may be null, and every use
        /// checks for that first.
        /// </summary>
        private RstCommonConfig _Cfg;
        /// <summary>
        /// Текущая страница
        /// </summary>
        private int curPage;

        /// <summary>
        /// Only stores its arguments and reads the extension of fileName. The output path itself is
        /// chosen later by SaveData, because _FileName starts as null.
        /// </summary>
        public RDRSTExportExcelv2(DFDocSeekRstParams seekParams,List<RstColumnHeader> colHeaders
            ,IDFDocsV2 docsMgr
            , Dictionary<long, SDocItem> docTypes, int recCount, string fileName, Dictionary<string, string> filterList
            )
        {
            _RstParams = seekParams;
            _Columns = colHeaders;
            _DFDocsMgr = docsMgr;
            _DocTypes = docTypes;
            _FilterList = filterList;

            // The comparison is case-sensitive, so ".XLS" or any other extension produces an XSSF
            // (.xlsx) workbook.
            bVer97_2003 = Path.GetExtension(fileName).Equals(".xls");

            _FontChar = new FontCharacteristics
            {
                Family = "Tahoma",
                IsBold = true, //!!
                Size = 12,
            };

            // The config is looked up by report type. It decides whether value lists are
            // translated in CreateHeader and WriteData.
            _Cfg = RstCommonConfig.GetForType(_RstParams.RstType);
        }

        //Запись данных выборки 
        public void Export()
        {
            // Fixes the thread culture so ToString and numeric conversions use a dot decimal
            // separator. The setting stays in effect on the calling thread after Export returns.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");

            //Open Excel
            _WorkBookXL = bVer97_2003 ? (NPOI.SS.UserModel.IWorkbook)(_WorkBookXL = new NPOI.HSSF.UserModel.HSSFWorkbook())
                                                            : (NPOI.SS.UserModel.IWorkbook)(_WorkBookXL = new NPOI.XSSF.UserModel.XSSFWorkbook());

            // The first sheet sits at page 0. CreateHeader(0) and WriteData's curPage = 0 both
            // rely on that.
            _Sheet.Insert(0, _WorkBookXL.CreateSheet("Sheet1"));



            // Dates get "dd.mm.yyyy" and date-times get "dd.mm.yyyy h:mm". The ";@" section
            // formats text entered in the cell as plain text.
            _CellDateStyle = _WorkBookXL.CreateCellStyle();
            _CellDateStyle.DataFormat = _WorkBookXL.CreateDataFormat().GetFormat("dd\\.mm\\.yyyy;@");
            _CellDateTimeStyle = _WorkBookXL.CreateCellStyle();
            _CellDateTimeStyle.DataFormat = _WorkBookXL.CreateDataFormat().GetFormat("dd\\.mm\\.yyyy h:mm");


            //Create XL header
            CreateHeader(0);

            //get data from return data set
            WriteData();

            //Save data
            SaveData();
        }

        /// <summary>
        /// Chooses a temporary path once and reuses it if the workbook is saved again. It then
        /// writes the whole workbook in one pass.
        /// </summary>
        private void SaveData()
        {
            //Filename - под excel
            if (_FileName == null)
            {
                string fileName = System.IO.Path.GetTempFileName();
                // GetTempFileName returns a ".tmp" name, so ".xlsx" is appended even for an .xls
                // workbook; the empty temp file it created is removed first.
                if (System.IO.Path.GetExtension(fileName) != ".xls")
                {
                    File.Delete(fileName);
                    fileName += ".xlsx";
                }
                //Delete file if exist
                if (File.Exists(fileName))
                {
                    try
                    {
                        File.Delete(fileName);
                    }
                    catch { }
                }
                _FileName = fileName;
            }
            // FileMode.Create creates the file or overwrites an existing one.
            using (FileStream file = new FileStream(_FileName, FileMode.Create, FileAccess.ReadWrite))
            {
                _WorkBookXL.Write(file, false);
            }
        }
        /// <summary>
        /// Builds the header on sheet nPage and sets curPage to that page, so SetRangeStyle at the
        /// end styles the same sheet. Row 0 holds group captions and row 1 holds leaf captions.
        /// Every leaf column appends its field name to _RstColumnNames and may set a default column
        /// style by field name or value type.
        /// </summary>
        private void CreateHeader(int nPage)
        {
            NPOI.SS.UserModel.ICellStyle st;
            // Leaf captions go in row 1. irow is passed by reference only because SetRangeValues
            // needs that signature; the value 1 never triggers paging.
            int irow = 1;
            curPage = nPage;
            NPOI.SS.UserModel.IDataFormat format = _WorkBookXL.CreateDataFormat();

            //заполнены внутр заг-ки
            int colStartIndex = 0;
            foreach (RstColumnHeader item in _Columns)
            {
                // Example: a group with 3 nested columns starting at column 4 spans row 0, columns
                // 4–6, and the next group starts at column 7. A single nested column gives a
                // one-cell range.
                NPOI.SS.Util.CellRangeAddress region = new NPOI.SS.Util.CellRangeAddress(0, 0, colStartIndex, colStartIndex + item.NestedColums.Count - 1);
                if (item.NestedColums.Count > 1) // NPOI merges no region of one cell
                    _Sheet[nPage].AddMergedRegion(region);
                var row = _Sheet[nPage].GetRow(0);
                if (row == null)
                {
                    row = _Sheet[nPage].CreateRow(0);
                }
                row.CreateCell(colStartIndex).SetCellValue(item.Caption);
                for (int colCurr = colStartIndex; colCurr < colStartIndex + item.NestedColums.Count; colCurr++)
                {
                    var caption = item.NestedColums[colCurr - colStartIndex];


                    // A column backed by a non-empty value list is switched to string. WriteData
                    // replaces its codes with text or symbols, so a date format must not be
                    // applied. This changes ValueType on the shared header object itself.
                    if (_Cfg != null)
                    {
                        var fDesc = _Cfg.Fields[caption.FieldName];
                        if (fDesc != null && fDesc.ValList != null && fDesc.ValList.Count > 0)
                        {
                            caption.ValueType = typeof(string);
                        }
                    }

                    // The order of Add calls fixes each field's column index. WriteData finds
                    // columns by IndexOf on this list.
                    _RstColumnNames.Add(caption.FieldName);
                  
                    SetRangeValues(ref irow, colCurr, 1, new object[] { caption.Caption });

                    // These identifier and number fields get the text format "@" as their column
                    // default.
                    if (caption.FieldName == "PEDRPOU"
                        || caption.FieldName == "PINDTAXNUM"
                        || caption.FieldName == "DPARNN"
                        || caption.FieldName == "REGNUM"
                        || caption.FieldName == "DOCNUM"
                        )
                    {
                        st = _WorkBookXL.CreateCellStyle();

                        /*
                         * Для файлов формата NPOI, 
                         * https://www.integralhelpcenter.com/api/npoi/html/F_NPOI_HSSF_UserModel_HSSFDataFormat_TEXT.htm,
                          BuiltinFormatToFormatString returns "General" rather than 
                         * MS Excel "Text". Use HSSFDataFormat.GetBuiltinFormat(HSSFDataFormat.TEXT) or simply "@".
                         * 
                         * 
                         * */
                        st.DataFormat = NPOI.HSSF.UserModel.HSSFDataFormat.GetBuiltinFormat("@");
                        _Sheet[nPage].SetDefaultColumnStyle(colCurr, st);
                    }
                    else if (caption.FieldName.Contains("SUM"))
                    {
                        st = _WorkBookXL.CreateCellStyle();
                        st.DataFormat = format.GetFormat("#0.00");
                        _Sheet[nPage].SetDefaultColumnStyle(colCurr, st);

                    }
                    else if (caption.ValueType == typeof(DateTime))
                    {
                        CellDataTypeFormatting df =
                            caption.FieldName == "DPAREGTM" || caption.FieldName == "REGDATETIME"
                            || caption.FieldName == "CRTDATE" || caption.FieldName == "LASTOPERDATE"
                            || caption.FieldName == "LASTOPER" /* Decision dt */
                            ? CellDataTypeFormatting.GeneralDateTime
                            : CellDataTypeFormatting.GeneralDate;
                       
                        st = _WorkBookXL.CreateCellStyle();
                        st.DataFormat = 
                            df == CellDataTypeFormatting.GeneralDate ? _CellDateStyle.DataFormat : _CellDateTimeStyle.DataFormat;
                        _Sheet[nPage].SetDefaultColumnStyle(colCurr, st);

                    }
                }
                colStartIndex = colStartIndex + item.NestedColums.Count;
            }
            // A single bold style is applied to rows 0 and 1 across all colStartIndex columns.
            // This replaces any style already set on those header cells.
            st = _WorkBookXL.CreateCellStyle();
            var font = _WorkBookXL.CreateFont();
            font.Boldweight = (short)NPOI.SS.UserModel.FontBoldWeight.Bold;
            st.SetFont(font);
            SetRangeStyle(0, 0, colStartIndex, 2, st);

        }


        /// <summary>
        /// Writes values[0..nCols-1] into row irow, starting at column icol, on the current page.
        /// Null entries are skipped, so they leave the cell absent or unchanged. Numeric types
        /// become doubles, DateTime keeps its type, and anything else is written as its string.
        /// </summary>
        private void SetRangeValues(ref int irow, int icol, int nCols, object[] values)
        {
            // The check is an exact match, so callers must advance irow one row at a time. At
            // index 65536 the row moves to a new sheet named "Sheet{page+1}" with its own header,
            // and writing resumes at row 2.
            if (irow == max_rows + 1)
            {
                irow = 2;
                curPage++;
                _Sheet.Insert(curPage, _WorkBookXL.CreateSheet(string.Format("Sheet{0}", curPage + 1)));
                CreateHeader(curPage);
            }
            var nPage = curPage;
            var row = _Sheet[nPage].GetRow(irow);
            if (row == null)
            {
                row = _Sheet[nPage].CreateRow(irow);
            }


            // curCol is the last column to write. For example, icol 0 and nCols 5 cover columns
            // 0–4, and values[i - icol] picks each value.
            for (int curCol = icol + nCols - 1, i = icol; i <= curCol; i++)
            {
                var v = values[i - icol];
                if (v != null)
                {
                    var t = v.GetType();
                    var cell = row.GetCell(i);
                    if (cell == null)
                    {
                        cell = row.CreateCell(i);
                    }

                    if (t == typeof(string))
                    {
                        cell.SetCellValue((string)v);
                    }
                    else
                    if (t == typeof(DateTime))
                    {
                        // A DateTime cell stores a serial number. It needs the column's date style
                        // to show as a date, and that style was set in CreateHeader.
                        cell.SetCellValue(Convert.ToDateTime(v));//Important!
                        cell.CellStyle = _Sheet[nPage].GetColumnStyle(cell.ColumnIndex);
                    }
                    else
                    if (t == typeof(int)
                        || t == typeof(long)
                        || t == typeof(short)
                        || t == typeof(Single)
                        || t == typeof(double)
                        || t == typeof(decimal)
                        )
                    {
                        // All listed numeric types are stored as doubles, so decimal values go
                        // through double conversion. Types not listed, such as byte or bool, fall
                        // to the string branch.
                        cell.SetCellValue(Convert.ToDouble(v));//Important!  
                    }
                    else
                    {
                        cell.SetCellValue(v.ToString());//Important!  
                    }


                }
            }
        }

        /// <summary>
        /// Assigns one style to every cell in the block of nRows × nCols starting at (irow, icol),
        /// creating missing rows and cells. It always works on the sheet at curPage, not on a page
        /// passed in.
        /// </summary>
        private void SetRangeStyle(int irow, int icol, int nCols, int nRows
            , NPOI.SS.UserModel.ICellStyle style)
        {
            for (int curRow = irow + nRows - 1, i = irow; i <= curRow; i++)
            {
                var row = _Sheet[curPage].GetRow(i);
                if (row == null)
                {
                    row = _Sheet[curPage].CreateRow(i);
                }
                for (int curCol = icol + nCols - 1, j = icol; j <= curCol; j++)
                {
                    var cell = row.GetCell(j);
                    if (cell == null)
                    {
                        cell = row.CreateCell(j);
                    }
                    cell.CellStyle = style;
                }
            }
        }

        /// <summary>
        /// Runs the search and reads its data reader row by row. Each field is matched to a header
        /// column by upper-cased name, and coded values are decoded into captions, symbols or
        /// status names. Each row is written, and document sums are added up. A final row holds the
        /// record count and, for two report types, the totals. The finally block frees the reader
        /// and session data even when reading fails.
        /// </summary>
        private void WriteData()
        {
            curPage = 0;
            // Asks the search to return its result as a reader in WrappedReader, along with
            // taxpayer state and per-document sums.
            _RstParams.ReturnReader = true;
            _RstParams.SelectTaxPayersState = true;

            try
            {
                _RstParams.RetSummaries = true; //Включаем возврат сумм по документу

                if (_RstParams.RstType == GalsaRixTypes.Rst_ELSE_RST_MINNLS)
                {
                    // Both calls return a tuple whose second item replaces _RstParams. Every later
                    // read of WrappedReader, StatusNav, IdSession and RstType uses that returned
                    // object.
                    _RstParams = _DFDocsMgr.GetMinGalsaRix(ref _RstParams).Item2;
                }
                else
                {
                    _RstParams = _DFDocsMgr.GetGalsaRix(ref _RstParams).Item2;
                }


                var irow = 2;

                double sumTotal = 0;
                double sumTax =0;
                double sumTaxFree=0;

                // For each sheet column, this holds the ordinal of the reader field with the same
                // name, or -1 when the reader has none. A -1 entry makes that column null before
                // the per-row substitutions below.
                int[] _Indexes = new int[_RstColumnNames.Count];
                for (int i = 0; i < _RstColumnNames.Count; i++)
                {
                    _Indexes[i] = -1;
                }
                object[] row = new object[_Indexes.Length];
                // Column positions that receive computed values. Where the first name is absent,
                // an alternative is tried: SENDDPA for DOCDPAACC, SDOCTYPE_E for TYPENAME,
                // ISARCHIVE for ARCHIVE.
                int iSendDepNum = _RstColumnNames.IndexOf("DOCDPAACC");
                int iCheckContrDisp = _RstColumnNames.IndexOf("HASLINKED_DISP");
                int iDocTypeName = _RstColumnNames.IndexOf("TYPENAME");
                int iHasForm = _RstColumnNames.IndexOf("EFORM");
                int iSendSttName = _RstColumnNames.IndexOf("SENDSTTNAME");
                int iRoute = _RstColumnNames.IndexOf("ROUTE");
                int iArc = _RstColumnNames.IndexOf("ARCHIVE");
                if (iArc < 0)
                {
                    iArc = _RstColumnNames.IndexOf("ISARCHIVE");
                }
                // Reader ordinals of source fields used for the computed columns. They stay -1
                // when the reader lacks the field.
                int iSendDpa = -1;
                int iGrpId = -1;
                int iStStype = -1;
                int iSendStt = -1;
                int iSendPersone = -1;
                int iStatus = -1;
                int iKVTBaseStatus = -1;
                int iRouteField = -1;
                int iXchangeCode = -1;
                int iNextStt = -1;
                int iArcField = -1;
                int iIdOrg = -1;
                if (iSendDepNum < 0)
                {
                    iSendDepNum = _RstColumnNames.IndexOf("SENDDPA");
                }
                if (iDocTypeName < 0)
                {
                    iDocTypeName = _RstColumnNames.IndexOf("SDOCTYPE_E");
                }

                for (int i = 0; i < _RstParams.WrappedReader.DataReader.FieldCount; i++)
                {
                    // PostgreSQL names the reader's fields in lower case; the columns are named in upper case.
                    string ss = _RstParams.WrappedReader.DataReader.GetName(i).ToUpperInvariant();
                    if (ss == "SENDDPA")
                    {
                        iSendDpa = i;
                    }
                    else if (ss == "SENDSTT")
                    {
                        iSendStt = i;
                    }
                    else if (ss == "SENDPERSON")
                    {
                        iSendPersone = i;
                    }
                    else if (ss == "STATUS")
                    {
                        iStatus = i;
                    }
                    else if (ss == "KVTSTT")
                    {
                        iKVTBaseStatus = i;
                    }
                    else if (ss == "ROUTE")
                    {
                        iRouteField = i;
                    }
                    else if (ss == "XCHGCODE")
                    {
                        iXchangeCode = i;
                    }
                    else if (ss == "NEXTSTT")
                    {
                        iNextStt = i;
                    }
                    else if (ss == "GRPID")
                    {
                        iGrpId = i;
                    }
                    else if (ss == "SDOCTYPE" || ss == "SDOCTYPE_E")
                    {
                        iStStype = i;
                    }
                    else if (ss == "IDORG")
                    {
                        iIdOrg = i;
                    }
                    else if (ss == "ARCHIVE" || ss == "ISARCHIVE")
                    {
                        iArcField = i;
                    }
                    // Any field, including the special ones above, is also placed in the column of
                    // the same name if the header has one.
                    int j = _RstColumnNames.IndexOf(ss);
                    if (j > -1)
                    {
                        _Indexes[j] = i;
                    }
                }

                while (_RstParams.WrappedReader.DataReader.Read())
                {
                    for (int i = 0; i < _Indexes.Length; i++)
                    {
                        int j = _Indexes[i];
                        if (j < 0)
                        {
                            row[i] = null;
                        }
                        else
                        {
                            // DB null becomes C# null, so SetRangeValues leaves the cell empty.
                            row[i] = _RstParams.WrappedReader.DataReader.IsDBNull(j) ? null : _RstParams.WrappedReader.DataReader.GetValue(j);
                            if (_Cfg != null && row[i] != null && row[i] != System.DBNull.Value)
                            {
                                string caption = _RstColumnNames[i];
                                var fDesc = _Cfg.Fields[caption];
                                // Value-list translation: the raw value as a string is compared
                                // with each item's Code as a string. TextList items give their
                                // Value text. Icon lists give a symbol for "chk2",
                                // "closesmallred", "linet" and "ex_mark". A code with no match, or
                                // one matching an unknown icon, becomes null.
                                if (fDesc != null && fDesc.ValList != null && fDesc.ValList.Count > 0)
                                {
                                    string val = row[i].ToString();
                                    bool foundVal = false;
                                    foreach (var vItem in fDesc.ValList)
                                    {
                                        if (vItem.Code.ToString() == val)
                                        {
                                            if (fDesc.ValList.Type == VListType.TextList)
                                            {
                                                row[i] = vItem.Value;
                                                foundVal = true;
                                            }
                                            else
                                            if (vItem.Value == "chk2")
                                            {
                                                row[i] = CHECK;
                                                foundVal = true;
                                            }
                                            else
                                            if (vItem.Value == "closesmallred")
                                            {
                                                row[i] = CROSS;
                                                foundVal = true;
                                            }
                                            else
                                            if (vItem.Value == "linet")
                                            {
                                                row[i] = "-";
                                                foundVal = true;
                                            }
                                            else
                                            if (vItem.Value == "ex_mark")
                                            {
                                                row[i] = "!";
                                                foundVal = true;
                                            }
                                        }
                                    }
                                    if (!foundVal)
                                    {
                                        row[i] = null;
                                    }
                                }
                                // Sum columns are rounded to two places here. The loop below
                                // replaces these values again with the unrounded reader values
                                // before the row is written.
                                if (caption == "DOCSUM" ||
                                    caption == "SUMPDV" ||
                                    caption == "SUMWITHOUTPDV")
                                {
                                    if (row[i] != null && row[i] != System.DBNull.Value)
                                    {
                                        double dTmp = Convert.ToDouble(row[i]);
                                        row[i] = Math.Round(dTmp, 2);
                                    }
                                }
                            }
                        }
                    }
                    // The sending-state column shows CHECK for STT_NAKL_DPANDS and CROSS for
                    // STT_NAKL_DPADEN. Any other state is left empty, including a null SENDDPA,
                    // which is read as -1.
                    if (iSendDepNum >= 0)
                    {
                        NaklStatus st = (NaklStatus)(_RstParams.WrappedReader.DataReader.IsDBNull(iSendDpa) ? -1 : _RstParams.WrappedReader.DataReader.GetInt16(iSendDpa));
                        if (st == NaklStatus.STT_NAKL_DPANDS)
                        {
                            row[iSendDepNum] = CHECK; //Признак «Доставлен в ДПА»
                        }
                        else if (st == NaklStatus.STT_NAKL_DPADEN)
                        {
                            row[iSendDepNum] = CROSS;
                        }
                        else
                        {
                            row[iSendDepNum] = null;
                        }
                    }
                    // Any non-null GRPID marks the row with CHECK. Otherwise the column keeps its
                    // mapped value, which is null when no reader field is named HASLINKED_DISP.
                    if (iCheckContrDisp >= 0 && !_RstParams.WrappedReader.DataReader.IsDBNull(iGrpId))
                    {
                        row[iCheckContrDisp] = CHECK;
                    }

                    // The document type code is replaced by its name from _DocTypes. A code
                    // missing from the dictionary keeps the value mapped from the reader.
                    if (iDocTypeName >= 0 && !_RstParams.WrappedReader.DataReader.IsDBNull(iStStype))
                    {
                        Int64 sttype = (Int64)_RstParams.WrappedReader.DataReader.GetInt64(iStStype);
                        if (_DocTypes.TryGetValue(sttype, out SDocItem item))
                        {
                            row[iDocTypeName] = item.Name;
                        }
                    }


                    // Any non-null form value is shown as RDCPT_YES. A null stays empty.
                    if (iHasForm >= 0)
                    {
                        //В случае, когда к документу присоединен обязательно прикрепленный документ (формуляр)
                        if (row[iHasForm] != null)
                        {
                            row[iHasForm] = GalsaRix.RDCPT_YES;
                        }
                    }
                    // ROUTE 2 is shown as "Виданий" (issued), and every other value as "Отриманий"
                    // (received).
                    if ((iRouteField >= 0) && (iRoute >= 0))
                    {
                        row[iRoute] = _RstParams.WrappedReader.DataReader.GetInt16(iRouteField) == 2
                            ? "Виданий"
                            : "Отриманий";
                    }
                    // Only an archive flag equal to 1 shows CHECK. 0, other values and DB null
                    // leave the cell empty.
                    if (iArc >= 0 && iArcField >= 0)
                    {
                        if (_RstParams.WrappedReader.DataReader.IsDBNull(iArcField))
                            row[iArc] = null;
                        else
                            row[iArc] = _RstParams.WrappedReader.DataReader.GetInt16(iArcField) == 1 ? CHECK : null;
                    }
                    // The status caption is computed only when the column exists and the reader
                    // gave it no value. The navigator is chosen by the row's IDORG. A NEXTSTT
                    // exchange code, unless it is XCHANGE_ATTACHED_DOC, is looked up first. If
                    // that finds nothing, the lookup falls back to the full state: direction,
                    // status, send state, person, DPA and exchange codes, receipt status, type and
                    // report type.
                    if (iSendSttName >= 0 && row[iSendSttName] == null)
                    {
                        //Определить статус документа
                        int? xchangeCode = iNextStt < 0 || _RstParams.WrappedReader.DataReader.IsDBNull(iNextStt)
                            ? null : (int?)_RstParams.WrappedReader.DataReader.GetInt16(iNextStt);

                        if (_RstParams.StatusNav.TryGetValue(_RstParams.WrappedReader.DataReader.GetInt64(iIdOrg), out var nav))
                        {
                            RDStatusGroup.Item item = null;
                            if (xchangeCode.HasValue && xchangeCode.Value != (int)DocSendStt.XCHANGE_ATTACHED_DOC)
                            {
                                item = nav.GetEntry((DocSendStt)xchangeCode.Value);
                            }

                            if (item == null && nav != null)
                            {
                                int iStt = _RstParams.WrappedReader.DataReader.GetInt16(iSendStt);
                                int iDocStatus = _RstParams.WrappedReader.DataReader.GetInt16(iStatus);
                                int? iDpa = iSendDpa >= 0 && !_RstParams.WrappedReader.DataReader.IsDBNull(iSendDpa)
                                    ? ((int?)_RstParams.WrappedReader.DataReader.GetInt16(iSendDpa))
                                    : null;
                                int? iPersone = _RstParams.WrappedReader.DataReader.IsDBNull(iSendPersone)
                                    ? null
                                    : ((int?)_RstParams.WrappedReader.DataReader.GetInt16(iSendPersone));
                                int? iXchange = _RstParams.WrappedReader.DataReader.IsDBNull(iXchangeCode)
                                    ? null
                                    : ((int?)_RstParams.WrappedReader.DataReader.GetInt16(iXchangeCode));
                                int iDocDir = _RstParams.WrappedReader.DataReader.GetInt16(iRouteField);
                                int? iKvtStt = _RstParams.WrappedReader.DataReader.IsDBNull(iKVTBaseStatus)
                                    ? null
                                    : ((int?)_RstParams.WrappedReader.DataReader.GetInt16(iKVTBaseStatus));
                                int iStType = _RstParams.WrappedReader.DataReader.GetInt16(iStStype);

                                item = nav.GetEntry(iDocDir,
                                                                                                          iDocStatus,
                                                                                                          iStt, iPersone,
                                                                                                          iDpa, iXchange,
                                                                                                          iKvtStt, iStType, null,
                                                                                                          _RstParams.RstType);
                            }
                            if (item != null)
                            {
                                // With a SENDSTTNAME filter, a row whose computed caption differs
                                // from the filter value is skipped entirely. It is not written,
                                // irow is not advanced, and its sums are not added to the totals.
                                if (_FilterList != null && _FilterList.Count > 0
                                    && _FilterList.ContainsKey("SENDSTTNAME"))
                                {
                                    string val;
                                    if (_FilterList.TryGetValue("SENDSTTNAME", out val)
                                        && !val.Equals(item.Caption))
                                    {
                                        continue;
                                    }
                                }
                                row[iSendSttName] = item.Caption;
                            }
                        }
                    }
                    // Reloads the three sum columns straight from the reader, replacing the
                    // two-place rounding done above. Running totals are built from values rounded
                    // to two places, and only when _Cfg is not null. Example: DOCSUM values 1.234
                    // and 2.341 add 1.23 + 2.34 = 3.57 to sumTotal.
                    for (int i = 0; i < _Indexes.Length; i++)
                    {
                        string caption = _RstColumnNames[i];
                        if (caption == "DOCSUM" ||
                            caption == "SUMPDV" ||
                            caption == "SUMWITHOUTPDV")
                        {
                            int j = _Indexes[i];
                            if (j < 0)
                            {
                                row[i] = null;
                            }
                            else
                            {
                                row[i] = _RstParams.WrappedReader.DataReader.IsDBNull(j) ? null : _RstParams.WrappedReader.DataReader.GetValue(j);
                                if (_Cfg != null && row[i] != null && row[i] != System.DBNull.Value && row[i] != null && row[i] != System.DBNull.Value)
                                {
                                    var vTmp = Convert.ToDouble(row[i]);
                                    if (caption == "DOCSUM")
                                    {
                                        // Переменная отвечающая за суммы по всем колонкам    
                                        sumTotal += Math.Round(vTmp, 2);
                                    }
                                    if (caption == "SUMPDV")
                                    {
                                        // Переменная отвечающая за сумму ПДВ    
                                        sumTax += Math.Round(vTmp, 2);
                                    }
                                    if (caption == "SUMWITHOUTPDV")
                                    {
                                        // Переменная отвечающая за сумму без ПДВ    
                                        sumTaxFree += Math.Round(vTmp, 2);
                                    }
                                }
                            }
                        }
                    }
                    // Columns with no reader field and no computed value are null and stay empty.
                    // irow advances after each written row, so SetRangeValues sees 65536 exactly
                    // when a sheet is full.
                    SetRangeValues(ref irow, 0, row.Length, row);
                    irow += 1;
                }



                //Записать кол-во документов

                Array.Clear(row, 0, row.Length);
                if (_RstColumnNames.IndexOf("DOCDATE") > -1)
                {
                    // Each full page holds max_rows - 1 rows and the current page holds irow - 2.
                    // Example: 65535 rows fill page 0 with 65534 rows and put 1 row on page 1,
                    // where irow ends at 3, so the count is 1·65534 + 3 − 2 = 65535.
                    row[_RstColumnNames.IndexOf("DOCDATE")] = "Кількість записів: " + (curPage * (max_rows - 1) + irow - 2);
                }
                else
                {
                    // The count goes under DOCDATE when that column exists, otherwise in column 0.
                    row[0] = "Кількість записів: " + (curPage * (max_rows - 1) + irow - 2);
                }


                // Totals are written into the count row only for ZvitListElseDoc and DocsOut
                // reports. For other types, the sum cells of that row stay empty.
                if (_RstParams.RstType == GalsaRixTypes.ZvitListElseDoc || _RstParams.RstType == GalsaRixTypes.DocsOut)
                {
                    if (_RstColumnNames.IndexOf("DOCSUM") > -1)
                    {
                        var i = _RstColumnNames.IndexOf("DOCSUM");
                        row[i] = Math.Round(sumTotal, 2);
                    }
                }
                if (_RstParams.RstType == GalsaRixTypes.ZvitListElseDoc || _RstParams.RstType == GalsaRixTypes.DocsOut)
                {
                    if (_RstColumnNames.IndexOf("SUMPDV") > -1)
                    {
                        var i = _RstColumnNames.IndexOf("SUMPDV");
                        row[i] = Math.Round(sumTax, 2);
                    }
                }
                if (_RstParams.RstType == GalsaRixTypes.ZvitListElseDoc || _RstParams.RstType == GalsaRixTypes.DocsOut)
                {
                    if (_RstColumnNames.IndexOf("SUMWITHOUTPDV") > -1)
                    {
                        var i = _RstColumnNames.IndexOf("SUMWITHOUTPDV");
                        row[i] = Math.Round(sumTaxFree, 2);
                    }
                }

                // The count row goes at the current irow. After a page that has filled exactly, it
                // starts a new sheet and lands in row 2 there.
                SetRangeValues(ref irow, 0, row.Length, row);

            }
            finally
            {
                // Runs even when the search or the writing throws. It clears data stored for the
                // session when a session id is set, and frees the reader when one was returned.
                if (_RstParams.IdSession > 0)
                {
                    _DFDocsMgr.ClearPartnerData(_RstParams.IdSession);
                }
                if (_RstParams.WrappedReader != null)
                {
                    _RstParams.WrappedReader.Free();
                }
            }
        }
    }
}
