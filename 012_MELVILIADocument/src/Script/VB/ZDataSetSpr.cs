/*
 * Holds one dictionary value as a single-record dataset built from XML. Setting XMLValueDictionary
 * parses a dictionary-value element into a ZDataSetSprFields collection: NAME and NUM come first,
 * then typed extra fields when an ExtData element exists. The collection keeps fields in insertion
 * order. Between BeginUpdate and EndUpdate it builds a name-sorted array so that get_Item can find
 * names by binary search, and any later AddField drops that array so lookups fall back to a linear
 * scan. Field reads go through get_FldVal to the stored value, while the navigation members report
 * a fixed one-record state.
 */
namespace MELVILIA.Document.Script.VB
{
	using System;
	using System.Collections.Generic;
	using System.Globalization;
	using System.Linq;
	using System.Windows.Forms;
	using System.Xml;
	using MELVILIA.Config;
	using MELVILIA.Document.Script.VB;
	using MELVILIA.Report;
	using MELVILIA.Document.Script.VB.Interfaces;
	using MELVILIA.Document.MetaInfo;

	[Serializable]
	public class ZDataSetSpr
	{
		/// <summary>
		/// Owned field collection, created once in the constructor and refilled on every XML
		/// assignment.
		/// </summary>
		private ZDataSetSprFields _Fields;
		/// <summary>
		/// Returned by get_Filter; put_Filter only ever replaces it with a non-null string.
		/// </summary>
		private string filter = string.Empty;
		/// <summary>
		/// Raw XML last assigned; Clone re-parses this text rather than copying fields.
		/// </summary>
		private string prValueText = "";

		public ZDataSetSpr()
		{
			this._Fields = new ZDataSetSprFields(this);
		}

		public string XMLValueDictionary
		{
			get
			{
				return this.prValueText;
			}
			set
			{
				this.prValueText = value;
				this.InitValue();
			}
		}

		private void InitValue()
		{
			// Fields are cleared first, so a null text or a document without a dictionary-value
			// root leaves the dataset with no fields.
			this._Fields.Clear();
			if (this.prValueText == null)
			{
				return;
			}
			XmlDocument xmlDocument = XmlUtils.LoadXml(this.prValueText);
			XmlNode xmlNode = xmlDocument.SelectSingleNode("dictionary-value");
			if (xmlNode == null)
			{
				return;
			}
			// BeginUpdate and EndUpdate bracket the loading, and the finally rebuilds the sorted
			// name index even if parsing throws partway.
			this._Fields.BeginUpdate();
			try
			{
				// NAME and NUM always take positions 0 and 1; a missing value attribute gives NUM
				// an empty string.
				this._Fields.AddField("NAME", typeof(string), xmlNode.Attributes["name"].Value);
				this._Fields.AddField("NUM", typeof(string), (xmlNode.Attributes["value"] == null) ? string.Empty : xmlNode.Attributes["value"].Value);
				// The ExtData test searches the whole document, but extra fields are read from the
				// children of the first child of dictionary-value.
				if (xmlDocument.SelectSingleNode("//ExtData") != null)
				{
					foreach (XmlNode fieldNode in xmlNode.FirstChild.ChildNodes)
					{
						// Extra field names are upper-cased; lookups ignore case anyway through
						// the comparer.
						string fieldName = fieldNode.Attributes["name"].Value.ToUpper();
						string typeName = fieldNode.Attributes["type"].Value;
						string fieldValue = fieldNode.Attributes["value"].Value;
						// Type.GetType returns null for a name it cannot resolve, which sends the
						// field to the final string branch.
						Type type = Type.GetType(typeName);
						if (type == typeof(double) || type == typeof(decimal) || type == typeof(float))
						{
							if (string.IsNullOrEmpty(fieldValue))
							{
								this._Fields.AddField(fieldName, typeof(double), 0.0);
							}
							else
							{
								// Comma decimals are accepted: type System.Double with value "1,5"
								// becomes "1.5" and parses under invariant culture to 1.5.
								this._Fields.AddField(fieldName, typeof(double), Convert.ToDouble(fieldValue.Replace(",", "."), NumberFormatInfo.InvariantInfo));
							}
						}
						else if (type == typeof(short) || type == typeof(int))
						{
							if (string.IsNullOrEmpty(fieldValue))
							{
								this._Fields.AddField(fieldName, typeof(int), 0);
							}
							else
							{
								// Short and int values parse with the current culture and are
								// stored as int; empty text becomes 0.
								this._Fields.AddField(fieldName, typeof(int), Convert.ToInt32(fieldValue));
							}
						}
						else if (type == typeof(long))
						{
							// Long values are stored as double, not as an integer type.
							if (string.IsNullOrEmpty(fieldValue))
							{
								this._Fields.AddField(fieldName, typeof(double), 0.0);
							}
							else
							{
								this._Fields.AddField(fieldName, typeof(double), Convert.ToDouble(fieldValue));
							}
						}
						else if (type == typeof(DateTime))
						{
							if (string.IsNullOrEmpty(fieldValue))
							{
								this._Fields.AddField(fieldName, typeof(DateTime), null);
							}
							else
							{
								// DateTime fields are declared as DateTime but keep the attribute
								// text unparsed; empty text stores null.
								this._Fields.AddField(fieldName, typeof(DateTime), fieldValue);
							}
						}
						else
						{
							// Any other or unresolved type is stored as the attribute string,
							// typed as string.
							this._Fields.AddField(fieldName, (fieldValue == null) ? typeof(string) : fieldValue.GetType(), fieldValue);
						}
					}
				}
			}
			finally
			{
				this._Fields.EndUpdate();
			}
		}

