/*
 * Holds a row and column pair used as a value key. Equals compares both indexes, GetHashCode is
 * derived from the same two fields, and ToString prints "(row,col)", e.g. (3,1).
 */
namespace MELVILIA.DocEngine
{
    public class CellPosition
    {
        public int IRow;
        public int ICol;
        public CellPosition(int r, int c)
        {
            IRow = r;
            ICol = c;
        }
        public override int GetHashCode()
        {
            return ICol ^ (16 << IRow);
        }

        public override bool Equals(object obj)
        {
            var o = (CellPosition)obj;
            return o.ICol == this.ICol && o.IRow == this.IRow;
        }

        public override string ToString()
        {
            return string.Format("({0},{1})", IRow, ICol);
        }
    }
}
