/*
 * Offers three static helpers: a recursive depth-first file lookup, and two pass-throughs that
 * send the current firm, interop mode or user ID from client globals to services reached through
 * ObjHelper.
 */
using System.IO;
using ZvitInterface;

namespace EvreTix.PublicServices
{
    public class OtherServices
    {
        private static string DirSearch(string dir, string fileName)
        {
            string Res = string.Empty;

            // Matches by exact string equality against the combined path, so the name's case and
            // form must match what Directory.GetFiles returns.
            foreach (string f in Directory.GetFiles(dir))
            {
                if (f == Path.Combine(dir, fileName))
                {
                    return Path.Combine(dir, fileName);
                }
            }

            // Stops at the first subdirectory that yields a hit; a miss anywhere returns an empty
            // string.
            foreach (string d in Directory.GetDirectories(dir))
            {
                Res = DirSearch(d, fileName);
                if (!string.IsNullOrEmpty(Res))
                {
                    break;
                }
            }
            return Res;
        }

        static public void AddComStatistics(string methodName)
        {
            // The firm is cast to int, and the flag is true only in Norton interop mode.
            ObjHelper.GetLinckNunber.AddComStatistics(methodName, (int)ZvitClientInterface.Client.Globals.CurrentFirm, ZvitClientInterface.Client.Globals.InteropMode == PrgInteropMode.Norton);
        }

        static public string GetVerDocking()
        {
            return ObjHelper.GetWebSupport.GetVerDocking(ZvitClientInterface.Client.Globals.UserID);
        }
    }
}
