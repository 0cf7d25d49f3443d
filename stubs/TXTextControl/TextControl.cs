// A stand-in for TX Text Control (TXTextControl): a text control over RichTextBox that loads, edits and saves RTF and plain text.
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;

namespace TXTextControl
{
    /// <summary>The word-processing control: a RichTextBox holding the document, with the collections of
    /// fields, tables, sections and frames that the callers keep over it.</summary>
    public class TextControl : RichTextBox
    {
        private EditMode _editMode = EditMode.Edit;

        public TextControl()
        {
            TextFields = new TextFieldCollection(this);
            Tables = new TableCollection(this);
            Sections = new SectionCollection(this);
            TextFrames = new TextFrameCollection(this);
            HypertextLinks = new HypertextLinkCollection(this);
            DocumentTargets = new DocumentTargetCollection(this);
            Images = new ImageCollection(this);
            Lines = new LineCollection(this);
            Paragraphs = new ParagraphCollection(this);
            HideSelection = false;
            SelectionChanged += (s, e) => { if (!_clearing) InputPositionChanged?.Invoke(this, EventArgs.Empty); };
            TextChanged += (s, e) => Changed?.Invoke(this, EventArgs.Empty);
        }

        public static string DefaultFormattingPrinter { get; set; } = "";

        public TextFieldCollection TextFields { get; private set; }

        public TableCollection Tables { get; private set; }

        public SectionCollection Sections { get; private set; }

        public TextFrameCollection TextFrames { get; private set; }

        public HypertextLinkCollection HypertextLinks { get; private set; }

        public DocumentTargetCollection DocumentTargets { get; private set; }

        public ImageCollection Images { get; private set; }

        public new LineCollection Lines { get; private set; }

        public ParagraphCollection Paragraphs { get; private set; }

        /// <summary>The selection: reading it describes the current one, setting it selects that range.</summary>
        public Selection Selection
        {
            get { return new Selection(this); }
            set { if (value != null) Select(Math.Max(0, Math.Min(value.Start, TextLength)), Math.Max(0, value.Length)); }
        }

        public InputPosition InputPosition
        {
            get { return new InputPosition(SelectionStart); }
            set { if (value != null) Select(Math.Max(0, Math.Min(value.TextPosition, TextLength)), 0); }
        }

        public Point ScrollLocation { get; set; }

        private int _zoomFactor = 100;

        /// <summary>The zoom in percent (100 is the natural size); a change raises Zoomed.</summary>
        public new int ZoomFactor
        {
            get { return _zoomFactor; }
            set { _zoomFactor = value; Zoomed?.Invoke(this, EventArgs.Empty); }
        }

        public PageMargins PageMargins { get { return Sections.GetItem().Format.PageMargins; } set { Sections.GetItem().Format.PageMargins = value; } }

        public PageSize PageSize { get { return Sections.GetItem().Format.PageSize; } set { Sections.GetItem().Format.PageSize = value; } }

        public MeasuringUnit PageUnit { get; set; }

        public ViewMode ViewMode { get; set; } = ViewMode.PageView;

        public EditMode EditMode
        {
            get { return _editMode; }
            set { _editMode = value; ReadOnly = value == EditMode.ReadOnly || value == EditMode.ReadAndSelect; }
        }

        public bool CanCopy { get { return SelectionLength > 0; } }

        /// <summary>Whether the clipboard holds text or RTF to paste.</summary>
        public new bool CanPaste { get { return !ReadOnly && (Clipboard.ContainsText() || Clipboard.ContainsData(DataFormats.Rtf)); } }

        /// <summary>Asks the text to find and selects its next occurrence after the input position.</summary>
        public void Find()
        {
            string text = Microsoft.VisualBasic.Interaction.InputBox("Знайти:", "Пошук", SelectedText);
            if (string.IsNullOrEmpty(text)) return;
            int start = SelectionStart + SelectionLength;
            int found = start < TextLength ? Find(text, start, RichTextBoxFinds.None) : -1;
            if (found < 0) Find(text, 0, RichTextBoxFinds.None);
        }

