/*
 * Builds and sends signed form POSTs to the model service and turns category data into DataTables.
 * GetPostType maps a PostType to a transaction ID and endpoint. Header combines that ID with a
 * seconds timestamp, the StartupSettings version and token, and an MD5 over token, time and a
 * salt. GetOnlineModelClass posts that header and flattens the two-level JSON category tree into
 * rows, while GetOfflineModelClass reads Class_Table from the SQLite file at
 * StartupSettings.DataPath, which must be set first.
 */
using System;
using System.Text;
using System.Collections.Specialized;
using System.Security.Cryptography;
using System.Net;
using System.Data;
using Newtonsoft.Json.Linq;

namespace ModelsLib.SyvitroClass
{
    public class PostHelper
    {
        #region GetPostType(获取PostUrl)
        private static PostUrl GetPostType(PostType pt)
        {
            // Every branch assigns both fields, which C# requires before the struct local can be
            // returned.
            PostUrl url;
            switch (pt)
            {
                case PostType.UserInfo:
                    url.TransID = 80002;
                    url.Url = @"http://api.modelhost.example/MaxScript/getOnlyCode/";
                    break;
                case PostType.ModelClass:
                    url.TransID = 80003;
                    url.Url = @"http://api.modelhost.example/MaxScript/getModelCateGoryListByModelType";
                    break;
                case PostType.Models:
                    url.TransID = 80004;
                    url.Url = @"http://api.modelhost.example/MaxScript/getModelCategoryListData";
                    break;
                case PostType.AddFavorite:
                    url.TransID = 80005;
                    url.Url = @"http://api.modelhost.example/MaxScript/iWantFavorite";
                    break;
                case PostType.DeleteFavorite:
                    url.TransID = 80006;
                    url.Url = @"http://api.modelhost.example/MaxScript/canseFavorite";
                    break;
                // Unknown values give TransID 0 and an empty URL instead of throwing.
                default:
                    url.TransID = 0;
                    url.Url = string.Empty;
                    break;
            }
            return url;
        }
        /// <summary>
        /// Post请求结构体
        /// </summary>
        private struct PostUrl
        {
            public int TransID;
            public string Url;
        }
        #endregion

        #region GetTimeStamp(获取时间戳)
        private static string GetTimeStamp()
        {
            //获取时间戳以秒为单位
            DateTime dtStart = new DateTime(1970, 1, 1);
            // Gives whole seconds elapsed since the Unix epoch, computed from UTC ticks; integer
            // division truncates any fraction.
            long lTime = (DateTime.UtcNow.Ticks - dtStart.Ticks) / TimeSpan.TicksPerSecond;
            return lTime.ToString();
        }
        #endregion

        #region MD5
        /// <summary>
        /// Returns the MD5 digest of the input's Encoding.Default bytes as 32 lowercase hex
        /// characters, padding each byte to two digits.
        /// </summary>
        private static string MD5(string password)
        {
            //获取输入字符串的标准字节数组
            byte[] b = System.Text.Encoding.Default.GetBytes(password);
            //对字符串进行加密操作
            MD5CryptoServiceProvider m5 = new MD5CryptoServiceProvider();
            byte[] result = m5.ComputeHash(b);//将字节数组加密
            string s = "";//声明一个变量保存加密后的字符串
                          //转换为字符串
            foreach (byte d in result)
            {
                //小于16的自动给补一位
                if (d < 16)
                    s = s + "0" + d.ToString("x");
                else
                    s += d.ToString("x");
            }
            return s;
        }
        #endregion

        #region 构建Post所需Header
        /// <summary>
        /// 根据TransID构建Post Header参数
        /// </summary>
        private static NameValueCollection Header(int transID)
        {
            NameValueCollection nv = new NameValueCollection();
            // One timestamp feeds both the time field and the tokenPsd hash, so the two always
            // agree within a request.
            string millTime = GetTimeStamp();
            nv.Add("terminalid", "SyviTro");
            nv.Add("time", millTime);
            nv.Add("transid", transID.ToString());
            // Token is read at call time, so the StartupSettings constructor must have run before
            // any request; otherwise the field's initial value is sent.
            nv.Add("version", StartupSettings.Version);
            nv.Add("token", StartupSettings.Token);
            // tokenPsd is the MD5 of token, time and a fixed salt concatenated in that order;
            // changing the order or the salt changes the hash sent.
            nv.Add("tokenPsd", MD5(StartupSettings.Token + millTime + "YOUR_TOKEN_SALT"));
            return nv;
        }
        #endregion

        #region 获得模型库分类（在线）
        /// <summary>
        /// 获得模型库分类（在线）
        /// </summary>
        /// <returns>模型库分类</returns>
        public static DataTable GetOnlineModelClass()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID");
            dt.Columns.Add("class_name");
            dt.Columns.Add("parent_ID");
            dt.Columns.Add("subclass_name");
            using (var wc = new WebClient())
            {
                PostUrl p = GetPostType(PostType.ModelClass);
                // The header fields travel as the form body of the POST, not as HTTP headers.
                var response = wc.UploadValues(p.Url, "POST", Header(p.TransID));
                string responseStr = System.Text.Encoding.Default.GetString(response);
                JObject o = JObject.Parse(responseStr);//创建JObject 3(对应JSON中的数据格式)
                JArray jary = (JArray)o.GetValue("data");//得到数据

                foreach (JToken token in jary)//循环一级分类
                {
                    JObject sub = (JObject)token;
                    DataRow row = dt.NewRow();
                    // A top-level category row fills ID and class_name and leaves parent_ID and
                    // subclass_name empty.
                    row.ItemArray = new object[] { sub.GetValue("case_sn").ToString(), sub.GetValue("case_name").ToString(), "", "" };
                    dt.Rows.Add(row);
                    foreach (JToken t in (JArray)sub.GetValue("sub"))//循环二级分类
                    {
                        JObject su = (JObject)t;
                        DataRow rows = dt.NewRow();
                        // Each subcategory row follows its parent and refers to it through
                        // parent_ID. Data [{case_sn "1", case_name "A", sub [{case_sn "11",
                        // case_name "B"}]}] yields rows (1, A, "", "") and (11, "", 1, B).
                        rows.ItemArray = new object[] { su.GetValue("case_sn").ToString(), "", sub.GetValue("case_sn").ToString(), su.GetValue("case_name").ToString() };
                        dt.Rows.Add(rows);
                    }
                }
            }
            return dt;
        }
        #endregion

        #region 获得模型库分类（离线）
        /// <summary>
        /// 获得模型库分类（离线）
        /// </summary>
        public static DataTable GetOfflineModelClass()
        {
            SQLiteHelper ow = new SQLiteHelper();
            ow.strConn = string.Format("Data Source={0}", StartupSettings.DataPath);
            // Passing null as the params array leaves parms null, which ExecuteReader skips when
            // attaching parameters.
            return ow.ExecuteReader("SELECT * FROM Class_Table", null);
        }
        #endregion
    }
}
