/*
 * Two mutable property bags with no logic apart from ToString, which returns CollName in both. Any
 * display that calls ToString therefore shows that name. The second class adds an ID, a
 * description and a Type.
 */
using System;

namespace EvreTix.RTFDoc.RTFDsgn
{
  public class SysShemaSysNodeData
  {
    public string CollCaption { get; set; }
    public string CollName { get; set; }

    public override string ToString()
    {
      return CollName;
    }
  }

  public class SysShemaSprNodeData
  {
    public int SprID { get; set; }
    public string SprDesc { get; set; }
    public Type CollType { get; set; }
    public string CollCaption { get; set; }
    public string CollName { get; set; }

    public override string ToString()
    {
      return CollName;
    }
  }
}
