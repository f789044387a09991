/*
 * A left-docked strip of four image buttons. The user, online and local buttons act as one
 * single-selection group: a click selects the clicked button, deselects the one recorded as
 * selected, and the selection-changed handler records the new choice and paints it. The settings
 * button opens the settings form as a modal dialog. On load the online button starts selected.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json.Linq;
using ModelsLib.SyviTroForm;
using DSkin.DirectUI;

namespace ModelsLib.SyviTroControlsEX
{
    public partial class MainBar : DuiBaseControl
    {
        public MainBar()
        {
            InitializeComponent();
        }

        public DuiButton getUserBtn
        {
            get
            {
                return UserLogin;
            }
        }

        public DuiButton getOnlineBtn
        {
            get
            {
                return Online;
            }
        }

        public DuiButton getLocalBtn
        {
            get
            {
                return Offline;
            }
        }



        private void duiRadioButton1_CheckStateChanged(object sender, EventArgs e)
        {
            DuiRadioButton d = (DuiRadioButton)sender;
            if (d.Checked)
            {
                d.BackColor = System.Drawing.Color.DeepSkyBlue;
            }
            else
            {
                d.BackColor = System.Drawing.Color.Transparent;
            }
        }

        /// <summary>
        /// Set only by Btn_IsSelectedChanged when a button becomes selected, and read by the click
        /// handler to find the button to deselect.
        /// </summary>
        private DuiBaseControl Selected;

        private void Selected_MouseClick(object sender, DuiMouseEventArgs e)
        {

            // Clicking the button that is already selected changes nothing.
            if (e.OriginalSource != this.Selected)
            {
                if (this.Selected != null)
                {
                    // Deselecting first, then selecting the clicked one, keeps at most one
                    // highlighted; the second assignment fires Btn_IsSelectedChanged, which
                    // updates Selected.
                    this.Selected.IsSelected = false;
                }
                ((DuiBaseControl)e.OriginalSource).IsSelected = true;
            }
        }

        private void Btn_IsSelectedChanged(object sender, EventArgs e)
        {
            DuiBaseControl btn = (DuiBaseControl)sender;
            if (btn.IsSelected)
            {
                this.Selected = btn;
                btn.BackColor = System.Drawing.Color.SteelBlue;
            }
            else
            {
                btn.BackColor = System.Drawing.Color.Transparent;
            }
        }

        private void SettingButton_MouseClick(object sender, DuiMouseEventArgs e)
        {
            // The using block disposes the form once the dialog closes.
            using (SettingsForm f = new SettingsForm())
            {
                f.ShowDialog();
            }
        }

        private void MainBar_Load(object sender, EventArgs e)
        {
            // This fires Btn_IsSelectedChanged, so the online button starts highlighted and
            // recorded as Selected.
            this.Online.IsSelected = true;
        }
    }
}
