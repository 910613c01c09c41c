/*
 * Replays a recorded single-phase power trend from a device over a serial port. The constructor
 * opens the port, starts a keep-alive timer and fills in the labels in Chinese or English.
 * Incoming bytes are gathered into frames that start with the two header bytes 0x74 0x00, carry a
 * little-endian total length in bytes 2–3, and must pass CRC_8.CRC8. A 7-byte frame only moves the
 * slider and resets both buttons. A 29-byte frame adds P/Q/S points and updates temperature,
 * channel, time base, playback time and slider; the buttons and slider send commands back through
 * MenuForm.ClickBtnCmd.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Data.SqlTypes;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.Runtime.InteropServices;

namespace DALMETRA
{
    public partial class OnePhasePQTRENDRecBackForm : Form
    {     
        #region 串口定义

        /// <summary>
        /// Receive state shared by serialPort1_DataReceived and ComRcvTimer_Tick: bFilling turns
        /// true once both header bytes have matched, Com_fillidx is the next write position in
        /// Com_dataframe, and framelength stays 0 until four bytes are in.
        /// </summary>
        public bool bFilling = false;
        public short framelength;
        public short Com_fillidx = 0;
        public byte[] Com_dataframe = new byte[1024];

        /// <summary>
        /// With Pack = 1 the layout is 2+2+4×4+2+2 = 24 bytes, read from frame offset 4, so a full
        /// frame is 4 header/length bytes + 24 payload + 1 CRC byte = 29, the length matched in the
        /// receive switch.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _24Bytes_union
        {
            public UInt16 Channel_1P;
            public UInt16 TendencyTU;
            public Single P;
            public Single Q;
            public Single S;
            public Single temperature;
            public UInt16 PlayingFrame;
            public UInt16 Frames;
        }

        /// <summary>
        /// Two payload bytes at offset 4, giving the 4 + 2 + 1 = 7-byte frame.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _2Bytes_union
        {
            public UInt16 PlayingFrame;
        }

        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes starting at offset into unmanaged memory, lets the
        /// marshaller build the struct, then frees the memory; for _24Bytes_union that is bytes 4
        /// through 27 of the frame.
        /// </summary>
        public static Object BytesTOStruct(byte[] bytes, Type type, Int32 offset)
        {
            Int32 size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, offset, structPtr, size);
            object obj = Marshal.PtrToStructure(structPtr, type);
            Marshal.FreeHGlobal(structPtr);
            return obj;
        }

        /// <summary>
        /// The timer is restarted on each header byte and stopped when a frame completes; if it
        /// fires first (Windows Forms default interval, 100 ms, since none is set), the partial
        /// frame is dropped so the next 0x74 can start a new one.
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;
            ComRcvTimer.Stop();
            ComRcvTimer.Enabled = false;
        }

        /// <summary>
        /// Runs every 2500 ms to send a connection test; if sending throws, the port is closed,
        /// this timer is stopped, MenuForm is flagged and the form is disposed.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }
        #endregion

        public double ADE9000_VOLMIN = 2.0;
        public double ADE9000_CURMIN = 8.0;
        public bool first = false;
        public byte recflag = 0;
        /// <summary>
        /// Start time text of the chosen recording, parsed again for every 29-byte frame; labelstr
        /// is the prefix reused when Rectextlabel is rewritten.
        /// </summary>
        public string timestr = "";
        public string labelstr = "";

        /// <summary>
        /// RecbackForm.pressbuttonNO picks one of five recordings; a value outside 0–4 leaves
        /// Rectextlabel at "@" and timestr empty. The channel items are added here, while the
        /// time-base items come from the designer.
        /// </summary>
        public OnePhasePQTRENDRecBackForm()
        {
            InitializeComponent();

            if (serialPort1.IsOpen == false)
            {
                serialPort1.PortName = MenuForm.ComStr;
                serialPort1.Open();
                if (serialPort1.IsOpen)
                {
                    try
                    {
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            labelstr = "录制@ ";
                            switch (RecbackForm.pressbuttonNO)
                            {
                                case 0:
                                    Rectextlabel.Text = "录制@ " + RecbackForm.namestr1;
                                    timestr = RecbackForm.timestr1;
                                    break;
                                case 1:
                                    Rectextlabel.Text = "录制@ " + RecbackForm.namestr2;
                                    timestr = RecbackForm.timestr2;
                                    break;
                                case 2:
                                    Rectextlabel.Text = "录制@ " + RecbackForm.namestr3;
                                    timestr = RecbackForm.timestr3;
                                    break;
                                case 3:
                                    Rectextlabel.Text = "录制@ " + RecbackForm.namestr4;
                                    timestr = RecbackForm.timestr4;
                                    break;
                                case 4:
                                    Rectextlabel.Text = "录制@ " + RecbackForm.namestr5;
                                    timestr = RecbackForm.timestr5;
                                    break;
                            }
                            this.Text = "单相功率趋势图回放";
                            forwardbutton.Text = "向前回放";
                            backwardbutton.Text = "向后回放";
                            ChannelcomboBox.Items.Add("通道1");
                            ChannelcomboBox.Items.Add("通道2");
                            ChannelcomboBox.Items.Add("通道3");
                            chart1.ChartAreas[0].AxisY.Title = "功率/W";
                        }
                        else
                        {
                            labelstr = "Rec@ ";
                            switch (RecbackForm.pressbuttonNO)
                            {
                                case 0:
                                    Rectextlabel.Text = "Rec@ " + RecbackForm.namestr1;
                                    timestr = RecbackForm.timestr1;
                                    break;
                                case 1:
                                    Rectextlabel.Text = "Rec@ " + RecbackForm.namestr2;
                                    timestr = RecbackForm.timestr2;
                                    break;
                                case 2:
                                    Rectextlabel.Text = "Rec@ " + RecbackForm.namestr3;
                                    timestr = RecbackForm.timestr3;
                                    break;
                                case 3:
                                    Rectextlabel.Text = "Rec@ " + RecbackForm.namestr4;
                                    timestr = RecbackForm.timestr4;
                                    break;
                                case 4:
                                    Rectextlabel.Text = "Rec@ " + RecbackForm.namestr5;
                                    timestr = RecbackForm.timestr5;
                                    break;
                            }
                            this.Text = "Single-phase Power Trend Replay";
                            forwardbutton.Text = "Forward replay";
                            backwardbutton.Text = "Backward replay";
                            ChannelcomboBox.Items.Add("CH1");
                            ChannelcomboBox.Items.Add("CH2");
                            ChannelcomboBox.Items.Add("CH3");
                            chart1.ChartAreas[0].AxisY.Title = "Power/W";
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure during setup flags MenuForm, stops the keep-alive timer and
                        // disposes the form.
                        MenuForm.ChildFormErrorFlag = true;
                        ConnectTimer.Stop();
                        ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        this.Dispose();
                    }
                }
            }
        }

        private void OnePhasePQTRENDRecBackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Invoke runs ReturnToRecBackForm synchronously on the UI thread before closing goes
            // on.
            this.Invoke(new EventHandler(ReturnToRecBackForm));
        }

        /// <summary>
        /// RecBackFormFlag is set only if BackCmd did not throw, otherwise ChildFormErrorFlag is
        /// set; either way the timer stops and the form is disposed.
        /// </summary>
        private void ReturnToRecBackForm(object sender, EventArgs e)
        {
            try
            {
                MenuForm.BackCmd(serialPort1);
                RecbackForm.RecBackFormFlag = true;
            }
            catch (Exception)
            {
                MenuForm.ChildFormErrorFlag = true;
            }
            ConnectTimer.Stop();
            ConnectTimer.Enabled = false;
            this.Dispose();
        }

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads exactly the byte count available when the event started; later bytes wait for
            // the next event, with Com_fillidx and bFilling carrying the partial frame across
            // calls.
            int size = serialPort1.BytesToRead;
            byte revbyte, CrcValue;
            UInt16 HeadValue = 0x0074;//t

            try
            {
                for (int offset = 0; offset < size; offset++)
                {
                    if (serialPort1.IsOpen == false)
                        continue;
                    revbyte = (byte)serialPort1.ReadByte();
                    if (bFilling == false)
                    {
                        // The low header byte counts only at index 0 and the high byte (0x00) only
                        // at index 1; any other byte resets the index, so in 74 74 00 the second
                        // 0x74 resets instead of starting again and the 00 is then dropped.
                        if ((revbyte == ((byte)HeadValue)) && (Com_fillidx == 0))
                        {
                            Com_dataframe[Com_fillidx++] = revbyte;
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if ((revbyte == ((byte)(HeadValue >> 8))) && (Com_fillidx == 1))
                        {
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = revbyte;
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else
                        {
                            Com_fillidx = 0;
                        }
                    }
                    else
                    {
                        Com_dataframe[Com_fillidx] = revbyte;
                        Com_fillidx++;
                        if (Com_fillidx == 4)
                        {
                            // Little-endian total frame length, header and CRC included; bytes
                            // 0x1D 0x00 give 29.
                            framelength = (short)((Com_dataframe[2]) | ((Com_dataframe[3]) << 8));
                        }
                        // Before the fourth byte framelength is still 0, so this cannot match
                        // early.
                        if (framelength == Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // The sum runs over all framelength bytes including the trailing CRC
                            // byte, and only a result of 0 lets the frame be used.
                            CrcValue = CRC_8.CRC8(Com_dataframe, framelength);
                            if (CrcValue == 0)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // Frames of any other length are ignored, but the state below is
                                // still reset.
                                switch (framelength)
                                {
                                    case (7):
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler((invokeSender, invokeArgs) =>
                                        {
                                            Object Comstruct = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                            _2Bytes_union ComDataframe = (_2Bytes_union)Comstruct;
                                            // With bit 15 clear, the slider jumps to 0 when the
                                            // low 15 bits are zero and to the end (1000)
                                            // otherwise; with bit 15 set it stays put. Setting
                                            // both buttons black puts the click handlers back into
                                            // their start state.
                                            if ((ComDataframe.PlayingFrame & 0x8000) == 0)
                                            {
                                                if ((ComDataframe.PlayingFrame & 0x7fff) == 0)
                                                {
                                                    trackBar1.Value = 0;
                                                }
                                                else
                                                {
                                                    trackBar1.Value = 1000;
                                                }
                                            }
                                            forwardbutton.ForeColor = Color.Black;
                                            backwardbutton.ForeColor = Color.Black;
                                        }));
                                        break;
                                    case (29):
                                        MenuForm.PostToUi(this, new EventHandler((invokeSender, invokeArgs) =>
                                        {
                                            Object Comstruct = BytesTOStruct(frame, typeof(_24Bytes_union), 4);
                                            _24Bytes_union ComDataframe = (_24Bytes_union)Comstruct;
                                            // Each sample is added at X = -count, so points run 0,
                                            // -1, -2 …; the third sample of a series lands at X =
                                            // -2.
                                            chart1.Series[0].Points.AddXY(-chart1.Series[0].Points.Count, ComDataframe.P);
                                            chart1.Series[1].Points.AddXY(-chart1.Series[1].Points.Count, ComDataframe.Q);
                                            chart1.Series[2].Points.AddXY(-chart1.Series[2].Points.Count, ComDataframe.S);
                                            // Two decimals with a thousands separator: 1234.5
                                            // shows as "1,234.50℃".
                                            templabel.Text = String.Format("{0:#,##0.00}", Convert.ToDouble(ComDataframe.temperature)) + "℃";
                                            // Used directly as list indexes, so Channel_1P must be
                                            // 0–2 and TendencyTU 0–1 to match the items.
                                            ChannelcomboBox.SelectedIndex = ComDataframe.Channel_1P;
                                            TbasecomboBox.SelectedIndex = ComDataframe.TendencyTU;
                                            DateTime dt;
                                            string showstr = timestr;
                                            // If timestr does not parse, dt stays
                                            // DateTime.MinValue and the times shown count from
                                            // there.
                                            DateTime.TryParse(showstr, out dt);
                                            int playingframe;
                                            // With time base 0 the frame count is divided by 5
                                            // with integer division to get seconds: 37 frames give
                                            // 7 s; otherwise each frame is one second.
                                            if (ComDataframe.TendencyTU == 0)
                                                playingframe = (ComDataframe.PlayingFrame & 0x7fff) / 5;
                                            else
                                                playingframe = ComDataframe.PlayingFrame & 0x7fff;
                                            dt = dt.AddMilliseconds(1000 * playingframe);
                                            // Substring(2) drops the first two year digits,
                                            // leaving yy-MM-dd HH:mm:ss after the prefix.
                                            showstr = labelstr + dt.ToString("yyyy-MM-dd HH:mm:ss").Substring(2);
                                            Rectextlabel.Text = showstr;
                                            // Maps the position onto 0–1000 as played/(frames−1):
                                            // PlayingFrame 50 of Frames 101 gives 50/100×1000 =
                                            // 500. This happens only when bit 15 is clear in both
                                            // words.
                                            if ((ComDataframe.PlayingFrame & 0x8000) == 0 && (ComDataframe.Frames & 0x8000) == 0)
                                                trackBar1.Value = (int)Math.Round(((((float)(ComDataframe.PlayingFrame & 0x7fff)) / (((ComDataframe.Frames & 0x7fff) - 1)) * 1000)));
                                        }));
                                        break;
                                }
                            }
                            // Reset after every complete frame, whether or not its CRC passed.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while reading drops the partial frame and waits for a new header.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }

        /// <summary>
        /// The button's ForeColor holds the playback state: black means idle, so a click sends
        /// 0x5b01 with 1, marks it red, sets the other button black and clears the chart; clicking
        /// again while red sends 0 and turns it black. A 7-byte frame from the device also turns it
        /// black.
        /// </summary>
        private void forwardbutton_Click(object sender, EventArgs e)
        {
            if (forwardbutton.ForeColor == Color.Black)
            {
                MenuForm.ClickBtnCmd(0x5b01, 0x0001, serialPort1);
                forwardbutton.ForeColor = Color.Red;
                backwardbutton.ForeColor = Color.Black;
                chart1.Series[0].Points.Clear();
                chart1.Series[1].Points.Clear();
                chart1.Series[2].Points.Clear();
            }
            else
            {
                MenuForm.ClickBtnCmd(0x5b01, 0x0000, serialPort1);
                forwardbutton.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Same as the forward button, with command 0x5b02; starting one direction shows the other
        /// as stopped.
        /// </summary>
        private void backwardbutton_Click(object sender, EventArgs e)
        {
            if (backwardbutton.ForeColor == Color.Black)
            {
                MenuForm.ClickBtnCmd(0x5b02, 0x0001, serialPort1);
                forwardbutton.ForeColor = Color.Black;
                backwardbutton.ForeColor = Color.Red;
                chart1.Series[0].Points.Clear();
                chart1.Series[1].Points.Clear();
                chart1.Series[2].Points.Clear();
            }
            else
            {
                MenuForm.ClickBtnCmd(0x5b02, 0x0000, serialPort1);
                backwardbutton.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Sends the slider position, 0–1000, with command 0x5b10 on every scroll event.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            UInt16 playingFrame;
            playingFrame = Convert.ToUInt16(trackBar1.Value);
            MenuForm.ClickBtnCmd(0x5b10, playingFrame, serialPort1);
        }
    }
}
