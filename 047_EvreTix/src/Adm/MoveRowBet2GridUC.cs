using ZvitClientInterface;
using Infragistics.Win.UltraWinGrid;

namespace EvreTix.Adm
{
  /// <summary>
  /// Базовый класс для передвижения строк в двух гридах.
  /// </summary>
  internal class MoveRowBet2GridUC
  {
    /// <summary>
    /// Делегат передвижения строк в одной таблице между двумя гридами.
    /// Осуществляет передвижение строки в таблицу назначения.
    /// left - левый грид.
    /// right - правый грид.
    /// fromLeftToRight - направление передвижения. true - слева направо, иначе - наоборот.
    ///  row - передвигаемая строка.
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <param name="fromLeftToRight"></param>
    /// <param name="row"></param>
    /// <returns>true - осуществить передвижение строки в таблице назначения, false - иначе.</returns>
    internal delegate bool InsertFilterDelegate(IMoveRowBet2GridUC left, IMoveRowBet2GridUC right, bool fromLeftToRight, UltraGridRow row);

    /// <summary>
    /// Делегат передвижения строк в одной таблице между двумя гридами.
    /// Удаление передвинутой строки из таблицы источника.
    /// left - левый грид.
    /// right - правый грид.
    /// fromLeftToRight - направление передвижения. true - слева направо, иначе - наоборот.
    ///  row - передвигаемая строка.
    /// </summary>
    /// <param name="left"></param>
    /// <param name="right"></param>
    /// <param name="fromLeftToRight"></param>
    /// <param name="row"></param>
    /// <returns>true - удалить перемещенную строку в таблице источнике, false - иначе.</returns>
    internal delegate bool RemoveFilterDelegate(IMoveRowBet2GridUC left, IMoveRowBet2GridUC right, bool fromLeftToRight, UltraGridRow row);

    internal static void RowFromLeftToRight(IMoveRowBet2GridUC left, IMoveRowBet2GridUC right)
    {
      // Null filters mean that the row is always inserted into the destination and always removed
      // from the source.
      RowFromLeftToRight(left, right, null, null);
    }

    internal static void RowFromLeftToRight(IMoveRowBet2GridUC left, IMoveRowBet2GridUC right, InsertFilterDelegate insertFilter, RemoveFilterDelegate removeFilter)
    {
      UltraGridRow ugr = left.GetSelectedRow();
      if (ugr != null)
      {
        // The insert step runs before the removal, while the source row still exists. The two
        // filters are checked separately, so a row can be copied and kept, or dropped without
        // being copied.
        if (insertFilter == null || insertFilter(left, right, true, ugr))
        {
          right.SetItem(ugr);
        }

        if (removeFilter == null || removeFilter(left, right, true, ugr))
        {
          left.DeleteSelectedRow();
        }
      }
    }

    internal static void RowFromRightToLeft(IMoveRowBet2GridUC left, IMoveRowBet2GridUC right)
    {
      RowFromRightToLeft(left, right, null, null);
    }

    internal static void RowFromRightToLeft(IMoveRowBet2GridUC left, IMoveRowBet2GridUC right, InsertFilterDelegate insertFilter, RemoveFilterDelegate removeFilter)
    {
      UltraGridRow ugr = right.GetSelectedRow();
      if (ugr != null)
      {
        if (insertFilter == null || insertFilter(left, right, false, ugr))
        {
          left.SetItem(ugr);
        }
        
        if (removeFilter == null || removeFilter(left, right, false, ugr))
        {
          right.DeleteSelectedRow();
        }
      }
    }

    internal static void AllFromRightToLeft(IMoveRowBet2GridUC left, IMoveRowBet2GridUC right)
    {
      AllFromRightToLeft(left, right, null, null);
    }

