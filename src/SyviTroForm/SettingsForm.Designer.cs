namespace ModelsLib.SyviTroForm
{
    partial class SettingsForm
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
            this.ResourceGroup = new ModelsLib.SyviTroControlsEX.SettingGroupLabel();
            this.ResourcePathLabel = new DSkin.Controls.DSkinLabel();
            this.ResourcePathBox = new System.Windows.Forms.TextBox();
            this.ChooseButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // ResourceGroup
            // 
            this.ResourceGroup.GroupName = "资源设置";
            this.ResourceGroup.Location = new System.Drawing.Point(12, 12);
            this.ResourceGroup.Name = "ResourceGroup";
            this.ResourceGroup.Size = new System.Drawing.Size(352, 26);
            this.ResourceGroup.TabIndex = 0;
            // 
            // ResourcePathLabel
            // 
            this.ResourcePathLabel.AutoSize = true;
            this.ResourcePathLabel.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ResourcePathLabel.Location = new System.Drawing.Point(15, 54);
            this.ResourcePathLabel.Name = "ResourcePathLabel";
            this.ResourcePathLabel.Size = new System.Drawing.Size(65, 12);
            this.ResourcePathLabel.TabIndex = 1;
            this.ResourcePathLabel.Text = "资源文件夹：";
            // 
            // ResourcePathBox
            // 
            this.ResourcePathBox.Location = new System.Drawing.Point(15, 74);
            this.ResourcePathBox.Name = "ResourcePathBox";
            this.ResourcePathBox.ReadOnly = true;
            this.ResourcePathBox.Size = new System.Drawing.Size(270, 21);
            this.ResourcePathBox.TabIndex = 2;
            // 
            // ChooseButton
            // 
            this.ChooseButton.Location = new System.Drawing.Point(291, 73);
            this.ChooseButton.Name = "ChooseButton";
            this.ChooseButton.Size = new System.Drawing.Size(73, 23);
            this.ChooseButton.TabIndex = 3;
            this.ChooseButton.Text = "更改...";
            this.ChooseButton.Click += new System.EventHandler(this.ChooseButton_Click);
            // 
            // SettingsForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(380, 120);
            this.Controls.Add(this.ChooseButton);
            this.Controls.Add(this.ResourcePathBox);
            this.Controls.Add(this.ResourcePathLabel);
            this.Controls.Add(this.ResourceGroup);
            this.Name = "SettingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "设置";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private ModelsLib.SyviTroControlsEX.SettingGroupLabel ResourceGroup;
        private DSkin.Controls.DSkinLabel ResourcePathLabel;
        private System.Windows.Forms.TextBox ResourcePathBox;
        private System.Windows.Forms.Button ChooseButton;
    }
}
