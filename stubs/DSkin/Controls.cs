// DSkin 界面库的替身（stand-in）：只含本项目用到的类型与成员，底层是真实的 Windows Forms 控件。
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using DSkin.Common;
using DSkin.DirectUI;

namespace DSkin.Controls
{
    public enum SelectionModes { None, One, Multiple }

    public enum TextDisplayModes { None, Percentage, Text }

    public class ItemClickEventArgs : EventArgs
    {
        public ItemClickEventArgs(DuiBaseControl item) { Item = item; }
        public DuiBaseControl Item { get; }
    }

    public class DSkinUserControl : UserControl { }

    public class DSkinLabel : Label { }

    public class DSkinPanel : Panel
    {
        public Image RightBottom { get; set; }
    }

    public class DSkinPictureBox : PictureBox
    {
        public Image[] Images { get; set; }
        public int Interval { get; set; }
    }

    /// <summary>普通的右键菜单；DSkin 的配色、圆角设置只是普通属性。</summary>
    public class DSkinContextMenuStrip : ContextMenuStrip
    {
        public Color Arrow { get; set; }
        public Color Back { get; set; }
        public int BackRadius { get; set; }
        public Color Base { get; set; }
        public Color DropDownImageSeparator { get; set; }
        public Color Fore { get; set; }
        public Color HoverFore { get; set; }
        public bool ItemAnamorphosis { get; set; }
        public Color ItemBorder { get; set; }
        public bool ItemBorderShow { get; set; }
        public Color ItemHover { get; set; }
        public Color ItemPressed { get; set; }
        public int ItemRadius { get; set; }
        public RoundStyle ItemRadiusStyle { get; set; }
        public Color ItemSplitter { get; set; }
        public RoundStyle RadiusStyle { get; set; }
        public bool SkinAllColor { get; set; }
        public bool TitleAnamorphosis { get; set; }
        public Color TitleColor { get; set; }
        public int TitleRadius { get; set; }
        public RoundStyle TitleRadiusStyle { get; set; }
    }

    /// <summary>进度圈：画一个圆环（按 Percentage 画出已完成的弧）和文字。</summary>
    public class DSkinProgressIndicator : Control
    {
        private float percentage, circleSize = 0.6f;
        private Color circleColor = Color.DeepSkyBlue;
        private bool showText = true;
        private TextDisplayModes textDisplay = TextDisplayModes.Percentage;

