using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;

using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinListView;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinToolTip;

using TXTextControl;

using ZvitClientInterface.Client;
using ZvitInterface;
using ZvitInterface.RTFDoc;

using ToolTip = System.Windows.Forms.ToolTip;

namespace EvreTix.RTFDoc.RTFDsgn
{
    /// <summary>
    /// The designer form's missing piece: its constructor without a template and the layout its other pieces use
    /// (the toolbar with every tool the pieces name by their Tl*/TOOL_* keys, the view buttons among them checkable, the
    /// stage tabs tagged Stage1..Stage8 (Stage4 keyed "Script"), the template's caption, code, group, comment and
    /// audit fields, the field's evaluation editor with its formula list, the text's context menus, the design container
    /// with the text, its trees and panels), laid out plainly; the template's own state (the firm's system fields, the
    /// parts, the text's file and drag handlers, the property panel) is made here as the sibling UCRtfGalsaRixDsgn makes
    /// its own.
    /// </summary>
    public partial class FormRTFDsgn
    {
        private static readonly string[] StateTools =
        {
            TOOL_EDITPREVIEW, TOOL_MORIENTED, TOOL_SCRIPT, TOOL_STRUCT, TOOL_TEXT, TlTableGridLines, TlTableOddView,
            TlViewDockReestrStruct, TlViewDraft, TlViewHorizontalRuler, TlViewPageLayout, TlViewStatusBar,
            TlViewSystemStructure, TlViewVerticalRuler, TlNumNone, TlNumerationByMonth, TlNumerationByYear
        };

