using Microsoft.Win32;

namespace BRIROVIA.Kernel
{
    /// <summary>
    /// 用户设置，保存在注册表 HKCU\Software\BRIROVIA
    /// </summary>
    public static class RegistryHelper
    {
        //读取设置，不存在时返回 null
        public static string GetAppSetting(string key)
        {
            using (RegistryKey rk = Registry.CurrentUser.OpenSubKey(@"Software\BRIROVIA"))
            {
                // null when either the subkey or the value is missing.
                return rk?.GetValue(key)?.ToString();
            }
        }

        //保存设置
        public static void SaveAppSetting(string key, string value)
        {
            using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(@"Software\BRIROVIA"))
            {
                // CreateSubKey opens the key or creates it. null is stored as "", so reading it
                // back gives "" and not null.
                rk.SetValue(key, value ?? "");
            }
        }
    }
}
