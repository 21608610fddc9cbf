using System.Runtime.InteropServices;

namespace BRIROVIA.Kernel
{
    /// <summary>
    /// 禁止/允许系统休眠
    /// </summary>
    public static class SystemSleepControl
    {
        [DllImport("kernel32.dll")]
        private static extern uint SetThreadExecutionState(uint esFlags);

        //ES_CONTINUOUS | ES_SYSTEM_REQUIRED | ES_DISPLAY_REQUIRED
        public static void PreventSleep()
        {
            SetThreadExecutionState(0x80000000 | 0x00000001 | 0x00000002);
        }

        //ES_CONTINUOUS，恢复默认
        public static void AllowSleep()
        {
            // ES_CONTINUOUS alone clears the flags that PreventSleep set. The state belongs to the
            // calling thread.
            SetThreadExecutionState(0x80000000);
        }
    }
}
