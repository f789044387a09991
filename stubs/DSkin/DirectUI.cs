// DSkin 界面库的替身（stand-in）：只含本项目用到的类型与成员，底层是真实的 Windows Forms 控件。
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.Controls;

namespace DSkin.DirectUI
{
    /// <summary>
    /// Imitates DSkin's DirectUI controls on top of WinForms UserControls. A mouse event is raised
    /// on the control under the pointer and then raised again on each Dui ancestor while
    /// MouseEventBubble allows it, with X and Y shifted by the child's Left and Top;
    /// DuiMouseEventArgs keeps the first control as OriginalSource. Mouse events from children that
    /// are not Dui controls are forwarded as the parent's own. Hover stays on while the pointer is
    /// over any descendant: the parent leaves only through a WM_MOUSELEAVE it is sent once the
    /// pointer is outside it. Each new child moves to index 0 so children dock in the order they
    /// were added, and its anchor distances are recorded again at the first layout. Painting draws
    /// the background, then PaintContent, then the borders.
    /// </summary>
    public class DuiMouseEventArgs : MouseEventArgs
    {
        public DuiMouseEventArgs(DuiBaseControl originalSource, MouseButtons button, int clicks, int x, int y, int delta)
            : base(button, clicks, x, y, delta)
        {
            OriginalSource = originalSource;
        }

        /// <summary>事件最初发生的控件（冒泡时保持不变）。</summary>
        public DuiBaseControl OriginalSource { get; }
    }

    public class DuiControlEventArgs : EventArgs
    {
        public DuiControlEventArgs(DuiBaseControl control) { Control = control; }
        public DuiBaseControl Control { get; }
    }

    /// <summary>四条边框的颜色；不是 Empty 的边画成 1 像素宽。</summary>
    public class DuiBorders
    {
        private readonly Control owner;
        private Color top, bottom, left, right;

        internal DuiBorders(Control owner) { this.owner = owner; }

        public Color AllColor
        {
            get { return top == bottom && top == left && top == right ? top : Color.Empty; }
            set { top = bottom = left = right = value; Changed(); }
        }
        public Color TopColor { get { return top; } set { top = value; Changed(); } }
        public Color BottomColor { get { return bottom; } set { bottom = value; Changed(); } }
        public Color LeftColor { get { return left; } set { left = value; Changed(); } }
        public Color RightColor { get { return right; } set { right = value; Changed(); } }

        private void Changed() { owner.PerformLayout(); owner.Invalidate(); }

        /// <summary>去掉有颜色的边后的区域，停靠的子控件排在里面，不盖住边框。</summary>
        internal Rectangle Inset(Rectangle r)
        {
            int t = Width(top), b = Width(bottom), l = Width(left), rt = Width(right);
            return new Rectangle(r.X + l, r.Y + t, Math.Max(0, r.Width - l - rt), Math.Max(0, r.Height - t - b));
        }

        private static int Width(Color c) { return c.IsEmpty || c.A == 0 ? 0 : 1; }

        internal void Draw(Graphics g, Size s)
        {
            Fill(g, top, 0, 0, s.Width, 1);
            Fill(g, bottom, 0, s.Height - 1, s.Width, 1);
            Fill(g, left, 0, 0, 1, s.Height);
            Fill(g, right, s.Width - 1, 0, 1, s.Height);
        }

        private static void Fill(Graphics g, Color c, int x, int y, int w, int h)
        {
            if (Width(c) == 0) return;
            using (var b = new SolidBrush(c)) g.FillRectangle(b, x, y, w, h);
        }
    }

    /// <summary>DuiTextBox 的背景样式设置（替身不画圆角边框）。</summary>
    public class DuiBackgroundRender
    {
        public Color BorderColor { get; set; }
        public int Radius { get; set; }
        public bool RenderBorders { get; set; }
    }

