/*
 * Declares linking a child document to a parent, by external or plain document ID.
 */
namespace MELVILIA.Document.Script.VB
{
  public interface IPacketDocVB
  {
    int Add (string parentExDocID, string childExDocID);

    int AddByDocID (string docID, string parentDocID);
  }
}
