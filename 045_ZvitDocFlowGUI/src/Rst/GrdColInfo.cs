using Infragistics.Win.UltraWinGrid;
using System.Collections.Generic;
using ZvitClientInterface;

namespace ZvitDocFlowGUI.Rst
{
	public class GrdColInfo
	{
		public string Key;
		public int MaxWidth;
		public int MinWidth;

		/// <summary>
		/// Snapshots width limits of first-band columns so they can be restored later with
		/// ApplyColParams.
		/// </summary>
		public static List<GrdColInfo> GetColInfo(UltraGrid grid)
		{
			List<GrdColInfo> retVal = new List<GrdColInfo>();
			foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns)
			{
				retVal.Add(new GrdColInfo() { Key = column.Key, MaxWidth = column.MaxWidth, MinWidth = column.MinWidth });
			}
			return retVal;
		}

		/// <summary>
		/// Lifts the upper width limit (0 means none) and sets a DPI-scaled minimum on every column
		/// whose key lacks "MARK".
		/// </summary>
		public static void DeblockColumnBounds(UltraGrid grid)
		{
			foreach (UltraGridColumn column in grid.DisplayLayout.Bands[0].Columns)
			{
				if (!column.Key.Contains("MARK"))
				{
					column.MaxWidth = 0;
					column.MinWidth = DPIUtil.RD(80);
				}
			}
		}

		public static void ApplyColParams(UltraGrid grid, List<GrdColInfo> infoList)
		{
			UltraGridBand band = grid.DisplayLayout.Bands[0];
			foreach (GrdColInfo gci in infoList)
			{
				int index = band.Columns.IndexOf(gci.Key);
				if (index > -1)
				{
					// The width is clamped before the limits change, so it always fits the saved
					// bounds; a saved 0 means no limit and leaves the width alone.
					if ((band.Columns[index].Width > gci.MaxWidth) && (gci.MaxWidth > 0))
					{
						band.Columns[index].Width = gci.MaxWidth;
					}

					if ((gci.MaxWidth > 0) && (gci.MaxWidth < band.Columns[index].MinWidth))
					{
						band.Columns[index].MinWidth = gci.MinWidth;
					}

					// A maximum is applied only when it is unlimited or not below the current minimum,
					// so max never falls below min.
					if ((gci.MaxWidth == 0) || ((gci.MaxWidth > 0) && (gci.MaxWidth >= band.Columns[index].MinWidth)))
					{
						band.Columns[index].MaxWidth = gci.MaxWidth;
					}

					if ((band.Columns[index].Width < gci.MinWidth) && (gci.MinWidth > 0))
					{
						band.Columns[index].Width = gci.MinWidth;
					}

					// A minimum is applied only when it is zero, the saved maximum is unlimited,
					// or it does not exceed the current maximum.
					if (gci.MinWidth == 0 || gci.MaxWidth == 0 || (gci.MinWidth > 0 && gci.MinWidth <= band.Columns[index].MaxWidth))
					{
						band.Columns[index].MinWidth = gci.MinWidth;
					}
				}
			}
		}

	}// class
}// namespace
