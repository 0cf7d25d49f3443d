// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.ToolsCollection): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinToolbars
{
    /// <summary>Tools by key: the manager's own (root) tools, or the instances on a toolbar or in a menu.</summary>
    public class ToolsCollection : KeyedSubObjectsCollection<ToolBase>
    {
        private readonly PopupMenuTool menu;
        private readonly UltraToolbar toolbar;
        internal UltraToolbarsManager RootOwner;

        internal ToolsCollection(PopupMenuTool menu, UltraToolbar toolbar)
        {
            this.menu = menu;
            this.toolbar = toolbar;
        }

        public override int Add(ToolBase tool)
        {
            if (RootOwner != null) tool.Manager = RootOwner;
            if (menu != null) tool.OwningMenu = menu;
            if (toolbar != null) tool.OwningToolbar = toolbar;
            int index = base.Add(tool);
            Changed();
            return index;
        }

        public void AddRange(ToolBase[] tools)
        {
            foreach (ToolBase tool in tools) Add(tool);
        }

        /// <summary>Adds an instance of the manager's tool with the key.</summary>
        public ToolBase AddTool(string key)
        {
            UltraToolbarsManager owner = RootOwner ?? (menu != null ? menu.Manager : toolbar != null ? toolbar.Manager : null);
            if (owner == null || !owner.Tools.Exists(key)) throw new ArgumentException("No tool with key " + key, "key");
            ToolBase tool = owner.Tools[key].Clone(true);
            Add(tool);
            return tool;
        }

        public void AddToolRange(string[] keys)
        {
            foreach (string key in keys) AddTool(key);
        }

        public void InsertTool(int index, string key)
        {
            ToolBase tool = AddTool(key);
            Remove(tool);
            Insert(index, tool);
            Changed();
        }

        public ToolBase[] All
        {
            get { List<ToolBase> list = new List<ToolBase>(); foreach (ToolBase tool in this) list.Add(tool); return list.ToArray(); }
        }

        protected override void OnListChanged()
        {
            Changed();
        }

        private void Changed()
        {
            UltraToolbarsManager owner = RootOwner ?? (toolbar != null ? toolbar.Manager : null);
            if (owner != null) owner.Rebuild();
        }
    }
}
