using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Thread = System.Threading.Thread;
using System.Windows.Forms;
using Xunit;

namespace DALMETRA.Tests
{
    /// <summary>The settings screens: basic parameters (SZForm) and option setting (SettingForm).</summary>
    public class SettingsTests
    {
        [Fact]
        public void BasicParametersTheUserSetsAreKeptByTheMeterAndShownOnReopening()
        {
            using (MeterLink link = new MeterLink())
            {
                MenuForm menu = Ui.Connect(link);
                SZForm screen = Ui.Open<SZForm>(menu, "Basic Parameters");
                NumericUpDown ctPrimary = Ui.Field<NumericUpDown>(screen, "I1numericUpDown");
                // The meter starts at 1:1 with the first formula of each kind.
                Assert.True(Ui.Pump(() => ctPrimary.Value == 1));
                Assert.True(Ui.Field<CheckBox>(screen, "IBPHcheckBox1").Checked);
                ctPrimary.Value = 600;
                Ui.Field<NumericUpDown>(screen, "I2numericUpDown").Value = 5;
                Ui.Field<NumericUpDown>(screen, "U1numericUpDown").Value = 10000;
                Ui.Field<NumericUpDown>(screen, "U2numericUpDown").Value = 100;
                Ui.Click(Ui.Field<CheckBox>(screen, "IBPHcheckBox3"));
                Ui.Click(Ui.Field<CheckBox>(screen, "UBPHcheckBox2"));
                Ui.Pump(() => false, 300);
                Ui.Close(screen);

                screen = Ui.Open<SZForm>(menu, "Basic Parameters");
                ctPrimary = Ui.Field<NumericUpDown>(screen, "I1numericUpDown");
                Assert.True(Ui.Pump(() => ctPrimary.Value == 600));
                Assert.Equal(5, Ui.Field<NumericUpDown>(screen, "I2numericUpDown").Value);
                Assert.Equal(10000, Ui.Field<NumericUpDown>(screen, "U1numericUpDown").Value);
                Assert.Equal(100, Ui.Field<NumericUpDown>(screen, "U2numericUpDown").Value);
                Assert.False(Ui.Field<CheckBox>(screen, "IBPHcheckBox1").Checked);
                Assert.True(Ui.Field<CheckBox>(screen, "IBPHcheckBox3").Checked);
                Assert.True(Ui.Field<CheckBox>(screen, "UBPHcheckBox2").Checked);
                Ui.Close(screen);
                menu.Close();
            }
        }

        [Fact]
        public void OptionsTheUserSetsAreKeptByTheMeterAndTheLanguageCarriesToTheMenu()
        {
            using (MeterLink link = new MeterLink("--model", "2", "--i", "50,40,45", "--f", "60"))
            {
                MenuForm menu = Ui.Connect(link);
                SettingForm screen = Ui.Open<SettingForm>(menu, "Option Setting");
                ComboBox clamp = Ui.Field<ComboBox>(screen, "clampcomboBox");
                // Model 2 has five clamps; the meter starts on the one that takes 50 A, at 60 Hz.
                Assert.True(Ui.Pump(() => clamp.Text == "100AAC"));
                Assert.Equal(5, clamp.Items.Count);
                Assert.Equal("60Hz", Ui.Field<ComboBox>(screen, "frequencycomboBox").Text);
                Assert.Equal("Version: Meter stand-in V1.00", Ui.MessageAfter(Ui.Field<Button>(screen, "VersionButton").PerformClick, () => true));
                Ui.Commit(Ui.Field<ComboBox>(screen, "shutdowncomboBox"), 2);
                Ui.Commit(clamp, 4);
                Ui.Commit(Ui.Field<ComboBox>(screen, "frequencycomboBox"), 0);
                Ui.Commit(Ui.Field<ComboBox>(screen, "languagecomboBox"), 0);
                Assert.Equal("选项设置", screen.Text);
                Assert.Equal("60分钟", Ui.Field<ComboBox>(screen, "shutdowncomboBox").Text);
                Ui.Pump(() => false, 300);
                Ui.Close(screen);

                // The menu follows the language chosen there.
                Assert.True(Ui.Pump(() => menu.Visible && menu.Text == "电能质量分析仪"));
                screen = Ui.Open<SettingForm>(menu, "选项设置");
                clamp = Ui.Field<ComboBox>(screen, "clampcomboBox");
                Assert.True(Ui.Pump(() => clamp.Text == "1000ADC"));
                Assert.Equal("60分钟", Ui.Field<ComboBox>(screen, "shutdowncomboBox").Text);
                Assert.Equal("50Hz", Ui.Field<ComboBox>(screen, "frequencycomboBox").Text);
                Assert.Equal("中文", Ui.Field<ComboBox>(screen, "languagecomboBox").Text);
                Ui.Close(screen);
                menu.Close();
            }
        }

