// Stand-in for DevExpress (XtraTreeList), which no package registry serves here: a Windows Forms tree view built from a list bound by key and parent key fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.Columns
{
    /// <summary>A column of a tree list; the first visible one gives the nodes' text.</summary>
    public class TreeListColumn : Component
    {
        /// <summary>The caption.</summary>
        public string Caption { get; set; }

        /// <summary>The name of the shown field.</summary>
        public string FieldName { get; set; }

        /// <summary>The name.</summary>
        public string Name { get; set; }

        /// <summary>Whether the column is shown.</summary>
        public bool Visible { get; set; }

        /// <summary>The position among the shown columns.</summary>
        public int VisibleIndex { get; set; }

        /// <summary>The width.</summary>
        public int Width { get; set; }
    }
}

namespace DevExpress.XtraTreeList.Nodes
{
    /// <summary>A node of a tree list, standing for one row of its data source.</summary>
    public class TreeListNode : TreeNode
    {
        /// <summary>Creates the node of the row.</summary>
        public TreeListNode(int id) { Id = id; }

        /// <summary>The index of the node's row in the data source.</summary>
        public int Id { get; private set; }

        /// <summary>The row's key when the node was built.</summary>
        internal object Key { get; set; }
    }
}

namespace DevExpress.XtraTreeList
{
    /// <summary>Data of a change of the focused node.</summary>
    public class FocusedNodeChangedEventArgs : EventArgs
    {
        /// <summary>Creates the data for the change.</summary>
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) { OldNode = oldNode; Node = node; }

        /// <summary>The node focused before.</summary>
        public TreeListNode OldNode { get; private set; }