		public object get_Parent()
		{
			throw new Exception("ZDataset.cs, get_Parent()");
		}

		public void put_Parent(object o)
		{
			throw new Exception("ZDataset.cs, put_Parent()");
		}

		public long get_GetlpDataSet()
		{
			throw new Exception("ZDataset.cs, get_GetlpDataSet()");
		}

		public long get_lpNotify()
		{
			throw new Exception("ZDataset.cs, get_lpNotify()");
		}

		public void put_lpNotify(long p)
		{
			throw new Exception("ZDataset.cs, put_lpNotify()");
		}

		public long get_lpParent()
		{
			throw new Exception("ZDataset.cs, get_lpParent()");
		}

		public void put_lpParent(long p)
		{
			throw new Exception("ZDataset.cs, put_lpParent()");
		}

		/// <summary>
		/// The navigation members describe a single fixed record: Bof and Eof are both true, while
		/// RecordCount and RecNo are 1.
		/// </summary>
		public bool get_Bof()
		{
			return true;
		}

		public bool get_Eof()
		{
			return true;
		}

		public int get_MaxRecords()
		{
			return 0;
		}

		public int get_RecordCount()
		{
			return 1;
		}

		public int get_State()
		{
			return 0;
		}

		public int get_RecNo()
		{
			return 1;
		}

		public void put_RecNo(int p)
		{
		}

		/// <summary>
		/// Lookup goes through get_Item, so the index may be a name compared without case or a
		/// numeric string taken as a position; an unknown name returns null.
		/// </summary>
		public object get_FldVal(string index)
		{
            ZDataSetSprField FieldDef = this._Fields.get_Item(index);

            if (FieldDef != null)
            {
                return FieldDef.get_Value();
            }

            return null;
		}

		public object get_Value(object index)
		{
			return this.get_FldVal(index.ToString());
		}

		public void put_Value(object index, object val)
		{
			this.put_FldVal(index.ToString(), val);
		}

		public void put_FldVal(string index, object val)
		{
		}

