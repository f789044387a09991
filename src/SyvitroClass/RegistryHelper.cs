/*
 * Reads and writes registry values as strings under a root chosen by WRegisterRootKeyType. Both
 * methods map the enum through GetRootKey and dispose the subkey they open when they finish.
 */
using Microsoft.Win32;

namespace ModelsLib.SyvitroClass
{
    /// <summary>
    /// 注册表读写
    /// </summary>
    public static class RegistryHelper
    {
        /// <summary>
        /// 读取注册表值
        /// </summary>
        /// <param name="rootKeyType">根键</param>
        /// <param name="subKey">子键路径</param>
        /// <param name="name">值名称</param>
        /// <returns>值的字符串，键或值不存在时为空字符串</returns>
        public static string GetRegistryValue(WRegisterRootKeyType rootKeyType, string subKey, string name)
        {
            // OpenSubKey opens the key read-only and returns null for a missing key. The null case
            // is handled below, and using accepts a null key.
            using (RegistryKey key = GetRootKey(rootKeyType).OpenSubKey(subKey))
            {
                object value = key == null ? null : key.GetValue(name);
                // Non-string values come back through ToString; for example, a DWORD of 5 gives
                // "5". A missing key or value gives an empty string.
                return value == null ? string.Empty : value.ToString();
            }
        }

        /// <summary>
        /// 写入注册表值，子键不存在时创建
        /// </summary>
        /// <param name="rootKeyType">根键</param>
        /// <param name="subKey">子键路径</param>
        /// <param name="name">值名称</param>
        /// <param name="value">值</param>
        public static void SetRegistryValue(WRegisterRootKeyType rootKeyType, string subKey, string name, string value)
        {
            // CreateSubKey opens the key writable and creates any missing levels of the path.
            using (RegistryKey key = GetRootKey(rootKeyType).CreateSubKey(subKey))
            {
                // Passing a string stores the value as REG_SZ, replacing any existing value with
                // the same name.
                key.SetValue(name, value);
            }
        }

        private static RegistryKey GetRootKey(WRegisterRootKeyType rootKeyType)
        {
            switch (rootKeyType)
            {
                case WRegisterRootKeyType.HKEY_CLASSES_ROOT:
                    return Registry.ClassesRoot;
                case WRegisterRootKeyType.HKEY_LOCAL_MACHINE:
                    return Registry.LocalMachine;
                case WRegisterRootKeyType.HKEY_USERS:
                    return Registry.Users;
                case WRegisterRootKeyType.HKEY_CURRENT_CONFIG:
                    return Registry.CurrentConfig;
                // The default branch catches every enum value not listed above, so those roots
                // resolve to HKEY_CURRENT_USER.
                default:
                    return Registry.CurrentUser;
            }
        }
    }
}
