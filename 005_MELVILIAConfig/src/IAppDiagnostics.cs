namespace MELVILIA.Config
{
	/// <summary>
	/// What a program knows of its own place: the folder its logs go to.
	/// </summary>
	public interface IAppDiagnostics
	{
		string GetAppFolder();
	}
}
