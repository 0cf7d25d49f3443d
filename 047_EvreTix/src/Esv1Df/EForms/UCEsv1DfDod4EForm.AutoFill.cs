/*
 * Fills and recalculates the TAB1 grid of this appendix form from outside sources.
 * ExportDataFromDod1 reads the Dod1 appendix under the same parent card. It groups Dod1 rows by
 * NUMIDENT and ZO group, sums the qualifying payment totals into one TAB1 row per group, and
 * inserts each row into both the bound DataTable TAB1 and the document table of visualDoc, keeping
 * their numbering in step. AutoFill rebuilds TAB1 from the employee, shareholder and other
 * directories, filtered by the reporting month, then recounts KF and KK, pushes the DataSet into
 * visualDoc and raises the save tool. CalculatePDFO fills the A41, A4, A051 and A05 columns of the
 * chosen grid rows, using rate tables keyed by TAB1_A5 and the firm's TELDANEX type.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using MELVILIA.Config;
using MELVILIA.Document;
using MELVILIA.Document.Data;
using MELVILIA.Document.MetaInfo;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinToolbars;
using ZvitData;
using EvreTix.Doc;
using EvreTix.TELDANEX;
using ZvitInterface;
using ZvitClientInterface;
using ZvitClientInterface.Client;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using intUTP = System.UInt16;
using strNM = System.String;
using intPKPIB = System.UInt64;
using strLAST_NAME = System.String;
using strFIRST_NAME = System.String;
using strFT_NAME = System.String;
using intKD_PIDSTAVA = System.UInt16;
using intZO = System.UInt16;
using decTOTAL_SUM = System.Decimal;
using intBOXES_COUNT = System.Decimal;
using strDOC_NUM = System.String;
using datDOC_DATE = System.DateTime;
using datW_DATE = System.DateTime;
using decPDFO_AMOUNT = System.Double;
using decMIL_ZB_AMOUNT = System.Double;
using intSEND_PDFO = System.UInt16;

#pragma warning disable CS0618 // Type or member is obsolete

namespace EvreTix.Esv1Df.EForms
{
	public partial class UCEsv1DfDod4EForm : DocEFormOperationEx, ICustomToolCaption
	{
        #region DocEFormOperationEx Members

        public override void ExportDataFromDod1()
        {
            // The parent card id links this appendix to its sibling Dod1; a lookup result of -1
            // means there is no Dod1 card, so the user sees an error and nothing is changed.
            long mainDocId = FDocData.FCardData.IDPARENT;
            long dod1DocId =
                ObjHelper.GetReps.GetEsv1DfDod1CardCodeByIdParent(mainDocId);
            if (dod1DocId == -1)
            {
                MsgBox.Show("Відсутні дані Додатку 1", MessageBoxIcon.Error);
                return;
            }

            // Dod1 is opened without a lock, only to read its TAB1; a Dod1 with zero rows stops
            // the import before the current grid is cleared.
            ZDocumentImplData dData = ObjHelper.GetReps.OpenDocumentWithoutBlocking(dod1DocId, false);
            Dod1Tab1Table table1 = new Dod1Tab1Table(((AbstractDocumentRow)dData.GetDocumentInstance()).GetTable("TAB1"));

            if (table1.Tab.GetRowCount() == 0)
            {
                ZvitClientInterface.MsgBox.Show("Відсутні дані Додатку 1", MessageBoxIcon.Error);
                return;
            }
            // Очищаем текущую грида и удаляем данные
            uGridDocTable.Selected.Rows.AddRange((UltraGridRow[])uGridDocTable.Rows.All);
            DeleteTableRow();

            // Формируем таблицу для загрузки в грид
            foreach (var dod1GroupByNumIdent in (from r in table1 select r).GroupBy(r => r.NUMIDENT))
            {
                foreach (var dod1GroupByZO in (from r in dod1GroupByNumIdent select r).GroupBy(r => GetOznGroupForDod1Row(r.ZO)))
                {
                    System.Collections.Generic.List<Dod1Tab1Row> Dod1Rows = dod1GroupByZO.ToList<Dod1Tab1Row>();
                    // A group produces a row only if at least one of its rows has a positive
                    // SUM_TOTAL and at least one has a pay type that IsDod1RowPayTypeCorrect
                    // accepts; the two conditions may be met by different rows.
                    if (Dod1Rows.Where(r => (r.SUM_TOTAL ?? 0) > 0).ToList().Count != 0 &&
                        Dod1Rows.Where(r => IsDod1RowPayTypeCorrect(r.PAY_TP)).ToList().Count != 0)
                    {
                        // The name and NUMIDENT come from the first row of the group, with LN, NM
                        // and FTN joined by single spaces.
                        Dod1Tab1Row Dod1Row = Dod1Rows.First();
                        DataRow row = TAB1.NewRow();

                        row["TAB1_A21"] = Dod1Row.LN + ' ' + Dod1Row.NM + ' ' + Dod1Row.FTN;
                        row["TAB1_A2"] = Dod1Row.NUMIDENT;
                        // Groups 1 to 4 map to the TAB1_A5 codes 101, 102, 128 and 185; any other
                        // group leaves TAB1_A5 unset.
                        switch (GetOznGroupForDod1Row(Dod1Row.ZO))
                        {
                            case 1:
                                row["TAB1_A5"] = 101;
                                break;
                            case 2:
                                row["TAB1_A5"] = 102;
                                break;
                            case 3:
                                row["TAB1_A5"] = 128;
                                break;
                            case 4:
                                row["TAB1_A5"] = 185;
                                break;
                        }
                        // Sums SUM_TOTAL over rows with an accepted pay type, subtracting those
                        // whose PAY_TP is in Dod1AddNegativePayTpValues; a null sum counts as 0.
                        // Example: accepted rows of 1000 and 200, with the second in the negative
                        // list, give 800, which goes to both A31 and A3.
                        decimal? sum = 0;
                        foreach (var r in dod1GroupByZO)
                        {
                            if (IsDod1RowPayTypeCorrect(r.PAY_TP))
                            {
                                if (Dod1AddNegativePayTpValues.Contains(r.PAY_TP ?? 0))
                                    sum -= r.SUM_TOTAL ?? 0;
                                else
                                    sum += r.SUM_TOTAL ?? 0;
                            }
                        }
                        row["TAB1_A31"] = sum;
                        row["TAB1_A3"] = sum;

                        // Sorting is cleared so that grid positions match the insertion indexes
                        // used below, and the active row is committed first.
                        uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Clear();
                        if (uGridDocTable.ActiveRow != null)
                        {
                            if (!uGridDocTable.ActiveRow.IsDataRow)
                                return;
                            uGridDocTable.ActiveRow.Update();
                        }
                        int newRow = 0;
                        int rn = 0;
                        int RecNo = 0;
                        // In LIST mode with a data row active, the new row goes right after the
                        // active one and takes its TAB1_A1 plus one, or 1 when that cell is empty.
                        // Otherwise the row is appended after LastPosition and LastRecnoPosition.
                        // Example: an active row at index 4 with TAB1_A1 = 5 gives rn 6 and RecNo
                        // 5.
                        if (CurDocFlags == DocFlags.LIST && uGridDocTable.ActiveRow != null && uGridDocTable.ActiveRow.IsDataRow)
                        {
                            if (uGridDocTable.ActiveRow.Cells["TAB1_A1"].Value == DBNull.Value)
                                rn = 1;
                            else
                                rn = Convert.ToInt32(uGridDocTable.ActiveRow.Cells["TAB1_A1"].Value ?? 0) + 1;
                            RecNo = uGridDocTable.ActiveRow.Index + 1;
                        }
                        else
                        {
                            rn = LastPosition + 1;
                            RecNo = LastRecnoPosition + 1;
                        }

                        IDocumentTable documentTable = ((AbstractDocumentRow)visualDoc).GetTable("TAB1");
                        PropertyInfo recno = documentTable.GetPropertyByName("RECNO");
                        PropertyInfo a1 = documentTable.GetPropertyByName("TAB1_A1");

                        // Captured before the insert, so it records whether TAB1 already had
                        // pending edits; it is checked at the end.
                        DataTable changed = TAB1.GetChanges();

                        row["TAB1_A1"] = rn;
                        row["RECNO"] = RecNo;
                        // The DataTable and the document table are kept in step. In LIST mode the
                        // DataTable uses InsertAt at RecNo. The document side inserts only when
                        // RecNo is inside its row count and appends otherwise.
                        if (CurDocFlags == DocFlags.LIST)
                        {
                            TAB1.Rows.InsertAt(row, RecNo);
                        }
                        else
                        {
                            TAB1.Rows.Add(row);
                        }

                        if (CurDocFlags == DocFlags.LIST && RecNo < ((ICollection<IDocumentRow>)documentTable).Count)
                            newRow = documentTable.InsertRow(RecNo);
                        else
                            newRow = documentTable.NewRow();
                        IDocumentRow docRow = documentTable.GetRow(newRow);
                        docRow.SetValue(a1, rn);
                        docRow.SetValue(recno, RecNo);

                        // Copies every TAB1 column that has a property of the same name in the
                        // document row; columns without a match stay only in the DataTable.
                        foreach (DataColumn col in TAB1.Columns)
                        {
                            PropertyInfo pi = docRow.Properties.FirstOrDefault(p => p.Name == col.ColumnName);
                            if (pi != null)
                                docRow.SetValue(pi, row[col]);
                        }

                        // After an insert in the middle, numbering is rebuilt. Each grid row in
                        // display order gets RECNO and TAB1_A1 set to 1, 2, 3 and so on, and the
                        // grid is then rebound.
                        if (CurDocFlags == DocFlags.LIST)
                        {
                            int sNumber = 1;
                            int recNoColIdx = TAB1.Columns.IndexOf("RECNO");
                            int rnColIdx = TAB1.Columns.IndexOf("TAB1_A1");
                            foreach (UltraGridRow gridRow in uGridDocTable.Rows)
                            {
                                if (gridRow.ListObject != null)
                                {
                                    DataRow tabRow = ((DataRowView)gridRow.ListObject).Row;
                                    if (tabRow == null || tabRow == null)
                                        continue;
                                    tabRow[recNoColIdx] = sNumber;
                                    tabRow[rnColIdx] = sNumber;
                                    sNumber++;
                                }
                            }

                            uGridDocTable.DataBind();

                            sNumber = 1;
                            // Document scripts are turned off while the document rows are
                            // renumbered. The previous flag is restored in finally, even if a
                            // SetValue throws.
                            bool isScriptAllow = ((Document)visualDoc).Script.isScriptAllow;
                            try
                            {
                                ((Document)visualDoc).Script.isScriptAllow = false;
                                int rowCount = documentTable.GetRowCount();
                                for (int rn1 = 0; rn1 < rowCount; rn1++)
                                {
                                    IDocumentRow docRow1 = documentTable.GetRow(rn1);
                                    docRow1.SetValue(recno, sNumber);
                                    docRow1.SetValue(a1, sNumber);
                                    sNumber++;
                                }
                            }
                            finally
                            {
                                ((Document)visualDoc).Script.isScriptAllow = isScriptAllow;
                            }
                            // Sorting the band by RECNO ascending makes the display follow the new
                            // numbering.
                            uGridDocTable.DisplayLayout.Bands[0].SortedColumns.Insert(0, uGridDocTable.DisplayLayout.Bands[0].Columns["RECNO"], false);
                        }
                        StoreMainTableData();

                        // Activates the grid row found at the new row's document index.
                        uGridDocTable.Rows[newRow].Activate();

                        // If TAB1 had no pending changes before this insert, the inserted row is
                        // accepted, so GetChanges no longer reports it; changes that were already
                        // pending are left as they are.
                        if (changed == null)
                            TAB1.AcceptChanges();
                    }
                }
            }
        }

        public override void AutoFillFromPersons()
        {
            // All the work is done by AutoFill.
            AutoFill();
        }

		/// <summary>
		/// Recalculates only while tab r1_2 is active and the dialog returns settings. Each of the
		/// four columns is recalculated only when its own flag is set.
		/// </summary>
		public override void CalculatePDFO()
		{
			Form1DFDod4CalculatePDFO.FillPDFOInfo info;
			Int64 Num_0136 = 0;
			// Num_0136 stays 0 when the firm has no record or its TELDANEX type is null. That makes
			// every branch below take its default rate, so 18% or 9% tax applies and the "< 6"
			// branches still apply.
			OrgDS orginfo = MELVILIAEnvironment.GetObject<IOrg>().GetOrgByCode(Globals.CurrentFirm);
			// Num_0136 carries the firm's TELDANEX type. The value 5 switches the 0.18 and 0.09
			// rates to 0.05, and any value of 6 or more disables the 104/105/114 and military
			// branches, leaving those cells as they were.
			if (orginfo != null && orginfo.ORG.Count > 0)
			{
				if (!orginfo.ORG[0].IsORG_TYPE_TELDANEXNull())
					Num_0136 = orginfo.ORG[0].ORG_TYPE_TELDANEX;
				orginfo.Dispose();
			}
			// The period start is compared with this fixed cutoff to choose the A051 and A05 rate.
			// With NMonthKv set it is the month derived from PERDATE; otherwise it is PERDATE
			// itself.
			DateTime date = new DateTime(2024, 12, 1);
			DateTime startDateQ;
			if (NMonthKv != null)
			{
				startDateQ = TELDANEX.TELDANEXFunc.GetDateByNMonth((Int64)NMonthKv, FDocData.FCardData.PERDATE);
			}
			else
			{
				startDateQ = FDocData.FCardData.PERDATE;
			}

			// Code lists keyed by TAB1_A5. AnotherForMilitary, AnotherForMilitaryWithoutRozmir and
			// AllMilitary hold the same codes, and Rozmir2024VPAllValues equals
			// Rozmir2024VPAllValuesWithDocType47. Both "All" lists are Rozmir2024VPValues plus
			// 104, 105, 109 and 114.
			List<long> Rozmir2024VPValues = new List<long> { 101, 102, 103, 106, 107, 110, 111, 112, 115, 118, 119, 120, 121, 122, 123, 124, 126, 127, 170, 171, 177, 180, 184, 185, 195, 196, 202, 204 };
			List<long> OneRozmirAndTT1000KBPers = new List<long> { 104, 105, 114 };
			List<long> AnotherForMilitary = new List<long> { 108, 113, 116, 117, 125, 128, 129, 130, 131, 132, 133, 134, 135, 136, 137, 138, 139, 140, 141, 142, 143, 144, 145, 146, 147, 148, 149, 150, 151, 152, 153, 154, 155, 156, 157, 158, 159, 160, 161, 162, 163, 164, 165, 166, 167, 168, 169, 172, 173, 174, 175, 176, 178, 179, 181, 182, 183, 186, 187, 188, 189, 190, 191, 192, 193, 194, 197, 198, 199, 200, 201, 203, 205, 206, 207, 208, 209, 210, 211, 212 };
			List<long> AnotherForMilitaryWithoutRozmir = new List<long> { 108, 113, 116, 117, 125, 128, 129, 130, 131, 132, 133, 134, 135, 136, 137, 138, 139, 140, 141, 142, 143, 144, 145, 146, 147, 148, 149, 150, 151, 152, 153, 154, 155, 156, 157, 158, 159, 160, 161, 162, 163, 164, 165, 166, 167, 168, 169, 172, 173, 174, 175, 176, 178, 179, 181, 182, 183, 186, 187, 188, 189, 190, 191, 192, 193, 194, 197, 198, 199, 200, 201, 203, 205, 206, 207, 208, 209, 210, 211, 212 };
			List<long> Rozmir2024VPAllValues = new List<long> { 101, 102, 103, 104, 105, 106, 107, 109, 110, 111, 112, 114, 115, 118, 119, 120, 121, 122, 123, 124, 126, 127, 170, 171, 177, 180, 184, 185, 195, 196, 202, 204 };
			List<long> AllMilitary = new List<long> { 108, 113, 116, 117, 125, 128, 129, 130, 131, 132, 133, 134, 135, 136, 137, 138, 139, 140, 141, 142, 143, 144, 145, 146, 147, 148, 149, 150, 151, 152, 153, 154, 155, 156, 157, 158, 159, 160, 161, 162, 163, 164, 165, 166, 167, 168, 169, 172, 173, 174, 175, 176, 178, 179, 181, 182, 183, 186, 187, 188, 189, 190, 191, 192, 193, 194, 197, 198, 199, 200, 201, 203, 205, 206, 207, 208, 209, 210, 211, 212 };
			List<long> Rozmir2024VPAllValuesWithDocType47 = new List<long> { 101, 102, 103, 104, 105, 106, 107, 109, 110, 111, 112, 114, 115, 118, 119, 120, 121, 122, 123, 124, 126, 127, 170, 171, 177, 180, 184, 185, 195, 196, 202, 204 };
			if (tcView.ActiveTab.Key == "r1_2")
			{
				if (Form1DFDod4CalculatePDFO.CallForm1DFDod4CalculatePDFO(out info) && info != null)
				{
					// The flag names cross over: calcTAB1_A3 holds info.calcTAB1_A4 and drives the
					// A4 column, which is computed from A3.
					bool calcTAB1_A41A4 = info.calcTAB1_A41;
					bool calcTAB1_A3 = info.calcTAB1_A4;
					bool calcTAB1_A051A05 = info.calcTAB1_A051;
					bool calcTAB1_A05 = info.calcTAB1_A05;
					object[] rows;
					// allRows takes every grid row; otherwise only the rows GridController reports
					// as selected are used.
					if (info.allRows)
						rows = ((IEnumerable<UltraGridRow>)uGridDocTable.Rows).ToArray();
					else
						rows = GridController.GetSelectedRows(uGridDocTable, false);
					if (rows != null)
					{
						foreach (object item in rows)
						{
							UltraGridRow row = item as UltraGridRow;
							if (row != null)
							{
								DataRowView lo = row.ListObject as DataRowView;
								if (lo != null)
								{
									Int64 tAB1_A5;
									// Rows with no TAB1_A5 are skipped entirely.
									if (lo.Row["TAB1_A5"] != DBNull.Value)
									{
										tAB1_A5 = (Int64)lo.Row["TAB1_A5"];
										// A41 is computed from A31. Codes in Rozmir2024VPValues
										// get 0.18, codes 104, 105 and 114 get 0.05, code 109 gets
										// 0.09, and military codes get 0; other codes keep their
										// old value. An empty A31 clears A41. Example: an A31 of
										// 1234.56 at 0.18 gives 222.2208, rounded away from zero
										// to 222.22.
										if (calcTAB1_A41A4)
										{
											if (lo.Row["TAB1_A31"] != DBNull.Value)
											{
												if (Rozmir2024VPValues.Contains(tAB1_A5))
												{
													if (Num_0136 != 5)
														lo.Row["TAB1_A41"] = Math.Round((double)lo.Row["TAB1_A31"] * 0.18, 2, MidpointRounding.AwayFromZero);
													else
														lo.Row["TAB1_A41"] = Math.Round((double)lo.Row["TAB1_A31"] * 0.05, 2, MidpointRounding.AwayFromZero);
												}
												else if (OneRozmirAndTT1000KBPers.Contains(tAB1_A5) && Num_0136 < 6)
												{
													lo.Row["TAB1_A41"] = Math.Round((double)lo.Row["TAB1_A31"] * 0.05, 2, MidpointRounding.AwayFromZero);
												}
												else if (tAB1_A5 == 109)
												{
													if (Num_0136 != 5)
														lo.Row["TAB1_A41"] = Math.Round((double)lo.Row["TAB1_A31"] * 0.09, 2, MidpointRounding.AwayFromZero);
													else
														lo.Row["TAB1_A41"] = Math.Round((double)lo.Row["TAB1_A31"] * 0.05, 2, MidpointRounding.AwayFromZero);
												}
												else if (AnotherForMilitary.Contains(tAB1_A5) && Num_0136 < 6)
												{
													lo.Row["TAB1_A41"] = 0;
												}
											}
											else
												lo.Row["TAB1_A41"] = DBNull.Value;
										}
										// Applies the same code and type rules as A41, but reads
										// A3 and writes A4.
										if (calcTAB1_A3)
										{
											if (lo.Row["TAB1_A3"] != DBNull.Value)
											{
												if (Rozmir2024VPValues.Contains(tAB1_A5))
												{
													if (Num_0136 != 5)
														lo.Row["TAB1_A4"] = Math.Round((double)lo.Row["TAB1_A3"] * 0.18, 2, MidpointRounding.AwayFromZero);
													else
														lo.Row["TAB1_A4"] = Math.Round((double)lo.Row["TAB1_A3"] * 0.05, 2, MidpointRounding.AwayFromZero);
												}
												else if (OneRozmirAndTT1000KBPers.Contains(tAB1_A5) && Num_0136 < 6)
												{
													lo.Row["TAB1_A4"] = Math.Round((double)lo.Row["TAB1_A3"] * 0.05, 2, MidpointRounding.AwayFromZero);
												}
												else if (tAB1_A5 == 109)
												{
													if (Num_0136 != 5)
														lo.Row["TAB1_A4"] = Math.Round((double)lo.Row["TAB1_A3"] * 0.09, 2, MidpointRounding.AwayFromZero);
													else
														lo.Row["TAB1_A4"] = Math.Round((double)lo.Row["TAB1_A3"] * 0.05, 2, MidpointRounding.AwayFromZero);
												}
												else if (AnotherForMilitary.Contains(tAB1_A5) && Num_0136 < 6)
												{
													lo.Row["TAB1_A4"] = 0;
												}
											}
											else
												lo.Row["TAB1_A4"] = DBNull.Value;
										}
										// A051 is computed from A31, and the firm type plays no
										// part. Listed codes get 0.015 when the code is 185 or the
										// period starts before the cutoff, and 0.05 otherwise;
										// military codes get 0. Example: code 101 with an A31 of
										// 1000 after the cutoff gives 50.
										if (calcTAB1_A051A05)
										{
											if (lo.Row["TAB1_A31"] != DBNull.Value)
											{
												if (Rozmir2024VPAllValuesWithDocType47.Contains(tAB1_A5))
												{
													if (tAB1_A5 == 185 || startDateQ < date)
														lo.Row["TAB1_A051"] = Math.Round((double)lo.Row["TAB1_A31"] * 0.015, 2, MidpointRounding.AwayFromZero);
													else
														lo.Row["TAB1_A051"] = Math.Round((double)lo.Row["TAB1_A31"] * 0.05, 2, MidpointRounding.AwayFromZero);
												}
												else if (AnotherForMilitaryWithoutRozmir.Contains(tAB1_A5))
												{
													lo.Row["TAB1_A051"] = 0;
												}
											}
											else
												lo.Row["TAB1_A051"] = DBNull.Value;
										}
										// Applies the same rule as A051, but reads A3 and writes
										// A05.
										if (calcTAB1_A05)
										{
											if (lo.Row["TAB1_A3"] != DBNull.Value)
											{
												if (Rozmir2024VPAllValues.Contains(tAB1_A5))
												{
													if (tAB1_A5 == 185 || startDateQ < date)
														lo.Row["TAB1_A05"] = Math.Round((double)lo.Row["TAB1_A3"] * 0.015, 2, MidpointRounding.AwayFromZero);
													else
														lo.Row["TAB1_A05"] = Math.Round((double)lo.Row["TAB1_A3"] * 0.05, 2, MidpointRounding.AwayFromZero);
												}
												else if (AllMilitary.Contains(tAB1_A5))
												{
													lo.Row["TAB1_A05"] = 0;
												}
											}
											else
												lo.Row["TAB1_A05"] = DBNull.Value;
										}
									}
								}
							}
						}
					}
				}
			}
		}

        #endregion

        #region Functions

        private void AutoFill()
        {
            // Runs only on an editable form whose month check passes. The dialog returns the
            // ticked categories as text, and an empty result means the user cancelled.
            if (ReadOnly || !CheckNMonth())
                return;

            string PersType = CheckBoxDialog.Show("Створити форму на основі довідників?", 1, "#cпівробітники|пайовики|інші");

            if (string.IsNullOrEmpty(PersType))
                return;
            int recNo = 1;
            // TAB1 is cleared first, so the directories fully replace the current rows.
            TAB1.Clear();

            // Categories are added in the order employees, shareholders, others. They share recNo,
            // so RECNO and TAB1_A1 continue from one category to the next.
            if (PersType?.Contains("cпівробітники") == true)
                AutoFillPersons(ref recNo);
            if (PersType?.Contains("пайовики") == true)
                AutoFillShareHolders(ref recNo);
            if (PersType?.Contains("інші") == true)
                AutoFillOtherPhys(ref recNo);

            // KF counts distinct TAB1_A2 values compared after upper-casing, with null and DBNull
            // sharing one empty key; KK is the total row count. Example: the A2 values "ab", "AB",
            // null and null give KF 2 and KK 4.
            Dictionary<string, bool> kfDic = new Dictionary<string, bool>();
            int kf = 0;
            foreach (DataRow row in TAB1.Rows)
            {
                var snum = row["TAB1_A2"];

                if (snum == DBNull.Value || snum == null)
                { snum = string.Empty; }

                var key = snum.ToString().ToUpper();

                if (!kfDic.ContainsKey(key))
                {
                    kf++;
                    kfDic.Add(key, true);
                }
            }

            MAIN.Rows[0]["KF"] = kf;
            MAIN.Rows[0]["KK"] = TAB1.Rows.Count;

            ((AbstractDocumentRow)visualDoc).SetValue("KF", kf);
            ((AbstractDocumentRow)visualDoc).SetValue("KK", TAB1.Rows.Count);
            try
            {
                // The converter pushes MAIN, TAB1 and TAB2 from docDS into visualDoc. The save
                // tool's click is then raised through the non-public FireEvent method by
                // reflection, as if the user had pressed save. Any error is shown as its full
                // text.
                VisualDocDSConverter conv = new VisualDocDSConverter(visualDoc);
                conv.SetDS("MAIN", docDS);
                conv.SetDS("TAB1", docDS);
                conv.SetDS("TAB2", docDS);
                ToolBase saveItem = Globals.MainWindow.GetMenuItemByName("save");
                if (saveItem != null)
                {
                    saveItem.ToolbarsManager.GetType().InvokeMember("FireEvent", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.InvokeMethod | System.Reflection.BindingFlags.Instance, null,
                       saveItem.ToolbarsManager, new Object[] { ToolbarEventIds.ToolClick, new ToolClickEventArgs(saveItem, null) });
                }
            }
            catch (Exception exc2)
            {
                MsgBox.Show(exc2.ToString());
            }
        }

        private void AutoFillPersons(ref int recNo)
        {
            PersonDS.PHYSPERSONSDataTable personDs = MELVILIAEnvironment.GetObject<IPersonSpr>().GetPersons(Globals.CurrentFirm, false);
            // The month window runs from the date derived from NMonthKv and PERDATE to one day
            // before the same day of the next month.
            DateTime firstDayQ = TELDANEXFunc.GetDateByNMonth((long)NMonthKv, FDocData.FCardData.PERDATE);
            DateTime lastDayQ = firstDayQ.AddMonths(1).AddDays(-1);
            foreach (PersonDS.PHYSPERSONSRow row in personDs)
            {
                // A person is included unless hired after the window's last day or dismissed
                // before its first day; a null date never excludes. Someone dismissed before the
                // window opens is left out.
                if (row.IsDATEADDNull() || !(row.DATEADD > lastDayQ))
                {
                    if (row.IsDATEENDNull() || !(row.DATEEND < firstDayQ))
                    {
                        DataRow newRow = TAB1.NewRow();
                        newRow["RECNO"] = recNo;
                        newRow["TAB1_A1"] = recNo++;
                        newRow["TAB1_A2"] = !row.IsNUMNull() ? (object)row.NUM : DBNull.Value;
                        // The hire date goes to A6, and the dismissal date to A7, only when that
                        // date falls inside the window.
                        if (!row.IsDATEADDNull() && row.DATEADD >= firstDayQ && row.DATEADD <= lastDayQ)
                            newRow["TAB1_A6"] = row.DATEADD;
                        if (!row.IsDATEENDNull() && row.DATEEND >= firstDayQ && row.DATEEND <= lastDayQ)
                            newRow["TAB1_A7"] = row.DATEEND;
                        newRow["TAB1_A21"] = !row.IsNAMENull() ? (object)row.NAME : DBNull.Value;
                        // SPD equal to 1, parsed from its text, gives code 157; every other value,
                        // or a missing SPD, gives 101.
                        if (!row.IsSPDNull() && int.TryParse(row["SPD"]?.ToString(), out int spd) && spd == 1)
                        {
                            newRow["TAB1_A5"] = 157;
                        }
                        else
                        {
                            newRow["TAB1_A5"] = 101;
                        }
                        TAB1.Rows.Add(newRow);
                    }
                }
            }
            // Accepting changes marks the added rows as unchanged, so the directory import does
            // not show up as pending edits.
            TAB1.AcceptChanges();
        }

        /// <summary>
        /// Uses the same month window and date filter as AutoFillPersons, and also drops rows whose
        /// NOTUSED is non-zero. Values are read from untyped columns through Convert, and NUM and
        /// NAME are stored as strings.
        /// </summary>
        private void AutoFillShareHolders(ref int recNo)
        {
            DataTable shareholdersDs = MELVILIAEnvironment.GetObject<IPersonSpr>().GetShareholders(Globals.CurrentFirm);
            DateTime firstDayQ = TELDANEXFunc.GetDateByNMonth((long)NMonthKv, FDocData.FCardData.PERDATE);
            DateTime lastDayQ = firstDayQ.AddMonths(1).AddDays(-1);
            foreach (DataRow row in shareholdersDs.Rows)
            {
                if (row["NOTUSED"] == DBNull.Value || Convert.ToInt32(row["NOTUSED"]) == 0)
                {
                    if (row["DATEADD"] == DBNull.Value || !(Convert.ToDateTime(row["DATEADD"]) > lastDayQ))
                    {
                        if (row["DATEEND"] == DBNull.Value || !(Convert.ToDateTime(row["DATEEND"]) < firstDayQ))
                        {
                            DataRow newRow = TAB1.NewRow();
                            newRow["RECNO"] = recNo;
                            newRow["TAB1_A1"] = recNo++;
                            newRow["TAB1_A2"] = row["NUM"] != DBNull.Value ? (object)row["NUM"]?.ToString() : DBNull.Value;
                            if (row["DATEADD"] != DBNull.Value && Convert.ToDateTime(row["DATEADD"]) >= firstDayQ && Convert.ToDateTime(row["DATEADD"]) <= lastDayQ)
                            { newRow["TAB1_A6"] = Convert.ToDateTime(row["DATEADD"]); }
                            if (row["DATEEND"] != DBNull.Value && Convert.ToDateTime(row["DATEEND"]) >= firstDayQ && Convert.ToDateTime(row["DATEEND"]) <= lastDayQ)
                            { newRow["TAB1_A7"] = Convert.ToDateTime(row["DATEEND"]); }
                            newRow["TAB1_A21"] = row["NAME"] != DBNull.Value ? (object)row["NAME"]?.ToString() : DBNull.Value;
                            // The SPD rule matches the one for employees: 1 gives 157 and anything
                            // else gives 101.
                            if (row["SPD"] != DBNull.Value && int.TryParse(row["SPD"]?.ToString(), out int spd) && spd == 1)
                            {
                                newRow["TAB1_A5"] = 157;
                            }
                            else
                            {
                                newRow["TAB1_A5"] = 101;
                            }
                            TAB1.Rows.Add(newRow);
                        }
                    }
                }
            }
            // Accepting changes marks the added shareholder rows as unchanged.
            TAB1.AcceptChanges();
        }

        #endregion
    }
}
