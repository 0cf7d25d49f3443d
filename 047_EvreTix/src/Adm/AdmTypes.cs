/*
 * Declares a three-member enum (PERSON 0, GROUP 1, ALL 2) and a contract for counting, reading,
 * setting and deleting selected or top UltraGrid rows.
 */
using Infragistics.Win.UltraWinGrid;

namespace EvreTix.Adm
{
    internal enum ADDTYPE
    {
        PERSON,
        GROUP,
        ALL
    }

    internal interface IMoveRowBet2GridUC
    {
        int RowCount();
        UltraGridRow GetSelectedRow();
        void DeleteSelectedRow();
        void SetItem(UltraGridRow ultraGridRow);
        UltraGridRow GetTopRow();
        void DeleteTopRow();
    }
}
