/*
 * Read-only wrapper around one MeNewsDBItem that exposes its Title as Text and its ItemFlag as
 * Flags. MeHotNewsListView hands this same DBItem back when it reports a click.
 */
using System;
using ZvitInterface;

namespace EvreTix.WebSupport2.Controls
{
  internal class MeHotNewsListViewItem
  {
    private readonly MeNewsDBItem _DbItem;
    public MeNewsDBItem DBItem
    {
      get { return _DbItem; }
    }

    public MeHotNewsListViewItem(MeNewsDBItem dbItem)
    {
      _DbItem = dbItem;
    }

    public string Text
    {
      get { return _DbItem.Title; }
    }

    public MeNewsItemFlag Flags
    {
      get { return _DbItem.ItemFlag; }
    }
  }
}
