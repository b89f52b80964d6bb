using System;
using System.Linq;
using System.Windows.Forms;
using TwitchRewardsSettings;

namespace NorveZa.Tests
{
    /// <summary>
    /// Opens the program the way a user does and acts on its forms through their menus and
    /// controls.
    /// </summary>
    public static class Ui
    {
        /// <summary>
        /// Saves the seeded settings in a fresh working folder, starts the main window on a free
        /// port and opens the chat event list from it.
        /// </summary>
        public static void WithViewer(Action<TwitchExecSettingsInfo> seed, Action<WorkFolder, Form1, TE2ChatEventListViewer, TreeView> test)
        {
            using (var work = new WorkFolder())
            {
                work.SaveFreePort();
                var tesi = new TwitchExecSettingsInfo();
                seed(tesi);
                tesi.Save();
                using (var form = new Form1())
                using (var viewer = new TE2ChatEventListViewer(form.tesi, form.ws, form))
                {
                    form.Show();
                    viewer.Show();
                    test(work, form, viewer, Tree(viewer));
                    viewer.Close();
                    form.Close();
                }
            }
        }

        public static TwitchExecSettingsInfo Saved()
        {
            var tesi = new TwitchExecSettingsInfo();
            tesi.Load();
            return tesi;
        }

        public static TreeView Tree(Form viewer)
        {
            return (TreeView)viewer.Controls.Find("treeViewExecLine", true)[0];
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            return (T)form.Controls.Find(name, true)[0];
        }

        /// <summary>
        /// The tree as text: each node's text with its children in brackets.
        /// </summary>
        public static string Dump(TreeNodeCollection nodes)
        {
            return string.Join(" ", nodes.Cast<TreeNode>().Select(n => n.Text + (n.Nodes.Count > 0 ? "[" + Dump(n.Nodes) + "]" : "")));
        }

        public static void Click(TreeView tree, TreeNode node, string menuText, params Func<Form, bool>[] answers)
        {
            tree.SelectedNode = node;
            var item = node.ContextMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == menuText);
            Dialogs.Answer(item.PerformClick, answers);
        }

        public static void Menu(Form1 form, string menuText, params Func<Form, bool>[] answers)
        {
            var item = form.MainMenuStrip.Items.Cast<ToolStripItem>().Single(i => i.Text == menuText);
            Dialogs.Answer(item.PerformClick, answers);
        }
    }
}
