// Part of the meter stand-in (see Meter.cs): the frames of the single-phase live screens. Each shows
// one channel of the meter, 0..2, which is phase 0..2 of the signal model.
using System;

namespace MeterStandIn
{
    public partial class Meter
    {
        /// <summary>The channel the single-phase screens show, 0..2, kept while the stand-in runs.</summary>
        public byte Channel1P;
        /// <summary>The single-phase trends' time base: 0 a point every ten cycles ("10T"), 1 every second.</summary>
        public byte TrendBase1P;
        /// <summary>The page of the single-phase harmonic list, 0..4: harmonics 2..11 up to 42..51.</summary>
        public byte HarmonicPage1P;
        /// <summary>The single-phase energy count (Run/Stop): running, and when it started and stopped.</summary>
        public bool EnergyRunning1P;
        public DateTime? EnergyStart1P, EnergyEnd1P;
    }

    /// <summary>
    /// A single-phase live screen: every tick it sends its settings frame (thresholds and channel)
    /// and the values of the channel; the channel key sets the meter's channel. (The program opens
    /// its port after the screen key and drops what came before, so nothing is sent on Enter.)
    /// </summary>
    abstract class OnePhaseScreen : Screen
    {
        /// <summary>The meter's inside temperature (°C): not part of the signal model.</summary>
        protected const float Temperature = 25f;

        protected readonly ushort Header;
        readonly ushort channelKey;
        readonly int recordType;

        protected OnePhaseScreen(ushort header, ushort channelKey, int recordType)
        {
            Header = header;
            this.channelKey = channelKey;
            this.recordType = recordType;
        }

        protected abstract void SendSettings(Meter meter);

        public override int RecordType(Meter meter) { return recordType; }

        /// <summary>A changed setting is reported back at once (a key that changes nothing gets no answer).</summary>
        public override void Key(Meter meter, ushort address, byte[] data)
        {
            ushort value = Value16(data);
            bool changed;
            if (address == channelKey && value <= 2)
            {
                changed = value != meter.Channel1P;
                meter.Channel1P = (byte)value;
            }
            else
                changed = OtherKey(meter, address, value);
            if (changed)
                SendSettings(meter);
        }

        /// <summary>The screen's other keys; true when a setting changed.</summary>
        protected virtual bool OtherKey(Meter meter, ushort address, ushort value) { return false; }

        /// <summary>The recording time in seconds (a 7-byte frame).</summary>
        protected void SendRecording(Meter meter)
        {
            meter.Send(Header, new Payload().U16(meter.RecordSeconds()));
        }

        /// <summary>P, fundamental P, Q, fundamental Q, S, fundamental S, PF, fundamental PF (a 37-byte frame).</summary>
        protected void SendPowers(Meter meter, SignalModel m, int k)
        {
            float pf = m.PF(k), sf = m.Vfund(k) * m.Ifund(k);
            float qf = (float)(sf * Math.Sin(m.Phi[k] * Math.PI / 180));
            meter.Send(Header, new Payload().F(m.P(k), sf * pf, m.Q(k), qf, m.S(k), sf, pf, pf));
        }

        /// <summary>The neutral current (mA): the phasor sum of the three phase currents.</summary>
        protected static float NeutralMa(SignalModel m)
        {
            double re = 0, im = 0;
            for (int k = 0; k < 3; k++)
            {
                re += m.Ima(k) * Math.Cos(-m.CurrentLag(k) * Math.PI / 180);
                im += m.Ima(k) * Math.Sin(-m.CurrentLag(k) * Math.PI / 180);
            }
            return (float)Math.Sqrt(re * re + im * im);
        }
    }

    /// <summary>Single-phase synthesis (OnePhaseZHCLForm), header 0x0079.</summary>
    [ShownBy(0x4F20)]
    class Synthesis1P : OnePhaseScreen
    {
        public Synthesis1P() : base(0x0079, 0x5052, 0) { }

        protected override void SendSettings(Meter meter)
        {
            meter.Send(Header, new Payload().F(Meter.VOLMIN, Meter.CURMIN).U16(meter.Channel1P));
        }

