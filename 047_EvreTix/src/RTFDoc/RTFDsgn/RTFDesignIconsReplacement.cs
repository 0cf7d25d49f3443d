/*
 * Replaces the small images of known toolbar tools with images from Resourcesnew. Replace looks
 * each tool key up in a lazily built table and loads the image by the resource name paired with
 * it.
 */
using System;
using System.Drawing;

using Infragistics.Win.UltraWinToolbars;
using ZvitClientInterface.Properties;

namespace EvreTix.RTFDoc.RTFDsgn
{
  public static class RTFDesignIconsReplacement
  {
    private static string[,] _corr = null;
    private static string[,] Corr
    {
      get
      {
        if (_corr == null)
        {
          // Column 0 holds the tool key and column 1 the resource name; two keys may share one
          // image.
          _corr = new string[,]
          {
            { "save","itemnew5" },
            { "print","itemnew6" },
            { "Copy of add","itemnew1" },
            { "add","itemnew1" },
            { "edit","edit_item" },
            { "del","itemnew3" },
            { "copy","itemnew4" },
            { "cut","cut" },
            { "undo","undo" },
            { "rendo","redo" },
          };
        }

        return _corr;
      }
    }



    public static void Replace(UltraToolbarsManager toolBar)
    {
      // Goes through the table from last row to first and skips keys the toolbar lacks, so a
      // toolbar may contain any subset of these tools.
      for (int i = Corr.GetLength(0) - 1; i >= 0; i--)
      {
        if (toolBar.Tools.IndexOf(Corr[i, 0]) >= 0)
        {
          toolBar.Tools[Corr[i, 0]].SharedProps.AppearancesSmall.Appearance.Image = Resourcesnew.ResourceManager.GetObject(Corr[i, 1]);
        }
      }
    }
  }
}
