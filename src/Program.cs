/*
 * Starts the application: it sets visual styles and text rendering, constructs StartupSettings
 * before MainForm exists, then runs the message loop on the form until it closes.
 */
using System;
using System.Windows.Forms;
using ModelsLib.SyvitroClass;

namespace ModelsLib
{
    static class Program
    {
        /// <summary>
        /// 应用程序的主入口点。
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            //创建数据库文件与资源文件夹
            new StartupSettings();
            Application.Run(new MainForm());
        }
    }
}
