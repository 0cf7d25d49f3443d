/*
 * Defines the per-node data for the org tree, with an ordering by node kind, child count and code,
 * plus static setting-key strings, a resource-name map, access flags and id fields that every
 * instance of the control shares.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using EvreTix;

namespace ZvitCorpGUI.GalsaRix
{
    public partial class UCIncRst : UserControl, ITabUserControl, ITabUserRefresh, ITabUserControl2, ITabUserControl5, ITabUserControlSubSystem
    {
        /// <summary>
        /// The underlying values set the sort order, because CompareTo compares Kind first: All (0)
        /// comes before Folder (1), which comes before Org (2).
        /// </summary>
        private enum OrgNodeKind
        {
            All = 0,
            Folder = 1,
            Org = 2
        }

        private class OrgNodeData : IComparable, IComparable<OrgNodeData>
        {
            public OrgNodeKind Kind;

            public long Code;

            public int ChildCount;

            /// <summary>
            /// ChildCount starts at zero with this constructor.
            /// </summary>
            public OrgNodeData(OrgNodeKind kind, long code)
            {
                this.Kind = kind;
                this.Code = code;
                this.ChildCount = 0;
            }

            public OrgNodeData(OrgNodeKind kind, long code, int childCount)
            {
                this.Kind = kind;
                this.Code = code;
                this.ChildCount = childCount;
            }

            public int CompareTo(object obj)
            {
                return this.CompareTo(obj as OrgNodeData);
            }

            /// <summary>
            /// Ties fall through from Kind to ChildCount to Code. For example, two Folder nodes
            /// with 3 and 5 children sort as 3 then 5 whatever their codes, and only equal counts
            /// are then ordered by ascending Code.
            /// </summary>
            public int CompareTo(OrgNodeData o)
            {
                int c = Kind.CompareTo(o.Kind);
                if (c == 0)
                {
                    c = ChildCount.CompareTo(o.ChildCount);
                }
                if (c == 0)
                {
                    c = Code.CompareTo(o.Code);
                }
                return c;
            }
        }

        /// <summary>
        /// The key "print" maps to itself, while "export" maps to "export_to_word".
        /// </summary>
        private static Dictionary<string, string> _customRes = new Dictionary<string, string>
        {
            ["print"] = "print",
            ["export"] = "export_to_word"
        };

        /// <summary>
        /// These are string keys for settings.
        /// </summary>
        private static readonly string SETK_PERTYPE = "pertype";

        private static readonly string SETK_PERDATE = "perdate";

        private static readonly string SETK_SPLPROPS = "splprops";

        private static readonly string SETK_ORGCOLUMNS = "org-columns";

        private static readonly string SETK_RST_STAN = "stan-key";

        private static readonly string SETK_RST_ROZDIL = "rozdil-key";

        private static readonly string SETK_RST_ORG = "org-key";

        private static readonly string SETK_RST_PART_KEY = "part-key";

        private static readonly string SETK_RST_PART_ENABLE = "part-enable";

        /// <summary>
        /// These are static, so every instance shares them, and they start as true.
        /// </summary>
        private static bool AccExport = true;

        private static bool AccEditDocument = true;

        private static bool AccSend = true;

        /// <summary>
        /// Both static ids start at zero.
        /// </summary>
        private static long _idOrg = 0L;

        private static uint _idKey = 0U;

        private delegate void InvokeDelegate();
    }
}
