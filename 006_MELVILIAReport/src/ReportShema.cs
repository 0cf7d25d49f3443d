/*
 * Holds a complete report layout (background colour, margins, page sizes, rows per page and rows
 * of cells) together with organisation and licence data, and serializes all of it as one byte
 * array under "schema_data". Writing and reading wrap a SerializationContext in a new
 * StreamingContext, so margins, rows and cells handle their own parts through it, and the stream
 * version decides which later fields are read. SaveToFile and LoadFromFile run that serialization
 * through a SOAP formatter. Text cells get fonts and brushes from one static TGDICache shared by
 * all schemas.
 */
using SkiaSharp;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Soap;
using MELVILIA.Common;

namespace MELVILIA.Report
{
    [Serializable]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class ReportShema : ISerializable, IDisposable, IReportShema
    {
        /// <summary>
        /// Created on first use by GetGDICache and shared by every schema instance in the process.
        /// </summary>
        private static TGDICache _GDICache = null;

        /// <summary>
        /// Filled by deserialization or by callers through the PageSize property; readonly only
        /// fixes the list instance.
        /// </summary>
        private readonly List<System.Drawing.SizeF> _PageSizeList;

        /// <summary>
        /// Stays (0,0) when the parameterless constructor is used, because only the SizeF and
        /// deserialization constructors assign it.
        /// </summary>
        private readonly System.Drawing.SizeF _DefPageSize;

        private int[] _HWKeys;

        private string[][] _FlagsConstItems;

        protected bool _ImageAnchorsPresent = false; // признак, что в тексте использована закладка, указывающая на позицию для вставки png-картинки


        public System.Drawing.SizeF DefPageSize
        {
            get { return _DefPageSize; }
        }

        /// <summary>
        /// ЕГРПОУ организации
        /// </summary>
        public string OrgEDRPOU { get; set; }

        /// <summary>
        /// Отдел и/или должность
        /// </summary>
        public string OrgDEPT { get; set; }

        /// <summary>
        /// Данные о фирме для проверки
        /// </summary>
        public byte[] FirmData { get; set; }

        /// <summary>
        /// Ключ для проверки
        /// </summary>
        public string Key { get; set; }

        /// <summary>
        /// Символьный код вида документа
        /// </summary>
        public string CharCode { get; set; }

        /// <summary>
        /// Признак "Да=1|Нет=0"
        /// </summary>
        public int IsNet { get; set; }

        /// <summary>
        /// Доп. признаки
        /// </summary>
        public int[] FormCmpl { get; set; }

        /// <summary>
        /// Hardware-ключи внутри лицензии
        /// </summary>
        public int[] HWKeys
        {
            get { return _HWKeys; }
            set { _HWKeys = value; }
        }

        public string SignersText { get; set; }

        public Image QrSignerInfoImage { get; set; } // картинка с qr-кодом - при определенных обстоятельствах является подписью исходящего документа

        public bool Incoming { get; set; }

        /// <summary>
        /// Устанавливает значение констант-флагов
        /// </summary>
        public string[][] FlagsConstItems
        {
            get { return _FlagsConstItems; }
            set { _FlagsConstItems = value; }
        }


        // признак, что в тексте использована закладка, указывающая на позицию для вставки png-картинки
        public bool ImageAnchorsPresent
        {
            get
            {
                return _ImageAnchorsPresent;
            }
            set
            {
                _ImageAnchorsPresent = value;
            }
        }

        private Color _Background = System.Drawing.Color.White;

        private ReportMargin _Margin = new ReportMargin();

        private List<ReportRow> _Rows = new List<ReportRow>();

        /// <summary>
        /// Rows per page: 1 unless it is set or read from a stream.
        /// </summary>
        private int _RowsCount = 1;

        /// <summary>
        /// Leaves HWKeys null; the SizeF constructor sets it to an empty array.
        /// </summary>
        public ReportShema()
        {
            _PageSizeList = new List<SizeF>();
        }

        public ReportShema(SizeF defPageSize)
            : this()
        {
            _DefPageSize = defPageSize;
            _HWKeys = new int[0];
        }

        public ReportShema(SerializationInfo info, StreamingContext context)
            : this()
        {
            // The whole schema lives in one byte array under this key; its inner layout is read
            // below in the order GetObjectData writes it.
            byte[] tmp = (byte[])info.GetValue("schema_data", typeof(byte[]));

            using (MemoryStream ms = new MemoryStream(tmp))
            {
                using (SerializationContext sc = new SerializationContext(ms))
                {
                    Int64 version = 0;
                    // The version comes from the incoming context's text, e.g. a Context of "18"
                    // gives 18; a null or non-numeric context means 21.
                    if (context.Context == null || !Int64.TryParse(context.Context.ToString(), out version))
                    {
                        version = 21;
                    }
                    // Set before any nested reads, because rows and text cells check
                    // sc.StreamVersion to decide which trailing fields exist.
                    sc.StreamVersion = version;
                    // Replaces the context so that nested ReadObject calls can cast
                    // context.Context back to this SerializationContext.
                    context = new StreamingContext(
                        StreamingContextStates.All,
                        sc
                    );
                    _Background = Color.FromArgb(sc.ReadInt());
                    _Margin = sc.ReadObject<ReportMargin>(info, context);
                    Int32 listLen = sc.ReadInt();
                    _PageSizeList.Capacity = listLen;
                    for (int i = 0; i < listLen; i++)
                    {
                        _PageSizeList.Add(sc.ReadSizeF());
                    }
                    _DefPageSize = sc.ReadSizeF();
                    // Общее кол-во строк на страницу
                    _RowsCount = sc.ReadInt();
                    listLen = sc.ReadInt();
                    Rows.Capacity = listLen;
                    for (int i = 0; i < listLen; i++)
                    {
                        // Add relinks each row to this schema and renumbers it by position.
                        Add(sc.ReadObject<ReportRow>(info, context));
                    }
                    // Код ЕГРПОУ организации
                    OrgEDRPOU = sc.ReadString();

                    // Отдел и/или должность
                    if (version > 4)
                    {
                        // Streams of version 4 or lower carry no department, which leaves OrgDEPT
                        // null.
                        OrgDEPT = sc.ReadString(); 
                    }

                    // Данные о фирме
                    FirmData = sc.ReadBytes();
                    // Ключ
                    Key = sc.ReadString();
                    // Код документа
                    CharCode = sc.ReadString();
                    IsNet = sc.ReadInt();
                    
                    // дополниьельные признаки
                    FormCmpl = sc.ReadInts();
                    // информация об используемых ключах в лицензии
                    if (version > 5)
                    {
                        // Version 6 and above carry the key list; lower versions fall through to
                        // the empty array below.
                        HWKeys = sc.ReadInts();
                    }
                    else
                    {
                        // не загружать битые ключи из предыдущих версий
                        HWKeys = new int[0];
                    }

                    // версия 8 - признак "подписано на сервере" читается и не используется
                    if (version > 7)
                    {
                        // Skipping this read on version 8 or later would misalign Incoming and the
                        // image-anchor flag that follow.
                        sc.ReadBool();
                    }

                    if (version > 18)
                    {
                        // Present from version 19 on; older streams leave Incoming false.
                        Incoming = sc.ReadBool();
                    }

					if (version > 19)
					{
                        // Present from version 20 on; older streams keep the field's false
                        // default.
                        _ImageAnchorsPresent = sc.ReadBool();
					}
				}
			}
        }

        public override String ToString()
        {
            throw new Exception("Not implemented");
        }

        public static ReportShema GetObject(String xml)
        {
            throw new Exception("Not implemented");
        }

        /// <summary>
        /// FileMode.Create overwrites any existing file; the SOAP formatter calls GetObjectData,
        /// which puts everything into the single schema_data value.
        /// </summary>
        public void SaveToFile(String path)
        {
            SoapFormatter formatter = new SoapFormatter();

            using (var stream = new FileStream(path, FileMode.Create))
            {
                formatter.Serialize(stream, this);
                stream.Flush();
                stream.Close();
            }
        }

        public static ReportShema LoadFromFile(String path)
        {
            SoapFormatter formatter = new SoapFormatter();
            // Deserialization resolves types through a KnownTypesBinder built from this class's
            // assembly.
            formatter.Binder = new KnownTypesBinder(typeof(ReportShema).Assembly);

            ReportShema shema;
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                // The formatter's default streaming context has no Context object, so the
                // serialization constructor falls back to version 21 and reads every optional
                // field.
                shema = (ReportShema)formatter.Deserialize(stream);

                stream.Close();
            }

            return shema;
        }

