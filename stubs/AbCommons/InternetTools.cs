// Stand-in for the AbCommons library's InternetTools: hands an address to the desktop's opener.
using System.Diagnostics;

namespace AbCommons.Internet
{
    public static class InternetTools
    {
        /// <summary>Opens the address, given with or without surrounding quotes, with xdg-open.</summary>
        public static void OpenURL(string url)
        {
            Process.Start("xdg-open", url.Trim().Trim('"'));
        }
    }
}
