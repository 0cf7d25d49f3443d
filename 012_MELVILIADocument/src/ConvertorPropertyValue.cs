/*
 * Converts property values between raw input, typed .NET values and stored text based on a
 * property's TypeProperty, and maps between TypeProperty values and .NET types. Data-source values
 * pass through GetValue, which uses invariant culture, or through GetValueCurrentCulture, which
 * uses the application culture. GetValueStore expects those typed values and writes them out as
 * invariant text. ConvertToPropertyType handles input in a culture the caller supplies, trims text
 * and turns blank text into null. DocAttributes is a string-to-string dictionary that passes its
 * serialization through to Dictionary.
 */
using use = MELVILIA.Document.MetaInfo;
using System;
using System.Globalization;
using System.Collections.Generic;
using MELVILIA.Config;


namespace MELVILIA.Document
{
	public static class ConvertorPropertyValue
	{

		#region DataSource
		/// <summary>
		/// Returns null for a missing property, null or DBNull, so a database null never reaches a
		/// Convert call. Otherwise it converts by the property type with invariant culture.
		/// Evaluation, table, text and unknown types come back unchanged.
		/// </summary>
		public static object GetValue(use.PropertyInfo propertyInfo,object val)
		{
			if(propertyInfo==null) return null;
			if(val==null) return null;
			if(val==DBNull.Value) return null;
            switch (propertyInfo.Type)
            {
                case use.TypeProperty.typeBool:
                    return Convert.ToBoolean(val,CultureInfo.InvariantCulture);
                case use.TypeProperty.typeDate:
                    // Date keeps only the day. A value at 14:30 comes back as the same day at
                    // 00:00.
                    return Convert.ToDateTime(val,CultureInfo.InvariantCulture).Date;
                case use.TypeProperty.typeDateTime:
                    return Convert.ToDateTime(val, CultureInfo.InvariantCulture);
                case use.TypeProperty.typeEvaluation:
                    return val;
                case use.TypeProperty.typeFloat:
                    return Convert.ToDouble(val, CultureInfo.InvariantCulture);
                case use.TypeProperty.typeDecimalAsText:
                    return Convert.ToDecimal(val, CultureInfo.InvariantCulture);
                case use.TypeProperty.typeGuid:
                    // Guid goes through the string form, so a Guid instance and its text both
                    // produce the same Guid.
                    return new Guid(val.ToString());
                case use.TypeProperty.typeLong:
                    return Convert.ToInt64(val);
                case use.TypeProperty.typeTable:
                    return val;
                case use.TypeProperty.typeText:
                    return val;
                case use.TypeProperty.typeTime:
                    return Convert.ToDateTime(val, CultureInfo.InvariantCulture);
                default:
                    return val;
            }
		}

		/// <summary>
		/// Works like GetValue but uses MELVILIAEnvironment.AppCulture, so text such as "1,5" reads
		/// with that culture's separators. The DBNull check matters because Convert would throw on
		/// it for most types.
		/// </summary>
		public static object GetValueCurrentCulture(use.PropertyInfo propertyInfo, object val)
		{
			if(val==null) return null;
			if(val==DBNull.Value) return null;
			if (propertyInfo==null) return null;
			
			switch(propertyInfo.Type)
			{
				case use.TypeProperty.typeBool:
					return Convert.ToBoolean(val,MELVILIAEnvironment.AppCulture);
				case use.TypeProperty.typeDate:
					return Convert.ToDateTime(val,MELVILIAEnvironment.AppCulture).Date;
				case use.TypeProperty.typeDateTime:
					return Convert.ToDateTime(val,MELVILIAEnvironment.AppCulture);
				case use.TypeProperty.typeEvaluation:
					return val;
				case use.TypeProperty.typeFloat:
					return Convert.ToDouble(val,MELVILIAEnvironment.AppCulture);
				case use.TypeProperty.typeDecimalAsText:
					return Convert.ToDecimal(val,MELVILIAEnvironment.AppCulture);
				case use.TypeProperty.typeGuid:
					return new Guid(val.ToString());
				case use.TypeProperty.typeLong:
					return Convert.ToInt64(val,MELVILIAEnvironment.AppCulture);
				case use.TypeProperty.typeTable:
					return val;
				case use.TypeProperty.typeText:
					return val;
				case use.TypeProperty.typeTime:
					return Convert.ToDateTime(val,MELVILIAEnvironment.AppCulture);
				default:
					return val;
			}
		}