        public static TGDICache GetGDICache()
        {
            // Created lazily on the first call.
            if (_GDICache == null)
            {
                _GDICache = new TGDICache();
            }
            return _GDICache;
        }

        #region IReportShema Members

        public Color Background
        {
            get { return _Background; }
            set { _Background = value; }
        }

        public List<ReportRow> Rows
        {
            get { return _Rows; }
        }

        public IList RowList
        {
            get { return _Rows; }
        }

        public List<SizeF> PageSize
        {
            get { return _PageSizeList; }
        }

        public IReportMargin Margin
        {
            get { return _Margin; }
        }

        public Int32 PageRowsCount
        {
            get { return _RowsCount; }
            set { _RowsCount = value; }
        }

        public Int32 Add(ReportRow row)
        {
            // Stamps the back-reference and the list position as RowIndex, so the return value is
            // the row's index in Rows.
            row.Shema = this;
            row.RowIndex = Rows.Count;
            Rows.Add(row);
            return row.RowIndex;
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            using (MemoryStream ms = new MemoryStream())
            {
                using (SerializationContext sc = new SerializationContext(ms))
                {
                    // Uses the same nested-context arrangement as the reading constructor, so
                    // every nested WriteObject sees this SerializationContext.
                    context = new StreamingContext(
                        StreamingContextStates.All,
                        sc
                    );
                    // From here on, the write order must mirror the read order in the
                    // serialization constructor field by field.
                    sc.WriteInt(Background.ToArgb());
                    sc.WriteObject(Margin, info, context);

                    sc.WriteInt(_PageSizeList.Count);
                    for (int i = 0; i < _PageSizeList.Count; i++)
                    {
                        sc.WriteSizeF(_PageSizeList[i]);
                    }
                    sc.WriteSizeF(DefPageSize);
                    // Общее кол-во строк на страницу
                    sc.WriteInt(_RowsCount);

                    sc.WriteInt(Rows.Count);
                    for (int i = 0; i < Rows.Count; i++)
                    {
                        sc.WriteObject(Rows[i], info, context);
                    }
                    // Код ЕГРПОУ организации
                    sc.WriteString(OrgEDRPOU);

                    // Отдел и/или должность
                    sc.WriteString(OrgDEPT);

                    // Данные о фирме
                    sc.WriteBytes(FirmData);
                    // Ключ
                    sc.WriteString(Key);
                    // Код документа
                    sc.WriteString(CharCode);
                    sc.WriteInt(IsNet);
                    // Дополнительные признаки
                    sc.WriteInts(FormCmpl);
                    // версия 6
                    sc.WriteInts(HWKeys);
                    // версия 8 - "подписано на сервере" TRUE/FALSE
                    sc.WriteBool(false);
                    // версия 19 - признак исходящего документа
                    sc.WriteBool(Incoming);
                    // версия 20 - признак, что в тексте использована закладка, 
                    // указывающая на позицию для вставки png-картинки
                    sc.WriteBool(_ImageAnchorsPresent);

                    // The SerializationInfo receives only this byte array, which holds every value
                    // written through sc above.
                    info.AddValue("schema_data", ms.ToArray());
                }
            }
        }

