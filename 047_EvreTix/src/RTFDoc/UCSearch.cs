/*
 * Provides a document search tab. The user sets criteria in the upper panel: checked document
 * types, name, number, a sum with a comparison sign, counterparty name, EDRPOU and INN, a period
 * or an explicit date range, a direction, and whether to include the basket. seekDocument checks
 * these fields, asks the ISearch service for a match count, and fills the grid only when the count
 * is between 1 and 1000. Double-clicking a grid row passes its CARDCODE to OpenDoc, which picks a
 * viewer based on the document's template and form. The grid controller is created only in the
 * Load handler, so every member that uses _GridCtrl depends on Load having run first.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

using Infragistics.Win.UltraWinGrid;

using ZvitClientInterface;
using ZvitData;

using ZvitInterface;
using EvreTix.Doc;
using EvreTix.Nakl;

using UltraLabel = Infragistics.Win.Misc.UltraLabel;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.RTFDoc
{
	public class UCSearch : UserControl, ITabUserControl, ITabUserControl2
	{
        /// <summary>
        /// Built from uGr in UCSearch_Load, which also restores the saved view. CloseQuery saves
        /// the view back, and seekDocument calls ActualizeFilterState after each new grid data
        /// source.
        /// </summary>
        GridController _GridCtrl;

        /// <summary>
        /// The service is looked up from the environment provider on every access, so one search
        /// resolves it twice, once for the count and once for the rows. The "as" cast yields null
        /// if the provider returns something that is not ISearch.
        /// </summary>
        ISearch iSearchDoc { get { return MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ISearch)) as ISearch; } }

        /// <summary>
        /// Wraps the period-type and year combos; seekDocument reads PerType and PerDate from it
        /// when the period radio button is selected.
        /// </summary>
        private PerComboInfragistics _PerCombo;
        /// <summary>
        /// Initial period date passed to _PerCombo: the first day of the month before the current
        /// one.
        /// </summary>
        private DateTime _PrevPerDate;
        private EPeriodType _PrevPerType;
        private DevExpress.XtraEditors.SimpleButton ultraButton1;
        private Infragistics.Win.Misc.UltraLabel uLb_SDOCTYPE;
        private Infragistics.Win.Misc.UltraLabel uLb_NUM;
        private Infragistics.Win.Misc.UltraLabel uLb_DOCSUM;
        private Infragistics.Win.Misc.UltraLabel uLb_EDRPOU;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTbeg;
        private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor uDTend;
        private Infragistics.Win.Misc.UltraLabel uLb_INN;
        private Infragistics.Win.Misc.UltraLabel uLb_DOCNAME;
        /// <summary>
        /// Data source of the checked document-type combo. Row 0 is the "Всі" entry with CODE 0,
        /// and the remaining rows are document types. The CHECK column is bound as the combo's
        /// check-state member, so ticking an item writes into this table.
        /// </summary>
        private System.Data.DataTable _tableDoc;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uT_DOCNAME;
        private GroupBox groupBox2;
        private GroupBox groupBox4;
        private Infragistics.Win.Misc.UltraPanel ultraPanel1;
        private Infragistics.Win.UltraWinGrid.UltraGrid uGr;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uT_PNAME;
        private Infragistics.Win.Misc.UltraLabel uLb_PNAME;
        private Infragistics.Win.UltraWinGrid.UltraCombo uCmbDocTypes;
        private Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit uM_DOCSUM;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uT_NUM;
        private System.Windows.Forms.BindingSource SearchBS;
        private Infragistics.Win.UltraWinEditors.UltraCheckEditor uCh;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uT_INN;
        private Infragistics.Win.UltraWinEditors.UltraTextEditor uT_EDRPOU;
        private ToolTip toolTip1;
        private System.ComponentModel.IContainer components;
        private UltraComboEditor uCbEd_PerYear;
        private UltraComboEditor uCbEd_PerType;
        private RadioButton radioButton1;
        private RadioButton radioButton2;
        private UltraLabel ulLb_infGrid;
        private UltraComboEditor uCb_znak;
        private UltraCheckEditor ulCh_spr;
        private UltraLabel ultraLabel1;
        private UltraComboEditor uCbEd_Route;

		public UCSearch()
		{
			InitializeComponent();
			// Button styling is applied in every interop mode except A.
			if ( Client.Globals.InteropMode != PrgInteropMode.A )
				Common.UI.CustomControls.SetButtonsStyle(new DevExpress.XtraEditors.SimpleButton[] { ultraButton1 });

            // Loads the document types that become the combo rows after the leading "Всі" row.
            RTFTmplDS.HBSDOCDataTable dt = ZvitShared.AutomaticProcessing.Settings.AutoProcHelper.GetHBSDOCType(false);

            _tableDoc = new DataTable(dt.TableName);

            _tableDoc.Columns.Add("CHECK", typeof(bool));
            _tableDoc.Columns.Add("CODE", typeof(int));
            _tableDoc.Columns.Add("NUM", typeof(string));
            _tableDoc.Columns.Add("NAME", typeof(string));

            // The "Всі" row goes first and starts checked, so an untouched form searches all types
            // with code 0. AcceptChanges leaves the row Unchanged rather than Added.
            DataRow row = _tableDoc.NewRow();
            row["CHECK"] = true;
            row["CODE"] = 0;
            row["NUM"] = "Всі";
            row["NAME"] = "Всі";
            _tableDoc.Rows.Add(row);
            row.AcceptChanges();

            // Each document type is copied in unchecked, keeping its CODE, NUM and NAME.
            foreach (var columns in dt)
            {
                row = _tableDoc.NewRow();
                row["CHECK"] = false;
                row["CODE"] = columns["CODE"];
                row["NUM"] = columns["NUM"];
                row["NAME"] = columns["NAME"];

                _tableDoc.Rows.Add(row);
                row.AcceptChanges();
            }
            uCmbDocTypes.DataSource = _tableDoc;
            // Widens the NAME column after binding, because the bound band exists only once the
            // data source is set.
            uCmbDocTypes.DisplayLayout.Bands[0].Columns["NAME"].Width = 200;

            // Comparison signs for the sum filter; seekDocument sends the combo's text as-is, so
            // typed text is passed through too.
            List<string> list = new List<string> { "=", ">", "<", "<=", ">=" };
            uCb_znak.DataSource = list;
            uCb_znak.SelectedText = "=";

            toolTip1.SetToolTip(this.uT_PNAME, "Пошук по шаблону («*» - будь-яку кількість символів, «?» - Будь-який символ)");
            toolTip1.SetToolTip(this.uT_EDRPOU, "Пошук по шаблону («*» - будь-яку кількість символів, «?» - Будь-який символ)");
            toolTip1.SetToolTip(this.uT_INN, "Пошук по шаблону («*» - будь-яку кількість символів, «?» - Будь-який символ)");
            toolTip1.SetToolTip(this.uT_DOCNAME, "Пошук по шаблону («*» - будь-яку кількість символів, «?» - Будь-який символ)");
            toolTip1.SetToolTip(this.uT_NUM, "Пошук по шаблону («*» - будь-яку кількість символів, «?» - Будь-який символ)");
            toolTip1.SetToolTip(this.ulCh_spr, "При виборі в одному з полів решта заповнюються з Довідника");

            // On any day of a month this gives the 1st of the month before; together with
            // EPeriodType.Month it selects the previous month as the default period.
            this._PrevPerDate = new DateTime(DateTime.Today.Year, DateTime.Today.Month, 1).AddMonths(-1);
            _PrevPerType = EPeriodType.Month;
            _PerCombo = new PerComboInfragistics();
            _PerCombo.InitCombos(_PrevPerDate, _PrevPerType, uCbEd_PerType, uCbEd_PerYear, false);
            _PerCombo.ColorPerCombo(uCbEd_PerType);
            // Syncs which date editors are enabled with the designer default, where the period
            // radio button starts checked.
            CheckedDate();
            // Overrides the currency mask set in InitializeComponent.
            uM_DOCSUM.InputMask = "-n,nnn,nnn,nnn.nn";
        }

        #region ITabUserControl Members

        /// <summary>
        /// Saves the grid layout before the tab closes and never blocks closing.
        /// </summary>
        public bool CloseQuery()
        {
            _GridCtrl.SaveView();
            return true;
        }

        /// <summary>
        /// The caption is fixed; assignments are ignored.
        /// </summary>
        public string Caption
        {
            get { return "Пошук документів"; }
            set { }
        }

        public void RefreshView()
        {
        }

        /// <summary>
        /// Filter menu items are disabled while this tab is active, and result export is shown and
        /// enabled.
        /// </summary>
        public void UpdateMenu()
        {
            var itemF1 = Client.Globals.MainWindow.GetMenuItemByName("filter_on");
            itemF1.SharedProps.Enabled = false;

            var itemF2 = Client.Globals.MainWindow.GetMenuItemByName("filter_off");
            itemF2.SharedProps.Enabled = false;

            var itemF3 = Client.Globals.MainWindow.GetMenuItemByName("exportRst");
            itemF3.SharedProps.Visible = itemF3.SharedProps.Enabled = true;
        }

        /// <summary>
        /// Keeps one search tab per main window. For each linked tab control it walks up the Parent
        /// chain, because the UCSearch may be nested inside the registered control. The first match
        /// is reused; otherwise a new instance is linked. Either way the tab is activated.
        /// </summary>
        public static void Run(IMainWindow _MainWindow)
        {
            UCSearch tabUserControlSearch = null;

            var mv = Client.Globals.MainWindow;
            foreach (var item in mv.TabUserControls)
            {
                var ctrl = (Control)item;
                do
                {
                    if (ctrl is UCSearch)
                    {
                        tabUserControlSearch = ctrl as UCSearch;
                        break;
                    }
                    ctrl = ctrl.Parent;
                }
                while (ctrl != null);
                if (tabUserControlSearch != null)
                    break;
            }
            if (tabUserControlSearch == null)
            {
                tabUserControlSearch = new UCSearch();
                mv.LinkControl(tabUserControlSearch);
            }
            mv.ActivateControl(tabUserControlSearch);

        }

        /// <summary>
        /// Enter anywhere in the control runs the search, and returning true consumes the key so it
        /// is not processed further.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keydata)
		{
            if (keydata == Keys.Return)
            {
                seekDocument();
                return true;
            }

            return base.ProcessCmdKey(ref msg, keydata);
		}

        #endregion

        /// <summary>
        /// Validates the counterparty fields, builds the date bounds, type codes and direction,
        /// then asks for a count before loading rows. A failed validation shows a message, focuses
        /// the offending field and leaves the grid as it was.
        /// </summary>
        private void seekDocument()
        {
            // If no type is ticked, the "Всі" row is ticked through the combo cell, which writes
            // back into _tableDoc, so the type list read below is never empty.
            bool ifСheck = false;
            foreach (var item in _tableDoc.Rows)
            {
                if (bool.Parse(((DataRow)item)["CHECK"].ToString()))
                {
                    ifСheck = true;
                    break;
                }
            }

            if (!ifСheck)
                uCmbDocTypes.Rows[0].Cells["CHECK"].Value = true;

            // EDRPOU is checked only when it has no "?" or "*" wildcard and is not empty; wildcard
            // patterns go to the search untouched. Text is rejected when
            // OrgHelper.ContainsNoDigits reports it and OrgHelper.IsPassport does not accept it.
            if (!this.uT_EDRPOU.Text.Contains("?") && !this.uT_EDRPOU.Text.Contains("*") && 
                this.uT_EDRPOU.Text != "" &&
                OrgHelper.ContainsNoDigits(this.uT_EDRPOU.Text) && 
                !OrgHelper.IsPassport(this.uT_EDRPOU.Text))
            {
                MsgBox.Show("Введені неправильні символи. Допустимий формат :\n"
                + "-  XXXXXXXX - восьми-розрядний номер;\n"
                + "-  XXXXXXXXX - дев'яти-розрядний номер;\n"
                + "-  XXXXXXXXXX - десяти-розрядний номер;\n"
                + "-  NNXXXXXX - серія(укр. літери) та номер паспорта.", Client.Globals.PrgName,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.uT_EDRPOU.Focus();
                return;
            }

            // INN without wildcards must be a passport number or 9 to 12 digits only. For example,
            // "12345678" (8 digits) is rejected, while "123456789012" passes and also fits
            // MaxLength 12.
            if (!this.uT_INN.Text.Contains("?") && !this.uT_INN.Text.Contains("*") && 
                this.uT_INN.Text != "" &&
                !string.IsNullOrEmpty(this.uT_INN.Text) &&
                !OrgHelper.IsPassport(this.uT_INN.Text) &&
                !System.Text.RegularExpressions.Regex.IsMatch(this.uT_INN.Text, @"^([0-9]{9,12})$"))
            {
                MsgBox.Show("Введіть номер платника ПДВ 9 - 12 цифр або серію та номер паспорта",
                Client.Globals.PrgName,
                MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.uT_INN.Focus();
                return;
            }
            DateTime beg;
            DateTime end;

            // Period mode takes both bounds from PeriodInfo for the chosen period. Date mode moves
            // the end one day later, so an end date of the 10th becomes the 11th and documents
            // from all of the 10th fall before it.
            if (radioButton1.Checked)
            {
                beg = PeriodInfo.GetPerBeg(_PerCombo.PerType, _PerCombo.PerDate);
                end = PeriodInfo.GetPerEnd(_PerCombo.PerType, _PerCombo.PerDate);
            }
            else
            {
                beg = this.uDTbeg.DateTime;
                end = this.uDTend.DateTime.AddDays(1);
            }
            // Because the combo's EditorValueSource is CheckedItems and its ValueMember is CODE,
            // Value holds the CODEs of the ticked rows. Code 0 stands for the "Всі" row.
            List<object> lst = (List<object>)uCmbDocTypes.Value;
            List<int> list = new List<int>();
            foreach (var item in lst)
                list.Add(int.Parse(item.ToString()));

            // The "Всі напрямки" item has no DataValue, so the direction stays null. The items
            // with short values 1 and 2 are converted to int.
            var t2r = new Int32?();
            if (uCbEd_Route.SelectedItem != null && uCbEd_Route.SelectedItem.DataValue != null)
            {
                t2r = (Int32)Convert.ToInt16(uCbEd_Route.SelectedItem.DataValue);
            }
            
            // The count query takes exactly the same arguments as GetSearchDoc below; the two
            // argument lists must be changed together.
            long cnt = iSearchDoc.GetSearchDocCount(
                Client.Globals.CurrentFirm,
                beg,
                end,
                this.uT_PNAME.Text,
                this.uT_EDRPOU.Text,
                this.uT_INN.Text,
                this.uT_DOCNAME.Text,
                list,
                this.uT_NUM.Text,
                uM_DOCSUM.Value as decimal?,
                uCh.Checked,
                uCb_znak.Text, t2r);
            // Over 1000 matches, only a message is shown and the previous grid contents stay in
            // place.
            if (cnt > 1000)
            {
                MsgBox.Show(string.Format("Знайдено записів: {0}.\nНемає технічної можливості відобразити таку велику кількість документів одночасно." +
                        "\nНеобхідно звузити праметри пошуку і повторити пошук знову.", cnt),
                        Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            else if (cnt == 0)
            {
                // Binding an empty typed table keeps the band's columns in place, and the overlay
                // label explains that nothing matched.
                this.uGr.DataSource = new SearchDS.SearchDocDataTable();
                ulLb_infGrid.Visible = true;
                _GridCtrl.ActualizeFilterState();
            }
            else
            {
                // With results present, the overlay label is hidden before the grid is rebound.
                ulLb_infGrid.Visible = false;
                this.uGr.DataSource = iSearchDoc.GetSearchDoc(
                    Client.Globals.CurrentFirm,
                    beg,
                    end,
                    this.uT_PNAME.Text,
                    this.uT_EDRPOU.Text,
                    this.uT_INN.Text,
                    this.uT_DOCNAME.Text,
                    list,
                    this.uT_NUM.Text,
                    uM_DOCSUM.Value as decimal?,
                    uCh.Checked,
                    uCb_znak.Text, t2r);
                _GridCtrl.ActualizeFilterState();
            }
        }

        private void ultraButton1_Click(object sender, EventArgs e)
        {
            seekDocument();
        }

		public void show_grid_controller_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
            this._GridCtrl.Show();
		}

		private void filter_on_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
            this._GridCtrl.FilterOn();
		}

		private void filter_off_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
            this._GridCtrl.FilterOff();
		}

		/// <summary>
		/// Shows or hides the group-by box according to the toolbar state button. When the button
		/// is switched off, each assignment of SortIndicator.None removes the first entry from
		/// SortedColumns, and that shrinking count is what ends the while loop.
		/// </summary>
		public void groupby_action_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
			bool Checked = ((Infragistics.Win.UltraWinToolbars.StateButtonTool)tool).Checked;
			UltraGridBand band0 = this.uGr.DisplayLayout.Bands[0];

			this.uGr.DisplayLayout.GroupByBox.Hidden = !Checked;
			if (!Checked)
			{
                while (band0.SortedColumns.Count > 0)
                {
                    band0.SortedColumns[0].SortIndicator = SortIndicator.None;
                }
			}
		}

        /// <summary>
        /// Prints from a copy of the grid layout, so page setup does not change the on-screen
        /// layout. Pages are landscape with 15/15/20/20 margins, and any exception is shown to the
        /// user instead of propagating.
        /// </summary>
        public void print_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
        {
            UltraGridLayout layout = null;
            try
            {
                layout = new UltraGridLayout();
                layout.CopyFrom(this.uGr.DisplayLayout);
                PrintDocument prtDocument = new PrintDocument();
                prtDocument.DefaultPageSettings.Landscape = true;
                prtDocument.DefaultPageSettings.Margins = new System.Drawing.Printing.Margins(15, 15, 20, 20);
                PrintDialog pd = new PrintDialog();
                pd.UseEXDialog = true;
                pd.Document = prtDocument;
                pd.AllowCurrentPage = true;
                pd.AllowSomePages = true;
                if (DialogResult.OK == pd.ShowDialog())
                {
                    uGr.Print(layout, prtDocument);
                }
            }
            catch (Exception ex)
            {
                MsgBox.Show("Під час друку виникла помилка\n" + ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

		private void exportExcel_Execute(Infragistics.Win.UltraWinToolbars.ToolBase tool)
		{
            ExportUltraGridToExcel exporter = new ExportUltraGridToExcel(this.uGr);
			exporter.Export();
		}

        /// <summary>
        /// Leaving the start editor with a start after the end pulls the end up to the start,
        /// keeping beg &lt;= end for date mode.
        /// </summary>
        private void uDTbeg_Leave(object sender, EventArgs e)
        {
            if (this.uDTbeg.DateTime > this.uDTend.DateTime)
                this.uDTend.DateTime = this.uDTbeg.DateTime;
        }

        /// <summary>
        /// The mirror rule: an end before the start pulls the start down to the end.
        /// </summary>
        private void uDTend_Leave(object sender, EventArgs e)
        {
            if (this.uDTend.DateTime < this.uDTbeg.DateTime)
                this.uDTbeg.DateTime = this.uDTend.DateTime;
        }

        /// <summary>
        /// Period combos are enabled only in period mode, and the date editors only in date mode.
        /// Both radio handlers call this.
        /// </summary>
        private void CheckedDate()
        {
            uCbEd_PerType.Enabled = radioButton1.Checked;
            uCbEd_PerYear.Enabled = radioButton1.Checked;
            uDTbeg.Enabled = radioButton2.Checked;
            uDTend.Enabled = radioButton2.Checked;
        }

        private void radioButton1_CheckedChanged(object sender, EventArgs e)
        {
            CheckedDate();
        }

        /// <summary>
        /// The grid controller must exist before CloseQuery, the filter handlers or seekDocument
        /// touch it.
        /// </summary>
        private void UCSearch_Load(object sender, EventArgs e)
        {
            this._GridCtrl = new GridController(uGr);
            _GridCtrl.LoadView();
        }

        /// <summary>
        /// Group-by rows have no CARDCODE cell, so double-clicks on them and on an empty grid are
        /// ignored. CARDCODE is a hidden column cast to long.
        /// </summary>
        private void uGr_DoubleClick(object sender, EventArgs e)
        {
            if (this.uGr.Rows.Count != 0 && uGr.ActiveRow != null && !(uGr.ActiveRow is UltraGridGroupByRow))
                OpenDoc((long)uGr.ActiveRow.Cells["CARDCODE"].Value);
        }

        /// <summary>
        /// Shows a wait indicator, and DoEvents lets it paint before the blocking load. An RTF
        /// template opens in RTFView.UCDoc with its RTF part. A nakl form opens with incoming edit
        /// parameters when NAKL_TYPE is 0 and outgoing parameters otherwise. Anything else opens in
        /// the generic RTF view.
        /// </summary>
        public void OpenDoc(long cardCode)
        {
            object waitCtrl = Client.Globals.MainWindow.ShowWait(GalsaRix.WaitDocLoad);
            Application.DoEvents();

            try
            {
                try
                {
                    ZDocumentImplData docImplData = ObjHelper.GetReps.OpenDocument(cardCode, false);
                    if (docImplData.FTmpl is ZvitInterface.RTFDoc.ZRTFTemplateImplData)
                        RTFView.UCDoc.Run(new RTFView.UCDocRunParams { CardCode = cardCode, RtfPartMode = ((ZvitInterface.RTFDoc.ZRTFTemplateImplData)docImplData.FTmpl).RTFPart, DocImplData = docImplData });
                    else if (NaklFunction.IsNaklForm(docImplData.FormCode))
                    {
                        if (docImplData.GetDocumentInstance().GetLongValue("NAKL_TYPE") == 0)
                            DocManager.OpenDocView(docImplData, new InNaklEditParams(), SubSystems.Nakl, false, null, true);
                        else
                            DocManager.OpenDocView(docImplData, new OutNaklEditParams(), SubSystems.Nakl, false, null, true);
                    }
                    else
                        DocManager.OpenDocView(docImplData, SubSystems.RTFView);
                }
                catch (Exception exInner)
                {
                    // Rethrowing the base exception unwraps nested exceptions, so a
                    // DocOperationException buried inside another exception reaches its own
                    // handler below.
                    throw exInner.GetBaseException();
                }
            }
            catch (DocOperationException exDOC)
            {
                MsgBox.Show(exDOC.Message, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // For other errors the inner exception's message is shown when one exists.
                string msg = ex.Message;
                if (ex.InnerException != null)
                    msg = ex.InnerException.Message;
                MsgBox.Show(msg, Client.Globals.PrgName, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The wait indicator is hidden on every path, including after errors.
                Client.Globals.MainWindow.HideWait(waitCtrl);
            }
        }

        /// <summary>
        /// Centers the "nothing found" label over the grid at a fixed height. For example, grid
        /// width 1120 and label width 441 give x = 560 - 220 = 340.
        /// </summary>
        private void UCSearch_Resize(object sender, EventArgs e)
        {
            ulLb_infGrid.Location = new Point(uGr.Size.Width / 2 - ulLb_infGrid.Size.Width / 2, 270);
        }

        /// <summary>
        /// Keeps "Всі" and specific types from being mixed. The loop counts ticked rows other than
        /// "Всі". If every specific type is ticked, for example 5 of 5 in a 6-row table, row 0
        /// becomes active.
        /// </summary>
        private void uCmbDocTypes_TextChanged(object sender, EventArgs e)
        {
            int countTrue = 0;
            foreach (DataRow item in _tableDoc.Rows)
            {
                if (bool.Parse(item["CHECK"].ToString()) &&
                    item["NAME"].ToString() != "Всі")
                    countTrue++;
            }

            if (countTrue == _tableDoc.Rows.Count - 1)
                uCmbDocTypes.ActiveRow = uCmbDocTypes.Rows[0];

                // When "Всі" is the active row or no specific type is ticked, only the CODE 0 row
                // stays ticked. Otherwise "Всі" is unticked so the specific choices stand.
                // BeginUpdate and EndUpdate batch the cell changes.
                if (uCmbDocTypes.ActiveRow.ListIndex == 0 || countTrue == 0)
                {
                    uCmbDocTypes.BeginUpdate();
                    foreach (var row in uCmbDocTypes.Rows)
                    {
                        if (int.Parse(row.Cells["CODE"].Value.ToString()) != 0)
                            row.Cells["CHECK"].Value = false;
                        else
                            row.Cells["CHECK"].Value = true;
                    }
                    uCmbDocTypes.EndUpdate();
                }
                else
                {
                    uCmbDocTypes.BeginUpdate();
                    uCmbDocTypes.Rows[0].Cells["CHECK"].Value = false;
                    uCmbDocTypes.EndUpdate();
                }
        }

        /// <summary>
        /// The "show" button opens a reference picker, and any other button key clears the name. A
        /// returned record is used only if it has more than one entry.
        /// </summary>
        private void uT_PNAME_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                Dictionary<string, object> rec = FormZvitSpr.GetRecord(47);
                // Set before filling so the branch below fills the name, INN and EDRPOU from the
                // picked record.
                ulCh_spr.Checked = true;
                if (rec.Count > 1)
                {
                    // Each Text assignment raises TextChanged, which clears ulCh_spr again. The
                    // branch has already been chosen, so all three fields are still filled from
                    // the record.
                    if (ulCh_spr.Checked)
                    {
                        if (rec.ContainsKey("NAME"))
                            uT_PNAME.Text = rec["NAME"].ToString();
                        if (rec.ContainsKey("INDTAXNUM"))
                        {
                            // An INDTAXNUM of "0" is shown as an empty INN rather than as the
                            // digit.
                            if (rec["INDTAXNUM"].ToString() != "0")
                                uT_INN.Text = rec["INDTAXNUM"].ToString();
                            else
                                uT_INN.Text = string.Empty;
                        }
                        if (rec.ContainsKey("NUM"))
                            uT_EDRPOU.Text = rec["NUM"].ToString();
                    }
                    else
                    {
                        if (rec.ContainsKey("NAME"))
                            uT_PNAME.Text = rec["NAME"].ToString();
                    }
                }
            }
            else
                uT_PNAME.Text = string.Empty;
        }

        /// <summary>
        /// Same picker as the name field. Without ulCh_spr set, only the INN is filled, and "0"
        /// becomes empty; a non-"show" button clears the INN.
        /// </summary>
        private void uT_INN_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                Dictionary<string, object> rec = FormZvitSpr.GetRecord(47);
                if (rec.Count > 1)
                {
                    if (ulCh_spr.Checked)
                    {
                        if (rec.ContainsKey("NAME"))
                            uT_PNAME.Text = rec["NAME"].ToString();
                        if (rec.ContainsKey("INDTAXNUM"))
                        {
                            if (rec["INDTAXNUM"].ToString() != "0")
                                uT_INN.Text = rec["INDTAXNUM"].ToString();
                            else
                                uT_INN.Text = string.Empty;
                        }
                        if (rec.ContainsKey("NUM"))
                            uT_EDRPOU.Text = rec["NUM"].ToString();
                    }
                    else
                    {
                        if (rec.ContainsKey("INDTAXNUM"))
                        {
                            if (rec["INDTAXNUM"].ToString() != "0")
                                uT_INN.Text = rec["INDTAXNUM"].ToString();
                            else
                                uT_INN.Text = string.Empty;
                        }
                    }
                }
            }
            else
                uT_INN.Text = string.Empty;
        }

        /// <summary>
        /// Same picker. Without ulCh_spr set, only the EDRPOU field is filled from NUM; a
        /// non-"show" button clears it.
        /// </summary>
        private void uT_EDRPOU_EditorButtonClick(object sender, EditorButtonEventArgs e)
        {
            if (e.Button.Key == "show")
            {
                Dictionary<string, object> rec = FormZvitSpr.GetRecord(47);
                if (rec.Count > 1)
                {
                    if (ulCh_spr.Checked)
                    {
                        if (rec.ContainsKey("NAME"))
                            uT_PNAME.Text = rec["NAME"].ToString();
                        if (rec.ContainsKey("INDTAXNUM"))
                        {
                            if (rec["INDTAXNUM"].ToString() != "0")
                                uT_INN.Text = rec["INDTAXNUM"].ToString();
                            else
                                uT_INN.Text = string.Empty;
                        }
                        if (rec.ContainsKey("NUM"))
                            uT_EDRPOU.Text = rec["NUM"].ToString();
                    }
                    else
                    {
                        if (rec.ContainsKey("NUM"))
                            uT_EDRPOU.Text = rec["NUM"].ToString();
                    }
                }
            }
            else
                uT_EDRPOU.Text = string.Empty;
        }

        /// <summary>
        /// Any edit to a counterparty field, typed or filled by a handler above, clears ulCh_spr.
        /// </summary>
        private void uT_PNAME_TextChanged(object sender, EventArgs e)
        {
            ulCh_spr.Checked = false;
        }

        private void uT_EDRPOU_TextChanged(object sender, EventArgs e)
        {
            ulCh_spr.Checked = false;
        }

        private void uT_INN_TextChanged(object sender, EventArgs e)
        {
            ulCh_spr.Checked = false;
        }

        private void radioButton2_CheckedChanged(object sender, EventArgs e)
        {
            CheckedDate();
        }

        /// <summary>
        /// Repaints the sign combo after a value change.
        /// </summary>
        private void uCb_znak_ValueChanged(object sender, EventArgs e)
        {
            this.uCb_znak.Refresh();
        }

        /// <summary>
        /// Disposes the designer container, which owns the binding source and tooltip.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. The settings the code above relies on are: uCmbDocTypes binds checks to
        /// CHECK, returns the CODE values of checked items, and shows NUM; uGr is read-only with a
        /// hidden CARDCODE column; uCbEd_Route items carry short values 1 and 2, plus one item with
        /// no value.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.UltraWinEditors.EditorButton editorButton1 = new Infragistics.Win.UltraWinEditors.EditorButton("show");
            Infragistics.Win.UltraWinEditors.EditorButton editorButton2 = new Infragistics.Win.UltraWinEditors.EditorButton("del");
            Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
            Infragistics.Win.Appearance appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand4 = new Infragistics.Win.UltraWinGrid.UltraGridBand("Band 0", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn8 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CHECK");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn9 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn10 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn11 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NAME");

            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("BindingList`1", -1);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("CARDCODE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCDATE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("NUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn4 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCSUM");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn5 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("DOCNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn6 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("INN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn12 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("PNAME", -1, null, 0, Infragistics.Win.UltraWinGrid.SortIndicator.Ascending, false);
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn7 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SDOCTYPE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn13 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("EDRPOU");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn14 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("STATUSNAME");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn15 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("ROUTE");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn16 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SEND_DPA_RN");
            Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn17 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("SEND_DPA_DATE");
            Infragistics.Win.UltraWinGrid.SummarySettings summarySettings1 = new Infragistics.Win.UltraWinGrid.SummarySettings("", Infragistics.Win.UltraWinGrid.SummaryType.Count, null, "PNAME", 6, true, "BindingList`1", 0, Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn, "PNAME", 6, true);

            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance25 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance26 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance47 = new Infragistics.Win.Appearance();
            this.ultraButton1 = new DevExpress.XtraEditors.SimpleButton();
            this.uLb_SDOCTYPE = new Infragistics.Win.Misc.UltraLabel();
            this.uLb_NUM = new Infragistics.Win.Misc.UltraLabel();
            this.uLb_DOCSUM = new Infragistics.Win.Misc.UltraLabel();
            this.uLb_EDRPOU = new Infragistics.Win.Misc.UltraLabel();
            this.uDTbeg = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.uDTend = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
            this.uLb_INN = new Infragistics.Win.Misc.UltraLabel();
            this.uLb_DOCNAME = new Infragistics.Win.Misc.UltraLabel();
            this.uT_DOCNAME = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.radioButton2 = new System.Windows.Forms.RadioButton();
            this.radioButton1 = new System.Windows.Forms.RadioButton();
            this.uCbEd_PerYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uCbEd_PerType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.ulCh_spr = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uT_INN = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uT_EDRPOU = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uLb_PNAME = new Infragistics.Win.Misc.UltraLabel();
            this.uT_PNAME = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.uCbEd_Route = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.uCh = new Infragistics.Win.UltraWinEditors.UltraCheckEditor();
            this.uCb_znak = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this.uT_NUM = new Infragistics.Win.UltraWinEditors.UltraTextEditor();
            this.uM_DOCSUM = new Infragistics.Win.UltraWinMaskedEdit.UltraMaskedEdit();
            this.uCmbDocTypes = new Infragistics.Win.UltraWinGrid.UltraCombo();
            this.uGr = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.SearchBS = new System.Windows.Forms.BindingSource(this.components);
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.ulLb_infGrid = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.uDTbeg)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTend)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uT_DOCNAME)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCbEd_PerYear)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCbEd_PerType)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulCh_spr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uT_INN)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uT_EDRPOU)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uT_PNAME)).BeginInit();
            this.groupBox4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCbEd_Route)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCb_znak)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uT_NUM)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbDocTypes)).BeginInit();
            this.ultraPanel1.ClientArea.SuspendLayout();
            this.ultraPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uGr)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchBS)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraButton1
            // 
            this.ultraButton1.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ultraButton1.Appearance.Options.UseFont = true;
            this.ultraButton1.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
            this.ultraButton1.Location = new System.Drawing.Point(674, 172);
            this.ultraButton1.Name = "ultraButton1";
            this.ultraButton1.Size = new System.Drawing.Size(118, 24);
            this.ultraButton1.TabIndex = 0;
            this.ultraButton1.Text = "Пошук";
            this.ultraButton1.Click += new System.EventHandler(this.ultraButton1_Click);
            // 
            // uLb_SDOCTYPE
            // 
            this.uLb_SDOCTYPE.Location = new System.Drawing.Point(6, 16);
            this.uLb_SDOCTYPE.Name = "uLb_SDOCTYPE";
            this.uLb_SDOCTYPE.Size = new System.Drawing.Size(99, 21);
            this.uLb_SDOCTYPE.TabIndex = 1;
            this.uLb_SDOCTYPE.Text = "Типи документів";
            // 
            // uLb_NUM
            // 
            this.uLb_NUM.Location = new System.Drawing.Point(6, 82);
            this.uLb_NUM.Name = "uLb_NUM";
            this.uLb_NUM.Size = new System.Drawing.Size(84, 21);
            this.uLb_NUM.TabIndex = 3;
            this.uLb_NUM.Text = "Номер док.";
            // 
            // uLb_DOCSUM
            // 
            this.uLb_DOCSUM.Location = new System.Drawing.Point(222, 83);
            this.uLb_DOCSUM.Name = "uLb_DOCSUM";
            this.uLb_DOCSUM.Size = new System.Drawing.Size(40, 21);
            this.uLb_DOCSUM.TabIndex = 4;
            this.uLb_DOCSUM.Text = "Сума";
            // 
            // uLb_EDRPOU
            // 
            this.uLb_EDRPOU.Location = new System.Drawing.Point(441, 19);
            this.uLb_EDRPOU.Name = "uLb_EDRPOU";
            this.uLb_EDRPOU.Size = new System.Drawing.Size(61, 21);
            this.uLb_EDRPOU.TabIndex = 7;
            this.uLb_EDRPOU.Text = "ЄДРПОУ";
            // 
            // uDTbeg
            // 
            this.uDTbeg.Location = new System.Drawing.Point(505, 48);
            this.uDTbeg.Name = "uDTbeg";
            this.uDTbeg.Size = new System.Drawing.Size(102, 21);
            this.uDTbeg.TabIndex = 8;
            this.uDTbeg.Leave += new System.EventHandler(this.uDTbeg_Leave);
            // 
            // uDTend
            // 
            this.uDTend.Location = new System.Drawing.Point(505, 79);
            this.uDTend.Name = "uDTend";
            this.uDTend.Size = new System.Drawing.Size(102, 21);
            this.uDTend.TabIndex = 9;
            this.uDTend.Leave += new System.EventHandler(this.uDTend_Leave);
            // 
            // uLb_INN
            // 
            this.uLb_INN.Location = new System.Drawing.Point(626, 19);
            this.uLb_INN.Name = "uLb_INN";
            this.uLb_INN.Size = new System.Drawing.Size(24, 21);
            this.uLb_INN.TabIndex = 15;
            this.uLb_INN.Text = "ІПН";
            // 
            // uLb_DOCNAME
            // 
            this.uLb_DOCNAME.Location = new System.Drawing.Point(6, 46);
            this.uLb_DOCNAME.Name = "uLb_DOCNAME";
            this.uLb_DOCNAME.Size = new System.Drawing.Size(84, 21);
            this.uLb_DOCNAME.TabIndex = 17;
            this.uLb_DOCNAME.Text = "Найменування";
            // 
            // uT_DOCNAME
            // 
            this.uT_DOCNAME.Location = new System.Drawing.Point(111, 48);
            this.uT_DOCNAME.Name = "uT_DOCNAME";
            this.uT_DOCNAME.Size = new System.Drawing.Size(295, 21);
            this.uT_DOCNAME.TabIndex = 18;
            // 
            // radioButton2
            // 
            this.radioButton2.AutoSize = true;
            this.radioButton2.Location = new System.Drawing.Point(422, 50);
            this.radioButton2.Name = "radioButton2";
            this.radioButton2.Size = new System.Drawing.Size(76, 17);
            this.radioButton2.TabIndex = 16;
            this.radioButton2.TabStop = true;
            this.radioButton2.Text = "На дату з:";
            this.radioButton2.UseVisualStyleBackColor = true;
            this.radioButton2.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // radioButton1
            // 
            this.radioButton1.AutoSize = true;
            this.radioButton1.Checked = true;
            this.radioButton1.Location = new System.Drawing.Point(422, 17);
            this.radioButton1.Name = "radioButton1";
            this.radioButton1.Size = new System.Drawing.Size(59, 17);
            this.radioButton1.TabIndex = 15;
            this.radioButton1.TabStop = true;
            this.radioButton1.Text = "Період";
            this.radioButton1.UseVisualStyleBackColor = true;
            this.radioButton1.CheckedChanged += new System.EventHandler(this.radioButton1_CheckedChanged);
            // 
            // uCbEd_PerYear
            // 
            this.uCbEd_PerYear.Location = new System.Drawing.Point(655, 15);
            this.uCbEd_PerYear.Name = "uCbEd_PerYear";
            this.uCbEd_PerYear.Size = new System.Drawing.Size(102, 21);
            this.uCbEd_PerYear.TabIndex = 14;
            // 
            // uCbEd_PerType
            // 
            this.uCbEd_PerType.Location = new System.Drawing.Point(505, 15);
            this.uCbEd_PerType.Name = "uCbEd_PerType";
            this.uCbEd_PerType.Size = new System.Drawing.Size(144, 21);
            this.uCbEd_PerType.TabIndex = 13;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.ulCh_spr);
            this.groupBox2.Controls.Add(this.uT_INN);
            this.groupBox2.Controls.Add(this.uT_EDRPOU);
            this.groupBox2.Controls.Add(this.uLb_PNAME);
            this.groupBox2.Controls.Add(this.uT_PNAME);
            this.groupBox2.Controls.Add(this.uLb_EDRPOU);
            this.groupBox2.Controls.Add(this.uLb_INN);
            this.groupBox2.Location = new System.Drawing.Point(19, 121);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(773, 45);
            this.groupBox2.TabIndex = 20;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Контрагент";
            // 
            // ulCh_spr
            // 
            this.ulCh_spr.Enabled = false;
            this.ulCh_spr.Location = new System.Drawing.Point(418, 16);
            this.ulCh_spr.Name = "ulCh_spr";
            this.ulCh_spr.Size = new System.Drawing.Size(14, 20);
            this.ulCh_spr.TabIndex = 47;
            this.ulCh_spr.Visible = false;
            // 
            // uT_INN
            // 
            this.uT_INN.Location = new System.Drawing.Point(656, 15);
            this.uT_INN.MaxLength = 12;
            this.uT_INN.Name = "uT_INN";
            this.uT_INN.Size = new System.Drawing.Size(101, 21);
            this.uT_INN.TabIndex = 46;
            this.uT_INN.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uT_INN_EditorButtonClick);
            this.uT_INN.TextChanged += new System.EventHandler(this.uT_INN_TextChanged);
            // 
            // uT_EDRPOU
            // 
            this.uT_EDRPOU.Location = new System.Drawing.Point(505, 15);
            this.uT_EDRPOU.MaxLength = 10;
            this.uT_EDRPOU.Name = "uT_EDRPOU";
            this.uT_EDRPOU.Size = new System.Drawing.Size(102, 21);
            this.uT_EDRPOU.TabIndex = 46;
            this.uT_EDRPOU.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uT_EDRPOU_EditorButtonClick);
            this.uT_EDRPOU.TextChanged += new System.EventHandler(this.uT_EDRPOU_TextChanged);
            // 
            // uLb_PNAME
            // 
            this.uLb_PNAME.Location = new System.Drawing.Point(6, 19);
            this.uLb_PNAME.Name = "uLb_PNAME";
            this.uLb_PNAME.Size = new System.Drawing.Size(84, 21);
            this.uLb_PNAME.TabIndex = 18;
            this.uLb_PNAME.Text = "Найменування";
            // 
            // uT_PNAME
            // 
            editorButton1.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            editorButton1.Key = "show";
            editorButton1.Text = "...";
            editorButton2.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
            editorButton2.Key = "del";
            editorButton2.Text = " X";
            this.uT_PNAME.ButtonsRight.Add(editorButton1);
            this.uT_PNAME.ButtonsRight.Add(editorButton2);
            this.uT_PNAME.Location = new System.Drawing.Point(111, 15);
            this.uT_PNAME.Name = "uT_PNAME";
            this.uT_PNAME.Size = new System.Drawing.Size(295, 21);
            this.uT_PNAME.TabIndex = 17;
            this.uT_PNAME.EditorButtonClick += new Infragistics.Win.UltraWinEditors.EditorButtonEventHandler(this.uT_PNAME_EditorButtonClick);
            this.uT_PNAME.TextChanged += new System.EventHandler(this.uT_PNAME_TextChanged);
            // 
            // ultraPanel1
            // 
            this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
            this.ultraPanel1.Name = "ultraPanel1";
            // 
            // ultraPanel1.ClientArea
            // 
            this.ultraPanel1.ClientArea.Controls.Add(this.ultraButton1);
            this.ultraPanel1.ClientArea.Controls.Add(this.groupBox4);
            this.ultraPanel1.ClientArea.Controls.Add(this.groupBox2);
            this.ultraPanel1.Size = new System.Drawing.Size(1120, 203);
            this.ultraPanel1.TabIndex = 23;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.uCbEd_Route);
            this.groupBox4.Controls.Add(this.ultraLabel1);
            this.groupBox4.Controls.Add(this.uCh);
            this.groupBox4.Controls.Add(this.uDTend);
            this.groupBox4.Controls.Add(this.uCbEd_PerYear);
            this.groupBox4.Controls.Add(this.radioButton2);
            this.groupBox4.Controls.Add(this.uDTbeg);
            this.groupBox4.Controls.Add(this.uCbEd_PerType);
            this.groupBox4.Controls.Add(this.uCb_znak);
            this.groupBox4.Controls.Add(this.radioButton1);
            this.groupBox4.Controls.Add(this.uT_NUM);
            this.groupBox4.Controls.Add(this.uM_DOCSUM);
            this.groupBox4.Controls.Add(this.uCmbDocTypes);
            this.groupBox4.Controls.Add(this.uLb_NUM);
            this.groupBox4.Controls.Add(this.uT_DOCNAME);
            this.groupBox4.Controls.Add(this.uLb_DOCSUM);
            this.groupBox4.Controls.Add(this.uLb_SDOCTYPE);
            this.groupBox4.Controls.Add(this.uLb_DOCNAME);
            this.groupBox4.Location = new System.Drawing.Point(19, 7);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(773, 108);
            this.groupBox4.TabIndex = 22;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Документ";
            // 
            // uCbEd_Route
            // 
            this.uCbEd_Route.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            valueListItem4.DisplayText = "Всі напрямки";
            valueListItem5.DataValue = ((short)(1));
            valueListItem5.DisplayText = "Вхідні";
            valueListItem6.DataValue = ((short)(2));
            valueListItem6.DisplayText = "Вихідні";
            this.uCbEd_Route.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem4,
            valueListItem5,
            valueListItem6});
            this.uCbEd_Route.Location = new System.Drawing.Point(615, 48);
            this.uCbEd_Route.Name = "uCbEd_Route";
            this.uCbEd_Route.Size = new System.Drawing.Size(142, 21);
            this.uCbEd_Route.TabIndex = 48;
            // 
            // ultraLabel1
            // 
            this.ultraLabel1.Location = new System.Drawing.Point(441, 76);
            this.ultraLabel1.Name = "ultraLabel1";
            this.ultraLabel1.Size = new System.Drawing.Size(29, 23);
            this.ultraLabel1.TabIndex = 47;
            this.ultraLabel1.Text = "по:";
            // 
            // uCh
            // 
            this.uCh.Location = new System.Drawing.Point(615, 82);
            this.uCh.Name = "uCh";
            this.uCh.Size = new System.Drawing.Size(141, 18);
            this.uCh.TabIndex = 45;
            this.uCh.Text = "Враховувати Корзину";
            // 
            // uCb_znak
            // 
            this.uCb_znak.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
            this.uCb_znak.Location = new System.Drawing.Point(259, 79);
            this.uCb_znak.Name = "uCb_znak";
            this.uCb_znak.Size = new System.Drawing.Size(40, 21);
            this.uCb_znak.TabIndex = 46;
            this.uCb_znak.ValueChanged += new System.EventHandler(this.uCb_znak_ValueChanged);
            // 
            // uT_NUM
            // 
            this.uT_NUM.Location = new System.Drawing.Point(111, 78);
            this.uT_NUM.Name = "uT_NUM";
            this.uT_NUM.Size = new System.Drawing.Size(93, 21);
            this.uT_NUM.TabIndex = 44;
            // 
            // uM_DOCSUM
            // 
            this.uM_DOCSUM.EditAs = Infragistics.Win.UltraWinMaskedEdit.EditAsType.Currency;
            this.uM_DOCSUM.InputMask = "{currency:-9.2}";
            this.uM_DOCSUM.Location = new System.Drawing.Point(303, 79);
            this.uM_DOCSUM.Name = "uM_DOCSUM";
            this.uM_DOCSUM.Size = new System.Drawing.Size(103, 20);
            this.uM_DOCSUM.TabIndex = 43;
            this.uM_DOCSUM.Text = "ultraMaskedEdit1";
            // 
            // uCmbDocTypes
            // 
            this.uCmbDocTypes.AutoCompleteMode = Infragistics.Win.AutoCompleteMode.SuggestAppend;
            this.uCmbDocTypes.CheckedListSettings.CheckStateMember = "CHECK";
            this.uCmbDocTypes.CheckedListSettings.EditorValueSource = Infragistics.Win.EditorWithComboValueSource.CheckedItems;
            this.uCmbDocTypes.CheckedListSettings.ItemCheckArea = Infragistics.Win.ItemCheckArea.Item;
            this.uCmbDocTypes.CheckedListSettings.ListSeparator = ",";
            appearance22.BackColor = System.Drawing.SystemColors.Window;
            appearance22.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uCmbDocTypes.DisplayLayout.Appearance = appearance22;
            ultraGridBand4.AutoPreviewField = "NAME";
            ultraGridBand4.ColHeadersVisible = false;
            ultraGridColumn8.Header.Caption = "";
            ultraGridColumn8.Header.VisiblePosition = 0;
            ultraGridColumn9.Header.VisiblePosition = 1;
            ultraGridColumn9.Hidden = true;
            ultraGridColumn10.Header.Caption = "Код";
            ultraGridColumn10.Header.VisiblePosition = 2;
            ultraGridColumn11.Header.Caption = "Найменування";
            ultraGridColumn11.Header.VisiblePosition = 3;
            ultraGridBand4.Columns.AddRange(new object[] {
            ultraGridColumn8,
            ultraGridColumn9,
            ultraGridColumn10,
            ultraGridColumn11});
            ultraGridBand4.GroupHeadersVisible = false;
            ultraGridBand4.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            this.uCmbDocTypes.DisplayLayout.BandsSerializer.Add(ultraGridBand4);
            this.uCmbDocTypes.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uCmbDocTypes.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance13.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance13.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance13.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance13.BorderColor = System.Drawing.SystemColors.Window;
            this.uCmbDocTypes.DisplayLayout.GroupByBox.Appearance = appearance13;
            appearance14.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uCmbDocTypes.DisplayLayout.GroupByBox.BandLabelAppearance = appearance14;
            this.uCmbDocTypes.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            appearance15.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance15.BackColor2 = System.Drawing.SystemColors.Control;
            appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance15.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uCmbDocTypes.DisplayLayout.GroupByBox.PromptAppearance = appearance15;
            this.uCmbDocTypes.DisplayLayout.MaxColScrollRegions = 1;
            this.uCmbDocTypes.DisplayLayout.MaxRowScrollRegions = 1;
            appearance16.BackColor = System.Drawing.SystemColors.Window;
            appearance16.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uCmbDocTypes.DisplayLayout.Override.ActiveCellAppearance = appearance16;
            appearance17.BackColor = System.Drawing.SystemColors.Highlight;
            appearance17.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uCmbDocTypes.DisplayLayout.Override.ActiveRowAppearance = appearance17;
            this.uCmbDocTypes.DisplayLayout.Override.AllowColSizing = Infragistics.Win.UltraWinGrid.AllowColSizing.Free;
            this.uCmbDocTypes.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uCmbDocTypes.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance18.BackColor = System.Drawing.SystemColors.Window;
            this.uCmbDocTypes.DisplayLayout.Override.CardAreaAppearance = appearance18;
            appearance20.BorderColor = System.Drawing.Color.Silver;
            appearance20.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uCmbDocTypes.DisplayLayout.Override.CellAppearance = appearance20;
            this.uCmbDocTypes.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uCmbDocTypes.DisplayLayout.Override.CellPadding = 0;
            this.uCmbDocTypes.DisplayLayout.Override.ColumnAutoSizeMode = Infragistics.Win.UltraWinGrid.ColumnAutoSizeMode.AllRowsInBand;
            appearance4.BackColor = System.Drawing.SystemColors.Control;
            appearance4.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance4.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance4.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance4.BorderColor = System.Drawing.SystemColors.Window;
            this.uCmbDocTypes.DisplayLayout.Override.GroupByRowAppearance = appearance4;
            appearance21.TextHAlignAsString = "Left";
            this.uCmbDocTypes.DisplayLayout.Override.HeaderAppearance = appearance21;
            this.uCmbDocTypes.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uCmbDocTypes.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance19.BackColor = System.Drawing.SystemColors.Window;
            appearance19.BorderColor = System.Drawing.Color.Silver;
            this.uCmbDocTypes.DisplayLayout.Override.RowAppearance = appearance19;
            this.uCmbDocTypes.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uCmbDocTypes.DisplayLayout.Override.RowSizing = Infragistics.Win.UltraWinGrid.RowSizing.Fixed;
            appearance3.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uCmbDocTypes.DisplayLayout.Override.TemplateAddRowAppearance = appearance3;
            this.uCmbDocTypes.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uCmbDocTypes.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uCmbDocTypes.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uCmbDocTypes.DisplayMember = "NUM";
            this.uCmbDocTypes.DropDownStyle = Infragistics.Win.UltraWinGrid.UltraComboStyle.DropDownList;
            this.uCmbDocTypes.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uCmbDocTypes.Location = new System.Drawing.Point(111, 15);
            this.uCmbDocTypes.Name = "uCmbDocTypes";
            this.uCmbDocTypes.Size = new System.Drawing.Size(295, 22);
            this.uCmbDocTypes.TabIndex = 41;
            this.uCmbDocTypes.ValueMember = "CODE";
            this.uCmbDocTypes.TextChanged += new System.EventHandler(this.uCmbDocTypes_TextChanged);
            // 
            // uGr
            // 
            appearance5.BackColor = System.Drawing.SystemColors.Window;
            appearance5.BorderColor = System.Drawing.SystemColors.InactiveCaption;
            this.uGr.DisplayLayout.Appearance = appearance5;
            this.uGr.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
            ultraGridColumn1.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn1.Header.VisiblePosition = 0;
            ultraGridColumn1.Hidden = true;
            ultraGridColumn2.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn2.Header.Caption = "Дата";
            ultraGridColumn2.Header.VisiblePosition = 2;
            ultraGridColumn2.Width = 78;
            ultraGridColumn3.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn3.Header.Caption = "Номер";
            ultraGridColumn3.Header.VisiblePosition = 3;
            ultraGridColumn3.Width = 81;
            ultraGridColumn4.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn4.Header.Caption = "Сума";
            ultraGridColumn4.Header.VisiblePosition = 5;
            ultraGridColumn5.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn5.Header.Caption = "Найменування";
            ultraGridColumn5.Header.VisiblePosition = 4;
            ultraGridColumn5.Width = 265;
            ultraGridColumn6.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn6.Header.Caption = "ІПН";
            ultraGridColumn6.Header.VisiblePosition = 7;
            ultraGridColumn6.Width = 96;
            ultraGridColumn12.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn12.Header.Caption = "Контрагент";
            ultraGridColumn12.Header.VisiblePosition = 6;
            ultraGridColumn12.Width = 174;
            ultraGridColumn7.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn7.Header.Caption = "Тип документа";
            ultraGridColumn7.Header.VisiblePosition = 1;
            ultraGridColumn7.Width = 127;
            ultraGridColumn13.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn13.Header.Caption = "ЄДРПОУ";
            ultraGridColumn13.Header.VisiblePosition = 8;
            ultraGridColumn13.Width = 73;
            ultraGridColumn14.CellActivation = Infragistics.Win.UltraWinGrid.Activation.ActivateOnly;
            ultraGridColumn14.Header.Caption = "Стан";
            ultraGridColumn14.Header.VisiblePosition = 9;
            ultraGridColumn14.Width = 103;
            ultraGridColumn15.Header.Caption = "Напрям";
            ultraGridColumn15.Header.VisiblePosition = 10;
            ultraGridColumn16.Header.Caption = "Реєстраційний номер";
            ultraGridColumn16.Header.VisiblePosition = 11;
            ultraGridColumn17.Header.Caption = "Дата реєстрації";
            ultraGridColumn17.Header.VisiblePosition = 12;
            ultraGridBand1.Columns.AddRange(new object[] {
            ultraGridColumn1,
            ultraGridColumn2,
            ultraGridColumn3,
            ultraGridColumn4,
            ultraGridColumn5,
            ultraGridColumn6,
            ultraGridColumn12,
            ultraGridColumn7,
            ultraGridColumn13,
            ultraGridColumn14,
            ultraGridColumn15,
            ultraGridColumn16,
            ultraGridColumn17});
            summarySettings1.DisplayFormat = "Записів = {0}";
            summarySettings1.GroupBySummaryValueAppearance = appearance47;
            ultraGridBand1.Summaries.AddRange(new Infragistics.Win.UltraWinGrid.SummarySettings[] {
            summarySettings1});
            this.uGr.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
            this.uGr.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGr.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance8.BackColor = System.Drawing.SystemColors.ActiveBorder;
            appearance8.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance8.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            appearance8.BorderColor = System.Drawing.SystemColors.Window;
            this.uGr.DisplayLayout.GroupByBox.Appearance = appearance8;
            appearance12.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGr.DisplayLayout.GroupByBox.BandLabelAppearance = appearance12;
            this.uGr.DisplayLayout.GroupByBox.BorderStyle = Infragistics.Win.UIElementBorderStyle.Solid;
            this.uGr.DisplayLayout.GroupByBox.Prompt = "Перетягніть заголовок стовпця сюди, щоб згрупувати";
            appearance2.BackColor = System.Drawing.SystemColors.ControlLightLight;
            appearance2.BackColor2 = System.Drawing.SystemColors.Control;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance2.ForeColor = System.Drawing.SystemColors.GrayText;
            this.uGr.DisplayLayout.GroupByBox.PromptAppearance = appearance2;
            this.uGr.DisplayLayout.MaxColScrollRegions = 1;
            this.uGr.DisplayLayout.MaxRowScrollRegions = 1;
            appearance24.BackColor = System.Drawing.SystemColors.Window;
            appearance24.ForeColor = System.Drawing.SystemColors.ControlText;
            this.uGr.DisplayLayout.Override.ActiveCellAppearance = appearance24;
            appearance25.BackColor = System.Drawing.SystemColors.Highlight;
            appearance25.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.uGr.DisplayLayout.Override.ActiveRowAppearance = appearance25;
            this.uGr.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uGr.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGr.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uGr.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGr.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            appearance26.BackColor = System.Drawing.SystemColors.Window;
            this.uGr.DisplayLayout.Override.CardAreaAppearance = appearance26;
            appearance27.BorderColor = System.Drawing.Color.Silver;
            appearance27.TextTrimming = Infragistics.Win.TextTrimming.EllipsisCharacter;
            this.uGr.DisplayLayout.Override.CellAppearance = appearance27;
            this.uGr.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.EditAndSelectText;
            this.uGr.DisplayLayout.Override.CellPadding = 0;
            appearance23.BackColor = System.Drawing.SystemColors.Control;
            appearance23.BackColor2 = System.Drawing.SystemColors.ControlDark;
            appearance23.BackGradientAlignment = Infragistics.Win.GradientAlignment.Element;
            appearance23.BackGradientStyle = Infragistics.Win.GradientStyle.Elliptical;
            appearance23.BorderColor = System.Drawing.SystemColors.Window;
            this.uGr.DisplayLayout.Override.GroupByRowAppearance = appearance23;
            this.uGr.DisplayLayout.Override.GroupBySummaryDisplayStyle = Infragistics.Win.UltraWinGrid.GroupBySummaryDisplayStyle.SummaryCells;
            appearance7.TextHAlignAsString = "Left";
            this.uGr.DisplayLayout.Override.HeaderAppearance = appearance7;
            this.uGr.DisplayLayout.Override.HeaderClickAction = Infragistics.Win.UltraWinGrid.HeaderClickAction.SortMulti;
            this.uGr.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            appearance9.BackColor = System.Drawing.SystemColors.Window;
            appearance9.BorderColor = System.Drawing.Color.Silver;
            this.uGr.DisplayLayout.Override.RowAppearance = appearance9;
            this.uGr.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uGr.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.InGroupByRows;
            this.uGr.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance6.BackColor = System.Drawing.SystemColors.ControlLight;
            this.uGr.DisplayLayout.Override.TemplateAddRowAppearance = appearance6;
            this.uGr.DisplayLayout.ScrollBounds = Infragistics.Win.UltraWinGrid.ScrollBounds.ScrollToFill;
            this.uGr.DisplayLayout.ScrollStyle = Infragistics.Win.UltraWinGrid.ScrollStyle.Immediate;
            this.uGr.DisplayLayout.ViewStyleBand = Infragistics.Win.UltraWinGrid.ViewStyleBand.OutlookGroupBy;
            this.uGr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.uGr.Location = new System.Drawing.Point(0, 203);
            this.uGr.Name = "uGr";
            this.uGr.Size = new System.Drawing.Size(1120, 317);
            this.uGr.TabIndex = 24;
            this.uGr.Text = "ultraGrid1";
            this.uGr.DoubleClick += new System.EventHandler(this.uGr_DoubleClick);
            // 
            // toolTip1
            // 
            this.toolTip1.AutoPopDelay = 5000;
            this.toolTip1.InitialDelay = 1000;
            this.toolTip1.ReshowDelay = 100;
            this.toolTip1.ShowAlways = true;
            // 
            // ulLb_infGrid
            // 
            appearance11.TextHAlignAsString = "Center";
            this.ulLb_infGrid.Appearance = appearance11;
            this.ulLb_infGrid.Enabled = false;
            this.ulLb_infGrid.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.ulLb_infGrid.Location = new System.Drawing.Point(335, 282);
            this.ulLb_infGrid.Name = "ulLb_infGrid";
            this.ulLb_infGrid.Size = new System.Drawing.Size(441, 37);
            this.ulLb_infGrid.TabIndex = 25;
            this.ulLb_infGrid.Text = "За вказаними параметрами пошуку жодного документа не знайдено. Змініть параметри " +
    "Пошуку та спробуйте знов.";
            this.ulLb_infGrid.Visible = false;
            // 
            // UCSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.ulLb_infGrid);
            this.Controls.Add(this.uGr);
            this.Controls.Add(this.ultraPanel1);
            this.Name = "UCSearch";
            this.Size = new System.Drawing.Size(1120, 520);
            this.Load += new System.EventHandler(this.UCSearch_Load);
            this.Resize += new System.EventHandler(this.UCSearch_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.uDTbeg)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uDTend)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uT_DOCNAME)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCbEd_PerYear)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCbEd_PerType)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ulCh_spr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uT_INN)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uT_EDRPOU)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uT_PNAME)).EndInit();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.uCbEd_Route)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCb_znak)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uT_NUM)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uCmbDocTypes)).EndInit();
            this.ultraPanel1.ClientArea.ResumeLayout(false);
            this.ultraPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.uGr)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SearchBS)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
