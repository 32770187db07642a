using System.IO;

namespace RensaTra
{
    /// <summary>
    /// Constants of the licence client's wizards (AddVBform, DongleTradeInWizard, GetLicenseWizard).
    /// </summary>
    public static class Consts
    {
        /// <summary>The vendor's news page, opened from the wizards' link.</summary>
        public const string NewsURL = "http://www.vendor.example/News.php";

        /// <summary>
        /// The texts the wizards show, one line a form (UTF-16, tab-separated):
        /// form key, "manually", link text, link target, info text ('|' for a new line), ...
        /// </summary>
        public static string ExternalInfoFileName
        {
            get { return Path.Combine(PathOperation.GetUserFolderPath(), "ExternalInfo.txt"); }
        }
    }
}
