// A stand-in for ScintillaNET (ScintillaNet): a code editor over a text box.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ScintillaNet
{
    /// <summary>The editor: a multi-line text box in a fixed-width font. Marked ranges are coloured.</summary>
    public class Scintilla : RichTextBox, INativeScintilla, ISupportInitialize
    {
        public Scintilla()
        {
            AcceptsTab = true;
            WordWrap = false;
            DetectUrls = false;
            Font = new Font(FontFamily.GenericMonospace, 10);
            Lines = new LineCollection(this);
            Selection = new Selection(this);
            UndoRedo = new UndoRedo(this);
            GoTo = new GoTo(this);
            Commands = new Commands(this);
            FindReplace = new FindReplace(this);
        }

        /// <summary>The text changed (ScintillaNET's typed event in place of the control's).</summary>
        public new event System.EventHandler<System.EventArgs> TextChanged;

        protected override void OnTextChanged(System.EventArgs e)
        {
            base.OnTextChanged(e);
            TextChanged?.Invoke(this, e);
        }

        /// <summary>The designer's batch of settings: the text box applies each setting at once, so there is nothing to hold back.</summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }

        public new LineCollection Lines { get; private set; }

        public Selection Selection { get; private set; }

        public UndoRedo UndoRedo { get; private set; }

        public GoTo GoTo { get; private set; }

        public Commands Commands { get; private set; }

        public FindReplace FindReplace { get; private set; }

        public StyleCollection Styles { get; } = new StyleCollection();

        public Lexing Lexing { get; } = new Lexing();

        public Folding Folding { get; } = new Folding();

        public LineWrap LineWrap { get; } = new LineWrap();

        public LongLines LongLines { get; } = new LongLines();

        public CallTip CallTip { get; } = new CallTip();

        public Configuration ConfigurationManager { get; } = new Configuration();

        public MarkerCollection Markers { get; } = new MarkerCollection();

        public MarginCollection Margins { get; } = new MarginCollection();

        public IndicatorCollection Indicators { get; } = new IndicatorCollection();

        public INativeScintilla NativeInterface { get { return this; } }

        public bool IsCustomPaintingEnabled { get; set; }

        public bool IsReadOnly { get { return ReadOnly; } set { ReadOnly = value; } }

        /// <summary>The caret's position.</summary>
        public int CurrentPos
        {
            get { return SelectionStart; }
            set { Select(System.Math.Max(0, System.Math.Min(value, TextLength)), 0); }
        }

        public Range GetRange(int start, int end) { return new Range(this, start, end); }

        /// <summary>Inserts the text at the caret, which moves past it.</summary>
        public void InsertText(string text)
        {
            int caret = SelectionStart;
            InsertText(caret, text);
            Select(caret + (text ?? string.Empty).Length, 0);
        }

        public void InsertText(int position, string text)
        {
            int caret = SelectionStart;
            Select(position, 0);
            SelectedText = text;
            Select(caret <= position ? caret : caret + text.Length, 0);
        }

        void INativeScintilla.DeleteBack()
        {
            if (SelectionLength == 0 && SelectionStart > 0) Select(SelectionStart - 1, 1);
            SelectedText = "";
        }

        /// <summary>
        /// This resets the range to the control's own fore and back colours, so every mark and
        /// highlight there goes. Scintilla clears only the current indicator.
        /// </summary>
        void INativeScintilla.IndicatorClearRange(int start, int length) { Recolour(start, length, ForeColor, BackColor); }

        internal void Mark(Range range, Color color, bool background = false)
        {
            if (background) Recolour(range.Start, range.End - range.Start, null, color);
            else Recolour(range.Start, range.End - range.Start, color, null);
        }

        internal void ClearMarks() { Recolour(0, TextLength, ForeColor, BackColor); }

        private void Recolour(int start, int length, Color? fore, Color? back)
        {
            int selStart = SelectionStart, selLength = SelectionLength;
            Select(start, length);
            if (fore.HasValue) SelectionColor = fore.Value;
            if (back.HasValue) SelectionBackColor = back.Value;
            Select(selStart, selLength);
        }
    }
}
