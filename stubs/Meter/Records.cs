// Part of the meter stand-in (see Meter.cs): the records the meter keeps, their list pages for
// RecbackForm and RecclrForm (kind, paging, marks, cleaning) and the base of the playback screens.
//
// The playback screens (Playback1P.cs, Playback3P.cs) build on PlaybackScreen:
//   [Plays(5, 24)] class X : PlaybackScreen { ... }
//     Plays lists the RecTypNam indexes (RecclrForm.RecTypNam, the two digits 12-13 of a row name)
//     the screen plays. When the program presses a row (0xF10E on the Record Playback list), the
//     list makes the screen of the row's record kind, sets Record, makes it meter.Current and
//     calls Enter.
//   Record       the chosen record: Type, Start, End, Values (its SignalModel), Wiring.
//   Values       Record.Values, the signal the frames are derived from.
//   Frames       frames in the record: one a second from Start to End, at least 2 (the screens
//                divide by Frames - 1).
//   Frame        the frame shown, 0 .. Frames - 1; FrameTime = Record.Start + Frame seconds.
//   Direction    1 playing forward, -1 backward, 0 stopped.
//   Enter        Frame 0, sends it.
//   Tick         while playing moves one frame on and sends it; at either end playing stops and
//                Stopped(meter, true) is called. The first ticks after Enter send the frame again,
//                as the program's playback window opens its port after the list pressed the row.
//   Key          0x5B01 Forwardrec 1 plays forward (from the start when at the end), 0 stops;
//                0x5B02 Backwardrec 1 plays backward (from the end when at the start), 0 stops;
//                a stop by key calls Stopped(meter, false).
//                0x5B10 Skiprec: the slider position 0..1000 (the screens' trackBar1 scale); the
//                frame becomes round(position * (Frames - 1) / 1000) and is sent at once.
//                Other keys go to PlaybackKey(meter, address, data).
//   abstract void SendFrame(Meter meter)          sends the frames that show the current Frame.
//   virtual void Stopped(Meter meter, bool atEnd)  sends the screen's stop frame if it has one;
//                                                  StopFrame(meter, header, atEnd) sends the usual
//                                                  7-byte one (PlayingFrame, bit 15 set when not
//                                                  at an end).
//   PlayingFrame() / FrameCount()                 Frame and Frames as the frames' UInt16 fields.
//   TEMPERATURE                                   the meter's inner temperature (°C) the frames carry.
using System;
using System.Collections.Generic;
using System.Linq;

namespace MeterStandIn
{
    /// <summary>The RecTypNam indexes of the records a playback screen plays.</summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class PlaysAttribute : Attribute
    {
        public readonly int[] Types;
        public PlaysAttribute(params int[] recTypNamIndexes) { Types = recTypNamIndexes; }
    }

    /// <summary>A screen that plays a record back frame by frame.</summary>
    public abstract class PlaybackScreen : Screen
    {
        /// <summary>The meter's inner temperature (°C), which the signal model does not give.</summary>
        public const float TEMPERATURE = 25f;
        /// <summary>Ticks after Enter that send the frame again.</summary>
        const int SETTLE = 6;

        public Record Record;
        public int Frame;
        public int Direction;
        int settle;

        public SignalModel Values { get { return Record.Values; } }
        public int Frames { get { return Meter.RecordFrames(Record); } }
        public DateTime FrameTime { get { return Record.Start.AddSeconds(Frame); } }
        public ushort PlayingFrame() { return (ushort)Frame; }
        public ushort FrameCount() { return (ushort)Frames; }

        /// <summary>Sends the frames that show the current Frame.</summary>
        protected abstract void SendFrame(Meter meter);
        /// <summary>Playing stopped: at an end of the record, or by a key.</summary>
        protected virtual void Stopped(Meter meter, bool atEnd) { }
        /// <summary>The screen's other keys.</summary>
        protected virtual void PlaybackKey(Meter meter, ushort address, byte[] data) { }

        /// <summary>The 7-byte stop frame: the frame reached, bit 15 set when not at an end.</summary>
        protected void StopFrame(Meter meter, ushort header, bool atEnd)
        {
            meter.Send(header, new Payload().U16(Frame | (atEnd ? 0 : 0x8000)));
        }

        public override void Enter(Meter meter)
        {
            Frame = 0;
            Direction = 0;
            settle = SETTLE;
            SendFrame(meter);
        }

        public override void Tick(Meter meter)
        {
            if (Direction == 0)
            {
                if (settle > 0)
                {
                    settle--;
                    SendFrame(meter);
                }
                return;
            }
            Frame = Math.Max(0, Math.Min(Frames - 1, Frame + Direction));
            SendFrame(meter);
            if (Frame == 0 || Frame == Frames - 1)
            {
                Direction = 0;
                Stopped(meter, true);
            }
        }

