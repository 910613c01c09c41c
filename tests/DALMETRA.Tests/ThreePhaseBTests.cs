/*
 * Drives the three-phase trend, flicker, energy, wiring group and line judgment screens through
 * the menu. Each test starts a MeterLink with per-phase voltage, current, lag or flicker options
 * and opens a screen by its menu title. It then checks labels, chart points, the window title or
 * screen pixels against values worked out from those options. Some tests press REC to start and
 * stop timing, and the V/I trend test reopens its screen to check that channel ticks and the time
 * unit come back.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace DALMETRA.Tests
{
    /// <summary>
    /// The three-phase trend, flicker, energy, wiring group and line judgment screens, each through
    /// the menu with the meter stand-in.
    /// </summary>
    public class ThreePhaseBTests
    {
        [Fact]
        public void VITrendPlotsTheMetersPointsAndTheMeterKeepsItsChannelsAndTimeUnit()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--i", "5,4,3"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PTRENDForm screen = Ui.Open<_3PTRENDForm>(menu, "Three-phase V/I Trend");
                Chart chart = Ui.Field<Chart>(screen, "chart1");
                // Waits until the neutral series has a point; the other series are then read at
                // their first point.
                Assert.True(Ui.Pump(() => Ui.Ys(chart.Series["In"]).Count > 0));
                Assert.Equal("Three-phase VI Trend-4 wire", screen.Text);
                Assert.Equal(231, Ui.Ys(chart.Series["U1"])[0], 3);
                Assert.Equal(4, Ui.Ys(chart.Series["I2"])[0], 3);
                // 5, 4 and 3 A, each 30 degrees behind its voltage, leave sqrt(3) A in the neutral.
                Assert.Equal(Math.Sqrt(3), Ui.Ys(chart.Series["In"])[0], 3);
                Ui.Click(Ui.Field<CheckBox>(screen, "U2Channel"));
                // Commits item 1 of the time-unit list, which the reopened screen shows as "Sec".
                Ui.Commit(Ui.Field<ComboBox>(screen, "comboBox1"), 1);
                Ui.Close(screen);
                screen = Ui.Open<_3PTRENDForm>(menu, "Three-phase V/I Trend");
                ComboBox unit = Ui.Field<ComboBox>(screen, "comboBox1");
                Assert.True(Ui.Pump(() => unit.Text == "Sec"));
                Assert.False(Ui.Field<CheckBox>(screen, "U2Channel").Checked);
                // Only the clicked channel changes; U3 stays ticked.
                Assert.True(Ui.Field<CheckBox>(screen, "U3Channel").Checked);
                Ui.Close(screen);
                menu.Close();
            }
        }

        [Fact]
        public void PowerTrendPlotsPowersShowsTheMetersSChannelAndTheRecordingTime()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--i", "5,4,3", "--phi", "0,90,60"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PPQTRENDForm screen = Ui.Open<_3PPQTRENDForm>(menu, "Three-phase Power Trend");
                Chart chart = Ui.Field<Chart>(screen, "chart1");
                // Waiting on series 6 gives the chart its first points before the other series are
                // read.
                Assert.True(Ui.Pump(() => Ui.Ys(chart.Series[6]).Count > 0));
                Assert.True(Ui.Field<CheckBox>(screen, "SChannel").Checked);
                // Series 0 holds 231 × 5 × cos 0° = 1155 W.
                Assert.Equal(1155, Ui.Ys(chart.Series[0])[0], 2);
                // Series 4 holds 230 × 4 × sin 90° = 920 var.
                Assert.Equal(920, Ui.Ys(chart.Series[4])[0], 2);
                // Series 2 holds 229 × 3 × cos 60° = 343.5 W.
                Assert.Equal(343.5, Ui.Ys(chart.Series[2])[0], 2);
                // Series 6 sums the apparent powers 1155, 920 and 687 VA (229 × 3), with SChannel
                // ticked.
                Assert.Equal(1155 + 920 + 687, Ui.Ys(chart.Series[6])[0], 2);
                Ui.Field<Button>(screen, "REC").PerformClick();
                Assert.Equal("2s", Ui.WaitText(screen, "Reclabel", "2s"));
                Ui.Field<Button>(screen, "REC").PerformClick();
                Ui.Close(screen);
                menu.Close();
            }
        }

        [Fact]
        public void FlickerShowsTheWiringAndTheRecordingTimeAfterRec()
        {
            using (MeterLink link = new MeterLink("--plt", "0.31,0.42,0.53"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PSBCSForm screen = Ui.Open<_3PSBCSForm>(menu, "Three-phase Flicker");
                Assert.Equal("0.530", Ui.WaitText(screen, "plt3label", "0.530"));
                Assert.Equal("Three-phase Flicker Test-4 wire", screen.Text);
                // 0s before any recording starts.
                Assert.Equal("0s", Ui.Field<Label>(screen, "Reclabel").Text);
                Ui.Field<Button>(screen, "REC").PerformClick();
                Assert.Equal("2s", Ui.WaitText(screen, "Reclabel", "2s"));
                Ui.Field<Button>(screen, "REC").PerformClick();
                Ui.Close(screen);
                menu.Close();
            }
        }

        [Fact]
        public void EnergyShowsPowersAndCountsEnergyFromRunUntilStop()
        {
            using (MeterLink link = new MeterLink("--v", "231,230,229", "--i", "5,4,3", "--phi", "0,90,60"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PDNJSForm screen = Ui.Open<_3PDNJSForm>(menu, "Three-phase Energy");
                // The same inputs as the power trend give 1155 W, 920 var and cos 60° = 0.500 on
                // phase III.
                Assert.Equal("1,155.000W", Ui.WaitText(screen, "P1label", "1,155.000W"));
                Assert.Equal("920.000var", Ui.WaitText(screen, "Q2label", "920.000var"));
                Assert.Equal("0.500", Ui.WaitText(screen, "cos3label", "0.500"));
                Assert.Equal("4.000A", Ui.WaitText(screen, "I2label", "4.000A"));
                Assert.Equal("Three-phase Electric Energy Calculation-4 wire", screen.Text);
                Button run = Ui.Field<Button>(screen, "REC");
                // Taken before Run so that the elapsed time measured later bounds the run's length
                // from above.
                DateTime before = DateTime.Now;
                run.PerformClick();
                Label start = Ui.Field<Label>(screen, "starttimelabel"), end = Ui.Field<Label>(screen, "endtimelabel");
                Assert.True(Ui.Pump(() => start.Text != ""));
                // The start stamp is a two-digit year, then month and day without padding, then a
                // space.
                Assert.StartsWith($"{before.Year % 100}-{before.Month}-{before.Day} ", start.Text);
                // Lets the count run for about 1.5 s before Stop.
                Ui.Pump(() => false, 1500);
                run.PerformClick();
                double seconds = (DateTime.Now - before).TotalSeconds;
                Assert.True(Ui.Pump(() => end.Text != ""));
                // After Stop the energy holds: the Wh of phase I are 1155 W times the run's time.
                Label watth1 = Ui.Field<Label>(screen, "watth1label");
                // Waits past the next update so a held reading can be told from a still-rising
                // one.
                Ui.Pump(() => false, 1200);
                string held = watth1.Text;
                double wh = double.Parse(held.Replace("Wh", ""), NumberStyles.Number, CultureInfo.InvariantCulture);
                // Wh × 3600 / 1155 W gives the seconds counted: at least 1.4 s of the 1.5 s pump,
                // at most the measured time plus 0.05 s.
                Assert.InRange(wh * 3600 / 1155, 1.4, seconds + 0.05);
                Assert.Equal("0.000varh", Ui.Field<Label>(screen, "varh1label").Text);
                Ui.Pump(() => false, 1200);
                // 1.2 s later the reading has not moved, so counting stopped with Stop.
                Assert.Equal(held, watth1.Text);
                Ui.Close(screen);
                menu.Close();
            }
        }

        [Fact]
        public void WiringGroupMarksThePhasesWhoseCurrentIsInPhase()
        {
            using (MeterLink link = new MeterLink("--phi", "5,30,355"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PJXZBForm screen = Ui.Open<_3PJXZBForm>(menu, "Wiring Group Identification");
                // Waits for the screen's tmpType field to reach 2 before sampling the picture.
                Assert.True(Ui.Pump(() => screen.tmpType == 2));
                PictureBox box = Ui.Field<PictureBox>(screen, "pictureBox1");
                // Lets the picture box paint before its pixels are copied from the screen; the
                // copy reads whatever is on screen at that spot.
                Ui.Pump(() => false, 1200);
                using (Bitmap shot = new Bitmap(box.Width, box.Height))
                {
                    using (Graphics g = Graphics.FromImage(shot))
                        g.CopyFromScreen(box.PointToScreen(Point.Empty), Point.Empty, box.Size);
                    Assert.Equal(Color.Yellow.ToArgb(), shot.GetPixel(10, 70).ToArgb());
                    Assert.Equal(Color.DarkGoldenrod.ToArgb(), shot.GetPixel(80, 70).ToArgb());
                    Assert.Equal(Color.Red.ToArgb(), shot.GetPixel(150, 70).ToArgb());
                }
                Ui.Close(screen);
                menu.Close();
            }
        }

        [Fact]
        public void LineJudgmentTellsTheSameLineFromAnother()
        {
            using (MeterLink link = new MeterLink("--i", "5,4,3", "--phi", "30,-90,30"))
            {
                MenuForm menu = Ui.Connect(link);
                TXPBForm screen = Ui.Open<TXPBForm>(menu, "Line Judgment");
                Assert.Equal("✔", Ui.WaitText(screen, "TXPBlabel1", "✔"));
                Assert.Equal("5.000A", Ui.Field<Label>(screen, "I1label1").Text);
                Assert.Equal("4.000A", Ui.Field<Label>(screen, "I2label1").Text);
                // I1 trails U1 by 30° and I2 leads U2 by 90°; with U2 120° behind U1, both
                // currents sit at −30°, so they read 0.000° apart and the check mark shows.
                Assert.Equal("0.000°", Ui.Field<Label>(screen, "Phase2label1").Text);
                Ui.Close(screen);
                // Started again with currents only and no lags.
                link.StartMeter("--i", "5,4,3");
                screen = Ui.Open<TXPBForm>(menu, "Line Judgment");
                Assert.Equal("❌", Ui.WaitText(screen, "TXPBlabel1", "❌"));
                // With no lags the currents keep the 120° spacing of their voltages, which marks
                // another line.
                Assert.Equal("120.000°", Ui.Field<Label>(screen, "Phase2label1").Text);
                Ui.Close(screen);
                menu.Close();
            }
        }
    }
}
