using System.Runtime.InteropServices;

namespace ZvitClient1C
{
	/// <summary>
	/// What the add-in hands back to 1C for a report: its card, its status (ReportCreateStatus's numbers) and, where it
	/// was opened or created, its schema and data in the 1C report buffers of Zvit1C.
	/// </summary>
	[ComVisible(true)]
	[ClassInterface(ClassInterfaceType.AutoDual)]
	public class ReportData
	{
		public long CardCode { get; set; }

		public int CreateStatus { get; set; }

		public byte[] Scheme { get; set; }

		public byte[] Data { get; set; }
	}
}
