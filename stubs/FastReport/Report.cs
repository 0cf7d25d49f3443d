// A stand-in for FastReport .NET (FastReport): a report that loads an FRX template, fills it from the registered data and exports it.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;
using FastReport.Data;
using FastReport.Dialog;
using FastReport.Export;

namespace FastReport
{
    /// <summary>A report: an FRX template (XML) whose pages hold bands of text objects. Prepare runs the bands:
    /// a data band once for each row of its data source, the others once; "[Source.Column]" and "[Parameter]"
    /// in a text are replaced by their values. The prepared pages are lines of text.</summary>
    public class Report : Component
    {
        /// <summary>
        /// Keeps the template as XML and reads from it only the dictionary (parameters, and
        /// connections with their tables and command parameters), dialog page names and report
        /// info; saving writes those back over the same XML. Prepare fills each connection table
        /// through its connection, then walks each ReportPage's bands into lines of tab-joined
        /// text, which Show, Print and the exporters render. Unlike FastReport, expressions are not
        /// compiled: a bracket gives a parameter, Date or a Source.Column value, and any other name
        /// becomes empty, where FastReport would fail on the unknown name.
        /// </summary>
        private XDocument _template = NewTemplate();

        public Report() { }

        public string FileName { get; set; } = "";

        public string Name { get; private set; } = "";

        public ReportInfo ReportInfo { get; private set; } = new ReportInfo();

        public void SetName(string name) { Name = name ?? ""; }

        public Dictionary Dictionary { get; private set; } = new Dictionary();

        public string[] ReferencedAssemblies { get; set; } = new[] { "System.dll", "System.Drawing.dll", "System.Windows.Forms.dll", "System.Data.dll", "System.Xml.dll" };

        public Design.Designer Designer { get; } = new Design.Designer();

        /// <summary>The pages made by Prepare, each a list of lines.</summary>
        internal List<List<string>> PreparedPages { get; } = new List<List<string>>();

        /// <summary>Every object of the report: its pages, data sources and connections.</summary>
        public IEnumerable<Base> AllObjects
        {
            get
            {
                var all = new List<Base>();
                all.AddRange(_dialogPages);
                foreach (DataConnectionBase c in Dictionary.Connections) { all.Add(c); all.AddRange(c.Tables); }
                all.AddRange(Dictionary.DataSources);
                return all;
            }
        }

        private readonly List<DialogPage> _dialogPages = new List<DialogPage>();

        public void Load(string fileName)
        {
            using (var s = File.OpenRead(fileName)) Load(s);
            FileName = fileName;
        }

        public void Load(Stream stream) { LoadTemplate(XDocument.Load(stream)); }

        public void LoadFromString(string text) { LoadTemplate(XDocument.Parse(text)); }

        public void Save(string fileName) { File.WriteAllText(fileName, SaveToString(), Encoding.UTF8); }

        public void Save(Stream stream)
        {
            byte[] data = Encoding.UTF8.GetBytes(SaveToString());
            stream.Write(data, 0, data.Length);
        }

        /// <summary>The template with the dictionary's connections and parameters as they are now.</summary>
        public string SaveToString()
        {
            var doc = new XDocument(_template);
            XElement root = doc.Root;
            XElement dict = root.Element("Dictionary");
            if (dict == null) root.AddFirst(dict = new XElement("Dictionary"));
            dict.Elements().Where(e => e.Name.LocalName.EndsWith("Connection") || e.Name.LocalName == "Parameter").Remove();
            foreach (DataConnectionBase c in Dictionary.Connections)
                dict.Add(new XElement(c.GetType().Name, new XAttribute("Name", c.Name ?? ""), new XAttribute("ConnectionString", c.ConnectionString ?? ""),
                    c.Tables.Select(t => new XElement("TableDataSource", new XAttribute("Name", t.Name), new XAttribute("TableName", t.TableName), new XAttribute("SelectCommand", t.SelectCommand),
                        t.Parameters.Cast<CommandParameter>().Select(p => new XElement("CommandParameter", new XAttribute("Name", p.Name), new XAttribute("DataType", p.DataType), new XAttribute("Expression", p.Expression)))))));
            foreach (var p in Dictionary.Parameters)
                dict.Add(new XElement("Parameter", new XAttribute("Name", p.Key), new XAttribute("Expression", Convert.ToString(p.Value))));
            root.SetAttributeValue("ReferencedAssemblies", string.Join(",", ReferencedAssemblies));
            root.SetAttributeValue("ReportInfo.Name", ReportInfo.Name);
            root.SetAttributeValue("ReportInfo.Author", ReportInfo.Author);
            root.SetAttributeValue("ReportInfo.Description", ReportInfo.Description);
            return doc.ToString();
        }

