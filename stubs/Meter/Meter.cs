// Stand-in for the power-quality meter, a device that is not on this machine. It sits on the other
// end of the pseudo-terminal pair (stubs/run.sh), checks each frame the program writes, follows the
// program's keys and sends each open screen the frames its code parses, with values from a plain
// signal model given on the command line.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Threading;

namespace MeterStandIn
{
    /// <summary>
    /// The signal model: voltage (V), current (A) and the angle by which each current lags its
    /// voltage (degrees) for the three phases, the frequency, the harmonic share (% of the
    /// fundamental, as THD) and the flicker values. The rest is derived from these.
    /// </summary>
    public class SignalModel
    {
        public float[] V = { 220f, 220f, 220f };
        public float[] I = { 5f, 5f, 5f };
        public float[] Phi = { 30f, 30f, 30f };
        public float F = 50f;
        public float Harmonic = 3f;
        public float[] Pst = { 0.5f, 0.5f, 0.5f };
        public float[] Plt = { 0.4f, 0.4f, 0.4f };
        public byte Model = 1;
        public string Port = "/tmp/meter";
        public DateTime EnergyStart = DateTime.Now;

        public static SignalModel Parse(string[] args)
        {
            SignalModel m = new SignalModel();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                string value = args[i + 1];
                switch (args[i])
                {
                    case "--v": m.V = Floats(value); break;
                    case "--i": m.I = Floats(value); break;
                    case "--phi": m.Phi = Floats(value); break;
                    case "--f": m.F = Floats(value)[0]; break;
                    case "--harmonic": m.Harmonic = Floats(value)[0]; break;
                    case "--pst": m.Pst = Floats(value); break;
                    case "--plt": m.Plt = Floats(value); break;
                    case "--model": m.Model = byte.Parse(value); break;
                    case "--port": m.Port = value; break;
                    default: throw new ArgumentException("unknown option " + args[i]);
                }
            }
            return m;
        }

        /// <summary>"220" gives the value for all three phases, "220,221,219" one for each.</summary>
        static float[] Floats(string text)
        {
            string[] parts = text.Split(',');
            float[] result = new float[3];
            for (int k = 0; k < 3; k++)
                result[k] = float.Parse(parts[Math.Min(k, parts.Length - 1)], CultureInfo.InvariantCulture);
            return result;
        }

        static double Rad(double degrees) { return degrees * Math.PI / 180; }

        public float P(int k) { return (float)(V[k] * I[k] * Math.Cos(Rad(Phi[k]))); }
        public float Q(int k) { return (float)(V[k] * I[k] * Math.Sin(Rad(Phi[k]))); }
        public float S(int k) { return V[k] * I[k]; }
        public float PF(int k) { return (float)Math.Cos(Rad(Phi[k])); }
        public float Ima(int k) { return I[k] * 1000; }

        /// <summary>Fundamental and total RMS: the harmonics add Harmonic % of the fundamental.</summary>
        public float Vfund(int k) { return V[k] / (float)Math.Sqrt(1 + Harmonic * Harmonic / 10000.0); }
        public float Ifund(int k) { return I[k] / (float)Math.Sqrt(1 + Harmonic * Harmonic / 10000.0); }

        /// <summary>
        /// Content of harmonic order n (2..50) in % of the fundamental: odd orders only, falling as
        /// 1/n, scaled so that together they make Harmonic % (the THD).
        /// </summary>
        public float HarmonicContent(int n)
        {
            if (n < 2 || n % 2 == 0) return n == 1 ? 100f : 0f;
            double sum = 0;
            for (int o = 3; o <= 50; o += 2) sum += 1.0 / (o * o);
            return (float)(Harmonic / n / Math.Sqrt(sum));
        }

        /// <summary>Lag of phase k's voltage behind phase A's: 0, 120, 240.</summary>
        public float VoltageLag(int k) { return 120f * k; }
        public float CurrentLag(int k) { return Wrap(120f * k + Phi[k]); }

        /// <summary>
        /// The nine angles as the meter reports them: VA-VB, VB-VC, VA-VC, VA-IA, VB-IB, VC-IC,
        /// IA-IB, IB-IC, IA-IC, each the lag of the second behind the first, 0..360.
        /// </summary>
        public float[] Angles()
        {
            return new[]
            {
                Wrap(VoltageLag(1) - VoltageLag(0)), Wrap(VoltageLag(2) - VoltageLag(1)), Wrap(VoltageLag(2) - VoltageLag(0)),
                Wrap(Phi[0]), Wrap(Phi[1]), Wrap(Phi[2]),
                Wrap(CurrentLag(1) - CurrentLag(0)), Wrap(CurrentLag(2) - CurrentLag(1)), Wrap(CurrentLag(2) - CurrentLag(0))
            };
        }

        public static float Wrap(float degrees)
        {
            degrees %= 360f;
            return degrees < 0 ? degrees + 360f : degrees;
        }