        public override void Tick(Meter meter)
        {
            SignalModel m = meter.Model;
            int k = meter.Channel1P;
            SendSettings(meter);
            meter.Send(Header, new Payload().F(m.Ima(k), m.V[k], m.Ifund(k) * 1000, m.Vfund(k), m.F, m.Angles()[3 + k],
                m.Harmonic, m.Harmonic, NeutralMa(m), Temperature));
            SendPowers(meter, m, k);
            SendRecording(meter);
        }
    }

    /// <summary>Single-phase harmonics (OnePhaseXBCLForm), header 0x007A; key 0x5501 turns the list page.</summary>
    [ShownBy(0x4F21)]
    class Harmonics1P : OnePhaseScreen
    {
        public Harmonics1P() : base(0x007A, 0x5052, 1) { }

        protected override void SendSettings(Meter meter)
        {
            meter.Send(Header, new Payload().F(Meter.VOLMIN, Meter.CURMIN).B(meter.Channel1P, meter.HarmonicPage1P));
        }

        protected override bool OtherKey(Meter meter, ushort address, ushort value)
        {
            if (address != 0x5501 || value > 4 || value == meter.HarmonicPage1P) return false;
            meter.HarmonicPage1P = (byte)value;
            return true;
        }

        public override void Tick(Meter meter)
        {
            SignalModel m = meter.Model;
            int k = meter.Channel1P;
            SendSettings(meter);
            meter.Send(Header, new Payload().F(m.Vfund(k), m.Ifund(k) * 1000, m.Harmonic, m.Harmonic, Temperature));
            for (int n = 2; n <= 51; n++)
                meter.Send(Header, new Payload().F(m.HarmonicContent(n), m.HarmonicContent(n)).B((byte)n));
            SendRecording(meter);
        }
    }

    /// <summary>
    /// The single-phase trends: channel key 0x5704, time base key 0x50A0; a point every tick with
    /// the base "10T", every other tick (each second) with "Sec".
    /// </summary>
    abstract class Trend1PScreen : OnePhaseScreen
    {
        int ticks;

        protected Trend1PScreen(ushort header, int recordType) : base(header, 0x5704, recordType) { }

        protected abstract void SendPoint(Meter meter, SignalModel m, int k);

        protected override bool OtherKey(Meter meter, ushort address, ushort value)
        {
            if (address != 0x50A0 || value > 1 || value == meter.TrendBase1P) return false;
            meter.TrendBase1P = (byte)value;
            return true;
        }

        public override void Tick(Meter meter)
        {
            SendSettings(meter);
            if (meter.TrendBase1P == 0 || ticks++ % 2 == 0)
                SendPoint(meter, meter.Model, meter.Channel1P);
            SendRecording(meter);
        }
    }

    /// <summary>Single-phase V/I trend (OnePhaseTRENDForm), header 0x007C.</summary>
    [ShownBy(0x4F22)]
    class Trend1P : Trend1PScreen
    {
        public Trend1P() : base(0x007C, 3) { }

        protected override void SendSettings(Meter meter)
        {
            meter.Send(Header, new Payload().F(Meter.VOLMIN, Meter.CURMIN).B(meter.Channel1P, meter.TrendBase1P));
        }

        protected override void SendPoint(Meter meter, SignalModel m, int k)
        {
            meter.Send(Header, new Payload().F(m.V[k], m.Ima(k), NeutralMa(m), m.Harmonic, m.Harmonic, Temperature));
        }
    }

    /// <summary>Single-phase power trend (OnePhasePQTRENDForm), header 0x0073: its settings carry the time base first.</summary>
    [ShownBy(0x4F23)]
    class PowerTrend1P : Trend1PScreen
    {
        public PowerTrend1P() : base(0x0073, 4) { }

        protected override void SendSettings(Meter meter)
        {
            meter.Send(Header, new Payload().F(Meter.VOLMIN, Meter.CURMIN).B(meter.TrendBase1P, meter.Channel1P));
        }

