/*
 * Supplies formatted field values, cell styles, status stamps and signature images for a document
 * form. The base class keeps two dictionaries keyed by form tag names. InitializeTempStorage
 * declares which tags the form takes. FillTempStorage reads SignerImages and SignsDescription, so
 * those must be set first, then fills the tags with signer names, posts and bitmaps by walking
 * fixed slot numbers. FormattedValuesProviderSimple reads a SimpleVisualDocument, treating table 0
 * as a one-row header and getting one provider per other table row from CreateForTable; its
 * editing members throw NotSupportedException.
 */
namespace MELVILIA.DocEngine
{
    using MELVILIA.Document.Data;
    using PdfSharp.Pdf;
    using System;
    using System.Collections.Generic;
    using System.Collections.Specialized;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.Linq;

    /// <summary>
    /// Abstract base holding the tag-name constants, the signature-slot placement logic and the two
    /// storage dictionaries; subclasses supply document access and must create the storage keys in
    /// InitializeTempStorage.
    /// </summary>
    public abstract class FormattedValuesProviderBase
    {
        #region Properties
        /// <summary>
        /// IMAGEFIELD, POSNAME and POSTNAME are prefixes joined with a slot number, e.g. POSNAME +
        /// 7 gives the key POSNAME7; IMAGETYPE, IMAGENUMBER and IMAGESIDE are keys read from
        /// extended properties by ReportImageFieldInfo.
        /// </summary>
        public const string HIDDEN_ATTRIBUTE = "hidden";
        public const string IMAGEFIELD = "IMAGEFIELD";
        public const string SIGNERINFO = "SIGNERINFO";
        public const string POSNAME = "POSNAME";
        public const string POSTNAME = "POSTNAME";
        public const string BARCODE_TYPE = "barcodeType";
        public const string BARCODE_WIDTH = "barcodeWidth";
        public const string BARCODE_HEIGHT = "barcodeHeight";
        public const string CHECKBOXVISIBLE = "CheckBoxVisible";
        public const string BLOCKRECEIVEREDITING = "BlockReceiverEditing";
        public const string IMAGETYPE = "ImageType";
        public const string IMAGENUMBER = "ImageNumber";
        public const string IMAGESIDE = "ImageSide";
        public const string HEADER_TABLE_ROW = "rowheader";
        public const string FOOTER_TABLE_ROW = "rowfooter";
        public const string GRP_FIELD_NAME = "grpfldname";
        public const string VRT_TAB_NAME = "vrttab";
        public const string TOOLTIP_DESCRIPTOR = "tooltip";
        public const string DROP_DOWN_LIST = "dropdownlist";
        public const string DROPDOWNLISTTYPE = "dropdownlistType";
        public const string SEP = ";";
        public const string PRINTPDF = "PrintPDF";

        #endregion Properties

        /// <summary>
        /// Для подсветки дополнительной информации о документе в тексте: 
        /// Для исходящих документов - подсветка данных второго адресата, если оно есть.
        /// Для входящих документов- подсветка дополнительных данных о номере входящего документа: первое вх № и второе вх №
        /// </summary>
        public FormattedValuesProviderBase CoProvider;

        #region Методы
        public abstract FormattedValuesProviderBase CreateForTable(int tabNum, int rowNum);
        public abstract int GetTableRowsCount(int tabNum);

        public abstract bool TryGetValue(string name, out string value, ref Style style);

        public abstract bool TryGetValueRaw(string name, out string value);

        public abstract bool TryGetProp(string name, out SimpleVisualDocument.PropertyInfo prop);

        public abstract int GetTableIndex(string propertyName);

        public abstract string CharCode
        { get; }

        public abstract string Guid
        { get; }

        /// <summary>
        /// Prefers Guid and falls back to CharCode when Guid is null or empty.
        /// </summary>
        public string Uid
        {
            get
            {
                if (!string.IsNullOrEmpty(Guid))
                {
                    return Guid;
                }
                return CharCode;
            }
        }

        public abstract int TabNum
        { get; set; }

        public abstract int RowIndex
        { get; set; }

        public abstract void SaveValue(SimpleVisualDocument.PropertyInfo propertyInfo, object value, bool dictionarySelection);


