using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Common.UI;
using MELVILIA.Common;
using Infragistics.Win.UltraWinEditors;

namespace BackupManager
{
    /// <summary>
    /// Аналог windows-ного MessageBox
    /// Позволяет определить текст кнопок
    /// </summary>
    public class MsgBox : BackupFormBase
    {
        /// <summary>
        /// Layout units in pixels at 96 DPI; the *_RESCALED properties scale them to the system
        /// DPI.
        /// </summary>
        private const int STEP = 8;
        private const int BUTTON_WIDTH = 75;
        private const int BUTTON_HEIGHT = 25;
        private int _DpiX = 0;

        private System.ComponentModel.IContainer components;
        private UltraPictureBox pbIcon;
        private Infragistics.Win.Misc.UltraLabel lblText;

        private int DpiX
        {
            get
            {
                // A value of 0 means the DPI has not been read yet. A system DPI of 0 is replaced
                // by 96, so the scaled sizes below never collapse to zero.
                if (_DpiX == 0)
                {
                    int dpiY;
                    WinApi.GetSystemDPI(out _DpiX, out dpiY);
                    if (_DpiX == 0)
                        _DpiX = 96;
                }
                return _DpiX;
            }
        }

        private int STEP_RESCALED
        {
            // The multiplication comes before the integer division, so fractions are cut off only
            // once. At 120 DPI, 8 becomes 10, 75 becomes 93 and 25 becomes 31. At 144 DPI they
            // become 12, 112 and 37.
            get { return (STEP * DpiX / 96); }
        }

        private int BUTTON_WIDTH_RESCALED
        {
            get { return (BUTTON_WIDTH * DpiX / 96); }
        }

        private int BUTTON_HEIGHT_RESCALED
        {
            get { return (BUTTON_HEIGHT * DpiX / 96); }
        }

        public MsgBox()
        {
            // ВНИМАНИЕ: using(MsgBox m = new MsgBox()) { ... } работает корректно (контроллы рендятся с шрифтом Segoe UI)
            // Если вызывать без Dispose - контроллы рендятся с шрифтом Microsoft Sans Serif
            // То же самое для расчета размеров контроллов (Graphics g = CreateGraphics()) - при using считает корректно

            InitializeComponent();
        }

