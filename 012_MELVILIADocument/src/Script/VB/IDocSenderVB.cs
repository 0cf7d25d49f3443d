/*
 * Declares sending documents listed by GUID strings, reporting success as a bool.
 */
using System.Collections.Generic;

namespace MELVILIA.Document.Script.VB
{
  public interface IDocSenderVB
  {
    bool Send(List<string> lstGUID, bool toOrgAdr);
  }
}
