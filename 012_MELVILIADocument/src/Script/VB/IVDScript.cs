/*
 * Carries the organization and user IDs a script runs under; both are settable.
 */
namespace MELVILIA.Document.Script.VB
{
  public interface IVDScript
  {
    long IDOrg { get; set; }

    int IDUser { get; set; }
  }
}
