// Part of the meter stand-in (see Meter.cs): the frames of the three-phase live screens.
// A screen clears its input when it opens its port, just after the screen key, so what Enter would
// send is lost: each screen here sends its setup frame (thresholds, wiring, settings) every tick.
using System;

namespace MeterStandIn
{
    public partial class Meter
    {
        /// <summary>The three-phase energy count (Run/Stop): running, and when it started and stopped.</summary>
        public bool EnergyRunning3P;
        public DateTime? EnergyStart3P, EnergyEnd3P;

        /// <summary>Sends the recording duration (header, 2 bytes) while a recording runs.</summary>
        public void SendRecordSeconds(ushort header)
        {
            if (Recording) Send(header, new Payload().U16(RecordSeconds()));
        }

        /// <summary>A setting a screen's key set, or its default.</summary>
        public float Setting(string name, float byDefault)
        {
            float value;
            return Settings.TryGetValue(name, out value) ? value : byDefault;
        }

        public bool FourWire { get { return Wiring == 2; } }
    }

    /// <summary>Phasors of the signal model: angles in degrees, counted as lag behind VA.</summary>
    static class Phasor
    {
        static double Rad(double degrees) { return degrees * Math.PI / 180; }

        /// <summary>Neutral current (mA): the size of the sum of the three phase currents.</summary>
        public static float NeutralMa(SignalModel m)
        {
            double re = 0, im = 0;
            for (int k = 0; k < 3; k++)
            {
                re += m.Ima(k) * Math.Cos(-Rad(m.CurrentLag(k)));
                im += m.Ima(k) * Math.Sin(-Rad(m.CurrentLag(k)));
            }
            return (float)Math.Sqrt(re * re + im * im);
        }

        /// <summary>Lag of the current of phase k behind the voltage va - vb (phase indexes).</summary>
        public static float CurrentBehindLine(SignalModel m, int k, int va, int vb)
        {
            double re = m.V[va] * Math.Cos(-Rad(m.VoltageLag(va))) - m.V[vb] * Math.Cos(-Rad(m.VoltageLag(vb)));
            double im = m.V[va] * Math.Sin(-Rad(m.VoltageLag(va))) - m.V[vb] * Math.Sin(-Rad(m.VoltageLag(vb)));
            float lineLag = (float)(-Math.Atan2(im, re) * 180 / Math.PI);
            return SignalModel.Wrap(m.CurrentLag(k) - lineLag);
        }
    }

    /// <summary>
    /// Three-phase V/I trend (_3PTRENDForm), header 0x0060: the thresholds, the channels shown and the
    /// time unit (22 bytes), a point of the three voltages and four currents (33), the recording time (7).
    /// </summary>
    [ShownBy(0x4F16)]
    class Trend3P : Screen
    {
        // Keys 0x7740-0x7745 for U1-U3 and I1-I3; the screen sends 0x7546 for In.
        static readonly ushort[] ChannelKeys = { 0x7740, 0x7741, 0x7742, 0x7743, 0x7744, 0x7745, 0x7546 };
        int ticks;

        void Setup(Meter meter)
        {
            Payload p = new Payload().F(Meter.VOLMIN, Meter.CURMIN);
            for (int c = 0; c < ChannelKeys.Length; c++) p.B((byte)meter.Setting("Trend3P.Channel" + c, 1));
            meter.Send(0x0060, p.B((byte)meter.Setting("TendencyTU", 0), meter.Wiring));
        }

        public override void Tick(Meter meter)
        {
            Setup(meter);
            SignalModel m = meter.Model;
            // 10T (ten cycles) gives a point each tick, Sec one each second.
            if (meter.Setting("TendencyTU", 0) == 0 || ++ticks % 2 == 0)
                meter.Send(0x0060, new Payload().F(m.V).F(m.Ima(0), m.Ima(1), m.Ima(2), Phasor.NeutralMa(m)));
            meter.SendRecordSeconds(0x0060);
        }

        public override void Key(Meter meter, ushort address, byte[] data)
        {
            int c = Array.IndexOf(ChannelKeys, address);
            if (c >= 0) meter.Settings["Trend3P.Channel" + c] = Value16(data);
            if (address == 0x50A0) meter.Settings["TendencyTU"] = Value16(data);
        }

