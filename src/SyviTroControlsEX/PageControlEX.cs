/*
 * Builds a 450x30 pager strip. From left to right it holds first and previous buttons, a jump box
 * with a GO button inside it, a page-count label, then next and last buttons. Typing in the jump
 * box is limited to digits and backspace. Pressing Enter in the box calls the same handler that
 * the GO button's click uses.
 */
using DSkin.Common;
using DSkin.DirectUI;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ModelsLib.SyviTroControlsEX
{
    public class PageControlEX : DuiBaseControl
    {
        /// <summary>
        /// 首页
        /// </summary>
        private DuiButton btn_first;
        /// <summary>
        /// 前一页
        /// </summary>
        private DuiButton btn_prev;
        /// <summary>
        /// 后一页
        /// </summary>
        private DuiButton btn_next;
        /// <summary>
        /// 尾页
        /// </summary>
        private DuiButton btn_last;
        /// <summary>
        /// 跳转页
        /// </summary>
        private DuiTextBox txt_jump;
        /// <summary>
        /// 跳转触发
        /// </summary>
        private DuiButton btn_go;
        /// <summary>
        /// 总页数显示
        /// </summary>
        private DuiLabel duiLabel1;

        private System.ComponentModel.IContainer components = null;

        public PageControlEX()
        {
            InitializeComponent();
        }
        /// <summary>
        /// 输入框输入限制只能是数字
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_jump_KeyPress(object sender, KeyPressEventArgs e)
        {
            //防止输入的不是正数时，程序死机或出错。
            if (!char.IsNumber(e.KeyChar) && e.KeyChar != (char)Keys.Back) //退格键
            {
                // Marking the key handled drops the character, so with MaxLength 4 typed input
                // stays at most four digits, for example up to 9999.
                e.Handled = true;
            }
        }
        /// <summary>
        /// 判断用户是否按了回车
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txt_jump_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Null sender and args are passed here, so the GO handler must not read either
                // one.
                btn_go_MouseClick(null, null);
            }
        }

        private void btn_go_MouseClick(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {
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

        /// <summary>
        /// Each item docks right, and the start locations (121, 170, 219, 300, 354, 403) set the
        /// left-to-right order. btn_go is a child of txt_jump and docks left inside it, while the
        /// page number stays right-aligned.
        /// </summary>
        private void InitializeComponent()
        {
            this.btn_first = new DSkin.DirectUI.DuiButton();
            this.btn_prev = new DSkin.DirectUI.DuiButton();
            this.btn_next = new DSkin.DirectUI.DuiButton();
            this.btn_last = new DSkin.DirectUI.DuiButton();
            this.txt_jump = new DSkin.DirectUI.DuiTextBox();
            this.btn_go = new DSkin.DirectUI.DuiButton();
            this.duiLabel1 = new DSkin.DirectUI.DuiLabel();
            ((DSkin.DirectUI.DuiBaseControl)(this.txt_jump)).SuspendLayout();
            this.SuspendLayout();
            // 
            // btn_first
            // 
            this.btn_first.AdaptImage = true;
            this.btn_first.BaseColor = System.Drawing.Color.Gray;
            this.btn_first.DesignModeCanMove = false;
            this.btn_first.DesignModeCanResize = false;
            this.btn_first.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_first.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_first.HoverColor = System.Drawing.Color.Empty;
            this.btn_first.Location = new System.Drawing.Point(121, 2);
            this.btn_first.Margin = new System.Windows.Forms.Padding(2);
            this.btn_first.Name = "btn_first";
            this.btn_first.PressColor = System.Drawing.Color.Empty;
            this.btn_first.Radius = 5;
            this.btn_first.Size = new System.Drawing.Size(45, 26);
            this.btn_first.Text = "首页";
            this.btn_first.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_prev
            // 
            this.btn_prev.AdaptImage = true;
            this.btn_prev.BaseColor = System.Drawing.Color.Gray;
            this.btn_prev.DesignModeCanMove = false;
            this.btn_prev.DesignModeCanResize = false;
            this.btn_prev.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_prev.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_prev.HoverColor = System.Drawing.Color.Empty;
            this.btn_prev.Location = new System.Drawing.Point(170, 2);
            this.btn_prev.Margin = new System.Windows.Forms.Padding(2);
            this.btn_prev.Name = "btn_prev";
            this.btn_prev.PressColor = System.Drawing.Color.Empty;
            this.btn_prev.Radius = 5;
            this.btn_prev.Size = new System.Drawing.Size(45, 26);
            this.btn_prev.Text = "上一页";
            this.btn_prev.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_next
            // 
            this.btn_next.AdaptImage = true;
            this.btn_next.BaseColor = System.Drawing.Color.Gray;
            this.btn_next.DesignModeCanMove = false;
            this.btn_next.DesignModeCanResize = false;
            this.btn_next.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_next.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_next.HoverColor = System.Drawing.Color.Empty;
            this.btn_next.Location = new System.Drawing.Point(354, 2);
            this.btn_next.Margin = new System.Windows.Forms.Padding(2);
            this.btn_next.Name = "btn_next";
            this.btn_next.PressColor = System.Drawing.Color.Empty;
            this.btn_next.Radius = 5;
            this.btn_next.Size = new System.Drawing.Size(45, 26);
            this.btn_next.Text = "下一页";
            this.btn_next.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btn_last
            // 
            this.btn_last.AdaptImage = true;
            this.btn_last.BaseColor = System.Drawing.Color.Gray;
            this.btn_last.DesignModeCanMove = false;
            this.btn_last.DesignModeCanResize = false;
            this.btn_last.Dock = System.Windows.Forms.DockStyle.Right;
            this.btn_last.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_last.HoverColor = System.Drawing.Color.Empty;
            this.btn_last.Location = new System.Drawing.Point(403, 2);
            this.btn_last.Margin = new System.Windows.Forms.Padding(2);
            this.btn_last.Name = "btn_last";
            this.btn_last.PressColor = System.Drawing.Color.Empty;
            this.btn_last.Radius = 5;
            this.btn_last.Size = new System.Drawing.Size(45, 26);
            this.btn_last.Text = "末页";
            this.btn_last.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // txt_jump
            // 
            this.txt_jump.AutoSize = false;
            this.txt_jump.BackgroundRender.BorderColor = System.Drawing.Color.LightSeaGreen;
            this.txt_jump.BackgroundRender.Radius = 5;
            this.txt_jump.BackgroundRender.RenderBorders = true;
            this.txt_jump.Controls.AddRange(new DSkin.DirectUI.DuiBaseControl[] {
            this.btn_go});
            this.txt_jump.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.txt_jump.DesignModeCanMove = false;
            this.txt_jump.DesignModeCanResize = false;
            this.txt_jump.Dock = System.Windows.Forms.DockStyle.Right;
            this.txt_jump.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.txt_jump.InnerScrollBar.AutoSize = false;
            this.txt_jump.InnerScrollBar.DesignModeCanSelect = false;
            this.txt_jump.InnerScrollBar.Location = new System.Drawing.Point(67, 0);
            this.txt_jump.InnerScrollBar.Name = "";
            this.txt_jump.InnerScrollBar.ScrollBarPartitionWidth = new System.Windows.Forms.Padding(0, 0, 0, 0);
            this.txt_jump.InnerScrollBar.Size = new System.Drawing.Size(10, 22);
            this.txt_jump.InnerScrollBar.Visible = false;
            this.txt_jump.Location = new System.Drawing.Point(219, 4);
            this.txt_jump.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.txt_jump.MaxLength = 4;
            this.txt_jump.Name = "txt_jump";
            this.txt_jump.ShowScrollBar = false;
            this.txt_jump.Size = new System.Drawing.Size(77, 22);
            this.txt_jump.Text = "1";
            this.txt_jump.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txt_jump.KeyDown += new System.EventHandler<System.Windows.Forms.KeyEventArgs>(this.txt_jump_KeyDown);
            this.txt_jump.KeyPress += new System.EventHandler<System.Windows.Forms.KeyPressEventArgs>(this.txt_jump_KeyPress);
            // 
            // btn_go
            // 
            this.btn_go.AdaptImage = true;
            this.btn_go.BaseColor = System.Drawing.Color.Gray;
            this.btn_go.DesignModeCanMove = false;
            this.btn_go.DesignModeCanResize = false;
            this.btn_go.Dock = System.Windows.Forms.DockStyle.Left;
            this.btn_go.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn_go.HoverColor = System.Drawing.Color.Empty;
            this.btn_go.Location = new System.Drawing.Point(0, 0);
            this.btn_go.Name = "btn_go";
            this.btn_go.PressColor = System.Drawing.Color.Empty;
            this.btn_go.Radius = 5;
            this.btn_go.Size = new System.Drawing.Size(30, 22);
            this.btn_go.Text = "GO";
            this.btn_go.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.btn_go.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.btn_go_MouseClick);
            // 
            // duiLabel1
            // 
            this.duiLabel1.DesignModeCanMove = false;
            this.duiLabel1.DesignModeCanResize = false;
            this.duiLabel1.Dock = System.Windows.Forms.DockStyle.Right;
            this.duiLabel1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.duiLabel1.Location = new System.Drawing.Point(300, 4);
            this.duiLabel1.Margin = new System.Windows.Forms.Padding(2, 4, 2, 4);
            this.duiLabel1.Name = "duiLabel1";
            this.duiLabel1.Size = new System.Drawing.Size(50, 22);
            this.duiLabel1.Text = "/ 0页";
            this.duiLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // PageControlEX
            // 
            this.Controls.AddRange(new DSkin.DirectUI.DuiBaseControl[] {
            this.btn_last,
            this.btn_next,
            this.duiLabel1,
            this.txt_jump,
            this.btn_prev,
            this.btn_first});
            this.Size = new System.Drawing.Size(450, 30);
            ((DSkin.DirectUI.DuiBaseControl)(this.txt_jump)).ResumeLayout();
            this.ResumeLayout();
        }
        #endregion

    }
}
