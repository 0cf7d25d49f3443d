// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System.Windows.Forms;

namespace FastReport.Design
{
    /// <summary>The designer: the template's text to edit, and a button that saves it.</summary>
    public class DesignerControl : UserControl
    {
        private readonly TextBox _text;

        public DesignerControl(Report report)
        {
            Report = report;
            _text = new TextBox { Multiline = true, ScrollBars = ScrollBars.Both, WordWrap = false, Dock = DockStyle.Fill, Text = report.SaveToString().Replace("\n", "\r\n") };
            MainMenu = new DesignerMainMenu { Dock = DockStyle.Top };
            MainMenu.miFileSave.Click += (s, e) => Report.SaveFromDesigner(_text.Text);
            MainMenu.miFileClose.Click += (s, e) => FindForm()?.Close();
            Controls.Add(_text);
            Controls.Add(MainMenu);
        }

        public Report Report { get; private set; }

        public DesignerMainMenu MainMenu { get; private set; }
    }
}
