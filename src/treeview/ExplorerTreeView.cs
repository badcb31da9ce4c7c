/*
 * Shows local folders in a TreeView docked in a user control. Top-level nodes are the user's
 * documents, pictures and desktop folders plus a computer node holding each ready fixed or
 * removable drive; every folder node carries a ShellItem path tag and one placeholder child so it
 * shows an expand mark, and the first expansion replaces that placeholder with the real non-hidden
 * subfolders.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LorlaNor.treeview
{
    /// <summary>
    /// 本地文件夹浏览树：根节点为用户的文件夹和“我的电脑”下的磁盘，展开节点时才读取子文件夹
    /// </summary>
    public class ExplorerTreeView : UserControl
    {
        private TreeView treeWin = new TreeView();

        public ExplorerTreeView()
        {
            this.treeWin.Dock = DockStyle.Fill;
            this.treeWin.BeforeExpand += new TreeViewCancelEventHandler(this.treeWin_BeforeExpand);
            this.Controls.Add(this.treeWin);

            addFolder(this.treeWin.Nodes, "我的文档", Environment.GetFolderPath(Environment.SpecialFolder.Personal));
            addFolder(this.treeWin.Nodes, "图片收藏", Environment.GetFolderPath(Environment.SpecialFolder.MyPictures));
            addFolder(this.treeWin.Nodes, "桌面", Environment.GetFolderPath(Environment.SpecialFolder.Desktop));

            TreeNode computer = this.treeWin.Nodes.Add("我的电脑");
            // An empty-path tag keeps every top-level Tag castable to ShellItem for addFolder's
            // duplicate check; this node gets no placeholder, so BeforeExpand leaves it alone.
            computer.Tag = new ShellItem("");
            foreach (DriveInfo drive in DriveInfo.GetDrives())
            {
                if (drive.IsReady && (drive.DriveType == DriveType.Fixed || drive.DriveType == DriveType.Removable))
                {
                    addFolder(computer.Nodes, drive.Name, drive.RootDirectory.FullName);
                }
            }
            computer.Expand();
        }

        public TreeView getTreeWin()
        {
            return this.treeWin;
        }

        /// <summary>
        /// 添加文件夹节点（不存在或已有的不加），带一个空子节点以便展开
        /// </summary>
        private void addFolder(TreeNodeCollection nodes, string text, string path)
        {
            if (String.IsNullOrEmpty(path) || !Directory.Exists(path))
            {
                return;
            }
            foreach (TreeNode node in nodes)
            {
                // Exact, case-sensitive match among siblings only: if two special folders resolve
                // to the same path, the second is not added.
                if (((ShellItem)node.Tag).GetPath().Equals(path))
                {
                    return;
                }
            }
            TreeNode folder = nodes.Add(text);
            folder.Tag = new ShellItem(path);
            folder.Nodes.Add("");
        }

        /// <summary>
        /// 展开节点时读取子文件夹，跳过隐藏的和读不了的
        /// </summary>
        private void treeWin_BeforeExpand(object sender, TreeViewCancelEventArgs e)
        {
            // Only a node whose sole child has a null Tag still holds its placeholder; a folder
            // with one real subfolder has a tagged child, so each node is read only once.
            if (e.Node.Nodes.Count != 1 || e.Node.Nodes[0].Tag != null)
            {
                return;
            }
            // Cleared before reading: if GetDirectories throws, e.g. on access denied, the node
            // stays empty and is not retried.
            e.Node.Nodes.Clear();
            try
            {
                DirectoryInfo[] dirs = new DirectoryInfo(((ShellItem)e.Node.Tag).GetPath()).GetDirectories();
                Array.Sort(dirs, (a, b) => String.Compare(a.Name, b.Name, StringComparison.OrdinalIgnoreCase));
                foreach (DirectoryInfo dir in dirs)
                {
                    if ((dir.Attributes & FileAttributes.Hidden) == 0)
                    {
                        addFolder(e.Node.Nodes, dir.Name, dir.FullName);
                    }
                }
            }
            catch (Exception ex)
            {
            }
        }
    }
}
