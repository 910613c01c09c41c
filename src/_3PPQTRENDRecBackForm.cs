/*
 * Shows a Windows Forms window that replays a recorded three-phase power trend sent over a serial
 * port, and sends the user's replay commands back. The constructor opens the port named in
 * MenuForm.ComStr, starts a keep-alive timer and sets captions from the record picked in
 * RecbackForm. serialPort1_DataReceived runs on a worker thread and builds frames byte by byte in
 * Com_dataframe: a two-byte header, a little-endian total length, a payload and a CRC byte. Each
 * checked frame is copied and posted to the UI thread, where its total length decides whether it
 * sets the channel boxes, moves the slider or adds chart points. ComRcvTimer throws away a frame
 * that stops arriving partway, and closing the form sends a back command and disposes it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;

namespace DALMETRA
{
    public class _3PPQTRENDRecBackForm : Form
    {
        /// <summary>
        /// The receive state and the 1024-byte buffer are set before the port opens, because
        /// DataReceived can fire as soon as Open returns. TendencyTU starts at 255, so until a
        /// 14-byte frame sets it, the time label counts frames as whole seconds.
        /// </summary>
        public _3PPQTRENDRecBackForm()
        {

            bFilling = false;
            Com_fillidx = 0;
            Com_dataframe = new byte[1024];
            ADE9000_VOLMIN = 2D;    //设定值2
            ADE9000_CURMIN = 8D;    //设定值8
            first = false;
            this.recflag = 0;
            this.timestr = "";
            this.labelstr = "";
            this.TendencyTU = byte.MaxValue;
            this.components = null;
            this.InitializeComponent();
            // The port is always newly built here, so this check always passes. Open sits outside
            // the try, so if it fails the exception reaches whoever creates the form.
            if (!this.serialPort1.IsOpen)
            {
                this.serialPort1.PortName = MenuForm.ComStr;
                this.serialPort1.Open();
                if (this.serialPort1.IsOpen)
                {
                    try
                    {
                        this.serialPort1.DiscardOutBuffer();
                        this.serialPort1.DiscardInBuffer();
                        // ConnectTimer sends a keep-alive command every 2500 ms for as long as the
                        // form is open.
                        this.ConnectTimer.Enabled = true;
                        this.ConnectTimer.Start();
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            this.labelstr = "录制@ ";
                            // Values 0 to 4 pick one of RecbackForm's five saved name and time
                            // pairs. For any other value the label keeps the designer text "@" and
                            // timestr stays empty, so the time parse in the data handler fails.
                            switch (RecbackForm.pressbuttonNO)
                            {
                                case 0:
                                    this.Rectextlabel.Text = "录制@ " + RecbackForm.namestr1;
                                    this.timestr = RecbackForm.timestr1;
                                    break;
                                case 1:
                                    this.Rectextlabel.Text = "录制@ " + RecbackForm.namestr2;
                                    this.timestr = RecbackForm.timestr2;
                                    break;
                                case 2:
                                    this.Rectextlabel.Text = "录制@ " + RecbackForm.namestr3;
                                    this.timestr = RecbackForm.timestr3;
                                    break;
                                case 3:
                                    this.Rectextlabel.Text = "录制@ " + RecbackForm.namestr4;
                                    this.timestr = RecbackForm.timestr4;
                                    break;
                                case 4:
                                    this.Rectextlabel.Text = "录制@ " + RecbackForm.namestr5;
                                    this.timestr = RecbackForm.timestr5;
                                    break;
                            }
                            // The trailing dash is kept on purpose: a 14-byte frame later replaces
                            // the title with one that adds the wiring type.
                            this.Text = "三相功率趋势图回放-";
                            this.forwardbutton.Text = "向前回放";
                            this.backwardbutton.Text = "向后回放";
                            this.chart1.ChartAreas[0].AxisY.Title = "功率/W";
                            this.chart1.ChartAreas[0].AxisY2.Title = "功率/W";
                        }
                        else
                        {
                            this.labelstr = "Rec@ ";
                            // Same selection as the Chinese branch, with an English prefix.
                            // labelstr keeps the prefix so the data handler can rebuild the label
                            // for every frame.
                            switch (RecbackForm.pressbuttonNO)
                            {
                                case 0:
                                    this.Rectextlabel.Text = "Rec@ " + RecbackForm.namestr1;
                                    this.timestr = RecbackForm.timestr1;
                                    break;
                                case 1:
                                    this.Rectextlabel.Text = "Rec@ " + RecbackForm.namestr2;
                                    this.timestr = RecbackForm.timestr2;
                                    break;
                                case 2:
                                    this.Rectextlabel.Text = "Rec@ " + RecbackForm.namestr3;
                                    this.timestr = RecbackForm.timestr3;
                                    break;
                                case 3:
                                    this.Rectextlabel.Text = "Rec@ " + RecbackForm.namestr4;
                                    this.timestr = RecbackForm.timestr4;
                                    break;
                                case 4:
                                    this.Rectextlabel.Text = "Rec@ " + RecbackForm.namestr5;
                                    this.timestr = RecbackForm.timestr5;
                                    break;
                            }
                            this.Text = "Three-phase Power Trend Replay-";
                            this.forwardbutton.Text = "Forward replay";
                            this.backwardbutton.Text = "Backward replay";
                            this.chart1.ChartAreas[0].AxisY.Title = "Power/W";
                            this.chart1.ChartAreas[0].AxisY2.Title = "Power/W";
                        }
                    }
                    catch (Exception)
                    {
                        // If setup fails after the port opened, the form raises MenuForm's flags,
                        // stops the keep-alive timer and disposes itself.
                        MenuForm.ChildFormErrorFlag = true;
                        this.ConnectTimer.Stop();
                        this.ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        this.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes, starting at offset, into a temporary unmanaged block
        /// and marshals them into a new boxed struct, then frees the block. It returns null only
        /// when the struct is larger than the whole array. The frame handlers pass offset 4 to skip
        /// the header and the length field.
        /// </summary>
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            int num = Marshal.SizeOf(type);
            if (num > bytes.Length)
            {
                return null;
            }
            IntPtr intPtr = Marshal.AllocHGlobal(num);
            Marshal.Copy(bytes, offset, intPtr, num);
            object obj = Marshal.PtrToStructure(intPtr, type);
            Marshal.FreeHGlobal(intPtr);
            return obj;
        }

        //2个字节联合
        public struct _2Bytes_union
        {
            /// <summary>
            /// Bit 15 is a flag. When it is clear, the low 15 bits being 0 sets the slider to 0 and
            /// anything else sets it to 1000.
            /// </summary>
            public ushort PlayingFrame;
        }

        //32个字节联合
        public struct _32Bytes_union
        {
            /// <summary>
            /// Each array holds exactly three 4-byte floats, one per phase. P[0..2] go to chart
            /// series 0 to 2 and Q[0..2] to series 3 to 5, which with S and two ushorts makes the
            /// 32 bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] P;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] Q;
            /// <summary>
            /// Plotted in series 6, which is drawn against the secondary Y axis.
            /// </summary>
            public float S;
            /// <summary>
            /// The low 15 bits give the frame index, used for both the time label and the slider.
            /// Bit 15 set on either this field or Frames leaves the slider where it is.
            /// </summary>
            public ushort PlayingFrame;
            /// <summary>
            /// The low 15 bits are the total frame count. The slider maps indices 0 to Frames-1
            /// onto 0 to 1000.
            /// </summary>
            public ushort Frames;
        }
        //9个字节联合
        public struct _9Bytes_union
        {
            /// <summary>
            /// Each flag byte equal to exactly 1 checks the matching box, and any other value
            /// unchecks it. No byte here sets SChannel.
            /// </summary>
            public byte Tendency_3P_P1;
            public byte Tendency_3P_P2;
            public byte Tendency_3P_P3;
            public byte Tendency_3P_Q1;
            public byte Tendency_3P_Q2;
            public byte Tendency_3P_Q3;
            public byte Tendency_3P_S;

            /// <summary>
            /// 0 shows "10T" and makes the time label use frame/5 seconds. 1 shows "Sec" and uses
            /// the frame as seconds.
            /// </summary>
            public byte TendencyTU;

            /// <summary>
            /// 2 selects the four-wire title and 3 or 4 the three-wire one. Any other value keeps
            /// the current title.
            /// </summary>
            public byte WCType;   //接线方式 
        }

        /// <summary>
        /// Holds 0 until the fourth byte of a frame arrives, so the end-of-frame check cannot match
        /// earlier.
        /// </summary>
        public short framelength;

        /// <summary>
        /// Fires only when a started frame is not finished before ComRcvTimer's default 100 ms
        /// interval runs out. It drops the partial frame so the next header byte can begin a new
        /// one.
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            this.Com_fillidx = 0;
            this.framelength = 0;
            this.bFilling = false;
            this.ComRcvTimer.Stop();
            this.ComRcvTimer.Enabled = false;
        }

        /// <summary>
        /// Any exception from the keep-alive send closes the port, raises MenuForm's flags and
        /// disposes the form. This is the only path that closes the port on a link failure.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(this.serialPort1);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                MenuForm.ChildFormErrorFlag = true;
                this.serialPort1.Close();
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)//数据接收
        {
            // The loop reads only the byte count present when the event fired. Bytes that arrive
            // later raise a new DataReceived call, which continues from the saved state.
            int num = this.serialPort1.BytesToRead;
            byte b;
            byte b2;
            // The header is 114 followed by 0, the low and high bytes of num2.
            ushort num2 = 114;
            try
            {
                int num3 = 0;
                while (num3 < num)
                {
                    if (!this.serialPort1.IsOpen)
                    {
                        break;
                    }
                    b = (byte)this.serialPort1.ReadByte();  //读取数据

                    if (!this.bFilling)
                    {
                        // Each header byte restarts ComRcvTimer through PostToUi, because a Forms
                        // timer has to be handled on the UI thread.
                        if (b == (byte)num2 && this.Com_fillidx == 0)
                        {
                            this.Com_dataframe[(int)(this.Com_fillidx++)] = b;
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Enabled = true;
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Start();
                            });
                        }
                        else if (b == (byte)(num2 >> 8) && this.Com_fillidx == 1)
                        {
                            this.bFilling = true;
                            this.Com_dataframe[(int)(this.Com_fillidx++)] = b;
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Enabled = true;
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Start();
                            });
                        }
                        else
                        {
                            // Any other byte before the header is complete starts the search over
                            // at index 0.
                            this.Com_fillidx = 0;
                        }
                    }
                    else
                    {
                        // Com_dataframe holds 1024 bytes. A write past that throws, and the catch
                        // below resets the assembler.
                        this.Com_dataframe[(int)this.Com_fillidx] = b;
                        this.Com_fillidx += 1;
                        if (this.Com_fillidx == 4)
                        {
                            // The length counts the whole frame: header, length field, payload and
                            // CRC byte. For example, 37 = 2 + 2 + 32 + 1 and 14 = 2 + 2 + 9 + 1.
                            this.framelength = (short)((int)this.Com_dataframe[2] | (int)this.Com_dataframe[3] << 8);
                        }
                        if (this.framelength == this.Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Enabled = false;
                            });
                            // A frame is accepted only when CRC_8.CRC8 over all framelength bytes,
                            // the CRC byte included, returns 0. A frame that fails is dropped
                            // without any reply.
                            b2 = CRC_8.CRC8(this.Com_dataframe, (int)this.framelength);
                            if (b2 == 0)
                            {
                                // One copy is made for each accepted frame, and only the delegate
                                // posted by the switch below reads it.
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The frame type is known only from its total length. A valid
                                // frame of any other length is dropped.
                                switch (this.framelength)
                                {
                                    case 0xE:			//录制分析机开始录制时主机发送的帧
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler((ob, a) =>
                                            {
                                                // The 9 payload bytes start at offset 4, after the
                                                // header and the length field.
                                                object obj2 = BytesTOStruct(frame, typeof(_9Bytes_union), 4);
                                                _9Bytes_union _9Bytes_union = (_9Bytes_union)obj2;
                                                if (_9Bytes_union.Tendency_3P_P1 == 1)
                                                {
                                                    this.P1Channel.Checked = true;
                                                }
                                                else
                                                {
                                                    this.P1Channel.Checked = false;
                                                }
                                                if (_9Bytes_union.Tendency_3P_P2 == 1)
                                                {
                                                    this.P2Channel.Checked = true;
                                                }
                                                else
                                                {
                                                    this.P2Channel.Checked = false;
                                                }
                                                if (_9Bytes_union.Tendency_3P_P3 == 1)
                                                {
                                                    this.P3Channel.Checked = true;
                                                }
                                                else
                                                {
                                                    this.P3Channel.Checked = false;
                                                }
                                                if (_9Bytes_union.Tendency_3P_Q1 == 1)
                                                {
                                                    this.Q1Channel.Checked = true;
                                                }
                                                else
                                                {
                                                    this.Q1Channel.Checked = false;
                                                }
                                                if (_9Bytes_union.Tendency_3P_Q2 == 1)
                                                {
                                                    this.Q2Channel.Checked = true;
                                                }
                                                else
                                                {
                                                    this.Q2Channel.Checked = false;
                                                }
                                                if (_9Bytes_union.Tendency_3P_Q3 == 1)
                                                {
                                                    this.Q3Channel.Checked = true;
                                                }
                                                else
                                                {
                                                    this.Q3Channel.Checked = false;
                                                }
                                                // Other values leave the box text as it was, but
                                                // TendencyTU below still takes the raw value.
                                                switch (_9Bytes_union.TendencyTU)
                                                {
                                                    case 0:
                                                        this.comboBox1.Text = "10T";
                                                        break;
                                                    case 1:
                                                        this.comboBox1.Text = "Sec";
                                                        break;
                                                }
                                                byte wcType = _9Bytes_union.WCType;
                                                if (wcType != 2)
                                                {
                                                    if (wcType == 3 || wcType == 4)
                                                    {
                                                        if (MenuForm.CHINESEorENGLISH == 0)
                                                            this.Text = "三相功率趋势图回放-三线";
                                                        else
                                                            this.Text = "Three-phase Power Trend Replay-3 wire";
                                                    }
                                                }
                                                else
                                                {
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        this.Text = "三相功率趋势图回放-四线";
                                                    else
                                                        this.Text = "Three-phase Power Trend Replay-4 wire";
                                                }
                                                // Saved for the time label of later 37-byte frames.
                                                this.TendencyTU = _9Bytes_union.TendencyTU;
                                            }));
                                        break;
                                    //播放阶段发送进度
                                    case 0x7:
                                        MenuForm.PostToUi(this, new EventHandler((ob, a) =>
                                        {
                                            object obj = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                            _2Bytes_union _2Bytes_union = (_2Bytes_union)obj;
                                            // When bit 15 is set the slider is not moved.
                                            if ((_2Bytes_union.PlayingFrame & 32768) == 0)
                                            {
                                                if ((_2Bytes_union.PlayingFrame & 32767) == 0)
                                                {
                                                    this.trackBar1.Value = 0;
                                                }
                                                else
                                                {
                                                    this.trackBar1.Value = 1000;
                                                }
                                            }
                                            // Turning both buttons black returns them to idle, so
                                            // the next click on either one sends a start command
                                            // (1) again.
                                            this.forwardbutton.ForeColor = Color.Black;
                                            this.backwardbutton.ForeColor = Color.Black;
                                        }));
                                        break;
                                    //播放阶段的从机数据帧
                                    case 37:
                                        MenuForm.PostToUi(this, new EventHandler((ob, a) =>
                                            {
                                                object obj = BytesTOStruct(frame, typeof(_32Bytes_union), 4);
                                                _32Bytes_union _32Bytes_union = (_32Bytes_union)obj;
                                                if (this.P1Channel.Checked)
                                                {
                                                    // X is minus the current point count, so a series
                                                    // gets points at 0, -1, -2 and so on. Each series
                                                    // grows only while its box is checked, so the seven
                                                    // series can end up different lengths.
                                                    this.chart1.Series[0].Points.AddXY((double)(-(double)this.chart1.Series[0].Points.Count), (double)_32Bytes_union.P[0]);
                                                }
                                                if (this.P2Channel.Checked)
                                                {
                                                    this.chart1.Series[1].Points.AddXY((double)(-(double)this.chart1.Series[1].Points.Count), (double)_32Bytes_union.P[1]);
                                                }
                                                if (this.P3Channel.Checked)
                                                {
                                                    this.chart1.Series[2].Points.AddXY((double)(-(double)this.chart1.Series[2].Points.Count), (double)_32Bytes_union.P[2]);
                                                }
                                                if (this.Q1Channel.Checked)
                                                {
                                                    this.chart1.Series[3].Points.AddXY((double)(-(double)this.chart1.Series[3].Points.Count), (double)_32Bytes_union.Q[0]);
                                                }
                                                if (this.Q2Channel.Checked)
                                                {
                                                    this.chart1.Series[4].Points.AddXY((double)(-(double)this.chart1.Series[4].Points.Count), (double)_32Bytes_union.Q[1]);
                                                }
                                                if (this.Q3Channel.Checked)
                                                {
                                                    this.chart1.Series[5].Points.AddXY((double)(-(double)this.chart1.Series[5].Points.Count), (double)_32Bytes_union.Q[2]);
                                                }
                                                if (this.SChannel.Checked)
                                                {
                                                    this.chart1.Series[6].Points.AddXY((double)(-(double)this.chart1.Series[6].Points.Count), (double)_32Bytes_union.S);
                                                }

                                                DateTime kk;
                                                string str = timestr;
                                                // If the parse fails, kk is DateTime.MinValue and
                                                // the label counts from there.
                                                DateTime.TryParse(str, out kk);
                                                int t;
                                                // Bit 15 is masked off first. For frame 23,
                                                // TendencyTU 0 gives 23 / 5 = 4 with integer
                                                // division, adding 4000 ms, and any other value adds
                                                // 23000 ms.
                                                if (this.TendencyTU == 0)
                                                    t = ((int)_32Bytes_union.PlayingFrame & 32767) / 5;
                                                else
                                                    t = ((int)_32Bytes_union.PlayingFrame & 32767);

                                                kk=kk.AddMilliseconds(1000*t);

                                                // Substring(2) drops the first two digits of the
                                                // four-digit year, leaving a two-digit year after
                                                // the prefix.
                                                str = labelstr + kk.ToString("yyyy-MM-dd HH:mm:ss").Substring(2);
                                                this.Rectextlabel.Text = str;

                                                if ((_32Bytes_union.PlayingFrame & 32768) == 0)
                                                {
                                                    if ((_32Bytes_union.Frames & 32768) == 0)
                                                    {
                                                        // This scales frame 0..Frames-1 onto the 0..1000
                                                        // slider. For example, frame 49 of 100 gives 49 / 99
                                                        // * 1000 = 494.9, rounded to 495. A result outside
                                                        // 0..1000 makes TrackBar throw, and PostToUi drops
                                                        // the rest of the frame.
                                                        this.trackBar1.Value = (int)Math.Round((float)((float)(_32Bytes_union.PlayingFrame & 32767) / (float)((_32Bytes_union.Frames & 32767) - 1) * 1000f));
                                                    }
                                                }
                                            }));
                                        break;
                                }                                
                            }
                            // The assembler is reset after every complete frame, whether or not it
                            // passed the CRC check.
                            this.Com_fillidx = 0;
                            this.framelength = 0;
                            this.bFilling = false;
                        }
                    }
                    num3++;
                }
            }
            catch (Exception)
            {
                // Any exception, such as a read from a port that has closed or a write past the
                // buffer, drops the partial frame.
                this.Com_fillidx = 0;
                this.framelength = 0;
                this.bFilling = false;
            }
        }

        /// <summary>
        /// Invoke from the form's own thread runs BackToRecordList at once, before the form closes.
        /// </summary>
        private void _3PPQTRENDRecBackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke(new EventHandler(this.BackToRecordList));
        }

        /// <summary>
        /// Each of the seven channel boxes sends its own command code, 0x7A40 up to 0x7A46 in the
        /// order P1, P2, P3, Q1, Q2, Q3, S. The value is 1 when the box is checked and 0 when it is
        /// not.
        /// </summary>
        private void P1Channel_Click(object sender, EventArgs e)
        {
            if (P1Channel.Checked)
            {
                MenuForm.ClickBtnCmd(0x7A40, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7A40, 0, serialPort1);
            }
        }

        private void P2Channel_Click(object sender, EventArgs e)
        {
            if (P2Channel.Checked)
            {
                MenuForm.ClickBtnCmd(0x7A41, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7A41, 0, serialPort1);
            }
        }

        private void P3Channel_Click(object sender, EventArgs e)
        {
            if (P3Channel.Checked)
            {
                MenuForm.ClickBtnCmd(0x7A42, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7A42, 0, serialPort1);
            }
        }

        private void Q1Channel_Click(object sender, EventArgs e)
        {
            if (Q1Channel.Checked)
            {
                MenuForm.ClickBtnCmd(0x7A43, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7A43, 0, serialPort1);
            }
        }

        private void Q2Channel_Click(object sender, EventArgs e)
        {
            if (Q2Channel.Checked)
            {
                MenuForm.ClickBtnCmd(0x7A44, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7A44, 0, serialPort1);
            }
        }

        private void Q3Channel_Click(object sender, EventArgs e)
        {
            if (Q3Channel.Checked)
            {
                MenuForm.ClickBtnCmd(0x7A45, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7A45, 0, serialPort1);
            }
        }

        private void SChannel_Click(object sender, EventArgs e)
        {
            if (SChannel.Checked)
            {
                MenuForm.ClickBtnCmd(0x7A46, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7A46, 0, serialPort1);
            }
        }

        /// <summary>
        /// The button's ForeColor holds the replay state: black means idle and red means running.
        /// Starting sends 1, makes this button red and the other black, and clears all seven series
        /// so the new replay draws from X = 0. Clicking while red sends 0.
        /// </summary>
        private void forwardbutton_Click(object sender, EventArgs e)
        {
            if (this.forwardbutton.ForeColor == Color.Black)
            {
                MenuForm.ClickBtnCmd(0x5B01, 1, serialPort1);
                this.forwardbutton.ForeColor = Color.Red;
                this.backwardbutton.ForeColor = Color.Black;
                this.chart1.Series[0].Points.Clear();
                this.chart1.Series[1].Points.Clear();
                this.chart1.Series[2].Points.Clear();
                this.chart1.Series[3].Points.Clear();
                this.chart1.Series[4].Points.Clear();
                this.chart1.Series[5].Points.Clear();
                this.chart1.Series[6].Points.Clear();
            }
            else
            {
                MenuForm.ClickBtnCmd(0x5B01, 0, serialPort1);
                this.forwardbutton.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Same as forwardbutton_Click with code 0x5B02, so only one direction can be red at a
        /// time.
        /// </summary>
        private void backwardbutton_Click(object sender, EventArgs e)
        {
            if (this.backwardbutton.ForeColor == Color.Black)
            {
                MenuForm.ClickBtnCmd(0x5B02, 1, serialPort1);
                this.forwardbutton.ForeColor = Color.Black;
                this.backwardbutton.ForeColor = Color.Red;
                this.chart1.Series[0].Points.Clear();
                this.chart1.Series[1].Points.Clear();
                this.chart1.Series[2].Points.Clear();
                this.chart1.Series[3].Points.Clear();
                this.chart1.Series[4].Points.Clear();
                this.chart1.Series[5].Points.Clear();
                this.chart1.Series[6].Points.Clear();
            }
            else
            {
                MenuForm.ClickBtnCmd(0x5B02, 0, serialPort1);
                this.backwardbutton.ForeColor = Color.Black;
            }
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // The slider range is 0 to 1000, so the conversion to ushort always fits. The device
            // gets the position in the same units the data frames use to set it.
            ushort val = Convert.ToUInt16((int)this.trackBar1.Value);
            MenuForm.ClickBtnCmd(0x5B10, val, this.serialPort1);
        }

        /// <summary>
        /// The timers and the serial port were created with components, so disposing the container
        /// disposes them as well.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The series order P1, P2, P3, Q1, Q2, Q3, ΣS gives indices 0 to 6, which the click and
        /// data handlers use directly. ΣS is drawn on the secondary Y axis, the slider's maximum is
        /// 1000, and the constructor replaces both axis titles set here.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            Series series2 = new Series();
            Series series3 = new Series();
            Series series4 = new Series();
            Series series5 = new Series();
            Series series6 = new Series();
            Series series7 = new Series();
            chart1 = new Chart();
            SChannel = new CheckBox();
            Q3Channel = new CheckBox();
            Q2Channel = new CheckBox();
            Q1Channel = new CheckBox();
            P3Channel = new CheckBox();
            P2Channel = new CheckBox();
            P1Channel = new CheckBox();
            comboBox1 = new ComboBox();
            ComRcvTimer = new Timer(components);
            ConnectTimer = new Timer(components);
            serialPort1 = new SerialPort(components);
            backwardbutton = new Button();
            forwardbutton = new Button();
            Rectextlabel = new Label();
            trackBar1 = new TrackBar();
            ((ISupportInitialize)chart1).BeginInit();
            ((ISupportInitialize)trackBar1).BeginInit();
            SuspendLayout();
            // 
            // chart1
            // 
            chartArea1.AxisX.Enabled = AxisEnabled.False;
            chartArea1.AxisX2.Enabled = AxisEnabled.False;
            chartArea1.AxisY.Enabled = AxisEnabled.True;
            chartArea1.AxisY.Title = "err/W";
            chartArea1.AxisY2.Enabled = AxisEnabled.True;
            chartArea1.AxisY2.Title = "err/W";
            chartArea1.Name = "ChartArea1";
            chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            chart1.Legends.Add(legend1);
            chart1.Location = new Point(12, 46);
            chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Line;
            series1.Color = Color.FromArgb(255, 128, 0);
            series1.Legend = "Legend1";
            series1.Name = "P1";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = SeriesChartType.Line;
            series2.Color = Color.Green;
            series2.Legend = "Legend1";
            series2.Name = "P2";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = SeriesChartType.Line;
            series3.Color = Color.Red;
            series3.Legend = "Legend1";
            series3.Name = "P3";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = SeriesChartType.Line;
            series4.Color = Color.Yellow;
            series4.Legend = "Legend1";
            series4.Name = "Q1";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = SeriesChartType.Line;
            series5.Color = Color.Lime;
            series5.Legend = "Legend1";
            series5.Name = "Q2";
            series6.ChartArea = "ChartArea1";
            series6.ChartType = SeriesChartType.Line;
            series6.Color = Color.Magenta;
            series6.Legend = "Legend1";
            series6.Name = "Q3";
            series7.ChartArea = "ChartArea1";
            series7.ChartType = SeriesChartType.Line;
            series7.Color = Color.Blue;
            series7.Legend = "Legend1";
            series7.Name = "ΣS";
            series7.YAxisType = AxisType.Secondary;
            chart1.Series.Add(series1);
            chart1.Series.Add(series2);
            chart1.Series.Add(series3);
            chart1.Series.Add(series4);
            chart1.Series.Add(series5);
            chart1.Series.Add(series6);
            chart1.Series.Add(series7);
            chart1.Size = new Size(740, 337);
            chart1.TabIndex = 398;
            // 
            // SChannel
            // 
            SChannel.AutoSize = true;
            SChannel.BackColor = Color.Black;
            SChannel.ForeColor = Color.Blue;
            SChannel.Location = new Point(773, 352);
            SChannel.Name = "SChannel";
            SChannel.Size = new Size(42, 16);
            SChannel.TabIndex = 397;
            SChannel.Text = "ΣS";
            SChannel.UseVisualStyleBackColor = false;
            SChannel.Click += new EventHandler(SChannel_Click);
            // 
            // Q3Channel
            // 
            Q3Channel.AutoSize = true;
            Q3Channel.BackColor = Color.Black;
            Q3Channel.ForeColor = Color.Magenta;
            Q3Channel.Location = new Point(773, 301);
            Q3Channel.Name = "Q3Channel";
            Q3Channel.Size = new Size(36, 16);
            Q3Channel.TabIndex = 396;
            Q3Channel.Text = "Q3";
            Q3Channel.UseVisualStyleBackColor = false;
            Q3Channel.Click += new EventHandler(Q3Channel_Click);
            // 
            // Q2Channel
            // 
            Q2Channel.AutoSize = true;
            Q2Channel.BackColor = Color.Black;
            Q2Channel.ForeColor = Color.Lime;
            Q2Channel.Location = new Point(773, 250);
            Q2Channel.Name = "Q2Channel";
            Q2Channel.Size = new Size(36, 16);
            Q2Channel.TabIndex = 395;
            Q2Channel.Text = "Q2";
            Q2Channel.UseVisualStyleBackColor = false;
            Q2Channel.Click += new EventHandler(Q2Channel_Click);
            // 
            // Q1Channel
            // 
            Q1Channel.AutoSize = true;
            Q1Channel.BackColor = Color.Black;
            Q1Channel.ForeColor = Color.Yellow;
            Q1Channel.Location = new Point(773, 199);
            Q1Channel.Name = "Q1Channel";
            Q1Channel.Size = new Size(36, 16);
            Q1Channel.TabIndex = 394;
            Q1Channel.Text = "Q1";
            Q1Channel.UseVisualStyleBackColor = false;
            Q1Channel.Click += new EventHandler(Q1Channel_Click);
            // 
            // P3Channel
            // 
            P3Channel.AutoSize = true;
            P3Channel.BackColor = Color.Black;
            P3Channel.ForeColor = Color.Red;
            P3Channel.Location = new Point(773, 148);
            P3Channel.Name = "P3Channel";
            P3Channel.Size = new Size(36, 16);
            P3Channel.TabIndex = 393;
            P3Channel.Text = "P3";
            P3Channel.UseVisualStyleBackColor = false;
            P3Channel.Click += new EventHandler(P3Channel_Click);
            // 
            // P2Channel
            // 
            P2Channel.AutoSize = true;
            P2Channel.BackColor = Color.Black;
            P2Channel.ForeColor = Color.Green;
            P2Channel.Location = new Point(773, 97);
            P2Channel.Name = "P2Channel";
            P2Channel.Size = new Size(36, 16);
            P2Channel.TabIndex = 392;
            P2Channel.Text = "P2";
            P2Channel.UseVisualStyleBackColor = false;
            P2Channel.Click += new EventHandler(P2Channel_Click);
            // 
            // P1Channel
            // 
            P1Channel.AutoSize = true;
            P1Channel.BackColor = Color.Black;
            P1Channel.ForeColor = Color.FromArgb(255, 128, 0);
            P1Channel.Location = new Point(773, 46);
            P1Channel.Name = "P1Channel";
            P1Channel.Size = new Size(36, 16);
            P1Channel.TabIndex = 391;
            P1Channel.Text = "P1";
            P1Channel.UseVisualStyleBackColor = false;
            P1Channel.Click += new EventHandler(P1Channel_Click);
            // 
            // comboBox1
            // 
            comboBox1.DropDownStyle = ComboBoxStyle.Simple;
            comboBox1.FormattingEnabled = true;
            comboBox1.Items.AddRange(new object[] { "10T", "Sec" });
            comboBox1.Location = new Point(12, 12);
            comboBox1.Name = "comboBox1";
            comboBox1.Size = new Size(67, 20);
            comboBox1.TabIndex = 388;
            // 
            // ComRcvTimer
            // 
            ComRcvTimer.Tick += new EventHandler(ComRcvTimer_Tick);
            // 
            // ConnectTimer
            // 
            ConnectTimer.Interval = 2500;
            ConnectTimer.Tick += new EventHandler(ConnectTimer_Tick);
            // 
            // serialPort1
            // 
            serialPort1.BaudRate = 115200;
            serialPort1.WriteBufferSize = 256;
            serialPort1.WriteTimeout = 200;
            serialPort1.DataReceived += new SerialDataReceivedEventHandler(serialPort1_DataReceived);
            // 
            // backwardbutton
            // 
            backwardbutton.BackColor = Color.White;
            backwardbutton.FlatAppearance.BorderColor = Color.Black;
            backwardbutton.FlatAppearance.BorderSize = 2;
            backwardbutton.FlatAppearance.MouseOverBackColor = Color.Aqua;
            backwardbutton.FlatStyle = FlatStyle.Flat;
            backwardbutton.ForeColor = Color.Black;
            backwardbutton.Location = new Point(396, 442);
            backwardbutton.Name = "backwardbutton";
            backwardbutton.Size = new Size(122, 26);
            backwardbutton.TabIndex = 427;
            backwardbutton.UseVisualStyleBackColor = false;
            backwardbutton.Click += new EventHandler(backwardbutton_Click);
            // 
            // forwardbutton
            // 
            forwardbutton.BackColor = Color.White;
            forwardbutton.FlatAppearance.BorderColor = Color.Black;
            forwardbutton.FlatAppearance.BorderSize = 2;
            forwardbutton.FlatAppearance.MouseOverBackColor = Color.Aqua;
            forwardbutton.FlatStyle = FlatStyle.Flat;
            forwardbutton.ForeColor = Color.Black;
            forwardbutton.Location = new Point(268, 442);
            forwardbutton.Name = "forwardbutton";
            forwardbutton.Size = new Size(122, 26);
            forwardbutton.TabIndex = 426;
            forwardbutton.UseVisualStyleBackColor = false;
            forwardbutton.Click += new EventHandler(forwardbutton_Click);
            // 
            // Rectextlabel
            // 
            Rectextlabel.AutoSize = true;
            Rectextlabel.Location = new Point(440, 17);
            Rectextlabel.Name = "Rectextlabel";
            Rectextlabel.Size = new Size(11, 12);
            Rectextlabel.TabIndex = 428;
            Rectextlabel.Text = "@";
            // 
            // trackBar1
            // 
            trackBar1.Location = new Point(268, 391);
            trackBar1.Maximum = 1000;
            trackBar1.Name = "trackBar1";
            trackBar1.Size = new Size(250, 45);
            trackBar1.TabIndex = 429;
            trackBar1.TickStyle = TickStyle.None;
            trackBar1.Scroll += new EventHandler(trackBar1_Scroll);
            // 
            // _3PPQTRENDRecBackForm
            // 
            AutoScaleDimensions = new SizeF(6F, 12F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.DarkGoldenrod;
            ClientSize = new Size(821, 484);
            Controls.Add(trackBar1);
            Controls.Add(Rectextlabel);
            Controls.Add(backwardbutton);
            Controls.Add(forwardbutton);
            Controls.Add(chart1);
            Controls.Add(SChannel);
            Controls.Add(Q3Channel);
            Controls.Add(Q2Channel);
            Controls.Add(Q1Channel);
            Controls.Add(P3Channel);
            Controls.Add(P2Channel);
            Controls.Add(P1Channel);
            Controls.Add(comboBox1);
            Name = "_3PPQTRENDRecBackForm";
            FormClosing += new FormClosingEventHandler(_3PPQTRENDRecBackForm_FormClosing);
            ((ISupportInitialize)chart1).EndInit();
            ((ISupportInitialize)trackBar1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Tells the device to go back, then sets RecbackForm's flag so that form can take over
        /// again. If the send fails, only the child error flag is set. The finally block always
        /// stops the keep-alive timer and disposes this form.
        /// </summary>
        private void BackToRecordList(object a, EventArgs b)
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
            finally
            {
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                this.Dispose();
            }
        }

        /// <summary>
        /// True once both header bytes have been seen. From then on every byte is stored until the
        /// frame length is reached.
        /// </summary>
        public bool bFilling;
        /// <summary>
        /// The next write index in Com_dataframe. It also counts the bytes received so far in the
        /// current frame.
        /// </summary>
        public short Com_fillidx;
        public byte[] Com_dataframe;
        public double ADE9000_VOLMIN;
        public double ADE9000_CURMIN;
        public bool first;
        public byte recflag;
        /// <summary>
        /// The start time of the record, parsed again for every 37-byte frame to build the label
        /// time.
        /// </summary>
        public string timestr;
        public string labelstr;
        /// <summary>
        /// 255 until the first 14-byte frame arrives, then the time-unit byte from that frame.
        /// </summary>
        public byte TendencyTU;

        /// <summary>
        /// Series indices 0 to 6 in chart1 match the seven check boxes below in the order they are
        /// declared, from the bottom one upward.
        /// </summary>
        private Chart chart1;
        private CheckBox SChannel;
        private CheckBox Q3Channel;
        private CheckBox Q2Channel;
        private CheckBox Q1Channel;
        private CheckBox P3Channel;
        private CheckBox P2Channel;
        private CheckBox P1Channel;
        private ComboBox comboBox1;
        private Timer ComRcvTimer;
        private Timer ConnectTimer;
        private SerialPort serialPort1;
        private Button backwardbutton;
        private Button forwardbutton;
        private Label Rectextlabel;
        private TrackBar trackBar1;

        private IContainer components;
    }
}