        private void Init(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton)
        {
            // buttonTexts and results are parallel arrays. Index n gives the caption and the
            // DialogResult of the n-th button from the left.
            string[] buttonTexts;
            DialogResult[] results;
            switch (buttons)
            {
                case MessageBoxButtons.OK:
                    buttonTexts = new string[] { Properties.Resources.MsgBoxOK };
                    results = new DialogResult[] { DialogResult.OK };
                    break;
                case MessageBoxButtons.OKCancel:
                    buttonTexts = new string[] { Properties.Resources.MsgBoxOK, Properties.Resources.MsgBoxCancel };
                    results = new DialogResult[] { DialogResult.OK, DialogResult.Cancel };
                    break;
                case MessageBoxButtons.AbortRetryIgnore:
                    buttonTexts = new string[] { Properties.Resources.MsgBoxAbort, Properties.Resources.MsgBoxRetry, Properties.Resources.MsgBoxIgnore };
                    results = new DialogResult[] { DialogResult.Abort, DialogResult.Retry, DialogResult.Ignore };
                    break;
                case MessageBoxButtons.YesNoCancel:
                    buttonTexts = new string[] { Properties.Resources.MsgBoxYes, Properties.Resources.MsgBoxNo, Properties.Resources.MsgBoxCancel };
                    results = new DialogResult[] { DialogResult.Yes, DialogResult.No, DialogResult.Cancel };
                    break;
                case MessageBoxButtons.YesNo:
                    buttonTexts = new string[] { Properties.Resources.MsgBoxYes, Properties.Resources.MsgBoxNo };
                    results = new DialogResult[] { DialogResult.Yes, DialogResult.No };
                    break;
                case MessageBoxButtons.RetryCancel:
                    buttonTexts = new string[] { Properties.Resources.MsgBoxRetry, Properties.Resources.MsgBoxCancel };
                    results = new DialogResult[] { DialogResult.Retry, DialogResult.Cancel };
                    break;
                default:
                    // Reached only for values outside the MessageBoxButtons enumeration, since all
                    // six defined sets are handled above.
                    throw new Exception("Unknown button!");
            }

            string imageName = String.Empty;
            switch (icon)
            {
                case MessageBoxIcon.None:
                    // With no icon, the zero size removes the icon column from the width and
                    // height calculations below.
                    pbIcon.Width = 0;
                    pbIcon.Height = 0;
                    break;

                case MessageBoxIcon.Asterisk:
                    imageName = "Info";
                    break;

                case MessageBoxIcon.Exclamation:
                    imageName = "Warning";
                    break;

                case MessageBoxIcon.Hand:
                    imageName = "Error";
                    break;

                case MessageBoxIcon.Question:
                    imageName = "Question";
                    break;
            }
            if (imageName != String.Empty)
            {
                // Every value of MessageBoxIcon other than None maps to one of these four names,
                // since Error, Stop, Warning and Information share values with the listed ones.
                pbIcon.Image = ImageHelper.GetBitmapFromSvg("MsgBox", imageName, 36);
            }
            pbIcon.AutoSize = true;

            // A null or empty caption falls back to the application caption, formatted with the
            // version.
            if (String.IsNullOrEmpty(caption))
                Text = String.Format(Properties.Resources.AppCaption, GlobalCfg.Version);
            else
                Text = caption;

            // Расставляем переносы
            // Перенос через ~80 символов, но не внутри слова - если встретится пробел, таб или [{(,.!?
            int width;
            int i;
            bool needBreak;
            StringBuilder sb = new StringBuilder();

            width = 0;
            i = 0;
            needBreak = false;
            // text must not be null, because its Length is read here. A word longer than 80
            // characters is never split, since breaks happen only at the listed characters.
            while (text.Length > i)
            {
                if (width > 80)
                {
                    // Once more than 80 characters have passed since the last break, the next
                    // control or whitespace character or listed punctuation mark triggers the
                    // break at that same character. Whitespace is replaced by the newline, closing
                    // marks stay at the end of the line, and opening brackets move to the start of
                    // the next line.
                    if (text[i] <= ' ' || text[i] == '.' || text[i] == ',' || text[i] == ':' || text[i] == '(' || text[i] == ')' || text[i] == '[' || text[i] == ']' || text[i] == '{' || text[i] == '}' || text[i] == '!' || text[i] == '?')
                        needBreak = true;
                }

                if (needBreak)
                {
                    if (text[i] <= ' ')
                        sb.Append("\n");
                    else if (text[i] == '.' || text[i] == ',' || text[i] == ':' || text[i] == ')' || text[i] == ']' || text[i] == '}' || text[i] == '!' || text[i] == '?')
                    {
                        sb.Append(text[i]);
                        sb.Append("\n");
                    }
                    else if (text[i] == '(' || text[i] == '[' || text[i] == '{')
                    {
                        sb.Append("\n");
                        sb.Append(text[i]);
                    }

                    needBreak = false;
                    width = 0;
                    i++;
                }
                else
                {
                    // Line breaks already in the text restart the count, so the 80-character limit
                    // applies per line.
                    if (text[i] == '\n' || text[i] == '\r')
                        width = 0;

                    sb.Append(text[i]);
                    width++;
                    i++;
                }
            }

            lblText.Text = sb.ToString();

            // Узнаем размер текста
            using (Graphics g = lblText.CreateGraphics())
            {
                using (Font font = new Font("Verdana", 9.0f))
                {
                    SizeF strSize = g.MeasureString(lblText.Text, font);
                    // Adds one step of padding on every side of the measured text.
                    strSize.Width += 2 * STEP_RESCALED;
                    strSize.Height += 2 * STEP_RESCALED;
                    lblText.ClientSize = strSize.ToSize();
                }
            }

            pbIcon.Left = STEP_RESCALED;
            // Leaves two steps between the icon and the text. With no icon its width is 0, so the
            // text starts at 3 steps.
            lblText.Left = 3 * STEP_RESCALED + pbIcon.Width;
            width = STEP_RESCALED + pbIcon.Width + 2 * STEP_RESCALED + lblText.Width + STEP_RESCALED;
            // The form is never narrower than the button row: n buttons, each followed by a step,
            // plus one leading step. At 96 DPI, three buttons need (75 + 8) * 3 + 8 = 257 pixels.
            if (width < ((BUTTON_WIDTH_RESCALED + STEP_RESCALED) * buttonTexts.Length) + STEP_RESCALED)
                width = ((BUTTON_WIDTH_RESCALED + STEP_RESCALED) * buttonTexts.Length) + STEP_RESCALED;

            int clientHeight;

            clientHeight = STEP_RESCALED;
            // The taller of icon and text sets the row height, and the shorter one is centred
            // against it.
            if (pbIcon.Height > lblText.Height)
            {
                pbIcon.Top = STEP_RESCALED;
                lblText.Top = STEP_RESCALED + (pbIcon.Height - lblText.Height) / 2;

                clientHeight = clientHeight + pbIcon.Height;
            }
            else
            {
                lblText.Top = STEP_RESCALED;
                pbIcon.Top = STEP_RESCALED + (lblText.Height - pbIcon.Height) / 2;

                clientHeight = clientHeight + lblText.Height;
            }

            int buttonTop;
            buttonTop = clientHeight + (2 * STEP_RESCALED);
            // Layout from top to bottom: a step, the icon or text row, two steps, the buttons,
            // then one step below them.
            clientHeight = clientHeight + (3 * STEP_RESCALED) + BUTTON_HEIGHT_RESCALED;

            ClientSize = new System.Drawing.Size(width, clientHeight);

            // The button row is centred on the form's actual client width, read back after the
            // assignment above. At 96 DPI with three buttons in a 257-pixel client area, the row
            // is 3 * 83 - 8 = 241 wide, and the first button starts at (257 - 241) / 2 = 8.
            width = ClientSize.Width;
            width = width - (((BUTTON_WIDTH_RESCALED + STEP_RESCALED) * buttonTexts.Length) - STEP_RESCALED);
            width = (int)(width / 2);

            i = 0;
            foreach (string btnText in buttonTexts)
            {
                var button = new DevExpress.XtraEditors.SimpleButton();
                button.Parent = this;
                button.Font = new System.Drawing.Font("Segoe UI", 9);
                button.Top = buttonTop;
                button.Left = width;
                button.Text = btnText;
                button.DialogResult = results[i++];
                button.Width = BUTTON_WIDTH_RESCALED;
                // Above 96 DPI, buttons keep the unscaled 25-pixel height, while the form height
                // above reserves BUTTON_HEIGHT_RESCALED for the row.
                if (DpiX > 96)
                    button.Height = BUTTON_HEIGHT;
                else
                    button.Height = BUTTON_HEIGHT_RESCALED;
                width = width + BUTTON_WIDTH_RESCALED + STEP_RESCALED;

                // The default button is matched by caption against buttonTexts[n]. defButton must
                // not point past the number of buttons: with a single OK button, Button2 indexes
                // beyond the array.
                if (defButton == MessageBoxDefaultButton.Button1 && buttonTexts[0] == btnText)
                    button.Select();
                else if (defButton == MessageBoxDefaultButton.Button2 && buttonTexts[1] == btnText)
                    button.Select();
                else if (defButton == MessageBoxDefaultButton.Button3 && buttonTexts[2] == btnText)
                    button.Select();

                // Unless GlobalCfg.Is1CZvit is set, only the Cancel and No buttons receive the
                // style from CustomControls.SetButtonsStyle.
                if (!GlobalCfg.Is1CZvit)
                {
                    if (button.DialogResult == DialogResult.Cancel || button.DialogResult == DialogResult.No)
                    {
                        CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { button });
                    }
                }
            }

