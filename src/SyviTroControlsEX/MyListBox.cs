/*
 * An empty DSkin user control of 718×451 pixels, with nothing beyond construction and disposal.
 */
using DSkin.Controls;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModelsLib.SyviTroControlsEX
{
    public class MyListBox : DSkinUserControl
    {
        private System.ComponentModel.IContainer components = null;

        public MyListBox()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets only the name and size, then resumes layout without forcing a pass.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // MyListBox
            // 
            this.Name = "MyListBox";
            this.Size = new System.Drawing.Size(718, 451);
            this.ResumeLayout(false);
        }
    }
}
