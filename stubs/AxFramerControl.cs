// 替身：AxDSOFramer.AxFramerControl（DSOFramer ActiveX 控件的 AxHost 包装）。
// 本机没有 ActiveX，也没有 Word。这是一个普通的 Control，只有 src/ 里调用到的成员：
// Open 读入模板文件的字节；SetFieldValue 记下书签名和要写入的文本；Save 写出文件。
// 模板是 RTF（Word 可以把 RTF 存成 .doc）时，把每个书签 {\*\bkmkstart 名}…{\*\bkmkend 名} 之间的内容
// 换成设定的文本；不是 RTF（如二进制 .doc）时，写出模板原来的字节，后面逐行追加“书签名=文本”（UTF-8），
// Word 打开时看不到追加的这部分。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace AxDSOFramer
{
    public class AxFramerControl : Control, ISupportInitialize
    {
        //按原字节读写 RTF，不改动其中的任何字节
        private static readonly Encoding Latin1 = Encoding.GetEncoding(28591);

        private byte[] wenjian;
        private List<KeyValuePair<string, string>> ziduan = new List<KeyValuePair<string, string>>();

        //没有 ActiveX 要创建
        void ISupportInitialize.BeginInit()
        {
        }

        void ISupportInitialize.EndInit()
        {
        }

        public void Open(string document)
        {
            wenjian = File.ReadAllBytes(document);
            ziduan.Clear();
        }

        public void SetFieldValue(string strFieldName, string strValue, string strCmdOrSheetName)
        {
            ziduan.RemoveAll(z => z.Key == strFieldName);
            ziduan.Add(new KeyValuePair<string, string>(strFieldName, strValue));
        }

        //overwriteExisting 为 false 时文件已存在则出错
        public void Save(string saveAsDocument, bool overwriteExisting, string webUsername, string webPassword)
        {
            byte[] shuchu;
            string wenben = Latin1.GetString(wenjian);
            // Only RTF bookmarks are filled here, by replacing text; the real control has Word set
            // each bookmark's text, so binary .doc templates get their fields filled too.
            if (wenben.StartsWith("{\\rtf"))
            {
                foreach (KeyValuePair<string, string> z in ziduan)
                {
                    string qi = "{\\*\\bkmkstart " + z.Key + "}";
                    string zhi = "{\\*\\bkmkend " + z.Key + "}";
                    string neirong = RtfZhuanyi(z.Value);
                    wenben = Regex.Replace(wenben, Regex.Escape(qi) + ".*?" + Regex.Escape(zhi),
                        m => qi + neirong + zhi, RegexOptions.Singleline);
                }
                shuchu = Latin1.GetBytes(wenben);
            }
            else
            {
                StringBuilder sb = new StringBuilder("\r\n");
                foreach (KeyValuePair<string, string> z in ziduan)
                {
                    sb.Append(z.Key + "=" + z.Value + "\r\n");
                }
                byte[] zhuijia = Encoding.UTF8.GetBytes(sb.ToString());
                shuchu = new byte[wenjian.Length + zhuijia.Length];
                Buffer.BlockCopy(wenjian, 0, shuchu, 0, wenjian.Length);
                Buffer.BlockCopy(zhuijia, 0, shuchu, wenjian.Length, zhuijia.Length);
            }
            using (FileStream fs = new FileStream(saveAsDocument, overwriteExisting ? FileMode.Create : FileMode.CreateNew))
            {
                fs.Write(shuchu, 0, shuchu.Length);
            }
        }

        //放下打开的文件和设定的书签文本
        public void Close()
        {
            wenjian = null;
            ziduan.Clear();
        }

        //RTF 中 \ { } 要转义，换行写成 \par，非 ASCII 字符写成 \uN?
        private static string RtfZhuanyi(string s)
        {
            StringBuilder sb = new StringBuilder();
            foreach (char c in s)
            {
                if (c == '\\' || c == '{' || c == '}')
                {
                    sb.Append('\\').Append(c);
                }
                else if (c == '\n')
                {
                    sb.Append("\\par ");
                }
                else if (c == '\r')
                {
                }
                else if (c > 127)
                {
                    sb.Append("\\u" + (short)c + "?");
                }
                else
                {
                    sb.Append(c);
                }
            }
            return sb.ToString();
        }
    }
}