        /// <summary>
        /// Дополнительная информация о подписях, строка которая выводится в место заванное тегом %SIGNERINFO%
        /// </summary>
        public string SignsDescription
        {
            get;
            set;
        }

        /// <summary>
        /// Печатать или нет оттиски подписей.
        /// </summary>
        public bool PrintSignImages {get; set;}

        public bool PrintStatusStamps { get; set; }

        public abstract string GetRefBookValue(MELVILIA.Document.MetaInfo.PropertyXInfo propertyXInfo, string value);

        /// <summary>
        /// Снимок изображений подписанта, пишется в документ при печати
        /// </summary>
        public abstract List<ReportSignerItem> SignerImages
        {
            get;
            set;
        }

        public bool RouteTableChanged { get; set; }
       
        public abstract event DataFieldChanged FieldChanged;

        public abstract void AddTableRow(int table, int beforeRow);

        public abstract bool RemoveTableRow(int table, int row);

        #region Выдает данные для дополнительных таблиц
        public abstract Dictionary<string, object> GetRecord(System.Data.DataTable table, string num, string caption);
        #endregion Выдает данные для дополнительных таблиц
        #endregion Методы
        /// <summary>
        /// Отображение последнего вложенного в печатную форму изображения QR кода.
        /// </summary>
        public List<System.Drawing.Image> SignQRImageList { get; set; }
        /// <summary>
        /// Количество вывода свойства типа ReportImageField.
        /// 2-7 это проставление подписей от визируюших
        /// </summary>
        private const int FIRST_FORWARD_NUM = 2; 
        private const int FIRST_BACKWARD_NUM = 5; 
        private const int SECOND_FORWARD_NUM = 7; 
        private const int SECOND_BACKWARD_NUM = 10; 
        /// <summary>
        /// Outgoing signers walk slots 2, 7, 8, 9 and incoming ones 5, 10, 11, 12 (see
        /// NextForwardNum and NextBackwardNum); each MAX value is the last slot of its walk.
        /// </summary>
        private const int MAX_FORWARD_NUM  = 9; 
        private const int MAX_BACKWARD_NUM = 12; 
        /// <summary>
        /// Stamp slots 3 and 6 fall outside both walks, so stamp and signer slots never overlap.
        /// </summary>
        private const int FORWARD_STAMP_NUM = 3; 
        private const int BACKWARD_STAMP_NUM = 6; 

        /// <summary>
        /// Text values keyed by tag name. A key exists for each tag the form declares, so
        /// ContainsKey tells FillTempStorage which slots it may use; each fill resets values to
        /// null but keeps the keys.
        /// </summary>
        protected Dictionary<string, string> _TempValueStorage = new Dictionary<string, string>();
        /// <summary>
        /// Bitmaps keyed by IMAGEFIELD slot names or by extended image field names; a null value
        /// means the key exists but received no image in the last fill.
        /// </summary>
        protected Dictionary<string,System.Drawing.Bitmap> _ImageStorage = new Dictionary<string,System.Drawing.Bitmap>();
        /// <summary>
        /// Extended image fields that FillTempStorage matches to signers by side and SignPosition;
        /// the base class only reads this list.
        /// </summary>
        protected List<ReportImageFieldInfo> _NewImageFields = new List<ReportImageFieldInfo>();
        /// <summary>
        /// FormattedValuesProviderSimple calls this from its constructor; it must create a key for
        /// every temp-storage tag before FillTempStorage runs.
        /// </summary>
        protected abstract void InitializeTempStorage();

        /// <summary>
        /// A true result with a null value means the tag is declared but was left unfilled by the
        /// last FillTempStorage.
        /// </summary>
        public bool TryGetTempStorageValue(string name, out string value)
        {
            return _TempValueStorage.TryGetValue(name, out value);
        }

        public bool TryGetImage(string name, out Bitmap img)
        {
            return _ImageStorage.TryGetValue(name, out img);
        }

        /// <summary>
        /// Returns the found property's extended property table, or null when TryGetProp finds no
        /// property by that name.
        /// </summary>
        public HybridDictionary GetExtProps(string propName)
        {
            if (TryGetProp(propName, out var pInfo))
                return pInfo.PXInfo.ExtendedProperties;
            return null;
        }

