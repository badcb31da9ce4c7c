/*
 * Describes one entry of an FTP directory listing as settable properties. The lowercase name, size
 * and isDirectory are read-only aliases over the same fields as Name, Size and IsDirectory, so a
 * value set through either spelling is seen by both.
 */
using System;

namespace LorlaNor.utils
{
    /// <summary>
    /// FTP上的文件或目录
    /// </summary>
    public class FileStruct
    {
        private string flags;
        private string owner;
        private string group;
        /// <summary>
        /// DateTime.MinValue until set.
        /// </summary>
        private DateTime createTime;
        private string fileName;
        /// <summary>
        /// Stays 0 unless assigned, so 0 does not tell an empty file from a size that was never
        /// filled in.
        /// </summary>
        private long fileSize;
        private bool directory;

        public string Flags
        {
            get { return flags; }
            set { flags = value; }
        }

        public string Owner
        {
            get { return owner; }
            set { owner = value; }
        }

        public string Group
        {
            get { return group; }
            set { group = value; }
        }

        public DateTime CreateTime
        {
            get { return createTime; }
            set { createTime = value; }
        }

        public string Name
        {
            get { return fileName; }
            set { fileName = value; }
        }

        //同Name
        public string name
        {
            get { return fileName; }
        }

        public long Size
        {
            get { return fileSize; }
            set { fileSize = value; }
        }

        //同Size
        public long size
        {
            get { return fileSize; }
        }

        public bool IsDirectory
        {
            get { return directory; }
            set { directory = value; }
        }

        //同IsDirectory
        public bool isDirectory
        {
            get { return directory; }
        }
    }
}
