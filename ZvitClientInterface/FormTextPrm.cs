using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ZvitClientInterface.Client;

namespace ZvitClientInterface
{
    /// <summary>
    /// Shows a protocol (of an import, a check, a sending) as text the user can read, save to a
    /// file and, where the caller offers them, answer with buttons of its own.
    /// </summary>
    public class FormTextPrm : FormZBase
    {
        /// <summary>
        /// What the protocol window shows and which answers it offers.
        /// </summary>
        public class FormTextShowConfig
        {
            public string Caption { get; set; }

            /// <summary>The name the protocol is offered to be saved under, without extension.</summary>
            public string SaveFileName { get; set; }

            public string Text { get; set; }

            public List<ReportText> TextList { get; set; }

            /// <summary>The captions of the answer buttons, from the left.</summary>
            public string[] VariantsAnswer { get; set; }

            /// <summary>
            /// Called with the index of the pressed answer button; a result other than None closes
            /// the window with it.
            /// </summary>
            public Func<FormTextPrm, int, DialogResult> VarAnswerFunc { get; set; }

            /// <summary>Called once the window is filled, before it is shown.</summary>
            public Action<FormTextPrm> LoadAfterAction { get; set; }
        }

        private readonly RichTextBox rtbText;
        private readonly FlowLayoutPanel pnlButtons;
        private readonly List<Button> _AnswerButtons = new List<Button>();
        private string _SaveFileName;
        private Func<FormTextPrm, int, DialogResult> _AnswerFunc;

        public FormTextPrm()
        {
            ClientSize = new Size(640, 420);
            MinimizeBox = false;
            rtbText = new RichTextBox { Dock = DockStyle.Fill, ReadOnly = true, BackColor = SystemColors.Window, WordWrap = true };
            pnlButtons = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 36, FlowDirection = FlowDirection.RightToLeft, Padding = new Padding(4) };
            Button btnClose = new Button { Text = "Закрити", DialogResult = DialogResult.Cancel, AutoSize = true };
            Button btnSave = new Button { Text = "Зберегти", AutoSize = true };
            btnSave.Click += (s, e) => SaveProtocol();
            pnlButtons.Controls.Add(btnClose);
            pnlButtons.Controls.Add(btnSave);
            Controls.Add(rtbText);
            Controls.Add(pnlButtons);
            CancelButton = btnClose;
        }

        public FormTextPrm(string text, string caption)
            : this()
        {
            Text = caption;
            rtbText.Text = text ?? String.Empty;
        }

        /// <summary>The protocol as rich text.</summary>
        public string ProtoRtf
        {
            get { return rtbText.Rtf; }
            set { rtbText.Rtf = value; }
        }

        /// <summary>Adds text at the end of the protocol.</summary>
        public void AppendReportText(string text)
        {
            rtbText.AppendText(text);
        }

        /// <summary>Scrolls to the end of the protocol.</summary>
        public void MoveToEnd()
        {
            rtbText.SelectionStart = rtbText.TextLength;
            rtbText.ScrollToCaret();
        }

        /// <summary>Enables or disables the answer button of that index.</summary>
        public void SetAnswersButtonEnable(int index, bool enabled)
        {
            if (index >= 0 && index < _AnswerButtons.Count)
                _AnswerButtons[index].Enabled = enabled;
        }

        /// <summary>
        /// Shows the protocol modally; the file name, when given, is offered for saving.
        /// </summary>
        public static DialogResult CallFormTextPrm(int year, string text, string caption = null, string saveFileName = null)
        {
            return CallFormTextPrm(new FormTextShowConfig { Caption = caption, Text = text, SaveFileName = saveFileName });
        }

        /// <summary>
        /// Shows the protocol of lines of different kinds modally.
        /// </summary>
        public static DialogResult CallFormTextPrm(int year, List<ReportText> textList, string caption, string saveFileName = null)
        {
            return CallFormTextPrm(new FormTextShowConfig { Caption = caption, TextList = textList, SaveFileName = saveFileName });
        }

        public static DialogResult CallFormTextPrm(FormTextShowConfig config)
        {
            using (FormTextPrm form = Create(config))
            {
                if (config.LoadAfterAction != null)
                    config.LoadAfterAction(form);
                return Globals.MainForm != null && !Globals.MainForm.IsDisposed ? form.ShowDialog(Globals.MainForm) : form.ShowDialog();
            }
        }

