// Stand-in for the AbUpdater library: reads the newest version (a whole number) from an address
// (http, https or file), compares it with the running major version and tells the user.
using System;
using System.Net;
using System.Windows.Forms;

namespace AbUpdater
{
    public class Updater
    {
        private readonly string programName;
        private readonly int majorVersion;
        private readonly string address;

        public Updater(string programName, int majorVersion, string address)
        {
            this.programName = programName;
            this.majorVersion = majorVersion;
            this.address = address;
        }

        /// <summary>Checks the address and shows the result.</summary>
        public void CheckForUpdates()
        {
            string message;
            try
            {
                int newest = int.Parse(new WebClient().DownloadString(address).Trim());
                message = newest > majorVersion
                    ? string.Format("{0} {1} is available (you have {2}).", programName, newest, majorVersion)
                    : string.Format("{0} {1} is up to date.", programName, majorVersion);
            }
            catch (Exception ex)
            {
                message = "The update check failed: " + ex.Message;
            }
            MessageBox.Show(message, programName, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }
    }
}
