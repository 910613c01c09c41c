/*
 * Each test starts a MeterLink with command-line options for the signal, connects the menu, opens
 * a single-phase screen by its menu caption and picks a channel. It then waits for labels or chart
 * points to reach values worked out from those options. Picking a different channel from the one
 * the meter starts on proves the chosen channel's data is shown. The last tests close one screen
 * and open another on the same link, to check that channel, time base and page carry over.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Xunit;

namespace DALMETRA.Tests
{
    /// <summary>
    /// The single-phase live screens (jobs 14 to 19): each shows one channel of the meter, picked on
    /// the screen. The signal has distinct phases, so the values prove which channel travels; with
    /// --harmonic 75 the fundamental is the total divided by 1.25.
    /// </summary>
    public class SinglePhaseTests
    {
        /// <summary>
        /// Channel 2 (index 1): 232 V, 2.5 A, φ = 60°. That gives P = 232 × 2.5 × cos 60° = 290 W,
        /// S = 580 VA and Q = 580 × sin 60° ≈ 502.295 var. The fundamentals are 232 / 1.25 = 185.6
        /// V and 2.5 / 1.25 = 2.0 A.
        /// </summary>
        static readonly string[] Signal = { "--v", "231,232,233", "--i", "1.5,2.5,3.5", "--phi", "10,60,30", "--harmonic", "75", "--f", "49.5" };

        /// <summary>Waits for the chart series' newest point to be the value.</summary>
        static double WaitPoint(Chart chart, int series, double value)
        {
            List<double> ys = Ui.Ys(chart.Series[series]);
            // The result of Pump is ignored: on timeout the caller's Assert.Equal reports the
            // actual newest point, or NaN if no point came, instead of a bare false.
            Ui.Pump(() => ys.Count > 0 && Math.Abs(ys[ys.Count - 1] - value) < 1e-3);
            return ys.Count > 0 ? ys[ys.Count - 1] : double.NaN;
        }

        [Fact]
        public void SynthesisShowsTheChosenChannelsTotalAndFundamentalValues()
        {
            using (MeterLink link = new MeterLink(Signal))
            {
                MenuForm menu = Ui.Connect(link);
                OnePhaseZHCLForm s = Ui.Open<OnePhaseZHCLForm>(menu, "Single-phase Synthesis");
                // Index 1 is channel 2, shown as CH2 in the trend test.
                Ui.Commit(Ui.Field<ComboBox>(s, "comboBox1"), 1);
                Assert.Equal("232.000V", Ui.WaitText(s, "U2label", "232.000V"));
                // 232 V / 1.25 = 185.6 V.
                Assert.Equal("185.600V", Ui.WaitText(s, "U1label", "185.600V"));
                Assert.Equal("2.500A", Ui.WaitText(s, "I2label", "2.500A"));
                Assert.Equal("2.000A", Ui.WaitText(s, "I1label", "2.000A"));
                Assert.Equal("290.000W", Ui.WaitText(s, "P2label", "290.000W"));
                // 580 VA × sin 60° = 502.295 var.
                Assert.Equal("502.295var", Ui.WaitText(s, "Q2label", "502.295var"));
                Assert.Equal("580.000VA", Ui.WaitText(s, "S2label", "580.000VA"));
                // cos 60° = 0.5.
                Assert.Equal("0.500", Ui.WaitText(s, "coslabel1", "0.500"));
                Assert.Equal("60.000°", Ui.WaitText(s, "angleslabel1", "60.000°"));
                Assert.Equal("49.500Hz", Ui.WaitText(s, "flabel1", "49.500Hz"));
                Assert.Equal("75.000%", Ui.WaitText(s, "thdvlabel1", "75.000%"));
                Ui.Close(s);
                menu.Close();
            }
        }

        [Fact]
        public void HarmonicsShowTheChosenChannelsFundamentalAndTheHarmonicList()
        {
            using (MeterLink link = new MeterLink(Signal))
            {
                MenuForm menu = Ui.Connect(link);
                OnePhaseXBCLForm s = Ui.Open<OnePhaseXBCLForm>(menu, "Single-phase Harmonics");
                Ui.Commit(Ui.Field<ComboBox>(s, "comboBox1"), 1);
                Assert.Equal("185.600V", Ui.WaitText(s, "jibovlabel1", "185.600V"));
                Assert.Equal("2.000A", Ui.WaitText(s, "jiboilabel1", "2.000A"));
                Assert.Equal("75.000%", Ui.WaitText(s, "THDilabel1", "75.000%"));
                // Page 0 lists harmonics 2..11: even orders are absent, the third is the largest.
                Assert.Equal("3", Ui.WaitText(s, "no2label", "3"));
                Assert.Equal("52.857%", Ui.WaitText(s, "no2label1", "52.857%"));
                Assert.Equal("0.000%", Ui.WaitText(s, "no11label1", "0.000%"));
                Ui.Close(s);
                menu.Close();
            }
        }

        [Fact]
        public void VITrendPlotsTheChosenChannelsVoltageCurrentAndDistortion()
        {
            using (MeterLink link = new MeterLink(Signal))
            {
                MenuForm menu = Ui.Connect(link);
                OnePhaseTRENDForm s = Ui.Open<OnePhaseTRENDForm>(menu, "Single-phase V/I Trend");
                Ui.Commit(Ui.Field<ComboBox>(s, "ChannelcomboBox"), 1);
                Chart ui = Ui.Field<Chart>(s, "uichart"), thd = Ui.Field<Chart>(s, "thdchart");
                // On uichart, series 0 is voltage and series 1 is current; thdchart's series 0 is
                // the 75 % distortion.
                Assert.Equal(232.0, WaitPoint(ui, 0, 232.0), 3);
                Assert.Equal(2.5, WaitPoint(ui, 1, 2.5), 3);
                Assert.Equal(75.0, WaitPoint(thd, 0, 75.0), 3);
                Assert.Equal("CH2", Ui.Field<ComboBox>(s, "ChannelcomboBox").Text);
                Ui.Close(s);
                menu.Close();
            }
        }

        [Fact]
        public void PowerTrendPlotsTheChosenChannelsPowers()
        {
            using (MeterLink link = new MeterLink(Signal))
            {
                MenuForm menu = Ui.Connect(link);
                OnePhasePQTRENDForm s = Ui.Open<OnePhasePQTRENDForm>(menu, "Single-phase Power Trend");
                Ui.Commit(Ui.Field<ComboBox>(s, "ChannelcomboBox"), 1);
                Chart chart = Ui.Field<Chart>(s, "chart1");
                Assert.Equal(290.0, WaitPoint(chart, 0, 290.0), 3);
                // The target is 502.2947 and is checked to three decimals.
                Assert.Equal(502.295, WaitPoint(chart, 1, 502.2947), 3);
                Assert.Equal(580.0, WaitPoint(chart, 2, 580.0), 3);
                Assert.Equal("25.00℃", Ui.WaitText(s, "templabel", "25.00℃"));
                Ui.Close(s);
                menu.Close();
            }
        }

        [Fact]
        public void EnergyCountsFromRunToStopAndShowsBothTimes()
        {
            // Channel 2 is 400 V and 100 A at 60°: P = 400 × 100 × 0.5 = 20 kW and S = 40 kVA.
            using (MeterLink link = new MeterLink("--v", "231,400,233", "--i", "1.5,100,3.5", "--phi", "10,60,30"))
            {
                MenuForm menu = Ui.Connect(link);
                OnePhaseDNJSForm s = Ui.Open<OnePhaseDNJSForm>(menu, "Single-phase Energy");
                // The screen echoes the meter's channel into its box, which sends it back: wait for it first.
                Ui.WaitText(s, "U2label", "231.000V");
                // SelectedIndex is set directly, and only once the echoed channel 1 has shown, so
                // the echo does not undo the change.
                Ui.Field<ComboBox>(s, "comboBox1").SelectedIndex = 1;
                Assert.Equal("400.000V", Ui.WaitText(s, "U2label", "400.000V"));
                Assert.Equal("0.000Wh", Ui.WaitText(s, "watth1label", "0.000Wh"));
                Button run = Ui.Field<Button>(s, "REC");
                run.PerformClick();
                DateTime now = DateTime.Now;
                Label start = Ui.Field<Label>(s, "starttimelabel"), end = Ui.Field<Label>(s, "endtimelabel");
                // The start time begins with year % 100, then month and day without padding.
                Assert.True(Ui.Pump(() => start.Text.StartsWith($"{now.Year % 100}-{now.Month}-{now.Day} ")));
                Ui.Pump(() => false, 1500);
                run.PerformClick();
                Assert.True(Ui.Pump(() => end.Text != ""));
                Ui.Pump(() => false, 700);
                // Stopped: the energies hold; 20 kW at 60° gives varh = √3 Wh and VAh = 2 Wh.
                Func<string, double> energy = name => double.Parse(Ui.Field<Label>(s, name).Text.TrimEnd("WVAvarh".ToCharArray()), System.Globalization.CultureInfo.InvariantCulture);
                double wh = energy("watth1label");
                // 20 kW for 1 to 3 s gives 5.56 to 16.67 Wh, a wide band around the ~1.5 s run
                // because pump timing is loose.
                Assert.InRange(wh, 20000 * 1.0 / 3600, 20000 * 3.0 / 3600);
                // varh / Wh = tan 60° ≈ 1.732 and VAh / Wh = 1 / cos 60° = 2.
                Assert.InRange(energy("varh1label") / wh, 1.72, 1.74);
                Assert.InRange(energy("vah1label") / wh, 1.99, 2.01);
                // "T" (second column) counts the total, "F" the fundamental: 3 % harmonics add 0.09 %.
                Assert.InRange(energy("watth2label") / wh, 1.0006, 1.0012);
                Ui.Pump(() => false, 700);
                // Exact equality holds because the same label text is parsed again, so an
                // unchanged label proves counting stopped.
                Assert.Equal(wh, energy("watth1label"));
                Ui.Close(s);
                menu.Close();
            }
        }

        [Fact]
        public void FlickerShowsTheChosenChannelAndRecordsWithTheChannelLocked()
        {
            using (MeterLink link = new MeterLink("--v", "231,232,233", "--f", "49.5", "--pst", "0.61,0.72,0.83", "--plt", "0.41,0.52,0.63"))
            {
                MenuForm menu = Ui.Connect(link);
                OnePhaseSBCSForm s = Ui.Open<OnePhaseSBCSForm>(menu, "Single-phase Flicker");
                ComboBox channel = Ui.Field<ComboBox>(s, "comboBox1");
                Ui.Commit(channel, 1);
                Assert.Equal("232.000V", Ui.WaitText(s, "U1label", "232.000V"));
                Assert.Equal("49.500Hz", Ui.WaitText(s, "f1label", "49.500Hz"));
                // Pst and Plt are channel 2's values from the --pst and --plt lists.
                Assert.Equal("0.720", Ui.WaitText(s, "pst1label", "0.720"));
                Assert.Equal("0.520", Ui.WaitText(s, "plt1label", "0.520"));
                Button rec = Ui.Field<Button>(s, "REC");
                rec.PerformClick();
                // The channel box is disabled while recording and enabled again on stop.
                Assert.False(channel.Enabled);
                // Reclabel counts recorded seconds and goes back to 0s after stop.
                Assert.Equal("1s", Ui.WaitText(s, "Reclabel", "1s"));
                rec.PerformClick();
                Assert.True(channel.Enabled);
                Assert.Equal("0s", Ui.WaitText(s, "Reclabel", "0s"));
                Ui.Close(s);
                menu.Close();
            }
        }

        [Fact]
        public void TheMeterKeepsTheChannelAndTheTrendTimeBaseFromScreenToScreen()
        {
            using (MeterLink link = new MeterLink(Signal))
            {
                MenuForm menu = Ui.Connect(link);
                // The flicker screen's channel key sets the channel the trend then shows.
                OnePhaseSBCSForm flicker = Ui.Open<OnePhaseSBCSForm>(menu, "Single-phase Flicker");
                // Index 2 is CH3, 233 V.
                Ui.Commit(Ui.Field<ComboBox>(flicker, "comboBox1"), 2);
                Ui.WaitText(flicker, "U1label", "233.000V");
                Ui.Close(flicker);
                OnePhaseTRENDForm trend = Ui.Open<OnePhaseTRENDForm>(menu, "Single-phase V/I Trend");
                ComboBox channel = Ui.Field<ComboBox>(trend, "ChannelcomboBox"), tbase = Ui.Field<ComboBox>(trend, "TbasecomboBox");
                Assert.True(Ui.Pump(() => channel.Text == "CH3"));
                Assert.Equal(233.0, WaitPoint(Ui.Field<Chart>(trend, "uichart"), 0, 233.0), 3);
                // The trend's own channel key and time base key hold for the power trend.
                Ui.Commit(channel, 0);
                Ui.Commit(tbase, 1);
                // Index 0 is CH1, 231 V. The time base index 1 appears on the power trend as
                // "Sec".
                Assert.Equal(231.0, WaitPoint(Ui.Field<Chart>(trend, "uichart"), 0, 231.0), 3);
                Ui.Close(trend);
                OnePhasePQTRENDForm power = Ui.Open<OnePhasePQTRENDForm>(menu, "Single-phase Power Trend");
                ComboBox powerChannel = Ui.Field<ComboBox>(power, "ChannelcomboBox"), powerBase = Ui.Field<ComboBox>(power, "TbasecomboBox");
                Assert.True(Ui.Pump(() => powerChannel.Text == "CH1" && powerBase.Text == "Sec"));
                Ui.Close(power);
                menu.Close();
            }
        }

        [Fact]
        public void AngleUnderTheCurrentThresholdAndFrequencyAndPowerFactorWithoutVoltageAreBlank()
        {
            // Channel 2 carries 5 mA, under the meter's 8 mA; channel 3 has no voltage.
            using (MeterLink link = new MeterLink("--v", "231,232,0", "--i", "1.5,0.005,3.5", "--phi", "10,60,30"))
            {
                MenuForm menu = Ui.Connect(link);
                OnePhaseZHCLForm s = Ui.Open<OnePhaseZHCLForm>(menu, "Single-phase Synthesis");
                // Channel 1 carries 1.5 A, above the threshold, so its 10° angle shows.
                Assert.Equal("10.000°", Ui.WaitText(s, "angleslabel1", "10.000°"));
                ComboBox channel = Ui.Field<ComboBox>(s, "comboBox1");
                Ui.Commit(channel, 1);
                Assert.Equal("0.005A", Ui.WaitText(s, "I2label", "0.005A"));
                // Only the angle blanks at 5 mA; current, power factor and frequency still show.
                Assert.Equal("", Ui.WaitText(s, "angleslabel1", ""));
                // 232 V × 5 mA is above the power factor's threshold (VOLMIN × CURMIN mVA).
                Assert.Equal("0.500", Ui.WaitText(s, "coslabel1", "0.500"));
                // No --f option is given here, and 50 Hz is shown.
                Assert.Equal("50.000Hz", Ui.WaitText(s, "flabel1", "50.000Hz"));
                Ui.Commit(channel, 2);
                // With 0 V on channel 3, frequency, power factor and angle all go blank.
                Assert.Equal("0.000V", Ui.WaitText(s, "U2label", "0.000V"));
                Assert.Equal("", Ui.WaitText(s, "flabel1", ""));
                Assert.Equal("", Ui.WaitText(s, "coslabel1", ""));
                Assert.Equal("", Ui.WaitText(s, "angleslabel1", ""));
                Ui.Close(s);
                menu.Close();
            }
        }

        [Fact]
        public void TheHarmonicListTurnsItsPagesAndTheMeterKeepsThePage()
        {
            using (MeterLink link = new MeterLink(Signal))
            {
                MenuForm menu = Ui.Connect(link);
                OnePhaseXBCLForm s = Ui.Open<OnePhaseXBCLForm>(menu, "Single-phase Harmonics");
                Ui.WaitText(s, "no1label", "2");
                Ui.Field<Button>(s, "pagedownbutton").PerformClick();
                // One page-down moves the first row from order 2 to 12, a step of 10.
                Assert.Equal("12", Ui.WaitText(s, "no1label", "12"));
                Assert.Equal("12.198%", Ui.WaitText(s, "no2label1", "12.198%"));
                Ui.Field<Button>(s, "pagedownbutton").PerformClick();
                Assert.Equal("23", Ui.WaitText(s, "no12label", "23"));
                Assert.Equal("6.894%", Ui.WaitText(s, "no12label1", "6.894%"));
                Ui.Close(s);
                s = Ui.Open<OnePhaseXBCLForm>(menu, "Single-phase Harmonics");
                // The reopened screen starts on the page left open before closing, not on page 0.
                Assert.Equal("22", Ui.WaitText(s, "no1label", "22"));
                Ui.Field<Button>(s, "pageupbutton").PerformClick();
                Assert.Equal("12", Ui.WaitText(s, "no1label", "12"));
                Ui.Close(s);
                menu.Close();
            }
        }
    }
}