        public void RegisterData(DataSet data)
        {
            foreach (DataTable t in data.Tables) RegisterData(t, t.TableName);
        }

        public void RegisterData(DataSet data, string name) { RegisterData(data); }

        public void RegisterData(DataTable data, string name)
        {
            Dictionary.DataSources.RemoveAll(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase));
            Dictionary.DataSources.Add(new DataSourceBase { Name = name, Alias = name, Table = data, Enabled = false });
        }

        public DataSourceBase GetDataSource(string name)
        {
            return Dictionary.DataSources.FirstOrDefault(d => string.Equals(d.Name, name, StringComparison.OrdinalIgnoreCase) || string.Equals(d.Alias, name, StringComparison.OrdinalIgnoreCase))
                ?? Dictionary.Connections.Cast<DataConnectionBase>().SelectMany(c => c.Tables).FirstOrDefault(t => string.Equals(t.Name, name, StringComparison.OrdinalIgnoreCase));
        }

        public void SetParameterValue(string name, object value) { Dictionary.Parameters[name] = value; }

        public object GetParameterValue(string name)
        {
            object v;
            return Dictionary.Parameters.TryGetValue(name, out v) ? v : null;
        }

        /// <summary>Fills the connections' tables (their columns, then their rows) and runs the bands of every report page.</summary>
        public bool Prepare()
        {
            PreparedPages.Clear();
            foreach (DataConnectionBase c in Dictionary.Connections)
            {
                foreach (TableDataSource t in c.Tables)
                {
                    foreach (CommandParameter p in t.Parameters)
                        if (p.Value == null) p.Value = ParameterValue(p);
                    var table = new DataTable(t.TableName.Length > 0 ? t.TableName : t.Name);
                    // The table's columns first, as the engine reads a table's schema before its rows.
                    c.FillTableSchema(table, t.SelectCommand, t.Parameters);
                    c.FillTableData(table, t.SelectCommand, t.Parameters);
                    t.Table = table;
                }
            }
            foreach (XElement page in _template.Root.Elements("ReportPage"))
            {
                var lines = new List<string>();
                foreach (XElement band in page.Elements())
                    RunBand(band, lines);
                PreparedPages.Add(lines);
            }
            // Dialog pages are never run and the result is always true, whereas FastReport shows a
            // report's dialog forms while preparing and returns false when the user cancels one.
            return true;
        }

        public void Show() { Show(true); }

        public void Show(bool modal)
        {
            if (PreparedPages.Count == 0) Prepare();
            // The preview is a read-only text box of the prepared lines, with pages split by form
            // feeds, not FastReport's drawn page preview.
            var form = new Form { Text = FileName, Width = 800, Height = 600, ShowInTaskbar = EnvironmentSettings.Current == null || EnvironmentSettings.Current.PreviewSettings.ShowInTaskbar };
            form.Controls.Add(new TextBox { Multiline = true, ReadOnly = true, ScrollBars = ScrollBars.Both, Dock = DockStyle.Fill, WordWrap = false, Font = new System.Drawing.Font(FontFamily(), 9),
                Text = string.Join("\r\n\f\r\n", PreparedPages.Select(p => string.Join("\r\n", p))) });
            // The preview's tools: print, and export into the file the user chooses.
            var export = new ToolStripDropDownButton("Експорт");
            foreach (ExportBase e in new ExportBase[] { new Export.Pdf.PDFExport(), new Export.OoXML.Excel2007Export(), new Export.Image.ImageExport() })
                export.DropDownItems.Add(e.Name, null, (s, a) => e.Export(this));
            form.Controls.Add(new ToolStrip(new ToolStripItem[] { new ToolStripButton("Друк", null, (s, a) => Print()), export }));
            if (modal) form.ShowDialog(); else form.Show();
        }