        /// <summary>
        /// Получает информацию о документе, сочетание куда и кем убыл документ
        /// </summary>
        public abstract Bitmap GetStatusStamp(); 

        public abstract MELVILIA.Document.Data.DocumentRowMerge[] GetMerges();

      

        /// <summary>
        /// Decodes the bytes into a bitmap and calls MakeTransparent on it; any failure, including
        /// null or undecodable data, is swallowed and gives null.
        /// </summary>
        private Bitmap MakeImage(byte[] imageData)
        {
            Bitmap img = null;
            try
            {
                 using (System.IO.MemoryStream ms = new System.IO.MemoryStream(imageData))
                { 
                img = new Bitmap(ms);
                img.MakeTransparent();
            }
            }
            catch { }
            return img;
        }

        /// <summary>
        /// Refills both dictionaries and returns the names of the text tags it set, starting with
        /// SIGNERINFO. Names can repeat when several stamps share a side. With SignerImages null
        /// only SIGNERINFO is set and returned.
        /// </summary>
        public List<string> FillTempStorage()
        {
            List<string> properties = new List<string>();
            //Ability to find the value in undefined field.
            foreach(string key in new List<string>(_TempValueStorage.Keys))
                _TempValueStorage[key] = null;
            // Clearing runs over copies of the key lists so values can be written while walking
            // them; a signer dropped this time leaves no image from an earlier fill, and the kept
            // keys still mark slots as declared.
            foreach (string key in new List<string>(_ImageStorage.Keys))
                _ImageStorage[key] = null;
            // The indexer adds the key if missing, so SIGNERINFO is set and listed even when the
            // form never declared it.
            _TempValueStorage[SIGNERINFO] = SignsDescription;
            properties.Add(SIGNERINFO);
            //Формирование тэгов с подписантами документа по порядку. 
            //Если обычная подпись или виза (в документах исходящих) проставляем слева.
            //В документах входящих - справа.
            //Stamp - только справа.
            //Обычная подпись в исходящих - справа.
            //Заведомо заблокированные для слева от 2 до 9
            //Заведомо заблокированные для справа от 5 до 12
            if (SignerImages == null)
                return properties;
            // These counters live across the whole signer loop, so each non-stamp signer takes the
            // next declared slot on its side; stamps never move them.
            int nextForwardNum = FIRST_FORWARD_NUM;
            int nextBackwardNum = FIRST_BACKWARD_NUM;
            foreach (var signerImage in SignerImages)
            {
                // Decoded once per signer here; the extended-field pass below decodes the same
                // data again for each field it fills.
                Bitmap img = MakeImage(signerImage.ImageData);
                // Stamps go to fixed slots, 3 for outgoing and 6 for incoming, without checking
                // whether the form declares them; a later stamp on the same side overwrites the
                // earlier one while its tag names are added to the list again.
                if (signerImage.IsStamp)
                {
                    //Stamp - справа. Две определена в документации, три и шесть - пользовательские.
                    _ImageStorage[signerImage.IsOutgoing ? IMAGEFIELD + FORWARD_STAMP_NUM : IMAGEFIELD + BACKWARD_STAMP_NUM] = img;
                    _TempValueStorage[signerImage.IsOutgoing? POSNAME + FORWARD_STAMP_NUM: POSNAME + BACKWARD_STAMP_NUM] = signerImage.SignerName;
                    properties.Add(signerImage.IsOutgoing ? POSNAME + FORWARD_STAMP_NUM : POSNAME + BACKWARD_STAMP_NUM);
                    _TempValueStorage[signerImage.IsOutgoing ? POSTNAME + FORWARD_STAMP_NUM : POSTNAME + BACKWARD_STAMP_NUM] = signerImage.PosName;
                    properties.Add(signerImage.IsOutgoing ? POSTNAME + FORWARD_STAMP_NUM : POSTNAME + BACKWARD_STAMP_NUM);
                }
                else
                {
                    // Example with only POSNAME2 and POSNAME8 declared: the first outgoing signer
                    // fills slot 2 and the counter moves to 7; the second finds 7 undeclared,
                    // moves to 8 and fills it; the third finds 9 undeclared, cannot advance and is
                    // dropped, as is every later outgoing signer.
                    if(signerImage.IsOutgoing)
                    {
                        // Skips numbers the form does not declare. If the walk runs past 9 the
                        // counter moves beyond it, so the check below drops the signer.
                        while (!_TempValueStorage.ContainsKey(POSNAME + nextForwardNum) && !_TempValueStorage.ContainsKey(IMAGEFIELD + nextForwardNum))
                        {
                            if (!NextForwardNum(ref nextForwardNum))
                            {
                                nextForwardNum = MAX_FORWARD_NUM + 1;
                                break;
                            }
                        }
                        if (nextForwardNum <= MAX_FORWARD_NUM)
                        {
                            // A slot counts as declared through either its POSNAME or its
                            // IMAGEFIELD key, so POSNAME is written here even when only IMAGEFIELD
                            // was declared, which creates the key.
                            _TempValueStorage[POSNAME + nextForwardNum] = signerImage.SignerName;
                            properties.Add(POSNAME + nextForwardNum);
                            _ImageStorage[IMAGEFIELD + nextForwardNum] = img;
                            // POSTNAME, unlike POSNAME, is written only when the form declares it
                            // for this slot.
                            if (_TempValueStorage.ContainsKey(POSTNAME + nextForwardNum))
                            {
                                _TempValueStorage[POSTNAME + nextForwardNum] = signerImage.PosName;
                                properties.Add(POSTNAME + nextForwardNum);
                            }
                            // After slot 9 no step is possible, so the counter is parked at 10 and
                            // the range check drops every later outgoing signer.
                            if (!NextForwardNum(ref nextForwardNum))
                                nextForwardNum = MAX_FORWARD_NUM + 1;
                        }
                    }
                    else
                    {
                        // Incoming signers follow the same rules over slots 5, 10, 11 and 12.
                        while (!_TempValueStorage.ContainsKey(POSNAME + nextBackwardNum) && !_TempValueStorage.ContainsKey(IMAGEFIELD + nextBackwardNum))
                        {
                            if (!NextBackwardNum(ref nextBackwardNum))
                            {
                                nextBackwardNum = MAX_BACKWARD_NUM + 1;
                                break;
                            }
                        }
                        if (nextBackwardNum <= MAX_BACKWARD_NUM)
                        {
                            _TempValueStorage[POSNAME + nextBackwardNum] = signerImage.SignerName;
                            properties.Add(POSNAME + nextBackwardNum);
                            _ImageStorage[IMAGEFIELD + nextBackwardNum] = img;
                            if (_TempValueStorage.ContainsKey(POSTNAME + nextBackwardNum))
                            {
                                _TempValueStorage[POSTNAME + nextBackwardNum] = signerImage.PosName;
                                properties.Add(POSTNAME + nextBackwardNum);
                            }
                            if (!NextBackwardNum(ref nextBackwardNum))
                                nextBackwardNum = MAX_BACKWARD_NUM + 1;
                        }
                    }
                }
            }

            #region Расширенные поля для изображений в маршруте.

            // Second pass, independent of the slot counters: fills extended image fields by side,
            // and for non-stamps also by order within the side.
            if (_NewImageFields.Count > 0
                && SignerImages.Count > 0)
            {
                // Two side counters by default; when every signer carries a Side of 0 or more the
                // array is sized to the largest Side plus one, e.g. Sides 0, 2 and 1 give three
                // counters.
                var adressatsIndices = new int[2];
                var allSignerImagesAreAdressate = SignerImages.All(image => image.Side > -1);
                if (allSignerImagesAreAdressate)
                {

                    var maxSideNumber = SignerImages.Max(img => img.Side) + 1;
                    adressatsIndices = new int[maxSideNumber];
                }

                foreach (var signerImage in SignerImages)
                {
                    var foundImageFields = new List<ReportImageFieldInfo>();
                    int side;
                    if (allSignerImagesAreAdressate)
                    {
                        side = signerImage.Side;
                        
                    }
                    else
                    {
                        // When any signer lacks a Side, every signer is placed by direction
                        // instead: incoming on side 1, outgoing on side 0, ignoring any Side they
                        // do carry.
                        side = !signerImage.IsOutgoing ? 1 : 0;
                    }

                    // Every stamp field on the signer's side receives the stamp; fields without an
                    // ImageType have a null IsStamp and never match, because the lifted comparison
                    // with a bool is false.
                    if (signerImage.IsStamp)
                        foundImageFields.AddRange(_NewImageFields.Where(x => (x.IsStamp == signerImage.IsStamp
                                                                             && x.SideNumber == side)));
                    else
                    {
                        // A non-stamp signer fills the fields whose SignPosition equals the number
                        // of non-stamp signers placed before it on that side, e.g. the second
                        // outgoing signer on side 0 matches SignPosition 1; the counter advances
                        // even when no field matches.
                        foundImageFields.AddRange(
                                _NewImageFields.Where(x => (
                                                               x.IsStamp == signerImage.IsStamp
                                                               && x.SideNumber == side
                                                               && x.SignPosition == adressatsIndices[side])));
                        adressatsIndices[side]++;
                    }

                    foreach (var newImageField in foundImageFields)
                    {

                        // Each matched field gets its own freshly decoded bitmap, so no two fields
                        // share a Bitmap instance.
                        _ImageStorage[newImageField.Name] = MakeImage(signerImage.ImageData);
                    }
                }
            }

            #endregion

            return properties;
        }

