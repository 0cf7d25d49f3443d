// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroupsCollection): only the members the project calls.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinExplorerBar
{
    public class UltraExplorerBarGroupsCollection : KeyedSubObjectsCollection<UltraExplorerBarGroup>
    {
        private readonly UltraExplorerBar bar;

        internal UltraExplorerBarGroupsCollection(UltraExplorerBar bar)
        {
            this.bar = bar;
        }

        public override int Add(UltraExplorerBarGroup group)
        {
            group.ExplorerBar = bar;
            return base.Add(group);
        }

        public UltraExplorerBarGroup Add(string key, string text)
        {
            UltraExplorerBarGroup group = new UltraExplorerBarGroup(key) { Text = text };
            Add(group);
            return group;
        }

        public UltraExplorerBarGroup Add(string key)
        {
            return Add(key, key);
        }

        public UltraExplorerBarGroup Add()
        {
            return Add(null, string.Empty);
        }

        public void AddRange(UltraExplorerBarGroup[] groups)
        {
            foreach (UltraExplorerBarGroup group in groups) Add(group);
        }

        protected override void OnListChanged()
        {
            bar.Rebuild();
        }

        /// <summary>The groups in their order, as a typed enumerator.</summary>
        public new UltraExplorerBarGroupEnumerator GetEnumerator()
        {
            return new UltraExplorerBarGroupEnumerator(this);
        }

        /// <summary>Walks the groups of the collection in their order.</summary>
        public class UltraExplorerBarGroupEnumerator : IEnumerator<UltraExplorerBarGroup>
        {
            private readonly UltraExplorerBarGroupsCollection groups;
            private int index = -1;

            public UltraExplorerBarGroupEnumerator(UltraExplorerBarGroupsCollection groups)
            {
                this.groups = groups;
            }

            public UltraExplorerBarGroup Current { get { return groups[index]; } }
            object System.Collections.IEnumerator.Current { get { return Current; } }
            public bool MoveNext() { return ++index < groups.Count; }
            public void Reset() { index = -1; }
            public void Dispose() { }
        }
    }
}
