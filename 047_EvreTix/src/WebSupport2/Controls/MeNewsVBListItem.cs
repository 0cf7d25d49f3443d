/*
 * Read-only wrapper over a database news record: each property reads through to DBItem on every
 * access, so it reflects later changes to that record and throws if DBItem is null.
 */
using System;
using ZvitInterface;

namespace EvreTix.WebSupport2.Controls
{
  class MeNewsVBListItem
  {

    public MeNewsVBListItem(MeNewsVBDBItem dbItem)
    {
      DBItem = dbItem;
    }

    public MeNewsVBDBItem DBItem { get; set; }

    public MeNewsVBItemFlag ItemFlag
    {
      get { return DBItem.ItemFlag; }
    }

    public string Title
    {
      get { return DBItem.Title; }
    }

    public string Link
    {
      get { return DBItem.Link; }
    }

    public DateTime? Date
    {
      get { return DBItem.Date; }
    }

    public byte[] Preview
    {
      get { return DBItem.Image; }
    }
  }
}
