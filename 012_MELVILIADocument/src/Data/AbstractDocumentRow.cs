/*
 * Keeps one row of a document or of a document table as an array of values indexed by each
 * property's Index, with a bit set of non-editable cells, a per-cell format array and a list of
 * merged-cell regions. The row finds its property list through the owning Document's class when
 * DocumentTable is null, and through the table otherwise. Reads and writes go through ResizeData,
 * which lazily allocates or grows all three per-cell arrays to the index in use. SetValue converts
 * input to the property type and then reports the change to the Document. The row also exposes its
 * properties to data binding through ICustomTypeDescriptor, and it packs formats and merges into
 * byte buffers and unpacks them again.
 */
using System;
using System.Text;
using System.ComponentModel;
using System.Reflection;
using MELVILIA.Document.Data.Binding;
using System.IO;

namespace MELVILIA.Document.Data
{
  [Serializable]
  public abstract class AbstractDocumentRow : IDocumentRow, ICustomTypeDescriptor
  {
    #region Поля класу.

    /// <summary>
    /// Property values, one slot per property Index. Table-typed properties hold a DocumentTable
    /// object here.
    /// </summary>
    private object[] prRowData;
    /// <summary>
    /// Logical length of prRowData. ResizeData compares against it to decide whether the array must
    /// grow.
    /// </summary>
    private int prDataLen;
    /// <summary>
    /// Bit set with one bit per property Index. A set bit means the cell is not editable, and a
    /// clear bit or a missing byte means editable.
    /// </summary>
    protected byte[] prRowDataEditable;
    /// <summary>
    /// Per-cell formats indexed by property Index. A slot stays null until SetFormat stores
    /// something.
    /// </summary>
    protected DocumnetRowCellFormat[] prCellsFormat;
    protected DocumentRowMerge[] prMerges;
    /// <summary>
    /// Descriptor collection that GetProperties builds once and caches. ResetPropertyDescriptor
    /// discards and rebuilds it.
    /// </summary>
    protected PropertyDescriptorCollection prPropDescr;

    #endregion //Поля класу.
    #region Абстрактні властивості, методи.

    public abstract int RowIndex {get;}

    /// <summary>
    /// Таблиця, що містить даний рядок.
    /// </summary>
    public abstract IDocumentTable DocumentTable {get;}

    public abstract MetaInfo.PropertyInfo[] Properties {get;}

    public abstract Document Doc { get;}

    public abstract byte[] GetSerializationBuffer();
    public abstract void SetSerializationBuffer(byte[] rowData);

    #endregion //Абстрактні властивості, методи. 
    #region Допоміжні методи та поля.

    /// <summary>
    /// Ensures every per-cell array can hold newLength entries. The arrays only ever grow here, and
    /// newLength must be at least 1 for index newLength-1 to exist.
    /// </summary>
    private void ResizeData(int newLength)
    {
      // On first use the value array is sized to the full property count, so later indexes inside
      // that count need no further resize.
      if (prRowData == null)
      {
        MetaInfo.PropertyInfo[] lProps;
        if (DocumentTable == null)
        {
          lProps = this.Doc.Class.Properties;
        }
        else
        {
          lProps = this.DocumentTable.Properties;
        }
        Array.Resize<object>(ref prRowData, lProps.Length);
        prDataLen = lProps.Length;
      }
      if (prDataLen < newLength)
      {
        Array.Resize<object>(ref prRowData, newLength);
        prDataLen = newLength;
      }

      // One byte holds eight flags. For newLength 8, (8>>3)+1 gives 2 bytes, one more than index 7
      // strictly needs, so an index never falls past the end.
      int lByteForNewLength = (newLength >> 3) + 1;
      if (prRowDataEditable == null)
      {
        prRowDataEditable = new byte[lByteForNewLength];
      }
      else
      {
        if (prRowDataEditable.Length < lByteForNewLength)
          Array.Resize<byte>(ref prRowDataEditable, lByteForNewLength);
      }

      if (prCellsFormat == null)
      {
        prCellsFormat = new DocumnetRowCellFormat[newLength];
      }
      else
      {
        if (prCellsFormat.Length < newLength)
          Array.Resize<DocumnetRowCellFormat>(ref prCellsFormat, newLength);
      }
    }

    /// <summary>
    /// Hook for derived rows; does nothing here.
    /// </summary>
    protected internal virtual void InitForNewRow() { }
    