        /// <summary>Hours since the energy count started.</summary>
        public float Hours() { return (float)(DateTime.Now - EnergyStart).TotalHours; }
    }

    /// <summary>A payload in the layout the program's structs read (little-endian).</summary>
    public class Payload
    {
        readonly MemoryStream stream = new MemoryStream();
        readonly BinaryWriter writer;

        public Payload() { writer = new BinaryWriter(stream); }

        public Payload F(params float[] values) { foreach (float v in values) writer.Write(v); return this; }
        public Payload U16(params int[] values) { foreach (int v in values) writer.Write((ushort)v); return this; }
        public Payload U32(params uint[] values) { foreach (uint v in values) writer.Write(v); return this; }
        public Payload B(params byte[] values) { writer.Write(values); return this; }
        public Payload Chars(string text, int count)
        {
            for (int i = 0; i < count; i++) writer.Write((byte)(i < text.Length ? text[i] : 0));
            return this;
        }

        /// <summary>Zeros up to a multiple of boundary, as Marshal pads a struct.</summary>
        public Payload Align(int boundary)
        {
            while (stream.Length % boundary != 0) writer.Write((byte)0);
            return this;
        }

        /// <summary>Zeros up to length bytes.</summary>
        public Payload PadTo(int length)
        {
            while (stream.Length < length) writer.Write((byte)0);
            return this;
        }

        public int Length { get { return (int)stream.Length; } }
        public byte[] ToArray() { writer.Flush(); return stream.ToArray(); }
    }

    /// <summary>A screen of the meter: what it sends while shown and the keys it follows.</summary>
    public abstract class Screen
    {
        /// <summary>
        /// Once, when the program opens the screen; the screen drops what arrives before it opens
        /// its port, so the frames it needs go out on Tick.
        /// </summary>
        public virtual void Enter(Meter meter) { }
        /// <summary>Every half second while the screen is shown.</summary>
        public virtual void Tick(Meter meter) { }
        /// <summary>A key (5A A5 … 82/83 address data) the screen's code writes.</summary>
        public virtual void Key(Meter meter, ushort address, byte[] data) { }
        /// <summary>A meter command (AA AA length command data).</summary>
        public virtual void Command(Meter meter, byte command, byte[] data) { }
        /// <summary>
        /// The kind of record the REC key (0x604B) makes on this screen: the index of RecclrForm's
        /// type table (RecTypNam), or -1 where the screen records nothing.
        /// </summary>
        public virtual int RecordType(Meter meter) { return -1; }

        public static ushort Value16(byte[] data) { return (ushort)(data.Length >= 2 ? (data[0] << 8) | data[1] : 0); }
    }

    class MenuScreen : Screen { }

    /// <summary>The MenuForm key that shows the screen.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class ShownByAttribute : Attribute
    {
        public readonly ushort Key;
        public ShownByAttribute(ushort key) { Key = key; }
    }

    /// <summary>A record kept on the meter: its kind (RecTypNam index), when it ran and the values it holds.</summary>
    public class Record
    {
        public int Type;
        public DateTime Start, End;
        public SignalModel Values;
        public byte Wiring;
        /// <summary>The channel (phase 0..2) a single-phase record holds.</summary>
        public int Channel;
    }

    public partial class Meter
    {
        /// <summary>Voltage (V) and current (mA) below which the screens blank a phase.</summary>
        public const float VOLMIN = 2f, CURMIN = 8f;

        /// <summary>WCType: 2 four-wire, 3 three-wire with three CTs, 4 with two.</summary>
        public byte Wiring = 2;

        /// <summary>The recording the REC key runs, and the records made.</summary>
        public bool Recording;
        public DateTime RecordStart;
        public readonly List<Record> Records = new List<Record>();

        public int RecordSeconds() { return Recording ? (int)(DateTime.Now - RecordStart).TotalSeconds : 0; }

        public readonly SignalModel Model;
        readonly Stream link;
        readonly object writeLock = new object();
        public Screen Current = new MenuScreen();
        /// <summary>Values a screen set on the meter, kept while the stand-in runs.</summary>
        public readonly Dictionary<string, float> Settings = new Dictionary<string, float>();

        public Meter(SignalModel model, Stream link)
        {
            Model = model;
            this.link = link;
        }

        public static void Main(string[] args)
        {
            SignalModel model = SignalModel.Parse(args);
            using (FileStream link = new FileStream(model.Port, FileMode.Open, FileAccess.ReadWrite))
            {
                Meter meter = new Meter(model, link);
                Console.WriteLine("meter stand-in on " + model.Port + ", model " + model.Model);
                new Thread(meter.TickLoop) { IsBackground = true }.Start();
                meter.ReadLoop();
            }
        }

        /// <summary>Sends one frame: the header low byte first, the total length, the payload, the check byte.</summary>
        public void Send(ushort header, byte[] payload)
        {
            int length = payload.Length + 5;
            byte[] frame = new byte[length];
            frame[0] = (byte)header;
            frame[1] = (byte)(header >> 8);
            frame[2] = (byte)length;
            frame[3] = (byte)(length >> 8);
            Array.Copy(payload, 0, frame, 4, payload.Length);
            frame[length - 1] = DALMETRA.CRC_8.CRC8(frame, length - 1);
            lock (writeLock)
            {
                link.Write(frame, 0, frame.Length);
                link.Flush();
            }
        }

        public void Send(ushort header, Payload payload) { Send(header, payload.ToArray()); }

        void TickLoop()
        {
            while (true)
            {
                Thread.Sleep(500);
                lock (this)
                {
                    try { Current.Tick(this); }
                    catch (Exception ex) { Console.WriteLine(ex); }
                }
            }
        }

        /// <summary>
        /// Reads the program's frames: 5A A5 len … crc, where len counts the bytes between it and
        /// the check byte, and AA AA total … crc. A frame whose CRC_8 is not 0 is dropped.
        /// </summary>
        void ReadLoop()
        {
            List<byte> frame = new List<byte>();
            byte[] buffer = new byte[256];
            while (true)
            {
                int n = link.Read(buffer, 0, buffer.Length);
                if (n <= 0) { Thread.Sleep(10); continue; }
                for (int i = 0; i < n; i++)
                {
                    byte b = buffer[i];
                    if (frame.Count == 0 && b != 0x5A && b != 0xAA) continue;
                    if (frame.Count == 1 && !((frame[0] == 0x5A && b == 0xA5) || (frame[0] == 0xAA && b == 0xAA)))
                    {
                        frame.Clear();
                        if (b == 0x5A || b == 0xAA) frame.Add(b);
                        continue;
                    }
                    frame.Add(b);
                    if (frame.Count < 3) continue;
                    int total = frame[0] == 0x5A ? frame[2] + 4 : frame[2];
                    if (total < 4) { frame.Clear(); continue; }
                    if (frame.Count < total) continue;
                    byte[] bytes = frame.ToArray();
                    frame.Clear();
                    if (DALMETRA.CRC_8.CRC8(bytes, bytes.Length) != 0)
                    {
                        Console.WriteLine("dropped a frame whose check byte fails");
                        continue;
                    }
                    lock (this)
                    {
                        try { Handle(bytes); }
                        catch (Exception ex) { Console.WriteLine(ex); }
                    }
                }
            }
        }

        void Handle(byte[] bytes)
        {
            if (bytes[0] == 0xAA)
            {
                byte[] data = new byte[bytes.Length - 5];
                Array.Copy(bytes, 4, data, 0, data.Length);
                Current.Command(this, bytes[3], data);
                return;
            }
            ushort address = (ushort)((bytes[4] << 8) | bytes[5]);
            byte[] value = new byte[bytes.Length - 7];
            Array.Copy(bytes, 6, value, 0, value.Length);
            switch (address)
            {
                case 0x4F00:
                    Console.WriteLine("connect: model " + Model.Model);
                    Send(0x0050, new[] { Model.Model });
                    return;
                case 0x4F01:
                    return;
                case 0x4F02:
                    Console.WriteLine("back to the menu");
                    Current = new MenuScreen();
                    return;
                case 0x604B:
                    Rec(Screen.Value16(value) != 0);
                    break;
            }
            Type screen;
            if (bytes[3] == 0x82 && ScreenKeys.TryGetValue(address, out screen))
            {
                Current = (Screen)Activator.CreateInstance(screen);
                Console.WriteLine("screen " + Current.GetType().Name);
                Current.Enter(this);
                return;
            }
            Current.Key(this, address, value);
        }

        /// <summary>REC 1 starts a recording of the open screen's kind, 0 stops it and keeps the record.</summary>
        void Rec(bool start)
        {
            int type = Current.RecordType(this);
            if (start && !Recording)
            {
                Recording = true;
                RecordStart = DateTime.Now;
            }
            else if (!start && Recording)
            {
                Recording = false;
                if (type >= 0)
                    Records.Add(new Record { Type = type, Start = RecordStart, End = DateTime.Now, Values = Model, Wiring = Wiring, Channel = Channel1P });
                Console.WriteLine("record " + type + " kept");
            }
        }

        /// <summary>The keys MenuForm sends to show a screen, from the screens' ShownBy attributes.</summary>
        static readonly Dictionary<ushort, Type> ScreenKeys = new Dictionary<ushort, Type>();

        static Meter()
        {
            foreach (Type type in typeof(Meter).Assembly.GetTypes())
                foreach (ShownByAttribute key in type.GetCustomAttributes(typeof(ShownByAttribute), false))
                    ScreenKeys[key.Key] = type;
        }
    }
}
