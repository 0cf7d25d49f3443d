using ZvitOleDbBorder;

namespace ZvitOleDbComWrapper
{
	/// <summary>
	/// Stand-in (the Visual FoxPro OLE DB driver is not available under Mono): the wrapper ZvitOleDb.ZOleDbConnection loads
	/// in its own process; its connections read and write DBF files (DbfConnection).
	/// </summary>
	public class App : IWrapper
	{
		public string ChannelName { get; set; }

		public IZvitOleDbConnection NewConection()
		{
			return new DbfConnection();
		}
	}
}
