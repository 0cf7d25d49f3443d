using System;
using ZvitInterface;

namespace ZvitClientInterface
{
    /// <summary>
    /// The session's server objects by their kind, as the template designer asks them
    /// (<c>Globals.HelperObjects[GHelper.GHUser].GetUserData(...)</c>): each kind gives the object that
    /// <see cref="ObjHelper"/> reaches, to be called by its own member names.
    /// </summary>
    public class HelperObjectCollection
    {
        public dynamic this[GHelper kind]
        {
            get
            {
                switch (kind)
                {
                    case GHelper.GHUser:
                        return ObjHelper.GetUser;
                    case GHelper.GHRTFTmpl:
                        return ObjHelper.GetRTFTmpl;
                    default:
                        throw new ArgumentOutOfRangeException(nameof(kind));
                }
            }
        }
    }
}