        public DisplayColors DisplayColors { get; } = new DisplayColors();

        /// <summary>The scroll bars shown, as Windows Forms names them.</summary>
        public new ScrollBars ScrollBars
        {
            get { return (ScrollBars)(int)base.ScrollBars; }
            set { base.ScrollBars = (RichTextBoxScrollBars)(int)value; }
        }

        public bool AllowDrag { get; set; }

        public Color TextBackColor { get; set; } = Color.White;

        public string[] UserNames { get; set; }

        public HeaderFooterActivationStyle HeaderFooterActivationStyle { get; set; }

        public string FormattingPrinter { get; set; } = "";

        public bool DocumentTargetMarkers { get; set; }

        /// <summary>The number of pages.</summary>
        public int Pages { get { return GetPages().Count; } }

        internal HeaderFooter ActiveHeaderFooter { get; set; }

        public StatusBar StatusBar { get; set; }

        public RulerBar RulerBar { get; set; }

        public RulerBar VerticalRulerBar { get; set; }

        public ButtonBar ButtonBar { get; set; }

        public event EventHandler InputPositionChanged;

        public event EventHandler Changed;

        public event EventHandler Zoomed;

        public event TextFieldEventHandler TextFieldEntered;

        public event TextFieldEventHandler TextFieldClicked;

        public event TextFieldEventHandler TextFieldDoubleClicked;

        public event HypertextLinkEventHandler HypertextLinkClicked;

        public event TextFrameEventHandler TextFrameRightClicked;

        public event ImageEventHandler ImageRightClicked;

        public event HeaderFooterEventHandler HeaderFooterActivated;

        public event HeaderFooterEventHandler HeaderFooterDeactivated;

        /// <summary>Loads a document held in a string: RTF, HTML or plain text. The internal format of this stand-in is RTF.</summary>
        public void Load(string text, StringStreamType type) { Load(text, type, null); }

        public void Load(string text, StringStreamType type, LoadSettings settings)
        {
            Clear();
            ResetCollections();
            if (type == StringStreamType.PlainText || type == StringStreamType.HTMLFormat || text == null || !text.TrimStart().StartsWith("{\\rtf"))
                Text = type == StringStreamType.HTMLFormat ? HtmlText.ToPlainText(text) : text ?? "";
            else
                Rtf = TextFieldCollection.Unrecorded(text);
            TextFields.Read(text);
            Tables.Read(text);
        }

        public void Load(byte[] data, BinaryStreamType type) { Load(data, type, null); }

        public void Load(byte[] data, BinaryStreamType type, LoadSettings settings)
        {
            if (type == BinaryStreamType.AdobePDF) throw new NotSupportedException("A PDF document cannot be loaded.");
            Load(Encoding.UTF8.GetString(data ?? new byte[0]), StringStreamType.RichTextFormat, settings);
        }

        public void Load(string fileName, StreamType type) { Load(fileName, type, null); }

        public void Load(string fileName, StreamType type, LoadSettings settings)
        {
            string text = File.ReadAllText(fileName, Encoding.Default);
            Load(text, (type & StreamType.PlainText) != 0 ? StringStreamType.PlainText : (type & StreamType.HTMLFormat) != 0 ? StringStreamType.HTMLFormat : StringStreamType.RichTextFormat, settings);
        }

