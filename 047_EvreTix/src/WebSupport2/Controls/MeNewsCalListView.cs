/*
 * Hosts one MeNewsCalInternalListView, anchored left, top and right, inside an auto-scrolling
 * container that provides the vertical scrolling. Item and clear calls pass straight through to
 * the inner list, and its ItemClick is raised again with this control as sender.
 * ScrollDateIntoView asks the inner list for a date's pixel offset and scrolls to it.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Drawing2D;
using ZvitInterface;

namespace EvreTix.WebSupport2.Controls
{
  internal class MeNewsCalListView : ScrollableControl
  {
    MeNewsCalInternalListView _ListView;

    public event EventHandler<MeNewsCalListItemClickEventArgs> ItemClick;

    public override Color BackColor
    {
      get
      {
        return base.BackColor;
      }
      set
      {
        // The inner list gets the color first, so both controls show the same background.
        _ListView.BackColor = value;
        base.BackColor = value;
      }
    }

    public MeNewsCalListView()
    {
      _ListView = new MeNewsCalInternalListView();
      _ListView.Left = 0;
      _ListView.Width = Width;
      _ListView.Top = 0;
      _ListView.Anchor = AnchorStyles.Left | AnchorStyles.Top | AnchorStyles.Right;
      Controls.Add(_ListView);
      _ListView.ItemClick += ListView_ItemClick;
      this.AutoScroll = true;
    }

    private void ListView_ItemClick(object sender, MeNewsCalListItemClickEventArgs e)
    {
      if (ItemClick != null)
      {
        ItemClick(this, e);
      }
    }

    /// <summary>
    /// Unhooks the handler and removes the child before disposing it, then disposes the base.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (_ListView != null)
      {
        _ListView.ItemClick -= ListView_ItemClick;
        Controls.Remove(_ListView);
        _ListView.Dispose();
        _ListView = null;
      }
      base.Dispose(disposing);
    }

    public void ClearItems()
    {
      _ListView.ClearItems();
    }

    public void ClearItems(bool repaint)
    {
      _ListView.ClearItems(repaint);
    }

    public void AppendItems(IEnumerable<MeNewsCalListViewItem> items)
    {
      _ListView.AppendItems(items);
    }

    public void AppendItems(IEnumerable<MeNewsCalListViewItem> items, bool repaint)
    {
      _ListView.AppendItems(items, repaint);
    }

    public void ScrollDateIntoView(DateTime date)
    {
      int ofs = _ListView.GetDatePixelOffset(date);
      if (ofs < 0)
        return;
      // AutoScrollPosition reads back as negative offsets but is set with positive ones, so
      // negating X keeps the current horizontal scroll while ofs becomes the vertical position. A
      // negative offset leaves scrolling unchanged.
      AutoScrollPosition = new Point(-AutoScrollPosition.X, ofs);
    }
  }
}
