/*
 * Replays a recorded single-phase trend from the device over the serial port chosen in MenuForm.
 * The constructor opens the port, starts ConnectTimer for periodic connection tests, and sets the
 * localized texts and the recording name and start time chosen in RecbackForm.
 * serialPort1_DataReceived builds frames one byte at a time into Com_dataframe, sharing bFilling,
 * Com_fillidx and framelength with ComRcvTimer_Tick, which clears them when a frame stalls. Frames
 * with a valid checksum reach the UI thread: 7-byte replies move the track bar and release the
 * buttons, and 41-byte records add chart points and update the labels. The buttons and the track
 * bar send play commands, and closing sends the back command.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DALMETRA
{
    public partial class OnePhaseTRENDRecBackForm : Form
    {
        /// <summary>
        /// Connect 时接收返回的数据
        /// </summary>
        public struct _2Bytes_union
        {
            /// <summary>
            /// Marshaled from offset 4 of a 7-byte frame: 4 bytes of header and length, these 2
            /// bytes, then one remaining byte. Bit 15 is tested apart from the low 15 bits.
            /// </summary>
            public UInt16 PlayingFrame;
        };

        /// <summary>
        /// PMSG—StartRec 时接收返回的数据
        /// </summary>
        public struct _36Bytes_union
        {
            /// <summary>
            /// The field order and types must match the payload bytes, because BytesTOStruct maps
            /// them in sequence: 2+2 bytes, seven 4-byte floats, then 2+2 bytes, 36 in all. The
            /// 41-byte frame is 4 bytes of header and length, these 36, and one remaining byte.
            /// </summary>
            public UInt16 WaveFormCh_1P;
            public UInt16 TrendTimeUnit;
                        
            public Single V;//电压有效值
            public Single I_ma;//电流有效值RMS，mA
            public Single In;//I_N中性线电流，mA
            public Single thdv;//电压总畸变率
            public Single thdi;//电流总畸变率                       
            public Single pF;//功率因数
            public Single temperature;//温度            
            public UInt16 PlayingFrame;//播放帧数
            public UInt16 Frames;//帧数   
        };
        /// <summary>
        /// 构造函数
        /// </summary>
        public OnePhaseTRENDRecBackForm()
        {
            InitializeComponent();

            // The port is opened only here. Every later command and every received byte goes
            // through this one serialPort1.
            if (!serialPort1.IsOpen)
            {
                try
                {
                    serialPort1.PortName = MenuForm.ComStr;
                    serialPort1.Open();
                }
                catch (Exception)
                {
                    // On failure the parent menu is told to show again and this form disposes
                    // itself. IsOpen stays false, so the setup below is skipped.
                    MenuForm.ChildFormErrorFlag = true;
                    ConnectTimer.Stop();
                    ConnectTimer.Enabled = false;
                    MenuForm.MenuFormFlag = true;//通知父窗口显示menuform
                    this.Dispose();
                }
                if (serialPort1.IsOpen)
                {
                    try
                    {                        
                        // Dropping stale bytes keeps leftovers from an earlier session from being
                        // taken as the start of a frame.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        // Every 2500 ms ConnectTimer_Tick sends a connection test. A failed test
                        // closes the form.
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();

                        /*切换语言文件*/
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            // Kept so that each 41-byte record can rebuild Rectextlabel with the
                            // same prefix.
                            labelstr = "录制@ ";
                            // Selects one of five recordings. A value outside 0–4 leaves the label
                            // at "@" and timestr empty, and then the parsed start time is
                            // DateTime.MinValue.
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

                            this.Text = "单相VI趋势图回放";
                            forwardbutton.Text = "向前回放";
                            backwardbutton.Text = "向后回放";

                            /*通道*/
                            ChannelcomboBox.Items.Add("通道1");
                            ChannelcomboBox.Items.Add("通道2");
                            ChannelcomboBox.Items.Add("通道3");
                            /*y轴*/
                            uichart.ChartAreas[0].AxisY.Title = "电压/V";
                            uichart.ChartAreas[0].AxisY2.Title = "电流/A";                            
                            thdchart.ChartAreas[0].AxisY.Title = "畸变率/%";
                            thdchart.ChartAreas[0].AxisY2.Title = "畸变率/%";                          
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

                            this.Text = "Single-phase VI Trend Replay";
                            forwardbutton.Text = "Forward replay";
                            backwardbutton.Text = "Backward replay";

                            /*通道*/
                            ChannelcomboBox.Items.Add("CH1");
                            ChannelcomboBox.Items.Add("CH2");
                            ChannelcomboBox.Items.Add("CH3");
                            /*y轴*/
                            uichart.ChartAreas[0].AxisY.Title = "Voltage/V";
                            uichart.ChartAreas[0].AxisY2.Title = "Current/A";
                            thdchart.ChartAreas[0].AxisY.Title = "畸变率/%";
                            thdchart.ChartAreas[0].AxisY2.Title = "畸变率/%";
                        }
                    }
                    catch (Exception)
                    {                     
                        MenuForm.ChildFormErrorFlag = true;
                        ConnectTimer.Stop();
                        ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;//通知父窗口显示menuform
                        this.Dispose();
                    }
                }
            }
        }        

        /// <summary>
        /// Parser state shared by serialPort1_DataReceived and ComRcvTimer_Tick. bFilling is true
        /// once both header bytes have matched, Com_fillidx is the next write position, and
        /// framelength is 0 until the length bytes arrive.
        /// </summary>
        public bool bFilling = false;
        public Int16 Com_fillidx = 0;
        public Byte[] Com_dataframe = new Byte[1024];
        public Int16 framelength;

        public double ADE9000_VOLMIN = 2;
        public double ADE9000_CURMIN = 8;
        public bool first = false;

        public byte recflag = 0;
        /// <summary>
        /// Start time of the chosen recording. The playing-frame offset from each record is added
        /// to it.
        /// </summary>
        public String timestr = "";
        public String labelstr = "";

        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes starting at offset into unmanaged memory and reads
        /// them back as a struct. It returns null when the struct is larger than the whole array.
        /// Here it always gets a 1024-byte clone.
        /// </summary>
        public static Object BytesTOStruct(Byte[] bytes, Type type, int offset)
        {
            Int32 size = System.Runtime.InteropServices.Marshal.SizeOf(type);

            if (size > bytes.Length)
                return null;

            IntPtr structPtr = Marshal.AllocHGlobal(size);

            Marshal.Copy(bytes, offset, structPtr, size);

            // PtrToStructure makes a managed copy, so the unmanaged block can be freed right
            // after.
            object Objout = Marshal.PtrToStructure(structPtr, type);

            Marshal.FreeHGlobal(structPtr);

            return Objout;
        }

        /// <summary>
        /// Fires when a frame has not finished within the timer interval; none is set, so the
        /// WinForms default of 100 ms applies. It drops the partial frame so the next header byte
        /// starts fresh.
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;
            ComRcvTimer.Stop();
            ComRcvTimer.Enabled = false;
        }

        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the test command closes the port, tells the menu to show
                // again and disposes this form.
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
        /// Runs on a serial-port worker thread. Timers and controls are touched only through
        /// MenuForm.PostToUi.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            int n = serialPort1.BytesToRead;//先记录下来，避免某种原因，人为的原因，操作几次之间时间长，缓存不一致
            Byte ch, sum;

            // With head = 128 the first frame byte must be 0x80 (low byte) and the second 0x00
            // (high byte).
            UInt16 head = 128;

            try
            {
                for (int i = 0; i < n; i++)//把缓冲区内数据读出，循环判断帧头、数据域长度等
                {
                    // Once the port is closed during the loop, the remaining counted bytes are
                    // skipped and no read is attempted.
                    if (!serialPort1.IsOpen) continue;//使用i值原因是，避免在其中关闭串口，程序不再执行。
                    ch = (byte)serialPort1.ReadByte();

                    if (!bFilling)
                    {
                        // Each header byte restarts ComRcvTimer, so a frame must go on arriving
                        // within one interval per step. Any other byte while hunting resets the
                        // index to 0.
                        if (ch == (byte)(head & 0xFF) && Com_fillidx == 0)
                        {
                            Com_dataframe[Com_fillidx++] = ch;
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if (ch == (byte)((head >> 8) & 0xFF) && Com_fillidx == 1)
                        {
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = ch;
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else Com_fillidx = 0;
                    }
                    else
                    {
                        Com_dataframe[Com_fillidx++] = ch;

                        // The length is little-endian in bytes 2–3 and counts the whole frame. For
                        // example 0x29 0x00 gives 41. Until then framelength is 0, which no index
                        // equals.
                        if (Com_fillidx == 4) framelength = (Int16)(Com_dataframe[2] | (Com_dataframe[3] << 8));

                        // A declared length below 4 never matches. Bytes then pile up until
                        // ComRcvTimer resets the parser, or the 1024-byte buffer overflows, and
                        // the catch below resets it.
                        if (framelength == Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // The CRC-8 taken over the whole frame, its last byte included, is 0
                            // for a frame that passes.
                            sum = CRC_8.CRC8(Com_dataframe, framelength);

                            /*校验通过*/
                            if (sum == 0)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // Only 7- and 41-byte frames are acted on. Frames of other lengths
                                // that pass the check are dropped.
                                switch (framelength)
                                {                                   
                                    case 7://Play(Next,Previous,Home,End)
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {                                            
                                            _2Bytes_union _2Bytes = new _2Bytes_union();
                                            // Marshal.SizeOf(frame[0]) is the size of a byte, 1,
                                            // so the offset is 4 and skips the two header and two
                                            // length bytes.
                                            object objtmp = BytesTOStruct(frame, typeof(_2Bytes_union), System.Runtime.InteropServices.Marshal.SizeOf(frame[0]) * 4);
                                            _2Bytes = (_2Bytes_union)objtmp;

                                            /*置滚动条到数据起始处*/
                                            if ((_2Bytes.PlayingFrame & 0x8000) == 0)
                                            {
                                                if ((_2Bytes.PlayingFrame & 0x7FFF) == 0)
                                                    trackBar1.Value = 0;
                                                else
                                                    trackBar1.Value = 1000;
                                            }

                                            // Both buttons go back to black, so the next click on
                                            // either one sends a start command.
                                            forwardbutton.ForeColor = System.Drawing.Color.Black;
                                            backwardbutton.ForeColor = System.Drawing.Color.Black;
                                        }));
                                        break;

                                    case 41://Rec02:返回测量数据
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {                                            

                                            _36Bytes_union _36Bytes = new _36Bytes_union();
                                            object objtmp = BytesTOStruct(frame, typeof(_36Bytes_union), System.Runtime.InteropServices.Marshal.SizeOf(frame[0]) * 4);
                                            _36Bytes = (_36Bytes_union)objtmp;

                                            /*显示数据*/
                                            uichart.Series[0].Points.AddXY(-uichart.Series[0].Points.Count, _36Bytes.V);
                                            // The device reports current in mA. Dividing by 1000
                                            // plots amperes on the secondary axis, for example
                                            // 2500 mA becomes 2.5.
                                            uichart.Series[1].Points.AddXY(-uichart.Series[1].Points.Count, _36Bytes.I_ma / 1000);
                                            uichart.Series[2].Points.AddXY(-uichart.Series[2].Points.Count, _36Bytes.In / 1000);

                                            thdchart.Series[0].Points.AddXY(-thdchart.Series[0].Points.Count, _36Bytes.thdv);
                                            thdchart.Series[1].Points.AddXY(-thdchart.Series[1].Points.Count, _36Bytes.thdi);

                                            /*temperature*/
                                            templabel.Text = string.Format("{0:#,##0.00}", Convert.ToDouble(_36Bytes.temperature)) + "℃";

                                            DateTime dt;
                                            String sdt = timestr;
                                            DateTime.TryParse(sdt, out dt);

                                            int tmppf;
                                            // Time unit 0 is the first TbasecomboBox item; then
                                            // five frames make one second. For example, frame 25
                                            // is 5 s after the start in unit 0 and 25 s after it
                                            // in unit 1.
                                            if (_36Bytes.TrendTimeUnit == 0) tmppf = (_36Bytes.PlayingFrame & (0x7FFF)) / 5;
                                            else tmppf = (_36Bytes.PlayingFrame & (0x7FFF));
                                            dt = dt.AddMilliseconds(1000 * tmppf);

                                            // Substring(2) drops the first two year digits, giving
                                            // yy-MM-dd HH:mm:ss.
                                            sdt = labelstr + dt.ToString("yyyy-MM-dd HH:mm:ss").Substring(2);
                                            Rectextlabel.Text = sdt;

                                            /*滚动条随之移动*/
                                            if ((_36Bytes.PlayingFrame & 0x8000) == 0 && (_36Bytes.Frames & 0x8000) == 0)
                                                trackBar1.Value = (int)Math.Round((float)(_36Bytes.PlayingFrame & 0x7FFF) / (float)((_36Bytes.Frames & 0x7FFF) - 1) * 1000);

                                            // Only three channels are listed, so the index must be
                                            // 0–2, and TbasecomboBox accepts only 0–1. An
                                            // out-of-range value throws, and PostToUi drops the
                                            // rest of the frame.
                                            ChannelcomboBox.SelectedIndex = (int)(_36Bytes.WaveFormCh_1P);
                                            TbasecomboBox.SelectedIndex = (int)(_36Bytes.TrendTimeUnit);                                                                                        
                                        }));
                                        break;

                                }                                
                            }

                            // The parser is reset after every complete frame, whether or not it
                            // passed the checksum.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while reading drops the partial frame and returns to hunting for a
                // header.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }

        }

        /// <summary>
        /// 关闭窗口
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnePhaseTRENDRecBackForm_FormClosing(System.Object sender, System.Windows.Forms.FormClosingEventArgs e)
        {
            // BackCmd is sent before disposing. RecbackForm.RecBackFormFlag is set only when it
            // succeeds, and a failure sets ChildFormErrorFlag instead.
            this.Invoke(new EventHandler(delegate
            {
                try
                {
                    MenuForm.BackCmd(serialPort1);
                    RecbackForm.RecBackFormFlag = true;
                }
                catch (Exception) { MenuForm.ChildFormErrorFlag = true; }
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                this.Dispose();
            }));

        }

        /// <summary>
        /// The button's ForeColor holds the play state: black is idle and red is playing. A click
        /// from idle sends 0x5B01 with 1, marks the other button idle and clears all five series. A
        /// click while red sends 0 and returns to idle.
        /// </summary>
        private void forwardbutton_Click(object sender, EventArgs e)
        {
            if (forwardbutton.ForeColor == System.Drawing.Color.Black)
            {
                MenuForm.ClickBtnCmd((int)0x5B01, (int)1, serialPort1);
                forwardbutton.ForeColor = System.Drawing.Color.Red;
                backwardbutton.ForeColor = System.Drawing.Color.Black;
                uichart.Series[0].Points.Clear();
                uichart.Series[1].Points.Clear();
                uichart.Series[2].Points.Clear();

                thdchart.Series[0].Points.Clear();
                thdchart.Series[1].Points.Clear();
            }                
            else
            {
                MenuForm.ClickBtnCmd((int)0x5B01, (int)0, serialPort1);
                forwardbutton.ForeColor = System.Drawing.Color.Black;
            }
                
        }

        /// <summary>
        /// Mirrors forwardbutton_Click with command 0x5B02. Starting backward play also marks the
        /// forward button idle.
        /// </summary>
        private void backwardbutton_Click(object sender, EventArgs e)
        {
            if (backwardbutton.ForeColor == System.Drawing.Color.Black)
            {
                MenuForm.ClickBtnCmd((int)0x5B02, (int)1, serialPort1);
                forwardbutton.ForeColor = System.Drawing.Color.Black;
                backwardbutton.ForeColor = System.Drawing.Color.Red;
                uichart.Series[0].Points.Clear();
                uichart.Series[1].Points.Clear();
                uichart.Series[2].Points.Clear();

                thdchart.Series[0].Points.Clear();
                thdchart.Series[1].Points.Clear();
            }
                
            else
            {
                MenuForm.ClickBtnCmd((int)0x5B02, (int)0, serialPort1);
                backwardbutton.ForeColor = System.Drawing.Color.Black;
            }
                
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // The track bar runs from 0 to 1000, so the value always fits a UInt16. It is sent
            // with 0x5B10 as the seek position.
            UInt16 tmp = Convert.ToUInt16(trackBar1.Value);
            MenuForm.ClickBtnCmd((int)0x5B10, (UInt16)tmp, serialPort1);
            
        }

    }

}