    /// <summary>
    /// Hook for derived rows; does nothing here. SetValue reports changes through
    /// Doc.CallDocumentChangedValue rather than through this method.
    /// </summary>
    internal virtual void CallDocumentChangedValue(string tableName, string field, int row) { }

    /// <summary>
    /// Gives a fresh row its value slots and creates an empty DocumentTable for each table-typed
    /// property. For a table row the property list comes from the owning property's PropertyTable,
    /// looked up by the table's Name.
    /// </summary>
    protected void InitNewRow()
    {
      MetaInfo.PropertyInfo[] props = 
        DocumentTable == null ?
        Doc.Class.Properties :
        Doc.Class.GetPropertyByName(DocumentTable.Name).PropertyTable;

      foreach (var pInfo in props)
      {
        ResizeData(pInfo.Index + 1);
        if (pInfo.Type == MetaInfo.TypeProperty.typeTable)
        {
          // Only empty slots get a new table, so running this again keeps existing nested tables
          // and their rows.
          if (prRowData[pInfo.Index] == null)
          {
            DocumentTable table = new DocumentTable();
            table.prDocument = Doc;
            table.prPropertyInfo = pInfo;
            prRowData[pInfo.Index] = table;
          }
        }
      }
    }

    #endregion //Допоміжні методи та поля.
    #region Методи.

    public virtual void Clear()
    {
      prRowData = null;
      prDataLen = 0;
      prRowDataEditable = null;
    }

    #region Отримання значень властивостей.

    /// <summary>
    /// Отримання значення властивості.
    /// </summary>
    /// <param name="field_name">Назва властивості</param>
    public virtual object GetValue(string field_name)
    {
      return GetValue(GetPropertyInfoByName(field_name));
    }
    /// <summary>
    /// Отримання значення властивості.
    /// </summary>
    /// <param name="pInfo">Представлення класу властивості</param>
    public virtual object GetValue(MetaInfo.PropertyInfo pInfo)
    {
      // An unknown property or a row that never stored a value yields null, and ResizeData is
      // skipped, so reading alone does not allocate the arrays.
      if (pInfo == null)
        return null;

      if (prRowData == null)
        return null;
      // Grows the arrays when the index lies beyond the current length, so a property added after
      // the row was filled reads as null instead of throwing.
      ResizeData(pInfo.Index + 1);
      return prRowData[pInfo.Index];
    }

    /// <summary>
    /// Признак редагованності властивості.
    /// </summary>
    /// <param name="field_name">Назва властивості</param>
    /// <returns></returns>
    public bool GetEditable(string field_name)
    {
      return
        GetEditable(GetPropertyInfoByName(field_name));
   }
    /// <summary>
    /// Признак редагованності властивості.
    /// </summary>
    /// <param name="pInfo">Представлення класу властивості</param>
    public bool GetEditable(MetaInfo.PropertyInfo pInfo)
    {
      // Bit lookup: for Index 10 the byte is 10>>3 = 1 and the mask is 1<<(10&7) = 4. A clear bit,
      // or an index beyond the array, reports the cell as editable.
      if (prRowDataEditable != null && (pInfo.Index >> 3) < prRowDataEditable.Length)
      {
        int lIndex = pInfo.Index >> 3;
        int lMask = 1 << (pInfo.Index & 7);
        return (prRowDataEditable[lIndex] & lMask) == 0;
      }
      return true;
    }

    /// <summary>
    /// Форматування комірки в рядку документа.
    /// </summary>
    /// <param name="field_name">Назва властивості</param>
    /// <returns></returns>
    public DocumnetRowCellFormat GetFormat(string field_name)
    {
      return GetFormat(GetPropertyInfoByName(field_name));
    }
    /// <summary>
    /// Форматування комірки в рядку документа.
    /// </summary>
    /// <param name="pInfo">Представлення класу властивості</param>
    public DocumnetRowCellFormat GetFormat(MetaInfo.PropertyInfo pInfo)
    {
      // As in GetValue, null is returned without allocating when the property is unknown or no
      // format was ever stored.
      if (pInfo == null)
        return null;

      if (prCellsFormat == null)
      {
        return null;
      }
      ResizeData(pInfo.Index + 1);
      return prCellsFormat[pInfo.Index];
    }

