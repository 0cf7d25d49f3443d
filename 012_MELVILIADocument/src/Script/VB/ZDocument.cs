/*
 * Exposes a document to scripts by reading and writing its attributes and field values through
 * get_/put_ accessor pairs and plain methods. Most calls read the wrapped Doc, then either compute
 * a result locally (period dates, flag bits, sums and differences over field ranges or lists,
 * table duplicate scans) or pass the gathered values to ZApplication.AppImpl for storage lookups
 * and saves. State shared between calls is the global value table prGblVal, the cached card
 * dataset, the runLock re-entry guard and three message lists filled by the Trace_ and
 * CheckDuplicateTable methods. Doc must be assigned before most members are used, and the message
 * lists must be assigned before anything adds to or counts them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using MELVILIA.Common;
using MELVILIA.Document.Data;
using MELVILIA.Report.Document;
using MELVILIA.Document;
using MELVILIA.Document.MetaInfo;

namespace MELVILIA.Document.Script.VB
{
  /// <summary>
  /// Members that read Doc assume it is assigned; only Close, DataSets, SetLimitCountRows,
  /// CheckDuplicateTable, DisableScripts, EnableScripts and Recalc test it for null first.
  /// </summary>
  [Serializable]
  public class ZDocument
  {
    /// <summary>
    /// Script-wide named values keyed by string. get_GblVal and put_GblVal go through it, and
    /// GetDogIntervalCount reads it directly.
    /// </summary>
    private Hashtable prGblVal = new Hashtable();
    /// <summary>
    /// The setter replaces the whole table rather than merging into it, so values stored before the
    /// assignment are no longer visible through get_GblVal.
    /// </summary>
    public Hashtable PrGblVal
    {
      set
      {
        prGblVal = value;
      }
      get
      {
        return prGblVal;
      }      
    }
    
    /// <summary>
    /// Error, info and warning messages collected by the Trace_ methods and the CheckDuplicateTable
    /// variants. They are not created in this class, so they must be assigned before any of those
    /// methods or get_Trace_MessageCount runs; each is used without a null check.
    /// </summary>
    internal List<ErorrInfo> ErrorFormatted;
    internal List<ErorrInfo> InfoFormatted;
    internal List<ErorrInfo> WarnFormatted;
    private bool closeOnRelease;
    /// <summary>
    /// The wrapped document that supplies the attributes (doc_code, doc_date, doc_flags and others)
    /// and field values that nearly every member reads.
    /// </summary>
    public Document Doc;

    private ZApplication prApplication;

    /// <summary>
    /// Card dataset cache, filled on the first get_Card call and returned by later calls.
    /// </summary>
    private ZDataset CardData;

    /// <summary>
    /// Kept as object so that an unset field can be told apart from a stored value: anything that
    /// is not a boxed long reads back as 0.
    /// </summary>
    private object lpDocument;

    internal Dictionary<string, int> InitPos = new Dictionary<string, int>();
    
    public ZApplication? get_Parent()
    {
      return this.prApplication;
    }

    public void put_Parent(ZApplication? a)
    {
      this.prApplication = a;
    }

    public long get_lpDocument()
    {
      // Before put_lpDocument runs the field is null, which fails the type test and gives 0.
      if (!(this.lpDocument is long))
        return 0;
      return (long)this.lpDocument;
    }

    public void put_lpDocument(long p)
    {
      this.lpDocument = (object)p;
    }

    public bool get_CloseOnRelease()
    {
      return this.closeOnRelease;
    }

    public void put_CloseOnRelease(bool p)
    {
      this.closeOnRelease = p;
    }

    /// <summary>
    /// Throws when doc_charcode is missing or empty; otherwise returns the attribute text as
    /// stored.
    /// </summary>
    public string get_TmplCode()
    {
      if (string.IsNullOrEmpty(this.Doc.GetAttribute("doc_charcode")))
        throw new Exception("Не указан символьный код докуумента");
      return this.Doc.GetAttribute("doc_charcode");
    }

    /// <summary>
    /// An empty doc_period throws, but text that is not an integer gives -1 instead of an
    /// exception. For example, "20" gives 20 and "Q1" gives -1, and that -1 then flows into
    /// GetPeriod and GetPeriodName unchanged.
    /// </summary>
    public int get_PerType()
    {
      if (string.IsNullOrEmpty(this.Doc.GetAttribute("doc_period")))
        throw new Exception("Не указан символьный код докуумента");
      int result;
      if (int.TryParse(this.Doc.GetAttribute("doc_period"), out result))
        return result;
      return -1;
    }

    public DateTime get_PerDate()
    {
      if (string.IsNullOrEmpty(this.Doc.GetAttribute("doc_date")))
        throw new Exception("Не указан символьный код докуумента");
      // doc_date is parsed with the invariant culture, so it must be in a form that culture
      // accepts, such as year-month-day. The date is then normalized by GetPeriod; a date in
      // mid-May with period type 10 gives the 1st of April of the same year.
      return this.GetPeriod(DateTime.Parse(this.Doc.GetAttribute("doc_date"), (IFormatProvider) CultureInfo.InvariantCulture), this.get_PerType());
    }

    /// <summary>
    /// For per_type below 40 the day becomes 1 and the month is moved to the start of the period.
    /// Type 10 gives the quarter start: May (month 5) gives monthIndex = 4, then 4 - 1 + 1 = 4, which is
    /// April. Type 20 gives January or July. Types 25 and 30 give January. Any other type keeps the
    /// month.
    /// </summary>
    public DateTime GetPeriod(DateTime per_date, int per_type)
    {
      int year = per_date.Year;
      int month = per_date.Month;
      int day = per_date.Day;
      if (per_type < 40)
        day = 1;
      int monthIndex = month - 1;
      switch (per_type)
      {
        case 10:
          // Months already at a quarter start (1, 4, 7, 10) give monthIndex % 3 == 0 and are left as
          // they are.
          if (monthIndex % 3 > 0)
          {
            month = monthIndex - monthIndex % 3 + 1;
            break;
          }
          break;
        case 20:
          month = month < 7 ? 1 : 7;
          break;
        case 25:
        case 30:
          month = 1;
          break;
      }
      return new DateTime(year, month, day);
    }

    public string GetPeriodName()
    {
      // Uses the normalized period date and casts the numeric period type straight to ZPeriodType,
      // so an unparsable doc_period arrives there as -1.
      return ZPeriodInfo.GetPeriodAnsiName(this.get_PerDate(), (ZPeriodType) this.get_PerType(), true);
    }

    public string get_Description()
    {
      return this.Doc.Description;
    }

    public DateTime get_CrtDateTime()
    {
      return this.Doc.CreateDate;
    }

    public DateTime get_ModDateTime()
    {
      return this.Doc.UpdateDate;
    }

    public ZDocumentWindow? CreateView()
    {
      return new ZDocumentWindow();
    }

    /// <summary>
    /// doc_code must convert to Int64. When GetSendSTTByCode reports a positive value for that
    /// code, only the doc_notation attribute is saved; otherwise the whole document is saved with
    /// the given Mode.
    /// </summary>
    public void Save(int Mode)
    {
      long long1 = Convert.ToInt64(this.Doc.GetAttribute("doc_code"));
      if (ZApplication.AppImpl.GetSendSTTByCode(long1) > 0)
      {
        string attribute = this.Doc.GetAttribute("doc_notation");
        ZApplication.AppImpl.SaveNotation(long1, attribute);
      }
      else
        ZApplication.AppImpl.SaveDocument((object) this.Doc as VisualDocument, Mode);
    }

    public void Close()
    {
      if (this == null! || this.Doc == null!)
        return;
      // Nothing is saved here; the method only turns script execution back on, the same effect as
      // EnableScripts.
      if (this.Doc.Script != null)
        this.Doc.Script.isScriptAllow = true;
    }

    public ZDataset? DataSets()
    {
      return this.DataSets("", 0);
    }

    public ZDataset? DataSets(string RCName)
    {
      return this.DataSets(RCName, 0);
    }

    /// <summary>
    /// Each call builds a separate ZDataset over the same Doc and passes this object as its owner.
    /// The shorter overloads pass an empty name and type 0.
    /// </summary>
    public ZDataset? DataSets(string RCName, int RCTblType)
    {
      if (this == null! || this.Doc == null!)
        return (ZDataset) null;
      return new ZDataset(this.Doc, RCName, RCTblType, this);
    }

    public void Refresh()
    {
    }

    /// <summary>
    /// The card dataset is loaded once from the card code and then reused, even if doc_code changes
    /// afterwards. A null result is not remembered, so the next call asks GetCardData again.
    /// </summary>
    public ZDataset? get_Card()
    {
      if (this.CardData == null)
      {
        double cardCode = this.get_CardCode();
        this.CardData = ZApplication.AppImpl.GetCardData(cardCode);
      }
      return this.CardData;
    }

    public object? get_Card(string fieldName)
    {
      // Returns null when no card dataset could be loaded, instead of throwing.
      ZDataset ZDataset = this.get_Card();
      if (ZDataset != null)
        return ZDataset.get_FldVal(fieldName);
      return (object) null;
    }

    /// <summary>
    /// An empty doc_code throws, while non-numeric text gives 0.0. double.TryParse without a
    /// provider uses the current culture, so the decimal separator depends on the machine settings.
    /// </summary>
    public double get_CardCode()
    {
      if (string.IsNullOrEmpty(this.Doc.GetAttribute("doc_code")))
        throw new Exception("Не указан символьный код докуумента");
      double result;
      if (double.TryParse(this.Doc.GetAttribute("doc_code"), out result))
        return result;
      return 0.0;
    }

    /// <summary>
    /// Gathers the raw doc_date (not normalized by GetPeriod), the period type, organization id,
    /// form code, card code and three field values, and returns whatever AppImpl.CheckDuplicate
    /// reports.
    /// </summary>
    public int CheckDuplicate()
    {
      DateTime PDate = DateTime.Parse(this.Doc.GetAttribute("doc_date"), (IFormatProvider) CultureInfo.InvariantCulture);
      int PerType = this.get_PerType();
      long IDORG = Convert.ToInt64(this.Doc.GetAttribute("id_org"));
      long DocFormCode = Convert.ToInt64(this.Doc.GetAttribute("doc_formcode"));
      double cardCode = this.get_CardCode();
      object kpuInnValue = this.Doc.GetValue("KPU_INN");
      object n12Value = this.Doc.GetValue("N12");
      object a14Value = this.Doc.GetValue("A14");
      // Null field values become empty strings, so CheckDuplicate always receives non-null text
      // for these three arguments.
      string kpuInn = kpuInnValue == null! ? string.Empty : kpuInnValue.ToString();
      string n12 = n12Value == null! ? string.Empty : n12Value.ToString();
      string a14 = a14Value == null! ? string.Empty : a14Value.ToString();
      return ZApplication.AppImpl.CheckDuplicate(cardCode, DocFormCode, PDate, PerType, kpuInn, n12, a14, IDORG);
    }

    /// <summary>
    /// Behaves exactly like CheckDuplicateTableError: both record their messages in ErrorFormatted.
    /// </summary>
    public int CheckDuplicate2(long tabNum, string fields, long limit)
    {
      return this.CheckDuplicateTable(tabNum, fields, limit, this.ErrorFormatted);
    }

    public int CheckDuplicateTableError(long tabNum, string fields, long limit)
    {
      return this.CheckDuplicateTable(tabNum, fields, limit, this.ErrorFormatted);
    }

    public int CheckDuplicateTableWarn(long tabNum, string fields, long limit)
    {
      return this.CheckDuplicateTable(tabNum, fields, limit, this.WarnFormatted);
    }

    public int CheckDuplicateTableInfo(long tabNum, string fields, long limit)
    {
      return this.CheckDuplicateTable(tabNum, fields, limit, this.InfoFormatted);
    }

    /// <summary>
    /// Does nothing when Doc is null or the document has no table of that name.
    /// </summary>
    public void SetLimitCountRows(string tableName, int limit)
    {
      if (this.Doc == null!)
        return;
      IDocumentTable table = this.Doc.GetTable(tableName);
      if (table == null!)
        return;
      table.LimitRowCount = limit;
    }

    /// <summary>
    /// Returns 1 when no duplicate was recorded, including when Doc, the table or the field list is
    /// missing, and 0 once at least one duplicate message has been added. The table is found by the
    /// name "TAB" plus the number, so tabNum 3 looks up "TAB3".
    /// </summary>
    public int CheckDuplicateTable(
      long tabNum,
      string fields,
      long limit,
      List<ErorrInfo> listFormatted)
    {
      int num = 1;
      if (this.Doc == null!)
        return num;
      string PropertyName = string.Format("TAB{0}", (object) tabNum);
      IDocumentTable table = this.Doc.GetTable(PropertyName);
      if (table == null!)
        return num;
      if (string.IsNullOrEmpty(fields))
        return num;
      // Any of the four separators may be mixed, and empty entries are dropped, so "A; B" and
      // "A,B" both give the two fields A and B.
      string[] strArray = fields.Split(new char[4]
      {
        ';',
        '|',
        ' ',
        ','
      }, StringSplitOptions.RemoveEmptyEntries);
      if (strArray.Length == 0)
        return num;
      List<PropertyInfo> keyFields = new List<PropertyInfo>();
      List<string> stringList = new List<string>();
      int duplicateCount = 0;
      // Every field name is resolved before any row is read. An unknown name throws before a
      // single message has been added to listFormatted.
      foreach (string str in strArray)
      {
        PropertyInfo propertyByName = table.GetPropertyByName(str);
        if (propertyByName == null!)
          throw new Exception("У документі не знайдено поле: '" + str + "'");
        keyFields.Add(propertyByName);
      }
      for (int index = 0; index < table.GetRowCount(); ++index)
      {
        IDocumentRow row = table.GetRow(index);
        // The row key puts "|||" in front of each field value and writes null as empty. For fields
        // A and B with values 5 and null the key is "|||5|||"; the marker keeps ("12","3") and
        // ("1","23") from producing the same key.
        StringBuilder stringBuilder = new StringBuilder();
        foreach (PropertyInfo propertyInfo in keyFields)
        {
          object obj = row.GetValue(propertyInfo);
          stringBuilder.Append("|||");
          if (obj != null)
            stringBuilder.Append(obj.ToString());
        }
        // The first row with a given key is remembered; every later row with the same key counts
        // as a duplicate.
        if (!stringList.Contains(stringBuilder.ToString()))
        {
          stringList.Add(stringBuilder.ToString());
        }
        else
        {
          ++duplicateCount;
          // With limit 2 the first two duplicates are recorded and the third ends the scan. With
          // limit 0 the scan stops at the first duplicate before anything is recorded, so the
          // result stays 1.
          if ((long) duplicateCount > limit)
            break;
          StringBuilder stringBuilder1 = new StringBuilder();
          StringBuilder stringBuilder2 = stringBuilder1;
          string rowLabel = "Рядок ";
          int rowNumber = index + 1;
          string rowNumberText = rowNumber.ToString();
          string existsText = ", вже існує в документі. ";
          // Row numbers in the message are 1-based: the row at index 4 is reported as row 5.
          string rowMessage = rowLabel + rowNumberText + existsText;
          stringBuilder2.Append(rowMessage);
          int fieldIndex = 0;
          foreach (PropertyInfo propertyInfo in keyFields)
          {
            object obj = row.GetValue(propertyInfo);
            if (obj == null!)
              obj = (object) string.Empty;
            if (fieldIndex > 0)
              stringBuilder1.Append(",");
            // Each key field is written as its description, its name in brackets and its quoted
            // value, separated by commas, with a null value shown as empty quotes.
            stringBuilder1.Append(propertyInfo.Description + " [" + propertyInfo.Name + "] = '" + obj.ToString() + "'");
            ++fieldIndex;
          }
          if (num == 1)
            num = 0;
          // The message is attached to the first key field and to the same 1-based row number that
          // the text shows.
          listFormatted.Add(new ErorrInfo(keyFields[0].Name, stringBuilder1.ToString(), new int?(index + 1)));
        }
      }
      return num;
    }

    /// <summary>
    /// Only the year of doc_date is used, together with the organization id, the card code and the
    /// value of field N133 as text.
    /// </summary>
    public int MOZ_CheckDuplicate()
    {
      DateTime dateTime = DateTime.Parse(this.Doc.GetAttribute("doc_date"), (IFormatProvider) CultureInfo.InvariantCulture);
      int Year = dateTime.Year;
      long IDORG = Convert.ToInt64(this.Doc.GetAttribute("id_org"));
      double cardCode = this.get_CardCode();
      object obj = this.Doc.GetValue("N133");
      string StrVar = obj == null! ? string.Empty : obj.ToString();
      return ZApplication.AppImpl.MOZ_CheckDuplicate(IDORG, Year, cardCode, StrVar);
    }

    /// <summary>
    /// Like MOZ_CheckDuplicate but uses field N2, and the card code is truncated to long before it
    /// is passed on.
    /// </summary>
    public int TTN_CheckDuplicate()
    {
      DateTime dateTime = DateTime.Parse(this.Doc.GetAttribute("doc_date"), (IFormatProvider) CultureInfo.InvariantCulture);
      int Year = dateTime.Year;
      long IDORG = Convert.ToInt64(this.Doc.GetAttribute("id_org"));
      object obj = this.Doc.GetValue("N2");
      string StrVar = obj == null! ? string.Empty : obj.ToString();
      double cardCode = this.get_CardCode();
      return ZApplication.AppImpl.TTN_CheckDuplicate(IDORG, Year, (long) cardCode, StrVar);
    }

    public void Trace_AddMessage(string Mes)
    {
      this.Trace_AddMessage(Mes, "");
    }

    /// <summary>
    /// A field name of the form "NAME:5" is split into the field "NAME" and row 5. "NAME:x" keeps
    /// the whole text as the field name and gets no row, and a colon at position 0 is not treated
    /// as a separator.
    /// </summary>
    public void Trace_AddMessage(string Mes, string FieldName)
    {
      int? ReferenceToRow = new int?();
      if (FieldName != "")
      {
        int num = FieldName.IndexOf(':');
        int result;
        if (num > 0 && int.TryParse(FieldName.Remove(0, num + 1).Trim(), out result))
        {
          ReferenceToRow = new int?(result);
          FieldName = FieldName.Remove(num).Trim();
        }
      }
      // ReferenceToRow stays null unless a row number was parsed from FieldName.
      this.ErrorFormatted.Add(new ErorrInfo(FieldName, Mes, ReferenceToRow));
    }

    /// <summary>
    /// Records an error message exactly like Trace_AddMessage.
    /// </summary>
    public void Trace_ErrorMessage(string Mes, string FieldName)
    {
      this.Trace_AddMessage(Mes, FieldName);
    }

    public void Trace_InfoMessage(string Mes)
    {
      this.Trace_InfoMessage(Mes, "");
    }

    /// <summary>
    /// Parses "NAME:row" the same way as Trace_AddMessage but records the message in InfoFormatted.
    /// </summary>
    public void Trace_InfoMessage(string Mes, string FieldName)
    {
      int? ReferenceToRow = new int?();
      if (FieldName != "")
      {
        int num = FieldName.IndexOf(':');
        int result;
        if (num > 0 && int.TryParse(FieldName.Remove(0, num + 1).Trim(), out result))
        {
          ReferenceToRow = new int?(result);
          FieldName = FieldName.Remove(num).Trim();
        }
      }
      this.InfoFormatted.Add(new ErorrInfo(FieldName, Mes, ReferenceToRow));
    }

    /// <summary>
    /// Same parsing as Trace_AddMessage, recording into WarnFormatted; there is no one-argument
    /// overload for warnings.
    /// </summary>
    public void Trace_WarnMessage(string Mes, string FieldName)
    {
      int? ReferenceToRow = new int?();
      if (FieldName != "")
      {
        int num = FieldName.IndexOf(':');
        int result;
        if (num > 0 && int.TryParse(FieldName.Remove(0, num + 1).Trim(), out result))
        {
          ReferenceToRow = new int?(result);
          FieldName = FieldName.Remove(num).Trim();
        }
      }
      this.WarnFormatted.Add(new ErorrInfo(FieldName, Mes, ReferenceToRow));
    }

    public bool Trace_ShowMessages()
    {
      return false;
    }

    public int Trace_ShowMessage(string Message, string Title)
    {
      return this.Trace_ShowMessage(Message, Title, 0, 0);
    }

    public int Trace_ShowMessage(string Message, string Title, int Stat)
    {
      return this.Trace_ShowMessage(Message, Title, Stat, 0);
    }

    public int Trace_ShowMessage(string Message, string Title, int Stat, int Type)
    {
      return 0;
    }

    public int get_Trace_MessageCount()
    {
      // Counts messages across all three lists, whether they came from the Trace_ methods or from
      // the table duplicate checks.
      return this.ErrorFormatted.Count + this.InfoFormatted.Count + this.WarnFormatted.Count;
    }

    public double SumByRange(string NamePart, int FromIndex, int ToIndex)
    {
      return this.SumByRange(NamePart, FromIndex, ToIndex, false);
    }

    /// <summary>
    /// Field names are built from NamePart by replacing '%' and the first letter after it with a
    /// format slot. "R%d" over 1..3 reads R1, R2 and R3. Fields that do not exist or whose type is
    /// neither float nor 0 are skipped, values are trimmed, and blank values add nothing.
    /// </summary>
    public double SumByRange(
      string NamePart,
      int FromIndex,
      int ToIndex,
      bool EmptyIgnore)
    {
      // A reversed range gives 0, while equal bounds read the single field at that index.
      if (ToIndex < FromIndex)
        return 0.0;
      double val = 0.0;
      try
      {
        int percentIndex = NamePart.IndexOf("%");
        // When NamePart contains no '%', IndexOf returns -1 and this Substring call throws, so the
        // catch below returns 0.
        NamePart.Substring(0, percentIndex);
        // "d" is used when no letter follows the '%'.
        string str = "d";
        for (int index = percentIndex; index < NamePart.Length; ++index)
        {
          if (char.IsLetter(NamePart[index].ToString(), 0))
          {
            str = NamePart[index].ToString();
            break;
          }
        }
        NamePart = NamePart.Replace("%" + str, "{0}");
        for (int index = FromIndex; index <= ToIndex; ++index)
        {
          string _sName = string.Format(NamePart, (object) index);
          PropertyInfo propertyInfoByName = this.Doc.GetPropertyInfoByName(_sName);
          if (propertyInfoByName != null!)
          {
            if (propertyInfoByName.Type == TypeProperty.typeFloat || propertyInfoByName.Type == 0)
            {
              if (this.Doc.GetValue(propertyInfoByName) != null)
              {
                string strValue = this.Doc.GetValue(propertyInfoByName).ToString().Trim();
                if (strValue.Trim() != "")
                  val += Convert.ToDouble(strValue);
              }
            }
          }
        }
      }
      catch
      {
      }
      return val;
    }

    public double SubByRange(string NamePart, int FromIndex, int ToIndex)
    {
      return this.SubByRange(NamePart, FromIndex, ToIndex, false);
    }

    /// <summary>
    /// Returns the first field in the range minus every later one. With C1 = 10, C2 = 3 and C3 = 2,
    /// "C%d" over 1..3 gives 10 - 3 - 2 = 5. Equal or reversed bounds give 0.
    /// </summary>
    public double SubByRange(
      string NamePart,
      int FromIndex,
      int ToIndex,
      bool EmptyIgnore)
    {
      if (ToIndex < FromIndex || ToIndex == FromIndex)
        return 0.0;
      double val = 0.0;
      try
      {
        int percentIndex = NamePart.IndexOf("%");
        NamePart.Substring(0, percentIndex);
        string str = "d";
        for (int index = percentIndex; index < NamePart.Length; ++index)
        {
          if (char.IsLetter(NamePart[index].ToString(), 0))
          {
            str = NamePart[index].ToString();
            break;
          }
        }
        NamePart = NamePart.Replace("%" + str, "{0}");
        PropertyInfo propertyInfoByName1 = this.Doc.GetPropertyInfoByName(string.Format(NamePart, (object) FromIndex));
        if (propertyInfoByName1 != null!)
        {
          if (propertyInfoByName1.Type == TypeProperty.typeFloat || propertyInfoByName1.Type == 0)
          {
            // If the first field is missing, of another type or null, the base stays 0 and the
            // result becomes the negated sum of the rest.
            object obj = this.Doc.GetValue(propertyInfoByName1);
            if (obj != null!)
              val = Convert.ToDouble(obj);
          }
        }
        for (int index = FromIndex + 1; index < ToIndex + 1; ++index)
        {
          PropertyInfo propertyInfoByName2 = this.Doc.GetPropertyInfoByName(string.Format(NamePart, (object) index));
          if (propertyInfoByName2 != null!)
          {
            if (propertyInfoByName2.Type == TypeProperty.typeFloat || propertyInfoByName2.Type == 0)
            {
              object obj = this.Doc.GetValue(propertyInfoByName2);
              // Unlike SumByRange, values are neither trimmed nor checked for blanks. A failed
              // conversion ends the loop, and the catch returns the value reached so far.
              if (obj != null!)
                val -= Convert.ToDouble(obj);
            }
          }
        }
      }
      catch
      {
      }
      return val;
    }

    public string? StrSumByRange(string NamePart, int FromIndex, int ToIndex)
    {
      return this.StrSumByRange(NamePart, FromIndex, ToIndex, false);
    }

    /// <summary>
    /// Works like SumByRange but adds in decimal and accepts the types allowed by IsPInfoTypeMatch,
    /// which include text and long fields. The result is formatted by decimal.ToString with the
    /// current culture.
    /// </summary>
    public string? StrSumByRange(
      string NamePart,
      int FromIndex,
      int ToIndex,
      bool EmptyIgnore)
    {
      decimal sum = 0M;
      // A reversed range returns "0", while equal bounds read one field.
      if (FromIndex > ToIndex)
        return sum.ToString();
      try
      {
        int percentIndex = NamePart.IndexOf("%");
        NamePart.Substring(0, percentIndex);
        string str = "d";
        for (int index = percentIndex; index < NamePart.Length; ++index)
        {
          if (char.IsLetter(NamePart[index].ToString(), 0))
          {
            str = NamePart[index].ToString();
            break;
          }
        }
        NamePart = NamePart.Replace("%" + str, "{0}");
        for (int index = FromIndex; index <= ToIndex; ++index)
        {
          string _sName = string.Format(NamePart, (object) index);
          PropertyInfo propertyInfoByName = this.Doc.GetPropertyInfoByName(_sName);
          if (propertyInfoByName != null! && this.IsPInfoTypeMatch(propertyInfoByName))
          {
            object obj = this.Doc.GetValue(propertyInfoByName);
            if (obj != null!)
            {
              string s = obj.ToString().Trim();
              // Convert.ToDecimal uses the current culture. A failure ends the loop, and the
              // partial sum is still returned as text.
              if (!string.IsNullOrEmpty(s))
                sum += Convert.ToDecimal(s);
            }
          }
        }
      }
      catch
      {
      }
      return sum.ToString();
    }

    public string? StrSubByRange(string NamePart, int FromIndex, int ToIndex)
    {
      return this.StrSubByRange(NamePart, FromIndex, ToIndex, false);
    }

    /// <summary>
    /// Works like SubByRange but with decimal arithmetic and the IsPInfoTypeMatch type rule. Equal
    /// or reversed bounds return "0".
    /// </summary>
    public string? StrSubByRange(
      string NamePart,
      int FromIndex,
      int ToIndex,
      bool EmptyIgnore)
    {
      decimal num = 0M;
      if (FromIndex >= ToIndex)
        return num.ToString();
      try
      {
        int percentIndex = NamePart.IndexOf("%");
        NamePart.Substring(0, percentIndex);
        string str = "d";
        for (int index = percentIndex; index < NamePart.Length; ++index)
        {
          if (char.IsLetter(NamePart[index].ToString(), 0))
          {
            str = NamePart[index].ToString();
            break;
          }
        }
        NamePart = NamePart.Replace("%" + str, "{0}");
        PropertyInfo propertyInfoByName1 = this.Doc.GetPropertyInfoByName(string.Format(NamePart, (object) FromIndex));
        if (propertyInfoByName1 != null! && this.IsPInfoTypeMatch(propertyInfoByName1))
        {
          object obj = this.Doc.GetValue(propertyInfoByName1);
          if (obj != null!)
            num = Convert.ToDecimal(obj);
        }
        for (int index = FromIndex + 1; index < ToIndex + 1; ++index)
        {
          PropertyInfo propertyInfoByName2 = this.Doc.GetPropertyInfoByName(string.Format(NamePart, (object) index));
          if (propertyInfoByName2 != null! && this.IsPInfoTypeMatch(propertyInfoByName2))
          {
            object obj = this.Doc.GetValue(propertyInfoByName2);
            if (obj != null!)
              num -= Convert.ToDecimal(obj);
          }
        }
      }
      catch
      {
      }
      return num.ToString();
    }

    /// <summary>
    /// Accepts float, text, decimal-as-text and long fields. p_info must not be null; each caller
    /// checks for null before calling.
    /// </summary>
    private bool IsPInfoTypeMatch(PropertyInfo? p_info)
    {
      if (p_info.Type != TypeProperty.typeFloat && p_info.Type != TypeProperty.typeText && p_info.Type != TypeProperty.typeDecimalAsText)
        return p_info.Type == TypeProperty.typeLong;
      return true;
    }

    public DateTime CalcPeriodDate(DateTime ParDate, int PerType)
    {
      return this.CalcPeriodDate(ParDate, PerType, 0);
    }

    /// <summary>
    /// The two-argument overload passes modifier 0; the computation itself happens in
    /// ZPeriodInfo.ModifiedPeriod.
    /// </summary>
    public DateTime CalcPeriodDate(DateTime ParDate, int PerType, int PerModifier)
    {
      return ZPeriodInfo.ModifiedPeriod(ParDate, PerType, PerModifier);
    }

    public ZDataset SimpleODBCDataSet(string ODBCSource, int CommandType, string CommandText)
    {
      return new ZDataset();
    }

    /// <summary>
    /// "IsInsp" always reads as boxed int 0, whatever was stored under it. A missing key or a
    /// stored null yields a new EmptyValue, so scripts never receive null from this getter.
    /// </summary>
    public object? get_GblVal(string nm)
    {
      if (nm == "IsInsp")
        return (object) 0;
      return this.prGblVal[(object) nm] ?? new EmptyValue();
    }

    /// <summary>
    /// DBNull is stored as null, so it later reads back through get_GblVal as EmptyValue, not as
    /// DBNull.
    /// </summary>
    public void put_GblVal(string nm, object? o)
    {
      if (o is DBNull)
        this.prGblVal[(object) nm] = (object) null;
      else
        this.prGblVal[(object) nm] = o;
    }

    public DateTime CalcLastPeriodDate(DateTime ParDate, int PerType)
    {
      return this.CalcLastPeriodDate(ParDate, PerType, 0);
    }

    /// <summary>
    /// The end date is one month (modifier 0) or PerModifier months after the value from
    /// GetLastPeriod, minus one day. If GetLastPeriod returns the 1st of April, modifier 0 gives
    /// the 30th of April and modifier 3 gives the 30th of June.
    /// </summary>
    public DateTime CalcLastPeriodDate(DateTime ParDate, int PerType, int PerModifier)
    {
      DateTime lastPeriod = ZPeriodInfo.GetLastPeriod(ParDate, PerType);
      return PerModifier == 0 ? lastPeriod.AddMonths(1).AddDays(-1.0) : lastPeriod.AddMonths(PerModifier).AddDays(-1.0);
    }

    /// <summary>
    /// Rounds through decimal with midpoint away from zero, so 2.5 with 0 digits gives 3, and 2.345
    /// with 2 digits gives 2.35, returned boxed as double. A null input gives null. Any failure
    /// gives 0.0, whether the value cannot be converted or Digit is outside 0..28.
    /// </summary>
    public object? RoundVal(object? Value, int Digit)
    {
      if (Value == null)
        return (object) null;
      try
      {
        return (object) (double) Math.Round(Convert.ToDecimal(Value), Digit, MidpointRounding.AwayFromZero);
      }
      catch
      {
      }
      return (object) 0.0;
    }

    public bool get_ShowException()
    {
      return false;
    }

    public void put_ShowException(bool p)
    {
    }

    /// <summary>
    /// doc_flags must parse as an int. The 64 bit is tested first, so flags 576 (512 + 64) give 2,
    /// 512 alone gives 1, and neither bit gives 0.
    /// </summary>
    public int get_Specif()
    {
      int int32 = int.Parse(this.Doc.GetAttribute("doc_flags"));
      int num = 0;
      if ((int32 & 64) == 64)
        num = 2;
      else if ((int32 & 512) == 512)
        num = 1;
      return num;
    }

    /// <summary>
    /// The 512, 64 and 16 bits are cleared before one of them is set: 1 sets 512, 2 sets 64, 3 sets
    /// 16, and any other value leaves all three clear. Flags 600 (512 + 64 + 16 + 8) with value 1
    /// become 8 | 512 = 520. get_Specif tests only the 64 and 512 bits, so value 3 reads back as 0.
    /// </summary>
    public void put_Specif(int value)
    {
      int int32 = int.Parse(this.Doc.GetAttribute("doc_flags"));
      int cleared512 = int32 & -513;
      int cleared512And64 = cleared512 & -65;
      int flags = cleared512And64 & -17;
      switch (value)
      {
        case 1:
          flags |= 512;
          break;
        case 2:
          flags |= 64;
          break;
        case 3:
          flags |= 16;
          break;
      }
      this.Doc.SetAttribute("doc_flags", flags.ToString());
    }

    /// <summary>
    /// Reports 1 when bit 524288 of doc_flags is set, otherwise 0.
    /// </summary>
    public int get_ImportReadOnly()
    {
      return (int.Parse(this.Doc.GetAttribute("doc_flags")) & 524288) != 0 ? 1 : 0;
    }

    public void put_ImportReadOnly(int value)
    {
      int int32 = int.Parse(this.Doc.GetAttribute("doc_flags"));
      // A non-zero value ORs in 524289, setting bit 524288 and bit 1; zero ANDs with -524290, the
      // complement of 524289, clearing both. Flags 4 become 524293 with value 1 and return to 4
      // with value 0.
      int num = value != 0 ? int32 | 524289 : int32 & -524290;
      this.Doc.SetAttribute("doc_flags", num.ToString());
    }

    public string? get_Notation()
    {
      return this.Doc.GetAttribute("doc_notation");
    }

    public void put_Notation(string? value)
    {
      this.Doc.SetAttribute("doc_notation", value);
    }

    public string? SprVal(int Spr, int Num)
    {
      return "";
    }

    /// <summary>
    /// A missing or empty um_code gives 2; any other text must convert to Int32, or Convert throws.
    /// </summary>
    public int get_UM()
    {
      string attribute = this.Doc.GetAttribute("um_code");
      return string.IsNullOrEmpty(attribute) ? 2 : Convert.ToInt32(attribute);
    }

    /// <summary>
    /// Field names are built from NamePart with a zero-padded index. For "F%03d" the prefix is "F",
    /// the letter is "d" and the width is "03", giving format "F{0:D03}", so index 7 reads F007.
    /// Returns true at the first field whose trimmed, lower-cased value equals Str, and false when
    /// none matches or the range is reversed.
    /// </summary>
    public bool CheckByRange(string Str, string NamePart, int FromIndex, int ToIndex)
    {
      if (ToIndex < FromIndex)
        return false;
      int length = NamePart.IndexOf("%");
      string prefix = NamePart.Substring(0, length);
      string letter = "";
      for (int letterIndex = length; letterIndex < NamePart.Length; ++letterIndex)
      {
        if (char.IsLetter(NamePart[letterIndex].ToString(), 0))
        {
          letter = NamePart[letterIndex].ToString();
          break;
        }
      }
      // The width is the text between '%' and the letter; "%d" gives an empty width and plain,
      // unpadded numbers.
      string width = NamePart.Substring(length + 1, NamePart.IndexOf(letter) - (length + 1));
      for (int index = FromIndex; index <= ToIndex; ++index)
      {
        string fieldName = string.Format(prefix + "{0:" + letter.ToUpper() + width + "}", (object) index);
        if (this.Doc.GetValue(fieldName) != null!)
        {
          try
          {
            if (Str.ToLower().Trim() == this.Doc.GetValue(fieldName).ToString().ToLower().Trim())
              return true;
          }
          catch
          {
            // A comparison failure is rethrown as a new exception that names the field, replacing
            // the original exception.
            throw new Exception("Ошибка, в поле " + fieldName);
          }
        }
      }
      return false;
    }

    public DateTime get_NPerDate()
    {
      // Unlike get_PerDate, the date is returned as parsed, without normalizing it to the period
      // start.
      return DateTime.Parse(this.Doc.GetAttribute("doc_date"), (IFormatProvider) CultureInfo.InvariantCulture);
    }

    public int GetPrevDocumentCD()
    {
      return 0;
    }

    public bool CheckByList(string Str)
    {
      return this.CheckByList(Str, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
    }

    public bool CheckByList(string Str, string Name1)
    {
      return this.CheckByList(Str, Name1, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
    }

    public bool CheckByList(string Str, string Name1, string Name2)
    {
      return this.CheckByList(Str, Name1, Name2, "", "", "", "", "", "", "", "", "", "", "", "", "", "");
    }

    public bool CheckByList(string Str, string Name1, string Name2, string Name3)
    {
      return this.CheckByList(Str, Name1, Name2, Name3, "", "", "", "", "", "", "", "", "", "", "", "", "");
    }

    public bool CheckByList(string Str, string Name1, string Name2, string Name3, string Name4)
    {
      return this.CheckByList(Str, Name1, Name2, Name3, Name4, "", "", "", "", "", "", "", "", "", "", "", "");
    }

    public bool CheckByList(
      string Str,
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5)
    {
      return this.CheckByList(Str, Name1, Name2, Name3, Name4, Name5, "", "", "", "", "", "", "", "", "", "", "");
    }

    public bool CheckByList(
      string Str,
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6)
    {
      return this.CheckByList(Str, Name1, Name2, Name3, Name4, Name5, Name6, "", "", "", "", "", "", "", "", "", "");
    }

    public bool CheckByList(
      string Str,
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7)
    {
      return this.CheckByList(Str, Name1, Name2, Name3, Name4, Name5, Name6, Name7, "", "", "", "", "", "", "", "", "");
    }

    public bool CheckByList(
      string Str,
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8)
    {
      return this.CheckByList(Str, Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, "", "", "", "", "", "", "", "");
    }

    public bool CheckByList(
      string Str,
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9)
    {
      return this.CheckByList(Str, Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, "", "", "", "", "", "", "");
    }

    public bool CheckByList(
      string Str,
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10)
    {
      return this.CheckByList(Str, Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, "", "", "", "", "", "");
    }

    public bool CheckByList(
      string Str,
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11)
    {
      return this.CheckByList(Str, Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, Name11, "", "", "", "", "");
    }

    public bool CheckByList(
      string Str,
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11,
      string Name12)
    {
      return this.CheckByList(Str, Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, Name11, Name12, "", "", "", "");
    }

    public bool CheckByList(
      string Str,
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11,
      string Name12,
      string Name13)
    {
      return this.CheckByList(Str, Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, Name11, Name12, Name13, "", "", "");
    }

    public bool CheckByList(
      string Str,
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11,
      string Name12,
      string Name13,
      string Name14)
    {
      return this.CheckByList(Str, Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, Name11, Name12, Name13, Name14, "", "");
    }

    public bool CheckByList(
      string Str,
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11,
      string Name12,
      string Name13,
      string Name14,
      string Name15)
    {
      return this.CheckByList(Str, Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, Name11, Name12, Name13, Name14, Name15, "");
    }

    /// <summary>
    /// Each overload fills the unused names with empty strings. Blank names are skipped, and the
    /// first field whose trimmed, lower-cased value equals Str ends the search with true.
    /// </summary>
    public bool CheckByList(
      string Str,
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11,
      string Name12,
      string Name13,
      string Name14,
      string Name15,
      string Name16)
    {
      string[] strArray = new string[16]
      {
        Name1,
        Name2,
        Name3,
        Name4,
        Name5,
        Name6,
        Name7,
        Name8,
        Name9,
        Name10,
        Name11,
        Name12,
        Name13,
        Name14,
        Name15,
        Name16
      };
      // An empty or null Str returns false before any field is read.
      if (string.IsNullOrEmpty(Str))
        return false;
      foreach (string propertyName in strArray)
      {
        if (string.IsNullOrEmpty(propertyName))
          continue;
        if (Str.ToLower().Trim() == this.Doc.GetValue(propertyName).ToString().ToLower().Trim())
          return true;
      }
      return false;
    }

    public double SubByList()
    {
      return this.SubByList("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
    }

    public double SubByList(string Name1)
    {
      return this.SubByList(Name1, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
    }

    public double SubByList(string Name1, string Name2)
    {
      return this.SubByList(Name1, Name2, "", "", "", "", "", "", "", "", "", "", "", "", "", "");
    }

    public double SubByList(string Name1, string Name2, string Name3)
    {
      return this.SubByList(Name1, Name2, Name3, "", "", "", "", "", "", "", "", "", "", "", "", "");
    }

    public double SubByList(string Name1, string Name2, string Name3, string Name4)
    {
      return this.SubByList(Name1, Name2, Name3, Name4, "", "", "", "", "", "", "", "", "", "", "", "");
    }

    public double SubByList(string Name1, string Name2, string Name3, string Name4, string Name5)
    {
      return this.SubByList(Name1, Name2, Name3, Name4, Name5, "", "", "", "", "", "", "", "", "", "", "");
    }

    public double SubByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6)
    {
      return this.SubByList(Name1, Name2, Name3, Name4, Name5, Name6, "", "", "", "", "", "", "", "", "", "");
    }

    public double SubByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7)
    {
      return this.SubByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, "", "", "", "", "", "", "", "", "");
    }

    public double SubByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8)
    {
      return this.SubByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, "", "", "", "", "", "", "", "");
    }

    public double SubByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9)
    {
      return this.SubByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, "", "", "", "", "", "", "");
    }

    public double SubByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10)
    {
      return this.SubByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, "", "", "", "", "", "");
    }

    public double SubByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11)
    {
      return this.SubByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, Name11, "", "", "", "", "");
    }

    public double SubByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11,
      string Name12)
    {
      return this.SubByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, Name11, Name12, "", "", "", "");
    }

    public double SubByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11,
      string Name12,
      string Name13)
    {
      return this.SubByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, Name11, Name12, Name13, "", "", "");
    }

    public double SubByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11,
      string Name12,
      string Name13,
      string Name14)
    {
      return this.SubByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, Name11, Name12, Name13, Name14, "", "");
    }

    public double SubByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11,
      string Name12,
      string Name13,
      string Name14,
      string Name15)
    {
      return this.SubByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, Name11, Name12, Name13, Name14, Name15, "");
    }

    /// <summary>
    /// The first named field is the base and every later field is subtracted from it: A = 100, B =
    /// 30, C = 20 gives 100 - 30 - 20 = 50. The overloads pad the unused names with empty strings,
    /// which are skipped.
    /// </summary>
    public double SubByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11,
      string Name12,
      string Name13,
      string Name14,
      string Name15,
      string Name16)
    {
      string[] strArray = new string[16]
      {
        Name1,
        Name2,
        Name3,
        Name4,
        Name5,
        Name6,
        Name7,
        Name8,
        Name9,
        Name10,
        Name11,
        Name12,
        Name13,
        Name14,
        Name15,
        Name16
      };
      // A blank first name gives 0, even when later names are given.
      if (string.IsNullOrEmpty(strArray[0]))
        return 0.0;
      // A DBNull first value also gives 0. Otherwise the first value is converted without checking
      // its field type.
      if (this.Doc.GetValue(strArray[0]) == DBNull.Value)
        return 0.0;
      double val = 0.0;
      try
      {
        val = Convert.ToDouble(this.Doc.GetValue(strArray[0]));
        for (int index = 1; index < strArray.Length; ++index)
        {
          if (!string.IsNullOrEmpty(strArray[index]))
          {
            string PropertyName = strArray[index];
            PropertyInfo propertyInfoByName = this.Doc.GetPropertyInfoByName(PropertyName);
            if (propertyInfoByName != null!)
            {
              object obj = this.Doc.GetValue(propertyInfoByName);
              // Later fields count only when they exist, hold a value and are of float type or
              // type 0; others are skipped silently.
              if (obj != null! && obj != DBNull.Value && (propertyInfoByName.Type == TypeProperty.typeFloat || propertyInfoByName.Type == 0))
                val -= Convert.ToDouble(obj);
            }
          }
        }
      }
      catch
      {
      }
      return val;
    }

    public double SumByList()
    {
      return this.SumByList("", "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
    }

    public double SumByList(string Name1)
    {
      return this.SumByList(Name1, "", "", "", "", "", "", "", "", "", "", "", "", "", "", "");
    }

    public double SumByList(string Name1, string Name2)
    {
      return this.SumByList(Name1, Name2, "", "", "", "", "", "", "", "", "", "", "", "", "", "");
    }

    public double SumByList(string Name1, string Name2, string Name3)
    {
      return this.SumByList(Name1, Name2, Name3, "", "", "", "", "", "", "", "", "", "", "", "", "");
    }

    public double SumByList(string Name1, string Name2, string Name3, string Name4)
    {
      return this.SumByList(Name1, Name2, Name3, Name4, "", "", "", "", "", "", "", "", "", "", "", "");
    }

    public double SumByList(string Name1, string Name2, string Name3, string Name4, string Name5)
    {
      return this.SumByList(Name1, Name2, Name3, Name4, Name5, "", "", "", "", "", "", "", "", "", "", "");
    }

    public double SumByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6)
    {
      return this.SumByList(Name1, Name2, Name3, Name4, Name5, Name6, "", "", "", "", "", "", "", "", "", "");
    }

    public double SumByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7)
    {
      return this.SumByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, "", "", "", "", "", "", "", "", "");
    }

    public double SumByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8)
    {
      return this.SumByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, "", "", "", "", "", "", "", "");
    }

    public double SumByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9)
    {
      return this.SumByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, "", "", "", "", "", "", "");
    }

    public double SumByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10)
    {
      return this.SumByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, "", "", "", "", "", "");
    }

    public double SumByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11)
    {
      return this.SumByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, Name11, "", "", "", "", "");
    }

    public double SumByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11,
      string Name12)
    {
      return this.SumByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, Name11, Name12, "", "", "", "");
    }

    public double SumByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11,
      string Name12,
      string Name13)
    {
      return this.SumByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, Name11, Name12, Name13, "", "", "");
    }

    public double SumByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11,
      string Name12,
      string Name13,
      string Name14)
    {
      return this.SumByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, Name11, Name12, Name13, Name14, "", "");
    }

    public double SumByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11,
      string Name12,
      string Name13,
      string Name14,
      string Name15)
    {
      return this.SumByList(Name1, Name2, Name3, Name4, Name5, Name6, Name7, Name8, Name9, Name10, Name11, Name12, Name13, Name14, Name15, "");
    }

    /// <summary>
    /// Adds the listed float-typed or type-0 fields in decimal and converts to double only at the
    /// end. 0.1 + 0.2 therefore sums to exactly 0.3 before conversion, unlike repeated double
    /// addition. Blank names, missing fields and null or DBNull values add nothing.
    /// </summary>
    public double SumByList(
      string Name1,
      string Name2,
      string Name3,
      string Name4,
      string Name5,
      string Name6,
      string Name7,
      string Name8,
      string Name9,
      string Name10,
      string Name11,
      string Name12,
      string Name13,
      string Name14,
      string Name15,
      string Name16)
    {
      string[] strArray = new string[16]
      {
        Name1,
        Name2,
        Name3,
        Name4,
        Name5,
        Name6,
        Name7,
        Name8,
        Name9,
        Name10,
        Name11,
        Name12,
        Name13,
        Name14,
        Name15,
        Name16
      };
      decimal num = 0M;
      try
      {
        foreach (string PropertyName in strArray)
        {
          if (!string.IsNullOrEmpty(PropertyName))
          {
            PropertyInfo propertyInfoByName = this.Doc.GetPropertyInfoByName(PropertyName);
            if (propertyInfoByName != null!)
            {
              object obj = this.Doc.GetValue(propertyInfoByName);
              if (obj != null! && obj != DBNull.Value && (propertyInfoByName.Type == TypeProperty.typeFloat || propertyInfoByName.Type == 0))
                num += Convert.ToDecimal(obj);
            }
          }
        }
      }
      catch
      {
      }
      // A conversion failure inside the loop is caught, and the sum reached up to that point is
      // returned.
      return Decimal.ToDouble(num);
    }

    /// <summary>
    /// With no fields the helper returns "0" at once.
    /// </summary>
    public string? StrSumByList()
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, new string[0]);
    }

    public string? StrSumByList(string s1)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1);
    }

    public string? StrSumByList(string s1, string s2)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1, s2);
    }

    public string? StrSumByList(string s1, string s2, string s3)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1, s2, s3);
    }

    public string? StrSumByList(string s1, string s2, string s3, string s4)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1, s2, s3, s4);
    }

    public string? StrSumByList(string s1, string s2, string s3, string s4, string s5)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1, s2, s3, s4, s5);
    }

    public string? StrSumByList(string s1, string s2, string s3, string s4, string s5, string s6)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1, s2, s3, s4, s5, s6);
    }

    public string? StrSumByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1, s2, s3, s4, s5, s6, s7);
    }

    public string? StrSumByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1, s2, s3, s4, s5, s6, s7, s8);
    }

    public string? StrSumByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1, s2, s3, s4, s5, s6, s7, s8, s9);
    }

    public string? StrSumByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9,
      string s10)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10);
    }

    public string? StrSumByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9,
      string s10,
      string s11)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11);
    }

    public string? StrSumByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9,
      string s10,
      string s11,
      string s12)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12);
    }

    public string? StrSumByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9,
      string s10,
      string s11,
      string s12,
      string s13)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12, s13);
    }

    public string? StrSumByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9,
      string s10,
      string s11,
      string s12,
      string s13,
      string s14)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12, s13, s14);
    }

    public string? StrSumByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9,
      string s10,
      string s11,
      string s12,
      string s13,
      string s14,
      string s15)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12, s13, s14, s15);
    }

    public string? StrSumByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9,
      string s10,
      string s11,
      string s12,
      string s13,
      string s14,
      string s15,
      string s16)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sum, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12, s13, s14, s15, s16);
    }

    /// <summary>
    /// Adds (Sum) or subtracts (Sub) the listed fields in decimal and returns the result as text in
    /// the current culture. Each value is parsed by GetDecimalValue, so both "1,234.5" and
    /// "1.234,5" count as 1234.5.
    /// </summary>
    private string? StrSumOrSubByLst(
      ZDocument.SumOrSub sumOrSub,
      params string?[] Fields)
    {
      decimal result = 0M;
      if (Fields.Length == 0)
        return result.ToString();
      // For Sub, a blank first name or a first field with no value is overwritten with the text of
      // zero, so the starting value stays 0 and every later field is subtracted from it. The
      // params array is built for this call, so the caller's own strings are unchanged.
      if (sumOrSub == ZDocument.SumOrSub.Sub)
      {
        string str = Fields[0];
        if (str == null || string.IsNullOrEmpty(str) || (string.IsNullOrWhiteSpace(str) || this.Doc.GetValue(str) == null || this.Doc.GetValue(str) == DBNull.Value))
          Fields[0] = result.ToString();
      }
      for (int index = 0; index < Fields.Length; ++index)
      {
        if (!string.IsNullOrEmpty(Fields[index].Trim()))
        {
          PropertyInfo propertyInfoByName = this.Doc.GetPropertyInfoByName(Fields[index].Trim());
          if (propertyInfoByName != null!)
          {
            object obj = this.Doc.GetValue(propertyInfoByName);
            if (obj != null! && obj != DBNull.Value)
            {
              // For Sub the first field is taken as the base whatever its type; the type check
              // below applies only to the remaining fields.
              if (sumOrSub == ZDocument.SumOrSub.Sub && index == 0)
              {
                result = this.GetDecimalValue(obj.ToString());
              }
              else
              {
                // Float, type 0, decimal-as-text and text fields are counted; long fields, which
                // IsPInfoTypeMatch accepts, are skipped here.
                if (propertyInfoByName.Type == TypeProperty.typeFloat || propertyInfoByName.Type == 0 || (propertyInfoByName.Type == TypeProperty.typeDecimalAsText || propertyInfoByName.Type == TypeProperty.typeText))
                {
                  decimal decimalValue = this.GetDecimalValue(obj.ToString());
                  result = sumOrSub == ZDocument.SumOrSub.Sub ? result - decimalValue : result + decimalValue;
                }
              }
            }
          }
        }
      }
      // Sub with A = "100", B = "30.5" and C = "" gives 100 - 30.5 - 0 = 69.5, because an empty
      // string parses to 0.
      return result.ToString();
    }

    public string? StrSubByList()
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, new string[0]);
    }

    public string? StrSubByList(string s1)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1);
    }

    public string? StrSubByList(string s1, string s2)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1, s2);
    }

    public string? StrSubByList(string s1, string s2, string s3)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1, s2, s3);
    }

    public string? StrSubByList(string s1, string s2, string s3, string s4)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1, s2, s3, s4);
    }

    public string? StrSubByList(string s1, string s2, string s3, string s4, string s5)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1, s2, s3, s4, s5);
    }

    public string? StrSubByList(string s1, string s2, string s3, string s4, string s5, string s6)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1, s2, s3, s4, s5, s6);
    }

    public string? StrSubByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1, s2, s3, s4, s5, s6, s7);
    }

    public string? StrSubByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1, s2, s3, s4, s5, s6, s7, s8);
    }

    public string? StrSubByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1, s2, s3, s4, s5, s6, s7, s8, s9);
    }

    public string? StrSubByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9,
      string s10)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10);
    }

    public string? StrSubByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9,
      string s10,
      string s11)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11);
    }

    public string? StrSubByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9,
      string s10,
      string s11,
      string s12)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12);
    }

    public string? StrSubByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9,
      string s10,
      string s11,
      string s12,
      string s13)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12, s13);
    }

    public string? StrSubByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9,
      string s10,
      string s11,
      string s12,
      string s13,
      string s14)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12, s13, s14);
    }

    public string? StrSubByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9,
      string s10,
      string s11,
      string s12,
      string s13,
      string s14,
      string s15)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12, s13, s14, s15);
    }

    public string? StrSubByList(
      string s1,
      string s2,
      string s3,
      string s4,
      string s5,
      string s6,
      string s7,
      string s8,
      string s9,
      string s10,
      string s11,
      string s12,
      string s13,
      string s14,
      string s15,
      string s16)
    {
      return this.StrSumOrSubByLst(ZDocument.SumOrSub.Sub, s1, s2, s3, s4, s5, s6, s7, s8, s9, s10, s11, s12, s13, s14, s15, s16);
    }

    /// <summary>
    /// Chooses a culture from the shape of the text. "1,234.5" and plain "12" match the first
    /// pattern and parse with en-US; "1.234,5" matches the second and parses with uk-UA with "." as
    /// the group separator, giving 1234.5. Anything else uses the invariant culture, and text that
    /// still fails to parse gives 0.
    /// </summary>
    private decimal GetDecimalValue(string strValue)
    {
      CultureInfo provider = CultureInfo.InvariantCulture;
      if (System.Text.RegularExpressions.Regex.IsMatch(strValue, "^(:?[-]?[\\d,]+\\.)*\\d+$"))
        provider = new CultureInfo("en-US");
      else if (System.Text.RegularExpressions.Regex.IsMatch(strValue, "^(:?[-]?[\\d.]+,)*\\d+$"))
      {
        provider = (CultureInfo) new CultureInfo("uk-UA").Clone();
        provider.NumberFormat.NumberGroupSeparator = ".";
      }
      decimal result;
      if (!decimal.TryParse(strValue, NumberStyles.Number, (IFormatProvider) provider, out result))
        return Decimal.Zero;
      return result;
    }

    /// <summary>
    /// Table numbers above 10 give null. The form code, parent id, IsJur flag and doc_date are read
    /// from the attributes; a failure in any of these reads or in the lookup is swallowed and null
    /// is returned.
    /// </summary>
    public ZDataset? GetP04TabByINN(string? INN, long TabNum)
    {
      ZDataset ZDataset = null;
      try
      {
        if (TabNum > 10L)
          return (ZDataset) null;
        int iForm = Convert.ToInt32(this.Doc.GetAttribute("doc_formcode").ToString());
        long iParCode = Convert.ToInt64(this.Doc.GetAttribute("id_parent"));
        bool iIsJur = Convert.ToBoolean(this.Doc.GetAttribute("IsJur"));
        DateTime iDate = DateTime.Parse(this.Doc.GetAttribute("doc_date"), (IFormatProvider) CultureInfo.InvariantCulture);
        ZDataset = ZApplication.AppImpl.GetP04TabByINN(INN, TabNum, iForm, iParCode, iDate, iIsJur);
      }
      catch (Exception ex)
      {
      }
      return ZDataset;
    }

    /// <summary>
    /// Same as GetP04TabByINN with an extra month number passed to the lookup.
    /// </summary>
    public ZDataset? GetP04TabByINNMon(string? INN, long TabNum, long NMonth)
    {
      ZDataset ZDataset = null;
      try
      {
        if (TabNum > 10L)
          return (ZDataset) null;
        int iForm = Convert.ToInt32(this.Doc.GetAttribute("doc_formcode").ToString());
        long iParCode = Convert.ToInt64(this.Doc.GetAttribute("id_parent"));
        bool iIsJur = Convert.ToBoolean(this.Doc.GetAttribute("IsJur"));
        DateTime iDate = DateTime.Parse(this.Doc.GetAttribute("doc_date"), (IFormatProvider) CultureInfo.InvariantCulture);
        ZDataset = ZApplication.AppImpl.GetP04TabByINNMon(INN, TabNum, NMonth, iForm, iParCode, iDate, iIsJur);
      }
      catch (Exception ex)
      {
      }
      return ZDataset;
    }

    /// <summary>
    /// Reads DOGBEGDATE and DOGENDDATE straight from prGblVal rather than through get_GblVal. A
    /// missing or unparsable value leaves that date at default(DateTime), which is
    /// DateTime.MinValue.
    /// </summary>
    public int GetDogIntervalCount(int intvlType)
    {
      DateTime begDate = new DateTime();
      DateTime endDate = new DateTime();
      object begDateValue = this.prGblVal[(object) "DOGBEGDATE"];
      object endDateValue = this.prGblVal[(object) "DOGENDDATE"];
      if (begDateValue != null!)
        DateTime.TryParse(begDateValue.ToString(), out begDate);
      if (endDateValue != null!)
        DateTime.TryParse(endDateValue.ToString(), out endDate);
      return ZApplication.AppImpl.GetDogIntervalCount(begDate, endDate, intvlType);
    }

    public int GetDogIntervalCount(DateTime dateFrom, DateTime dateTo, int intvlType)
    {
      return ZApplication.AppImpl.GetDogIntervalCount(dateFrom, dateTo, intvlType);
    }

    /// <summary>
    /// Script execution stays off until EnableScripts or Close sets isScriptAllow back to true.
    /// </summary>
    public void DisableScripts()
    {
      if (this.Doc == null!)
        return;
      this.Doc.Script.isScriptAllow = false;
    }

    public void EnableScripts()
    {
      if (this.Doc == null!)
        return;
      this.Doc.Script.isScriptAllow = true;
    }

    /// <summary>
    /// Set while Recalc runs, so a Recalc call made during the calculation returns at once instead
    /// of starting a second one.
    /// </summary>
    private bool runLock;

    /// <summary>
    /// Runs the document calculation with the script's run lock lifted, then puts the lock back in
    /// the finally block, even when the calculation throws.
    /// </summary>
    public void Recalc()
    {
      if (this.Doc == null! || this.runLock)
        return;
      bool? isRunLock = new bool?();
      try
      {
        this.runLock = true;
        // The current run lock is saved only when Script is a VBDocumentScript; for other script
        // types isRunLock stays null and nothing is restored afterwards.
        isRunLock = (this.Doc.Script as VBDocumentScript)?.IsRunLock();
        (this.Doc.Script as VBDocumentScript)?.SetRunLock(false);
        this.Doc.Script.CalculateDocument();
      }
      finally
      {
        if (isRunLock.HasValue)
          (this.Doc.Script as VBDocumentScript)?.SetRunLock(isRunLock.Value);
        this.runLock = false;
      }
    }

    /// <summary>
    /// Does nothing when ExistInPackbyGrpCode returns true for the card code and group. Otherwise
    /// each comma-separated field whose value parses as a number within 1E-07 of zero is set to
    /// null. Names are not trimmed, so "A, B" looks up " B" with its leading space.
    /// </summary>
    public void ClearIfAbsent(string grpCode, string fieldNames)
    {
      double cardCode = this.get_CardCode();
      if (ZApplication.AppImpl.ExistInPackbyGrpCode(cardCode, grpCode))
        return;
      string[] strArray = fieldNames.Split(new char[1]
      {
        ','
      });
      object obj = null;
      double result = 0.0;
      foreach (string propertyName in strArray)
      {
        obj = this.Doc.GetValue(propertyName);
        // "0" and "0.00000001" fall inside the tolerance and are cleared, while "0.5" and
        // non-numeric text are kept.
        if (obj != null! && obj != DBNull.Value && double.TryParse(obj.ToString(), out result) && result > -1E-07 && result < 1E-07)
          this.Doc.SetValue(propertyName, (object) null);
      }
    }

    public long get_IDParent()
    {
      // The card code is truncated to long before the lookup; put_IDParent does the same before
      // storing.
      return ZApplication.AppImpl.GetIDParent((long) this.get_CardCode());
    }

    public void put_IDParent(long Value)
    {
      ZApplication.AppImpl.SetIDParent((long) this.get_CardCode(), Value);
    }

    /// <summary>
    /// Clears every table-typed property except the one named "MAIN", each through a fresh ZDataset
    /// from DataSets.
    /// </summary>
    public void ClearDoc()
    {
      foreach (PropertyInfo propertyInfo in this.Doc.Properties)
      {
        if (propertyInfo.Type == TypeProperty.typeTable && propertyInfo.Name != "MAIN")
          this.DataSets(propertyInfo.Name).Clear(true);
      }
    }

    /// <summary>
    /// Selects whether StrSumOrSubByLst adds all fields or subtracts the later fields from the
    /// first.
    /// </summary>
    private enum SumOrSub
    {
      Sum,
      Sub,
    }
  }
}
