/*
 * Declares a parameterless source of a System.Data DataSet.
 */
using System.Data;

namespace MELVILIA.Document.Script.VB
{
  public interface IZPDataSetLoader
  {
    DataSet GetDataSet();
  }
}
