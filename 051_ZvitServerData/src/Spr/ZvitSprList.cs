/*
 * Loads dictionary descriptions from XML files in the application's config folder into a list of
 * ZvitSprDesc objects, each with its ZvitSprField list. It answers lookups on that list by id or
 * by table name. The constructor reads the files once through GetSprList, and the lookups
 * afterwards only scan the stored list. Missing files are skipped, but a dict or field element
 * that lacks a required attribute throws and aborts construction. GetSprListFromXml turns the list
 * into nested string maps keyed by dictionary id, optionally limited to chosen subsystems.
 */
using System.Collections.Generic;
using ZvitInterface;
using MELVILIA.Config;
using System.Xml;
using System.IO;
using System.Windows.Forms;
using System;
using ZvitServerData;

namespace ZvitServerData.Spr
{

    /// <summary>
    /// Holds the parsed descriptions in file and element order. Nothing here changes the list after
    /// construction.
    /// </summary>
    public class ZvitSprList
    {
        /// <summary>
        /// Filled once by the constructor; every lookup below scans it from the start in load
        /// order.
        /// </summary>
        private List<ZvitSprDesc> zvitSprDescList;
        public List<ZvitSprDesc> ZviSprDescList
        {
            get { return zvitSprDescList; }
            private set { zvitSprDescList = value; }
        }

        private List<ZvitSprDesc> zrpSprDescList;
        public List<ZvitSprDesc> ZrpSprDescList
        {
            get { return zrpSprDescList; }
            private set { zrpSprDescList = value; }
        }

        private XmlDocument xmlDocDictionaries = new XmlDocument();

        /// <summary>
        /// Builds the description list at once. The file names are relative to the config folder
        /// under the application base directory.
        /// </summary>
        public ZvitSprList(List<string> xmlFileNames)
            {
                zvitSprDescList = GetSprList(xmlFileNames);
            }