        /// <summary>Prints the prepared pages on the default printer.</summary>
        public void Print()
        {
            // Prints straight to the default printer with no dialog and with tabs turned to
            // spaces, whereas FastReport's Print shows a print dialog first unless its settings
            // turn that off.
            if (PreparedPages.Count == 0) Prepare();
            var lines = PreparedPages.SelectMany(p => p.Concat(new[] { "\f" })).ToList();
            int next = 0;
            using (var doc = new System.Drawing.Printing.PrintDocument { DocumentName = FileName })
            using (var font = new System.Drawing.Font(FontFamily(), 9))
            {
                doc.PrintPage += (s, e) =>
                {
                    float y = e.MarginBounds.Top;
                    while (next < lines.Count && lines[next] != "\f" && y + font.Height <= e.MarginBounds.Bottom)
                    {
                        e.Graphics.DrawString(lines[next++].Replace('\t', ' '), font, System.Drawing.Brushes.Black, e.MarginBounds.Left, y);
                        y += font.Height;
                    }
                    if (next < lines.Count && lines[next] == "\f") next++;
                    e.HasMorePages = next < lines.Count;
                };
                doc.Print();
            }
        }

        public void Design() { Design(true); }

        /// <summary>Opens the template in the designer; a save goes to the program's save handler when it has one.</summary>
        public bool Design(bool modal)
        {
            var form = new Form { Text = FileName, Width = 900, Height = 700 };
            var designer = new Design.DesignerControl(this) { Dock = DockStyle.Fill };
            form.Controls.Add(designer);
            EnvironmentSettings.Current?.DesignerSettings.OnDesignerLoaded(designer);
            if (modal) form.ShowDialog(); else form.Show();
            return true;
        }

        /// <summary>Saves the designer's template: through the program's handler, else to the report's file.</summary>
        internal void SaveFromDesigner(string text)
        {
            LoadTemplate(XDocument.Parse(text));
            DesignerSettings settings = EnvironmentSettings.Current?.DesignerSettings;
            if (settings != null && settings.HasCustomSave)
            {
                var dlg = new Design.OpenSaveDialogEventArgs(FileName);
                if (!settings.OnCustomSaveDialog(dlg)) return;
                settings.OnCustomSaveReport(new Design.OpenSaveReportEventArgs(this, dlg.FileName));
            }
            else if (!string.IsNullOrEmpty(FileName) && File.Exists(FileName))
                Save(FileName);
        }

        public void Export(ExportBase export, Stream stream) { export.Export(this, stream); }

        public void Export(ExportBase export, string fileName) { export.Export(this, fileName); }

        internal static string FontFamily() { return Environment.OSVersion.Platform == PlatformID.Unix ? "DejaVu Sans Mono" : "Courier New"; }

        private void LoadTemplate(XDocument doc)
        {
            if (doc.Root == null || doc.Root.Name.LocalName != "Report") throw new FormatException("The template is not a report.");
            _template = doc;
            Dictionary = new Dictionary();
            _dialogPages.Clear();
            PreparedPages.Clear();
            string refs = (string)doc.Root.Attribute("ReferencedAssemblies");
            if (!string.IsNullOrEmpty(refs)) ReferencedAssemblies = refs.Split(',');
            ReportInfo = new ReportInfo { Name = (string)doc.Root.Attribute("ReportInfo.Name") ?? "", Author = (string)doc.Root.Attribute("ReportInfo.Author") ?? "", Description = (string)doc.Root.Attribute("ReportInfo.Description") ?? "" };
            foreach (XElement page in doc.Root.Elements("DialogPage"))
                _dialogPages.Add(new DialogPage { Name = (string)page.Attribute("Name") ?? "" });
            XElement dict = doc.Root.Element("Dictionary");
            if (dict == null) return;
            foreach (XElement e in dict.Elements())
            {
                if (e.Name.LocalName == "Parameter")
                    Dictionary.Parameters[(string)e.Attribute("Name") ?? ""] = (string)e.Attribute("Expression") ?? "";
                else if (e.Name.LocalName.EndsWith("Connection"))
                    Dictionary.Connections.Add(LoadConnection(e));
            }
        }

