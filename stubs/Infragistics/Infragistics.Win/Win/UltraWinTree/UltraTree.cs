// Stand-in for the Infragistics control suite (Infragistics.Win.UltraWinTree.UltraTree): only the members the project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;

namespace Infragistics.Win.UltraWinTree
{
    /// <summary>A tree of nodes with an active node, selection, check boxes and the tree's events.</summary>
    public class UltraTree : UltraControlBase, ISupportInitialize, IUltraControl
    {
        /// <summary>The Windows Forms tree that shows the nodes.</summary>
        internal readonly TreeViewHost View;

        private UltraTreeNode activeNode;
        private bool syncingCheck;

        public UltraTree()
        {
            Nodes = new TreeNodesCollection(this, null);
            SelectedNodes = new SelectedNodesCollection(this);
            View = new TreeViewHost(this) { Dock = DockStyle.Fill, HideSelection = false };
            Controls.Add(View);
            Size = new Size(150, 150);
            View.MouseDown += delegate (object s, MouseEventArgs e) { OnMouseDown(e); };
            View.MouseUp += delegate (object s, MouseEventArgs e) { OnMouseUp(e); };
            View.MouseMove += delegate (object s, MouseEventArgs e) { OnMouseMove(e); };
            View.MouseClick += delegate (object s, MouseEventArgs e) { OnMouseClick(e); };
            View.MouseDoubleClick += delegate (object s, MouseEventArgs e) { OnMouseDoubleClick(e); };
            View.Click += delegate { OnClick(EventArgs.Empty); };
            View.DoubleClick += delegate { OnDoubleClick(EventArgs.Empty); };
            View.KeyDown += delegate (object s, KeyEventArgs e) { OnKeyDown(e); };
            View.KeyUp += delegate (object s, KeyEventArgs e) { OnKeyUp(e); };
            View.KeyPress += delegate (object s, KeyPressEventArgs e) { OnKeyPress(e); };
            View.DragDrop += delegate (object s, DragEventArgs e) { OnDragDrop(e); };
            View.DragOver += delegate (object s, DragEventArgs e) { OnDragOver(e); };
            View.DragEnter += delegate (object s, DragEventArgs e) { OnDragEnter(e); };
            View.ItemDrag += delegate (object s, ItemDragEventArgs e) { SelectionDragStart?.Invoke(this, new CancelEventArgs()); };
        }

        public bool HideSelection { get { return View.HideSelection; } set { View.HideSelection = value; } }
        public bool FullRowSelect { get { return View.FullRowSelect; } set { View.FullRowSelect = value; } }
        public bool ShowLines { get { return View.ShowLines; } set { View.ShowLines = value; } }
        public bool ShowRootLines { get { return View.ShowRootLines; } set { View.ShowRootLines = value; } }
        public int Indent { get { return View.Indent; } set { View.Indent = value; } }
        public ImageList ImageList { get { return View.ImageList; } set { View.ImageList = value; } }
        public bool Scrollable { get { return View.Scrollable; } set { View.Scrollable = value; } }

        public void ExpandAll() { View.ExpandAll(); }
        // Either kind expands every node: a node without children shows nothing more when expanded.
        public void ExpandAll(ExpandAllType expandType) { View.ExpandAll(); }
        public void CollapseAll() { View.CollapseAll(); }

        protected override void OnContextMenuStripChanged(EventArgs e)
        {
            base.OnContextMenuStripChanged(e);
            View.ContextMenuStrip = ContextMenuStrip;
        }

        public override bool Focused { get { return base.Focused || View.Focused; } }

        protected override void OnGotFocus(EventArgs e)
        {
            base.OnGotFocus(e);
            View.Focus();
        }

        internal TreeNodeCollection ViewNodes { get { return View.Nodes; } }

        public TreeNodesCollection Nodes { get; private set; }
        public SelectedNodesCollection SelectedNodes { get; private set; }
        public Override Override { get; set; } = new Override();
        public NodeLevelOverridesCollection NodeLevelOverrides { get; } = new NodeLevelOverridesCollection();
        private ColumnSettings columnSettings;

