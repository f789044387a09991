using System;
using System.IO;
using System.Windows.Forms;


using System.Management;

namespace ModelsLib.SyvitroClass
{
    public class StartupSettings
    {
        public StartupSettings()
        {
            Token = GetMacAddress();
            //创建数据库文件（本地模型信息存放）
            string DataDirPath = Path.Combine(Application.StartupPath.ToString(), "Data");
            ResourcePath = RegistryHelper.GetRegistryValue(WRegisterRootKeyType.HKEY_CURRENT_USER, @"SOFTWARE\SyviTro", "resourcePath");
            if (!Directory.Exists(DataDirPath))
            {
                Directory.CreateDirectory(DataDirPath);
            }
            if (!System.IO.Directory.Exists(ResourcePath))
            {
                System.IO.Directory.CreateDirectory(ResourcePath);
            }
            DataPath = Path.Combine(DataDirPath, "data.db");
            ModelDataBase data = new ModelDataBase(DataPath);
        }

        string GetMacAddress()
        {
            try
            {
                //获取网卡硬件地址 
                string mac = "";
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
                ManagementObjectCollection moc = mc.GetInstances();
                foreach (ManagementObject mo in moc)
                {
                    if ((bool)mo["IPEnabled"] == true)
                    {
                        mac = mo["MacAddress"].ToString();
                        break;
                    }
                }
                moc = null;
                mc = null;
                return mac;
            }
            catch
            {
                return "unknow";
            }
            finally
            { 
            }
        }

        public static string DataPath = string.Empty;
        public static string ResourcePath = string.Empty;
        public static string Version = "2.1.2";
        public static string Token = string.Empty;
    }
}
