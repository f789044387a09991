/*
 * Prepares per-machine settings when an instance is constructed. The token comes from the first
 * IP-enabled network adapter's MAC address and the resource folder path from the registry. The
 * Data folder next to the executable and the resource folder are created if missing, and the
 * database path is then set and passed to ModelDataBase. All results go into static fields, so
 * other classes see them only after one instance has been constructed.
 */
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
            string DataDirPath = Path.Combine(Application.StartupPath, "Data");
            ResourcePath = RegistryHelper.GetRegistryValue(WRegisterRootKeyType.HKEY_CURRENT_USER, @"SOFTWARE\SyviTro", "resourcePath");
            if (!Directory.Exists(DataDirPath))
            {
                Directory.CreateDirectory(DataDirPath);
            }
            if (!Directory.Exists(ResourcePath))
            {
                Directory.CreateDirectory(ResourcePath);
            }
            DataPath = Path.Combine(DataDirPath, "data.db");
            new ModelDataBase(DataPath);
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
                    if ((bool)mo["IPEnabled"])
                    {
                        mac = mo["MacAddress"].ToString();
                        break;
                    }
                }
                return mac;
            }
            catch
            {
                // Any WMI failure yields the fixed token "unknow"; having no IP-enabled adapter
                // yields an empty string instead.
                return "unknow";
            }
        }

        public static string DataPath = string.Empty;
        public static string ResourcePath = string.Empty;
        public static string Version = "2.1.2";
        public static string Token = string.Empty;
    }
}
