// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.PopupMenuTool): only the members the project calls.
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
    /// <summary>A menu of tools: a drop-down on a toolbar, a submenu in a menu, or a context menu.</summary>
    public class PopupMenuTool : ToolBase
    {
        private readonly ToolsCollection tools;

        public PopupMenuTool(string key) : base(key)
        {
            tools = new ToolsCollection(this, null);
        }

        /// <summary>The menu's tools (the manager's menu of this key holds them for every instance).</summary>
        public ToolsCollection Tools { get { return RootTool == this ? tools : ((PopupMenuTool)RootTool).Tools; } }

        public PopupMenuSettings Settings { get; } = new PopupMenuSettings();
        public DropDownArrowStyle DropDownArrowStyle { get; set; }
        public bool AllowTearaway { get; set; }
        public bool IsOpen { get { return openMenu != null && openMenu.Visible; } }

        private ContextMenuStrip openMenu;

        public void ShowPopup()
        {
            ShowPopup(Cursor.Position);
        }

        public void ShowPopup(Point location)
        {
            ShowPopup(location, null);
        }

        /// <summary>Shows the menu at a screen point.</summary>
        public void ShowPopup(Point location, Control owner)
        {
            ContextMenuStrip menu = new ContextMenuStrip();
            if (Manager != null && !Manager.FillMenu(this, menu.Items)) return;
            openMenu = menu;
            menu.Closed += delegate { menu.BeginInvoke(new MethodInvoker(menu.Dispose)); };
            menu.Show(location);
        }

        public void ClosePopup()
        {
            if (openMenu != null) openMenu.Close();
        }

        public override ToolBase Clone(bool cloneNewInstance)
        {
            return new PopupMenuTool(Key);
        }

        internal override ToolStripItem CreateItem(bool inMenu)
        {
            ToolStripDropDownItem item = inMenu ? (ToolStripDropDownItem)new ToolStripMenuItem() : new ToolStripDropDownButton();
            item.DropDownItems.Add(new ToolStripMenuItem("..."));
            item.DropDownOpening += delegate
            {
                item.DropDownItems.Clear();
                if (Manager != null) Manager.FillMenu(this, item.DropDownItems);
            };
            return item;
        }
    }
}
