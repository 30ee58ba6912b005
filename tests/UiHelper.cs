using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using DSkin.Controls;
using Torvanix.App;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Torvanix.App.Tests
{
    /// <summary>
    /// Runs the tests in a folder of their own holding the shipped Language folder, with the Chinese
    /// pack loaded, and drives the forms as a user would.
    /// </summary>
    public static class UiHelper
    {
        public static readonly string Shipped = AppDomain.CurrentDomain.BaseDirectory;

        static UiHelper()
        {
            Directory.SetCurrentDirectory(NewFolder());
            CopyLanguage();
        }

        /// <summary>Copies the shipped Language folder into the working folder and loads Chinese.</summary>
        public static void CopyLanguage()
        {
            Directory.CreateDirectory("Language");
            foreach (string file in Directory.GetFiles(Path.Combine(Shipped, "Language")))
            {
                File.Copy(file, Path.Combine("Language", Path.GetFileName(file)), true);
            }
            I18N.DeserializeFromFile("Language/zh-CN.lang");
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "tc-tests-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static FrmMain NewMain()
        {
            FrmMain main = new FrmMain();
            main.M_ProjectItem.ProjectPath = NewFolder();
            main.Show();
            return main;
        }

        public static T Find<T>(Control parent, string name) where T : Control
        {
            return (T)parent.Controls.Find(name, true).Single();
        }

        public static void Click(Control parent, string button)
        {
            Find<DSkinButton>(parent, button).PerformClick();
        }

        /// <summary>Runs the action on the newest visible form of type T, once it shows (inside the
        /// modal loop of a dialog that is about to open).</summary>
        public static void WhenShown<T>(Action<T> action) where T : Form
        {
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T form = Application.OpenForms.OfType<T>().LastOrDefault(f => f.Visible);
                if (form != null)
                {
                    timer.Dispose();
                    action(form);
                }
            };
            timer.Start();
        }

        /// <summary>Answers the next FrmMessage with OK or Cancel and returns its text.</summary>
        public static Func<string> AnswerMessage(DialogResult answer)
        {
            string text = null;
            WhenShown<FrmMessage>(f =>
            {
                text = Find<DSkinLabel>(f, "LabText").Text;
                f.DialogResult = answer;
            });
            return () => text;
        }

        /// <summary>Pumps messages until done or five seconds have passed.</summary>
        public static bool Pump(Func<bool> done)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!done() && watch.ElapsedMilliseconds < 5000)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
            return done();
        }
    }
}
