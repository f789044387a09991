/*
 * Draws a 352x26 header for a settings group: a caption at the left and a 5-pixel dark grey bar
 * after it. The bar is anchored on all four sides, so it widens with the control. GroupName reads
 * and writes the caption text.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DSkin.Controls;

namespace ModelsLib.SyviTroControlsEX
{
    public class SettingGroupLabel : DSkinUserControl
    {
        private DSkinLabel GroupText;
        private DSkinPictureBox dSkinPictureBox1;

        private System.ComponentModel.IContainer components = null;

        public SettingGroupLabel()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 组名称
        /// </summary>
        public string GroupName 
        {
            get { return GroupText.Text; }
            // An equal value is not reassigned, so the label is left untouched.
            set { if (GroupText.Text != value) { GroupText.Text = value; } }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region UI

        private void InitializeComponent()
        {
            this.GroupText = new DSkin.Controls.DSkinLabel();
            this.dSkinPictureBox1 = new DSkin.Controls.DSkinPictureBox();
            this.SuspendLayout();
            // 
            // GroupText
            // 
            this.GroupText.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left)));
            this.GroupText.AutoSize = false;
            this.GroupText.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.GroupText.Location = new System.Drawing.Point(3, 3);
            this.GroupText.Name = "GroupText";
            this.GroupText.Size = new System.Drawing.Size(102, 20);
            this.GroupText.TabIndex = 0;
            this.GroupText.Text = "SyviTro设置";
            this.GroupText.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // dSkinPictureBox1
            // 
            this.dSkinPictureBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dSkinPictureBox1.BackColor = System.Drawing.Color.DarkGray;
            this.dSkinPictureBox1.Image = null;
            this.dSkinPictureBox1.Images = null;
            this.dSkinPictureBox1.Interval = 40;
            this.dSkinPictureBox1.Location = new System.Drawing.Point(111, 10);
            this.dSkinPictureBox1.Name = "dSkinPictureBox1";
            this.dSkinPictureBox1.Size = new System.Drawing.Size(230, 5);
            this.dSkinPictureBox1.TabIndex = 1;
            this.dSkinPictureBox1.Text = "dSkinPictureBox1";
            // 
            // SettingGroupLabel
            // 
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.dSkinPictureBox1);
            this.Controls.Add(this.GroupText);
            this.Name = "SettingGroupLabel";
            this.Size = new System.Drawing.Size(352, 26);
            this.ResumeLayout(false);
        }

        #endregion
    }
}
