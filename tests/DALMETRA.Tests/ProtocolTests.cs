/*
 * Checks the framing helpers the screens share, without opening a screen: the CRC8 check byte, the
 * key frame MenuForm.ClickBtnCmd writes to a serial port, and the unit text ResetData puts on a
 * label. The serial test links two pseudo-terminals with socat, so bytes sent through the port can
 * be read back from the other end.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace DALMETRA.Tests
{
    /// <summary>The frame rules every screen rests on: CRC_8, the key frame, ResetData.</summary>
    public class ProtocolTests
    {
        [Fact]
        public void Crc8OverAFrameWithItsCheckByteGivesZero()
        {
            byte[] frame = { 0xF8, 0x00, 0x0A, 0x00, 0x00, 0x00, 0x00, 0x40, 0x02, 0x00 };
            // The check byte covers the first nine bytes. Run over all ten, the CRC then gives 0,
            // and flipping one bit in byte 5 must break that.
            frame[9] = CRC_8.CRC8(frame, 9);
            Assert.Equal(0, CRC_8.CRC8(frame, 10));
            frame[5] ^= 0x10;
            Assert.NotEqual(0, CRC_8.CRC8(frame, 10));
        }

        [Fact]
        public void ClickBtnCmdWritesTheKeyFrameAndAFailedWriteThrows()
        {
            int id = System.Diagnostics.Process.GetCurrentProcess().Id;
            // The process id keeps the link paths of parallel runs apart, and old links are
            // deleted so socat can create them.
            string program = "/dev/ttyUSB6" + id, meter = "/tmp/dalmetra-key-test-" + id;
            File.Delete(program);
            File.Delete(meter);
            using (System.Diagnostics.Process cable = System.Diagnostics.Process.Start("socat", $"pty,raw,echo=0,link={program} pty,raw,echo=0,link={meter}"))
            {
                // socat creates the links only after it starts, so the test waits up to 3 s for
                // both.
                Ui.Pump(() => File.Exists(program) && File.Exists(meter), 3000);
                using (System.IO.Ports.SerialPort port = new System.IO.Ports.SerialPort(program, 115200))
                using (FileStream other = new FileStream(meter, FileMode.Open, FileAccess.ReadWrite))
                {
                    port.Open();
                    MenuForm.ClickBtnCmd(0x604B, 0x0102, port);
                    byte[] frame = new byte[9];
                    int read = 0;
                    while (read < 9) read += other.Read(frame, read, 9 - read);
                    // The ninth byte is the CRC8, so only the first eight are compared and the
                    // ninth is checked by the CRC over all nine giving 0.
                    Assert.Equal(new byte[] { 0x5A, 0xA5, 0x05, 0x82, 0x60, 0x4B, 0x01, 0x02 }, frame.Take(8).ToArray());
                    Assert.Equal(0, CRC_8.CRC8(frame, 9));
                    cable.Kill();
                    cable.WaitForExit();
                    // With socat gone, writes to the port must fail; the write is repeated because
                    // the error need not show on the first one.
                    Assert.ThrowsAny<System.Exception>(() => { for (int i = 0; i < 100; i++) MenuForm.ClickBtnCmd(0x604B, 1, port); });
                }
            }
        }

        [Fact]
        public void ResetDataWritesThreeDecimalsAndTheUnitOfEachTypeCode()
        {
            Label label = new Label { Name = "U1label" };
            // Type code 1 appends V after rounding to three decimals with a group separator:
            // 1234.5678 becomes 1,234.568.
            MenuForm.overloadingResetData.ResetData(label, 1234.5678f, 1);
            Assert.Equal("1,234.568V", label.Text);
            MenuForm.overloadingResetData.ResetData(label, 5.1f, 2);
            Assert.Equal("5.100A", label.Text);
            MenuForm.overloadingResetData.ResetData(label, -100f, 3);
            Assert.Equal("-100.000W", label.Text);
            MenuForm.overloadingResetData.ResetData(label, 1f, 4);
            Assert.Equal("1.000var", label.Text);
            MenuForm.overloadingResetData.ResetData(label, 1f, 5);
            Assert.Equal("1.000VA", label.Text);
            MenuForm.overloadingResetData.ResetData(label, 0.5f, 8);
            Assert.Equal("0.500", label.Text);
            MenuForm.overloadingResetData.ResetData(label, 50f, 9);
            Assert.Equal("50.000Hz", label.Text);
            Label energy = new Label { Name = "varh1label" };
            // Code 7 is energy, and its unit comes from the label's name: varh, VAh or Wh.
            MenuForm.overloadingResetData.ResetData(energy, 2f, 7);
            Assert.Equal("2.000varh", energy.Text);
            energy.Name = "vahsumlabel1";
            MenuForm.overloadingResetData.ResetData(energy, 2f, 7);
            Assert.Equal("2.000VAh", energy.Text);
            energy.Name = "watth1label";
            MenuForm.overloadingResetData.ResetData(energy, 2f, 7);
            Assert.Equal("2.000Wh", energy.Text);
            // A sequence component comes as real and imaginary part; currents in mA.
            MenuForm.overloadingResetData.ResetData(label, new[] { 3000f, 4000f }, 2);
            Assert.Equal("5.000A", label.Text);
            MenuForm.overloadingResetData.ResetData(label, new[] { 3f, 4f }, 1);
            Assert.Equal("5.000V", label.Text);
        }
    }
}
