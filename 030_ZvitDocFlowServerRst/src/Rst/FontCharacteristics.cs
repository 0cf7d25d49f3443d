namespace ZvitDocFlowServer.Rst
{
	/// <summary>The font of the exported sheet's header: family, boldness and size in points.</summary>
	public class FontCharacteristics
	{
		public string Family;
		public bool IsBold;
		public int Size;
	}
}
