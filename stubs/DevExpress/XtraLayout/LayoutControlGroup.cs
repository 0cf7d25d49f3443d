// A stand-in for the DevExpress library (DevExpress.XtraLayout): only what the suite calls.
using DevExpress.Utils;
using DevExpress.XtraLayout.Utils;

namespace DevExpress.XtraLayout
{
    /// <summary>A layout cell that holds other cells, placed where they were designed or, in table mode, in rows and columns.</summary>
    public class LayoutControlGroup : BaseLayoutItem
    {
        public LayoutControlGroup()
        {
            Items.Changed += (sender, e) =>
            {
                foreach (BaseLayoutItem item in Items)
                    item.Parent = this;
            };
        }

        public ItemCollection<BaseLayoutItem> Items { get; } = new ItemCollection<BaseLayoutItem>();

        public bool GroupBordersVisible { get; set; } = true;

        public DefaultBoolean EnableIndentsWithoutBorders { get; set; }

        public GroupStyle GroupStyle { get; set; }

        public LayoutMode LayoutMode { get; set; }

        public OptionsTableLayoutGroup OptionsTableLayoutGroup { get; } = new OptionsTableLayoutGroup();

        public Padding Padding { get; set; } = new Padding(5, 5, 5, 5);

        internal bool ShowsBorder
        {
            get { return GroupBordersVisible && TextVisible; }
        }
    }
}
