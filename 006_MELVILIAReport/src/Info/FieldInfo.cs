/*
 * Describes one report field (name, label, type, length, input kind, dictionary, edit and check
 * settings) and converts its values to and from the text stored in PIN. A field is filled either
 * by ExtractFromString from a comma-separated key=value descriptor or by the serialization
 * constructor, which reads the keys GetObjectData writes. Many virtual properties here return null
 * and discard assigned values, so only a derived type that overrides them keeps those settings.
 * Pack and Unpack both branch on FieldType, so it must be set before either is called.
 */
#region MELVILIA

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Runtime.Serialization;

#endregion

namespace MELVILIA.Report.Info {
    [Serializable]
    public class FieldInfo : ISerializable {
        public string FieldName;
        public string FieldLabel;
        public string FieldType;
        public string DicType = string.Empty;
        public string InputType = "INPUT";
        public string Dictionary = "";

        private short _maxLength;


        public EEditableValue IsEditable;


        /// <summary>
        /// All bits set by default, so ExtractFromString treats the editable bit (4) and the
        /// multiply bit (8) as on when EXFLG is absent.
        /// </summary>
        public byte ExFlg = 0xFF;
        public string Note;
        public bool IsMultiply = true;

        /// <summary>
        /// Starts as null, but the CheckType setter and the serialization constructor always store
        /// a value, so it is null only on a fresh instance.
        /// </summary>
        protected EFieldChkType? mCheckType;
        protected string mCheckVal;
        protected string mChkPrint;
        protected bool? mIsCheckBoxType;

        public ERestrictedNonSprValue IsNonSprValuesRestricted;

        public FieldInfo() { }

        /// <summary>
        /// Each key read here must match the one GetObjectData writes, including its case. After
        /// this constructor mCheckType is never null, because a missing check type was written as
        /// undefined.
        /// </summary>
        public FieldInfo(SerializationInfo info, StreamingContext context) {
            FieldName = info.GetString("FieldName");
            FieldLabel = info.GetString("FieldLabel");
            FieldType = info.GetString("FieldType");
            MaxLength = info.GetInt16("MaxLength");

            InputType = info.GetString("InputType");
            Dictionary = info.GetString("Dictionary");
            ExFlg = info.GetByte("ExFlg");

            IsEditable = (EEditableValue)Enum.Parse(typeof(EEditableValue), info.GetString("isEditable"));

            IsMultiply = info.GetBoolean("isMultiply");

            NeedCheckSprVal = info.GetBoolean("checkSprVal");
            mCheckType = (EFieldChkType)info.GetInt32("xcht");
            mCheckVal = info.GetString("xchval");
            mChkPrint = info.GetString("xchkprint");
            mIsCheckBoxType = info.GetValue("xchkbxt", typeof(bool?)) as bool?;

            // The value is read only so the key is consumed. It is discarded.
            info.GetInt32("sticker");
            ZeroNotNull = info.GetBoolean("ZeroNotNull");
            HightPrecisionDigitVal = info.GetSByte("HightPrecisionDigitVal");

            DateMinYear = info.GetInt32("DateMinYear");
            DateMaxYear = info.GetInt32("DateMaxYear");
            RegExp = info.GetString("RegExp");
            RegExpMsg = info.GetString("RegExpMsg");
            IsDicMultiSelect = info.GetBoolean("IsDicMultiSelect");
            Calendar = info.GetBoolean("Calendar");
            IsSysFiled = info.GetBoolean("IsSysFiled");
            IsNonSprValuesRestricted = (ERestrictedNonSprValue)Enum.Parse(typeof(ERestrictedNonSprValue), info.GetString("isnonsprvaluesrestricted"));
        }

        /// <summary>
        /// Note, DicType, WithTime, NeedCheck, IsSplitToCell and IsMemo are not written here or
        /// read back, so a serialization round trip resets them to their defaults.
        /// </summary>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("FieldName", FieldName);
            info.AddValue("FieldLabel", FieldLabel);
            info.AddValue("FieldType", FieldType);
            info.AddValue("MaxLength", MaxLength);

            info.AddValue("InputType", InputType);
            info.AddValue("Dictionary", Dictionary);
            info.AddValue("ExFlg", ExFlg);

            info.AddValue("isEditable", (short)IsEditable);

            info.AddValue("isMultiply", IsMultiply);
            info.AddValue("checkSprVal", NeedCheckSprVal);
            // A null check type is stored as undefined, so it comes back as undefined, not null.
            info.AddValue("xcht", (int)(mCheckType ?? EFieldChkType.undefined));
            info.AddValue("xchval", mCheckVal);
            info.AddValue("xchkprint", mChkPrint);
            info.AddValue("xchkbxt", mIsCheckBoxType);
            // Always 0. It keeps the key present because the constructor reads it.
            info.AddValue("sticker", 0);

