/*
 * Keeps the footer summaries of the grid's first band in step with the document held in
 * FDocNaklRst. When its RstType is ordered below RstBas, every summary this method can create is
 * removed. Otherwise nine base summaries are added, and a further ten are added or removed
 * depending on whether PerDate reaches the Date01122014 threshold. Each summary is keyed by its
 * own column name, so on repeated calls an existing entry is found by key and only its calculator
 * is swapped, and no duplicate is added. Nothing is returned: the band's Summaries collection is
 * changed in place.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinToolbars;

namespace EvreTix.Nakl
{
    public partial class UCDocNaklRst1 : UserControl, ITabUserControl2, ITabUserControl, IDocNaklRstTab
    {
		//------------------------------------------------------------------------------------------------
		public void UpdateGridFooter(UltraGrid grid)
		{
			// Only the root band gets summaries, and the band is read once here and reused for
			// every add, rebind and remove below.
			UltraGridBand band1 = grid.DisplayLayout.Bands[0];
			
			
			// This relies on the ordering of the NaklGalsaRixType values: any type declared before
			// RstBas takes this branch and loses every managed summary, both the base group and
			// the date-dependent group.
			if (FDocNaklRst.RstType < ZvitInterface.NaklGalsaRixType.RstBas)
			{
				// RemoveSummariesItem is called for each key whether or not that summary was ever
				// added, so this branch runs the same way on a fresh grid and on one that already
				// has summaries.
				RemoveSummariesItem("TAB1_A6", ref band1);
				RemoveSummariesItem("TAB1_A7", ref band1);
				RemoveSummariesItem("TAB1_A8", ref band1);
				RemoveSummariesItem("TAB1_A9", ref band1);
				
				RemoveSummariesItem("TAB1_A10", ref band1);
				RemoveSummariesItem("TAB1_A11", ref band1);
				RemoveSummariesItem("TAB1_A12", ref band1);
				RemoveSummariesItem("TAB1_A13", ref band1);
				RemoveSummariesItem("TAB1_A14", ref band1);
				
				// The date-dependent keys are removed here as well, because a type below RstBas
				// shows none of them whatever the period.
				RemoveSummariesItem("TAB1_A71", ref band1);
				RemoveSummariesItem("TAB1_A81", ref band1);
				
				RemoveSummariesItem("TAB1_A72", ref band1);
				RemoveSummariesItem("TAB1_A73", ref band1);
				RemoveSummariesItem("TAB1_A83", ref band1);
				RemoveSummariesItem("TAB1_A82", ref band1);
				RemoveSummariesItem("TAB1_A91", ref band1);
				
				RemoveSummariesItem("TAB1_A101", ref band1);
				RemoveSummariesItem("TAB1_A111", ref band1);
				RemoveSummariesItem("TAB1_A121", ref band1);
			}
			else
			{
				// GetExAccInVal runs before any summary in this branch is created or rebound, so
				// whatever it prepares is in place before the calculators below are attached.
				GetExAccInVal();
				// IndexOf returns -1 when no summary has this key, which is the only case where a
				// new SummarySettings is created. A summary that already exists is left in place
				// and only receives a new calculator.
				if (band1.Summaries.IndexOf("TAB1_A6") == -1)
				{
					// Custom summaries take their value from the CustomSummary object instead of a
					// built-in aggregate. The same column is passed both as the source and as the
					// position column, so each total appears under the column it summarises.
					SummarySettings item = band1.Summaries.Add(
						SummaryType.Custom, new CustomSummary(sum3_a6),
						band1.Columns["TAB1_A6"],
						SummaryPosition.UseSummaryPositionColumn,
						band1.Columns["TAB1_A6"]);
					// The key is set right after Add, because the IndexOf lookups and the indexer
					// on later calls find this entry only by that key. Without it, every call
					// would add another copy.
					item.Key = "TAB1_A6";
					// The format gives two decimal places, so a total of 1234.5 is shown as
					// 1234.50 and a total of 7 as 7.00.
					item.DisplayFormat = "{0:0.00}";					
				}
				else
				{
					// Assigning a fresh CustomSummary on each call means an existing summary is
					// recalculated by a new instance built with sum3_a6. No calculator state from
					// an earlier call is carried over.
					band1.Summaries["TAB1_A6"].CustomSummaryCalculator = new CustomSummary(sum3_a6);
				}

				if (band1.Summaries.IndexOf("TAB1_A7") == -1)
				{
					SummarySettings item = band1.Summaries.Add(
						SummaryType.Custom, new CustomSummary(sum3_a7),
						band1.Columns["TAB1_A7"],
						SummaryPosition.UseSummaryPositionColumn,
						band1.Columns["TAB1_A7"]);
					item.Key = "TAB1_A7";
					item.DisplayFormat = "{0:0.00}";
				}
				else
				{
					band1.Summaries["TAB1_A7"].CustomSummaryCalculator = new CustomSummary(sum3_a7);
				}

				if (band1.Summaries.IndexOf("TAB1_A8") == -1)
				{
					SummarySettings item = band1.Summaries.Add(
						SummaryType.Custom, new CustomSummary(sum3_a8),
						band1.Columns["TAB1_A8"],
						SummaryPosition.UseSummaryPositionColumn,
						band1.Columns["TAB1_A8"]);
					item.Key = "TAB1_A8";
					item.DisplayFormat = "{0:0.00}";
				}
				else
				{
					band1.Summaries["TAB1_A8"].CustomSummaryCalculator = new CustomSummary(sum3_a8);
				}

				if (band1.Summaries.IndexOf("TAB1_A9") == -1)
				{
					SummarySettings item = band1.Summaries.Add(
						SummaryType.Custom, new CustomSummary(sum3_a9),
						band1.Columns["TAB1_A9"],
						SummaryPosition.UseSummaryPositionColumn,
						band1.Columns["TAB1_A9"]);
					item.Key = "TAB1_A9";
					item.DisplayFormat = "{0:0.00}";
				}
				else
				{
					band1.Summaries["TAB1_A9"].CustomSummaryCalculator = new CustomSummary(sum3_a9);
				}
				
				// The blocks for A10 to A14 repeat the same add-or-rebind pattern as A6 to A9,
				// each pairing its column key with the sum3 member of the same suffix.
				if (band1.Summaries.IndexOf("TAB1_A10") == -1)
				{
					SummarySettings item = band1.Summaries.Add(
						SummaryType.Custom, new CustomSummary(sum3_a10),
						band1.Columns["TAB1_A10"],
						SummaryPosition.UseSummaryPositionColumn,
						band1.Columns["TAB1_A10"]);
					item.Key = "TAB1_A10";
					item.DisplayFormat = "{0:0.00}";
				}
				else
				{
					band1.Summaries["TAB1_A10"].CustomSummaryCalculator = new CustomSummary(sum3_a10);
				}
				
				if (band1.Summaries.IndexOf("TAB1_A11") == -1)
				{
					SummarySettings item = band1.Summaries.Add(
						SummaryType.Custom, new CustomSummary(sum3_a11),
						band1.Columns["TAB1_A11"],
						SummaryPosition.UseSummaryPositionColumn,
						band1.Columns["TAB1_A11"]);
					item.Key = "TAB1_A11";
					item.DisplayFormat = "{0:0.00}";
				}
				else
				{
					band1.Summaries["TAB1_A11"].CustomSummaryCalculator = new CustomSummary(sum3_a11);
				}

				if (band1.Summaries.IndexOf("TAB1_A12") == -1)
				{
					SummarySettings item = band1.Summaries.Add(
						SummaryType.Custom, new CustomSummary(sum3_a12),
						band1.Columns["TAB1_A12"],
						SummaryPosition.UseSummaryPositionColumn,
						band1.Columns["TAB1_A12"]);
					item.Key = "TAB1_A12";
					item.DisplayFormat = "{0:0.00}";
				}
				else
				{
					band1.Summaries["TAB1_A12"].CustomSummaryCalculator = new CustomSummary(sum3_a12);
				}

				if (band1.Summaries.IndexOf("TAB1_A13") == -1)
				{
					SummarySettings item = band1.Summaries.Add(
						SummaryType.Custom, new CustomSummary(sum3_a13),
						band1.Columns["TAB1_A13"],
						SummaryPosition.UseSummaryPositionColumn,
						band1.Columns["TAB1_A13"]);
					item.Key = "TAB1_A13";
					item.DisplayFormat = "{0:0.00}";
				}
				else
				{
					band1.Summaries["TAB1_A13"].CustomSummaryCalculator = new CustomSummary(sum3_a13);
				}

				if (band1.Summaries.IndexOf("TAB1_A14") == -1)
				{
					SummarySettings item = band1.Summaries.Add(
						SummaryType.Custom, new CustomSummary(sum3_a14),
						band1.Columns["TAB1_A14"],
						SummaryPosition.UseSummaryPositionColumn,
						band1.Columns["TAB1_A14"]);
					item.Key = "TAB1_A14";
					item.DisplayFormat = "{0:0.00}";
				}
				else
				{
					band1.Summaries["TAB1_A14"].CustomSummaryCalculator = new CustomSummary(sum3_a14);
				}				
				// The ten summaries from A71 to A121 exist only when PerDate is on or after the
				// NaklFunction.Date01122014 constant. A period before it gets only the nine base
				// totals.
				if (FDocNaklRst.PerDate >= ZvitInterface.NaklFunction.Date01122014)
				{
					// These blocks use the same add-or-rebind pattern as the base group. Once a
					// period crosses the threshold, a later call adds the missing keys without
					// touching the nine already present.
					if (band1.Summaries.IndexOf("TAB1_A71") == -1)
					{
						SummarySettings item = band1.Summaries.Add(
							SummaryType.Custom, new CustomSummary(sum3_a71),
							band1.Columns["TAB1_A71"],
							SummaryPosition.UseSummaryPositionColumn,
							band1.Columns["TAB1_A71"]);
						item.Key = "TAB1_A71";
						item.DisplayFormat = "{0:0.00}";
					}
					else
					{
						band1.Summaries["TAB1_A71"].CustomSummaryCalculator = new CustomSummary(sum3_a71);
					}
					
					if (band1.Summaries.IndexOf("TAB1_A81") == -1)
					{
						SummarySettings item = band1.Summaries.Add(
							SummaryType.Custom, new CustomSummary(sum3_a81),
							band1.Columns["TAB1_A81"],
							SummaryPosition.UseSummaryPositionColumn,
							band1.Columns["TAB1_A81"]);
						item.Key = "TAB1_A81";
						item.DisplayFormat = "{0:0.00}";
					}
					else
					{
						band1.Summaries["TAB1_A81"].CustomSummaryCalculator = new CustomSummary(sum3_a81);
					}
					
					// A72 and A82 are handled in that order here, while the removal lists name A83
					// before A82. Order makes no difference to the result, because each summary is
					// found by its key.
					if (band1.Summaries.IndexOf("TAB1_A72") == -1)
					{
						SummarySettings item = band1.Summaries.Add(
							SummaryType.Custom, new CustomSummary(sum3_a72),
							band1.Columns["TAB1_A72"],
							SummaryPosition.UseSummaryPositionColumn,
							band1.Columns["TAB1_A72"]);
						item.Key = "TAB1_A72";
						item.DisplayFormat = "{0:0.00}";
					}
					else
					{
						band1.Summaries["TAB1_A72"].CustomSummaryCalculator = new CustomSummary(sum3_a72);
					}
					if (band1.Summaries.IndexOf("TAB1_A82") == -1)
					{
						SummarySettings item = band1.Summaries.Add(
							SummaryType.Custom, new CustomSummary(sum3_a82),
							band1.Columns["TAB1_A82"],
							SummaryPosition.UseSummaryPositionColumn,
							band1.Columns["TAB1_A82"]);
						item.Key = "TAB1_A82";
						item.DisplayFormat = "{0:0.00}";
					}
					else
					{
						band1.Summaries["TAB1_A82"].CustomSummaryCalculator = new CustomSummary(sum3_a82);
					}
					
					if (band1.Summaries.IndexOf("TAB1_A73") == -1)
					{
						SummarySettings item = band1.Summaries.Add(
							SummaryType.Custom, new CustomSummary(sum3_a73),
							band1.Columns["TAB1_A73"],
							SummaryPosition.UseSummaryPositionColumn,
							band1.Columns["TAB1_A73"]);
						item.Key = "TAB1_A73";
						item.DisplayFormat = "{0:0.00}";
					}
					else
					{
						band1.Summaries["TAB1_A73"].CustomSummaryCalculator = new CustomSummary(sum3_a73);
					}
					if (band1.Summaries.IndexOf("TAB1_A83") == -1)
					{
						SummarySettings item = band1.Summaries.Add(
							SummaryType.Custom, new CustomSummary(sum3_a83),
							band1.Columns["TAB1_A83"],
							SummaryPosition.UseSummaryPositionColumn,
							band1.Columns["TAB1_A83"]);
						item.Key = "TAB1_A83";
						item.DisplayFormat = "{0:0.00}";
					}
					else
					{
						band1.Summaries["TAB1_A83"].CustomSummaryCalculator = new CustomSummary(sum3_a83);
					}
					// A91 has no matching A92 or A93 key in this group. The only keys handled
					// after it are A101, A111 and A121.
					if (band1.Summaries.IndexOf("TAB1_A91") == -1)
					{
						SummarySettings item = band1.Summaries.Add(
							SummaryType.Custom, new CustomSummary(sum3_a91),
							band1.Columns["TAB1_A91"],
							SummaryPosition.UseSummaryPositionColumn,
							band1.Columns["TAB1_A91"]);
						item.Key = "TAB1_A91";
						item.DisplayFormat = "{0:0.00}";
					}
					else
					{
						band1.Summaries["TAB1_A91"].CustomSummaryCalculator = new CustomSummary(sum3_a91);
					}
					if (band1.Summaries.IndexOf("TAB1_A101") == -1)
					{
						SummarySettings item = band1.Summaries.Add(
							SummaryType.Custom, new CustomSummary(sum3_a101),
							band1.Columns["TAB1_A101"],
							SummaryPosition.UseSummaryPositionColumn,
							band1.Columns["TAB1_A101"]);
						item.Key = "TAB1_A101";
						item.DisplayFormat = "{0:0.00}";
					}
					else
					{
						band1.Summaries["TAB1_A101"].CustomSummaryCalculator = new CustomSummary(sum3_a101);
					}
					if (band1.Summaries.IndexOf("TAB1_A111") == -1)
					{
						SummarySettings item = band1.Summaries.Add(
							SummaryType.Custom, new CustomSummary(sum3_a111),
							band1.Columns["TAB1_A111"],
							SummaryPosition.UseSummaryPositionColumn,
							band1.Columns["TAB1_A111"]);
						item.Key = "TAB1_A111";
						item.DisplayFormat = "{0:0.00}";
					}
					else
					{
						band1.Summaries["TAB1_A111"].CustomSummaryCalculator = new CustomSummary(sum3_a111);
					}
					// A121 is the last key of the date-dependent group. It is handled in the same
					// way as its neighbours.
					if (band1.Summaries.IndexOf("TAB1_A121") == -1)
					{
						SummarySettings item = band1.Summaries.Add(
							SummaryType.Custom, new CustomSummary(sum3_a121),
							band1.Columns["TAB1_A121"],
							SummaryPosition.UseSummaryPositionColumn,
							band1.Columns["TAB1_A121"]);
						item.Key = "TAB1_A121";
						item.DisplayFormat = "{0:0.00}";
					}
					else
					{
						band1.Summaries["TAB1_A121"].CustomSummaryCalculator = new CustomSummary(sum3_a121);
					}
				}
				else
				{
					// When the period falls before the threshold, the ten date-dependent keys are
					// removed but the nine base summaries stay. Switching a document's period back
					// and forth therefore adds or removes only this group.
					RemoveSummariesItem("TAB1_A71", ref band1);
					RemoveSummariesItem("TAB1_A81", ref band1);
					
					RemoveSummariesItem("TAB1_A72", ref band1);
					RemoveSummariesItem("TAB1_A73", ref band1);
					RemoveSummariesItem("TAB1_A83", ref band1);
					RemoveSummariesItem("TAB1_A82", ref band1);
					RemoveSummariesItem("TAB1_A91", ref band1);
					
					// This removal list names the same ten keys that the date branch adds, so both
					// branches leave the band with a consistent set of summaries for the current
					// type and period.
					RemoveSummariesItem("TAB1_A101", ref band1);
					RemoveSummariesItem("TAB1_A111", ref band1);
					RemoveSummariesItem("TAB1_A121", ref band1);
				}
			}
		}

		//------------------------------------------------------------------------------------------------
    }
}
