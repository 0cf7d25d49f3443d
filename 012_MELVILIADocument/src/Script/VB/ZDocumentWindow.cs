using System.Windows.Forms;

namespace MELVILIA.Document.Script.VB
{
	/// <summary>
	/// Класс с пустой реализацией для совместимости со старыми скриптами
	/// </summary>
	public class ZDocumentWindow
	{
	}
	
}
