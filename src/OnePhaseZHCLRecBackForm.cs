/*
 * Replays a recording from an instrument over a serial port. The constructor opens the port named
 * by MenuForm.ComStr, labels the form from the RecbackForm slot that was chosen, and starts a
 * keep-alive timer. serialPort1_DataReceived builds frames from incoming bytes on a worker thread
 * and checks each one with CRC_8. It posts 97-byte measurement frames and 7-byte position frames
 * to the UI thread, where BytesTOStruct maps the payload onto _92Bytes_union or _2Bytes_union and
 * the labels, vector picture and track bar are updated. The receive fields framelength, bFilling,
 * Com_fillidx and Com_dataframe are shared by that handler, ComRcvTimer_Tick and the catch block,
 * and each of these clears them. The buttons and track bar send playback commands through
 * MenuForm.ClickBtnCmd, and closing the form sends MenuForm.BackCmd before disposing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;
using ScottPlot;

namespace DALMETRA
{
    public partial class OnePhaseZHCLRecBackForm : Form
    {
        /// <summary>
        /// Total frame length in bytes, read from header bytes 2 and 3 once four bytes are stored;
        /// it stays 0 until then, so the completion test cannot match early.
        /// </summary>
        public short framelength = 0;
        /// <summary>
        /// True once both header bytes have matched; after that every byte is stored unchecked
        /// until the frame is complete.
        /// </summary>
        public bool bFilling = false;
        /// <summary>
        /// Next write index into Com_dataframe, which is also the count of bytes held for the
        /// current frame.
        /// </summary>
        public short Com_fillidx = 0;
        /// <summary>
        /// Holds one frame; writing past 1024 bytes throws, and the handler's catch then clears the
        /// receive state.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024];
        /// <summary>
        /// Defaults only: each 97-byte frame overwrites both thresholds with the VOLMIN and CURMIN
        /// it carries before they are used.
        /// </summary>
        public double ADE9000_VOLMIN = 2.0f;	//小于2V的电压不计算角度等
        public double ADE9000_CURMIN = 8.0f;	//小于8mA的电流不计算角度等
        public bool first = false;
        /// <summary>
        /// Recording start time from the chosen RecbackForm slot; each measurement frame adds its
        /// playback offset to it.
        /// </summary>
        public string timestr = "";
        /// <summary>
        /// Prefix placed before the time shown in Rectextlabel.
        /// </summary>
        public string labelstr = "";

        /// <summary>
        /// The form is set up only when the port opens; MenuForm.CHINESEorENGLISH picks the texts
        /// and RecbackForm.pressbuttonNO picks the recording name and start time.
        /// </summary>
        public OnePhaseZHCLRecBackForm()
        {
            InitializeComponent();
            if (!serialPort1.IsOpen)
            {
                serialPort1.PortName = MenuForm.ComStr;
                serialPort1.Open();
                if (serialPort1.IsOpen)
                {
                    try
                    {
                        // Bytes left over from before this form opened are dropped so they are not
                        // parsed as part of the first frame.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        // With the designer's 2500 ms interval, ConnectTimer sends a connection
                        // test on each tick while the form is open.
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            this.labelstr = "录制@ ";
                            // A pressbuttonNO outside 0 to 4 leaves Rectextlabel at its designer
                            // text and timestr empty, so the time shown later comes from a failed
                            // parse.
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

                            this.Text = "单相综合回放";
                            this.forwardbutton.Text = "向前回放";
                            this.backwardbutton.Text = "向后回放";
                            // Item order matters: SelectedIndex is set from the channel number in
                            // each frame, so item 0 must be channel 1.
                            this.comboBox1.Items.Add("通道1");
                            this.comboBox1.Items.Add("通道2");
                            this.comboBox1.Items.Add("通道3");
                            this.APhaselabel.Text = "基波";
                            this.BPhaselabel.Text = "全波";
                        }
                        else
                        {
                            this.labelstr = "Rec@ ";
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
                            this.Text = "Single-phase Synthesis Replay";
                            this.forwardbutton.Text = "Forward replay";
                            this.backwardbutton.Text = "Backward replay";
                            this.comboBox1.Items.Add("CH1");
                            this.comboBox1.Items.Add("CH2");
                            this.comboBox1.Items.Add("CH3");
                            this.APhaselabel.Text = "F";
                            this.BPhaselabel.Text = "T";
                        }
                    }
                    catch (Exception)
                    {
                        // Any failure while preparing the form is flagged to MenuForm, and this
                        // form disposes itself.
                        MenuForm.ChildFormErrorFlag = true;
                        ConnectTimer.Stop();
                        ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        this.Dispose();
                    }
                }
            }
        }

        private void OnePhaseZHCLRecBackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The close steps run on the UI thread: send BackCmd to the instrument, set
            // RecbackForm.RecBackFormFlag, then stop the keep-alive timer and dispose.
            this.Invoke(new EventHandler(delegate
            {
                try
                {
                    MenuForm.BackCmd(serialPort1);
                    RecbackForm.RecBackFormFlag = true;
                }
                catch (Exception)
                {
                    // A failed send is only flagged; the timer is still stopped and the form
                    // disposed below.
                    MenuForm.ChildFormErrorFlag = true;
                }
                //两个子窗口要关闭自身
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                this.Dispose();
            }));
        }

        //收到的帧长度发生异常，就复位帧长度和计数器，源自定时器溢出中断
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            // Fires when a started frame has not completed within one ComRcvTimer interval, left
            // at the WinForms default of 100 ms; clearing these fields makes the next byte be
            // tested as a new frame start.
            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;
            ComRcvTimer.Stop();
            ComRcvTimer.Enabled = false;
        }

        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            //向主机发送连接测试命令
            try
            {
                // A write failure closes the port, flags MenuForm and disposes the form, which
                // also ends further ticks.
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }

        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes from offset into unmanaged memory and reads them back
        /// as a boxed struct; it returns null only when the whole array is shorter than the struct.
        /// Callers pass offset 4 to skip the two header bytes and the two length bytes.
        /// </summary>
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            //得到结构体的大小 
            int size = Marshal.SizeOf(type);
            //byte数组长度小于结构体的大小 
            if (size > bytes.Length)
            {
                //返回空 
                return null;
            }
            //分配结构体大小的内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将byte数组拷到分配好的内存空间 
            Marshal.Copy(bytes, offset, structPtr, size);
            //将内存空间转换为目标结构体 
            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间 
            Marshal.FreeHGlobal(structPtr);
            //返回结构体 
            return obj;
        }

        /// <summary>
        /// Pack = 1 means no padding: 4 bytes of channel and reserve, 21 floats (84 bytes) and two
        /// UInt16 (4 bytes) make 92, and with 4 header bytes and 1 CRC byte that gives the 97-byte
        /// frame.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct _92Bytes_union
        {
            /// <summary>
            /// Used as comboBox1's SelectedIndex, so it must be below the three items the
            /// constructor adds.
            /// </summary>
            public UInt16 Channel_1P;
            public byte reserve1;
            public byte reserve2;   //2/4字节对齐
            public float Va;
            public float Vf;
            public float Ia_ma;
            public float If_ma;

            public float Ia_ma4;  //中性线
            public float If_ma4;
            public float watta_w;
            public float wattf_w;

            public float vaa_va;
            public float vaf_va;
            public float vara_var;
            public float varf_var;

            public float angles;
            public float pf;	  //cosθ
            public float fpf;	  //cosθ
            public float f;

            public float thdv;
            public float thdi;

            public float temperature;

            /// <summary>
            /// Sent with every frame; these replace ADE9000_VOLMIN and ADE9000_CURMIN.
            /// </summary>
            public float VOLMIN;
            public float CURMIN;

            /// <summary>
            /// The low 15 bits hold a position or count; bit 15 is a flag that is tested before the
            /// track bar is moved.
            /// </summary>
            public UInt16 PlayingFrame;
            public UInt16 Frames;
        }

        /// <summary>
        /// Payload of a 7-byte frame: 4 header bytes, this 2-byte position and 1 CRC byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Pack = 1)]
        public struct _2Bytes_union
        {
            public UInt16 PlayingFrame;
        }

        /// <summary>
        /// Runs on a serial worker thread and reads only the bytes counted by BytesToRead; the
        /// receive fields carry a partial frame over to the next call.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int RcvLen = serialPort1.BytesToRead;
            byte checksum;
            byte retransmitbyte;
            // Only its low byte (0x7D) and high byte (0x00) are used, as the two bytes that open
            // every frame.
            UInt16 crc16init = 0x7d;	//校验值
            try
            {
                for (int i = 0; i < RcvLen; i++)
                {
                    if (serialPort1.IsOpen == false)
                        return;
                    retransmitbyte = (byte)serialPort1.ReadByte();
                    // Header search: byte 0 must be 0x7D and byte 1 must be 0x00. Any other byte
                    // drops the index back to 0, so a frame is recognised only when both bytes
                    // arrive in a row.
                    if (bFilling == false)
                    {
                        if ((retransmitbyte == (byte)crc16init) && (Com_fillidx == 0))
                        {
                            Com_dataframe[Com_fillidx++] = retransmitbyte;
                            // ComRcvTimer is restarted on the UI thread at each header byte; the
                            // rest of the frame must arrive before it fires.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if ((retransmitbyte == (byte)(crc16init >> 8)) && (Com_fillidx == 1))
                        {
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = retransmitbyte;
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else
                            Com_fillidx = 0;
                    }
                    else
                    {
                        Com_dataframe[Com_fillidx++] = retransmitbyte;
                        // Bytes 2 and 3 are the little-endian total length, counting header and
                        // CRC; for example, 0x61 then 0x00 gives 97.
                        if (Com_fillidx == 4)
                            framelength = (short)((Com_dataframe[2] | (Com_dataframe[3] << 8)));
                        // Before index 4, framelength is still 0, and the index is already at
                        // least 3, so this cannot match early.
                        if (framelength == Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // The CRC covers the whole frame including its last byte, and a result
                            // of 0 is taken as a good frame.
                            checksum = CRC_8.CRC8(Com_dataframe, framelength);
                            if (checksum == 0)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // Only lengths 97 and 7 are acted on; any other good frame is
                                // dropped, and the state is cleared below.
                                switch (framelength)
                                {
                                    case 97:    //92bytes
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            object measuredataobject = BytesTOStruct(frame, typeof(_92Bytes_union), 4);
                                            _92Bytes_union measuredata = (_92Bytes_union)measuredataobject;

                                            // The new thresholds are taken before any of the
                                            // blanking tests below use them.
                                            ADE9000_VOLMIN = measuredata.VOLMIN;
                                            ADE9000_CURMIN = measuredata.CURMIN;
                                            this.comboBox1.SelectedIndex = measuredata.Channel_1P;
                                            // Frequency is hidden when the voltage is at or below
                                            // VOLMIN.
                                            if (measuredata.Va <= ADE9000_VOLMIN)
                                                flabel1.Text = "";
                                            else
                                                flabel1.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(measuredata.f)) + "Hz";
                                            // Currents arrive in mA and are shown divided by 1000;
                                            // the f fields go to the first column and the a fields
                                            // to the second.
                                            MenuForm.overloadingResetData.ResetData(I1label, measuredata.If_ma / 1000.0f, 2);
                                            MenuForm.overloadingResetData.ResetData(I2label, measuredata.Ia_ma / 1000.0f, 2);
                                            MenuForm.overloadingResetData.ResetData(U1label, measuredata.Vf, 1);
                                            MenuForm.overloadingResetData.ResetData(U2label, measuredata.Va, 1);

                                            thdvlabel1.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(measuredata.thdv)) + "%";
                                            thdilabel1.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(measuredata.thdi)) + "%";
                                            MenuForm.overloadingResetData.ResetData(I4label1, measuredata.Ia_ma4 / 1000.0f, 2);
                                            Templabel1.Text = String.Format("{0:#,##0.00}", Convert.ToDouble(measuredata.temperature)) + "℃";

                                            // The angle is shown only when the voltage is above
                                            // VOLMIN and the current is above CURMIN.
                                            if ((measuredata.Va <= ADE9000_VOLMIN) || ((measuredata.Ia_ma) <= ADE9000_CURMIN))
                                                angleslabel1.Text = "";
                                            else
                                                angleslabel1.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(measuredata.angles)) + "°";

                                            // Apparent power times 1000 is compared with VOLMIN
                                            // times CURMIN; with 2 and 8 the cut-off is 16, so
                                            // 0.010 VA hides the value and 0.020 VA shows it.
                                            if ((measuredata.vaf_va * 1000) <= (ADE9000_VOLMIN * ADE9000_CURMIN))
                                                coslabel1.Text = "";
                                            else
                                                coslabel1.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(measuredata.fpf));

                                            if ((measuredata.vaa_va * 1000) <= (ADE9000_VOLMIN * ADE9000_CURMIN))
                                                coslabel2.Text = "";
                                            else
                                                coslabel2.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(measuredata.pf));

                                            MenuForm.overloadingResetData.ResetData(P1label, measuredata.wattf_w, 3);
                                            MenuForm.overloadingResetData.ResetData(P2label, measuredata.watta_w, 3);
                                            MenuForm.overloadingResetData.ResetData(Q1label, measuredata.varf_var, 4);
                                            MenuForm.overloadingResetData.ResetData(Q2label, measuredata.vara_var, 4);
                                            MenuForm.overloadingResetData.ResetData(S1label, measuredata.vaf_va, 5);
                                            MenuForm.overloadingResetData.ResetData(S2label, measuredata.vaa_va, 5);

                                            DateTime dt;
                                            string str = timestr;
                                            // If timestr does not parse, dt stays
                                            // DateTime.MinValue and the offset is added to that.
                                            DateTime.TryParse(str, out dt);
                                            // Each unit in the low 15 bits of PlayingFrame adds
                                            // one second; for example, 90 adds 90 s to the start
                                            // time.
                                            dt = dt.AddMilliseconds((double)(measuredata.PlayingFrame & 32767) * 1000);
                                            // Substring(2) drops the century digits, leaving
                                            // yy-MM-dd HH:mm:ss.
                                            str = this.labelstr + dt.ToString("yyyy-MM-dd HH:mm:ss").Substring(2);
                                            Rectextlabel.Text = str;
                                            // The bar moves only when bit 15 is clear in both
                                            // counts. Position = played / (Frames - 1) * 1000, so
                                            // 50 of 101 frames gives 50 / 100 * 1000 = 500. To
                                            // land in the bar's 0 to 1000 range, Frames must be at
                                            // least 2 and PlayingFrame below it.
                                            if (((measuredata.PlayingFrame & 32768) == 0) && ((measuredata.Frames & 32768) == 0))
                                                trackBar1.Value = (int)Math.Round((float)(measuredata.PlayingFrame & 32767) / (float)((measuredata.Frames & 32767) - 1) * 1000);

                                            // The scale is computed on the picture box with the
                                            // same numeric arguments that the draw call then uses
                                            // for the fundamental voltage and current vectors.
                                            MenuForm.CulVectorScale(VectorpictureBox, 25, 25, 100);
                                            MenuForm.DrawVector_1P(VectorpictureBox, measuredata.Vf, measuredata.If_ma, measuredata.angles, 25, 25, 100);
                                        }));
                                        break;
                                    case 7:
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            object measuredataobject = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                            _2Bytes_union measuredata = (_2Bytes_union)measuredataobject;
                                            // Position 0 puts the bar at the start; any other
                                            // position puts it at the end.
                                            if ((measuredata.PlayingFrame & 32768) == 0)
                                            {
                                                //录波已经结束
                                                if ((measuredata.PlayingFrame & 32767) == 0)
                                                {
                                                    trackBar1.Value = 0;
                                                }
                                                else
                                                    trackBar1.Value = 1000;
                                            }
                                            // Both buttons go back to black, which the click
                                            // handlers read as not playing, so the next click
                                            // starts playback again.
                                            forwardbutton.ForeColor = Color.Black;
                                            backwardbutton.ForeColor = Color.Black;
                                        }));
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // Cleared after every complete frame, whether its CRC passed or not.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any failure, such as an index past the buffer or a closed port, discards the
                // partial frame.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }

        //向前回放录波
        private void forwardbutton_Click(object sender, EventArgs e)
        {
            // The button's ForeColor holds the play state: black is idle and red is playing. The
            // command sends 1 to start and 0 to stop.
            if (forwardbutton.ForeColor == Color.Black)
            {
                MenuForm.ClickBtnCmd(23297, 1, serialPort1);
                forwardbutton.ForeColor = Color.Red;
                // Only one direction is shown as active, so the other button is set back to black.
                backwardbutton.ForeColor = Color.Black;
            }
            else
            {
                MenuForm.ClickBtnCmd(23297, 0, serialPort1);
                forwardbutton.ForeColor = Color.Black;
            }
        }
        //向后回放录波
        private void backwardbutton_Click(object sender, EventArgs e)
        {
            if (backwardbutton.ForeColor == Color.Black)
            {
                // Works like the forward button with code 23298; starting here clears the forward
                // button's red.
                MenuForm.ClickBtnCmd(23298, 1, serialPort1);
                forwardbutton.ForeColor = Color.Black;
                backwardbutton.ForeColor = Color.Red;
            }
            else
            {
                MenuForm.ClickBtnCmd(23298, 0, serialPort1);
                backwardbutton.ForeColor = Color.Black;
            }
        }
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // Sends the bar value, 0 to 1000 by the designer's Maximum, as the position command.
            // Scroll is raised only by user input, so bar moves made by incoming frames are not
            // sent back.
            UInt16 buf = Convert.ToUInt16(trackBar1.Value);
            MenuForm.ClickBtnCmd(23312, buf, serialPort1);
        }

    }
}
