/*
 * Adds a current sort type and a current field name to ExtentionObject.
 */
namespace MELVILIA.Report.Control
{
    public class SortExtentionObject : ExtentionObject
    {
        public SortType CurrSortType;

        public string CurrFieldName;

        public SortExtentionObject() : base()
        {            
        }
    }
}
