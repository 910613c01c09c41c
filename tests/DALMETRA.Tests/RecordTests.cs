/*
 * Exercises the record lists and the six single-phase playback screens against a simulated meter.
 * RecbackForm for playback and RecclrForm for cleaning show one kind at a time, five rows per
 * page. The helpers Rows, Page and Mark pick a kind, wait for its first page and tick boxes as a
 * click would. Playback tests reach a screen through Records.Play, check its labels or charts
 * against the link's options, and run Moves to step forward, jump with the slider and step back.
 * Every test closes the menu before the link is disposed.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace DALMETRA.Tests
{
    /// <summary>
    /// Records on the meter: the Record Playback and Record Cleaning lists, a recording made on a live
    /// screen, and the six single-phase playback screens. The meter starts with one record of each
    /// type, a minute (61 frames) each, oldest first: kind 5 (trend) holds 1P_Tenden, 1P_PQTend,
    /// 3P4W_Tend, 3P4W_PQTe, 3P3W_Tend and 3P3W_PQTe.
    /// </summary>
    public class RecordTests
    {
        [Fact]
        public void RecordPlaybackListsTheRecordsOfTheChosenKindPageByPage()
        {
            using (MeterLink link = new MeterLink())
            {
                MenuForm menu = Ui.Connect(link);
                RecbackForm list = Ui.Open<RecbackForm>(menu, "Record Playback");
                // Kind 5's six records fill the first page and leave 3P3W_PQTe for the second.
                Button[] rows = Rows(list, 5, "1P_Tenden", "1P_PQTend", "3P4W_Tend", "3P4W_PQTe", "3P3W_Tend");
                // A row reads date, time, a three-digit field and the record type, so the type is
                // its last word.
                Assert.Matches(@"^20\d\d-\d\d-\d\d \d\d:\d\d:\d\d 060 1P_Tenden$", rows[0].Text);
                Ui.Field<Button>(list, "bottompagebutton").PerformClick();
                // The last page holds one record, so the rows after it are disabled; the second
                // row stands for them.
                Assert.True(Ui.Pump(() => rows[0].Text.EndsWith("3P3W_PQTe") && !rows[1].Enabled));
                Ui.Field<Button>(list, "uppagebutton").PerformClick();
                Assert.True(Ui.Pump(() => rows[0].Text.EndsWith("1P_Tenden") && rows[4].Enabled));
                // Kind 0 holds four records, so the fifth row is blank.
                Rows(list, 0, "1P_Compre", "3P4W_Comp", "3P3W_Comp", "3P3W_Comp", "");
                Ui.Close(list);
                menu.Close();
            }
        }

        [Fact]
        public void ARowPressedAfterTheCableIsPulledClosesTheListAndTheMenuTellsOfIt()
        {
            using (MeterLink link = new MeterLink())
            {
                MenuForm menu = Ui.Connect(link);
                RecbackForm list = Ui.Open<RecbackForm>(menu, "Record Playback");
                Button[] rows = Rows(list, 5, "1P_Tenden", "1P_PQTend", "3P4W_Tend", "3P4W_PQTe", "3P3W_Tend");
                // The cable is pulled just before the row is pressed, so it is the record request
                // that fails and closes the list.
                string shown = Ui.MessageAfter(() => { link.Unplug(); rows[0].PerformClick(); }, () => list.IsDisposed);
                Assert.True(list.IsDisposed);
                Assert.Equal(": Communication with the meter failed", shown);
                Assert.True(menu.Visible);
                menu.Close();
            }
        }

        [Fact]
        public void RecordCleaningRemovesTheMarkedRecordsFromBothLists()
        {
            using (MeterLink link = new MeterLink())
            {
                MenuForm menu = Ui.Connect(link);
                RecclrForm clr = Ui.Open<RecclrForm>(menu, "Record Cleaning");
                Page(clr, 5, "1P_Tenden");
                Assert.Equal("7808B", Ui.Field<Label>(clr, "textsize1label").Text);
                // Rows 1 and 3 are 1P_Tenden and 3P4W_Tend, the two records the clean removes.
                Mark(clr, 1, true);
                Mark(clr, 3, true);
                Ui.Field<Button>(clr, "clrbutton").PerformClick();
                // Six records less two leaves four, so the fifth row empties and the rest move up
                // in order.
                Assert.True(Ui.Pump(() => Ui.Field<Label>(clr, "text5label").Text == ""));
                Assert.Equal(new[] { "1P_PQTend", "3P4W_PQTe", "3P3W_Tend", "3P3W_PQTe" },
                    Enumerable.Range(1, 4).Select(i => Ui.Field<Label>(clr, "text" + i + "label").Text.Split(' ').Last()));
                // The marks do not carry over to the records that moved into those rows.
                Assert.False(Ui.Field<CheckBox>(clr, "text1checkBox").Checked || Ui.Field<CheckBox>(clr, "text3checkBox").Checked);
                Ui.Close(clr);
                RecbackForm list = Ui.Open<RecbackForm>(menu, "Record Playback");
                // The playback list reads the same records from the meter, so the removal shows
                // there too.
                Rows(list, 5, "1P_PQTend", "3P4W_PQTe", "3P3W_Tend", "3P3W_PQTe", "");
                Ui.Close(list);
                menu.Close();
            }
        }

        [Fact]
        public void ARecordingMadeOnALiveScreenAppearsInBothLists()
        {
            using (MeterLink link = new MeterLink())
            {
                MenuForm menu = Ui.Connect(link);
                Form live = Ui.Open<OnePhaseZHCLForm>(menu, "Single-phase Synthesis");
                // One second of slack, because the row's time has whole seconds and may fall just
                // before now.
                DateTime before = DateTime.Now.AddSeconds(-1);
                Records.Make(live);
                RecbackForm list = Ui.Open<RecbackForm>(menu, "Record Playback");
                // The new recording follows the four starting records of kind 0 as the fifth row.
                string made = Rows(list, 0, "1P_Compre", "3P4W_Comp", "3P3W_Comp", "3P3W_Comp", "1P_Compre")[4].Text;
                // The first 19 characters are the yyyy-MM-dd HH:mm:ss timestamp matched by the
                // pattern in the first test.
                DateTime start = DateTime.Parse(made.Substring(0, 19));
                Assert.InRange(start, before, DateTime.Now);
                Ui.Close(list);
                RecclrForm clr = Ui.Open<RecclrForm>(menu, "Record Cleaning");
                // Kind 0 on the cleaning list must show the new record with the same row text.
                Records.Pick(clr, 0);
                Assert.Equal(made, Ui.WaitText(clr, "text5label", made));
                Ui.Close(clr);
                menu.Close();
            }
        }

        [Fact]
        public void SynthesisPlaybackShowsTheRecordedValuesFrameByFrame()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--i", "4.5,5,5", "--phi", "60,30,30", "--f", "49.5", "--harmonic", "0"))
            {
                MenuForm menu = Ui.Connect(link);
                DateTime start;
                // The single-phase synthesis record keeps only the first value of each option: 231
                // V, 4.5 A, 60°.
                OnePhaseZHCLRecBackForm s = Records.Play<OnePhaseZHCLRecBackForm>(menu, 0, "1P_Compre", out start);
                Assert.Equal("231.000V", Ui.WaitText(s, "U2label", "231.000V"));
                Assert.Equal("4.500A", Ui.Field<Label>(s, "I2label").Text);
                // 231 V × 4.5 A × cos 60° = 519.75 W.
                Assert.Equal("519.750W", Ui.Field<Label>(s, "P2label").Text);
                Assert.Equal("49.500Hz", Ui.Field<Label>(s, "flabel1").Text);
                Assert.Equal("60.000°", Ui.Field<Label>(s, "angleslabel1").Text);
                Moves(s, start);
                Records.CloseAll(s, menu);
            }
        }

        [Fact]
        public void HarmonicPlaybackShowsTheRecordedContentOfEachOrder()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--harmonic", "5"))
            {
                MenuForm menu = Ui.Connect(link);
                DateTime start;
                OnePhaseXBCLRecBackForm s = Records.Play<OnePhaseXBCLRecBackForm>(menu, 3, "1P_THD", out start);
                Assert.Equal("5.000%", Ui.WaitText(s, "THDvlabel1", "5.000%"));
                Assert.Equal("230.712V", Ui.Field<Label>(s, "jibovlabel1").Text);
                // Order 3 is the second row of the first page.
                Assert.Equal("3.524%", Ui.WaitText(s, "no2label1", "3.524%"));
                // Each page holds ten orders, row r of page p (from 0) showing order 10p + r + 1,
                // so after four page-downs row 10 shows 40 + 10 + 1 = 51.
                for (int page = 0; page < 4; page++) Ui.Field<Button>(s, "pagedownbutton").PerformClick();
                Assert.Equal("51", Ui.WaitText(s, "no10label", "51"));
                Assert.Equal("0.207%", Ui.WaitText(s, "no10label1", "0.207%"));
                Moves(s, start);
                Records.CloseAll(s, menu);
            }
        }

        [Fact]
        public void TrendPlaybackChartsTheRecordedVoltageAndCurrent()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--i", "4.5,5,5"))
            {
                MenuForm menu = Ui.Connect(link);
                DateTime start;
                OnePhaseTRENDRecBackForm s = Records.Play<OnePhaseTRENDRecBackForm>(menu, 5, "1P_Tenden", out start);
                Assert.Equal("25.00℃", Ui.WaitText(s, "templabel", "25.00℃"));
                Moves(s, start);
                Chart ui = Ui.Field<Chart>(s, "uichart");
                // Every frame carries the same values, so the last point plotted after Moves is
                // still 231 V and 4.5 A.
                Assert.Equal(231, Ui.Ys(ui.Series[0]).Last(), 3);
                Assert.Equal(4.5, Ui.Ys(ui.Series[1]).Last(), 3);
                Records.CloseAll(s, menu);
            }
        }

        [Fact]
        public void PowerTrendPlaybackChartsTheRecordedPowers()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--i", "4.5,5,5", "--phi", "60,30,30"))
            {
                MenuForm menu = Ui.Connect(link);
                DateTime start;
                OnePhasePQTRENDRecBackForm s = Records.Play<OnePhasePQTRENDRecBackForm>(menu, 5, "1P_PQTend", out start);
                Moves(s, start);
                Chart chart = Ui.Field<Chart>(s, "chart1");
                // Series 0 is the 519.75 W active power; series 2 is 231 × 4.5 = 1039.5, the
                // product with no power factor.
                Assert.Equal(519.75, Ui.Ys(chart.Series[0]).Last(), 2);
                Assert.Equal(1039.5, Ui.Ys(chart.Series[2]).Last(), 2);
                Records.CloseAll(s, menu);
            }
        }

        [Fact]
        public void EnergyRecordShowsTheEnergyCountedOverTheRecord()
        {
            using (MeterLink link = new MeterLink("--v", "240,230,229", "--i", "4.5,5,5", "--phi", "60,30,30"))
            {
                MenuForm menu = Ui.Connect(link);
                DateTime start;
                OnePhaseDNJSRecBackForm s = Records.Play<OnePhaseDNJSRecBackForm>(menu, 7, "1P_EECal", out start);
                // 240 V × 4.5 A × cos 60° = 540 W.
                Assert.Equal("240.000V", Ui.WaitText(s, "U2label", "240.000V"));
                // 540 W for the record's minute.
                Assert.Equal("9.000Wh", Ui.Field<Label>(s, "watth2label").Text);
                // The end label is start plus the record's minute, with a two-digit year and no
                // leading zeros.
                DateTime end = start.AddMinutes(1);
                Assert.Equal($"{start.Year % 100}-{start.Month}-{start.Day} {start.Hour}:{start.Minute}:{start.Second}", Ui.Field<Label>(s, "starttimelabel").Text);
                Assert.Equal($"{end.Year % 100}-{end.Month}-{end.Day} {end.Hour}:{end.Minute}:{end.Second}", Ui.Field<Label>(s, "endtimelabel").Text);
                Records.CloseAll(s, menu);
            }
        }

        [Fact]
        public void FlickerPlaybackShowsTheRecordedFlicker()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--pst", "0.61,0.5,0.5", "--plt", "0.52,0.4,0.4"))
            {
                MenuForm menu = Ui.Connect(link);
                DateTime start;
                OnePhaseSBCSRecBackForm s = Records.Play<OnePhaseSBCSRecBackForm>(menu, 8, "1P_Flicker", out start);
                // Only the first phase's pst 0.61 and plt 0.52 appear on the single-phase screen.
                Assert.Equal("0.610", Ui.WaitText(s, "pst1label", "0.610"));
                Assert.Equal("0.520", Ui.Field<Label>(s, "plt1label").Text);
                Assert.Equal("231.000V", Ui.Field<Label>(s, "U1label").Text);
                Moves(s, start);
                Records.CloseAll(s, menu);
            }
        }

        /// <summary>
        /// Marks: the all box marks every record of the kind on every page; unmarking one clears the
        /// all box; another kind drops the marks, and cleaning with none marked removes nothing.
        /// </summary>
        [Fact]
        public void MarksCoverTheWholeKindAndAKindChangeDropsThem()
        {
            using (MeterLink link = new MeterLink())
            {
                MenuForm menu = Ui.Connect(link);
                RecclrForm clr = Ui.Open<RecclrForm>(menu, "Record Cleaning");
                Page(clr, 5, "1P_Tenden");
                CheckBox all = Ui.Field<CheckBox>(clr, "allcheckBox");
                all.Checked = true;
                // Setting Checked in code does not raise Click, so the handler is called by name
                // to act as a user's click.
                Ui.Call(clr, "allcheckBox_Click");
                Assert.True(Ui.Pump(() => Enumerable.Range(1, 5).All(i => Ui.Field<CheckBox>(clr, "text" + i + "checkBox").Checked)));
                Ui.Field<Button>(clr, "downpagebutton").PerformClick();
                // The all box's marks reach the record on the next page too, and the all box stays
                // ticked.
                Assert.True(Ui.Pump(() => Ui.Field<Label>(clr, "text1label").Text.EndsWith("3P3W_PQTe") && Ui.Field<CheckBox>(clr, "text1checkBox").Checked && all.Checked));
                Mark(clr, 1, false);
                // Clearing any one record's mark also clears the all box.
                Assert.True(Ui.Pump(() => !all.Checked && !Ui.Field<CheckBox>(clr, "text1checkBox").Checked));
                Page(clr, 0, "1P_Compre");
                Page(clr, 5, "1P_Tenden");
                // After switching to kind 0 and back, the 600 ms wait lets a late page refresh
                // land before the boxes are read.
                Ui.Pump(() => false, 600);
                Assert.False(Enumerable.Range(1, 5).Any(i => Ui.Field<CheckBox>(clr, "text" + i + "checkBox").Checked) || all.Checked);
                // With nothing marked, cleaning must keep all six records, so the last page still
                // starts with 3P3W_PQTe.
                Ui.Field<Button>(clr, "clrbutton").PerformClick();
                Ui.Field<Button>(clr, "bottompagebutton").PerformClick();
                Assert.True(Ui.Pump(() => Ui.Field<Label>(clr, "text1label").Text.EndsWith("3P3W_PQTe")));
                Ui.Close(clr);
                menu.Close();
            }
        }

        /// <summary>
        /// Playing stops at the record's end (slider at 1000, buttons idle) or by the key (slider
        /// left where it is); a closed playback screen shows the list again, whose rows still play.
        /// </summary>
        [Fact]
        public void PlayingStopsAtTheEndOrByTheKeyAndTheListShowsAgain()
        {
            using (MeterLink link = new MeterLink())
            {
                MenuForm menu = Ui.Connect(link);
                DateTime start;
                OnePhaseSBCSRecBackForm s = Records.Play<OnePhaseSBCSRecBackForm>(menu, 8, "1P_Flicker", out start);
                Ui.WaitText(s, "Rectextlabel", Records.Rec(start, 0));
                TrackBar slider = Ui.Field<TrackBar>(s, "trackBar1");
                Button forward = Ui.Field<Button>(s, "forwardbutton");
                // 950 on the 0–1000 slider is frame 950 × 60 / 1000 = 57.
                slider.Value = 950;
                Ui.Call(s, "trackBar1_Scroll");
                Assert.Equal(Records.Rec(start, 57), Ui.WaitText(s, "Rectextlabel", Records.Rec(start, 57)));
                forward.PerformClick();
                Assert.Equal(System.Drawing.Color.Red, forward.ForeColor);
                // From frame 57, forward reaches frame 60, the last one, and stops by itself.
                Assert.Equal(Records.Rec(start, 60), Ui.WaitText(s, "Rectextlabel", Records.Rec(start, 60)));
                Assert.True(Ui.Pump(() => forward.ForeColor == System.Drawing.Color.Black));
                Assert.Equal(1000, slider.Value);
                // Forward at the end plays from the start; a stop by the key keeps the frame.
                forward.PerformClick();
                // Forward pressed at the end starts again from frame 0, seen here reaching frame
                // 1.
                Assert.Equal(Records.Rec(start, 1), Ui.WaitText(s, "Rectextlabel", Records.Rec(start, 1)));
                forward.PerformClick();
                Ui.Pump(() => false, 700);
                int stopped = slider.Value;
                // The second press stops play soon after frame 1; 16 to 50 covers frames 1 to 3
                // (16.7, 33.3, 50).
                Assert.InRange(stopped, 16, 50);
                // For a further second the slider must not move, showing that the key stopped
                // playback.
                Assert.False(Ui.Pump(() => slider.Value != stopped, 1000));
                // The list that opened the playback hides while the screen is open.
                RecbackForm list = Application.OpenForms.OfType<RecbackForm>().Single();
                Assert.False(list.Visible);
                Ui.Close(s);
                Assert.True(Ui.Pump(() => list.Visible));
                // The 1P_Flicker row is found by its type, wherever it sits on the page.
                Ui.Field<Button[]>(list, "rowbuttons").First(b => Type(b) == "1P_Flicker").PerformClick();
                OnePhaseSBCSRecBackForm again = null;
                // A new screen instance opens, so the closed s is left out of the search.
                Assert.True(Ui.Pump(() => (again = Application.OpenForms.OfType<OnePhaseSBCSRecBackForm>().FirstOrDefault(f => f != s)) != null));
                Assert.Equal(Records.Rec(start, 0), Ui.WaitText(again, "Rectextlabel", Records.Rec(start, 0)));
                Records.CloseAll(again, menu);
            }
        }

        /// <summary>
        /// Plays forward from the start, jumps to the slider's middle (frame 30 of 61) and plays
        /// backward from there: the time shown and the slider follow the frames.
        /// </summary>
        static void Moves(Form s, DateTime start)
        {
            Button forward = Ui.Field<Button>(s, "forwardbutton"), backward = Ui.Field<Button>(s, "backwardbutton");
            TrackBar slider = Ui.Field<TrackBar>(s, "trackBar1");
            Assert.Equal(Records.Rec(start, 0), Ui.WaitText(s, "Rectextlabel", Records.Rec(start, 0)));
            forward.PerformClick();
            Assert.Equal(Records.Rec(start, 2), Ui.WaitText(s, "Rectextlabel", Records.Rec(start, 2)));
            // Frame 2 of 60 maps to 2 × 1000 / 60 ≈ 33.3, rounded to 33.
            Assert.Equal(33, slider.Value);
            // Pressing forward again stops play before the slider jump.
            forward.PerformClick();
            slider.Value = 500;
            Ui.Call(s, "trackBar1_Scroll");
            Assert.Equal(Records.Rec(start, 30), Ui.WaitText(s, "Rectextlabel", Records.Rec(start, 30)));
            backward.PerformClick();
            Assert.Equal(Records.Rec(start, 28), Ui.WaitText(s, "Rectextlabel", Records.Rec(start, 28)));
            // Frame 28 maps to 28 × 1000 / 60 ≈ 466.7, rounded to 467.
            Assert.Equal(467, slider.Value);
            // The last press stops backward play, leaving the screen idle for the caller.
            backward.PerformClick();
        }

        /// <summary>Shows the kind on the list and checks the record types of its first page.</summary>
        static Button[] Rows(RecbackForm list, int kind, params string[] types)
        {
            Records.Pick(list, kind);
            Button[] rows = Ui.Field<Button[]>(list, "rowbuttons");
            // Waits for the rows to match first, so the assertion after it reads a settled page.
            Ui.Pump(() => rows.Select(Type).SequenceEqual(types));
            Assert.Equal(types, rows.Select(Type));
            return rows;
        }

        /// <summary>The record type a row shows (its last word), "" for an empty row.</summary>
        static string Type(Button row)
        {
            // Trim clears whitespace, so a blank row gives an empty type.
            return row.Text.Split(' ').Last().Trim();
        }

        /// <summary>Shows the kind on RecclrForm and waits for its first page, which starts with that type.</summary>
        static void Page(RecclrForm clr, int kind, string first)
        {
            Records.Pick(clr, kind);
            // text1label is the first row, and its text ends with the record type.
            Assert.True(Ui.Pump(() => Ui.Field<Label>(clr, "text1label").Text.EndsWith(first)));
        }

        /// <summary>Ticks or clears a row's box on RecclrForm as a click does.</summary>
        static void Mark(RecclrForm clr, int row, bool marked)
        {
            Ui.Field<CheckBox>(clr, "text" + row + "checkBox").Checked = marked;
            // As with the all box, setting Checked raises no Click, so the row's handler is
            // invoked directly.
            Ui.Call(clr, "text" + row + "checkBox_Click");
        }
    }
}
