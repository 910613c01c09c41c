// Part of the meter stand-in (see Meter.cs): the three-phase live screens of synthesis, phase,
// unbalance, harmonics and event capture.
using System;

namespace MeterStandIn
{
    public partial class Meter
    {
        /// <summary>The event capture limits: voltages in 0.01 V, the current in mA (defaults 264 V, 176 V, 10 A).</summary>
        public uint CaptureUpvol = 26400, CaptureDownvol = 17600, CaptureUpCur = 10000;
    }

    /// <summary>What these screens share: the meter's settings they keep and the values they derive.</summary>
    static class Live3P
    {
        /// <summary>The meter's own temperature, °C; the signal model has none.</summary>
        public const float Temperature = 25f;

        /// <summary>VoltageSEQ codes: positive and negative phase sequence.</summary>
        public const ushort PositiveSequence = 0xA55A, NegativeSequence = 0x5AA5;

        /// <summary>The orientation key (0x5200) numbers the layouts 0-3 in button order; the frames carry Vectorgraph_cs.</summary>
        static readonly byte[] OrientationCodes = { 0, 3, 1, 2 };

        public static float Setting(Meter meter, string name, float initial)
        {
            float value;
            return meter.Settings.TryGetValue(name, out value) ? value : initial;
        }

        public static byte Orientation(Meter meter) { return (byte)Setting(meter, "Vectorgraph_cs", 0); }

        /// <summary>Keeps the dial layout the screen picked (key 0x5200).</summary>
        public static void OrientationKey(Meter meter, ushort address, byte[] data)
        {
            int value = Screen.Value16(data);
            if (address == 0x5200 && value < OrientationCodes.Length) meter.Settings["Vectorgraph_cs"] = OrientationCodes[value];
        }

        /// <summary>The settings frame of the vector screens: thresholds, one byte (TF or WCType), Vectorgraph_cs.</summary>
        public static void SendSettings(Meter meter, ushort header, byte mode)
        {
            meter.Send(header, new Payload().F(Meter.VOLMIN, Meter.CURMIN).B(mode, Orientation(meter)));
        }

        public static void SendRecDuration(Meter meter, ushort header)
        {
            meter.Send(header, new Payload().U16(meter.RecordSeconds()));
        }

        /// <summary>The record kind by wiring: four-wire, three-wire with three CTs, with two.</summary>
        public static int ByWiring(Meter meter, int fourWire, int threeCT, int twoCT)
        {
            return meter.Wiring == 2 ? fourWire : meter.Wiring == 4 ? twoCT : threeCT;
        }

        public static float[] Each(Func<int, float> value) { return new[] { value(0), value(1), value(2) }; }

        public static ushort Sequence(SignalModel m)
        {
            return m.Angles()[0] < 180 ? PositiveSequence : NegativeSequence;
        }

        /// <summary>Sum of the three phasors magnitude[k] at -lag[k] + step*k degrees, divided by divisor: re, im.</summary>
        public static float[] Sum(float[] magnitude, float[] lag, float step, float divisor)
        {
            double re = 0, im = 0;
            for (int k = 0; k < 3; k++)
            {
                double rad = (-lag[k] + step * k) * Math.PI / 180;
                re += magnitude[k] * Math.Cos(rad);
                im += magnitude[k] * Math.Sin(rad);
            }
            return new[] { (float)(re / divisor), (float)(im / divisor) };
        }

        public static float Length(float[] phasor) { return (float)Math.Sqrt(phasor[0] * phasor[0] + phasor[1] * phasor[1]); }

        /// <summary>
        /// Per phase its voltage angle, current angle and their difference; then the voltage
        /// pairs 1-2, 2-3, 3-1 and the current pairs, each the lag of the second.
        /// </summary>
        public static float[] PhaseAngles(SignalModel m)
        {
            float[] angles = new float[15];
            for (int k = 0; k < 3; k++)
            {
                int next = (k + 1) % 3;
                angles[3 * k] = m.VoltageLag(k);
                angles[3 * k + 1] = m.CurrentLag(k);
                angles[3 * k + 2] = SignalModel.Wrap(m.Phi[k]);
                angles[9 + k] = SignalModel.Wrap(m.VoltageLag(next) - m.VoltageLag(k));
                angles[12 + k] = SignalModel.Wrap(m.CurrentLag(next) - m.CurrentLag(k));
            }
            return angles;
        }

