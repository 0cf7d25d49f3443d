using System;
using ZvitInterface;

namespace EvreTix.Adm.UserAcc
{
    /// <summary>
    /// The access rules' view of a template's form code: the roles' template list carries a user template under a
    /// stand-in (fake) form code below zero, a system template under its form's own code.
    /// </summary>
    static class RDAccessHelper
    {
        public static RDFormKind GetFormKind(long fakeForm)
        {
            return fakeForm < 0 ? RDFormKind.User : RDFormKind.System;
        }
    }
}
