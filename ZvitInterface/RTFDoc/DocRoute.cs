using System;

namespace ZvitInterface.RTFDoc
{
	/// <summary>
	/// One side of a two-sided document's route (IRTFs.GetDocRoutes): its place in the route, the side's
	/// organisation and its role; the properties' "sides" tab lists them by their text.
	/// </summary>
	[Serializable]
	public class DocRoute
	{
		public int Position { get; set; }
		public string Edrpou { get; set; }
		public string Name { get; set; }
		public RTFDocRoute Route { get; set; }

		public override string ToString()
		{
			return string.IsNullOrEmpty(Edrpou) ? Name : Name + " (" + Edrpou + ")";
		}
	}
}
