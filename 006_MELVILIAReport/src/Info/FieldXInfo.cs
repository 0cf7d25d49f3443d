/*
 * Describes one field of a declaration form's specification and fills it from the attributes and
 * nested check elements of a field XML element. ExtractFromReader reads each attribute into the
 * protected fields or the base-class properties, then passes the element's subtree to
 * ExtractCheckItemsFromReader, which builds the list of check scripts. Most nullable overrides map
 * null to a sentinel stored in a plain field, such as -1 or int.MinValue + 1, and read that
 * sentinel back as the value. A field can be persisted through ISerializable, whose constructor
 * and GetObjectData must use the same keys, or duplicated with Clone.
 */
using System;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Serialization;
using System.Collections.Generic;

namespace MELVILIA.Report.Info
{
	/// <summary>
	/// Расширенное описание поля для электронного бланка декларации ФТС (создание редакторов).
	/// Наследует базовое FieldInfo.
	/// </summary>
	public class FieldXInfo : FieldInfo, ISerializable, ICloneable
	{
		/// <summary>
		/// Created empty by both constructors, so ExtractFromReader can append to it without a null
		/// check; the getter exposes the list itself and never a copy.
		/// </summary>
		protected List<CheckScriptItem> _CheckItems;
		protected string _XsdFieldName;
		protected string _DicFieldName;
		protected string _DicFilter;
		protected bool _Skip;
		protected bool _Required;
		protected string _DefValue;
		protected string _EmptyValue;
		/// <summary>
		/// -1 marks "no multiplier"; the MultiplyValue getter turns any negative value into null.
		/// </summary>
		protected int _MultiplyValue = -1;
		protected int _DigitValue = -1;
		protected string _Evaluation;
		protected string _DateFormat;
		protected bool _Verify;
		protected EFieldCnsType _ConsType;
		protected string _Category;
		/// <summary>
		/// -1 is the unset marker that the MemoNum setter restores when given null.
		/// </summary>
		protected int _MemoNum = -1;
		protected EFieldChkType _CheckType;
		protected string _CheckVal;
		protected string _ChkPrint;
		protected bool _IsCheckBoxType;
		protected bool _IsAutoIncType;

		/// <summary>
		/// int.MinValue + 1 is the unset marker; the GroupIdx setter restores it when given null,
		/// and the getter returns it as an ordinary number.
		/// </summary>
		protected int _GroupIdx = int.MinValue + 1;

		/// <summary>
		/// Stays null unless the "negatives" attribute is exactly "enabled" or "disabled", ignoring
		/// case, so the tri-state is kept through parsing and serialization.
		/// </summary>
		protected bool? _EnableNegative;
		protected string _AutoIncFrmt;
        protected int _AutoIncStart;

        protected string _GrpFieldName;
        protected bool _IsGrpDetails;
        protected bool _SplitReverse;

        protected bool _ZeroNotNull;

        /// <summary>
        /// Default lower bound of the year range for date fields; the upper bound defaults to 0
        /// until the "datemaxyear" attribute or the setter assigns it.
        /// </summary>
        protected int _DateMinYear = 1900;
        protected int _DateMaxYear;

        protected string _RegExp;
        protected string _RegExpMsg;

        protected bool _IsDicMultiSelect;

        protected bool _Calendar;
        protected bool _WithTime;
        protected bool _IsSysFiled;
        /// <summary>
        /// Starts true, and the "needcheck" attribute can only switch it off.
        /// </summary>
        protected bool _NeedCheck=true;

        /// <summary>
        /// Специфическая информация для проверок - скрипты
        /// </summary>
		public override List<CheckScriptItem> CheckItems
		{ 
			get
			{
				return _CheckItems;
			}
		}

		/// <summary>
		/// имя арибута поля в схеме, если отличается от имени поля в бланке
		/// </summary>
		public override string XsdFieldName
		{
			get{return _XsdFieldName;}
			set{_XsdFieldName = value;}
		}

		/// <summary>
		/// имя поля в справочнике, если отличается от имени поля в бланке
		/// </summary>
		public override string DicFieldName
		{
			get{return _DicFieldName;}
			set{_DicFieldName = value;}
		}