        protected override void SendPoint(Meter meter, SignalModel m, int k)
        {
            meter.Send(Header, new Payload().F(m.P(k), m.Q(k), m.S(k), Temperature));
        }
    }

    /// <summary>
    /// Single-phase energy (OnePhaseDNJSForm), header 0x0096. Key 0x6250 1 starts the count, 0 stops
    /// it and keeps an energy record; the energies are the powers times the hours counted.
    /// </summary>
    [ShownBy(0x4F24)]
    class Energy1P : OnePhaseScreen
    {
        public Energy1P() : base(0x0096, 0x5052, 28) { }

        protected override void SendSettings(Meter meter)
        {
            meter.Send(Header, new Payload().F(Meter.VOLMIN, Meter.CURMIN).U16(meter.Channel1P));
        }

        protected override bool OtherKey(Meter meter, ushort address, ushort value)
        {
            if (address != 0x6250) return false;
            if (value != 0 && !meter.EnergyRunning1P)
            {
                meter.EnergyRunning1P = true;
                meter.EnergyStart1P = DateTime.Now;
                meter.EnergyEnd1P = null;
            }
            else if (value == 0 && meter.EnergyRunning1P)
            {
                meter.EnergyRunning1P = false;
                meter.EnergyEnd1P = DateTime.Now;
                meter.Records.Add(new Record { Type = RecordType(meter), Start = meter.EnergyStart1P.Value, End = meter.EnergyEnd1P.Value, Values = meter.Model, Wiring = meter.Wiring, Channel = meter.Channel1P });
            }
            SendTimes(meter);
            return false;
        }

        /// <summary>The start time (17-byte frame) while counting, start and end (29) once stopped.</summary>
        void SendTimes(Meter meter)
        {
            if (meter.EnergyStart1P == null) return;
            Payload times = Time(new Payload(), meter.EnergyStart1P.Value);
            if (meter.EnergyEnd1P != null) Time(times, meter.EnergyEnd1P.Value);
            meter.Send(Header, times);
        }

        /// <summary>Week day, month, day, year (two digits), a format word the screen does not show, h, min, s, reserve.</summary>
        static Payload Time(Payload payload, DateTime t)
        {
            return payload.B((byte)t.DayOfWeek, (byte)t.Month, (byte)t.Day, (byte)(t.Year % 100)).U32(0).B((byte)t.Hour, (byte)t.Minute, (byte)t.Second, 0);
        }

        public override void Tick(Meter meter)
        {
            SignalModel m = meter.Model;
            int k = meter.Channel1P;
            SendSettings(meter);
            meter.Send(Header, new Payload().F(m.Ima(k), m.V[k], m.Ifund(k) * 1000, m.Vfund(k), m.F));
            SendPowers(meter, m, k);
            DateTime start = meter.EnergyStart1P ?? DateTime.Now;
            float h = (float)((meter.EnergyEnd1P ?? DateTime.Now) - start).TotalHours;
            float sf = m.Vfund(k) * m.Ifund(k);
            double phi = m.Phi[k] * Math.PI / 180;
            meter.Send(Header, new Payload().F(m.P(k) * h, m.Q(k) * h, m.S(k) * h, (float)(sf * Math.Cos(phi)) * h, (float)(sf * Math.Sin(phi)) * h, sf * h).B(0));
            SendTimes(meter);
        }
    }

    /// <summary>Single-phase flicker (OnePhaseSBCSForm), header 0x00FC.</summary>
    [ShownBy(0x4F25)]
    class Flicker1P : OnePhaseScreen
    {
        public Flicker1P() : base(0x00FC, 0x5052, 31) { }

        protected override void SendSettings(Meter meter)
        {
            meter.Send(Header, new Payload().F(Meter.VOLMIN).U16(meter.Channel1P));
        }

        public override void Tick(Meter meter)
        {
            SignalModel m = meter.Model;
            int k = meter.Channel1P;
            SendSettings(meter);
            meter.Send(Header, new Payload().F(m.V[k], m.F, m.Pst[k], m.Plt[k]));
            SendRecording(meter);
        }
    }
}
