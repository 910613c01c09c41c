// Part of the meter stand-in (see Meter.cs, Records.cs): the frames of the three-phase playback
// screens (the _3P…RecBackForm windows). They derive their values as the live screens do
// (Live3P, Screens3PA.cs) from the record's signal model and share the live screens' settings
// (dial layout, T/F, harmonic list, curves shown, capture limits).
using System;

namespace MeterStandIn
{
    /// <summary>What the three-phase playback screens share.</summary>
    static class Playback3P
    {
        /// <summary>The fundamental share of the values when the screens show fundamentals (TF 1), else 1.</summary>
        public static float Share(Meter meter, SignalModel m)
        {
            return Live3P.Setting(meter, "TF", 0) == 1 ? Live3P.FundamentalShare(m) : 1f;
        }

        /// <summary>Largest deviation from the mean of three values, in % of the mean.</summary>
        public static float Deviation(float[] values)
        {
            float mean = (values[0] + values[1] + values[2]) / 3, most = 0;
            foreach (float v in values) most = Math.Max(most, Math.Abs(v - mean));
            return mean > 0 ? most / mean * 100 : 0;
        }
    }

    /// <summary>Four-wire synthesis playback (_3P4WZHCLRecBackForm), header 0x0087 (the 178-byte frame).</summary>
    [Plays(5)]
    class Synthesis4WPlayback : PlaybackScreen
    {
        protected override void SendFrame(Meter meter)
        {
            SignalModel m = Values;
            float r = Playback3P.Share(meter, m), r2 = r * r, n = Live3P.Neutral(m) * r;
            float[] thd = { m.Harmonic, m.Harmonic, m.Harmonic };
            meter.Send(0x0087, new Payload()
                .U16((int)Live3P.Setting(meter, "TF", 0), Live3P.Sequence(m))
                .F(Live3P.Each(k => m.V[k] * r)).F(Live3P.Each(k => m.Ima(k) * r)).F(n, n)
                .F(Live3P.Each(k => m.P(k) * r2)).F(Live3P.Each(k => m.S(k) * r2)).F(Live3P.Each(k => m.Q(k) * r2))
                .F(m.Angles()).F(Live3P.Each(m.PF)).F(m.F, m.F, m.F).F(thd).F(thd)
                .F(TEMPERATURE, Meter.VOLMIN, Meter.CURMIN)
                .U16(PlayingFrame(), FrameCount()).B(Live3P.Orientation(meter)));
        }

        protected override void Stopped(Meter meter, bool atEnd) { StopFrame(meter, 0x0087, atEnd); }
    }

    /// <summary>
    /// Three-wire synthesis playback (_3P3WZHCLRecBackForm), header 0x0091: the packed 153-byte
    /// payload (158), one byte longer (159) for a record made with two CTs.
    /// </summary>
    [Plays(12, 24)]
    class Synthesis3WPlayback : PlaybackScreen
    {
        protected override void SendFrame(Meter meter)
        {
            SignalModel m = Values;
            float r = Playback3P.Share(meter, m), r2 = r * r;
            float[] thd = { m.Harmonic, m.Harmonic, m.Harmonic };
            Payload p = new Payload()
                .U16((int)Live3P.Setting(meter, "TF", 0), Live3P.Sequence(m))
                .F(Live3P.Each(k => m.V[k] * r)).F(Live3P.Each(k => m.Ima(k) * r))
                .F(Live3P.Each(k => m.P(k) * r2)).F(Live3P.Each(k => m.S(k) * r2)).F(Live3P.Each(k => m.Q(k) * r2))
                .F(m.Angles()).F(m.F, m.F, m.F).F(thd).F(thd)
                .F(TEMPERATURE, Meter.VOLMIN, Meter.CURMIN)
                .U16(PlayingFrame(), FrameCount()).B(Live3P.Orientation(meter));
            if (Record.Wiring == 4) p.B(0);
            meter.Send(0x0091, p);
        }

        protected override void Stopped(Meter meter, bool atEnd) { StopFrame(meter, 0x0091, atEnd); }
    }

    /// <summary>
    /// Phase playback (_3PPHCLRecBackForm), header 0x009B: wiring and dial layout (8) and the packed
    /// 138-byte values (143), whose fifteen angles are, per phase, the voltage's, the current's and
    /// their difference, then the voltage pairs 1-2, 2-3, 3-1 and the current pairs.
    /// </summary>
    [Plays(6, 13, 25)]
    class PhasePlayback : PlaybackScreen
    {
        protected override void SendFrame(Meter meter)
        {
            SignalModel m = Values;
            meter.Send(0x009B, new Payload().B(Record.Wiring, Live3P.Orientation(meter), 0));
            float[] angles = Live3P.PhaseAngles(m);
            meter.Send(0x009B, new Payload().F(m.V).F(Live3P.Each(m.Ima)).F(angles).F(m.Angles())
                .F(TEMPERATURE, Meter.VOLMIN, Meter.CURMIN).U16(Live3P.Sequence(m), PlayingFrame(), FrameCount()));
        }

