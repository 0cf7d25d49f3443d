/*
 * Lists the current firm's documents that `GetBrokenDocs` returns, lets the user tick rows and
 * re-signs the ticked ones. Load calls `QueryBrokenData`, which binds the result table to the
 * grid; `InitializeRow` then shows check results as images and locks rows with direction
 * "Отриманий". The resign button runs three steps in order. `IsAnySelected` fills `dtSelected`,
 * `SetDuplicateTheSelectedDocs` turns it into copy codes in `dictCCNew`, and `ReSign` sends those
 * documents through `PDRstUtils.SendPartner`. The form is hidden while this runs and shown again
 * on failure, when there is nothing to send, or by the refresh callbacks.
 */
using MELVILIA.Config;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;
using ZvitClientInterface;
using ZvitInterface;
using ZvitInterface.Adm;

namespace EvreTix.RTFDoc
{
    public class FormBrokenDocsList : FormZBase
    {
        /// <summary>
        /// Name of the check-result column; `InitializeRow` finds the cell by this name and
        /// replaces the two known texts with images.
        /// </summary>
        const string checkColName = "Наявність копії документа";
        /// <summary>
        /// `dtAllFound` is the last query result and the grid's data source. Column 0 is the tick,
        /// 8 is the copy status and 9 is the direction. `dtSelected` is rebuilt on every resign
        /// click.
        /// </summary>
        DataTable dtAllFound;
        DataTable dtSelected;   //Обрані, відфільтровані (видимі рядки)
        /// <summary>
        /// Handle returned by `ShowWait`; `FormClosed` passes it to `HideWait` and clears it.
        /// </summary>
        object waitPer;

        private IContainer components;
        private UltraGrid ultraGridBrokenDocs;
        private Infragistics.Win.UltraWinDataSource.UltraDataSource ultraDataSource1;
        private Button btnRefresh;
        private Button btnResign;
        private Label label1;

        /// <summary>
        /// Список документів в статусі відмови
        /// </summary>
        public FormBrokenDocsList()
        {
            InitializeComponent();
           
            // A new instance always has `waitPer` null, so the wait indicator is shown on every
            // construction.
            if (waitPer == null)
            {
                waitPer = Client.Globals.MainWindow.ShowWait("Триває процедура перепідписання...");
            }
        }

        private void FormBrokenDocsList_Load(object sender, EventArgs e)
        {
            // Data is bound first so the column-index layout below applies to the bound table's
            // columns; the count guards skip that layout when no columns were produced.
            QueryBrokenData();

            if (ultraGridBrokenDocs.DisplayLayout.Bands[0].Columns.Count > 0)
            {
                // Column 0 becomes the tick column, with a checkbox in its header synchronized
                // with the cells.
                ultraGridBrokenDocs.DisplayLayout.Bands[0].Columns[0].IgnoreMultiCellOperation = DefaultableBoolean.False;
                ultraGridBrokenDocs.DisplayLayout.Bands[0].Columns[0].Width = 107;
                ultraGridBrokenDocs.DisplayLayout.Bands[0].Columns[0].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.CheckBox;
                ultraGridBrokenDocs.DisplayLayout.Bands[0].Columns[0].Header.CheckBoxVisibility = HeaderCheckBoxVisibility.WhenUsingCheckEditor;
                ultraGridBrokenDocs.DisplayLayout.Bands[0].Columns[0].Header.CheckBoxSynchronization = HeaderCheckBoxSynchronization.Default;
                ultraGridBrokenDocs.DisplayLayout.Bands[0].Columns[0].Header.Caption = "";
                ultraGridBrokenDocs.DisplayLayout.Bands[0].CardSettings.AutoFit = true;
            }

            // The count check guarantees that indexes 10 and 11 exist before they are hidden.
            // Column 3 gets numeric sorting, and row filtering is enabled for columns 0–9 except
            // 7.
            if (ultraGridBrokenDocs.DisplayLayout.Bands[0].Columns.Count > 11)
            {
                ultraGridBrokenDocs.DisplayLayout.Bands[0].Columns[10].Hidden = true;
                ultraGridBrokenDocs.DisplayLayout.Bands[0].Columns[11].Hidden = true;
                NumberSortComparer numberSortComparer = new NumberSortComparer();
                ultraGridBrokenDocs.DisplayLayout.Bands[0].Columns[3].SortComparer = numberSortComparer;
                for (int i = 0; i < 10; i++)
                {
                    if (i != 7)
                    {
                        ultraGridBrokenDocs.DisplayLayout.Bands[0].Columns[i].AllowRowFiltering = DefaultableBoolean.True;
                    }
                }
            }

            ultraGridBrokenDocs.DisplayLayout.AutoFitStyle = AutoFitStyle.ResizeAllColumns;
            ultraGridBrokenDocs.DisplayLayout.Override.TipStyleScroll = TipStyle.Hide;
        }

