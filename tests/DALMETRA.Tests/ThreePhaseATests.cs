/*
 * Drives the three-phase live screens end to end. Each test builds a MeterLink from command-line
 * style options for voltages, currents, lags, frequency or harmonic share, connects the menu and
 * opens a screen by its menu title. It then waits for labels to reach the values those options
 * imply. Several tests close and reopen a screen to check that settings changed on the first visit
 * come back on the second. The last test skips the menu, opens a screen on the program port and
 * writes hand-built frames into the meter port to check how bad, cut and good frames are handled.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DALMETRA.Tests
{
    /// <summary>
    /// The three-phase live screens of synthesis, phase, unbalance, harmonics and event capture,
    /// and the frame rules they rest on.
    /// </summary>
    public class ThreePhaseATests
    {
        /// <summary>
        /// Per-phase lists in phase order I, II, III; Lags are the degrees each current trails its
        /// voltage.
        /// </summary>
        const string Volts = "231,230,229", Amps = "5.1,4.2,3.3", Lags = "20,30,40";

        [Fact]
        public void FourWireSynthesisShowsThePhasesAndFollowsTheWaveRecordingAndDialKeys()
        {
            using (MeterLink link = new MeterLink("--v", Volts, "--i", Amps, "--phi", Lags, "--f", "50.5"))
            {
                MenuForm menu = Ui.Connect(link);
                _3P4WZHCLForm s = Ui.Open<_3P4WZHCLForm>(menu, "Four-wire Synthesis");
                // WaitText pumps messages until the label reads the expected text, so this first
                // check also waits for the first frame; the label checks after it read straight
                // away without waiting.
                Assert.Equal("231.000V", Ui.WaitText(s, "U1label", "231.000V"));
                Assert.Equal("4.200A", Ui.Field<Label>(s, "I2label").Text);
                // 231 V × 5.1 A × cos 20° = 1,107.052 W, and phase II's power factor is cos 30° =
                // 0.866.
                Assert.Equal("1,107.052W", Ui.Field<Label>(s, "P1label").Text);
                Assert.Equal("0.866", Ui.Field<Label>(s, "cos2label").Text);
                Assert.Equal("40.000°", Ui.Field<Label>(s, "UI3label").Text);
                Assert.Equal("50.500Hz", Ui.Field<Label>(s, "f3label").Text);
                // F: the meter sends the fundamentals (harmonic share 3 %).
                Ui.Field<Button>(s, "jibutton").PerformClick();
                // With a 3 % harmonic share the fundamental is 231 / √(1 + 0.03²) ≈ 230.896 V.
                Assert.Equal("230.896V", Ui.WaitText(s, "U1label", "230.896V"));
                Ui.Field<Button>(s, "REC").PerformClick();
                // The first REC press makes the counter tick to 1s; the second press brings it
                // back to 0s.
                Assert.Equal("1s", Ui.WaitText(s, "Reclabel", "1s"));
                Ui.Field<Button>(s, "REC").PerformClick();
                Assert.Equal("0s", Ui.WaitText(s, "Reclabel", "0s"));
                // The anticlockwise dial layout is chosen just before closing so that the reopened
                // screen can show whether it was kept.
                Ui.Field<RadioButton>(s, "anticlockwise3").PerformClick();
                Ui.Close(s);
                // The meter keeps the dial layout and the wave choice.
                s = Ui.Open<_3P4WZHCLForm>(menu, "Four-wire Synthesis");
                // Waiting on the dial label first makes sure a frame has arrived before the radio
                // button and the fundamental are checked.
                Assert.Equal("0°", Ui.WaitText(s, "_3clocklabel", "0°"));
                Assert.True(Ui.Field<RadioButton>(s, "anticlockwise3").Checked);
                Assert.Equal("230.896V", Ui.WaitText(s, "U1label", "230.896V"));
                Ui.Close(s);
                menu.Close();
            }
        }

        [Fact]
        public void ThreeWireSynthesisShowsTheTwoWattmeterTotalsAndWithTwoCTsWorksOutIb()
        {
            using (MeterLink link = new MeterLink("--v", Volts, "--i", Amps, "--phi", Lags))
            {
                MenuForm menu = Ui.Connect(link);
                _3P3WZHCLForm s = Ui.Open<_3P3WZHCLForm>(menu, "Three-wire Synthesis");
                Assert.Equal("229.000V", Ui.WaitText(s, "U2label", "229.000V"));
                Assert.Equal("4.200A", Ui.Field<Label>(s, "I2label").Text);
                Assert.Equal("1,685.952W", Ui.WaitText(s, "totalplabel1", "1,685.952W"));
                Assert.Equal("0.885", Ui.Field<Label>(s, "coslabel1").Text);
                Ui.Field<Button>(s, "jibutton").PerformClick();
                Assert.Equal("230.896V", Ui.WaitText(s, "U1label", "230.896V"));
                Ui.Close(s);
                // No current in phase B: two CTs, and the screen works Ib out from Ia and Ic.
                link.StartMeter("--i", "5,0,5");
                s = Ui.Open<_3P3WZHCLForm>(menu, "Three-wire Synthesis");
                Assert.Equal("5.000A", Ui.WaitText(s, "I2label", "5.000A"));
                Ui.Close(s);
                menu.Close();
            }
        }

        [Fact]
        public void PhaseShowsEachAngleAndTheWiringTheSynthesisScreensSet()
        {
            using (MeterLink link = new MeterLink("--v", Volts, "--i", Amps, "--phi", Lags))
            {
                MenuForm menu = Ui.Connect(link);
                _3PPHCLForm s = Ui.Open<_3PPHCLForm>(menu, "Three-phase Phase");
                Assert.Equal("150.000°", Ui.WaitText(s, "phasei2label", "150.000°"));
                // Pump polls the condition while running the message loop; before any three-wire
                // synthesis screen has been opened, the title reads four-wire.
                Assert.True(Ui.Pump(() => s.Text == "Phase-4 wire"));
                Assert.Equal("100.000°", Ui.Field<Label>(s, "i31label").Text);
                Assert.Equal("40.000°", Ui.Field<Label>(s, "UI3label").Text);
                Assert.Equal("231.000V", Ui.Field<Label>(s, "amplitudeu1label").Text);
                Ui.Close(s);
                // Opening and closing the three-wire synthesis screen is what switches the phase
                // screen to three-wire, as the reopened title shows.
                Ui.Close(Ui.Open<_3P3WZHCLForm>(menu, "Three-wire Synthesis"));
                s = Ui.Open<_3PPHCLForm>(menu, "Three-phase Phase");
                Assert.Equal("240.000°", Ui.WaitText(s, "u12u23label1", "240.000°"));
                Assert.True(Ui.Pump(() => s.Text == "Phase-3 wire"));
                Ui.Close(s);
                menu.Close();
            }
        }

        [Fact]
        public void UnbalanceShowsTheSequenceComponents()
        {
            // Only voltages are given; the currents read 5 A each with 0.00% unbalance.
            using (MeterLink link = new MeterLink("--v", "231,220,209"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PBPHForm s = Ui.Open<_3PBPHForm>(menu, "Three-phase Unbalance");
                // The positive sequence of a 231/220/209 set is the 220 V mean.
                Assert.Equal("220.000V", Ui.WaitText(s, "VPSClabel1", "220.000V"));
                // Deviations of +11, 0 and −11 V give a negative sequence of 11·√3/3 ≈ 6.35 V, and
                // 6.35 / 220 ≈ 2.89 %.
                Assert.Equal("2.89%", Ui.Field<Label>(s, "VNSUlabel1").Text);
                // 5.00% equals the largest deviation from the mean, 11 V, over 220 V.
                Assert.Equal("5.00%", Ui.Field<Label>(s, "VUlabel1").Text);
                Assert.Equal("0.00%", Ui.Field<Label>(s, "IUlabel1").Text);
                Assert.Equal("5.000A", Ui.Field<Label>(s, "IPSClabel1").Text);
                Assert.True(Ui.Pump(() => s.Text == "Unbalance-4 wire"));
                Ui.Close(s);
                menu.Close();
            }
        }

        [Fact]
        public void HarmonicsShowsEachOrderAndTheMeterKeepsPageItemAndChannels()
        {
            using (MeterLink link = new MeterLink("--v", Volts, "--harmonic", "6"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PXBCLForm s = Ui.Open<_3PXBCLForm>(menu, "Three-phase Harmonics");
                Assert.Equal("4.229%", Ui.WaitText(s, "no2label1", "4.229%"));
                Assert.Equal("0.000%", Ui.Field<Label>(s, "no1label1").Text);
                // The fundamental is 231 / √(1 + 0.06²) ≈ 230.585 V, while THD equals the 6 %
                // share given.
                Assert.Equal("230.585V", Ui.WaitText(s, "jibolabel1", "230.585V"));
                Assert.Equal("6.000%", Ui.Field<Label>(s, "THDlabel1").Text);
                // One step down the item list, one page down and unticking U1 change the
                // selection, so no1label1 now reads 0.470% for the new item.
                Ui.Field<Button>(s, "listitemdownbutton").PerformClick();
                Ui.Field<Button>(s, "pagedownbutton").PerformClick();
                Ui.Click(Ui.Field<CheckBox>(s, "U1Channel"));
                Assert.Equal("0.470%", Ui.WaitText(s, "no1label1", "0.470%"));
                Ui.Close(s);
                s = Ui.Open<_3PXBCLForm>(menu, "Three-phase Harmonics");
                // On reopening, page, item and channels come back: the order column starts at 27,
                // the item is UⅡ and U1 stays off.
                Assert.Equal("27", Ui.WaitText(s, "no1label", "27"));
                Assert.Equal("UⅡ", Ui.Field<Label>(s, "selectuilabel").Text);
                Assert.False(Ui.Field<CheckBox>(s, "U1Channel").Checked);
                // 230 / √(1 + 0.06²) ≈ 229.587 V is the fundamental of phase II, matching the UⅡ
                // selection.
                Assert.Equal("229.587V", Ui.WaitText(s, "jibolabel1", "229.587V"));
                Ui.Close(s);
                menu.Close();
            }
        }

        [Fact]
        public void EventCaptureShowsTheWaveAndAVoltageOverTheLimitCapturesAndHoldsIt()
        {
            using (MeterLink link = new MeterLink("--v", Volts, "--i", Amps, "--harmonic", "0"))
            {
                MenuForm menu = Ui.Connect(link);
                _3PSJBHForm s = Ui.Open<_3PSJBHForm>(menu, "Three-phase Event Capture");
                Assert.Equal("231.000V", Ui.WaitText(s, "U1label", "231.000V"));
                // 5.1, 4.2 and 3.3 A deviate by +0.9, 0 and −0.9 A from their mean; the balanced
                // part cancels in the neutral, leaving 0.9·√3 ≈ 1.559 A.
                Assert.Equal("1.559A", Ui.Field<Label>(s, "Inlabel").Text);
                // Voltages in 0.1 V: the peak of 231 V is 326.7 V.
                Assert.True(Ui.Pump(() => s.U1Y.Max() == 3267 && s.U1Y.Min() == -3267));
                NumericUpDown upper = Ui.Field<NumericUpDown>(s, "UupnumericUpDown");
                // Before anything changes, the upper limit is 264 V and UNHOLD is ticked.
                Assert.True(Ui.Pump(() => upper.Value == 264m && Ui.Field<CheckBox>(s, "UNHOLD").Checked));
                // Lowering the limit to 230 V puts the 231 V phase over it.
                upper.Value = 230m;
                CheckBox capture = Ui.Field<CheckBox>(s, "capturecheckBox");
                Ui.Click(capture);
                // Capturing an over-limit voltage ticks HOLD and clears the capture box by itself.
                Assert.True(Ui.Pump(() => Ui.Field<CheckBox>(s, "HOLD").Checked && !capture.Checked));
                Ui.Close(s);
                menu.Close();
            }
        }

        /// <summary>A 115-byte frame of the four-wire screen: phase voltages v, the rest fixed.</summary>
        static byte[] FourWireValues(float[] v)
        {
            // 3 + 3 + 9 + 3 + 9 = 27 floats make 108 bytes, and the ushort after them brings the
            // payload to the 110 bytes copied at offset 4.
            MemoryStream payload = new MemoryStream();
            BinaryWriter w = new BinaryWriter(payload);
            // v lands as the fourth to sixth floats; the three 50s are the values the screen shows
            // as 50.000Hz.
            foreach (float f in new[] { 5000f, 5000f, 5000f }.Concat(v).Concat(new float[9]).Concat(new[] { 50f, 50f, 50f }).Concat(new float[9]))
                w.Write(f);
            w.Write((ushort)0xA55A);
            byte[] frame = new byte[115];
            // Byte 2 carries the frame length of 115; bytes 1 and 3 stay zero.
            frame[0] = 0x84; frame[2] = 115;
            Array.Copy(payload.ToArray(), 0, frame, 4, 110);
            // The check byte is worked out over bytes 0 to 113 and sits last.
            frame[114] = CRC_8.CRC8(frame, 114);
            return frame;
        }

        [Fact]
        public void ABadCheckByteOrACutFrameIsDroppedAndAPhaseUnderTheVoltageThresholdShowsNoFrequency()
        {
            // A MeterLink with no options; this test opens the meter port for writing and supplies
            // every frame itself.
            using (MeterLink link = new MeterLink())
            using (FileStream meter = new FileStream(link.MeterPort, FileMode.Open, FileAccess.Write))
            {
                // The screen on its own, with this test writing the meter's side of the cable.
                MenuForm.ComStr = link.ProgramPort;
                MenuForm.CHINESEorENGLISH = 1;
                _3P4WZHCLForm s = new _3P4WZHCLForm();
                s.Show();
                // Flushing after each write pushes the bytes out at once, so the screen meets each
                // frame, or part of one, on its own.
                Action<byte[], int> write = (frame, count) => { meter.Write(frame, 0, count); meter.Flush(); };
                // 1.5 V on phase II is under the voltage threshold, so f2label stays empty while
                // f1 shows 50.000Hz.
                write(FourWireValues(new[] { 231f, 1.5f, 229f }), 115);
                Assert.Equal("231.000V", Ui.WaitText(s, "U1label", "231.000V"));
                Assert.Equal("", Ui.Field<Label>(s, "f2label").Text);
                Assert.Equal("50.000Hz", Ui.Field<Label>(s, "f1label").Text);
                byte[] bad = FourWireValues(new[] { 999f, 230f, 229f });
                // Flipping one bit of the check byte makes the frame fail its CRC.
                bad[114] ^= 1;
                write(bad, 115);
                // A never-true condition just runs the message loop for 300 ms, giving the screen
                // time to take in the bad frame.
                Ui.Pump(() => false, 300);
                // Still 231 V: the 999 V frame was dropped.
                Assert.Equal("231.000V", Ui.Field<Label>(s, "U1label").Text);
                // Only the first 60 bytes go out, and the 888 V value never shows.
                write(FourWireValues(new[] { 888f, 230f, 229f }), 60);
                Ui.Pump(() => false, 300);
                write(FourWireValues(new[] { 777f, 230f, 229f }), 115);
                // The next whole frame is read as 777 V, so a cut frame does not stop the one
                // after it from being read.
                Assert.Equal("777.000V", Ui.WaitText(s, "U1label", "777.000V"));
                Ui.Close(s);
            }
        }
    }
}
