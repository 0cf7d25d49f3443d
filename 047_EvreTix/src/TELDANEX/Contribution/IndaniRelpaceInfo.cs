/*
 * Carries a mutable set of values with no behaviour; seven properties use nullable value types and
 * start as null.
 */
namespace EvreTix.TELDANEX.Contribution
{
    public class IndaniRelpaceInfo
    {
        public int? ZO { get; set; }
        public int? MONTH { get; set; }
        public int? YEAR { get; set; }
        public int? DAYSCOUNT { get; set; }
        public CheckSelectedType SelectType { get; set; }
        public double? Sum { get; set; }
        /// <summary>
        /// Unlike the nullable Ozn below, this flag defaults to false when it is not set.
        /// </summary>
        public bool ModifyOzn { get; set; }
        public int? Ozn { get; set; }
        public int? PayTp { get; set; }
    }
}
