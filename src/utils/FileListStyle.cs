/*
 * Names the two listing layouts plus Unknown for a listing that fits neither.
 */
using System;

namespace LorlaNor.utils
{
    /// <summary>
    /// FTP目录列表的格式
    /// </summary>
    enum FileListStyle
    {
        UnixStyle,
        WindowsStyle,
        Unknown
    }
}
