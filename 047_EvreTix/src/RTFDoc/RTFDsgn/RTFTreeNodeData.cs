/*
 * Immutable pair of an RTFTreeNodeKind and an untyped payload, both fixed at construction. It is
 * marked serializable, which also requires the object held in Data to be serializable.
 */
using System;
using ZvitShared.TextControl;

namespace EvreTix.RTFDoc.RTFDsgn
{
  [Serializable]
  internal class RTFTreeNodeData
  {
    private readonly RTFTreeNodeKind _Kind;
    private readonly object _Data;

    public RTFTreeNodeData(RTFTreeNodeKind kind, object data)
    {
      _Kind = kind;
      _Data = data;
    }

    public RTFTreeNodeKind Kind
    {
      get { return _Kind; }
    }

    public object Data
    {
      get { return _Data; }
    }
  }
}
