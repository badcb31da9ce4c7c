/*
 * Wraps one folder path, fixed by the constructor and read through GetPath, so it can serve as a
 * tree node's Tag.
 */
using System;

namespace LorlaNor.treeview
{
    /// <summary>
    /// 文件夹树节点的内容（节点的 Tag）
    /// </summary>
    public class ShellItem
    {
        // 文件夹路径，不是文件夹的节点（如“我的电脑”）为空串
        private string path;

        public ShellItem(string path)
        {
            this.path = path;
        }

        public string GetPath()
        {
            return path;
        }
    }
}
