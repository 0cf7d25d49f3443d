using Infragistics.Win.UltraWinGrid;

namespace ZvitClientInterface
{
    /// <summary>
    /// The grid the tables of the client's documents and reference books are typed into.
    /// </summary>
    public class InputGrid : UltraGrid
    {
    }
}
