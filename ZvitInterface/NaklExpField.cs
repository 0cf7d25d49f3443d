using System;

namespace ZvitInterface
{
	/// <summary>A field of the excise register's export (FormExportERAN): the register's field, the name the user gave
	/// it in the file, and the register (outgoing or incoming) it is taken from; INakl.ExportERANData writes them.</summary>
	[Serializable]
	public class NaklExpField
	{
		public string Name { get; set; }
		public string UsersName { get; set; }
		public NaklMoveType MoveType { get; set; }
	}
}
