using System;
using System.IO;

namespace RensaTra
{
    public static class PathOperation
    {
        /// <summary>
        /// The user's folder of the licence client: Telveria under the user's application data.
        /// </summary>
        public static string GetUserFolderPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "Telveria");
        }
    }
}
