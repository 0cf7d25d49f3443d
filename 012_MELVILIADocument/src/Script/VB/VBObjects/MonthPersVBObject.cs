/*
 * Declares a single parameterless void method and nothing else.
 */
namespace MELVILIA.Document.Script.VB.VBObjects
{
  public interface MonthPersVBObject
  {
    void Method1();
  }
}
