/*
 * Loads a document's field values from XML into per-table rows, with the template defining which
 * tables and fields exist. The constructor first walks the template recursively through
 * FillTableR. That builds one DocumentTable per table number, with a PropertyInfo for each field.
 * It then reads ROW and MERGES elements, adds rows to each table as needed, and stores values,
 * parsed styles and merge ranges in DocumentRow arrays indexed by PropertyInfo.Index. Field names
 * are matched without regard to case, and GetTable keeps table 0 at one row or more.
 */
using MELVILIA.Common;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml;

namespace MELVILIA.DocEngine
{
    [Serializable]
    public class SimpleVisualDocument
    {

        #region Вложенный класс PropertyInfo
        /// <summary>
        /// Holds per-field settings built from a template property: print flags, the field's slot
        /// in row arrays and, for table 0 only, the image, temp-storage and barcode settings.
        /// </summary>
        [Serializable]
        public class PropertyInfo
        {
            private PropertyXInfo _PXInfo;
            /// <summary>
            /// Собственный формат ячейки (тип заполняется, если выделен текст в ячейке)
            /// </summary>
            public DocumnetRowCellFormat Format = null;
            public int TabNum = 0;
            /// <summary>
            /// This is the field's position in its table's property list, assigned by
            /// DocumentTable's constructor. DocumentRow uses it as the slot in its value and style
            /// arrays.
            /// </summary>
            public int Index = 0;
            public bool NotPrinting;
            public bool BlockedReceiverEditing;
            public bool OnlyForPrintPDF;
            public bool SourceIsTempStorage; // для полей POSNAME* и SIGNERINFO*
            public string ImageFieldName;

            public bool IsCheckBox;
            /// <summary>
            /// Тип штрих-кода.
            /// </summary>
            public string BarcodeType; // устанавливается только для первой таблицы!
            public int BarcodeWidth;
            public int BarcodeHeight;
            public PropertyXInfo PXInfo
            {
                get { return _PXInfo; }
            }
            public PropertyInfo(PropertyXInfo pXInfo, int tabNum, bool fillN8barcode)
            {
                _PXInfo = pXInfo;
                if (pXInfo.ExtendedProperties.Contains("hidden"))
                    NotPrinting = true;
                if (_PXInfo.ExtendedProperties.Contains("PrintPDF"))
                    OnlyForPrintPDF = true;
                // Name-based and barcode settings apply only to fields of table 0; fields of
                // nested tables keep the defaults.
                if (tabNum == 0)
                {
                    if (pXInfo.Name.StartsWith("POSNAME") || _PXInfo.Name.StartsWith("SIGNERINFO") || pXInfo.Name.StartsWith("POSTNAME"))
                        SourceIsTempStorage = true;
                    if (pXInfo.Name.StartsWith("IMAGEFIELD") || _PXInfo.Name.StartsWith("IMGFIELD"))
                    {
                        ImageFieldName = pXInfo.Name;
                    }
                    if (pXInfo.ExtendedProperties.Contains("barcodeType"))
                    {
                        BarcodeType = pXInfo.ExtendedProperties["barcodeType"].ToString();
                        if (pXInfo.ExtendedProperties.Contains("barcodeWidth"))
                        {
                            BarcodeWidth = Convert.ToInt32(pXInfo.ExtendedProperties["barcodeWidth"]);
                        }
                        if (_PXInfo.ExtendedProperties.Contains("barcodeHeight"))
                        {
                            BarcodeHeight = Convert.ToInt32(pXInfo.ExtendedProperties["barcodeHeight"]);
                        }
                        // Both sizes must be positive, and a missing attribute leaves a size at 0.
                        // For example, barcodeType with barcodeWidth 2 and no barcodeHeight ends
                        // with BarcodeType null.
                        if (BarcodeHeight <= 0 || BarcodeWidth <= 0)
                        {
                            BarcodeType = null;
                        }
                    }
                    else if (fillN8barcode && pXInfo.Name == "N8")
                    {
                        BarcodeType = "CODE128";
                        BarcodeWidth = 10;
                        BarcodeHeight = 50;
                    }
                }
                TabNum = tabNum;

                // For dictionary fields the type check uses the dictionary's value type, not
                // Dictionary itself.
                var pt = _PXInfo.Type == TypeProperty.Dictionary ? _PXInfo.DicType : _PXInfo.Type;
                // A checkbox needs IsCheckBoxType set to true, plus either a string or date type
                // or the CheckBoxVisible extended property. For example, a true flag on a number
                // field without CheckBoxVisible gives false.
                IsCheckBox = _PXInfo.IsCheckBoxType.HasValue
                              && (_PXInfo.IsCheckBoxType.Value
                                    && (pt == TypeProperty.String || pt == TypeProperty.Date
                                            || _PXInfo.ExtendedProperties.Contains("CheckBoxVisible")));
            }
        }
        #endregion
        #region Вложенный класс DocumentTable
        /// <summary>
        /// Holds the fields and rows for one table number, with a case-insensitive index of the
        /// fields by name.
        /// </summary>
        [Serializable]
        public class DocumentTable
        {
            public int TabNum
            {
                get { return _TabNum; }
            }
            public List<PropertyInfo> Props { get { return _Props; } }
            private Dictionary<string, PropertyInfo> _IndexedProperties = new Dictionary<string, PropertyInfo>();
            private List<DocumentRow> _Rows = new List<DocumentRow>();
            private List<PropertyInfo> _Props;
            private int _TabNum;

