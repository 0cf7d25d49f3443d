using System;

namespace EvreTix.WebSupport2.Controls
{
  /// <summary> 
  /// Event args for <see cref="MeNewsCalListView.ItemClick"/> event handlers 
  /// </summary>
  internal class MeNewsCalListItemClickEventArgs : EventArgs
  {
    /* Properties: */

    public MeNewsCalListViewItem DBItem
    {
      // Carries the clicked list item, not a database record, despite the name.
      get;
      set;
    }
  }
}