        public static float[] CurrentLags(SignalModel m) { return Each(m.CurrentLag); }
        public static float[] VoltageLags(SignalModel m) { return Each(m.VoltageLag); }

        /// <summary>The current in the neutral, mA: the sum of the three phase currents.</summary>
        public static float Neutral(SignalModel m) { return Length(Sum(Each(m.Ima), CurrentLags(m), 0, 1)); }

        /// <summary>Fundamental share of the RMS value, for the fundamental (F) readings.</summary>
        public static float FundamentalShare(SignalModel m) { return m.Vfund(0) / m.V[0]; }
    }

    /// <summary>
    /// A live screen: its settings frame once, and its values every half second. The program
    /// opens the screen's port, dropping what waits there, only after the key that shows the
    /// screen, so the settings go out with the second tick, half a second to a second later.
    /// </summary>
    abstract class LiveScreen : Screen
    {
        int ticks;

        public override void Tick(Meter meter)
        {
            if (++ticks == 2) Settings(meter);
            Values(meter);
        }

        protected abstract void Settings(Meter meter);
        protected abstract void Values(Meter meter);
    }

    /// <summary>Four-wire synthesis (_3P4WZHCLForm), headers 0x0083-0x0086. Showing it sets four-wire wiring.</summary>
    [ShownBy(0x4F10)]
    class Synthesis4W : LiveScreen
    {
        public override void Enter(Meter meter) { meter.Wiring = 2; }

        protected override void Settings(Meter meter)
        {
            Live3P.SendSettings(meter, 0x0083, (byte)Live3P.Setting(meter, "TF", 0));
        }

        protected override void Values(Meter meter)
        {
            SignalModel m = meter.Model;
            // TF 1 (F): fundamental values; 0 (T): total RMS.
            float r = Live3P.Setting(meter, "TF", 0) == 1 ? Live3P.FundamentalShare(m) : 1f;
            // The neutral current and the sum of the phase currents: the same here.
            float In = Live3P.Neutral(m) * r;
            meter.Send(0x0084, new Payload()
                .F(Live3P.Each(k => m.Ima(k) * r)).F(Live3P.Each(k => m.V[k] * r)).F(m.Angles())
                .F(m.F, m.F, m.F).F(m.Harmonic, m.Harmonic, m.Harmonic).F(m.Harmonic, m.Harmonic, m.Harmonic)
                .F(In, In, Live3P.Temperature).U16(Live3P.Sequence(m)));
            float p = 0, q = 0;
            for (int k = 0; k < 3; k++) { p += m.P(k) * r * r; q += m.Q(k) * r * r; }
            meter.Send(0x0085, new Payload()
                .F(Live3P.Each(k => m.P(k) * r * r)).F(Live3P.Each(k => m.Q(k) * r * r)).F(Live3P.Each(k => m.S(k) * r * r))
                .F(p, q, (float)Math.Sqrt(p * p + q * q)).F(Live3P.Each(m.PF)));
            Live3P.SendRecDuration(meter, 0x0086);
        }

        public override void Key(Meter meter, ushort address, byte[] data)
        {
            if (address == 0x5201) meter.Settings["TF"] = Screen.Value16(data);
            else Live3P.OrientationKey(meter, address, data);
        }

        public override int RecordType(Meter meter) { return 5; }
    }

    /// <summary>
    /// Three-wire synthesis (_3P3WZHCLForm), headers 0x008D-0x0090. Showing it sets three-wire
    /// wiring: with two CTs (WCType 4) when phase B carries no current, else three (3). Channel A
    /// holds Uab and Ia, C Ucb and Ic; the totals are the two wattmeters' sums.
    /// </summary>
    [ShownBy(0x4F11)]
    class Synthesis3W : LiveScreen
    {
        public override void Enter(Meter meter) { meter.Wiring = (byte)(meter.Model.Ima(1) <= Meter.CURMIN ? 4 : 3); }

        protected override void Settings(Meter meter)
        {
            Live3P.SendSettings(meter, 0x008D, (byte)Live3P.Setting(meter, "TF", 0));
        }

