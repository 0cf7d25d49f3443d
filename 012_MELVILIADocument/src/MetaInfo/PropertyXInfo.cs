/*
 * Extends the field metadata of PropertyInfo with form and check settings: XSD and dictionary
 * names, flags, number and date formats, grouping, auto-increment, check scripts and a free
 * dictionary of extended properties. Most nullable overrides are backed by plain fields, so
 * setting null either restores a default or is ignored. On serialization the base writes its own
 * entries first, and this class adds one byte blob under "xdata" plus the context suffix. The
 * deserializing constructor reads that blob in the same order, skipping parts that a lower
 * "dcversion" does not contain.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Text;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.Serialization;
using MELVILIA.Common;
using MELVILIA.Report.Info;

namespace MELVILIA.Document.MetaInfo
{
    [Serializable]
    public class PropertyXInfo : PropertyInfo, ISerializable
    {
        /// <summary>
        /// Check scripts; after deserialization this is never null, even with no items.
        /// </summary>
        protected List<CheckScriptItem> _CheckItems;
        protected string _XsdFieldName;
        protected string _DicFieldName;
        protected string _DicFilter;
        protected bool _Skip;
        protected bool _Required;
        /// <summary>
        /// -1 marks no digit count; the Digits getter returns it as is, so Digits is never null.
        /// </summary>
        protected int _DigitValue = -1;
        protected string _DateFormat;
        protected bool _Verify;
        /// <summary>
        /// Starts at the enum's zero value; setting ConsType to null stores efTable instead.
        /// </summary>
        protected EFieldCnsType _ConsType;

        protected string _Category;
        /// <summary>
        /// Starts at 0, but setting MemoNum to null stores -1.
        /// </summary>
        protected int _MemoNum;
        protected bool _IsAutoIncType;
        /// <summary>
        /// Kept nullable: null, false and true are saved as the bytes 0, 1 and 2.
        /// </summary>
        protected bool? _EnableNegative;
        protected string _AutoIncFrmt;
        /// <summary>
        /// May hold 0 or less; the AutoIncStart getter turns that into 1.
        /// </summary>
        protected int _AutoIncStart;
        protected string _GrpFieldName;
        protected bool _IsGrpDetails;
        protected bool _SplitReverse;
        protected bool _ZeroNotNull;
        /// <summary>
        /// int.MinValue + 1 is what GroupIdx returns when no group index was set or null was
        /// assigned.
        /// </summary>
        protected int _GroupIdx = int.MinValue + 1;
        /// <summary>
        /// Created on first use of ExtendedProperties; until then GetExtPropVal and the serializer
        /// treat it as empty.
        /// </summary>
        protected HybridDictionary _ExtendedProperties;

        public PropertyXInfo() { }

        public PropertyXInfo(string name)
        {
            this.Name = name;
        }

        #region Properties
        public override List<CheckScriptItem> CheckItems
        {
            get { return _CheckItems; }
            set { _CheckItems = value; }
        }

        public override string XsdFieldName
        {
            get { return _XsdFieldName; }
            set { _XsdFieldName = value; }
        }

        public override string DicFieldName
        {
            get { return _DicFieldName; }
            set { _DicFieldName = value; }
        }

        public override string DicFilter
        {
            get { return _DicFilter; }
            set { _DicFilter = value; }
        }

        /// <summary>
        /// Unlike the other nullable setters, this one does not accept null: value.Value throws
        /// InvalidOperationException.
        /// </summary>
        public override bool? Skip
        {
            get { return _Skip; }
            set { _Skip = value.Value; }
        }

        /// <summary>
        /// A null value is ignored and the old flag kept; Verify behaves the same.
        /// </summary>
        public override bool? Required
        {
            get { return _Required; }
            set { if (value.HasValue) _Required = value.Value; }
        }

        /// <summary>
        /// Setting 3 stores 3 and reading gives 3; setting null stores -1, and reading then gives
        /// -1, not null.
        /// </summary>
        public override int? Digits
        {
            get { return _DigitValue; }
            set
            {
                if (value.HasValue)
                    _DigitValue = value.Value;
                else
                    _DigitValue = -1;
            }
        }

        public override string CustomDateFormat
        {
            get { return _DateFormat; }
            set { _DateFormat = value; }
        }

        public override bool? Verify
        {
            get { return _Verify; }
            set { if (value.HasValue) _Verify = value.Value; }
        }

        public override EFieldCnsType? ConsType
        {
            get { return _ConsType; }
            set
            {
                if (value.HasValue)
                    _ConsType = value.Value;
                else
                    _ConsType = EFieldCnsType.efTable;
            }
        }

        public override string Category
        {
            get { return _Category; }
            set { _Category = value; }
        }

        public override int? MemoNum
        {
            get { return _MemoNum; }
            set
            {
                if (value.HasValue)
                    _MemoNum = value.Value;
                else
                    _MemoNum = -1;
            }
        }

        /// <summary>
        /// Null resets the check type to efctAlways rather than clearing it.
        /// </summary>
        public override EFieldChkType? CheckType
        {
            get { return _CheckType; }
            set
            {
                if (value.HasValue)
                    _CheckType = value.Value;
                else
                    _CheckType = EFieldChkType.efctAlways;
            }
        }

        public override string CheckVal
        {
            get { return _CheckVal; }
            set { _CheckVal = value; }
        }

        /// <summary>
        /// Reads "X" while nothing is set, but the serializer writes the raw field, so that default
        /// is not stored.
        /// </summary>
        public override string ChkPrint
        {
            get { return string.IsNullOrEmpty(_ChkPrint) ? "X" : _ChkPrint; }
            set { _ChkPrint = value; }
        }

        public override int? GroupIdx
        {
            get { return _GroupIdx; }
            set
            {
                if (value.HasValue)
                    _GroupIdx = value.Value;
                else
                    _GroupIdx = int.MinValue + 1;
            }
        }

        /// <summary>
        /// Null stores false, so after a set through here the flag is never null; IsAutoIncType,
        /// IsGrpDetails and SplitReverse follow the same rule.
        /// </summary>
        public override bool? IsCheckBoxType
        {
            get { return _IsCheckBoxType; }
            set
            {
                if (value.HasValue)
                    _IsCheckBoxType = value.Value;
                else
                    _IsCheckBoxType = false;
            }
        }

        public override bool? IsAutoIncType
        {
            get { return _IsAutoIncType; }
            set
            {
                if (value.HasValue)
                    _IsAutoIncType = value.Value;
                else
                    _IsAutoIncType = false;
            }
        }

        /// <summary>
        /// Unlike the flags above, null is kept and means no setting.
        /// </summary>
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

        /// <summary>
        /// The getter writes back 1 when the stored value is 0 or negative, as after loading a
        /// configuration that has no start value.
        /// </summary>
        public override int AutoIncStart
        {
            set { _AutoIncStart = value; }
            get
            {
                if (_AutoIncStart <= 0)
                    _AutoIncStart = 1;
                return _AutoIncStart;
            }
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
                if (value.HasValue)
                    _IsGrpDetails = value.Value;
                else
                    _IsGrpDetails = false;
            }
        }

        public override bool? SplitReverse
        {
            get { return _SplitReverse; }
            set
            {
                if (value.HasValue)
                    _SplitReverse = value.Value;
                else
                    _SplitReverse = false;
            }
        }

        public override bool ZeroNotNull
        {
            get { return _ZeroNotNull; }
            set { _ZeroNotNull = value; }
        }

        /// <summary>
        /// Reading this creates an empty dictionary, so callers never see null; code that must not
        /// create one reads _ExtendedProperties instead.
        /// </summary>
        public HybridDictionary ExtendedProperties
        {
            get
            {
                if (_ExtendedProperties == null)
                    _ExtendedProperties = new HybridDictionary();
                return _ExtendedProperties;
            }
        }

        #endregion

        /// <summary>
        /// The base constructor reads its entries first, then this reads the "xdata" blob; each
        /// read below must stay in the order GetObjectData writes.
        /// </summary>
        public PropertyXInfo(SerializationInfo info, StreamingContext context)
            : base(info, context)
        {
            // The key suffix comes from the streaming context, so several properties can share one
            // SerializationInfo.
            string ctx = context.Context == null ? String.Empty : context.Context.ToString();

            byte[] buf = info.GetValue("xdata" + ctx, typeof(Byte[])) as byte[];
            using (System.IO.MemoryStream ms = new System.IO.MemoryStream(buf))
            {
                _XsdFieldName = SerializationUtils.ReadStr(ms);
                _DicFieldName = SerializationUtils.ReadStr(ms);
                _DicFilter = SerializationUtils.ReadStr(ms);

                byte[] tmpbuf;
                // Each flag is one byte; any value of 1 or more reads as true.
                byte bskip = (byte)ms.ReadByte();
                _Skip = bskip >= 1;
                byte breq = (byte)ms.ReadByte();
                _Required = breq >= 1;
                byte verify = (byte)ms.ReadByte();
                _Verify = verify >= 1;

                // Four-byte integers go through BitConverter, so their byte order is that of the
                // machine.
                tmpbuf = new byte[4];
                ms.Read(tmpbuf, 0, tmpbuf.Length);
                _DigitValue = BitConverter.ToInt32(tmpbuf, 0);

                _DateFormat = SerializationUtils.ReadStr(ms);

                _Category = SerializationUtils.ReadStr(ms);

                tmpbuf = new byte[4];
                ms.Read(tmpbuf, 0, tmpbuf.Length);
                _MemoNum = BitConverter.ToInt32(tmpbuf, 0);

                tmpbuf = new byte[4];
                ms.Read(tmpbuf, 0, tmpbuf.Length);
                _ConsType = (EFieldCnsType)BitConverter.ToInt32(tmpbuf, 0);

                tmpbuf = new byte[4];
                ms.Read(tmpbuf, 0, tmpbuf.Length);
                _CheckType = (EFieldChkType)BitConverter.ToInt32(tmpbuf, 0);

                _CheckVal = SerializationUtils.ReadStr(ms);

                tmpbuf = new byte[4];
                ms.Read(tmpbuf, 0, tmpbuf.Length);
                _GroupIdx = BitConverter.ToInt32(tmpbuf, 0);

                byte ischkbtype = (byte)ms.ReadByte();
                _IsCheckBoxType = ischkbtype >= 1;

                byte isaintype = (byte)ms.ReadByte();
                _IsAutoIncType = isaintype >= 1;
                
                // 0 leaves EnableNegative null, 1 sets false and 2 sets true; any other byte
                // leaves it null.
                byte enableneg = (byte)ms.ReadByte();
                switch (enableneg)
                {
                    case 0:
                        break;
                    case 1:
                        _EnableNegative = false;
                        break;
                    case 2:
                        _EnableNegative = true;
                        break;
                }
                
                _AutoIncFrmt = SerializationUtils.ReadStr(ms);

                byte isgd = (byte)ms.ReadByte();
                _IsGrpDetails = isgd >= 1;

                _GrpFieldName = SerializationUtils.ReadStr(ms);

                // The configuration version is read only when a context suffix is present; with
                // none, the blob is taken to have the full layout, so every optional part below is
                // read.
                long? documentCfgVersion = null;
                if (context.Context != null && context.Context.ToString() != String.Empty)
                    documentCfgVersion = info.GetInt64("dcversion");

                // The SplitReverse byte is present from version 2, the ChkPrint string from
                // version 3 and the start value above version 6; version 5, for example, reads the
                // first two and leaves _AutoIncStart at 0, which AutoIncStart reports as 1.
                if (documentCfgVersion == null ||
                    documentCfgVersion >= 2)
                {
                    byte splitRev = (byte)ms.ReadByte();
                    _SplitReverse = splitRev >= 1;
                }

                if (documentCfgVersion == null ||
                    documentCfgVersion >= 3)
                {
                    _ChkPrint = SerializationUtils.ReadStr(ms);
                }

                if (_CheckItems == null)
                    _CheckItems = new List<CheckScriptItem>();

                tmpbuf = new byte[4];
                ms.Read(tmpbuf, 0, tmpbuf.Length);
                // Check script count; each item then starts with its own index.
                int ccnt = BitConverter.ToInt32(tmpbuf, 0);
                if (ccnt > 0)
                {
                    // The loop ends on the stored index, not on a counter: for ccnt = 3 with
                    // indices 0, 1 and 2, it stops after index 2 because 2 + 1 < 3 is false.
                    int ci = 0;
                    do
                    {
                        tmpbuf = new byte[4];
                        ms.Read(tmpbuf, 0, tmpbuf.Length);
                        ci = BitConverter.ToInt32(tmpbuf, 0);
                        // Item layout: index, active byte, two-byte ChkType, then the expression
                        // and message strings.
                        CheckScriptItem csi = new CheckScriptItem();
                        byte csiactive = (byte)ms.ReadByte();
                        csi.Active = csiactive >= 1;
                        tmpbuf = new byte[2];
                        ms.Read(tmpbuf, 0, tmpbuf.Length);
                        csi.ChkType = BitConverter.ToInt16(tmpbuf, 0);

                        csi.Expr = SerializationUtils.ReadStr(ms);
                        csi.Msg = SerializationUtils.ReadStr(ms);

                        _CheckItems.Add(csi);
                    }
                    while (ccnt > 0 && ci + 1 < ccnt);
                }

                tmpbuf = new byte[2];
                ms.Read(tmpbuf, 0, tmpbuf.Length);
                // The extended property count takes two bytes and is followed by key and value
                // strings.
                short extpropscount = BitConverter.ToInt16(tmpbuf, 0);
                if (extpropscount > 0)
                {
                    for (int i = 0; i < extpropscount; i++)
                    {
                        string extpropKey = SerializationUtils.ReadStr(ms);
                        string extpropVal = SerializationUtils.ReadStr(ms);
                        // Add throws ArgumentException on a repeated key.
                        ExtendedProperties.Add(extpropKey, extpropVal);
                    }
                }

                if (documentCfgVersion == null ||
                    documentCfgVersion > 6)
                {
                    tmpbuf = new byte[4];
                    ms.Read(tmpbuf, 0, tmpbuf.Length);
                    _AutoIncStart = BitConverter.ToInt32(tmpbuf, 0);
                }
            }
        }

        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Base entries go first, so this class only adds the "xdata" key beside them.
            base.GetObjectData(info, context);

            string ctx = context.Context == null ? String.Empty : context.Context.ToString();

            using (System.IO.MemoryStream ms = new System.IO.MemoryStream())
            {
                SerializationUtils.WriteStr(ms, _XsdFieldName);
                SerializationUtils.WriteStr(ms, _DicFieldName);
                SerializationUtils.WriteStr(ms, _DicFilter);

                byte[] buf;

                byte bskip = (byte)((_Skip) ? 1 : 0);
                ms.WriteByte(bskip);
                byte breq = (byte)((_Required) ? 1 : 0);
                ms.WriteByte(breq);
                byte verify = (byte)((_Verify) ? 1 : 0);
                ms.WriteByte(verify);
                buf = BitConverter.GetBytes(_DigitValue);
                ms.Write(buf, 0, buf.Length);

                SerializationUtils.WriteStr(ms, _DateFormat);

                SerializationUtils.WriteStr(ms, _Category);

                buf = BitConverter.GetBytes(_MemoNum);
                ms.Write(buf, 0, buf.Length);

                buf = BitConverter.GetBytes((int)_ConsType);
                ms.Write(buf, 0, buf.Length);

                buf = BitConverter.GetBytes((int)_CheckType);
                ms.Write(buf, 0, buf.Length);

                SerializationUtils.WriteStr(ms, _CheckVal);

                buf = BitConverter.GetBytes(_GroupIdx);
                ms.Write(buf, 0, buf.Length);

                // A null IsCheckBoxType is written as 0 and so reloads as false.
                byte ischkbtype = (byte)((_IsCheckBoxType.HasValue && _IsCheckBoxType.Value) ? 1 : 0);
                ms.WriteByte(ischkbtype);

                byte isaintype = (byte)((_IsAutoIncType) ? 1 : 0);
                ms.WriteByte(isaintype);

                byte enableneg = 0;
                if (_EnableNegative.HasValue)
                    if (_EnableNegative.Value)
                        enableneg = 2;
                    else
                        enableneg = 1;
                ms.WriteByte(enableneg);

                SerializationUtils.WriteStr(ms, _AutoIncFrmt);

                byte isgrpd = (byte)((_IsGrpDetails) ? 1 : 0);
                ms.WriteByte(isgrpd);

                SerializationUtils.WriteStr(ms, _GrpFieldName);

                // SplitReverse, ChkPrint and the start value are always written, so the output
                // always has the full layout.
                byte splitRev = (byte)((_SplitReverse) ? 1 : 0);
                ms.WriteByte(splitRev);

                SerializationUtils.WriteStr(ms, _ChkPrint);

                int ccnt = 0;
                if (_CheckItems != null && _CheckItems.Count > 0)
                    ccnt = _CheckItems.Count;
                buf = BitConverter.GetBytes(ccnt);
                ms.Write(buf, 0, buf.Length);

                for (int i = 0; i < ccnt; i++)
                {
                    CheckScriptItem csi = _CheckItems[i];

                    // Each item is preceded by its position; the reader relies on it to find the
                    // last item.
                    buf = BitConverter.GetBytes(i);
                    ms.Write(buf, 0, buf.Length);

                    byte csiactive = (byte)((csi.Active) ? 1 : 0);
                    ms.WriteByte(csiactive);

                    buf = BitConverter.GetBytes(csi.ChkType);
                    ms.Write(buf, 0, buf.Length);

                    SerializationUtils.WriteStr(ms, csi.Expr);
                    SerializationUtils.WriteStr(ms, csi.Msg);
                }

                buf = BitConverter.GetBytes((short)(_ExtendedProperties == null ? 0 : _ExtendedProperties.Count));
                ms.Write(buf, 0, buf.Length);
                if (_ExtendedProperties != null)
                    foreach (DictionaryEntry entry in _ExtendedProperties)
                    {
                        // Keys and values are stored as text, so after a round trip every extended
                        // value is a string; a true flag, for example, comes back as "True".
                        SerializationUtils.WriteStr(ms, entry.Key == null ? null : entry.Key.ToString());
                        SerializationUtils.WriteStr(ms, entry.Value == null ? null : entry.Value.ToString());
                    }

                // The raw field is written, not the getter's adjusted value, so 0 stays 0.
                buf = BitConverter.GetBytes(_AutoIncStart);
                ms.Write(buf, 0, buf.Length);

                info.AddValue("xdata" + ctx, ms.ToArray(), typeof(byte[]));
            }
        }

        /// <summary>
        /// Returns defVal when there is no dictionary, the key is missing or its value is null;
        /// GetExtPropVal("k", 5) gives 5 for a missing "k", and the dictionary is never created.
        /// </summary>
        public object GetExtPropVal(object key, object defVal)
        {
            if (this._ExtendedProperties == null)
                return defVal;
            if (!this._ExtendedProperties.Contains(key))
                return defVal;
            object val = this._ExtendedProperties[key];
            return val == null ? defVal : val;
        }

        public object GetExtPropVal(object key)
        {
            return GetExtPropVal(key, null);
        }

        /// <summary>
        /// A null key is ignored; otherwise the entry is added or replaced, and the dictionary is
        /// created if needed.
        /// </summary>
        public void SetExtPropVal(object key, object val)
        {
            if (key == null)
                return;
            ExtendedProperties[key] = val;
        }

        /// <summary>
        /// Reads the flag from the given pi, not from this instance; a missing key gives false,
        /// otherwise the value goes through Convert.ToBoolean, which takes "True" or "False" text
        /// and throws FormatException on other text.
        /// </summary>
        public bool GetExtBool(PropertyXInfo pi, PIExtInfo name)
        {
            if (pi.ExtendedProperties == null)
                return false;
            var e = pi.ExtendedProperties[PIExtInfoToString(name)];
            return e == null ? false : Convert.ToBoolean(e);
        }

        /// <summary>
        /// Null when the key is missing; a key stored with a null value gives an empty string.
        /// </summary>
        public string GetExtString(PropertyXInfo pi, PIExtInfo name)
        {
            string en = PIExtInfoToString(name);
            return pi.ExtendedProperties == null || !pi.ExtendedProperties.Contains(en) ? null : (pi.ExtendedProperties[en] ?? string.Empty).ToString();
        }

        /// <summary>
        /// Maps each PIExtInfo value to the key text used in the extended properties and saved in
        /// the blob, so changing a returned string loses the settings stored under the old one;
        /// unlisted values give string.Empty.
        /// </summary>
        public static string PIExtInfoToString(PIExtInfo ei)
        {
            switch (ei)
            {
                case PIExtInfo.IS_NUMSTR:
                    return "isnumsrt";
                case PIExtInfo.HIGHTP_RECISION:
                    return "hightprec";
                case PIExtInfo.ENABLE_TRIADS:
                    return "triads";
                case PIExtInfo.ENABLE_NEGATIVE_FRMT:
                    return "negfrmt";
                case PIExtInfo.FLOAT_FRMT:
                    return "floatfrmt";
                case PIExtInfo.IN_EFORM:
                    return "ineform";
                case PIExtInfo.TABLE_ID:
                    return "tableid";
                case PIExtInfo.ETYPE:
                    return "etype";
                case PIExtInfo.VISIBLE:
                    return "visible";
                case PIExtInfo.CFG_SPLITTER:
                    return "splitter";
                case PIExtInfo.PREV_GRP_INDX:
                    return "prevgrpindx";
                case PIExtInfo.OP_LINKS_FIELD_LIST:
                    return "oplfieldsl";
                case PIExtInfo.DROP_DOWN_LIST:
                    return "dropdownlist";
                case PIExtInfo.DIGITS_SEP:
                    return "digitseparator";
                case PIExtInfo.INTSTR_DESCRIPTOR:
                    return "intstr";
                case PIExtInfo.TOOLTIP_DESCRIPTOR:
                    return "tooltip";
                case PIExtInfo.TABLE_ODD_VIEW:
                    return "OddView";
                case PIExtInfo.NUMSTR_LANG:
                    return "decimalStrLang";
                default:
                    return string.Empty;
            }
        }

        /// <summary>Applies one named setting of the property ("name", "type", "dictionary", ...), as the editors of a form's fields set them.</summary>
        public new void SetParam(string name, object value)
        {
            // Only forwards to the base method; because it is declared with new, a call through a
            // PropertyInfo reference reaches the base directly with the same result.
            base.SetParam(name, value);
        }

        /// <summary>
        /// Whether the field takes only its book's values, as the template designer shows and sets it: not specified
        /// for a field with no book, else restricted when the value is checked against the book (NeedCheckSprVal).
        /// </summary>
        public ERestrictedNonSprValue IsNonSprValuesRestricted
        {
            get
            {
                if (string.IsNullOrEmpty(Dictionary))
                    return ERestrictedNonSprValue.NotSpecified;
                return NeedCheckSprVal ? ERestrictedNonSprValue.Restricted : ERestrictedNonSprValue.NotRestricted;
            }
            // NotSpecified and NotRestricted both clear NeedCheckSprVal, and Dictionary is
            // untouched, so setting NotSpecified on a field with a book reads back as
            // NotRestricted.
            set { NeedCheckSprVal = value == ERestrictedNonSprValue.Restricted; }
        }
    }
}
