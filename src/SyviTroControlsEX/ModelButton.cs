/*
 * A card-style button shows a model's picture, name and version, and switches between idle,
 * downloading and downloaded looks. Setting IsDownloading or IsDownloaded to true clears the other
 * flag, hides the download button and raises that property's change event. When the progress bar
 * reaches its maximum, DownloadBar_ValueChanged sets IsDownloaded. On Load, the picture address
 * kept in the picture box's Tag is fetched on a worker task by UrlToImage, which hands the image
 * back to the owning thread. IBindableComponent is implemented with a lazily created binding
 * context and bindings collection, so the public properties can be data-bound.
 */
using DSkin.DirectUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace ModelsLib.SyviTroControlsEX
{
    public class ModelButton : DuiButton, IBindableComponent
    {
        /// <summary>
        /// Win32 call that writes the cursor position, in screen coordinates, into pt.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool GetCursorPos(out Point pt);
        /// <summary>
        /// Backing field for ModelPath; only the setter changes it, so every change raises
        /// ModelPathChanged.
        /// </summary>
        private string _modelPath;
        private bool downloading = false;
        private bool downloaded = false;
        private BindingContext _bindingContext;
        private ControlBindingsCollection _dataBinding;
        private IContainer components = null;
        private DuiButton downBtn;
        private DuiProgressBar DownloadBar;
        private DuiPictureBox modPicBox;
        private DuiLabel ModName;
        private DuiLabel ModVersion;

        public ModelButton()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 下载按钮字段
        /// </summary>
        public DuiButton GetDownloadBtn { get => downBtn; }
        /// <summary>
        /// 图片框字段
        /// </summary>
        public DuiPictureBox GetModPicBox { get => modPicBox; }
        /// <summary>
        /// 下载条字段
        /// </summary>
        public DuiProgressBar GetDownloadBar { get => DownloadBar; }
        /// <summary>
        /// 设置/获取下载进度
        /// </summary>
        public int Value { get => DownloadBar.Value; set => DownloadBar.Value = value; }
        /// <summary>
        /// 模型标识符
        /// </summary>
        public string ModelID { get => Name; set => Name = value; }
        /// <summary>
        /// 设置/获取模型_名称
        /// </summary>
        public string ModelName { get => ModName.Text; set => ModName.Text = value; }
        /// <summary>
        /// 设置/获取模型_版本
        /// </summary>
        public string ModelVersion { get => ModVersion.Text; set => ModVersion.Text = value; }
        public event EventHandler ModelPathChanged;
        /// <summary>
        /// 设置/获取 模型_位置
        /// </summary>
        public string ModelPath
        {
            get => _modelPath;
            set
            {
                // Assigning the current path again raises no event, and null to null is also a
                // no-op.
                if (_modelPath != value)
                {
                    _modelPath = value;
                    ModelPathChanged?.Invoke(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// 设置/获取 展示图_地址
        /// </summary>
        public string ModelPicture { get => modPicBox.Tag?.ToString(); set => modPicBox.Tag = value; }
        /// <summary>
        /// 指示此控件是否显示为正在下载
        /// </summary>
        public event EventHandler IsDownloadingChanged;
        public bool IsDownloading
        {
            get => downloading;
            set
            {
                if (downloading != value)
                {
                    downloading = value;
                    // Trace from downloaded to downloading: IsDownloaded is set to false, which
                    // turns BaseColor gray and raises IsDownloadedChanged before
                    // IsDownloadingChanged fires below.
                    if (value)
                    {
                        IsDownloaded = false;
                        downBtn.Visible = false;
                        DownloadBar.Visible = true;
                    }
                    // Setting the flag to false only flips it and raises the event; the button and
                    // bar keep whatever visibility they had.
                    IsDownloadingChanged?.Invoke(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// 指示此控件是否显示为已经下载
        /// </summary>
        public event EventHandler IsDownloadedChanged;
        public bool IsDownloaded
        {
            get => downloaded;
            set
            {
                if (downloaded != value)
                {
                    downloaded = value;
                    if (value)
                    {
                        // This does not recurse back here, because the IsDownloading setter's
                        // false path never touches IsDownloaded and returns early if the flag is
                        // already false.
                        IsDownloading = false;
                        BaseColor = Color.FromArgb(0, 187, 156);
                        downBtn.Visible = false;
                        // Resetting Value raises ValueChanged again, but 0 no longer equals
                        // Maximum unless Maximum is 0, so IsDownloaded is not set a second time.
                        DownloadBar.Value = 0;
                        DownloadBar.Visible = false;
                    }
                    else
                    {
                        // Clearing the flag restores the gray card but does not show the download
                        // button; that happens only on hover in modPicBox_MouseEnter.
                        BaseColor = Color.Gray;
                    }
                    IsDownloadedChanged?.Invoke(this, new EventArgs());
                }
            }
        }
        /// <summary>
        /// 加载图片，图片地址可以是file://xxx读取本地图，也可以是http://xxxx读取网络图片
        /// </summary>
        /// <param name="url">file://C:/xxx.xxx http://xxx.xxx</param>
        public void UrlToImage(string url)
        {
            try
            {
                System.Net.WebClient wc = new System.Net.WebClient();
                byte[] buffer = wc.DownloadData(url);
                // The stream stays open for as long as the image lives, as Image.FromStream needs.
                System.IO.MemoryStream ms = new System.IO.MemoryStream(buffer);
                Image image = Image.FromStream(ms);
                // The picture is set on the thread that owns the card, also when the image was
                // fetched on a worker thread. Clearing it first forces the picture box to redraw
                // even when the new image matches the old reference.
                MethodInvoker show = () =>
                {
                    modPicBox.Image = null;
                    modPicBox.Image = image;
                };
                // InvokeRequired is true when this runs from the task started in ModelButton_Load,
                // and Invoke blocks that worker until the picture is set.
                if (InvokeRequired) Invoke(show); else show();
            }
            catch { }
        }
        private void downBtn_MouseClick(object sender, DuiMouseEventArgs e)
        {

        }
        private delegate void LoadImage(string img);
        private void modPicBox_MouseEnter(object sender, MouseEventArgs e)
        {
            // The download button appears on hover only while the card is neither downloaded nor
            // downloading.
            if (!downloaded && !downloading)
            {
                downBtn.Visible = true;
            }
        }
        private void modPicBox_MouseLeave(object sender, EventArgs e)
        {
            if (!downloaded || !downloading)
            {
                downBtn.Visible = false;
            }
        }
        /// <summary>
        /// Captures the screen pixels under the card into a Width×Height bitmap, 136×156 at the
        /// default size, using LocationToScreen as the top-left corner.
        /// </summary>
        private Bitmap GetButtonImage()
        {
            Bitmap i = new Bitmap(Width, Height);
            Graphics g = Graphics.FromImage(i);
            g.CompositingQuality = System.Drawing.Drawing2D.CompositingQuality.HighQuality;
            g.CopyFromScreen(LocationToScreen.X, LocationToScreen.Y, 0, 0, new Size(Width, Height));
            return i;
        }
        private void ModelButton_Load(object sender, EventArgs e)
        {
            // The Tag holds the ModelPicture address; without one, the resource image stays.
            if (modPicBox.Tag != null)
            {
                // The fetch runs off the UI thread so a slow address does not freeze the form.
                Task.Factory.StartNew(() =>
                {
                    UrlToImage(modPicBox.Tag.ToString());
                });
                // This runs at once, not after the task finishes loading the image.
                modPicBox.Invalidate();
            }
        }
        /// <summary>
        /// Despite its name, this string overload calls UrlToImage synchronously on the calling
        /// thread.
        /// </summary>
        private void BeginInvoke(string url)
        {
            UrlToImage(url);
        }
        private void ModVersion_TextChanged(object sender, EventArgs e)
        {
            // Keeps the label right-aligned inside the picture box as its auto-size width changes:
            // with a box 130 wide and a label 54 wide, X becomes 76.
            ModVersion.Location = new Point(modPicBox.Width - ModVersion.Width, ModVersion.Location.Y);
        }

        Point MouseDownPoint;
        bool MouseIsDown, MouseIsMove;
        ModelButton TheClick;


        private void ModelButton_MouseDown(object sender, DuiMouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                MouseIsDown = true;
                MouseDownPoint = e.Location;
                // The cast assumes the sender is a ModelButton; the handler is attached only to
                // this card's MouseDown.
                TheClick = (ModelButton)sender;
            }
        }

        private void ModelButton_MouseMove(object sender, DuiMouseEventArgs e)
        {
        }

        private void ModelButton_MouseUp(object sender, DuiMouseEventArgs e)
        {
        }

        private void DownloadBar_ValueChanged(object sender, EventArgs e)
        {
            DuiProgressBar db = (DuiProgressBar)sender;
            // At the maximum, IsDownloaded hides the bar and resets it to 0.
            if (db.Value == db.Maximum)
            {
                IsDownloaded = true;
            }
        }

        public event EventHandler BindingContextChanged;

        protected virtual void OnBindingContextChanged(EventArgs e)
        {
            BindingContextChanged?.Invoke(this, e);
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [EditorBrowsable(EditorBrowsableState.Advanced)]
        [Browsable(false)]
        BindingContext IBindableComponent.BindingContext
        {
            // The explicit interface member means the context is reachable only through
            // IBindableComponent, and it is created on first read.
            get => _bindingContext ?? (_bindingContext = new BindingContext());
            set
            {
                // Re-assigning the same context raises no BindingContextChanged.
                if (_bindingContext == value) return;
                _bindingContext = value;
                OnBindingContextChanged(EventArgs.Empty);
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        [ParenthesizePropertyName(true)]
        [RefreshProperties(RefreshProperties.All)]
        public ControlBindingsCollection DataBindings
        {
            // The bindings collection is created once, on first access, with this card as its
            // owner.
            get => _dataBinding ?? (_dataBinding = new ControlBindingsCollection(this));
        }

        private void ModelButton_MouseDoubleClick(object sender, DuiMouseEventArgs e)
        {
        }

        private void ModelButton_MouseClick(object sender, DuiMouseEventArgs e)
        {
        }

        /// <summary>
        /// Selection toggles the background between blue and transparent.
        /// </summary>
        private void ModelButton_IsSelectedChanged(object sender, EventArgs e)
        {
            if (IsSelected)
            {
                BackColor = Color.Blue;
            }
            else
            {
                BackColor = Color.Transparent;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds a 130×130 picture box at (3,3) holding the version label and the hidden download
        /// button, with the progress bar and name label below it, inside a 136×156 card. Layout is
        /// suspended while all handlers are wired.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ModelButton));
            this.modPicBox = new DSkin.DirectUI.DuiPictureBox();
            this.ModVersion = new DSkin.DirectUI.DuiLabel();
            this.downBtn = new DSkin.DirectUI.DuiButton();
            this.ModName = new DSkin.DirectUI.DuiLabel();
            this.DownloadBar = new DSkin.DirectUI.DuiProgressBar();
            this.modPicBox.SuspendLayout();
            this.SuspendLayout();
            // 
            // modPicBox
            // 
            this.modPicBox.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.modPicBox.AutoSize = false;
            this.modPicBox.BackColor = System.Drawing.Color.Silver;
            this.modPicBox.Controls.AddRange(new DSkin.DirectUI.DuiBaseControl[] { this.ModVersion, this.downBtn });
            this.modPicBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.modPicBox.Image = ((System.Drawing.Image)(resources.GetObject("modPicBox.Image")));
            this.modPicBox.Images = new System.Drawing.Image[] { ((System.Drawing.Image)(resources.GetObject("modPicBox.Images"))) };
            this.modPicBox.Location = new System.Drawing.Point(3, 3);
            this.modPicBox.Name = "modPicBox";
            this.modPicBox.Size = new System.Drawing.Size(130, 130);
            this.modPicBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.modPicBox.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.modPicBox_MouseEnter);
            this.modPicBox.MouseLeave += new System.EventHandler(this.modPicBox_MouseLeave);
            // 
            // ModVersion
            // 
            this.ModVersion.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right;
            this.ModVersion.AutoSize = true;
            this.ModVersion.BackColor = System.Drawing.Color.FromArgb(108, 108, 108, 108);
            this.ModVersion.DesignModeCanResize = false;
            this.ModVersion.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ModVersion.Location = new System.Drawing.Point(77, 116);
            this.ModVersion.Name = "ModVersion";
            this.ModVersion.Size = new System.Drawing.Size(54, 16);
            this.ModVersion.Text = "未知版本";
            this.ModVersion.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.ModVersion.TextChanged += new System.EventHandler(this.ModVersion_TextChanged);
            // 
            // downBtn
            // 
            this.downBtn.AdaptImage = true;
            this.downBtn.AutoSize = true;
            this.downBtn.BaseColor = System.Drawing.Color.FromArgb(100, 213, 85, 0);
            this.downBtn.ButtonBorderWidth = 0;
            this.downBtn.DesignModeCanResize = false;
            this.downBtn.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.downBtn.HoverColor = System.Drawing.Color.Empty;
            this.downBtn.IsPureColor = true;
            this.downBtn.Location = new System.Drawing.Point(-1, -1);
            this.downBtn.Name = "downBtn";
            this.downBtn.PressColor = System.Drawing.Color.Empty;
            this.downBtn.Radius = 0;
            this.downBtn.Size = new System.Drawing.Size(54, 16);
            this.downBtn.TabStop = false;
            this.downBtn.Text = "我要下载";
            this.downBtn.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.downBtn.Visible = false;
            this.downBtn.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.downBtn_MouseClick);
            // 
            // ModName
            // 
            this.ModName.Anchor = System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right;
            this.ModName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ModName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ModName.Location = new System.Drawing.Point(0, 137);
            this.ModName.Name = "ModName";
            this.ModName.Size = new System.Drawing.Size(136, 16);
            this.ModName.Text = "未命名模型";
            this.ModName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // DownloadBar
            // 
            this.DownloadBar.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.DownloadBar.ForeColors = new System.Drawing.Color[] { System.Drawing.Color.DarkTurquoise };
            this.DownloadBar.ForeColorsAngle = 90F;
            this.DownloadBar.Location = new System.Drawing.Point(0, 133);
            this.DownloadBar.Name = "DownloadBar";
            this.DownloadBar.Size = new System.Drawing.Size(136, 23);
            this.DownloadBar.Text = "0%";
            this.DownloadBar.ValueChanged += new System.EventHandler(this.DownloadBar_ValueChanged);
            // 
            // ModelButton
            // 
            this.BaseColor = System.Drawing.Color.Gray;
            this.ButtonBorderColor = System.Drawing.Color.FromArgb(252, 252, 252);
            this.ButtonBorderWidth = 0;
            this.Controls.AddRange(new DSkin.DirectUI.DuiBaseControl[] { this.DownloadBar, this.modPicBox, this.ModName });
            this.HoverColor = System.Drawing.Color.FromArgb(100, 0, 187, 156);
            this.IsPureColor = true;
            this.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.PressColor = System.Drawing.Color.FromArgb(0, 187, 156);
            this.Radius = 3;
            this.Size = new System.Drawing.Size(136, 156);
            this.TabStop = false;
            this.IsSelectedChanged += new System.EventHandler(this.ModelButton_IsSelectedChanged);
            this.MouseMove += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.ModelButton_MouseMove);
            this.MouseDown += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.ModelButton_MouseDown);
            this.MouseUp += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.ModelButton_MouseUp);
            this.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.ModelButton_MouseClick);
            this.MouseDoubleClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.ModelButton_MouseDoubleClick);
            this.Load += new System.EventHandler(this.ModelButton_Load);
            this.modPicBox.ResumeLayout();
            this.ResumeLayout();
        }
    }
}