        /// <summary>
        /// The text as RTF, with the page's size and margins before the first paragraph, as TX Text Control writes them
        /// (Mono's RichTextBox writes none, and the document engine cannot lay a PDF page of no size). Mono's RichTextBox
        /// writes a character beyond Latin-1 as \' and the hex of its whole code ("Д" as \'414), which no reader takes
        /// back (a designed template lost its Cyrillic text); each such escape, found in the text's order, is written as
        /// \uN? instead. The tables are kept after the text (TableCollection.Recorded).
        /// </summary>
        private string SavedRtf
        {
            get
            {
                string rtf = Tables.Recorded(TextEndsInLineBreak ? Rtf.Remove(Rtf.LastIndexOf("\\par", StringComparison.Ordinal), 4) : Rtf);
                var saved = new StringBuilder();
                int at = 0;
                foreach (char c in Text)
                {
                    if (c <= 0xFF)
                        continue;
                    string escape = "\\'" + ((int)c).ToString("X2");
                    int found = rtf.IndexOf(escape, at, StringComparison.Ordinal);
                    if (found < 0)
                        continue;
                    saved.Append(rtf, at, found - at).Append("\\u").Append((short)c).Append('?');
                    at = found + escape.Length;
                }
                saved.Append(rtf, at, rtf.Length - at);
                int body = saved.ToString().IndexOf("\\pard", StringComparison.Ordinal);
                SectionFormat page = Sections.GetItem().Format;
                if (body >= 0)
                    saved.Insert(body, string.Format("\\paperw{0:0}\\paperh{1:0}\\margl{2:0}\\margr{3:0}\\margt{4:0}\\margb{5:0}", page.PageSize.Width * 14.4,
                        page.PageSize.Height * 14.4, page.PageMargins.Left * 14.4, page.PageMargins.Right * 14.4, page.PageMargins.Top * 14.4, page.PageMargins.Bottom * 14.4));
                return TextFields.Recorded(saved.ToString());
            }
        }

        /// <summary>Whether the text ends in a line break, as it does after a table: Mono's RichTextBox then writes one \par
        /// too many (each save and load added an empty line), which the saved RTF leaves out.</summary>
        private bool TextEndsInLineBreak { get { return Text.EndsWith("\n", StringComparison.Ordinal); } }

        public void Save(out string text, StringStreamType type) { Save(out text, type, null); }

        public void Save(out string text, StringStreamType type, SaveSettings settings)
        {
            text = type == StringStreamType.PlainText ? Text : type == StringStreamType.HTMLFormat ? HtmlText.FromPlainText(Text) : SavedRtf;
        }

        public void Save(out byte[] data, BinaryStreamType type) { Save(out data, type, null); }

        public void Save(out byte[] data, BinaryStreamType type, SaveSettings settings)
        {
            data = type == BinaryStreamType.AdobePDF ? PdfWriter.Write(Text, Sections.GetItem().Format) : Encoding.UTF8.GetBytes(SavedRtf);
        }

        public void Save(string fileName, StreamType type) { Save(fileName, type, null); }

        public void Save(string fileName, StreamType type, SaveSettings settings)
        {
            if (type == StreamType.AdobePDF)
            {
                byte[] pdf;
                Save(out pdf, BinaryStreamType.AdobePDF, settings);
                File.WriteAllBytes(fileName, pdf);
                return;
            }
            string text;
            Save(out text, type == StreamType.PlainText ? StringStreamType.PlainText : type == StreamType.HTMLFormat ? StringStreamType.HTMLFormat : StringStreamType.RichTextFormat, settings);
            File.WriteAllText(fileName, text, Encoding.Default);
        }

        /// <summary>Saves to a file that the user picks.</summary>
        public void Save(StreamType type)
        {
            using (var dlg = new SaveFileDialog())
            {
                dlg.Filter = type == StreamType.AdobePDF ? "PDF (*.pdf)|*.pdf" : "RTF (*.rtf)|*.rtf";
                if (dlg.ShowDialog(this) == DialogResult.OK) Save(dlg.FileName, type);
            }
        }

        public void Print(string documentName) { }

        public void PrintPreview(string documentName) { }

        public DialogResult FontDialog()
        {
            using (var dlg = new FontDialog { Font = SelectionFont ?? Font })
            {
                var r = dlg.ShowDialog(this);
                if (r == DialogResult.OK) SelectionFont = dlg.Font;
                return r;
            }
        }

        public DialogResult ParagraphFormatDialog() { return DialogResult.Cancel; }

        public DialogResult ListFormatDialog() { return DialogResult.Cancel; }

        public DialogResult SectionFormatDialog() { return DialogResult.Cancel; }