        private void QueryBrokenData()
        {
            // The grid always shows whatever `GetBrokenDocs` returns for the current firm.
            dtAllFound = ObjHelper.GetReps.GetBrokenDocs(Client.Globals.CurrentFirm);
            ultraGridBrokenDocs.DataSource = dtAllFound;

            // Both buttons are enabled only when at least one row came back.
            if (dtAllFound != null && dtAllFound.Rows.Count > 0)
            {
                EnableBtns(true);
            }
            else
            {
                EnableBtns(false);
            }
        }

        private void EnableBtns(bool enabled)
        {
            btnResign.Enabled = enabled;
            btnResign.Invalidate();
            btnRefresh.Enabled = enabled;
            btnRefresh.Invalidate();
        }

        private void UltraGridBrokenDocs_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            // Only the exact texts "X - (червоний)" and "V - (зелений)", after trimming, map to
            // images; any other value stays as text. When an image is chosen, the text is cleared
            // so only the image shows.
            if (e.Row.Cells.Exists(checkColName))
            {
                var cell = e.Row.Cells[checkColName];
                var val = cell.Value;
                Image img = null;
                if (val != DBNull.Value)
                {
                    string checkResult = Convert.ToString(val).Trim();
                    switch (checkResult)
                    {
                        case "X - (червоний)":
                            img = Properties.Resources.closesmallred;
                            break;
                        case "V - (зелений)":
                            img = Properties.Resources.chk1;
                            break;
                        default:
                            break;
                    }
                }
                if (img != null)
                {
                    cell.Value = string.Empty;
                    cell.Appearance.ImageBackground = img;
                }
            }

            // Received documents are disabled and unticked so they cannot be selected; unlike the
            // check column, this column is read without an existence check.
            var cellMasFin = e.Row.Cells["Напрямок"];
            if (cellMasFin.Value != DBNull.Value && cellMasFin.Value.ToString().Trim() == "Отриманий")
            {
                e.Row.Activation = Activation.Disabled;
                e.Row.Cells[0].Value = false;
            }

            // Rows hidden by a filter are unticked so hidden rows are never re-signed.
            if (e.Row.IsFilteredOut)
            {
                e.Row.Cells[0].Value = false;
            }
        }

        private void BtnRefresh_Click(object sender, EventArgs e)
        {
            // This handler is also the `SendPartner` callback while the form is hidden, so it
            // makes the form visible before requerying.
            if (!this.Visible) { this.Visible = true; }

            QueryBrokenData();
            this.ultraGridBrokenDocs.Refresh();
            this.ultraGridBrokenDocs.DisplayLayout.RefreshFilters();
        }

        private void BtnResign_Click(object sender, EventArgs e)
        {
            // `IsAnySelected` also fills `dtSelected`, which `SetDuplicateTheSelectedDocs` reads,
            // so this order must be kept.
            if (!IsAnySelected())
                return;

            // The form stays hidden until `ReSign` or a callback shows it again; an exception from
            // `ReSign` shows it here.
            this.Visible = false;
            SetDuplicateTheSelectedDocs();

            try
            {
                ReSign();
            }
            catch (Exception ex)
            {
                Logger.LogException(ex);
                this.Visible = true;
            }
        }