        /// <summary>
        /// Shows the protocol modally from any thread (on the main window's thread), with the given answer buttons.
        /// </summary>
        public static DialogResult CallFormTextPrmSafe(int year, string text, string caption, string saveFileName, string[] variantsAnswer)
        {
            DialogResult result = DialogResult.None;
            Utils.RunInMainThread(() =>
            {
                result = CallFormTextPrm(new FormTextShowConfig { Caption = caption, Text = text, SaveFileName = saveFileName, VariantsAnswer = variantsAnswer });
            });
            return result;
        }

        /// <summary>
        /// Shows the protocol without waiting for the user to close it.
        /// </summary>
        public static void CallFormTextPrmNoModal(string text, string caption, string saveFileName)
        {
            FormTextPrm form = Create(new FormTextShowConfig { Caption = caption, Text = text, SaveFileName = saveFileName });
            form.FormClosed += (s, e) => form.Dispose();
            if (Globals.MainForm != null && !Globals.MainForm.IsDisposed)
                form.Show(Globals.MainForm);
            else
                form.Show();
        }

        private static FormTextPrm Create(FormTextShowConfig config)
        {
            FormTextPrm form = new FormTextPrm(config.Text, String.IsNullOrEmpty(config.Caption) ? Globals.PrgName : config.Caption);
            form._SaveFileName = config.SaveFileName;
            if (config.TextList != null)
                foreach (ReportText line in config.TextList)
                    form.AppendLine(line);
            if (config.VariantsAnswer != null)
            {
                form._AnswerFunc = config.VarAnswerFunc;
                // The panel lays out from the right, so the answers are added last to first to read
                // from the left in their order.
                for (int i = config.VariantsAnswer.Length - 1; i >= 0; i--)
                {
                    int index = i;
                    Button button = new Button { Text = config.VariantsAnswer[i], AutoSize = true };
                    button.Click += (s, e) => form.Answer(index);
                    form.pnlButtons.Controls.Add(button);
                    form._AnswerButtons.Insert(0, button);
                }
            }
            return form;
        }

        private void Answer(int index)
        {
            DialogResult result = _AnswerFunc != null ? _AnswerFunc(this, index) : DialogResult.OK;
            if (result != DialogResult.None)
            {
                DialogResult = result;
                Close();
            }
        }

        private void AppendLine(ReportText line)
        {
            string text = line.Text ?? String.Empty;
            int start = rtbText.TextLength;
            rtbText.AppendText(text + Environment.NewLine);
            rtbText.Select(start, text.Length);
            rtbText.SelectionColor = LineColor(line.Type);
            rtbText.SelectionFont = new Font(rtbText.Font, line.Type == ReportTextType.Section || line.Type == ReportTextType.ImportantData1 ? FontStyle.Bold : FontStyle.Regular);
            rtbText.Select(rtbText.TextLength, 0);
        }

        private static Color LineColor(ReportTextType type)
        {
            switch (type)
            {
                case ReportTextType.Information: return Color.DarkGreen;
                case ReportTextType.Warning: return Color.DarkOrange;
                case ReportTextType.Wrong: return Color.Red;
                case ReportTextType.Possibly_Error: return Color.DarkRed;
                case ReportTextType.ImportantData1: return Color.DarkBlue;
                default: return SystemColors.WindowText;
            }
        }

        private void SaveProtocol()
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Текст (*.txt)|*.txt|Форматований текст (*.rtf)|*.rtf";
                dialog.FileName = String.IsNullOrEmpty(_SaveFileName) ? "Protocol" : _SaveFileName;
                if (!String.IsNullOrEmpty(Globals.MyDocuments))
                    dialog.InitialDirectory = Globals.MyDocuments;
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                bool rtf = String.Equals(Path.GetExtension(dialog.FileName), ".rtf", StringComparison.OrdinalIgnoreCase);
                rtbText.SaveFile(dialog.FileName, rtf ? RichTextBoxStreamType.RichText : RichTextBoxStreamType.UnicodePlainText);
            }
        }
    }
}
