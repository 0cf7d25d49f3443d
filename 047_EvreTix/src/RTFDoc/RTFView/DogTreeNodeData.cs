using System.Collections.Generic;

namespace EvreTix.RTFDoc.RTFView
{
    /// <summary>
    /// What a node of a document view's contents tree stands for: the views (print form, e-form, ...) it opens, and
    /// the filter (an operation type) of the list it shows, if any.
    /// </summary>
    public class DogTreeNodeData
    {
        public List<RTFDocNavEnum> NavEnumList;

        public string _NavFilter;
    }
}