        protected override void Values(Meter meter)
        {
            SignalModel m = meter.Model;
            float r = Live3P.Setting(meter, "TF", 0) == 1 ? Live3P.FundamentalShare(m) : 1f;
            Payload values = new Payload()
                .F(Live3P.Each(k => m.Ima(k) * r)).F(Live3P.Each(k => m.V[k] * r)).F(m.Angles())
                .F(m.F, m.F, m.F).F(m.Harmonic, m.Harmonic, m.Harmonic).F(m.Harmonic, m.Harmonic, m.Harmonic)
                .F(Live3P.Temperature).U16(Live3P.Sequence(m));
            // Two CTs: the 109-byte frame, the struct padded to 104 bytes; three: 107.
            if (meter.Wiring == 4) values.Align(4);
            meter.Send(0x008E, values);
            float p = (m.P(0) + m.P(2)) * r * r, q = (m.Q(0) + m.Q(2)) * r * r, s = (float)Math.Sqrt(p * p + q * q);
            meter.Send(0x008F, new Payload().F(p, q, s, s > 0 ? p / s : 0, s > 0 ? q / s : 0));
            Live3P.SendRecDuration(meter, 0x0090);
        }

        public override void Key(Meter meter, ushort address, byte[] data)
        {
            if (address == 0x5201) meter.Settings["TF"] = Screen.Value16(data);
            else Live3P.OrientationKey(meter, address, data);
        }

        public override int RecordType(Meter meter) { return meter.Wiring == 4 ? 24 : 12; }
    }

    /// <summary>Three-phase phase (_3PPHCLForm), headers 0x0097-0x0099.</summary>
    [ShownBy(0x4F12)]
    class Phase3P : LiveScreen
    {
        protected override void Settings(Meter meter)
        {
            Live3P.SendSettings(meter, 0x0097, meter.Wiring);
        }

        protected override void Values(Meter meter)
        {
            SignalModel m = meter.Model;
            float[] angles = Live3P.PhaseAngles(m);
            meter.Send(0x0098, new Payload().F(m.V).F(Live3P.Each(m.Ima)).F(angles).F(m.Angles())
                .F(Live3P.Temperature).U16(Live3P.Sequence(m)));
            Live3P.SendRecDuration(meter, 0x0099);
        }

        public override void Key(Meter meter, ushort address, byte[] data) { Live3P.OrientationKey(meter, address, data); }

        public override int RecordType(Meter meter) { return Live3P.ByWiring(meter, 6, 13, 25); }
    }

    /// <summary>Three-phase unbalance (_3PBPHForm), headers 0x00A1-0x00A4.</summary>
    [ShownBy(0x4F13)]
    class Unbalance3P : LiveScreen
    {
        protected override void Settings(Meter meter)
        {
            Live3P.SendSettings(meter, 0x00A1, meter.Wiring);
        }

        protected override void Values(Meter meter)
        {
            SignalModel m = meter.Model;
            meter.Send(0x00A2, new Payload().F(m.V).F(Live3P.Each(m.Ima)).F(m.Angles()).U16(Live3P.Sequence(m)));
            Payload unbalance = new Payload();
            Components(unbalance, m.V, Live3P.VoltageLags(m));
            Components(unbalance, Live3P.Each(m.Ima), Live3P.CurrentLags(m));
            // Largest deviation from the mean, in % of the mean: of the voltages, the currents, the
            // 120° between the voltages.
            float pu = 0;
            for (int k = 0; k < 3; k++)
                pu = Math.Max(pu, Math.Abs(SignalModel.Wrap(m.VoltageLag((k + 1) % 3) - m.VoltageLag(k)) - 120f) / 120f * 100);
            meter.Send(0x00A3, unbalance.F(Deviation(m.V), Deviation(m.I), pu));
            Live3P.SendRecDuration(meter, 0x00A4);
        }

        /// <summary>Positive, negative and zero sequence (re, im), then the negative and zero unbalance in %.</summary>
        static void Components(Payload payload, float[] magnitude, float[] lag)
        {
            float[] positive = Live3P.Sum(magnitude, lag, 120, 3), negative = Live3P.Sum(magnitude, lag, -120, 3), zero = Live3P.Sum(magnitude, lag, 0, 3);
            float p = Live3P.Length(positive);
            payload.F(positive).F(negative).F(zero)
                .F(p > 0 ? Live3P.Length(negative) / p * 100 : 0, p > 0 ? Live3P.Length(zero) / p * 100 : 0);
        }