		/// <summary>
		/// Returns the same value as get_FldVal; no separate original value is kept.
		/// </summary>
		public object get_FldOrigVal(string index)
		{
			return this.get_FldVal(index.ToString());
		}

		public void put_FldOrigVal(string index, object val)
		{
		}

		public ZDataSetSprFields get_Fields()
		{
			return this._Fields;
		}

		public void Append()
		{
		}

        public int MoveBy(int NumRecords)
        {
            return 0;
        }

		public void Next()
		{
		}

		public void Prior()
		{
		}

		public void First()
		{
		}

		public void Last()
		{
		}

		public void Delete()
		{
		}

		public void Post()
		{
		}

		public void Cancel()
		{
		}

		public void Edit()
		{
		}

		public string get_Sort()
		{
			return "";
		}

		public void put_Sort(string p)
		{
		}

		public string get_Filter()
		{
			return this.filter;
		}

		public void put_Filter(string p)
		{
			// A null filter is ignored and the previous filter stays.
			if (p != null)
			{
				this.filter = p;
			}
		}

		public void Clear()
		{
			this.Clear(false);
		}

		public void Clear(bool Full)
		{
		}

		public bool get_ShowException()
		{
			return false;
		}

		public void put_ShowException(bool p)
		{
			throw new Exception("ZDataset.cs, put_ShowException()");
		}

		public void SetlpDataSet(int Value, int lpFieldList)
		{
			throw new Exception("ZDataset.cs, SetlpDataSet()");
		}

		public int get_UM()
		{
			return 2;
		}

		public void put_UM(int p)
		{
		}

        /// <summary>
        /// The clone gets its fields by re-parsing the same XML text; the filter is not carried
        /// over, and a null or empty text yields a clone with no fields.
        /// </summary>
        public ZDataSetSpr Clone()
        {
            ZDataSetSpr clone = new ZDataSetSpr();
            if (!string.IsNullOrEmpty(this.prValueText))
            {
                clone.XMLValueDictionary = this.prValueText;
            }
            return clone;
        }

        public bool Locate(string FldName, string FldValue)
        {
            throw new Exception("ZDataset.cs, Locate()");
        }

        public bool Locate2(string FldNames, string FldValue1, string FldValue2)
        {
            throw new Exception("ZDataset.cs, Locate2()");
        }
	}

	[Serializable]
	public class ZDataSetSprField
	{
		/// <summary>
		/// Carries the field's name and mapped type code, as set by AddField.
		/// </summary>
		private PropertyInfo _PropInfo;
		private ZDataSetSprFields _Fields;
		/// <summary>
		/// Position in the owning collection at the moment it was added, returned by get_Number.
		/// </summary>
		private int _FldIndex;
		private object _Value;

		public ZDataSetSprField(ZDataSetSprFields flds, PropertyInfo prop, int idx)
		{
			this._PropInfo = prop;
			this._Fields = flds;
			this._FldIndex = idx;
		}

		public ZFields get_Parent()
		{
			return null;
		}

		public void put_Parent(ZDataSetSprFields p)
		{
			this._Fields = p;
		}

		public long get_GetlpDataSet()
		{
			throw new Exception("ZField.cs, get_GetlpDataSet()");
		}

		public void put_lpName(string p)
		{
			throw new Exception("ZField.cs, put_lpName()");
		}

		public void put_lpNumber(int p)
		{
			throw new Exception("ZField.cs, put_lpNumber()");
		}

		public int get_Number()
		{
			return this._FldIndex;
		}

		public string get_Name()
		{
			return this._PropInfo.Name;
		}

		public int get_ActualSize()
		{
			return 0;
		}

		public int get_DefinedSize()
		{
			return 0;
		}

		public int get_Type()
		{
			// Returns the type code stored through ConvertorPropertyValue.MapType, not a CLR type.
			return (int)this._PropInfo.Type;
		}

		public int get_Precision()
		{
			return 0;
		}

		public int get_NumericScale()
		{
			return 0;
		}

