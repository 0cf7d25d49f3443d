// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.SharedProps): only the members the project calls.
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
    /// <summary>The properties every instance of a tool (by key) shares: caption, enabled, visible, image, shortcut.</summary>
    public class SharedProps
    {
        private readonly ToolBase tool;
        private string caption, toolTipText;
        private bool enabled = true, visible = true;
        private Shortcut shortcut;
        private ToolDisplayStyle displayStyle;

        internal SharedProps(ToolBase tool)
        {
            this.tool = tool;
            AppearancesSmall = new AppearancesSmall { Owner = this };
            AppearancesLarge = new AppearancesLarge { Owner = this };
        }

        public string Caption { get { return caption; } set { caption = value; Changed(); } }
        public bool Enabled { get { return enabled; } set { enabled = value; Changed(); } }
        public bool Visible { get { return visible; } set { visible = value; Changed(); } }
        public string ToolTipText { get { return toolTipText; } set { toolTipText = value; Changed(); } }
        public Shortcut Shortcut { get { return shortcut; } set { shortcut = value; Changed(); } }
        public ToolDisplayStyle DisplayStyle { get { return displayStyle; } set { displayStyle = value; Changed(); } }
        public AppearancesSmall AppearancesSmall { get; private set; }
        public AppearancesLarge AppearancesLarge { get; private set; }
        public string CustomizerCaption { get; set; }
        public string Category { get; set; }
        /// <summary>
        /// Width, MinWidth and Spring are only stored here, and the manager's Update reads none of
        /// them. Infragistics sizes tools by them and lets a Spring tool take a row's spare space.
        /// </summary>
        public int Width { get; set; }
        public int MinWidth { get; set; }
        public bool Spring { get; set; }
        public bool ShowInCustomizer { get; set; } = true;
        public object Tag { get; set; }

        public void ResetToolTipText()
        {
            ToolTipText = null;
        }

        internal void Changed()
        {
            if (tool.Manager != null) tool.Manager.UpdateItems(tool.Key);
        }
    }
}
