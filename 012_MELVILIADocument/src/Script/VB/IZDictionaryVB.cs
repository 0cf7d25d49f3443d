/*
 * Declares dictionary access: open by name with a read-only flag, save, generate IDs, clear.
 */
namespace MELVILIA.Document.Script.VB
{
  public interface IZDictionaryVB
  {
    ZDataset Open (string DictName, long IDOrg, out bool IsReadOnly);
    bool Save(IZDataSet DicDS);
    long GetGenID(string DictName);
    void Clear(string DictName, long IDOrg);
  }
}
