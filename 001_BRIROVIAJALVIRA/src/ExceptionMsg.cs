/*
 * Carries a login token, version info and an exception's source, message and stack trace as
 * settable strings.
 */
namespace BRIROVIA.JALVIRA
{
    class ExceptionMsg
    {
        public string LoginToken { get; set; }
        public string VersionInfo { get; set; }
        public string ExceptionSource { get; set; }
        public string ExceptionMessage { get; set; }
        public string ExceptionStackTrace { get; set; }

        public ExceptionMsg()
        {
            
        }

    }
}
