/*
 * Reads the backup table configuration from XML, validates each table description and orders the
 * tables so that every table comes after the tables it references. The constructor drives the
 * whole path: LoadConfig parses the bytes into the table list, FillTree builds the SName lookup
 * and places the nodes, and the result is printed to the console. Placement is a depth-first walk.
 * FillTree asks FindNode to place each referenced table first, and FindNode recurses the same way,
 * guarded by the set of names already being visited. Every placed node is added as a direct child
 * of this root, so the order of Nodes is the dependency order.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Xml;
using ZvitInterface.Backup;
using ZvitInterface;
using PayInterface;
using MELVILIA.Config;

namespace PayInterface.Backup
{
    /// <summary>
    /// Дерево зависимостей таблиц для резервного копирования
    /// </summary>
    [Serializable()]
    public class PayBackTree: TreeNode, IBackTree
    {
        /// <summary>
        /// XPath with a leading double slash, so table elements are picked up at any depth under
        /// any tables element, in document order.
        /// </summary>
        const string XTABLES_PATH = "//tables/table";

        /// <summary>
        /// Attribute names read from each table element. full-bak and only-new are flags, while
        /// only-key and refs are lists that LoadConfig parses.
        /// </summary>
        const string XATTR_NAME = "name";
        const string XATTR_SNAME = "sname";
        const string XATTR_KEY = "key";
        const string XATTR_GEN = "gen";
        const string XATTR_REFS = "refs";
        const string XATTR_FULLBAK = "full-bak";
        const string XATTR_ONLYNEW = "only-new";
        const string XATTR_ONLYKEY = "only-key";
        /// <summary>
        /// Список таблиц дерева
        /// </summary>
        [NonSerialized()]
        List<Table> _Tables;
        /// <summary>
        /// Lookup from SName to table, used by the indexer and filled by FillTree; when two tables
        /// share an SName, the first one wins. Like the other non-serialized fields, it is not
        /// restored when an instance is deserialized.
        /// </summary>
        [NonSerialized()]
        Dictionary<string, Table> _TablesDic = new Dictionary<string,Table>();
        /// <summary>
        /// Names of tables whose references FindNode has already started to place.
        /// </summary>
        [NonSerialized()]
        HashSet<string> _Visiting = new HashSet<string>();

        /// <summary>
        /// All parsing and ordering happens here, so a malformed configuration shows up as an
        /// exception thrown from the constructor.
        /// </summary>
        public PayBackTree(byte[] cfgData)
        {
            _Tables = new List<Table>();
            BuildTree(cfgData);
        }

        /// <summary>
        /// Получение данных конфиг_файла из ресурсов
        /// </summary>        
        public static byte[] GetCfgData()
        {
            Type ttype = typeof(PayBackTree);
            byte[] data = null;
            // The resource name is the class namespace plus the file name,
            // PayInterface.Backup.PayBackup.xml, so renaming either the namespace or the embedded
            // file breaks the lookup.
            using (System.IO.Stream strm = ttype.Assembly.GetManifestResourceStream(ttype.Namespace + ".PayBackup.xml"))
            if (strm != null)
            {
                data = new byte[strm.Length];
                strm.Read(data, 0, (int)strm.Length);
            }
            // Null when the assembly has no such resource.
            return data;
        }

        void BuildTree(byte[] cfgData)
        {
            // The table list and the node collection are emptied first, so the result reflects
            // only this configuration.
            _Tables.Clear();
            Nodes.Clear();
            LoadConfig(cfgData);
            
            FillTree();
            // The printed layout is written to the console on every construction.
            Console.Write(PrintTree());
        }

        void LoadConfig(byte[] cfgData)
        {            
            XmlDocument doc = XmlUtils.Load(cfgData);
            
            XmlNodeList nodeList = doc.SelectNodes(XTABLES_PATH);
            foreach (XmlNode node in nodeList)
            {
                XmlNode nodeAttr;
                Table table = new Table();

                nodeAttr = node.Attributes.GetNamedItem(XATTR_SNAME);
                if (nodeAttr != null)
                {
                    table.SName = nodeAttr.Value;
                }
                nodeAttr = node.Attributes.GetNamedItem(XATTR_NAME);
                if (nodeAttr != null)
                {
                    table.Name = nodeAttr.Value;
                }
                nodeAttr = node.Attributes.GetNamedItem(XATTR_KEY);
                if (nodeAttr != null)
                {
                    table.Key = nodeAttr.Value;
                }
                nodeAttr = node.Attributes.GetNamedItem(XATTR_GEN);
                if (nodeAttr != null)
                {
                    table.Gen = nodeAttr.Value;
                }
                nodeAttr = node.Attributes.GetNamedItem(XATTR_FULLBAK);
                if (nodeAttr != null)
                {
                    // Only the exact value "1" turns the flag on. Values such as "true" or " 1"
                    // leave it off, and so does a missing attribute.
                    table.FullBak = (nodeAttr.Value == "1");
                }
                else
                {
                    table.FullBak = false;
                }
                nodeAttr = node.Attributes.GetNamedItem(XATTR_ONLYNEW);
                if (nodeAttr != null)
                {
                    table.OnlyNew = (nodeAttr.Value == "1");
                }
                else
                {
                    table.OnlyNew = false;
                }

                // An only-new table must name at least one key. For only-key=" id, ,code " the
                // split and trim give id and code, while a missing attribute or one holding only
                // blanks and commas throws.
                if (table.OnlyNew)
                {
                    string[] keys = null;
                    nodeAttr = node.Attributes.GetNamedItem(XATTR_ONLYKEY);
                    if (nodeAttr != null)
                    {
                        string val = nodeAttr.Value;
                        keys = val.Split(',');
                    }
                    if (keys != null)
                    {
                        foreach (string keyItem in keys)
                        {
                            string key = keyItem.Trim();
                            if (!string.IsNullOrEmpty(key))
                            {
                                table.OnlyNewKeys.Add(key);
                            }
                        }
                    }
                    if (table.OnlyNewKeys.Count < 1)
                    {
                        throw new Exception("Table " + table.Name + " has only-new param on, but has not any only-key");
                    }
                }

                // This name check runs after the only-new check, so a nameless only-new table with
                // no keys reports the key error first.
                if (string.IsNullOrEmpty(table.Name))
                {
                    throw new Exception("Table name empty!");
                }
                nodeAttr = node.Attributes.GetNamedItem(XATTR_REFS);
                if (nodeAttr != null)
                {
                    if (!string.IsNullOrEmpty(nodeAttr.Value))
                    {
                        //таблица содержит ссылки на другие таблицы
                        if (nodeAttr.Value.Contains("+-"))
                        {
                            // Any "+-" in the value switches the list to Reference mode and makes
                            // "+-" the separator; otherwise the separator is "++" when
                            // SearchRefType is OnlyRow. A value using both separators leaves an
                            // item such as "a=B.c++d=E.f", which has two '=' signs and fails the
                            // pair check.
                            table.RefsTo.SearchRefType = TableRefList.ERefType.Reference;
                        }
                        string[] tarr = nodeAttr.Value.Split(new string[] { (table.RefsTo.SearchRefType == TableRefList.ERefType.OnlyRow) ? "++" : "+-" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string tref in tarr)
                        {
                            // Each item must read source=table.field. For example, " a = B.c "
                            // gives SrcField a, DstTable B and DstField c after trimming, while a
                            // missing part or an extra '=' or '.' throws.
                            string[] pair = tref.Split('=');
                            if (pair.Length != 2)
                            {
                                throw new Exception("Invalid ref descrintion! table:" + table.Name + " ref:" + tref);
                            }
                            string[] refVals = pair[1].Split('.');
                            if (refVals.Length != 2)
                            {
                                throw new Exception("Invalid ref descrintion! table:" + table.Name + " ref:" + tref);
                            }
                            TableRef tableref = new TableRef();
                            tableref.SrcField = pair[0].Trim();
                            tableref.DstTable = refVals[0].Trim();
                            tableref.DstField = refVals[1].Trim();

                            if (string.IsNullOrEmpty(tableref.SrcField) ||
                                string.IsNullOrEmpty(tableref.DstTable) ||
                                string.IsNullOrEmpty(tableref.DstField))
                            {
                                throw new Exception("Invalid ref descrintion! table:" + table.Name + " ref:" + tref);
                            }
                            table.RefsTo.Add(tableref);
                        }
                    }
                }
                // Tables are kept in document order, and FillTree starts placement in that order.
                _Tables.Add(table);
            }
        }

        void FillTree()
            {
                foreach (Table table in _Tables)
                {
                    // A table with no sname makes ContainsKey throw ArgumentNullException, so
                    // every table needs one. Any table after the first with the same SName is left
                    // out of the lookup.
                    if (!_TablesDic.ContainsKey(table.SName))
                    {
                        _TablesDic.Add(table.SName, table);

                    }
                }


                foreach (Table table in _Tables)
                {
                    TreeNode node = null;                
                        node = new TreeNode();
                        node.BackTable = table;
                    // A table that was already placed as a dependency of an earlier table is not
                    // added again.
                    if (Nodes.Exists(T => T.BackTable.Name == node.BackTable.Name))
                    {
                        continue;
                    }


                    if (table.RefsTo.Count == 0)
                    {
                        if (!Nodes.Exists(T => T.BackTable.Name == node.BackTable.Name))
                        {
                            Nodes.Add(node);
                        }
                    }
                    else
                    {
                        // Placing every referenced table before adding this one keeps referenced
                        // tables ahead of the tables that refer to them in Nodes.
                        foreach (TableRef tableref in table.RefsTo)
                        {
                            FindNode(tableref.DstTable);
                        }

                        if (!Nodes.Exists(T => T.BackTable.Name == node.BackTable.Name))
                        {
                            Nodes.Add(node);
                        }
                    }

                }
            }



        public string PrintTree()
        {
            StringBuilder res = new StringBuilder();
            StringBuilder cur = new StringBuilder();

            // Starting one level below zero lets the root's direct children print from column 0.
            R_PrintNode(this, -1, res, cur);
            if (cur.Length != 0)
            {
                res.Append(cur.ToString());
            }
            return res.ToString();
        }

        void R_PrintNode(TreeNode root, int level, StringBuilder text, StringBuilder cur)
        {
            // Names are cut or padded to 15 characters, and each level is indented by 17 columns:
            // the name width plus a two-space gap.
            int LEN = 15;
            int HL = 2;


            if (root.BackTable != null)
            {
                string val;
                if (root.BackTable.Name.Length > LEN)
                {
                    val = root.BackTable.Name.Substring(0, LEN);
                }
                else
                {
                    val = root.BackTable.Name;
                }
                // Pads the pending line out to this node's column. A level 1 child that follows a
                // 15-character level 0 name gets 2 spaces, while a level 1 child that starts a
                // fresh line gets 17.
                string tmp = cur.ToString().PadRight((LEN + HL) * level, ' ');
                cur.Length = 0;
                cur.Append(tmp);
                cur.Append(val.PadRight(LEN, ' '));
            }
            // A leaf ends the line, so a parent shares a line with its first child, and later
            // siblings start on new lines padded to their own column.
            if (root.Nodes.Count == 0)
            {
                text.Append(cur.ToString());
                text.Append("\n");
                cur.Length = 0;
                return;
            }

            foreach (TreeNode node in root.Nodes)
            {
                R_PrintNode(node, level + 1, text, cur);
            }
        }



        /// <summary>
        /// Depth-first search by SName, unlike FindNode, which matches Name; returns null when
        /// nothing matches.
        /// </summary>
        public TreeNode R_FindNode(TreeNode root, string name, ref int level)
        {
            TreeNode retnode = null;

            if (root.BackTable != null && root.BackTable.SName == name)
            {
                return root;
            }

            foreach (TreeNode node in root.Nodes)
            {
                // level grows while descending and shrinks again on a miss, so on success it has
                // risen by the depth of the match below root.
                level++;
                retnode = R_FindNode(node, name, ref level);
                if (retnode != null)
                {
                    break;
                }
                level--;
            }
            return retnode;
        }

        /// <summary>
        /// Places the named table after everything it references, unless the table is already
        /// placed or is already being placed higher up in the recursion.
        /// </summary>
        public void FindNode(string name)
        {
            // Looks up by Name. A refs entry that names no configured table leaves table null, and
            // reading RefsTo then throws.
            Table table = _Tables.Find(T => T.Name == name);

            if (Nodes.Exists(T => T.BackTable.Name == name))
            {
                return;
            }
            // Stops reference cycles. If A refs B and B refs A, FillTree places A by visiting B,
            // B's call back to A visits A, and A's call back to B returns here. A is then added
            // first, followed by B.
            if (!_Visiting.Add(name))
            {
                return;
            }

            TreeNode node = null;
            node = new TreeNode();
            node.BackTable = table;

            if (table.RefsTo.Count == 0)
            {
                if (!Nodes.Exists(T => T.BackTable.Name == node.BackTable.Name))
                {
                    Nodes.Add(node);
                    return;
                }
            }
            else
            {
                foreach (TableRef tableref in table.RefsTo)
                {
                    // Для избегания рекурсии запрет рекурсии ссылаться на себя
                    if (tableref.DstTable != table.Name)
                    {
                        FindNode(tableref.DstTable);
                    }
                }
                if (!Nodes.Exists(T => T.BackTable.Name == node.BackTable.Name))
                {
                    Nodes.Add(node);
                }
            }

        }

        /// <summary>
        /// Indexed by SName, not Name; an unknown key throws KeyNotFoundException.
        /// </summary>
        public Table this[string name]
        {
            get
            {
                return _TablesDic[name];
            }
        }
    }
}
