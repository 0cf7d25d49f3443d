namespace MELVILIA.Document
{
	/// <summary>
	/// A document object of the engine, as the clients hold the instance of a document (its rows are read through the
	/// document's row type).
	/// </summary>
	public interface IDocObject
	{
	}
}
