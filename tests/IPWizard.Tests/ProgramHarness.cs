using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IP_Wizard_III;
using Xunit;

namespace IPWizard.Tests
{
    /// <summary>
    /// Runs the program once for the whole test run, as Program.Main starts it (tests/run gives it
    /// the same surroundings as ./start), with the camera stand-in in the cameras' namespace. Tests
    /// act through the form's own handlers on its UI thread and read what the window shows.
    /// </summary>
    public sealed class ProgramHarness : IDisposable
    {
        public static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        private static readonly BindingFlags Members = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;
        private Process cameras;
        private readonly Thread ui;

        public CMainForm Form { get; private set; }

        public ProgramHarness()
        {
            StartCameras(File.ReadAllText(Path.Combine(Root, "stubs/camera/cameras.json")));
            ui = new Thread(() => typeof(CMainForm).Assembly.GetType("IP_Wizard_III.Program").GetMethod("Main", Members).Invoke(null, null));
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            WaitUntil(() => Application.OpenForms.OfType<CMainForm>().Any(f => f.IsHandleCreated), 30000);
            Form = Application.OpenForms.OfType<CMainForm>().First();
            // The first search runs at start; the status bar says "Loading..." until it ends.
            WaitUntil(() => Ui(() => Form.StatusBar.BarItems.Count == 2 && Form.StatusBar.BarItems[1].BarItemText.StartsWith("Total")), 90000);
            DismissMessageBoxes();
        }

        /// <summary>
        /// (Re)starts the camera stand-in with the given cameras (the JSON of stubs/camera).
        /// </summary>
        public void StartCameras(string config)
        {
            StopCameras();
            string path = Path.Combine(Path.GetTempPath(), "ipw-cameras.json");
            File.WriteAllText(path, config);
            ProcessStartInfo start = new ProcessStartInfo("ip", "netns exec ipw-cams python3 \"" + Path.Combine(Root, "stubs/camera/camera.py") + "\" --config \"" + path + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            cameras = Process.Start(start);
            cameras.ErrorDataReceived += (s, e) => { };
            cameras.BeginErrorReadLine();
            Assert.Equal("ready", cameras.StandardOutput.ReadLine());
        }

        public void StopCameras()
        {
            if (cameras == null)
            {
                return;
            }
            Process.Start("kill", "-TERM " + cameras.Id).WaitForExit();
            cameras.WaitForExit(10000);
            cameras = null;
        }

        public static string DefaultCameras
        {
            get { return File.ReadAllText(Path.Combine(Root, "stubs/camera/cameras.json")); }
        }

        public T Ui<T>(Func<T> action)
        {
            // The window gets a new handle while it sets itself up at start.
            WaitUntil(() => Form.IsHandleCreated, 10000);
            return (T)Form.Invoke(action);
        }

        public void Ui(Action action)
        {
            Ui(() => { action(); return true; });
        }

        /// <summary>
        /// Calls one of the form's own methods (a handler or a step) on the UI thread, and returns
        /// when it has returned or when it shows a message box, which TakeMessageBox then answers.
        /// </summary>
        public object Call(string method, params object[] args)
        {
            WaitUntil(() => Form.IsHandleCreated, 10000);
            Func<object> call = () => typeof(CMainForm).GetMethod(method, Members).Invoke(Form, args);
            IAsyncResult result = Form.BeginInvoke(call);
            WaitUntil(() => result.IsCompleted || MessageBoxShown(), 60000);
            return result.IsCompleted ? Form.EndInvoke(result) : null;
        }

        private bool MessageBoxShown()
        {
            return Ui(() => Application.OpenForms.Cast<Form>().Any(f => f.GetType().Name == "MessageBoxForm" && f.Visible));
        }

        /// <summary>
        /// Clicks a button of the form by its handler, as the designer wires it.
        /// </summary>
        public void Click(string handler)
        {
            Call(handler, null, EventArgs.Empty);
        }

        public T Get<T>(string field)
        {
            return Ui(() => (T)typeof(CMainForm).GetField(field, Members).GetValue(Form));
        }

        public static void WaitUntil(Func<bool> condition, int timeoutMs)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < timeoutMs, "timed out");
                Thread.Sleep(100);
            }
        }

        /// <summary>
        /// Waits until the running search has ended (its progress bar is gone).
        /// </summary>
        public void WaitForSearch()
        {
            ProgressBar bar = Get<ProgressBar>("progressBar");
            WaitUntil(() => !Ui(() => bar.Visible), 90000);
        }

        /// <summary>
        /// Starts a search with the Search button and waits for its end; returns the message box text
        /// it ends with, or null.
        /// </summary>
        public string Search()
        {
            Click("button_Search_Click");
            WaitForSearch();
            return TakeMessageBox(2000);
        }

        /// <summary>
        /// Waits for a message box of the program, returns its text and presses its first button
        /// (OK, Yes); null when none shows within the time.
        /// </summary>
        public string TakeMessageBox(int timeoutMs, int button = 0)
        {
            Stopwatch watch = Stopwatch.StartNew();
            do
            {
                string text = Ui(() =>
                {
                    Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm" && f.Visible);
                    if (box == null)
                    {
                        return null;
                    }
                    string message = (string)box.GetType().GetField("msgbox_text", Members).GetValue(box);
                    Button[] buttons = (Button[])box.GetType().GetField("buttons", Members).GetValue(box);
                    buttons.Where(b => b != null).ElementAt(button).PerformClick();
                    return message;
                });
                if (text != null)
                {
                    return text;
                }
                Thread.Sleep(100);
            }
            while (watch.ElapsedMilliseconds < timeoutMs);
            return null;
        }

        public void DismissMessageBoxes()
        {
            while (TakeMessageBox(500) != null)
            {
            }
        }

        /// <summary>
        /// Selects the search list's row of the camera with this MAC.
        /// </summary>
        public void Select(string mac)
        {
            ListView list = Get<ListView>("IpCamListView");
            Ui(() => list.Items.Cast<ListViewItem>().Single(i => i.SubItems[3].Text == mac).Selected = true);
        }

        /// <summary>
        /// The page of the camera area that is shown.
        /// </summary>
        public TabPage Page()
        {
            TabControl tabs = Get<TabControl>("tabControl_Sub");
            return Ui(() => tabs.SelectedTab);
        }

        /// <summary>
        /// The rows of the camera list as their cell texts.
        /// </summary>
        public string[][] Rows()
        {
            ListView list = Get<ListView>("IpCamListView");
            return Ui(() => list.Items.Cast<ListViewItem>().Select(i => i.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(c => c.Text).ToArray()).ToArray());
        }

        public void Dispose()
        {
            Ui(() => Form.Close());
            StopCameras();
        }
    }

    [CollectionDefinition("Program")]
    public class ProgramCollection : ICollectionFixture<ProgramHarness>
    {
    }
}