        public ColumnSettings ColumnSettings { get { return columnSettings ?? (columnSettings = new ColumnSettings()); } }
        /// <summary>
        /// ViewStyle, BorderStyle and the image, scroll and connector-style settings below are only
        /// stored in this stub and nothing reads them, while in Infragistics they change how the
        /// tree lays out and draws its nodes.
        /// </summary>
        public ViewStyle ViewStyle { get; set; }
        public Appearance Appearance { get; set; } = new Appearance();
        public new UIElementBorderStyle BorderStyle { get; set; }
        public Color NodeConnectorColor { get { return View.LineColor; } set { View.LineColor = value; } }
        public Color ImageTransparentColor { get; set; }
        public bool UseAppStyling { get; set; } = true;
        public DefaultableBoolean UseOsThemes { get; set; }
        /// <summary>
        /// DrawFilter and CreationFilter are only stored and never called in this stub, whereas in
        /// Infragistics the tree calls them while it builds and paints its elements.
        /// </summary>
        public IUIElementDrawFilter DrawFilter { get; set; }
        public IUIElementCreationFilter CreationFilter { get; set; }
        public ScrollBounds ScrollBounds { get; set; }
        public Size LeftImagesSize { get; set; }
        public Size RightImagesSize { get; set; }
        public int ImagePadding { get; set; }
        public bool ShowFocusRectangle { get; set; }
        public NodeConnectorStyle NodeConnectorStyle { get; set; }

        /// <summary>
        /// The node with focus; setting it raises BeforeActivate (cancellable) and AfterActivate, clearing it raises
        /// neither (the designer's SelectNode clears it first and its handlers read the active node).
        /// </summary>
        public UltraTreeNode ActiveNode
        {
            get { return activeNode; }
            set
            {
                if (activeNode == value) return;
                if (value == null) { activeNode = null; return; }
                CancelableNodeEventArgs before = new CancelableNodeEventArgs(value);
                BeforeActivate?.Invoke(this, before);
                if (before.Cancel) return;
                activeNode = value;
                if (value != null && View.SelectedNode != value.View) View.SelectedNode = value.View;
                AfterActivate?.Invoke(this, new NodeEventArgs(value));
            }
        }

        public event BeforeNodeChangedEventHandler BeforeActivate;
        public event AfterNodeChangedEventHandler AfterActivate;
        public event BeforeCheckEventHandler BeforeCheck;
        public event AfterNodeChangedEventHandler AfterCheck;
        public event BeforeNodeSelectEventHandler BeforeSelect;
        public event AfterNodeSelectEventHandler AfterSelect;
        public event BeforeNodeChangedEventHandler BeforeExpand;
        public event AfterNodeChangedEventHandler AfterExpand;
        public event BeforeNodeChangedEventHandler BeforeCollapse;
        public event AfterNodeChangedEventHandler AfterCollapse;
        public event InitializeDataNodeEventHandler InitializeDataNode;
        public event NodeEventHandler NodeDoubleClick;

        public new void BeginUpdate() { View.BeginUpdate(); }
        public new void EndUpdate() { View.EndUpdate(); }
        public void EndUpdate(bool invalidate) { View.EndUpdate(); if (invalidate) Invalidate(); }
        public new void BeginInit() { }
        public new void EndInit() { Nodes.Sync(); }

        /// <summary>The node with the key, anywhere in the tree, or null.</summary>
        public UltraTreeNode GetNodeByKey(string key)
        {
            return Find(Nodes, key);
        }

        private static UltraTreeNode Find(TreeNodesCollection nodes, string key)
        {
            foreach (UltraTreeNode node in nodes)
            {
                if (string.Equals(node.Key, key, StringComparison.OrdinalIgnoreCase)) return node;
                UltraTreeNode found = Find(node.Nodes, key);
                if (found != null) return found;
            }
            return null;
        }

        public UltraTreeNode GetNodeFromPoint(Point point)
        {
            TreeNode node = View.GetNodeAt(point);
            return node == null ? null : (UltraTreeNode)node.Tag;
        }

