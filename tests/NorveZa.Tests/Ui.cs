using System.Linq;
using System.Windows.Forms;

namespace NorveZa.Tests
{
    /// <summary>
    /// Acts on the forms the way a user does: through a node's context menu.
    /// </summary>
    public static class Ui
    {
        public static TreeView Tree(Form viewer)
        {
            return (TreeView)viewer.Controls.Find("treeViewExecLine", true)[0];
        }

        public static void Click(TreeView tree, TreeNode node, string menuText)
        {
            tree.SelectedNode = node;
            node.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == menuText).PerformClick();
        }
    }
}
