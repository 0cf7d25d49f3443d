/*
 * Computes the accrued contribution sum for the rows of the TAB1 table and manages the grid's
 * sorting, release and reset. CalcSumNarah picks a multiplier from the report period, the row's
 * PAY_TP and its ZO code, and rounds the result to two places. For forms 19780 and 19771 from 2021
 * on, it first tries the table in CalcSumNarahFJ3040613. ReCalcE0406SumNarah passes every live
 * TAB1 row through these routines, writes SUM_INS and SUM_NARAH back, then rebinds the grid. The
 * other methods toggle sorting, record the last edited column, delete an empty card and detach
 * events on release, and reset the document to one blank row.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.ComponentModel;
using System.Collections.Generic;
using ZvitInterface;
using ZvitClientInterface;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win;
using MELVILIA.Document.Data;
using Infragistics.Win.UltraWinToolbars;
using MELVILIA.Document;
using Infragistics.Win.UltraWinEditors;

namespace EvreTix.TELDANEX.Contribution.UGrids
{
	public partial class UCIndaniGrid : UserControl, IDocEFormOperation
	{
		#region Методы расчета сумм
		/// <summary>
		/// Расчет СУМ_НАРАХ (1.1 или 2.1 в отчете)
		/// </summary>
		/// <param name="SUM_MAX">базовый размер начисления, с которого применяется ПРИЗ</param>
		/// <param name="zoVal">тип страхователя по пенсионным взносам</param>
		/// <param name="PAY_TP">код вида поступления взносов</param>
		/// <param name="BUDGET_UST">признак бюджетного учреждения</param>
		/// <param name="ORG_SP">признак специальных организаций</param>
		private decimal CalcSumNarah(decimal SUM_MAX, int zoVal, int PAY_TP, bool BUDGET_UST, bool ORG_SP)
		{
			decimal SUM_NARAH;

			// For these two forms from 2021, a false return from the newer table falls through to
			// the period branches below. A code that table lacks still gets the 2019 rates.
			if ((FDocData.FormCode == 19780 || FDocData.FormCode == 19771))
			{
				decimal sumNarah_19780;

				if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2021 && CalcSumNarahFJ3040613(SUM_MAX, zoVal, PAY_TP, out sumNarah_19780))
				{
					return sumNarah_19780;
				}
			}

			// Zero is the default, so any PAY_TP and ZO pair that no branch matches yields 0.00.
			SUM_NARAH = 0.00M;

			// Periods are tested from newest to oldest and the first matching date wins. For
			// example, a PERDATE in 2017 fails the 2019 test and takes the 2016 branch.
			if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2019)
			{
				// From 2019 only payment types 0, 1 and 10 get a multiplier. Any other type, such
				// as 2, 3 or 15, returns 0 here.
				if (PAY_TP == 0 || PAY_TP == 1 || PAY_TP == 10)
				{
					// The four groups share no code, so a code's group alone decides the
					// multiplier. For example, SUM_MAX 10000 with ZO 32 falls in the second group:
					// 10000 × 0.0841 = 841.00.
					List<int> lstZO_1 = new List<int>() { 1, 10, 11, 12, 13, 14, 25, 46, 47, 3, 26, 29, 42,
																			 31, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64 };
					List<int> lstZO_2 = new List<int>() { 2, 32, 36, 43, 66 };
					List<int> lstZO_3 = new List<int>() { 27, 30, 41, 38, 37, 44 };
					List<int> lstZO_4 = new List<int>() { 28, 39, 45 };

					if (lstZO_1.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.22M;
					else if (lstZO_2.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.0841M;
					else if (lstZO_3.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.053M;
					else if (lstZO_4.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.055M;
				}
			}
			else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016)
			{
				if (PAY_TP == 0 || PAY_TP == 1 || PAY_TP == 10)
				{
					// The groups match the 2019 branch; only the CATPLATNUM test differs. When
					// CATPLATNUM is 3, the second group takes 0.22: ZO 2 with SUM_MAX 5000 gives
					// 1100.00 instead of 420.50.
					List<int> lstZO_1 = new List<int>() { 1, 10, 11, 12, 13, 14, 25, 46, 47, 3, 26, 29, 42,
																			 31, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64 };
					List<int> lstZO_2 = new List<int>() { 2, 32, 36, 43, 66 };
					List<int> lstZO_3 = new List<int>() { 27, 30, 41, 38, 37, 44 };
					List<int> lstZO_4 = new List<int>() { 28, 39, 45 };

					if (lstZO_1.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.22M;
					else if (CATPLATNUM == 3 && lstZO_2.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.22M;
					else if (lstZO_2.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.0841M;
					else if (lstZO_3.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.053M;
					else if (lstZO_4.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.055M;
				}
			}
			else if (FDocData.FCardData.PERDATE == ZMonthPersValidate.Date01_2016)
			{
				if (PAY_TP == 0 || PAY_TP == 1 || PAY_TP == 10)
				{
					List<int> lstZO_1 = new List<int>() { 1, 10, 11, 12, 13, 14, 25, 46, 47 };
					List<int> lstZO_2 = new List<int>() { 2, 32 };
					if (!BUDGET_UST && !ORG_SP && lstZO_1.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.22M;
					else if (CATPLATNUM == 3 && lstZO_2.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.22M;
					else if (BUDGET_UST && new List<int>() {1, 10, 11, 12, 13, 14, 25, 47}.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.22M;
					else if (new List<int>() { 3 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.22M;
					else if (CATPLATNUM != 3 && lstZO_2.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.0841M;
					else if (new List<int>() { 27, 30, 41 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.053M;
					else if (new List<int>() { 28 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.055M;
					else if (ORG_SP && new List<int>() { 1, 10, 11, 12, 13, 14, 25, 46, 47 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.22M;
					else if (PAY_TP != 10)
					{
						if (new List<int>() { 26 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.22M;
						else if (new List<int>() { 38 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.053M;
						else if (new List<int>() { 29 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.22M;
						else if (CATPLATNUM == 3 && new List<int>() { 36 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.22M;
						else if (CATPLATNUM != 3 && new List<int>() { 36 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.0841M;
						else if (new List<int>() { 37 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.053M;
						else if (new List<int>() { 39 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.055M;
						else if (new List<int>() { 42 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.22M;
						else if (CATPLATNUM == 3 && new List<int>() { 43 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.22M;
						else if (CATPLATNUM != 3 && new List<int>() { 43 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.0841M;
						else if (new List<int>() { 44 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.053M;
						else if (new List<int>() { 45 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.055M;
					}
				}
			}
			else
			{
				// Before 2016, several multipliers are not fixed. The first two cases use the
				// Prof_Risk_Idx field, and most 0.22-type cases are scaled by DecrCoef.
				if (PAY_TP == 0 || PAY_TP == 1 || PAY_TP == 10)
				{
					List<int> lstZO_1 = new List<int>() { 1, 10, 11, 12, 13, 14, 25, 46, 47 };
					List<int> lstZO_2 = new List<int>() { 2, 32 };
					if (!BUDGET_UST && !ORG_SP && lstZO_1.Contains(zoVal))
					{
						// When DecrCoef is below 1, the rate is multiplied by it and rounded to
						// five places before SUM_MAX is applied. At 1 or above the plain rate is
						// used, so DecrCoef never raises it. For example, Prof_Risk_Idx 0.3622
						// with DecrCoef 0.5 gives a rate of 0.1811.
						if (DecrCoef < 1)
							SUM_NARAH = SUM_MAX * Math.Round(Prof_Risk_Idx * DecrCoef, 5, MidpointRounding.AwayFromZero);
						else
							SUM_NARAH = SUM_MAX * Prof_Risk_Idx;
					}
					else if (CATPLATNUM == 3 && lstZO_2.Contains(zoVal))
					{
						if (DecrCoef < 1)
							SUM_NARAH = SUM_MAX * Math.Round(Prof_Risk_Idx * DecrCoef, 5, MidpointRounding.AwayFromZero);
						else
							SUM_NARAH = SUM_MAX * Prof_Risk_Idx;
					}
					else if (BUDGET_UST && new List<int>() { 1, 10, 11, 12, 13, 14, 25, 47 }.Contains(zoVal))
					{
						if (DecrCoef < 1)
							SUM_NARAH = SUM_MAX * Math.Round(0.363M * DecrCoef, 5, MidpointRounding.AwayFromZero);
						else
							SUM_NARAH = SUM_MAX * 0.363M;
					}
					else if (new List<int>() { 3 }.Contains(zoVal))
					{
						if (DecrCoef < 1)
							SUM_NARAH = SUM_MAX * Math.Round(0.4596M * DecrCoef, 5, MidpointRounding.AwayFromZero);
						else
							SUM_NARAH = SUM_MAX * 0.4596M;
					}
					else if (CATPLATNUM != 3 && lstZO_2.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.0841M;
					else if (new List<int>() { 27, 30, 41 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.053M;
					else if (new List<int>() { 28 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.055M;
					else if (ORG_SP && new List<int>() { 1, 10, 11, 12, 13, 14, 25, 46, 47 }.Contains(zoVal))
					{
						if (DecrCoef < 1)
							SUM_NARAH = SUM_MAX * Math.Round(0.332M * DecrCoef, 5, MidpointRounding.AwayFromZero);
						else
							SUM_NARAH = SUM_MAX * 0.332M;
					}
					else if (PAY_TP != 10)
					{
						// This block runs only for PAY_TP 0 or 1, so with PAY_TP 10 the codes
						// tested here keep 0. Order matters: for a special organisation, the
						// ORG_SP test for codes 29 and 36 comes before the plain 29 test, so that
						// organisation gets 0 for them.
						if (!ORG_SP && new List<int>() { 26 }.Contains(zoVal))
						{
							if (DecrCoef < 1)
								SUM_NARAH = SUM_MAX * Math.Round(0.347M * DecrCoef, 5, MidpointRounding.AwayFromZero);
							else
								SUM_NARAH = SUM_MAX * 0.347M;
						}
						else if (new List<int>() { 38 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.053M;
						else if (ORG_SP && new List<int>() { 26 }.Contains(zoVal))
						{
							if (DecrCoef < 1)
								SUM_NARAH = SUM_MAX * Math.Round(0.332M * DecrCoef, 5, MidpointRounding.AwayFromZero);
							else
								SUM_NARAH = SUM_MAX * 0.332M;
						}
						else if (ORG_SP && new List<int>() { 29, 36 }.Contains(zoVal))
							SUM_NARAH = 0;
						else if (new List<int>() { 29 }.Contains(zoVal))
						{
							if (DecrCoef < 1)
								SUM_NARAH = SUM_MAX * Math.Round(0.332M * DecrCoef, 5, MidpointRounding.AwayFromZero);
							else
								SUM_NARAH = SUM_MAX * 0.332M;
						}
						else if (CATPLATNUM == 3 && new List<int>() { 29, 36 }.Contains(zoVal))
						{
							if (DecrCoef < 1)
								SUM_NARAH = SUM_MAX * Math.Round(0.332M * DecrCoef, 5, MidpointRounding.AwayFromZero);
							else
								SUM_NARAH = SUM_MAX * 0.332M;
						}
						else if (CATPLATNUM != 3 && new List<int>() { 36 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.0841M;
						else if (new List<int>() { 37 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.053M;
						else if (new List<int>() { 39 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.055M;
						else if (new List<int>() { 42 }.Contains(zoVal))
						{
							if (DecrCoef < 1)
								SUM_NARAH = SUM_MAX * Math.Round(0.332M * DecrCoef, 5, MidpointRounding.AwayFromZero);
							else
								SUM_NARAH = SUM_MAX * 0.332M;
						}
						else if (CATPLATNUM == 3 && new List<int>() { 43 }.Contains(zoVal))
						{
							if (DecrCoef < 1)
								SUM_NARAH = SUM_MAX * Math.Round(0.332M * DecrCoef, 5, MidpointRounding.AwayFromZero);
							else
								SUM_NARAH = SUM_MAX * 0.332M;
						}
						else if (CATPLATNUM != 3 && new List<int>() { 43 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.0841M;
						else if (new List<int>() { 44 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.053M;
						else if (new List<int>() { 45 }.Contains(zoVal))
							SUM_NARAH = SUM_MAX * 0.055M;
					}
				}
				else if (PAY_TP == 2)
				{
					// Payment type 2 uses fixed rates without DecrCoef, and the first match wins.
					// For example, ZO 26 with ORG_SP skips the 0.347 test and lands on 0.332.
					List<int> lstZO_1 = new List<int>() { 1, 10, 11, 12, 13, 14, 25, 46, 47 };
					List<int> lstZO_2 = new List<int>() { 2, 32 };
					if (!BUDGET_UST && !ORG_SP && lstZO_1.Contains(zoVal))
						SUM_NARAH = SUM_MAX * Prof_Risk_Idx;
					else if (CATPLATNUM == 3 && lstZO_2.Contains(zoVal))
						SUM_NARAH = SUM_MAX * Prof_Risk_Idx;
					else if (BUDGET_UST && new List<int>() { 1, 10, 11, 12, 13, 14, 25, 47 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.363M;
					else if (new List<int>() { 3 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.4596M;
					else if (CATPLATNUM != 3 && new List<int>() { 2, 32, 43, 36 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.0841M;
					else if (new List<int>() { 27, 30, 37, 41, 44 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.053M;
					else if (new List<int>() { 28, 39, 45 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.055M;
					else if (!ORG_SP && new List<int>() { 26 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.347M;
					else if (new List<int>() { 29, 42 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.332M;
					else if (ORG_SP && new List<int>() { 1, 10, 11, 12, 13, 14, 25, 26, 47 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.332M;
					else if (CATPLATNUM == 3 && new List<int>() { 36, 43 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.332M;
				}
				else if (PAY_TP == 3)
				{
					// The first two tests here are a separate statement from the chain that
					// follows. The cases they match (neither flag set, or codes 2 and 32 with
					// CATPLATNUM 3) never match that chain, so the result equals a single chain.
					List<int> lstZO_1 = new List<int>() { 1, 10, 11, 12, 13, 14, 25, 46, 47 };
					List<int> lstZO_2 = new List<int>() { 2, 32 };
					if (!BUDGET_UST && !ORG_SP && lstZO_1.Contains(zoVal))
						SUM_NARAH = SUM_MAX * Prof_Risk_Idx;
					else if (CATPLATNUM == 3 && lstZO_2.Contains(zoVal))
						SUM_NARAH = SUM_MAX * Prof_Risk_Idx;

					if (BUDGET_UST && new List<int>() { 1, 10, 11, 12, 13, 14, 25, 47 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.363M;
					else if (new List<int>() { 3 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.4596M;
					else if (CATPLATNUM != 3 && new List<int>() { 2, 32, 43, 36 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.0841M;
					else if (new List<int>() { 27, 30, 37, 41, 44 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.053M;
					else if (new List<int>() { 28, 39, 45 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.055M;
					else if (!ORG_SP && new List<int>() { 26 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.347M;
					else if (new List<int>() { 29, 42 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.332M;
					else if (ORG_SP && new List<int>() { 1, 10, 11, 12, 13, 14, 25, 26, 47 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.332M;
					else if (CATPLATNUM == 3 && new List<int>() { 36, 43 }.Contains(zoVal))
						SUM_NARAH = SUM_MAX * 0.332M;
				}
			}

			// Rounding is to cents, away from zero. For example, 1234.56 × 0.053 = 65.43168 gives
			// 65.43, and a product of 841.005 becomes 841.01, where banker's rounding would give
			// 841.00.
			SUM_NARAH = Math.Round(SUM_NARAH, 2, MidpointRounding.AwayFromZero);

			return SUM_NARAH;
		}

		/// <summary>
		/// Returns true only when PAY_TP and zoVal appear in its table, and the out value is then
		/// SUM_MAX × 0.22 rounded to cents. Payment types other than 0, 1, 10 and 15, or a code not
		/// listed, return false with 0. The caller then ignores the out value and uses the period
		/// rules instead.
		/// </summary>
		private bool CalcSumNarahFJ3040613(decimal SUM_MAX, int zoVal, int PAY_TP, out decimal SUM_NARAH)
		{
			bool rez = false;
			SUM_NARAH = 0;

			if (PAY_TP == 0 || PAY_TP == 1 || PAY_TP == 10)
			{
				// This list extends the first 2019 group with codes 67, 68, 69, 71, 73 and 74.
				if (new[] { 1, 10, 11, 12, 13, 14, 25, 46, 47, 3, 26, 29, 42, 31, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 64, 67, 68, 69, 71, 73, 74 }.Any(zo => zo == zoVal))
				{
					SUM_NARAH = SUM_MAX * 0.22M;
					rez = true;
				}
			}
			else if (PAY_TP == 15)
			{
				// Type 15 has its own narrower list. The 2019 rules give type 15 nothing, so a
				// code outside this list ends at 0.
				if (new[] { 31, 50, 51, 52, 53, 54, 55, 56, 57, 58, 59, 60, 61, 62, 63, 67, 68, 73, 74 }.Any(zo => zo == zoVal))
				{
					SUM_NARAH = SUM_MAX * 0.22M;
					rez = true;
				}
			}

			SUM_NARAH = Math.Round(SUM_NARAH, 2, MidpointRounding.AwayFromZero);
			return rez;
		}

		#endregion
		#region Пересчитать все строки с объявленными суммами по зураховвываемым доходам
		/// <summary>
		/// Does nothing for read-only documents, for periods before Date05_2015, or when the user
		/// answers No to the prompt. Rows with PAY_TP 13 or 14, or ZO 72, are computed from
		/// SUM_DIFF; all other rows are computed from SUM_MAX. From 2016 on, rows with PAY_TP 2 or
		/// 3 keep their stored SUM_NARAH and SUM_INS. currentCollName is set to the column name
		/// before each write.
		/// </summary>
		public void ReCalcE0406SumNarah()
		{
			if (FDocData.ReadOnly)
				return;

			if (FDocData.FCardData.PERDATE < ZMonthPersValidate.Date05_2015)
				return;

			if (MsgBox.Show("Увага!\nДані у всіх рядках документа будуть перераховані.\nПродовжити?", MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
				return;

			bool budget_ust = false;
			bool org_sp = false;
			int ZO = 0;
			int PAY_TP = 0;
			decimal SUM_MAX = 0;
			decimal SUM_NARAH = 0;
			decimal SUM_INS = 0;

			// ORG_TYPE_TELDANEX 4 marks special organisations and 1 marks budget institutions. Both
			// flags are the same for every row.
			org_sp = ORG_TYPE_TELDANEX == 4;
			budget_ust = ORG_TYPE_TELDANEX == 1;

			int col_ZO = TAB1.Columns.IndexOf("ZO");
			int col_PAY_TP = TAB1.Columns.IndexOf("PAY_TP");
			int col_SUM_MAX = TAB1.Columns.IndexOf("SUM_MAX");
			int col_SUM_NARAH = TAB1.Columns.IndexOf("SUM_NARAH");
			int col_SUM_INS = TAB1.Columns.IndexOf("SUM_INS");
			int col_SUM_DIFF = TAB1.Columns.IndexOf("SUM_DIFF");

			DataRow dr = null;
			for (int i = 0, row_cnt = TAB1.Rows.Count; i < row_cnt; i++)
			{
				dr = TAB1.Rows[i];
				// Deleted rows are skipped because reading their current values throws
				// DeletedRowInaccessibleException.
				if (dr.RowState == DataRowState.Deleted)
					continue;
				// A DBNull cell becomes 0, so an empty PAY_TP is treated as payment type 0 and can
				// still receive a rate.
				ZO = Convert.ToInt32(dr[col_ZO] != System.DBNull.Value ? dr[col_ZO] : 0);
				PAY_TP = Convert.ToInt32(dr[col_PAY_TP] != System.DBNull.Value ? dr[col_PAY_TP] : 0);

				if (PAY_TP == 13 || PAY_TP == 14 || ZO == 72)
				{
					decimal sumDiff = Convert.ToDecimal(dr[col_SUM_DIFF] != System.DBNull.Value ? dr[col_SUM_DIFF] : 0);
					SUM_NARAH = CalcSumNarahFromSumDiff(sumDiff, ZO, PAY_TP, budget_ust, org_sp);
				}
				else
				{
					SUM_MAX = Convert.ToDecimal(dr[col_SUM_MAX] != System.DBNull.Value ? dr[col_SUM_MAX] : 0);

					// ZO 48 and 49 never get SUM_INS written, but SUM_NARAH is still computed for
					// them.
					if (ZO != 48 && ZO != 49) //Прибыль/убыток по котировкам
					{
						if (!(FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016 && (PAY_TP == 2 || PAY_TP == 3)))
						{
							// From 2016, SUM_INS is written as 0 rather than computed; earlier
							// periods take it from CalcSumIns.
							SUM_INS = FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016 ? 0 : CalcSumIns(SUM_MAX, ZO, PAY_TP);
							currentCollName = "SUM_INS";
							dr[col_SUM_INS] = (double)SUM_INS;
						}
					}

					if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016 && (PAY_TP == 2 || PAY_TP == 3))
					{
						SUM_NARAH = CalcSumNarah(SUM_MAX, ZO, PAY_TP, budget_ust, org_sp);
					}
					else
					{
						SUM_NARAH = CalcSumNarah(SUM_MAX, ZO, PAY_TP, budget_ust, org_sp);
					}
				}

				if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2016 && (PAY_TP == 2 || PAY_TP == 3)) { } //Нет вычисляемого поля
				else
				{
					// The cell holds a double, so the comparison is made in double. The write
					// happens only when the cell is empty or the value differs, which leaves rows
					// whose value already matches untouched.
					if (dr[col_SUM_NARAH] == System.DBNull.Value || Convert.ToDouble(dr[col_SUM_NARAH]) != (double)SUM_NARAH)
					{
						currentCollName = "SUM_NARAH";
						dr[col_SUM_NARAH] = (double)SUM_NARAH;
					}
				}
			}

			// Rebinding makes the grid show the values just written into TAB1.
			uGridDocTable.DataBind();
		}
		#endregion
		/// <summary>
		/// Gives column headers a three-state toggle. The first click on a column sorts ascending
		/// and the second sorts descending. A third click, which comes back as ascending while the
		/// stored indicator is Descending, clears the sort and sorts ascending by CODE.
		/// curSortedColumn becomes null, so the next click starts a fresh cycle.
		/// </summary>
		private void uGridDocTable_AfterSortChange(object sender, BandEventArgs e)
		{
			if(e.Band.SortedColumns.Count != 0) // перебираем сортировки, если они есть
			{
				if(curSortedColumn != null && curSortedColumn.Key == e.Band.SortedColumns[0].Key && e.Band.SortedColumns[0].SortIndicator == SortIndicator.Ascending && curSortIndicator == SortIndicator.Descending)
				{ // убираем сортировку
					e.Band.SortedColumns.Clear();
					e.Band.SortedColumns.Insert(0, e.Band.Columns["CODE"], false);
					curSortedColumn = null;
					return;
				}
				else
				{
					curSortedColumn = e.Band.SortedColumns[0];
					curSortIndicator = e.Band.SortedColumns[0].SortIndicator;
				}
			}				
		}

		public int SetPageCount { set { } }

		#region IDocEFormOperation

		/// <summary>
		/// Stores the key of the last updated column in currentCollName, the same field that
		/// ReCalcE0406SumNarah sets before its writes.
		/// </summary>
		private void uGridDocTable_AfterCellUpdate(object sender, CellEventArgs e)
		{
			currentCollName = e.Cell.Column.Key;
		}

		/// <summary>
		/// Saves the grid view first. Then, if the grid has one row, no live TAB1 row holds a value
		/// outside RECNO, CARDCODE, ROWNUM and CODE, and MAIN has a CARDCODE, it deletes the stored
		/// TAB1 and MAIN data for that card. Afterwards, handlers are detached and FDocData is
		/// nulled, so later calls that read FDocData throw NullReferenceException.
		/// </summary>
		public void ReleaseAllEvent()
		{
			_CtrlGrid.SaveView(false, false, true);

			if(uGridDocTable.Rows.Count == 1)
			{
				bool bHasData = false;
				foreach(DataRow dr in TAB1.Rows)
				{
					if(dr.RowState == DataRowState.Deleted)
						continue;

					foreach(DataColumn dc in TAB1.Columns)
					{
						if(dc.ColumnName == "RECNO" || dc.ColumnName == "CARDCODE" || dc.ColumnName == "ROWNUM" || dc.ColumnName == "CODE")
							continue;

						if(dr[dc] != DBNull.Value)
						{
							bHasData = true;
							break;
						}
					}
				}


				if(!bHasData && MAIN.Rows[0]["CARDCODE"] != DBNull.Value)
				{
					Int64 cardCode = Convert.ToInt64(MAIN.Rows[0]["CARDCODE"]);
					// The numeric argument is chosen by period, newest first. For example, a
					// PERDATE from Date07_2013 up to Date09_2013 passes 9719 to both deletes.
					if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date09_2013)
					{
						iContribution.DeleteTab1ByCardCode(cardCode, 9889);
						iContribution.DeleteMAINByCardCode(cardCode, 9889);
					}
					else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date07_2013)
					{
						iContribution.DeleteTab1ByCardCode(cardCode, 9719);
						iContribution.DeleteMAINByCardCode(cardCode, 9719);
					}
					else if (FDocData.FCardData.PERDATE >= ZMonthPersValidate.Date01_2013)
					{
						iContribution.DeleteTab1ByCardCode(cardCode, 8951);
						iContribution.DeleteMAINByCardCode(cardCode, 8951);
					}
					else if (FDocData.FCardData.PERDATE >= ContibutionFunc.DTContributionFrom09_11)
					{
						iContribution.DeleteTab1ByCardCode(cardCode, 7340);
						iContribution.DeleteMAINByCardCode(cardCode, 7340);
					}
					else
					{
						iContribution.DeleteTab1ByCardCode(cardCode, 6551);
						iContribution.DeleteMAINByCardCode(cardCode, 6551);
					}
				}

			}

			selectionChangedEventHandler -= selectionChangedEventHandler;
			selectionChangedEventHandler = null;

			TAB1.TableNewRow   -= new DataTableNewRowEventHandler(this.TAB1_TableNewRow);
			TAB1.RowChanged    -= new System.Data.DataRowChangeEventHandler(this.TAB1_RowChanged);

			docDS = null;

			visualDoc = null;
			FDocData = null;
		}

		/// <summary>
		/// Empties the visual TAB1 and deletes every data row, then adds one blank row with ROWNUM
		/// 1. It also nulls the MAIN fields, except the columns listed below.
		/// </summary>
		public void ClearDocument()
		{
			visualDoc.GetTable("TAB1").Clear();

			int i = 0;
			// Deleting an Added row removes it from Rows, so the next row moves into index i and i
			// must stay. Other rows remain in the collection marked Deleted, so i advances. The
			// loop ends once only Deleted rows are left.
			while(i < TAB1.Rows.Count)
			{
				bool newRow = false;
				if(TAB1.Rows[i].RowState == DataRowState.Added)
					newRow = true;

				TAB1.Rows[i].Delete();

				if(!newRow)
					i++;
			}

			// The new row keeps the document at one editable line after clearing.
			DataRow dr = TAB1.NewRow();
			dr["ROWNUM"] = 1;
			TAB1.Rows.Add(dr);

			if(MAIN.Rows.Count > 0)
			{
				foreach(DataColumn dc in MAIN.Columns)
				{
					// These columns hold identity or settings values, such as CARDCODE and
					// DECRCOEF, which survive the clear. Every other MAIN column becomes DBNull.
					if(dc.ColumnName == "RECNO" || dc.ColumnName == "CARDCODE" || dc.ColumnName == "CODE" || dc.ColumnName == "FORM_TYPE" || dc.ColumnName == "PK" || dc.ColumnName == "SK" || dc.ColumnName == "ID_OUT" || dc.ColumnName == "DECRCOEF" || dc.ColumnName == "PAGE_NUM")
						continue;
					MAIN.Rows[0][dc] = DBNull.Value;
				}
			}

		}
		#endregion
	}
}