        /// <summary>The dialog opened at one of its tabs; as the dialog without one.</summary>
        public DialogResult SectionFormatDialog(int tab) { return SectionFormatDialog(); }

        public DialogResult TableFormatDialog() { return DialogResult.Cancel; }

        public DialogResult TextFrameAttributesDialog() { return DialogResult.Cancel; }

        public DialogResult ImageAttributesDialog() { return DialogResult.Cancel; }

        public DialogResult TabDialog() { return DialogResult.Cancel; }

        public DialogResult FormattingStylesDialog() { return DialogResult.Cancel; }

        /// <summary>The document is one page here: the whole text.</summary>
        public PageCollection GetPages() { return new PageCollection(this); }

        internal void RaiseTextFieldEntered(TextField field) { TextFieldEntered?.Invoke(this, new TextFieldEventArgs(field)); }

        internal void RaiseHypertextLinkClicked(HypertextLink link) { HypertextLinkClicked?.Invoke(this, new HypertextLinkEventArgs(link)); }

        /// <summary>Text was replaced at start: the fields and links after it move by delta.</summary>
        internal void Shift(int start, int delta)
        {
            TextFields.Shift(start, delta);
            HypertextLinks.Shift(start, delta);
            Tables.Shift(start, delta);
        }

        private bool _clearing;

        /// <summary>Removes the selected text, as TX Text Control's Clear does (RichTextBox's empties the whole text). The
        /// input position stays at the selection's start, so no InputPositionChanged is raised (the designer's field over
        /// the selected text is inserted for the tree's node active before it).</summary>
        public new void Clear()
        {
            int at = SelectionStart, length = SelectionLength;
            _clearing = true;
            try { SelectedText = ""; }
            finally { _clearing = false; }
            Shift(at + length, -length);
        }

        private void ResetCollections()
        {
            TextFields.Clear();
            HypertextLinks.Clear();
            Tables.Clear();
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            TextField f = TextFields.GetItem();
            if (f != null) TextFieldClicked?.Invoke(this, new TextFieldEventArgs(f));
            HypertextLink l = HypertextLinks.GetItem();
            if (l != null) RaiseHypertextLinkClicked(l);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            TextField f = TextFields.GetItem();
            if (f != null) TextFieldDoubleClicked?.Invoke(this, new TextFieldEventArgs(f));
        }

        private string _beforeTyping;
        private int _typedAt;

        /// <summary>A key that types or deletes text: RichTextBox edits the text itself after the key's events (their handlers
        /// may edit it first), so the text and the selection before its edit are kept to move what follows it (see
        /// OnTextChanged).</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (!e.Handled && (e.KeyCode == Keys.Delete || e.Control && (e.KeyCode == Keys.V || e.KeyCode == Keys.X) || e.KeyData == (Keys.Shift | Keys.Insert)))
                KeepBeforeTyping();
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (!e.Handled && (!char.IsControl(e.KeyChar) || e.KeyChar == '\b' || e.KeyChar == '\r' || e.KeyChar == '\t')) KeepBeforeTyping();
        }

        protected override void OnKeyUp(KeyEventArgs e)
        {
            _beforeTyping = null;
            base.OnKeyUp(e);
        }

        private void KeepBeforeTyping()
        {
            if (_beforeTyping != null) return;
            _beforeTyping = Text;
            _typedAt = SelectionStart + SelectionLength;
        }

        /// <summary>Text typed or deleted from the keyboard: the fields, links and tables after it move (a table the change
        /// falls in takes it into its cells), as they do after the control's own edits.</summary>
        protected override void OnTextChanged(EventArgs e)
        {
            string before = _beforeTyping, after = Text;
            _beforeTyping = null;
            if (before != null)
            {
                int same = 0;
                while (same < before.Length && same < after.Length && before[before.Length - 1 - same] == after[after.Length - 1 - same]) same++;
                Shift(Math.Max(before.Length - same, _typedAt), after.Length - before.Length);
            }
            base.OnTextChanged(e);
        }
    }
}