        public DSkinProgressIndicator()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw, true);
        }

        public bool AutoStart { get; set; }
        public Color CircleColor { get { return circleColor; } set { circleColor = value; Invalidate(); } }
        /// <summary>圆环直径占控件边长的比例。</summary>
        public float CircleSize { get { return circleSize; } set { circleSize = value; Invalidate(); } }
        public float Percentage { get { return percentage; } set { percentage = Math.Max(0, Math.Min(100, value)); Invalidate(); } }
        public bool ShowText { get { return showText; } set { showText = value; Invalidate(); } }
        public TextDisplayModes TextDisplay { get { return textDisplay; } set { textDisplay = value; Invalidate(); } }

        protected override void OnTextChanged(EventArgs e) { base.OnTextChanged(e); Invalidate(); }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            float d = Math.Min(ClientSize.Width, ClientSize.Height) * Math.Max(0.1f, Math.Min(1f, circleSize));
            float w = Math.Max(2f, d / 12f);
            var r = new RectangleF((ClientSize.Width - d) / 2 + w / 2, (ClientSize.Height - d) / 2 + w / 2, d - w, d - w);
            using (var back = new Pen(Color.FromArgb(60, circleColor), w))
            using (var pen = new Pen(circleColor, w))
            {
                g.DrawEllipse(back, r);
                if (percentage > 0) g.DrawArc(pen, r, -90, 360 * percentage / 100);
            }
            if (!showText || textDisplay == TextDisplayModes.None) return;
            string text = textDisplay == TextDisplayModes.Text ? Text : (int)percentage + "%";
            using (var sf = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center })
            using (var b = new SolidBrush(ForeColor))
                g.DrawString(text, Font, b, ClientRectangle, sf);
        }
    }

    /// <summary>列表项模板：一个普通的 Dui 控件。</summary>
    public class DSkinListItemTemplate : DuiBaseControl { }

    /// <summary>
    /// 列表：Items 就是它的直接子控件（按顺序从上到下排，Ulmul 为 true 时从左到右排并按宽度换行），
    /// 隐藏的项不占位置；内容超出时出现竖直滚动条。点击项时按 SelectionMode 选中。
    /// </summary>
    public class DSkinListBox : Control, ISupportInitialize
    {
        private readonly VScrollBar bar = new VScrollBar { Visible = false, TabStop = false };
        private SelectionModes selectionMode = SelectionModes.None;
        private bool ulmul, arranging;
        private int scrollBarWidth = 10;
        private static bool wheelFilterAdded;

        public DSkinListBox()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer |
                     ControlStyles.AllPaintingInWmPaint | ControlStyles.UserPaint | ControlStyles.ResizeRedraw |
                     ControlStyles.Selectable, true);
            Items = new ItemCollection(this);
            if (!wheelFilterAdded) { Application.AddMessageFilter(new WheelFilter()); wheelFilterAdded = true; }
            Controls.Add(bar); // 滚动条总在索引 0，第 i 项是 Controls[i + 1]
            bar.ValueChanged += (s, e) => Arrange();
        }

        public ItemCollection Items { get; }

        public SelectionModes SelectionMode { get { return selectionMode; } set { selectionMode = value; } }
        /// <summary>true：项从左到右排列并换行。</summary>
        public bool Ulmul { get { return ulmul; } set { ulmul = value; PerformLayout(); } }
        public int ScrollBarWidth { get { return scrollBarWidth; } set { scrollBarWidth = Math.Max(4, value); PerformLayout(); } }
        public bool EnabledFloat { get; set; }
        public double Value { get; set; }

        public event EventHandler<DuiControlEventArgs> ItemSelectedChanged;
        public event EventHandler<ItemClickEventArgs> ItemClick;

        public void BeginInit() { }
        public void EndInit() { }

        public class ItemCollection
        {
            private readonly DSkinListBox owner;
            internal ItemCollection(DSkinListBox owner) { this.owner = owner; }

            public int Count { get { return owner.Controls.Count - 1; } }
            public DuiBaseControl this[int index] { get { return (DuiBaseControl)owner.Controls[index + 1]; } }
            public int IndexOf(DuiBaseControl item) { return item != null && item.Parent == owner ? owner.Controls.IndexOf(item) - 1 : -1; }
            public void Add(DuiBaseControl item) { owner.Controls.Add(item); }
            public void Remove(DuiBaseControl item) { owner.Controls.Remove(item); }

            /// <summary>插入到 index；已在列表中的项被移到 index。</summary>
            public void Insert(int index, DuiBaseControl item)
            {
                if (item.Parent != owner) owner.Controls.Add(item);
                owner.Controls.SetChildIndex(item, Math.Max(0, Math.Min(index, Count - 1)) + 1);
                owner.PerformLayout();
            }

            public void Clear()
            {
                owner.SuspendLayout();
                while (owner.Controls.Count > 1) owner.Controls.RemoveAt(owner.Controls.Count - 1);
                owner.ResumeLayout();
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            if (!(e.Control is DuiBaseControl item)) return;
            item.MouseClick += ItemMouseClick;
            item.VisibleChanged += ItemLayoutChanged;
            item.SizeChanged += ItemLayoutChanged;
            item.MarginChanged += ItemLayoutChanged;
        }

        protected override void OnControlRemoved(ControlEventArgs e)
        {
            base.OnControlRemoved(e);
            if (!(e.Control is DuiBaseControl item)) return;
            item.MouseClick -= ItemMouseClick;
            item.VisibleChanged -= ItemLayoutChanged;
            item.SizeChanged -= ItemLayoutChanged;
            item.MarginChanged -= ItemLayoutChanged;
            PerformLayout();
        }

        private void ItemLayoutChanged(object sender, EventArgs e) { if (!arranging) PerformLayout(); }

        /// <summary>项被点击（含从项的子控件冒泡上来的点击）：按 SelectionMode 选中，再引发事件。</summary>
        private void ItemMouseClick(object sender, DuiMouseEventArgs e)
        {
            var item = (DuiBaseControl)sender;
            var changed = new List<DuiBaseControl>();
            if (selectionMode == SelectionModes.One)
            {
                for (int i = 0; i < Items.Count; i++)
                {
                    DuiBaseControl other = Items[i];
                    if (other != item && other.IsSelected) { other.IsSelected = false; changed.Add(other); }
                }
                if (!item.IsSelected) { item.IsSelected = true; changed.Add(item); }
            }
            else if (selectionMode == SelectionModes.Multiple)
            {
                item.IsSelected = !item.IsSelected;
                changed.Add(item);
            }
            foreach (DuiBaseControl c in changed) ItemSelectedChanged?.Invoke(this, new DuiControlEventArgs(c));
            ItemClick?.Invoke(this, new ItemClickEventArgs(item));
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            Arrange();
        }

        protected override void OnVisibleChanged(EventArgs e) { base.OnVisibleChanged(e); PerformLayout(); }

        private void Arrange()
        {
            // 父级未显示时子控件的 Visible 都是 false，等显示出来再排
            if (arranging || !Visible || IsDisposed) return;
            arranging = true;
            try
            {
                Size client = ClientSize;
                int height = Flow(client.Width, 0, false);
                bool overflow = height > client.Height;
                int width = overflow ? client.Width - scrollBarWidth : client.Width;
                if (overflow) height = Flow(width, 0, false);

                bar.SetBounds(client.Width - scrollBarWidth, 0, scrollBarWidth, client.Height);
                int max = Math.Max(0, height - client.Height);
                if (overflow)
                {
                    bar.Minimum = 0;
                    bar.LargeChange = Math.Max(1, client.Height);
                    bar.SmallChange = 20;
                    bar.Maximum = height - 1;
                    if (bar.Value > max) bar.Value = max;
                }
                else if (bar.Value != 0) bar.Value = 0;
                bar.Visible = overflow;
                Flow(width, overflow ? bar.Value : 0, true);
            }
            finally { arranging = false; }
        }

        /// <summary>按顺序摆放可见项，返回内容总高度。</summary>
        private int Flow(int width, int scroll, bool place)
        {
            int x = 0, y = 0, rowHeight = 0;
            for (int i = 0; i < Items.Count; i++)
            {
                DuiBaseControl item = Items[i];
                if (!item.Visible) continue;
                Padding m = item.Margin;
                if (ulmul)
                {
                    int w = m.Horizontal + item.Width;
                    if (x > 0 && x + w > width) { y += rowHeight; x = 0; rowHeight = 0; }
                    if (place) item.Location = new Point(x + m.Left, y + m.Top - scroll);
                    x += w;
                    rowHeight = Math.Max(rowHeight, m.Vertical + item.Height);
                }
                else
                {
                    if (place) item.Location = new Point(m.Left, y + m.Top - scroll);
                    y += m.Vertical + item.Height;
                }
            }
            return y + rowHeight;
        }

        internal void ScrollByWheel(int delta)
        {
            if (!bar.Visible) return;
            int max = bar.Maximum - bar.LargeChange + 1;
            bar.Value = Math.Max(0, Math.Min(max, bar.Value - delta / 120 * 3 * bar.SmallChange));
        }

        /// <summary>
        /// Mono 把滚轮消息发给有焦点的控件（还会再传给父控件）；这里改为只滚动指针下的列表一次。
        /// </summary>
        private sealed class WheelFilter : IMessageFilter
        {
            public bool PreFilterMessage(ref Message m)
            {
                if (m.Msg != 0x020A) return false; // WM_MOUSEWHEEL
                Control top = Control.FromChildHandle(m.HWnd)?.TopLevelControl;
                if (top == null) return false;
                Point pos = Cursor.Position;
                Control hit = top;
                for (Control next; (next = hit.GetChildAtPoint(hit.PointToClient(pos), GetChildAtPointSkip.Invisible)) != null;) hit = next;
                for (Control c = hit; c != null; c = c.Parent)
                {
                    if (c is DSkinListBox list)
                    {
                        list.ScrollByWheel((short)(m.WParam.ToInt64() >> 16));
                        return true;
                    }
                }
                return false;
            }
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            ScrollByWheel(e.Delta);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left && !Focused) Focus();
        }
    }
}