        public override int RecordType(Meter meter) { return meter.FourWire ? 10 : 17; }
    }

    /// <summary>
    /// Three-phase power trend (_3PPQTRENDForm), header 0x0061: the thresholds, channels and time unit
    /// (22 bytes), a point of P1-P3, Q1-Q3 and the sum of S (33), the recording time (7).
    /// </summary>
    [ShownBy(0x4F17)]
    class PowerTrend3P : Screen
    {
        int ticks;

        void Setup(Meter meter)
        {
            Payload p = new Payload().F(Meter.VOLMIN, Meter.CURMIN);
            for (int c = 0; c < 7; c++) p.B((byte)meter.Setting("PowerTrend3P.Channel" + c, 1));
            meter.Send(0x0061, p.B((byte)meter.Setting("TendencyTU", 0), meter.Wiring));
        }

        public override void Tick(Meter meter)
        {
            Setup(meter);
            SignalModel m = meter.Model;
            if (meter.Setting("TendencyTU", 0) == 0 || ++ticks % 2 == 0)
                meter.Send(0x0061, new Payload().F(m.P(0), m.P(1), m.P(2)).F(m.Q(0), m.Q(1), m.Q(2)).F(m.S(0) + m.S(1) + m.S(2)));
            meter.SendRecordSeconds(0x0061);
        }

        public override void Key(Meter meter, ushort address, byte[] data)
        {
            // Keys 0x7A40-0x7A46: P1-P3, Q1-Q3, the sum of S.
            if (address >= 0x7A40 && address <= 0x7A46) meter.Settings["PowerTrend3P.Channel" + (address - 0x7A40)] = Value16(data);
            if (address == 0x50A0) meter.Settings["TendencyTU"] = Value16(data);
        }

        public override int RecordType(Meter meter) { return meter.FourWire ? 11 : 18; }
    }

    /// <summary>Three-phase flicker (_3PSBCSForm), header 0x00F8: threshold and wiring (10 bytes), values (53), recording time (7).</summary>
    [ShownBy(0x4F18)]
    class Flicker3P : Screen
    {
        void Setup(Meter meter)
        {
            meter.Send(0x00F8, new Payload().F(Meter.VOLMIN).B(meter.Wiring));
        }

        public override void Tick(Meter meter)
        {
            Setup(meter);
            SignalModel m = meter.Model;
            meter.Send(0x00F8, new Payload().F(m.V).F(m.F, m.F, m.F).F(m.Pst).F(m.Plt));
            meter.SendRecordSeconds(0x00F8);
        }

        public override int RecordType(Meter meter) { return meter.FourWire ? 29 : 30; }
    }

    /// <summary>
    /// Three-phase energy (_3PDNJSForm), header 0x0071: thresholds, full wave or fundamental and wiring
    /// (15 bytes), start time (17) or start and end time (29) of the run, I, V, f (41), powers and power
    /// factors (65), energies (53). Energy is power times the hours since the stand-in started or since
    /// the Run key; Stop freezes it and keeps a record.
    /// </summary>
    [ShownBy(0x4F19)]
    class Energy3P : Screen
    {
        void Setup(Meter meter)
        {
            meter.Send(0x0071, new Payload().F(Meter.VOLMIN, Meter.CURMIN).B((byte)meter.Setting("Energy3P.TF", 0), meter.Wiring));
            SendTimes(meter);
        }

        public override void Tick(Meter meter)
        {
            Setup(meter);
            SignalModel m = meter.Model;
            // The fundamental (TF 1) leaves out the harmonics of voltage and current.
            float share = meter.Setting("Energy3P.TF", 0) == 1 ? 1 / (float)Math.Sqrt(1 + m.Harmonic * m.Harmonic / 10000.0) : 1f;
            float[] p = new float[3], q = new float[3], s = new float[3];
            for (int k = 0; k < 3; k++)
            {
                p[k] = m.P(k) * share * share;
                q[k] = m.Q(k) * share * share;
                s[k] = m.S(k) * share * share;
            }
            meter.Send(0x0071, new Payload().F(m.Ima(0) * share, m.Ima(1) * share, m.Ima(2) * share)
                .F(m.V[0] * share, m.V[1] * share, m.V[2] * share).F(m.F, m.F, m.F));
            meter.Send(0x0071, new Payload().F(p).F(q).F(s).F(Sum(p), Sum(q), Sum(s)).F(m.PF(0), m.PF(1), m.PF(2)));
            float h = (float)((meter.EnergyEnd3P ?? DateTime.Now) - (meter.EnergyStart3P ?? m.EnergyStart)).TotalHours;
            meter.Send(0x0071, new Payload().F(Times(p, h)).F(Times(q, h)).F(Times(s, h)).F(Sum(p) * h, Sum(q) * h, Sum(s) * h));
        }

