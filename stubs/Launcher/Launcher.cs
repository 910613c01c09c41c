// Stand-in for what Windows does and Mono does not: Mono declares SerialPort.DataReceived but never
// raises it. This launcher starts a background thread that raises DataReceived (through SerialPort's
// internal OnDataReceived) for each open SerialPort field of the open forms while bytes wait, as
// Windows does from its own thread, and then runs the program's own Main. The program stays as it
// runs on Windows.
using System;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace DataReceivedLauncher
{
    public static class Launcher
    {
        static readonly MethodInfo OnDataReceived = typeof(SerialPort).GetMethod("OnDataReceived",
            BindingFlags.Instance | BindingFlags.NonPublic, null, new[] { typeof(SerialDataReceivedEventArgs) }, null);

        static readonly SerialDataReceivedEventArgs CharsReceived = (SerialDataReceivedEventArgs)Activator.CreateInstance(
            typeof(SerialDataReceivedEventArgs), BindingFlags.Instance | BindingFlags.NonPublic, null, new object[] { SerialData.Chars }, null);

        [STAThread]
        public static void Main()
        {
            StartEvents();
            typeof(DALMETRA.MenuForm).Assembly.EntryPoint.Invoke(null, null);
        }

        /// <summary>Starts the background thread that raises DataReceived.</summary>
        public static void StartEvents()
        {
            new Thread(() =>
            {
                while (true)
                {
                    Thread.Sleep(10);
                    RaiseDataReceived();
                }
            }) { IsBackground = true, Name = "DataReceived" }.Start();
        }

        /// <summary>Raises DataReceived once for each open SerialPort field of the open forms that has bytes waiting.</summary>
        public static void RaiseDataReceived()
        {
            Form[] forms;
            try { forms = Application.OpenForms.Cast<Form>().ToArray(); }
            catch (InvalidOperationException) { return; }
            foreach (Form form in forms)
            {
                foreach (FieldInfo field in form.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                {
                    if (field.FieldType != typeof(SerialPort)) continue;
                    SerialPort port = (SerialPort)field.GetValue(form);
                    try
                    {
                        if (port != null && port.IsOpen && port.BytesToRead > 0)
                            OnDataReceived.Invoke(port, new object[] { CharsReceived });
                    }
                    catch (Exception ex)
                    {
                        Console.WriteLine(ex.InnerException ?? ex);
                    }
                }
            }
        }
    }
}