        [Fact]
        public void BasicParametersLoadedFromTheMeterAreNotSentBackButAFieldItAnswersIs()
        {
            using (HandMeter meter = new HandMeter())
            {
                SZForm screen = meter.Open(() => new SZForm());
                NumericUpDown ctPrimary = Ui.Field<NumericUpDown>(screen, "I1numericUpDown"), ctSecondary = Ui.Field<NumericUpDown>(screen, "I2numericUpDown");
                // The full frame: CT and PT primary (uint), CT and PT secondary (ushort), the two formulas.
                meter.Send(0x0070, 0x58, 0x02, 0, 0, 0x10, 0x27, 0, 0, 5, 0, 100, 0, 2, 1);
                Assert.True(Ui.Pump(() => ctPrimary.Value == 600));
                Assert.Equal(5, ctSecondary.Value);
                Assert.Equal(10000, Ui.Field<NumericUpDown>(screen, "U1numericUpDown").Value);
                Assert.True(Ui.Field<CheckBox>(screen, "IBPHcheckBox3").Checked && Ui.Field<CheckBox>(screen, "UBPHcheckBox2").Checked);
                // A frame whose check byte fails is dropped; an answer for field 3 (CT secondary) sets that field
                // only, and that change goes back to the meter as the user's would.
                meter.Send(0x0070, true, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 1, 0, 0, 0);
                meter.Send(0x0070, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 1, 0, 3);
                Assert.True(Ui.Pump(() => ctSecondary.Value == 1));
                Assert.Equal(600, ctPrimary.Value);
                Assert.True(Ui.Pump(() => meter.Saw(WithCrc(0x5A, 0xA5, 0x05, 0x82, 0x50, 0x0A, 0, 1))));
                Assert.False(meter.Saw(0x82, 0x50, 0x06) || meter.Saw(0x82, 0x50, 0x08) || meter.Saw(0x82, 0x50, 0x0B));
                // A primary goes as two packets (0x82, and 0x83 with a word count), high byte first; a half rounds up.
                ctPrimary.Value = 2.5m;
                Assert.True(Ui.Pump(() => meter.Saw(WithCrc(0x5A, 0xA5, 0x07, 0x82, 0x50, 0x06, 0, 0, 0, 3)
                    .Concat(WithCrc(0x5A, 0xA5, 0x08, 0x83, 0x50, 0x06, 0x02, 0, 0, 0, 3)).ToArray())));
                // A full frame whose CT secondary equals the one shown leaves that field's next edit going out.
                meter.Send(0x0070, 0x58, 0x02, 0, 0, 0x10, 0x27, 0, 0, 1, 0, 100, 0, 2, 1);
                Assert.True(Ui.Pump(() => ctPrimary.Value == 600));
                ctSecondary.Value = 2;
                Assert.True(Ui.Pump(() => meter.Saw(WithCrc(0x5A, 0xA5, 0x05, 0x82, 0x50, 0x0A, 0, 2))));
            }
        }

        [Fact]
        public void OptionFramesHeaded0x6BOfferFourClampsAndSetTimeSendsThePcClock()
        {
            using (HandMeter meter = new HandMeter())
            {
                MenuForm.CHINESEorENGLISH = 1;
                SettingForm screen = meter.Open(() => new SettingForm());
                ComboBox clamp = Ui.Field<ComboBox>(screen, "clampcomboBox");
                // Clock (year from 2000, month, day, hour, minute, second), power-off, clamp, frequency, language.
                meter.Send(0x006B, 25, 1, 2, 3, 4, 5, 3, 3, 1, 1);
                Assert.True(Ui.Pump(() => clamp.Text == "6000A"));
                Assert.Equal(new[] { "10A", "100A", "1000A", "6000A" }, clamp.Items.Cast<string>());
                Assert.Equal("Never", Ui.Field<ComboBox>(screen, "shutdowncomboBox").Text);
                Assert.Equal("60Hz", Ui.Field<ComboBox>(screen, "frequencycomboBox").Text);
                Assert.Equal("English", Ui.Field<ComboBox>(screen, "languagecomboBox").Text);
                // A second frame (a setting changed on the meter) fills the list anew.
                meter.Send(0x006B, 25, 1, 2, 3, 4, 5, 3, 2, 1, 1);
                Assert.True(Ui.Pump(() => clamp.Text == "1000A"));
                Assert.Equal(4, clamp.Items.Count);
                // Set time: AA AA 0C D1, the year high byte first, month, day, hour, minute, second, check byte.
                Ui.Field<Button>(screen, "SetTimeButton").PerformClick();
                byte[] frame = null;
                Assert.True(Ui.Pump(() => (frame = meter.Frame(0xAA, 0xAA, 0x0C, 0xD1)) != null));
                Assert.Equal(0, CRC_8.CRC8(frame, 12));
                DateTime sent = new DateTime(frame[4] << 8 | frame[5], frame[6], frame[7], frame[8], frame[9], frame[10]);
                Assert.InRange((DateTime.Now - sent).TotalSeconds, -1, 5);
            }
        }