        // each tool's caption by what it does: the code's own words where it has them (the design container's buttons, the
        // text's context menus, the panes, the header and footer tools' texts), the stages as their tabs
        private static readonly Dictionary<string, string> ToolCaptions = new Dictionary<string, string>
        {
            { "exit", "Вихід" }, { "save", "Зберегти" }, { "print", "Друк" }, { "printPreview", "Попередній перегляд" },
            { "signsett", "Налаштування підписів" }, { "ediSettings", "Налаштування EDI" },
            { "edit_template", "Властивості шаблону" }, { "Файл", "Файл" }, { "Правка", "Правка" },
            { "view_stage1", "Етап 1" }, { "view_stage2", "Етап 2" }, { "view_stage3", "Етап 3" },
            { "view_stage4", "Етап 4" }, { "view_stage5", "Етап 5" }, { "add", "Додати" }, { "add_field", "Створити поле" },
            { "add_doc_table", "Створити динамічну таблицю" }, { "add_table", "Вставити таблицю..." },
            { "add_spr", "Додати довідник" }, { "add_sysfld", "Додати поле з \"Картки установи\"" },
            { "ins_fld", "Вставити поле" }, { "edit", "Змінити поле" }, { "del", "Видалити поле" },
            { "font_italic", "Додати рядок таблиці" }, { "cut", "Вирізати" }, { "copy", "Копіювати" },
            { "paste", "Вставити" }, { "delete", "Видалити" }, { "undo", "Скасувати" }, { "rendo", "Повторити" },
            { "find", "Знайти" }, { "columns", "Колонки..." }, { "PageParams", "Параметри сторінки..." },
            { "SwitchHF", "Верхній/нижній колонтитул" }, { "GoToNormalHF", "Перейти до попереднього..." },
            { "GoToFirstHF", "Перейти до наступного..." }, { "RemoveHF", "Видалити колонтитул" },
            { "Comment", "Закоментувати" }, { "Uncomment", "Розкоментувати" }, { "StartDbg", "Почати налагодження" },
            { "StopDbg", "Зупинити налагодження" }, { "view", "Вигляд" }, { "viewPageLayout", "Розмітка сторінки" },
            { "viewDraft", "Чернетка" }, { "viewHeadersAndFooters", "Колонтитули" }, { "viewStatusBar", "Рядок стану" },
            { "viewHorizontalRuler", "Горизонтальна лінійка" }, { "viewVerticalRuler", "Вертикальна лінійка" },
            { "viewSystemStructure", "Структура системи" }, { "viewDockReestrStruct", "Реєстр шаблонів" },
            { "format", "Формат" }, { "formatCharacter", "Шрифт..." }, { "formatParagraph", "Абзац..." },
            { "formatTabs", "Табуляція..." }, { "formatAttributes", "Список..." },
            { "formatIncreaseLevel", "Збільшити рівень" }, { "formatDecreaseLevel", "Зменшити рівень" },
            { "formatArabicNumbers", "Нумерація 1, 2, 3" }, { "formatCapitalLetters", "Нумерація A, B, C" },
            { "formatLetters", "Нумерація a, b, c" }, { "formatRomanNumbers", "Нумерація I, II, III" },
            { "formatSmallRomanNumbers", "Нумерація i, ii, iii" }, { "formatBullets", "Маркери" },
            { "formatHeadersAndFooters", "Колонтитули..." }, { "formatStyles", "Стилі..." },
            { "formatImage", "Формат зображення..." }, { "formatTextFrame", "Формат рамки..." },
            { "formatTextColor", "Колір тексту" }, { "formatTextBackgroundColor", "Колір фону тексту" },
            { "formatDocumentBackgroundColor", "Колір фону документа" }, { "formatHyperLink", "Гіперпосилання..." },
            { "insert", "Вставка" }, { "insertFile", "Вставити файл..." }, { "insertImage", "Вставити зображення..." },
            { "tlInsertFrame", "Вставити рамку" }, { "insertTextFrame", "Вставити текстову рамку" },
            { "insertBreak", "Вставити розрив..." }, { "insertPageNumber", "Вставити номер сторінки..." },
            { "insertHyperLink", "Вставити гіперпосилання..." }, { "table", "Таблиця" },
            { "tableInsert", "Вставити в таблицю" }, { "tableInsertTable", "Вставити таблицю..." },
            { "tableInsertColumnToTheLeft", "Стовпець ліворуч" }, { "tableInsertColumnToTheRight", "Стовпець праворуч" },
            { "tableInsertRowAbove", "Рядок вище" }, { "tableInsertRowBelow", "Рядок нижче" },
            { "tlTblGrouping", "Групування рядків" }, { "tableDelete", "Видалити з таблиці" },
            { "tableDeleteTable", "Видалити таблицю" }, { "tableDeleteColumn", "Видалити стовпець" },
            { "tableDeleteRows", "Видалити рядки" }, { "tableSplit", "Розділити таблицю" },
            { "tableSplitAbove", "Розділити вище" }, { "tableSplitBelow", "Розділити нижче" },
            { "tableSelect", "Виділити" }, { "tableSelectTable", "Виділити таблицю" },
            { "tableSelectRow", "Виділити рядок" }, { "tableSelectCell", "Виділити комірку" },
            { "tableGridLines", "Лінії сітки" }, { "tableProperties", "Властивості таблиці..." },
            { "tableMerge", "Об'єднати комірки" }, { "tableOddView", "Виділяти непарні рядки" },
            { "sbtNumNone", "Без нумерації" }, { "sbtByYear", "Нумерація за рік" }, { "sbtByMonth", "Нумерація за місяць" }
        };

        public FormRTFDsgn()
        {
            _CurrentView = ViewKind.Template;
            _SelectedStage = Stages.Stage2;
            _RTFDocTmplDataList = new List<ZRTFTemplateImplData>();
            _HighlightColor = Color.Yellow;
            InitializeComponent();

            _TabHeaderHeight = uTabStripStages.Height;
            _TxFileHandler = new TxFileHandler(_UCRtfDocDsgnContainer.TxTC, "Шаблон");
            _TxTxFileDragDrop = new TxFileDragDropHandler();
            _EditPropHandler = new DsgnRtfPropInfoAdapter1(_UCRtfDocDsgnContainer.PanelFieldProp, "ultraLabel5");
            _SysFldTable = ObjHelper.GetReps.FillSysFields(Globals.CurrentFirm);
            _RdParts = ObjHelper.GetRTFTmpl.GetParts();
            SubscribeToContainerEvents();
        }

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            SuspendLayout();
            Text = "Дизайнер шаблону";
            Size = new Size(1200, 800);
            StartPosition = FormStartPosition.CenterScreen;

            _UCRtfDocDsgnContainer = new UCRtfDocDsgnContainer { Dock = DockStyle.Fill };