        /// <summary>
        /// Steps through 2, 7, 8, 9: from 2 it jumps to 7, otherwise it adds one, and at 9 or above
        /// it returns false and leaves the value unchanged.
        /// </summary>
        private bool NextForwardNum(ref int nextForwardNum)
        {
            if (nextForwardNum == FIRST_FORWARD_NUM)
            {
                nextForwardNum = SECOND_FORWARD_NUM;
                return true;
            }
            if (nextForwardNum >= MAX_FORWARD_NUM)
                return false;
            nextForwardNum++;
            return true;
        }

        /// <summary>
        /// Same walk for incoming slots: from 5 it jumps to 10, then 11 and 12, and returns false
        /// at 12 or above.
        /// </summary>
        private bool NextBackwardNum(ref int nextBackwardNum)
        {
            if (nextBackwardNum == FIRST_BACKWARD_NUM)
            {
                nextBackwardNum = SECOND_BACKWARD_NUM;
                return true;
            }
            if (nextBackwardNum >= MAX_BACKWARD_NUM)
                return false;
            nextBackwardNum++;
            return true;

        }

        //скопировали из SimpleVisualDocument.CreateStyleForCellFormat
        public Style ApplyFormat(Style style, DocumnetRowCellFormat fmt)
        {
            // Every change is made on style.Clone() and that clone is returned; only format parts
            // that have a value override the cloned style.
            Style res = style.Clone();

            if (fmt.BackColor.HasValue)
            {

                // Only R, G and B are taken, so the resulting colour is fully opaque; it becomes
                // ParentBackColor as well.
                System.Drawing.Color backColor = System.Drawing.Color.FromArgb(fmt.BackColor.Value.R, fmt.BackColor.Value.G, fmt.BackColor.Value.B);
                res.BackColor = backColor;
                res.ParentBackColor = backColor;
            }

            if (fmt.ForeColor.HasValue)
            {
                res.ForeColor = fmt.ForeColor.Value;
            }

            if (fmt.FontBold.HasValue)
                res.Bold = fmt.FontBold.Value;
            if (fmt.FontItalic.HasValue)
                res.Italic = fmt.FontItalic.Value;
            if (fmt.FontUnderline.HasValue)
                res.Underlined = fmt.FontUnderline.Value;
            if (fmt.FontSize.HasValue)
            {
                // The stored size is divided by 19.999874, e.g. 240 gives about 12.0.
                res.FontSize = fmt.FontSize.Value / 19.999874f;
            }
            if (fmt.LeftIdent.HasValue)
                res.ParagraphIndentTwips = fmt.LeftIdent.Value;


            // An alignment value other than these three leaves the cloned alignment unchanged.
            if (fmt.Align.HasValue)
            {
                switch (fmt.Align.Value)
                {
                    case DocumnetRowCellFormat.HAlign.Center:
                        res.HorisontalAlignment = Alignment.Center;
                        break;
                    case DocumnetRowCellFormat.HAlign.Left:
                        res.HorisontalAlignment = Alignment.Left;
                        break;
                    case DocumnetRowCellFormat.HAlign.Right:
                        res.HorisontalAlignment = Alignment.Right;
                        break;
                }
            }

            // Unlike the parts above, the four borders are assigned from fmt without any HasValue
            // check.
            res.BorderLeft = fmt.BorderLeft;
            res.BorderRight = fmt.BorderRight;
            res.BorderTop = fmt.BorderTop;
            res.BorderBottom = fmt.BorderBottom;

            style = res;

            return style;
        }
    }

