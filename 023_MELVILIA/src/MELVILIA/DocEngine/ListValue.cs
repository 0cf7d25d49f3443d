/*
 * Pairs a list level with a numeric value.
 */
namespace MELVILIA.DocEngine
{
	public class ListValue
	{
		public int ListLvl;
		public int Value;
	}
}
