using System;

using System.Text.RegularExpressions;

namespace zentedor.myclass
{
    /// <summary>
    /// 发送成功事件
    /// </summary>
    public delegate void FTPSendEventHandler(object sender, FTPSendEventArgs e);
    /// <summary>
    /// 发送失败事件
    /// </summary>
    public delegate void FTPErrorEventHandler(object sender, FTPErrorEventArgs e);

    public struct FileStruct
    {
        public string Flags;
        public string Owner;
        public string Group;
        /// <summary>
        /// Int32 caps the size at about 2 GB; larger files cannot be represented.
        /// </summary>
        public Int32 FileSize;
        public bool IsDirectory;
        public DateTime CreateTime;
        public string Name;
    }
}
