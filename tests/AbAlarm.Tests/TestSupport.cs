/*
 * Sets up and drives the program's windows for tests. The static constructor points the XDG config
 * and data variables into a fresh temporary folder, and each test instance sets the language to
 * English. Reflection helpers read private fields and call private methods, and Click uses them to
 * fire a control's protected OnClick. Answering watches for new modal windows while an action
 * runs, and PumpUntil keeps the message loop turning. Parallel runs are off because environment
 * variables and open forms are shared by the whole process.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AbAlarmEnvironment;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace AbAlarm.Tests
{
    /// <summary>
    /// Gives every test a fresh settings and task folder and the English texts, and drives the
    /// program's windows: private members, button clicks, and answers to modal dialogs.
    /// </summary>
    public abstract class AppTest
    {
        protected static readonly string Home = Path.Combine(Path.GetTempPath(), "abalarm-tests-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Runs once, before the first test instance is built, so every test in the run shares the
        /// same Home folders.
        /// </summary>
        static AppTest()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Home, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Home, "data"));
        }

        protected AppTest()
        {
            ApplicationSettings.SettingsKeeper.SetEntry("Language", "en");
            LanguageManager.InitializeLanguageManager(ApplicationSettings.SettingsKeeper);
        }

        protected static T Get<T>(object owner, string field)
        {
            // Walks up the base types because GetField never returns private fields declared in a
            // base class.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo info = type.GetField(field, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
                if (info != null)
                    return (T)info.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, field);
        }

        protected static object Call(object owner, string method, params object[] args)
        {
            // A Type may be passed as owner to reach static methods, and it is then invoked with a
            // null target.
            Type type = owner as Type ?? owner.GetType();
            MethodInfo info = type.GetMethod(method, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public);
            try
            {
                return info.Invoke(owner is Type ? null : owner, args);
            }
            catch (TargetInvocationException e)
            {
                // Rethrows the inner exception so tests see the program's own exception type, not
                // the reflection wrapper.
                throw e.InnerException;
            }
        }

        /// <summary>Clicks the button held in the owner's field, as the user would.</summary>
        protected static void Click(object owner, string button)
        {
            Call(Get<Control>(owner, button), "OnClick", EventArgs.Empty);
        }

        protected static IEnumerable<T> All<T>(Control parent) where T : Control
        {
            // Visits depth first, yielding each control before its descendants.
            foreach (Control child in parent.Controls)
            {
                if (child is T)
                    yield return (T)child;
                foreach (T inner in All<T>(child))
                    yield return inner;
            }
        }

        /// <summary>Runs the message loop until the condition holds; fails after the timeout.</summary>
        protected static void PumpUntil(Func<bool> condition, int seconds = 15)
        {
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                // The condition is tested first, so one that already holds returns without
                // pumping.
                Assert.True(DateTime.Now < end, "timed out");
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
        }

        /// <summary>
        /// Runs the action while every window that opens is handed to answer, which closes it;
        /// returns the names of the windows answered.
        /// </summary>
        protected static List<string> Answering(Action<Form> answer, Action action)
        {
            List<string> answered = new List<string>();
            // Windows already open before the action are never answered.
            HashSet<Form> before = new HashSet<Form>(Application.OpenForms.Cast<Form>());
            // A Windows Forms timer ticks on the UI thread inside a modal dialog's own message
            // loop, so it can answer dialogs while action is blocked waiting on them.
            Timer timer = new Timer();
            timer.Interval = 300;
            timer.Tick += delegate
            {
                // Copied with ToList because answering closes forms and changes OpenForms.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!before.Contains(form) && form.Visible && form.Modal)
                    {
                        answered.Add(form.GetType().Name);
                        answer(form);
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing stops the ticks even when the action throws.
                timer.Dispose();
            }
            return answered;
        }

        protected static int LineCount(string file)
        {
            // A missing file counts as zero lines.
            return File.Exists(file) ? File.ReadAllLines(file).Length : 0;
        }
    }
}
