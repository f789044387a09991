namespace ModelsLib.SyviTroForm {
    partial class UserLoading {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserLoading));
            this.User_web = new System.Windows.Forms.WebBrowser();
            this.panel1 = new System.Windows.Forms.Panel();
            this.LoadingPanel = new DSkin.Controls.DSkinPanel();
            this.dSkinProgressIndicator1 = new DSkin.Controls.DSkinProgressIndicator();
            this.panel1.SuspendLayout();
            this.LoadingPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // User_web
            // 
            this.User_web.Location = new System.Drawing.Point(-47, -64);
            this.User_web.MinimumSize = new System.Drawing.Size(20, 20);
            this.User_web.Name = "User_web";
            this.User_web.ScrollBarsEnabled = false;
            this.User_web.Size = new System.Drawing.Size(707, 637);
            this.User_web.TabIndex = 0;
            this.User_web.TabStop = false;
            this.User_web.Url = new System.Uri("https://graph.qq.com/oauth2.0/authorize?response_type=code&client_id=YOUR_APP_ID&redi" +
                    "rect_uri=https://www.portal.example/Index/contentQQ&scope=get_user_info&state=/User/dm" +
                    "axLogin", System.UriKind.Absolute);
            this.User_web.DocumentCompleted += new System.Windows.Forms.WebBrowserDocumentCompletedEventHandler(this.User_web_DocumentCompleted);
            this.User_web.Navigating += new System.Windows.Forms.WebBrowserNavigatingEventHandler(this.User_web_Navigating);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.LoadingPanel);
            this.panel1.Controls.Add(this.User_web);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(1, 27);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(366, 320);
            this.panel1.TabIndex = 1;
            // 
            // LoadingPanel
            // 
            this.LoadingPanel.BackColor = System.Drawing.Color.White;
            this.LoadingPanel.Controls.Add(this.dSkinProgressIndicator1);
            this.LoadingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.LoadingPanel.Location = new System.Drawing.Point(0, 0);
            this.LoadingPanel.Name = "LoadingPanel";
            this.LoadingPanel.RightBottom = ((System.Drawing.Image)(resources.GetObject("LoadingPanel.RightBottom")));
            this.LoadingPanel.Size = new System.Drawing.Size(366, 320);
            this.LoadingPanel.TabIndex = 1;
            this.LoadingPanel.Text = "dSkinPanel1";
            this.LoadingPanel.Visible = false;
            // 
            // dSkinProgressIndicator1
            // 
            this.dSkinProgressIndicator1.AutoStart = true;
            this.dSkinProgressIndicator1.CircleColor = System.Drawing.Color.DeepSkyBlue;
            this.dSkinProgressIndicator1.CircleSize = 0.6F;
            this.dSkinProgressIndicator1.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.dSkinProgressIndicator1.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.dSkinProgressIndicator1.Location = new System.Drawing.Point(108, 83);
            this.dSkinProgressIndicator1.Name = "dSkinProgressIndicator1";
            this.dSkinProgressIndicator1.Percentage = 0F;
            this.dSkinProgressIndicator1.ShowText = true;
            this.dSkinProgressIndicator1.Size = new System.Drawing.Size(127, 127);
            this.dSkinProgressIndicator1.TabIndex = 0;
            this.dSkinProgressIndicator1.Text = "登陆中";
            this.dSkinProgressIndicator1.TextDisplay = DSkin.Controls.TextDisplayModes.Text;
            // 
            // UserLoading
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(368, 348);
            this.CloseBox.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.CloseBox.NormalColor = System.Drawing.Color.White;
            this.CloseBox.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.Controls.Add(this.panel1);
            this.IsLayeredWindowForm = false;
            this.MaxBox.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.MaxBox.NormalColor = System.Drawing.Color.White;
            this.MaxBox.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(368, 348);
            this.MinBox.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.MinBox.NormalColor = System.Drawing.Color.White;
            this.MinBox.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(368, 348);
            this.Name = "UserLoading";
            this.NormalBox.HoverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(40)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))), ((int)(((byte)(200)))));
            this.NormalBox.NormalColor = System.Drawing.Color.White;
            this.NormalBox.PressBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(122)))), ((int)(((byte)(204)))));
            this.Text = "用户登陆";
            this.Load += new System.EventHandler(this.UserLoading_Load);
            this.panel1.ResumeLayout(false);
            this.LoadingPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        public System.Windows.Forms.WebBrowser User_web;
        private System.Windows.Forms.Panel panel1;
        private DSkin.Controls.DSkinPanel LoadingPanel;
        private DSkin.Controls.DSkinProgressIndicator dSkinProgressIndicator1;
    }
}