		/// <summary>
		/// Строка содержит SQL условие для
		/// выборки значений справочника принадлежащих данному полю
		/// </summary>
		public override string DicFilter
		{
			get{return _DicFilter;}
			set{_DicFilter = value;}
		}

        /// <summary>
        /// The setter reads value.Value without a HasValue test, so assigning null throws
        /// InvalidOperationException instead of resetting the flag.
        /// </summary>
        public override bool? Skip
		{
			get{return _Skip;}
			set{_Skip = value.Value;}
		}

        /// <summary>
        /// Assigning null leaves the current value unchanged, unlike MultiplyValue or ConsType,
        /// where null resets to a default.
        /// </summary>
        public override bool? Required
		{
			get{return _Required;}
			set{if(value.HasValue)_Required = value.Value;}
		}

		/// <summary>
		/// значение по умолчанию при открытии формы
		/// </summary>
		public override string DefValue
		{
			get{return _DefValue;}
			set{_DefValue = value;}
		}

        public override string EmptyValue
		{
			get{return _EmptyValue;}
			set{_EmptyValue = value;}
		}

        /// <summary>
        /// A negative stored value reads as null, so assigning -5 and reading back also yields
        /// null.
        /// </summary>
        public override int? MultiplyValue
		{
			get{return _MultiplyValue < 0 ? (int?)null : _MultiplyValue;}
			set
            {
                if (value.HasValue) _MultiplyValue = value.Value; else _MultiplyValue = -1;
            }
		}

        /// <summary>
        /// Unlike MultiplyValue, the getter never yields null: an unset value reads back as -1.
        /// </summary>
        public override int? Digits
        {
            get { return _DigitValue; }
            set 
            {
                if (value.HasValue) _DigitValue = value.Value; else _DigitValue = -1;
            }
        }

        public override string Evaluation {
			get{return _Evaluation;}
			set{_Evaluation = value;}
		}

        public override string CustomDateFormat
		{
			get{return _DateFormat;}
			set{_DateFormat = value;}
		}

        public override bool? Verify
		{
			get{return _Verify;}
            set { if(value.HasValue) _Verify = value.Value; }
		}

        /// <summary>
        /// Null resets the consolidation type to EFieldCnsType.None, so the getter always returns a
        /// non-null enum value.
        /// </summary>
        public override EFieldCnsType? ConsType
		{
			get{return _ConsType;}
			set{if(value.HasValue)_ConsType = value.Value; else _ConsType = EFieldCnsType.None;}
		}

        public override string Category
		{
			get{return _Category;}
			set{_Category = value;}
		}

        public override int? MemoNum
        {
            get { return _MemoNum; }
            set 
            {
                if (value.HasValue) _MemoNum = value.Value; else _MemoNum = -1; 
            }
		}

        /// <summary>
        /// Null resets to EFieldChkType.undefined, so reading back gives that member rather than
        /// null.
        /// </summary>
        public override EFieldChkType? CheckType
        {
            get { return _CheckType; }
            set 
            {
                if (value.HasValue) _CheckType = value.Value; else _CheckType = EFieldChkType.undefined;
            }
		}

        public override string CheckVal
		{
			get{return _CheckVal;}
			set{_CheckVal = value;}
		}

		/// <summary>
		/// Заполняет при печати, если состояние галочки равно
		/// значению chkVal. Если не задано - Х
		/// </summary>
		public override string ChkPrint
		{
            // Only the getter applies the "X" default, while the field keeps the raw value;
            // serialization stores the raw value, so the default is rebuilt after a round trip.
            get { return _ChkPrint == null || _ChkPrint.Length == 0 ? "X" : _ChkPrint; }
			set{_ChkPrint = value;}
        }

        /// <summary>
        /// The getter wraps the sentinel int.MinValue + 1 as a normal value, so callers must
        /// compare against it to detect "not set".
        /// </summary>
        public override int? GroupIdx
        {
            get { return _GroupIdx; }
            set
            {
                if (value.HasValue) _GroupIdx = value.Value;
                else _GroupIdx = int.MinValue + 1;
            }
        }

