/*
 * Holds an app's OS type, version name and version code as plain settable strings.
 */
namespace BRIROVIA.JALVIRA
{
    public class AppInfo
    {

        public string os_type { get; set; }
        public string version_name { get; set; }
        public string version_code { get; set; }

        public AppInfo()
        {
        
        }
    }
}
