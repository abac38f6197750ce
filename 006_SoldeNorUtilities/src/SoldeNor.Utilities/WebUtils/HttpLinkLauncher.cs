using System.Diagnostics;

namespace SoldeNor.Utilities.WebUtils
{
    public class HttpLinkLauncher
    {
        /// <summary>
        /// Opens the link in the system's browser
        /// </summary>
        public static void OpenLink(string url)
        {
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
    }
}
