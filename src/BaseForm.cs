/*
 * A shared skinned window built on DSkinForm: fixed size, not resizable, borderless, with rounded
 * corners and a shadow. The constructor applies all of these designer settings. Dispose frees the
 * designer container before handing off to the base form.
 */
using DSkin.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModelsLib
{
    public partial class BaseForm : DSkinForm
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        public BaseForm()
        {
            InitializeComponent();
        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // The null check keeps Dispose from failing when no designer container was created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BaseForm));
            this.SuspendLayout();
            // 
            // this
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Silver;
            this.BorderWidth = 0;
            this.CanResize = false;
            this.ClientSize = new System.Drawing.Size(284, 262);
            this.DoubleClickMaximized = false;
            this.DragChangeBackImage = false;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.InheritTheme = true;
            this.Name = "BaseForm";
            this.Padding = new System.Windows.Forms.Padding(-3);
            this.Radius = 3;
            this.ShowShadow = true;
            this.Text = "BaseForm";
            this.ResumeLayout(false);

        }

        #endregion
    }
}