            public DocumentTable(List<PropertyInfo> props, int tabNum)
            {
                _Props = props;
                _TabNum = tabNum;
                int i = 0;
                foreach (var p in props)
                {
                    // Names are upper-cased so that lookups ignore case. If two names differ only
                    // in case, the later one wins the index, though each keeps its own Index.
                    _IndexedProperties[p.PXInfo.Name.ToUpper()] = p;

                    p.Index = i++;
                }
            }

            public PropertyInfo GetPropertyInfoByName(string name)
            {
                return GetPropertyInfoByName(name, false);
            }

            public PropertyInfo GetPropertyInfoByName(string name, bool nothrow)
            {
                PropertyInfo pi;
                // Unknown names give null, and the DocumentRow setters then do nothing.
                if (!_IndexedProperties.TryGetValue(name.ToUpper(), out pi))
                    return null;

                return pi;
            }

            public DocumentRow AddRow()
            {
                var dRow = new DocumentRow(this);
                _Rows.Add(dRow);
                return dRow;
            }

            public int RowsCount { get { return _Rows.Count; } }

            public DocumentRow GetRow(int rowNum)
            {
                // Reading row 0 of an empty table creates it, and any other index past the end
                // throws. Callers therefore add rows up to the index first, as the constructor
                // does.
                if (rowNum >= _Rows.Count)
                {
                    if (rowNum == 0)
                    {
                        _Rows.Add(new DocumentRow(this));
                    }
                    else
                    {
                        throw new Exception(string.Format("There is now row {0} in the table", rowNum));
                    }
                }
                return _Rows[rowNum];
            }
        }

        #endregion

        #region Вложенный класс DocumentRow
        /// <summary>
        /// Stores one row's values, per-field formats and merge ranges in arrays indexed by
        /// PropertyInfo.Index. Each array is created only on its first write.
        /// </summary>
        [Serializable]
        public class DocumentRow
        {
            private object[] _DocumentRowData;
            private DocumnetRowCellFormat[] _DocumentRowStyleData;
            private DocumentRowMerge[] _Merges;
            private DocumentTable _Table;

            public void SetValueAndStyle(string propName, string value, string style)
            {
                var pi = _Table.GetPropertyInfoByName(propName);
                if (pi == null)
                    return;
                SetValue(pi, value);
                // A null or empty style leaves any earlier format for this field in place.
                if (!string.IsNullOrEmpty(style))
                    SetStyle(pi, style);
            }

            public void SetValue(string propName, string value)
            {
                var pi = _Table.GetPropertyInfoByName(propName);
                if (pi == null)
                    return;
                SetValue(pi, value);
            }

            public void SetValue(PropertyInfo pInfo, string value)
            {
                // The value array starts at the table's field count and grows only when an index
                // falls beyond it.
                if (_DocumentRowData == null)
                    _DocumentRowData = new object[_Table.Props.Count];
                else if (_DocumentRowData.Length <= pInfo.Index)
                    Array.Resize(ref _DocumentRowData, pInfo.Index + 1);
                _DocumentRowData[pInfo.Index] = value;
            }

            public void SetStyle(PropertyInfo pInfo, string style)
            {
                // The style text is parsed before it is stored, so each slot holds the parsed
                // format rather than the text.
                var fmt = FormatParser.ParseXMLPropFormat(style);
                if (_DocumentRowStyleData == null)
                    _DocumentRowStyleData = new DocumnetRowCellFormat[_Table.Props.Count];
                else if (_DocumentRowStyleData.Length <= pInfo.Index)
                    Array.Resize(ref _DocumentRowStyleData, pInfo.Index + 1);
                _DocumentRowStyleData[pInfo.Index] = fmt;
            }