    /// <summary>
    /// Отримання строкового значення властивості.
    /// </summary>
    /// <param name="field_name">Назва властивості</param>
    public string GetStringValue(string field_name)
    {
      return
        GetStringValue(GetPropertyInfoByName(field_name));
    }
    /// <summary>
    /// Отримання строкового значення властивості.
    /// </summary>
    /// <param name="pInfo">Представлення класу властивості</param>
    public string GetStringValue(MetaInfo.PropertyInfo pInfo)
    {
      // Formats the raw value for display in the current culture; the conversion itself is done by
      // ConvertorPropertyValue.
      return
        ConvertorPropertyValue.GetStringValueCurrentCulture(pInfo, GetValue(pInfo));
    }

    /// <summary>
    /// Отримання строкового значення властивості. У форматі, що записується в базу.
    /// </summary>
    /// <param name="field_name">Назва властивості</param>
    public string GetStringValueStore(string field_name)
    {
      return
        GetStringValueStore(GetPropertyInfoByName(field_name));
    }
    /// <summary>
    /// Отримання строкового значення властивості. У форматі, що записується в базу.
    /// </summary>
    /// <param name="pInfo">Представлення класу властивості</param>
    public string GetStringValueStore(MetaInfo.PropertyInfo pInfo)
    {
      // Produces the text form used for storage, as opposed to the display form from
      // GetStringValue.
      return
        ConvertorPropertyValue.GetValueStore(pInfo, GetValue(pInfo));
    }

    public decimal GetDecimalValue(string field_name)
    {
      // Convert.ToDecimal returns 0 for a null value, so an unset cell reads as 0 rather than
      // throwing.
      return
        Convert.ToDecimal(GetValue(field_name), System.Globalization.CultureInfo.InvariantCulture);
    }
    public decimal GetDecimalValue(MetaInfo.PropertyInfo pInfo)
    {
      return
        Convert.ToDecimal(GetValue(pInfo), System.Globalization.CultureInfo.InvariantCulture);
    }

