/*
 * Sets up one shared test environment and gives the tests reflection helpers that drive WinForms
 * controls the way a user would. Start saves the registry resource-folder value and points it at a
 * fresh temp folder, deletes the data file, and constructs StartupSettings. It then launches a
 * Python host process and sends every WebRequest through it as a proxy, on the port the host
 * prints as its first output line. Stop undoes these steps in turn, and Temp, Db and MaxFile all
 * depend on Start having run first. Call and Field reach non-public members; Click, MessageOf,
 * Release and Pump feed input and run the message loop.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.DirectUI;
using Microsoft.Win32;
using ModelsLib.SyvitroClass;
using ModelsLib.SyviTroControlsEX;
using OpenMcdf;
using Xunit;

namespace ModelsLib.Tests
{
    /// <summary>
    /// 所有测试共用一个环境，依次运行
    /// </summary>
    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture> { }

    /// <summary>
    /// xUnit makes a single instance for the whole "App" collection, so Start runs once before its
    /// first test and Stop runs once after its last.
    /// </summary>
    public class AppFixture : IDisposable
    {
        public AppFixture() { App.Start(); }
        public void Dispose() { App.Stop(); }
    }

    /// <summary>
    /// 测试环境：资源文件夹设置、新数据库与在线服务替身，测试开始时准备，结束时复原
    /// </summary>
    static class App
    {
        public const string Key = @"HKEY_CURRENT_USER\SOFTWARE\SyviTro";
        public static string Temp;
        /// <summary>
        /// This file is deleted both before StartupSettings is constructed and again in Stop, so
        /// each run starts without a data file.
        /// </summary>
        public static string DataFile => Path.Combine(Application.StartupPath, "Data", "data.db");
        /// <summary>
        /// Each read builds a new helper from StartupSettings.DataPath as it stands at that moment,
        /// not from DataFile.
        /// </summary>
        public static SQLiteHelper Db => new SQLiteHelper { strConn = "Data Source=" + StartupSettings.DataPath };
        static Process host;
        /// <summary>
        /// Holds the user's earlier resourcePath value. Registry.GetValue with a null default gives
        /// null both when the value is absent and when the key is absent, and Stop then deletes the
        /// value instead of writing it back.
        /// </summary>
        static object saved;

        public static void Start()
        {
            // The "N" format gives 32 hex digits with no hyphens, so each run gets its own folder
            // name.
            Temp = Path.Combine(Path.GetTempPath(), "ModelsLibTests" + Guid.NewGuid().ToString("N"));
            saved = Registry.GetValue(Key, "resourcePath", null);
            Registry.SetValue(Key, "resourcePath", Path.Combine(Temp, "Resource"));
            if (File.Exists(DataFile)) File.Delete(DataFile);
            new StartupSettings();

            // Climbs parent folders from the test binaries until one contains stubs/modelhost. If
            // none does, GetDirectoryName of the root yields null and Path.Combine throws.
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "modelhost"))) dir = Path.GetDirectoryName(dir);
            var start = new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "modelhost", "server.py") + "\" 0")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            host = Process.Start(start);
            // Standard error is read asynchronously and dropped, so the host cannot block on a
            // full error pipe.
            host.ErrorDataReceived += (s, e) => { };
            host.BeginErrorReadLine();
            // ReadLine blocks until the host writes its first line, which is used as the port of a
            // proxy for every WebRequest in this process.
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + host.StandardOutput.ReadLine());
        }

        /// <summary>
        /// 停止在线服务替身，复原资源文件夹设置，删除测试文件与数据库
        /// </summary>
        public static void Stop()
        {
            host.Kill();
            // OpenSubKey with writable set to true is needed for DeleteValue.
            if (saved == null)
                Registry.CurrentUser.OpenSubKey(@"SOFTWARE\SyviTro", true).DeleteValue("resourcePath");
            else
                Registry.SetValue(Key, "resourcePath", saved);
            Directory.Delete(Temp, true);
            File.Delete(DataFile);
        }

        /// <summary>
        /// 调用私有或受保护的方法（事件处理、OnMouseX）
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            // DeclaredOnly on each type up the chain is needed because GetMethods never returns
            // private methods inherited from base types. The most derived type is searched first
            // and the first match is invoked.
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    ParameterInfo[] ps = m.GetParameters();
                    // A method matches when its name and parameter count are equal and each
                    // argument is null, goes to an object parameter, or has exactly the
                    // parameter's type. So a MouseEventArgs argument does not match a parameter
                    // typed EventArgs.
                    if (m.Name == method && ps.Length == args.Length && Array.TrueForAll(ps, p => args[p.Position] == null
                        || p.ParameterType == typeof(object) || p.ParameterType == args[p.Position].GetType()))
                    {
                        return m.Invoke(target, args);
                    }
                }
            }
            throw new MissingMethodException(target.GetType().Name, method);
        }

        public static T Field<T>(object target, string name)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly);
                // The first field with this name, searching upward from the runtime type, wins. A
                // T that does not fit throws InvalidCastException.
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        /// <summary>
        /// 像用户一样左键单击一个控件（按下、松开、单击）
        /// </summary>
        public static void Click(Control control)
        {
            // One left click at client point (3,3), delivered in the order down, up, click,
            // followed by a pump so that posted follow-up messages run.
            var e = new MouseEventArgs(MouseButtons.Left, 1, 3, 3, 0);
            Call(control, "OnMouseDown", e);
            Call(control, "OnMouseUp", e);
            Call(control, "OnMouseClick", e);
            Pump();
        }

        /// <summary>
        /// 打开主面板（在线分类）；local 为 true 时再点本地按钮
        /// </summary>
        public static MainForm ShowMainForm(bool local)
        {
            // The selected subcategory is static, so it is cleared to keep one test's choice from
            // reaching the next form.
            SelectItem.SelectedMCSubItem = null;
            MainForm form = new MainForm();
            form.Show();
            Pump();
            if (local) Click(Field<MainBar>(form, "mainBar").getLocalBtn);
            return form;
        }

        /// <summary>
        /// 运行 action，关掉它弹出的消息框并返回消息文字（Mono 的 MessageBoxForm）
        /// </summary>
        public static string MessageOf(Action action)
        {
            string text = null;
            // A Windows Forms timer only ticks while a message loop runs, which here is the modal
            // loop of the box that action opens. Every 100 ms it takes the private text of the
            // first MessageBoxForm found and closes that form.
            var timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (f.GetType().Name != "MessageBoxForm") continue;
                    text = Field<string>(f, "msgbox_text");
                    f.Close();
                    // The loop stops right after Close, so OpenForms is not enumerated further
                    // once it has changed. If action opens no box, text stays null.
                    break;
                }
            };
            timer.Start();
            action();
            timer.Dispose();
            return text;
        }

        /// <summary>
        /// 向控件的消息队列投递左键松开（Mono 的 XplatUI.PostMessage），随后的 DoDragDrop 取到它即结束拖动
        /// </summary>
        public static void Release(Control control)
        {
            Assembly forms = typeof(Form).Assembly;
            // The message number is turned into the internal Msg enum, because the PostMessage
            // overload is looked up with that exact parameter type.
            object up = Enum.ToObject(forms.GetType("System.Windows.Forms.Msg"), 0x0202);
            forms.GetType("System.Windows.Forms.XplatUI").GetMethod("PostMessage", BindingFlags.NonPublic | BindingFlags.Static, null,
                new[] { typeof(IntPtr), up.GetType(), typeof(IntPtr), typeof(IntPtr) }, null)
                .Invoke(null, new object[] { control.Handle, up, IntPtr.Zero, IntPtr.Zero });
        }

        /// <summary>
        /// Reads Count on every step, so items added during enumeration are also yielded.
        /// </summary>
        public static IEnumerable<DuiBaseControl> Items(DSkinListBox list)
        {
            for (int i = 0; i < list.Items.Count; i++) yield return list.Items[i];
        }

        public static void Pump()
        {
            // Five DoEvents passes also handle messages posted while earlier passes ran.
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        /// <summary>
        /// 写一个 max 样式的复合文件，其 DocumentSummaryInformation 含版本、点数、面数
        /// </summary>
        public static string MaxFile(string name, string summary)
        {
            // The stream name starts with the character 0x05 that compound files use for
            // property-set streams. Its body is plain ASCII, two NUL bytes, the summary text, then
            // one NUL, and any non-ASCII character becomes '?'.
            Directory.CreateDirectory(Temp);
            string path = Path.Combine(Temp, name);
            using (RootStorage root = RootStorage.Create(path))
            using (CfbStream stream = root.CreateStream("\x0005DocumentSummaryInformation"))
            {
                byte[] data = Encoding.ASCII.GetBytes("\0\0" + summary + "\0");
                stream.Write(data, 0, data.Length);
            }
            return path;
        }
    }
}
