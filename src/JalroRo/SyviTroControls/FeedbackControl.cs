/*
 * A feedback panel: a title picker, a text box limited to 255 characters, a counter of remaining
 * characters and a submit button. On load the first title is selected. Each edit turns the button
 * on or off depending on whether any text is present, and refreshes the counter. The button's
 * enabled-state event then swaps its colours.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DSkin;
using DSkin.DirectUI;
using DSkin.Forms;
using Newtonsoft.Json;

namespace JalroRo.SyviTroControls
{
    public partial class FeedbackControl : DuiBaseControl
    {
        public FeedbackControl()
        {
            InitializeComponent();

        }

        private void FeedbackPOST_MouseClick(object sender, DuiMouseEventArgs e)
        {

        }

        private void FeedbackTextBox_TextChanged(object sender, EventArgs e)
        {

            // Any character at all, even a space, turns the button on. Only empty text turns it
            // off.
            if (FeedbackTextBox.Text.Count() > 0)
                FeedbackPOST.Enabled = true;
            else
                FeedbackPOST.Enabled = false;

            // The counter reads MaxLength minus the current length: 40 typed characters show 215.
            TextBoxNum.Text = "剩余字符：" + (FeedbackTextBox.MaxLength - FeedbackTextBox.Text.Count());
        }

        private void FeedbackPOST_EnabledChanged(object sender, EventArgs e)
        {
            // This handler is wired only to FeedbackPOST, so sender is always that button.
            if ((sender as DuiButton).Enabled)
            {
                this.FeedbackPOST.BaseColor = Color.SkyBlue;
                this.FeedbackPOST.ForeColor = Color.Black;
            }
            else
            {
                this.FeedbackPOST.BaseColor = Color.Gray;
                this.FeedbackPOST.ForeColor = Color.DimGray;

            }
        }

        private void FeedbackControl_Load(object sender, EventArgs e)
        {

            // Index 0 is the first entry in the title list filled by the designer, so a title is
            // chosen before the user touches the picker.
            TitleList.SelectedIndex = 0;

        }
    }
}
