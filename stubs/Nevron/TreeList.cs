/*
 * Stands in for the tree list of Nevron UI for Windows Forms, a commercial library that no registry
 * serves: a Windows Forms tree view whose nodes carry sub-items for further columns. A tree view
 * shows one label per node, so a node's label takes on its sub-items' texts, and the node is
 * coloured with their fill.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace Nevron.UI.WinForm.Controls
{
    public enum ItemSelectionMode
    {
        Multiple
    }

    public class NTreeList : TreeView
    {
        public List<NTreeListColumn> Columns { get; } = new List<NTreeListColumn>();
        public bool EnableItemEdit { get; set; }
        public ItemSelectionMode SelectionMode { get; set; }

        public NTreeNode[] SelectedNodes
        {
            get { return (SelectedNode == null) ? new NTreeNode[0] : new NTreeNode[] { (NTreeNode)SelectedNode }; }
        }
    }

    public class NTreeListColumn
    {
        public ColumnHeader Header { get; } = new ColumnHeader();
        public int Width { get; set; }
    }

    public class NTreeNode : TreeNode
    {
    }

    public class NTreeListNode : NTreeNode
    {
        public NTreeListNode()
        {
            SubItems = new NTreeListNodeSubItemCollection(this);
        }

        public NTreeListNodeSubItemCollection SubItems { get; private set; }
    }

    public class NTreeListNodeSubItem
    {
        public NTreeListColumn Column { get; set; }
        public NFillInfo FillInfo { get; set; }
    }

    public class NTreeListNodeStringSubItem : NTreeListNodeSubItem
    {
        public string Text { get; set; }
    }

    public class NTreeListNodeSubItemCollection : Collection<NTreeListNodeSubItem>
    {
        private readonly NTreeListNode node;

        internal NTreeListNodeSubItemCollection(NTreeListNode node)
        {
            this.node = node;
        }

        public void AddRange(NTreeListNodeSubItem[] subItems)
        {
            foreach (NTreeListNodeSubItem subItem in subItems)
            {
                Add(subItem);
                string text = ((NTreeListNodeStringSubItem)subItem).Text;
                node.Text = string.IsNullOrEmpty(node.Text) ? text : node.Text + "  " + text;
                if (subItem.FillInfo != null)
                {
                    node.BackColor = subItem.FillInfo.Gradient1;
                }
            }
        }
    }
}
