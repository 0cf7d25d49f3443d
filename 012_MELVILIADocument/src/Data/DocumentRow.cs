/*
 * Holds one row of a document table and saves and restores its field values in two forms. The
 * ISerializable pair writes a type tag for each column of the owning table. Each tag comes with a
 * name and value, or with a nested table, under keys prefixed by the streaming context, and the
 * constructor reads them back by index. GetSerializationBuffer and SetSerializationBuffer keep a
 * compact binary list of name and value strings instead. Both writers take the column list from
 * prTable, so the row must be attached to its table before it is saved.
 */
using System;
using System.Text;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;

using MELVILIA.Document.MetaInfo;

namespace MELVILIA.Document.Data
{
    #region Documentation
    /// <summary>
    ///	Відповідає за даними однієї строчки в таблиці даного документа
    /// </summary>
    #endregion
    [Serializable]
    public class DocumentRow : AbstractDocumentRow, ISerializable
    {
        #region Поля
        internal int prRowIndex;
        /// <summary>
        /// Owning table; Properties, Doc and both save methods read the column list through it, so
        /// it must be set before any of them is used.
        /// </summary>
        internal IDocumentTable prTable;
        internal int prDefaultRowIndex;
        #endregion

        #region Конструктори
        /// <summary>
        /// Конструктор за замовчуванням, що створює порожню строчку, і не іменується
        /// </summary>
        public DocumentRow(){}
        #endregion

        #region Кінець (десеріалізація, серіалізація)
        /// <summary>
        /// Конструктор, що завантажує строчку з serialization-потоку
        /// </summary>
        /// <param name="info">serialization-потік</param>
        /// <param name="context">контекст</param>
        public DocumentRow(SerializationInfo info, StreamingContext context)
        {
            // Key suffix taken from the streaming context; with no context it is empty, so the
            // first column's keys are "drtypepi0", "drrdnamepi0" and "drrdvaluepi0".
            string ctxInner = context.Context == null ? String.Empty : context.Context.ToString();
            // Count of columns written by GetObjectData, including those saved only as a "null"
            // tag.
            int propsClCount = info.GetInt32("drcount" + ctxInner);
            for (int piIdx = 0; piIdx < propsClCount; piIdx++)
            {
                string piNum = ctxInner + "pi" + piIdx.ToString();
                string nodeType = info.GetString("drtype" + piNum);
                // Entries tagged "null", or with any other tag, are skipped, so those fields keep
                // the value the row had on creation.
                if (nodeType == "table")//Document-таблиця
                {
                    string tname = info.GetString("drrdname" + piNum);
                    // The nested table gets this entry's tag as its streaming context, the same
                    // context GetObjectData passed when it wrote that table, and its column is
                    // then looked up by the saved name.
                    StreamingContext innerCtx = new StreamingContext(context.State, piNum);
                    DocumentTable tbl = new DocumentTable(info, innerCtx);
                    tbl.prDocument = Doc;
                    tbl.prPropertyInfo = GetPropertyInfoByName(tname);
                    SetValue(tbl.prPropertyInfo, tbl);
                }
                else if (nodeType == "field")
                {
                    string fname = info.GetString("drrdname" + piNum);
                    string fval = info.GetString("drrdvalue" + piNum);
                    // Text values are parsed with the invariant culture, so numbers and dates read
                    // back the same on any locale.
                    SetValue(fname, fval, CultureInfo.InvariantCulture);
                }
            }
        }

