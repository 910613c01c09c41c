// Part of the meter stand-in (see Meter.cs, Records.cs): the frames of the single-phase playback
// screens. A single-phase record holds the channel that was shown when it was made.
using System;

namespace MeterStandIn
{
    /// <summary>The single-phase values of a record: its channel of its signal model.</summary>
    abstract class Playback1P : PlaybackScreen
    {
        protected int CH { get { return Record.Channel; } }

        protected float Cos { get { return (float)Math.Cos(Values.Phi[CH] * Math.PI / 180); } }
        protected float Sin { get { return (float)Math.Sin(Values.Phi[CH] * Math.PI / 180); } }
        /// <summary>Fundamental active, reactive and apparent power.</summary>
        protected float Pf { get { return Values.Vfund(CH) * Values.Ifund(CH) * Cos; } }
        protected float Qf { get { return Values.Vfund(CH) * Values.Ifund(CH) * Sin; } }
        protected float Sf { get { return Values.Vfund(CH) * Values.Ifund(CH); } }
    }

    /// <summary>Single-phase synthesis playback (OnePhaseZHCLRecBackForm), header 0x007D.</summary>
    [Plays(0)]
    class SynthesisPlayback1P : Playback1P
    {
        protected override void SendFrame(Meter meter)
        {
            SignalModel m = Values;
            meter.Send(0x007D, new Payload().U16(CH).B(0, 0)
                .F(m.V[CH], m.Vfund(CH), m.Ima(CH), m.Ifund(CH) * 1000, m.Ima(CH), m.Ifund(CH) * 1000)
                .F(m.P(CH), Pf, m.S(CH), Sf, m.Q(CH), Qf)
                .F(SignalModel.Wrap(m.Phi[CH]), m.PF(CH), Cos, m.F, m.Harmonic, m.Harmonic, TEMPERATURE, Meter.VOLMIN, Meter.CURMIN)
                .U16(PlayingFrame(), FrameCount()));
        }

        protected override void Stopped(Meter meter, bool atEnd) { StopFrame(meter, 0x007D, atEnd); }
    }

    /// <summary>
    /// Single-phase harmonic playback (OnePhaseXBCLRecBackForm), header 0x007E: the list page
    /// (6 bytes, key 0x5501 picks it, 0..4), the values (25 bytes, in the 31-byte frame the screen
    /// switches on) and the content of orders 2..51 (14 bytes each, PackNum the order).
    /// </summary>
    [Plays(1)]
    class HarmonicPlayback1P : Playback1P
    {
        int page;

        protected override void SendFrame(Meter meter)
        {
            SignalModel m = Values;
            meter.Send(0x007E, new Payload().B((byte)page));
            meter.Send(0x007E, new Payload().F(m.Vfund(CH), m.Ifund(CH) * 1000, m.Harmonic, m.Harmonic, TEMPERATURE)
                .U16(PlayingFrame(), FrameCount()).B((byte)CH).PadTo(26));
            for (int n = 2; n <= 51; n++)
                meter.Send(0x007E, new Payload().F(m.HarmonicContent(n), m.HarmonicContent(n)).B((byte)n));
        }

        protected override void PlaybackKey(Meter meter, ushort address, byte[] data)
        {
            if (address != 0x5501 || Value16(data) > 4) return;
            page = Value16(data);
            SendFrame(meter);
        }

        protected override void Stopped(Meter meter, bool atEnd) { StopFrame(meter, 0x007E, atEnd); }
    }

    /// <summary>Single-phase V/I trend playback (OnePhaseTRENDRecBackForm), header 0x0080, a frame a second.</summary>
    [Plays(3)]
    class TrendPlayback1P : Playback1P
    {
        protected override void SendFrame(Meter meter)
        {
            SignalModel m = Values;
            meter.Send(0x0080, new Payload().U16(CH, 1)
                .F(m.V[CH], m.Ima(CH), m.Ima(CH), m.Harmonic, m.Harmonic, m.PF(CH), TEMPERATURE)
                .U16(PlayingFrame(), FrameCount()));
        }

        protected override void Stopped(Meter meter, bool atEnd) { StopFrame(meter, 0x0080, atEnd); }
    }

    /// <summary>Single-phase power trend playback (OnePhasePQTRENDRecBackForm), header 0x0074, a frame a second.</summary>
    [Plays(4)]
    class PowerTrendPlayback1P : Playback1P
    {
        protected override void SendFrame(Meter meter)
        {
            SignalModel m = Values;
            meter.Send(0x0074, new Payload().U16(CH, 1).F(m.P(CH), m.Q(CH), m.S(CH), TEMPERATURE)
                .U16(PlayingFrame(), FrameCount()));
        }

        protected override void Stopped(Meter meter, bool atEnd) { StopFrame(meter, 0x0074, atEnd); }
    }

    /// <summary>
    /// Single-phase energy record (OnePhaseDNJSRecBackForm), header 0x00A9: the energy counted from
    /// the record's start to its end, with both times.
    /// </summary>
    [Plays(28)]
    class EnergyPlayback1P : Playback1P
    {
        protected override void SendFrame(Meter meter)
        {
            SignalModel m = Values;
            float h = (float)(Record.End - Record.Start).TotalHours;
            Payload p = new Payload().U16(CH).B(0, 0)
                .F(m.V[CH], m.Vfund(CH), m.Ima(CH), m.Ifund(CH) * 1000)
                .F(m.P(CH), Pf, m.S(CH), Sf, m.Q(CH), Qf)
                .F(m.P(CH) * h, Pf * h, m.Q(CH) * h, Qf * h, m.S(CH) * h, Sf * h)
                .F(m.PF(CH), Cos, m.F, Meter.VOLMIN, Meter.CURMIN);
            Time(p, Record.Start);
            Time(p, Record.End);
            meter.Send(0x00A9, p.U16(PlayingFrame(), FrameCount()));
        }

        /// <summary>Week day (1 Monday .. 7 Sunday), month, day, year of the century, a time format word, h, min, s.</summary>
        static void Time(Payload p, DateTime t)
        {
            p.B((byte)(t.DayOfWeek == DayOfWeek.Sunday ? 7 : (int)t.DayOfWeek), (byte)t.Month, (byte)t.Day, (byte)(t.Year % 100))
                .U32(0).B((byte)t.Hour, (byte)t.Minute, (byte)t.Second, 0);
        }
    }

    /// <summary>Single-phase flicker playback (OnePhaseSBCSRecBackForm), header 0x00FE.</summary>
    [Plays(31)]
    class FlickerPlayback1P : Playback1P
    {
        protected override void SendFrame(Meter meter)
        {
            SignalModel m = Values;
            meter.Send(0x00FE, new Payload().U16(CH).B(0, 0).F(m.V[CH], m.F, m.Pst[CH], m.Plt[CH], Meter.VOLMIN)
                .U16(PlayingFrame(), FrameCount()));
        }

        protected override void Stopped(Meter meter, bool atEnd) { StopFrame(meter, 0x00FE, atEnd); }
    }
}
