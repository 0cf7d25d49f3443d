namespace MELVILIA.Common
{
	/// <summary>
	/// The packing that Compressor uses.
	/// </summary>
	public enum CompressMethod
	{
		GZip
	}
}
