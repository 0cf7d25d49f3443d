using System;

namespace ZvitServerData
{
    /// <summary>
    /// Quick status work of a data layer; the layers hold nothing but what Dispose releases.
    /// </summary>
    public interface IFastStatusUtl : IDisposable
    {
    }
}