        private bool IsAnySelected()
        {
            // Filters may have changed since the rows were initialized, so filtered-out rows are
            // unticked again before the ticks are read.
            foreach (UltraGridRow row in ultraGridBrokenDocs.Rows)
            {
                if (row.IsFilteredOut)
                {
                    row.Cells[0].Value = false;
                }
            }

            // `Clone` copies only the schema. The ticked rows whose column 8 status is not final
            // are then imported. For example, a ticked row with status "Доставлено" is skipped.
            dtSelected = dtAllFound.Clone();

            dtAllFound.AsEnumerable().Where(row => Convert.ToBoolean(row[0]) && !IsFinalStatus(row[8])).ToList().ForEach(row => dtSelected.ImportRow(row));

            if (dtSelected.Rows.Count == 0)
            {
                MsgBox.Show("Відсутні документи для перепідписання");
                return false;
            }
            return true;
        }

        private bool IsFinalStatus(object copySttObj)
        {
            // A null or DBNull status counts as not final.
            return copySttObj != null && copySttObj != DBNull.Value && IsInFinal(copySttObj);
        }

        private static bool IsInFinal(object copySttObj)
        {
            try
            {
                string copyName = Convert.ToString(copySttObj).Trim();
                // The four final statuses are compared case-insensitively after trimming; any
                // conversion exception yields false.
                if (copyName.Equals("Відправлено", StringComparison.OrdinalIgnoreCase) ||
                    copyName.Equals("Доставлено", StringComparison.OrdinalIgnoreCase) ||
                    copyName.Equals("Затверджений", StringComparison.OrdinalIgnoreCase) ||
                    copyName.Equals("Відхилений", StringComparison.OrdinalIgnoreCase))
                {
                    return true;
                }
            }
            catch (Exception)
            {
            }
            return false;
        }

        /// <summary>
        /// Filled by `SetDuplicateTheSelectedDocs` and read by `ReSign`; the key is the copy's card
        /// code.
        /// </summary>
        Dictionary<long, long> dictCCNew = new Dictionary<long, long>();    //CARDCODECOPY, CARDCODECOPYINT
        /// <summary>
        /// Card codes that already had a copy or were duplicated successfully in this pass.
        /// </summary>
        List<long> listCC_duplicated = new List<long>();


        private void SetDuplicateTheSelectedDocs()
        {
            // Both collections start empty on each resign click.
            dictCCNew.Clear();
            listCC_duplicated.Clear();

            foreach (DataRow r in dtSelected.Rows)
            {
                if (r == null) continue;
                try
                {

                    // Repeats the grid's exclusions by index. Unlike `InitializeRow`, the
                    // direction is compared here without trimming.
                    var objMasStt = r[9]; //Напрямок
                    if (objMasStt != null && objMasStt != DBNull.Value &&
                        Convert.ToString(objMasStt).Equals("Отриманий"))
                    {
                        continue;//Недоступні для редагування
                    }

                    var objCopyStt = r[8]; //Статус копії документа

                    if (objCopyStt != null && objCopyStt != DBNull.Value && IsInFinal(objCopyStt))
                    {
                        continue;//Недоступні для редагування
                    }

                    long CARDCODE = Convert.ToInt64(r["CARDCODE"]);
                    var OBJCARDCODECOPYINT = r["CARDCODECOPYINT"];

                    //Рядки з не пустими CARDCODECOPYINT - вже є копії
                    if (OBJCARDCODECOPYINT != null && OBJCARDCODECOPYINT != DBNull.Value && !String.IsNullOrEmpty(Convert.ToString(OBJCARDCODECOPYINT).Trim()))
                    {
                        listCC_duplicated.Add(CARDCODE);
                        continue;
                    }

                    // Only codes whose duplication returned true are kept; an exception on one row
                    // is logged and the loop moves on.
                    if (ObjHelper.GetReps.DuplicateTheDoc(CARDCODE))
                    {
                        listCC_duplicated.Add(CARDCODE);
                    }
                }
                catch (Exception ex)
                {
                    Logger.LogError("DuplicateTheSelectedDocs() : " + ex.Message);
                }
            }

            // The second pass looks up copy codes for every kept card code and skips a lookup that
            // fails or returns copy code -1. Both variables are reused through `ref`.
            long CARDCODECOPY = 0, CARDCODECOPYINT = 0;
            foreach (var CARDCODE in listCC_duplicated)
            {
                if (ObjHelper.GetReps.GetCardCodeCopyByCardCode(CARDCODE, ref CARDCODECOPY, ref CARDCODECOPYINT) && CARDCODECOPY != -1)
                {
                    dictCCNew.Add(CARDCODECOPY, CARDCODECOPYINT);
                }
            }
        }

