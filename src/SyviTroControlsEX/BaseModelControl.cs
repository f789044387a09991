/*
 * Shows one model as a list item: its cover image with a version strip over it and its name below,
 * filled from a ModelProperties object or from a path turned into one. Selection only swaps the
 * back colour. A left press records a small threshold box around the press point, and the first
 * mouse move that leaves it starts a drag of the model's file path through the hosting list box.
 * The same move then passes the file on through MmdDrop, or marks the file as missing. The release
 * reports a missing file and resets all gesture state.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using ModelsLib.SyvitroClass;

namespace ModelsLib.SyviTroControlsEX
{
    public partial class BaseModelControl : DSkin.Controls.DSkinListItemTemplate
    {
        /// <summary>
        /// 构造函数
        /// </summary>
        public BaseModelControl()
        {
            InitializeComponent();
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="files">文件路径</param>
        public BaseModelControl(string files) : this(new ModelProperties(files))
        {
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="mp">模型属性对象</param>
        public BaseModelControl(ModelProperties mp)
        {
            InitializeComponent();
            // The id is kept as text; the control only stores and returns it.
            id = mp.id.ToString();
            name = mp.name;
            file = mp.path;
            // A version of 0 leaves the designer's default text "未知版本" in the version label.
            if (mp.version != 0)
            {
                version = mp.version.ToString();
            }
            // Without an existing cover file, the designer's loading image stays in place.
            // Image.FromFile keeps the file open for as long as the image lives.
            if (File.Exists(mp.picture))
            {
                picture = Image.FromFile(mp.picture);
            }
        }

        /// <summary>
        /// 保存在列表的序位值
        /// </summary>
        private string _id = string.Empty;

        public string id
        {
            set
            {
                if (value != _id)
                {
                    _id = value;
                }
            }
            get
            {
                return _id;
            }
        }

        /// <summary>
        /// 模型名称
        /// </summary>
        public string name
        {
            // Backed by the name label's text, so reading and writing go straight to what is on
            // screen.
            set
            {
                if(value != ModelName.Text)
                {
                    ModelName.Text = value;
                }
            }
            get
            {
                return ModelName.Text;
            }
        }

        /// <summary>
        /// 模型封面路径
        /// </summary>
        public Image picture
        {
            // Holds an Image, not a path; it reads and writes the picture box directly.
            get
            {
                return Picture.Image;
            }
            set
            {
                if(value != Picture.Image)
                {
                    Picture.Image = value;
                }
            }
        }

        /// <summary>
        /// 模型版本
        /// </summary>
        public string version
        {
            get
            {
                return Version.Text;
            }
            // Backed by the version label, which is docked to the bottom of the picture box.
            set
            {
                if (value != Version.Text)
                {
                    Version.Text = value;
                }
            }
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        private bool IsExists = true;

        /// <summary>
        /// 模型文件路径
        /// </summary>
        private string _file = string.Empty;

        public string file
        {
            // This path is both the drag payload and the file checked for existence when a drag
            // starts.
            set
            {
                if(value != _file)
                {
                    _file = value;
                }
            }
            get
            {
                return _file;
            }
        }

        /// <summary>
        /// Exposes the name label itself, so callers can restyle it or read it directly.
        /// </summary>
        public DSkin.DirectUI.DuiLabel getNameLabel
        {
            get
            {
                return ModelName;
            }
        }

        /// <summary>
        /// Runs on each selection change; deselecting restores the same ScrollBar colour the
        /// designer sets.
        /// </summary>
        private void BaseModelControl_IsSelectedChanged(object sender, EventArgs e)
        {
            if (IsSelected)
            {
                this.BackColor = Color.FromArgb(0, 100, 100);
            }
            else
            {
                this.BackColor = Color.FromKnownColor(System.Drawing.KnownColor.ScrollBar);
            }
        }

        /// <summary>
        /// 是否按下，避免移动与松开冲突
        /// </summary>
        private bool IsDown = false;

        /// <summary>
        /// 是否移动
        /// </summary>
        private bool IsMove = false;

        protected override void OnMouseDown(DSkin.DirectUI.DuiMouseEventArgs e)
        {
            base.OnMouseDown(e);

            // Only the left button arms a drag; other buttons leave the threshold box empty, so
            // moves do nothing.
            if(e.Button == MouseButtons.Left)
            {
                System.Console.WriteLine(string.Format("\r\n按下了{0}", this.name));
                IsDown = true;
                Size dragSize = SystemInformation.DragSize;
                // The box is centred on the press point; with a 4x4 drag size and a press at
                // (50,60) it spans (48,58) to (52,62), so the drag starts only once the pointer
                // leaves that square.
                _dragOriginBox = new Rectangle(new Point(e.X - (dragSize.Width / 2), e.Y - (dragSize.Height / 2)), dragSize);
            }
        }

        protected override void OnMouseUp(DSkin.DirectUI.DuiMouseEventArgs e)
        {
            base.OnMouseUp(e);
            System.Console.WriteLine(string.Format("释放了{0}",this.name));
            // The message needs all of a missing file, a left release, a prior left press and a
            // move past the threshold in this gesture.
            if(IsExists == false)
            {
                if(e.Button == MouseButtons.Left && IsDown == true && IsMove == true)
                {
                    MessageBox.Show(string.Format("{0}\r\n未找到此文件!", file));
                }
            }
            // Reset per gesture, so the next press must rebuild the box before a drag can start
            // and look for the file again.
            _dragOriginBox = Rectangle.Empty;
            IsDown = false;
            IsMove = false;
            IsExists = true;
        }

        /// <summary>
        /// 拖放区域
        /// </summary>
        private Rectangle _dragOriginBox = Rectangle.Empty;

        protected override void OnMouseMove(DSkin.DirectUI.DuiMouseEventArgs e)
        {
            base.OnMouseMove(e);

            // An empty box means no left press is armed, or a drag already started during this
            // press.
            if (_dragOriginBox != Rectangle.Empty && !_dragOriginBox.Contains(e.X, e.Y))
            {
                System.Console.WriteLine(string.Format("移动了{0}", this.name));
                IsMove = true;

                // The host must be a DSkinListBox; the cast throws for any other host.
                DSkin.Controls.DSkinListBox list = (DSkin.Controls.DSkinListBox)this.HostControl;

                string[] files = new string[] { file };

                // The path is also left on the list's parent Tag, where other code can pick it up.
                list.Parent.Tag = file;

                if (files != null)
                {
                    IDataObject dataObject = new DataObject(DataFormats.FileDrop, files);
                    dataObject.SetData(System.Windows.Forms.DataFormats.FileDrop, files);
                    // The path is copied into the drag data before this existence check, so the
                    // check decides only whether the handoff runs.
                    if (File.Exists(files[0]))
                    {
                        files[0] = string.Empty;
                        list.DoDragDrop(dataObject, DragDropEffects.None);
                        // The handoff runs after the list's DoDragDrop call returns and needs a
                        // nonzero handle from MaxForm.
                        IntPtr MaxHwnd = MaxForm.GetMaxHwnd();
                        if(MaxHwnd != IntPtr.Zero)
                        {
                            MmdDrop.DropFile(MaxHwnd, new MmdDropFile(file));
                        }
                        else
                        {
                            MessageBox.Show("文件只能拖放到max内!");
                        }
                    }
                    else
                    {
                        // Read by OnMouseUp, which shows the missing-file message and then sets
                        // this back to true.
                        IsExists = false;
                    }
                }
                // Clearing the box limits each press to one drag attempt, however far the pointer
                // moves.
                _dragOriginBox = Rectangle.Empty;
            }
        }
    }
}
