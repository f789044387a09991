/*
 * Lays out a 150x30 search strip: a text box with a search icon docked to its right edge, a plus
 * icon beside it, and a plain SearchBox control. Hovering the search icon switches its colour
 * between LightSkyBlue and LightSteelBlue.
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
    public class SearchBar : DuiBaseControl
    {
        private DuiTextBox SearchTextBox;
        private DuiIcon duiIcon1;
        private DuiIcon duiIcon2;
        private DuiBaseControl SearchBox;

        private System.ComponentModel.IContainer components = null;

        public SearchBar()
        {
            InitializeComponent();
        }

        private void duiIcon1_MouseClick(object sender, DSkin.DirectUI.DuiMouseEventArgs e)
        {

        }

        /// <summary>
        /// Casts sender to DuiIcon, so attach this only to DuiIcon events.
        /// </summary>
        private void duiIcon1_MouseEnter(object sender, MouseEventArgs e)
        {
            ((DuiIcon)sender).ForeColor = Color.LightSkyBlue;
        }

        /// <summary>
        /// Restores the LightSteelBlue that InitializeComponent gives duiIcon1 at start.
        /// </summary>
        private void duiIcon1_MouseLeave(object sender, EventArgs e)
        {
            ((DuiIcon)sender).ForeColor = Color.LightSteelBlue;
        }

        private void SearchBox_FocusedChanged(object sender, EventArgs e)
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
        /// SearchBox has the same bounds as SearchTextBox, 100x20 at (10,6), so the two overlap.
        /// </summary>
        private void InitializeComponent()
        {
            this.SearchTextBox = new DSkin.DirectUI.DuiTextBox();
            this.duiIcon1 = new DSkin.DirectUI.DuiIcon();
            this.duiIcon2 = new DSkin.DirectUI.DuiIcon();
            this.SearchBox = new DSkin.DirectUI.DuiBaseControl();
            SearchTextBox.SuspendLayout();
            // 
            // SearchTextBox
            // 
            this.SearchTextBox.AutoSize = false;
            this.SearchTextBox.BackColor = System.Drawing.Color.Gainsboro;
            this.SearchTextBox.Borders.AllColor = System.Drawing.Color.DarkGray;
            this.SearchTextBox.Borders.BottomColor = System.Drawing.Color.DarkGray;
            this.SearchTextBox.Borders.LeftColor = System.Drawing.Color.DarkGray;
            this.SearchTextBox.Borders.RightColor = System.Drawing.Color.DarkGray;
            this.SearchTextBox.Borders.TopColor = System.Drawing.Color.DarkGray;
            this.SearchTextBox.Controls.AddRange(new DSkin.DirectUI.DuiBaseControl[] {
            SearchTextBox.InnerScrollBar,
            this.duiIcon1});
            this.SearchTextBox.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.SearchTextBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SearchTextBox.Location = new System.Drawing.Point(10, 6);
            this.SearchTextBox.MaxLength = 20;
            this.SearchTextBox.Name = "SearchTextBox";
            this.SearchTextBox.Size = new System.Drawing.Size(100, 20);
            // 
            // duiIcon1
            // 
            this.duiIcon1.DesignModeCanMove = false;
            this.duiIcon1.DesignModeCanResize = false;
            this.duiIcon1.Dock = System.Windows.Forms.DockStyle.Right;
            this.duiIcon1.ForeColor = System.Drawing.Color.LightSteelBlue;
            this.duiIcon1.Icon = DSkin.Common.FontAwesomeChars.fa_search;
            this.duiIcon1.Location = new System.Drawing.Point(80, 0);
            this.duiIcon1.Name = "duiIcon1";
            this.duiIcon1.Size = new System.Drawing.Size(20, 20);
            this.duiIcon1.MouseEnter += new System.EventHandler<System.Windows.Forms.MouseEventArgs>(this.duiIcon1_MouseEnter);
            this.duiIcon1.MouseLeave += new System.EventHandler(this.duiIcon1_MouseLeave);
            this.duiIcon1.MouseClick += new System.EventHandler<DSkin.DirectUI.DuiMouseEventArgs>(this.duiIcon1_MouseClick);
            // 
            // duiIcon2
            // 
            this.duiIcon2.BackColor = System.Drawing.Color.DarkGray;
            this.duiIcon2.DesignModeCanResize = false;
            this.duiIcon2.ForeColor = System.Drawing.SystemColors.ActiveCaption;
            this.duiIcon2.Icon = DSkin.Common.FontAwesomeChars.fa_plus;
            this.duiIcon2.Location = new System.Drawing.Point(121, 6);
            this.duiIcon2.Name = "duiIcon2";
            this.duiIcon2.Size = new System.Drawing.Size(20, 20);
            // 
            // SearchBox
            // 
            this.SearchBox.AutoSize = false;
            this.SearchBox.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.SearchBox.Location = new System.Drawing.Point(10, 6);
            this.SearchBox.Name = "SearchBox";
            this.SearchBox.Size = new System.Drawing.Size(100, 20);
            this.SearchBox.FocusedChanged += new System.EventHandler(this.SearchBox_FocusedChanged);
            // 
            // SearchBar
            // 
            this.BackColor = System.Drawing.Color.Turquoise;
            this.Controls.AddRange(new DSkin.DirectUI.DuiBaseControl[] {
            SearchTextBox,
            this.duiIcon2,
            this.SearchBox});
            this.Size = new System.Drawing.Size(150, 30);
            SearchTextBox.ResumeLayout();
        }
        #endregion
    }
}