        /// <summary>
        /// формирует список справочников из xml-файла описаний справочников
        /// </summary>
        /// <param name="xmlFileNames"></param>
        /// <returns></returns>
        private List<ZvitSprDesc> GetSprList(List<string> xmlFileNames)
        {
            // Path.Combine is applied after this prefix, so fileName must be relative; an absolute
            // fileName makes Path.Combine discard pathBase altogether.
            string folder = "\\config\\";
            // One XmlDocument is reused for every file. Each Load replaces the previous content,
            // and the nodes of one file are fully read before the next file is loaded.
            XmlDocument xmlDoc = new XmlDocument();
            string pathBase = AppDomain.CurrentDomain.BaseDirectory + folder;
            List<ZvitSprDesc> result = new List<ZvitSprDesc>();
            foreach (var fileName in xmlFileNames)
            {
                string path = Path.Combine(pathBase, fileName);
                // A missing file is skipped without an error, so a misspelled name yields fewer
                // dictionaries rather than an exception.
                if (!File.Exists(path))
                    continue;

                XmlUtils.Load(xmlDoc, path);
                // //dict selects dict elements at any depth, in document order, so the result
                // keeps the order of the files and of the elements inside each file.
                XmlNodeList xNodeList = xmlDoc.SelectNodes("//dict");
                foreach (XmlNode xDict in xNodeList)
                {
                    {
                        // id, name, table and key_field are required. A missing one makes
                        // Attributes[...] null so .Value throws, and a non-numeric id makes
                        // int.Parse throw; either aborts the whole load. The table name is
                        // upper-cased here, and the exact-match lookups further down rely on that.
                        ZvitSprDesc zds = new ZvitSprDesc(int.Parse(xDict.Attributes["id"].Value),
                                                          xDict.Attributes["name"].Value,
                                                          xDict.Attributes["table"].Value.ToUpper(),
                                                          new List<ZvitSprField>(),
                                                          xDict.Attributes["key_field"].Value);
                        int byParentID;
                        // Optional integer attributes use TryParse, so a parentid that is present
                        // but not numeric is ignored and the property keeps its default.
                        if (xDict.Attributes["parentid"] != null
                            && int.TryParse(xDict.Attributes["parentid"].Value, out byParentID))
                        {
                            zds.IdParentDictionary = byParentID;
                        }
                        // Optional string attributes are copied as-is, and only when present;
                        // otherwise the property keeps whatever ZvitSprDesc starts with.
                        if (xDict.Attributes["connection"] != null)
                        {
                            zds.ConnectionNameDictionary = xDict.Attributes["connection"].Value;
                        }
                        if (xDict.Attributes["field_data_begin"] != null)
                        {
                            zds.field_DataBegin = xDict.Attributes["field_data_begin"].Value;
                        }
                        if (xDict.Attributes["field_data_end"] != null)
                        {
                            zds.field_DataEnd = xDict.Attributes["field_data_end"].Value;
                        }
                        if (xDict.Attributes["field_filter"] != null)
                        {
                            zds.field_Filter = xDict.Attributes["field_filter"].Value;
                        }
                        if (xDict.Attributes["field_org"] != null)
                        {
                            zds.Field_ORG = xDict.Attributes["field_org"].Value;
                        }
                        if (xDict.Attributes["field_parent"] != null)
                        {
                            zds.Field_Parent = xDict.Attributes["field_parent"].Value;
                        }
                        if (xDict.Attributes["field_child"] != null)
                        {
                            zds.Field_Child = xDict.Attributes["field_child"].Value;
                        }
                        int irarchicalStructureLevel;
                        if (xDict.Attributes["levelcount"] != null
                            && int.TryParse(xDict.Attributes["levelcount"].Value, out irarchicalStructureLevel))
                        {
                            zds.LevelCount = irarchicalStructureLevel;
                        }
                        if (xDict.Attributes["library"] != null)
                        {
                            zds.nameLibrary = xDict.Attributes["library"].Value;
                        }
                        if (xDict.Attributes["class"] != null)
                        {
                            zds.nameClass = xDict.Attributes["class"].Value;
                        }
                        if (xDict.Attributes["group"] != null)
                        {
                            zds.Group = xDict.Attributes["group"].Value;
                        }
                        if (xDict.Attributes["groupName"] != null)
                        {
                            zds.GroupName = xDict.Attributes["groupName"].Value;
                        }
                        if (xDict.Attributes["readonly"] != null)
                        {
                            // Only the exact text 1 turns on readonly and notdel; values such as
                            // true or yes give false.
                            zds.ReadOnly = xDict.Attributes["readonly"].Value == "1" ? true : false;
                        }
                        if (xDict.Attributes["notdel"] != null)
                        {
                            zds.NoDelete = xDict.Attributes["notdel"].Value == "1" ? true : false;
                        }
                        if (xDict.Attributes["hbmixtype"] != null)
                        {
                            long hbmixtype;
                            // The TryParse result is not checked, so an unparsable hbmixtype sets
                            // HBMixType to 0 rather than leaving it unchanged.
                            long.TryParse(xDict.Attributes["hbmixtype"].Value, out hbmixtype);
                            zds.HBMixType = hbmixtype;
                        }
                        if (xDict.Attributes["preferRows"] != null)
                        {
                            string preferRows = xDict.Attributes["preferRows"].Value;
                            // A non-empty preferRows queries the database through IZvitSprData
                            // while the XML is still loading. If the table has no column of that
                            // name, CODE is used instead. An empty value leaves the column name
                            // unset and PreferRows false.
                            if (!string.IsNullOrEmpty(preferRows))
                            {
                                IZvitSprData zIntf = DataFactory.GetZInterface(typeof(IZvitSprData)) as IZvitSprData;
                                zds.PreferRowsColName = zIntf.IsColumnExsit(zds.TableNameDictionary, preferRows) ? preferRows : "CODE";
                            }
                            zds.PreferRows = !string.IsNullOrEmpty(preferRows);
                        }

                        if (xDict.Attributes["apptype"] != null)
                        {
                            string apptype = xDict.Attributes["apptype"].Value;
                            if (!string.IsNullOrEmpty(apptype))
                            {
                                apptype = apptype.ToUpper();
                                if (!string.IsNullOrEmpty(apptype))
                                {
                                    try
                                    {
                                        // Enum.Parse ignores case, so bugh matches BUGH. An
                                        // unknown name throws, and the empty catch leaves AppType
                                        // at its default; this affects which subsystem filter in
                                        // GetSprListFromXml keeps the entry.
                                        zds.AppType = (SubSysType)Enum.Parse(typeof(SubSysType), apptype, true);
                                    }
                                    catch
                                    {
                                    }
                                }
                            }
                        }

                        if (xDict.Attributes["ctx_code_name"] != null)
                        {
                            zds.CtxCodeName = xDict.Attributes["ctx_code_name"].Value;
                        }
                        // The description is added before its fields are parsed. The fields go
                        // into the same object's FieldList, so the list entry sees them.
                        result.Add(zds);
                        // получаем спсиок полей описания справочника
                        XmlNodeList xNodeListFieldList = xDict.ChildNodes.Item(0).ChildNodes;
                        foreach (XmlNode xField in xNodeListFieldList)
                        {
                            // Fields are all children of the first child node of dict, whatever
                            // that node is named. A dict with no children makes Item(0) null and
                            // throws. Each child must carry name, caption, dont_req and
                            // visible_in_grid. An XML comment there would have null Attributes and
                            // throw.
                            ZvitSprField zsf = new ZvitSprField(xField.Attributes["name"].Value, xField.Attributes["caption"].Value, xField.Attributes["dont_req"].Value, xField.Attributes["visible_in_grid"].Value);
                            if (xField.Attributes["regexp"] != null)
                                zsf.RegExp = xField.Attributes["regexp"].Value;
                            if (xField.Attributes["regexpmsg"] != null)
                                zsf.RegExpMsg = xField.Attributes["regexpmsg"].Value;
                            if (xField.Attributes["maxlength"] != null)
                                zsf.MaxLength = xField.Attributes["maxlength"].Value;
                            if (xField.Attributes["validated"] != null)
                            {
                                int validated = 0;
                                int.TryParse(xField.Attributes["validated"].Value, out validated);
                                // validated, visible_as_checkbox and unique are on when the number
                                // is above zero; unparsable text gives 0 and so false.
                                zsf.IsValidated = validated > 0;
                            }
                            if (xField.Attributes["visible_as_checkbox"] != null)
                            {
                                int visible_as_checkbox = 0;
                                int.TryParse(xField.Attributes["visible_as_checkbox"].Value, out visible_as_checkbox);
                                zsf.isVisible_as_checkbox = visible_as_checkbox > 0;
                            }
                            if (xField.Attributes["only_from_source_dict"] != null)
                            {
                                int only_from_source_dict = 0;
                                int.TryParse(xField.Attributes["only_from_source_dict"].Value, out only_from_source_dict);
                                // This flag is inverted: it is true when the attribute is 0 or
                                // unparsable, so only_from_source_dict="1" sets it false.
                                zsf.Only_from_source_dict = only_from_source_dict == 0;
                            }
                            if (xField.Attributes["unique"] != null)
                            {
                                int unique = 0;
                                int.TryParse(xField.Attributes["unique"].Value, out unique);
                                zsf.IsUnique = unique > 0;
                            }
                            // group and groupName on a field are taken only as a pair; if either
                            // is missing, neither is set.
                            if (xField.Attributes["group"] != null && xField.Attributes["groupName"] != null)
                            {
                                zsf.Group = xField.Attributes["group"].Value;
                                zsf.GroupName = xField.Attributes["groupName"].Value;
                            }
                            decimal minValue;
                            // Parsing uses the invariant culture with NumberStyles.Any, so 1.5
                            // reads as 1.5 on any machine locale, while a comma counts as a
                            // thousands separator and 1,5 reads as 15. A missing attribute passes
                            // null, which TryParse rejects, so MinValue stays unset.
                            if (decimal.TryParse(xField.Attributes["minValue"]?.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out minValue))
                            {
                                zsf.MinValue = minValue;
                            }

                            decimal maxValue;
                            if (decimal.TryParse(xField.Attributes["maxValue"]?.Value, System.Globalization.NumberStyles.Any, System.Globalization.CultureInfo.InvariantCulture, out maxValue))
                            {
                                zsf.MaxValue = maxValue;
                            }
                            // defaultValue is assigned even when absent, which sets the property
                            // to null; inputMask below works the same way.
                            zsf.DefaultValue = xField.Attributes["defaultValue"]?.Value;

                            int displayPriority;
                            if (int.TryParse(xField.Attributes["displayPriority"]?.Value, out displayPriority))
                            {
                                zsf.DisplayPriority = displayPriority;
                            }
                            

                            System.Data.DbType dataType;
                            // This Enum.TryParse overload is case-sensitive. The text must be a
                            // System.Data.DbType name spelled exactly, such as Int32 or String, or
                            // a number.
                            if (Enum.TryParse(xField.Attributes["dataType"]?.Value, out dataType))
                            {
                                zsf.DataType = dataType;
                            }
                            

                            zsf.InputMask = xField.Attributes["inputMask"]?.Value;

                            // The field is added before its child is read. A DictionaryRef or
                            // DictionarySource set below still appears in the list, because the
                            // list holds the same object.
                            zds.FieldList.Add(zsf);
                            if (xField.HasChildNodes)
                            {
                                // Only the first child node of a field is examined, and its name
                                // is matched ignoring case; any other name is ignored.
                                string name = xField.ChildNodes.Item(0).Name.ToUpperInvariant();
                                if (name == "REFERENCE")
                                {
                                    // reference needs dict, code and name. virtual goes through
                                    // Convert.ToBoolean, so it must be true or false text, and a
                                    // missing source gives null.
                                    zsf.DictionaryRef = new ZvitSprRef(xField.ChildNodes.Item(0).Attributes["dict"].Value, xField.ChildNodes.Item(0).Attributes["code"].Value, xField.ChildNodes.Item(0).Attributes["name"].Value, xField.ChildNodes.Item(0).Attributes["virtual"] != null ? Convert.ToBoolean(xField.ChildNodes.Item(0).Attributes["virtual"].Value) : false, xField.ChildNodes.Item(0).Attributes["source"] != null ? xField.ChildNodes.Item(0).Attributes["source"].Value : null);
                                }
                                else if (name == "SOURCESPR")
                                {
                                    // sourcespr needs dict, value and grpspr; a missing one
                                    // throws.
                                    zsf.DictionarySource = new ZvitSprSource(xField.ChildNodes.Item(0).Attributes["dict"].Value, xField.ChildNodes.Item(0).Attributes["value"].Value, xField.ChildNodes.Item(0).Attributes["grpspr"].Value);

                                }

                            }
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// возвращает описание справочника по его id
        /// </summary>
        /// <param name="id">id-справочника</param>
        /// <returns>найденый объект описания справочника из набора объектов. Если ничего не найдено - возвращает пустой объект класса ZvitSprDesc
        /// </returns>
        public ZvitSprDesc GetZvitSprDescById(int id)
        {
            // Linear scan returning the first description whose IdDictionary matches. With
            // duplicate ids, the earlier file or element wins.
            ZvitSprDesc zsd = null;// создание объекта делается только если необходимо, т.к. ресурсоемкая операция
            foreach (ZvitSprDesc zsprDescr in zvitSprDescList)
            {
                if (zsprDescr.IdDictionary == id) // если справочник найден
                {
                    zsd = zsprDescr; // возвращает найденый справочник
                    break;
                }
            }
            return zsd ?? new ZvitSprDesc(); // объект полностью пустой; при таком выводе не придется обвязывать все тем же поиском объекта по его id
        }

        /// <summary>
        /// Overload that matches on table name, ignoring case, so orgs and ORGS both find a
        /// description loaded as ORGS.
        /// </summary>
        public ZvitSprDesc GetZvitSprDescById(string name)
        {
            ZvitSprDesc zsd = null;// создание объекта делается только если необходимо, т.к. ресурсоемкая операция
            foreach (ZvitSprDesc zsprDescr in zvitSprDescList)
            {
                if (string.Compare(zsprDescr.TableNameDictionary, name, true)==0) // если справочник найден
                {
                    zsd = zsprDescr; // возвращает найденый справочник
                    break;
                }
            }
            return zsd ?? new ZvitSprDesc(); // объект полностью пустой; при таком выводе не придется обвязывать все тем же поиском объекта по его id
        }

        /// <summary>
        /// True if any loaded description has this id.
        /// </summary>
        public bool GetZvitExists(int id)
        {
            foreach (ZvitSprDesc zrep in zvitSprDescList)
            {
                if (zrep.IdDictionary == id)
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Upper-cases the argument and compares it with the stored upper-case table name; a null
        /// name throws NullReferenceException.
        /// </summary>
        public bool GetZvitExists(string name)
        {
            foreach (ZvitSprDesc zrep in zvitSprDescList)
            {
                if (zrep.TableNameDictionary == name.ToUpper())
                    return true;
            }
            return false;
        }


        /// <summary>
        /// Starts from a new empty description and replaces it with the first match by upper-cased
        /// table name; with no match, the empty one is returned.
        /// </summary>
        public ZvitSprDesc GetZvitSprDescByName(string name)
        {
            ZvitSprDesc zsd= new ZvitSprDesc();

            foreach (ZvitSprDesc zrep in zvitSprDescList)
            {
                if (zrep.TableNameDictionary == name.ToUpper())
                {
                    zsd=zrep;
                    break;
                }
            }
            return zsd ?? new ZvitSprDesc(); // объект полностью пустой; при таком выводе не придется обвязывать все тем же поиском объекта по его id
        }


        /// <summary>
        /// формирует список данных из описаний справочников для отображения в виде списка
        /// </summary>
        /// <returns>ассоциативный массив: листбоксов - ассоц.массив описателей справочников дял конкретного листбокса</returns>
        public Dictionary<string, Dictionary<string, string>> GetSprListFromXml(bool ShowSalary)
        {
            // Always includes BUGH and adds ZP when ShowSalary is true, then filters through the
            // list overload below.
            List<SubSysType> cu = new List<SubSysType> { SubSysType.BUGH }; if (ShowSalary) cu.Add(SubSysType.ZP); return GetSprListFromXml(cu);
        }

        public Dictionary<string, Dictionary<string, string>> GetSprListFromXml(List<SubSysType> subs)
        {
            Dictionary<string, Dictionary<string, string>> resultList = new Dictionary<string, Dictionary<string, string>>();
            foreach (ZvitSprDesc zds in zvitSprDescList)
            {
                // A null or empty subs list turns off filtering, so every description is returned.
                // Otherwise an entry is kept only when its AppType equals one of subs.
                if ((subs != null) && (subs.Count > 0))
                {
                    bool found = false;
                    foreach (var sub in subs)
                        if (sub == zds.AppType)
                        {
                            found = true;
                            break;
                        }
                    if (!found)
                        continue;
                }
                // Each entry is a flat string map: the flags become "1" or "0", and AppType
                // becomes its enum name.
                Dictionary<string, string> dictList = new Dictionary<string, string>();
                // имя справочника
                dictList.Add("name", zds.NameDictionary);
                dictList.Add("group", zds.Group);
                dictList.Add("groupName", zds.GroupName);
                // название таблиц
                dictList.Add("tablename", zds.TableNameDictionary);
                dictList.Add("readonly", zds.ReadOnly ? 1.ToString() : 0.ToString());
                dictList.Add("notdel", zds.NoDelete ? 1.ToString() : 0.ToString());
                dictList.Add("apptype", zds.AppType.ToString());
                dictList.Add("Field_ORG", zds.Field_ORG);
                // Keyed by the id as a string. Two descriptions with the same id make
                // Dictionary.Add throw ArgumentException.
                resultList.Add(zds.IdDictionary.ToString(), dictList);
            }
            return resultList;
        }
    }
}