        #endregion IReportShema Members

        #region IDisposable Members

        /// <summary>
        /// Disposes each row, which in turn disposes its cells, then empties the list.
        /// </summary>
        public void Dispose()
        {
            foreach (var row in _Rows)
            {
                row.Dispose();
            }
            _Rows.Clear();
        }

        #endregion IDisposable Members

        /// <summary>
        /// Функция, определяющая есть ли на бланке значения подстановки из переданного списка
        /// </summary>
        /// <param name="findList">список полей, на наличие которых определяется бланк</param>
        /// <returns>есть или нет</returns>
        public bool HasAnyOccurrenceInReportShema(string[] findList)
        {
            // A null list matches nothing; an empty list also returns false, after the scan.
            if (findList == null)
                return false;

            foreach (ReportRow row in _Rows)
            {
                foreach (ReportCell cell in row.Cells)
                {
                    // Cells of any other type are skipped.
                    ReportDBCell dbCell = cell as ReportDBCell;
                    if (dbCell != null)
                    {
                        foreach (string findStr in findList)
                        {
                            // Case-insensitive comparison under the current culture, so "Sum"
                            // matches "SUM"; the first match ends the whole scan.
                            if (string.Compare(dbCell.FieldName, findStr, true) == 0)
                                return true;
                        }
                    }
                }

            }
            return false;
        }

        // Приводит шаблон формата даты от "радного" к системному
        public static string ConvertFromCDateFormat(string cdateFormat)
        {
            // Lowercase "mm" in the source patterns means month, so it becomes .NET "MM", and "/"
            // becomes "."; e.g. "dd/mm/yyyy" gives "dd.MM.yyyy". Unknown patterns pass through
            // unchanged.
            switch (cdateFormat)
            {
                case "dd mmmm yyyy":
                    return "dd MMMM yyyy";
                case "dd/mm/yy":
                    return "dd.MM.yy";
                case "dd/mm/yyyy":
                    return "dd.MM.yyyy";
                case "MMMM yyyy":
                    return "MMMM yyyy";
                default:
                    return cdateFormat;
            }
        }
    }
}
