/*
 * Opens each three-phase playback screen from the menu and checks that its values, titles, charts
 * and time labels match what the simulated meter was started with. Each test connects and lets
 * Records.Play pick the kind and record type and return the record's start time. It reads labels
 * by field name and ends with Records.CloseAll, so the screen, list and menu are shut before the
 * link is disposed.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace DALMETRA.Tests
{
    /// <summary>
    /// The three-phase playback screens, opened as the user does: Record Playback, the record's
    /// kind, its row. The meter keeps one record of each type from its start, made of the values
    /// it was started with.
    /// </summary>
    public class Playback3PTests
    {
        [Fact]
        public void FourWireSynthesisShowsTheRecordAndPlaysForwardBackwardAndSkips()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--i", "1.5,2.5,3.5", "--phi", "60", "--f", "50.5"))
            {
                MenuForm menu = Ui.Connect(link);
                // Kind 0 is the synthesis list, and start is the record's first timestamp, from
                // which Records.Rec builds the text expected for any frame.
                _3P4WZHCLRecBackForm s = Records.Play<_3P4WZHCLRecBackForm>(menu, 0, "3P4W_Comp", out DateTime start);
                Assert.Equal("Four-wire Synthesis Parameter Replay", s.Text);
                Assert.Equal("231.000V", Ui.WaitText(s, "U1label", "231.000V"));
                Assert.Equal("2.500A", Ui.Field<Label>(s, "I2label").Text);
                // Phase A's active power is 231 V × 1.5 A × cos 60° = 173.25 W.
                Assert.Equal("173.250W", Ui.Field<Label>(s, "P1label").Text);
                Assert.Equal("50.500Hz", Ui.Field<Label>(s, "f3label").Text);
                // I4 is the vector sum of 1.5, 2.5 and 3.5 A spaced 120° apart: real part 1.5 −
                // 1.25 − 1.75 = −1.5, imaginary part 0.866 × (3.5 − 2.5) = 0.866, magnitude √3 ≈
                // 1.732 A.
                Assert.Equal("1.732A", Ui.Field<Label>(s, "I4label1").Text);
                Assert.Equal(Records.Rec(start, 0), Ui.Field<Label>(s, "Rectextlabel").Text);

                // Forward moves a frame (a second) each half second until stopped.
                Ui.Press(s, "forwardbutton");
                // Frame 2 is waited for rather than read at once, because playback advances on its
                // own timer.
                Assert.Equal(Records.Rec(start, 2), Ui.WaitText(s, "Rectextlabel", Records.Rec(start, 2)));
                // A second press on the running button stops it, and the button turns black again;
                // red marks a button that is playing.
                Ui.Press(s, "forwardbutton");
                Assert.Equal(Color.Black, Ui.Field<Button>(s, "forwardbutton").ForeColor);
                // Backward runs back to the start, where the meter stops it and the slider is at 0.
                Ui.Press(s, "backwardbutton");
                Assert.Equal(Color.Red, Ui.Field<Button>(s, "backwardbutton").ForeColor);
                Assert.Equal(Records.Rec(start, 0), Ui.WaitText(s, "Rectextlabel", Records.Rec(start, 0)));
                Assert.True(Ui.Pump(() => Ui.Field<Button>(s, "backwardbutton").ForeColor == Color.Black));
                // The slider returning to 0 shows it follows the frame and not only the time
                // label.
                Assert.Equal(0, Ui.Field<TrackBar>(s, "trackBar1").Value);
                // The slider skips: half way through the 61 frames of the minute-long record.
                TrackBar slider = Ui.Field<TrackBar>(s, "trackBar1");
                // The slider spans 0 to 1000 over frames 0 to 60, so 500 maps to frame 500 × 60 /
                // 1000 = 30.
                slider.Value = 500;
                // Setting Value in code raises no Scroll event, so the handler is called by name,
                // as a user's drag would trigger it.
                Ui.Call(s, "trackBar1_Scroll");
                Assert.Equal(Records.Rec(start, 30), Ui.WaitText(s, "Rectextlabel", Records.Rec(start, 30)));
                Records.CloseAll(s, menu);
            }
        }

        [Fact]
        public void ThreeWireSynthesisTotalsTheFirstAndThirdChannels()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--i", "1.5,2.5,3.5", "--phi", "60"))
            {
                MenuForm menu = Ui.Connect(link);
                _3P3WZHCLRecBackForm s = Records.Play<_3P3WZHCLRecBackForm>(menu, 0, "3P3W_Comp", out DateTime start);
                // The three-wire total adds only the first and third channels: 173.25 W (231 × 1.5
                // × 0.5) + 400.75 W (229 × 3.5 × 0.5) = 574 W, leaving out phase B's 287.5 W.
                Assert.Equal("574.000W", Ui.WaitText(s, "totalplabel1", "574.000W"));
                Assert.Equal("231.000V", Ui.Field<Label>(s, "U1label").Text);
                Assert.Equal("3.500A", Ui.Field<Label>(s, "I3label").Text);
                Assert.Equal(Records.Rec(start, 0), Ui.Field<Label>(s, "Rectextlabel").Text);
                Records.CloseAll(s, menu);
            }
        }

        /// <summary>
        /// A record made on the three-wire screen with no current in phase B is a two-CT record: its
        /// playback frame is a byte longer and the screen works Ib out from Ia and Ic.
        /// </summary>
        [Fact]
        public void AThreeWireRecordWithTwoCTsPlaysWithTheIbItWorksOut()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--i", "1.5,0,3.5", "--phi", "60"))
            {
                MenuForm menu = Ui.Connect(link);
                Form live = Ui.Open<_3P3WZHCLForm>(menu, "Three-wire Synthesis");
                // Making a record on the live three-wire screen with phase B's current at 0 adds
                // the two-CT record that is played next, with the extra flag set.
                Records.Make(live);
                _3P3WZHCLRecBackForm s = Records.Play<_3P3WZHCLRecBackForm>(menu, 0, "3P3W_Comp", out DateTime start, true);
                // With Ia of 1.5 A and Ic of 3.5 A, 120° apart, |Ia + Ic| = √(2.25 + 12.25 − 5.25)
                // = √9.25 ≈ 3.041 A.
                Assert.Equal("3.041A", Ui.WaitText(s, "I2label", "3.041A"));
                // The total still uses only the first and third channels, so it matches the 574 W
                // of the record with all three currents.
                Assert.Equal("574.000W", Ui.Field<Label>(s, "totalplabel1").Text);
                Records.CloseAll(s, menu);
            }
        }

        [Fact]
        public void PhaseShowsTheRecordedAngles()
        {
            using (MeterLink link = new MeterLink("--i", "1.5,2.5,3.5", "--phi", "10,20,30"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PPHCLRecBackForm s = Records.Play<_3PPHCLRecBackForm>(menu, 1, "3P4W_Phas", out DateTime start);
                // Phase B's current sits at its voltage's 120° plus its 20° angle, 140°, and phase
                // A's at 10°. That makes the I1–I2 angle checked below 140 − 10 = 130°.
                Assert.Equal("140.000°", Ui.WaitText(s, "phasei2label", "140.000°"));
                Assert.True(Ui.Pump(() => s.Text == "Phase Replay-4 wire"));
                Assert.Equal("20.000°", Ui.Field<Label>(s, "UI2label").Text);
                Assert.Equal("130.000°", Ui.Field<Label>(s, "i12label").Text);
                Assert.Equal("3.500A", Ui.Field<Label>(s, "amplitudei3label").Text);
                Records.CloseAll(s, menu);
            }
        }

        [Fact]
        public void UnbalanceShowsTheSequenceComponents()
        {
            using (MeterLink link = new MeterLink("--v", "240,210,210", "--i", "1,2,3"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PBPHRecBackForm s = Records.Play<_3PBPHRecBackForm>(menu, 2, "3P4W_UnBa", out DateTime start);
                // With 240, 210 and 210 V the mean is 220 V, so (240 − 220) / 220 = 9.09%. The
                // negative-sequence part (240 − 210) / 3 = 10 V gives 10 / 220 = 4.55%, and the
                // positive sequence is the 220 V mean.
                Assert.Equal("9.09%", Ui.WaitText(s, "VUlabel1", "9.09%"));
                Assert.Equal("4.55%", Ui.Field<Label>(s, "VNSUlabel1").Text);
                Assert.Equal("220.000V", Ui.Field<Label>(s, "VPSClabel1").Text);
                // Currents of 1, 2 and 3 A average 2 A, and (3 − 2) / 2 = 50%.
                Assert.Equal("50.00%", Ui.Field<Label>(s, "IUlabel1").Text);
                Assert.True(Ui.Pump(() => s.Text == "Unbalance Replay-4 wire"));
                Records.CloseAll(s, menu);
            }
        }

        /// <summary>
        /// The magnitudes frame carries the meter's thresholds after the three UInt16s: three phases
        /// under them blank the voltage and the current unbalances alike.
        /// </summary>
        [Fact]
        public void UnbalanceBlanksWhatIsUnderTheMetersThresholds()
        {
            using (MeterLink link = new MeterLink("--v", "1.5", "--i", "0.005"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PBPHRecBackForm s = Records.Play<_3PBPHRecBackForm>(menu, 2, "3P4W_UnBa", out DateTime start);
                Assert.Equal("", Ui.WaitText(s, "VUlabel1", ""));
                Assert.Equal("", Ui.WaitText(s, "IUlabel1", ""));
                Assert.Equal("", Ui.Field<Label>(s, "VPSClabel1").Text);
                // Below the thresholds the sequence label shows only the words Phase sequence.
                Assert.Equal("Phase sequence", Ui.WaitText(s, "SEQlabel", "Phase sequence"));
                Records.CloseAll(s, menu);
            }
        }

        [Fact]
        public void HarmonicsListsTheOrdersOfThePickedChannel()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--i", "1.5", "--harmonic", "5"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PXBCLRecBackForm s = Records.Play<_3PXBCLRecBackForm>(menu, 3, "3P4W_THD", out DateTime start);
                // With 5% THD on a 231 V total, the fundamental is 231 / √(1 + 0.05²) = 231 /
                // 1.00125 ≈ 230.712 V.
                Assert.Equal("230.712V", Ui.WaitText(s, "jibolabel1", "230.712V"));
                Assert.Equal("5.000%", Ui.Field<Label>(s, "THDlabel1").Text);
                // no2label1 is the second row of the first page, order 3.
                Assert.Equal("3.524%", Ui.WaitText(s, "no2label1", "3.524%"));
                // Up from UⅠ is IⅢ: a current's fundamental, in A.
                Ui.Press(s, "listitemupbutton");
                // The same 5% THD makes the 1.5 A current's fundamental 1.5 / 1.00125 ≈ 1.498 A.
                Assert.Equal("1.498A", Ui.WaitText(s, "jibolabel1", "1.498A"));
                Records.CloseAll(s, menu);
            }
        }

        [Fact]
        public void WaveformShowsTheRecordedCycles()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--i", "1.5,2.5,3.5", "--phi", "60", "--harmonic", "0"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PSJBHRecBackForm s = Records.Play<_3PSJBHRecBackForm>(menu, 4, "3P4W_Wave", out DateTime start);
                Assert.Equal("231.000V", Ui.WaitText(s, "U1label", "231.000V"));
                // The neutral reads the same √3 ≈ 1.732 A vector sum as on the synthesis screen.
                Assert.Equal("1.732A", Ui.Field<Label>(s, "Inlabel").Text);
                Assert.True(Ui.Pump(() => s.Text == "Three-phase Event Capture Screenshot-4 wire"));
                // 256 samples of U1 in 0.1 V: the peak is √2 × 231 V.
                Assert.True(Ui.Pump(() => s.U1Y.Max() == 3267));
                // U1Y holds the plotted samples; the trough mirrors the peak once the peak has
                // been waited for.
                Assert.Equal(-3267, s.U1Y.Min());
                // Save screenshot: a folder, then the box that says it saved; the file is named by the record's start.
                string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName()), saved = null;
                Directory.CreateDirectory(folder);
                // Ui.Expect handles each dialog that opens while the button runs. A box with a
                // message has its text stored and is closed; otherwise the folder browser gets the
                // temp folder and its OK button is pressed.
                using (Ui.Expect(box =>
                {
                    if ((saved = Ui.Message(box)) != null) { box.Close(); return true; }
                    FolderBrowserDialog dialog = Ui.Field<FolderBrowserDialog>(box, "owner");
                    dialog.SelectedPath = folder;
                    Ui.Field<Button>(dialog, "okButton").PerformClick();
                    return true;
                }))
                    Ui.Press(s, "SaveScreenBtn");
                Assert.Equal("Tips: Save the file successfully and open the folder.", saved);
                // Exactly one file must exist, named from start as yyMMddHHmmss plus .png.
                Assert.Equal(new[] { start.ToString("yyMMddHHmmss") + ".png" }, Directory.GetFiles(folder).Select(Path.GetFileName));
                Directory.Delete(folder, true);
                Records.CloseAll(s, menu);
            }
        }

        [Fact]
        public void VITrendPlotsAPointForEachFramePlayed()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--i", "1.5,2.5,3.5"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PTRENDRecBackForm s = Records.Play<_3PTRENDRecBackForm>(menu, 5, "3P4W_Tend", out DateTime start);
                Assert.True(Ui.Pump(() => s.Text == "Three-phase VI Trend Replay-4 wire"));
                Chart chart = Ui.Field<Chart>(s, "chart1");
                // Before any frame is played the chart is empty.
                Assert.Empty(Ui.Ys(chart.Series[0]));
                Ui.Press(s, "forwardbutton");
                Assert.Equal(Records.Rec(start, 2), Ui.WaitText(s, "Rectextlabel", Records.Rec(start, 2)));
                // After playing to frame 2 the first series holds 231 V at its first two points,
                // and series 5 starts at 3.5 A.
                Assert.Equal(new[] { 231.0, 231.0 }, Ui.Ys(chart.Series[0]).Take(2));
                Assert.Equal(3.5, Ui.Ys(chart.Series[5])[0], 3);
                Records.CloseAll(s, menu);
            }
        }

        [Fact]
        public void PowerTrendPlotsTheRecordedPowers()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--i", "1.5,2.5,3.5", "--phi", "60"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PPQTRENDRecBackForm s = Records.Play<_3PPQTRENDRecBackForm>(menu, 5, "3P4W_PQTe", out DateTime start);
                Assert.True(Ui.Pump(() => s.Text == "Three-phase Power Trend Replay-4 wire"));
                Chart chart = Ui.Field<Chart>(s, "chart1");
                Ui.Press(s, "forwardbutton");
                // For the power chart one played frame is enough to produce the first point.
                Assert.Equal(Records.Rec(start, 1), Ui.WaitText(s, "Rectextlabel", Records.Rec(start, 1)));
                // Series 0 is 231 × 1.5 × 0.5 = 173.25 W and series 2 is 229 × 3.5 × 0.5 = 400.75
                // W, the first and third phases' active power.
                Assert.Equal(173.25, Ui.Ys(chart.Series[0])[0], 2);
                Assert.Equal(400.75, Ui.Ys(chart.Series[2])[0], 2);
                Records.CloseAll(s, menu);
            }
        }

        [Fact]
        public void FlickerShowsTheRecordedPstAndPlt()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--pst", "0.61,0.72,0.83", "--plt", "0.51,0.52,0.53"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PSBCSRecBackForm s = Records.Play<_3PSBCSRecBackForm>(menu, 8, "3P4W_Flicker", out DateTime start);
                Assert.Equal("0.720", Ui.WaitText(s, "pst2label", "0.720"));
                // Each pst and plt option lists the three phases in order, so pst2 reads the
                // second value, 0.72, and plt3 the third, 0.53.
                Assert.Equal("0.530", Ui.Field<Label>(s, "plt3label").Text);
                Assert.Equal("231.000V", Ui.Field<Label>(s, "U1label").Text);
                Assert.True(Ui.Pump(() => s.Text == "Three-phase Flicker Test Replay-4 wire"));
                Assert.Equal(Records.Rec(start, 0), Ui.Field<Label>(s, "Rectextlabel").Text);
                Records.CloseAll(s, menu);
            }
        }

        [Fact]
        public void EnergyShowsTheEnergyOverTheRecordsSpan()
        {
            // A single value sets all three phases, which is why the sum below is three times the
            // per-phase energy.
            using (MeterLink link = new MeterLink("--v", "240", "--i", "3", "--phi", "60"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PDNJSRecBackForm s = Records.Play<_3PDNJSRecBackForm>(menu, 7, "3P4W_EECal", out DateTime start);
                // 360 W for the record's minute.
                Assert.Equal("6.000Wh", Ui.WaitText(s, "watth1label", "6.000Wh"));
                Assert.Equal("18.000Wh", Ui.Field<Label>(s, "watthsumlabel1").Text);
                Assert.True(Ui.Pump(() => s.Text == "Three-phase Electric Energy Calculation Screenshot-4 wire"));
                DateTime end = start.AddSeconds(60);
                // The time labels use a two-digit year and no leading zeros, and the end is start
                // plus the record's 60 seconds.
                Assert.Equal($"{start.Year % 100}-{start.Month}-{start.Day} {start.Hour}:{start.Minute}:{start.Second}", Ui.Field<Label>(s, "starttimelabel").Text);
                Assert.Equal($"{end.Year % 100}-{end.Month}-{end.Day} {end.Hour}:{end.Minute}:{end.Second}", Ui.Field<Label>(s, "endtimelabel").Text);
                Records.CloseAll(s, menu);
            }
        }
    }
}