        public override void Key(Meter meter, ushort address, byte[] data)
        {
            ushort value = Value16(data);
            switch (address)
            {
                case 0x5B01:
                case 0x5B02:
                    if (value == 0)
                    {
                        Direction = 0;
                        Stopped(meter, false);
                        return;
                    }
                    Direction = address == 0x5B01 ? 1 : -1;
                    if (Direction > 0 && Frame == Frames - 1) Frame = 0;
                    if (Direction < 0 && Frame == 0) Frame = Frames - 1;
                    return;
                case 0x5B10:
                    Frame = (int)Math.Round(Math.Min((int)value, 1000) * (Frames - 1) / 1000.0);
                    SendFrame(meter);
                    return;
                default:
                    PlaybackKey(meter, address, data);
                    return;
            }
        }
    }

    public partial class Meter
    {
        /// <summary>
        /// RecclrForm.RecTypNam: the record types the row names number (digits 12-13). The first
        /// four characters tell the wiring: 1P, 3P4W or 3P3W.
        /// </summary>
        public static readonly string[] RecordTypes =
        {
            "1P_Compre", "1P_THD", "1P_Wave", "1P_Tenden", "1P_PQTend", "3P4W_Comp", "3P4W_Phas", "3P4W_UnBa",
            "3P4W_THD", "3P4W_Wave", "3P4W_Tend", "3P4W_PQTe", "3P3W_Comp", "3P3W_Phas", "3P3W_UnBa", "3P3W_THD",
            "3P3W_Wave", "3P3W_Tend", "3P3W_PQTe", "1P_Evecap", "3P3W_THD", "3P4W_Eventcap", "3P3W_Eventcap",
            "3P3W_Wave", "3P3W_Comp", "3P3W_Phas", "3P4W_EECal", "3P3W_EECal", "1P_EECal", "3P4W_Flicker",
            "3P3W_Flicker", "1P_Flicker", "3P4W_ParaRec", "3P3W_ParaRec", "1P_ParaRec"
        };

        /// <summary>
        /// The kind (item of the lists' combo box) of each record type: 0 synthesis, 1 phase,
        /// 2 unbalance, 3 harmonic, 4 waveform, 5 trend, 6 capture, 7 energy, 8 flicker, 9 parameter.
        /// </summary>
        public static readonly int[] RecordKinds =
        {
            0, 3, 4, 5, 5, 0, 1, 2,
            3, 4, 5, 5, 0, 1, 2, 3,
            4, 5, 5, 6, 3, 6, 6,
            4, 0, 1, 7, 7, 7, 8,
            8, 8, 9, 9, 9
        };

        /// <summary>Bytes a record takes on the meter for each second (frame) it holds.</summary>
        public const int RECORDBYTES = 128;

        /// <summary>The kind shown by the record lists, their page and the rows marked for cleaning.</summary>
        public int ListKind, ListPage;
        public readonly HashSet<Record> Marked = new HashSet<Record>();
        bool recordsSeeded;

        /// <summary>Models 1 and 2 keep energy, flicker and parameter records (kinds 7-9) too.</summary>
        public int KindCount() { return Model.Model == 1 || Model.Model == 2 ? 10 : 7; }

        /// <summary>
        /// The records, oldest first. The meter starts with one record of each type its model keeps,
        /// a minute long each, two minutes apart before the stand-in started.
        /// </summary>
        public List<Record> KeptRecords()
        {
            if (!recordsSeeded)
            {
                recordsSeeded = true;
                for (int type = 0; type < RecordTypes.Length; type++)
                {
                    if (RecordKinds[type] >= KindCount()) continue;
                    DateTime start = Model.EnergyStart.AddMinutes(2 * (type - RecordTypes.Length));
                    start = start.AddTicks(-(start.Ticks % TimeSpan.TicksPerSecond));
                    string wires = RecordTypes[type].Substring(0, 4);
                    Records.Add(new Record
                    {
                        Type = type, Start = start, End = start.AddSeconds(60), Values = Model,
                        Wiring = wires == "3P4W" ? (byte)2 : wires == "3P3W" ? (byte)3 : Wiring
                    });
                }
            }
            return Records.OrderBy(r => r.Start).ToList();
        }

        /// <summary>The records of the listed kind.</summary>
        public List<Record> ListedRecords()
        {
            return KeptRecords().Where(r => RecordKinds[r.Type] == ListKind).ToList();
        }

        public int LastListPage() { return Math.Max(0, (ListedRecords().Count - 1) / 5); }

        /// <summary>The five rows of the list page; null where the page has no record.</summary>
        public Record[] ListRows()
        {
            List<Record> listed = ListedRecords();
            ListPage = Math.Min(ListPage, LastListPage());
            Record[] rows = new Record[5];
            for (int row = 0; row < 5 && ListPage * 5 + row < listed.Count; row++)
                rows[row] = listed[ListPage * 5 + row];
            return rows;
        }

        /// <summary>
        /// A record's name as the lists read it: YYMMDDhhmmss of its start, its type in two digits,
        /// '_' and its length in seconds in three digits.
        /// </summary>
        public static string RecordName(Record record)
        {
            int seconds = Math.Min(999, (int)(record.End - record.Start).TotalSeconds);
            return record.Start.ToString("yyMMddHHmmss") + record.Type.ToString("00") + "_" + seconds.ToString("000");
        }