        /// <summary>
        /// Уніфікований метод serialization
        /// </summary>
        /// <param name="info">serialization-потік</param>
        /// <param name="context">контекст</param>
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            string ctxInner = context.Context == null ? String.Empty : context.Context.ToString();
            // Writes the full column count, even for columns that will carry only a "null" tag, so
            // the reader visits every index.
            info.AddValue("drcount" + ctxInner, prTable.Properties.Length);
            int piIdx = 0;
            foreach (PropertyInfo pi in prTable.Properties)
            {
                string piNum = ctxInner + "pi" + piIdx.ToString();
                string nodeType = "drtype" + piNum;
                if (pi.Type == TypeProperty.typeTable)
                {
                    // A table column is written only when its value supports ISerializable;
                    // otherwise, including when it is null, only the "null" tag is stored.
                    ISerializable dt = GetValue(pi) as ISerializable;
                    if (dt != null)
                    {
                        info.AddValue(nodeType, "table");
                        info.AddValue("drrdname" + piNum, pi.Name);
                        StreamingContext innerCtx = new StreamingContext(context.State, piNum);
                        dt.GetObjectData(info, innerCtx);
                    }
                    else
                        info.AddValue(nodeType, "null");
                }
                else
                {
                    string fval = GetStringValueStore(pi);
                    // Null and empty strings are both stored as "null", so after loading they
                    // cannot be told apart.
                    if (!String.IsNullOrEmpty(fval))
                    {
                        info.AddValue(nodeType, "field");
                        info.AddValue("drrdname" + piNum, pi.Name);
                        info.AddValue("drrdvalue" + piNum, fval);
                    }
                    else
                        info.AddValue(nodeType, "null");
                }
                // The index advances for every column, so each key number stays equal to the
                // column's position in Properties.
                piIdx++;
            }
        }

        /// <summary>
        /// Builds a compact form of the row: for each column with a non-empty stored string, its
        /// name and then its value, each as a length-prefixed UTF-8 string; empty columns are left
        /// out and the buffer carries no count.
        /// </summary>
        public override byte[] GetSerializationBuffer()
        {
            MemoryStream ms = new MemoryStream();
            BinaryWriter bw = new BinaryWriter(ms);
            try
            {
                foreach (PropertyInfo pi in prTable.Properties)
                {
                    string fval = GetStringValueStore(pi);
                    if (!String.IsNullOrEmpty(fval))
                    {
                        bw.Write(pi.Name);
                        bw.Write(fval);                        
                    }
                }
            }
            finally
            {
                bw.Close(); ms.Dispose();
            }
            // MemoryStream.ToArray still works after the stream is closed, so the bytes can be
            // taken after the finally block.
            return ms.ToArray();
        }

        /// <summary>
        /// Reads the pairs written by GetSerializationBuffer until the buffer ends; an empty array
        /// sets nothing, and a buffer cut inside a pair makes ReadString throw
        /// EndOfStreamException.
        /// </summary>
        public override void SetSerializationBuffer(byte[] rowData)
        {
            MemoryStream ms = new MemoryStream(rowData);
            BinaryReader br = new BinaryReader(ms);
            try
            {
                while(ms.Position != rowData.Length)
                {
                    string fieldName = br.ReadString();
                    string fieldSVal = br.ReadString();
                    SetValue(fieldName, fieldSVal, CultureInfo.InvariantCulture);
                }
            }
            finally
            {
                br.Close(); ms.Dispose();
            }
        }
        #endregion

        #region Властивості
        /// <summary>
        /// Повертає порядковий номер строчки
        /// </summary>
        public override int RowIndex
        {
            get
            {
                return prRowIndex;
            }
        }
        /// <summary>
        /// Повертає посилання на таблицю у документі, яка містить дану строчку
        /// </summary>
        public override IDocumentTable DocumentTable
        {
            get
            {
                return prTable;
            }
        }
        /// <summary>
        /// Повертає метаінформацію полів
        /// </summary>
        public override PropertyInfo[] Properties
        {
            get
            {
                return this.DocumentTable.Properties;
            }
        }

        /// <summary>
        /// Document of the owning table; like Properties, it needs prTable to be set.
        /// </summary>
        public override Document Doc
        {
            get
            {
                return this.DocumentTable.Doc;
            }
        }
        #endregion
    }

    /// <summary>
    /// Аргументи на зміну поля
    /// </summary>
    public class DocumentRowChangedValueArgs : System.EventArgs
    {
        /// <summary>
        /// Ім'я таблиці
        /// </summary>
        public readonly string TableName;
        /// <summary>
        /// Поле, що змінюється
        /// </summary>
        public readonly string Field;
        /// <summary>
        /// Строчка, що змінюються
        /// </summary>
        public readonly int Row;
        public DocumentRowChangedValueArgs(string tableName, string field, int row)
        {
            this.TableName = tableName;
            this.Field = field;
            this.Row = row;
        }
    }
}