    internal static void AllFromRightToLeft(IMoveRowBet2GridUC left, IMoveRowBet2GridUC right, InsertFilterDelegate insertFilter, RemoveFilterDelegate removeFilter)
    {
      // The count is read once before the loop, because each removal shrinks the grid. Rows kept
      // by the remove filter stay at the top, so each pass steps past them to the next row.
      int rightRowCount = right.RowCount();
      int keptRowCount = 0;
      for (int i = 0; i < rightRowCount; i++)
      {
        // This may be null if the grid holds fewer rows than the count taken before the loop. The
        // filters receive that value as it is.
        UltraGridRow ugr = right.GetTopRow();
        for (int k = 0; k < keptRowCount && ugr != null; k++)
        {
          ugr = ugr.GetSibling(SiblingRow.Next);
        }
        if (insertFilter == null || insertFilter(left, right, false, ugr))
        {
          left.SetItem(ugr);
        }
        
        if (removeFilter == null || removeFilter(left, right, false, ugr))
        {
          if (keptRowCount == 0)
          {
            right.DeleteTopRow();
          }
          else if (ugr != null)
          {
            ugr.Delete(false);
          }
        }
        else
        {
          keptRowCount++;
        }
      }
    }

    internal static void AllFromLeftToRight(IMoveRowBet2GridUC left, IMoveRowBet2GridUC right)
    {
      AllFromLeftToRight(left, right, null, null);
    }

    internal static void AllFromLeftToRight(IMoveRowBet2GridUC left, IMoveRowBet2GridUC right, InsertFilterDelegate insertFilter, RemoveFilterDelegate removeFilter)
    {
      // The count is read once before the loop, because each removal shrinks the grid. Rows kept
      // by the remove filter stay at the top, so each pass steps past them to the next row.
      int leftRowCount = left.RowCount();
      int keptRowCount = 0;
      for (int i = 0; i < leftRowCount; i++)
      {
        UltraGridRow ugr = left.GetTopRow();
        for (int k = 0; k < keptRowCount && ugr != null; k++)
        {
          ugr = ugr.GetSibling(SiblingRow.Next);
        }
        if (insertFilter == null || insertFilter(left, right, true, ugr))
        {
          right.SetItem(ugr);
        }
        
        if (removeFilter == null || removeFilter(left, right, true, ugr))
        {
          if (keptRowCount == 0)
          {
            left.DeleteTopRow();
          }
          else if (ugr != null)
          {
            ugr.Delete(false);
          }
        }
        else
        {
          keptRowCount++;
        }
      }
    }

    public static UltraGridRow GetSelectedRow(UltraGrid ug)
    {
      // The active row counts as the selected row. With no active row the result is null, and the
      // move methods then do nothing.
      if (ug.ActiveRow != null)
      {
        return ug.ActiveRow;
      }
      else
      {
        return null;
      }
    }

    public static UltraGridRow GetTopRow(UltraGrid ug)
    {
      // An empty grid yields null rather than an index error.
      if (ug.Rows.Count > 0)
      {
        return ug.Rows[0];
      }
      else
      {
        return null;
      }
    }

    public static void DeleteSelectedRow(UltraGrid ug)
    {
      if (ug.ActiveRow != null)
      {
        // Passing false deletes the row without the grid's own confirmation prompt.
        ug.ActiveRow.Delete(false);
      }
    }

    public static void DeleteTopRow(UltraGrid ug)
    {
      if (ug.Rows.Count > 0)
      {
        ug.Rows[0].Delete(false);
      }
    }

    public static void SetItem(UltraGridRow ugr, System.Windows.Forms.BindingSource bs)
    {
      System.Data.DataRow dr = ((System.Data.DataTable)bs.DataSource).NewRow();
      // The values are copied through ItemArray, so the destination gets a new row and the source
      // row stays in its own table.
      dr = ((System.Data.DataRowView)ugr.ListObject).Row;
      try
      {
        ((System.Data.DataTable)bs.DataSource).Rows.Add(dr.ItemArray);
      }
      catch (System.Data.ConstraintException)
      {
        // A duplicate key in the destination table raises ConstraintException. The row is then not
        // added, the user gets an information box, and nothing is rethrown to the caller.
        ZvitClientInterface.MsgBox.Show(AdmResource.ExistsRecord, Client.Globals.PrgName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
      }
    }
  }
}
