namespace JalroRo.SyviTroControls
{
    partial class FeedbackControl
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private DSkin.DirectUI.DuiLabel FeedbackLabel;
        private DSkin.DirectUI.DuiComboBox TitleList;
        private DSkin.DirectUI.DuiLabel TitleLabel;
        private DSkin.DirectUI.DuiTextBox FeedbackTextBox;
        private DSkin.DirectUI.DuiButton FeedbackPOST;
        private DSkin.DirectUI.DuiLabel TextBoxNum;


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
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.FeedbackLabel = new DSkin.DirectUI.DuiLabel();
            this.TitleList = new DSkin.DirectUI.DuiComboBox();
            this.TitleLabel = new DSkin.DirectUI.DuiLabel();
            this.FeedbackTextBox = new DSkin.DirectUI.DuiTextBox();
            this.FeedbackPOST = new DSkin.DirectUI.DuiButton();
            this.TextBoxNum = new DSkin.DirectUI.DuiLabel();
            this.TitleList.InnerListBox.BeginInit();
            // 
            // FeedbackLabel
            // 
            this.FeedbackLabel.AutoSize = true;
            this.FeedbackLabel.DesignModeCanResize = false;
            this.FeedbackLabel.Font = new System.Drawing.Font("微软雅黑", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FeedbackLabel.Location = new System.Drawing.Point(18, 16);
            this.FeedbackLabel.Name = "FeedbackLabel";
            this.FeedbackLabel.Size = new System.Drawing.Size(244, 24);
            this.FeedbackLabel.Text = "您有什么问题或建议想对我们说?";
            // 
            // TitleList
            // 
            this.TitleList.AdaptImage = true;
            this.TitleList.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TitleList.HoverColor = System.Drawing.Color.Empty;
            // 
            // 
            // 
            this.TitleList.InnerListBox.BackColor = System.Drawing.Color.Transparent;
            this.TitleList.InnerListBox.Location = new System.Drawing.Point(0, 0);
            this.TitleList.InnerListBox.Name = "";
            this.TitleList.InnerListBox.ScrollBarWidth = 12;
            this.TitleList.InnerListBox.TabIndex = 0;
            this.TitleList.InnerListBox.Value = 0D;
            this.TitleList.IsDrawText = false;
            this.TitleList.Location = new System.Drawing.Point(119, 48);
            this.TitleList.Name = "TitleList";
            this.TitleList.PressColor = System.Drawing.Color.Empty;
            this.TitleList.Size = new System.Drawing.Size(240, 22);
            this.TitleList.StringToItems = "产品建议\r\n更新失败\r\nBUG提交\r\n其他问题";
            this.TitleList.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // 
            // 
            this.TitleList.ToolStripDropDown.BorderColor = System.Drawing.Color.DarkGray;
            this.TitleList.ToolStripDropDown.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.TitleList.ToolStripDropDown.MinimumSize = new System.Drawing.Size(18, 18);
            this.TitleList.ToolStripDropDown.Name = "";
            this.TitleList.ToolStripDropDown.Padding = new System.Windows.Forms.Padding(0);
            this.TitleList.ToolStripDropDown.Resizable = false;
            this.TitleList.ToolStripDropDown.ResizeGridColor = System.Drawing.Color.FromArgb(((int)(((byte)(125)))), ((int)(((byte)(125)))), ((int)(((byte)(125)))));
            this.TitleList.ToolStripDropDown.ResizeGridSize = new System.Drawing.Size(16, 16);
            this.TitleList.ToolStripDropDown.Size = new System.Drawing.Size(18, 18);
            this.TitleList.ToolStripDropDown.WhereIsResizeGrid = DSkin.ResizeGridLocation.BottomRight;
            // 
            // TitleLabel
            // 
            this.TitleLabel.AutoSize = true;
            this.TitleLabel.DesignModeCanResize = false;
            this.TitleLabel.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TitleLabel.Location = new System.Drawing.Point(18, 49);
            this.TitleLabel.Name = "TitleLabel";
            this.TitleLabel.Size = new System.Drawing.Size(92, 21);
            this.TitleLabel.Text = "请选择标题：";
            // 
            // FeedbackTextBox
            // 
            this.FeedbackTextBox.AllowPasteImage = false;
            this.FeedbackTextBox.AutoSize = false;
            this.FeedbackTextBox.BackColor = System.Drawing.Color.Gainsboro;
            // 
            // 
            // 
            this.FeedbackTextBox.Borders.AllColor = System.Drawing.Color.Gray;
            this.FeedbackTextBox.Borders.BottomColor = System.Drawing.Color.Gray;
            this.FeedbackTextBox.Borders.LeftColor = System.Drawing.Color.Gray;
            this.FeedbackTextBox.Borders.RightColor = System.Drawing.Color.Gray;
            this.FeedbackTextBox.Borders.TopColor = System.Drawing.Color.Gray;
            this.FeedbackTextBox.Controls.AddRange(new DSkin.DirectUI.DuiBaseControl[] {
            this.FeedbackTextBox.InnerScrollBar});
            this.FeedbackTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.FeedbackTextBox.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FeedbackTextBox.Location = new System.Drawing.Point(21, 80);
            this.FeedbackTextBox.MaxLength = 255;
            this.FeedbackTextBox.Multiline = true;
            this.FeedbackTextBox.Name = "FeedbackTextBox";
            this.FeedbackTextBox.Size = new System.Drawing.Size(338, 153);
            this.FeedbackTextBox.TextChanged += new System.EventHandler(this.FeedbackTextBox_TextChanged);
            // 
            // FeedbackPOST
            // 
            this.FeedbackPOST.AdaptImage = true;
            this.FeedbackPOST.BaseColor = System.Drawing.Color.Gray;
            this.FeedbackPOST.Enabled = false;
            this.FeedbackPOST.Font = new System.Drawing.Font("微软雅黑", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FeedbackPOST.ForeColor = System.Drawing.Color.DimGray;
            this.FeedbackPOST.HoverColor = System.Drawing.Color.Empty;
            this.FeedbackPOST.Location = new System.Drawing.Point(272, 245);
            this.FeedbackPOST.Name = "FeedbackPOST";
            this.FeedbackPOST.PressColor = System.Drawing.Color.Empty;
            this.FeedbackPOST.Size = new System.Drawing.Size(87, 28);
            this.FeedbackPOST.Text = "提交问题";
            this.FeedbackPOST.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.FeedbackPOST.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.FeedbackPOST_MouseClick);
            this.FeedbackPOST.EnabledChanged += new System.EventHandler(this.FeedbackPOST_EnabledChanged);
            // 
            // TextBoxNum
            // 
            this.TextBoxNum.AutoSize = true;
            this.TextBoxNum.DesignModeCanResize = false;
            this.TextBoxNum.Font = new System.Drawing.Font("微软雅黑", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TextBoxNum.ForeColor = System.Drawing.Color.DarkGray;
            this.TextBoxNum.Location = new System.Drawing.Point(21, 251);
            this.TextBoxNum.Name = "TextBoxNum";
            this.TextBoxNum.Size = new System.Drawing.Size(88, 18);
            this.TextBoxNum.Text = "剩余字符：255";
            // 
            // FeedbackControl
            // 
            this.BackColor = System.Drawing.Color.White;
            this.Controls.AddRange(new DSkin.DirectUI.DuiBaseControl[] {
            this.FeedbackLabel,
            this.TitleLabel,
            this.TitleList,
            this.FeedbackPOST,
            this.TextBoxNum,
            this.FeedbackTextBox});
            this.Size = new System.Drawing.Size(380, 290);
            this.Load += new System.EventHandler(this.FeedbackControl_Load);
            this.TitleList.InnerListBox.EndInit();

        }

        #endregion

    }
}
