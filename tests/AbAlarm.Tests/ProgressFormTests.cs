/*
 * Runs the alarm action chosen by ActionIndex directly through Alarm, then waits for its effect
 * outside the process. Index 1 adds a line to the shutdown log, 2 starts the program named in
 * ActionString, and 3 opens the address in ActionString. A program that does not exist must start
 * nothing and show no dialog.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace AbAlarm.Tests
{
    public class ProgressFormTests : AppTest
    {
        private static ProgressForm AlarmWith(int actionIndex, string actionString)
        {
            ProgressForm form = new ProgressForm();
            form.closingEvent += delegate { };
            form.ActionIndex = actionIndex;
            if (actionString != null)
                form.ActionString = actionString;
            Call(form, "Alarm");
            return form;
        }

        [Fact]
        public void EachActionRunsAtTheAlarm()
        {
            int shutdowns = LineCount("/tmp/abalarm-shutdown.log");
            using (AlarmWith(1, null))
                AppTest.PumpUntil(() => LineCount("/tmp/abalarm-shutdown.log") > shutdowns);

            string folder = Path.Combine(Home, "my programs");
            Directory.CreateDirectory(folder);
            string script = Path.Combine(folder, "wake me.sh");
            string marker = Path.Combine(folder, "started");
            // The script only creates a marker file, so the marker proves the program was started.
            // The spaces in the folder and file names check that the path is passed whole.
            File.WriteAllText(script, "#!/bin/sh\ntouch \"" + marker + "\"\n");
            Process.Start("chmod", "+x \"" + script + "\"").WaitForExit();
            using (AlarmWith(2, script))
                PumpUntil(() => File.Exists(marker));

            // A fresh GUID makes the address unique, so only this run can match the log.
            string address = "http://www.example.com/?alarm=" + Guid.NewGuid().ToString("N");
            using (AlarmWith(3, address))
                PumpUntil(() => File.Exists("/tmp/abalarm-xdg-open.log") && File.ReadAllText("/tmp/abalarm-xdg-open.log").Contains(address));
        }

        [Fact]
        public void AMissingProgramStartsNothing()
        {
            var dialogs = Answering(form => form.Close(), () =>
            {
                using (AlarmWith(2, Path.Combine(Home, "no such program.sh")))
                {
                    DateTime end = DateTime.Now.AddSeconds(1);
                    PumpUntil(() => DateTime.Now > end);
                }
            });

            Assert.Empty(dialogs);
        }
    }
}
