/*
 * Groups four license strings: general text, Applications_allowed, vb_list and Features_list.
 */
namespace General
{
    public struct LicenseInfo
    {
        public string General;
        public string Applications_allowed;
        public string vb_list;
        public string Features_list;
    }
}
