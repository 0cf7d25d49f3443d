// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinGrid.UltraGridGroup): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinGrid
{
    /// <summary>A group of columns under a common header.</summary>
    public class UltraGridGroup : KeyedSubObjectBase
    {
        private readonly GroupHeader header;

        public UltraGridGroup()
        {
            header = new GroupHeader(this);
            Columns = new GroupColumnsCollection();
        }

        public UltraGridGroup(string key, int hashCode) : this()
        {
            Key = key;
        }

        public GroupHeader Header { get { return header; } }
        public UltraGridBand Band { get; internal set; }
        public GroupColumnsCollection Columns { get; private set; }
        public bool Hidden { get; set; }
        public int Width { get; set; }
        public RowLayoutGroupInfo RowLayoutGroupInfo { get; } = new RowLayoutGroupInfo();
        public int Index { get { return Band == null ? -1 : Band.Groups.IndexOf(this); } }
    }
}