        public override void Key(Meter meter, ushort address, byte[] data)
        {
            if (address == 0x5201) meter.Settings["Energy3P.TF"] = Value16(data);
            if (address != 0x6250) return;
            if (Value16(data) == 1)
            {
                meter.EnergyRunning3P = true;
                meter.EnergyStart3P = DateTime.Now;
                meter.EnergyEnd3P = null;
            }
            else if (meter.EnergyRunning3P)
            {
                meter.EnergyRunning3P = false;
                meter.EnergyEnd3P = DateTime.Now;
                meter.Records.Add(new Record { Type = RecordType(meter), Start = meter.EnergyStart3P.Value, End = meter.EnergyEnd3P.Value, Values = meter.Model, Wiring = meter.Wiring });
            }
            SendTimes(meter);
        }

        public override int RecordType(Meter meter) { return meter.FourWire ? 26 : 27; }

        static void SendTimes(Meter meter)
        {
            if (meter.EnergyRunning3P) meter.Send(0x0071, Time(new Payload(), meter.EnergyStart3P.Value));
            else if (meter.EnergyEnd3P.HasValue) meter.Send(0x0071, Time(Time(new Payload(), meter.EnergyStart3P.Value), meter.EnergyEnd3P.Value));
        }

        /// <summary>Week day, month, day, year (two digits), time format (24 h), hours, minutes, seconds, reserve.</summary>
        static Payload Time(Payload p, DateTime t)
        {
            return p.B((byte)t.DayOfWeek, (byte)t.Month, (byte)t.Day, (byte)(t.Year % 100)).U32(0).B((byte)t.Hour, (byte)t.Minute, (byte)t.Second, 0);
        }

        static float Sum(float[] v) { return v[0] + v[1] + v[2]; }

        static float[] Times(float[] v, float h) { return new[] { v[0] * h, v[1] * h, v[2] * h }; }
    }

    /// <summary>
    /// Wiring group identification (_3PJXZBForm), header 0x008B: thresholds and wiring (14 bytes), then
    /// V, I and the lag of each current behind its voltage (41): four-wire the phase voltage,
    /// three-wire Ia behind Uab, Ib behind Uac and Ic behind Ucb.
    /// </summary>
    [ShownBy(0x4F1A)]
    class WiringGroup3P : Screen
    {
        void Setup(Meter meter)
        {
            meter.Send(0x008B, new Payload().F(Meter.VOLMIN, Meter.CURMIN).B(meter.Wiring));
        }

        public override void Tick(Meter meter)
        {
            Setup(meter);
            SignalModel m = meter.Model;
            float[] a = m.Angles();
            float[] angles = meter.FourWire
                ? new[] { a[3], a[4], a[5] }
                : new[] { Phasor.CurrentBehindLine(m, 0, 0, 1), Phasor.CurrentBehindLine(m, 1, 0, 2), Phasor.CurrentBehindLine(m, 2, 2, 1) };
            meter.Send(0x008B, new Payload().F(m.V).F(m.Ima(0), m.Ima(1), m.Ima(2)).F(angles));
        }
    }

    /// <summary>
    /// Line judgment (TXPBForm), header 0x0081: thresholds (13 bytes), then the currents of clamp I
    /// (phase A's) and clamp II (phase B's) and the lag of the second behind the first (17).
    /// </summary>
    [ShownBy(0x4F1B)]
    class LineJudgment : Screen
    {
        void Setup(Meter meter)
        {
            meter.Send(0x0081, new Payload().F(Meter.VOLMIN, Meter.CURMIN));
        }

        public override void Tick(Meter meter)
        {
            Setup(meter);
            SignalModel m = meter.Model;
            meter.Send(0x0081, new Payload().F(m.Ima(0), m.Ima(1)).F(m.Angles()[6]));
        }
    }
}
