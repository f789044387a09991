/*
 * Keeps the user's numeric ID and user string in static fields shared across the whole process.
 */
using Newtonsoft.Json.Linq;

namespace ModelsLib.SyvitroClass
{
    public class UserInfo
    {
        #region 字段和属性
        public static int UserID = 0;
        #endregion 
        #region 构造器
        public UserInfo()
        { }  
        #endregion



        public static string User = string.Empty;
    }
}
