/*
 * Converts between a stored site string "Company - Site" and its company and site parts, escaping
 * hyphens inside names as "\-" so that only the " - " separator splits them.
 */
using System;

namespace Telveria.Protocol.vbServer
{
    public static class vbServerSiteHelper
    {
        /// <summary>
        /// Splits at the first " - " and unescapes both parts: "A\-B - X" gives company "A-B" and
        /// site "X"; a leading "- " gives an empty company; anything else returns false with both
        /// parts empty.
        /// </summary>
        public static bool SplitSiteName(string site, out string companyName, out string siteName)
        {
            companyName = String.Empty;
            siteName = String.Empty;
            if (String.IsNullOrEmpty(site))
            {
                return false;
            }
            //CompanyName \- SiteName
            int c = site.IndexOf(" - ", StringComparison.Ordinal);
            if (c >= 0)
            {
                companyName = site.Substring(0, c).Replace("\\-", "-");
                siteName = site.Substring(c + 3).Replace("\\-", "-");
                return true;
            }

            //Default Site \- SiteName
            if (site.StartsWith("- "))
            {
                siteName = site.Substring(2).Replace("\\-", "-");
                return true;
            }

            return false;
        }

        public static string JoinSite(string companyName, string siteName)
        {
            if (companyName == null)
            {
                companyName = String.Empty;
            }
            // "A-B" and "X" give "A\-B - X"; a null company gives " - X", which SplitSiteName
            // reads back as an empty company and site "X".
            return String.Format("{0} - {1}", companyName.Replace("-", "\\-"), siteName.Replace("-", "\\-"));
        }

        /// <summary>
        /// Returns "Company - Site" unescaped, just the site when the company is empty, or an empty
        /// string when the value cannot be split.
        /// </summary>
        public static string GetDisplayString(string site)
        {
            string company, siteName;
            if (SplitSiteName(site, out company, out siteName))
            {
                if (!String.IsNullOrEmpty(company))
                {
                    return String.Format("{0} - {1}", company, siteName);
                }
                else
                {
                    return siteName;
                }
            }
            return String.Empty;
        }
    }
}
