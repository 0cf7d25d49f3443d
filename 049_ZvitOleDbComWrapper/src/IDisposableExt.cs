/*
 * Disposal flags that a per-object Sponsor reads to decide lease renewal.
 */
namespace ZvitOleDbComWrapper
{
   public  interface IDisposableExt
   {
      bool Disposing { get; set; }
      bool Disposed { get; set; }
   }

}