		/// <summary>
		/// Builds display text in the application culture. Each value is first converted to its
		/// typed form, which makes text input round-trip through parsing. DBNull is not filtered
		/// out here, unlike in the two GetValue methods.
		/// </summary>
		public static string GetStringValueCurrentCulture(use.PropertyInfo propertyInfo, object o)
		{
			if (o==null||propertyInfo == null)
			{
				return null;
			}
			else
			{
				DateTime dt;
				switch(propertyInfo.Type)
				{
					case use.TypeProperty.typeBool:
						return Convert.ToBoolean(o,MELVILIAEnvironment.AppCulture).ToString(MELVILIAEnvironment.AppCulture);
					case use.TypeProperty.typeDate:
						dt=Convert.ToDateTime(o,MELVILIAEnvironment.AppCulture);
						dt=dt.Date;
						// ShortDatePattern drops the time of day. The other date types use the
						// culture's full default format.
						return dt.ToString(MELVILIAEnvironment.AppCulture.DateTimeFormat.ShortDatePattern);
					case use.TypeProperty.typeDateTime:
						dt=Convert.ToDateTime(o,MELVILIAEnvironment.AppCulture);
						return dt.ToString(MELVILIAEnvironment.AppCulture);
					case use.TypeProperty.typeEvaluation:
						return o.ToString();
					case use.TypeProperty.typeFloat:
						return Convert.ToDouble(o,MELVILIAEnvironment.AppCulture).ToString(MELVILIAEnvironment.AppCulture);
					case use.TypeProperty.typeDecimalAsText:
						return Convert.ToDecimal(o,MELVILIAEnvironment.AppCulture).ToString(MELVILIAEnvironment.AppCulture);
					case use.TypeProperty.typeGuid:
						return new Guid(o.ToString()).ToString();
					case use.TypeProperty.typeLong:
						return Convert.ToInt64(o,MELVILIAEnvironment.AppCulture).ToString(MELVILIAEnvironment.AppCulture);
					case use.TypeProperty.typeTable:
						return o.ToString();
					case use.TypeProperty.typeText:
						return o.ToString();
					case use.TypeProperty.typeTime:
						dt=Convert.ToDateTime(o,MELVILIAEnvironment.AppCulture);
						return dt.ToString(MELVILIAEnvironment.AppCulture);
					default:
						return o.ToString();
				}
			}	
		}

		/// <summary>
		/// Unboxes val straight to the CLR type the property type maps to. The value must therefore
		/// already be converted, for example by GetValue. A boxed int given for typeFloat fails the
		/// cast to double. Numbers and dates are written with invariant culture so that stored text
		/// does not depend on the machine's culture.
		/// </summary>
		public static string GetValueStore(use.PropertyInfo propertyInfo, object val)
		{
			if(val==null||propertyInfo==null) return null;
			use.TypeProperty type = propertyInfo.Type;
			switch(type)
			{
				case use.TypeProperty.typeBool:
					return ((bool)val).ToString(CultureInfo.InvariantCulture);
				case use.TypeProperty.typeDate:
					return ((DateTime)val).ToString(CultureInfo.InvariantCulture);
				case use.TypeProperty.typeDateTime:
					return ((DateTime)val).ToString(CultureInfo.InvariantCulture);
				case use.TypeProperty.typeEvaluation:
					return val.ToString();
				case use.TypeProperty.typeFloat:
					return ((double)val).ToString(CultureInfo.InvariantCulture);
				case use.TypeProperty.typeDecimalAsText:
					// Decimal text is read in the current thread culture and written with the
					// invariant format like the values around it.
					decimal decVal;
					// If the text does not parse, it is stored exactly as given rather than
					// dropped.
					return decimal.TryParse(val.ToString(), NumberStyles.Number, CultureInfo.CurrentCulture, out decVal)
						? decVal.ToString(CultureInfo.InvariantCulture) : val.ToString();
				case use.TypeProperty.typeGuid:
					return ((Guid)val).ToString();
				case use.TypeProperty.typeLong:
					return ((long)val).ToString(CultureInfo.InvariantCulture);
				case use.TypeProperty.typeTable:
					return val.ToString();
				case use.TypeProperty.typeText:
					string str = val.ToString();
					// A MaxLength of zero or less means no limit. With MaxLength 5, "abcdefg" is
					// stored as "abcde".
					if(propertyInfo.MaxLength>0 && str.Length>propertyInfo.MaxLength)
						str = str.Substring(0,(int)propertyInfo.MaxLength);
					return str;
				case use.TypeProperty.typeVBDictionary:
					string valStr;
					
					// Dictionary properties format their value by the element type held in
					// DicType. Only float and date values get invariant formatting.
					switch(propertyInfo.DicType)
					{
						case use.TypeProperty.typeFloat:
							valStr = ((double)val).ToString(CultureInfo.InvariantCulture);
							break;
						case use.TypeProperty.typeDate:
						case use.TypeProperty.typeDateTime:
							valStr = ((DateTime)val).ToString(CultureInfo.InvariantCulture);
							break;
						default:
							valStr = val.ToString();
							break;
					}
					// Only text dictionaries are truncated. Numeric or date text longer than
					// MaxLength is kept whole.
					if(propertyInfo.MaxLength>0 && valStr.Length>propertyInfo.MaxLength && propertyInfo.DicType == use.TypeProperty.typeText)
						valStr = valStr.Substring(0,(int)propertyInfo.MaxLength);
					return valStr;
				case use.TypeProperty.typeTime:
					return ((DateTime)val).ToString(CultureInfo.InvariantCulture);
				default:
					return val.ToString();
			}
		}

