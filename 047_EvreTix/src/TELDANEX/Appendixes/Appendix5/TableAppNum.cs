/*
 * Two table numbers: Table4 is 0 and Table5 is 1.
 */
namespace EvreTix.TELDANEX.Appendixes.Appendix5
{
    public enum TableAppNum
    {
        Table4,
        Table5
    }
}
