using System.Windows.Forms;
using MELVILIA.Config;
using ZvitInterface.planner;

namespace EvreTix.Planner
{
	/// <summary>
	/// The planner's view. Its task editors ask it for the folder and the count of the kept copies, which the
	/// planner service holds (its backup settings).
	/// </summary>
	public class UCPlanner : UserControl
	{
		private static IPlanner Planner
		{
			get { return MELVILIAEnvironment.CurrEnvironment.Provider.GetObject(typeof(IPlanner)) as IPlanner; }
		}

		public static string GetArchivePath()
		{
			string path;
			int count;
			Planner.GetBackupSett(out path, out count);
			return path;
		}

		public static string GetArchiveCount()
		{
			string path;
			int count;
			Planner.GetBackupSett(out path, out count);
			return count.ToString();
		}
	}
}
