// DSkin 界面库的替身（stand-in）：只含本项目用到的类型与成员，底层是真实的 Windows Forms 控件。
using System.Drawing;
using System.Windows.Forms;

namespace DSkin.Forms
{
    /// <summary>标题栏按钮的配色（样式设置）。</summary>
    public class ControlBoxStyle
    {
        public Color HoverBackColor { get; set; }
        public Color NormalColor { get; set; }
        public Color PressBackColor { get; set; }
    }

    /// <summary>
    /// 替身窗体保留系统的普通窗口边框；圆角、阴影、主题、分层窗口等只是普通属性。
    /// </summary>
    public class DSkinForm : Form
    {
        private bool canResize = true;

        public ControlBoxStyle CloseBox { get; } = new ControlBoxStyle();
        public ControlBoxStyle MaxBox { get; } = new ControlBoxStyle();
        public ControlBoxStyle MinBox { get; } = new ControlBoxStyle();
        public ControlBoxStyle NormalBox { get; } = new ControlBoxStyle();

        public int BorderWidth { get; set; }
        public int Radius { get; set; }
        public bool ShowShadow { get; set; }
        public bool InheritTheme { get; set; }
        public bool IsLayeredWindowForm { get; set; }
        public bool DoubleClickMaximized { get; set; }
        public bool DragChangeBackImage { get; set; }

        /// <summary>false 时窗口大小固定（固定边框、不能最大化）。</summary>
        public bool CanResize
        {
            get { return canResize; }
            set
            {
                canResize = value;
                FormBorderStyle = value ? FormBorderStyle.Sizable : FormBorderStyle.FixedSingle;
                MaximizeBox = value;
            }
        }

        /// <summary>
        /// 设计器写的负内边距（如 -3）是给 DSkin 自绘边框用的；替身用系统边框，负值按 0 处理，
        /// 否则停靠的子控件会被裁掉。
        /// </summary>
        public new Padding Padding
        {
            get { return base.Padding; }
            set
            {
                base.Padding = new Padding(System.Math.Max(0, value.Left), System.Math.Max(0, value.Top),
                                           System.Math.Max(0, value.Right), System.Math.Max(0, value.Bottom));
            }
        }
    }
}
