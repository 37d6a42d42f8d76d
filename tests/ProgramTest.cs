using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Microsoft.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WedgeShots.Tests
{
    /// <summary>
    /// Each test starts from an empty settings folder (under the HOME the run gives) and a port
    /// folder of the scanner's stand-in that holds an empty COM1. Dialogs are driven from a timer
    /// while MainMenu's handler holds them modal.
    /// </summary>
    public abstract class ProgramTest : IDisposable
    {
        private static Exception uiError;
        protected readonly string settingPath = MyAppSettings.GetSettingPath();
        protected readonly string portFolder = Path.Combine(Path.GetTempPath(), "WedgeShotsTest" + Guid.NewGuid().ToString("N"));
        protected readonly StringWriter console = new StringWriter();
        protected MainMenu menu;

        static ProgramTest()
        {
            Application.ThreadException += (sender, e) => uiError = e.Exception;
        }

        protected ProgramTest()
        {
            SqliteConnection.ClearAllPools();
            Directory.Delete(settingPath, true);
            Directory.CreateDirectory(settingPath);
            Directory.CreateDirectory(portFolder);
            File.WriteAllText(Path.Combine(portFolder, "COM1"), "");
            Environment.SetEnvironmentVariable("WELHWCOM_DIR", portFolder);
            Console.SetOut(console);
            uiError = null;
        }

        public void Dispose()
        {
            menu?.Dispose();
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
        }

        /// <summary>Opens MainMenu as Program does.</summary>
        protected MainMenu Start()
        {
            menu = new MainMenu();
            menu.Show();
            Application.DoEvents();
            return menu;
        }

        protected void Scan(string data)
        {
            File.AppendAllText(Path.Combine(portFolder, "COM1"), data + "\n");
        }

        /// <summary>開く (or 終了) from the tray icon's menu.</summary>
        protected void StopReading(string handler = "OpenToolStripMenuItem_Click")
        {
            Call(menu, handler);
        }

        protected static string[][] Records(string table)
        {
            return DBUtil.SelectDataArray(table);
        }

        protected static T Get<T>(object target, string name)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (field != null)
                {
                    return (T)field.GetValue(target);
                }
            }
            throw new MissingFieldException(name);
        }

        /// <summary>Calls a handler or method of the form and rethrows what failed on the UI meanwhile.</summary>
        protected static void Call(object target, string name)
        {
            MethodInfo method = target.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            method.Invoke(target, method.GetParameters().Length == 2 ? new object[] { null, EventArgs.Empty } : null);
            ThrowUiError();
        }

        private static void ThrowUiError()
        {
            if (uiError != null)
            {
                throw new Exception("failed on the UI", uiError);
            }
        }

        /// <summary>Turns the message loop until the condition holds.</summary>
        protected static void WaitUntil(Func<bool> condition)
        {
            DateTime limit = DateTime.Now.AddSeconds(20);
            while (!condition())
            {
                ThrowUiError();
                Assert.True(DateTime.Now < limit, "timed out");
                Application.DoEvents();
                Thread.Sleep(20);
            }
        }

        /// <summary>Runs the action on the dialog of type T once it shows, then closes it.</summary>
        protected static void WhenShown<T>(Action<T> action) where T : Form
        {
            WhenShown(open => open is T, form => action((T)form));
        }

        private static System.Windows.Forms.Timer WhenShown(Func<Form, bool> match, Action<Form> action)
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(open => match(open) && open.Visible);
                if (form == null)
                {
                    return;
                }
                timer.Dispose();
                try
                {
                    action(form);
                }
                catch (Exception error)
                {
                    uiError = uiError ?? error;
                }
                form.Close();
            };
            timer.Start();
            return timer;
        }

        /// <summary>Runs the action, closing the message box it shows, and returns its caption, or null.</summary>
        protected static string WithMessage(Action action)
        {
            string caption = null;
            using (WhenShown(open => open.GetType().Name == "MessageBoxForm", form => caption = form.Text))
            {
                action();
            }
            return caption;
        }
    }
}
