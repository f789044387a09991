namespace ModelsLib.SyviTroControlsEX
{
    partial class BaseModelControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DSkin.DirectUI.DuiPictureBox Picture;
        private DSkin.DirectUI.DuiLabel Version;
        private DSkin.DirectUI.DuiLabel ModelName;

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
            this.Picture = new DSkin.DirectUI.DuiPictureBox();
            this.Version = new DSkin.DirectUI.DuiLabel();
            this.ModelName = new DSkin.DirectUI.DuiLabel();
            this.Picture.SuspendLayout();
            // 
            // Picture
            // 
            this.Picture.AutoSize = false;
            this.Picture.Controls.AddRange(new DSkin.DirectUI.DuiBaseControl[] {
            this.Version});
            this.Picture.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Picture.Image = global::ModelsLib.Properties.Resources.loading;
            this.Picture.Images = new System.Drawing.Image[] {
        global::ModelsLib.Properties.Resources.loading};
            this.Picture.Location = new System.Drawing.Point(3, 3);
            this.Picture.Name = "Picture";
            this.Picture.Size = new System.Drawing.Size(130, 130);
            this.Picture.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Normal;
            // 
            // Version
            // 
            this.Version.AutoSize = true;
            this.Version.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.Version.DesignModeCanMove = false;
            this.Version.DesignModeCanResize = false;
            this.Version.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.Version.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Version.Location = new System.Drawing.Point(0, 114);
            this.Version.Name = "Version";
            this.Version.Size = new System.Drawing.Size(54, 16);
            this.Version.Text = "未知版本";
            this.Version.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ModelName
            // 
            this.ModelName.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ModelName.Location = new System.Drawing.Point(0, 136);
            this.ModelName.Name = "ModelName";
            this.ModelName.Size = new System.Drawing.Size(136, 20);
            this.ModelName.Text = "未命名";
            this.ModelName.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // BaseModelControl
            // 
            this.BackColor = System.Drawing.SystemColors.ScrollBar;
            this.CanFocus = true;
            this.Controls.AddRange(new DSkin.DirectUI.DuiBaseControl[] {
            this.Picture,
            this.ModelName});
            this.Margin = new System.Windows.Forms.Padding(2, 2, 0, 2);
            this.MouseEventBubble = false;
            this.Size = new System.Drawing.Size(136, 156);
            this.IsSelectedChanged += new System.EventHandler(this.BaseModelControl_IsSelectedChanged);
            this.Picture.ResumeLayout();

        }

        #endregion
    }
}
