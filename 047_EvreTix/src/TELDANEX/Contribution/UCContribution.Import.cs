/*
 * Imports contribution report documents from the Interop1C interface and from XML packages,
 * exports selected documents, and opens tree rows for editing in the ugDocTree grid.
 * load_from_1c_Execute builds a map from form code to card code, where 0 means the document must
 * still be created. It makes sure a parent document exists, creates missing child documents under
 * it, and loads each one through Interop1C between BeginRepGroup and EndRepGroup. GetShortCutCode
 * and GetSelectedRows turn the grid's active or selected rows into a parent card code or a set of
 * child rows, and both promote selected cells to selected rows. The isExecute flag is shared by
 * the double-click and Enter handlers so that edit_Execute is never entered twice at once.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolTip;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinDataSource;
using DevExpress.XtraRichEdit;
using DevExpress.XtraPdfViewer;

using ZvitInterface;
using ZvitInterface.Adm;
using ZvitInterface.ExeCryptor;
using ZvitData;
using static ZvitData.RepDS;
using ZvitShared;
using ZvitShared.Client;
using ZvitClientInterface;
using ZvitClientInterface.Client;

using EvreTix.Doc;
using EvreTix.Properties;

using MELVILIA;
using MELVILIA.Config;
using MELVILIA.Report;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.DocEngine;
using MELVILIA.Common;
using DevExpress.Spreadsheet;


using ClientGlobals = ZvitClientInterface.Client.Globals;
namespace EvreTix.TELDANEX.Contribution
{
    public partial class UCContribution: UserControl, ITabUserControl2, ITabUserControl, Doc.DocProps.ITabPropsDocEditAdapter
	{
		#region Загрузить из 1С
		/// <summary>
		/// Runs in several gated stages: access, interop availability and the parent document's
		/// state are checked first. It then collects the forms to load from the grid selection,
		/// creates the parent and any missing child documents, and loads and saves each child
		/// inside one Interop1C report group. Finally it recalculates the parent's shortcut data
		/// and refreshes the grid.
		/// </summary>
		public void load_from_1c_Execute(ToolBase tool)
		{
            // Used only for newly created tab 5–9 documents, where it is written into FCtrlSum.
            int docState = 1;    // 1-розроблення 2-звіт надано платнику

            // Without access to the PFUPFCONTRIB subsystem the command does nothing.
            if (!SubSystemAccess.IsAccess(SubSystems.PFUPFCONTRIB
               , SettingsType.TELDANEXView
               , true))
            {
                return;
            }

            // Import continues when either Interop1C is available or isPayExists is set.
            if (!(Client.Globals.MainWindow.Interop1C.Available || this.isPayExists))
                return;

            #region Визначаємо наявність документів

            // Signing data for DocYrl is fetched lazily from the first returned row, only when it
            // is not loaded yet. Import is then allowed only while the document is InWorkDoc or
            // ReportCut, and otherwise the method returns silently.
            if ((DocYrl != null))
            {
                if (DocYrl.FDocSignData == null)
                {
                    var docSignDataTable = Reps.GetDocumentSigningData(DocYrl.FCardCode);
                    if ( docSignDataTable != null && docSignDataTable.Rows.Count > 0)
                    {
                        DocYrl.FDocSignData = docSignDataTable[0];
                    }
                }
                
                if (!(DocYrl.FDocState == DocState.InWorkDoc || DocYrl.FDocState == DocState.ReportCut))
                    return;
            }
            #endregion

            // docCode is the CARDCODE of the top-level row owning the active cell or row, or 0
            // when nothing is active.
            long docCode = GetShortCutCode(out UltraGridRow ugrMain);

            // Keys are form codes and values are existing card codes. A value of 0 marks a form
            // whose document is created in the loop below. Dictionary.Add throws on a repeated
            // key, so the later additions check ContainsKey first.
            Dictionary<int, long> yrl4 = new Dictionary<int, long>();
            // The fixed parent form code is used unless the period is at or after Date01_2016,
            // where GetYrl4ByPeriod picks it from the period and whether the firm is juridical.
            int formcode10000 = 11766;
            if (PerDate >= ZMonthPersValidate.Date01_2016)
            {
                formcode10000 = ContibutionFunc.GetYrl4ByPeriod(PerDate, ClientGlobals.IsCurrFirmJur);
            }
            yrl4.Add(formcode10000, docCode);

            // Promotes every selected cell's row into the selected rows, so a cell selection
            // behaves like a row selection. This changes the grid's visible selection.
            if (this.ugDocTree.Selected.Cells.Count > 0)
            {
                foreach (UltraGridCell cell in ugDocTree.Selected.Cells)
                {
                    if (!ugDocTree.Selected.Rows.Contains(cell.Row))
                        ugDocTree.Selected.Rows.Add(cell.Row);
                }
            }

            if (ugDocTree.Selected.Rows.Count > 0)
            {
                // Only the first selected row's band decides the mode. A band 0 (parent) row loads
                // its whole set of child forms, and child rows load just themselves.
                if (ugDocTree.Selected.Rows[0].Band.Index == 0)
                {
                    // A DBNull CARDCODE leaves cardcode at 0, so no existing children are looked
                    // up.
                    int formCode = Convert.ToInt32(ugDocTree.Selected.Rows[0].Cells["FORMCODE"].Value);
                    long cardcode = 0;
                    if (ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value != DBNull.Value)
                        cardcode = Convert.ToInt64(ugDocTree.Selected.Rows[0].Cells["CARDCODE"].Value);

                    if (formCode > 0)
                    {
                        if (cardcode > 0)
                        {
                            // Existing child documents of the parent are entered with their real
                            // codes, so they are reloaded rather than created again.
                            foreach (DataRow rw in Reps.GetCardCodesByIdParent(cardcode).Rows)
                            {
                                yrl4.Add(Convert.ToInt32(rw["FORM"]), Convert.ToInt64(rw["CODE"]));
                            }
                        }

                        // Period thresholds are tested from newest to oldest, and the first match
                        // wins. Example: a PerDate at or after Date05_2015 but before Date01_2016
                        // yields the ten EFormCodeContribution201505 codes. From Date01_2016 a
                        // juridical firm gets ten J codes and any other firm gets six.
                        Array arr = null;
                        if (PerDate >= ZMonthPersValidate.Date01_2016)
                        {
                            if (ClientGlobals.IsCurrFirmJur)
                            {
                                arr = Array.CreateInstance(typeof(int), 10);
                                arr.SetValue((int)ContibutionFormCode2016.Person8008J, 0);
                                arr.SetValue((int)ContibutionFormCode2016.Person8009J, 1);
                                arr.SetValue((int)ContibutionFormCode2016.Person8010J, 2);
                                arr.SetValue((int)ContibutionFormCode2016.Person8011J, 3);
                                arr.SetValue((int)ContibutionFormCode2016.Person8011_1J, 4);
                                arr.SetValue((int)ContibutionFormCode2016.Person8012J, 5);
                                arr.SetValue((int)ContibutionFormCode2016.Person8013J, 6);
                                arr.SetValue((int)ContibutionFormCode2016.Person8014J, 7);
                                arr.SetValue((int)ContibutionFormCode2016.Person8015J, 8);
                                arr.SetValue((int)ContibutionFormCode2016.Person8016J, 9);                                    
                            }
                            else
                            {
                                arr = Array.CreateInstance(typeof(int), 6);
                                arr.SetValue((int)ContibutionFormCode2016.Person8008, 0);
                                arr.SetValue((int)ContibutionFormCode2016.Person8009, 1);
                                arr.SetValue((int)ContibutionFormCode2016.Person8010, 2);
                                arr.SetValue((int)ContibutionFormCode2016.Person8011, 3);
                                arr.SetValue((int)ContibutionFormCode2016.Person8014, 4);
                                arr.SetValue((int)ContibutionFormCode2016.Person8016, 5);
                            }
                        }
                        else if (PerDate >= ZMonthPersValidate.Date05_2015)
                        {
                            arr = Array.CreateInstance(typeof(int), 10);
                            arr.SetValue((int)EFormCodeContribution201505.Tab10000, 0);
                            arr.SetValue((int)EFormCodeContribution201505.Tab10036, 1);
                            arr.SetValue((int)EFormCodeContribution201505.Tab10013, 2);
                            arr.SetValue((int)EFormCodeContribution201505.Tab10014, 3);
                            arr.SetValue((int)EFormCodeContribution201505.Tab10019, 4);
                            arr.SetValue((int)EFormCodeContribution201505.Tab10020, 5);
                            arr.SetValue((int)EFormCodeContribution201505.Tab10038, 6);
                            arr.SetValue((int)EFormCodeContribution201505.Tab10001, 7);
                            arr.SetValue((int)EFormCodeContribution201505.Tab10002, 8);
                            arr.SetValue((int)EFormCodeContribution201505.Tab10003, 9);
                        }
                        else if (PerDate >= ZMonthPersValidate.Date09_2013)
                        {
                            arr = Array.CreateInstance(typeof(int), 10);
                            arr.SetValue((int)EFormCodeContribution201309.Tab9876, 0);
                            arr.SetValue((int)EFormCodeContribution201309.Tab9877, 1);
                            arr.SetValue((int)EFormCodeContribution201309.Tab9879, 2);
                            arr.SetValue((int)EFormCodeContribution201309.Tab9882, 3);
                            arr.SetValue((int)EFormCodeContribution201309.Tab9883, 4);
                            arr.SetValue((int)EFormCodeContribution201309.Tab9888, 5);
                            arr.SetValue((int)EFormCodeContribution201309.Tab9889, 6);
                            arr.SetValue((int)EFormCodeContribution201309.Tab9884, 7);
                            arr.SetValue((int)EFormCodeContribution201309.Tab9885, 8);
                            arr.SetValue((int)EFormCodeContribution201309.Tab9886, 9);
                        }
                        else if (PerDate >= ZMonthPersValidate.Date07_2013)
                        {
                            arr = Array.CreateInstance(typeof(int), 10);
                            arr.SetValue((int)EFormCodeContribution201307.Tab9715, 0);
                            arr.SetValue((int)EFormCodeContribution201307.Tab9709, 1);
                            arr.SetValue((int)EFormCodeContribution201307.Tab9716, 2);
                            arr.SetValue((int)EFormCodeContribution201307.Tab9717, 3);
                            arr.SetValue((int)EFormCodeContribution201307.Tab9718, 4);
                            arr.SetValue((int)EFormCodeContribution201307.Tab9744, 5);
                            arr.SetValue((int)EFormCodeContribution201307.Tab9719, 6);
                            arr.SetValue((int)EFormCodeContribution201307.Tab9720, 7);
                            arr.SetValue((int)EFormCodeContribution201307.Tab9721, 8);
                            arr.SetValue((int)EFormCodeContribution201307.Tab9722, 9);
                        }
                        else if (PerDate >= ZMonthPersValidate.Date01_2013)
                        {
                            arr = Array.CreateInstance(typeof(int), 10);
                            arr.SetValue((int)EFormCodeContribution201301.Tab8957, 0);
                            arr.SetValue((int)EFormCodeContribution201301.Tab8956, 1);
                            arr.SetValue((int)EFormCodeContribution201301.Tab8955, 2);
                            arr.SetValue((int)EFormCodeContribution201301.Tab8954, 3);
                            arr.SetValue((int)EFormCodeContribution201301.Tab8953, 4);
                            arr.SetValue((int)EFormCodeContribution201301.Tab8952, 5);
                            arr.SetValue((int)EFormCodeContribution201301.Tab8951, 6);
                            arr.SetValue((int)EFormCodeContribution201301.Tab8947, 7);
                            arr.SetValue((int)EFormCodeContribution201301.Tab8948, 8);
                            arr.SetValue((int)EFormCodeContribution201301.Tab8949, 9);
                        }
                        else if (PerDate >= ContibutionFunc.DTContributionFrom01_12)
                        {
                            arr = Array.CreateInstance(typeof(int), 10);
                            arr.SetValue((int)EFormCodeContribution201201.Tab7334, 0);
                            arr.SetValue((int)EFormCodeContribution201201.Tab7662, 1);
                            arr.SetValue((int)EFormCodeContribution201201.Tab7659, 2);
                            arr.SetValue((int)EFormCodeContribution201201.Tab7337, 3);
                            arr.SetValue((int)EFormCodeContribution201201.Tab7338, 4);
                            arr.SetValue((int)EFormCodeContribution201201.Tab7339, 5);
                            arr.SetValue((int)EFormCodeContribution201201.Tab7340, 6);
                            arr.SetValue((int)EFormCodeContribution201201.Tab7341, 7);
                            arr.SetValue((int)EFormCodeContribution201201.Tab7342, 8);
                            arr.SetValue((int)EFormCodeContribution201201.Tab7343, 9);
                        }
                        else if (PerDate >= ContibutionFunc.DTContributionFrom09_11)
                        {
                            // For the two oldest period ranges every value of the corresponding
                            // enum is used.
                            arr = Enum.GetValues(typeof(EFormCodeContrib09_11));
                        }
                        else
                        {
                            arr = Enum.GetValues(typeof(EFormCodeContrib));
                        }

                        // Forms already mapped keep their card codes, and each remaining form is
                        // added with 0 so the loop below creates it.
                        foreach (int item in arr)
                        {
                            if (!yrl4.ContainsKey(item))
                                yrl4.Add(item, 0);
                        }
                    }
                }
                else
                {
                    // For child-band selections each row adds its own form. When a form code
                    // repeats, the first row's card code is kept, and a DBNull CARDCODE becomes 0,
                    // meaning the document is created.
                    foreach (UltraGridRow row in ugDocTree.Selected.Rows)
                    {
                        long пcardcode = 0;
                        if (row.Cells["CARDCODE"].Value != DBNull.Value)
                            пcardcode = Convert.ToInt64(row.Cells["CARDCODE"].Value);
                        int formCode = Convert.ToInt32(row.Cells["FORMCODE"].Value);
                        if (!yrl4.ContainsKey(formCode))
                            yrl4.Add(formCode, пcardcode);
                    }
                }
            }

            if(yrl4.Count > 0)
            {
                // Every document in the batch is loaded inside one report group. The finally block
                // makes sure EndRepGroup runs even if creating, loading or saving throws.
                Client.Globals.MainWindow.Interop1C.BeginRepGroup();
                try
                {
                    // The same parent form code as above is computed again from the current
                    // period.
                    int formcodeyrl = 11766;
                    if (PerDate >= ZMonthPersValidate.Date01_2016)
                    {
                        formcodeyrl = ContibutionFunc.GetYrl4ByPeriod(PerDate, Client.Globals.IsCurrFirmJur);
                    }
                    // With no parent shortcut active, a new parent document is created for the
                    // current firm and period, and its code becomes the IDParent of the children.
                    if (docCode < 1)
                    {
                        var cr = new DocCrtParam();
                        cr.FormCode = formcodeyrl;
                        cr.PerDate = PerDate;
                        cr.PerType = PerType;
                        cr.IDOrg = Client.Globals.CurrentFirm;
                        cr.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                        cr.CtrlSum = -1;
                        cr.CrtUserId = Client.Globals.UserID;
                        docCode = Reps.CreateDocument(cr);
                    }
                    // The parent form is removed from the map, so only child forms are loaded
                    // through Interop1C.
                    yrl4.Remove(formcodeyrl);
                    
                    foreach (var kvi in yrl4)
                    {
                        // For tab 7 forms a missing, DBNull or zero PFUPILG value shows an error
                        // for that form and skips it. Other forms in the batch are still
                        // processed, and no document is created for the skipped form.
                        if (ContibutionFunc.IsTab7Contribution4(kvi.Key))
                        {
                            // Если на этот код не заполнили настройки ПФУ(Организации), то пропускается код ф.7 и не будет загружена выплата в ф.7
                            object teldanexPilg = MELVILIAEnvironment.GetObject<IOrg>().GetColValueByOrgID("PFUPILG", Client.Globals.CurrentFirm);
                            if (teldanexPilg == DBNull.Value
                                || teldanexPilg == null
                                ||  Convert.ToInt32(teldanexPilg) == 0
                                )
                            {
                                MsgBox.Show(Properties.MonthPers.NotPFUPILGMsg, MessageBoxButtons.OK, MessageBoxIcon.Error);
                                continue;
                            }
                        }

                        // A positive mapped value reuses that document. Otherwise a new child
                        // document is created under docCode.
                        long cardcode = 0;
                        bool isNew = true;
                        if (kvi.Value > 0)
                        {
                            cardcode = kvi.Value;
                            isNew = false;
                        }
                        else
                        {
                            //Создание документа
                            var cr = new DocCrtParam();
                            cr.FormCode = Convert.ToDecimal(kvi.Key);
                            cr.PerDate = PerDate;
                            cr.PerType = PerType;
                            cr.IDOrg = Client.Globals.CurrentFirm;
                            cr.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
                            cr.IDParent = docCode;
                            cr.CtrlSum = -1;
                            cr.CrtUserId = Client.Globals.UserID;
                            cardcode = Reps.CreateDocument(cr);
                        }
                        // The opened document is disposed in finally whether loading or saving
                        // succeeds or throws.
                        var DocSrc = Reps.OpenDocument(cardcode, false);
                        try
                        {
                            // Only newly created tab 5–9 documents get FORM_TYPE 1 and docState in
                            // FCtrlSum. Existing documents keep their values.
                            if (isNew)
                            {
                                if (ContibutionFunc.IsTab5Contribution4(kvi.Key) 
                                    || ContibutionFunc.IsTab6Contribution4(kvi.Key)
                                    || ContibutionFunc.IsTab7Contribution4(kvi.Key)
                                    || ContibutionFunc.IsTab8Contribution4(kvi.Key)
                                    || ContibutionFunc.IsTab9Contribution4(kvi.Key))
                                {

                                    DocSrc.GetDocumentInstance().SetValue("FORM_TYPE", 1);//Отчет без рекв. обмена
                                    DocSrc.FCtrlSum = docState;
                                }
                            }
                            // Saving comes after LoadDocument so the imported data is what gets
                            // persisted to Reps.
                            Client.Globals.MainWindow.Interop1C.LoadDocument(DocSrc);
                            DocSrc.SaveDocument(Reps);
                        }
                        finally
                        {
                            DocSrc.Dispose();
                            DocSrc = null;
                        }
                    }
                }
                finally
                {
                    Client.Globals.MainWindow.Interop1C.EndRepGroup();
                }
                
                // Runs after the report group has closed: the parent's shortcut data is updated
                // with the control's auto-calc and recalc flags, then the grid is reloaded to show
                // the new documents.
                this.iContribution.UpdateShortCutForPerson(docCode, AutoCalcTab1, AutoCalcTab2, AutoCalcTab3, Client.Globals.CurrentFirm, RecalTab1, RecalTab2, RecalTab3);
                RefreshGrid();
            }
        }

		#endregion

		public void refresh_Execute(ToolBase tool)
		{
			// The context returned by ShowWait is the handle HideWait needs to close the same wait
			// indicator.
			object context = Client.Globals.MainWindow.ShowWait(GalsaRix.WaitDocsLoad);
			RefreshGrid();
			Client.Globals.MainWindow.HideWait(context);
		}


		/// <summary>
		/// Deletes the document only when its form code belongs to one of tabs 1–9. Any other form
		/// code is ignored without a message.
		/// </summary>
		private void DeleteDocByFormAndCardCode(int formCode, long cardCode)
		{
			if (
				ContibutionFunc.IsTab1Contribution4(formCode) ||
				ContibutionFunc.IsTab2Contribution4(formCode) ||
				ContibutionFunc.IsTab3Contribution4(formCode) ||
				ContibutionFunc.IsTab4Contribution4(formCode) ||
				ContibutionFunc.IsTab5Contribution4(formCode) ||
				ContibutionFunc.IsTab6Contribution4(formCode) ||
				ContibutionFunc.IsTab7Contribution4(formCode) ||
				ContibutionFunc.IsTab8Contribution4(formCode) ||
				ContibutionFunc.IsTab9Contribution4(formCode)
				)
			{
				Reps.DeleteDocument(cardCode);
			}
		}

		/// <summary>
		/// The active cell takes precedence over the active row. For a child row the parent row's
		/// CARDCODE is returned, and ugrMain is set to that top-level row. With nothing active it
		/// returns 0 and ugrMain stays null. The chosen row's CARDCODE must convert to a long,
		/// because Convert.ToInt64 throws on DBNull.
		/// </summary>
		private long GetShortCutCode(out UltraGridRow ugrMain)
		{
			long docCode = 0;
			ugrMain = null;
			if (ugDocTree.ActiveCell != null)
			{
				if (ugDocTree.ActiveCell.Row.ParentRow == null)
				{
					docCode = Convert.ToInt64(ugDocTree.ActiveCell.Row.Cells["CARDCODE"].Value);
					ugrMain = ugDocTree.ActiveCell.Row;
				}
				else
				{
					docCode = Convert.ToInt64(ugDocTree.ActiveCell.Row.ParentRow.Cells["CARDCODE"].Value);
					ugrMain = ugDocTree.ActiveCell.Row.ParentRow;
				}
			}
			else if (ugDocTree.ActiveRow != null)
			{
				if (ugDocTree.ActiveRow.ParentRow == null)
				{
					docCode = Convert.ToInt64(ugDocTree.ActiveRow.Cells["CARDCODE"].Value);
					ugrMain = ugDocTree.ActiveRow;
				}
				else
				{
					docCode = Convert.ToInt64(ugDocTree.ActiveRow.ParentRow.Cells["CARDCODE"].Value);
					ugrMain = ugDocTree.ActiveRow.ParentRow;
				}
			}
			return docCode;
		}

		#region Рег. звіти до ПФУ (XML файли SCVZ3330.XML, ORZV3330.XML, ZZV3330.XML)
		/// <summary>
		/// Checks access before the XML package import. Import checks the same access again, so a
		/// direct call to Import is guarded as well.
		/// </summary>
		public void importXMLPCKZVBZDI_Execute(ToolBase tool)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.PFUPFCONTRIB
				, SettingsType.TELDANEXView
				, true))
			{
				return;
			}

			Import(ImportKind.XmlPckZvbZdi);
		}

		/// <summary>
		/// The grid is refreshed after the import so any imported documents appear in the tree.
		/// </summary>
		private void Import(ImportKind kind)
		{
			if (!SubSystemAccess.IsAccess(SubSystems.PFUPFCONTRIB
				, SettingsType.TELDANEXView
				, true))
			{
				return;
			}

			DocManager.ImportDocumentList(kind);
			RefreshGrid();
		}
		#endregion


		/// <summary>
		/// Exports the documents of the selected packages. The steps run in order: the blocking
		/// check, then the license and period check, then a confirmation if any document is not in
		/// status "2", then export of every row with a positive card code.
		/// </summary>
		private void save()
		{
            if (TELDANEXFunc.CheckBlockingDoc(ugDocTree))
                return;                     //Проверка: документ не в обробці

            bool isWarn = false;

			int check = 0;
			var protect = MELVILIAEnvironment.GetObject<IProtect>();
			// A result of 0 means processing is allowed. Any nonzero value skips the export and
			// shows a message: CmplInvalid for -4 and the license warning for any other value.
			check = (int)protect.CanProcessDocDate(Client.Globals.CurrentFirm, DocYrl.FTmpl.FTmplData.CHARCODE, DocYrl.FCardData.PERDATE, DocYrl.FCardData.PERTYPE, ResourceLifeTimeManager.IsNetRealization
				, SubSystems.FSZNMODUL, Client.Globals.InteropMode == PrgInteropMode.Interop1C);
			// In Interop1C mode the Schedule module must also be allowed. Setting -14 makes the
			// license warning branch run, since it is not -4.
			if (check == 0 && Client.Globals.InteropMode == PrgInteropMode.Interop1C)
			{ // пропускаются только УРМ-ы для расчета зарплаты 
				if (!protect.CanRunModule(Client.Globals.CurrentFirm, SubSystems.Schedule))
					check = -14;
			}
			if (check == 0)
			{
				// Returns every child row of each selected package, not only the rows the user
				// clicked.
				var rows = GetSelectedRows();
				if (rows.Count > 0)
				{
					foreach (UltraGridRow row in rows)
					{
						// Rows without a card code are ignored. The first row whose STATUS is
						// DBNull or not "2" triggers the question, and any answer other than Yes
						// cancels the export.
						if (row.Cells["CARDCODE"].Value != DBNull.Value)
						{
							if (row.Cells["STATUS"].Value == DBNull.Value || !row.Cells["STATUS"].Value.ToString().Equals("2"))
							{
								isWarn = true;
								break;
							}
						}
					}
					
					if (isWarn)
					{
						if (MsgBox.Show(Properties.MonthPers.ErrorInPackage,
							MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
							return;
					}

					List<DataRow> docList = new List<DataRow>();

					// oTable only serves as a factory: NewREPRST2Row creates rows that are not
					// added to the table, and they are collected in docList instead.
					REPRST2DataTable oTable = new REPRST2DataTable();
					foreach (UltraGridRow row in rows)
					{
						if (row.Cells["CARDCODE"].Value != null && row.Cells["CARDCODE"].Value != DBNull.Value)
						{
							long cardcode = Convert.ToInt64(row.Cells["CARDCODE"].Value);
							// Only rows with a positive card code are exported. FORM is set only
							// when FORMCODE has a value, and PERTYPE and PERDATE come from the
							// control's current period rather than from the row.
							if (cardcode > 0)
							{
								REPRST2Row oNewRow = oTable.NewREPRST2Row();
                                
                                oNewRow.CODE = cardcode;
                                if(row.Cells["FORMCODE"].Value != null && row.Cells["FORMCODE"].Value != DBNull.Value)
                                    oNewRow.FORM = Convert.ToInt64(row.Cells["FORMCODE"].Value);

                                if (row.Cells["CHARCODE"] != null)
                                    oNewRow.CHARCODE = row.Cells["CHARCODE"].Value.ToString();
								oNewRow.PERTYPE = (int)PerType;
								oNewRow.PERDATE = PerDate;

								oNewRow.SENDSTTNAME = 0;
								docList.Add(oNewRow);
							}
						}
					}

					// ExportDocumentList is not called when no row qualified.
					if (docList.Count > 0)
						DocManager.ExportDocumentList(docList, SubSystems.PFUPFCONTRIB);
				}
			}
			else
			{
				MsgBox.Show(check == -4 ? Resources.CmplInvalid : LicenseMessage.GetWarnMessage(), MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		/// <summary>
		/// Selected cells are first promoted to selected rows. Each selected top-level row
		/// contributes all rows of its first child band, and each child row contributes all of its
		/// siblings, so selecting one document selects its whole package. The code expects band 1
		/// rows to sit directly under a band 0 parent. Contains keeps each row once.
		/// </summary>
		private List<UltraGridRow> GetSelectedRows()
		{
			List<UltraGridRow> rows = new List<UltraGridRow>();

			foreach (UltraGridCell item in ugDocTree.Selected.Cells)
			{
				if (!ugDocTree.Selected.Rows.Contains(item.Row))
					ugDocTree.Selected.Rows.Add(item.Row);
			}

			foreach (UltraGridRow item in ugDocTree.Selected.Rows)
			{
				if (item.Band.Index == 0)
				{
					foreach (UltraGridRow row in item.ChildBands[0].Rows)
					{
						if (!rows.Contains(row))
							rows.Add(row);
					}
				}
				else
				{
					foreach (UltraGridRow row in item.ParentRow.ChildBands[0].Rows)
					{
						if (!rows.Contains(row))
							rows.Add(row);
					}
				}
			}

			// With nothing selected, the active row is expanded the same way. With no active row
			// either, the result is empty.
			if (rows.Count == 0 && ugDocTree.ActiveRow != null)
			{
				if (ugDocTree.ActiveRow.Band.Index == 0)
				{
					foreach (UltraGridRow row in ugDocTree.ActiveRow.ChildBands[0].Rows)
					{
						if (!rows.Contains(row))
							rows.Add(row);
					}
				}
				else
				{
					foreach (UltraGridRow row in ugDocTree.ActiveRow.ParentRow.ChildBands[0].Rows)
					{
						if (!rows.Contains(row))
							rows.Add(row);
					}
				}
			}
			return rows;
		}

		
		/// <summary>
		/// After the period changes the grid is reloaded first. A period year before 2011 gets an
		/// informational message, then ShowErrMsgWrongDocE04D01 runs, and finally the new period is
		/// stored in perDate.
		/// </summary>
		private void tsComboPeriod_SelectedIndexChanged(object sender, EventArgs e)
		{
			RefreshGrid();
			if (PerDate.Year < 2011)
			{
                MsgBox.Show(Properties.MonthPers.WrongSCPeriod, 
                    MessageBoxButtons.OK, 
                    MessageBoxIcon.Information);
			}

			ShowErrMsgWrongDocE04D01();  

			perDate = PerDate;
		}
		
		/// <summary>
		/// Creates the parent document and, when needed, one child document. For new documents it
		/// first applies the same DocYrl state gate as the import: when DocYrl is not InWorkDoc or
		/// ReportCut, cardCode is 0 and yrlCardCode stays unchanged. Example: with yrlCardCode 0
		/// and a tab form code, two documents are created and yrlCardCode returns the parent's code
		/// through ref.
		/// </summary>
		private void CreateYrlAndDoc(int formcode, bool isNew, DateTime perDate, EPeriodType perType, ref long yrlCardCode, out long cardCode)
		{
			if (isNew)
			{
				if (DocYrl != null)
				{
					if (DocYrl.FDocSignData == null)
					{
						var docSignDataTable = Reps.GetDocumentSigningData(DocYrl.FCardCode);
						if (docSignDataTable != null && docSignDataTable.Rows.Count > 0)
						{
							DocYrl.FDocSignData = docSignDataTable[0];
						}
					}
					
					if (!(DocYrl.FDocState == DocState.InWorkDoc || DocYrl.FDocState == DocState.ReportCut))
					{
						cardCode = 0;
                        return;
					}
				}
			}

			if (yrlCardCode < 1)
			{
				int formcode10000 = 11766;
				if (PerDate >= ZMonthPersValidate.Date01_2016)
				{
					formcode10000 = ContibutionFunc.GetYrl4ByPeriod(PerDate, ClientGlobals.IsCurrFirmJur);
				}
				// When formcode is itself a parent form, it becomes the parent's form code instead
				// of the period default.
				if (ContibutionFunc.IsYrlContribution4(formcode))
				{
					formcode10000 = formcode;
				}
				//Создание документа
				var cr = new DocCrtParam();
				cr.FormCode = formcode10000;
				cr.PerDate = perDate;
				cr.PerType = perType;
				cr.IDOrg = Client.Globals.CurrentFirm;
				cr.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
				cr.CtrlSum = -1;
				cr.CrtUserId = Client.Globals.UserID;
				yrlCardCode = Reps.CreateDocument(cr);
			}
			// A form code below 1 returns cardCode 0, but any parent document created just above
			// is kept.
			if (formcode < 1)
			{
				cardCode = 0;
				return;
			}
			// A parent form code creates no second document, so cardCode is the parent's own code.
			if (!ContibutionFunc.IsYrlContribution4(formcode))
			{
				//Создание документа
				var cr = new DocCrtParam();
				cr.FormCode = Convert.ToDecimal(formcode);
				cr.PerDate = perDate;
				cr.PerType = perType;
				cr.IDOrg = Client.Globals.CurrentFirm;
				cr.OrgEDRPOU = Client.Globals.CurrentFirmEDRPOU;
				cr.IDParent = yrlCardCode;       //Код родительского документа
				cr.CtrlSum = isNew ? -1 : 1;     //Признак заполнения ф8000
				cr.CrtUserId = Client.Globals.UserID;
				cardCode = Reps.CreateDocument(cr);
			}
			else
			{
				cardCode = yrlCardCode;
			}
		}
		
		private void ugDocTree_DoubleClickRow(object sender, DoubleClickRowEventArgs e)
		{
			#region Защита от повторного запуска

			// A double-click that arrives while edit_Execute is still running is ignored. The flag
			// is shared with the Enter key handler.
			if (isExecute)
			{
				return;
			}
			isExecute = true;
			try
			{
				#endregion

				edit_Execute(null);
				#region Защита от повторного запуска

			}
			finally
			{
				// The flag is reset in finally so that an exception in the editor does not block
				// later double-clicks.
				isExecute = false;
			}

			#endregion
		}

		private void ugDocTree_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Character 13 (Enter) opens the editor just as a double-click does, under the same
			// isExecute guard.
			if (e.KeyChar == 13 && !isExecute)
			{
				#region Защита от повторного запуска
				isExecute = true;
				try
				{
					#endregion

					edit_Execute(null);

					#region Защита от повторного запуска
				}
				finally
				{
					isExecute = false;
				}
				#endregion
			}
		}
	}
}