        public UltraTreeNode GetNodeFromPoint(int x, int y)
        {
            return GetNodeFromPoint(new Point(x, y));
        }

        /// <summary>
        /// The action is ignored in this stub, so nothing moves, expands or collapses, whereas in
        /// Infragistics PerformAction carries out the named action on the tree, such as moving to
        /// the next node or expanding the active one.
        /// </summary>
        public void PerformAction(UltraTreeAction action) { }

        internal bool RaiseBeforeCheck(UltraTreeNode node)
        {
            if (BeforeCheck == null) return true;
            BeforeCheckEventArgs args = new BeforeCheckEventArgs(node, node.CheckedState, node.CheckedState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked);
            BeforeCheck(this, args);
            return !args.Cancel;
        }

        internal void RaiseAfterCheck(UltraTreeNode node)
        {
            AfterCheck?.Invoke(this, new NodeEventArgs(node));
        }

        internal void SetViewChecked(UltraTreeNode node, bool value)
        {
            syncingCheck = true;
            try
            {
                if (!View.CheckBoxes && (Override.NodeStyle == NodeStyle.CheckBox || node.Override.NodeStyle == NodeStyle.CheckBox)) View.CheckBoxes = true;
                node.View.Checked = value;
            }
            finally { syncingCheck = false; }
        }

        internal void SelectionChanged(UltraTreeNode node)
        {
            if (node != null) ActiveNode = node;
            AfterSelect?.Invoke(this, new SelectEventArgs(SelectedNodes));
        }

        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            if (Override.NodeStyle == NodeStyle.CheckBox) View.CheckBoxes = true;
            Nodes.Sync();
        }

        /// <summary>
        /// A selection the user makes raises only AfterSelect here, because BeforeSelect is never
        /// raised anywhere in this stub; Infragistics raises BeforeSelect first and keeps the old
        /// selection when a handler cancels it.
        /// </summary>
        internal void ViewAfterSelect(TreeViewEventArgs e)
        {
            UltraTreeNode node = e.Node == null ? null : (UltraTreeNode)e.Node.Tag;
            if (node == null) return;
            SelectedNodes.Set(node);
            ActiveNode = node;
            AfterSelect?.Invoke(this, new SelectEventArgs(SelectedNodes));
        }

        internal void ViewAfterCheck(TreeViewEventArgs e)
        {
            if (syncingCheck || e.Node == null) return;
            UltraTreeNode node = (UltraTreeNode)e.Node.Tag;
            node.CheckedState = e.Node.Checked ? CheckState.Checked : CheckState.Unchecked;
        }

        internal void ViewBeforeExpand(TreeViewCancelEventArgs e)
        {
            UltraTreeNode node = (UltraTreeNode)e.Node.Tag;
            CancelableNodeEventArgs args = new CancelableNodeEventArgs(node);
            BeforeExpand?.Invoke(this, args);
            e.Cancel = args.Cancel;
        }

        internal void ViewAfterExpand(TreeViewEventArgs e)
        {
            UltraTreeNode node = (UltraTreeNode)e.Node.Tag;
            AfterExpand?.Invoke(this, new NodeEventArgs(node));
        }

        internal void ViewAfterCollapse(TreeViewEventArgs e)
        {
            UltraTreeNode node = (UltraTreeNode)e.Node.Tag;
            AfterCollapse?.Invoke(this, new NodeEventArgs(node));
        }

        internal void ViewNodeMouseDoubleClick(TreeNodeMouseClickEventArgs e)
        {
            NodeDoubleClick?.Invoke(this, new NodeEventArgs((UltraTreeNode)e.Node.Tag));
        }

        public event CancelEventHandler SelectionDragStart;
        public bool AllowAutoDragScrolling { get; set; }
        public bool AllowKeyboardSearch { get; set; }
        public HideExpansionIndicators HideExpansionIndicators { get; set; }
        public UpdateMode UpdateMode { get; set; }
        private object dataSource;
        private IBindingList boundList;