        public override bool? IsCheckBoxType
        {
            get { return _IsCheckBoxType; }
            set
            {
                if (value.HasValue) _IsCheckBoxType = value.Value;
                else _IsCheckBoxType = false;
            }
        }

        public override bool? IsAutoIncType
        {
            get { return _IsAutoIncType; }
            set
            {
                if (value.HasValue) _IsAutoIncType = value.Value;
                else _IsAutoIncType = false;
            }
        }

        public override bool? EnableNegative
        {
            get { return _EnableNegative; }
            set { _EnableNegative = value; }
        }

        public override string AutoIncFrmt
        {
            get { return _AutoIncFrmt; }
            set { _AutoIncFrmt = value; }
        }

        public override int AutoIncStart
        {
            get { return _AutoIncStart; }
            set { _AutoIncStart = value; }
        }

        public override string GrpFieldName
        {
            get { return _GrpFieldName; }
            set { _GrpFieldName = value; }
        }

        public override bool? IsGrpDetails
        {
            get { return _IsGrpDetails; }
            set 
            {
                if (value.HasValue) _IsGrpDetails = value.Value;
                else _IsGrpDetails = false;
            }
        }

        public override bool? SplitReverse
        {
            get { return _SplitReverse; }
            set 
            {
                if (value.HasValue) _SplitReverse = value.Value;
                else _SplitReverse = false;
            }
        }

        public override bool ZeroNotNull{
            get { return _ZeroNotNull; }
            set { _ZeroNotNull = value;} 
        }

        public override int DateMinYear
        {
            get { return _DateMinYear; }
            set { _DateMinYear = value; }
        }

        public override int DateMaxYear
        {
            get { return _DateMaxYear; }
            set { _DateMaxYear = value; }
        }

        public override string RegExp
        {
            get { return _RegExp; }
            set { _RegExp = value; }
        }

        public override string RegExpMsg
        {
            get { return _RegExpMsg; }
            set { _RegExpMsg = value; }
        }

        public override bool IsDicMultiSelect
        {
            get { return _IsDicMultiSelect; }
            set { _IsDicMultiSelect = value; }
        }

        public override bool Calendar
        {
            get { return _Calendar; }
            set { _Calendar = value; }
        }

        public override bool WithTime
        {
            get { return _WithTime; }
            set { _WithTime = value; }
        }

        public override bool IsSysFiled
        {
            get { return _IsSysFiled; }
            set { _IsSysFiled = value; }
        }

        public override bool NeedCheck
        {
            get => _NeedCheck;
            set => _NeedCheck = value;
        }

        /// <summary>
        /// Only the check list needs allocating here; the other fields keep their declared defaults
        /// such as -1, 1900 and true.
        /// </summary>
        public FieldXInfo()
        {
            _CheckItems = new List<CheckScriptItem>();
        }

