/*
 * A form for editing VBScript text in a syntax-highlighting editor, working in one of two modes.
 * In FileMode the text is read from and written to a disk file in windows-1251. In BASMode it is
 * read from and written back to a MethodItem, into Prg or Postprg depending on the script type.
 * Ctrl+S and closing the form (after a Yes/No/Cancel prompt) both save through SaveDocument, which
 * writes only while saving is allowed and the editor reports changes. A left explorer bar can jump
 * to a "SUB name()" header in the text, and one dictionary of editors is shared by every instance.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Collections.Generic;

using ScintillaNet;

using Infragistics.Win;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinExplorerBar;

using ZvitClientInterface;

using PayInterface.Envr;

namespace PayGUI.PayTools.Methods
{
    /// <summary>
    /// Класс для редактирования скриптов VB для калькуляторов и таблиц.
    /// </summary>
    public class MethodVBScriptEditor : FormZBase
    {
        #region private static Dictionary<string, MethodVBScriptEditor> OpenedScripts

        /// <summary>
        /// Список открытых файлов скриптов.
        /// </summary>
        private static Dictionary<string, MethodVBScriptEditor> _OpenedScripts;

        /// <summary>
        /// Список открытых файлов скриптов.
        /// </summary>
        internal static Dictionary<string, MethodVBScriptEditor> OpenedScripts
        {
            // Returns the shared dictionary itself rather than a copy, so code in the assembly
            // adds and removes entries on the one instance.
            get { return _OpenedScripts; }
        }

        #endregion

        #region static MethodVBScriptEditor()

        static MethodVBScriptEditor()
        {
            // The static constructor runs once, before the type is first used, so every editor
            // sees the same dictionary.
            _OpenedScripts = new Dictionary<string, MethodVBScriptEditor>();
        }

        #endregion

        #region protected bool _CanSaveScript

        /// <summary>
        /// Можно или нет сохранять скрипт в текущем состоянии.
        /// </summary>
        protected bool _CanSaveScript;

        #endregion

        #region protected ScriptEditMode _EditMode

        /// <summary>
        /// Режим редактирования скрипта.
        /// </summary>
        protected ScriptEditMode _EditMode;

        #endregion

        #region protected string _FileName = string.Empty

        /// <summary>
        /// Имя файла для сохранения обычных скриптов.
        /// </summary>
        protected string _FileName = string.Empty;

        #endregion

        #region protected short _ScriptType

        /// <summary>
        /// Тип сохраняемого скрипта.
        /// 0 - превычислительный;
        /// 1 - пост вычислительный.
        /// </summary>
        protected short _ScriptType;

        #endregion

        #region protected MethodItem _MethodItem

        /// <summary>
        /// Объект с которым связан скрипт.
        /// </summary>
        protected MethodItem _MethodItem;

        #endregion

        #region public bool _IsChange

        /// <summary>
        /// признак того что изменили код
        /// </summary>
        public bool _IsChange = false;

        #endregion

        #region private IContainer components

        /// <summary>
        /// Designer container; InitializeComponent puts nothing in it, so it stays null and Dispose
        /// skips it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion

        #region Controls

        /// <summary>
        /// Редактор текста скрипта.
        /// </summary>
        private ScintillaNet.Scintilla VBScriptEditor;

        /// <summary>
        /// Левая панель с группами функций.
        /// </summary>
        private Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar ubLeft;

        #endregion

        #region public MethodVBScriptEditor()

        /// <summary>
        /// Конструктор формы редактирования скриптов VB.
        /// </summary>
        public MethodVBScriptEditor()
        {
            // The other constructors chain here, so the controls exist before they touch
            // VBScriptEditor.
            InitializeComponent();

            // Saving is allowed by default; a caller can turn it off through CanSaveScript.
            _CanSaveScript = true;
        }

        #endregion

        #region public MethodVBScriptEditor(string fileName)

        /// <summary>
        /// Конструктор формы редактирования скриптов VB.
        /// </summary>
        /// <param name="fileName">Имя фаила открытого скрипта</param>
        public MethodVBScriptEditor(string fileName) : this()
        {
            // A missing file leaves the editor empty, and a later save creates the file at this
            // path.
            if (File.Exists(fileName))
            {
                // Uses the same code page that SaveDocument writes with, so text saved here reads
                // back unchanged.
                VBScriptEditor.Text = File.ReadAllText(fileName, Encoding.GetEncoding("windows-1251"));
            }

            // Clears undo history so Undo cannot take the editor back to the empty text that
            // existed before loading.
            VBScriptEditor.UndoRedo.EmptyUndoBuffer();
            // Loading the text sets Modified; clearing it means an untouched document is neither
            // prompted for on close nor rewritten.
            VBScriptEditor.Modified = false;
            // Kept as the save target and also shown as the window caption.
            _FileName = fileName;
            _EditMode = ScriptEditMode.FileMode;
            this.Text = _FileName;
            ubLeft.Visible = false;
        }

        #endregion

        #region public MethodVBScriptEditor(MethodItem item)

        /// <summary>
        /// Конструктор формы редактирования скриптов VB.
        /// </summary>
        /// <param name="item">Привязанный метод</param>
        /// <param name="type">тип метода</param>
        public MethodVBScriptEditor(MethodItem item, short type) : this()
        {
            _MethodItem = item;
            _ScriptType = type;
            // Type 0 picks Prg and any other value picks Postprg (for example, 1 gives Postprg).
            // SaveDocument applies the same rule when writing back.
            string prg = _ScriptType == 0 ? _MethodItem.Prg : _MethodItem.Postprg;
            VBScriptEditor.Text = prg;
            VBScriptEditor.UndoRedo.EmptyUndoBuffer();
            VBScriptEditor.Modified = false;

            // A Cm_sys of 0 opens the script read-only; any other value allows editing.
            if (_MethodItem.Cm_sys == 0)
            {
                VBScriptEditor.IsReadOnly = true;
            }
            else
            {
                VBScriptEditor.IsReadOnly = false;
            }

            // BASMode makes SaveDocument write into _MethodItem instead of a file.
            _EditMode = ScriptEditMode.BASMode;
            ubLeft.Visible = false;
        }

        #endregion

        #region public bool CanSaveScript

        /// <summary>
        /// Можно или нет сохранять скрипт в текущем состоянии.
        /// </summary>
        public bool CanSaveScript
        {
            // Plain wrapper over _CanSaveScript, which is also what SaveDocument and the close
            // handler check.
            get { return _CanSaveScript; }
            set { _CanSaveScript = value; }
        }

        #endregion

        #region private void SaveDocument()

        /// <summary>
        /// Сохранение документа скрипта
        /// </summary>
        private void SaveDocument()
        {
            // An unmodified text is never written, so pressing Ctrl+S on an unchanged document
            // does nothing.
            if (CanSaveScript && VBScriptEditor.Modified)
            {
                switch (_EditMode)
                {
                    case ScriptEditMode.FileMode:
                        {
                            // With an empty file name nothing is written, even though the text is
                            // modified.
                            if (!String.IsNullOrEmpty(_FileName))
                            {
                                // FileMode.Create truncates an existing file, so shorter text
                                // leaves none of the old bytes behind.
                                using (FileStream fs = File.Open(_FileName, FileMode.Create, FileAccess.Write, FileShare.Write))
                                {
                                    byte[] info = Encoding.GetEncoding("windows-1251").GetBytes(VBScriptEditor.Text);
                                    fs.Write(info, 0, info.Length);
                                }
                            }
                        }
                        break;
                    // BASMode and UBSMode share one path: the text goes back into the bound
                    // MethodItem instead of a file. Without a MethodItem nothing is stored.
                    case ScriptEditMode.BASMode:
                    case ScriptEditMode.UBSMode:
                        {
                            if (_MethodItem != null)
                            {
                                // если поставлен признак что не менялся то ставим признак меняли
                                if (_MethodItem.Ischange == 0)
                                {
                                    // Only a value of 0 is changed to 1; any other non-zero value
                                    // is left as it is.
                                    _MethodItem.Ischange = 1;
                                }

                                // 0 writes Prg and any other type writes Postprg, matching the
                                // constructor that loaded the text.
                                if (_ScriptType == 0)
                                {
                                    _MethodItem.Prg = VBScriptEditor.Text;
                                }
                                else
                                {
                                    _MethodItem.Postprg = VBScriptEditor.Text;
                                }

                                // если поставлен признак что не менялся то ставим признак меняли
                                if (_MethodItem.Ischange == 0)
                                {
                                    _MethodItem.Ischange = 1;
                                }

                                // Set only here and never reset, so it records whether text was
                                // written into the MethodItem at any point while this form
                                // existed.
                                _IsChange = true;
                            }
                        }
                        break;
                }
            }
        }

        #endregion

        #region Group

        #region private void ActivateGroup(UltraExplorerBarGroup group)

        /// <summary>
        /// Активировать Группу.
        /// </summary>
        /// <param name="group">Группа.</param>
        private void ActivateGroup(UltraExplorerBarGroup group)
        {
            ScriptEditMode mode = group.Tag is ScriptEditMode ? (ScriptEditMode)group.Tag : _EditMode;
        }

        #endregion

        #region private void ubLeft_ItemCheckStateChanged(Object sender, ItemEventArgs e)

        /// <summary>
        /// Событие возникает при смене активного элемента в Группе.
        /// </summary>
        /// <param name="sender">Объект вызвавший событие.</param>
        /// <param name="e">Параметры события.</param>
        private void ubLeft_ItemCheckStateChanged(Object sender, ItemEventArgs e)
        {
            // The event also fires when an item is unchecked; only an item becoming checked
            // triggers the search.
            if (!e.Item.Checked)
            {
                return;
            }

            ActivateGroup(e.Item.Group);

            // For an item key of "Calc" the text searched for is "SUB Calc()".
            string textToFind = @"SUB " + e.Item.Key + @"()";

            // Moves the caret to the start of the document before the search begins.
            VBScriptEditor.Commands.Execute(BindableCommand.DocumentStart);

            // Returns null when the header is not found.
            Range findRange = VBScriptEditor.FindReplace.Find(textToFind);

            //Clear highlighted text and bookmarks.
            VBScriptEditor.FindReplace.ClearAllHighlights();
            // Old highlights and markers are cleared before the null check, so a failed search
            // still removes the marking left by the previous item.
            VBScriptEditor.Markers.DeleteAll();

            if (findRange == null)
            {
                return;
            }

            // HighlightAll and MarkAll take an array, so the single match is wrapped in one.
            Range[] rangArr = new Range[] { findRange };
            VBScriptEditor.FindReplace.HighlightAll(rangArr);
            VBScriptEditor.FindReplace.MarkAll(rangArr);

            // Selects the found header, which moves the caret onto it.
            VBScriptEditor.Selection.Range = findRange;

            // Two paragraph-down steps move the caret from the header further into the text and
            // collapse the header selection.
            VBScriptEditor.Commands.Execute(BindableCommand.ParaDown);
            VBScriptEditor.Commands.Execute(BindableCommand.ParaDown);
        }

        #endregion

        #endregion

        #region private void SaveInternalScriptDocument()

        /// <summary>
        /// Записать внутренний документ.
        /// </summary>
        private void SaveInternalScriptDocument()
        {

        }

        #endregion

        #region private void FormVBScriptEditor_FormClosing(Object sender, FormClosingEventArgs e)

        /// <summary>
        /// Событие перед закрытием формы редактора.
        /// </summary>
        /// <param name="sender">Объект вызвавший событие.</param>
        /// <param name="e">Параметры события.</param>
        private void FormVBScriptEditor_FormClosing(Object sender, FormClosingEventArgs e)
        {
            SaveInternalScriptDocument();

            // When saving is disabled or nothing changed, the form closes without asking.
            if (CanSaveScript && VBScriptEditor.Modified)
            {
                // Yes saves and closes, No closes without saving, and Cancel keeps the form open.
                DialogResult dr = MsgBox.Show("Скрипт було змінено. Зберегти?", MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
                if (dr == DialogResult.Yes)
                {
                    SaveDocument();
                }
                else if (dr == DialogResult.Cancel)
                {
                    // Setting Cancel stops the form from closing, so the edits stay in the editor.
                    e.Cancel = true;
                }
            }
        }

        #endregion

        #region protected override bool ProcessCmdKey(ref Message msg, Keys keyData)

        /// <summary>
        /// Привязка кнопок быстрого вызова.
        /// </summary>
        /// <param name="msg">Сообщение.</param>
        /// <param name="keyData">Данные.</param>
        /// <returns>Результат обработки данных.</returns>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Для сохранения скрипта нажать CTRL + S.
            if (keyData == (Keys.S | Keys.Control))
            {
                SaveInternalScriptDocument();
                // SaveDocument does not clear Modified itself, so it is reset on the next lines.
                SaveDocument();

                // Modified is cleared whatever SaveDocument did, so neither the close prompt nor
                // the next Ctrl+S treats the text as changed.
                if (VBScriptEditor.Modified)
                {
                    VBScriptEditor.Modified = false;
                }
            }

            // The base handler still runs, so Ctrl+S is not reported as handled here and is passed
            // on as usual.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion

        #region private void ubLeft_GroupEnteredEditMode(Object sender, GroupEventArgs e)

        /// <summary>
        /// Событие перед входом в режим редактирования группы.
        /// </summary>
        /// <param name="sender">Объект вызвавший событие.</param>
        /// <param name="e">Параметры события.</param>
        private void ubLeft_GroupEnteredEditMode(Object sender, GroupEventArgs e)
        {
            // Only the active group is passed on to ActivateGroup.
            if (e.Group.Active)
            {
                ActivateGroup(e.Group);
            }
        }

        #endregion

        #region protected override void Dispose(bool disposing)

        /// <summary>
        /// Освободить все ресурсы используемые механизмом отображения.
        /// </summary>
        /// <param name="disposing">Истина, если управляемый ресус должен быть утилизирован; иначе - ложь.</param>
        protected override void Dispose(bool disposing)
        {
            // Standard dispose pattern: designer components are released only on an explicit
            // Dispose, never from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // The base form releases its own controls, including the editor and the explorer bar.
            base.Dispose(disposing);
        }

        #endregion

        #region Windows Form Designer generated code

        #region private void InitializeComponent()

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ubCalcUnit = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ubCalcUnitItem = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance _CalcUnitAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _CalcUnitSmallAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup ubTableUnit = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem ubTableUnitItem = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem();
            Infragistics.Win.Appearance _TableUnitAppearance = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance _TableUnitSmallApperance = new Infragistics.Win.Appearance();
            this.VBScriptEditor = new ScintillaNet.Scintilla();
            this.ubLeft = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            ((System.ComponentModel.ISupportInitialize)(this.VBScriptEditor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ubLeft)).BeginInit();
            this.SuspendLayout();
            // 
            // VBScriptEditor
            // 
            this.VBScriptEditor.CallTip.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.ConfigurationManager.Language = "vbscript";
            this.VBScriptEditor.Dock = System.Windows.Forms.DockStyle.Fill;
            this.VBScriptEditor.Folding.Flags = ScintillaNet.FoldFlag.Box;
            this.VBScriptEditor.IsCustomPaintingEnabled = false;
            this.VBScriptEditor.Lexing.Lexer = ScintillaNet.Lexer.VbScript;
            this.VBScriptEditor.Lexing.LexerName = "vbscript";
            this.VBScriptEditor.Lexing.LineCommentPrefix = "";
            this.VBScriptEditor.Lexing.StreamCommentPrefix = "";
            this.VBScriptEditor.Lexing.StreamCommentSufix = "";
            this.VBScriptEditor.LineWrap.VisualFlags = ScintillaNet.WrapVisualFlag.End | ScintillaNet.WrapVisualFlag.Start;
            this.VBScriptEditor.Location = new System.Drawing.Point(262, 0);
            this.VBScriptEditor.LongLines.EdgeMode = ScintillaNet.EdgeMode.Line;
            this.VBScriptEditor.Name = "VBScriptEditor";
            this.VBScriptEditor.Size = new System.Drawing.Size(425, 463);
            this.VBScriptEditor.Styles.BraceBad.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.BraceBad.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.Styles.BraceLight.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.BraceLight.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.Styles.CallTip.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.ControlChar.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.ControlChar.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.Styles.Default.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.Default.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.Styles.IndentGuide.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.IndentGuide.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.Styles.LastPredefined.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.LastPredefined.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.Styles.LineNumber.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.Styles.Max.BackColor = System.Drawing.SystemColors.Window;
            this.VBScriptEditor.Styles.Max.FontName = "Microsoft Sans Serif";
            this.VBScriptEditor.TabIndex = 0;
            // 
            // ubLeft
            // 
            this.ubLeft.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ubLeft.Dock = System.Windows.Forms.DockStyle.Left;
            ubCalcUnitItem.Checked = true;
            ubCalcUnitItem.Text = "Item1";
            ubCalcUnit.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ubCalcUnitItem});
            ubCalcUnit.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.Always;
            ubCalcUnit.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.Always;
            ubCalcUnit.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            _CalcUnitAppearance.BackColor = System.Drawing.SystemColors.Highlight;
            _CalcUnitAppearance.BackColor2 = System.Drawing.SystemColors.Highlight;
            ubCalcUnit.ItemSettings.AppearancesLarge.ActiveAppearance = _CalcUnitAppearance;
            _CalcUnitSmallAppearance.BackColor = System.Drawing.SystemColors.Highlight;
            _CalcUnitSmallAppearance.BackColor2 = System.Drawing.SystemColors.Highlight;
            _CalcUnitSmallAppearance.ForeColor = System.Drawing.Color.Black;
            ubCalcUnit.ItemSettings.AppearancesSmall.ActiveAppearance = _CalcUnitSmallAppearance;
            ubCalcUnit.ItemSettings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
            ubCalcUnit.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.Glow;
            ubCalcUnit.ItemSettings.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
            ubCalcUnit.ItemSettings.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            ubCalcUnit.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Compact;
            ubCalcUnit.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
            ubCalcUnit.Text = "Функції ";
            ubTableUnitItem.Text = "Item2";
            ubTableUnit.Items.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem[] {
            ubTableUnitItem});
            ubTableUnit.ItemSettings.AllowDragCopy = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.Always;
            ubTableUnit.ItemSettings.AllowDragMove = Infragistics.Win.UltraWinExplorerBar.ItemDragStyle.Always;
            ubTableUnit.ItemSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            _TableUnitAppearance.BackColor = System.Drawing.SystemColors.Highlight;
            _TableUnitAppearance.BackColor2 = System.Drawing.SystemColors.Highlight;
            ubTableUnit.ItemSettings.AppearancesLarge.ActiveAppearance = _TableUnitAppearance;
            _TableUnitSmallApperance.BackColor = System.Drawing.SystemColors.Highlight;
            _TableUnitSmallApperance.BackColor2 = System.Drawing.SystemColors.Highlight;
            _TableUnitSmallApperance.ForeColor = System.Drawing.Color.Black;
            ubTableUnit.ItemSettings.AppearancesSmall.ActiveAppearance = _TableUnitSmallApperance;
            ubTableUnit.ItemSettings.HotTracking = Infragistics.Win.DefaultableBoolean.True;
            ubTableUnit.ItemSettings.HotTrackStyle = Infragistics.Win.UltraWinExplorerBar.ItemHotTrackStyle.Glow;
            ubTableUnit.ItemSettings.ReserveImageSpace = Infragistics.Win.DefaultableBoolean.False;
            ubTableUnit.ItemSettings.ShowInkButton = Infragistics.Win.ShowInkButton.Never;
            ubTableUnit.ItemSettings.Style = Infragistics.Win.UltraWinExplorerBar.ItemStyle.Compact;
            ubTableUnit.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
            ubTableUnit.Text = "Функції ";
            this.ubLeft.Groups.AddRange(new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup[] {
            ubCalcUnit,
            ubTableUnit});
            this.ubLeft.GroupSettings.Style = Infragistics.Win.UltraWinExplorerBar.GroupStyle.ExplorerBarView;
            this.ubLeft.GroupSpacing = 20;
            this.ubLeft.ItemSettings.UseDefaultImage = Infragistics.Win.DefaultableBoolean.False;
            this.ubLeft.Location = new System.Drawing.Point(0, 0);
            this.ubLeft.Name = "ubLeft";
            this.ubLeft.NavigationAllowGroupReorder = false;
            this.ubLeft.ShowDefaultContextMenu = false;
            this.ubLeft.Size = new System.Drawing.Size(262, 463);
            this.ubLeft.TabIndex = 10;
            this.ubLeft.UseOsThemes = Infragistics.Win.DefaultableBoolean.True;
            this.ubLeft.ViewStyle = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarViewStyle.Office2003;
            this.ubLeft.ItemCheckStateChanged += new Infragistics.Win.UltraWinExplorerBar.ItemCheckStateChangedEventHandler(this.ubLeft_ItemCheckStateChanged);
            this.ubLeft.GroupEnteredEditMode += new Infragistics.Win.UltraWinExplorerBar.GroupEnteredEditModeEventHandler(this.ubLeft_GroupEnteredEditMode);
            // 
            // FormVBScriptEditor
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(687, 463);
            this.Controls.Add(this.VBScriptEditor);
            this.Controls.Add(this.ubLeft);
            this.Name = "FormVBScriptEditor";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormVBScriptEditor_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.VBScriptEditor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ubLeft)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        #endregion
    }
}
