/*
 * Two DirectUI row controls make up a two-level category list: MCItem is a collapsible main
 * category that holds MCSubItem children in a BindingList, and MCSubItem is a selectable
 * subcategory row. Clicking a main row toggles IsSelected, which serves as its expanded state and
 * shows or hides every child, while the bracketed count label follows each list change. Each row's
 * context menu adds, renames or deletes categories, writing the change through
 * SyvitroClass.ModelDataBase keyed by the integer held in Tag. Sub-item selection is shared across
 * rows through SelectItem.SelectedMCSubItem, and a sub-item can import .max files into the form's
 * models list box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DSkin.DirectUI;
using DSkin.Controls;
using DSkin.Common;


namespace ModelsLib.SyviTroControlsEX
{
    /// <summary>
    /// 主分类项
    /// </summary>
    public class MCItem : DuiBaseControl
    {


         public MCItem()
        {
            this.InitializeComponent();
            // Subscribing here means the count and hiding logic runs for every change to the list,
            // including changes made directly through the public SubItems field.
            this.SubItems.ListChanged += SubItems_ListChanged;
        }

        /// <summary>
        ///子项变化后更新数量，未展开时隐藏子项
        /// </summary>
        private void SubItems_ListChanged(object sender, ListChangedEventArgs e)
        {
            // The label shows the current child count, e.g. three children give "[3]".
            this.SubItemCount.Text = "[" + this.SubItems.Count + "]";
            // A child added while this item is collapsed starts hidden, so it appears only when
            // the item is expanded.
            if (!this.IsSelected)
            {
                this.SubItems[e.NewIndex].Visible = false;
            }
        }


        /// <summary>
        /// 主分类名
        /// </summary>
        public string ItemName { get { return ThisName.Text; }         
                                 set { if (ThisName.Text != value) { ThisName.Text = value; } } }

        /// <summary>
        /// Callers can change this list directly, but only Add also sets the child's Item
        /// back-reference, which MCSubItem's delete handler uses.
        /// </summary>
        public BindingList<MCSubItem> SubItems = new BindingList<MCSubItem>();

        /// <summary>
        /// 添加子分类
        /// </summary>
        public void Add(MCSubItem sub)
        {
            this.SubItems.Add(sub);
            // The back-reference is set after the list add, so the ListChanged handler has already
            // run for this child.
            sub.Item = this;
        }

        /// <summary>
        /// 删除子分类
        /// </summary>
        public void Remove(MCSubItem sub)
        {
            this.SubItems.Remove(sub);
        }




        /// <summary>
        /// 鼠标进入处理事件
        /// </summary>
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            this.BackColor = Color.FromArgb(100, 0, 100, 100);
        }

        /// <summary>
        /// 鼠标离开处事件
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {


            // Resets to Silver, the same colour InitializeComponent sets, which discards the hover
            // tint.
            this.BackColor = Color.Silver;
        }

        protected override void OnMouseDown(DuiMouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button == MouseButtons.Left)
            {

                // For a main item IsSelected means expanded; toggling it raises IsSelectedChanged,
                // which updates the icon and child visibility.
                this.IsSelected = !this.IsSelected; 
            }
        }
 
        /// <summary>
        /// 分类列表是否展开
        /// </summary>
        private void MCItem_IsSelectedChanged(object sender, EventArgs e)
        {
            if (this.IsSelected)
            {
                this.duiPictureBox1.Image = global::ModelsLib.Properties.Resources.openNode;
                foreach (MCSubItem sub in this.SubItems)
                {
                    sub.Visible = true;
                }
            }
            else
            {
                this.duiPictureBox1.Image = global::ModelsLib.Properties.Resources.closeNode;
                foreach (MCSubItem sub in this.SubItems)
                {
                    sub.Visible = false;
                }
            }
        }




        private void AddSubItem_Click(object sender, EventArgs e)
        {
            // Creates the database record under the parent id parsed from Tag, so Tag must hold an
            // integer string or int.Parse throws.
            int subid = SyvitroClass.ModelDataBase.AddClass("新分类", int.Parse(this.Tag.ToString()));
            DSkinListBox ThisLB = FormClass.GetClassList;
            MCSubItem sub = new MCSubItem();
            
            sub.SubItemName = "新分类";
            sub.Tag = subid;
            // Add runs before the list box insert so the new child gets its Item reference and is
            // hidden if this item is collapsed.
            Add(sub);

            // The new row goes directly below this row, e.g. a parent at index 4 inserts at 5,
            // ahead of existing children.
            ThisLB.Items.Insert(ThisLB.Items.IndexOf(this) + 1, sub);
        }

        private void DeleteItem_Click(object sender, EventArgs e)
        {
            // Children are disposed first, then this row, and then the database record is deleted
            // with false, where sub-item deletes pass true.
            foreach (MCSubItem sub in this.SubItems)
            {
                sub.Dispose();
            }
            this.Dispose();
            SyvitroClass.ModelDataBase.DeleteClass(int.Parse(this.Tag.ToString()), false);
        }

        private void ReNameItem_Click(object sender, EventArgs e)
        {

            // Renaming works by laying a text box over the name label and committing when that box
            // loses focus.
            DuiTextBox ReNameBox = new DuiTextBox();

            ReNameBox.Text = this.ItemName;
            ReNameBox.Size = this.ThisName.Size;
            ReNameBox.Location = this.ThisName.Location;
            ReNameBox.BackColor = Color.LightGray;
            // Count() on a string counts its characters, so the caret goes to the end, e.g. index
            // 6 for "Chairs".
            ReNameBox.CaretIndex = this.ItemName.Count();
            ReNameBox.SelectAll();
            ReNameBox.FocusedChanged += ReNameBox_FocusedChanged;
            this.Controls.Add(ReNameBox);
            ReNameBox.MouseEventBubble = false;
            ReNameBox.Focus();
            
        }

        private void ReNameBox_FocusedChanged(object sender, EventArgs e)
        {
            DuiTextBox reBox = (DuiTextBox)sender;
            // Only a loss of focus ends editing; gaining focus does nothing.
            if (!reBox.Focused)
            {
                // BeginInvoke queues the commit, so the box is disposed after this focus event
                // returns rather than while it is still being raised.
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    // Unchanged or empty text writes nothing, but the box is still removed.
                    if (reBox.Text != this.ItemName && reBox.Text != "")
                    {
                        this.ItemName = reBox.Text;
                        SyvitroClass.ModelDataBase.RenameClass(int.Parse(this.Tag.ToString()), reBox.Text, false);
                    }
                    reBox.Dispose();
                }));
            }
        }




        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ThisName = new DSkin.DirectUI.DuiLabel();
            this.duiPictureBox1 = new DSkin.DirectUI.DuiPictureBox();
            this.SubItemCount = new DSkin.DirectUI.DuiLabel();
            this.ItemMenu = new DSkin.Controls.DSkinContextMenuStrip();
            this.ReNameItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AddSubItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ItemMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ThisName
            // 
            this.ThisName.DesignModeCanMove = false;
            this.ThisName.DesignModeCanResize = false;
            this.ThisName.Dock = System.Windows.Forms.DockStyle.Left;
            this.ThisName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ThisName.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.ThisName.Location = new System.Drawing.Point(20, 0);
            this.ThisName.Name = "ThisName";
            this.ThisName.Size = new System.Drawing.Size(110, 25);
            this.ThisName.Text = "Dui设计模式";
            this.ThisName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // duiPictureBox1
            // 
            this.duiPictureBox1.AutoSize = false;
            this.duiPictureBox1.DesignModeCanMove = false;
            this.duiPictureBox1.DesignModeCanResize = false;
            this.duiPictureBox1.Dock = System.Windows.Forms.DockStyle.Left;
            this.duiPictureBox1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiPictureBox1.Image = global::ModelsLib.Properties.Resources.closeNode;
            this.duiPictureBox1.Images = new System.Drawing.Image[]{ global::ModelsLib.Properties.Resources.closeNode};
            this.duiPictureBox1.Location = new System.Drawing.Point(0, 0);
            this.duiPictureBox1.Name = "duiPictureBox1";
            this.duiPictureBox1.Size = new System.Drawing.Size(20, 25);
            this.duiPictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            // 
            // SubItemCount
            // 
            this.SubItemCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SubItemCount.ForeColor = System.Drawing.SystemColors.ActiveCaptionText;
            this.SubItemCount.Location = new System.Drawing.Point(130, 0);
            this.SubItemCount.Name = "SubItemCount";
            this.SubItemCount.Size = new System.Drawing.Size(50, 25);
            this.SubItemCount.Text = "[0]";
            this.SubItemCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ItemMenu
            // 
            this.ItemMenu.Arrow = System.Drawing.Color.Black;
            this.ItemMenu.Back = System.Drawing.Color.White;
            this.ItemMenu.BackRadius = 4;
            this.ItemMenu.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.ItemMenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.ItemMenu.Fore = System.Drawing.Color.Black;
            this.ItemMenu.HoverFore = System.Drawing.Color.White;
            this.ItemMenu.ItemAnamorphosis = true;
            this.ItemMenu.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ItemMenu.ItemBorderShow = true;
            this.ItemMenu.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ItemMenu.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ItemMenu.ItemRadius = 4;
            this.ItemMenu.ItemRadiusStyle = ((DSkin.Common.RoundStyle)(((((RoundStyle.TopLeft | RoundStyle.TopRight) 
            | RoundStyle.BottomLeft) 
            | RoundStyle.BottomRight))));
            this.ItemMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddSubItem,
            this.ReNameItem,
            this.DeleteItem});
            this.ItemMenu.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ItemMenu.Name = "ItemMenu";
            this.ItemMenu.RadiusStyle = ((DSkin.Common.RoundStyle)(((((RoundStyle.TopLeft | RoundStyle.TopRight) 
            | RoundStyle.BottomLeft) 
            | RoundStyle.BottomRight))));
            this.ItemMenu.Size = new System.Drawing.Size(123, 70);
            this.ItemMenu.SkinAllColor = true;
            this.ItemMenu.TitleAnamorphosis = true;
            this.ItemMenu.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.ItemMenu.TitleRadius = 4;
            this.ItemMenu.TitleRadiusStyle = ((DSkin.Common.RoundStyle)(((((RoundStyle.TopLeft | RoundStyle.TopRight) 
            | RoundStyle.BottomLeft) 
            | RoundStyle.BottomRight))));
            // 
            // ReNameItem
            // 
            this.ReNameItem.Name = "ReNameItem";
            this.ReNameItem.Size = new System.Drawing.Size(122, 22);
            this.ReNameItem.Text = "重命名组";
            this.ReNameItem.Click += new System.EventHandler(this.ReNameItem_Click);
            // 
            // DeleteItem
            // 
            this.DeleteItem.Name = "DeleteItem";
            this.DeleteItem.Size = new System.Drawing.Size(122, 22);
            this.DeleteItem.Text = "删除该组";
            this.DeleteItem.Click += new System.EventHandler(this.DeleteItem_Click);
            // 
            // AddSubItem
            // 
            this.AddSubItem.Name = "AddSubItem";
            this.AddSubItem.Size = new System.Drawing.Size(122, 22);
            this.AddSubItem.Text = "添加分类";
            this.AddSubItem.Click += new System.EventHandler(this.AddSubItem_Click);
            // 
            // MCItem
            // 
            this.BackColor = System.Drawing.Color.Silver;
            this.Borders.BottomColor = System.Drawing.Color.LightGray;
            this.Borders.TopColor = System.Drawing.Color.LightGray;
            
            this.ContextMenuStrip = this.ItemMenu;
            this.Controls.AddRange(new DSkin.DirectUI.DuiBaseControl[] {
                                         this.duiPictureBox1,
                                         this.ThisName,
                                         this.SubItemCount});
            this.MouseEventBubble = false;
            this.Size = new System.Drawing.Size(180, 25);
            this.IsSelectedChanged += new System.EventHandler(this.MCItem_IsSelectedChanged);
            this.ItemMenu.ResumeLayout(false);
            this.ResumeLayout();

        }
        #endregion

        private IContainer components = null;
        private DuiLabel ThisName;
        private DuiPictureBox duiPictureBox1;
        private DuiLabel SubItemCount;
        private DSkinContextMenuStrip ItemMenu;
        private ToolStripMenuItem ReNameItem;
        private ToolStripMenuItem DeleteItem;
        private ToolStripMenuItem AddSubItem;
    }



    /// <summary>
    /// 子分类项
    /// </summary>
    public class MCSubItem : DuiBaseControl
    {
        public MCSubItem()
        {
            this.InitializeComponent();
        }
        /// <summary>
        /// Set only by MCItem.Add; DeleteSubItem_Click calls Remove through it.
        /// </summary>
        public MCItem Item;
        /// <summary>
        /// 子分类名
        /// </summary>
        public string SubItemName { get { return ThisName.Text; } set { if (ThisName.Text != value) { ThisName.Text = value; } } }
        /// <summary>
        /// 模型数量
        /// </summary>
        public string Count { get { return ModelsCount.Text; } set { if (ModelsCount.Text != value) { ModelsCount.Text = value; } } }

        /// <summary>
        /// 鼠标进入处理事件
        /// </summary>
        protected override void OnMouseEnter(MouseEventArgs e)
        {
            // The hover tint applies only to unselected rows, so a selected row keeps its darker
            // alpha 200 background.
            if (!this.IsSelected)
            {
                this.BackColor = Color.FromArgb(100, 0, 100, 100);
            }
        }

        /// <summary>
        /// 鼠标离开处事件
        /// </summary>
        protected override void OnMouseLeave(EventArgs e)
        {
            if (!this.IsSelected)
            {
                this.BackColor = Color.Transparent;
            }
        }
        protected override void OnMouseClick(DuiMouseEventArgs e)
        {
            base.OnMouseClick(e);
            // Keeps a single selection: the previous sub-item is deselected first, and clicking
            // the already selected row does nothing.
            if (SelectItem.SelectedMCSubItem != this)
            {
                if (SelectItem.SelectedMCSubItem != null)
                {
                    SelectItem.SelectedMCSubItem.IsSelected = false;
                }
                this.IsSelected = true;
            }
        }

        private void MCSubItem_IsSelectedChanged(object sender, EventArgs e)
        {
            if (this.IsSelected)
            {

                // The shared selection is recorded in this change handler, so every path that sets
                // IsSelected to true updates it; deselecting leaves it unchanged until the next
                // selection replaces it.
                SelectItem.SelectedMCSubItem = this;

                this.BackColor = Color.FromArgb(200, 0, 100, 100);
                // Passes the selected subcategory's name to the main form.
                FormClass.GetForm.SelectName = this.SubItemName;
                
            }
            else
            {
                this.BackColor = Color.Transparent;
            }

        }

        private void DeleteSubItem_Click(object sender, EventArgs e)
        {
            // Removing the row from its parent updates the parent's count label; the record is
            // deleted with true, where main-item deletes pass false.
            this.Item.Remove(this);
            this.Dispose();
            SyvitroClass.ModelDataBase.DeleteClass(int.Parse(this.Tag.ToString()), true);
        }

        private void ReNameSubItem_Click(object sender, EventArgs e)
        {
            DuiTextBox ReNameBox = new DuiTextBox();

            ReNameBox.Text = this.SubItemName;
            ReNameBox.Size = this.ThisName.Size;
            ReNameBox.Location = this.ThisName.Location;
            ReNameBox.BackColor = Color.LightGray;
            ReNameBox.CaretIndex = this.SubItemName.Count();
            ReNameBox.SelectAll();
            ReNameBox.FocusedChanged += ReNameBox_FocusedChanged;
            this.Controls.Add(ReNameBox);
            ReNameBox.MouseEventBubble = false;
            ReNameBox.Focus();

        }

        /// <summary>
        /// Same commit flow as MCItem's rename: it acts on focus loss, is queued through
        /// BeginInvoke, and writes only non-empty changed text.
        /// </summary>
        private void ReNameBox_FocusedChanged(object sender, EventArgs e)
        {
            DuiTextBox reBox = (DuiTextBox)sender;
            if (!reBox.Focused)
            {
                this.BeginInvoke(new MethodInvoker(() =>
                {
                    if (reBox.Text != this.SubItemName && reBox.Text!="")
                    {
                        this.SubItemName = reBox.Text;
                        // Passes true for a subcategory rename, where the main-item rename passes
                        // false.
                        SyvitroClass.ModelDataBase.RenameClass(int.Parse(this.Tag.ToString()), reBox.Text, true);
                    }
                    reBox.Dispose();
                }));
            }
        }

        /// <summary>
        /// 添加模型到分类
        /// </summary>
        private void AddModelsMenuItem_Click(object sender, EventArgs e)
        {
            OpenFileDialog openfile = new OpenFileDialog();
            openfile.Filter = "max files (*.max)|*.max|All files (*.*)|*.*";
            openfile.Multiselect = true;

            if (openfile.ShowDialog() == DialogResult.OK)
            {
                // The models list box's Tag supplies the category id for every imported file.
                DSkinListBox listBox = FormClass.GetForm.getModelsListBox;

                foreach (string fileName in openfile.FileNames)
                {
                    // The comparison is case-sensitive, so a file picked under "All files" with an
                    // ".MAX" extension is skipped.
                    if (System.IO.Path.GetExtension(fileName) == ".max")
                    {
                        SyvitroClass.ModelProperties modelPro = new SyvitroClass.ModelProperties(fileName);
                        if (listBox != null)
                        {

                            // An id of 0 is treated as a duplicate file; any other id is stored on
                            // the model before its control is added to the list.
                            int id = SyvitroClass.ModelDataBase.AddModel(int.Parse(listBox.Tag.ToString()), 1, modelPro);
                            if (id == 0)
                            {
                                MessageBox.Show(String.Format("{0}\r\n该文件已存在,请勿重复添加!",fileName));
                            }
                            else
                            {
                                modelPro.id = id;
                                BaseModelControl model = new BaseModelControl(modelPro);
                                listBox.Items.Add(model);
                            }
                        }
                        else
                        {
                            // Shown once for each selected .max file while the form has no models
                            // list box.
                            MessageBox.Show("请先选择分类在添加模型!");
                        }
                    }
                }
            }
            // The dialog is disposed whether or not the user confirmed it.
            openfile.Dispose();
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.ThisName = new DuiLabel();
            this.ModelsCount = new DuiLabel();
            this.SubItemMenu = new DSkinContextMenuStrip();
            this.ReNameSubItem = new ToolStripMenuItem();
            this.DeleteSubItem = new ToolStripMenuItem();
            this.AddModelsMenuItem = new ToolStripMenuItem();
            this.HeadColor = new DuiBaseControl();
            this.SubItemMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // ThisName
            // 
            this.ThisName.Anchor = ((AnchorStyles.Top | AnchorStyles.Bottom)| AnchorStyles.Left);
            this.ThisName.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ThisName.Location = new System.Drawing.Point(20, 0);
            this.ThisName.Name = "ThisName";
            this.ThisName.Size = new System.Drawing.Size(110, 20);
            this.ThisName.Text = "Dui设计模式";
            this.ThisName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ModelsCount
            // 
            this.ModelsCount.DesignModeCanMove = false;
            this.ModelsCount.DesignModeCanResize = false;
            this.ModelsCount.Dock = System.Windows.Forms.DockStyle.Right;
            this.ModelsCount.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ModelsCount.Location = new System.Drawing.Point(130, 0);
            this.ModelsCount.Name = "ModelsCount";
            this.ModelsCount.Size = new System.Drawing.Size(50, 20);
            this.ModelsCount.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SubItemMenu
            // 
            this.SubItemMenu.Arrow = System.Drawing.Color.Black;
            this.SubItemMenu.Back = System.Drawing.Color.White;
            this.SubItemMenu.BackRadius = 4;
            this.SubItemMenu.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.SubItemMenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.SubItemMenu.Fore = System.Drawing.Color.Black;
            this.SubItemMenu.HoverFore = System.Drawing.Color.White;
            this.SubItemMenu.ItemAnamorphosis = true;
            this.SubItemMenu.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.SubItemMenu.ItemBorderShow = true;
            this.SubItemMenu.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.SubItemMenu.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.SubItemMenu.ItemRadius = 4;
            this.SubItemMenu.ItemRadiusStyle = ((DSkin.Common.RoundStyle)(((((RoundStyle.TopLeft | RoundStyle.TopRight) 
            | RoundStyle.BottomLeft) 
            | RoundStyle.BottomRight))));
            this.SubItemMenu.Items.AddRange(new ToolStripItem[] {
            this.ReNameSubItem,
            this.DeleteSubItem,
            this.AddModelsMenuItem});
            this.SubItemMenu.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.SubItemMenu.Name = "SubItemMenu";
            this.SubItemMenu.RadiusStyle = ((DSkin.Common.RoundStyle)(((((RoundStyle.TopLeft | RoundStyle.TopRight) 
            | RoundStyle.BottomLeft) 
            | RoundStyle.BottomRight))));
            this.SubItemMenu.Size = new System.Drawing.Size(137, 70);
            this.SubItemMenu.SkinAllColor = true;
            this.SubItemMenu.TitleAnamorphosis = true;
            this.SubItemMenu.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.SubItemMenu.TitleRadius = 4;
            this.SubItemMenu.TitleRadiusStyle = ((DSkin.Common.RoundStyle)(((((RoundStyle.TopLeft | RoundStyle.TopRight) 
            | RoundStyle.BottomLeft) 
            | RoundStyle.BottomRight))));
            // 
            // ReNameSubItem
            // 
            this.ReNameSubItem.Name = "ReNameSubItem";
            this.ReNameSubItem.Size = new System.Drawing.Size(136, 22);
            this.ReNameSubItem.Text = "重命名分类";
            this.ReNameSubItem.Click += new System.EventHandler(this.ReNameSubItem_Click);
            // 
            // DeleteSubItem
            // 
            this.DeleteSubItem.Name = "DeleteSubItem";
            this.DeleteSubItem.Size = new System.Drawing.Size(136, 22);
            this.DeleteSubItem.Text = "删除该分类";
            this.DeleteSubItem.Click += new System.EventHandler(this.DeleteSubItem_Click);
            // 
            // AddModelsMenuItem
            // 
            this.AddModelsMenuItem.Name = "AddModelsMenuItem";
            this.AddModelsMenuItem.Size = new System.Drawing.Size(136, 22);
            this.AddModelsMenuItem.Text = "添加模型";
            this.AddModelsMenuItem.Click += new System.EventHandler(this.AddModelsMenuItem_Click);
            // 
            // HeadColor
            // 
            this.HeadColor.AutoSize = false;
            this.HeadColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(0)))), ((int)(((byte)(100)))), ((int)(((byte)(100)))));
            this.HeadColor.DesignModeCanMove = false;
            this.HeadColor.DesignModeCanResize = false;
            this.HeadColor.Dock = System.Windows.Forms.DockStyle.Left;
            this.HeadColor.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.HeadColor.Location = new System.Drawing.Point(0, 0);
            this.HeadColor.Name = "HeadColor";
            this.HeadColor.Size = new System.Drawing.Size(5, 20);
            // 
            // MCSubItem
            // 
            this.ContextMenuStrip = this.SubItemMenu;
            this.Controls.AddRange(new DSkin.DirectUI.DuiBaseControl[] {
                                         this.ThisName,
                                         this.ModelsCount,
                                         this.HeadColor});
            this.Size = new System.Drawing.Size(180, 20);
            this.IsSelectedChanged += new System.EventHandler(this.MCSubItem_IsSelectedChanged);
            this.SubItemMenu.ResumeLayout(false);
            this.ResumeLayout();

        }
        #endregion



        private IContainer components = null;
        private DuiLabel ThisName;
        private DuiLabel ModelsCount;
        private DSkinContextMenuStrip SubItemMenu;
        private ToolStripMenuItem DeleteSubItem;
        private ToolStripMenuItem ReNameSubItem;
        private DuiBaseControl HeadColor;
        private ToolStripMenuItem AddModelsMenuItem;
    }
}