        private void UltraGridBrokenDocs_InitializeLayout(object sender, InitializeLayoutEventArgs e)
        {
            // Every column in every band is read-only except column 0, which holds the tick.
            foreach (UltraGridBand current in e.Layout.Bands)
            {
                if (current != null)
                {
                    foreach (UltraGridColumn column in current.Columns)
                    {
                        column.CellActivation = Activation.Disabled;
                    }
                    current.Columns[0].CellActivation = Activation.AllowEdit;
                }
            }
        }

        private void ReSign()
        {
            // With no copies there is nothing to send, so the form is shown again and the method
            // returns.
            if (dictCCNew.Count == 0) { this.Visible = true; return; }

            PDRstUtils.DocInfoList docInfoListToSend = new PDRstUtils.DocInfoList();
            foreach (var cc in dictCCNew.Keys)
            {
                try
                {
                    // The internal copy code is cast to `SDoc`; documents that throw or come back
                    // null are skipped silently.
                    var doc = PDRstUtils.GetDocInfo(cc, (SDoc)dictCCNew[cc]);
                    if (doc != null)
                    {
                        docInfoListToSend.Add(doc);
                    }
                }
                catch (Exception)
                {
                }
            }

            // If no document info could be built, the form is shown again instead of sending.
            if (docInfoListToSend != null && docInfoListToSend.Count > 0)
            {
                try
                {

                    // All three callbacks do the same thing: they run the refresh handler, which
                    // shows the form and requeries the list.
                    PDRstUtils.SendPartner(docInfoListToSend, 
                        ObjHelper.GetManageRolesData.GetSubSystemSettings(new Dictionary<SubSystemSettingsProperty, object> {
                                { SubSystemSettingsProperty.UserID, Client.Globals.UserID },
                                { SubSystemSettingsProperty.FirmID, Client.Globals.CurrentFirm },
                                { SubSystemSettingsProperty.SubsystemID, 462849L }
                            }), 
                        delegate { BtnRefresh_Click(null, null); }, 
                        delegate { BtnRefresh_Click(null, null); }, 
                        delegate { BtnRefresh_Click(null, null); }
                    );
                }
                catch (Exception ex)
                {
                    Logger.LogException(ex);
                    this.Visible = true;
                    MsgBox.Show(ex.Message);
                }
            }
            else
            {
                this.Visible = true;
            }
        }

