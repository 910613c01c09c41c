using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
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
            Ui.FailOnBoxMet();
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
            WatchBoxes();
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Launcher.RaiseDataReceived();
                Application.DoEvents();
                FailOnBoxMet();
                if (until()) return true;
                Thread.Sleep(10);
            }
            return until();
        }

        static Func<Form, bool> answer;
        static string boxMet;
        [ThreadStatic] static System.Windows.Forms.Timer boxWatch;

        /// <summary>
        /// Answers the modal boxes (message boxes, dialogs) the program shows until disposed: the
        /// answer closes a box it expects and returns true. Any other box is closed and fails the test.
        /// </summary>
        public static IDisposable Expect(Func<Form, bool> answerBox)
        {
            WatchBoxes();
            answer = answerBox;
            return new Answering();
        }

        sealed class Answering : IDisposable { public void Dispose() { answer = null; } }

        /// <summary>The caption and text of a message box.</summary>
        public static string Message(Form box)
        {
            return box.GetType().Name == "MessageBoxForm" ? box.Text + ": " + Field<string>(box, "msgbox_text") : null;
        }

        /// <summary>
        /// Does what the user does, then pumps until done holds and a box came; returns the box's
        /// caption and text (null if none came), closing it.
        /// </summary>
        public static string MessageAfter(Action act, Func<bool> done, int milliseconds = 5000)
        {
            string shown = null;
            using (Expect(box => { shown = Message(box); box.Close(); return true; }))
            {
                act();
                Pump(() => done() && shown != null, milliseconds);
            }
            return shown;
        }

        /// <summary>
        /// A timer on the test's thread: it ticks inside a box's own message loop too, where nobody
        /// would press the box, and closes what the answer does not take.
        /// </summary>
        static void WatchBoxes()
        {
            if (boxWatch != null) return;
            boxWatch = new System.Windows.Forms.Timer { Interval = 50 };
            boxWatch.Tick += (s, e) =>
            {
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToArray())
                {
                    if (answer != null && answer(box)) continue;
                    boxMet = boxMet ?? $"The program showed a box nobody expected: {box.GetType().Name} \"{Message(box) ?? box.Text}\"";
                    box.Close();
                }
            };
            boxWatch.Start();
        }

        /// <summary>Fails the test that met a box nobody expected, once.</summary>
        public static void FailOnBoxMet()
        {
            string met = boxMet;
            boxMet = null;
            if (met != null) throw new Xunit.Sdk.XunitException(met);
        }

        /// <summary>Starts the main window in English, picks the link's port and connects.</summary>
        public static MenuForm Connect(MeterLink link)
        {
            MenuForm.CHINESEorENGLISH = 1;
            MenuForm.MenuFormFlag = false;
            MenuForm.ChildFormErrorFlag = false;
            RecbackForm.RecBackFormFlag = false;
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

        /// <summary>Presses a button of the form.</summary>
        public static void Press(Form form, string button) { Field<Button>(form, button).PerformClick(); }

        /// <summary>Clicks a check box or radio button as the user does: it toggles, then Click runs.</summary>
        public static void Click(Control control)
        {
            typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
            Pump(() => false, 200);
        }

        /// <summary>Picks an item of a drop-down list as the user does: the item, then SelectionChangeCommitted.</summary>
        public static void Commit(ComboBox box, int index)
        {
            box.SelectedIndex = index;
            typeof(ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(box, new object[] { EventArgs.Empty });
            Pump(() => false, 200);
        }

        /// <summary>Runs a handler the user's action raises (a combo box pick, a slider move).</summary>
        public static void Call(Form form, string handler)
        {
            form.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(form, new object[] { form, EventArgs.Empty });
        }

        /// <summary>The Y values a chart series has plotted.</summary>
        public static List<double> Ys(Series series)
        {
            return (List<double>)typeof(DataPointCollection).GetProperty("Ys", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(series.Points);
        }
    }

    /// <summary>The meter's records: the Record Playback and Record Cleaning lists and the playback screens.</summary>
    public static class Records
    {
        /// <summary>Makes a record on a live screen as the user does (REC, a second and a half, REC) and closes the screen.</summary>
        public static void Make(Form live)
        {
            Ui.Press(live, "REC");
            Ui.Pump(() => false, 1500);
            Ui.Press(live, "REC");
            Ui.Pump(() => false, 300);
            Ui.Close(live);
        }

        /// <summary>Picks the kind in the list's box as the user does, once the first page came.</summary>
        public static void Pick(Form list, int kind)
        {
            ComboBox kinds = Ui.Field<ComboBox>(list, "comboBox1");
            Assert.True(Ui.Pump(() => kinds.SelectedIndex >= 0));
            kinds.SelectedIndex = kind;
            Ui.Call(list, "comboBox1_SelectionChangeCommitted");
            Ui.Pump(() => false, 300);
        }

        /// <summary>
        /// Opens Record Playback, picks the kind, presses the first row of that record type (the
        /// last, the newest, with last) and returns the playback screen it opened, with the row's
        /// start time.
        /// </summary>
        public static T Play<T>(MenuForm menu, int kind, string type, out DateTime start, bool last = false) where T : Form
        {
            RecbackForm list = Ui.Open<RecbackForm>(menu, "Record Playback");
            Pick(list, kind);
            Button row = null;
            Button[] rows = Ui.Field<Button[]>(list, "rowbuttons");
            Func<Button, bool> isType = b => b.Text.TrimEnd().EndsWith(" " + type);
            Assert.True(Ui.Pump(() => (row = last ? rows.LastOrDefault(isType) : rows.FirstOrDefault(isType)) != null));
            start = DateTime.Parse(row.Text.Substring(0, 19));
            row.PerformClick();
            T screen = null;
            Ui.Pump(() => (screen = Application.OpenForms.OfType<T>().FirstOrDefault()) != null);
            return screen;
        }

        /// <summary>The playback label's text for the frame that many seconds after the record's start.</summary>
        public static string Rec(DateTime start, int seconds)
        {
            return "Rec@ " + start.AddSeconds(seconds).ToString("yy-MM-dd HH:mm:ss");
        }

        /// <summary>Closes the playback screen, then the list it went back to, then the menu.</summary>
        public static void CloseAll(Form screen, MenuForm menu)
        {
            Ui.Close(screen);
            RecbackForm list = Application.OpenForms.OfType<RecbackForm>().Single();
            Assert.True(Ui.Pump(() => list.Visible));
            Ui.Close(list);
            menu.Close();
        }
    }
}
