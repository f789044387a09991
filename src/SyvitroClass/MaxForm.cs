/*
 * Finds which top-level window whose class name is 3DSMAX, if any, contains the window under the
 * mouse cursor. GetMaxWindows enumerates those top-level windows. IsMaxWindow and GetMaxHwnd
 * re-read the cursor through GetHwnd for every candidate and test it with IsChild; the first
 * returns a flag and the second returns the matching top-level handle. Nothing is kept between
 * calls, so each result reflects the cursor position at call time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;
using System.Drawing;

namespace ModelsLib.SyvitroClass
{        
    static class MaxForm
    {
        #region 获取MAX窗体句柄
        [DllImport("User32.dll", CharSet = CharSet.Auto)]
        public static extern int GetWindowThreadProcessId(IntPtr hwnd, out int ID);
        [DllImport("user32.dll")]
        public static extern int GetParent(int hwnd);
        [DllImport("user32.dll")]
        public static extern IntPtr WindowFromPoint(Point Point);//获取坐标下的窗体句柄
        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out Point pt);//当前鼠标的位置
        [DllImport("user32.dll")]
        public static extern IntPtr FindWindowEx(IntPtr hwndParent, IntPtr hwndChildAfter, string lpClassName, string lpWindowName);//获取桌面顶层窗体句柄
        [DllImport(@"user32", SetLastError = true)]
        public static extern int GetWindowText(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
        [DllImport("user32.dll")]
        private static extern int GetClassName(IntPtr hWnd, StringBuilder lpString, int nMaxCount);
        [DllImport("user32.dll")]
        private static extern int IsChild(IntPtr hWndParent, IntPtr hwnd);//判断要寻找的窗体是否有指定父窗体


        //获取当前鼠标下的窗体句柄
        public static IntPtr GetHwnd()
        {
            Point pt;
            GetCursorPos(out pt);
            // Returns the window at the cursor's screen position, which over a control is the
            // control itself rather than its top-level frame.
            return WindowFromPoint(pt);//句柄
        }

        #endregion


        #region 判断鼠标位置是否为MAX窗体

        //获取桌面上所有3DS Max窗体句柄
        public static List<IntPtr> GetMaxWindows()
        {
            List<IntPtr> hwndList = new List<IntPtr>();
            // Passing IntPtr.Zero as the parent searches top-level windows. Each iteration passes
            // the previous handle as hwndChildAfter so FindWindowEx continues after it, and the
            // loop ends when it returns IntPtr.Zero.
            for (IntPtr hWnd = FindWindowEx(IntPtr.Zero, IntPtr.Zero, "3DSMAX", null); hWnd != IntPtr.Zero; hWnd = FindWindowEx(IntPtr.Zero, hWnd, "3DSMAX", null))
            {
                hwndList.Add(hWnd);
            }
            return hwndList;
        }

        //判断指定鼠标位置是否3DS Max窗体
        public static bool IsMaxWindow()
        {
            bool isMax = false;
            foreach (IntPtr maxHwnd in GetMaxWindows())
            {
                // IsChild is nonzero for any descendant of maxHwnd. It is zero when the cursor
                // window is the top-level frame itself, so hovering the bare frame does not count
                // as a match.
                int x = IsChild(maxHwnd, GetHwnd());
                if (x != 0)
                {
                    isMax = true;
                    break;
                }
            }
            return isMax;
        }

        //获取当前鼠标位置所在的的窗体句柄(是3DSMAX窗体或其子窗体)
        public static IntPtr GetMaxHwnd()
        {
            // Stays IntPtr.Zero when no candidate contains the cursor window, which callers can
            // test for.
            IntPtr maxH = IntPtr.Zero;
            foreach (IntPtr maxHwnd in GetMaxWindows())
            {
                //IsChild：判断指定句柄窗体是否某窗体的子窗体；
                int x = IsChild(maxHwnd, GetHwnd());
                if (x != 0)
                {
                    // The top-level window is returned, not the descendant under the cursor.
                    maxH = maxHwnd;
                    break;
                }
            }
            return maxH;
        }
        #endregion
    }
}
