/*
 * Mutable data holder for one calendar list entry, holding a header, text, flags and date.
 */
using System;
using ZvitInterface;

namespace EvreTix.WebSupport2.Controls
{
  internal class MeNewsCalListViewItem
  {
    public string Header
    {
      get;
      set;
    }
    public string Text { get; set; }
    public MeNewsItemFlag Flags { get; set; }
    public DateTime Date { get; set; }
  }
}
