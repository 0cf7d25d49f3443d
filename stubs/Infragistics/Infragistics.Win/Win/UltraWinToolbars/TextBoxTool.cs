// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinToolbars.TextBoxTool): only the members the project calls.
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
    /// <summary>A text box on a toolbar; typing raises ToolValueChanged.</summary>
    public class TextBoxTool : ToolBase
    {
        private string text = string.Empty;

        public TextBoxTool(string key) : base(key) { }

        public string Text
        {
            get { return RootTool == this ? text : ((TextBoxTool)RootTool).Text; }
            set
            {
                TextBoxTool root = (TextBoxTool)RootTool;
                if (root != this) { root.Text = value; return; }
                if (text == value) return;
                text = value ?? string.Empty;
                if (Manager != null)
                {
                    Manager.UpdateItems(Key);
                    Manager.RaiseToolValueChanged(this);
                }
            }
        }

        /// <summary>
        /// MaxLength is only stored here, and the text box item this stub creates never gets it.
        /// Infragistics limits typed text to it.
        /// </summary>
        public int MaxLength { get; set; }
        public string NullText { get; set; }

        public override ToolBase Clone(bool cloneNewInstance)
        {
            return new TextBoxTool(Key);
        }

        internal override ToolStripItem CreateItem(bool inMenu)
        {
            ToolStripTextBox box = new ToolStripTextBox();
            box.TextChanged += delegate { Text = box.Text; };
            return box;
        }
    }
}
