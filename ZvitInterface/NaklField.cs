using System;

namespace ZvitInterface
{
	/// <summary>
	/// A field that the invoice mail filter hands to the import with the packet (NaklPacketData.ProvidedFields): the
	/// document's tag, the side it belongs to (RootFieldTuda the sender's, RootFieldSuda the receiver's) and its value.
	/// </summary>
	[Serializable]
	public class NaklField
	{
		public NaklField(string tag, NaklMoveType rootFieldMoveType, string value)
		{
			Tag = tag;
			RootFieldMoveType = rootFieldMoveType;
			Value = value;
		}

		public string Tag { get; }

		public NaklMoveType RootFieldMoveType { get; }

		public string Value { get; }
	}
}
