/*
 * Runs Form1 as a single instance guarded by the named mutex "OnlyRun", and a second launch shows
 * a notice and exits instead. Any first command-line argument is handed to Form1 before it opens.
 */
using System;
using System.Windows.Forms;
using System.Threading;   //通过多线程，实现窗体只能单一出现。另：引用里面增加一个.net命名空间

namespace zentedor {
static class Program {
    /// <summary>
    /// 应用程序的主入口点。
    /// </summary>
    [STAThread]
    public static void Main(string[] panduan) {
        //无边框按钮样式显示
        Application.EnableVisualStyles();
        Application.SetCompatibleTextRenderingDefault(false);
        //让Vista下程序界面更加清晰,如果不加,Vista下就显得特别模糊
        Application.EnableVisualStyles();

        bool mutexCreated;
        Mutex instance = new Mutex(true, "OnlyRun", out mutexCreated);//OnlyRun是互斥体名

        if (instance.WaitOne(0, false)) {

            if (panduan.Length != 0) {
                Form1.banbenhao = panduan[0].ToString();
            }


            //单一程序，启动窗体
            Application.Run(new Form1());
            // Keeps the mutex reachable until Run returns, so collection cannot release it while
            // the form is open.
            GC.KeepAlive(instance);


        } else {
            MessageBox.Show("软件已经在运行！如果已最小化，在右下角有启动图标。", "提示", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            Application.Exit();//退出系统

        }


    }

}
}