		/// <summary>
		/// Every integral and floating type maps to typeFloat, never to typeLong. A Nullable type
		/// such as int? has TypeCode.Object and so falls to typeText, the same result as a null
		/// type.
		/// </summary>
		public static use.TypeProperty MapType(Type type)
		{
			if(type==null) return use.TypeProperty.typeText;
			switch ( Type.GetTypeCode(type))
			{
				case TypeCode.Boolean:
					return use.TypeProperty.typeBool; 
					case TypeCode.SByte:
					case TypeCode.Byte:
					case TypeCode.Int16:
					case TypeCode.UInt16:
					case TypeCode.Int32:
					case TypeCode.UInt32:
					case TypeCode.Int64:
					case TypeCode.UInt64:
					case TypeCode.Single:
					case TypeCode.Double:
					return use.TypeProperty.typeFloat; 
					case TypeCode.Decimal:
					return use.TypeProperty.typeDecimalAsText; 
					case TypeCode.DateTime:
					return use.TypeProperty.typeDateTime; 
				default:
					return use.TypeProperty.typeText; 
			}
		}	

		/// <summary>
		/// typeDecimalAsText and typeVBDictionary map to string, which matches
		/// ConvertToPropertyType returning text for decimals. typeEvaluation, typeTable and any
		/// other type fall through to string as well.
		/// </summary>
		public static Type MapTypeProperty(use.TypeProperty propertyInfoType)
		{
			switch(propertyInfoType)
			{
				case use.TypeProperty.typeBool:
					return Type.GetType("System.Boolean");
				case use.TypeProperty.typeDate: case use.TypeProperty.typeDateTime:
					return Type.GetType("System.DateTime");
				case use.TypeProperty.typeFloat:
					return Type.GetType("System.Double");
				case use.TypeProperty.typeGuid:
					return Type.GetType("System.Guid");
				case use.TypeProperty.typeLong:
					return Type.GetType("System.Int64");
				case use.TypeProperty.typeDecimalAsText:
				case use.TypeProperty.typeText: case use.TypeProperty.typeVBDictionary:
					return Type.GetType("System.String");
				case use.TypeProperty.typeTime:
					return Type.GetType("System.DateTime");
				default:
					return typeof(string);
			}
		}


