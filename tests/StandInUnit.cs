using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// The stand-in unit is named by one process-wide variable, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DrareLio.Tests
{
    /// <summary>
    /// A folder that plays a plugged-in unit of the given family while the test runs.
    /// </summary>
    sealed class StandInUnit : IDisposable
    {
        readonly string _root = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "units", Guid.NewGuid().ToString("N"));

        public StandInUnit(string family)
        {
            Folder = Path.Combine(_root, family);
            Directory.CreateDirectory(Records);
            Environment.SetEnvironmentVariable("GARRALIA_DEVICE", Folder);
        }

        public string Folder { get; }

        public string Records => Path.Combine(Folder, "records");

        public void AddRecord(string name, byte[] content)
        {
            string path = Path.Combine(Records, name);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, content);
        }

        public static string[] Files(string folder) =>
            Directory.GetFiles(folder, "*", SearchOption.AllDirectories).Select(f => f.Substring(folder.Length + 1)).OrderBy(f => f).ToArray();

        /// <summary>
        /// Shows the dialog as the program does, so its Shown handler runs the detection.
        /// </summary>
        public static T Open<T>(T form) where T : Form
        {
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>
        /// Clicks the job's button, then the other buttons in turn when the job first pumps
        /// messages, as a user's clicks reach a busy dialog.
        /// </summary>
        public static void ClickWhileBusy(Form form, string job, params string[] buttons)
        {
            form.BeginInvoke((Action)(() => Array.ForEach(buttons, name => ((Button)form.Controls[name]).PerformClick())));
            ((Button)form.Controls[job]).PerformClick();
        }

        public static string[] Log(Form form) => ((ListBox)form.Controls["LogListBox"]).Items.Cast<object>().Select(i => i.ToString()).ToArray();

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("GARRALIA_DEVICE", null);
            Directory.Delete(_root, true);
        }
    }
}