            // the template's caption: code, name, group, comment, who made and changed it
            uPanelTemplateCaption = new UltraPanel { Dock = DockStyle.Top, Height = 110 };
            ultraGroupBox1 = new UltraGroupBox { Text = "Шаблон", Dock = DockStyle.Left, Width = 520 };
            ultraLabel2 = new UltraLabel { Text = "Код", Left = 8, Top = 20, Width = 90 };
            edCharCode = new UltraTextEditor { Left = 100, Top = 18, Width = 140 };
            ultraLabel1 = new UltraLabel { Text = "Назва", Left = 8, Top = 46, Width = 90 };
            edCaption = new UltraTextEditor { Left = 100, Top = 44, Width = 400 };
            ultraLabel12 = new UltraLabel { Text = "Група", Left = 8, Top = 72, Width = 90 };
            edTmplGrp = new UltraTextEditor { Left = 100, Top = 70, Width = 400, ReadOnly = true };
            ultraGroupBox1.Controls.AddRange(new Control[] { ultraLabel2, edCharCode, ultraLabel1, edCaption, ultraLabel12, edTmplGrp });
            ultraGroupBox2 = new UltraGroupBox { Text = "Аудит", Dock = DockStyle.Right, Width = 360 };
            ultraLabel13 = new UltraLabel { Text = "Створив", Left = 8, Top = 20, Width = 80 };
            edCrtUser = new UltraTextEditor { Left = 90, Top = 18, Width = 140, ReadOnly = true };
            edCrtDate = new UltraDateTimeEditor { Left = 236, Top = 18, Width = 110, ReadOnly = true };
            ultraLabel14 = new UltraLabel { Text = "Змінив", Left = 8, Top = 46, Width = 80 };
            edModUser = new UltraTextEditor { Left = 90, Top = 44, Width = 140, ReadOnly = true };
            edModDate = new UltraDateTimeEditor { Left = 236, Top = 44, Width = 110, ReadOnly = true };
            ultraLabel15 = new UltraLabel { Text = "Дата", Left = 236, Top = 72, Width = 80 };
            ultraLabel16 = new UltraLabel { Text = string.Empty, Left = 90, Top = 72, Width = 80 };
            ultraGroupBox2.Controls.AddRange(new Control[] { ultraLabel13, edCrtUser, edCrtDate, ultraLabel14, edModUser, edModDate, ultraLabel15, ultraLabel16 });
            ultraGroupBox4 = new UltraGroupBox { Text = "Коментар", Dock = DockStyle.Fill };
            edComment = new UltraTextEditor { Dock = DockStyle.Fill, Multiline = true };
            ultraGroupBox4.Controls.Add(edComment);
            uPanelTemplateCaption.ClientArea.Controls.AddRange(new Control[] { ultraGroupBox4, ultraGroupBox1, ultraGroupBox2 });

            // the field's evaluation (formula) with the list of formulas to paste
            uPanelEvaluation = new UltraPanel { Dock = DockStyle.Bottom, Height = 56 };
            ultraGroupBox3 = new UltraGroupBox { Text = "Обчислення поля", Dock = DockStyle.Fill };
            ultraLabel17 = new UltraLabel { Text = "Поле", Left = 8, Top = 22, Width = 50 };
            uTxEdFldName = new UltraTextEditor { Left = 60, Top = 20, Width = 160, ReadOnly = true };
            uTxEdEvaluation = new UltraTextEditor { Left = 226, Top = 20, Width = 700 };
            uTxEdEvaluation.Enter += uTxEdEvaluation_Enter;
            uTxEdEvaluation.EditorButtonClick += uTxEdEvaluation_EditorButtonClick;
            ultraGroupBox3.Controls.AddRange(new Control[] { ultraLabel17, uTxEdFldName, uTxEdEvaluation });
            uPanelEvaluation.ClientArea.Controls.Add(ultraGroupBox3);
            ultraListViewFormula = new UltraListView { Width = 300, Height = 200, Visible = false };
            ultraListViewFormula.Click += ultraListViewFormula_Click;
            timerDelFldStr = new Timer(components) { Interval = 500 };

