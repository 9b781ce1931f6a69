// Stand-in for the AbBugReporter library. There is no bug-report server, so the report (program,
// version, registration state, the exception) is written to a file and shown to the user.
using System;
using System.IO;
using System.Windows.Forms;
using AbLiteRegistration;
using AbSettingsKeeper;

namespace AbBugReporter
{
    public class BugReportManager
    {
        private readonly string programName;
        private readonly int majorVersion;
        private readonly License license;

        /// <summary>The keeper and the two switches of the real reporter are not needed here.</summary>
        public BugReportManager(string programName, int majorVersion, License license, SettingsKeeper settingsKeeper, bool unused1, bool unused2)
        {
            this.programName = programName;
            this.majorVersion = majorVersion;
            this.license = license;
        }

        public void Show(Exception ex)
        {
            string reportFile = Path.Combine(Path.GetTempPath(), programName + "-bugreport-" + DateTime.Now.ToString("yyyyMMdd-HHmmss") + ".txt");
            string report = string.Format("{0} {1} ({2})\r\n{3}\r\n{4}", programName, majorVersion, license, DateTime.Now, ex);
            File.WriteAllText(reportFile, report);
            MessageBox.Show(programName + " ran into an error. The report was saved to:\r\n" + reportFile + "\r\n\r\n" + ex.Message,
                programName, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