		/// <summary>
		/// Извлекает информацию о поле тэгов из экземпляра класса XmlReader
		/// (парсинг XML файла спецификации)
		/// XML поток должен быть перемещен на тэг field, что бы
		/// считать все параметры поля и перейти на закрывающий тэг field
		/// </summary>
		public virtual void ExtractFromReader(XmlReader fldReader)
		{
			//  проверяем, есть ли атрибуты
			if(fldReader.MoveToFirstAttribute())
			{
				// The do/while runs at least once because MoveToFirstAttribute already returned
				// true, which places the reader on the first attribute.
				do
				{
					string val = fldReader.Value;
					bool val_is_empty = string.IsNullOrEmpty(val);

					// Attribute names are matched case-sensitively and unknown names are ignored.
					// Several cases depend on attributes seen earlier in the same element, so
					// "type" must come before "len", "chktype", "chkval" and "chkprint" for their
					// rules to apply.
					switch(fldReader.Name)
					{
						case "name":
							// имя поля 
							FieldName = val;
							break;
						case "descr":
							// заголовок поля
							FieldLabel = val;
							break;
						case "note":
							// комментарий к полю
							Note = val;
							break;
						case "type":
	                        // тип поля
                            FieldType = val;
							if(val_is_empty) break;

                            // The raw value is stored first and then normalized, so " checkbox "
                            // becomes "CHECKBOX"; an empty type keeps the empty string and sets no
                            // flags.
                            FieldType = FieldType.ToUpper().Trim();
                            // CHECKBOX and AUTOINC only set flags, while MEMO also becomes the
                            // input type; any other type leaves InputType as it was.
                            if (FieldType == "CHECKBOX")
                            {
                                _IsCheckBoxType = true;
                            }
                            else if (FieldType == "AUTOINC")
                            {
                                _IsAutoIncType = true;
                            }
                            else if (FieldType == "MEMO")
                                InputType = FieldType;
							break;
						case "len":
							// длина значения
							try
							{
								if(!val_is_empty)
									MaxLength = Convert.ToInt16(val);
							}
							catch
							{
								MaxLength = 0;
							}

                            // Depends on "type" having been read earlier: with type="float" and
                            // len="28" the field becomes TEXT, but if len comes first, FieldType
                            // is not yet "FLOAT" and nothing changes.
                            if (MaxLength == 28 && FieldType == "FLOAT")
                            {
                                FieldType = "TEXT";
                            }
							break;
						case "chktype":
                            // Requires the type attribute to have already set the checkbox flag;
                            // Enum.Parse is case-sensitive and not wrapped in try here, so an
                            // unknown name propagates out of ExtractFromReader.
                            if (!_IsCheckBoxType) break;

							if(val_is_empty) break;
							_CheckType = (EFieldChkType)Enum.Parse(typeof(EFieldChkType), val);
							break;
                    // This case and "chkprint" test FieldType itself, which equals "CHECKBOX" only
                    // after the earlier "type" attribute has been normalized to upper case.
                    case "chkval":
							// значение выводимое при установке галочки
							if(FieldType != "CHECKBOX" || val_is_empty)break;
							_CheckVal = val;
							break;
						case "chkprint":
							// Переопределение штамповки галки для печатной версии.
							if(FieldType != "CHECKBOX" || val_is_empty)break;
							// Goes through the property setter; since the value is non-empty, the
							// "X" default of the getter no longer applies.
							ChkPrint = val;
							break;
						case "decpoint":
							// количество знаков после запятой
							try
							{
								// A value that fails to parse, such as "two", resets the digit
								// count to -1, the same as unset, while an empty value keeps the
								// previous count.
								if(!val_is_empty)
									_DigitValue = Convert.ToInt32(val);
							}
							catch
							{
								_DigitValue = -1;
							}
							break;
						case "eval":
							// калькуляционная формула
							_Evaluation = val;
							break;
						case "defvalue":
							// значение по умолчанию
							_DefValue = val;
							break;
						case "sprnum":
							// номер справочника для данного поля
							Dictionary = val; 
							// The dictionary number is stored even when empty, but only a
							// non-empty number switches the input type to SELECT, overriding MEMO
							// set by an earlier "type".
							if(val_is_empty) break;
							InputType = "SELECT";
							break;
                        case "sprval":
                            // имя поля, значение которого выводится из справочника
							if(val_is_empty) break;
							_DicFieldName = val;
							break;
                        case "sprfilter":
                            // SQL условие для выборки значений справочника привязанного к данному полю
							_DicFilter = val;
							break;
						case "datefmt":
							_DateFormat = val;
							break;
						case "skip":
							// Флаг, по которому осуществляется перепрыгивание курсора через поле при вводе
							try{
								// Convert.ToBoolean accepts only "True" or "False" in any case;
								// anything else throws, is swallowed, and leaves the previous
								// flag.
								if(!val_is_empty)
									_Skip = Convert.ToBoolean(val);}catch{}
							break;
						case "um":
							// установка множителя для поля (1000, 1000000)
							try
							{
								// The attribute is a code, not the factor itself: 2 gives 1000, 3
								// gives 1000000, and any other integer such as 1 or 5 gives 1.
								if(!val_is_empty)
									switch(Convert.ToInt32(val))
								{
									case 2:
										_MultiplyValue = 1000;
										break;
									case 3:
										_MultiplyValue = 1000000;
										break;
									// A non-numeric value throws before reaching the switch and is
									// swallowed, so _MultiplyValue keeps its previous value, -1 by
									// default.
									default:
										_MultiplyValue = 1;
										break;
								}
							}
							catch{}
							break;
						case "xsdname":
							// имя арибута поля в схеме
							_XsdFieldName = val;
							break;
						case "required":
							// принудительный ввод
							try
							{
								if(!val_is_empty)
									_Required = Convert.ToBoolean(val);
							}
							catch{}
							break;
						case "constype":
							// Тип консолидации
							if(val_is_empty) break;
							// An unknown name leaves the previous consolidation type, None by
							// default, because the exception is swallowed.
							try
							{
								_ConsType = (EFieldCnsType)Enum.Parse(typeof(EFieldCnsType), val);
							}
							catch
							{
							}
							break;
						case "vrf":
							// реализует проверку поля на правильный вызов функции,
							// подставляет значение по умолчанию
							try
							{
								if(!val_is_empty)
									_Verify = Convert.ToBoolean(val);
							}
							catch{}
							break;
						case "memonum":
							try
							{
								if(!val_is_empty)
									_MemoNum = Convert.ToInt32(val);
							}
							catch{}
							break;
						case "category":
							//категория поля. Используется в мастере генерации спецификаций,
							//для выделения необходимой категории.
							_Category = val;
							break;
						case "editable":
							//признак, по которому устанавливается возможность редактирования поля
							if(val_is_empty)break;
							try
							{
								// Maps the boolean onto the two-state enum used by the base class;
								// a non-boolean value leaves IsEditable unchanged.
								if(Convert.ToBoolean(val))
									IsEditable = EEditableValue.Enabled;
								else
									IsEditable = EEditableValue.Disabled;

							}
							catch{}
							break;
						case "isnonsprvaluesrestricted":
							//Признак, определяющий, разрешен ли ручной ввод в поле, привязанном к
							//справочнику
							if(val_is_empty)break;
							try
							{
								if(Convert.ToBoolean(val))
									IsNonSprValuesRestricted = ERestrictedNonSprValue.Enabled;
								else
									IsNonSprValuesRestricted = ERestrictedNonSprValue.Disabled;
							}
							catch{}
							break;
						case "emptyval":
							//значение поля, если оно не задано или не верно задано
							_EmptyValue = val;
							break;
						case "needcheck":
							//Нужно ли запускать проверки по данному полю
							if(val_is_empty)break;
							try
							{
								// Only "false" has an effect, so needcheck="true" cannot turn
								// checks back on after an earlier false.
								if(!Convert.ToBoolean(val))
									_NeedCheck = false;
							}
							catch{}
							break;
						case "grpidx":
							//индекс, по которому можно получить интересущее значение 
							//из глобального массива FIELDS, объеденяющего ГТД1 к ГТД2+ДопЛист
							try
							{
								if(!val_is_empty)
									_GroupIdx = Convert.ToInt32(val);
							}
							catch{}
							break;
						// No empty check is needed: an empty or unrecognized value matches neither
						// comparison and leaves the tri-state unchanged.
						case "negatives":
							//Разрешен ли ввод отрицательных значений в поле.
							if(string.Compare(val, "enabled",true)==0)
								_EnableNegative = true;
							else if(string.Compare(val, "disabled",true)==0)
								_EnableNegative = false;
							break;
                        case "autoincfmt":
							//Формат записи для поля со свойством автоинкремента
                            if (val_is_empty) break;
							_AutoIncFrmt = val;
							break;
                        case "autoincstart":
							//Начальное значение для поля со свойством автоинкремента
							try
							{
								if(!val_is_empty)
									_AutoIncStart = Convert.ToInt32(val);
							}
							catch{}
							break;
                        case "grpfldname":
                            if (val_is_empty) break;
                            _GrpFieldName = val;
                            break;
                        case "grpdetail":
                            if (val_is_empty) break;
                            try
                            {
                                _IsGrpDetails = Convert.ToBoolean(val);
                            }
                            catch
                            {
                            }
                            break;
                        case "reverse":
                            if (val_is_empty) break;
                            try
                            {
                                _SplitReverse = Convert.ToBoolean(val);
                            }
                            catch
                            {
                            }
                            break;
                        case "sprcheck":
                            //Признак того, происходит ли сверка значения поля со справочником при асинхронном вводе вручную
							try
							{
								if(!val_is_empty)
									NeedCheckSprVal = Convert.ToBoolean(val);
							}
							catch{}
							break;
                        case "zeronotnull":
                            //Значение поля не должно равиняться нулю
                            if (val_is_empty) break;
                            try
                            {
                                _ZeroNotNull = Convert.ToBoolean(val);
                            }
                            catch
                            {
                            }
                            break;
                        case "hpdigitval":
                            //Количество знаков после запятой для значений вводимых с высокой точностью
                            if (val_is_empty) break;
							try
							{
								// Convert.ToSByte limits the value to -128..127; a larger number
								// such as "200" throws and is ignored.
								HightPrecisionDigitVal = Convert.ToSByte(val);
							}
							catch{}
							break;
                        case "dateminyear":
                            //Минимальный год для интервала, корректного для данного поля
                            if (val_is_empty) break;
							try
							{
								// Assigned through the properties, which store the value as is;
								// nothing checks that the minimum is below the maximum.
								DateMinYear = Convert.ToInt32(val);
							}
							catch{}
							break;
                        case "datemaxyear":
                            //Максимальный год для интервала, корректного для данного поля
                            if (val_is_empty) break;
							try
							{
								DateMaxYear = Convert.ToInt32(val);
							}
							catch{}
							break;
                        case "RegExp":
                            // Регулярное выражения для проверки типа поля
                            if (val_is_empty) break;
                            _RegExp = val; 
							break;
                        case "RegExpMsg":
                            // Сообщение об опибке в случае несоотвествия регулярному выражению
                            if (val_is_empty) break;
                            _RegExpMsg = val;
                            break;
                        case "sprmulti":
                            //Признак того, что доступен множественный выбор в справочнике
							try
							{
								if(!val_is_empty)
									_IsDicMultiSelect = Convert.ToBoolean(val);
							}
							catch{}
							break;
                        case "calendar":
                            //Признак того, что поле с календарем в виде текста или просто текстовое
							try
							{
								if(!val_is_empty)
									_Calendar = Convert.ToBoolean(val);
							}
							catch{}
							break;

                        case "withtime":
                            //Признак календарного поля с временем 
							try
							{
								if(!val_is_empty)
									_WithTime = Convert.ToBoolean(val);
							}
							catch{}
                            break;
					}
				}
				while(fldReader.MoveToNextAttribute());
			}
			// Returns the reader from the last attribute to the element node, which ReadSubtree
			// needs in order to cover this field element and its children.
			fldReader.MoveToElement();
			//   достаем параметры проверок для этого поля
			try
			{
				// создаем под ридер для обработки внутреннего тэга
				XmlReader chkRd = fldReader.ReadSubtree();
				// AddRange runs only after the whole subtree is parsed, so if reading throws
				// midway no check items from this element are added and the error is swallowed.
				_CheckItems.AddRange(ExtractCheckItemsFromReader(chkRd));
			}
			catch
			{
			}
		}

