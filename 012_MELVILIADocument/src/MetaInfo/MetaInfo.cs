namespace MELVILIA.Document.MetaInfo
{
  /// <summary>
  /// Members carry explicit values 0 to 17, so a key keeps its number when members are added or
  /// moved. Changing a value changes which property that key addresses.
  /// </summary>
  public enum PIExtInfo
  {
    /// <summary>
    /// Является ли строка числовой?
    /// </summary>
    IS_NUMSTR = 0,

    /// <summary>
    /// Точность знаков после запятой.
    /// </summary>
    HIGHTP_RECISION = 1,

    /// <summary>
    /// Использовать разделитель разрядов.
    /// </summary>
    ENABLE_TRIADS = 2,

    /// <summary>
    /// Отрицательное число без знака -?
    /// </summary>
    ENABLE_NEGATIVE_FRMT = 3,

    /// <summary>
    /// Число с двойной точностью.
    /// </summary>
    FLOAT_FRMT = 4,

    /// <summary>
    /// Для типа dictionary признак, что запись есть в e-формах.
    /// </summary>
    IN_EFORM = 5,

    /// <summary>
    /// Для типа dictionary и строковых полей недокументной глубины- имя таблицы.
    /// </summary>
    TABLE_ID = 6,

    /// <summary>
    /// Для типа dictionary- тип передачи значения.
    /// (1 полное, 2 частичное, тип записи, 3 только значение справочника, 4 таблица друк. материалов)
    /// </summary>
    ETYPE = 7,

    /// <summary>
    /// Видимость поля (0 -видимое, 1 -скрытое, 2 -доступное и только для чтения, 3 -недоступные).
    /// </summary>
    VISIBLE = 8,

    CFG_SPLITTER = 9,

    PREV_GRP_INDX = 10,

    /// <summary>
    /// В целом и строковом поле -
    /// список оперативных флагов связанных
    ///  с полем, в виде "-611,-621".
    /// </summary>
    OP_LINKS_FIELD_LIST = 11,

    DROP_DOWN_LIST = 12,

    /// <summary>
    /// Распечатывать символ разделителя разрядов.
    /// </summary>
    DIGITS_SEP = 13,

    /// <summary>
    /// Дескриптор описания числового строкового поля (слова под цифровое).
    /// </summary>
    INTSTR_DESCRIPTOR = 14,

    /// <summary>
    /// Всплывающая подсказка поля.
    /// </summary>
    TOOLTIP_DESCRIPTOR = 15,

    /// <summary>
    /// Имя типового представления (НЕ в составе особых свойств).
    /// </summary>
    TABLE_ODD_VIEW = 16,

    /// <summary>
    /// Язык написания чисто, словами.
    /// </summary>
    NUMSTR_LANG = 17
  }

  /// <summary>
  /// Explicit values 0 to 21. As with PIExtInfo, a type held as a number keeps its meaning only
  /// while these values stay fixed.
  /// </summary>
  public enum TypeProperty
  {
    typeLong = 0,
    typeFloat = 1,
    typeText = 2,
    typeBool = 3,
    typeDate = 4,
    typeTime = 5,
    typeDateTime = 6,
    typeGuid = 7,
    typeTable = 8,
    typeEvaluation = 9,
    typeVBDictionary = 10,
    typeDictionary = 11,
    typeDecimalAsText = 12,
    // the names ZvitCorpGUI's incoming register (UCIncRst) compares a field's stored and calculated values by
    tInt = typeLong,
    tBigInt = typeLong,
    DTM = typeDictionary,
    typeNumber = typeFloat,
    Int = typeLong,
    Numeric = typeFloat,
    String = typeText,
    Boolean = typeBool,
    Date = typeDate,
    Time = typeTime,
    DateTime = typeDateTime,
    SmallDateTime = typeDateTime,
    Table = typeTable,
    Reference = typeVBDictionary,
    Dictionary = typeDictionary,
    // the names the document views switch on
    tpInt = typeLong,
    // the name the ERPN comparison's export gives a whole-number column
    Integer = typeLong,
    // the name the PRRO register's receipt import gives a money field (a number)
    Sum = typeFloat,
    tpNumeric = typeFloat,
    tpChar = typeText,
    tpDate = typeDate,
    tpTime = typeTime,
    tpDateTime = typeDateTime,
    tpDictonary = typeDictionary,
    LONG = typeLong,
    DOUBLE = typeFloat,
    STRING = typeText,
    BOOL = typeBool,
    TIME = typeTime,
    DATETIME = typeDateTime,
    COLLECTION = typeTable,
    LIST = typeDictionary,
    // the names the portable XML's import reads the field types by
    DMFNUMMBER = typeLong,
    DMFDATE = typeDate,
    DMFTIME = typeTime,
    DMFDATETIME = typeDateTime,
    DBTIMESTAMP = typeDateTime,
    DMFDICTIONARY = typeDictionary,
    // the names the document-to-text settings switch on
    TpInt = typeLong,
    TpNumeric = typeFloat,
    TpString = typeText,
    TpBool = typeBool,
    TpDate = typeDate,
    TpTime = typeTime,
    TpDateTime = typeDateTime,
    TpDictionary = typeDictionary,
    TpTable = typeTable,
    tpText = typeText,
    tpTable = typeTable,
    ptTABLE = typeTable,
    Collection = typeTable,
    DataTable = typeTable,
    // the names the text designer's fields switch on
    TT_LONG = typeLong,
    TT_FLOAT = typeFloat,
    TT_STR = typeText,
    TT_DATE = typeDate,
    TT_DATETIME = typeDateTime,
    TT_DICTIONARY = typeDictionary,
    TT_PROPERTYTABLE = typeTable,
    Long = typeLong,
    Double = typeFloat,
    Bool = typeBool,
    long_ = typeLong,
    string_ = typeText,
    char_ = typeText,
    date = typeDate,
    time = typeTime,
    XString = typeText,
    XDouble = typeFloat,
    XDate = typeDate,
    XTime = typeTime,
    // the names the IFRS e-form switches on
    Z_INT = typeLong,
    Z_DECIMAL = typeFloat,
    Z_STRING = typeText,
    Z_BOOL = typeBool,
    Z_DATE = typeDate,
    Z_REF = typeVBDictionary,
    // the names the text documents' designer and editors switch on
    money = typeFloat,
    Money = typeFloat,
    Number = typeFloat,
    memo = typeText,
    XLongText = typeText,
    StringFromDictionary = typeDictionary,
    MELVILIADataEnum = typeDictionary,
    Select = typeDictionary,
    TT_DATEVR = 13,
    TXTPageFld = 14,
    DtABDoc = 15,
    PERSONAL_DATA = 16,
    Cardfield = 17,
    // the 1C add-in's names (its report tables switch on them beside the others, so each keeps a value of its own)
    ComponentArray = 18,
    Fogel = 19,
    FChar = 20,
    RChar = 21,
    // the names the bank income register reads a document field's value by: a reference field gives its value's
    // type in DicType; a table's date column has a kind of its own beside the field's date and date-time
    Link = typeVBDictionary,
    Float = typeFloat,
    DateTi = typeDateTime,
    TableDate = 22,
    // the IFRS register's XML export writes a client's date-time beside the date and date-time (a case of its own)
    ClientDateTime = 23
  }
}
