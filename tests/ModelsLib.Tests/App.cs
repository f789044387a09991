using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using Microsoft.Win32;
using ModelsLib.SyvitroClass;
using OpenMcdf;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ModelsLib.Tests
{
    /// <summary>
    /// 测试环境：资源文件夹设置、新数据库与在线服务替身，每个测试进程准备一次，进程结束时复原
    /// </summary>
    static class App
    {
        public const string Key = @"HKEY_CURRENT_USER\SOFTWARE\SyviTro";
        public static string Temp;
        public static string DataFile => Path.Combine(Application.StartupPath, "Data", "data.db");
        static Process host;

        public static void Start()
        {
            if (Temp != null) return;
            Temp = Path.Combine(Path.GetTempPath(), "ModelsLibTests" + Guid.NewGuid().ToString("N"));
            object saved = Registry.GetValue(Key, "resourcePath", null);
            Registry.SetValue(Key, "resourcePath", Path.Combine(Temp, "Resource"));
            if (File.Exists(DataFile)) File.Delete(DataFile);
            new StartupSettings();

            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (!Directory.Exists(Path.Combine(dir, "stubs", "modelhost"))) dir = Path.GetDirectoryName(dir);
            var start = new ProcessStartInfo("python3", "\"" + Path.Combine(dir, "stubs", "modelhost", "server.py") + "\" 0")
            { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            host = Process.Start(start);
            host.ErrorDataReceived += (s, e) => { };
            host.BeginErrorReadLine();
            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:" + host.StandardOutput.ReadLine());

            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                host.Kill();
                if (saved == null)
                    Registry.CurrentUser.OpenSubKey(@"SOFTWARE\SyviTro", true).DeleteValue("resourcePath");
                else
                    Registry.SetValue(Key, "resourcePath", saved);
                Directory.Delete(Temp, true);
            };
        }

        /// <summary>
        /// 调用私有或受保护的方法（事件处理、OnMouseX）
        /// </summary>
        public static object Call(object target, string method, params object[] args)
        {
            for (Type t = target.GetType(); t != null; t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    ParameterInfo[] ps = m.GetParameters();
                    if (m.Name == method && ps.Length == args.Length
                        && Array.TrueForAll(ps, p => args[p.Position] == null || p.ParameterType.IsInstanceOfType(args[p.Position])))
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
                if (f != null) return (T)f.GetValue(target);
            }
            throw new MissingFieldException(target.GetType().Name, name);
        }

        public static void Pump()
        {
            for (int i = 0; i < 5; i++) Application.DoEvents();
        }

        /// <summary>
        /// 写一个 max 样式的复合文件，其 DocumentSummaryInformation 含版本、点数、面数
        /// </summary>
        public static string MaxFile(string name, string summary)
        {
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
