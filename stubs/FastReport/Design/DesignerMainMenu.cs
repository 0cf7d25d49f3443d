// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System.Windows.Forms;

namespace FastReport.Design
{
    /// <summary>The designer's menu; the program hides the items it does not allow.</summary>
    public class DesignerMainMenu : MenuStrip
    {
        public readonly ToolStripMenuItem miFile = new ToolStripMenuItem("File");
        public readonly ToolStripMenuItem miFileNew = new ToolStripMenuItem("New");
        public readonly ToolStripMenuItem miFileOpen = new ToolStripMenuItem("Open...");
        public readonly ToolStripMenuItem miFileClose = new ToolStripMenuItem("Close");
        public readonly ToolStripMenuItem miFileSave = new ToolStripMenuItem("Save");
        public readonly ToolStripMenuItem miFileSaveAs = new ToolStripMenuItem("Save As...");
        public readonly ToolStripMenuItem miFileSaveAll = new ToolStripMenuItem("Save All");
        public readonly ToolStripMenuItem miFileSelectLanguage = new ToolStripMenuItem("Select Language...");

        public DesignerMainMenu()
        {
            miFile.DropDownItems.AddRange(new ToolStripItem[] { miFileNew, miFileOpen, miFileClose, miFileSave, miFileSaveAs, miFileSaveAll, miFileSelectLanguage });
            Items.Add(miFile);
        }
    }
}