		// извлекаем из повторителя проверки
		public static List<CheckScriptItem> ExtractCheckItemsFromReader(XmlReader chkRd)
		{
			List<CheckScriptItem> checkItems = new List<CheckScriptItem>();

			// Read walks every node of the subtree in document order, so check elements at any
			// depth inside the field are collected.
			while(chkRd.Read())
			{
			// The NodeType test skips end tags named "check", so each check element is handled
			// once.
			if(chkRd.Name == "check" && chkRd.NodeType == XmlNodeType.Element)
				{
					//если проверка есть то перебираем атрибуьы - параметры проверки
					if(chkRd.MoveToFirstAttribute())
					{
						// A check element with no attributes fails MoveToFirstAttribute above and
						// produces no item at all.
						CheckScriptItem newScriptItem = new CheckScriptItem();

						do
						{
							switch(chkRd.Name)
							{
								case "expr":
									newScriptItem.Expr = chkRd.Value;
									break;
								case "msg":
									newScriptItem.Msg = chkRd.Value;
									break;
								case "type":
									string type = chkRd.Value;
									// Empty strings are skipped up front and values that do not
									// fit Int16 are ignored, leaving ChkType at the default
									// CheckScriptItem gives it.
									if(type != String.Empty)
									{
										try
										{
											newScriptItem.ChkType = Convert.ToInt16(type);
										}
										catch
										{
										}
									}
									break;
								case "active":
									string active = chkRd.Value;
									if(active != String.Empty)
									{
										try
										{
											newScriptItem.Active = Convert.ToBoolean(active);
										}
										catch
										{
										}
									}
									break;
							}
						}
						while(chkRd.MoveToNextAttribute());

						// The item is added once all of its attributes are read; "expr" and "msg"
						// are copied as is, even when empty.
						checkItems.Add(newScriptItem);
					}
				}
			}
			return checkItems;
		}
        /// <summary>
        /// Конструктор, десериализующий объект из потока
        /// </summary>
        /// <param name="info"></param>
        /// <param name="context"></param>
        public FieldXInfo(SerializationInfo info, StreamingContext context) : base(info, context)
        {
            // Every key read here must match a key written in GetObjectData; a missing key makes
            // SerializationInfo throw and deserialization fail.
            _Category = info.GetString("xcat");
            _CheckType = (EFieldChkType)info.GetInt32("xcht");
            _CheckVal = info.GetString("xchval");
            _ChkPrint = info.GetString("xchkprint");
            _ConsType = (EFieldCnsType)info.GetInt32("xcnst");
            _DateFormat = info.GetString("xdtfrm");
            _DefValue = info.GetString("xdfval");
            _DicFieldName = info.GetString("xsprfldnm");
            _DicFilter = info.GetString("xsprfltr");
            _DigitValue = info.GetInt32("xdgt");
            _EmptyValue = info.GetString("xempt");
            _Evaluation = info.GetString("xeval");
            _MemoNum = info.GetInt32("xmnum");
            _MultiplyValue = info.GetInt32("xmulv");
            _Required = info.GetBoolean("xreq");
            _Skip = info.GetBoolean("xskip");
            _Verify = info.GetBoolean("xvrf");
            _XsdFieldName = info.GetString("xxsdfnm");

            // Written from the raw field, so the unset sentinel int.MinValue + 1 passes through
            // unchanged.
            _GroupIdx = info.GetInt32("xgrpidx");
            // Set through the property setters, which for a non-null bool simply assign the value.
            IsCheckBoxType = info.GetBoolean("xchkbxt");
            IsAutoIncType = info.GetBoolean("xautoinct");
            // Decodes the tri-state written by GetObjectData: 2 is true, 1 is false, and 0 leaves
            // the field null.
            byte b = info.GetByte("xenableneg");
            if (b == 2) _EnableNegative = true;
            else if (b == 1) _EnableNegative = false;


            _AutoIncFrmt = info.GetString("xautoincfrmt");
            _AutoIncStart = info.GetInt32("xautoincstart");

            // Items are read back as item_0 .. item_(count-1) in list order, matching the loop in
            // GetObjectData.
            _CheckItems = new List<CheckScriptItem>();
            int cnt = info.GetInt32("count");
            for (int i = 0; i < cnt; i++)
            {
                _CheckItems.Add((CheckScriptItem)info.GetValue("item_" + i.ToString(), typeof(CheckScriptItem)));
            }
            _WithTime = info.GetBoolean("withtime");
            _IsSysFiled = info.GetBoolean("issysfiled");
            _NeedCheck = info.GetBoolean("needcheck");
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // The base class writes its own members first; the keys below are prefixed "x" or use
            // distinct names, so they must stay distinct from the base-class keys.
            base.GetObjectData(info, context);
            info.AddValue("xcat", _Category);
            info.AddValue("xcht", (int)_CheckType);
            info.AddValue("xchval", _CheckVal);
            info.AddValue("xchkprint", _ChkPrint);
            info.AddValue("xcnst", (int)_ConsType);
            info.AddValue("xdtfrm", _DateFormat);
            info.AddValue("xdfval", _DefValue);
            info.AddValue("xsprfldnm", _DicFieldName);
            info.AddValue("xsprfltr", _DicFilter);
            info.AddValue("xdgt", _DigitValue);

            info.AddValue("xempt", _EmptyValue);
            info.AddValue("xeval", _Evaluation);
            info.AddValue("xmnum", _MemoNum);
            info.AddValue("xmulv", _MultiplyValue);
            info.AddValue("xreq", _Required);
            info.AddValue("xskip", _Skip);
            info.AddValue("xvrf", _Verify);
            info.AddValue("xxsdfnm", _XsdFieldName);
            info.AddValue("xgrpidx", _GroupIdx);

            info.AddValue("xchkbxt", IsCheckBoxType);
            info.AddValue("xautoinct", IsAutoIncType);
            // A nullable bool is stored as a byte: null becomes 0, false 1, true 2, so the
            // constructor can rebuild all three states.
            info.AddValue("xenableneg", (byte)(_EnableNegative != null ? (_EnableNegative.Value ? (byte)2 : (byte)1) : (byte)0));

            info.AddValue("xautoincfrmt", _AutoIncFrmt);

            info.AddValue("xautoincstart", _AutoIncStart);
            // The count is written before the items so the constructor knows how many item_i keys
            // to read.
            info.AddValue("count", _CheckItems.Count);
            for (int i = 0; i < _CheckItems.Count; i++)
            {
                info.AddValue("item_" + i.ToString(), _CheckItems[i]);
            }
            info.AddValue("withtime", _WithTime);
            info.AddValue("issysfiled", _IsSysFiled);
            info.AddValue("needcheck",_NeedCheck);
        }
        #region ICloneable Members