        /// <summary>The bytes and their CRC_8.</summary>
        static byte[] WithCrc(params byte[] bytes)
        {
            return bytes.Concat(new[] { CRC_8.CRC8(bytes, bytes.Length) }).ToArray();
        }

        /// <summary>
        /// The test plays the meter: a pseudo-terminal pair whose program end the screen opens and
        /// whose other end the test writes frames to and reads the screen's writes from.
        /// </summary>
        sealed class HandMeter : IDisposable
        {
            readonly string port = "/dev/ttyUSB4" + Process.GetCurrentProcess().Id, end = "/tmp/dalmetra-hand-" + Process.GetCurrentProcess().Id;
            readonly Process cable;
            readonly FileStream input, output;
            readonly List<byte> received = new List<byte>();

            public HandMeter()
            {
                RemoveLinks();
                cable = Process.Start(new ProcessStartInfo("socat", $"pty,raw,echo=0,link={port} pty,raw,echo=0,link={end}") { UseShellExecute = false });
                Ui.Pump(() => File.Exists(port) && File.Exists(end), 3000);
                input = new FileStream(end, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
                output = new FileStream(end, FileMode.Open, FileAccess.Write, FileShare.ReadWrite);
                new Thread(() =>
                {
                    byte[] buffer = new byte[256];
                    try
                    {
                        for (int n; (n = input.Read(buffer, 0, buffer.Length)) > 0;)
                            lock (received) received.AddRange(buffer.Take(n));
                    }
                    catch (IOException) { }
                }) { IsBackground = true }.Start();
                MenuForm.ComStr = port;
            }

            public T Open<T>(Func<T> create) where T : Form
            {
                T screen = create();
                screen.Show();
                return screen;
            }

            /// <summary>Writes a frame: header low byte first, total length, payload, CRC_8 (spoilt when bad).</summary>
            public void Send(ushort header, bool bad, params byte[] payload)
            {
                byte[] frame = WithCrc(new byte[] { (byte)header, (byte)(header >> 8), (byte)(payload.Length + 5), 0 }.Concat(payload).ToArray());
                if (bad) frame[frame.Length - 1] ^= 0xFF;
                output.Write(frame, 0, frame.Length);
                output.Flush();
            }

            public void Send(ushort header, params byte[] payload) { Send(header, false, payload); }

            /// <summary>Whether the screen has written these bytes in a row.</summary>
            public bool Saw(params byte[] bytes) { return Find(bytes) >= 0; }

            /// <summary>The 12 bytes the screen wrote from these on, or null.</summary>
            public byte[] Frame(params byte[] start)
            {
                int at = Find(start);
                lock (received) return at >= 0 && at + 12 <= received.Count ? received.GetRange(at, 12).ToArray() : null;
            }

            int Find(byte[] bytes)
            {
                lock (received)
                    for (int i = 0; i + bytes.Length <= received.Count; i++)
                        if (received.Skip(i).Take(bytes.Length).SequenceEqual(bytes)) return i;
                return -1;
            }

            /// <summary>Closes the screens left open, then pulls the cable.</summary>
            public void Dispose()
            {
                foreach (Form screen in Application.OpenForms.Cast<Form>().ToArray())
                    Ui.Close(screen);
                MenuForm.MenuFormFlag = false;
                cable.Kill();
                cable.WaitForExit();
                input.Dispose();
                output.Dispose();
                RemoveLinks();
            }

            /// <summary>A killed socat leaves its links behind.</summary>
            void RemoveLinks()
            {
                File.Delete(port);
                File.Delete(end);
            }
        }
    }
}
