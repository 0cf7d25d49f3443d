using System;

namespace ZvitClientInterface
{
    /// <summary>
    /// Tells the outer scroll bars where a view has scrolled to: the position, its largest value,
    /// the direction (horizontal, else vertical) and the ratio of the content to the visible area.
    /// </summary>
    public delegate void InternalScrollingHandler(Int32 scrollPos, Int32 scrollHeight, Boolean horizontal, float sidesRelation);
}
