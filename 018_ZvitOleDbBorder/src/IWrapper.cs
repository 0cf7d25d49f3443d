/*
 * Creates IZvitOleDbConnection instances and holds a settable, readable channel name.
 */
namespace ZvitOleDbBorder
{
	public interface IWrapper
	{
		IZvitOleDbConnection NewConection();
		string ChannelName { set; get; }
	}
}