        /// <summary>The focused node.</summary>
        public TreeListNode Node { get; private set; }
    }

    /// <summary>Handles a change of the focused node.</summary>
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    /// <summary>What lies at a point of a tree list.</summary>
    public class TreeListHitInfo
    {
        /// <summary>The node at the point, or null.</summary>
        public TreeListNode Node { get; internal set; }
    }

    /// <summary>Behaviour options of a tree list.</summary>
    public class TreeListOptionsBehavior
    {
        /// <summary>Whether ShowEditor edits the focused node.</summary>
        public bool Editable { get; set; }
    }

    /// <summary>View options of a tree list.</summary>
    public class TreeListOptionsView
    {
        /// <summary>Whether column headers are shown.</summary>
        public bool ShowColumns { get; set; }

        /// <summary>Whether horizontal lines are shown.</summary>
        public bool ShowHorzLines { get; set; }

        /// <summary>Whether the indicator is shown.</summary>
        public bool ShowIndicator { get; set; }

        /// <summary>Whether vertical lines are shown.</summary>
        public bool ShowVertLines { get; set; }
    }

    /// <summary>Colours of the parts of a tree list.</summary>
    public class TreeListAppearanceCollection
    {
        private readonly AppearanceObject empty = new AppearanceObject();
        private readonly AppearanceObject row = new AppearanceObject();

        /// <summary>The area without nodes.</summary>
        public AppearanceObject Empty
        {
            get { return empty; }
        }

        /// <summary>The rows.</summary>
        public AppearanceObject Row
        {
            get { return row; }
        }
    }

    /// <summary>The columns of a tree list.</summary>
    public class TreeListColumnCollection : List<TreeListColumn> { }

    /// <summary>The root nodes of a tree list.</summary>
    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly TreeNodeCollection nodes;

        internal TreeListNodes(TreeNodeCollection nodes) { this.nodes = nodes; }

        /// <summary>The number of root nodes.</summary>
        public int Count
        {
            get { return nodes.Count; }
        }

        /// <summary>The root node at the index.</summary>
        public TreeListNode this[int index]
        {
            get { return (TreeListNode)nodes[index]; }
        }

        /// <summary>Enumerates the root nodes.</summary>
        public IEnumerator<TreeListNode> GetEnumerator()
        {
            foreach (TreeNode node in nodes) yield return (TreeListNode)node;
        }

        IEnumerator IEnumerable.GetEnumerator() { return GetEnumerator(); }
    }

    /// <summary>A tree of the rows of its data source: a row whose parent field holds another row's key hangs below that row.</summary>
    public class TreeList : TreeView, ISupportInitialize
    {
        private readonly TreeListAppearanceCollection appearance = new TreeListAppearanceCollection();
        private readonly TreeListColumnCollection columns = new TreeListColumnCollection();
        private readonly TreeListOptionsBehavior optionsBehavior = new TreeListOptionsBehavior();
        private readonly TreeListOptionsView optionsView = new TreeListOptionsView();
        private object dataSource;
        private bool building;

        /// <summary>Raised when another node is focused.</summary>
        public event FocusedNodeChangedEventHandler FocusedNodeChanged;

        /// <summary>Raised when the in-place editor closes.</summary>
        public event EventHandler HiddenEditor;

        /// <summary>Creates the tree list.</summary>
        public TreeList()
        {
            HideSelection = false;
            KeyFieldName = "ID";
            ParentFieldName = "ParentID";
        }

        /// <summary>Colours of the parts; kept, not painted.</summary>
        public TreeListAppearanceCollection Appearance
        {
            get { return appearance; }
        }

        /// <summary>The columns.</summary>
        public TreeListColumnCollection Columns
        {
            get { return columns; }
        }

        /// <summary>The list whose rows the nodes stand for; its list changes rebuild the tree.</summary>
        public object DataSource
        {
            get { return dataSource; }
            set
            {
                IBindingList old = dataSource as IBindingList;
                if (old != null) old.ListChanged -= OnListChanged;
                dataSource = value;
                IBindingList list = dataSource as IBindingList;
                if (list != null) list.ListChanged += OnListChanged;
                RefreshDataSource();
            }
        }

        /// <summary>The field that holds a row's key.</summary>
        public string KeyFieldName { get; set; }

        /// <summary>The field that holds the key of a row's parent.</summary>
        public string ParentFieldName { get; set; }

        /// <summary>The images of the nodes, chosen by the rows' ImageIndex field.</summary>
        public object SelectImageList { get; set; }

        /// <summary>Behaviour options.</summary>
        public TreeListOptionsBehavior OptionsBehavior
        {
            get { return optionsBehavior; }
        }

        /// <summary>View options.</summary>
        public TreeListOptionsView OptionsView
        {
            get { return optionsView; }
        }

        /// <summary>The root nodes.</summary>
        public new TreeListNodes Nodes
        {
            get { return new TreeListNodes(base.Nodes); }
        }

        /// <summary>The focused node, or null.</summary>
        public TreeListNode FocusedNode
        {
            get { return SelectedNode as TreeListNode; }
            set { SelectedNode = value; }
        }

        /// <summary>Starts the initialization.</summary>
        public void BeginInit() { }

        /// <summary>Ends the initialization and builds the tree.</summary>
        public void EndInit() { RefreshDataSource(); }

        /// <summary>Tells what lies at the point in client coordinates.</summary>
        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeListHitInfo info = new TreeListHitInfo();
            info.Node = GetNodeAt(point) as TreeListNode;
            return info;
        }

        /// <summary>Expands the node's parents and scrolls it into view.</summary>
        public void MakeNodeVisible(TreeListNode node)
        {
            if (node != null) node.EnsureVisible();
        }

        /// <summary>Opens the in-place editor on the focused node when the tree list is editable.</summary>
        public void ShowEditor()
        {
            if (!optionsBehavior.Editable || FocusedNode == null) return;
            LabelEdit = true;
            Focus();
            FocusedNode.BeginEdit();
        }

        /// <summary>Builds the nodes again from the data source's rows, keeping the focused and expanded rows by key.</summary>
        public void RefreshDataSource()
        {
            IList rows = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
            TreeListNode oldFocus = FocusedNode;
            object focusKey = oldFocus == null ? null : oldFocus.Key;
            HashSet<object> expanded = new HashSet<object>();
            CollectExpanded(base.Nodes, expanded);

            building = true;
            BeginUpdate();
            try
            {
                base.Nodes.Clear();
                if (rows == null) return;
                ImageList images = SelectImageList as ImageList;
                if (images != null) ImageList = images;
                Dictionary<object, TreeListNode> byKey = new Dictionary<object, TreeListNode>();
                TreeListNode[] nodes = new TreeListNode[rows.Count];
                for (int i = 0; i < rows.Count; i++)
                {
                    nodes[i] = new TreeListNode(i);
                    nodes[i].Text = DisplayText(rows[i]);
                    object imageIndex = Field(rows[i], "ImageIndex");
                    if (images != null && imageIndex is int) nodes[i].ImageIndex = nodes[i].SelectedImageIndex = (int)imageIndex;
                    object key = nodes[i].Key = Field(rows[i], KeyFieldName);
                    if (key != null && !byKey.ContainsKey(key)) byKey.Add(key, nodes[i]);
                }
                for (int i = 0; i < rows.Count; i++)
                {
                    object parentKey = Field(rows[i], ParentFieldName);
                    TreeListNode parent;
                    if (parentKey != null && byKey.TryGetValue(parentKey, out parent) && parent != nodes[i]) parent.Nodes.Add(nodes[i]);
                    else base.Nodes.Add(nodes[i]);
                }
                for (int i = 0; i < rows.Count; i++)
                {
                    object key = nodes[i].Key;
                    if (key != null && expanded.Contains(key)) nodes[i].Expand();
                    if (key != null && key.Equals(focusKey)) SelectedNode = nodes[i];
                }
            }
            finally
            {
                EndUpdate();
                building = false;
            }
            TreeListNode focus = FocusedNode;
            if ((oldFocus == null) != (focus == null) || (focus != null && focus.Id != oldFocus.Id))
                RaiseFocusedNodeChanged(oldFocus, focus);
        }

        protected override void OnAfterSelect(TreeViewEventArgs e)
        {
            base.OnAfterSelect(e);
            if (!building) RaiseFocusedNodeChanged(null, FocusedNode);
        }

        /// <summary>Writes the edited text into the row's field and closes the editor.</summary>
        protected override void OnAfterLabelEdit(NodeLabelEditEventArgs e)
        {
            base.OnAfterLabelEdit(e);
            TreeListNode node = e.Node as TreeListNode;
            IList rows = dataSource == null ? null : ListBindingHelper.GetList(dataSource) as IList;
            TreeListColumn column = DisplayColumn();
            if (e.Label != null && node != null && rows != null && column != null && node.Id < rows.Count)
            {
                PropertyDescriptor property = TypeDescriptor.GetProperties(rows[node.Id])[column.FieldName];
                if (property != null && !property.IsReadOnly) property.SetValue(rows[node.Id], e.Label);
                e.CancelEdit = true;
                node.Text = DisplayText(rows[node.Id]);
            }
            LabelEdit = false;
            if (HiddenEditor != null) HiddenEditor(this, EventArgs.Empty);
        }

        private void OnListChanged(object sender, ListChangedEventArgs e)
        {
            RefreshDataSource();
        }

        private void RaiseFocusedNodeChanged(TreeListNode oldNode, TreeListNode node)
        {
            if (FocusedNodeChanged != null) FocusedNodeChanged(this, new FocusedNodeChangedEventArgs(oldNode, node));
        }

        /// <summary>The first shown column.</summary>
        private TreeListColumn DisplayColumn()
        {
            TreeListColumn first = null;
            foreach (TreeListColumn column in columns)
                if (column.Visible && (first == null || column.VisibleIndex < first.VisibleIndex)) first = column;
            return first;
        }

        private string DisplayText(object row)
        {
            TreeListColumn column = DisplayColumn();
            object value = column == null ? row : Field(row, column.FieldName);
            return value == null ? "" : value.ToString();
        }

        private static object Field(object row, string name)
        {
            if (row == null || string.IsNullOrEmpty(name)) return null;
            PropertyDescriptor property = TypeDescriptor.GetProperties(row)[name];
            return property == null ? null : property.GetValue(row);
        }

        private static void CollectExpanded(TreeNodeCollection nodes, HashSet<object> keys)
        {
            foreach (TreeNode node in nodes)
            {
                object key = ((TreeListNode)node).Key;
                if (node.IsExpanded && key != null) keys.Add(key);
                CollectExpanded(node.Nodes, keys);
            }
        }
    }
}
