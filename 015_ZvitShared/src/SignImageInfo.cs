using System;
using ZvitInterface;
using ZvitInterface.RTFDoc;

namespace ZvitShared
{
	/// <summary>
	/// The picture of one signature or stamp on a document's printed form, with the signer it
	/// belongs to (DRFO, name, position), the kind of signature, and the route and side it stands for.
	/// </summary>
	[Serializable]
	public class SignImageInfo
	{
		public byte[] Data { get; set; }
		public DocSignState SignState { get; set; }
		public string Drfo { get; set; }
		public string Name { get; set; }
		public string PosName { get; set; }
		public RTFDocRoute Route { get; set; }
		/// <summary>The side of the route it belongs to; below zero while no side is known.</summary>
		public int Side { get; set; } = -1;
	}
}
