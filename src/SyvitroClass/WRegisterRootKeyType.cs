/*
 * Enumerates the five Windows registry root keys by their standard hive names.
 */
using Microsoft.Win32;

namespace ModelsLib.SyvitroClass
{
    public enum WRegisterRootKeyType
    {
        HKEY_CLASSES_ROOT,
        HKEY_CURRENT_USER,
        HKEY_LOCAL_MACHINE,
        HKEY_USERS,
        HKEY_CURRENT_CONFIG
    }

}
