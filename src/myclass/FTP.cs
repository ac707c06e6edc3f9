/*
 * Moves one file to or from an FTP server, opening a fresh control connection for each call, in
 * binary mode over a passive data connection. Upload and Download both run Chuanshu, which logs
 * in, creates remote directories for uploads, opens the data link through Beidong and copies the
 * stream. Each command goes through Mingling, and Yingda throws when a reply lacks the expected
 * code; Chuanshu turns any exception into FTPError and a false result.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;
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
        public Int32 FileSize;
        public bool IsDirectory;
        public DateTime CreateTime;
        public string Name;
    }

    /// <summary>
    /// 发送成功事件参数：传完的文件和字节数
    /// </summary>
    public class FTPSendEventArgs : EventArgs
    {
        public string wenjian;
        public long zijieshu;
        public FTPSendEventArgs(string wenjian, long zijieshu)
        {
            this.wenjian = wenjian;
            this.zijieshu = zijieshu;
        }
    }

    /// <summary>
    /// 发送失败事件参数：出错说明
    /// </summary>
    public class FTPErrorEventArgs : EventArgs
    {
        public string cuowu;
        public FTPErrorEventArgs(string cuowu)
        {
            this.cuowu = cuowu;
        }
    }

    /// <summary>
    /// FTP客户端（被动模式，二进制，UTF-8文件名）。远程路径用“//”或“/”分隔目录，上传时逐级建目录
    /// </summary>
    public class FTP
    {
        public event FTPSendEventHandler FTPSend;
        public event FTPErrorEventHandler FTPError;

        private string fuwuqi;
        private int duankou;
        private string yonghu;
        private string mima;
        private TcpClient kongzhi;
        private StreamReader du;
        private Stream xie;

        public FTP(string fuwuqi, int duankou, string yonghu, string mima)
        {
            this.fuwuqi = fuwuqi;
            this.duankou = duankou;
            this.yonghu = yonghu;
            this.mima = mima;
        }

        /// <summary>
        /// 上传本地文件到远程路径，成功返回true
        /// </summary>
        public bool Upload(string bendi, string yuancheng)
        {
            return Chuanshu(bendi, yuancheng, true);
        }

        /// <summary>
        /// 下载远程文件到本地路径，成功返回true
        /// </summary>
        public bool Download(string yuancheng, string bendi)
        {
            return Chuanshu(bendi, yuancheng, false);
        }

        private bool Chuanshu(string bendi, string yuancheng, bool shangchuan)
        {
            // Example: "a//b/c.txt" splits to a, b, c.txt, giving mulu "/a/b" and wenjian
            // "/a/b/c.txt"; a bare "c.txt" gives mulu "/" and wenjian "/c.txt". An empty path
            // leaves lujing empty, so Join throws here, before the try, and the caller gets the
            // exception rather than FTPError.
            string[] lujing = yuancheng.Split(new char[] { '/' }, StringSplitOptions.RemoveEmptyEntries);
            string mulu = "/" + string.Join("/", lujing, 0, lujing.Length - 1);
            string wenjian = mulu.TrimEnd('/') + "/" + lujing[lujing.Length - 1];
            long zijieshu = 0;
            try
            {
                using (kongzhi = new TcpClient(fuwuqi, duankou))
                {
                    xie = kongzhi.GetStream();
                    du = new StreamReader(xie, Encoding.UTF8);
                    // The server speaks first, so its 220 greeting is read before any command is
                    // sent.
                    Yingda("220");
                    Mingling("USER " + yonghu, "331");
                    Mingling("PASS " + mima, "230");
                    // A null expectation accepts any reply, so a server that rejects this option
                    // does not stop the transfer.
                    Mingling("OPTS UTF8 ON", null);
                    Mingling("TYPE I", "200");
                    if (shangchuan)
                    {
                        //逐级建目录，已有的目录会回错误码，不管它
                        string jianmulu = "";
                        for (int i = 0; i < lujing.Length - 1; i++)
                        {
                            jianmulu = jianmulu + "/" + lujing[i];
                            Mingling("MKD " + jianmulu, null);
                        }
                    }
                    using (TcpClient shuju = Beidong())
                    {
                        // Expects any 1xx preliminary reply, such as 150, before data flows.
                        Mingling((shangchuan ? "STOR " : "RETR ") + wenjian, "1");
                        using (Stream sj = shuju.GetStream())
                        using (FileStream fs = shangchuan ? File.OpenRead(bendi) : File.Create(bendi))
                        {
                            if (shangchuan) { fs.CopyTo(sj); } else { sj.CopyTo(fs); }
                            // After the copy, fs.Length is the local file's size: the bytes read
                            // for an upload or the bytes written for a download.
                            zijieshu = fs.Length;
                        }
                    }
                    // The final 226 reply is read only after both using blocks have closed the
                    // data streams, so an upload's end of data has been signalled first.
                    Yingda("226");
                    Mingling("QUIT", null);
                }
            }
            catch (Exception ex)
            {
                if (FTPError != null) FTPError(this, new FTPErrorEventArgs(ex.Message));
                return false;
            }
            // Raised outside the try, so an exception from a handler reaches the caller instead of
            // being reported through FTPError.
            if (FTPSend != null) FTPSend(this, new FTPSendEventArgs(yuancheng, zijieshu));
            return true;
        }

        //PASV：227 Entering Passive Mode (h1,h2,h3,h4,p1,p2)
        private TcpClient Beidong()
        {
            string huida = Mingling("PASV", "227");
            Match m = Regex.Match(huida, @"(\d+),(\d+),(\d+),(\d+),(\d+),(\d+)");
            string ip = m.Groups[1].Value + "." + m.Groups[2].Value + "." + m.Groups[3].Value + "." + m.Groups[4].Value;
            return new TcpClient(ip, int.Parse(m.Groups[5].Value) * 256 + int.Parse(m.Groups[6].Value));
        }

        //发命令，读应答；qiwang 为应答码应有的开头，null 时不查
        private string Mingling(string mingling, string qiwang)
        {
            byte[] b = Encoding.UTF8.GetBytes(mingling + "\r\n");
            xie.Write(b, 0, b.Length);
            return Yingda(qiwang);
        }

        //读一条应答（多行应答读到“码+空格”那一行）
        private string Yingda(string qiwang)
        {
            string hang = du.ReadLine();
            if (hang == null) throw new IOException("FTP服务器断开了连接");
            // A '-' as the fourth character marks a multi-line reply. The extra lines are read and
            // dropped up to the one that starts with the same code and a space, so the next read
            // begins at the following reply.
            if (hang.Length > 3 && hang[3] == '-')
            {
                string jiesu = hang.Substring(0, 3) + " ";
                string h = hang;
                while (h != null && !h.StartsWith(jiesu)) { h = du.ReadLine(); }
            }
            // Both the code check and the return value use only the first line.
            if (qiwang != null && !hang.StartsWith(qiwang)) throw new IOException(hang);
            return hang;
        }
    }
}
