namespace ZvitOleDbBorder
{
	/// <summary>
	/// A parameter of the server's command; enum values go as Int32.
	/// </summary>
	public interface IZvitOleDbDataParameter
	{
		int DbType { get; set; }
		int Direction { get; set; }
		bool IsNullable { get; }
		string ParameterName { get; set; }
		string SourceColumn { get; set; }
		int SourceVersion { get; set; }
		object Value { get; set; }
		byte Precision { get; set; }
		byte Scale { get; set; }
		int Size { get; set; }
		object NativeObject { get; }
	}
}
