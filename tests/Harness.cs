using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using nReg;
using nStruct;
using Xunit;

// Every test shares the program's static serial port and state, so none runs beside another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ZALBETEC.Tests
{
    /// <summary>
    /// One UI thread with a message loop for every window the tests open, as the program has.
    /// </summary>
    static class Ui
    {
        static Control host;

        static Ui()
        {
            // The thread gets its control through a local: a static field here would wait for
            // this static constructor to end.
            var ready = new ManualResetEventSlim();
            Control created = null;
            var thread = new Thread(() =>
            {
                created = new Control();
                IntPtr handle = created.Handle;
                ready.Set();
                Application.Run();
            }) { IsBackground = true };
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            ready.Wait();
            host = created;
        }

        public static T Run<T>(Func<T> f) => (T)host.Invoke(f);
        public static void Run(Action a) => host.Invoke(a);

        /// <summary>Polls the condition on the UI thread until it holds or the time is up.</summary>
        public static bool Until(Func<bool> condition, int timeout_ms = 5000)
        {
            var watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < timeout_ms)
            {
                if (Run(condition)) return true;
                Thread.Sleep(50);
            }
            return Run(condition);
        }

        /// <summary>
        /// Answers the next message box with the given button and hands back its text.
        /// </summary>
        public static Func<string> AnswerMessageBox(DialogResult answer)
        {
            string text = null;
            var done = new ManualResetEventSlim();
            new Thread(() =>
            {
                for (int i = 0; i < 300 && !done.IsSet; i++)
                {
                    Thread.Sleep(50);
                    Run(() =>
                    {
                        Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "MessageBoxForm");
                        if (box == null) return;
                        text = (string)box.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(box);
                        box.DialogResult = answer;
                        done.Set();
                    });
                }
            }) { IsBackground = true }.Start();
            return () => { done.Wait(20000); return text; };
        }

        /// <summary>
        /// Answers the next file dialog with the given path, as a user types it and presses its
        /// Open or Save button.
        /// </summary>
        public static void AnswerFileDialog(string path)
        {
            new Thread(() =>
            {
                for (int i = 0; i < 300; i++)
                {
                    Thread.Sleep(50);
                    bool answered = Run(() =>
                    {
                        Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.GetType().Name == "DialogForm");
                        if (dialog == null || !dialog.Visible) return false;
                        dialog.Controls.OfType<ComboBox>().First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = path;
                        dialog.Controls.OfType<Button>().First(b => b.Text == "Open" || b.Text == "Save").PerformClick();
                        return true;
                    });
                    if (answered) return;
                }
            }) { IsBackground = true }.Start();
        }
    }

    /// <summary>
    /// A window of the program, opened on the UI thread, with its designer fields read by name.
    /// </summary>
    class Window<F> : IDisposable where F : Form
    {
        public readonly F Form;

        public Window(F form) { Form = form; }

        public static Window<F> Of(Form form) => new Window<F>((F)form);

        public T Get<T>(string name) =>
            (T)typeof(F).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(Form);

        public string Text(string name) => Ui.Run(() =>
        {
            object item = Get<object>(name);
            return (string)item.GetType().GetProperty("Text").GetValue(item);
        });

        public void Click(string name) => Ui.Run(() =>
        {
            object item = Get<object>(name);
            if (item is Button button) button.PerformClick();
            else if (item is ToolStripSplitButton split) split.PerformButtonClick();
            else ((ToolStripItem)item).PerformClick();
        });

        public void Dispose() => Ui.Run(() => { if (!Form.IsDisposed) Form.Close(); });
    }

    static class MainWindow
    {
        /// <summary>
        /// Starts the main window as the program does, with the given port name saved in the
        /// registry by an earlier run.
        /// </summary>
        public static Window<frmMain> Open(string savedPort)
        {
            cConf.COM_PORT_NAME = savedPort;
            cReg.Registry_Write();
            return Start();
        }

        /// <summary>Starts the main window with the registry as the last run left it.</summary>
        public static Window<frmMain> Start()
        {
            // A window closed earlier in this process leaves the connect flag set; each run of the
            // program starts without it.
            cConf.IsConnectOK = false;
            return Ui.Run(() =>
            {
                var form = new frmMain();
                form.Show();
                return new Window<frmMain>(form);
            });
        }

        public static Window<T> Owned<T>(Window<frmMain> main) where T : Form =>
            Window<T>.Of(Ui.Run(() => main.Form.OwnedForms.OfType<T>().LastOrDefault()));
    }

    /// <summary>
    /// The device stand-in of stubs/, started by stubs/start-device.sh on a seed file written here.
    /// </summary>
    class Device : IDisposable
    {
        public const string Port = "/dev/ttyUSB7";
        public static readonly string Stubs = FindStubs();

        readonly Process script;
        readonly List<string> output = new List<string>();

        public Device(string seed)
        {
            string seedFile = Path.Combine(Path.GetTempPath(), "dsm101-test-seed.txt");
            File.WriteAllText(seedFile, seed);
            script = Process.Start(new ProcessStartInfo("bash", $"\"{Stubs}/start-device.sh\" \"{seedFile}\" {Port}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
            });
            script.OutputDataReceived += (s, e) => { if (e.Data != null) lock (output) output.Add(e.Data); };
            script.BeginOutputReadLine();
            if (!Ui.Until(() => Output.Any(l => l.StartsWith("Device stand-in on")), 20000))
                throw new InvalidOperationException("The device stand-in did not start.");
        }

        public string[] Output { get { lock (output) return output.ToArray(); } }

        /// <summary>How many frames of this command the stand-in received.</summary>
        public int Received(byte cmd) => Output.Count(l => l.StartsWith($"-> 0x{cmd:X2} "));

        public void Dispose()
        {
            Process.Start("kill", $"-TERM {script.Id}").WaitForExit();
            script.WaitForExit(5000);
            for (int i = 0; i < 50 && File.Exists(Port); i++) Thread.Sleep(100);
        }

        static string FindStubs()
        {
            for (var dir = new FileInfo(typeof(Device).Assembly.Location).Directory; dir != null; dir = dir.Parent)
                if (File.Exists(Path.Combine(dir.FullName, "stubs", "start-device.sh")))
                    return Path.Combine(dir.FullName, "stubs");
            throw new DirectoryNotFoundException("stubs/");
        }

        /// <summary>A seed file for the stand-in; each LOG record is a date-time and its PM2.5.</summary>
        public static string Seed(int devType = 1, string sn = "DSM101T00042", IEnumerable<string> log = null)
        {
            var seed = new StringBuilder();
            seed.AppendLine($"DevType = {devType}");
            seed.AppendLine($"SN = {sn}");
            seed.AppendLine("VERSION = V2.1.7");
            seed.AppendLine("HEATER = 1, 33, 17");
            seed.AppendLine("VALUES = 101, 102, 103, 111, 112, 113, 121, 122, 123, 131, 132, 133");
            seed.AppendLine("LogType = 1");
            foreach (string record in log ?? new[] { "2021-05-21 09:00:00, 18", "2021-05-21 10:00:00, 25" })
                seed.AppendLine("LOG = " + record);
            return seed.ToString();
        }
    }
}
