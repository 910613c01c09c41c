// Part of the meter stand-in (see Meter.cs): the settings screens, basic parameters and options.
using System;
using System.Linq;

namespace MeterStandIn
{
    public partial class Meter
    {
        /// <summary>How far the meter's clock is from this machine's, as the set-time command (0xD1) left it.</summary>
        public TimeSpan ClockOffset;
    }

    /// <summary>
    /// A settings screen: the program opens its port only after the screen key and drops what came
    /// before, so the meter sends the settings a tick later, once (a second copy would be taken as
    /// new values again).
    /// </summary>
    abstract class SettingScreen : Screen
    {
        int ticks;

        public override void Tick(Meter meter)
        {
            if (++ticks == 2)
                SendSettings(meter);
        }

        protected abstract void SendSettings(Meter meter);

        /// <summary>A setting the program made, or the meter's own until it does.</summary>
        protected static float Kept(Meter meter, string name, float initial)
        {
            float value;
            return meter.Settings.TryGetValue(name, out value) ? value : initial;
        }
    }

    /// <summary>
    /// Basic parameters (SZForm), header 0x0070: the CT and PT ratios (primary : secondary) and the
    /// current and voltage unbalance formulas. The full frame (14 bytes, packed) goes once; each
    /// ratio key is answered with the four ratios and the number of the one kept (13 bytes).
    /// </summary>
    [ShownBy(0x4F30)]
    class BasicParameters : SettingScreen
    {
        /// <summary>The ratios in the order of the frame's fields, numbered 1 to 4 in the answer, and their keys.</summary>
        static readonly string[] Ratios = { "CT primary", "PT primary", "CT secondary", "PT secondary" };
        static readonly ushort[] RatioKeys = { 0x5006, 0x5008, 0x500A, 0x500B };
        const string CurrentFormula = "current unbalance formula", VoltageFormula = "voltage unbalance formula";

        protected override void SendSettings(Meter meter)
        {
            meter.Send(0x0070, RatioFields(meter).B((byte)Kept(meter, CurrentFormula, 0), (byte)Kept(meter, VoltageFormula, 0)));
        }

        public override void Key(Meter meter, ushort address, byte[] data)
        {
            int which = Array.IndexOf(RatioKeys, address);
            if (which >= 0)
            {
                // Primaries come as four bytes high first (after a word count in the 0x83 copy), secondaries as two.
                uint value = 0;
                foreach (byte b in data.Skip(Math.Max(0, data.Length - (which < 2 ? 4 : 2))))
                    value = value << 8 | b;
                meter.Settings[Ratios[which]] = value;
                meter.Send(0x0070, RatioFields(meter).B((byte)(which + 1)));
            }
            else if (address >= 0x5010 && address <= 0x5012)
                meter.Settings[CurrentFormula] = address - 0x5010;
            else if (address == 0x5013 || address == 0x5014)
                meter.Settings[VoltageFormula] = address - 0x5013;
        }

        /// <summary>CT and PT primary (uint), CT and PT secondary (ushort); 1:1 until set.</summary>
        static Payload RatioFields(Meter meter)
        {
            return new Payload().U32((uint)Kept(meter, Ratios[0], 1), (uint)Kept(meter, Ratios[1], 1))
                .U16((int)Kept(meter, Ratios[2], 1), (int)Kept(meter, Ratios[3], 1));
        }
    }

    /// <summary>
    /// Option setting (SettingForm): one 15-byte frame with the meter's clock, auto power-off,
    /// clamp, mains frequency and language; the 26-byte version answer. Model 2 takes five clamps
    /// (the fifth for DC) and heads its frames 0x009F, the other models four clamps and 0x006B.
    /// </summary>
    [ShownBy(0x4F31)]
    class Options : SettingScreen
    {
        /// <summary>The stand-in's own version text, the 20 characters the screen shows.</summary>
        const string Version = "Meter stand-in V1.00";
        /// <summary>The AC clamp ranges, A, in the order of the clamp codes.</summary>
        static readonly float[] ClampRanges = { 10, 100, 1000, 6000 };
        const string PowerOff = "auto power-off", Clamp = "clamp", Frequency = "mains frequency", Language = "language";

        static ushort Header(Meter meter) { return meter.Model.Model == 2 ? (ushort)0x009F : (ushort)0x006B; }

        protected override void SendSettings(Meter meter)
        {
            DateTime clock = DateTime.Now + meter.ClockOffset;
            meter.Send(Header(meter), new Payload()
                .B((byte)(clock.Year - 2000), (byte)clock.Month, (byte)clock.Day, (byte)clock.Hour, (byte)clock.Minute, (byte)clock.Second)
                .B((byte)Kept(meter, PowerOff, 0), (byte)Kept(meter, Clamp, FittingClamp(meter)),
                    (byte)Kept(meter, Frequency, meter.Model.F > 55 ? 1 : 0), (byte)Kept(meter, Language, 0)));
        }

        /// <summary>Until set: the smallest clamp that takes the largest current.</summary>
        static int FittingClamp(Meter meter)
        {
            int clamp = 0;
            while (clamp < ClampRanges.Length - 1 && ClampRanges[clamp] < meter.Model.I.Max())
                clamp++;
            return clamp;
        }

        /// <summary>Auto power-off 0x5020 + code (15, 30, 60 min, never), clamp 0x5024 + code, frequency 0xF006 + code (50, 60 Hz), language 0xF008 + code.</summary>
        public override void Key(Meter meter, ushort address, byte[] data)
        {
            if (address >= 0x5020 && address <= 0x5023)
                meter.Settings[PowerOff] = address - 0x5020;
            else if (address >= 0x5024 && address < 0x5024 + (meter.Model.Model == 2 ? 5 : 4))
                meter.Settings[Clamp] = address - 0x5024;
            else if (address == 0xF006 || address == 0xF007)
                meter.Settings[Frequency] = address - 0xF006;
            else if (address == 0xF008 || address == 0xF009)
                meter.Settings[Language] = address - 0xF008;
        }

        /// <summary>0xD1 sets the clock (year high byte first, month, day, hour, minute, second); 0xA1 asks for the version.</summary>
        public override void Command(Meter meter, byte command, byte[] data)
        {
            if (command == 0xD1 && data.Length >= 7)
                meter.ClockOffset = new DateTime(data[0] << 8 | data[1], data[2], data[3], data[4], data[5], data[6]) - DateTime.Now;
            else if (command == 0xA1)
                meter.Send(Header(meter), new Payload().Chars(Version, 20).PadTo(21));
        }
    }
}
