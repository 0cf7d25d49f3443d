/*
 * Shows a modal picker of an employee's payroll documents, grouped by period in a two-level grid.
 * On Load, LoadDoc fetches the documents and tags their columns with display hints. FillData then
 * builds one parent row for each distinct DT_RP date, relates it to the documents in a DataSet and
 * binds the result to the grid. Picking a document row with OK, Enter or a double-click copies its
 * CODE, RSUM, NAME and CHARCODE into the public fields and closes with OK. Escape or Cancel closes
 * with Cancel and leaves those fields at their defaults.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using DevExpress.XtraEditors;

using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;

using ZvitClientInterface;
using ZvitInterface;
using Common.UI;

using PayInterface;
using PayInterface.Envr;
using PayData;
using static PayData.Calculate;
using PayPublishedObjects;

using PayGUI.PayEnv;


namespace PayGUI.PayCalcPaper
{
    /// <summary>
    /// Выбор документа.
    /// </summary>
    public class DocChoice : FormZBase
    {
        #region Variables

        private long _IdPers;
        /// <summary>
        /// Both dates are replaced in the constructor; they are passed unchanged to GetDoc.
        /// </summary>
        private DateTime _Dtbeg = DateTime.MinValue;
        private DateTime _Dtend = DateTime.MinValue;

        private BindingSource _DtBind;

        private TDocType _Type;

        /// <summary>
        /// Result fields, filled by SetRes only after a document row is chosen. With no choice,
        /// _CodeRec and _RSum stay 0.
        /// </summary>
        public string _Charcode;
        public string _Name;
        public long _CodeRec;
        public double _RSum;

        #endregion

        #region Controls

        private Infragistics.Win.Misc.UltraPanel ultraPanelOper;
        private Infragistics.Win.Misc.UltraPanel upButton;
        private SimpleButton btCancel;
        private SimpleButton btOk;

        private Infragistics.Win.UltraWinGrid.UltraGrid ugPayCurr;

        private System.ComponentModel.IContainer components;

        #endregion


        #region Конструктор

        /// <summary>
        /// Конструктор.
        /// </summary>
        /// <param name="type">Тип</param>
        /// <param name="idpers">Код сотрудника.</param>
        /// <param name="dt_beg">Дата начала процесса (месяц начислений/1 число претендентов).</param>
        /// <param name="dt_end">Дата конца претендентов.</param>
        public DocChoice(TDocType type, long idpers, DateTime dt_beg, DateTime dt_end)
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
            // The extra button styling is skipped when the program runs in FormStart interop mode.
            if (Client.Globals.InteropMode != PrgInteropMode.FormStart)
                Common.UI.CustomControls.SetButtonsStyle(btCancel);

            _Type = type;

            _IdPers = idpers;
            _Dtbeg = dt_beg;
            _Dtend = dt_end;
            // Starting with empty strings means a caller reading the name fields after Cancel gets
            // "" rather than null.
            _Charcode = string.Empty;
            _Name = string.Empty;

            // Сформируем свойства.
            _DtBind = new BindingSource();

            // Определение событий.
            this.Load += new EventHandler(DocChoice_Load);
            // Only Escape is handled here; btCancel closes the form through its designer-set
            // DialogResult and has no handler.
            this.KeyDown += new KeyEventHandler(DocChoice_KeyDown);

            // Enter also reaches this handler, because btOk is the form's AcceptButton.
            btOk.Click += new EventHandler(btOk_Click);

            // Грид с документами.
            ugPayCurr.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(ugPayCurr_DoubleClickRow);

            // Установим цвет активной строки грида.
            Color color = Client.Globals.MainWindow.GetSubSysSubColor(SubSystems.Pay);
            // The same subsystem colour is used for active and selected rows, so the focused
            // document looks the same either way.
            ugPayCurr.DisplayLayout.Override.ActiveRowAppearance.BackColor = color;
            ugPayCurr.DisplayLayout.Override.SelectedRowAppearance.BackColor = color;
        }

        #endregion


        #region Form events

        /// <summary>
        /// Стартовые установки при загрузке страницы.
        /// </summary>
        private void DocChoice_Load(object sender, EventArgs e)
        {
            // The grid is filled on Load rather than in the constructor, so documents are fetched
            // only when the dialog is shown.
            FillData(ugPayCurr, _DtBind);
        }

        /// <summary>
        /// Обработка событий нажатия клавиш.
        /// </summary>
        private void DocChoice_KeyDown(object sender, KeyEventArgs e)
        {
            switch (e.KeyCode)
            {
                case Keys.Escape:
                    {
                        this.DialogResult = DialogResult.Cancel;
                        this.Close();
                    }
                    break;
            }
        }

        #endregion

        #region Функции.

        /// <summary>
        /// Нажатие на кнопку выбора.
        /// </summary>
        private void btOk_Click(object sender, EventArgs e)
        {
            // With no active row, nothing happens and the dialog stays open.
            if (ugPayCurr.ActiveRow == null) return;

            // Band 0 rows are period group rows and band 1 rows are documents; only a document can
            // be accepted. Pressing OK on a period row does nothing.
            if (ugPayCurr.ActiveRow.Band.Index == 1)
            {
                SetRes(ugPayCurr.ActiveRow);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #endregion

        #region Форма

        /// <summary>
        /// Нажгатие на документ.
        /// </summary>
        private void ugPayCurr_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
        {
            // A double-click on a period row is ignored in the same way, leaving it to expand or
            // collapse.
            if (e.Row == null) return;

            if (e.Row.Band.Index == 1)
            {
                SetRes(e.Row);
                this.DialogResult = DialogResult.OK;
                this.Close();
            }
        }

        #endregion

        #region Подготовка данных

        /// <summary>
        /// Подготовка данных для представления.
        /// </summary>
        /// <param name="grid">Грид в который выводятся реквизиты.</param>
        private void FillData(UltraGrid grid, BindingSource dtbind)
        {
            // The table and relation names come from this value: VO_DOC gives "MAINVO_DOC",
            // "RELVO_DOC" and "relMAINVO_DOC".
            const VO_TYPE type = VO_TYPE.VO_DOC;

            DataRow rdoc;

            PayData.Calculate.NOTPAYDataTable dtdoc = LoadDoc();

            // Установим список дат.
            List<System.DateTime> lst_dt = new List<DateTime>();

            // Collects the distinct DT_RP values in order of first appearance. Rows with a DBNull
            // date are skipped, so they get no period row.
            foreach (NOTPAYRow drow in dtdoc.Rows)
            {
                if (drow[dtdoc.DT_RPColumn.ColumnName] != DBNull.Value)
                {
                    if (!lst_dt.Contains(drow.DT_RP))
                        lst_dt.Add(drow.DT_RP);
                }
            }

            // Главная таблица даты.
            DataTable dtMain = new DataTable(getMainName(type));

            // DT_RP is the key column that the relation below joins to the child table's DT_RP.
            Env.Instance().Unit.AddColumn(dtMain, dtdoc.DT_RPColumn.ColumnName, dtdoc.DT_RPColumn.DataType, "", null, true, true, false, false);
            // In the parent table, NAME holds the readable period name shown for the group row.
            Env.Instance().Unit.AddColumn(dtMain, dtdoc.NAMEColumn.ColumnName, dtdoc.NAMEColumn.DataType, "", null, true, false, false, false);

            foreach (DateTime dt in lst_dt)
            {
                // Example: three documents, two sharing one period, give two parent rows.
                rdoc = dtMain.NewRow();
                rdoc[dtdoc.DT_RPColumn.ColumnName] = dt;
                rdoc[dtdoc.NAMEColumn.ColumnName] = Env.Instance().Utils.GetPeriodName(dt);

                rdoc.Table.Rows.Add(rdoc);
                // Marks the new rows as unchanged, so the bound data starts with no pending edits.
                rdoc.Table.AcceptChanges();
            }

            // Родительская таблица.
            dtdoc.TableName = getRelName(type);

            // Выполним связывание.
            DataSet ds = new DataSet();
            // Both tables must belong to the same DataSet before a relation between them can be
            // added.
            ds.Tables.Add(dtMain);
            ds.Tables.Add(dtdoc);

            // These lookups depend on the names from getMainName and getRelName matching the names
            // given to the two tables above.
            DataColumn dcol_main = ds.Tables[getMainName(type)].Columns[dtdoc.DT_RPColumn.ColumnName];
            DataColumn dcol_rel = ds.Tables[getRelName(type)].Columns[dtdoc.DT_RPColumn.ColumnName];

            // The relation needs unique parent dates. The distinct list above guarantees this, so
            // two documents on one period share one parent.
            ds.Relations.Add("relMAIN" + type.ToString(), dcol_main, dcol_rel);

            dtbind.DataSource = ds;
            // Bound to the DataSet, the grid shows the first table, dtMain, as band 0 and the
            // related documents as band 1.
            grid.DataSource = dtbind;

            // Обьеденим рабочие строки таблицы оплат.
            grid.Rows.ExpandAll(true);

            // Убираем ивы заголовок и разворачивание.
            grid.DisplayLayout.Bands[0].Expandable = false;
            // Band 0 shows only its group rows, with no column headers.
            grid.DisplayLayout.Bands[0].ColHeadersVisible = false;
            grid.DisplayLayout.Bands[0].Override.ExpansionIndicator = ShowExpansionIndicator.Default;

            // Отобразим сформированные колонки.
            Env.Instance().EnvView.SetViewGrid(grid, dtMain, 0);
            // Band 1 receives dtdoc, whose columns carry the hints set in LoadDoc.
            Env.Instance().EnvView.SetViewGrid(grid, dtdoc, 1);
        }

        /// <summary>
        /// Загрузка доступных документов.
        /// </summary>
        private PayData.Calculate.NOTPAYDataTable LoadDoc()
        {
            PayDoc.PayDocEdit doc = new PayGUI.PayDoc.PayDocEdit();
            PayData.Calculate.NOTPAYDataTable dt;

            // DOC documents are fetched from the start date only; any other type uses the range
            // from _Dtbeg to _Dtend.
            if (_Type == TDocType.DOC)
            {
                dt = doc.GetDoc(_IdPers, _Dtbeg, true);
            }
            else
            {
                dt = doc.GetDoc(_IdPers, _Dtbeg, _Dtend);
            }
            
            // Пометим скрытые колонки.
            dt.CODEColumn.ExtendedProperties.Add("invisible", 1);
            // These hints are added with Add, which throws if the column already holds the key, so
            // GetDoc must return columns without them.
            dt.DT_RPColumn.ExtendedProperties.Add("invisible", 1);
            dt.CDVOColumn.ExtendedProperties.Add("invisible", 1);
            dt.ASSOCIATEDColumn.ExtendedProperties.Add("invisible", 1);
            dt.GROUPPAYColumn.ExtendedProperties.Add("invisible", 1);

            // Пометим колонки только для чтения.
            dt.CODEColumn.ExtendedProperties.Add("readonly", 1);
            dt.DT_RPColumn.ExtendedProperties.Add("readonly", 1);
            dt.CDVOColumn.ExtendedProperties.Add("readonly", 1);
            dt.ASSOCIATEDColumn.ExtendedProperties.Add("readonly", 1);
            dt.GROUPPAYColumn.ExtendedProperties.Add("readonly", 1);

            // Every visible column is read-only as well, so the grid only serves for choosing.
            dt.CHARCODEColumn.ExtendedProperties.Add("readonly", 1);
            dt.NAMEColumn.ExtendedProperties.Add("readonly", 1);
            dt.DAYSColumn.ExtendedProperties.Add("readonly", 1);
            dt.HOURSColumn.ExtendedProperties.Add("readonly", 1);
            dt.RSUMColumn.ExtendedProperties.Add("readonly", 1);
            // RSUM also gets the formatdouble2 hint alongside its read-only flag.
            dt.RSUMColumn.ExtendedProperties.Add("formatdouble2", 1);

            // Выравнивание по горизонтали.
            dt.CHARCODEColumn.ExtendedProperties.Add("allign", HAlign.Left);
            // The key is spelled "allign" and must stay in that form to match whatever reads it.
            dt.NAMEColumn.ExtendedProperties.Add("allign", HAlign.Left);
            dt.DAYSColumn.ExtendedProperties.Add("allign", HAlign.Right);
            dt.HOURSColumn.ExtendedProperties.Add("allign", HAlign.Right);
            dt.RSUMColumn.ExtendedProperties.Add("allign", HAlign.Right);

            return dt;
        }

        /// <summary>
        /// Получение имени главной таблице.
        /// </summary>
        /// <param name="type">VO.</param>
        /// <returns>Название главной таблице.</returns>
        private string getMainName(VO_TYPE type)
        {
            // Example: VO_DOC gives "MAINVO_DOC"; the enum member name is appended as is.
            return "MAIN" + type.ToString();
        }

        /// <summary>
        /// Получение имени родительской таблице.
        /// </summary>
        /// <param name="type">VO.</param>
        /// <returns>Название родительской таблицы.</returns>
        private string getRelName(VO_TYPE type)
        {
            // Uses the same pattern with a "REL" prefix, for the document table that hangs under
            // the main table.
            return "REL" + type.ToString();
        }

        /// <summary>
        /// Сохранение реквизитов выбранного документа.
        /// </summary>
        /// <param name="row">Строка грида.</param>
        private void SetRes(UltraGridRow row)
        {
            // A null row leaves all result fields unchanged.
            if (row == null) return;

            // CODE is hidden in the grid but its cell still exists, so it can be read here. A
            // missing or DBNull cell keeps the field's previous value.
            if (row.Cells.Exists("CODE") && row.Cells["CODE"].Value != null && row.Cells["CODE"].Value != System.DBNull.Value)
                _CodeRec = long.Parse(row.Cells["CODE"].Value.ToString());

            // The value goes through ToString and double.Parse, both using the current culture. A
            // cell holding 1250.5 yields 1250.5.
            if (row.Cells.Exists("RSUM") && row.Cells["RSUM"].Value != null && row.Cells["RSUM"].Value != System.DBNull.Value)
                _RSum = double.Parse(row.Cells["RSUM"].Value.ToString());

            if (row.Cells.Exists("NAME") && row.Cells["NAME"].Value != null && row.Cells["NAME"].Value != System.DBNull.Value)
                _Name = row.Cells["NAME"].Value.ToString();

            // If CHARCODE is empty, _Charcode stays as the empty string set in the constructor.
            if (row.Cells.Exists("CHARCODE") && row.Cells["CHARCODE"].Value != null && row.Cells["CHARCODE"].Value != System.DBNull.Value)
                _Charcode = row.Cells["CHARCODE"].Value.ToString();
        }

        #endregion

        #region Designer

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit dispose, not from a finalizer.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            this.ultraPanelOper = new Infragistics.Win.Misc.UltraPanel();
            this.upButton = new Infragistics.Win.Misc.UltraPanel();
            this.btCancel = new DevExpress.XtraEditors.SimpleButton();
            this.btOk = new DevExpress.XtraEditors.SimpleButton();
            this.ugPayCurr = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraPanelOper.ClientArea.SuspendLayout();
            this.ultraPanelOper.SuspendLayout();
            this.upButton.ClientArea.SuspendLayout();
            this.upButton.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ugPayCurr)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraPanelOper
            // 
            this.ultraPanelOper.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            // 
            // ultraPanelOper.ClientArea
            // 
            this.ultraPanelOper.ClientArea.Controls.Add(this.upButton);
            this.ultraPanelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.ultraPanelOper.Location = new System.Drawing.Point(0, 286);
            this.ultraPanelOper.Name = "ultraPanelOper";
            this.ultraPanelOper.Size = new System.Drawing.Size(507, 34);
            this.ultraPanelOper.TabIndex = 134;
            this.ultraPanelOper.TabStop = false;
            // 
            // upButton
            // 
            // 
            // upButton.ClientArea
            // 
            this.upButton.ClientArea.Controls.Add(this.btCancel);
            this.upButton.ClientArea.Controls.Add(this.btOk);
            this.upButton.Dock = System.Windows.Forms.DockStyle.Right;
            this.upButton.Location = new System.Drawing.Point(255, 0);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(250, 32);
            this.upButton.TabIndex = 1;
            // 
            // btCancel
            // 
            this.btCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btCancel.Appearance.Options.UseFont = true;
            this.btCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btCancel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btCancel.Location = new System.Drawing.Point(136, 5);
            this.btCancel.Name = "btCancel";
            this.btCancel.Size = new System.Drawing.Size(100, 23);
            this.btCancel.TabIndex = 5;
            this.btCancel.Text = "Скасувати";
            // 
            // btOk
            // 
            this.btOk.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.btOk.Appearance.Options.UseFont = true;
            this.btOk.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.btOk.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.btOk.Location = new System.Drawing.Point(26, 5);
            this.btOk.Name = "btOk";
            this.btOk.Size = new System.Drawing.Size(100, 23);
            this.btOk.TabIndex = 4;
            this.btOk.Text = "Зберегти";
            // 
            // ugPayCurr
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.ButtonFace;
            this.ugPayCurr.DisplayLayout.Appearance = appearance1;
            this.ugPayCurr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPayCurr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPayCurr.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPayCurr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ugPayCurr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ugPayCurr.DisplayLayout.GroupByBox.Hidden = true;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ugPayCurr.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ugPayCurr.DisplayLayout.MaxColScrollRegions = 1;
            this.ugPayCurr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ugPayCurr.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ugPayCurr.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ugPayCurr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ugPayCurr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ugPayCurr.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ugPayCurr.DisplayLayout.Override.CellAppearance = appearance8;
            this.ugPayCurr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ugPayCurr.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ugPayCurr.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ugPayCurr.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ugPayCurr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ugPayCurr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ugPayCurr.DisplayLayout.Override.RowAppearance = appearance11;
            this.ugPayCurr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ugPayCurr.DisplayLayout.Override.TemplateAddRowAppearance = appearance13;
            this.ugPayCurr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ugPayCurr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.ugPayCurr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.ugPayCurr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ugPayCurr.Location = new System.Drawing.Point(0, 0);
            this.ugPayCurr.Name = "ugPayCurr";
            this.ugPayCurr.Size = new System.Drawing.Size(507, 286);
            this.ugPayCurr.TabIndex = 135;
            this.ugPayCurr.Text = "ultraGrid2";
            // 
            // DocChoice
            // 
            this.AcceptButton = this.btOk;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 320);
            this.Controls.Add(this.ugPayCurr);
            this.Controls.Add(this.ultraPanelOper);
            this.Name = "DocChoice";
            this.Text = "Вибір документа";
            this.ultraPanelOper.ClientArea.ResumeLayout(false);
            this.ultraPanelOper.ResumeLayout(false);
            this.upButton.ClientArea.ResumeLayout(false);
            this.upButton.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ugPayCurr)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