        /// <summary>
        /// Copies the base-class properties and the protected fields into a new instance created by
        /// the default constructor.
        /// </summary>
        public object Clone()
        {
            FieldXInfo obj = new FieldXInfo();
            obj.FieldName = this.FieldName;
            obj.FieldType = this.FieldType;
            obj.InputType = this.InputType;
            obj.IsEditable = this.IsEditable;
            obj.IsNonSprValuesRestricted = this.IsNonSprValuesRestricted;
            obj.IsMultiply = this.IsMultiply;
            obj.MaxLength = this.MaxLength;
            obj.Note = this.Note;
            obj.Dictionary = this.Dictionary;
            obj.DicType = this.DicType;
            obj.ExFlg = this.ExFlg;
            obj.FieldLabel = this.FieldLabel;
            obj.IsSplitToCell = this.IsSplitToCell;

            obj._Category = this._Category;
            // Assigns the same list instance, so adding or removing check items on the clone also
            // changes them on the original.
            obj._CheckItems = this._CheckItems;
            obj._CheckType = this._CheckType;
            obj._CheckVal = this._CheckVal;
            obj._ChkPrint = this._ChkPrint;
            obj._ConsType = this._ConsType;
            obj._DateFormat = this._DateFormat;
            obj._DefValue = this._DefValue;
            obj._DicFieldName = this._DicFieldName;
            obj._DicFilter = this._DicFilter;
            obj._DigitValue = this._DigitValue;
            obj._EmptyValue = this._EmptyValue;
            obj._Evaluation = this._Evaluation;
            obj._MemoNum = this._MemoNum;
            obj._MultiplyValue = this._MultiplyValue;
            obj._Required = this._Required;
            obj._Skip = this._Skip;
            obj._Verify = this._Verify;
            obj._XsdFieldName = this._XsdFieldName;

            obj._GroupIdx = _GroupIdx;
            obj._EnableNegative = _EnableNegative;
            obj._AutoIncFrmt = _AutoIncFrmt;
            obj._AutoIncStart = _AutoIncStart;
            obj._WithTime = _WithTime;
            obj._IsSysFiled = _IsSysFiled;
            obj._NeedCheck = _NeedCheck;
            return obj;
        }

        #endregion
    }
}
