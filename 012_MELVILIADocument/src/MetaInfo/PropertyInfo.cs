/*
 * Describes one field of a metadata class and the ordered list that holds such descriptions.
 * PropertyInfo packs its stored settings into one byte array under a "data" key, written and read
 * field by field in a fixed order, and passes any nested table columns to its own
 * PropertyInfoList. PropertyInfoList wraps a List<PropertyInfo> and stamps each added item with an
 * increasing Index. It sorts by upper-cased name lazily: every change clears a flag and the next
 * read sorts, which lets GetPropertyByName binary-search. Each nested element gets its own context
 * string, so its keys in the shared SerializationInfo stay distinct.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;
using MELVILIA.Report.Info;

namespace MELVILIA.Document.MetaInfo
{
    /// <summary>
    /// 元数据属性描述
    /// </summary>
    [Serializable]
    public class PropertyInfo:ISerializable
    {
        /// <summary>
        /// 空构造
        /// </summary>
        public PropertyInfo()
        {}

        /// <summary>
        /// Insertion number set by PropertyInfoList.Add and carried over by Update; it is -1 until
        /// the item is added. It stays fixed while the list re-sorts, so it usually differs from
        /// the item's position.
        /// </summary>
        internal int prIndex = -1;

        /// <summary>
        /// 获取具体的属性描述字符串
        /// </summary>
        /// <returns>属性描述字符串</returns>
        public override string ToString()
        {
            return prName;
        }

        protected string prName;
        /// <summary>
        /// 获取和设置属性的名称
        /// </summary>
        public string Name 
        {
            get 
            {
                return prName;
            }
            internal set
            {
                // Upper-casing here is what makes name lookups ignore case. ToUpper uses the
                // current culture, while the list compares names ordinally. A null value throws
                // NullReferenceException.
                prName = value.ToUpper();
            }
        }
        /// <summary>
        /// 属性的索引
        /// </summary>
        public int Index
        {
            get
            {
                return prIndex;
            }
        }
        
        /// <summary>
        /// Type and DicType both read as typeText until something sets them.
        /// </summary>
        protected TypeProperty prType = TypeProperty.typeText;
        /// <summary>
        /// 获取和设置属性的类型
        /// </summary>
        public TypeProperty Type
        {
            get
            {
                return prType;
            }
            set
            {
                prType = value;
            }
        }
        protected TypeProperty prDicType = TypeProperty.typeText;
        /// <summary>
        /// 获取和设置属性字典取值的类型
        /// </summary>
        public TypeProperty DicType
        {
            get
            {
                return prDicType;
            }
            set
            {
                prDicType = value;
            }
        }
        protected EEditableValue prIsEditable;
        /// <summary>
        /// 获取和设置属性的编辑类型
        /// </summary>
        public EEditableValue IsEditable
        {
            get
            {
                return prIsEditable;
            }
            set
            {
                prIsEditable = value;
            }
        }
        protected string prDefault;
        /// <summary>
        /// 获取和设置属性的默认值
        /// </summary>
        public string Default
        {
            get
            {
                return prDefault;
            }
            set
            {
                prDefault = value;
            }
        }
        protected string prDescription;
        /// <summary>
        /// 获取和设置属性的描述
        /// </summary>
        public string Description
        {
            get
            {
                return prDescription;
            }
            set
            {
                prDescription = value;
            }
        }
        protected string prNote;
        /// <summary>
        /// 获取和设置属性的变更日志
        /// </summary>
        public string Note
        {
            get
            {
                return prNote;
            }
            set
            {
                prNote = value;
            }
        }
        protected string prEval;
        /// <summary>
        /// 获取和设置属性计算表达式
        /// </summary>
        public string Evaluation
        {
            get
            {
                return prEval;
            }
            set
            {
                prEval = value;
            }
        }
        /// <summary>
        /// Like IsMultiply and IsMemo, this is set only through SetParam or deserialization.
        /// </summary>
        protected string prDictionary;
        /// <summary>
        /// 获取属性字典信息
        /// </summary>
        public string Dictionary
        {
            get
            {
                return prDictionary;
            }
        }
        protected int prMultiplyValue = 1;
        /// <summary>
        /// 获取和设置属性记录数目
        /// </summary>
        public int MultiplyValue
        {
            get
            {
                return prMultiplyValue;
            }
            set
            {
                prMultiplyValue = value;
            }
        }
        protected bool prIsMultiply = false;
        /// <summary>
        /// 获取是否是多选分类
        /// </summary>
        public bool IsMultiply
        {
            get
            {
                return prIsMultiply;
            }
        }
        protected bool prIsMemo = false;
        /// <summary>
        /// 获取属性类型是否是memo类型
        /// </summary>
        public bool IsMemo
        {
            get
            {
                return prIsMemo;
            }
        }
        /// <summary>
        /// Serialized as two bytes because it is a short.
        /// </summary>
        protected short prMaxLength = 0;
        /// <summary>
        /// 字符型属性最大长度
        /// </summary>
        public short MaxLength
        {
            get
            {
                return prMaxLength;
            }
            set
            {
                prMaxLength = value;
            }
        }
        protected string prNullFormatVal = null;
        /// <summary>
        /// 置空格式化值
        /// </summary>
        public string NullFormatVal
        {
            get
            {
                return prNullFormatVal;
            }
            set
            {
                prNullFormatVal = value;
            }
        }
        protected bool prNeedCheckSprVal = false;
        /// <summary>
        /// 是否需要验证单值属性
        /// </summary>
        public bool NeedCheckSprVal
        {
            get { return prNeedCheckSprVal; }
            set { prNeedCheckSprVal = value; }
        }

        /// <summary>
        /// 值域属性
        /// </summary>
        public virtual List<CheckScriptItem> CheckItems
        {
            get
            {
                // The base class stores none of these virtual settings: getters return null or a
                // fixed value and setters discard their input. Only a type that overrides them
                // keeps a value, and the base GetObjectData writes none of them.
                return null;
            }
            set { }
        }
        /// <summary>
        /// 自动编码字段名称
        /// </summary>
        public virtual string XsdFieldName
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// 字典表可取字段名称
        /// </summary>
        public virtual string DicFieldName
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// 字典表取值条件
        /// </summary>
        public virtual string DicFilter
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// 是否跳过
        /// </summary>
        public virtual bool? Skip
        {
            get { return null; }
            set { }
        }

        /// <summary>
        /// 是否必填
        /// </summary>
        public virtual bool? Required
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// 小数位数
        /// </summary>
        public virtual int? Digits
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// 自定义格式
        /// </summary>
        public virtual string CustomDateFormat
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// 是否需要向后检查
        /// </summary>
        public virtual bool? Verify
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// 代码类型(城市地址上级Address Code Zipcode)
        /// </summary>
        public virtual EFieldCnsType? ConsType
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// 代码分类
        /// </summary>
        public virtual string Category
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// 备注栏号
        /// </summary>
        public virtual int? MemoNum
        {
            get
            {
                return null;
            }
            set { }
        }

        protected EFieldChkType _CheckType;
        /// <summary>
        /// 对号类型
        /// </summary>
        public virtual EFieldChkType? CheckType
        {
            get
            {
                return _CheckType;
            }
            set
            {
                // Assigning null stores CheckItemPrint, so in the base class the getter never
                // returns null.
                if (value.HasValue) _CheckType = value.Value;
                else _CheckType = EFieldChkType.CheckItemPrint;
            }
        }

        protected string _CheckVal;
        /// <summary>
        /// 对号转小数关键值
        /// </summary>
        public virtual string CheckVal
        {
            get
            {
                return _CheckVal;
            }
            set { _CheckVal = value; }
        }

        protected string _ChkPrint;
        /// <summary>
        /// 对号打印字符
        /// </summary>
        public virtual string ChkPrint
        {
            get
            {
                // A null or empty stored mark reads as "X". Serialization writes the raw field, so
                // an unset mark is still unset after a round trip and still reads as "X".
                if (!string.IsNullOrEmpty(_ChkPrint)) return _ChkPrint;
                return "X";
            }
            set { _ChkPrint = value; }
        }

        /// <summary>
        /// 组索引号
        /// </summary>
        public virtual int? GroupIdx
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// Three states: null stays distinct from false and is serialized as byte 255.
        /// </summary>
        protected bool? _IsCheckBoxType;
        /// <summary>
        /// 选框类型控件
        /// </summary>
        public virtual bool? IsCheckBoxType
        {
            get
            {
                return _IsCheckBoxType;
            }
            set
            {
                _IsCheckBoxType = value;
            }
        }

        /// <summary>
        /// 是否自动累增器
        /// </summary>
        public virtual bool? IsAutoIncType
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// 支持负数
        /// </summary>
        public virtual bool? EnableNegative
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// 自动累增格式
        /// </summary>
        public virtual string AutoIncFrmt
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// 自动累增起始值
        /// </summary>
        public virtual int AutoIncStart
        {
            get { return 1; }
            set { }
        }

        /// <summary>
        /// 是否参与筛选分组
        /// </summary>
        public virtual bool? IsGrpDetails
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// 分组辅助字段
        /// </summary>
        public virtual string GrpFieldName
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// 取反分割符逻辑
        /// </summary>
        public virtual bool? SplitReverse
        {
            get
            {
                return null;
            }
            set { }
        }

        /// <summary>
        /// 容忍包含0
        /// </summary>
        public virtual bool ZeroNotNull
        {
            // Unlike the discarding virtual properties above, these auto-properties keep their
            // values and are part of the serialized byte layout.
            get;
            set;
        }

        /// <summary>
        /// 高精度值
        /// </summary>
        public virtual sbyte HightPrecisionDigitVal
        {
            get;
            set;
        }

        /// <summary>
        /// 日期组件限定年的下限，和DateMaxYear一起使用，比如:已经DateMaxYear=2015，DateMinYear=5，业务或页面设置需要日历上收集到的年的范围为[2010,2015]，那么将DateMinYear=5
        /// </summary>
        public virtual int DateMinYear
        {
            get;
            set;
        }

        /// <summary>
        /// 日期组件限定年的上限
        /// </summary>
        public virtual int DateMaxYear
        {
            get;
            set;
        }

        /// <summary>
        /// 校验的正则表达式
        /// </summary>
        public virtual string RegExp
        {
            get;
            set;
        }

        /// <summary>
        /// 校验的正则提示信息
        /// </summary>
        public virtual string RegExpMsg
        {
            get;
            set;
        }

        public virtual bool IsDicMultiSelect
        {
            get;
            set;
        }

        public virtual bool Calendar
        {
            get;
            set;
        }

        /// <summary>
        /// Column descriptions used when this property is a table. It is serialized after the byte
        /// blob, under this property's context.
        /// </summary>
        protected PropertyInfoList prPropertyList = new PropertyInfoList();
        /// <summary>
        /// 获取属性为表类型时，表中属性的描述
        /// </summary>
        public PropertyInfo[] PropertyTable
        {
            get
            {
                // Returns an empty array rather than null when the list field is null, so callers
                // such as FindPropByGrpIdx can test Length; otherwise it returns a copy in name
                // order.
                if (prPropertyList != null)
                {
                    return prPropertyList.ToArray();
                }                
                return new PropertyInfo[0];
            }
        }

        /// <summary>
        /// 通过属性名称检索属性元数据对象
        /// </summary>
        /// <param name="name">属性名称</param>
        /// <returns>属性元数据对象</returns>
        public PropertyInfo GetPropertyByName(string name)
        {
            // Uses the nested list's binary search, so matching ignores case and an absent name
            // yields null.
            return prPropertyList.GetPropertyByName(name);
        }

        /// <summary>
        /// Applies one named setting and ignores unknown names. "type" and "editable" use a direct
        /// cast, not a conversion, so a string value throws InvalidCastException. "name" goes
        /// through the Name setter and is upper-cased.
        /// </summary>
        protected void SetParam(string name, object value)
        {
            switch (name)
            {
                case "default":
                    prDefault = value.ToString();
                    break;
                case "type":
                    prType = (TypeProperty)value;
                    break;
                case "editable":
                    prIsEditable = (EEditableValue)value;
                    break;
                case "description":
                    prDescription = value.ToString();
                    break;
                case "note":
                    prNote = value.ToString();
                    break;
                case "name":
                    Name = value.ToString();
                    break;
                case "evaluation":
                    prEval = value.ToString();
                    break;
                case "dictionary":
                    prDictionary = value.ToString();
                    break;
                case "multiply":
                    prMultiplyValue = Convert.ToInt32(value);
                    break;
                case "ismultiply":
                    prIsMultiply = Convert.ToBoolean(value);
                    break;
                case "ismemo":
                    prIsMemo = Convert.ToBoolean(value);
                    break;
                case "needchecksprval":
                    prNeedCheckSprVal = Convert.ToBoolean(value);
                    break;
                case "sort":
                    prPropertyList.ResetSortFlag = Convert.ToBoolean(value);
                    break;
            }

        }

        private void AddPropertyInfo(PropertyInfo propertyInfo)
        {
            prPropertyList.Add(propertyInfo);
        }

        private void RemovePropertyInfo(PropertyInfo propertyInfo)
        {
            prPropertyList.Remove(propertyInfo);
        }

        private void UpdatePropertyInfo(PropertyInfo propertyInfo, string oldname)
        {
            prPropertyList.Update(propertyInfo, oldname);
        }



        #region ISerializable 成员
        /// <summary>
        /// 反序列化构造
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">序列化上下文</param>
        public PropertyInfo(SerializationInfo info, StreamingContext context)
        {
            string s = ((context.Context == null) ? string.Empty : context.Context.ToString());
            // The blob must be read in exactly the order GetObjectData writes it. Each field is
            // either fixed-width or a string in the SerializationUtils format, so one mismatch
            // shifts every later field. For element 0 of an unprefixed list the key is "datapl0".
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream((byte[])info.GetValue("data" + s, typeof(byte[]))))
            {
                this.Name = MELVILIA.Common.SerializationUtils.ReadStr(ms);
                byte[] intBuf = new byte[4];
                ms.Read(intBuf, 0, intBuf.Length);
                // Each int takes four bytes in BitConverter's platform byte order, matching
                // GetBytes on the writing side.
                prType = (TypeProperty)BitConverter.ToInt32(intBuf, 0);
                ms.Read(intBuf, 0, intBuf.Length);
                prDicType = (TypeProperty)BitConverter.ToInt32(intBuf, 0);
                byte editVal = (byte)ms.ReadByte();
                // Bytes 1 and 2 map to Allow and Forbid. Byte 0 and any other value give Inherit,
                // including 255, which is what (byte) makes of ReadByte's -1 at end of stream.
                switch (editVal)
                {
                    case 1:
                        prIsEditable = EEditableValue.Allow;
                        break;
                    case 2:
                        prIsEditable = EEditableValue.Forbid;
                        break;
                    default:
                        prIsEditable = EEditableValue.Inherit;
                        break;
                }
                prDefault = MELVILIA.Common.SerializationUtils.ReadStr(ms);
                prDescription = MELVILIA.Common.SerializationUtils.ReadStr(ms);
                prNote = MELVILIA.Common.SerializationUtils.ReadStr(ms);
                prEval = MELVILIA.Common.SerializationUtils.ReadStr(ms);
                prDictionary = MELVILIA.Common.SerializationUtils.ReadStr(ms);
                ms.Read(intBuf, 0, intBuf.Length);
                this.prMultiplyValue = BitConverter.ToInt32(intBuf, 0);
                prIsMultiply = ms.ReadByte() != 0;
                prIsMemo = ms.ReadByte() != 0;
                prNeedCheckSprVal = ms.ReadByte() != 0;
                // MaxLength is a short, so only two bytes are read, and ToInt16 looks only at the
                // first two bytes of intBuf.
                ms.Read(intBuf, 0, 2);
                prMaxLength = BitConverter.ToInt16(intBuf, 0);
                prNullFormatVal = MELVILIA.Common.SerializationUtils.ReadStr(ms);

                // 255 means null, 0 means false and any other value means true, matching the
                // writer's 255, 1 and 0.
                int nBol = ms.ReadByte();
                if (nBol == 255) _IsCheckBoxType = null;
                else _IsCheckBoxType = nBol != 0 ? true : false;

                ms.Read(intBuf, 0, intBuf.Length);
                _CheckType = (EFieldChkType)BitConverter.ToInt32(intBuf, 0);
                _CheckVal = MELVILIA.Common.SerializationUtils.ReadStr(ms);
                _ChkPrint = MELVILIA.Common.SerializationUtils.ReadStr(ms);
                // These four bytes are read to stay aligned with the zero int the writer puts in
                // this slot.
                ms.Read(intBuf, 0, 4);
                BitConverter.ToInt32(intBuf, 0);
                this.ZeroNotNull = ms.ReadByte() != 0;
                // The byte is read back as signed: -1 is written as 255 and becomes -1 again here.
                this.HightPrecisionDigitVal = (sbyte)ms.ReadByte();

                ms.Read(intBuf, 0, 4);
                this.DateMinYear = BitConverter.ToInt32(intBuf, 0);
                ms.Read(intBuf, 0, 4);
                this.DateMaxYear = BitConverter.ToInt32(intBuf, 0);
                this.RegExp = MELVILIA.Common.SerializationUtils.ReadStr(ms);
                this.RegExpMsg = MELVILIA.Common.SerializationUtils.ReadStr(ms);
                this.IsDicMultiSelect = ms.ReadByte() != 0;
                this.Calendar = ms.ReadByte() != 0;
            }

            // Nested columns are read with this property's own context, so their keys carry its
            // suffix, e.g. "plcountpl0" for element 0 of an unprefixed parent.
            prPropertyList = new PropertyInfoList(info, context);
        }

        /// <summary>
        /// 序列化数据
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">序列化上下文</param>
        public virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            string s = ((context.Context == null) ? string.Empty : context.Context.ToString());
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {

                MELVILIA.Common.SerializationUtils.WriteStr(ms, this.Name);
                byte[] intBuf = BitConverter.GetBytes((int)Type);
                ms.Write(intBuf, 0, intBuf.Length);
                intBuf = BitConverter.GetBytes((int)DicType);
                ms.Write(intBuf, 0, intBuf.Length);
                // 0 stands for any value other than Allow and Forbid; the reader maps 0 back to
                // Inherit.
                byte editVal = 0;
                if (IsEditable == EEditableValue.Allow)
                    editVal = 1;
                else if (IsEditable == EEditableValue.Forbid)
                    editVal = 2;
                ms.WriteByte(editVal);
                MELVILIA.Common.SerializationUtils.WriteStr(ms, this.Default);
                MELVILIA.Common.SerializationUtils.WriteStr(ms, this.Description);
                MELVILIA.Common.SerializationUtils.WriteStr(ms, this.Note);
                MELVILIA.Common.SerializationUtils.WriteStr(ms, this.Evaluation);
                MELVILIA.Common.SerializationUtils.WriteStr(ms, this.Dictionary);
                intBuf = BitConverter.GetBytes(MultiplyValue);
                ms.Write(intBuf, 0, intBuf.Length);
                ms.WriteByte((byte)((IsMultiply) ? 1 : 0));
                ms.WriteByte((byte)((IsMemo) ? 1 : 0));
                ms.WriteByte((byte)((this.NeedCheckSprVal) ? 1 : 0));
                // GetBytes on a short yields two bytes, matching the two-byte read.
                intBuf = BitConverter.GetBytes(MaxLength);
                ms.Write(intBuf, 0, intBuf.Length);
                MELVILIA.Common.SerializationUtils.WriteStr(ms, this.NullFormatVal);

                if (!_IsCheckBoxType.HasValue) ms.WriteByte(255);
                else if (_IsCheckBoxType.Value) ms.WriteByte(1);
                else ms.WriteByte(0);

                intBuf = BitConverter.GetBytes((int)_CheckType);
                ms.Write(intBuf, 0, intBuf.Length);
                MELVILIA.Common.SerializationUtils.WriteStr(ms, _CheckVal);
                MELVILIA.Common.SerializationUtils.WriteStr(ms, _ChkPrint);

                // A zero int fills this four-byte slot so the layout matches the reader, which
                // reads past it.
                intBuf = BitConverter.GetBytes((int)0);
                ms.Write(intBuf, 0, intBuf.Length);
                ms.WriteByte((byte)((this.ZeroNotNull) ? 1 : 0));
                ms.WriteByte((byte)this.HightPrecisionDigitVal);

                intBuf = BitConverter.GetBytes((int)DateMinYear);
                ms.Write(intBuf, 0, intBuf.Length);
                intBuf = BitConverter.GetBytes((int)DateMaxYear);
                ms.Write(intBuf, 0, intBuf.Length);
                MELVILIA.Common.SerializationUtils.WriteStr(ms, this.RegExp);
                MELVILIA.Common.SerializationUtils.WriteStr(ms, this.RegExpMsg);
                ms.WriteByte((byte)((this.IsDicMultiSelect) ? 1 : 0));
                ms.WriteByte((byte)((this.Calendar) ? 1 : 0));
                // The whole blob is stored as one byte[] value; nested columns follow under
                // separate keys.
                info.AddValue("data" + s, ms.ToArray(), typeof(byte[]));
            }

            prPropertyList.GetObjectData(info, context);
        }

        #endregion
    }

    /// <summary>
    /// 属性列表
    /// </summary>
    [Serializable]
    public class PropertyInfoList: ISerializable,IList<PropertyInfo>
    {
        private List<PropertyInfo> _List;

        /// <summary>
        /// True when _List is known to be in name order. Every change clears it, and CheckSort
        /// restores it before any read that depends on order or position.
        /// </summary>
        private bool _Sorted;
        /// <summary>
        /// Lets owners set the flag directly: true skips the next sort and false forces one.
        /// </summary>
        internal bool ResetSortFlag
        {
            set { _Sorted = value; }
        }
        /// <summary>
        /// 属性排序规则
        /// </summary>
        public class Cmp : IComparer<PropertyInfo>
        {
            #region IComparer 成员

            public int Compare(PropertyInfo x, PropertyInfo y)
            {
                // Compares names ordinally; the names are upper case after the Name setter.
                // GetPropertyByName must search with this same comparer so that the search agrees
                // with the sort.
                return string.CompareOrdinal(x.Name, y.Name);
            }

            static System.Globalization.CultureInfo CompareCulture = MELVILIA.Config.MELVILIAEnvironment.AppCulture;
            #endregion
        }
        private Cmp _SearchCmp = new Cmp();

        /// <summary>
        /// Highest Index handed out so far; Add increments it before use, so the first item gets 0.
        /// </summary>
        private int _MaxIndex = -1;

        /// <summary>
        /// Probe object for BinarySearch, created on the first lookup and reused by every later
        /// lookup on this list.
        /// </summary>
        private PropertyInfo _InfoForSearch;
        /// <summary>
        /// 构造
        /// </summary>
        public PropertyInfoList()
        {
            _List = new List<PropertyInfo>();
        }

        private void CheckSort()
        {
            // List.Sort is not stable, so properties with equal names may change places each time
            // the list sorts.
            if (!_Sorted)
            {
                _List.Sort(_SearchCmp);
                _Sorted = true;
            }
        }

        public PropertyInfo GetPropertyByName(string name)
        {
            // Example: with names AGE, CITY and NAME stored, GetPropertyByName("city") upper-cases
            // the name to CITY, sorts if needed, and BinarySearch returns position 1. A negative
            // result means no match and returns null; with duplicate names, any one of them may be
            // returned. A null name throws.
            this.CheckSort();
            if (_InfoForSearch == null) _InfoForSearch = new PropertyInfo();
            _InfoForSearch.Name = name.ToUpper();
            int nSearch = _List.BinarySearch(_InfoForSearch, _SearchCmp);
            if (nSearch < 0) return null;
            return this[nSearch];
        }

        /// <summary>
        /// 反序列化构造
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">序列化上下文</param>
        public PropertyInfoList(SerializationInfo info, StreamingContext context)
        {
            _List = new List<PropertyInfo>();
            string sinf = (context.Context == null) ? string.Empty : context.Context.ToString();
            // The element count comes from "plcount" plus the suffix. The type name is read only
            // when the count is positive, because the writer stores "plType" only then.
            int count = info.GetInt32("plcount" + sinf);
            Type elenType = typeof(PropertyInfo);
            if (count > 0)
            {
                elenType = Type.GetType(info.GetString("plType" + sinf), false);
                // The named type must resolve, be concrete and derive from PropertyInfo, or
                // SerializationException is thrown. It also needs a public (SerializationInfo,
                // StreamingContext) constructor for Activator.CreateInstance.
                if (elenType == null || elenType.IsAbstract || !typeof(PropertyInfo).IsAssignableFrom(elenType))
                {
                    throw new SerializationException("Invalid property type: " + info.GetString("plType" + sinf));
                }
            }
             for (int i = 0; i < count; i++)
            {                
                // Each element gets the parent suffix plus "pl" and its index, e.g. "pl0pl2" for
                // the third column of the first top-level property, so nested keys never collide.
                StreamingContext sc = new StreamingContext(context.State, sinf + "pl" + i.ToString());
                // Add stamps Index in read order. That is the name order at write time, so after a
                // round trip the indexes follow name order rather than the original insertion
                // order.
                this.Add((PropertyInfo)System.Activator.CreateInstance(elenType, new object[] { info, sc }));
            }
        }

        /// <summary>
        /// 序列化数据
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">序列化上下文</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            string s = (context.Context == null) ? string.Empty : context.Context.ToString();
            info.AddValue("plcount" + s, Count);
            if (Count > 0)
            {
                // Only the first element's runtime type is recorded, and the reader creates every
                // element as that type.
                info.AddValue("plType" + s, this[0].GetType().FullName);
            }
            // this[i] sorts on first access, so elements are written in name order.
            for (int i = 0; i < Count; i++)
            {
                StreamingContext sc = new StreamingContext(context.State, s + "pl" + i.ToString());
                this[i].GetObjectData(info, sc);
            }
        }

        #region IList<PropertyInfo> 成员

        public int IndexOf(PropertyInfo item)
        {
            // IndexOf, Contains and CopyTo sort first, so an index returned here is a position in
            // name order and holds only until the next change.
            this.CheckSort();
            return _List.IndexOf(item);
        }

        public void Insert(int index, PropertyInfo item)
        {
            // Insert and the indexer setter place items without stamping Index, unlike Add, and
            // the chosen position lasts only until the next read re-sorts.
            _Sorted = false;
            _List.Insert(index, item);
        }

        public void RemoveAt(int index)
        {
            _Sorted = false;
            _List.RemoveAt(index);
        }

        public PropertyInfo this[int index]
        {
            get
            {
                CheckSort();
                return _List[index];
            }
            set
            {
                _Sorted = false;
                _List[index] = value;
            }
        }

        #endregion

        #region ICollection<PropertyInfo> 成员

        public void Add(PropertyInfo item)
        {
            _Sorted = false;
            _List.Add(item);
            // Stamps the next insertion number; an item added to two lists keeps only the stamp
            // from the later Add.
            item.prIndex = ++_MaxIndex;
        }

        public void Clear()
        {
            _Sorted = false;
            _List.Clear();
            // Resets numbering so the next added item gets Index 0 again.
            _MaxIndex = -1;
        }

        public bool Contains(PropertyInfo item)
        {
            CheckSort();
            return _List.Contains(item);
        }

        public void CopyTo(PropertyInfo[] array, int arrayIndex)
        {
            CheckSort();
            _List.CopyTo(array, arrayIndex);
        }

        public int Count
        {
            get { return _List.Count; }
        }

        public bool IsReadOnly
        {
            get { return false; }
        }

        public bool Remove(PropertyInfo item)
        {
            _Sorted = false;
            if (_List.Remove(item))
            {
                // Only removing the item with the highest Index lowers _MaxIndex. With indexes 0,
                // 1 and 2, removing 2 lets the next Add reuse 2, while removing 0 leaves the next
                // Add at 3.
                if (item.prIndex == _MaxIndex) _MaxIndex--;
                return true;
            }
            return false;
        }

        public bool Update(PropertyInfo item, string oldName)
        {
            _Sorted = false;
            for (int i = 0; i < _List.Count; i++)
            {
                // Replaces the first element whose Name equals oldName using ordinal,
                // case-sensitive ==, so oldName must be given in upper case; the new item takes
                // over the old Index. When no name matches, only the sort flag changes and false
                // is returned.
                if (oldName == _List[i].Name)
                {
                    item.prIndex = _List[i].Index;
                    _List[i] = item;
                    return true;
                }
            }
            return false;
        }

        #endregion

        #region IEnumerable<PropertyInfo> 成员

        public IEnumerator<PropertyInfo> GetEnumerator()
        {
            // Enumeration sorts first; changing the list while enumerating makes List throw
            // InvalidOperationException.
            CheckSort();
            return ((IEnumerable<PropertyInfo>)(_List)).GetEnumerator();
        }

        #endregion

        #region IEnumerable 成员

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            CheckSort();
            return ((System.Collections.IEnumerable)(_List)).GetEnumerator();
        }

        #endregion

        public PropertyInfo[] ToArray()
        {
            // Returns a copy in name order; ClassInfo.Properties and PropertyTable both rely on
            // this.
            CheckSort();
            return _List.ToArray();
        }
    }
}
