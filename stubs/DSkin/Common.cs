// DSkin 界面库的替身（stand-in）：只含本项目用到的类型与成员，底层是真实的 Windows Forms 控件。
using System;

namespace DSkin.Common
{
    /// <summary>圆角位置（只是样式设置，替身不画圆角）。</summary>
    [Flags]
    public enum RoundStyle
    {
        None = 0,
        TopLeft = 1,
        TopRight = 2,
        BottomLeft = 4,
        BottomRight = 8,
        All = TopLeft | TopRight | BottomLeft | BottomRight
    }

    /// <summary>图标字符；没有图标字体，DuiIcon 用线条画出它们。</summary>
    public enum FontAwesomeChars
    {
        fa_search,
        fa_plus
    }
}

namespace DSkin
{
    /// <summary>下拉框调整大小手柄的位置（样式设置）。</summary>
    public enum ResizeGridLocation
    {
        TopLeft,
        TopRight,
        BottomLeft,
        BottomRight
    }
}