        /// <summary>
        /// Escape closes the form both here and in `ProcessDialogKey`; the override acts only when
        /// no modifier keys are held and returns true to mark the key as handled.
        /// </summary>
        private void FormBrokenDocsList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            if (ModifierKeys == Keys.None && keyData == Keys.Escape)
            {
                this.Close();
                return true;
            }
            return base.ProcessDialogKey(keyData);
        }

        private void FormBrokenDocsList_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Releases the wait indicator that the constructor showed.
            Client.Globals.MainWindow.HideWait(waitPer);
            waitPer = null;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the grid, data source, buttons and label and wires the `Load`, `FormClosed`,
        /// `KeyDown`, grid initialization and button click handlers that the code above relies on.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ЄДРПОУ");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Найменування");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Номер");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Дата");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Найменування документа");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Тип");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn(checkColName);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Статус копії документа");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Напрямок");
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
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn1 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("ЄДРПОУ");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn2 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Найменування");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn3 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Номер");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn4 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Дата");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn5 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Найменування документа");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn6 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Тип");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn7 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn(checkColName);
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn8 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Статус копії документа");
            Infragistics.Win.UltraWinDataSource.UltraDataColumn ultraDataColumn9 = new Infragistics.Win.UltraWinDataSource.UltraDataColumn("Напрямок");
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormBrokenDocsList));
            this.ultraGridBrokenDocs = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.ultraDataSource1 = new Infragistics.Win.UltraWinDataSource.UltraDataSource(this.components);
            this.btnRefresh = new System.Windows.Forms.Button();
            this.btnResign = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBrokenDocs)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraGridBrokenDocs
            // 
            this.ultraGridBrokenDocs.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.ultraGridBrokenDocs.DataSource = this.ultraDataSource1;
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.ultraGridBrokenDocs.DisplayLayout.Appearance = appearance1;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Width = 76;
            ultraGridColumn2.Header.VisiblePosition = 1;
            ultraGridColumn2.Width = 281;
            ultraGridColumn3.Header.VisiblePosition = 2;
            ultraGridColumn4.Header.VisiblePosition = 3;
            ultraGridColumn4.Width = 85;
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 150;
            ultraGridColumn6.Header.VisiblePosition = 5;
            ultraGridColumn6.Width = 80;
            ultraGridColumn7.Header.VisiblePosition = 6;
            ultraGridColumn7.Width = 137;
            ultraGridColumn8.Header.VisiblePosition = 7;
            ultraGridColumn8.Width = 163;
            ultraGridColumn9.Header.VisiblePosition = 8;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn7,
            ultraGridColumn8,
            ultraGridColumn9});
            this.ultraGridBrokenDocs.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.ultraGridBrokenDocs.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.ultraGridBrokenDocs.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance2.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance2.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridBrokenDocs.DisplayLayout.GroupByBox.Appearance = appearance2;
            appearance3.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridBrokenDocs.DisplayLayout.GroupByBox.BandLabelAppearance = appearance3;
            this.ultraGridBrokenDocs.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance4.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance4.BackColor2 = System.Drawing.SystemColors.Control;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance4.ForeColor = System.Drawing.SystemColors.GrayText;
            this.ultraGridBrokenDocs.DisplayLayout.GroupByBox.PromptAppearance = appearance4;
            this.ultraGridBrokenDocs.DisplayLayout.MaxColScrollRegions = 1;
            this.ultraGridBrokenDocs.DisplayLayout.MaxRowScrollRegions = 1;
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ultraGridBrokenDocs.DisplayLayout.Override.ActiveCellAppearance = appearance5;
            appearance6.BackColor = System.Drawing.SystemColors.Highlight;
            appearance6.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.ultraGridBrokenDocs.DisplayLayout.Override.ActiveRowAppearance = appearance6;
            this.ultraGridBrokenDocs.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.ultraGridBrokenDocs.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance7.BackColor = System.Drawing.SystemColors.Window;
            this.ultraGridBrokenDocs.DisplayLayout.Override.CardAreaAppearance = appearance7;
            appearance8.BorderColor = System.Drawing.Color.Silver;
            appearance8.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.ultraGridBrokenDocs.DisplayLayout.Override.CellAppearance = appearance8;
            this.ultraGridBrokenDocs.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.ultraGridBrokenDocs.DisplayLayout.Override.CellPadding = 0;
            appearance9.BackColor = System.Drawing.SystemColors.Control;
            appearance9.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance9.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance9.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance9.BorderColor = System.Drawing.SystemColors.Window;
            this.ultraGridBrokenDocs.DisplayLayout.Override.GroupByRowAppearance = appearance9;
            appearance10.TextHAlignAsString = "Left";
            this.ultraGridBrokenDocs.DisplayLayout.Override.HeaderAppearance = appearance10;
            this.ultraGridBrokenDocs.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.ultraGridBrokenDocs.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance11.BackColor = System.Drawing.SystemColors.Window;
            appearance11.BorderColor = System.Drawing.Color.Silver;
            this.ultraGridBrokenDocs.DisplayLayout.Override.RowAppearance = appearance11;
            this.ultraGridBrokenDocs.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            appearance12.BackColor = System.Drawing.SystemColors.ControlLight;
            this.ultraGridBrokenDocs.DisplayLayout.Override.TemplateAddRowAppearance = appearance12;
            this.ultraGridBrokenDocs.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.ultraGridBrokenDocs.Location = new System.Drawing.Point(0, 0);
            this.ultraGridBrokenDocs.Name = "ultraGridBrokenDocs";
            this.ultraGridBrokenDocs.Size = new System.Drawing.Size(1281, 357);
            this.ultraGridBrokenDocs.TabIndex = 0;
            this.ultraGridBrokenDocs.Text = "ultraGrid1";
            this.ultraGridBrokenDocs.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.UltraGridBrokenDocs_InitializeLayout);
            this.ultraGridBrokenDocs.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.UltraGridBrokenDocs_InitializeRow);
            // 
            // ultraDataSource1
            // 
            ultraDataColumn1.DataType = typeof(long);
            ultraDataColumn3.DataType = typeof(int);
            ultraDataColumn4.DataType = typeof(System.DateTime);
            ultraDataColumn5.DataType = typeof(int);
            ultraDataColumn6.DataType = typeof(int);
            ultraDataColumn7.DataType = typeof(bool);
            ultraDataColumn8.DataType = typeof(int);
            ultraDataColumn9.DataType = typeof(int);
            this.ultraDataSource1.Band.Columns.AddRange(new object[] {
            ultraDataColumn1,
            ultraDataColumn2,
            ultraDataColumn3,
            ultraDataColumn4,
            ultraDataColumn5,
            ultraDataColumn6,
            ultraDataColumn7,
            ultraDataColumn8,
            ultraDataColumn9});
            // 
            // btnRefresh
            // 
            this.btnRefresh.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnRefresh.Location = new System.Drawing.Point(13, 368);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(148, 23);
            this.btnRefresh.TabIndex = 1;
            this.btnRefresh.Text = "Оновити дані";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.BtnRefresh_Click);
            // 
            // btnResign
            // 
            this.btnResign.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnResign.Location = new System.Drawing.Point(167, 368);
            this.btnResign.Name = "btnResign";
            this.btnResign.Size = new System.Drawing.Size(148, 23);
            this.btnResign.TabIndex = 2;
            this.btnResign.Text = "Перепідписати обрані";
            this.btnResign.UseVisualStyleBackColor = true;
            this.btnResign.Click += new System.EventHandler(this.BtnResign_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.Location = new System.Drawing.Point(348, 368);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(632, 30);
            this.label1.TabIndex = 3;
            this.label1.Text = resources.GetString("label1.Text");
            // 
            // FormBrokenDocsList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1281, 403);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.btnResign);
            this.Controls.Add(this.btnRefresh);
            this.Controls.Add(this.ultraGridBrokenDocs);
            this.MinimumSize = new System.Drawing.Size(985, 400);
            this.Name = "FormBrokenDocsList";
            this.Text = "Перепідписати документи";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.FormBrokenDocsList_FormClosed);
            this.Load += new System.EventHandler(this.FormBrokenDocsList_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormBrokenDocsList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.ultraGridBrokenDocs)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.ultraDataSource1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
