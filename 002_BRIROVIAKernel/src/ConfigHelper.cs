using System.Configuration;

namespace BRIROVIA.Kernel
{
    /// <summary>
    /// App.config 的 appSettings 读写
    /// </summary>
    public static class ConfigHelper
    {
        //网络回调线程与界面线程都会读写配置文件，读写依次进行
        private static readonly object locker = new object();

        //读取配置，不存在时返回 ""；每次重新打开 exe.config（Mono 的 RefreshSection 不会刷新缓存）
        public static string GetAppSetting(string key)
        {
            lock (locker)
            {
                // A missing key also gives "", so callers cannot tell an unset key from an empty
                // one.
                return ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None).AppSettings.Settings[key]?.Value ?? "";
            }
        }

        //保存到 exe.config 并刷新，本次运行中即可读到新值
        public static void SaveAppSetting(string key, string value)
        {
            lock (locker)
            {
                Configuration config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None);
                if (config.AppSettings.Settings[key] == null)
                {
                    config.AppSettings.Settings.Add(key, value);
                }
                else
                {
                    config.AppSettings.Settings[key].Value = value;
                }
                // Only changed settings are written. RefreshSection drops the cached section so
                // that ConfigurationManager.AppSettings sees the new value.
                config.Save(ConfigurationSaveMode.Modified);
                ConfigurationManager.RefreshSection("appSettings");
            }
        }
    }
}
