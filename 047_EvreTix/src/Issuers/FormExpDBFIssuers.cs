/*
 * Shows a modal dialog where the user picks a report kind, a period and a year, and lists the
 * matching issuer report forms for the current firm in a grid. Each change of kind, period or year
 * clears the caller's table and refills it. The fill runs through AddFormData, which adds either
 * the existing documents for a form or a placeholder row. The period fields _perDate and _perType
 * are worked out from the combos, and AddFormData and the double-click handler both read them. On
 * OK, the static entry point copies the chosen period, action date, kind and export settings back
 * into the caller's ref arguments.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Collections.Generic;
using Infragistics.Win.UltraWinGrid;
using DevExpress.XtraEditors;
using ZvitClientInterface.Client;
using Common.UI;
using Infragistics.Win;
using ColumnStyle = Infragistics.Win.UltraWinGrid.ColumnStyle;


namespace EvreTix.Issuers
{
	/// <summary>
	/// Holds the working period, the bound table and the settings dictionary as instance state. The
	/// combo handlers rewrite this state and the grid, the Settings, OK and double-click handlers
	/// read it, and CallFormExpDBFIssuers reads it back after the dialog closes.
	/// </summary>
	public class FormExpDBFIssuers : ZvitClientInterface.FormZBase
	{
		/// <summary>
		/// Builds the controls first, so the buttons exist before they are styled. No combo
		/// selection is made here: the first grid fill happens in the Load handler, after the
		/// caller has assigned the period and table.
		/// </summary>
		public FormExpDBFIssuers()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
            //  для застосунку, який запускається як докуповий компонент, не використовуємо embedded controls 
            if (Globals.InteropMode != ZvitInterface.PrgInteropMode.DocFwk)
                CustomControls.SetButtonsStyle(btnCancel, btnSettings);
            // Starts empty rather than null, so btnOK_Click sees a count of zero and loads the
            // default export parameters unless Settings has been used.
            dictVals = new Dictionary<string, int>();
		}
		// Call dialog
		bool isXML;
		/// <summary>
		/// Holds DateTime.MinValue until CallFormExpDBFIssuers copies in the caller's date. After
		/// that, ucePeriod_ValueChanged overwrites it with the first day of the chosen month: the
		/// month itself, the quarter's last month, or December.
		/// </summary>
		DateTime _perDate = new DateTime();
        /// <summary>
        /// Rewritten together with _perDate on every period change. AddFormData passes it to the
        /// issuer query as an int, and the double-click handler uses it when a document is created.
        /// </summary>
        ZvitInterface.EPeriodType _perType;
        /// <summary>
        /// Runs the dialog modally and returns true only when it closes with OK. In that case
        /// PerDate, PerType, ActDate, emitExpType and dictVals are overwritten from the form. On
        /// any other result all ref arguments keep the caller's values. dtEmit is never reassigned,
        /// but its rows are changed in place.
        /// </summary>
        public static bool CallFormExpDBFIssuers(bool isXML, 
            ref System.DateTime PerDate,
            ref ZvitInterface.EPeriodType PerType, 
            ref ZvitInterface.EmitExpType emitExpType,
            ref System.DateTime ActDate,
            ref System.Data.DataTable dtEmit,
            ref Dictionary<string, int> dictVals)
		{
			FormExpDBFIssuers frm = new FormExpDBFIssuers();
			frm._perDate = PerDate;
			frm._perType = PerType;
			// Stores a reference to the caller's DataTable, so the rows cleared and added by the
			// handlers land in that same table. It needs columns named CHK, CODE, CHARCODE, NAME
			// and MODDATE, because both the Load handler and AddFormData index them by name.
			frm.dt = dtEmit;
            frm.isXML = isXML;

			// ShowDialog blocks until OK sets DialogResult, Cancel closes the form, or a grid
			// double-click closes it. Closing through Close() on a modal form gives Cancel, so the
			// double-click path returns false.
			if (frm.ShowDialog() == DialogResult.OK)
			{
				PerDate = frm._perDate;
                PerType = frm._perType;
				// The date editor is shown only for monthly non-XML reports. If it holds DBNull,
				// the current moment is returned instead.
				ActDate = ( frm.dteDate.Value == DBNull.Value ) ? DateTime.Now : Convert.ToDateTime(frm.dteDate.Value);
                // Returns the DataValue of the selected item, which is 13 to 16, not the
                // SelectedIndex that the handlers switch on. For example, the annual entry at
                // index 2 yields 15.
                emitExpType = (ZvitInterface.EmitExpType)frm.uceEmitTypeNew.SelectedItem.DataValue;
                dictVals = frm.dictVals;

				frm.Dispose();
				frm = null;

				return true;
			}

			// The cancel path disposes the form without writing anything back, so the caller's ref
			// variables are left as they were.
			frm.Dispose();
			frm = null;

			return false;
		}

		#region	 Variables
		/// <summary>
		/// Bound to the grid in Load. It is cleared and refilled by uceEmitType_ValueChanged and
		/// ucePeriod_ValueChanged through AddFormData.
		/// </summary>
		System.Data.DataTable dt;
		/// <summary>
		/// Replaced wholesale by the Settings dialog. If still null or empty when OK is pressed, it
		/// is filled from FormDKCPFRSettings.GetExpParam.
		/// </summary>
		Dictionary<string, int> dictVals; // містить дані з формою ДКЦПФР-11
		#endregion

		/// <summary>
		/// Disposed in Dispose(bool) only when it is non-null.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private Infragistics.Win.Misc.UltraPanel ultraPanel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceYear;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor ucePeriod;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceEmitType;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGrid1;
		private Infragistics.Win.Misc.UltraGroupBox ultraGroupBox1;
		private Infragistics.Win.UltraWinEditors.UltraDateTimeEditor dteDate;
		private Infragistics.Win.Misc.UltraLabel lblDate;
		private System.Windows.Forms.Panel panel1;
		private DevExpress.XtraEditors.SimpleButton btnSettings;
		private Infragistics.Win.UltraWinEditors.UltraComboEditor uceEmitTypeNew;
		private DevExpress.XtraEditors.SimpleButton btnCancel;
		private DevExpress.XtraEditors.SimpleButton btnOK;


		/// <summary>
		/// Binds the table and configures its columns, then fills the years with the period handler
		/// detached. Selecting the first kind then sets off the first grid fill.
		/// </summary>
		private void FormExpDBFIssuers_Load(object sender, System.EventArgs e)
		{
			// Binding must come before the column setup below, because Bands[0].Columns only has
			// CHK, CODE and the other columns once the grid has a data source with those columns.
			ultraGrid1.DataSource = dt;

			// CHK
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHK"].Hidden = true;
			// CHK starts hidden here. Each branch of the period handlers sets its Hidden flag
			// again, so whether it shows depends on the kind chosen later.
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHK"].Header.Caption = "";
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHK"].Width = 30;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHK"].Style = ColumnStyle.CheckBox;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHK"].CellActivation = Activation.AllowEdit;
			// CODE
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["CODE"].Hidden = true;
			// MODDATE
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["MODDATE"].Header.Caption = "Статус/Дата модифікації";
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["MODDATE"].Width = 150;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["MODDATE"].CellActivation = Activation.NoEdit;
			// CHARCODE
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHARCODE"].Header.Caption = "Код";
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHARCODE"].Width = 100;
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHARCODE"].CellActivation = Activation.NoEdit;
			// NAME
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["NAME"].Header.Caption = "Найменування";
			this.ultraGrid1.DisplayLayout.Bands[0].Columns["NAME"].CellActivation = Activation.NoEdit;
			// Clicking a cell selects the whole row, and CHK is the only column left editable, so
			// the form-code and name columns cannot be changed in the grid.
			this.ultraGrid1.DisplayLayout.Override.CellClickAction = CellClickAction.RowSelect;
			this.ultraGrid1.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ExtendLastColumn;
			// Setting uceYear.Text inside FillComboBoxYears would otherwise run
			// ucePeriod_ValueChanged while no kind is selected and ucePeriod is empty. The handler
			// is reattached straight after, so later year changes do rebuild the grid.
			uceYear.ValueChanged -= ucePeriod_ValueChanged;
			FillComboBoxYears();
			uceYear.ValueChanged += ucePeriod_ValueChanged;
            // Selecting index 0 raises ValueChanged. That fills ucePeriod with months, and setting
            // ucePeriod.Text in turn runs ucePeriod_ValueChanged, which builds the first list of
            // forms from the year already in uceYear.
            uceEmitTypeNew.SelectedIndex = 0;
            // In XML mode the entry with DataValue 16, the registrar-change kind, is taken out of
            // the kind list.
            if (isXML && uceEmitTypeNew.Visible)
            {
                foreach (var item in uceEmitTypeNew.Items)
                {
                    if ((int)item.DataValue == 16)
                    {
                        var toRemove = item;
                        uceEmitTypeNew.Items.Remove(toRemove);
                    }
                }
            }
        }

		/// <summary>
		/// Drives the older selector, which InitializeComponent creates hidden and whose data
		/// values 0 to 12 equal its indices. Each call hides the action date, enables OK and
		/// empties the table before the branch for the selected index adds its forms.
		/// </summary>
		private void uceEmitType_ValueChanged(object sender, System.EventArgs e)
		{
			lblDate.Visible  = false;
            dteDate.Visible  = false;
            btnOK.Enabled = true;
			// Clearing first means a change of kind replaces the list rather than appending to it.
			// If a branch adds nothing, the grid is left empty.
			dt.Rows.Clear();

            // Indexes 12 and 9 add the same four forms. Index 11 adds only the first two. Index 10
            // adds those two plus two forms from the S series.
            if ( uceEmitType.SelectedIndex == 12 )
                {
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHK"].Hidden = true;
                AddFormData("E0500101", "");
                AddFormData("E0500201", ""); // укрупнена
                AddFormData("E0100107", ""); // структура...
                AddFormData("E0100205", ""); // ... та чисельність
                }
            else if ( uceEmitType.SelectedIndex == 11 )
                {
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHK"].Hidden = true;
                AddFormData("E0500101", "");
                AddFormData("E0500201", ""); // укрупнена
                }
            else if ( uceEmitType.SelectedIndex == 10 )
                {
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHK"].Hidden = true;
                AddFormData("E0500101", "");
                AddFormData("E0500201", ""); // укрупнена
                AddFormData("S0100406", "");
                AddFormData("S0100506", "");
                }
            else if ( uceEmitType.SelectedIndex == 9 )
                {
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHK"].Hidden = true;
                AddFormData("E0500101", "");
                AddFormData("E0500201", ""); // укрупнена
                AddFormData("E0100107", ""); // структура...
                AddFormData("E0100205", ""); // ... та чисельність
                }
            else if ( uceEmitType.SelectedIndex == 8 )
                {  
                // Index 8 is the only branch here that shows the CHK column and the action-date
                // editor.
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHK"].Hidden = false;
                lblDate.Visible  = true;
                dteDate.Visible  = true;
                // With AltCd "ALL", every existing document of each form gets its own row, and a
                // form with no documents adds no row at all. For example, three saved E0300102
                // documents give three rows.
                AddFormData("E0300102", "ALL");
                AddFormData("E0300202", "ALL");
                AddFormData("E0300302", "ALL");
                AddFormData("E0300402", "ALL");
                AddFormData("E0300502", "ALL");
                AddFormData("E0300602", "ALL");
                AddFormData("E0300702", "ALL");
                AddFormData("E0300802", "ALL");
                AddFormData("E0300902", "ALL");
                AddFormData("E0301002", "ALL");
                AddFormData("E0301102", "ALL");
                AddFormData("E0301202", "ALL");
                AddFormData("E0301302", "ALL");
                // This last form uses an empty AltCd, so it always gives exactly one row: either
                // its first document or a "не створено" placeholder.
                AddFormData("E0301502", ""); // посвідчення реєстратора
            }
            else
                {
                // For periods before 2002, no other index adds anything, so the table stays empty.
                if ( _perDate.Year < 2002 ) 
                    {
                    return;
                    }

                this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHK"].Hidden = true;
                // Indexes 3 to 7 all get the same block of E02 forms. The switch below then adds
                // extra forms for 3, 4 and 5, while 6 and 7 get only the common block.
                if ( uceEmitType.SelectedIndex > 2 )
                    {
                    AddFormData("E0200103", "");
                    AddFormData("E0200203", "");
					AddFormData("E0200303", "");
					AddFormData("E0200403", "");
					AddFormData("E0200503", "");
                    AddFormData("E0200603", "");

                    AddFormData("E0200703", "");
					AddFormData("E0200803", "");
					AddFormData("E0200904", ""); // дивідени + корпор права

					AddFormData("E0201003", "");
                    AddFormData("E0201104", "");
					AddFormData("E0201203", "");
					AddFormData("E0201304", "");

					AddFormData("E0201403", "");
					AddFormData("E0201503", "");
					AddFormData("E0201604", ""); // розмір фонду

					AddFormData("E0202803", "");
					AddFormData("E0202903", "");
					AddFormData("E0203103", "");
					AddFormData("E0203203", "");
					AddFormData("E0203303", "");

                    // Cases 3 and 4 add the same five forms. Case 5 adds a single S form.
                    switch ( uceEmitType.SelectedIndex )
                        {
                        case 3: // Звітність ВАТ (не банку, повний)
                            AddFormData("E0100107", ""); // structure
                            AddFormData("E0100205", ""); // chiselnist
							AddFormData("E0100305", "");
							AddFormData("E0104002", "");
							AddFormData("E0105003", "");
						    break;
						case 4: // Звітність ВАТ (не банку, скороч)
                            AddFormData("E0100107", "");
							AddFormData("E0100205", "");
							AddFormData("E0100305", "");
							AddFormData("E0104002", "");
							AddFormData("E0105003", "");
						    break;
                        case 5: // Звітність ВАТ (малого підпр)
                            AddFormData("S0110005", ""); // ...ПДВ
                            break;
                        }
                    }
                else // Warning!!! Не нормалізовано
                    {
						// Indexes 0 to 2 share these four forms. Index 1 has no case below, so it
						// gets only these four.
						AddFormData("E0100104", "");
						AddFormData("E0100204", "");
						AddFormData("E0100304", "");
						AddFormData("E0100404", "");
                    switch ( uceEmitType.SelectedIndex )
                        {
                        case 0: // Звітність ЗАТ
							AddFormData("E0100107", "");

                            AddFormData("E0100205", "");
							AddFormData("E0100305", "");
							AddFormData("E0104002", "");
							AddFormData("E0105003", "");
                            break;
                        case 2: // Звітність ЗАТ (малого підпр)
                            // For index 2, the S0110005 form is added only when the period year is
                            // 2010 or earlier. For example, a 2011 period gets just the four
                            // common forms.
                            if (_perDate.Year <= 2010) //01.10.2010 добавлен признак плательщика НДС
                                AddFormData("S0110005", ""); // ...ПДВ

                            break;
                    }
                }
			}
		}

		/// <summary>
		/// Adds grid rows for one form code from the documents stored for the current firm and
		/// period. AltCd sets the fallback: "ALL" means add every document and add nothing if there
		/// are none; any other non-empty code means retry once with that code; an empty string
		/// means add a placeholder row when nothing exists.
		/// </summary>
		private void AddFormData(string FormCd, string AltCd)
		{
			// The query depends on _perDate and _perType, so the period handlers must set both
			// before calling this method.
			DataTable dtChck = MELVILIA.Config.MELVILIAEnvironment.GetObject<ZvitInterface.IIssuers>().GetIssuersData(FormCd, Globals.CurrentFirm, _perDate, (int)_perType);
			if ( dtChck.Rows.Count > 0 )
			{
				for (int i=0; i<dtChck.Rows.Count; i++)
				{
					DataRow rw = dt.NewRow();
					rw.BeginEdit();
					// Rows for existing documents start checked, and CODE carries the stored
					// document code that the double-click handler opens. CHARCODE is always the
					// requested code, even when the row came from an alternate code.
					rw["CHK"]		 = 1;
					rw["CODE"]	     = dtChck.Rows[i]["CODE"];
					rw["CHARCODE"]	 = FormCd;
					rw["NAME"]		 = dtChck.Rows[i]["NAME"];
					rw["MODDATE"]	 = dtChck.Rows[i]["MODDATE"];
					rw.EndEdit();
					dt.Rows.Add(rw);

                    // Without "ALL", only the first returned row is kept. Each call in the period
                    // handlers therefore yields at most one document row per form.
                    if (AltCd != "ALL")
					    break;
				}
			}
            else
            {
                // When "ALL" finds nothing, neither the placeholder nor an alternate lookup is
                // used.
                if (AltCd == "ALL") // Если была запрошена вся группа форм
                    return; 
                // The retry passes an empty AltCd, so a missing alternate ends in a placeholder
                // row labelled with the alternate code, and the recursion goes at most one level
                // deep.
                if (AltCd != "")
                    AddFormData(AltCd, "");
                else
                {
                    // The placeholder is unchecked and has CODE 0. The double-click handler treats
                    // a CODE of 0 or less as a signal to create a new document for this form and
                    // period.
                    DataRow rw = dt.NewRow();
                    rw.BeginEdit();
                    rw["CHK"] = 0;
                    rw["CODE"] = 0;
                    rw["CHARCODE"] = FormCd;
                    // NAME is filled only if the form catalog knows the code. Otherwise that cell
                    // keeps the column's default value.
                    ZvitData.TmplDS.FORMDataTable formName = ZvitInterface.ObjHelper.GetReps.GetFormByCHARCODE(FormCd);
                    if (formName.Count > 0)
                        rw["NAME"] = formName[0].NAME;
                    rw["MODDATE"] = "не створено";
                    rw.EndEdit();
                    dt.Rows.Add(rw);
                }
            }
		}

        
		/// <summary>
		/// Opens the document behind the clicked row, creating one first when the row is a
		/// placeholder, then closes the dialog. Nothing happens if the row's form code is not found
		/// in the catalog.
		/// </summary>
		private void ultraGrid1_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
		{
			string CHARCODE = e.Row.Cells["CHARCODE"].Value.ToString();
            //редактирование через интерфейс
            ZvitInterface.IReps reps = ZvitInterface.ObjHelper.GetReps;

			// A result of zero or less means the catalog has no such form. The handler then
			// returns without opening anything, and the dialog stays open.
			long FORMCODE = reps.GetFormCodeByCHARCODE(CHARCODE);
			if ( FORMCODE > 0 )
			{
				long docCode = 0; 
				// If the CODE cell is not a valid long, TryParse leaves docCode at 0. That row is
				// then treated like a placeholder, and a new document is created.
				long.TryParse(e.Row.Cells["CODE"].Value.ToString(),out docCode );
				if ( docCode <= 0 )
				{
					int perType	 = (int)_perType;
					DateTime perDate = _perDate;

					// Local copies are passed by ref, so any period adjustment made for
					// cumulative-sum forms affects only the new document, and the dialog's
					// _perDate and _perType keep their values.
					ZvitInterface.OrgHelper.GetPeriodIssuerForCumulativeSum(CHARCODE, ref perDate, ref perType);

					ZvitInterface.DocCrtParam prm = new ZvitInterface.DocCrtParam();
					prm.FormCode	= FORMCODE;
					prm.PerDate		= perDate;
					prm.PerType		= (ZvitInterface.EPeriodType)perType;
					prm.CrtUserId	= Globals.UserID;
					prm.IDOrg		= Globals.CurrentFirm;
					prm.OrgEDRPOU	= Globals.CurrentFirmEDRPOU;

					// The new document is created for the current user and firm, and its returned
					// code replaces the placeholder's 0 so the next line opens it.
					long docCd = reps.CreateDocument(prm);

					docCode = docCd;
				}
            EvreTix.Doc.DocManager.OpenDocView(reps.OpenDocument(docCode, false), ZvitInterface.SubSystems.Issuers);
				// No DialogResult is set before closing, so ShowDialog returns Cancel and the
				// caller receives false with its ref arguments untouched.
				this.Close();
			}
		}

		private void btnSettings_Click(object sender, EventArgs e)
		{
			// The flag is true only for the annual kind at index 2. Whatever the dialog returns
			// replaces dictVals, and btnOK_Click later uses it as is unless it is null or empty.
			dictVals = FormDKCPFRSettings.CallFormDKCPFRSettings(uceEmitTypeNew.SelectedIndex == 2, _perDate);
		}

		/// <summary>
		/// Refills ucePeriod with periods that match the selected kind. The monthly kind and the
		/// registrar-change kind both use months. Each Fill method sets ucePeriod.Text, which
		/// triggers ucePeriod_ValueChanged and so rebuilds the grid.
		/// </summary>
		private void uceEmitTypeNew_ValueChanged(object sender, EventArgs e)
		{
            switch (uceEmitTypeNew.SelectedIndex)
            {
                case 0:
                case 3:
                    FillMonth();
                    break;
                case 1:
                    FillQuarter();
                    break;
                case 2:
                    FillYears();
                    break;
            }
		}

		/// <summary>
		/// Keeps only the yearly entries from the period list. The list needs at least one such
		/// entry, or Items[0] has nothing to read.
		/// </summary>
		private void FillYears()
		{
			ucePeriod.Items.Clear();
			foreach (ZvitInterface.PeriodInfo info in ZvitInterface.ObjHelper.GetReps.GetPeriodList(false))
			{
                if (info.PerType == ZvitInterface.EPeriodType.Year)
					ucePeriod.Items.Add(info);
			}
			ucePeriod.Text = ucePeriod.Items[0].ToString();
		}

		/// <summary>
		/// Same as FillYears, but keeps the quarterly entries, which ucePeriod_ValueChanged then
		/// reads by index from 0.
		/// </summary>
		private void FillQuarter()
		{
			ucePeriod.Items.Clear();
			foreach (ZvitInterface.PeriodInfo info in ZvitInterface.ObjHelper.GetReps.GetPeriodList(false))
			{
				if (info.PerType == ZvitInterface.EPeriodType.Quarter) 
					ucePeriod.Items.Add(info);
			}
			ucePeriod.Text = ucePeriod.Items[0].ToString();
		}

		/// <summary>
		/// Same as FillYears, but keeps the monthly entries, whose list position
		/// ucePeriod_ValueChanged turns into a month number.
		/// </summary>
		private void FillMonth()
		{
			ucePeriod.Items.Clear();
			foreach (ZvitInterface.PeriodInfo info in ZvitInterface.ObjHelper.GetReps.GetPeriodList(false))
			{
                if (info.PerType == ZvitInterface.EPeriodType.Month)
					ucePeriod.Items.Add(info);
			}
			ucePeriod.Text = ucePeriod.Items[0].ToString();
		}

        /// <summary>
        /// Заполняем комбобокс с годами 
        /// </summary>
        private void FillComboBoxYears()
        {
            // The first year offered comes from the firm's start date, so the list differs from
            // firm to firm.
            DateTime dateOrgBeg = ZvitInterface.ObjHelper.GetOrg.GetOrgDateBeg(Globals.CurrentFirm);
            uceYear.Items.Clear();
            //добавляем с года на единицу меньше, чем год начала деятельности предприятия
            int year = dateOrgBeg.Year - 1;
            // In XML mode no year before 2013 is offered.
            if (isXML && year < 2013)
                year = 2013;
            // The range runs through next year. For example, a firm that began in 2010 gets 2009
            // up to the current year plus one, or 2013 up to it in XML mode.
            for (int i = year; i <= DateTime.Now.Year + 1; i++)
                uceYear.Items.Add(i);
            // Selects the year of the period passed in by the caller. The period handler is
            // detached at this point, so this does not rebuild the grid.
            uceYear.Text = _perDate.Year.ToString();
        }

		/// <summary>
		/// Shared by the year and period combos. It turns the selected kind, period and year into
		/// _perDate and _perType, then clears the table and adds the forms that apply to that date.
		/// Several lists change at fixed dates, so the branch that runs depends on the computed
		/// _perDate.
		/// </summary>
		private void ucePeriod_ValueChanged(object sender, EventArgs e)
		{
			lblDate.Visible  = false;			dteDate.Visible  = false;
			btnOK.Enabled = true;
			// The table is emptied on every change, so checkbox states the user set by hand are
			// lost whenever the period, year or kind changes.
			dt.Rows.Clear();
            
			switch ( uceEmitTypeNew.SelectedIndex )
			{		
                case 0://м ЭмитСвед - Звітність емітентів (місяць)
                case 3://м ЭмитСвед (не банку)
					_perType = ZvitInterface.EPeriodType.Month;
                    // The month comes from the position in ucePeriod. For example, year 2015 with
                    // the third month selected (index 2) gives 1 March 2015.
                    _perDate = new DateTime(Convert.ToInt32(uceYear.Text), ucePeriod.SelectedIndex + 1, 1);
					break;
                case 1://к ЭмитСвед - Звітність емітентів (квартал)
					_perType = ZvitInterface.EPeriodType.Quarter;
                    // The quarter maps to its last month. For example, the second quarter (index
                    // 1) of 2019 gives 1 June 2019, and the third quarter gives 1 September 2019.
                    _perDate = new DateTime(Convert.ToInt32(uceYear.Text), ((ucePeriod.SelectedIndex + 1) * 3), 1);
					break;
                case 2://Г ЭмитСвед - Звітність емітентів (рік)
					_perType = ZvitInterface.EPeriodType.Year;
                    // An annual period is always dated 1 December of the chosen year.
                    _perDate = new DateTime(Convert.ToInt32(uceYear.Text), 12, 1);
					break;
			}


            // The monthly kind hides Settings and shows the action date only outside XML mode.
            // From 2014 on it uses a different set of E03 and E07 forms.
            if (uceEmitTypeNew.SelectedIndex == 0)
            {
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHK"].Hidden = false;
                lblDate.Visible = !isXML;
                dteDate.Visible = !isXML;
                btnSettings.Visible = false;

                if (_perDate.Year >= 2014)
                {
                    AddFormData("E0300103", "");
                    AddFormData("E0300203", "");
                    AddFormData("E0300303", "");
                    AddFormData("E0300403", "");
                    AddFormData("E0300504", "");
                    AddFormData("E0300604", "");
                    AddFormData("E0300503", "");
                    AddFormData("E0300603", "");
                    AddFormData("E0300703", "");
                    AddFormData("E0300803", "");
                    AddFormData("E0300903", "");
                    AddFormData("E0301003", "");
                    AddFormData("E0301104", "");
                    AddFormData("E0301204", "");
                    AddFormData("E0301103", "");
                    AddFormData("E0301203", "");
                    AddFormData("E0301303", "");
                    AddFormData("E0301403", "");
                    AddFormData("E0301503", "");

                    AddFormData("E0700102", "");
                    AddFormData("E0700202", "");
                    AddFormData("E0700302", "");
                    AddFormData("E0700402", "");
                    AddFormData("E0700502", "");
                    AddFormData("E0700602", "");
                    AddFormData("E0700702", "");
                    AddFormData("E0700802", "");
                    AddFormData("E0700902", "");
                    AddFormData("E0701102", "");
                    AddFormData("E0701202", "");
                    AddFormData("E0701302", "");
                
                }
                else
                {
                    AddFormData("E0300102", "");
                    AddFormData("E0300202", "");
                    AddFormData("E0300302", "");
                    AddFormData("E0300402", "");
                    AddFormData("E0300502", "");
                    AddFormData("E0300602", "");
                    AddFormData("E0300702", "");
                    AddFormData("E0300802", "");
                    AddFormData("E0300902", "");
                    AddFormData("E0301002", "");
                    AddFormData("E0301102", "");
                    AddFormData("E0301202", "");
                    AddFormData("E0301302", "");
                    AddFormData("E0301502", "");

                    AddFormData("E0700101", "");
                    AddFormData("E0700201", "");
                    AddFormData("E0700301", "");
                    AddFormData("E0700401", "");
                    AddFormData("E0700501", "");
                    AddFormData("E0700601", "");
                    AddFormData("E0700701", "");
                    AddFormData("E0700801", "");
                    AddFormData("E0700901", "");
                    AddFormData("E0701101", "");
                    AddFormData("E0701201", "");
                    AddFormData("E0701301", "");
                }
            }
            else if (uceEmitTypeNew.SelectedIndex == 1)
            {
                // For the quarterly kind, the E forms added are the same from 2014 on, while the
                // companion S form codes change at each date threshold below.
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHK"].Hidden = false;

                // Квартальна звітність емітентів

                btnSettings.Visible = true;

                // The tiers are tested from newest to oldest. Because a quarter is dated by its
                // last month, 2019 Q2 (1 June 2019) falls into the 2014 tier, and 2019 Q3 (1
                // September 2019) is the first quarter to reach the 2019-07-01 tier.
                if (_perDate >= new DateTime(2024, 01, 01))
                {

                    AddFormData("E0529101", string.Empty);
                    AddFormData("E0529201", string.Empty);
                    AddFormData("E0529301", string.Empty);
                    AddFormData("E0529401", string.Empty);
                    AddFormData("E0529501", string.Empty);
                    AddFormData("E0529601", string.Empty);
                    AddFormData("E0529701", string.Empty);
                    AddFormData("E0529801", string.Empty);
                    AddFormData("E0529901", string.Empty);
                    AddFormData("E0529911", string.Empty);
                    AddFormData("E0530001", string.Empty);
                    AddFormData("E0531001", string.Empty);
                    AddFormData("E0532001", string.Empty);
                    AddFormData("E0533001", string.Empty);
                    AddFormData("E0534001", string.Empty);
                    AddFormData("E0535001", string.Empty);
                    AddFormData("E0536101", string.Empty);
                    AddFormData("E0536201", string.Empty);
                    AddFormData("E0536301", string.Empty);
                    AddFormData("E0536401", string.Empty);
                    AddFormData("E0537001", string.Empty);
                    AddFormData("E0529111", string.Empty);

                    AddFormData("S0100155", string.Empty);
                    AddFormData("S0100253", string.Empty);
                    AddFormData("S0100453", string.Empty);
                    AddFormData("S0100463", string.Empty);
                    AddFormData("S0104054", string.Empty);
                    AddFormData("S0100115", string.Empty);
                    AddFormData("S0100215", string.Empty);
                    AddFormData("S0100311", string.Empty);
                    AddFormData("S0103355", string.Empty);
                    AddFormData("S0110014", string.Empty);
                    AddFormData("S0104010", string.Empty);
                }

                else if (_perDate >= new DateTime(2021, 07, 01))
                {

                    AddFormData("E0529101", string.Empty);
                    AddFormData("E0529201", string.Empty);
                    AddFormData("E0529301", string.Empty);
                    AddFormData("E0529401", string.Empty);
                    AddFormData("E0529501", string.Empty);
                    AddFormData("E0529601", string.Empty);
                    AddFormData("E0529701", string.Empty);
                    AddFormData("E0529801", string.Empty);
                    AddFormData("E0529901", string.Empty);
                    AddFormData("E0529911", string.Empty);
                    AddFormData("E0530001", string.Empty);
                    AddFormData("E0531001", string.Empty);
                    AddFormData("E0532001", string.Empty);
                    AddFormData("E0533001", string.Empty);
                    AddFormData("E0534001", string.Empty);
                    AddFormData("E0535001", string.Empty);
                    AddFormData("E0536101", string.Empty);
                    AddFormData("E0536201", string.Empty);
                    AddFormData("E0536301", string.Empty);
                    AddFormData("E0536401", string.Empty);
                    AddFormData("E0537001", string.Empty);
                    AddFormData("E0529111", string.Empty);

                    AddFormData("S0100154", string.Empty);
                    AddFormData("S0100253", string.Empty);
                    AddFormData("S0100453", string.Empty);
                    AddFormData("S0100463", string.Empty);
                    AddFormData("S0104054", string.Empty);
                    AddFormData("S0100114", string.Empty);
                    AddFormData("S0100214", string.Empty);
                    AddFormData("S0100310", string.Empty);
                    AddFormData("S0103354", string.Empty);
                    AddFormData("S0110013", string.Empty);
                    AddFormData("S0104009", string.Empty);
                }

                else if (_perDate >= new DateTime(2019, 07, 01))
                {

                    AddFormData("E0529101", string.Empty);
                    AddFormData("E0529201", string.Empty);
                    AddFormData("E0529301", string.Empty);
                    AddFormData("E0529401", string.Empty);
                    AddFormData("E0529501", string.Empty);
                    AddFormData("E0529601", string.Empty);
                    AddFormData("E0529701", string.Empty);
                    AddFormData("E0529801", string.Empty);
                    AddFormData("E0529901", string.Empty);
                    AddFormData("E0529911", string.Empty);
                    AddFormData("E0530001", string.Empty);
                    AddFormData("E0531001", string.Empty);
                    AddFormData("E0532001", string.Empty);
                    AddFormData("E0533001", string.Empty);
                    AddFormData("E0534001", string.Empty);
                    AddFormData("E0535001", string.Empty);
                    AddFormData("E0536101", string.Empty);
                    AddFormData("E0536201", string.Empty);
                    AddFormData("E0536301", string.Empty);
                    AddFormData("E0536401", string.Empty);
                    AddFormData("E0537001", string.Empty);
                    AddFormData("E0529111", string.Empty);

                    AddFormData("S0100152", string.Empty);
                    AddFormData("S0100252", string.Empty);
                    AddFormData("S0100452", string.Empty);
                    AddFormData("S0100462", string.Empty);
                    AddFormData("S0104053", string.Empty);
                    AddFormData("S0100113", string.Empty);
                    AddFormData("S0100213", string.Empty);
                    AddFormData("S0100309", string.Empty);
                    AddFormData("S0103353", string.Empty);
                    AddFormData("S0104008", string.Empty);
                    AddFormData("S0110012", string.Empty);
                }

                else if (_perDate.Year >= 2014)
                {

                    AddFormData("E0529101", string.Empty);
                    AddFormData("E0529201", string.Empty);
                    AddFormData("E0529301", string.Empty);
                    AddFormData("E0529401", string.Empty);
                    AddFormData("E0529501", string.Empty);
                    AddFormData("E0529601", string.Empty);
                    AddFormData("E0529701", string.Empty);
                    AddFormData("E0529801", string.Empty);
                    AddFormData("E0529901", string.Empty);
                    AddFormData("E0529911", string.Empty);
                    AddFormData("E0530001", string.Empty);
                    AddFormData("E0531001", string.Empty);
                    AddFormData("E0532001", string.Empty);
                    AddFormData("E0533001", string.Empty);
                    AddFormData("E0534001", string.Empty);
                    AddFormData("E0535001", string.Empty);
                    AddFormData("E0536101", string.Empty);
                    AddFormData("E0536201", string.Empty);
                    AddFormData("E0536301", string.Empty);
                    AddFormData("E0536401", string.Empty);
                    AddFormData("E0537001", string.Empty);
                    AddFormData("E0529111", string.Empty);

                    AddFormData("S0100152", string.Empty);
                    AddFormData("S0100252", string.Empty);
                    AddFormData("S0100452", string.Empty);
                    AddFormData("S0100462", string.Empty);
                    AddFormData("S0104053", string.Empty);
                    AddFormData("S0100113", string.Empty);
                    AddFormData("S0100213", string.Empty);
                    AddFormData("S0100309", string.Empty);
                    AddFormData("S0103353", string.Empty);
                    AddFormData("S0104008", string.Empty);
                    AddFormData("S0110011", string.Empty);
                }
                else
                {
                    // Periods before 2014 use the older E05 form set, followed by year-dependent S
                    // forms.
                    AddFormData("E0500401", "");
                    AddFormData("E0500501", "");
                    AddFormData("E0500601", "");
                    AddFormData("E0500701", "");
                    AddFormData("E0500801", "");
                    AddFormData("E0500901", "");
                    AddFormData("E0501101", "");
                    AddFormData("E0501201", "");
                    AddFormData("E0501301", "");
                    AddFormData("E0501401", "");
                    AddFormData("E0501501", "");
                    AddFormData("E0501601", "");
                    AddFormData("E0501701", "");
                    AddFormData("E0501801", "");
                    AddFormData("E0501901", "");
                    AddFormData("E0511101", "");
                    AddFormData("E0511201", "");
                    AddFormData("E0511301", "");
                    AddFormData("E0511401", "");
                    AddFormData("E0511501", "");
                    AddFormData("E0511601", "");
                    AddFormData("E0511701", "");
                    AddFormData("E0511801", "");
                    AddFormData("E0511901", "");
                    AddFormData("E0521101", "");
                    AddFormData("E0521201", "");

                    {
                        // 2013 periods take a single fixed set of S forms. Earlier periods pick
                        // each S code by date below.
                        if (_perDate.Year >= 2013)
                        {
                            AddFormData("S0100111", "");
                            AddFormData("S0100151", "");
                            AddFormData("S0100211", "");
                            AddFormData("S0100251", "");
                            AddFormData("S0110008", "");

                        }
                        else
                        {
                            // Quarters dated in 2012 take the newer codes. For example, 2011 Q4 (1
                            // December 2011) takes S0100109 and S0100208, while 2011 Q3 (1
                            // September 2011) takes S0100109 and S0100207.
                            if (_perDate >= new DateTime(2012, 01, 01)) AddFormData("S0100110", ""); else AddFormData("S0100109", "");
                            if (_perDate >= new DateTime(2012, 01, 01)) AddFormData("S0100209", ""); else if (_perDate >= new DateTime(2011, 12, 01)) AddFormData("S0100208", ""); else AddFormData("S0100207", "");

                            AddFormData("S0100407", "");// 33
                            AddFormData("S0100507", "");// 34

                            if (_perDate >= new DateTime(2012, 01, 01)) AddFormData("S0110008", ""); else AddFormData("S0110007", ""); // ПДВ
                        }
                    }
                }

                // This block is added after whichever tier ran, so any quarter before 2016 gets
                // these six forms in addition to its tier's list.
                if ( _perDate.Year < 2016 )
                {
                    AddFormData("S0100112", string.Empty);
                    AddFormData("S0100212", string.Empty);
                    AddFormData("S0100308", string.Empty);
                    AddFormData("S0100352", string.Empty);
                    AddFormData("S0104007", string.Empty);
                    AddFormData("S0110010", string.Empty);
                }
			}
			else if (uceEmitTypeNew.SelectedIndex ==2)
			{
                // The annual kind uses the same date tiers as the quarterly one. Since its date is
                // always 1 December, the year alone picks the tier: 2019 reaches the 2019-07-01
                // tier, and 2018 gets the 2014 tier.
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHK"].Hidden = false;

                // Річна звітність емітентів
    
                btnSettings.Visible = true;

                if ( _perDate >= new DateTime(2024, 01, 01) )
                {

                    AddFormData("E2380101", string.Empty);
                    AddFormData("E2380201", string.Empty);
                    AddFormData("E2380301", string.Empty);
                    AddFormData("E2380401", string.Empty);
                    AddFormData("E2380501", string.Empty);
                    AddFormData("E2380601", string.Empty);
                    AddFormData("E2380701", string.Empty);
                    AddFormData("E2380901", string.Empty);
                    AddFormData("E2381101", string.Empty);
                    AddFormData("E2381201", string.Empty);
                    AddFormData("E2381301", string.Empty);
                    AddFormData("E2381401", string.Empty);
                    AddFormData("E2381501", string.Empty);
                    AddFormData("E2390101", string.Empty);
                    AddFormData("E2390201", string.Empty);
                    AddFormData("E2400101", string.Empty);
                    AddFormData("E2410101", string.Empty);
                    AddFormData("E2420101", string.Empty);
                    AddFormData("E2430101", string.Empty);
                    AddFormData("E2430201", string.Empty);
                    AddFormData("E0530001", string.Empty);
                    AddFormData("E2380802", string.Empty);
                    AddFormData("E2381002", string.Empty);
                    AddFormData("E2381211", string.Empty);

                    AddFormData("S0100155", string.Empty);
                    AddFormData("S0100253", string.Empty);
                    AddFormData("S0100453", string.Empty);
                    AddFormData("S0100463", string.Empty);
                    AddFormData("S0104054", string.Empty);
                    AddFormData("S0100115", string.Empty);
                    AddFormData("S0100215", string.Empty);
                    AddFormData("S0100311", string.Empty);
                    AddFormData("S0103355", string.Empty);
                    AddFormData("S0110014", string.Empty);
                    AddFormData("S0104010", string.Empty);
                }

                else if (_perDate >= new DateTime(2021, 07, 01))
                {

                    AddFormData("E2380101", string.Empty);
                    AddFormData("E2380201", string.Empty);
                    AddFormData("E2380301", string.Empty);
                    AddFormData("E2380401", string.Empty);
                    AddFormData("E2380501", string.Empty);
                    AddFormData("E2380601", string.Empty);
                    AddFormData("E2380701", string.Empty);
                    AddFormData("E2380901", string.Empty);
                    AddFormData("E2381101", string.Empty);
                    AddFormData("E2381201", string.Empty);
                    AddFormData("E2381301", string.Empty);
                    AddFormData("E2381401", string.Empty);
                    AddFormData("E2381501", string.Empty);
                    AddFormData("E2390101", string.Empty);
                    AddFormData("E2390201", string.Empty);
                    AddFormData("E2400101", string.Empty);
                    AddFormData("E2410101", string.Empty);
                    AddFormData("E2420101", string.Empty);
                    AddFormData("E2430101", string.Empty);
                    AddFormData("E2430201", string.Empty);
                    AddFormData("E0530001", string.Empty);
                    AddFormData("E2380802", string.Empty);
                    AddFormData("E2381002", string.Empty);
                    AddFormData("E2381211", string.Empty);

                    AddFormData("S0100154", string.Empty);
                    AddFormData("S0100253", string.Empty);
                    AddFormData("S0100453", string.Empty);
                    AddFormData("S0100463", string.Empty);
                    AddFormData("S0104054", string.Empty);
                    AddFormData("S0100114", string.Empty);
                    AddFormData("S0100214", string.Empty);
                    AddFormData("S0100310", string.Empty);
                    AddFormData("S0103354", string.Empty);
                    AddFormData("S0110013", string.Empty);
                    AddFormData("S0104009", string.Empty);
                }

                else if (_perDate >= new DateTime(2019, 07, 01))
                {

                    AddFormData("E2380101", string.Empty);
                    AddFormData("E2380201", string.Empty);
                    AddFormData("E2380301", string.Empty);
                    AddFormData("E2380401", string.Empty);
                    AddFormData("E2380501", string.Empty);
                    AddFormData("E2380601", string.Empty);
                    AddFormData("E2380701", string.Empty);
                    AddFormData("E2380901", string.Empty);
                    AddFormData("E2381101", string.Empty);
                    AddFormData("E2381201", string.Empty);
                    AddFormData("E2381301", string.Empty);
                    AddFormData("E2381401", string.Empty);
                    AddFormData("E2381501", string.Empty);
                    AddFormData("E2390101", string.Empty);
                    AddFormData("E2390201", string.Empty);
                    AddFormData("E2400101", string.Empty);
                    AddFormData("E2410101", string.Empty);
                    AddFormData("E2420101", string.Empty);
                    AddFormData("E2430101", string.Empty);
                    AddFormData("E2430201", string.Empty);
                    AddFormData("E0530001", string.Empty);
                    AddFormData("E2380802", string.Empty);
                    AddFormData("E2381002", string.Empty);
                    AddFormData("E2381211", string.Empty);

                    AddFormData("S0100152", string.Empty);
                    AddFormData("S0100252", string.Empty);
                    AddFormData("S0100452", string.Empty);
                    AddFormData("S0100462", string.Empty);
                    AddFormData("S0104053", string.Empty);
                    AddFormData("S0100113", string.Empty);
                    AddFormData("S0100213", string.Empty);
                    AddFormData("S0100309", string.Empty);
                    AddFormData("S0103353", string.Empty);
                    AddFormData("S0110012", string.Empty);
                    AddFormData("S0104008", string.Empty);
                }

                else if (_perDate.Year >= 2014)
                {

                    AddFormData("E2380101", string.Empty);
                    AddFormData("E2380201", string.Empty);
                    AddFormData("E2380301", string.Empty);
                    AddFormData("E2380401", string.Empty);
                    AddFormData("E2380501", string.Empty);
                    AddFormData("E2380601", string.Empty);
                    AddFormData("E2380701", string.Empty);
                    AddFormData("E2380901", string.Empty);
                    AddFormData("E2381101", string.Empty);
                    AddFormData("E2381201", string.Empty);
                    AddFormData("E2381301", string.Empty);
                    AddFormData("E2381401", string.Empty);
                    AddFormData("E2381501", string.Empty);
                    AddFormData("E2390101", string.Empty);
                    AddFormData("E2390201", string.Empty);
                    AddFormData("E2400101", string.Empty);
                    AddFormData("E2410101", string.Empty);
                    AddFormData("E2420101", string.Empty);
                    AddFormData("E2430101", string.Empty);
                    AddFormData("E2430201", string.Empty);
                    AddFormData("E0530001", string.Empty);
                    AddFormData("E2380802", string.Empty);
                    AddFormData("E2381002", string.Empty);
                    AddFormData("E2381211", string.Empty);

                    AddFormData("S0100152", string.Empty);
                    AddFormData("S0100252", string.Empty);
                    AddFormData("S0100452", string.Empty);
                    AddFormData("S0100462", string.Empty);
                    AddFormData("S0104053", string.Empty);
                    AddFormData("S0100113", string.Empty);
                    AddFormData("S0100213", string.Empty);
                    AddFormData("S0100309", string.Empty);
                    AddFormData("S0103353", string.Empty);
                    AddFormData("S0110011", string.Empty);
                    AddFormData("S0104008", string.Empty);
                }

                else
                {
                    // Years before 2014 get the older E02 and E08 forms and S forms chosen by
                    // date. For 2011, 1 December meets the 2011-12-01 test, so S0100208 is used.
                    AddFormData("E0200103", "");

                    AddFormData("E0200203", "");
                    AddFormData("E0200303", "");
                    AddFormData("E0200403", "");
                    AddFormData("E0200503", "");
                    AddFormData("E0200603", "");

                    AddFormData("E0200703", "");
                    AddFormData("E0200803", "");
                    AddFormData("E0200904", ""); // дивідени + корпор права
                    AddFormData("E0201003", "");
                    AddFormData("E0201104", "");
                    AddFormData("E0201203", "");
                    AddFormData("E0201304", "");

                    AddFormData("E0201403", "");
                    AddFormData("E0201503", "");
                    AddFormData("E0201604", ""); // розмір фонду
                    AddFormData("E0201703", "");

                    AddFormData("E0201803", "");
                    AddFormData("E0201903", "");

                    AddFormData("E0202803", "");
                    AddFormData("E0202903", "");
                    AddFormData("E0203103", "");
                    AddFormData("E0203203", "");
                    AddFormData("E0203303", "");

                    AddFormData("E0800101", "");
                    AddFormData("E0800201", "");

                    if (_perDate >= new DateTime(2012, 01, 01)) AddFormData("S0100110", ""); else AddFormData("S0100109", "");
                    if (_perDate >= new DateTime(2012, 01, 01)) AddFormData("S0100209", ""); else if (_perDate >= new DateTime(2011, 12, 01)) AddFormData("S0100208", ""); else AddFormData("S0100207", "");

                    AddFormData("S0100305", "");
                    AddFormData("S0104003", "");
                    AddFormData("S0105004", "");

                    AddFormData("S0104104", "");
                    AddFormData("S0104204", "");
                    AddFormData("S0104304", "");
                    AddFormData("S0104404", "");
                    AddFormData("S0104504", "");

                    // The last S form is added only for years before 2013, with 2012 taking
                    // S0110008.
                    if (!(_perDate >= new DateTime(2013, 01, 01)))
                        if (_perDate >= new DateTime(2012, 01, 01)) AddFormData("S0110008", ""); else AddFormData("S0110007", ""); // ...ПДВ
                }

				// As in the quarterly branch, years before 2016 also get these forms on top of the
				// tier list, here including two more E238 codes.
				if (_perDate.Year < 2016)
                {
                    AddFormData("S0100112", string.Empty);
                    AddFormData("S0100212", string.Empty);
                    AddFormData("S0100308", string.Empty);
                    AddFormData("S0100352", string.Empty);
                    AddFormData("S0110010", string.Empty);
                    AddFormData("S0104007", string.Empty);

                    AddFormData("E2380801", string.Empty);
                    AddFormData("E2381001", string.Empty);
                }
            }
            else if (uceEmitTypeNew.SelectedIndex == 3)
            {
                // The registrar-change kind always lists the same two forms, whatever the period,
                // and keeps the monthly period type set above.
                this.ultraGrid1.DisplayLayout.Bands[0].Columns["CHK"].Hidden = false;

                btnSettings.Visible = false;
                AddFormData("E0600101", ""); // 2 заява про зміну реєстратора
                AddFormData("E0600201", ""); // 3 посвідчення реєстратора
            }
		}

        /// <summary>
        /// Fills dictVals from the stored defaults if Settings was never used, then sets
        /// DialogResult to OK, which closes the modal dialog.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Null and empty are handled the same way. The constructor's empty dictionary is what
            // makes this branch run when Settings was never opened.
            if ((dictVals == null) || (dictVals.Count == 0))//диалоговое окно пользователей еще не вызывалось
            {
                dictVals = FormDKCPFRSettings.GetExpParam();
            }
            this.DialogResult = DialogResult.OK;
        }

		/// <summary>
		/// Releases the component container, if one exists, before the base form disposes its
		/// controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Builds the controls. uceEmitTypeNew gets four items whose DataValues 13 to 16 follow
		/// their indices 0 to 3. uceEmitType is created hidden, with values 0 to 12. The year and
		/// period combos both raise ucePeriod_ValueChanged. Cancel carries DialogResult.Cancel, and
		/// OK is the AcceptButton, so pressing Enter runs btnOK_Click.
		/// </summary>
		private void InitializeComponent()
		{
			Infragistics.Win.ValueListItem valueListItem1 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem2 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem3 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem4 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem5 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem6 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem7 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem8 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem9 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem10 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem11 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem12 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem13 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem14 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem15 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem16 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.ValueListItem valueListItem17 = new Infragistics.Win.ValueListItem();
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			this.ultraPanel1 = new Infragistics.Win.Misc.UltraPanel();
			this.uceEmitTypeNew = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.dteDate = new Infragistics.Win.UltraWinEditors.UltraDateTimeEditor();
			this.lblDate = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.uceYear = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ucePeriod = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.uceEmitType = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
			this.ultraGrid1 = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.ultraGroupBox1 = new Infragistics.Win.Misc.UltraGroupBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new DevExpress.XtraEditors.SimpleButton();
			this.btnSettings = new DevExpress.XtraEditors.SimpleButton();
			this.ultraPanel1.ClientArea.SuspendLayout();
			this.ultraPanel1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uceEmitTypeNew)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dteDate)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceYear)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ucePeriod)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uceEmitType)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).BeginInit();
			this.ultraGroupBox1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// ultraPanel1
			// 
			this.ultraPanel1.ClientArea.Controls.Add(this.uceEmitTypeNew);
			this.ultraPanel1.ClientArea.Controls.Add(this.dteDate);
			this.ultraPanel1.ClientArea.Controls.Add(this.lblDate);
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel2);
			this.ultraPanel1.ClientArea.Controls.Add(this.ultraLabel1);
			this.ultraPanel1.ClientArea.Controls.Add(this.uceYear);
			this.ultraPanel1.ClientArea.Controls.Add(this.ucePeriod);
			this.ultraPanel1.Dock = System.Windows.Forms.DockStyle.Top;
			this.ultraPanel1.Location = new System.Drawing.Point(0, 0);
			this.ultraPanel1.Name = "ultraPanel1";
			this.ultraPanel1.Size = new System.Drawing.Size(703, 31);
			this.ultraPanel1.TabIndex = 0;
			// 
			// uceEmitTypeNew
			// 
			this.uceEmitTypeNew.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem1.DataValue = 13;
			valueListItem1.DisplayText = "Особлива інформація про емітента";
			valueListItem2.DataValue = 14;
			valueListItem2.DisplayText = "Квартальна звітність емітентів";
			valueListItem3.DataValue = 15;
			valueListItem3.DisplayText = "Річна звітність емітентів";
			valueListItem4.DataValue = 16;
			valueListItem4.DisplayText = "Зміна реєстратора";
			this.uceEmitTypeNew.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem1,
            valueListItem2,
            valueListItem3,
            valueListItem4});
			this.uceEmitTypeNew.Location = new System.Drawing.Point(12, 8);
			this.uceEmitTypeNew.Name = "uceEmitTypeNew";
			this.uceEmitTypeNew.Size = new System.Drawing.Size(252, 21);
			this.uceEmitTypeNew.TabIndex = 7;
			this.uceEmitTypeNew.ValueChanged += new System.EventHandler(this.uceEmitTypeNew_ValueChanged);
			// 
			// dteDate
			// 
			this.dteDate.Location = new System.Drawing.Point(592, 8);
			this.dteDate.Name = "dteDate";
			this.dteDate.Size = new System.Drawing.Size(96, 21);
			this.dteDate.TabIndex = 6;
			this.dteDate.Visible = false;
			// 
			// lblDate
			// 
			this.lblDate.AutoSize = true;
			this.lblDate.Location = new System.Drawing.Point(516, 12);
			this.lblDate.Name = "lblDate";
			this.lblDate.Size = new System.Drawing.Size(73, 14);
			this.lblDate.TabIndex = 5;
			this.lblDate.Text = "Вчинення дії:";
			this.lblDate.Visible = false;
			// 
			// ultraLabel2
			// 
			this.ultraLabel2.AutoSize = true;
			this.ultraLabel2.Location = new System.Drawing.Point(417, 12);
			this.ultraLabel2.Name = "ultraLabel2";
			this.ultraLabel2.Size = new System.Drawing.Size(23, 14);
			this.ultraLabel2.TabIndex = 4;
			this.ultraLabel2.Text = "Рік:";
			// 
			// ultraLabel1
			// 
			this.ultraLabel1.AutoSize = true;
			this.ultraLabel1.Location = new System.Drawing.Point(267, 12);
			this.ultraLabel1.Name = "ultraLabel1";
			this.ultraLabel1.Size = new System.Drawing.Size(44, 14);
			this.ultraLabel1.TabIndex = 3;
			this.ultraLabel1.Text = "Період:";
			// 
			// uceYear
			// 
			this.uceYear.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.uceYear.Location = new System.Drawing.Point(449, 8);
			this.uceYear.Name = "uceYear";
			this.uceYear.Size = new System.Drawing.Size(63, 21);
			this.uceYear.TabIndex = 2;
			this.uceYear.ValueChanged += new System.EventHandler(this.ucePeriod_ValueChanged);
			// 
			// ucePeriod
			// 
			this.ucePeriod.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			this.ucePeriod.Location = new System.Drawing.Point(323, 8);
			this.ucePeriod.Name = "ucePeriod";
			this.ucePeriod.Size = new System.Drawing.Size(89, 21);
			this.ucePeriod.TabIndex = 1;
			this.ucePeriod.ValueChanged += new System.EventHandler(this.ucePeriod_ValueChanged);
			// 
			// uceEmitType
			// 
			this.uceEmitType.DropDownStyle = Infragistics.Win.DropDownStyle.DropDown;
			valueListItem5.DataValue = 0;
			valueListItem5.DisplayText = "Звітність ЗАТ  (не банку)";
			valueListItem6.DataValue = 1;
			valueListItem6.DisplayText = "Звітність ЗАТ (банку)";
			valueListItem7.DataValue = 2;
			valueListItem7.DisplayText = "Звітність ЗАТ (малого підпр.)";
			valueListItem8.DataValue = 3;
			valueListItem8.DisplayText = "Звітність ВАТ (не банку, повний звіт)";
			valueListItem9.DataValue = 4;
			valueListItem9.DisplayText = "Звітність ВАТ (не банку, скорочений звіт)";
			valueListItem10.DataValue = 5;
			valueListItem10.DisplayText = "Звітність ВАТ (малого підпр.)";
			valueListItem11.DataValue = 6;
			valueListItem11.DisplayText = "Звітність ВАТ (банку, повний звіт)";
			valueListItem12.DataValue = 7;
			valueListItem12.DisplayText = "Звітність ВАТ (банку, скорочений звіт)";
			valueListItem13.DataValue = 8;
			valueListItem13.DisplayText = "Особлива інформація про емітента";
			valueListItem14.DataValue = 9;
			valueListItem14.DisplayText = "Квартальна звітність (підприємства)";
			valueListItem15.DataValue = 10;
			valueListItem15.DisplayText = "Квартальна звітність (банку)";
			valueListItem16.DataValue = 11;
			valueListItem16.DisplayText = "Квартальна звітність (малого підпр.)";
			valueListItem17.DataValue = 12;
			valueListItem17.DisplayText = "Квартальна звітність (холдингової комп.)";
			this.uceEmitType.Items.AddRange(new Infragistics.Win.ValueListItem[] {
            valueListItem5,
            valueListItem6,
            valueListItem7,
            valueListItem8,
            valueListItem9,
            valueListItem10,
            valueListItem11,
            valueListItem12,
            valueListItem13,
            valueListItem14,
            valueListItem15,
            valueListItem16,
            valueListItem17});
			this.uceEmitType.Location = new System.Drawing.Point(201, 9);
			this.uceEmitType.Name = "uceEmitType";
			this.uceEmitType.Size = new System.Drawing.Size(252, 21);
			this.uceEmitType.TabIndex = 0;
			this.uceEmitType.Visible = false;
			this.uceEmitType.ValueChanged += new System.EventHandler(this.uceEmitType_ValueChanged);
			// 
			// ultraGrid1
			// 
			this.ultraGrid1.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
			appearance1.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.ultraGrid1.DisplayLayout.Override.CellAppearance = appearance1;
			appearance2.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
			this.ultraGrid1.DisplayLayout.Override.RowAppearance = appearance2;
			this.ultraGrid1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGrid1.Location = new System.Drawing.Point(3, 16);
			this.ultraGrid1.Name = "ultraGrid1";
			this.ultraGrid1.Size = new System.Drawing.Size(697, 164);
			this.ultraGrid1.TabIndex = 0;
			this.ultraGrid1.Text = "ultraGrid1";
			this.ultraGrid1.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.ultraGrid1_DoubleClickRow);
			// 
			// ultraGroupBox1
			// 
			this.ultraGroupBox1.Controls.Add(this.ultraGrid1);
			this.ultraGroupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.ultraGroupBox1.Location = new System.Drawing.Point(0, 31);
			this.ultraGroupBox1.Name = "ultraGroupBox1";
			this.ultraGroupBox1.Size = new System.Drawing.Size(703, 183);
			this.ultraGroupBox1.TabIndex = 6;
			this.ultraGroupBox1.Text = "Список необхідних документів";
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.btnCancel);
			this.panel1.Controls.Add(this.btnOK);
			this.panel1.Controls.Add(this.btnSettings);
			this.panel1.Controls.Add(this.uceEmitType);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panel1.Location = new System.Drawing.Point(0, 214);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(703, 40);
			this.panel1.TabIndex = 7;
			// 
			// btnCancel
			// 
			this.btnCancel.AllowFocus = false;
			this.btnCancel.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnCancel.Appearance.Options.UseFont = true;
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(616, 8);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btnCancel.Size = new System.Drawing.Size(75, 23);
			this.btnCancel.TabIndex = 1;
			this.btnCancel.Text = "Скасувати";
			// 
			// btnOK
			// 
			this.btnOK.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnOK.Appearance.Options.UseFont = true;
			this.btnOK.AutoWidthInLayoutControl = true;
			this.btnOK.Location = new System.Drawing.Point(535, 8);
			this.btnOK.Name = "btnOK";
			this.btnOK.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btnOK.Size = new System.Drawing.Size(75, 23);
			this.btnOK.TabIndex = 0;
			this.btnOK.Text = "ОК";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnSettings
			// 
			this.btnSettings.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.btnSettings.Appearance.Font = new System.Drawing.Font("Segoe UI", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.btnSettings.Appearance.Options.UseFont = true;
			this.btnSettings.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.False;
			this.btnSettings.Location = new System.Drawing.Point(12, 8);
			this.btnSettings.Name = "btnSettings";
			this.btnSettings.Size = new System.Drawing.Size(111, 23);
			this.btnSettings.TabIndex = 2;
			this.btnSettings.Text = "Налаштування";
			this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
			// 
			// FormExpDBFIssuers
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(703, 254);
			this.Controls.Add(this.ultraGroupBox1);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.ultraPanel1);
			this.AcceptButton = this.btnOK;
			this.MinimumSize = new System.Drawing.Size(560, 240);
			this.Name = "FormExpDBFIssuers";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Вибір комлекту звітності";
			this.Load += new System.EventHandler(this.FormExpDBFIssuers_Load);
			this.ultraPanel1.ClientArea.ResumeLayout(false);
			this.ultraPanel1.ClientArea.PerformLayout();
			this.ultraPanel1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uceEmitTypeNew)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dteDate)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceYear)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ucePeriod)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uceEmitType)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGrid1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGroupBox1)).EndInit();
			this.ultraGroupBox1.ResumeLayout(false);
			this.panel1.ResumeLayout(false);
			this.panel1.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
    }
}