            // the stages of the template's making, as tabs over the design container
            uTabStripStages = new UltraTabStripControl { Dock = DockStyle.Bottom, Height = 28 };
            for (int stage = 1; stage <= 8; stage++)
            {
                UltraTab tab = uTabStripStages.Tabs.Add(stage == 4 ? "Script" : "Stage" + stage, "Етап " + stage);
                tab.Tag = "Stage" + stage;
            }
            uTabStripStages.SelectedTabChanged += uTabStripStages_SelectedTabChanged;
            ultraTabSharedControlsPage1 = new UltraTabSharedControlsPage();
            ultraTabStripControl1 = new UltraTabStripControl { Visible = false };
            ultraTabSharedControlsPage2 = new UltraTabSharedControlsPage();
            ultraPanel1 = new UltraPanel { Dock = DockStyle.Fill };
            ultraPanel1.ClientArea.Controls.Add(_UCRtfDocDsgnContainer);
            ultraPanel1.ClientArea.Controls.Add(uPanelEvaluation);

            // the text's button bar
            uPanelTxtBtBar = new UltraPanel { Dock = DockStyle.Top, Height = 28 };
            buttonBar1 = new ButtonBar { Dock = DockStyle.Fill };
            uPanelTxtBtBar.ClientArea.Controls.Add(buttonBar1);

            tpMgr = new UltraToolTipManager(components);
            tpField = new ToolTip(components);

            InitializeContextMenus();
            InitializeToolbars();

            Controls.Add(ultraPanel1);
            Controls.Add(uTabStripStages);
            Controls.Add(uPanelTxtBtBar);
            Controls.Add(uPanelTemplateCaption);
            Controls.Add(_FormDogDsgn_Toolbars_Dock_Area_Left);
            Controls.Add(_FormDogDsgn_Toolbars_Dock_Area_Right);
            Controls.Add(_FormDogDsgn_Toolbars_Dock_Area_Bottom);
            Controls.Add(_FormDogDsgn_Toolbars_Dock_Area_Top);
            Load += FormRTFDsgn_Load;
            Shown += FormRTFDsgn_Shown;
            FormClosing += FormRTFDsgn_FormClosing;
            ResumeLayout(false);
        }

