/*
 * Shows the child documents of one parent appendix record in a read-only grid and lets the user
 * add, open, delete, filter and search them through main-window toolbar commands. The constructor
 * loads rows through RefreshGrid into a BindingSource, lays out and sums the grid columns, builds
 * the list of buttons the user's rights forbid and, in GUI mode only, attaches a properties panel
 * below the grid. UpdateMenu shows and enables the toolbar items, reloads the data, applies the
 * rights list and then sets row-dependent buttons. The *_Execute handlers create or open documents
 * through the reps service, registering the parent's appendix shortcut before opening a document.
 * InitializeRow colours each row and fills the computed STAN column from the navigation filter
 * items built in the constructor.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Data;

using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTabControl;

using EvreTix.Properties;

using ZvitClientInterface;

using ZvitData;
using ZvitInterface;

using MELVILIA.Report.Document;


using MELVILIAEnv = MELVILIA.Config.MELVILIAEnvironment;
using System.Collections.Generic;
using MELVILIA.Document;
using Infragistics.Shared;
using EvreTix.Doc;
using EvreTix.Doc.DocProps;

namespace EvreTix.TELDANEX.Appendixes.Appendix7
{
	public class UCApp7Tab1 : System.Windows.Forms.UserControl, ITabUserControl2, EvreTix.Doc.DocProps.ITabPropsDocEditAdapter
	{
		#region vars 

		/// <summary>
		/// Subsystem whose access settings gate create, delete, send and print, and whose colour
		/// the main window applies to this control.
		/// </summary>
		private ZvitInterface.SubSystems _SubSystem = SubSystems.Прибутковий_податок_на_ФОП;
		/// <summary>
		/// Wraps uGrid to save and load its view, switch filtering on and off and run searches.
		/// </summary>
		private ZvitClientInterface.GridController _GrdCtrl;
		
		/// <summary>
		/// Period of the parent; it is compared against Date01_2014 and DTContributionFrom01_12 to
		/// decide STAN visibility, row styling and the wrong-form warning, and every created
		/// document receives it.
		/// </summary>
		private DateTime perDate;
		private ZvitInterface.EPeriodType perType;
		/// <summary>
		/// Card code of the parent record; all rows come from GetAppendix7Table for it, and new
		/// documents are created under it.
		/// </summary>
		private long IDParent = 0;
		/// <summary>
		/// When true, the add items and delete are disabled and every document opened from here is
		/// read-only.
		/// </summary>
		private bool _ReadOnly;
		/// <summary>
		/// Names of buttons the user's rights forbid, set once by FillListAccessDisabledButton; it
		/// stays null when every right is granted, which UpdateAccessButtonTool and
		/// DocAddDisabledMenuItemsList treat as nothing to disable.
		/// </summary>
		private List<string> AccListDisabledBotton;
		/// <summary>
		/// Created only in GUI mode; when null, row activation does not load document properties.
		/// </summary>
		private EvreTix.Doc.DocProps.IPropsTabViewer _PropsTabViewer;
		/// <summary>
		/// Filter items rebuilt for the current firm; InitializeRow matches each row's send state
		/// and status against them to label STAN.
		/// </summary>
		private ZvitInterface.GalsaRixNavParams _NAV_PARAMS;
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.BindingSource bsTab4;
		private Infragistics.Win.UltraWinGrid.UltraGrid uGrid;
		private System.Windows.Forms.Panel panelOper;
		private System.Windows.Forms.Splitter propsSplitter;

		/// <summary>
		/// Resolved from the environment on every access rather than stored.
		/// </summary>
		private IAppendixTELDANEX Appendix => MELVILIAEnv.GetObject<IAppendixTELDANEX>(); 

		#endregion

		#region Реквизиты класса

		/// <summary>
		/// Order matters here: InitializeComponent creates uGrid and bsTab4 before GridController
		/// wraps the grid, and RefreshGrid fills the binding source before it becomes the grid's
		/// data source, so the columns named below exist when the layout is set.
		/// </summary>
		public UCApp7Tab1(ZvitClientInterface.IMainWindow w, bool ReadOnly, long IDParent, DateTime PerDate, ZvitInterface.EPeriodType PerType)
		{
			InitializeComponent();
			this.perDate = PerDate;
			this.perType = PerType;

			_GrdCtrl = new ZvitClientInterface.GridController(this.uGrid);
			this.IDParent = IDParent;
			this._ReadOnly = ReadOnly; 
			this._NAV_PARAMS = new ZvitInterface.GalsaRixNavParams();
			// Built from the current firm, its legal-entity flag and an empty form part; its items
			// later supply the STAN labels.
			this._NAV_PARAMS.Rebuild(ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.IsCurrFirmJur, ZvitInterface.ZFormPartSubSys.Empty);
			RefreshGrid(); 
			uGrid.DataSource = bsTab4;
			// BeginUpdate and EndUpdate batch the layout changes so the grid repaints once.
			uGrid.BeginUpdate();
			
			// These columns stay in the data because the code reads them (CARDCODE to open and
			// delete, FORMCODE, STATUS, SENDSTT and ERRKVT for row styling), but they are not
			// displayed.
			uGrid.DisplayLayout.Bands[0].Columns["CARDCODE"].Hidden = true;
			uGrid.DisplayLayout.Bands[0].Columns["FORMCODE"].Hidden = true;
			uGrid.DisplayLayout.Bands[0].Columns["STATUS"].Hidden = true;
			uGrid.DisplayLayout.Bands[0].Columns["SENDSTT"].Hidden = true;
			uGrid.DisplayLayout.Bands[0].Columns["ERRKVT"].Hidden = true;

			// STAN, added empty by RefreshGrid, is shown in first position only for periods on or
			// after Date01_2014, which is also the only case where InitializeRow fills it.
			if (perDate >= ZvitInterface.ZMonthPersValidate.Date01_2014)
			{
				uGrid.DisplayLayout.Bands[0].Columns["STAN"].Hidden = false;
				uGrid.DisplayLayout.Bands[0].Columns["STAN"].Header.Caption = "Стан";
				uGrid.DisplayLayout.Bands[0].Columns["STAN"].Width = 80;
				uGrid.DisplayLayout.Bands[0].Columns["STAN"].Header.VisiblePosition = 0;
			}
			else
			{
				uGrid.DisplayLayout.Bands[0].Columns["STAN"].Hidden = true;
			}
			uGrid.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.Caption = "ІПН";
			uGrid.DisplayLayout.Bands[0].Columns["NUMIDENT"].Width = 100;
			uGrid.DisplayLayout.Bands[0].Columns["NUMIDENT"].Header.VisiblePosition = 1;

			uGrid.DisplayLayout.Bands[0].Columns["LN"].Header.Caption = "Прізвище";
			uGrid.DisplayLayout.Bands[0].Columns["LN"].Width = 150;
            uGrid.DisplayLayout.Bands[0].Columns["LN"].Header.VisiblePosition = 2;

			uGrid.DisplayLayout.Bands[0].Columns["NM"].Header.Caption = "Ім'я";
			uGrid.DisplayLayout.Bands[0].Columns["NM"].Width = 150;
            uGrid.DisplayLayout.Bands[0].Columns["NM"].Header.VisiblePosition = 3;

			uGrid.DisplayLayout.Bands[0].Columns["FTN"].Header.Caption = "По батькові";
			uGrid.DisplayLayout.Bands[0].Columns["FTN"].Width = 150;
            uGrid.DisplayLayout.Bands[0].Columns["FTN"].Header.VisiblePosition = 4;
			
			uGrid.DisplayLayout.Bands[0].Columns["START_DT"].Header.Caption = "Дата початку";
			uGrid.DisplayLayout.Bands[0].Columns["START_DT"].Header.VisiblePosition = 5;

            uGrid.DisplayLayout.Bands[0].Columns["END_DT"].Header.Caption = "Дата закінчення";
            uGrid.DisplayLayout.Bands[0].Columns["END_DT"].Header.VisiblePosition = 6;

            uGrid.DisplayLayout.Bands[0].Columns["SUM_D"].Header.Caption = "Кількість календарних днів";
            uGrid.DisplayLayout.Bands[0].Columns["SUM_D"].Header.VisiblePosition = 7;
            uGrid.DisplayLayout.Bands[0].Columns["SUM_D"].CellAppearance.TextHAlign= Infragistics.Win.HAlign.Right;
            
            uGrid.DisplayLayout.Bands[0].Columns["SUMY_0"].Header.Caption = "Загальна сума в межах максимальної величини";
			uGrid.DisplayLayout.Bands[0].Columns["SUMY_0"].Format="0.00";
            uGrid.DisplayLayout.Bands[0].Columns["SUMY_0"].CellAppearance.TextHAlign = Infragistics.Win.HAlign.Right ;
			uGrid.DisplayLayout.Bands[0].Columns["SUMY_0"].Header.VisiblePosition = 8;

			// This summary has no type, so its display format acts as fixed text: the period name
			// placed under NUMIDENT. The next three show the row count under LN and totals of
			// SUM_D and SUMY_0.
			uGrid.DisplayLayout.Bands[0].Summaries.Add("", SummaryPosition.UseSummaryPositionColumn, uGrid.DisplayLayout.Bands[0].Columns["NUMIDENT"]).DisplayFormat = ZvitInterface.PeriodInfo.GetPeriodAnsiName(perDate, perType, true);
			uGrid.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Count, uGrid.DisplayLayout.Bands[0].Columns["LN"], SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "Рядків: {0}";
			uGrid.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, uGrid.DisplayLayout.Bands[0].Columns["SUM_D"], Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "{0}";
			uGrid.DisplayLayout.Bands[0].Summaries.Add(SummaryType.Sum, uGrid.DisplayLayout.Bands[0].Columns["SUMY_0"], Infragistics.Win.UltraWinGrid.SummaryPosition.UseSummaryPositionColumn).DisplayFormat = "{0:0.00}";
			
			uGrid.EndUpdate();
			// Built after the layout; UpdateMenu and edit read the result later.
			FillListAccessDisabledButton();
			if (ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.GUI)
			{
				// The viewer fills panelOper and receives the splitter; DisableActionTab is set on
				// it.
				this._PropsTabViewer = new EvreTix.Doc.DocProps.UCPropsTab(null, propsSplitter, this) {Dock = DockStyle.Fill, Parent = panelOper, DisableActionTab = true};
			}
			
			w.ApplySubSysSubColor(this._SubSystem, this);
		}

		#endregion

		#region ITabUserControl & VarsInterface

		/// <summary>
		/// Called when the tab is to show its commands. The generic add button is hidden in favour
		/// of the three person-adding items, whose enabled state follows _ReadOnly. After the grid
		/// is reloaded, UpdateAccessButtonTool disables the buttons the rights list names, and
		/// ActualizeButtons runs last to set edit, del and find from the row count.
		/// </summary>
		public void UpdateMenu()
		{
			var addButtonTool=ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName("add");
            if (addButtonTool != null)
            {
                addButtonTool.SharedProps.Visible = false;
            }

            var mi = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addpers");
			if (mi != null)
			{
				mi.SharedProps.Visible = true;
				mi.SharedProps.Enabled= !this._ReadOnly;
			}

			mi = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addpernew");
			if (mi != null)
			{
				mi.SharedProps.Visible = true;
				mi.SharedProps.Enabled = !this._ReadOnly;
			}

			mi = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("addperrst");
			if (mi != null)
			{
				mi.SharedProps.Visible = true;
				mi.SharedProps.Enabled = !this._ReadOnly;
			}

			mi = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("del");
			if (mi != null)
			{
				mi.SharedProps.Enabled = !this._ReadOnly;
			}

			RefreshGrid();
			this.UpdateAccessButtonTool();
			this.ActualizeButtons();
        }
		
        /// <summary>
        /// Saves the grid view and never blocks closing.
        /// </summary>
        public bool CloseQuery()
		{
			_GrdCtrl.SaveView();
			return true;
		}
		
		/// <summary>
		/// Picks the form code for the period and firm type; when the reps service returns form
		/// info, its name is appended to the base title, otherwise the bare title is returned.
		/// Assigned values are ignored.
		/// </summary>
		public string Caption
		{
			get
			{
				var reps = MELVILIAEnv.GetObject<IReps>();
				int formCode = ContibutionFunc.GetTab1_7ByPeriod(this.perDate, ZvitClientInterface.Client.Globals.IsCurrFirmJur);
				FormInfo fi;
				DateTime? periodFrom;
				if (reps.GetFormInfo(formCode, null, null, out fi, out periodFrom))
				{
					return String.Format("Додаток 7 ПФУ {0}", fi.Name);
				}
				return "Додаток 7 ПФУ";
			}
			set
			{ }
		}

        /// <summary>
        /// The properties panel area is usable only while the grid has at least one row.
        /// </summary>
        public void RefreshView()
        {
            panelOper.Enabled = uGrid.Rows.Count > 0;
        }
        #endregion

        #region Обработка сообщений

        /// <summary>
        /// With rows, edit and find are enabled and del follows _ReadOnly; with no rows all three
        /// are disabled, since each acts on a selected row.
        /// </summary>
        private void ActualizeButtons()
        {
            // Позволяет выставлять доступность кнопок панели инструментов.
            _GrdCtrl.ActualizeFilterState();
            ToolBase mi;

            if (uGrid.Rows.Count > 0)
            {
                mi = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("edit");
                if (mi != null)
                {
                    mi.SharedProps.Enabled = true;
                }

                mi = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("del");
                if (mi != null)
                {
                    mi.SharedProps.Enabled = !_ReadOnly;
                }

                mi = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find");
                if (mi != null)
                {
                    mi.SharedProps.Enabled = true;
                }
            }
            else
            {
                mi = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("edit");
                if (mi != null)
                {
                    mi.SharedProps.Enabled = false;
                }

                mi = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("del");
                if (mi != null)
                {
                    mi.SharedProps.Enabled = false;
                }

                mi = ZvitClientInterface.Client.Globals.MainWindow.GetMenuItemByName("find");
                if (mi != null)
                {
                    mi.SharedProps.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Creates one blank document for this period under the parent and opens it in the editor.
        /// The form code is first chosen by period and firm type, then mapped by
        /// GetActualContribution using the legal-entity and FOP flags and the period. Returns early
        /// without creating anything when the user lacks create rights.
        /// </summary>
        private void addpernew_Execute(ToolBase tool)
        {
            if (!SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.SettingType11_AllowCreate, true))
                return;

            ZvitInterface.DocCrtParam CrtParam = new ZvitInterface.DocCrtParam();
            int formCode = ContibutionFunc.GetTab1_7ByPeriod(this.perDate, ZvitClientInterface.Client.Globals.IsCurrFirmJur);
            formCode = ContibutionFunc.GetActualContribution(formCode, ZvitClientInterface.Client.Globals.IsCurrFirmJur,
                ZvitClientInterface.Client.Globals.IsIndFOP, this.perDate);
            CrtParam.FormCode = formCode;
            CrtParam.PerDate = this.perDate;
            CrtParam.PerType = this.perType;
            CrtParam.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
            CrtParam.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
            CrtParam.CtrlSum = -1;
            CrtParam.CrtUserId = ZvitClientInterface.Client.Globals.UserID;
            CrtParam.IDParent = this.IDParent;

            // Created before the wait cursor is set and outside the try, so a failure here leaves
            // the cursor unchanged.
            long cardcode = ZvitInterface.ObjHelper.GetReps.CreateDocument(CrtParam);

            this.Cursor = Cursors.WaitCursor;
            try
            {
                // create reference in _appendix7
                Appendix.UpdateAppendixShortcut(this.IDParent);

                ZvitInterface.ZDocumentImplData doc = ZvitInterface.ObjHelper.GetReps.OpenDocument(cardcode, false);
                VisualDocument visDoc = doc.GetDocumentInstance();
                
                if (doc.DisabledMenuItemsList == null) doc.DisabledMenuItemsList = new System.Collections.Generic.List<string>();
                // These commands are listed as disabled in the opened editor; unlike edit and
                // addperrst, clear_doc is not in this list and EnableExt is granted in addition to
                // recalculation.
                doc.DisabledMenuItemsList.AddRange(new string[]{"load_doc_data", "set_sign_reestr", "export", "del", "copy", "add", "save_crypt_doc"});
                doc.EnableOp = ZvitInterface.EnableOperations.EnableRecalc | ZvitInterface.EnableOperations.EnableExt;
                doc.ReadOnly = this._ReadOnly;
                EvreTix.Doc.DocEditParams docParams = new EvreTix.Doc.DocEditParams();
                EvreTix.Doc.DocManager.OpenDocView(doc, docParams, this._SubSystem, false, null, true);
            }
            finally
            {
                // Restored in finally so a failure while opening the document does not leave the
                // wait cursor on.
                this.Cursor = Cursors.Default;
            }
        }

		/// <summary>
		/// Lets the user pick persons from the physpersons reference and, for each picked record,
		/// creates a document, fills it with that person's data and opens it. An empty result
		/// creates nothing. The shortcut is registered again on each iteration.
		/// </summary>
		private void addperrst_Execute(ToolBase tool)
		{
			if (!SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.SettingType11_AllowCreate, true))
				return;

			List<Dictionary<string, Object>> data = FormZvitSpr.GetRecords("physpersons", new List<string>());
			if (data.Count > 0)
			{
				IReps reps = MELVILIA.Config.MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(ZvitInterface.IReps)) as ZvitInterface.IReps;
				foreach (Dictionary<string, Object> d in data)
				{
					DocCrtParam CrtParam = new DocCrtParam();

					// The form code depends only on the period and global flags, so it is the same
					// for every picked person.
					int formCode = ContibutionFunc.GetTab1_7ByPeriod(this.perDate, Client.Globals.IsCurrFirmJur);
					formCode = ContibutionFunc.GetActualContribution(formCode, ZvitClientInterface.Client.Globals.IsCurrFirmJur,
						ZvitClientInterface.Client.Globals.IsIndFOP, this.perDate);
					CrtParam.FormCode = formCode;
					CrtParam.PerDate = this.perDate;
					CrtParam.PerType = this.perType;
					CrtParam.IDOrg = ZvitClientInterface.Client.Globals.CurrentFirm;
					CrtParam.OrgEDRPOU = ZvitClientInterface.Client.Globals.CurrentFirmEDRPOU;
                    CrtParam.CtrlSum = -1;
					CrtParam.IDParent = this.IDParent;
					CrtParam.CrtUserId = ZvitClientInterface.Client.Globals.UserID;

					long cardcode = reps.CreateDocument(CrtParam);

					// add reference in _appendix7
					Appendix.UpdateAppendixShortcut(this.IDParent);

					ZvitInterface.ZDocumentImplData doc = reps.OpenDocument(cardcode, false);
					VisualDocument visDoc = doc.GetDocumentInstance();


					// NUMIDENT receives NUM passed through FormatINN; LN, NM and FTN are copied
					// from the last, first and middle name fields.
					visDoc.SetValue("NUMIDENT", ZvitInterface.ZMonthPersValidate.FormatINN(d["NUM"]));
					visDoc.SetValue("LN", d["LASTNAME"]);
					visDoc.SetValue("NM", d["FIRSTNAME"]);
					visDoc.SetValue("FTN", d["MIDDLENAME"]);
					// Exactly one of the two flags is set: a UKR_GROMAD value of 1 sets
					// UKR_GROMAD, while null or any other value, for example 0, sets GROMAD to 1.
					if (d["UKR_GROMAD"] != null && Convert.ToInt32(d["UKR_GROMAD"]) == 1)
						visDoc.SetValue("UKR_GROMAD", 1);
					else
						visDoc.SetValue("GROMAD", 1);

					if (doc.DisabledMenuItemsList == null) doc.DisabledMenuItemsList = new System.Collections.Generic.List<string>();
					doc.DisabledMenuItemsList.AddRange(new string[]{"load_doc_data", "clear_doc", "set_sign_reestr", "export", "del", "copy", "add", "save_crypt_doc"});
					doc.EnableOp = ZvitInterface.EnableOperations.EnableRecalc;
					doc.ReadOnly = this._ReadOnly;
					EvreTix.Doc.DocEditParams docParams = new EvreTix.Doc.DocEditParams();
					EvreTix.Doc.DocManager.OpenDocView(doc, docParams, this._SubSystem, false, null, true);
				}
			}
		}

		/// <summary>
		/// Opens the current row's document; a missing current row or a CARDCODE of zero or less
		/// does nothing. Without create rights the document opens read-only even when the tab
		/// itself is not read-only.
		/// </summary>
		private void edit_Execute(ToolBase tool)
		{
			if (bsTab4.Current != null)
			{
				// Current is a DataRowView over the DataTable bound by RefreshGrid.
				long cardCode = Convert.ToInt64(((System.Data.DataRowView)bsTab4.Current)["CARDCODE"]);
				if (cardCode > 0)
				{
					Appendix.UpdateAppendixShortcut(this.IDParent);
					ZvitInterface.ZDocumentImplData d = ZvitInterface.ObjHelper.GetReps.OpenDocument(cardCode, false);
					if (d.DisabledMenuItemsList == null) d.DisabledMenuItemsList = new System.Collections.Generic.List<string>();
					d.DisabledMenuItemsList.AddRange(new string[]{"load_doc_data", "clear_doc", "set_sign_reestr", "export", "del", "copy", "add", "save_crypt_doc", "del"});
					d.EnableOp = ZvitInterface.EnableOperations.EnableRecalc;
					d.ReadOnly = this._ReadOnly;
					// The list was just filled, so the merge takes its third branch and adds only
					// rights-list names not already present.
					DocAddDisabledMenuItemsList(ref d);
					if (!SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.SettingType11_AllowCreate, false))
						d.ReadOnly = true;

					EvreTix.Doc.DocEditParams docParams = new EvreTix.Doc.DocEditParams();
					EvreTix.Doc.DocManager.OpenDocView(d, docParams, this._SubSystem, false, null, true);
				}
			}
		}

		/// <summary>
		/// Deletion is refused before any confirmation when the parent's send state is one of the
		/// listed states or when the parent has any signing records. Otherwise, after confirmation,
		/// each selected row with a positive CARDCODE is deleted one at a time.
		/// </summary>
		private void del_Execute(ToolBase tool)
		{
			if (!SubSystemAccess.IsAccess(_SubSystem, ZvitInterface.Adm.SettingsType.SettingType12_AllowDelete, true))
				return;

			DocSendStt sendstt = ((DocSendStt)ZvitInterface.ObjHelper.GetReps.GetDocSendStt(this.IDParent));
			if (sendstt == DocSendStt.A11 ||
				sendstt == DocSendStt.A16 ||
				sendstt == DocSendStt.A18 ||
				sendstt == DocSendStt.A20 ||
				sendstt == DocSendStt.A26 ||
				sendstt == DocSendStt.A27 ||
				sendstt == DocSendStt.A25 ||
				sendstt == DocSendStt.A29
				)
			{
				ZvitClientInterface.MsgBox.Show(MonthPers.CantDelete,
					MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
				return;
			}
			// The using block disposes the signing table; a null table counts as unsigned.
			using (RepDS.DOCSIGNDataTable dt = ZvitInterface.ObjHelper.GetReps.GetDocumentSigningData(this.IDParent))
			{
				if (dt != null && dt.Rows.Count > 0)
				{
					ZvitClientInterface.MsgBox.Show(MonthPers.BlockDoc,
						MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
					return;
				}
			}
			var selectedRows = GridController.GetSelectedRows(uGrid, false);
			if (selectedRows.Length > 0)
			{
				// The singular question is used for exactly one selected row, the plural one for
				// more.
				string mes = ZvitInterface.GalsaRix.DelSomeQry;
				if (selectedRows.Length == 1)
					mes = ZvitInterface.GalsaRix.DelQuery;
				if (ZvitClientInterface.MsgBox.Show(mes, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
				{
					foreach (Infragistics.Win.UltraWinGrid.UltraGridRow row in selectedRows)
					{
						long cardcode;
						// TryParse leaves cardcode at 0 when the value does not parse, so such
						// rows are skipped.
						Int64.TryParse(row.Cells["CARDCODE"].Value.ToString(), out cardcode);
						if (cardcode > 0)
						{
							try
							{
								// The inner catch rethrows the innermost exception, so a
								// DocOperationException wrapped by the service reaches the outer
								// handler, which shows its message and continues with the next
								// row. Exceptions of other types leave the handler and stop the
								// loop.
								try
								{
	                                ZvitInterface.ObjHelper.GetReps.DeleteDocument(cardcode);                                
								}
								catch (System.Exception ex)
								{
									throw ex.GetBaseException();
								}
							}
							catch (ZvitInterface.DocOperationException ex)
							{
								ZvitClientInterface.MsgBox.Show(ex.Message, MessageBoxButtons.OK, MessageBoxIcon.Error);
							}
						}
					}
					// The grid is reloaded once after all deletions, then the panel state follows
					// the new row count.
					RefreshGrid();
					RefreshView();
				}
			}
		}

        
		/// <summary>
		/// The filter and search commands delegate entirely to the grid controller.
		/// </summary>
		private void filter_on_Execute(ToolBase tool)
		{
			_GrdCtrl.FilterOn();
		}

		private void filter_off_Execute(ToolBase tool)
		{
			_GrdCtrl.FilterOff();
		}

		private void find_Execute(ToolBase tool)
		{
			_GrdCtrl.Search();
		}

		#endregion

		#region Обработка Loads-событий
		
		/// <summary>
		/// Wired to the Load event: restores the filter state and saved grid view, then warns once
		/// if an old-form row is present.
		/// </summary>
		private void UCApp5Tab4_Load(object sender, EventArgs e)
		{
			_GrdCtrl.ActualizeFilterState();
			_GrdCtrl.LoadView();
            ShowErrMsgWrongDocE07D01();
        }

		/// <summary>
		/// Fetches a fresh table for the parent on every call and appends an empty string STAN
		/// column, whose text InitializeRow computes per row instead of reading it from the data.
		/// Assigning the new table rebinds the grid.
		/// </summary>
		void RefreshGrid()
		{
			DataTable dt = Appendix.GetAppendix7Table(this.IDParent);
			dt.Columns.Add("STAN", typeof(string));
            bsTab4.DataSource = dt;
		}
		/// <summary>
		/// Обработка Enter-нажатия = двойной клик
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void uGrid_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			// '\x0D' is the Enter key; it opens the row the same way a double-click does.
			if (e.KeyChar == '\x0D')
			{
				edit_Execute(null);
			}
		}

		private void uGrid_DoubleClickRow(object sender, Infragistics.Win.UltraWinGrid.DoubleClickRowEventArgs e)
		{
			edit_Execute(null);
		}

        /// <summary>
        /// Two independent checks. Rows with form code 7258 are drawn red, italic and spaced with a
        /// tooltip when the period is on or after DTContributionFrom01_12. From Date01_2014 on, the
        /// status colour, the error image and the STAN text are set.
        /// </summary>
        private void uGrid_InitializeRow(object sender, InitializeRowEventArgs e)
        {
            
            if(e.Row.Cells["FORMCODE"].Value!=DBNull.Value && Convert.ToInt32(e.Row.Cells["FORMCODE"].Value) == 7258 //E0701D01
                && perDate >= ZvitInterface.ContibutionFunc.DTContributionFrom01_12)
            {
                e.Row.Appearance.BackColor = Color.Red;
                 e.Row.ToolTipText = string.Format(MonthPers.WrongFormInPeriod, "E0701D01", "E0701E01"); 
                e.Row.RowSpacingAfter = 10;
                e.Row.RowSpacingBefore = 10;
                e.Row.Appearance.FontData.Italic = DefaultableBoolean.True;
            }
            if (e.Row.Cells.Count > 0 && perDate >= ZvitInterface.ZMonthPersValidate.Date01_2014)
			{
                // A missing SENDSTT or STATUS counts as 0, and the filter items are then matched
                // against that value.
                int sendstt = 0;
				if( e.Row.Cells["SENDSTT"].Value != null && e.Row.Cells["SENDSTT"].Value != DBNull.Value)
				{
					sendstt = Convert.ToInt32(e.Row.Cells["SENDSTT"].Value);
				}
				int status = 0;
				if (e.Row.Cells["STATUS"].Value != null && e.Row.Cells["STATUS"].Value != DBNull.Value)
				{
					status = Convert.ToInt32(e.Row.Cells["STATUS"].Value);
				}

				// Only Error, Copied and Imported change the text colour; other statuses keep the
				// default.
				switch((DocStatus)status)
				{
					case DocStatus.Error:
                         e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecError;
						break;
					case DocStatus.Copied:
                        e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecCopy;
						break;
					case DocStatus.Imported:
                        e.Row.Appearance.ForeColor = ZvitClientInterface.ZvitColors.RecImport;
            break;
				}

                // Any non-null ERRKVT puts the exclamation image into the STAN cell.
                object errkvt = e.Row.Cells["ERRKVT"].Value;
                if (errkvt != null && errkvt != DBNull.Value)
                {
                    e.Row.Cells["STAN"].Appearance.Image = EvreTix.Properties.Resources.excl;
                }

                // The first matching item wins: it must contain the row's send state and either
                // list no statuses or contain the row's status. For example, an item whose states
                // include the row's state and whose Statuses is empty labels the row whatever its
                // status. An exception while testing an item moves on to the next item.
                foreach (ZvitInterface.NavFltrItem filterItem in this._NAV_PARAMS.Values)
				{
					try
					{
                        if (filterItem.States.Contains((DocSendStt)sendstt))
						{
							if (filterItem.Statuses.Count == 0)
							{
								e.Row.Cells["STAN"].Value = filterItem.NameOne;
								break;
							}
							else if (filterItem.Statuses.Contains((DocStatus)status))
							{
								e.Row.Cells["STAN"].Value = filterItem.NameOne;
								break;
							}
						}
					}
					catch
					{
					}
				}
			}
         }

        /// <summary>
        /// Stops scanning at the first row with form code 7258, so the message is shown at most
        /// once per call.
        /// </summary>
        private void ShowErrMsgWrongDocE07D01()
        {
            if (this.perDate >= ZvitInterface.ContibutionFunc.DTContributionFrom01_12)
            {
                bool blShow = false;
                foreach (UltraGridRow row in uGrid.Rows)
                {
                    if (Convert.ToInt32(row.Cells["FORMCODE"].Value) == 7258)
                    {
                        blShow = true;
                        break;
                    }
                }
                if (blShow)
                    ZvitClientInterface.MsgBox.Show(string.Format(MonthPers.WrongFormMsg, "E0701D01", "E0701E01"),
                                        MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        #endregion
        #region Дополнительно

        /// <summary>
        /// Each missing right adds its group of names: create rights cover add variants, edit,
        /// copy, import and save; then sending, deletion and printing. When all four rights are
        /// granted the local list stays empty and the field keeps its previous value.
        /// </summary>
        void FillListAccessDisabledButton()
        {
            List<string> accListDisabledBotton = new List<string>();
            if (!SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.SettingType11_AllowCreate, false))
                accListDisabledBotton.AddRange(new string[] { "add", "addperrst", "addpers", "addpernew", "addApp7Teldanex", "addAppTeldanex", "edit", "copy", "import", "save" });
            if (!SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.SettingType18_AllowSending, false))
                accListDisabledBotton.AddRange(new string[] { "export", "send", "export_ESV", "save_crypt_doc", "sign_reestr" });
            if (!SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.SettingType12_AllowDelete, false))
                accListDisabledBotton.AddRange(new string[] { "del", "del_rec" });
            if (!SubSystemAccess.IsAccess(this._SubSystem, ZvitInterface.Adm.SettingsType.SettingType19_AllowPrint, false))
                accListDisabledBotton.Add("print");
            if (accListDisabledBotton.Count > 0)
            {
                if (this.AccListDisabledBotton == null) this.AccListDisabledBotton = new System.Collections.Generic.List<string>();
                this.AccListDisabledBotton = accListDisabledBotton;
            }
        }

        /// <summary>
        /// Disables each listed button found on the main window; names not found are skipped, and
        /// this method never enables anything.
        /// </summary>
        void UpdateAccessButtonTool()
        {
            if (ZvitClientInterface.Client.Globals.MainWindow == null || this.AccListDisabledBotton == null)
                return;

            ButtonTool bTool = null;
            foreach (string key in this.AccListDisabledBotton)
            {
                bTool = ZvitClientInterface.Client.Globals.MainWindow.GetButtonToolByName(key);
                if (bTool != null && bTool.SharedProps.Enabled)
                {
                    bTool.SharedProps.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Добавление запрещенных функций для документа из настройки
        /// </summary>
        /// <param name="Doc"></param>
        void DocAddDisabledMenuItemsList(ref ZvitInterface.ZDocumentImplData Doc)
        {
            // A null list means the user has all rights, so nothing is merged.
            if (this.AccListDisabledBotton == null) return;
            //Если меню нет, то добавляем все
            if(Doc.DisabledMenuItemsList == null)
            {
                Doc.DisabledMenuItemsList = new System.Collections.Generic.List<string>();
                Doc.DisabledMenuItemsList.AddRange(this.AccListDisabledBotton);
            }
            //Если меню пустое, то добавляем все
            else if (Doc.DisabledMenuItemsList.Count == 0)
            {
                Doc.DisabledMenuItemsList.AddRange(this.AccListDisabledBotton);
            }
            else //Добавляем новые, если есть
            {
                    // Example: with existing {"del", "copy"} and a rights list of {"del",
                    // "print"}, only "print" is added.
                    foreach(string s in this.AccListDisabledBotton)
                    {
                        if(Doc.DisabledMenuItemsList.IndexOf(s) < 0)
                            Doc.DisabledMenuItemsList.Add(s);
                    }
            }
        }
        #endregion
        #region Не используется
        /// <summary>
        /// These interface members return fixed values or do nothing for this tab.
        /// </summary>
        public string DocStateText { get => null; set { } }
        //ITabUserControl
        /// <summary>
        /// Видимое количество страниц
        /// </summary>
        public int VisiblePageCount { get => 1;  }
        /// <summary>
        /// Вывести в панель ошибок подтверждений ошибки валидации
        /// </summary>
        /// <param name="ei"></param>
        public void SelecterErrorChanged(ErorrInfo ei) { }
        /// <summary>
        /// Включить панель ошибок подтверждений 
        /// </summary>
        public bool EnableErrorTab { get => false; }
        /// <summary>
        /// Обработка протокола
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="e"></param>
        public void OnProto(ZvitInterface.ZDocumentImplData doc, ZvitInterface.Doc.ProtoEventArgs e) { }
        /// <summary>
        /// Обновление кнопок взаимодействия с документом в соответствии со статусом обработки
        /// </summary>
        public void RefreshDocSendStt() { }
        /// <summary>
        /// Обновление подписей под документом
        /// </summary>
        /// <param name="cardJournalOperTable"></param>
        public void RefreshDocSignImages(DocJournalDS.CARDJOURNALOPERDataTable cardJournalOperTable) { }

        /// <summary>
        /// Вызывается, когда вкладка становится активной во время переключения между вкладками 
        /// так же, как и событие AfterSelect, когда переключение вкладок отменяется.
        /// Если ActiveTabChanged отменено, AfterSelect не вызывается.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ActiveTabChanged(object sender, ActiveTabChangedEventArgs e) { }

        /// <summary>
        /// Это событие происходит непосредственно перед событием UltraTabControl.ActiveTabChanged. 
        /// Событие позволяет вам отменять включение текущей вкладки до того, как она будет включена. 
        /// Вы также можете динамически создать вкладку на этом событии.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e) { }
        /// <summary>
        /// Действия на основании ссылки
        /// </summary>
        /// <param name="href"></param>
        public void ActionExecute(string href) { }
        #endregion

        #region PrPan

        /// <summary>
        /// Loads the activated row's document into the properties panel, only in GUI mode and only
        /// for a positive card code; OpenDocumentForProp is used instead of a full open.
        /// </summary>
        private void uGrid_AfterRowActivate(object sender, EventArgs e)
        {
            if (this._PropsTabViewer == null) return;

            if (this.uGrid.ActiveRow.Cells["CARDCODE"].Value != null && this.uGrid.ActiveRow.Cells["CARDCODE"].Value != DBNull.Value)
            {
                long cardCode = Convert.ToInt64(this.uGrid.ActiveRow.Cells["CARDCODE"].Value);
                if (cardCode > 0)
                {
                    ZvitInterface.ZDocumentImplData d = ZvitInterface.ObjHelper.GetReps.OpenDocumentForProp(cardCode, false);
                    this._PropsTabViewer.DocData = d;
                }
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Disposes designer-created components before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout: the grid allows no adding, editing or deleting, clicking selects a
        /// single row, summaries are fixed at the bottom, and the splitter starts hidden above the
        /// bottom panel. It also wires InitializeRow, AfterRowActivate, DoubleClickRow, KeyPress
        /// and Load.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.bsTab4 = new System.Windows.Forms.BindingSource(this.components);
            this.uGrid = new Infragistics.Win.UltraWinGrid.UltraGrid();
            this.panelOper = new System.Windows.Forms.Panel();
            this.propsSplitter = new System.Windows.Forms.Splitter();
            ((System.ComponentModel.ISupportInitialize)(this.bsTab4)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // uGrid
            // 
            appearance1.BackColor = System.Drawing.SystemColors.Window;
            appearance1.BorderColor = System.Drawing.SystemColors.InactiveCaptionText;
            this.uGrid.DisplayLayout.Appearance = appearance1;
            this.uGrid.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
            this.uGrid.DisplayLayout.CaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            this.uGrid.DisplayLayout.Override.AllowAddNew = Infragistics.Win.UltraWinGrid.AllowAddNew.No;
            this.uGrid.DisplayLayout.Override.AllowColSwapping = Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed;
            this.uGrid.DisplayLayout.Override.AllowDelete = Infragistics.Win.DefaultableBoolean.False;
            this.uGrid.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
            this.uGrid.DisplayLayout.Override.BorderStyleCell = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGrid.DisplayLayout.Override.BorderStyleRow = Infragistics.Win.UIElementBorderStyle.Dotted;
            this.uGrid.DisplayLayout.Override.CellClickAction = Infragistics.Win.UltraWinGrid.CellClickAction.RowSelect;
            this.uGrid.DisplayLayout.Override.HeaderStyle = Infragistics.Win.HeaderStyle.WindowsXPCommand;
            this.uGrid.DisplayLayout.Override.RowSelectors = Infragistics.Win.DefaultableBoolean.False;
            this.uGrid.DisplayLayout.Override.SelectTypeRow = Infragistics.Win.UltraWinGrid.SelectType.Single;
            this.uGrid.DisplayLayout.Override.SummaryDisplayArea = Infragistics.Win.UltraWinGrid.SummaryDisplayAreas.BottomFixed;
            appearance2.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance2.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            this.uGrid.DisplayLayout.Override.SummaryFooterAppearance = appearance2;
            this.uGrid.DisplayLayout.Override.SummaryFooterCaptionVisible = Infragistics.Win.DefaultableBoolean.False;
            appearance3.BackColor = System.Drawing.Color.PaleGoldenrod;
            appearance3.BorderColor = System.Drawing.Color.FromArgb(224, 224, 224);
            appearance3.FontData.BoldAsString = "True";
            appearance3.TextHAlignAsString = "Right";
            this.uGrid.DisplayLayout.Override.SummaryValueAppearance = appearance3;
            this.uGrid.DisplayLayout.Override.WrapHeaderText = Infragistics.Win.DefaultableBoolean.True;
            this.uGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.uGrid.Location = new System.Drawing.Point(0, 0);
            this.uGrid.Name = "uGrid";
            this.uGrid.Size = new System.Drawing.Size(681, 370);
            this.uGrid.TabIndex = 18;
            this.uGrid.Text = "ultraGrid1";
            this.uGrid.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.uGrid_InitializeRow);
            this.uGrid.AfterRowActivate += new System.EventHandler(this.uGrid_AfterRowActivate);
            this.uGrid.DoubleClickRow += new Infragistics.Win.UltraWinGrid.DoubleClickRowEventHandler(this.uGrid_DoubleClickRow);
            this.uGrid.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.uGrid_KeyPress);
            // 
            // panelOper
            // 
            this.panelOper.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelOper.Location = new System.Drawing.Point(0, 373);
            this.panelOper.Name = "panelOper";
            this.panelOper.Size = new System.Drawing.Size(681, 26);
            this.panelOper.TabIndex = 35;
            // 
            // propsSplitter
            // 
            this.propsSplitter.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.propsSplitter.Location = new System.Drawing.Point(0, 370);
            this.propsSplitter.Name = "propsSplitter";
            this.propsSplitter.Size = new System.Drawing.Size(681, 3);
            this.propsSplitter.TabIndex = 36;
            this.propsSplitter.TabStop = false;
            this.propsSplitter.Visible = false;
            // 
            // UCApp7Tab1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.uGrid);
            this.Controls.Add(this.propsSplitter);
            this.Controls.Add(this.panelOper);
            this.Name = "UCApp7Tab1";
            this.Size = new System.Drawing.Size(681, 399);
            this.Load += new System.EventHandler(this.UCApp5Tab4_Load);
            ((System.ComponentModel.ISupportInitialize)(this.bsTab4)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uGrid)).EndInit();
            this.ResumeLayout(false);
        }

        #endregion
    }
}
