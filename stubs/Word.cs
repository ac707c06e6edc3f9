// 替身：Microsoft.Office.Interop.Word（Word 的 COM 互操作程序集）。
// 本机没有 Office，也没有 COM。这里只有 src/ 里调用到的类型和成员（basicclass.cs 的 OpenWord）。
// 打开真实的 Word 文件、选中并复制文档内容需要 Word 本身，这些操作抛出 NotSupportedException；
// 因此不会有打开的文档，也没有 Word 进程，Close 和 Quit 无事可做。
using System;

namespace Microsoft.Office.Interop.Word
{
    static class Shuoming
    {
        public const string MeiyouOffice = "Office is not installed on this machine";
    }

    public class ApplicationClass
    {
        private Template normalTemplate = new Template();
        private Documents documents = new Documents();

        public Template NormalTemplate
        {
            get { return normalTemplate; }
        }

        public Documents Documents
        {
            get { return documents; }
        }

        //没有 Word 进程要结束
        public void Quit(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Template
    {
        /// <summary>
        /// Here this only stores the flag; in Word, true keeps Quit from asking to save the Normal
        /// template.
        /// </summary>
        public bool Saved { get; set; }
    }

    public class Documents
    {
        //打开真实的 Word 文件需要 Word 本身
        public Document Open(ref object FileName, ref object ConfirmConversions, ref object ReadOnly, ref object AddToRecentFiles,
            ref object PasswordDocument, ref object PasswordTemplate, ref object Revert, ref object WritePasswordDocument,
            ref object WritePasswordTemplate, ref object Format, ref object Encoding, ref object Visible,
            ref object OpenAndRepair, ref object DocumentDirection, ref object NoEncodingDialog, ref object XMLTransform)
        {
            throw new NotSupportedException(Shuoming.MeiyouOffice);
        }
    }

    public class Document
    {
        private Window activeWindow = new Window();

        private Document()
        {
        }

        public Window ActiveWindow
        {
            get { return activeWindow; }
        }

        //Documents.Open 不会返回文档，没有要关闭的
        public void Close(ref object SaveChanges, ref object OriginalFormat, ref object RouteDocument)
        {
        }
    }

    public class Window
    {
        private Selection selection = new Selection();

        public Selection Selection
        {
            get { return selection; }
        }
    }

    //选中和复制 Word 文档的内容需要 Word 本身
    public class Selection
    {
        public void WholeStory()
        {
            throw new NotSupportedException(Shuoming.MeiyouOffice);
        }

        public void Copy()
        {
            throw new NotSupportedException(Shuoming.MeiyouOffice);
        }
    }
}
