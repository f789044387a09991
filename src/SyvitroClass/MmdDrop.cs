using System;
using System.Runtime.InteropServices;
using System.Text;

namespace ModelsLib.SyvitroClass
{
    /// <summary>
    /// 以 WM_DROPFILES 消息把文件投放到指定窗体（3ds Max）
    /// </summary>
    static class MmdDrop
    {
        [DllImport("user32.dll")]
        private static extern bool PostMessage(IntPtr hWnd, uint Msg, IntPtr wParam, IntPtr lParam);

        private const uint WM_DROPFILES = 0x0233;
        /// <summary>
        /// DROPFILES 结构的大小：pFiles、pt.x、pt.y、fNC、fWide 各 4 字节
        /// </summary>
        private const int DropFilesSize = 20;

        /// <summary>
        /// 投放文件
        /// </summary>
        /// <param name="hWnd">目标窗体句柄</param>
        /// <param name="file">要投放的文件</param>
        public static void DropFile(IntPtr hWnd, MmdDropFile file)
        {
            // 文件名列表为 Unicode，以两个 \0 结尾
            byte[] names = Encoding.Unicode.GetBytes(file.FullName + "\0\0");
            // 固定内存即有效的 HDROP（Mono 没有 kernel32 的 Global* 函数）
            IntPtr hGlobal = Marshal.AllocHGlobal(DropFilesSize + names.Length);
            Marshal.WriteInt32(hGlobal, 0, DropFilesSize);  // pFiles：文件名列表的偏移
            Marshal.WriteInt64(hGlobal, 4, 0);              // pt
            Marshal.WriteInt32(hGlobal, 12, 0);             // fNC
            Marshal.WriteInt32(hGlobal, 16, 1);             // fWide：文件名为 Unicode
            Marshal.Copy(names, 0, IntPtr.Add(hGlobal, DropFilesSize), names.Length);
            // 投放成功后内存由目标窗体的 DragFinish 释放
            if (!PostMessage(hWnd, WM_DROPFILES, hGlobal, IntPtr.Zero))
            {
                Marshal.FreeHGlobal(hGlobal);
            }
        }
    }
}