        protected override void Stopped(Meter meter, bool atEnd) { StopFrame(meter, 0x009B, atEnd); }
    }

    /// <summary>
    /// Unbalance playback (_3PBPHRecBackForm), header 0x00A5: dial layout and wiring (8), the
    /// magnitudes and angles (79, sequence 0xA5A6 + or 0x5A5B -) and the symmetrical components
    /// with the unbalances (81).
    /// </summary>
    [Plays(7, 14)]
    class UnbalancePlayback : PlaybackScreen
    {
        protected override void SendFrame(Meter meter)
        {
            SignalModel m = Values;
            meter.Send(0x00A5, new Payload().B(Live3P.Orientation(meter), Record.Wiring, 0));
            meter.Send(0x00A5, new Payload().F(m.V).F(Live3P.Each(m.Ima)).F(m.Angles())
                .U16(m.Angles()[0] < 180 ? 0xA5A6 : 0x5A5B, PlayingFrame(), FrameCount()).F(Meter.VOLMIN, Meter.CURMIN));
            Payload unbalance = new Payload();
            Components(unbalance, m.V, Live3P.VoltageLags(m));
            Components(unbalance, Live3P.Each(m.Ima), Live3P.CurrentLags(m));
            float[] spacing = Live3P.Each(k => SignalModel.Wrap(m.VoltageLag((k + 1) % 3) - m.VoltageLag(k)));
            meter.Send(0x00A5, unbalance.F(Playback3P.Deviation(m.V), Playback3P.Deviation(m.I), Playback3P.Deviation(spacing)));
        }

        /// <summary>Positive, negative and zero sequence (re, im), then the negative and zero unbalance in %.</summary>
        static void Components(Payload payload, float[] magnitude, float[] lag)
        {
            float[] positive = Live3P.Sum(magnitude, lag, 120, 3), negative = Live3P.Sum(magnitude, lag, -120, 3), zero = Live3P.Sum(magnitude, lag, 0, 3);
            float p = Live3P.Length(positive);
            payload.F(positive).F(negative).F(zero)
                .F(p > 0 ? Live3P.Length(negative) / p * 100 : 0, p > 0 ? Live3P.Length(zero) / p * 100 : 0);
        }

        protected override void Stopped(Meter meter, bool atEnd) { StopFrame(meter, 0x00A5, atEnd); }
    }

    /// <summary>
    /// Harmonics playback (_3PXBCLRecBackForm), header 0x0062: the list state (14), the listed
    /// channel's fundamental and THD (21) and the orders 2..51 of the six channels in 25 packets
    /// of two (54). Keys: 0x5501 list page, 0x7306 listed channel, 0x7340..0x7345 bars shown,
    /// kept with the live harmonic screen's settings.
    /// </summary>
    [Plays(8, 15, 20)]
    class HarmonicsPlayback : PlaybackScreen
    {
        protected override void SendFrame(Meter meter)
        {
            SignalModel m = Values;
            Payload state = new Payload();
            for (int c = 0; c < 6; c++) state.B((byte)Live3P.Setting(meter, "THDCurve" + c, 1));
            int item = (int)Live3P.Setting(meter, "THDListItem", 0);
            meter.Send(0x0062, state.B((byte)item, (byte)Live3P.Setting(meter, "THDListPage", 0), Record.Wiring));
            float fund = item < 3 ? m.Vfund(item) : m.Ifund(item - 3) * 1000;
            meter.Send(0x0062, new Payload().F(fund, m.Harmonic, TEMPERATURE).U16(PlayingFrame(), FrameCount()));
            for (int pack = 0; pack < 25; pack++)
            {
                float h0 = m.HarmonicContent(2 * pack + 2), h1 = 2 * pack + 3 <= 50 ? m.HarmonicContent(2 * pack + 3) : 0;
                Payload p = new Payload();
                for (int c = 0; c < 6; c++) p.F(h0, h1);
                meter.Send(0x0062, p.B((byte)pack));
            }
        }

        protected override void PlaybackKey(Meter meter, ushort address, byte[] data)
        {
            int value = Value16(data);
            if (address == 0x5501 && value <= 1) meter.Settings["THDListPage"] = value;
            else if (address == 0x7306 && value <= 5) meter.Settings["THDListItem"] = value;
            else if (address >= 0x7340 && address <= 0x7345) meter.Settings["THDCurve" + (address - 0x7340)] = value;
            else return;
            SendFrame(meter);
        }