        private void InitializeToolbars()
        {
            tbManager = new UltraToolbarsManager(components) { DockWithinContainer = this };
            _FormDogDsgn_Toolbars_Dock_Area_Left = new UltraToolbarsDockArea { Dock = DockStyle.Left, Width = 0 };
            _FormDogDsgn_Toolbars_Dock_Area_Right = new UltraToolbarsDockArea { Dock = DockStyle.Right, Width = 0 };
            _FormDogDsgn_Toolbars_Dock_Area_Top = new UltraToolbarsDockArea { Dock = DockStyle.Top, Height = 28 };
            _FormDogDsgn_Toolbars_Dock_Area_Bottom = new UltraToolbarsDockArea { Dock = DockStyle.Bottom, Height = 0 };

            // every tool the pieces name by a constant, under the constant's value
            string[] keys = typeof(FormRTFDsgn).GetFields(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .Where(f => f.IsLiteral && f.FieldType == typeof(string) && (f.Name.StartsWith("Tl") || f.Name.StartsWith("TOOL_")))
                .Select(f => (string)f.GetRawConstantValue()).Distinct().ToArray();
            foreach (string key in keys)
            {
                ToolBase tool = StateTools.Contains(key) ? new StateButtonTool(key) : (ToolBase)new ButtonTool(key);
                tool.SharedProps.Caption = ToolCaptions[key];
                tbManager.Tools.Add(tool);
            }
            tbManager.Tools.Add(new PopupMenuTool("pmNumeration") { SharedProps = { Caption = "Нумерація" } });

            // the file and view tools, the text's tools, the table's tools
            UltraToolbar main = tbManager.Toolbars.AddToolbar("Main");
            UltraToolbar text = tbManager.Toolbars.AddToolbar("Text");
            UltraToolbar table = tbManager.Toolbars.AddToolbar("Table");
            foreach (string key in keys)
            {
                UltraToolbar toolbar = key.StartsWith("table", StringComparison.OrdinalIgnoreCase) ? table
                    : StateTools.Contains(key) || key == TOOL_PRINT || key == TOOL_EXIT ? main : text;
                toolbar.Tools.AddTool(key);
            }
            main.Tools.AddTool("pmNumeration");
            tbManager.ToolClick += tbManager_ToolClick;
            tbManager.BeforeToolDropdown += tbManager_BeforeToolDropdown;
        }

        private void InitializeContextMenus()
        {
            ContextMenu_Text = new ContextMenuStrip(components);
            ContextMenu_Text_Cut = new ToolStripMenuItem("Вирізати", null, ContextMenu_Text_Cut_Click);
            ContextMenu_Text_Copy = new ToolStripMenuItem("Копіювати", null, ContextMenu_Text_Copy_Click);
            ContextMenu_Text_Paste = new ToolStripMenuItem("Вставити", null, ContextMenu_Text_Paste_Click);
            menuItem1 = new ToolStripSeparator();
            ContextMenu_Text_Character = new ToolStripMenuItem("Шрифт...", null, ContextMenu_Text_Character_Click);
            ContextMenu_Text_Paragraph = new ToolStripMenuItem("Абзац...", null, ContextMenu_Text_Paragraph_Click);
            ContextMenu_Text_BulletsAndNumbering = new ToolStripMenuItem("Список...", null, ContextMenu_Text_BulletsAndNumbering_Click);
            ContextMenu_Text_InsertTable = new ToolStripMenuItem("Вставити таблицю...", null, ContextMenu_Text_InsertTable_Click);
            ContextMenu_Text_TableProperties = new ToolStripMenuItem("Властивості таблиці...", null, ContextMenu_Text_TableProperties_Click);
            ContextMenu_Text_TableMerge = new ToolStripMenuItem("Об'єднати комірки", null, ContextMenu_Text_TableMerge_Click);
            testToolStripMenuItem = new ToolStripMenuItem { Visible = false };
            ContextMenu_Text.Items.AddRange(new ToolStripItem[] { ContextMenu_Text_Cut, ContextMenu_Text_Copy, ContextMenu_Text_Paste, menuItem1,
                ContextMenu_Text_Character, ContextMenu_Text_Paragraph, ContextMenu_Text_BulletsAndNumbering, ContextMenu_Text_InsertTable,
                ContextMenu_Text_TableProperties, ContextMenu_Text_TableMerge, testToolStripMenuItem });
            ContextMenu_Text.Opening += (sender, e) => ContextMenu_Text_Popup(sender, e);

            ContextMenu_Images = new ContextMenuStrip(components);
            ContextMenu_Images_Cut = new ToolStripMenuItem("Вирізати", null, ContextMenu_Images_Cut_Click);
            ContextMenu_Images_Copy = new ToolStripMenuItem("Копіювати", null, ContextMenu_Images_Copy_Click);
            ContextMenu_Images_Paste = new ToolStripMenuItem("Вставити", null, ContextMenu_Images_Paste_Click);
            menuItem2 = new ToolStripSeparator();
            ContextMenu_Images_FormatImage = new ToolStripMenuItem("Формат зображення...", null, ContextMenu_Images_FormatImage_Click);
            ContextMenu_Images.Items.AddRange(new ToolStripItem[] { ContextMenu_Images_Cut, ContextMenu_Images_Copy, ContextMenu_Images_Paste, menuItem2, ContextMenu_Images_FormatImage });
            ContextMenu_Images.Opening += (sender, e) => ContextMenu_Images_Popup(sender, e);

            ContextMenu_TextFrames = new ContextMenuStrip(components);
            ContextMenu_TextFrames_Cut = new ToolStripMenuItem("Вирізати", null, ContextMenu_TextFrames_Cut_Click);
            ContextMenu_TextFrames_Copy = new ToolStripMenuItem("Копіювати", null, ContextMenu_TextFrames_Copy_Click);
            ContextMenu_TextFrames_Paste = new ToolStripMenuItem("Вставити", null, ContextMenu_TextFrames_Paste_Click);
            ContextMenu_TextFrames_FormatTextFrame = new ToolStripMenuItem("Формат рамки...", null, ContextMenu_TextFrames_FormatTextFrame_Click);
            ContextMenu_TextFrames.Items.AddRange(new ToolStripItem[] { ContextMenu_TextFrames_Cut, ContextMenu_TextFrames_Copy, ContextMenu_TextFrames_Paste, ContextMenu_TextFrames_FormatTextFrame });
            ContextMenu_TextFrames.Opening += (sender, e) => ContextMenu_TextFrames_Popup(sender, e);
        }
    }
}
