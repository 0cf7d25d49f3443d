using System;
using System.Collections.Generic;

namespace ZvitServerMonitorIntf
{
    /// <summary>
    /// What the server monitor asks of the application server: the update packages waiting for it
    /// and the end of the stations' work.
    /// </summary>
    public interface IServerMonitor
    {
        /// <summary>
        /// True when the server's update folder holds packages that start from the server's version;
        /// hotFixPath is that folder.
        /// </summary>
        bool HasNewPatchesDirect(long userID, bool is1C, out string hotFixPath);

        /// <summary>
        /// Ends the work of the stations named by resourceList; force ends it without waiting for them.
        /// </summary>
        void ShutDownAllUser(bool force, List<Guid> resourceList);
    }
}
