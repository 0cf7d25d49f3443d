// A stand-in for the DevExpress library (DevExpress.XtraBars.Navigation): only what the suite calls.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;

namespace DevExpress.XtraBars.Navigation
{
    /// <summary>A side menu of groups and items shown as a tree: a click on an item raises the item's Click.</summary>
    public class AccordionControl : TreeView, ISupportInitialize
    {
        private int initializing;

        public AccordionControl()
        {
            ShowLines = false;
            ShowPlusMinus = true;
            FullRowSelect = true;
            HideSelection = false;
            ItemHeight = 28;
            Elements.Changed += (sender, e) => Rebuild();
            Appearance.AccordionControl.Changed += (sender, e) => ApplyAppearance();
        }

        public ItemCollection<AccordionControlElement> Elements { get; } = new ItemCollection<AccordionControlElement>();

        public AccordionControlAppearances Appearance { get; } = new AccordionControlAppearances();

        public bool AllowItemSelection { get; set; }

        public bool ExpandItemOnHeaderClick { get; set; } = true;

        public OptionsMinimizing OptionsMinimizing { get; } = new OptionsMinimizing();

        public ScrollBarMode ScrollBarMode { get; set; }

        public AccordionControlViewType ViewType { get; set; }

        public void BeginInit()
        {
            initializing++;
        }

        public void EndInit()
        {
            initializing--;
            Rebuild();
        }

        /// <summary>
        /// Only the font of the control-wide appearance is applied; the Group and Item appearances
        /// are kept but never read, unlike DevExpress, which draws groups and items with them.
        /// </summary>
        private void ApplyAppearance()
        {
            AppearanceObject appearance = Appearance.AccordionControl;
            if (appearance.Options.UseFont)
                Font = appearance.Font;
        }

        /// <summary>Makes the tree anew from the elements: groups as parent nodes, items as leaves.</summary>
        private void Rebuild()
        {
            if (initializing > 0)
                return;
            BeginUpdate();
            try
            {
                Nodes.Clear();
                foreach (AccordionControlElement element in Elements)
                    Nodes.Add(CreateNode(element));
            }
            finally
            {
                EndUpdate();
            }
        }

        private static TreeNode CreateNode(AccordionControlElement element)
        {
            TreeNode node = new TreeNode(element.Text ?? string.Empty) { Tag = element, Name = element.Name ?? string.Empty };
            if (element.Style == ElementStyle.Group)
                node.NodeFont = new Font(DefaultFont, FontStyle.Bold);
            foreach (AccordionControlElement child in element.Elements)
                node.Nodes.Add(CreateNode(child));
            if (element.Expanded)
                node.Expand();
            return node;
        }

        protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
        {
            base.OnNodeMouseClick(e);
            AccordionControlElement element = e.Node.Tag as AccordionControlElement;
            if (element == null)
                return;
            if (element.Style == ElementStyle.Group)
            {
                if (ExpandItemOnHeaderClick)
                    e.Node.Toggle();
                return;
            }
            if (AllowItemSelection)
                SelectedNode = e.Node;
            element.OnClick();
        }
    }
}
