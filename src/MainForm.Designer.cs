namespace ModelsLib
{
    partial class MainForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.mainBar = new ModelsLib.SyviTroControlsEX.MainBar();
            this.ClassList = new DSkin.Controls.DSkinListBox();
            this.ClassMenu = new DSkin.Controls.DSkinContextMenuStrip();
            this.AddItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SelectNameLabel = new DSkin.Controls.DSkinLabel();
            this.ModelsList = new DSkin.Controls.DSkinListBox();
            this.ClassList.BeginInit();
            this.ClassMenu.SuspendLayout();
            this.ModelsList.BeginInit();
            this.SuspendLayout();
            // 
            // mainBar
            // 
            this.mainBar.BackColor = System.Drawing.Color.DimGray;
            this.mainBar.Location = new System.Drawing.Point(0, 0);
            this.mainBar.Name = "mainBar";
            this.mainBar.Size = new System.Drawing.Size(46, 560);
            // 
            // ClassList
            // 
            this.ClassList.BackColor = System.Drawing.Color.Silver;
            this.ClassList.ContextMenuStrip = this.ClassMenu;
            this.ClassList.Dock = System.Windows.Forms.DockStyle.Left;
            this.ClassList.Location = new System.Drawing.Point(46, 0);
            this.ClassList.Name = "ClassList";
            this.ClassList.SelectionMode = DSkin.Controls.SelectionModes.None;
            this.ClassList.Size = new System.Drawing.Size(200, 560);
            this.ClassList.TabIndex = 1;
            // 
            // ClassMenu
            // 
            this.ClassMenu.Arrow = System.Drawing.Color.Black;
            this.ClassMenu.Back = System.Drawing.Color.White;
            this.ClassMenu.BackRadius = 4;
            this.ClassMenu.Base = System.Drawing.Color.FromArgb(((int)(((byte)(105)))), ((int)(((byte)(200)))), ((int)(((byte)(254)))));
            this.ClassMenu.DropDownImageSeparator = System.Drawing.Color.FromArgb(((int)(((byte)(197)))), ((int)(((byte)(197)))), ((int)(((byte)(197)))));
            this.ClassMenu.Fore = System.Drawing.Color.Black;
            this.ClassMenu.HoverFore = System.Drawing.Color.White;
            this.ClassMenu.ItemAnamorphosis = true;
            this.ClassMenu.ItemBorder = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ClassMenu.ItemBorderShow = true;
            this.ClassMenu.ItemHover = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ClassMenu.ItemPressed = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ClassMenu.ItemRadius = 4;
            this.ClassMenu.ItemRadiusStyle = ((DSkin.Common.RoundStyle)((((DSkin.Common.RoundStyle.TopLeft | DSkin.Common.RoundStyle.TopRight) 
            | DSkin.Common.RoundStyle.BottomLeft) 
            | DSkin.Common.RoundStyle.BottomRight)));
            this.ClassMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.AddItem});
            this.ClassMenu.ItemSplitter = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(148)))), ((int)(((byte)(212)))));
            this.ClassMenu.Name = "ClassMenu";
            this.ClassMenu.RadiusStyle = ((DSkin.Common.RoundStyle)((((DSkin.Common.RoundStyle.TopLeft | DSkin.Common.RoundStyle.TopRight) 
            | DSkin.Common.RoundStyle.BottomLeft) 
            | DSkin.Common.RoundStyle.BottomRight)));
            this.ClassMenu.Size = new System.Drawing.Size(123, 26);
            this.ClassMenu.SkinAllColor = true;
            this.ClassMenu.TitleAnamorphosis = true;
            this.ClassMenu.TitleColor = System.Drawing.Color.FromArgb(((int)(((byte)(209)))), ((int)(((byte)(228)))), ((int)(((byte)(236)))));
            this.ClassMenu.TitleRadius = 4;
            this.ClassMenu.TitleRadiusStyle = ((DSkin.Common.RoundStyle)((((DSkin.Common.RoundStyle.TopLeft | DSkin.Common.RoundStyle.TopRight) 
            | DSkin.Common.RoundStyle.BottomLeft) 
            | DSkin.Common.RoundStyle.BottomRight)));
            // 
            // AddItem
            // 
            this.AddItem.Name = "AddItem";
            this.AddItem.Size = new System.Drawing.Size(122, 22);
            this.AddItem.Text = "添加分组";
            this.AddItem.Click += new System.EventHandler(this.AddItem_Click);
            // 
            // SelectNameLabel
            // 
            this.SelectNameLabel.Dock = System.Windows.Forms.DockStyle.Top;
            this.SelectNameLabel.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SelectNameLabel.Location = new System.Drawing.Point(246, 0);
            this.SelectNameLabel.Name = "SelectNameLabel";
            this.SelectNameLabel.Padding = new System.Windows.Forms.Padding(6, 0, 0, 0);
            this.SelectNameLabel.Size = new System.Drawing.Size(638, 30);
            this.SelectNameLabel.TabIndex = 2;
            this.SelectNameLabel.Text = "请选择分类";
            this.SelectNameLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // ModelsList
            // 
            this.ModelsList.BackColor = System.Drawing.Color.WhiteSmoke;
            this.ModelsList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ModelsList.Location = new System.Drawing.Point(246, 30);
            this.ModelsList.Name = "ModelsList";
            this.ModelsList.SelectionMode = DSkin.Controls.SelectionModes.One;
            this.ModelsList.Size = new System.Drawing.Size(638, 530);
            this.ModelsList.TabIndex = 3;
            this.ModelsList.Ulmul = true;
            // 
            // MainForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(884, 560);
            this.Controls.Add(this.ModelsList);
            this.Controls.Add(this.SelectNameLabel);
            this.Controls.Add(this.ClassList);
            this.Controls.Add(this.mainBar);
            this.Name = "MainForm";
            this.Text = "模型库";
            this.ClassList.EndInit();
            this.ClassMenu.ResumeLayout(false);
            this.ModelsList.EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private ModelsLib.SyviTroControlsEX.MainBar mainBar;
        private DSkin.Controls.DSkinListBox ClassList;
        private DSkin.Controls.DSkinContextMenuStrip ClassMenu;
        private System.Windows.Forms.ToolStripMenuItem AddItem;
        private DSkin.Controls.DSkinLabel SelectNameLabel;
        private DSkin.Controls.DSkinListBox ModelsList;
    }
}
