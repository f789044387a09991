/*
 * A login dialog that hosts a web page. Navigating to the authorization address hides the browser
 * behind a loading panel. When the result page loads, its text is read as JSON, and a status of
 * "1" sets the static IsLogined flag and disposes the form. GetForm hands out one shared instance
 * and makes a new one once the old one is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Newtonsoft.Json.Linq;

namespace ModelsLib.SyviTroForm
{
    public partial class UserLoading : BaseForm
    {
        /// <summary>
        /// 是否正在登陆
        /// </summary>
        private static bool Logining;

        private static UserLoading UserLoad;

        public static UserLoading GetForm()
        {
            // A disposed instance cannot be shown again, so it is replaced rather than reused.
            if (UserLoad == null || UserLoad.IsDisposed)
            {
                UserLoad = new UserLoading();
            }
            return UserLoad;
        }

        public UserLoading()
        {
            InitializeComponent();
        }

        private void User_web_Navigating(object sender, WebBrowserNavigatingEventArgs e)
        {
            // The whole address must match this exact string.
            if(e.Url.ToString() == "https://graph.qq.com/oauth2.0/authorize")
            {
                Logining = true;
                this.User_web.Hide();
                this.LoadingPanel.Visible = true;
                return;
            }
            if(e.Url.AbsoluteUri == "javascript:Q.logout();")
            {
                return;
            }
            // Every other navigation puts the browser back at the designer's offset of (-47, -64).
            this.User_web.Location = new Point(-47, -64);
        }

        private void User_web_DocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e)
        {
            if (e.Url.ToString() == "https://www.portal.example/User/dmaxLogin")
            {
                string str = this.User_web.DocumentText;
                if (str != "")
                {
                    // JObject.Parse throws if the page text is not JSON.
                    JObject jo = JObject.Parse(str);
                    if (jo.GetValue("status").ToString() == "1")
                    {
                        // The flag is static, so callers can read it after this form is disposed.
                        IsLogined = true;
                        this.Hide();
                        this.Dispose();
                    }
                }
            }
        }

        public static bool IsLogined = false;

        private void UserLoading_Load(object sender, EventArgs e)
        {
            // Logining is static and is never cleared here, so any instance loaded after a login
            // began shows the browser at a different offset, with the loading panel hidden.
            if (Logining)
            {
                this.User_web.Location = new Point(-187, -48);
                this.LoadingPanel.Visible = false;
            }
        }


    }
}
