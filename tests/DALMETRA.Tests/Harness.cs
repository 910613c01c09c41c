using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DALMETRA;
using DataReceivedLauncher;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace DALMETRA.Tests
{
    /// <summary>
    /// The cable and the meter for a test: a pseudo-terminal pair (socat) whose program end is a
    /// /dev/ttyUSB* link that SerialPort.GetPortNames() lists, and the meter stand-in on the other
    /// end, started with the signal model's options.
    /// </summary>
    public sealed class MeterLink : IDisposable
    {
        static readonly string Root = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../.."));
        public readonly string ProgramPort = "/dev/ttyUSB7" + Process.GetCurrentProcess().Id;
        public readonly string MeterPort = "/tmp/dalmetra-meter-" + Process.GetCurrentProcess().Id;
        readonly Process cable;
        Process meter;

        public MeterLink(params string[] meterArgs)
        {
            File.Delete(ProgramPort);
            File.Delete(MeterPort);
            cable = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={ProgramPort} pty,raw,echo=0,link={MeterPort}") { UseShellExecute = false });
            for (int i = 0; i < 100 && !(File.Exists(ProgramPort) && File.Exists(MeterPort)); i++) Thread.Sleep(50);
            StartMeter(meterArgs);
        }

        /// <summary>Starts the meter stand-in again with other values.</summary>
        public void StartMeter(params string[] meterArgs)
        {
            StopMeter();
            string exe = Path.Combine(Root, "stubs/Meter/bin/Debug/net48/Meter.exe");
            meter = Process.Start(new ProcessStartInfo("mono", $"{exe} --port {MeterPort} {string.Join(" ", meterArgs)}") { UseShellExecute = false, RedirectStandardOutput = true });
            meter.StandardOutput.ReadLine();
        }

        void StopMeter()
        {
            if (meter != null && !meter.HasExited) { meter.Kill(); meter.WaitForExit(); }
        }

        /// <summary>Pulls the cable: the program's writes fail from now on.</summary>
        public void Unplug()
        {
            StopMeter();
            if (!cable.HasExited) { cable.Kill(); cable.WaitForExit(); }
        }

        /// <summary>Closes what a failed test left open, then pulls the cable.</summary>
        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
                form.Close();
            Unplug();
        }
    }

    /// <summary>Drives the program's windows as a user would, on the test's thread.</summary>
    public static class Ui
    {
        /// <summary>
        /// Pumps the window messages and raises the ports' DataReceived (as the launcher does) until
        /// the condition holds or the time is up.
        /// </summary>
        public static bool Pump(Func<bool> until, int milliseconds = 5000)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Launcher.RaiseDataReceived();
                Application.DoEvents();
                if (until()) return true;
                Thread.Sleep(10);
            }
            return until();
        }

        /// <summary>Starts the main window in English, picks the link's port and connects.</summary>
        public static MenuForm Connect(MeterLink link)
        {
            MenuForm.CHINESEorENGLISH = 1;
            MenuForm.MenuFormFlag = false;
            MenuForm.ChildFormErrorFlag = false;
            MenuForm menu = new MenuForm();
            menu.FormClosed += (s, e) => Field<System.Windows.Forms.Timer>(menu, "FlagTimer").Stop();
            menu.Show();
            ComboBox ports = Field<ComboBox>(menu, "portcomboBox");
            ports.SelectedItem = link.ProgramPort;
            Field<Button>(menu, "connectbutton").PerformClick();
            Pump(() => false, 100);
            return menu;
        }

        /// <summary>Presses the menu button of that name and returns the screen it opened.</summary>
        public static T Open<T>(MenuForm menu, string button) where T : Form
        {
            Field<Button[]>(menu, "screenbuttons").Single(b => b.Text == button).PerformClick();
            T screen = null;
            Pump(() => (screen = Application.OpenForms.OfType<T>().FirstOrDefault()) != null);
            return screen;
        }

        /// <summary>Closes a screen as its close box does and lets the menu see it.</summary>
        public static void Close(Form screen)
        {
            screen.Close();
            Pump(() => false, 300);
        }

        /// <summary>A control or value the form keeps in a field.</summary>
        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(owner);
        }

        /// <summary>Waits until the label shows the text.</summary>
        public static string WaitText(Form form, string label, string text)
        {
            Label l = Field<Label>(form, label);
            Pump(() => l.Text == text);
            return l.Text;
        }
    }
}