    /// <summary>
    /// Read-only provider over a SimpleVisualDocument; each instance is bound either to the header
    /// (table 0, row 0) or to one row of another table.
    /// </summary>
    public class FormattedValuesProviderSimple:FormattedValuesProviderBase
    {
        private IDocValueFormatter _Formatter;
        private bool _ForExport;
        private SimpleVisualDocument _SimpleDoc;
        private SimpleVisualDocument.DocumentRow _Row;
        /// <summary>
        /// Null for header providers; TryGetValue, TryGetProp, TryGetValueRaw and GetMerges use
        /// that to choose between this row's table and table 0.
        /// </summary>
        private SimpleVisualDocument.DocumentTable _DocTable;
        private readonly string _CharCode;
        private readonly string _Guid;
        public override int TabNum { get; set; }
        public override int RowIndex { get; set; }

        public override string CharCode
        {
            get { return _CharCode; }
        }

        public override string Guid {
            get { return _Guid; }
        }
		
        /// <summary>
        /// InitializeTempStorage runs last because it reads _SimpleDoc, which must be set first.
        /// </summary>
        public FormattedValuesProviderSimple(bool forExport, SimpleVisualDocument doc, IDocValueFormatter formatter)
        {
            _ForExport = forExport;
            _SimpleDoc = doc;
            _CharCode = doc.CharCode;
            _Guid = doc.Guid;
            _Formatter = formatter;
            InitializeTempStorage();
        }

