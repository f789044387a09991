namespace ModelsLib
{
    partial class Form1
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
            this.dSkinListBox1 = new DSkin.Controls.DSkinListBox();
            this.dSkinListBox1.BeginInit();
            this.SuspendLayout();
            // 
            // dSkinListBox1
            // 
            this.dSkinListBox1.AllowDrop = true;
            this.dSkinListBox1.BackColor = System.Drawing.Color.Transparent;
            this.dSkinListBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dSkinListBox1.EnabledFloat = true;
            this.dSkinListBox1.Location = new System.Drawing.Point(1, 27);
            this.dSkinListBox1.Name = "dSkinListBox1";
            this.dSkinListBox1.ScrollBarWidth = 12;
            this.dSkinListBox1.SelectionMode = DSkin.Controls.SelectionModes.Multiple;
            this.dSkinListBox1.Size = new System.Drawing.Size(763, 465);
            this.dSkinListBox1.TabIndex = 0;
            this.dSkinListBox1.Text = "dSkinListBox1";
            this.dSkinListBox1.Ulmul = true;
            this.dSkinListBox1.Value = 0D;
            this.dSkinListBox1.ItemSelectedChanged += new System.EventHandler<DSkin.DirectUI.DuiControlEventArgs>(this.dSkinListBox1_ItemSelectedChanged);
            this.dSkinListBox1.ItemClick += new System.EventHandler<DSkin.Controls.ItemClickEventArgs>(this.dSkinListBox1_ItemClick);
            this.dSkinListBox1.GiveFeedback += new System.Windows.Forms.GiveFeedbackEventHandler(this.dSkinListBox1_GiveFeedback);
            this.dSkinListBox1.QueryContinueDrag += new System.Windows.Forms.QueryContinueDragEventHandler(this.dSkinListBox1_QueryContinueDrag);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(765, 493);
            this.Controls.Add(this.dSkinListBox1);
            this.Name = "Form1";
            this.Padding = new System.Windows.Forms.Padding(-3);
            this.Text = "Form1";
            this.Load += new System.EventHandler(this.Form1_Load);
            this.dSkinListBox1.EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DSkin.Controls.DSkinListBox dSkinListBox1;
    }
}