            public string GetStringValue(string propName)
            {
                var pi = _Table.GetPropertyInfoByName(propName);

                return GetStringValue(pi);
            }

            public string GetStringValue(PropertyInfo pInfo)
            {
                if (pInfo == null)
                    return null;
                if (_DocumentRowData == null)
                    return null;
                if (_DocumentRowData.Length <= pInfo.Index)
                    return null;
                // SetValue stores only strings, so this cast holds for data written through this
                // class.
                return (string)_DocumentRowData[pInfo.Index];
            }

            /// <summary>
            /// Returns false, with both outputs null, when the field name is unknown. Otherwise it
            /// returns true, even when the row has no value or format for the field.
            /// </summary>
            public bool GetValueAndFormat(string propName, out string value, out DocumnetRowCellFormat fmt)
            {
                value = null;
                fmt = null;
                var pi = _Table.GetPropertyInfoByName(propName);
                if (pi == null)
                    return false;

                GetValueAndFormat(pi, out value, out fmt);
                return true;
            }

            public void GetValueAndFormat(PropertyInfo pInfo, out string value, out DocumnetRowCellFormat fmt)
            {
                value = null;
                fmt = null;
                if (_DocumentRowData != null && _DocumentRowData.Length > pInfo.Index)
                {
                    value = (string)_DocumentRowData[pInfo.Index];
                }
                if (_DocumentRowStyleData != null && _DocumentRowStyleData.Length > pInfo.Index)
                {
                    fmt = _DocumentRowStyleData[pInfo.Index];
                }
            }

            public DocumentRowMerge[] GetMerges() { return _Merges; }

            public void AddMerge(DocumentRowMerge m)
            {
                // The array grows by one slot per merge, which keeps merges in the order they were
                // added.
                if (_Merges == null)
                    _Merges = new DocumentRowMerge[1];
                else
                    Array.Resize(ref _Merges, _Merges.Length + 1);
                _Merges[_Merges.Length - 1] = m;
            }

            public DocumentRow(DocumentTable tab)
            {
                _Table = tab;
            }
        }

        #endregion


        /// <summary>
        /// This array is indexed by table number; slots for numbers the template never defines stay
        /// null.
        /// </summary>
        private DocumentTable[] _Tables;
        private string _CharCode;
        private string _Guid;
        private string _Schema;
        public string Status;
        public bool TSPOCSP;
        /// <summary>
        /// The constructor sets this from the character code, and every PropertyInfo receives it to
        /// switch on the N8 barcode fallback.
        /// </summary>
        private bool _CheckN8AsBarcode;

        public string CharCode
        {
            get
            {
                return _CharCode;
            }
        }
        public string Guid
        {
            get
            {
                return _Guid;
            }
        }
        public string Schema
        {
            get
            {
                return _Schema;
            }
        }
        /// <summary>
        /// The constructor sets both this value and NullFormattedValue to "-".
        /// </summary>
        public string AllNullFormattedValue { get; set; }
        public string NullFormattedValue { get; set; }
        public string UmDigit { get; set; }

        /// <summary>
        /// This counts slots, including null ones, so it equals the highest table number plus one.
        /// </summary>
        public int TableCount { get { return _Tables.Length; } }

        /// <summary>
        /// Builds the table for tabNum from props. It recurses first into each table-typed
        /// property, so nested tables are built before their parent and are left out of the
        /// parent's field list.
        /// </summary>
        public void FillTableR(VisualDocument tmpl, MELVILIA.Document.MetaInfo.PropertyInfo[] props, int tabNum)
        {
            var pInfos = new List<PropertyInfo>();
            foreach (PropertyXInfo prop in props)
            {
                if (prop.Type == TypeProperty.Table)
                {
                    // The property name from its fourth character on must parse as the nested
                    // table's number, or int.Parse throws.
                    FillTableR(tmpl, tmpl.GetTable(prop.Name).Properties, int.Parse(prop.Name.Substring(3)));
                    continue;
                }
                var propinf = new PropertyInfo(prop, tabNum, _CheckN8AsBarcode);

                pInfos.Add(propinf);
            }

            var docTab = new DocumentTable(pInfos, tabNum);
            // The array grows to fit the highest number seen; e.g. building table 3 into an array
            // of length 1 resizes it to length 4.
            if (_Tables == null)
                _Tables = new DocumentTable[tabNum + 1];
            else if (_Tables.Length <= tabNum)
                Array.Resize(ref _Tables, tabNum + 1);
            _Tables[tabNum] = docTab;
        }