        /// <summary>
        /// tabNum 0 always binds row 0 and leaves _DocTable null, so CreateForTable(0, 5) still
        /// reads the header while RowIndex reports 5. The new provider starts with its own unfilled
        /// storage and does not receive SignerImages, SignsDescription or CoProvider.
        /// </summary>
        public override FormattedValuesProviderBase CreateForTable(int tabNum, int rowNum)
        {
            FormattedValuesProviderSimple res = new FormattedValuesProviderSimple(_ForExport, _SimpleDoc, _Formatter);
            res._Formatter = _Formatter;
            if (tabNum == 0)
            {
                res._Row = _SimpleDoc.GetTable(0).GetRow(0);
            }
            else
            {
                res._DocTable = _SimpleDoc.GetTable(tabNum);
                res._Row = res._DocTable.GetRow(rowNum);
            }
            res.TabNum = tabNum;
            res.RowIndex = rowNum;
            return res;
        }

        public override int GetTableRowsCount(int tabNum)
        {
            return _SimpleDoc.GetTable(tabNum).RowsCount;
        }

        /// <summary>
        /// Finds the name in the bound table or in table 0, passes the cell text through _Formatter
        /// and, when the cell has a format, replaces style with ApplyFormat's result; otherwise
        /// style is untouched. An unknown name gives an empty string and false.
        /// </summary>
        public override bool TryGetValue(string name, out string value, ref Style style)
        {
            MELVILIA.Document.Data.DocumnetRowCellFormat fmt = null;
            bool found = false;
            value = null;
            if (_DocTable != null)
            {
                var propInfo = _DocTable.GetPropertyInfoByName(name);
                if (propInfo != null)
                {
                    _Row.GetValueAndFormat(propInfo, out value, out fmt);
                    value = _Formatter.GetFormattedValue(propInfo.PXInfo, value);
                    found = true;
                }
            }
            else
            {
                SimpleVisualDocument.DocumentTable tab = _SimpleDoc.GetTable(0);
                var propInfo = tab.GetPropertyInfoByName(name);
                if (propInfo != null)
                {
                    tab.GetRow(0).GetValueAndFormat(propInfo, out value, out fmt);
                    value = _Formatter.GetFormattedValue(propInfo.PXInfo, value);
                    found = true;
                }
            }
            if (fmt != null)
                style = ApplyFormat(style, fmt);

            if (found)
                return true;

            value = String.Empty;
            return false;
        }