		public object get_Value()
		{
			return this._Value;
		}

		public void put_Value(object p)
		{
			this._Value = p;
		}

		public void SetlpDataSet(int Value, int lpFieldList)
		{
			throw new Exception("ZField.cs, SetlpDataSet()");
		}
	}

	[Serializable]
	public class ZDataSetSprFields
	{
		private ZDataSetSpr _Parent;
		private List<ZDataSetSprField> _Fields;
		/// <summary>
		/// Name-sorted copy of _Fields used for binary search; null means lookups scan _Fields
		/// linearly.
		/// </summary>
		private ZDataSetSprField[] _Index;
		
		public ZDataSetSprFields(ZDataSetSpr ds)
		{
			this._Parent = ds;
			this._Fields = new List<ZDataSetSprField>();
			this._Index = null;
		}

		public ZDataset get_Parent()
		{
			return null;
		}

		public void put_Parent(ZDataSetSpr p)
		{
			this._Parent = p;
		}

		public long get_GetlpDataSet()
		{
			throw new Exception("ZFields.cs, get_GetlpDataSet()");
		}

		public int get_Count()
		{
			return this._Fields.Count;
		}

		public ZDataSetSprField get_Value(int Index)
		{
			return this._Fields[Index];
		}

		public ZDataSetSprField get_Item(object Index)
		{
            int i;
            // Numeric text is always taken as a position: get_Item("1") returns NUM, the field
            // loaded second, never a field named "1".
            if (Int32.TryParse(Index.ToString(), out i))
            {
                return this._Fields[i];
            }
            else if (this._Index == null)
            {
                // The linear scan returns the first field whose name matches, ignoring case.
                foreach (ZDataSetSprField fld in this._Fields)
                {
                    if (String.Compare(Index.ToString(), fld.get_Name(), true) == 0)
                    {
                        return fld;
                    }
                }
            }
            else
            {
                // A probe field carrying only the name lets the same comparer that sorted _Index
                // drive the binary search; with duplicate names any one of them may be found.
                PropertyInfo prop = new PropertyInfo();
                prop.Name = Index.ToString();
                ZDataSetSprField fld = new ZDataSetSprField(this, prop, 0);
                i = Array.BinarySearch(this._Index, fld, new FieldNameComparer());
                if (i >= 0)
                {
                    return this._Index[i];
                }
            }

            return null;
		}

		public void SetlpDataSet(long Value, long lpFieldList)
		{
			throw new Exception("ZFields.cs, SetlpDataSet()");
		}

		private class FieldNameComparer : IComparer<ZDataSetSprField>
		{
			public int Compare(ZDataSetSprField x, ZDataSetSprField y)
			{
				return String.Compare(x.get_Name(), y.get_Name(), true);
			}
		}

		internal void Clear()
		{
			this._Fields.Clear();
			this._Index = null;
		}

		internal void BeginUpdate()
		{
			this._Index = null;
		}

		internal void EndUpdate()
		{
			// An empty collection leaves the index null, so lookups take the linear path.
			if (this._Fields.Count > 0)
			{
				this._Index = this._Fields.ToArray();
				Array.Sort(this._Index, new FieldNameComparer());
			}
			else
			{
				this._Index = null;
			}
		}

		internal void AddField(string name, Type type, object value)
		{
			PropertyInfo pi = new PropertyInfo();
			pi.Name = name;
			// The CLR type is mapped to the project's type code before storage.
			pi.Type = ConvertorPropertyValue.MapType(type);

			// The current count becomes the field's number, so numbers follow insertion order from
			// 0.
			ZDataSetSprField dfi = new ZDataSetSprField(this, pi, _Fields.Count);
			dfi.put_Value(value);

			this._Fields.Add(dfi);

			// Any addition invalidates the sorted index, and EndUpdate must run again to restore
			// binary search.
			this._Index = null;
		}
	}
}
