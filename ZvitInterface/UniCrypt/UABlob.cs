namespace ZvitInterface.UniCrypt
{
	/// <summary>A block of the crypto engine's memory: its address and length (the callers copy it out with Marshal.Copy).</summary>
	public struct UABlob
	{
		public System.IntPtr data;
		public int datalen;
	}
}