    public long GetLongValue(string field_name)
    {
      // A null value converts to 0.
      return Convert.ToInt64(GetValue(field_name), System.Globalization.CultureInfo.InvariantCulture);
    }
    public long GetLongValue(MetaInfo.PropertyInfo pInfo)
    {
      return Convert.ToInt64(GetValue(pInfo), System.Globalization.CultureInfo.InvariantCulture);
    }
    public DateTime? GetDateValue(string field_name)
    {
      // An unset cell gives null instead of the DateTime.MinValue that Convert.ToDateTime would
      // produce for null.
      if (GetValue(field_name) == null) return null;
      return Convert.ToDateTime(GetValue(field_name), System.Globalization.CultureInfo.InvariantCulture);
    }
    public DateTime? GetDateValue(MetaInfo.PropertyInfo pInfo)
    {
      if (GetValue(pInfo) == null) return null;
      return Convert.ToDateTime(GetValue(pInfo), System.Globalization.CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Same conversion as GetDateValue; no separate time handling is done here.
    /// </summary>
    public DateTime? GetDateTimeValue(string field_name)
    {
      if (GetValue(field_name) == null) return null;
      return Convert.ToDateTime(GetValue(field_name), System.Globalization.CultureInfo.InvariantCulture);
    }
    public DateTime? GetDateTimeValue(MetaInfo.PropertyInfo pInfo)
    {
      if (GetValue(pInfo) == null) return null;
      return Convert.ToDateTime(GetValue(pInfo), System.Globalization.CultureInfo.InvariantCulture);
    }
    public DateTime? GetTimeValue(string field_name)
    {
      if (GetValue(field_name) == null) return null;
      // Parses the current-culture display text from GetStringValue, not the stored object, so the
      // result depends on the display format.
      return DateTime.Parse(GetStringValue(field_name));
    }
    public Guid GetGUIDValue(string field_name)
    {
      // Unboxing cast: an unset (null) cell makes it throw, and any value other than a boxed Guid
      // fails the cast.
      return (Guid)GetValue(field_name);
    }
    public Guid GetGUIDValue(MetaInfo.PropertyInfo pInfo)
    {
      return (Guid)GetValue(pInfo);
    }
    public bool GetBoolValue(string field_name)
    {
      // A null value converts to false.
      return Convert.ToBoolean(GetValue(field_name), System.Globalization.CultureInfo.InvariantCulture);
    }
    public bool GetBoolValue(MetaInfo.PropertyInfo pInfo)
    {
      return Convert.ToBoolean(GetValue(pInfo), System.Globalization.CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Отримання значення табличної властивості.
    /// </summary>
    /// <param name="field_name">Назва властивості</param>
    public virtual IDocumentTable GetTable(string field_name)
    {
      // Returns null when the property is missing or its value is not a table.
      return GetValue(field_name) as IDocumentTable;
    }

    #endregion //Отримання значень властивостей.

    #region Встановлення значень властивостей.

    public void SetValue(string field_name, object value)
    {
      // Uses the application culture from MELVILIAEnvironment for parsing text input.
      SetValue(field_name, value, MELVILIA.Config.MELVILIAEnvironment.AppCulture);
    }
    /// <summary>
    /// Unlike the PropertyInfo overloads of GetValue and SetFormat, an unknown field name here
    /// throws instead of being ignored.
    /// </summary>
    public void SetValue(string field_name, object value, System.Globalization.CultureInfo culture)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(field_name);
      if (pInfo == null)
      {
        throw new Exception(
          string.Concat(
            "Неможливо присвоїти значення. Не знайдено відповідне поле в документі.",
            " ",
            "Назва поля: \"", field_name, "\"."));
      }

      SetValue(pInfo, value, culture);
    }

    /// <summary>
    /// Встановлення нового значення для властивості.
    /// </summary>
    /// <param name="pInfo">Представлення класу властивості</param>
    /// <param name="value">Нове значення для властивості</param>
    public void SetValue(MELVILIA.Document.MetaInfo.PropertyInfo pInfo, object value)
    {
      SetValue(pInfo, value, MELVILIA.Config.MELVILIAEnvironment.AppCulture);
    }
    /// <summary>
    /// Normalises, converts and stores a value, then tells the Document which field of which row
    /// changed. Every SetValue overload ends here, so the change notification is raised on each
    /// assignment.
    /// </summary>
    public void SetValue(MELVILIA.Document.MetaInfo.PropertyInfo pInfo, object value, System.Globalization.CultureInfo culture)
    {
      // Database nulls are stored as plain null, which RowEmpty and the getters treat as unset.
      if (value == DBNull.Value)
      {
        value = null;
      }

      object valRes = ConvertorPropertyValue.ConvertToPropertyType(pInfo, value, culture);

      if (valRes != null)
      {
        if (
          pInfo.Type == MetaInfo.TypeProperty.typeDate ||
          pInfo.Type == MetaInfo.TypeProperty.typeDateTime
          )
        {
          // Two-digit years are expanded: year 85 becomes 1985, while 5 and 70 become 2005 and
          // 2070, because only years above 70 get 1900 added.
          if (Convert.ToDateTime(valRes).Year < 100)
          {
            DateTime dt = Convert.ToDateTime(valRes);
            if (dt.Year > 70)
            {
              valRes = dt.AddYears(1900);
            }
            else
            {
              valRes = dt.AddYears(2000);
            }
          }
        }
      }
      // Only text properties with MaxLength 28 and a non-negative Digits setting are rewritten.
      // The separator comes from NumberFormatInfo.CurrentInfo, not from the culture argument.
      if (valRes != null && pInfo.Type == MetaInfo.TypeProperty.typeText && pInfo.MaxLength == 28)
      {
        if (pInfo.Digits != null)
        {
          if (pInfo.Digits.Value > -1)
          {
            //Поправимо скоректуємо затиранням символу розділювача розрядів або мінус,або яке там,
            //щоб розділювачі торцювали один по одному
            string sep = System.Globalization.NumberFormatInfo.CurrentInfo.NumberDecimalSeparator[0].ToString();
            // When the current separator is a comma, "1.5" becomes "1,5"; otherwise every comma is
            // replaced, so "1,5" becomes "1.5".
            if (sep == ",")
            {
              valRes = valRes.ToString().Replace(".", sep);
            }
            else
            {
              valRes = valRes.ToString().Replace(",", sep);
            }
          }
        }
      }
      
      // Storing happens only after conversion, so a value the converter rejects leaves the old
      // value in place.
      ResizeData(pInfo.Index + 1);
      prRowData[pInfo.Index] = valRes;
      var tmp_1 = pInfo.Name;

      // Top-level rows report a null table name; table rows report their table's Name together
      // with RowIndex.
      if (DocumentTable == null)
      {        
          Doc.CallDocumentChangedValue(null, tmp_1, this.RowIndex);
      }
      else
      {
        Doc.CallDocumentChangedValue(this.DocumentTable.Name, tmp_1, this.RowIndex);
      }

    }

    /// <summary>
    /// Встановлення редагованності значення властивості.
    /// </summary>
    /// <param name="pInfo">Представлення класу властивості</param>
    /// <param name="value">true - редагованість дозволена.</param>
    public void SetEditable(MetaInfo.PropertyInfo pInfo, bool value)
    {
      int lIndex = pInfo.Index >> 3;
      byte lMask = (byte)(1 << (pInfo.Index & 7));
      // Runs before the bit is touched, so the byte at lIndex is guaranteed to exist.
      ResizeData(pInfo.Index + 1);
      if (value)
      {
        prRowDataEditable[lIndex] &= (byte)(~lMask);
      }
      else
      {
        prRowDataEditable[lIndex] |= lMask;
      }
    }

    /// <summary>
    /// Встановлення форматування комірки.
    /// </summary>
    /// <param name="field_name">Назва властивості</param>
    /// <param name="fmt">Формат комірки</param>
    public void SetFormat(string field_name, DocumnetRowCellFormat fmt)
    {
      SetFormat(GetPropertyInfoByName(field_name), fmt);
    }
    /// <summary>
    /// Встановлення форматування комірки.
    /// </summary>
    /// <param name="pInfo">Представлення класу властивості</param>
    /// <param name="fmt">Формат комірки</param>
    public void SetFormat(MetaInfo.PropertyInfo pInfo, DocumnetRowCellFormat fmt)
    {
      if (pInfo == null)
        return;

      ResizeData(pInfo.Index + 1);
      prCellsFormat[pInfo.Index] = fmt;
    }

    /// <summary>
    /// Returns the internal array itself, not a copy, so callers see and can change the row's
    /// merges.
    /// </summary>
    public DocumentRowMerge[] GetMerges()
    {
      return prMerges;
    }
    public void SetMerges(DocumentRowMerge[] val)
    {
      prMerges = val;
    }
    /// <summary>
    /// Read-modify-write of the cell format: the existing format object is reused or a new one is
    /// created, one field is changed, and the object is stored back. The size is stored multiplied
    /// by 20, so 12 becomes 240. Every Set and Reset method below follows the same pattern.
    /// </summary>
    public void SetFontSize(string fieldName, int val)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.FontSize = val * 20;
      SetFormat(pInfo, formats);
    }
    /// <summary>
    /// Reset methods set the field to null rather than to a default, which marks it as not
    /// specified in the format.
    /// </summary>
    public void ResetFontSize(string fieldName)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.FontSize = null;
      SetFormat(pInfo, formats);
    }
    public void SetFontBold(string fieldName, bool val)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.FontBold = val;
      SetFormat(pInfo, formats);
    }
    public void ResetFontBold(string fieldName)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.FontBold = null;
      SetFormat(pInfo, formats);
    }
    public void SetFontItalic(string fieldName, bool val)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.FontItalic = val;
      SetFormat(pInfo, formats);
    }
    public void ResetFontItalic(string fieldName)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.FontItalic = null;
      SetFormat(pInfo, formats);
    }
    public void SetFontUnderline(string fieldName, bool val)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.FontUnderline = val;
      SetFormat(pInfo, formats);
    }
    public void ResetFontUnderline(string fieldName)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.FontUnderline = null;
      SetFormat(pInfo, formats);
    }
    public void SetForeColor(string fieldName, int val)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      // The int is taken as a packed ARGB value by Color.FromArgb.
      formats.ForeColor = System.Drawing.Color.FromArgb(val);
      SetFormat(pInfo, formats);
    }
    public void ResetForeColor(string fieldName)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.ForeColor = null;
      SetFormat(pInfo, formats);
    }
    public void SetBackColor(string fieldName, int val)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.BackColor = System.Drawing.Color.FromArgb(val);
      SetFormat(pInfo, formats);
    }
    public void ResetBackColor(string fieldName)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.BackColor = null;
      SetFormat(pInfo, formats);
    }
    public void SetBorderLeft(string fieldName, bool val)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.BorderLeft = val;
      SetFormat(pInfo, formats);
    }
    public void ResetBorderLeft(string fieldName)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.BorderLeft = null;
      SetFormat(pInfo, formats);
    }
    public void SetBorderRight(string fieldName, bool val)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.BorderRight = val;
      SetFormat(pInfo, formats);
    }
    public void ResetBorderRight(string fieldName)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.BorderRight = null;
      SetFormat(pInfo, formats);
    }
    public void SetBorderTop(string fieldName, bool val)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.BorderTop = val;
      SetFormat(pInfo, formats);
    }
    public void ResetBorderTop(string fieldName)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.BorderTop = null;
      SetFormat(pInfo, formats);
    }
    public void SetBorderBottom(string fieldName, bool val)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.BorderBottom = val;
      SetFormat(pInfo, formats);
    }
    public void ResetBorderBottom(string fieldName)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.BorderBottom = null;
      SetFormat(pInfo, formats);
    }
    public void SetHAlign(string fieldName, int val)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      // The int is cast straight to the HAlign enum without a range check.
      formats.Align = (DocumnetRowCellFormat.HAlign)val;
      SetFormat(pInfo, formats);
    }
    public void ResetHAlign(string fieldName)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.Align = null;
      SetFormat(pInfo, formats);
    }
    public void SetLeftIdent(string fieldName, int val)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.LeftIdent = val;
      SetFormat(pInfo, formats);
    }
    public void ResetLeftIdent(string fieldName)
    {
      MetaInfo.PropertyInfo pInfo = GetPropertyInfoByName(fieldName);
      DocumnetRowCellFormat formats = GetFormat(pInfo);
      if (formats == null) formats = new DocumnetRowCellFormat();
      formats.LeftIdent = null;
      SetFormat(pInfo, formats);
    }

    /// <summary>
    /// Очищення масиву з інформацією про злиття.
    /// </summary>
    public void ClearMerges()
    {
      prMerges = null;
    }
    /// <summary>
    /// Задання злиття з даним.
    /// </summary>
    /// <param name="colStart"></param>
    /// <param name="colLength"></param>
    /// <param name="rowStart"></param>
    /// <param name="rowLength"></param>
    /// <param name="fieldName"></param>
    public void MergeWithField(int colStart, int colLength, int rowStart, int rowLength, string fieldName)
    {
      DocumentRowMerge m =
        new DocumentRowMerge
        {
          ColStart = (byte)colStart, ColLength = (byte)colLength,
          RowStart = (byte)rowStart, RowLength = (byte)rowLength,
          IsDataField = true,
          Text = fieldName
        };
      if (prMerges == null)
      {
        prMerges = new DocumentRowMerge[1];
      }
      else
      {
        // A region that CompareTo reports equal to an existing one is not added again.
        foreach (DocumentRowMerge lMerge in prMerges)
        {
          if (m.CompareTo(lMerge) == 0)
          {
            return;
          }
        }
        Array.Resize<DocumentRowMerge>(ref prMerges, prMerges.Length + 1);
      }
      // New entries always go in the last slot, after the array has been created or grown by one.
      prMerges[prMerges.Length - 1] = m;
    }
    /// <summary>
    /// Задання злиття з текстом.
    /// </summary>
    /// <param name="colStart"></param>
    /// <param name="colLength"></param>
    /// <param name="rowStart"></param>
    /// <param name="rowLength"></param>
    /// <param name="text"></param>
    public void MergeWithText(int colStart, int colLength, int rowStart, int rowLength, string text)
    {
      DocumentRowMerge m =
        new DocumentRowMerge
        {
          ColStart = (byte)colStart, ColLength = (byte)colLength,
          RowStart = (byte)rowStart, RowLength = (byte)rowLength,
          IsDataField = false,
          Text = text
        };
      if (prMerges == null)
      {
        prMerges = new DocumentRowMerge[1];
      }
      else
      {
        Array.Resize<DocumentRowMerge>(ref prMerges, prMerges.Length + 1);
      }
      prMerges[prMerges.Length - 1] = m;
    }
    #endregion

    #endregion //Методи.

    /// <summary>
    /// Видалення поточного рядка
    /// </summary>
    public void Delete()
    {
      // Only rows inside a table can be removed; for a top-level document row this does nothing.
      if (DocumentTable != null)
      {
        DocumentTable.RemoveRow(RowIndex);
      }
    }

    /// <summary>
    /// Перевірка на пусткість рядка. Якщо в рядку всі поля не заповнені, то пустим є.
    /// </summary>
    /// <returns></returns>
    public bool RowEmpty()
    {
      // A row that never stored a value counts as empty.
      if (prRowData == null || prRowData.Length == 0)
      {
        return true;
      }
      MetaInfo.PropertyInfo[] lProps =
        this.DocumentTable == null ?
        this.Doc.Class.Properties :
        this.Doc.Class.GetPropertyByName(this.DocumentTable.Name).PropertyTable;

      bool lResult = true;

      // Any non-null, non-DBNull value makes the row non-empty unless it sits in an auto-increment
      // property. A row holding only a generated key therefore still counts as empty.
      for (int i = 0; i < prRowData.Length; i++)
      {
        if (prRowData[i] != null && prRowData[i] != DBNull.Value)
        {
          bool lSkipProp = false;
          // Linear search for the property with this Index; slots that match no property are
          // treated as real data.
          foreach (MetaInfo.PropertyInfo lProp in lProps)
          {
            if (lProp.Index == i && lProp.IsAutoIncType != null && lProp.IsAutoIncType.Value)
            {
              lSkipProp = true;
              break;
            }
          }
          if (!lSkipProp)
          {
            lResult = false;
            break;
          }
        }
      }

      return lResult;
    }

    /// <summary>
    /// Получение свойства в формате Meta по его имени.
    /// </summary>
    /// <param name="name"></param>
    /// <returns></returns>
    public virtual MetaInfo.PropertyInfo GetPropertyInfoByName(string name)
    {
      // Top-level rows resolve names against the document class and table rows against their
      // table, so the same name can refer to different properties.
      if (DocumentTable == null)
      {
        return this.Doc.Class.GetPropertyByName(name);
      }
      else
      {
        return this.DocumentTable.GetPropertyByName(name);
      }
    }

    #region ICustomTypeDescriptor Members

    public AttributeCollection GetAttributes()
    {
      return AttributeCollection.Empty;
    }

    public string GetClassName()
    {
      return GetType().ToString();
    }

    public string GetComponentName()
    {
      return GetType().ToString();
    }

    /// <summary>
    /// Returns a new base TypeConverter on each call.
    /// </summary>
    public TypeConverter GetConverter()
    {
      return new TypeConverter();
    }

    public EventDescriptor GetDefaultEvent()
    {
      return null;
    }

    public PropertyDescriptor GetDefaultProperty()
    {
      return null;
    }

    public object GetEditor(Type editorBaseType)
    {
      return null;
    }

    public EventDescriptorCollection GetEvents()
    {
      return EventDescriptorCollection.Empty;
    }

    public EventDescriptorCollection GetEvents(Attribute[] attributes)
    {
      return EventDescriptorCollection.Empty;
    }

    public PropertyDescriptorCollection GetProperties()
    {
      return GetProperties(null);
    }

    /// <summary>
    /// The attribute filter is ignored, and the cache is built from Properties on the first call
    /// only, so later schema changes need ResetPropertyDescriptor.
    /// </summary>
    public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
    {
      if (prPropDescr == null)
      {
        MetaInfo.PropertyInfo[] props = Properties;
        PropertyDescriptor[] descrs = new PropertyDescriptor[props.Length];
        for (int idx = 0; idx < descrs.Length; idx++)
        {
          // One MELVILIARowPropertyDescriptor per property, in the order given by Properties.
          descrs[idx] = new MELVILIARowPropertyDescriptor(props[idx]);
        }
        prPropDescr = new PropertyDescriptorCollection(descrs);
      }
      return prPropDescr;
    }

    public object GetPropertyOwner(PropertyDescriptor pd)
    {
      return null;
    }

    #endregion

    #region Меркується нет
    /// <summary>
    /// Writes each non-empty cell format as a 4-byte name length, the UTF-8 name bytes, then the
    /// format's own Write output. Returns null when no property has a non-empty format, and skips
    /// properties whose Index lies past the format array.
    /// </summary>
    public byte[] GetFormatsSerializationBuffer()
    {
      MemoryStream ms = null;
      if (prCellsFormat == null) return null;
      try
      {
        foreach (MetaInfo.PropertyInfo p in this.Properties)
        {
          if (p.Index < prCellsFormat.Length)
          {
            DocumnetRowCellFormat fmt = prCellsFormat[p.Index];
            if (fmt != null && !fmt.IsEmpty)
            {
              if (ms == null) ms = new MemoryStream();
              byte[] n = Encoding.UTF8.GetBytes(p.Name);
              // BitConverter uses the machine's byte order, which SetFormatsSerializationBuffer
              // reads back with BitConverter as well.
              byte[] b = BitConverter.GetBytes(n.Length);
              ms.Write(b, 0, b.Length);
              ms.Write(n, 0, n.Length);
              fmt.Write(ms);
            }
          }
        }
      }
      finally
      {
        if (ms != null) ms.Dispose();
      }
      // MemoryStream.ToArray still returns the contents after the stream has been disposed.
      if (ms != null)
        return ms.ToArray();
      else
        return null;
    }

    /// <summary>
    /// Reads the records written by GetFormatsSerializationBuffer and applies each one through
    /// SetFormat by name. Names that no longer match a property are dropped silently. A null data
    /// argument makes the MemoryStream constructor throw.
    /// </summary>
    public void SetFormatsSerializationBuffer(byte[] data)
    {
      using (MemoryStream ms = new MemoryStream(data))
      {
        byte[] b = new byte[4];
        while (ms.Position < ms.Length)
        {
          // A short length prefix ends reading quietly, keeping the formats applied so far.
          if (ms.Read(b, 0, 4) != 4) return;
          int r = BitConverter.ToInt32(b, 0);
          // A negative length, or one longer than the bytes left, stops reading before any
          // allocation.
          if (r < 0 || r > ms.Length - ms.Position) return;
          // The scratch buffer grows for long names and is reused for every record; only its first
          // r bytes are decoded.
          if (b.Length < r) Array.Resize<byte>(ref b, r);
          if (ms.Read(b, 0, r) != r) return;
          string f = Encoding.UTF8.GetString(b, 0, r);
          DocumnetRowCellFormat fmt = new DocumnetRowCellFormat();
          // The format reads its own bytes, so the stream must be positioned exactly at its data
          // when this runs.
          fmt.Read(ms);
          SetFormat(f, fmt);
        }
      }
    }

    /// <summary>
    /// Layout: one count byte, then per merge four position bytes, a flag byte, a 4-byte text
    /// length and the UTF-8 text. With no merges the result is a single zero byte. One merge with
    /// text "AB" takes 1 + 5 + 4 + 2 = 12 bytes.
    /// </summary>
    public byte[] GetMergesSerializationBuffer()
    {
      byte[] dt;
      if (prMerges == null || prMerges.Length == 0) return new byte[] { 0 };
      using (MemoryStream st = new MemoryStream())
      using (BinaryWriter w = new BinaryWriter(st))
      {
        // The count is stored in a single byte, so more than 255 merges would wrap.
        w.Write((byte)prMerges.Length);
        foreach (DocumentRowMerge mg in prMerges)
        {
          w.Write(mg.ColStart);
          w.Write(mg.ColLength);
          w.Write(mg.RowStart);
          w.Write(mg.RowLength);
          w.Write((byte)(mg.IsDataField ? 1 : 0));
          if (string.IsNullOrEmpty(mg.Text))
          {
            // Writes an Int32 zero, which is four bytes, so null and empty text share the same
            // encoding.
            w.Write(0);
          }
          else
          {
            byte[] bt = Encoding.UTF8.GetBytes(mg.Text);
            w.Write(bt.Length);
            w.Write(bt);
          }
        }
        w.Flush();
        dt = st.ToArray();
      }
      return dt;
    }

    /// <summary>
    /// Rebuilds the merge array from the layout written by GetMergesSerializationBuffer. Null,
    /// empty or zero-count input clears all merges.
    /// </summary>
    public void SetMergesSerializationBuffer(byte[] data)
    {
      if (data == null || data.Length == 0)
      {
        prMerges = null;
        return;
      }
      int len = data[0];
      if (len == 0)
      {
        prMerges = null;
        return;
      }
      if (prMerges == null)
      {
        prMerges = new DocumentRowMerge[len];
      }
      else
      {
        // Resizing an existing array matters little, because every slot up to len is replaced with
        // a new DocumentRowMerge below.
        Array.Resize<DocumentRowMerge>(ref prMerges, len);
      }
      int idx = 1;
      while (idx < data.Length)
      {
        for (int ii = 0; ii < len; ii++)
        {
          DocumentRowMerge mg = new DocumentRowMerge();
          prMerges[ii] = mg;
          mg.ColStart = data[idx++];
          mg.ColLength = data[idx++];
          mg.RowStart = data[idx++];
          mg.RowLength = data[idx++];
          mg.IsDataField = data[idx++] != 0;
          // The text length follows the five single-byte fields, and idx is advanced past it
          // before the text is decoded.
          int strLen = BitConverter.ToInt32(data, idx);
          idx += 4;
          if (strLen != 0)
          {
            mg.Text = Encoding.UTF8.GetString(data, idx, strLen);
          }
          // Also runs when strLen is zero, so the Text of a merge with no text stays null.
          idx += strLen;
        }
      }
    }

    #endregion

    #region IDocumentRow Members


    /// <summary>
    /// Drops the cached descriptors and rebuilds them at once from the current Properties.
    /// </summary>
    public void ResetPropertyDescriptor()
    {
      prPropDescr = null;
      this.GetProperties();
    }

    #endregion
  }
}