        public DocumentTable GetTable(int tabNum)
        {
            // Returns null for a table number the template never defined.
            if (_Tables == null || _Tables.Length <= tabNum || _Tables[tabNum] == null)
                return null;
            // Если есть таблица 0, то должна в ней быть одна строка
            if (tabNum == 0 && _Tables[0].RowsCount == 0)
                _Tables[0].AddRow();

            return _Tables[tabNum];
        }

        public SimpleVisualDocument(string xmlData, string charCode, string guid, string schema, VisualDocument tmpl)
        {
            _CharCode = charCode;
            _Guid = guid;
            // This must be set before FillTableR runs, because FillTableR reads it for every
            // field.
            _CheckN8AsBarcode = (charCode == "1010");
            _Schema = schema;
            FillTableR(tmpl, tmpl.Properties, 0);
            UmDigit = tmpl.GetAttribute("um_digit");
            AllNullFormattedValue = "-";
            NullFormattedValue = "-";
            DocumentRow docRow;
            int tab, line;



            // Each TAB value in the data must name a table the template defines, since GetTable's
            // result is used below without a check. TAB and LINE must be integers, or int.Parse
            // throws.
            using (StringReader sr = new StringReader(xmlData))
                using (XmlReader r = MELVILIA.Config.XmlUtils.CreateReader(sr))

                    while (r.Read())
                    {
                        if (r.NodeType == XmlNodeType.Element && r.Name == "ROW")
                        {
                            string xmlStyle = r.GetAttribute("STYLE");
                            // NAME selects the field, and a STYLE attribute, when present, is
                            // parsed and stored as that field's format.
                            var p = r.GetAttribute("NAME");
                            tab = int.Parse(r.GetAttribute("TAB"));
                            line = int.Parse(r.GetAttribute("LINE"));//from 0!!

                            string propValue = null;
                            // Scans forward to the first VALUE inside this ROW. If the ROW ends
                            // first, the value stays null and null is stored.
                            while (r.Read())
                            {
                                if (r.NodeType == XmlNodeType.Element && r.Name == "VALUE")
                                {
                                    // Reads the element's text and moves the reader past the VALUE
                                    // end tag.
                                    propValue = r.ReadElementContentAsString();
                                    break;
                                }
                                else if (r.NodeType == XmlNodeType.EndElement && r.Name == "ROW")
                                    break;
                            }


                            var table = GetTable(tab);


                            while (table.RowsCount <= line)
                                table.AddRow();

                            docRow = table.GetRow(line);
                            // Unknown field names are ignored here.
                            docRow.SetValueAndStyle(p, propValue, xmlStyle);





                        }
                        else if (r.NodeType == XmlNodeType.Element && r.Name == "MERGES")
                        {

                            tab = int.Parse(r.GetAttribute("TAB"));
                            line = int.Parse(r.GetAttribute("LINE"));

                            // The subtree reader limits the scan to this MERGES element and its
                            // MERGE children.
                            var rd = r.ReadSubtree();

                            while (rd.Read())
                            {
                                if (rd.Name == "MERGE" && rd.NodeType == XmlNodeType.Element)
                                {
                                    // A missing, non-numeric or out-of-range (above 255) attribute
                                    // becomes 0.
                                    byte colstart; if (!byte.TryParse(rd.GetAttribute("COLSTART"), out colstart)) colstart = 0; ;
                                    byte collength; if (!byte.TryParse(rd.GetAttribute("COLLENGTH"), out collength)) collength = 0; ;
                                    byte rowstart; if (!byte.TryParse(rd.GetAttribute("ROWSTART"), out rowstart)) rowstart = 0; ;
                                    byte rowlength; if (!byte.TryParse(rd.GetAttribute("ROWLENGTH"), out rowlength)) rowlength = 0; ;
                                    // Any nonzero value marks the merge as a data field.
                                    byte isdatafield; if (!byte.TryParse(rd.GetAttribute("ISDATAFIELD"), out isdatafield)) isdatafield = 0;
                                    DocumentRowMerge dm = new DocumentRowMerge()
                                    {
                                        ColStart = colstart,
                                        ColLength = collength,
                                        RowStart = rowstart,
                                        RowLength = rowlength,
                                        IsDataField = isdatafield !=0,
                                        Text = rd.GetAttribute("TEXT")
                                    };


                                    var table = GetTable(tab);

                                    while (table.RowsCount <= line)
                                        table.AddRow();

                                    table.GetRow(line).AddMerge(dm);


                                }
                            }
                        }
                    }
        }
    }
}