        /// <summary>The list whose rows become the root nodes (their child lists, the child nodes).</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                if (boundList != null) boundList.ListChanged -= OnBoundListChanged;
                dataSource = value;
                boundList = value == null ? null : BindingHelper.GetList(value, DataMember ?? string.Empty) as IBindingList;
                if (boundList != null) boundList.ListChanged += OnBoundListChanged;
                LoadData();
            }
        }

        public string DataMember { get; set; }

        private void OnBoundListChanged(object sender, ListChangedEventArgs e)
        {
            LoadData();
        }

        /// <summary>Makes a node for each row of the bound list (its values as cells, its first value as text), raising InitializeDataNode.</summary>
        private void LoadData()
        {
            BeginUpdate();
            Nodes.Clear();
            if (dataSource != null)
            {
                IList list = BindingHelper.GetList(dataSource, DataMember ?? string.Empty);
                if (list != null) LoadRows(Nodes, list);
            }
            EndUpdate();
        }

        private void LoadRows(TreeNodesCollection nodes, IList list)
        {
            PropertyDescriptorCollection properties = BindingHelper.GetItemProperties(list);
            foreach (object row in list)
            {
                UltraTreeNode node = new UltraTreeNode();
                node.ListObject = row;
                List<PropertyDescriptor> children = new List<PropertyDescriptor>();
                foreach (PropertyDescriptor property in properties)
                {
                    if (typeof(IList).IsAssignableFrom(property.PropertyType) && property.PropertyType != typeof(byte[])) { children.Add(property); continue; }
                    object value = property.GetValue(row);
                    node.Cells[property.Name].Value = value;
                    if (node.Text.Length == 0 && value != null && !(value is DBNull)) node.Text = value.ToString();
                }
                nodes.Add(node);
                InitializeDataNode?.Invoke(this, new InitializeDataNodeEventArgs(node, false));
                foreach (PropertyDescriptor child in children)
                {
                    object value = child.GetValue(row);
                    IList childList = value is IListSource ? ((IListSource)value).GetList() : value as IList;
                    if (childList != null) LoadRows(node.Nodes, childList);
                }
            }
        }
        public bool MaintainChildState { get; set; }
        /// <summary>The active node (the one with focus).</summary>
        public UltraTreeNode GetTreeActiveNode() { return ActiveNode; }
        /// <summary>Makes a node the only selected and the active one.</summary>
        public void SetTreeSelection(UltraTreeNode node)
        {
            SelectedNodes.Clear();
            if (node != null) { SelectedNodes.Add(node); ActiveNode = node; }
        }
        /// <summary>Writes the nodes' keys, texts and tags (when serializable) to a stream.</summary>
        public void SaveAsBinary(System.IO.Stream stream)
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            formatter.Serialize(stream, Snapshot(Nodes));
        }
        /// <summary>Reads nodes written by SaveAsBinary in place of the current ones.</summary>
        public void LoadFromBinary(System.IO.Stream stream)
        {
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter formatter = new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            ArrayList saved = (ArrayList)formatter.Deserialize(stream);
            Nodes.Clear();
            Restore(Nodes, saved);
        }
        private static ArrayList Snapshot(TreeNodesCollection nodes)
        {
            ArrayList list = new ArrayList();
            foreach (UltraTreeNode node in nodes)
                list.Add(new object[] { node.Key, node.Text, node.Tag != null && node.Tag.GetType().IsSerializable ? node.Tag : null, node.Expanded, Snapshot(node.Nodes) });
            return list;
        }
        private static void Restore(TreeNodesCollection nodes, ArrayList saved)
        {
            foreach (object[] item in saved)
            {
                UltraTreeNode node = nodes.Add((string)item[0], (string)item[1]);
                node.Tag = item[2];
                Restore(node.Nodes, (ArrayList)item[4]);
                node.Expanded = (bool)item[3];
            }
        }

        /// <summary>The node shown at the top of the tree.</summary>
        public UltraTreeNode TopNode
        {
            get { return View.TopNode == null ? null : (UltraTreeNode)View.TopNode.Tag; }
            set { if (value != null && value.View.TreeView == View) View.TopNode = value.View; }
        }
    }
}