        /// <summary>The page frame (header 0x0069, 136 bytes): RecclrForm._131Bytes_union.</summary>
        public void SendListPage()
        {
            Record[] rows = ListRows();
            List<Record> listed = ListedRecords();
            Payload page = new Payload();
            foreach (Record r in rows) page.Chars(r == null ? "" : RecordName(r), 20);
            foreach (Record r in rows) page.U32(r == null ? 0u : (uint)(RECORDBYTES * RecordFrames(r)));
            page.U32((uint)listed.Count).B((byte)ListKind);
            foreach (Record r in rows) page.B((byte)(r != null && Marked.Contains(r) ? 1 : 0));
            page.B((byte)(listed.Count > 0 && listed.All(Marked.Contains) ? 1 : 0));
            Send(0x0069, page);
        }

        /// <summary>The mark frame (header 0x0069, 10 bytes): the marks of the page's five rows.</summary>
        public void SendListMarks()
        {
            Payload marks = new Payload();
            foreach (Record r in ListRows()) marks.B((byte)(r != null && Marked.Contains(r) ? 1 : 0));
            Send(0x0069, marks);
        }

        public static int RecordFrames(Record record) { return Math.Max(2, (int)(record.End - record.Start).TotalSeconds + 1); }
    }

    /// <summary>
    /// The record list of RecbackForm and RecclrForm: 0xF10B picks the kind, 0xF10C moves the page
    /// (0 top, 1 up, 2 down, 3 bottom). Each answer, and each tick, is the page frame.
    /// </summary>
    abstract class RecordList : Screen
    {
        public override void Enter(Meter meter)
        {
            meter.SendListPage();
        }

        public override void Tick(Meter meter)
        {
            meter.SendListPage();
        }

        public override void Key(Meter meter, ushort address, byte[] data)
        {
            int value = Value16(data);
            switch (address)
            {
                case 0xF10B:
                    if (value < meter.KindCount())
                    {
                        meter.ListKind = value;
                        meter.ListPage = 0;
                        meter.Marked.Clear();
                    }
                    break;
                case 0xF10C:
                    int last = meter.LastListPage();
                    meter.ListPage = value == 0 ? 0 : value == 1 ? Math.Max(0, meter.ListPage - 1) : value == 2 ? Math.Min(last, meter.ListPage + 1) : value == 3 ? last : meter.ListPage;
                    break;
                default:
                    ListKey(meter, address, value);
                    return;
            }
            meter.SendListPage();
        }

        protected abstract void ListKey(Meter meter, ushort address, int value);
    }

    /// <summary>Record Playback (RecbackForm): 0xF10E with a row plays the row's record.</summary>
    [ShownBy(0x4F40)]
    class RecordPlaybackList : RecordList
    {
        /// <summary>The playback screen of each record type, from the screens' Plays attributes.</summary>
        static readonly Dictionary<int, Type> Players = new Dictionary<int, Type>();

        static RecordPlaybackList()
        {
            foreach (Type type in typeof(Meter).Assembly.GetTypes())
                foreach (PlaysAttribute plays in type.GetCustomAttributes(typeof(PlaysAttribute), false))
                    foreach (int recordType in plays.Types)
                        Players[recordType] = type;
        }

        protected override void ListKey(Meter meter, ushort address, int value)
        {
            if (address != 0xF10E || value > 4) return;
            Record record = meter.ListRows()[value];
            Type player;
            if (record == null || !Players.TryGetValue(record.Type, out player)) return;
            PlaybackScreen screen = (PlaybackScreen)Activator.CreateInstance(player);
            screen.Record = record;
            meter.Current = screen;
            Console.WriteLine("playback " + player.Name + " of " + Meter.RecordName(record));
            screen.Enter(meter);
        }
    }

    /// <summary>
    /// Record Cleaning (RecclrForm): 0xF200-0xF204 mark a row (1) or not (0), answered with the mark
    /// frame; 0xF205 marks all records of the kind or none; 0xF10D with 0x53A3 removes the marked
    /// records.
    /// </summary>
    [ShownBy(0x4F41)]
    class RecordCleaningList : RecordList
    {
        public override void Enter(Meter meter)
        {
            meter.Marked.Clear();
            base.Enter(meter);
        }

        protected override void ListKey(Meter meter, ushort address, int value)
        {
            if (address >= 0xF200 && address <= 0xF204)
            {
                Record record = meter.ListRows()[address - 0xF200];
                if (record == null) return;
                if (value != 0) meter.Marked.Add(record); else meter.Marked.Remove(record);
                meter.SendListMarks();
            }
            else if (address == 0xF205)
            {
                meter.Marked.Clear();
                if (value != 0) meter.Marked.UnionWith(meter.ListedRecords());
                meter.SendListPage();
            }
            else if (address == 0xF10D && value == 0x53A3)
            {
                meter.Records.RemoveAll(meter.Marked.Contains);
                Console.WriteLine(meter.Marked.Count + " records cleaned");
                meter.Marked.Clear();
                meter.SendListPage();
            }
        }
    }
}
