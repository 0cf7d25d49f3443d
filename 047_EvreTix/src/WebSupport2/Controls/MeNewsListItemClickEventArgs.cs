using System;
using ZvitInterface;

namespace EvreTix.WebSupport2.Controls
{
  // Аргументи події натиску на елемент списку новин
  internal class MeNewsListItemClickEventArgs : EventArgs
  {
    public MeNewsDBItem DBItem { get; set; }
  }
}