        protected override void Stopped(Meter meter, bool atEnd) { StopFrame(meter, 0x0062, atEnd); }
    }

    /// <summary>
    /// Waveform and event capture playback (_3PSJBHRecBackForm), header 0x0078: the curves shown
    /// and the wiring (13), the RMS values with the capture limits (57) and the recorded waveform,
    /// 256 samples a channel at 3200 a second (as the live screen samples) in 32 frames of 8 (233):
    /// voltages in 0.1 V, currents in mA. Keys 0x7540..0x7546 show or hide U1..U3, I1..I3, IN,
    /// kept with the live screen's settings.
    /// </summary>
    [Plays(9, 16, 23, 21, 22)]
    class WaveformPlayback : PlaybackScreen
    {
        const int SampleRate = 3200;

        protected override void SendFrame(Meter meter)
        {
            SignalModel m = Values;
            Payload curves = new Payload();
            for (int c = 0; c < 7; c++) curves.B((byte)Live3P.Setting(meter, "WaveCurve" + c, 1));
            meter.Send(0x0078, curves.B(Record.Wiring));
            meter.Send(0x0078, new Payload().F(m.V).F(Live3P.Each(m.Ima)).F(Live3P.Neutral(m))
                .U32(meter.CaptureUpvol, meter.CaptureDownvol, meter.CaptureUpCur)
                .F(Meter.VOLMIN, Meter.CURMIN).U16(PlayingFrame(), FrameCount()));
            for (int start = 0; start < 256; start += 8)
            {
                Payload p = new Payload();
                for (int c = 0; c < 7; c++)
                    for (int j = start; j < start + 8; j++)
                        p.U32(unchecked((uint)Sample(m, c, j)));
                meter.Send(0x0078, p.U32(8));
            }
        }

        /// <summary>Sample j of channel U1..U3, I1..I3 or IN (the sum of the three currents).</summary>
        static int Sample(SignalModel m, int channel, int j)
        {
            if (channel < 3) return Sine(m, m.Vfund(channel) * 10, m.VoltageLag(channel), j);
            if (channel < 6) return Sine(m, m.Ifund(channel - 3) * 1000, m.CurrentLag(channel - 3), j);
            return Sample(m, 3, j) + Sample(m, 4, j) + Sample(m, 5, j);
        }

        /// <summary>The RMS fundamental lagging lag degrees with the model's harmonics the sampling can show.</summary>
        static int Sine(SignalModel m, float fundamental, float lag, int j)
        {
            double cycles = m.F * j / SampleRate - lag / 360.0, value = 0;
            for (int n = 1; n <= 50 && 2 * n * m.F < SampleRate; n++)
                value += m.HarmonicContent(n) / 100 * Math.Sin(2 * Math.PI * n * cycles);
            return (int)Math.Round(fundamental * Math.Sqrt(2) * value);
        }

        protected override void PlaybackKey(Meter meter, ushort address, byte[] data)
        {
            if (address < 0x7540 || address > 0x7546) return;
            meter.Settings["WaveCurve" + (address - 0x7540)] = Value16(data);
            SendFrame(meter);
        }
    }

    /// <summary>
    /// A trend playback: the screen adds a point to its chart for each data frame, so the data
    /// frame goes only while playing and on a skip; on entering, the state frame alone is sent,
    /// and sent again the first ticks, as PlaybackScreen does with its frame.
    /// </summary>
    abstract class TrendPlayback : PlaybackScreen
    {
        /// <summary>The curves shown, kept while the screen is open: all at first.</summary>
        protected readonly byte[] Curves = { 1, 1, 1, 1, 1, 1, 1 };
        int settle;

        protected abstract void SendState(Meter meter);
        protected abstract void SendPoint(Meter meter);

        protected override void SendFrame(Meter meter)
        {
            SendState(meter);
            SendPoint(meter);
        }

        public override void Enter(Meter meter)
        {
            Frame = 0;
            Direction = 0;
            settle = 6;
            SendState(meter);
        }

        public override void Tick(Meter meter)
        {
            if (Direction != 0) base.Tick(meter);
            else if (settle > 0)
            {
                settle--;
                SendState(meter);
            }
        }

        /// <summary>A curve key: shows (1) or hides (0) curve number curve.</summary>
        protected void CurveKey(Meter meter, int curve, byte[] data)
        {
            Curves[curve] = (byte)Value16(data);
            SendState(meter);
        }
    }

    /// <summary>
    /// V/I trend playback (_3PTRENDRecBackForm), header 0x0064: curves and wiring (13) and a point a
    /// second (38, time unit 1 = seconds). Keys 0x7740..0x7745 and 0x7546 (IN) show the curves.
    /// </summary>
    [Plays(10, 17)]
    class TrendVIPlayback : TrendPlayback
    {
        protected override void SendState(Meter meter)
        {
            meter.Send(0x0064, new Payload().B(Curves).B(Record.Wiring));
        }

