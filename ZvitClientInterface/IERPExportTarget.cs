namespace ZvitClientInterface
{
	/// <summary>The accounting program's side of the documents' export (ExportERP), which its add-in hands in.</summary>
	public interface IERPExportTarget
	{
		void Start();

		int ExportDoc(int docTypeCode, long cardCode);

		void End();
	}
}
