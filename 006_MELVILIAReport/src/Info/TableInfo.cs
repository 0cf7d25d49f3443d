using System;
using System.Runtime.CompilerServices;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml.Serialization;
using System.Collections.Generic;
using System.Collections.Specialized;


namespace MELVILIA.Report.Info
{
	/// <summary>
	///		Описание таблицы
	/// </summary>
	[Serializable]
	public class TableInfo : ISerializable
	{
		/// <summary>
		///		Имя таблицы
		/// </summary>
		public string TableName;
		public int TableNum;
		public string Descr;
		/// <summary>
		///		Список полей группы
		/// </summary>
		public List<FieldInfo> Fields =new List<FieldInfo>();
		public string GrpFldName;

		/// <summary>
		///		Доступ к полям таблицы по имени 
		///		<seealso cref="FieldInfo.FieldName"/>
		/// </summary>
		public FieldInfo this[string name]
		{
			get
			{
				int i;
				for(i=0;i<Fields.Count;i++)
				{
					if(Fields[i].FieldName==name)
					{
						return Fields[i];
					}
				}
				return null;
			}
		}

		/// <summary>
		///		Чтение списка таблиц из потока
		/// </summary>
		/// <param name="rd"> Поток откуда загружаем</param>
		/// <returns>Список разобранных таблиц</returns>
		static public List<TableInfo> 
			LoadFromReader(TextReader rd)
		{
			List<TableInfo> lst;
			// Both CRLF and LF line endings are accepted by dropping '\r' before splitting on
			// '\n'.
			string[] strs = rd.ReadToEnd().Replace("\r","").Split('\n');
			StringCollection strlist =new StringCollection();
			TableInfo curt;
			int i;

			lst=new List<TableInfo>();
			for(i=0;i<strs.Length;i++)
			{
				if(strs[i].Trim().Length>0)
				{
					strlist.Add(strs[i]);
				}
			}
			curt=null;
			for(i=0;i<strlist.Count;i++)
			{
				string s = strlist[i].TrimStart(null).TrimEnd(null);
				// A line starting with '[' begins a new table. The name is the text between the
				// first and last characters, so "[Goods]" gives "Goods". A lone "[" throws,
				// because Substring(1, -1) is invalid.
				if(s.Length>0 && s[0]=='[')
				{
					curt=new TableInfo();
					lst.Add(curt);
					curt.TableName=s.Substring(1,s.Length-2);
				}
				else if(s.Length>0)
				{
					FieldInfo fi=new FieldInfo();
					fi.ExtractFromString(s);
					// Field lines that appear before the first table header are parsed and then
					// dropped.
					if(curt!=null)
					{
						curt.Fields.Add(fi);
					}
				}
			}
			return lst;
		}
		/// <summary>
		/// Загружает таблицы из файла спецификации
		/// </summary>
		/// <param name="filename">Имя файла</param>
		/// <returns>Массив загруженных таблиц</returns>
		static public List<TableInfo> 
			LoadFromFile(string filename)
		{
			List<TableInfo> lst;
			// Specification files are decoded as Windows-1251. Files in another encoding produce
			// garbled Cyrillic text.
			StreamReader rd = new StreamReader(filename, System.Text.Encoding.GetEncoding("windows-1251"));
			try
			{
				lst=LoadFromReader(rd);
			}
			finally
			{
				rd.Close();
			}
			return lst;
		}
		/// <summary>
		///		Загружает таблицы из потока - загрузка спецификаций из ресурсов!
		/// </summary>
		/// <param name="s">Созданный поток из ресурсов</param>
		/// <returns>Список загруженных таблиц</returns>
        static public List<TableInfo> LoadFromStream(Stream s)
		{
			List<TableInfo> lst;
			StreamReader rd = new StreamReader(s, System.Text.Encoding.GetEncoding("windows-1251"));
			lst = LoadFromReader(rd);
			rd.Close();
			return lst;
		}

		/// <summary>
		///		Преподготовка значения для текущего поля
		/// </summary>
		/// <param name="field">имя поля</param>
		/// <param name="val">значение</param>
		/// <returns>Значение, приведенное к требуемому типу</returns>
		public string Pack(string field,object val)
		{
			if(this[field]!=null)
			{
				return this[field].Pack(val);
			}
			else return val.ToString();
		}

		public object Unpack(string field, string val)
		{
			if(this[field] != null)
			{
				return this[field].Unpack(val);
			}
			else return val;
		}

        public TableInfo() { }
        #region ISerializable Members

        public TableInfo(SerializationInfo info, StreamingContext context)
        {
            this.TableName = info.GetString("TableName");
            this.TableNum = info.GetInt32("TableNum");
            this.Descr = info.GetString("Descr");
            this.GrpFldName = info.GetString("GrpFldName");
            int count = info.GetInt32("Count");

            for (int i = 0; i < count; i++)
            {
                FieldInfo item = info.GetValue("item_" + i.ToString(), typeof(FieldInfo)) as FieldInfo;
                this.Fields.Add(item);
            }
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            info.AddValue("TableName", this.TableName);
            info.AddValue("TableNum", this.TableNum);
            info.AddValue("Descr", this.Descr);
            info.AddValue("GrpFldName", this.GrpFldName);
            info.AddValue("Count", this.Fields.Count);
            for (int i = 0; i < this.Fields.Count; i++)
            {
                info.AddValue("item_" + i.ToString(), this.Fields[i]);
            }
        }

        #endregion
    }
}