    /// <summary>
    /// DirectUI 控件的基类。替身里每个 Dui 控件都是一个真实的 UserControl（子窗口），
    /// 再补上 DSkin 的语义：鼠标事件冒泡、按添加顺序停靠、选中状态、边框与文字绘制。
    /// </summary>
    public class DuiBaseControl : UserControl
    {
        private const int WM_CONTEXTMENU = 0x007B, WM_MOUSELEAVE = 0x02A3;
        private enum Kind { Down, Up, Move, Click, DoubleClick }

        private bool isSelected, autoSize;
        private bool hovered;

        public DuiBaseControl()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
            Borders = new DuiBorders(this);
            BackColor = Color.Transparent; // Dui 控件默认透明，露出父控件
        }

        public DuiBorders Borders { get; }
        public bool MouseEventBubble { get; set; } = true;
        public bool DesignModeCanMove { get; set; } = true;
        public bool DesignModeCanResize { get; set; } = true;
        /// <summary>左键按下时是否取得焦点。</summary>
        public new bool CanFocus { get; set; } = true;

        /// <summary>只记下设置；UserControl 自己的自动大小不启用（DuiLabel 按文字定大小）。</summary>
        public override bool AutoSize
        {
            get { return autoSize; }
            set { if (autoSize != value) { autoSize = value; OnAutoSizeChanged(EventArgs.Empty); } }
        }

        public override Size GetPreferredSize(Size proposedSize) { return Size; }

        public override Rectangle DisplayRectangle { get { return Borders != null ? Borders.Inset(base.DisplayRectangle) : base.DisplayRectangle; } }

        public bool IsSelected
        {
            get { return isSelected; }
            set
            {
                if (isSelected == value) return;
                isSelected = value;
                OnIsSelectedChanged(EventArgs.Empty);
            }
        }

        public event EventHandler IsSelectedChanged;
        protected virtual void OnIsSelectedChanged(EventArgs e)
        {
            IsSelectedChanged?.Invoke(this, e);
            Invalidate();
        }

        /// <summary>最近的不是 Dui 控件的祖先（例如承载列表项的 DSkinListBox）。</summary>
        public Control HostControl
        {
            get
            {
                Control p = Parent;
                while (p is DuiBaseControl) p = p.Parent;
                return p;
            }
        }

        /// <summary>控件左上角的屏幕坐标。</summary>
        public Point LocationToScreen
        {
            get { return Parent != null ? Parent.PointToScreen(Location) : Location; }
        }

