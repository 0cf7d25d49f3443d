/*
 * Holds a class's metadata (name, ID, version, timestamps, description, a list of property
 * descriptions and a table that maps event names to scripts) and moves it through .NET
 * ISerializable. GetObjectData writes its own scalars under keys starting with "ci" plus the
 * streaming context's text. It then hands the same SerializationInfo and context to
 * PropertyInfoList and EventList, which add their own "pl" and "el" keys, so all three key sets
 * share one bag. The deserializing constructor reads the keys back in the same form. Group lookups
 * walk either the top-level properties or the nested list of one table property.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.Serialization;

namespace MELVILIA.Document.MetaInfo
{
    /// <summary>
    /// 类的元数据信息
    /// </summary>
    [Serializable]
    public class ClassInfo:ISerializable
    {
        /// <summary>
        /// 默认构造
        /// </summary>
        public ClassInfo()
            : this(false)
        {
        }

        /// <summary>
        /// 构造
        /// </summary>
        /// <param name="isNew">创建时指定ID,创建时间与更新时间</param>
        public ClassInfo(bool isNew)
        {
            // Only when isNew is true are a fresh Guid and both timestamps assigned; otherwise
            // these fields keep their defaults until deserialization fills them.
            if (isNew)
            {
                prID = Guid.NewGuid();
                prCreateDate = DateTime.Now;
                prUpdateDate = DateTime.Now;
            }
            prVersion = 21;
        }

        /// <summary>
        /// Name, Description and Version have no public setters; they change only through SetParam
        /// or the deserializing constructor.
        /// </summary>
        private string prName;
        /// <summary>
        /// 元数据类的名称
        /// </summary>
        public string Name
        {
            get
            {
                return prName;
            }
        }

        private Guid prID;
        /// <summary>
        /// 当前版本元数据类的ID
        /// </summary>
        public Guid ID
        {
            get
            {
                return prID;
            }
        }

        private long prVersion;
        /// <summary>
        /// 元数据结构描述的版本,每个新版本下创建后该值都会不同
        /// </summary>
        public long Version
        {
            get
            {
                return prVersion;
            }
        }

        private DateTime prCreateDate;
        /// <summary>
        /// 元数据创建时间
        /// </summary>
        public DateTime CreateDate
        {
            get
            {
                return prCreateDate;
            }
        }

        private DateTime prUpdateDate;
        /// <summary>
        /// 元数据最近的更新时间
        /// </summary>
        public DateTime UpdateDate
        {
            get
            {
                return prUpdateDate;
            }
        }

        private string prDescription;
        /// <summary>
        /// 描述
        /// </summary>
        public string Description
        {
            get
            {
                return prDescription;
            }
        }

        /// <summary>
        /// Maps event names to script text; AddEvent fills it, GetEvent reads it, and it is
        /// serialized after the property list.
        /// </summary>
        private EventList prEventList = new EventList();

        /// <summary>
        /// Property descriptions; the list sorts itself by upper-cased name when read, so
        /// Properties and lookups see name order rather than insertion order.
        /// </summary>
        private PropertyInfoList prPropertyList = new PropertyInfoList();
        /// <summary>
        /// 获取元数据中属性的集合
        /// </summary>
        public PropertyInfo[] Properties
        {
            get
            {
                // Builds a new array on each call, in ordinal name order; changing the array does
                // not change the list.
                return prPropertyList.ToArray();
            }
        }
        /// <summary>
        /// 通过元数据属性名称获取元数据属性对象
        /// </summary>
        /// <param name="name">元数据属性名称</param>
        /// <returns>元数据属性对象</returns>
        public PropertyInfo GetPropertyByName(string name)
        {
            // Stored names and the probe name are both upper-cased, so the lookup ignores case; an
            // absent name returns null.
            return prPropertyList.GetPropertyByName(name);
        }
        /// <summary>
        /// 获取指定事件对应的脚本
        /// </summary>
        /// <param name="name">事件名称</param>
        /// <returns>事件对应的脚本</returns>
        public string GetEvent(string name)
        {
            // The key is checked first so an unknown event yields null instead of the
            // KeyNotFoundException the indexer would throw.
            if (prEventList.ContainsKey(name))
            {
                return prEventList[name];
            }
            return null;
        }

        /// <summary>
        /// Applies one named setting and ignores unknown names; the string branches call ToString
        /// on value, so a null value fails there. "sort" set to true marks the property list as
        /// already ordered, so no sort runs until a later change clears the flag; false forces a
        /// sort on the next read.
        /// </summary>
        private void SetParam(string name, object value)
        {
            switch (name)
            {
                case "description":
                    prDescription = value.ToString();
                    break;
                case "name":
                    prName = value.ToString();
                    break;
                case "version":
                    prVersion = Convert.ToInt64(value);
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

        private void AddEvent(string name, string script)
        {
            // Assigning through the indexer either adds the event or replaces its script, so a
            // repeated name overwrites the earlier one.
            prEventList[name] = script;
        }

        private void RemoveEvent(string name)
        {
            if (prEventList.ContainsKey(name))
            {
                prEventList.Remove(name);
            }
        }

        /// <summary>
        /// 转换到XML格式的数据
        /// </summary>
        /// <returns>XML格式的数据</returns>
        public override string ToString()
        {
            throw new Exception("Not implemented");
        }
        /// <summary>
        /// 反序列化构造
        /// </summary>
        /// <param name="xml">XML字符串</param>
        /// <returns>元数据类的对象</returns>
        public static ClassInfo GetObject(string xml)
        {
            throw new Exception("Not implemented");
        }

        /// <summary>
        /// Collects leaf properties of group grpIdx. "MAIN" searches the top-level list. Any other
        /// name searches the nested list of the first table-typed property whose name equals it
        /// ordinally, and the top-level list is used if none matches. Stored names are upper case,
        /// so a table named Items is found only when passed as "ITEMS".
        /// </summary>
        public List<PropertyInfo> GetPropertiesByGroupIdx(int grpIdx, string tableName)
        {
            List<PropertyInfo> pInfoGrpList = new List<PropertyInfo>();
            PropertyInfo[] searchList = Properties;
            if (tableName != "MAIN")
            {
                foreach (PropertyInfo pinfo in searchList)
                {
                    if (pinfo.Type == TypeProperty.typeTable && string.CompareOrdinal(tableName, pinfo.Name) == 0)
                    {
                        searchList = pinfo.PropertyTable;
                        break;
                    }
                }
            }
            FindPropByGrpIdx(grpIdx, searchList, pInfoGrpList);
            return pInfoGrpList;
        }

        /// <summary>
        /// Adds only properties with no nested table entries whose GroupIdx is set, non-negative
        /// and equal to grpIdx. The base PropertyInfo.GroupIdx returns null, so base instances are
        /// never added, and a negative grpIdx matches nothing. Results keep searchList's name
        /// order.
        /// </summary>
        private void FindPropByGrpIdx(int grpIdx, PropertyInfo[] searchList, List<PropertyInfo> pInfoGrpList)
        {
            foreach (PropertyInfo pinfo in searchList)
            {
                if (pinfo.PropertyTable == null || pinfo.PropertyTable.Length == 0)
                {
                    if (pinfo.GroupIdx.HasValue)
                    {
                        if (pinfo.GroupIdx.Value >= 0)
                        {
                            if (pinfo.GroupIdx.Value == grpIdx)
                            {
                                pInfoGrpList.Add(pinfo);
                            }
                        }
                    }
                }
            }
        }

        #region ISerializable 成员
        /// <summary>
        /// 反序列化构造
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">序列化上下文</param>
        public ClassInfo(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // A non-null context appends its text to every key, keeping several objects' entries
            // apart in one SerializationInfo; a null context adds no suffix.
            string s = ((context.Context == null) ? string.Empty : context.Context.ToString());

            prName = info.GetString("ciname" + s);
            // The ID is stored in its string form by GetObjectData and parsed back here.
            prID = new Guid(info.GetString("ciid" + s));
            prVersion = info.GetInt64("civersion" + s);
            prCreateDate = info.GetDateTime("cicreate-date" + s);
            prUpdateDate = info.GetDateTime("ciupdate-date" + s);
            prDescription = info.GetString("cidescription" + s);
            // Both child collections read from the same bag and context; their "pl" and "el" keys
            // do not collide with the "ci" keys above.
            prPropertyList = new PropertyInfoList(info, context);
            prEventList = new EventList(info, context);
            prVersion = 21;
        }
        /// <summary>
        /// 序列化数据
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">序列化上下文</param>
        public void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
        {
            // Key names and suffix must match the ones the deserializing constructor reads, or
            // SerializationInfo throws SerializationException for the missing key.
            string s = ((context.Context == null) ? string.Empty : context.Context.ToString());

            info.AddValue("ciname" + s, this.Name);
            info.AddValue("ciid" + s, this.ID.ToString());
            info.AddValue("civersion" + s, this.Version);
            info.AddValue("cicreate-date" + s, this.CreateDate);
            info.AddValue("ciupdate-date" + s, this.UpdateDate);
            info.AddValue("cidescription" + s, this.Description);

            prPropertyList.GetObjectData(info, context);
            prEventList.GetObjectData(info, context);
        }

        #endregion

    }

    /// <summary>
    /// 事件列表
    /// </summary>
    [Serializable]
    public class EventList : Dictionary<string, string>, ISerializable
    {
        /// <summary>
        /// 默认构造
        /// </summary>
        public EventList()
        {
        }


        /// <summary>
        /// 反序列化构造
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">序列化上下文</param>
        public EventList(SerializationInfo info, StreamingContext context)
        {
            // Rebuilds the dictionary from a count plus numbered name/value pairs; with an empty
            // prefix, entry 0 is read from "elnameel0" and "elvalel0".
            string prefix = ((context.Context == null) ? string.Empty : context.Context.ToString());

            int count = info.GetInt32("elcount" + prefix);
            for (int i = 0; i < count; i++)
            {
                string elen = prefix + "el" + i.ToString();
                string name = info.GetString("elname" + elen);
                string val = info.GetString("elval" + elen);
                this.Add(name, val);
            }
        }
        /// <summary>
        /// 序列化数据
        /// </summary>
        /// <param name="info">序列化信息</param>
        /// <param name="context">序列化上下文</param>
        public override void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            string preix = ((context.Context == null) ? string.Empty : context.Context.ToString());
            // Overrides Dictionary's own serialization, so only the count and the numbered pairs
            // are written; the reading constructor rebuilds the dictionary through the default
            // base constructor.
            info.AddValue("elcount" + preix, this.Keys.Count);
            int i = 0;
            // Numbers follow enumeration order; the reader only needs indexes 0 to count-1 without
            // gaps, and the counter i provides that.
            foreach (KeyValuePair<string, string> des in this)
            {
                string elen = preix + "el" + i.ToString();
                info.AddValue("elname" + elen, des.Key);
                info.AddValue("elval" + elen, des.Value);
                i++;
            }
        }
    }
}