        static float Deviation(float[] values)
        {
            float mean = (values[0] + values[1] + values[2]) / 3, most = 0;
            foreach (float v in values) most = Math.Max(most, Math.Abs(v - mean));
            return mean > 0 ? most / mean * 100 : 0;
        }

        public override void Key(Meter meter, ushort address, byte[] data) { Live3P.OrientationKey(meter, address, data); }

        public override int RecordType(Meter meter) { return Live3P.ByWiring(meter, 7, 14, 14); }
    }

    /// <summary>
    /// Three-phase harmonics (_3PXBCLForm), header 0x005E: the settings (channels shown, list item,
    /// page, wiring), the fundamentals and THD, and each order 2-51 in % of the fundamental.
    /// </summary>
    [ShownBy(0x4F14)]
    class Harmonics3P : LiveScreen
    {
        protected override void Settings(Meter meter)
        {
            Payload settings = new Payload().F(Meter.VOLMIN, Meter.CURMIN);
            for (int c = 0; c < 6; c++) settings.B((byte)Live3P.Setting(meter, "THDCurve" + c, 1));
            meter.Send(0x005E, settings.B((byte)Live3P.Setting(meter, "THDListItem", 0), (byte)Live3P.Setting(meter, "THDListPage", 0), meter.Wiring));
        }

        protected override void Values(Meter meter)
        {
            SignalModel m = meter.Model;
            meter.Send(0x005E, new Payload().F(Live3P.Each(m.Vfund)).F(Live3P.Each(k => m.Ifund(k) * 1000))
                .F(m.Harmonic, m.Harmonic, m.Harmonic).F(m.Harmonic, m.Harmonic, m.Harmonic).F(Live3P.Temperature));
            Live3P.SendRecDuration(meter, 0x005E);
            for (int n = 2; n <= 51; n++)
            {
                float h = m.HarmonicContent(n);
                meter.Send(0x005E, new Payload().F(h, h, h, h, h, h).B((byte)n));
            }
        }

        public override void Key(Meter meter, ushort address, byte[] data)
        {
            int value = Screen.Value16(data);
            if (address == 0x5501) meter.Settings["THDListPage"] = value;
            else if (address == 0x7346) meter.Settings["THDListItem"] = value;
            else if (address >= 0x7340 && address <= 0x7345) meter.Settings["THDCurve" + (address - 0x7340)] = value;
        }

        public override int RecordType(Meter meter) { return Live3P.ByWiring(meter, 8, 15, 20); }
    }

    /// <summary>
    /// Three-phase event capture (_3PSJBHForm), header 0x0075: the settings, the RMS values and the
    /// waveform, 8 samples a channel a frame (voltages in 0.1 V, currents in mA), unless held. With
    /// capture on, an RMS value past a limit captures the waveform: it is held and capture ends.
    /// </summary>
    [ShownBy(0x4F15)]
    class EventCapture3P : LiveScreen
    {
        /// <summary>Samples a second, and the samples sent each half second.</summary>
        const int SampleRate = 3200, SamplesPerTick = 64;
        /// <summary>The channels U1-U3, I1-I3, IN.</summary>
        const int Channels = 7;
        long sample;

        protected override void Settings(Meter meter)
        {
            Payload settings = new Payload().F(Meter.VOLMIN, Meter.CURMIN).U32(meter.CaptureUpvol, meter.CaptureDownvol, meter.CaptureUpCur).B(Hold(meter));
            for (int c = 0; c < Channels; c++) settings.B(Curve(meter, c));
            meter.Send(0x0075, settings.B(meter.Wiring, Capture(meter), 0));
        }

        protected override void Values(Meter meter)
        {
            SignalModel m = meter.Model;
            meter.Send(0x0075, new Payload().F(m.V).F(Live3P.Each(m.Ima)).F(Live3P.Neutral(m)));
            if (Hold(meter) == 1) return;
            SendWaveform(meter);
            if (Capture(meter) == 1 && Event(meter))
            {
                meter.Settings["SJBH_Hold"] = 1;
                meter.Settings["SJBH_FLAG"] = 0;
                SendChange(meter, 11);
                SendChange(meter, 12);
            }
        }

