/*
 * Checks controls that no form uses by placing each one in a plain 500×400 form, showing it, and
 * pumping messages before calling handlers or setting properties as a user would. Picture writes a
 * 12×9 PNG into App.Temp and returns its file URI, so image loading is confirmed by that size. The
 * tile test shows Form1 itself instead of a host form.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using DSkin.Controls;
using DSkin.DirectUI;
using JalroRo.SyviTroControls;
using ModelsLib.SyviTroControlsEX;
using ModelsLib.SyvitroClass;
using Xunit;

namespace ModelsLib.Tests
{
    /// <summary>
    /// 没有窗体用到的控件：显示出来后照用户的操作检查
    /// </summary>
    [Collection("App")]
    public class ControlTests
    {
        static Form Host(Control control)
        {
            // Disposing the returned form also disposes the hosted control, which is why the tests
            // wrap it in using.
            Form form = new Form { ClientSize = new Size(500, 400) };
            form.Controls.Add(control);
            form.Show();
            App.Pump();
            return form;
        }

        static string Picture()
        {
            string path = Path.Combine(App.Temp, "cover.png");
            using (Bitmap bmp = new Bitmap(12, 9)) bmp.Save(path, ImageFormat.Png);
            return new System.Uri(path).AbsoluteUri;
        }

        [Fact]
        public void Model_button_loads_its_picture_and_turns_downloaded_when_progress_is_full()
        {
            ModelButton button = new ModelButton { ModelName = "沙发", ModelVersion = "2021", ModelID = "7" };
            using (Host(button))
            {
                // Both the button and ImageClass must return the 12×9 test picture.
                button.UrlToImage(Picture());
                Assert.Equal(new Size(12, 9), button.GetModPicBox.Image.Size);
                Assert.Equal(new Size(12, 9), new ImageClass().UrlToImage(Picture()).Size);

                button.IsDownloading = true;
                Assert.True(button.GetDownloadBar.Visible);
                Assert.False(button.GetDownloadBtn.Visible);
                // One below Maximum still counts as downloading.
                button.Value = button.GetDownloadBar.Maximum - 1;
                Assert.True(button.IsDownloading);

                // Reaching Maximum switches the button to downloaded, hides the bar, resets Value
                // to 0 and sets the green base color.
                button.Value = button.GetDownloadBar.Maximum;
                Assert.True(button.IsDownloaded);
                Assert.False(button.IsDownloading);
                Assert.False(button.GetDownloadBar.Visible);
                Assert.Equal(0, button.Value);
                Assert.Equal(Color.FromArgb(0, 187, 156), button.BaseColor);

                // Image does not override Equals, so the array comparison requires the clone to
                // share the very same Image instance.
                ModelButton copy = ModelClass.CloneModelButton(button);
                Assert.Equal(new object[] { "沙发", "2021", "7", true, button.GetModPicBox.Image },
                    new object[] { copy.ModelName, copy.ModelVersion, copy.ModelID, copy.IsDownloaded, copy.GetModPicBox.Image });
            }

            // 有图片地址的卡片载入时在后台取图，图片在界面线程上换上
            Assert.Null(new ModelButton().ModelPicture);
            // With this check on, touching a control from a background thread throws
            // InvalidOperationException, so the test fails unless the picture is set on the UI
            // thread. The flag is static, so it is turned off again in finally.
            Control.CheckForIllegalCrossThreadCalls = true;
            ModelButton card = new ModelButton { ModelPicture = Picture() };
            try
            {
                using (Host(card))
                {
                    // Polls for up to 50 × 50 ms, about 2.5 seconds, and pumps each time so that a
                    // marshalled image update can run.
                    for (int i = 0; i < 50 && card.GetModPicBox.Image?.Size != new Size(12, 9); i++)
                    {
                        System.Threading.Thread.Sleep(50);
                        App.Pump();
                    }
                    Assert.Equal(new Size(12, 9), card.GetModPicBox.Image?.Size);
                }
            }
            finally
            {
                Control.CheckForIllegalCrossThreadCalls = false;
            }
        }

        [Fact]
        public void Feedback_chooses_the_first_topic_counts_down_and_sends_only_with_text()
        {
            FeedbackControl feedback = new FeedbackControl();
            using (Host(feedback))
            {
                DuiTextBox text = App.Field<DuiTextBox>(feedback, "FeedbackTextBox");
                DuiButton send = App.Field<DuiButton>(feedback, "FeedbackPOST");
                // The first topic is preselected, and Send stays disabled while the text is empty.
                Assert.Equal(0, App.Field<DuiComboBox>(feedback, "TitleList").SelectedIndex);
                Assert.False(send.Enabled);

                text.Text = "界面很好用";
                // Five characters typed against a limit of 255 leave 250, and Send turns SkyBlue.
                Assert.Equal("剩余字符：250", App.Field<DuiLabel>(feedback, "TextBoxNum").Text);
                Assert.True(send.Enabled);
                Assert.Equal(Color.SkyBlue, send.BaseColor);

                // Clearing the text brings the count back to 255 and turns Send gray again.
                text.Text = "";
                Assert.Equal("剩余字符：255", App.Field<DuiLabel>(feedback, "TextBoxNum").Text);
                Assert.False(send.Enabled);
                Assert.Equal(Color.Gray, send.BaseColor);
            }
        }

        [Fact]
        public void Page_jump_box_takes_digits_and_backspace_only()
        {
            PageControlEX page = new PageControlEX();
            using (Host(page))
            {
                // The real TextBox sits in the private field box inside the txt_jump DuiTextBox.
                TextBox box = App.Field<TextBox>(App.Field<DuiTextBox>(page, "txt_jump"), "box");
                // Feeds '7', backspace, 'a' and a space. Only the digit and backspace are let
                // through with Handled false; 'a' and the space are swallowed.
                foreach (char c in "7\ba ")
                {
                    var e = new KeyPressEventArgs(c);
                    App.Call(box, "OnKeyPress", e);
                    Assert.Equal(!char.IsDigit(c) && c != '\b', e.Handled);
                }
            }
        }

        [Fact]
        public void Search_icon_lightens_while_hovered()
        {
            SearchBar bar = new SearchBar();
            using (Host(bar))
            {
                DuiIcon icon = App.Field<DuiIcon>(bar, "duiIcon1");
                // Entering turns the icon LightSkyBlue and leaving turns it LightSteelBlue.
                App.Call(icon, "OnMouseEnter", new MouseEventArgs(MouseButtons.None, 0, 2, 2, 0));
                Assert.Equal(Color.LightSkyBlue, icon.ForeColor);
                App.Call(icon, "OnMouseLeave", System.EventArgs.Empty);
                Assert.Equal(Color.LightSteelBlue, icon.ForeColor);
            }
        }

        [Fact]
        public void Tiles_turn_blue_when_chosen_and_cyan_when_chosen_again()
        {
            using (Form1 form = new Form1())
            {
                form.Show();
                App.Pump();
                DSkinListBox list = App.Field<DSkinListBox>(form, "dSkinListBox1");
                // Form1 fills 50 tiles whose text runs from "0" to "49".
                Assert.Equal(50, list.Items.Count);
                Assert.Equal("49", list.Items[49].Text);

                App.Click(list.Items[3]);
                App.Click(list.Items[5]);
                Assert.Equal(new[] { Color.Blue, Color.Blue, Color.Cyan }, new[] { list.Items[3].BackColor, list.Items[5].BackColor, list.Items[4].BackColor });
                // Clicking tile 3 a second time turns it cyan while tile 5 stays selected.
                App.Click(list.Items[3]);
                Assert.Equal(Color.Cyan, list.Items[3].BackColor);
                Assert.True(list.Items[5].IsSelected);
            }
        }
    }
}