            info.AddValue("ZeroNotNull", ZeroNotNull);
            info.AddValue("HightPrecisionDigitVal", HightPrecisionDigitVal);
            info.AddValue("DateMinYear", DateMinYear);
            info.AddValue("DateMaxYear", DateMaxYear);
            info.AddValue("RegExp", RegExp);
            info.AddValue("RegExpMsg", RegExpMsg);
            info.AddValue("IsDicMultiSelect", IsDicMultiSelect);
            info.AddValue("Calendar", Calendar);
            info.AddValue("IsSysFiled", IsSysFiled);
            info.AddValue("isnonsprvaluesrestricted", (short)IsNonSprValuesRestricted);
        }

        /// <summary>
        /// In this class these properties return null or a fixed value and their setters drop the
        /// value. A derived type must override them to hold real settings.
        /// </summary>
        public virtual List<CheckScriptItem> CheckItems => null;
        public virtual string XsdFieldName { get => null; set { } }
        public virtual string DicFieldName { get => null; set { } }
        public virtual string DicFilter { get => null; set { } }
        public virtual bool? Skip { get => null; set { } }
        public virtual bool? Required { get => null; set { } }
        public virtual string DefValue { get => null; set { } }
        public virtual string EmptyValue { get => null; set { } }
        public virtual int? MultiplyValue { get => null; set { } }
        public virtual int? Digits { get => null; set { } }
        public virtual string Evaluation { get => null; set { } }
        public virtual string CustomDateFormat { get => null; set { } }
        public virtual bool? Verify { get => null; set { } }
        public virtual EFieldCnsType? ConsType { get => null; set { } }
        public virtual string Category { get => null; set { } }
        public virtual int? MemoNum { get => null; set { } }

        public virtual EFieldChkType? CheckType {
            get => mCheckType;
            // Assigning null stores undefined, so after any assignment the getter never returns
            // null.
            set {
                if (value.HasValue) {
                    mCheckType = value.Value;
                } else {
                    mCheckType = EFieldChkType.undefined;
                }
            }
        }

        public virtual string CheckVal {
            get => mCheckVal;
            set => mCheckVal = value;
        }

        public virtual string ChkPrint {
            get {
                // A null or empty print mark falls back to "X".
                if (!String.IsNullOrEmpty(mChkPrint)) {
                    return mChkPrint;
                }
                return "X";
            }
            set => mChkPrint = value;
        }

        public virtual int? GroupIdx { get => null; set { } }
        public virtual bool? IsCheckBoxType { get => mIsCheckBoxType; set => mIsCheckBoxType = value; }
        public virtual bool? IsAutoIncType { get => null; set { } }
        public virtual bool? EnableNegative { get => null; set { } }
        public virtual string AutoIncFrmt { get => null; set { } }
        /// <summary>
        /// The base auto-increment start is fixed at 1 and cannot be changed here.
        /// </summary>
        public virtual int AutoIncStart { get => 1; set { } }
        public virtual bool? IsGrpDetails { get => null; set { } }
        public virtual string GrpFieldName { get => null; set { } }
        public virtual bool? SplitReverse { get => null; set { } }
        public virtual bool ZeroNotNull { get; set; } = false;
        public virtual sbyte HightPrecisionDigitVal { get; set; } = 0;
        public virtual int DateMinYear { get; set; } = 0;
        public virtual int DateMaxYear { get; set; } = 0;
        public virtual string RegExp { get; set; }
        public virtual string RegExpMsg { get; set; }
        public virtual bool IsDicMultiSelect { get; set; } = false;
        public virtual bool Calendar { get; set; } = false;
        public virtual bool WithTime { get; set; } = false;
        public virtual bool IsSysFiled { get; set; } = false;
        public virtual bool NeedCheck { get; set; } = false;

        public short MaxLength {
            get => _maxLength;
            set {
                _maxLength = value;
            }
        }

        /// <summary>
        /// True only when MaxLength is 28 and Digits is zero or more. Base Digits is always null,
        /// so in this class it is false unless a derived type supplies Digits, e.g. LEN=28 with
        /// Digits=2 gives true.
        /// </summary>
        public bool IsDecimalAsText => MaxLength == 28 && (Digits ?? -1) > -1;

        public bool IsSplitToCell { get; set; } = false;
        public bool NeedCheckSprVal { get; set; } = false;
        public bool IsMemo { get; set; } = false;


        public override string ToString() {
            return FieldName;
        }