        /// <summary>An RMS voltage over the upper or under the lower limit, or a current over its limit.</summary>
        static bool Event(Meter meter)
        {
            SignalModel m = meter.Model;
            for (int k = 0; k < 3; k++)
                if (m.V[k] * 100 > meter.CaptureUpvol || m.V[k] * 100 < meter.CaptureDownvol || m.Ima(k) > meter.CaptureUpCur) return true;
            return false;
        }

        void SendWaveform(Meter meter)
        {
            SignalModel m = meter.Model;
            for (int frame = 0; frame < SamplesPerTick / 8; frame++)
            {
                short[,] points = new short[Channels, 8];
                for (int i = 0; i < 8; i++, sample++)
                {
                    double cycles = m.F * sample / SampleRate;
                    int current = 0;
                    for (int k = 0; k < 3; k++)
                    {
                        points[k, i] = Sample(m.Vfund(k) * 10, cycles - m.VoltageLag(k) / 360.0, m);
                        points[3 + k, i] = Sample(m.Ifund(k) * 1000, cycles - m.CurrentLag(k) / 360.0, m);
                        current += points[3 + k, i];
                    }
                    points[6, i] = Clamp(current);
                }
                Payload payload = new Payload();
                for (int c = 0; c < Channels; c++)
                    for (int i = 0; i < 8; i++) payload.U16(points[c, i]);
                meter.Send(0x0075, payload.U32(8));
            }
        }

        /// <summary>A sine of the given RMS fundamental at the phase (in cycles) with the model's harmonics the sampling can show.</summary>
        static short Sample(float fundamental, double cycles, SignalModel m)
        {
            double value = 0;
            for (int n = 1; n <= 50 && 2 * n * m.F < SampleRate; n++)
                value += m.HarmonicContent(n) / 100 * Math.Sin(2 * Math.PI * n * cycles);
            return Clamp((int)Math.Round(fundamental * Math.Sqrt(2) * value));
        }

        static short Clamp(int value) { return (short)Math.Max(short.MinValue, Math.Min(short.MaxValue, value)); }

        /// <summary>The 27-byte frame: every setting, whichpara telling the one that changed.</summary>
        static void SendChange(Meter meter, byte whichpara)
        {
            Payload change = new Payload().U32(meter.CaptureUpvol, meter.CaptureDownvol, meter.CaptureUpCur);
            for (int c = 0; c < Channels; c++) change.B(Curve(meter, c));
            meter.Send(0x0075, change.B(Hold(meter), Capture(meter), whichpara));
        }

        static byte Hold(Meter meter) { return (byte)Live3P.Setting(meter, "SJBH_Hold", 0); }
        static byte Capture(Meter meter) { return (byte)Live3P.Setting(meter, "SJBH_FLAG", 0); }
        static byte Curve(Meter meter, int channel) { return (byte)Live3P.Setting(meter, "WaveCurve" + channel, 1); }

        public override void Key(Meter meter, ushort address, byte[] data)
        {
            if (address >= 0x7540 && address <= 0x7546) meter.Settings["WaveCurve" + (address - 0x7540)] = Screen.Value16(data);
            else if (address == 0x5130) meter.Settings["SJBH_Hold"] = Screen.Value16(data);
            else if (address == 0x7352) meter.Settings["SJBH_FLAG"] = Screen.Value16(data);
            else if (address == 0x755A || address == 0x755C || address == 0x755E)
            {
                // 82 frame: the value (4 bytes, high first); 83 frame: a word count (2), then the value.
                int at = data.Length - 4;
                if (at < 0) return;
                uint value = (uint)(data[at] << 24 | data[at + 1] << 16 | data[at + 2] << 8 | data[at + 3]);
                if (address == 0x755A) meter.CaptureUpvol = value;
                else if (address == 0x755C) meter.CaptureDownvol = value;
                else meter.CaptureUpCur = value;
            }
        }

        public override int RecordType(Meter meter) { return Live3P.ByWiring(meter, 21, 22, 22); }
    }
}