		/// <summary>
		/// Converts user-entered or external values in the given culture. propertyInfo is read
		/// without a null check, so callers must supply it.
		/// </summary>
		public static object ConvertToPropertyType(use.PropertyInfo propertyInfo,object val, CultureInfo culture)
		{
			if(val==null) return null;
			object res;
			string strVal;
			switch(propertyInfo.Type)
			{
				case use.TypeProperty.typeBool:
					return Convert.ToBoolean(val,culture);
				case use.TypeProperty.typeDate:
					DateTime dt = Convert.ToDateTime(val,culture);
					return dt.Date;
				case use.TypeProperty.typeDateTime:
					return Convert.ToDateTime(val,culture);
				case use.TypeProperty.typeEvaluation:
					// Evaluation values become text here, whereas GetValue passes them through
					// unchanged.
					return val.ToString();
				case use.TypeProperty.typeFloat:
					return Convert.ToDouble(val,culture);
				case use.TypeProperty.typeDecimalAsText:
					// typeDecimalAsText is the only case that breaks out of the switch to the
					// final return of res. Any conversion failure gives an empty string, not null.
					try
					{
						decimal converted = Convert.ToDecimal(val,culture);
						// ToString with no argument formats in the current thread culture, not the
						// culture argument.
						res = converted.ToString();
					}
					catch(Exception)
					{
						res = string.Empty;
					}
					break;
				case use.TypeProperty.typeGuid:
					// Guid is unboxed, not parsed, so val must already be a Guid.
					return (Guid)val;
				case use.TypeProperty.typeLong:
					return Convert.ToInt64(val,culture);
				case use.TypeProperty.typeTable:
					return val;
				case use.TypeProperty.typeText:
					string str = val.ToString();
					if(propertyInfo.MaxLength>0 && str.Length>propertyInfo.MaxLength)
						str = str.Substring(0,(int)propertyInfo.MaxLength);
					// Trimming happens after truncation. With MaxLength 4, "  abc" becomes "  ab"
					// and then "ab". Text that is all whitespace returns null.
					str = str?.Trim();
					if(str!=string.Empty)
						return str;
					else
						return null;
				case use.TypeProperty.typeVBDictionary:
					string valStr = val.ToString();
					if(propertyInfo.MaxLength>0 && valStr.Length>propertyInfo.MaxLength 
						&& propertyInfo.DicType == use.TypeProperty.typeText)
						valStr = valStr.Substring(0,(int)propertyInfo.MaxLength);
					else
					{
						try
						{
							// Element types with no case here, including text that fits MaxLength,
							// fall out of the switch to the trim below.
							switch(propertyInfo.DicType)
							{
								case use.TypeProperty.typeBool:
									return Convert.ToBoolean(val,culture);
								case use.TypeProperty.typeDate:
									return Convert.ToDateTime(val,culture).Date;
								case use.TypeProperty.typeDateTime:
									return Convert.ToDateTime(val,culture);
								case use.TypeProperty.typeFloat:
									return Convert.ToDouble(val,culture);
								case use.TypeProperty.typeDecimalAsText:
									// A bad decimal gives an empty string, unlike the
									// FormatException catch below, which gives null.
									try
									{
										return Convert.ToDecimal(val,culture).ToString();
									}
									catch(Exception)
									{
										return string.Empty;
									}
								case use.TypeProperty.typeGuid:
									return (Guid)val;
								case use.TypeProperty.typeLong:
									return Convert.ToInt64(val,culture);
							}
						}
						catch(FormatException)
						{
							// Transformation Value do not succed due to data may not be valid
							// for the convertion
							return null;
						}
					}
					// Truncated text and untyped dictionary values get the same trim, with blank
					// returning null, as plain text does.
					valStr = valStr?.Trim();
					if(valStr!=string.Empty)
						return valStr;
					else
						return null;
				case use.TypeProperty.typeTime:
					strVal = val.ToString();
					// Any colon after the first character marks text that holds a time. The
					// substring starts two characters before the first colon, so "Start 08:30"
					// becomes "08:30". Math.Max stops "8:30", where the colon is at index 1, from
					// giving a negative start.
					if(strVal.IndexOf(":")>0)
					{
						strVal = strVal.Substring(Math.Max(0, strVal.IndexOf(":")-2));
						DateTime dtTime;
						// TryParse uses the current culture, not the culture argument. Time-only
						// text gets today's date, and a failed parse returns DateTime.MinValue
						// instead of throwing.
						DateTime.TryParse(strVal,out dtTime);
						return dtTime;
					}
					else
						return Convert.ToDateTime(val,culture);
				default:
					return val;
			}
			return res;
		}
		#endregion


	}

	/// <summary>
	/// A string-to-string dictionary that keeps Dictionary's binary serialization. The two-argument
	/// constructor is the one ISerializable deserialization calls. The explicit interface members
	/// forward to the base implementation.
	/// </summary>
	[Serializable]
	public class DocAttributes : Dictionary<string,string>, System.Runtime.Serialization.ISerializable, System.Runtime.Serialization.IDeserializationCallback
	{
		public DocAttributes()
			:base()
		{
		}

		public DocAttributes(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context):
		base(info,context)
		{
		}

		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			base.GetObjectData(info,context);
		}

		void System.Runtime.Serialization.IDeserializationCallback.OnDeserialization(object sender)
		{
			base.OnDeserialization(sender);
		}
	}
}
