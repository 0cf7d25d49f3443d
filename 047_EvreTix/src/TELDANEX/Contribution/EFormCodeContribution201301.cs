namespace EvreTix.TELDANEX.Contribution
{
	/// <summary>The form codes of the contribution report's tabs in the version of 01.2013, each named by its code.</summary>
	public enum EFormCodeContribution201301
	{
		Tab8947 = 8947,
		Tab8948 = 8948,
		Tab8949 = 8949,
		Tab8951 = 8951,
		Tab8952 = 8952,
		Tab8953 = 8953,
		Tab8954 = 8954,
		Tab8955 = 8955,
		Tab8956 = 8956,
		Tab8957 = 8957,
	}
}
