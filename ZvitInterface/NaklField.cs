using System;

namespace ZvitInterface
{
	/// <summary>
	/// A field that the invoice mail filter hands to the import with the packet (NaklPacketData.ProvidedFields): the
	/// document's tag, the side it belongs to (RootFieldTuda the sender's, RootFieldSuda the receiver's; Unspecified a
	/// field of the document's body), its value (text, number or date, as the filter has it) and whether the field is
	/// written only when the value is not null.
	/// </summary>
	[Serializable]
	public class NaklField
	{
		public NaklField(string tag, object value, NaklMoveType rootFieldMoveType = NaklMoveType.Unspecified, bool updateOnlyIfNotNull = false)
		{
			Tag = tag;
			RootFieldMoveType = rootFieldMoveType;
			Value = value;
			UpdateOnlyIfNotNull = updateOnlyIfNotNull;
		}

		public string Tag { get; }

		public NaklMoveType RootFieldMoveType { get; }

		public object Value { get; }

		public bool UpdateOnlyIfNotNull { get; }
	}
}
