namespace ModelsLib.SyviTroControlsEX
{
    partial class MainBar
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DSkin.DirectUI.DuiButton UserLogin;
        private DSkin.DirectUI.DuiButton Online;
        private DSkin.DirectUI.DuiButton Offline;
        private DSkin.DirectUI.DuiButton SettingButton;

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
            this.UserLogin = new DSkin.DirectUI.DuiButton();
            this.Online = new DSkin.DirectUI.DuiButton();
            this.Offline = new DSkin.DirectUI.DuiButton();
            this.SettingButton = new DSkin.DirectUI.DuiButton();
            this.SuspendLayout();
            // 
            // UserLogin
            // 
            this.UserLogin.AdaptImage = true;
            this.UserLogin.DesignModeCanMove = false;
            this.UserLogin.DesignModeCanResize = false;
            this.UserLogin.Dock = System.Windows.Forms.DockStyle.Top;
            this.UserLogin.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UserLogin.HoverColor = System.Drawing.Color.Empty;
            this.UserLogin.Location = new System.Drawing.Point(0, 0);
            this.UserLogin.MouseEventBubble = false;
            this.UserLogin.Name = "UserLogin";
            this.UserLogin.NormalImage = global::ModelsLib.Properties.Resources.user;
            this.UserLogin.PressColor = System.Drawing.Color.Empty;
            this.UserLogin.Size = new System.Drawing.Size(46, 46);
            this.UserLogin.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.UserLogin.IsSelectedChanged += new System.EventHandler(this.Btn_IsSelectedChanged);
            this.UserLogin.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.Selected_MouseClick);
            // 
            // Online
            // 
            this.Online.AdaptImage = true;
            this.Online.DesignModeCanMove = false;
            this.Online.DesignModeCanResize = false;
            this.Online.Dock = System.Windows.Forms.DockStyle.Top;
            this.Online.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Online.HoverColor = System.Drawing.Color.Empty;
            this.Online.Location = new System.Drawing.Point(0, 46);
            this.Online.MouseEventBubble = false;
            this.Online.Name = "Online";
            this.Online.NormalImage = global::ModelsLib.Properties.Resources.cloud;
            this.Online.PressColor = System.Drawing.Color.Empty;
            this.Online.Size = new System.Drawing.Size(46, 46);
            this.Online.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Online.IsSelectedChanged += new System.EventHandler(this.Btn_IsSelectedChanged);
            this.Online.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.Selected_MouseClick);
            // 
            // Offline
            // 
            this.Offline.AdaptImage = true;
            this.Offline.DesignModeCanMove = false;
            this.Offline.DesignModeCanResize = false;
            this.Offline.Dock = System.Windows.Forms.DockStyle.Top;
            this.Offline.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Offline.HoverColor = System.Drawing.Color.Empty;
            this.Offline.Location = new System.Drawing.Point(0, 92);
            this.Offline.MouseEventBubble = false;
            this.Offline.Name = "Offline";
            this.Offline.NormalImage = global::ModelsLib.Properties.Resources.local;
            this.Offline.PressColor = System.Drawing.Color.Empty;
            this.Offline.Size = new System.Drawing.Size(46, 46);
            this.Offline.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.Offline.IsSelectedChanged += new System.EventHandler(this.Btn_IsSelectedChanged);
            this.Offline.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.Selected_MouseClick);
            // 
            // SettingButton
            // 
            this.SettingButton.AdaptImage = true;
            this.SettingButton.DesignModeCanMove = false;
            this.SettingButton.DesignModeCanResize = false;
            this.SettingButton.Dock = System.Windows.Forms.DockStyle.Top;
            this.SettingButton.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SettingButton.HoverColor = System.Drawing.Color.Empty;
            this.SettingButton.Location = new System.Drawing.Point(0, 138);
            this.SettingButton.MouseEventBubble = false;
            this.SettingButton.Name = "SettingButton";
            this.SettingButton.NormalImage = global::ModelsLib.Properties.Resources.option;
            this.SettingButton.PressColor = System.Drawing.Color.Empty;
            this.SettingButton.Size = new System.Drawing.Size(46, 46);
            this.SettingButton.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.SettingButton.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.SettingButton_MouseClick);
            // 
            // MainBar
            // 
            this.Controls.AddRange(new DSkin.DirectUI.DuiBaseControl[] {
            this.UserLogin,
            this.Online,
            this.Offline,
            this.SettingButton});
            this.DesignModeCanMove = false;
            this.DesignModeCanResize = false;
            this.Dock = System.Windows.Forms.DockStyle.Left;
            this.MouseEventBubble = false;
            this.Size = new System.Drawing.Size(46, 324);
            this.Load += new System.EventHandler(this.MainBar_Load);
            this.ResumeLayout();

        }

        #endregion
    }
}
