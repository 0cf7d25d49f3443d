/*
 * Carries state down recursive processing: a table-context flag and a list of items, each pairing
 * a TextItem with page-related absolute X and Y positions. The nested item type copies itself
 * through its copy constructor, which Clone calls.
 */
using System;
using System.Collections.Generic;

namespace MELVILIA.DocEngine
{
    /// <summary>
    /// This class is used only for passing processing context across recursive iterations.
    /// </summary>
    [LightweightSerializable]
    public class DataContext
    {
        /// <summary>
        /// NonSerialized marks this flag as not part of the serialized state.
        /// </summary>
        [NonSerialized]
        public bool IsTableContext;

        public List<DataContextItem> CtxItems = new List<DataContextItem>();

        [LightweightSerializable]
        public class DataContextItem : ICloneable
        {
            public TextItem TextItem;
            public int PageRelatedAbsPosX;
            public int PageRelatedAbsPosY;

            public DataContextItem()
            {}

            public DataContextItem(DataContextItem src)
            {
                // The TextItem is duplicated through its own Clone rather than shared, and a null
                // one stays null.
                this.TextItem = src.TextItem == null ? null : src.TextItem.Clone() as TextItem;
                this.PageRelatedAbsPosX = src.PageRelatedAbsPosX;
                this.PageRelatedAbsPosY = src.PageRelatedAbsPosY;
            }

            public override string ToString()
            {
                return TextItem.PropName;
            }

            public object Clone()
            {
                return new DataContextItem(this);
            }
        }
    }
}