        protected override void SendPoint(Meter meter)
        {
            SignalModel m = Values;
            meter.Send(0x0064, new Payload().F(m.V).F(Live3P.Each(m.Ima)).F(Live3P.Neutral(m))
                .U16(PlayingFrame(), FrameCount()).B(1));
        }

        protected override void PlaybackKey(Meter meter, ushort address, byte[] data)
        {
            if (address >= 0x7740 && address <= 0x7745) CurveKey(meter, address - 0x7740, data);
            else if (address == 0x7546) CurveKey(meter, 6, data);
        }

        protected override void Stopped(Meter meter, bool atEnd) { StopFrame(meter, 0x0064, atEnd); }
    }

    /// <summary>
    /// Power trend playback (_3PPQTRENDRecBackForm), header 0x0072: curves, time unit (1 =
    /// seconds) and wiring (14) and a point a second (37: P and Q of each phase, ΣS). Keys
    /// 0x7A40..0x7A46 show P1..P3, Q1..Q3, ΣS.
    /// </summary>
    [Plays(11, 18)]
    class TrendPowerPlayback : TrendPlayback
    {
        protected override void SendState(Meter meter)
        {
            meter.Send(0x0072, new Payload().B(Curves).B(1, Record.Wiring));
        }

        protected override void SendPoint(Meter meter)
        {
            SignalModel m = Values;
            meter.Send(0x0072, new Payload().F(Live3P.Each(m.P)).F(Live3P.Each(m.Q)).F(m.S(0) + m.S(1) + m.S(2))
                .U16(PlayingFrame(), FrameCount()));
        }

        protected override void PlaybackKey(Meter meter, ushort address, byte[] data)
        {
            if (address >= 0x7A40 && address <= 0x7A46) CurveKey(meter, address - 0x7A40, data);
        }

        protected override void Stopped(Meter meter, bool atEnd) { StopFrame(meter, 0x0072, atEnd); }
    }

    /// <summary>Flicker playback (_3PSBCSRecBackForm), header 0x4F00: wiring (6) and values (61).</summary>
    [Plays(29, 30)]
    class FlickerPlayback : PlaybackScreen
    {
        protected override void SendFrame(Meter meter)
        {
            SignalModel m = Values;
            meter.Send(0x4F00, new Payload().B(Record.Wiring));
            meter.Send(0x4F00, new Payload().F(m.V).F(m.F, m.F, m.F).F(m.Pst).F(m.Plt).F(Meter.VOLMIN)
                .U16(PlayingFrame(), FrameCount()));
        }

        protected override void Stopped(Meter meter, bool atEnd) { StopFrame(meter, 0x4F00, atEnd); }
    }

    /// <summary>
    /// Energy record (_3PDNJSRecBackForm), header 0x00A0: wiring (6, READ_WCTYPE) and the
    /// record's values with the energy counted from its start to its end and both times (163).
    /// </summary>
    [Plays(26, 27)]
    class EnergyPlayback : PlaybackScreen
    {
        protected override void SendFrame(Meter meter)
        {
            SignalModel m = Values;
            float r = Playback3P.Share(meter, m), r2 = r * r, h = (float)(Record.End - Record.Start).TotalHours;
            meter.Send(0x00A0, new Payload().B(Record.Wiring));
            Payload p = new Payload().F(Live3P.Each(k => m.V[k] * r)).F(Live3P.Each(k => m.Ima(k) * r))
                .F(Live3P.Each(k => m.P(k) * r2)).F(Live3P.Each(k => m.S(k) * r2)).F(Live3P.Each(k => m.Q(k) * r2))
                .F(Live3P.Each(m.PF)).F(m.F, m.F, m.F)
                .F(Live3P.Each(k => m.P(k) * r2 * h)).F(Live3P.Each(k => m.Q(k) * r2 * h)).F(Live3P.Each(k => m.S(k) * r2 * h))
                .F(Meter.VOLMIN, Meter.CURMIN).U16(PlayingFrame(), FrameCount());
            Time(p, Record.Start);
            Time(p, Record.End);
            meter.Send(0x00A0, p.U16((int)Live3P.Setting(meter, "TF", 0)));
        }

        /// <summary>Week day (1 Monday .. 7 Sunday), month, day, year of the century, a time format word, h, min, s, reserve.</summary>
        static void Time(Payload p, DateTime t)
        {
            p.B((byte)(t.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)t.DayOfWeek), (byte)t.Month, (byte)t.Day, (byte)(t.Year % 100))
                .U32(0).B((byte)t.Hour, (byte)t.Minute, (byte)t.Second, 0);
        }
    }
}
