/*
 * Holds a license check outcome; new instances start invalid, with empty names.
 */
namespace LuckyDrawUI
{
    public class LicenseCheckResult
    {
        public bool IsValided;
        public string Username;
        public string CompanyName;
        public bool DisplayCopyright;

        public LicenseCheckResult()
        {
            IsValided = false;
            Username = "";
            CompanyName = "";
            DisplayCopyright = true;
        }
    }
}