        /// <summary>A connection element names its class: one the program registered, or any connection class loaded.</summary>
        private static DataConnectionBase LoadConnection(XElement e)
        {
            string typeName = e.Name.LocalName;
            Type type = Utils.RegisteredObjects.Connections.FirstOrDefault(t => t.Name == typeName)
                ?? AppDomain.CurrentDomain.GetAssemblies().SelectMany(a => { try { return a.GetTypes(); } catch { return new Type[0]; } })
                    .FirstOrDefault(t => t.Name == typeName && typeof(DataConnectionBase).IsAssignableFrom(t) && !t.IsAbstract);
            DataConnectionBase c = type != null ? (DataConnectionBase)Activator.CreateInstance(type, true) : new TemplateConnection();
            c.Name = (string)e.Attribute("Name") ?? "";
            c.ConnectionString = (string)e.Attribute("ConnectionString") ?? "";
            foreach (XElement t in e.Elements("TableDataSource"))
            {
                var source = new TableDataSource { Name = (string)t.Attribute("Name") ?? "", Alias = (string)t.Attribute("Alias") ?? "", TableName = (string)t.Attribute("TableName") ?? "", SelectCommand = (string)t.Attribute("SelectCommand") ?? "", Connection = c };
                foreach (XElement p in t.Elements("CommandParameter"))
                    source.Parameters.Add(new CommandParameter { Name = (string)p.Attribute("Name") ?? "", DataType = (int?)p.Attribute("DataType") ?? 0, Expression = (string)p.Attribute("Expression") ?? "", DefaultValue = (string)p.Attribute("DefaultValue") ?? "" });
                c.Tables.Add(source);
            }
            return c;
        }

        private object ParameterValue(CommandParameter p)
        {
            string expr = (p.Expression ?? "").Trim().TrimStart('[').TrimEnd(']');
            object v;
            if (expr.Length > 0 && Dictionary.Parameters.TryGetValue(expr, out v)) return v;
            return p.DefaultValue;
        }

        private void RunBand(XElement band, List<string> lines)
        {
            string kind = band.Name.LocalName;
            if (!kind.EndsWith("Band")) return;
            if (kind == "DataBand")
            {
                DataSourceBase source = GetDataSource((string)band.Attribute("DataSource") ?? "");
                if (source == null || source.Table == null) return;
                foreach (DataRow row in source.Table.Rows)
                {
                    lines.Add(BandText(band, source.Name, row));
                    foreach (XElement child in band.Elements().Where(e => e.Name.LocalName.EndsWith("Band"))) RunBand(child, lines);
                }
                return;
            }
            lines.Add(BandText(band, null, null));
        }

        /// <summary>The band's text objects, left to right, with their expressions replaced.</summary>
        private string BandText(XElement band, string sourceName, DataRow row)
        {
            var texts = band.Elements().Where(e => e.Name.LocalName == "TextObject")
                .OrderBy(e => (double?)e.Attribute("Left") ?? 0)
                .Select(e => Expand((string)e.Attribute("Text") ?? "", sourceName, row));
            return string.Join("\t", texts);
        }

        private string Expand(string text, string sourceName, DataRow row)
        {
            var sb = new StringBuilder();
            int i = 0;
            while (i < text.Length)
            {
                int open = text.IndexOf('[', i), close = open < 0 ? -1 : text.IndexOf(']', open);
                if (open < 0 || close < 0) { sb.Append(text, i, text.Length - i); break; }
                sb.Append(text, i, open - i);
                sb.Append(Value(text.Substring(open + 1, close - open - 1).Trim(), sourceName, row));
                i = close + 1;
            }
            return sb.ToString();
        }

        private string Value(string name, string sourceName, DataRow row)
        {
            object v;
            if (Dictionary.Parameters.TryGetValue(name, out v)) return Convert.ToString(v is Variant ? ((Variant)v).Value : v);
            if (name == "Date") return DateTime.Now.ToShortDateString();
            int dot = name.IndexOf('.');
            if (dot > 0)
            {
                string source = name.Substring(0, dot), column = name.Substring(dot + 1);
                if (row != null && string.Equals(source, sourceName, StringComparison.OrdinalIgnoreCase) && row.Table.Columns.Contains(column))
                    return Convert.ToString(row[column]);
                // A column of a source other than the band's is taken from that table's first row,
                // not from that source's current row as in FastReport's engine.
                DataSourceBase other = GetDataSource(source);
                if (other != null && other.Table != null && other.Table.Rows.Count > 0 && other.Table.Columns.Contains(column))
                    return Convert.ToString(other.Table.Rows[0][column]);
            }
            return "";
        }

        private static XDocument NewTemplate()
        {
            return new XDocument(new XElement("Report", new XElement("Dictionary"), new XElement("ReportPage", new XAttribute("Name", "Page1"))));
        }
    }
}
