/*
 * Provides two network checks: a WinINet call that reports whether the machine has a connection,
 * and a synchronous form POST of a version string whose JSON reply decides whether an update
 * exists.
 */
using System.Text;
using System.Runtime.InteropServices;
using System.Collections.Specialized;
using System.Net;
using Newtonsoft.Json.Linq;

namespace ModelsLib.SyvitroClass
{
    class Net
    {
        [DllImport("wininet")]
        private static extern bool InternetGetConnectedState(out int connectionDescription, int reservedValue);

        public static bool IsConnectedInternet()
        {
            int i = 0;
            // The connection flags written to i are discarded; only the returned bool matters.
            if (InternetGetConnectedState(out i, 0))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        private static string _updateUrl = "http://api.modelhost.example/MaxScriptTest/getScriptNewVersion";
        public static bool IsUpdate(string version)
        {
            using (var wc = new WebClient())
            {
                var nc = new NameValueCollection();
                nc.Add("version_num", version);

                var response = wc.UploadValues(_updateUrl, "POST", nc);

                JObject obj = JObject.Parse(System.Text.Encoding.Default.GetString(response));

                // Only a status of exactly "1" gives true; network and JSON parsing errors are
                // thrown to the caller.
                if (obj.GetValue("status").ToString() == "1")
                {
                    return true;
                }

                return false;
            }
        }
    }
}