        /// <summary>
        /// Описание полей
        /// </summary>
        /// <param name="value">описатель(-ли) поля(-ей)</param>
        public void ExtractFromString(string value) {
            // Each comma-separated item is trimmed and split on '='. Items without '=' are
            // ignored. StringDictionary matches keys without regard to case, so "len" sets
            // MaxLength like "LEN".
            var lstFields = value.Split(new char[] { ',' });
            var strDict = new StringDictionary();
            FieldName = null;
            foreach (string item in lstFields) {
                var field = item.TrimEnd(null).TrimStart(null).Split(new char[] { '=' });
                if (field.Length > 1) {
                    // The first key=value pair names the field, and its value becomes FieldLabel,
                    // e.g. "CITY=Town,TYPE=STRING,LEN=40" gives FieldName CITY and label Town.
                    if (FieldName == null) {
                        FieldName = field[0];
                    }

                    // A repeated key keeps its last value. Text after a second '=' in one item is
                    // dropped.
                    strDict[field[0]] = field[1];
                }
            }
            // At least one item must contain '='. Otherwise FieldName is still null here.
            FieldName = FieldName.Trim();
            FieldLabel = strDict[FieldName];
            FieldType = strDict["TYPE"];
            try {
                // A missing LEN gives 0. Text that is not a number or lies outside the short range
                // is caught and also gives 0, e.g. "LEN=70000" gives MaxLength 0.
                MaxLength = Convert.ToInt16(strDict["LEN"]);
            } catch {
                MaxLength = 0;
            }
            InputType = strDict.ContainsKey("INPTYPE") ? strDict["INPTYPE"] : "INPUT";
            // Quotes are stripped and the value upper-cased and trimmed only when it contains a
            // quote, so "\"combo\"" becomes COMBO while an unquoted combo stays as written.
            if (InputType.Contains("\"")) {
                InputType = InputType.Replace("\"", "").ToUpper().Trim();
            }
            Dictionary = strDict.ContainsKey("SPR") ? strDict["SPR"] : "";
            // Unlike LEN, this conversion is not guarded, so a non-numeric value or one above 255
            // throws.
            ExFlg = strDict.ContainsKey("EXFLG") ? Convert.ToByte(strDict["EXFLG"]) : (byte)0xFF;

            // A clear bit 4 disables editing. A set bit leaves IsEditable unchanged, e.g. EXFLG=3
            // disables editing and, with bit 8 clear, turns IsMultiply off.
            if ((ExFlg & 4) != 4) {
                IsEditable = EEditableValue.Disabled;
            }

            IsMultiply = (ExFlg & 8) == 8;

            if (strDict.ContainsKey("NOTE")) {
                Note = strDict["NOTE"];
            }
        }

        /// <summary>
        /// упаковка поля для записи в PIN
        /// </summary>
        /// <param name="val">Исходное значение</param>
        public string Pack(object val) {
            // FieldType is compared case-insensitively. A DATE field returns null for any value
            // that is not a DateTime.
            if (FieldType.ToUpper() == "DATE") {
                if (!(val is DateTime dt))
                    return null;
                // The date is encoded as days since 1900-01-01 plus 8709. Adding the offset first
                // and then negating the negative span gives that count, e.g. 1900-01-11 gives 10 +
                // 8709 = 8719. Any time of day is dropped.
                dt = dt.Add(new TimeSpan(8709, 0, 0, 0));
                TimeSpan span = new DateTime(1900, 1, 1) - dt;
                int code = span.Days;
                // The sign flip only gives the right code when the shifted date is on or after
                // 1900-01-01. Earlier dates yield a code that Unpack does not map back.
                if (code < 0) {
                    code = -code;
                }
                return code.ToString();
            }

            // Every other type is stored as the value's own ToString text, so a null value cannot
            // be packed.
            return val.ToString();
        }
        /// <summary>
        /// Распаковка полей из PIN
        /// </summary>
        /// <param name="val">значение</param>
        public object Unpack(string val) {
            // This reverses Pack by FieldType. Text that fails to parse gives null for DATE, LONG
            // and FLOAT.
            switch (FieldType.ToUpper()) {
                case "DATE":
                    try {
                        DateTime dt = new DateTime(1900, 1, 1);
                        // Subtracting the 8709 offset restores the day count, e.g. "8719" gives
                        // 1900-01-01 plus 10 days, which is 1900-01-11.
                        dt = dt.Add(new TimeSpan(int.Parse(val) - 8709, 0, 0, 0));
                        return dt;
                    } catch {
                        return null;
                    }
                case "LONG":
                    try {
                        return int.Parse(val.ToString());
                    } catch {
                        return null;
                    }
                case "FLOAT":
                    try {
                        // double.Parse uses the current culture, so the decimal separator depends
                        // on it.
                        return double.Parse(val.ToString());
                    } catch {
                        return null;
                    }
                case "DECIMAL_AS_TEXT":
                    try {
                        // Unparsable or null text gives 0m. The catch returns a boxed int 0, not a
                        // decimal.
                        if (decimal.TryParse(val, out decimal result)) {
                            return result;
                        }

                        return 0m;
                    } catch {
                        return 0;
                    }
                default:
                    // Other types are returned as the original string.
                    return val;
            }
        }
    }
}