            TopMost = true;
        }

        /// <summary>
        /// These overloads without an owner all end in the five-argument Show. It passes null for
        /// the caption where none is given and Button1 as the default button.
        /// </summary>
        public static DialogResult Show(string text)
        {
            return Show(text, null, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption)
        {
            return Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons)
        {
            return Show(text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, MessageBoxButtons buttons)
        {
            return Show(text, null, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, MessageBoxIcon icon)
        {
            return Show(text, null, MessageBoxButtons.OK, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, caption, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(text, null, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Показывает диалоговое окно, содержащее текст сообщения, заголовок, кнопки и значок со стилем справки в указанном родительском окне.
        /// </summary>
        /// <param name="text">Текст сообщения, отображаемого в окне сообщения.</param>
        /// <param name="buttons">Кнопки, отображаемые в окне сообщения.</param>
        /// <param name="icon">Значок, отображаемый в окне сообщения.</param>
        /// <param name="defButton">Кнопка по умолчанию, отображаемая в окне сообщения.</param>
        /// <returns>Одно из значений System.Windows.Forms.DialogResult.</returns>
        public static DialogResult Show(string text, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton)
        {
            return Show(text, null, buttons, icon, defButton);
        }


        /// <summary>
        /// Показывает диалоговое окно, содержащее текст сообщения, заголовок, кнопки и значок со стилем справки в указанном родительском окне.
        /// </summary>
        /// <param name="text">Текст сообщения, отображаемого в окне сообщения.</param>
        /// <param name="buttons">Кнопки, отображаемые в окне сообщения.</param>
        /// <param name="icon">Значок, отображаемый в окне сообщения.</param>
        /// <param name="defButton">Кнопка по умолчанию, отображаемая в окне сообщения.</param>
        /// <returns>Одно из значений System.Windows.Forms.DialogResult.</returns>
        public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton)
        {
            // Если главная форма уже создана, то показываем msgbox на главной форме (чтобы не перехватывало фокус)
            // Иначе - используем обычный msgbox
            if (Utils.MainWindow != null)
                return Utils.MainWindow.SafeMsgBox(text, caption, buttons, icon, defButton);
            else
                if (String.IsNullOrEmpty(caption))
                    return System.Windows.Forms.MessageBox.Show(text, String.Format(Properties.Resources.AppCaption, GlobalCfg.Version), buttons, icon, defButton);
                else
                    return System.Windows.Forms.MessageBox.Show(text, caption, buttons, icon, defButton);
        }

        /// <summary>
        /// Lays out the form and shows it modally without an owner. Disposing this instance is left
        /// to the caller.
        /// </summary>
        public DialogResult SafeShow(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton)
        {
            Init(text, caption, buttons, icon, defButton);
            return this.ShowDialog();
        }

        /// <summary>
        /// Показывает диалоговое окно, содержащее текст сообщения, кнопки и значок со стилем справки в указанном родительском окне.
        /// </summary>
        /// <param name="owner">Значение System.Windows.Forms.IWin32Window, представляющее владельца, в котором отображается диалоговые окна.</param>
        /// <param name="text">Текст сообщения, отображаемого в окне сообщения.</param>
        /// <param name="buttons">Значение System.Windows.Forms.MessageBoxButtons, указывающее, какие кнопки отображаются в окне сообщения.</param>
        /// <param name="icon">Значение System.Windows.Forms.MessageBoxIcon, указывающее, какой значок отображается в окне сообщения.</param>
        /// <returns>Одно из значений System.Windows.Forms.DialogResult.</returns>
        public static DialogResult Show(IWin32Window owner, string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return Show(owner, text, null, buttons, icon, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Показывает диалоговое окно, содержащее текст сообщения, заголовок и кнопки в указанном родительском окне.
        /// </summary>
        /// <param name="owner">Значение System.Windows.Forms.IWin32Window, представляющее владельца, в котором отображается диалоговые окна.</param>
        /// <param name="text">Текст сообщения, отображаемого в окне сообщения.</param>
        /// <param name="caption">Текст в строке заголовка окна сообщения.</param>
        /// <param name="buttons">Значение System.Windows.Forms.MessageBoxButtons, указывающее, какие кнопки отображаются в окне сообщения.</param>
        /// <returns>Одно из значений System.Windows.Forms.DialogResult.</returns>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons)
        {
            return Show(owner, text, caption, buttons, MessageBoxIcon.None, MessageBoxDefaultButton.Button1);
        }

        /// <summary>
        /// Показывает диалоговое окно, содержащее текст сообщения, заголовок, кнопки и значок со стилем справки в указанном родительском окне.
        /// </summary>
        /// <param name="owner">Значение System.Windows.Forms.IWin32Window, представляющее владельца, в котором отображается диалоговые окна.</param>
        /// <param name="text">Текст сообщения, отображаемого в окне сообщения.</param>
        /// <param name="caption">Текст в строке заголовка окна сообщения.</param>
        /// <param name="buttons">Значение System.Windows.Forms.MessageBoxButtons, указывающее, какие кнопки отображаются в окне сообщения.</param>
        /// <param name="icon">Значение System.Windows.Forms.MessageBoxIcon, указывающее, какой значок отображается в окне сообщения.</param>
        /// <param name="defButton">Кнопка по умолчанию, отображаемая в окне сообщения.</param>
        /// <returns>Одно из значений System.Windows.Forms.DialogResult.</returns>
        public static DialogResult Show(IWin32Window owner, string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon, MessageBoxDefaultButton defButton)
        {
            // The using block disposes the form after ShowDialog returns, which the constructor
            // comment ties to correct fonts and measurement.
            using (MsgBox m = new MsgBox())
            {
                m.Init(text, caption, buttons, icon, defButton);
                // A non-null owner must be a Control, because the result of the cast is
                // dereferenced without a null check.
                if (owner != null && !(owner as Control).IsDisposed)
                    // Если передали owner=MainWindow, то в непонятной ситуации, когда получается owner != null, но контрол уже dispose - кидает exception InvalidArgument
                    // Поэтому проверка выше (можно было просто проверить на null, но более надежно проверка по факту dispose)
                    return m.ShowDialog(owner);
                else
                    return m.ShowDialog();
            }
        }

        private void MsgBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape always yields Cancel, even for sets without a Cancel button, so a YesNo box
            // can return Cancel.
            if (e.KeyCode == Keys.Escape)
            {
                DialogResult = DialogResult.Cancel;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this.pbIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.lblText = new Infragistics.Win.Misc.UltraLabel();
            this.SuspendLayout();
            // 
            // pbIcon
            // 
            this.pbIcon.BorderShadowColor = System.Drawing.Color.Empty;
            this.pbIcon.Location = new System.Drawing.Point(8, 8);
            this.pbIcon.Name = "pbIcon";
            this.pbIcon.Size = new System.Drawing.Size(24, 16);
            this.pbIcon.TabIndex = 0;
            // 
            // lblText
            // 
            appearance1.TextVAlignAsString = "Middle";
            this.lblText.Appearance = appearance1;
            this.lblText.Location = new System.Drawing.Point(88, 8);
            this.lblText.Name = "lblText";
            this.lblText.Size = new System.Drawing.Size(100, 23);
            this.lblText.TabIndex = 1;
            this.lblText.WrapText = false;
            // 
            // MsgBox
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(446, 166);
            this.Controls.Add(this.lblText);
            this.Controls.Add(this.pbIcon);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(125, 39);
            this.Name = "MsgBox";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MsgBox_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion
    }
}