        public event EventHandler FocusedChanged;
        protected virtual void OnFocusedChanged(EventArgs e) { FocusedChanged?.Invoke(this, e); }
        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); OnFocusedChanged(e); }
        protected override void OnLostFocus(EventArgs e) { base.OnLostFocus(e); OnFocusedChanged(e); }

        protected bool IsHovered { get { return hovered; } }

        // ---- DSkin 风格的鼠标事件 ----

        public new event EventHandler<DuiMouseEventArgs> MouseDown;
        public new event EventHandler<DuiMouseEventArgs> MouseUp;
        public new event EventHandler<DuiMouseEventArgs> MouseMove;
        public new event EventHandler<DuiMouseEventArgs> MouseClick;
        public new event EventHandler<DuiMouseEventArgs> MouseDoubleClick;
        public new event EventHandler<MouseEventArgs> MouseEnter;

        protected virtual void OnMouseDown(DuiMouseEventArgs e) { MouseDown?.Invoke(this, e); }
        protected virtual void OnMouseUp(DuiMouseEventArgs e) { MouseUp?.Invoke(this, e); }
        protected virtual void OnMouseMove(DuiMouseEventArgs e) { MouseMove?.Invoke(this, e); }
        protected virtual void OnMouseClick(DuiMouseEventArgs e) { MouseClick?.Invoke(this, e); }
        protected virtual void OnMouseDoubleClick(DuiMouseEventArgs e) { MouseDoubleClick?.Invoke(this, e); }
        protected virtual void OnMouseEnter(MouseEventArgs e) { MouseEnter?.Invoke(this, e); }

        /// <summary>先在本控件上引发，再（MouseEventBubble 为 true 时）换算到父控件坐标交给 Dui 父控件。</summary>
        private void Dispatch(Kind kind, DuiMouseEventArgs e)
        {
            switch (kind)
            {
                case Kind.Down: OnMouseDown(e); break;
                case Kind.Up: OnMouseUp(e); break;
                case Kind.Move: OnMouseMove(e); break;
                case Kind.Click: OnMouseClick(e); break;
                default: OnMouseDoubleClick(e); break;
            }
            if (MouseEventBubble && !IsDisposed && Parent is DuiBaseControl p)
                p.Dispatch(kind, new DuiMouseEventArgs(e.OriginalSource, e.Button, e.Clicks, e.X + Left, e.Y + Top, e.Delta));
        }

        private void Raise(Kind kind, MouseEventArgs e)
        {
            Dispatch(kind, new DuiMouseEventArgs(this, e.Button, e.Clicks, e.X, e.Y, e.Delta));
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            // 左键按下时取得焦点，别处打开的编辑框因此失去焦点
            if (e.Button == MouseButtons.Left && CanFocus) TakeFocus();
            Raise(Kind.Down, e);
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            Raise(Kind.Up, e);
            if (e.Button == MouseButtons.Right && !IsDisposed) ShowContextMenu(this);
        }

        protected override void OnMouseMove(MouseEventArgs e) { base.OnMouseMove(e); Raise(Kind.Move, e); }
        // Mono 在控件外松开也报 Click（例如拖到别处）；只有在控件内松开才算点击
        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            if (ClientRectangle.Contains(e.Location)) Raise(Kind.Click, e);
        }

        protected override void OnMouseDoubleClick(MouseEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            if (ClientRectangle.Contains(e.Location)) Raise(Kind.DoubleClick, e);
        }

        /// <summary>右键：打开沿冒泡链最近的 ContextMenuStrip（自己的，否则 Dui 祖先的）。</summary>
        private static void ShowContextMenu(DuiBaseControl from)
        {
            for (DuiBaseControl c = from; c != null; c = c.MouseEventBubble ? c.Parent as DuiBaseControl : null)
            {
                if (c.ContextMenuStrip != null)
                {
                    c.ContextMenuStrip.Show(c, c.PointToClient(Cursor.Position));
                    return;
                }
            }
        }

        // 子控件不是 Dui 控件时（如 DuiTextBox 里的 TextBox），把它的鼠标事件当作本控件的事件。
        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            Control c = e.Control;
            if (c is DuiBaseControl) return;
            c.MouseDown += ChildMouseDown;
            c.MouseUp += ChildMouseUp;
            c.MouseMove += ChildMouseMove;
            c.MouseClick += ChildMouseClick;
            c.MouseDoubleClick += ChildMouseDoubleClick;
            c.MouseEnter += ChildMouseEnter;
            c.MouseLeave += ChildMouseLeave;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            Control c = e.Control;
            if (c is DuiBaseControl) return;
            c.MouseDown -= ChildMouseDown;
            c.MouseUp -= ChildMouseUp;
            c.MouseMove -= ChildMouseMove;
            c.MouseClick -= ChildMouseClick;
            c.MouseDoubleClick -= ChildMouseDoubleClick;
            c.MouseEnter -= ChildMouseEnter;
            c.MouseLeave -= ChildMouseLeave;
        }

        private MouseEventArgs FromChild(object sender, MouseEventArgs e)
        {
            var c = (Control)sender;
            return new MouseEventArgs(e.Button, e.Clicks, e.X + c.Left, e.Y + c.Top, e.Delta);
        }

        private void ChildMouseDown(object s, MouseEventArgs e) { Raise(Kind.Down, FromChild(s, e)); }
        private void ChildMouseUp(object s, MouseEventArgs e)
        {
            Raise(Kind.Up, FromChild(s, e));
            if (e.Button == MouseButtons.Right && !IsDisposed) ShowContextMenu(this);
        }
        private void ChildMouseMove(object s, MouseEventArgs e) { Raise(Kind.Move, FromChild(s, e)); }
        private void ChildMouseClick(object s, MouseEventArgs e)
        {
            if (((Control)s).ClientRectangle.Contains(e.Location)) Raise(Kind.Click, FromChild(s, e));
        }
        private void ChildMouseDoubleClick(object s, MouseEventArgs e)
        {
            if (((Control)s).ClientRectangle.Contains(e.Location)) Raise(Kind.DoubleClick, FromChild(s, e));
        }
        private void ChildMouseEnter(object s, EventArgs e) { if (!hovered) OnMouseEnter(EventArgs.Empty); }
        private void ChildMouseLeave(object s, EventArgs e) { LeaveParent((Control)s); }

        // ---- 悬停：DSkin 里指针移到子控件上不算离开父控件 ----

        protected override void OnMouseEnter(EventArgs e)
        {
            if (hovered) return;
            if (Parent is DuiBaseControl p && !p.hovered) p.OnMouseEnter(EventArgs.Empty);
            hovered = true;
            base.OnMouseEnter(e);
            Point pt = PointToClient(Cursor.Position);
            OnMouseEnter(new MouseEventArgs(Control.MouseButtons, 0, pt.X, pt.Y, 0));
            Invalidate();
        }

        protected override void WndProc(ref Message m)
        {
            // 右键菜单由 OnMouseUp 沿冒泡链打开；不让 Mono 再把 WM_CONTEXTMENU 传给父控件打开一次
            if (m.Msg == WM_CONTEXTMENU) return;
            if (m.Msg == WM_MOUSELEAVE)
            {
                // 已经离开过（由子控件代为引发），或只是移到了子控件上：都不算离开
                if (!hovered || PointerInside(this)) return;
                hovered = false;
                base.WndProc(ref m);
                Invalidate();
                LeaveParent(this);
                return;
            }
            base.WndProc(ref m);
        }

        /// <summary>指针离开子控件后，若也已不在 Dui 父控件里，则让父控件也离开。</summary>
        private static void LeaveParent(Control child)
        {
            if (child.Parent is DuiBaseControl p && p.hovered && p.IsHandleCreated && !PointerInside(p))
            {
                Message m = Message.Create(p.Handle, WM_MOUSELEAVE, IntPtr.Zero, IntPtr.Zero);
                p.WndProc(ref m);
            }
        }

        /// <summary>指针下最深的可见控件是不是 c 或它的子孙。</summary>
        private static bool PointerInside(Control c)
        {
            if (c.IsDisposed || !c.IsHandleCreated || !c.Visible) return false;
            Point screen = Cursor.Position;
            if (!c.ClientRectangle.Contains(c.PointToClient(screen))) return false;
            Control hit = c.TopLevelControl ?? c;
            for (;;)
            {
                Control next = hit.GetChildAtPoint(hit.PointToClient(screen), GetChildAtPointSkip.Invisible);
                if (next == null) break;
                hit = next;
            }
            return hit == c || c.Contains(hit);
        }

        // ---- 停靠顺序 ----

        protected override ControlCollection CreateControlsInstance() { return new DuiControlCollection(this); }

        /// <summary>
        /// DSkin 按添加顺序停靠（先加的在最外层）；WinForms 按 z 序倒序停靠，
        /// 所以每个新加的控件放到索引 0（也就在最上层）。
        /// </summary>
        private class DuiControlCollection : ControlCollection
        {
            private readonly DuiBaseControl owner;
            public DuiControlCollection(DuiBaseControl owner) : base(owner) { this.owner = owner; }

            public override void Add(Control value)
            {
                base.Add(value);
                if (value == null || !Contains(value)) return;
                SetChildIndex(value, 0);
                owner.newChildren.Add(value);
                owner.OnChildAdded(value);
            }
        }

        internal virtual void OnChildAdded(Control child) { }

        private readonly System.Collections.Generic.List<Control> newChildren = new System.Collections.Generic.List<Control>();

        /// <summary>
        /// DSkin 按设计代码结束时父控件的大小计算锚定距离，WinForms 却在加入时按当时的大小（默认 150x150）记下，
        /// 所以新加入的子控件在第一次布局时按当前大小重新记下锚定距离。
        /// </summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            if (newChildren.Count > 0)
            {
                Control[] added = newChildren.ToArray();
                newChildren.Clear();
                SuspendLayout();
                foreach (Control c in added)
                {
                    AnchorStyles anchor = c.Anchor;
                    if (c.Parent != this || c.Dock != DockStyle.None || anchor == (AnchorStyles.Top | AnchorStyles.Left)) continue;
                    c.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    c.Anchor = anchor;
                }
                ResumeLayout(false);
            }
            base.OnLayout(e);
        }

        internal virtual void TakeFocus() { if (!Focused) Focus(); }

        // ---- 绘制 ----

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }
        protected override void OnEnabledChanged(EventArgs e) { base.OnEnabledChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            PaintContent(e.Graphics);
            Borders.Draw(e.Graphics, ClientSize);
        }

        /// <summary>背景之上、边框之下的内容；基类把 Text 画在正中。</summary>
        protected virtual void PaintContent(Graphics g)
        {
            DrawText(g, Text, ContentAlignment.MiddleCenter);
        }

        protected void DrawText(Graphics g, string text, ContentAlignment align)
        {
            if (string.IsNullOrEmpty(text)) return;
            Rectangle r = new Rectangle(Padding.Left, Padding.Top, ClientSize.Width - Padding.Horizontal, ClientSize.Height - Padding.Vertical);
            using (var sf = new StringFormat())
            using (var brush = new SolidBrush(Enabled ? ForeColor : SystemColors.GrayText))
            {
                int a = (int)align;
                sf.Alignment = (a & 0x111) != 0 ? StringAlignment.Near : (a & 0x222) != 0 ? StringAlignment.Center : StringAlignment.Far;
                sf.LineAlignment = a <= 0x4 ? StringAlignment.Near : a <= 0x40 ? StringAlignment.Center : StringAlignment.Far;
                g.DrawString(text, Font, brush, r, sf);
            }
        }
    }

    /// <summary>DuiTextBox 的内部滚动条（替身里只是隐藏的占位控件）。</summary>
    public class DuiScrollBar : DuiBaseControl
    {
        public Padding ScrollBarPartitionWidth { get; set; }
        public bool DesignModeCanSelect { get; set; } = true;
    }

    public class DuiLabel : DuiBaseControl
    {
        private ContentAlignment textAlign = ContentAlignment.TopLeft;

        public ContentAlignment TextAlign
        {
            get { return textAlign; }
            set { textAlign = value; Invalidate(); }
        }

        public override Size GetPreferredSize(Size proposedSize)
        {
            Size s = TextRenderer.MeasureText(string.IsNullOrEmpty(Text) ? " " : Text, Font);
            return new Size(s.Width + Padding.Horizontal, s.Height + Padding.Vertical);
        }

        private void FitText() { if (AutoSize) Size = GetPreferredSize(Size.Empty); }

        // 先改大小再引发 TextChanged，处理程序读到的就是新宽度
        protected override void OnTextChanged(EventArgs e) { FitText(); base.OnTextChanged(e); }
        protected override void OnFontChanged(EventArgs e) { FitText(); base.OnFontChanged(e); }
        protected override void OnAutoSizeChanged(EventArgs e) { FitText(); base.OnAutoSizeChanged(e); }

        protected override void PaintContent(Graphics g) { DrawText(g, Text, textAlign); }
    }

    public class DuiButton : DuiBaseControl
    {
        private Color baseColor = Color.Empty;
        private Color hoverColor = Color.FromArgb(40, 255, 255, 255);
        private Color pressColor = Color.FromArgb(40, 0, 0, 0);
        private Image normalImage;
        private ContentAlignment textAlign = ContentAlignment.MiddleCenter;
        private bool pressed;

        public Color BaseColor { get { return baseColor; } set { baseColor = value; Invalidate(); } }
        public Color HoverColor { get { return hoverColor; } set { hoverColor = value; Invalidate(); } }
        public Color PressColor { get { return pressColor; } set { pressColor = value; Invalidate(); } }
        public Image NormalImage { get { return normalImage; } set { normalImage = value; Invalidate(); } }
        public bool AdaptImage { get; set; } = true;
        public ContentAlignment TextAlign { get { return textAlign; } set { textAlign = value; Invalidate(); } }
        public int ButtonBorderWidth { get; set; } = 1;
        public Color ButtonBorderColor { get; set; }
        /// <summary>
        /// Radius, ButtonBorderWidth, ButtonBorderColor and IsPureColor are only stored.
        /// PaintContent fills a plain rectangle and draws no button border.
        /// </summary>
        public bool IsPureColor { get; set; }
        public int Radius { get; set; }

        // 按在子控件上冒泡上来的按下也算按下
        protected override void OnMouseDown(DuiMouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left) { pressed = true; Invalidate(); }
        }

        protected override void OnMouseUp(DuiMouseEventArgs e)
        {
            base.OnMouseUp(e);
            if (pressed) { pressed = false; Invalidate(); }
        }

        protected override void PaintContent(Graphics g)
        {
            Rectangle r = ClientRectangle;
            Fill(g, baseColor, r);
            if (Enabled && IsHovered) Fill(g, hoverColor, r);
            if (Enabled && pressed) Fill(g, pressColor, r);
            if (normalImage != null)
            {
                if (AdaptImage) g.DrawImage(normalImage, r);
                else g.DrawImage(normalImage, (r.Width - normalImage.Width) / 2, (r.Height - normalImage.Height) / 2, normalImage.Width, normalImage.Height);
            }
            DrawText(g, Text, textAlign);
            if (!Enabled) Fill(g, Color.FromArgb(80, 255, 255, 255), r); // 禁用时发灰
        }

        private static void Fill(Graphics g, Color c, Rectangle r)
        {
            if (c.IsEmpty || c.A == 0) return;
            using (var b = new SolidBrush(c)) g.FillRectangle(b, r);
        }
    }

    public class DuiRadioButton : DuiBaseControl
    {
        private bool isChecked;
        /// <summary>
        /// Checked only stores the value and repaints. PaintContent is inherited, so this stub
        /// draws the Text and no radio mark in either state.
        /// </summary>
        public bool Checked { get { return isChecked; } set { isChecked = value; Invalidate(); } }
    }

    public class DuiPictureBox : DuiBaseControl
    {
        private Image image;
        private PictureBoxSizeMode sizeMode = PictureBoxSizeMode.Normal;

        public Image Image { get { return image; } set { image = value; Invalidate(); } }
        public Image[] Images { get; set; }
        public PictureBoxSizeMode SizeMode { get { return sizeMode; } set { sizeMode = value; Invalidate(); } }

        protected override void PaintContent(Graphics g)
        {
            if (image == null) return;
            Size c = ClientSize, i = image.Size;
            switch (sizeMode)
            {
                case PictureBoxSizeMode.StretchImage:
                    g.DrawImage(image, 0, 0, c.Width, c.Height);
                    break;
                case PictureBoxSizeMode.CenterImage:
                    g.DrawImage(image, (c.Width - i.Width) / 2, (c.Height - i.Height) / 2, i.Width, i.Height);
                    break;
                case PictureBoxSizeMode.Zoom:
                    float k = Math.Min((float)c.Width / i.Width, (float)c.Height / i.Height);
                    float w = i.Width * k, h = i.Height * k;
                    g.DrawImage(image, (c.Width - w) / 2, (c.Height - h) / 2, w, h);
                    break;
                default: // Normal、AutoSize：原大小画在左上角
                    g.DrawImage(image, 0, 0, i.Width, i.Height);
                    break;
            }
        }
    }

    /// <summary>图标控件；没有图标字体，用 ForeColor 的线条画出图形。</summary>
    public class DuiIcon : DuiBaseControl
    {
        private FontAwesomeChars icon;
        public FontAwesomeChars Icon { get { return icon; } set { icon = value; Invalidate(); } }

        protected override void OnForeColorChanged(EventArgs e) { base.OnForeColorChanged(e); Invalidate(); }

        protected override void PaintContent(Graphics g)
        {
            int s = Math.Min(ClientSize.Width, ClientSize.Height);
            if (s < 6) return;
            float x = (ClientSize.Width - s) / 2f, y = (ClientSize.Height - s) / 2f, u = s / 10f;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            using (var pen = new Pen(ForeColor, Math.Max(1.5f, u * 1.2f)))
            {
                if (icon == FontAwesomeChars.fa_search)
                {
                    g.DrawEllipse(pen, x + 2 * u, y + 2 * u, 4.5f * u, 4.5f * u); // 放大镜
                    g.DrawLine(pen, x + 5.8f * u, y + 5.8f * u, x + 8.2f * u, y + 8.2f * u);
                }
                else
                {
                    g.DrawLine(pen, x + 5 * u, y + 2 * u, x + 5 * u, y + 8 * u); // 加号
                    g.DrawLine(pen, x + 2 * u, y + 5 * u, x + 8 * u, y + 5 * u);
                }
            }
        }
    }

    public class DuiProgressBar : DuiBaseControl
    {
        private int value, maximum = 100;

        public int Maximum
        {
            get { return maximum; }
            set { maximum = Math.Max(0, value); if (this.value > maximum) Value = maximum; Invalidate(); }
        }

        public int Value
        {
            get { return value; }
            set
            {
                int v = Math.Max(0, Math.Min(maximum, value));
                if (v == this.value) return;
                this.value = v;
                Invalidate();
                ValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler ValueChanged;
        /// <summary>
        /// Only ForeColors[0] is painted, as a solid fill, or DeepSkyBlue when the array is null or
        /// empty. ForeColorsAngle is never read, so no gradient is drawn.
        /// </summary>
        public Color[] ForeColors { get; set; }
        public float ForeColorsAngle { get; set; }

        protected override void PaintContent(Graphics g)
        {
            if (maximum > 0 && value > 0)
            {
                Color c = ForeColors != null && ForeColors.Length > 0 ? ForeColors[0] : Color.DeepSkyBlue;
                using (var b = new SolidBrush(c))
                    g.FillRectangle(b, 0, 0, (int)((long)ClientSize.Width * value / maximum), ClientSize.Height);
            }
            base.PaintContent(g);
        }
    }

    /// <summary>
    /// 文本框：内部是一个停靠 Fill 的真实 TextBox。它始终保持在索引 0，
    /// 所以最后停靠，加进来的按钮、图标能占住自己的一边。
    /// </summary>
    public class DuiTextBox : DuiBaseControl
    {
        private readonly TextBox box = new TextBox { BorderStyle = BorderStyle.None, Dock = DockStyle.Fill };

        public DuiTextBox()
        {
            InnerScrollBar = new DuiScrollBar { Visible = false };
            Controls.Add(box);
            box.TextChanged += (s, e) => OnTextChanged(e);
            box.KeyDown += (s, e) => KeyDown?.Invoke(this, e);
            box.KeyPress += (s, e) => KeyPress?.Invoke(this, e); // 同一个参数对象，Handled 对 TextBox 生效
            box.GotFocus += (s, e) => OnFocusedChanged(e);
            box.LostFocus += (s, e) => OnFocusedChanged(e);
        }

        public DuiScrollBar InnerScrollBar { get; }
        public DuiBackgroundRender BackgroundRender { get; } = new DuiBackgroundRender();
        public bool ShowScrollBar { get; set; }
        public bool AllowPasteImage { get; set; }

        public new event EventHandler<KeyEventArgs> KeyDown;
        public new event EventHandler<KeyPressEventArgs> KeyPress;

        public override string Text { get { return box.Text; } set { box.Text = value; } }
        public int MaxLength { get { return box.MaxLength; } set { box.MaxLength = value; } }
        public bool Multiline { get { return box.Multiline; } set { box.Multiline = value; } }
        public HorizontalAlignment TextAlign { get { return box.TextAlign; } set { box.TextAlign = value; } }

        /// <summary>插入符位置。</summary>
        public int CaretIndex
        {
            get { return box.SelectionStart; }
            set { box.SelectionStart = value; box.SelectionLength = 0; }
        }

        public void SelectAll() { box.SelectAll(); }
        public new bool Focus() { return box.Focus(); }
        public new bool Focused { get { return box.Focused; } }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set
            {
                base.BackColor = value;
                if (value.A == 255) box.BackColor = value; // TextBox 不支持透明背景
            }
        }

        internal override void TakeFocus() { if (!box.Focused) box.Focus(); }

        internal override void OnChildAdded(Control child)
        {
            if (child != box && Controls.Contains(box)) Controls.SetChildIndex(box, 0);
        }

        // 外框自己拿到焦点时转给内部的 TextBox；FocusedChanged 只跟随内部 TextBox
        protected override void OnGotFocus(EventArgs e) { box.Focus(); }
        protected override void OnLostFocus(EventArgs e) { }

        protected override void PaintContent(Graphics g) { }
    }

    /// <summary>下拉框的下拉层设置（替身用真实 ComboBox 的下拉列表，这里只存样式）。</summary>
    public class DuiToolStripDropDown : ToolStripDropDown
    {
        public Color BorderColor { get; set; }
        public bool Resizable { get; set; }
        public Color ResizeGridColor { get; set; }
        public Size ResizeGridSize { get; set; }
        public ResizeGridLocation WhereIsResizeGrid { get; set; }
    }

    /// <summary>下拉框：内部是一个停靠 Fill 的真实 ComboBox（DropDownList），项目来自 StringToItems 的各行。</summary>
    public class DuiComboBox : DuiBaseControl
    {
        private readonly ComboBox combo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Dock = DockStyle.Fill };
        private string stringToItems = "";

        public DuiComboBox()
        {
            Controls.Add(combo);
        }

        public DSkinListBox InnerListBox { get; } = new DSkinListBox();
        public DuiToolStripDropDown ToolStripDropDown { get; } = new DuiToolStripDropDown();
        public bool IsDrawText { get; set; } = true;
        public bool AdaptImage { get; set; } = true;
        /// <summary>
        /// HoverColor, PressColor, IsDrawText, AdaptImage and TextAlign are only stored. The inner
        /// ComboBox does all the drawing and ignores them.
        /// </summary>
        public Color HoverColor { get; set; }
        public Color PressColor { get; set; }
        public ContentAlignment TextAlign { get; set; } = ContentAlignment.MiddleLeft;

        public string StringToItems
        {
            get { return stringToItems; }
            set
            {
                stringToItems = value ?? "";
                combo.Items.Clear();
                foreach (string line in stringToItems.Split(new[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
                    combo.Items.Add(line);
            }
        }

        public int SelectedIndex { get { return combo.SelectedIndex; } set { combo.SelectedIndex = value; } }

        protected override void PaintContent(Graphics g) { }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                InnerListBox.Dispose();
                ToolStripDropDown.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
