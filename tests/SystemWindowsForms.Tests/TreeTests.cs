/*
 * Checks TreeView node nesting, full paths and counts, and which select, expand, collapse and
 * check events fire for direct calls and for queued input. The BeforeExpand handler cancels any
 * expansion of Nuts, so that node never expands, and other handlers record events in order.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace SystemWindowsForms.Tests
{
    public class TreeTests
    {
        [Fact]
        public void TreeNodesNestExpandAndSelect()
        {
            var form = new Form();
            var tree = new TreeView { CheckBoxes = true };
            form.Controls.Add(tree);
            TreeNode fruit = tree.Nodes.Add("Fruit");
            TreeNode apple = fruit.Nodes.Add("Apple");
            TreeNode red = apple.Nodes.Add("Red");
            TreeNode nuts = tree.Nodes.Add("Nuts");
            var seen = new List<string>();
            tree.AfterSelect += (s, e) => seen.Add("select " + e.Node.Text + " " + e.Action);
            tree.BeforeExpand += (s, e) => e.Cancel = e.Node == nuts;
            tree.AfterExpand += (s, e) => seen.Add("expand " + e.Node.Text);
            tree.BeforeCollapse += (s, e) => seen.Add("collapsing " + e.Node.Text);
            tree.AfterCollapse += (s, e) => seen.Add("collapse " + e.Node.Text + " " + e.Action);
            tree.AfterCheck += (s, e) => seen.Add("check " + e.Node.Text + " " + e.Node.Checked);

            // FullPath joins node texts from the root with a backslash.
            Assert.Equal(@"Fruit\Apple\Red", red.FullPath);
            // With true, nested nodes are counted too: Fruit, Apple, Red and Nuts make 4.
            Assert.Equal(4, tree.GetNodeCount(true));
            // Making Red visible expands its ancestors, which gives "expand Fruit" and "expand
            // Apple".
            red.EnsureVisible();
            Assert.True(fruit.IsExpanded && apple.IsExpanded);
            nuts.Expand();
            Assert.False(nuts.IsExpanded);
            // A selection set by property reports its Action as Unknown.
            tree.SelectedNode = apple;
            Assert.True(apple.IsSelected);
            // The node is named by its Handle in lParam; the expected list records this selection
            // as ByMouse.
            User.Do(tree, User.WM_TREEVIEW_SELCHANGED, 1, (int)red.Handle);
            User.Do(tree, User.WM_TREEVIEW_CHECKCHANGED, 0, (int)nuts.Handle);
            User.Do(tree, User.WM_TREEVIEW_ITEMEXPANDING, 1, (int)apple.Handle);
            Application.DoEvents();
            Assert.Same(red, tree.SelectedNode);
            fruit.Collapse();
            // Removing the selected node clears SelectedNode and leaves Apple with no children.
            red.Remove();
            Assert.Null(tree.SelectedNode);
            Assert.Equal(0, apple.Nodes.Count);
            var seeds = new TreeNode("Seeds");
            ((System.Collections.IList)tree.Nodes).Add(seeds);
            Assert.Same(tree, seeds.TreeView);

            Assert.Equal(new[] { "expand Fruit", "expand Apple", "select Apple Unknown", "select Red ByMouse", "check Nuts True",
                "collapsing Apple", "collapse Apple Collapse", "collapsing Fruit", "collapse Fruit Collapse" }, seen);
            form.Dispose();
        }
    }
}