        /// <summary>
        /// Uses the same table choice as TryGetValue, with the extra true argument passed to
        /// GetPropertyInfoByName.
        /// </summary>
        public override bool TryGetProp(string name, out SimpleVisualDocument.PropertyInfo pInfo)
        {
            if (_DocTable != null)
            {
                pInfo = _DocTable.GetPropertyInfoByName(name, true);
                return pInfo != null;
            }
            else
            {
                SimpleVisualDocument.DocumentTable tab = _SimpleDoc.GetTable(0);
                pInfo = tab.GetPropertyInfoByName(name, true);
                return pInfo != null;
            }
        }

        public override DocumentRowMerge[] GetMerges()
        {
            if (_DocTable != null && _Row != null)
                return _Row.GetMerges();
            return null; //шапка пока не объединяется, еще рано о её объединении допускать
        }

        /// <summary>
        /// Returns the index of the first table whose properties include the name, skipping null
        /// tables; a name found in no table also gives 0, the header's index.
        /// </summary>
        public override int GetTableIndex(string propertyName)
        {
            for(int i = 0; i < _SimpleDoc.TableCount; i++)
            {
                var tab = _SimpleDoc.GetTable(i);
                if (tab != null)
                    if (tab.GetPropertyInfoByName(propertyName, true) != null)
                        return i;
            }
            return 0;
        }

        public override void SaveValue(SimpleVisualDocument.PropertyInfo propertyInfo, object value, bool dictionarySelection)
        {
            // Writing is not available through this provider; AddTableRow, RemoveTableRow,
            // GetRefBookValue and GetRecord throw likewise.
            throw new NotSupportedException();
        }

        /// <summary>
        /// Returns the stored string with no formatting and no style; in a row the value is read by
        /// the property's PXInfo.Name, in the header by the name passed in.
        /// </summary>
        public override bool TryGetValueRaw(string name, out string value)
        {
            if (_DocTable != null)
            {
                var propInfo = _DocTable.GetPropertyInfoByName(name);
                if (propInfo != null)
                {
                    value = _Row.GetStringValue(propInfo.PXInfo.Name);
                    return true;
                }
            }
            else
            {
                var tab = _SimpleDoc.GetTable(0);
                if (tab.GetPropertyInfoByName(name) != null)
                {
                    value = tab.GetRow(0).GetStringValue(name);
                    return true;
                }
            }
            value = String.Empty;
            return false;
        }

        public override string GetRefBookValue(MELVILIA.Document.MetaInfo.PropertyXInfo propertyXInfo, string value)
        {
            throw new NotSupportedException();
        }

        public override event DataFieldChanged FieldChanged;

        public override void AddTableRow(int table, int beforeRow)
        {
            throw new NotSupportedException();
        }

        public override bool RemoveTableRow(int table, int row)
        {
            throw new NotSupportedException();
        }

        public override List<ReportSignerItem> SignerImages { get; set; }

        protected override void InitializeTempStorage()
        {
            // Данные для тэгов записывается в отдельный словарь для отображения в ImageFieldForm

            foreach (var prop in _SimpleDoc.GetTable(0).Props)
            {
                // Only keys are created, with null values; FillTempStorage uses these keys to tell
                // which signer slots the form declares.
                if (prop.SourceIsTempStorage)
                    _TempValueStorage[prop.PXInfo.Name] = null;
            }
        }

        /// <summary>
        /// Maps the document's Status string to a bundled image; any other status, including null,
        /// gives null.
        /// </summary>
        public override System.Drawing.Bitmap GetStatusStamp()
        {
            switch (_SimpleDoc.Status)
            {
                case "accepted":
                    return DocEngine.Resources.Images.imgDocImported;
                case "rejected":
                    return DocEngine.Resources.Images.imgDocReturned;
                case "delivered":
                    return DocEngine.Resources.Images.imgDocDelivered;
                case "revoked":
                    return DocEngine.Resources.Images.blocked;
                default:
                    return null;
            }
        }

        public override Dictionary<string, object> GetRecord(System.Data.DataTable table, string num, string caption)
        {
            throw new NotSupportedException();
        }
    }
}
