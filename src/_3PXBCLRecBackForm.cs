/*
 * Shows a replay of recorded three-phase harmonic data from a device on a serial port and lets the
 * user steer that replay. The constructor opens the port named by MenuForm.ComStr, starts a
 * keep-alive timer and sets the captions. From then on, serialPort1_DataReceived runs on the
 * port's worker thread and assembles frames that start with 0x62 0x00 and carry their own length.
 * It checks each frame with CRC_8.CRC8 and posts the decoded payload to the UI through
 * MenuForm.PostToUi, where it fills the bar chart, the label grid and the replay controls. The
 * buttons, check boxes and track bar send commands back through MenuForm.ClickBtnCmd. ListPage,
 * ListItem and wctype are set both by incoming frames and by the buttons, and they decide what the
 * label grid shows.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Threading;


namespace DALMETRA
{
    /// <summary>
    /// Owns its own SerialPort and timers. It reads settings from static members of MenuForm and
    /// RecbackForm, and reports back to them by setting their flags.
    /// </summary>
    public class _3PXBCLRecBackForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Opens serialPort1 only if it is not already open, then clears both port buffers and
        /// starts ConnectTimer. RecbackForm.pressbuttonNO, from 0 to 4, chooses which stored
        /// recording name goes into Rectextlabel and which start time lands in timestr; any other
        /// value leaves both unchanged. A failed Open falls into the empty outer catch, so the form
        /// stays up with a closed port and the keep-alive timer never started.
        /// </summary>
        public _3PXBCLRecBackForm()
        {

            InitializeComponent();//窗体初始化


            //开启串口
            if (!serialPort1.IsOpen)
            {
                // PortName has to be set before Open; it comes from MenuForm.ComStr.
                serialPort1.PortName = MenuForm.ComStr;
                try
                {
                    serialPort1.Open();
                    if (serialPort1.IsOpen)
                    {
                        try
                        {
                            serialPort1.DiscardOutBuffer();
                            serialPort1.DiscardInBuffer();
                            ConnectTimer.Enabled = true;
                            ConnectTimer.Start();

                            // A MenuForm.CHINESEorENGLISH value of 0 selects the Chinese texts and
                            // any other value selects English. labelstr keeps the prefix so the
                            // 21-byte frame handler can rebuild Rectextlabel with the same prefix
                            // followed by the current replay time, which replaces the recording
                            // name shown here.
                            if (MenuForm.CHINESEorENGLISH == 0)
                            {
                                labelstr = "录制@ "; 
                                switch (RecbackForm.pressbuttonNO)
                                {
                                    case 0: Rectextlabel.Text = "录制@ " + RecbackForm.namestr1; timestr = RecbackForm.timestr1; break;
                                    case 1: Rectextlabel.Text = "录制@ " + RecbackForm.namestr2; timestr = RecbackForm.timestr2; break;
                                    case 2: Rectextlabel.Text = "录制@ " + RecbackForm.namestr3; timestr = RecbackForm.timestr3; break;
                                    case 3: Rectextlabel.Text = "录制@ " + RecbackForm.namestr4; timestr = RecbackForm.timestr4; break;
                                    case 4: Rectextlabel.Text = "录制@ " + RecbackForm.namestr5; timestr = RecbackForm.timestr5; break;
                                }

                                this.Text = "谐波回放-";
                                forwardbutton.Text = "向前回放";
                                backwardbutton.Text = "向后回放";
                                jibolabel.Text = "基波";
                                pagedownbutton.Text = "下一页";
                                pageupbutton.Text = "上一页";
                            }
                            else
                            {
                                labelstr = "Rec@ "; 
                                switch (RecbackForm.pressbuttonNO)
                                {
                                    case 0: Rectextlabel.Text = "Rec@ " + RecbackForm.namestr1; timestr = RecbackForm.timestr1; break;
                                    case 1: Rectextlabel.Text = "Rec@ " + RecbackForm.namestr2; timestr = RecbackForm.timestr2; break;
                                    case 2: Rectextlabel.Text = "Rec@ " + RecbackForm.namestr3; timestr = RecbackForm.timestr3; break;
                                    case 3: Rectextlabel.Text = "Rec@ " + RecbackForm.namestr4; timestr = RecbackForm.timestr4; break;
                                    case 4: Rectextlabel.Text = "Rec@ " + RecbackForm.namestr5; timestr = RecbackForm.timestr5; break;
                                }

                                this.Text = "Harmonic Replay-";
                                forwardbutton.Text = "Forward replay";
                                backwardbutton.Text = "Backward replay";
                                jibolabel.Text = "Base";
                                pagedownbutton.Text = "Page down";
                                pageupbutton.Text = "Page up";
                            }

                        }
                        catch (Exception ex)
                        {
                            // If any step after Open throws, the form flags the error to MenuForm,
                            // stops the keep-alive timer and disposes itself. Disposing the form
                            // also disposes serialPort1 through components, which closes it.
                            MenuForm.ChildFormErrorFlag = true;

                            ConnectTimer.Stop();
                            ConnectTimer.Enabled = false;
                            MenuForm.MenuFormFlag = true;

                            this.Dispose();
                        }



                    }
                }
                catch(Exception)
                {

                }
            }
        }





        //修复可能的鼠标键盘锁死问题，串口通讯数据接收----------------------------------
        public bool bFilling = false;

        /// <summary>
        /// Receive parser state, kept across DataReceived calls because one frame can arrive split
        /// over several events. framelength is the total frame size read from bytes 2 and 3, and
        /// Com_fillidx is the next write position in Com_dataframe. ComRcvTimer_Tick, the end of
        /// each frame and the exception path all reset these together with bFilling, which turns
        /// true once both header bytes have matched.
        /// </summary>
        public short framelength = 0;
        public Int16 Com_fillidx = 0;
        /// <summary>
        /// Holds one frame at a time. A declared length beyond 1024 makes the write index run past
        /// the end, and the catch in serialPort1_DataReceived turns that into a parser reset.
        /// </summary>
        public Byte[] Com_dataframe = new byte[1024];
        public bool first = false;


        ///字节数组转换结构体
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            // Copies Marshal.SizeOf(type) bytes, starting at offset, into a temporary unmanaged
            // block and reads the struct back from it. This is how the byte fields and the inline
            // float arrays of the payload structs get filled. It returns null when the struct is
            // larger than the array. Callers pass a clone of the 1024-byte Com_dataframe, so the
            // copy stays inside the array for every struct here even when the frame itself was
            // shorter.
            int size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }
            // The unmanaged block lives only for this call; it is freed as soon as PtrToStructure
            // has built the managed copy.
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, offset, structPtr, size);
            object obj = Marshal.PtrToStructure(structPtr, type);
            Marshal.FreeHGlobal(structPtr);
            return obj;
        }
        //---------------------------------------------------------------------------------
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            // Fires when ComRcvTimer runs out before a frame is complete. No Interval is set, so
            // the Windows Forms default of 100 ms applies, counted from the last header byte.
            // Dropping the partial frame here lets the parser look for a fresh 0x62 0x00 header
            // instead of appending bytes from a later frame.
            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;
            ComRcvTimer.Stop();
            ComRcvTimer.Enabled = false;
        }

        /// <summary>
        /// Runs every 2500 ms on the UI thread. If sending the connection test throws, the handler
        /// logs the exception, flags the error to MenuForm, closes the port, stops the timer and
        /// disposes the form, so a lost device ends this window without any user action.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);//持续测试连接状态，长时间不测试会自动退出
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());

                MenuForm.ChildFormErrorFlag = true;


                      serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;

                this.Dispose();
            }
        }

        public byte recflag = 0;
        /// <summary>
        /// ListPage, 0 or 1, picks which 25 of the 50 values the label grid shows. ListItem, 0 to
        /// 5, picks the series in the order U1, U2, U3, I1, I2, I3, and wctype holds the wiring
        /// code from the 14-byte frame. The starting value 66 fits none of these ranges, so until
        /// the first 14-byte frame arrives the value labels stay untouched and the fundamental is
        /// shown divided by 1000.
        /// </summary>
        public byte ListPage = 66;
        public byte ListItem = 66;
        public byte wctype = 66;
        /// <summary>
        /// Fifty values per series, filled two at a time by the 54-byte frames: pack k writes
        /// indices 2k and 2k+1, so packs 0 to 24 cover the whole array. Index i belongs to the
        /// number i+2 on the index strip and in the label grid.
        /// </summary>
        public float[] thdv1 = new float[50];
        public float[] thdv2 = new float[50];
        public float[] thdv3 = new float[50];
        public float[] thdi1 = new float[50];
        public float[] thdi2 = new float[50];
        public float[] thdi3 = new float[50];
        /// <summary>
        /// Per-series maxima, recomputed when pack 24 arrives and used to scale each series' bars
        /// to the full 280-pixel height of barpictureBox.
        /// </summary>
        public float thdv1max = 0, thdv2max = 0, thdv3max = 0, thdi1max = 0, thdi2max = 0, thdi3max = 0;
        /// <summary>
        /// Recording start time copied from RecbackForm in the constructor; the 21-byte frame
        /// handler parses it and adds the replay position to it.
        /// </summary>
        public string timestr = "";
        public string labelstr ="";
        //接收电脑发送过来的字节  
        //---------------------------------------------------------------
        //serialPort.DataReceived 在一个辅助线程（Thread）上运行！！！！！ 像在窗体线程上运行修改数值都需要invoke 
        //---------------------------------------------------------------
        public struct _2Bytes_union /*union结构体定义*/
        {
            /// <summary>
            /// Payload of the 7-byte frame: 4 header and length bytes, these 2 bytes and one
            /// trailing byte. With bit 15 clear, a value of 0 puts the track bar at its start and
            /// any other value puts it at its end; with bit 15 set, the bar is left where it is.
            /// </summary>
            public UInt16 PlayingFrame;
        };
        /// <summary>
        /// Payload of the 14-byte frame (4 + 9 + 1), read in declaration order: six curve flags,
        /// where 1 ticks the matching channel box, then the list item, the list page and the wiring
        /// type.
        /// </summary>
        public struct _9Bytes_union /*union结构体定义*/
        {
            public byte THDCurve_3P_U1;
            public byte THDCurve_3P_U2;
            public byte THDCurve_3P_U3;
            public byte THDCurve_3P_I1;
            public byte THDCurve_3P_I2;
            public byte THDCurve_3P_I3;
            public byte THDListItem_3P;
            public byte THDListPage;
            public byte WCType;
        };
        /// <summary>
        /// Payload of the 21-byte frame (4 + 16 + 1): three 4-byte floats followed by two 16-bit
        /// counters, so the sequential layout needs no padding. PlayingFrame and Frames use bit 15
        /// as a flag and bits 0 to 14 as the count.
        /// </summary>
        public struct _16Bytes_union
        {
            public float fund;
            public float thd;
            public float temperature;
            public UInt16 PlayingFrame;
            public UInt16 Frames;
        };
        /// <summary>
        /// Payload of the 54-byte frame (4 + 49 + 1): two floats for each of the six series, then
        /// PackNum, which says where the pair goes in the 50-element arrays. ByValArray with
        /// SizeConst 2 makes the marshaller read each pair inline from the bytes rather than
        /// through a pointer.
        /// </summary>
        public struct _49Bytes_union /*union结构体定义*/
        {
                       
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4)]
            public float[] thdv1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4)]
            public float[] thdv2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4)]
            public float[] thdv3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4)]
            public float[] thdi1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4)]
            public float[] thdi2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4)]
            public float[] thdi3;
            public byte PackNum;
        }
        /// <summary>
        /// Reads every byte reported by BytesToRead, one at a time, and feeds it to a small state
        /// machine. Until the header is complete, a byte is kept only if it is the expected header
        /// byte for its position; anything else restarts at position 0. After that, bytes are
        /// appended until the count equals the length stored little-endian in bytes 2 and 3; for
        /// example, 0x15 0x00 gives 21.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            Int32 receivelength = serialPort1.BytesToRead;
            byte Databuff = 0;
            byte calc_crc;

            // The low byte of func, 0x62, must arrive at position 0 and its high byte, 0x00, at
            // position 1.
            UInt16 func = (UInt16)(0x0062);


            try
            {

                int i = 0;
                for (; i < receivelength; i++)
                {
                    //这个判断就是数据错乱的情况会紧急中间关闭串口了
                    if (!serialPort1.IsOpen)
                        continue;
                    // The IsOpen test just above makes the remaining iterations do nothing once
                    // the port has been closed, for example by ConnectTimer_Tick.
                    Databuff = (byte)serialPort1.ReadByte();//这里发生了异常

                    if (bFilling == false)
                    {
                        // Each header byte restarts ComRcvTimer on the UI thread, so a frame must
                        // finish within one timer interval of its second header byte. At 115200
                        // baud with the default 8 data bits and one stop bit, a 54-byte frame
                        // takes about 4.7 ms.
                        if (Databuff == (byte)func && Com_fillidx == 0)
                        {
                            Com_dataframe[Com_fillidx++] = Databuff;
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if (Databuff == (byte)(func >> 8) && Com_fillidx == 1)
                        {
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = Databuff;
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
                        Com_dataframe[Com_fillidx++] = Databuff;
                        // The length is read only once, when the fourth byte arrives. Before that
                        // framelength is 0 and cannot equal the fill index, which is already at
                        // least 3 on this path.
                        if (Com_fillidx == 4)
                            framelength = (short)((Int16)(Com_dataframe[2] | Com_dataframe[3] << 8));
                        if (framelength == Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });

                            // The frame is accepted only when CRC_8.CRC8 over all framelength
                            // bytes, the last one included, returns 0. A frame that fails is
                            // dropped silently, and the parser still resets below.
                            calc_crc = CRC_8.CRC8(Com_dataframe, framelength);
                            if (calc_crc == 0)
                            {
                                // The posted handlers run later on the UI thread, while this
                                // thread may already be refilling Com_dataframe with the next
                                // frame, so each handler works on its own copy.
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The total length alone decides the payload type: 7, 14, 21 or 54
                                // bytes. Frames of any other length pass the check and are
                                // ignored.
                                switch (framelength)
                                {
                                    case 14: MenuForm.PostToUi(this, new EventHandler(delegate
                                    {
                                        _9Bytes_union ms = (_9Bytes_union)BytesTOStruct(frame, typeof(_9Bytes_union), 4);
                                        ListPage = ms.THDListPage;
                                        ListItem = ms.THDListItem_3P;
                                        wctype = ms.WCType;
                                        // Only the number labels match this test: names like
                                        // no5label end with "label", while the value labels such
                                        // as no5label1 end with "label1". The position of "label"
                                        // gives the digit count, 3 for no5label and 4 for
                                        // no12label. The text becomes page × 25 + N + 1, so on
                                        // page 1 no3label shows 29, and page 0 numbers 2 to 26
                                        // while page 1 numbers 27 to 51.
                                        foreach (System.Windows.Forms.Control ctl in this.Controls)
                                        {
                                            string name = ctl.Name;
                                            if (ctl.GetType() == typeof(System.Windows.Forms.Label) && ctl.Name.StartsWith("no") && ctl.Name.EndsWith("label"))
                                            {
                                                int index = name.IndexOf("label");
                                                string str;
                                                str = "";
                                                switch (index)
                                                {
                                                    case 3:
                                                        {
                                                            str = name.Substring(2, 1);
                                                            str = (ms.THDListPage * 25 + Convert.ToInt32(str) + 1).ToString();
                                                        }
                                                        break;
                                                    case 4:
                                                        {
                                                            str = name.Substring(2, 2);
                                                            str = (ms.THDListPage * 25 + Convert.ToInt32(str) + 1).ToString();
                                                        }
                                                        break;

                                                }

                                                ctl.Text = str;
                                            }

                                        }

                                        // Item codes 0 to 2 appear as the voltage series UⅠ to UⅢ
                                        // and 3 to 5 as the current series IⅠ to IⅢ, matching the
                                        // list item buttons; other codes leave the caption
                                        // unchanged.
                                        switch (ms.THDListItem_3P)
                                        {
                                            case 0: selectuilabel.Text = "UⅠ"; break;
                                            case 1: selectuilabel.Text = "UⅡ"; break;
                                            case 2: selectuilabel.Text = "UⅢ"; break;
                                            case 3: selectuilabel.Text = "IⅠ"; break;
                                            case 4: selectuilabel.Text = "IⅡ"; break;
                                            case 5: selectuilabel.Text = "IⅢ"; break;
                                        }

                                        // Setting Checked from code does not raise Click, so these
                                        // updates send no command back through the channel Click
                                        // handlers.
                                        if (ms.THDCurve_3P_U1 == 1)
                                            U1Channel.Checked = true;
                                        else
                                            U1Channel.Checked = false;
                                        if (ms.THDCurve_3P_U2 == 1)
                                            U2Channel.Checked = true;
                                        else
                                            U2Channel.Checked = false;
                                        if (ms.THDCurve_3P_U3 == 1)
                                            U3Channel.Checked = true;
                                        else
                                            U3Channel.Checked = false;
                                        if (ms.THDCurve_3P_I1 == 1)
                                            I1Channel.Checked = true;
                                        else
                                            I1Channel.Checked = false;
                                        if (ms.THDCurve_3P_I2 == 1)
                                            I2Channel.Checked = true;
                                        else
                                            I2Channel.Checked = false;
                                        if (ms.THDCurve_3P_I3 == 1)
                                            I3Channel.Checked = true;
                                        else
                                            I3Channel.Checked = false;


                                        // Wiring code 2 gives the four-wire title and codes 3 or 4
                                        // give the three-wire title; any other code keeps the
                                        // title set in the constructor.
                                        switch (ms.WCType)
                                        {
                                            case 2: if(MenuForm.CHINESEorENGLISH==0)this.Text = "谐波回放-四线";else this.Text = "Harmonic Replay-4 wire"; break;
                                            case 3:
                                            case 4: if (MenuForm.CHINESEorENGLISH == 0) this.Text = "谐波回放-三线"; else this.Text = "Harmonic Replay-3 wire"; break;

                                        }

                                        Graphics g = IndexpictureBox.CreateGraphics();
                                        g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                        Font secondfont = new Font("宋体", 8, FontStyle.Regular);
                                        Brush secondbrush = new SolidBrush(Color.Black);

                                        // Draws the numbers 2 to 51 at 20-pixel steps across
                                        // IndexpictureBox, which sits under barpictureBox with the
                                        // same left edge and width. One-digit numbers start 3
                                        // pixels further right than two-digit ones: m = 9 starts
                                        // at x 142 and m = 10 at x 159, each near its bar group at
                                        // 1 + (m − 2) × 20.
                                        for (int m = 2; m <= 51; m++)
                                        {
                                            if (m >= 2 && m <= 9)
                                                g.DrawString(m.ToString(), secondfont, secondbrush, (float)(2 + (m - 2) * 20), (float)5);
                                            else
                                                g.DrawString(m.ToString(), secondfont, secondbrush, (float)(-1 + (m - 2) * 20), (float)5);
                                        }


                                    })); break;
                                    case 21:
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            _16Bytes_union ms = (_16Bytes_union)BytesTOStruct(frame, typeof(_16Bytes_union), 4);
                                            templabel.Text = string.Format("{0:#,##0.00}", Convert.ToDouble(ms.temperature)) + "℃";
                                            // ListItem 0 to 2, the voltage items, hand the
                                            // fundamental to ResetData unchanged with mode 1. Any
                                            // other value, including the starting 66, passes it
                                            // divided by 1000 with mode 2.
                                            if (ListItem == 0 || ListItem == 1 || ListItem == 2)
                                                MenuForm.overloadingResetData.ResetData(jibolabel1, ms.fund, 1);
                                            else
                                                MenuForm.overloadingResetData.ResetData(jibolabel1, ms.fund / 1000, 2);

                                            THDlabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(ms.thd)) + "%";


                                            // TryParse sets result on every call, and sets it to
                                            // DateTime.MinValue when timestr does not parse. Bits
                                            // 0 to 14 of PlayingFrame count seconds, so 0x8005
                                            // adds 5 seconds. Substring(2) removes the first two
                                            // digits of the year, so after the prefix the label
                                            // reads yy-MM-dd HH:mm:ss.
                                            DateTime result=DateTime.Now;//开始时间
                                            string time = timestr;
                                            DateTime.TryParse(time, out result);
                                            result = result.AddMilliseconds((double)(1000 * (ms.PlayingFrame & 0x7fff)));
                                            time = labelstr + result.ToString("yyyy-MM-dd HH:mm:ss").Substring(2);//注意子串的开始位置
                                            Rectextlabel.Text = time;

                                            // The track bar moves only when bit 15 is clear in
                                            // both counters. Its 0 to 1000 range maps the first
                                            // frame to 0 and the last, Frames − 1, to 1000: frame
                                            // 49 of 99 gives 49 / 98 × 1000 = 500.
                                            if (((ms.PlayingFrame >> 15) == 0)  && ((ms.Frames >> 15) == 0))
                                                trackBar1.Value = (int)Math.Round(((float)((ms.PlayingFrame & 0x7fff)) / (float)((ms.Frames&0x7fff)-1)) * 1000f);
                                        }));
                                        break;
                                    case 54:
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            _49Bytes_union jtms = (_49Bytes_union)BytesTOStruct(frame, typeof(_49Bytes_union), 4);
                                            // PackNum 3, for example, fills indices 6 and 7 of all
                                            // six arrays.
                                            for (int k = 0; k < 2; k++)
                                            {
                                                thdv1[jtms.PackNum * 2 + k] = jtms.thdv1[k];
                                                thdv2[jtms.PackNum * 2 + k] = jtms.thdv2[k];
                                                thdv3[jtms.PackNum * 2 + k] = jtms.thdv3[k];
                                                thdi1[jtms.PackNum * 2 + k] = jtms.thdi1[k];
                                                thdi2[jtms.PackNum * 2 + k] = jtms.thdi2[k];
                                                thdi3[jtms.PackNum * 2 + k] = jtms.thdi3[k];
                                            }
                                            // Bars are drawn only when the last pack, 24, arrives,
                                            // so one full redraw follows each complete set of 50
                                            // values per series. The picture box is first cleared
                                            // to the DarkGoldenrod that the form also uses as its
                                            // background.
                                            if (jtms.PackNum == 24)
                                            {
                                                Graphics g = barpictureBox.CreateGraphics();
                                                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                g.Clear(Color.DarkGoldenrod);
                                                Pen U1pen = new Pen(Color.FromArgb(255, 128, 0), 1);
                                                Pen I1pen = new Pen(Color.Yellow, 1);
                                                Pen U2pen = new Pen(Color.Green, 1);
                                                Pen I2pen = new Pen(Color.Lime, 1);
                                                Pen U3pen = new Pen(Color.Red, 1);
                                                Pen I3pen = new Pen(Color.Magenta, 1);
                                                thdv1max = thdv1.Max();
                                                thdv2max = thdv2.Max();
                                                thdv3max = thdv3.Max();
                                                thdi1max = thdi1.Max();
                                                thdi2max = thdi2.Max();
                                                thdi3max = thdi3.Max();
                                                // Each harmonic n gets a 20-pixel slot, with the six
                                                // series drawn as one-pixel lines at offsets 1 to 6,
                                                // each only if its channel box is ticked. Heights
                                                // are scaled to the series' own maximum: a value of
                                                // 2 with a maximum of 4 gives a 140-pixel line from
                                                // y 280 up to y 140. A zero maximum gives zero
                                                // height instead of a division by zero.
                                                for (int n = 0; n < 50; n++)
                                                {
                                                    if (U1Channel.Checked == true)
                                                    g.DrawLine(U1pen, (float)(1 + n * 20), (float)280, (float)(1 + n * 20), (float)(280f - (thdv1max == 0 ? 0f : thdv1[n] / thdv1max * 280f)));
                                                    if (U2Channel.Checked == true)
                                                    g.DrawLine(U2pen, (float)(2 + n * 20), (float)280, (float)(2 + n * 20), (float)(280f - (thdv2max == 0 ? 0f : thdv2[n] / thdv2max * 280f)));
                                                    if (U3Channel.Checked == true)
                                                    g.DrawLine(U3pen, (float)(3 + n * 20), (float)280, (float)(3 + n * 20), (float)(280f - (thdv3max == 0 ? 0f : thdv3[n] / thdv3max * 280f)));
                                                    if (I1Channel.Checked == true)
                                                    g.DrawLine(I1pen, (float)(4 + n * 20), (float)280, (float)(4 + n * 20), (float)(280f - (thdi1max == 0 ? 0f : thdi1[n] / thdi1max * 280f)));
                                                    if (I2Channel.Checked == true)
                                                    g.DrawLine(I2pen, (float)(5 + n * 20), (float)280, (float)(5 + n * 20), (float)(280f - (thdi2max == 0 ? 0f : thdi2[n] / thdi2max * 280f)));
                                                    if (I3Channel.Checked == true)
                                                    g.DrawLine(I3pen, (float)(6 + n * 20), (float)280, (float)(6 + n * 20), (float)(280f - (thdi3max == 0 ? 0f : thdi3[n] / thdi3max * 280f)));
                                                }

                                            }


                                            // Page 0 takes values from packs 0 to 12 and page 1
                                            // from packs 12 to 24, because pack 12 spans both
                                            // pages. Its first value, index 24, is the last on
                                            // page 0, and its second, index 25, is the first on
                                            // page 1. The skip below drops the half of pack 12
                                            // that belongs to the other page.
                                            if ((ListPage == 0 && (jtms.PackNum >= 0 && jtms.PackNum <= 12)) || (ListPage == 1 && (jtms.PackNum >= 12 && jtms.PackNum <= 24)))
                                            {
                                                for (int k = 0; k < 2; k++)
                                                {
                                                    if ((ListPage == 0 && jtms.PackNum == 12 && k == 1) || (ListPage == 1 && jtms.PackNum == 12 && k == 0)) continue;
                                                    // The label name is "no", then index + 1 − page ×
                                                    // 25, then "label1": on page 1, pack 24 with k = 1
                                                    // is index 49 and goes to no25label1. Find also
                                                    // searches nested controls and returns an empty
                                                    // array when no such label exists.
                                                    string str = "no" + (jtms.PackNum * 2 + 1 + k - ListPage * 25).ToString() + "label1";
                                                    Control[] controlsArray = this.Controls.Find(str, true);
                                                    if (controlsArray.Length > 0)
                                                    {
                                                        Label nolabel = (Label)controlsArray[0];
                                                        // For wiring code 3 or 4 the UⅢ list is blanked, and
                                                        // for wiring code 4 the IⅡ list is blanked too.
                                                        // Otherwise the selected series is printed with
                                                        // three decimals and a percent sign.
                                                        if (((wctype == 3 || wctype == 4) && ListItem == 2) || (wctype == 4 && ListItem == 4))
                                                            nolabel.Text = "";
                                                        else
                                                        {
                                                            switch (ListItem)
                                                            {
                                                                case 0: nolabel.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(jtms.thdv1[k])) + "%"; break;
                                                                case 1: nolabel.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(jtms.thdv2[k])) + "%"; break;
                                                                case 2: nolabel.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(jtms.thdv3[k])) + "%"; break;
                                                                case 3: nolabel.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(jtms.thdi1[k])) + "%"; break;
                                                                case 4: nolabel.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(jtms.thdi2[k])) + "%"; break;
                                                                case 5: nolabel.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(jtms.thdi3[k])) + "%"; break;
                                                            }
                                                        }
                                                    }

                                                }
                                            }

                                        }));
                                        break;
                                    case 7:
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            _2Bytes_union ms = (_2Bytes_union)BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                            if (((ms.PlayingFrame >> 15) == 0))
                                            {
                                                if (ms.PlayingFrame == 0)
                                                {
                                                    trackBar1.Value = 0;
                                                }
                                                else
                                                {
                                                    trackBar1.Value = 1000;
                                                }
                                            }
                                            // Black is the idle colour the replay button handlers
                                            // test for, so this frame returns both buttons to the
                                            // state where the next click sends 1.
                                            forwardbutton.ForeColor = System.Drawing.Color.Black;
                                            backwardbutton.ForeColor = System.Drawing.Color.Black;
                                        }));
                                        break;
                                }


                            }

                            /*清总帧*/
                            Com_fillidx = 0;
                            // Runs after every complete frame, whether it passed the check or not,
                            // so the next byte is again tested as the start of a header.
                            framelength = 0;
                            bFilling = false;
                        }
                    }

                }


            }
            catch (Exception ex)
            {
                /*清总帧*/
                Com_fillidx = 0;
                // Any exception in the loop, such as a read on a port closed in the meantime or a
                // declared length beyond the 1024-byte buffer, discards the partial frame. Bytes
                // not yet read in this call stay in the port's buffer.
                framelength = 0;
                bFilling = false;
            }
        }



        private void _3PXBCLRecBackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing is raised on the UI thread, so Invoke runs the body at once. The body
            // sends MenuForm.BackCmd over the port and waits 10 ms. A failure there only sets
            // MenuForm's error flag, so the form still sets RecbackForm.RecBackFormFlag, stops the
            // keep-alive timer and disposes itself, which also disposes serialPort1 and both
            // timers through components.
            this.Invoke(new EventHandler(delegate(object a, EventArgs b)
            {
                try
                {
                    MenuForm.BackCmd(serialPort1);
                    Thread.Sleep(10);

                }
                catch (Exception ex)
                {
                    MenuForm.ChildFormErrorFlag = true;
                }

                RecbackForm.RecBackFormFlag = true;

                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                this.Dispose();
            }));

            
        }

        private void forwardbutton_Click(object sender, EventArgs e)
        {
            // ForeColor doubles as the replay state: black means idle and red means running.
            // Starting forward replay sends 0x5B01 with 1 and sets the backward button to black,
            // so at most one direction shows as running. Clicking a red button sends 0 and turns
            // it black, and a 7-byte frame from the device also resets both buttons to black.
            if (forwardbutton.ForeColor == System.Drawing.Color.Black)
            {
                MenuForm.ClickBtnCmd(0x5B01, 1, serialPort1);
                forwardbutton.ForeColor = System.Drawing.Color.Red;
                backwardbutton.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                MenuForm.ClickBtnCmd(0x5B01, 0, serialPort1);
                forwardbutton.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void backwardbutton_Click(object sender, EventArgs e)
        {
            // Same scheme as forwardbutton_Click, using command 0x5B02; starting it turns the
            // forward button black.
            if (backwardbutton.ForeColor == System.Drawing.Color.Black)
            {
                          MenuForm.ClickBtnCmd(0x5B02, 1, serialPort1);
                forwardbutton.ForeColor = System.Drawing.Color.Black;
                backwardbutton.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                MenuForm.ClickBtnCmd(0x5B02, 0, serialPort1);
                backwardbutton.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void pageupbutton_Click(object sender, EventArgs e)
        {
            // Page up steps only while ListPage is above 0, and page down only while it is below
            // 1. The new page is sent with 0x5501, and the number labels are renumbered with the
            // same page × 25 + N + 1 rule as the 14-byte frame. The value labels keep their old
            // text until matching 54-byte frames arrive.
            if (ListPage > 0)
            {
                ListPage--;
                MenuForm.ClickBtnCmd(0x5501, ListPage, serialPort1);
                foreach (System.Windows.Forms.Control ctl in this.Controls)
                {
                    string name = ctl.Name;
                    if (ctl.GetType() == typeof(System.Windows.Forms.Label) && ctl.Name.StartsWith("no") && ctl.Name.EndsWith("label"))
                    {
                        int index = name.IndexOf("label");
                        string str;
                        str = "";
                        switch (index)
                        {
                            case 3:
                                {
                                    str = name.Substring(2, 1);
                                    str = (ListPage * 25 + Convert.ToInt32(str) + 1).ToString();
                                }
                                break;
                            case 4:
                                {
                                    str = name.Substring(2, 2);
                                    str = (ListPage * 25 + Convert.ToInt32(str) + 1).ToString();
                                }
                                break;

                        }

                        ctl.Text = str;
                    }
                }
            }
        }

        private void pagedownbutton_Click(object sender, EventArgs e)
        {
            // Mirror of pageupbutton_Click: from page 0 it moves to page 1, where no1label reads
            // 27 and no25label reads 51.
            if (ListPage < 1)
            {
                ListPage++;
                MenuForm.ClickBtnCmd(0x5501, ListPage, serialPort1);
                foreach (System.Windows.Forms.Control ctl in this.Controls)
                {
                    string name = ctl.Name;
                    if (ctl.GetType() == typeof(System.Windows.Forms.Label) && ctl.Name.StartsWith("no") && ctl.Name.EndsWith("label"))
                    {
                        int index = name.IndexOf("label");
                        string str;
                        str = "";
                        switch (index)
                        {
                            case 3:
                                {
                                    str = name.Substring(2, 1);
                                    str = (ListPage * 25 + Convert.ToInt32(str) + 1).ToString();
                                }
                                break;
                            case 4:
                                {
                                    str = name.Substring(2, 2);
                                    str = (ListPage * 25 + Convert.ToInt32(str) + 1).ToString();
                                }
                                break;

                        }

                        ctl.Text = str;
                    }

                }
            }
        }

        private void listitemupbutton_Click(object sender, EventArgs e)
        {
            // ListItem cycles through 0 to 5 and wraps around, so up from 0 goes to 5. The new
            // item is sent with 0x7306, and the caption is updated at once without waiting for a
            // frame from the device.
            if (ListItem > 0)
                ListItem--;
            else
                ListItem = 5;
            MenuForm.ClickBtnCmd(0x7306, ListItem, serialPort1);
            switch (ListItem)
            {
                case 0: selectuilabel.Text = "UⅠ"; break;
                case 1: selectuilabel.Text = "UⅡ"; break;
                case 2: selectuilabel.Text = "UⅢ"; break;
                case 3: selectuilabel.Text = "IⅠ"; break;
                case 4: selectuilabel.Text = "IⅡ"; break;
                case 5: selectuilabel.Text = "IⅢ"; break;
            }

        }

        private void listitemdownbutton_Click(object sender, EventArgs e)
        {
            // Down from 5 wraps to 0; the remaining steps are the same as in
            // listitemupbutton_Click.
            if (ListItem < 5)
                ListItem++;
            else
                ListItem = 0;
            MenuForm.ClickBtnCmd(0x7306, ListItem, serialPort1);
            switch (ListItem)
            {
                case 0: selectuilabel.Text = "UⅠ"; break;
                case 1: selectuilabel.Text = "UⅡ"; break;
                case 2: selectuilabel.Text = "UⅢ"; break;
                case 3: selectuilabel.Text = "IⅠ"; break;
                case 4: selectuilabel.Text = "IⅡ"; break;
                case 5: selectuilabel.Text = "IⅢ"; break;
            }
        }

        private void U1Channel_Click(object sender, EventArgs e)
        {
            // Click fires after the check box has toggled, so Checked already holds the new state
            // and is sent as 1 or 0. The six boxes use codes 0x7340 to 0x7345 in the order U1, U2,
            // U3, I1, I2, I3.
            if (U1Channel.Checked == true)
            {
                MenuForm.ClickBtnCmd(0x7340, 1, serialPort1);//通道0电压
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7340, 0, serialPort1);//通道0电压
            }
        }

        private void U2Channel_Click(object sender, EventArgs e)
        {
            if (U2Channel.Checked == true)
            {
                MenuForm.ClickBtnCmd(0x7341, 1, serialPort1);//通道1电压
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7341, 0, serialPort1);//通道1电压
            }
        }

        private void U3Channel_Click(object sender, EventArgs e)
        {
            if (U3Channel.Checked == true)
            {
                MenuForm.ClickBtnCmd(0x7342, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7342, 0, serialPort1);
            }
        }

        private void I1Channel_Click(object sender, EventArgs e)
        {
            if (I1Channel.Checked == true)
            {
                MenuForm.ClickBtnCmd(0x7343, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7343, 0, serialPort1);
            }
        }

        private void I2Channel_Click(object sender, EventArgs e)
        {
            if (I2Channel.Checked == true)
            {
                MenuForm.ClickBtnCmd(0x7344, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7344, 0, serialPort1);
            }
        }

        private void I3Channel_Click(object sender, EventArgs e)
        {
            if (I3Channel.Checked == true)
            {
                MenuForm.ClickBtnCmd(0x7345, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7345, 0, serialPort1);
            }
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // The track bar runs from 0 to 1000, so the value always fits the UInt16 sent with
            // 0x5B10. Scroll is raised only by user movement, not when the frame handlers set
            // Value, so those updates send nothing.
            UInt16 PlayingFrames = Convert.ToUInt16(trackBar1.Value);
            MenuForm.ClickBtnCmd(0x5B10, PlayingFrames, serialPort1);//强制写入
        }

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds serialPort1, ConnectTimer and ComRcvTimer, so disposing the form
            // closes the port and stops both timers.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds the layout: the 1000 × 280 bar area with the 1000 × 30 index strip below it, a
        /// five-by-five grid of number labels with their value labels 43 pixels to the right, the
        /// six channel boxes and the replay controls. It sets the port to 115200 baud with a 200 ms
        /// write timeout, the keep-alive interval to 2500 ms and the track bar maximum to 1000, and
        /// wires every event handler used above.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.IndexpictureBox = new System.Windows.Forms.PictureBox();
            this.templabel = new System.Windows.Forms.Label();
            this.selectuilabel = new System.Windows.Forms.Label();
            this.listitemdownbutton = new System.Windows.Forms.Button();
            this.listitemupbutton = new System.Windows.Forms.Button();
            this.pagedownbutton = new System.Windows.Forms.Button();
            this.pageupbutton = new System.Windows.Forms.Button();
            this.no23label1 = new System.Windows.Forms.Label();
            this.no23label = new System.Windows.Forms.Label();
            this.no24label1 = new System.Windows.Forms.Label();
            this.no24label = new System.Windows.Forms.Label();
            this.no25label1 = new System.Windows.Forms.Label();
            this.no25label = new System.Windows.Forms.Label();
            this.no22label1 = new System.Windows.Forms.Label();
            this.no22label = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.no18label1 = new System.Windows.Forms.Label();
            this.no18label = new System.Windows.Forms.Label();
            this.no19label1 = new System.Windows.Forms.Label();
            this.no19label = new System.Windows.Forms.Label();
            this.no20label1 = new System.Windows.Forms.Label();
            this.no20label = new System.Windows.Forms.Label();
            this.no17label1 = new System.Windows.Forms.Label();
            this.no17label = new System.Windows.Forms.Label();
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.no13label = new System.Windows.Forms.Label();
            this.no14label1 = new System.Windows.Forms.Label();
            this.no14label = new System.Windows.Forms.Label();
            this.no15label1 = new System.Windows.Forms.Label();
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.no13label1 = new System.Windows.Forms.Label();
            this.no15label = new System.Windows.Forms.Label();
            this.no12label1 = new System.Windows.Forms.Label();
            this.no12label = new System.Windows.Forms.Label();
            this.no8label1 = new System.Windows.Forms.Label();
            this.no8label = new System.Windows.Forms.Label();
            this.no9label1 = new System.Windows.Forms.Label();
            this.no9label = new System.Windows.Forms.Label();
            this.no10label1 = new System.Windows.Forms.Label();
            this.no10label = new System.Windows.Forms.Label();
            this.no7label1 = new System.Windows.Forms.Label();
            this.no7label = new System.Windows.Forms.Label();
            this.no3label1 = new System.Windows.Forms.Label();
            this.no3label = new System.Windows.Forms.Label();
            this.no4label1 = new System.Windows.Forms.Label();
            this.no4label = new System.Windows.Forms.Label();
            this.no5label1 = new System.Windows.Forms.Label();
            this.no5label = new System.Windows.Forms.Label();
            this.no2label1 = new System.Windows.Forms.Label();
            this.no2label = new System.Windows.Forms.Label();
            this.no21label1 = new System.Windows.Forms.Label();
            this.no21label = new System.Windows.Forms.Label();
            this.no16label1 = new System.Windows.Forms.Label();
            this.no16label = new System.Windows.Forms.Label();
            this.no11label1 = new System.Windows.Forms.Label();
            this.no11label = new System.Windows.Forms.Label();
            this.no6label1 = new System.Windows.Forms.Label();
            this.no6label = new System.Windows.Forms.Label();
            this.no1label1 = new System.Windows.Forms.Label();
            this.no1label = new System.Windows.Forms.Label();
            this.jibolabel1 = new System.Windows.Forms.Label();
            this.jibolabel = new System.Windows.Forms.Label();
            this.THDlabel1 = new System.Windows.Forms.Label();
            this.THDlabel = new System.Windows.Forms.Label();
            this.I3Channel = new System.Windows.Forms.CheckBox();
            this.I2Channel = new System.Windows.Forms.CheckBox();
            this.I1Channel = new System.Windows.Forms.CheckBox();
            this.U3Channel = new System.Windows.Forms.CheckBox();
            this.U2Channel = new System.Windows.Forms.CheckBox();
            this.U1Channel = new System.Windows.Forms.CheckBox();
            this.barpictureBox = new System.Windows.Forms.PictureBox();
            this.Rectextlabel = new System.Windows.Forms.Label();
            this.backwardbutton = new System.Windows.Forms.Button();
            this.forwardbutton = new System.Windows.Forms.Button();
            this.I3colorlabel = new System.Windows.Forms.Label();
            this.U3colorlabel = new System.Windows.Forms.Label();
            this.I2colorlabel = new System.Windows.Forms.Label();
            this.U2colorlabel = new System.Windows.Forms.Label();
            this.I1colorlabel = new System.Windows.Forms.Label();
            this.U1colorlabel = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.IndexpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // IndexpictureBox
            // 
            this.IndexpictureBox.Location = new System.Drawing.Point(60, 289);
            this.IndexpictureBox.Name = "IndexpictureBox";
            this.IndexpictureBox.Size = new System.Drawing.Size(1000, 30);
            this.IndexpictureBox.TabIndex = 372;
            this.IndexpictureBox.TabStop = false;
            // 
            // templabel
            // 
            this.templabel.AutoSize = true;
            this.templabel.Location = new System.Drawing.Point(1089, 327);
            this.templabel.Name = "templabel";
            this.templabel.Size = new System.Drawing.Size(17, 12);
            this.templabel.TabIndex = 371;
            this.templabel.Text = "℃";
            // 
            // selectuilabel
            // 
            this.selectuilabel.AutoSize = true;
            this.selectuilabel.Font = new System.Drawing.Font("宋体", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.selectuilabel.Location = new System.Drawing.Point(676, 388);
            this.selectuilabel.Name = "selectuilabel";
            this.selectuilabel.Size = new System.Drawing.Size(37, 40);
            this.selectuilabel.TabIndex = 370;
            this.selectuilabel.Text = "0";
            this.selectuilabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listitemdownbutton
            // 
            this.listitemdownbutton.BackColor = System.Drawing.Color.White;
            this.listitemdownbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.listitemdownbutton.FlatAppearance.BorderSize = 2;
            this.listitemdownbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.listitemdownbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.listitemdownbutton.Location = new System.Drawing.Point(757, 425);
            this.listitemdownbutton.Name = "listitemdownbutton";
            this.listitemdownbutton.Size = new System.Drawing.Size(55, 26);
            this.listitemdownbutton.TabIndex = 369;
            this.listitemdownbutton.Text = "↓";
            this.listitemdownbutton.UseVisualStyleBackColor = false;
            this.listitemdownbutton.Click += new System.EventHandler(this.listitemdownbutton_Click);
            // 
            // listitemupbutton
            // 
            this.listitemupbutton.BackColor = System.Drawing.Color.White;
            this.listitemupbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.listitemupbutton.FlatAppearance.BorderSize = 2;
            this.listitemupbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.listitemupbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.listitemupbutton.Location = new System.Drawing.Point(757, 370);
            this.listitemupbutton.Name = "listitemupbutton";
            this.listitemupbutton.Size = new System.Drawing.Size(55, 26);
            this.listitemupbutton.TabIndex = 368;
            this.listitemupbutton.Text = "↑";
            this.listitemupbutton.UseVisualStyleBackColor = false;
            this.listitemupbutton.Click += new System.EventHandler(this.listitemupbutton_Click);
            // 
            // pagedownbutton
            // 
            this.pagedownbutton.BackColor = System.Drawing.Color.White;
            this.pagedownbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.pagedownbutton.FlatAppearance.BorderSize = 2;
            this.pagedownbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.pagedownbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pagedownbutton.Location = new System.Drawing.Point(535, 425);
            this.pagedownbutton.Name = "pagedownbutton";
            this.pagedownbutton.Size = new System.Drawing.Size(79, 26);
            this.pagedownbutton.TabIndex = 367;
            this.pagedownbutton.UseVisualStyleBackColor = false;
            this.pagedownbutton.Click += new System.EventHandler(this.pagedownbutton_Click);
            // 
            // pageupbutton
            // 
            this.pageupbutton.BackColor = System.Drawing.Color.White;
            this.pageupbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.pageupbutton.FlatAppearance.BorderSize = 2;
            this.pageupbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.pageupbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pageupbutton.Location = new System.Drawing.Point(535, 370);
            this.pageupbutton.Name = "pageupbutton";
            this.pageupbutton.Size = new System.Drawing.Size(79, 26);
            this.pageupbutton.TabIndex = 366;
            this.pageupbutton.UseVisualStyleBackColor = false;
            this.pageupbutton.Click += new System.EventHandler(this.pageupbutton_Click);
            // 
            // no23label1
            // 
            this.no23label1.AutoSize = true;
            this.no23label1.Location = new System.Drawing.Point(471, 408);
            this.no23label1.Name = "no23label1";
            this.no23label1.Size = new System.Drawing.Size(11, 12);
            this.no23label1.TabIndex = 365;
            this.no23label1.Text = "0";
            this.no23label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no23label
            // 
            this.no23label.AutoSize = true;
            this.no23label.Location = new System.Drawing.Point(428, 408);
            this.no23label.Name = "no23label";
            this.no23label.Size = new System.Drawing.Size(11, 12);
            this.no23label.TabIndex = 364;
            this.no23label.Text = "0";
            // 
            // no24label1
            // 
            this.no24label1.AutoSize = true;
            this.no24label1.Location = new System.Drawing.Point(471, 432);
            this.no24label1.Name = "no24label1";
            this.no24label1.Size = new System.Drawing.Size(11, 12);
            this.no24label1.TabIndex = 363;
            this.no24label1.Text = "0";
            this.no24label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no24label
            // 
            this.no24label.AutoSize = true;
            this.no24label.Location = new System.Drawing.Point(428, 432);
            this.no24label.Name = "no24label";
            this.no24label.Size = new System.Drawing.Size(11, 12);
            this.no24label.TabIndex = 362;
            this.no24label.Text = "0";
            // 
            // no25label1
            // 
            this.no25label1.AutoSize = true;
            this.no25label1.Location = new System.Drawing.Point(471, 456);
            this.no25label1.Name = "no25label1";
            this.no25label1.Size = new System.Drawing.Size(11, 12);
            this.no25label1.TabIndex = 361;
            this.no25label1.Text = "0";
            this.no25label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no25label
            // 
            this.no25label.AutoSize = true;
            this.no25label.Location = new System.Drawing.Point(428, 456);
            this.no25label.Name = "no25label";
            this.no25label.Size = new System.Drawing.Size(11, 12);
            this.no25label.TabIndex = 360;
            this.no25label.Text = "0";
            // 
            // no22label1
            // 
            this.no22label1.AutoSize = true;
            this.no22label1.Location = new System.Drawing.Point(471, 384);
            this.no22label1.Name = "no22label1";
            this.no22label1.Size = new System.Drawing.Size(11, 12);
            this.no22label1.TabIndex = 359;
            this.no22label1.Text = "0";
            this.no22label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no22label
            // 
            this.no22label.AutoSize = true;
            this.no22label.Location = new System.Drawing.Point(428, 384);
            this.no22label.Name = "no22label";
            this.no22label.Size = new System.Drawing.Size(11, 12);
            this.no22label.TabIndex = 358;
            this.no22label.Text = "0";
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.WriteBufferSize = 256;
            this.serialPort1.WriteTimeout = 200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // no18label1
            // 
            this.no18label1.AutoSize = true;
            this.no18label1.Location = new System.Drawing.Point(372, 408);
            this.no18label1.Name = "no18label1";
            this.no18label1.Size = new System.Drawing.Size(11, 12);
            this.no18label1.TabIndex = 357;
            this.no18label1.Text = "0";
            this.no18label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no18label
            // 
            this.no18label.AutoSize = true;
            this.no18label.Location = new System.Drawing.Point(329, 408);
            this.no18label.Name = "no18label";
            this.no18label.Size = new System.Drawing.Size(11, 12);
            this.no18label.TabIndex = 356;
            this.no18label.Text = "0";
            // 
            // no19label1
            // 
            this.no19label1.AutoSize = true;
            this.no19label1.Location = new System.Drawing.Point(372, 432);
            this.no19label1.Name = "no19label1";
            this.no19label1.Size = new System.Drawing.Size(11, 12);
            this.no19label1.TabIndex = 355;
            this.no19label1.Text = "0";
            this.no19label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no19label
            // 
            this.no19label.AutoSize = true;
            this.no19label.Location = new System.Drawing.Point(329, 432);
            this.no19label.Name = "no19label";
            this.no19label.Size = new System.Drawing.Size(11, 12);
            this.no19label.TabIndex = 354;
            this.no19label.Text = "0";
            // 
            // no20label1
            // 
            this.no20label1.AutoSize = true;
            this.no20label1.Location = new System.Drawing.Point(372, 456);
            this.no20label1.Name = "no20label1";
            this.no20label1.Size = new System.Drawing.Size(11, 12);
            this.no20label1.TabIndex = 353;
            this.no20label1.Text = "0";
            this.no20label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no20label
            // 
            this.no20label.AutoSize = true;
            this.no20label.Location = new System.Drawing.Point(329, 456);
            this.no20label.Name = "no20label";
            this.no20label.Size = new System.Drawing.Size(11, 12);
            this.no20label.TabIndex = 352;
            this.no20label.Text = "0";
            // 
            // no17label1
            // 
            this.no17label1.AutoSize = true;
            this.no17label1.Location = new System.Drawing.Point(372, 384);
            this.no17label1.Name = "no17label1";
            this.no17label1.Size = new System.Drawing.Size(11, 12);
            this.no17label1.TabIndex = 351;
            this.no17label1.Text = "0";
            this.no17label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no17label
            // 
            this.no17label.AutoSize = true;
            this.no17label.Location = new System.Drawing.Point(329, 384);
            this.no17label.Name = "no17label";
            this.no17label.Size = new System.Drawing.Size(11, 12);
            this.no17label.TabIndex = 350;
            this.no17label.Text = "0";
            // 
            // ConnectTimer
            // 
            this.ConnectTimer.Interval = 2500;
            this.ConnectTimer.Tick += new System.EventHandler(this.ConnectTimer_Tick);
            // 
            // no13label
            // 
            this.no13label.AutoSize = true;
            this.no13label.Location = new System.Drawing.Point(220, 408);
            this.no13label.Name = "no13label";
            this.no13label.Size = new System.Drawing.Size(11, 12);
            this.no13label.TabIndex = 348;
            this.no13label.Text = "0";
            // 
            // no14label1
            // 
            this.no14label1.AutoSize = true;
            this.no14label1.Location = new System.Drawing.Point(263, 432);
            this.no14label1.Name = "no14label1";
            this.no14label1.Size = new System.Drawing.Size(11, 12);
            this.no14label1.TabIndex = 347;
            this.no14label1.Text = "0";
            this.no14label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no14label
            // 
            this.no14label.AutoSize = true;
            this.no14label.Location = new System.Drawing.Point(220, 432);
            this.no14label.Name = "no14label";
            this.no14label.Size = new System.Drawing.Size(11, 12);
            this.no14label.TabIndex = 346;
            this.no14label.Text = "0";
            // 
            // no15label1
            // 
            this.no15label1.AutoSize = true;
            this.no15label1.Location = new System.Drawing.Point(263, 456);
            this.no15label1.Name = "no15label1";
            this.no15label1.Size = new System.Drawing.Size(11, 12);
            this.no15label1.TabIndex = 345;
            this.no15label1.Text = "0";
            this.no15label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ComRcvTimer
            // 
            this.ComRcvTimer.Tick += new System.EventHandler(this.ComRcvTimer_Tick);
            // 
            // no13label1
            // 
            this.no13label1.AutoSize = true;
            this.no13label1.Location = new System.Drawing.Point(263, 408);
            this.no13label1.Name = "no13label1";
            this.no13label1.Size = new System.Drawing.Size(11, 12);
            this.no13label1.TabIndex = 349;
            this.no13label1.Text = "0";
            this.no13label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no15label
            // 
            this.no15label.AutoSize = true;
            this.no15label.Location = new System.Drawing.Point(220, 456);
            this.no15label.Name = "no15label";
            this.no15label.Size = new System.Drawing.Size(11, 12);
            this.no15label.TabIndex = 344;
            this.no15label.Text = "0";
            // 
            // no12label1
            // 
            this.no12label1.AutoSize = true;
            this.no12label1.Location = new System.Drawing.Point(263, 384);
            this.no12label1.Name = "no12label1";
            this.no12label1.Size = new System.Drawing.Size(11, 12);
            this.no12label1.TabIndex = 343;
            this.no12label1.Text = "0";
            this.no12label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no12label
            // 
            this.no12label.AutoSize = true;
            this.no12label.Location = new System.Drawing.Point(220, 384);
            this.no12label.Name = "no12label";
            this.no12label.Size = new System.Drawing.Size(11, 12);
            this.no12label.TabIndex = 342;
            this.no12label.Text = "0";
            // 
            // no8label1
            // 
            this.no8label1.AutoSize = true;
            this.no8label1.Location = new System.Drawing.Point(157, 408);
            this.no8label1.Name = "no8label1";
            this.no8label1.Size = new System.Drawing.Size(11, 12);
            this.no8label1.TabIndex = 341;
            this.no8label1.Text = "0";
            this.no8label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no8label
            // 
            this.no8label.AutoSize = true;
            this.no8label.Location = new System.Drawing.Point(114, 408);
            this.no8label.Name = "no8label";
            this.no8label.Size = new System.Drawing.Size(11, 12);
            this.no8label.TabIndex = 340;
            this.no8label.Text = "0";
            // 
            // no9label1
            // 
            this.no9label1.AutoSize = true;
            this.no9label1.Location = new System.Drawing.Point(157, 432);
            this.no9label1.Name = "no9label1";
            this.no9label1.Size = new System.Drawing.Size(11, 12);
            this.no9label1.TabIndex = 339;
            this.no9label1.Text = "0";
            this.no9label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no9label
            // 
            this.no9label.AutoSize = true;
            this.no9label.Location = new System.Drawing.Point(114, 432);
            this.no9label.Name = "no9label";
            this.no9label.Size = new System.Drawing.Size(11, 12);
            this.no9label.TabIndex = 338;
            this.no9label.Text = "0";
            // 
            // no10label1
            // 
            this.no10label1.AutoSize = true;
            this.no10label1.Location = new System.Drawing.Point(157, 456);
            this.no10label1.Name = "no10label1";
            this.no10label1.Size = new System.Drawing.Size(11, 12);
            this.no10label1.TabIndex = 337;
            this.no10label1.Text = "0";
            this.no10label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no10label
            // 
            this.no10label.AutoSize = true;
            this.no10label.Location = new System.Drawing.Point(114, 456);
            this.no10label.Name = "no10label";
            this.no10label.Size = new System.Drawing.Size(11, 12);
            this.no10label.TabIndex = 336;
            this.no10label.Text = "0";
            // 
            // no7label1
            // 
            this.no7label1.AutoSize = true;
            this.no7label1.Location = new System.Drawing.Point(157, 384);
            this.no7label1.Name = "no7label1";
            this.no7label1.Size = new System.Drawing.Size(11, 12);
            this.no7label1.TabIndex = 335;
            this.no7label1.Text = "0";
            this.no7label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no7label
            // 
            this.no7label.AutoSize = true;
            this.no7label.Location = new System.Drawing.Point(114, 384);
            this.no7label.Name = "no7label";
            this.no7label.Size = new System.Drawing.Size(11, 12);
            this.no7label.TabIndex = 334;
            this.no7label.Text = "0";
            // 
            // no3label1
            // 
            this.no3label1.AutoSize = true;
            this.no3label1.Location = new System.Drawing.Point(53, 408);
            this.no3label1.Name = "no3label1";
            this.no3label1.Size = new System.Drawing.Size(11, 12);
            this.no3label1.TabIndex = 333;
            this.no3label1.Text = "0";
            this.no3label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no3label
            // 
            this.no3label.AutoSize = true;
            this.no3label.Location = new System.Drawing.Point(10, 408);
            this.no3label.Name = "no3label";
            this.no3label.Size = new System.Drawing.Size(11, 12);
            this.no3label.TabIndex = 332;
            this.no3label.Text = "0";
            // 
            // no4label1
            // 
            this.no4label1.AutoSize = true;
            this.no4label1.Location = new System.Drawing.Point(53, 432);
            this.no4label1.Name = "no4label1";
            this.no4label1.Size = new System.Drawing.Size(11, 12);
            this.no4label1.TabIndex = 331;
            this.no4label1.Text = "0";
            this.no4label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no4label
            // 
            this.no4label.AutoSize = true;
            this.no4label.Location = new System.Drawing.Point(10, 432);
            this.no4label.Name = "no4label";
            this.no4label.Size = new System.Drawing.Size(11, 12);
            this.no4label.TabIndex = 330;
            this.no4label.Text = "0";
            // 
            // no5label1
            // 
            this.no5label1.AutoSize = true;
            this.no5label1.Location = new System.Drawing.Point(53, 456);
            this.no5label1.Name = "no5label1";
            this.no5label1.Size = new System.Drawing.Size(11, 12);
            this.no5label1.TabIndex = 329;
            this.no5label1.Text = "0";
            this.no5label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no5label
            // 
            this.no5label.AutoSize = true;
            this.no5label.Location = new System.Drawing.Point(10, 456);
            this.no5label.Name = "no5label";
            this.no5label.Size = new System.Drawing.Size(11, 12);
            this.no5label.TabIndex = 328;
            this.no5label.Text = "0";
            // 
            // no2label1
            // 
            this.no2label1.AutoSize = true;
            this.no2label1.Location = new System.Drawing.Point(53, 384);
            this.no2label1.Name = "no2label1";
            this.no2label1.Size = new System.Drawing.Size(11, 12);
            this.no2label1.TabIndex = 327;
            this.no2label1.Text = "0";
            this.no2label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no2label
            // 
            this.no2label.AutoSize = true;
            this.no2label.Location = new System.Drawing.Point(10, 384);
            this.no2label.Name = "no2label";
            this.no2label.Size = new System.Drawing.Size(11, 12);
            this.no2label.TabIndex = 326;
            this.no2label.Text = "0";
            // 
            // no21label1
            // 
            this.no21label1.AutoSize = true;
            this.no21label1.Location = new System.Drawing.Point(471, 360);
            this.no21label1.Name = "no21label1";
            this.no21label1.Size = new System.Drawing.Size(11, 12);
            this.no21label1.TabIndex = 325;
            this.no21label1.Text = "0";
            this.no21label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no21label
            // 
            this.no21label.AutoSize = true;
            this.no21label.Location = new System.Drawing.Point(428, 360);
            this.no21label.Name = "no21label";
            this.no21label.Size = new System.Drawing.Size(11, 12);
            this.no21label.TabIndex = 324;
            this.no21label.Text = "0";
            // 
            // no16label1
            // 
            this.no16label1.AutoSize = true;
            this.no16label1.Location = new System.Drawing.Point(372, 360);
            this.no16label1.Name = "no16label1";
            this.no16label1.Size = new System.Drawing.Size(11, 12);
            this.no16label1.TabIndex = 323;
            this.no16label1.Text = "0";
            this.no16label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no16label
            // 
            this.no16label.AutoSize = true;
            this.no16label.Location = new System.Drawing.Point(329, 360);
            this.no16label.Name = "no16label";
            this.no16label.Size = new System.Drawing.Size(11, 12);
            this.no16label.TabIndex = 322;
            this.no16label.Text = "0";
            // 
            // no11label1
            // 
            this.no11label1.AutoSize = true;
            this.no11label1.Location = new System.Drawing.Point(263, 360);
            this.no11label1.Name = "no11label1";
            this.no11label1.Size = new System.Drawing.Size(11, 12);
            this.no11label1.TabIndex = 321;
            this.no11label1.Text = "0";
            this.no11label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no11label
            // 
            this.no11label.AutoSize = true;
            this.no11label.Location = new System.Drawing.Point(220, 360);
            this.no11label.Name = "no11label";
            this.no11label.Size = new System.Drawing.Size(11, 12);
            this.no11label.TabIndex = 320;
            this.no11label.Text = "0";
            // 
            // no6label1
            // 
            this.no6label1.AutoSize = true;
            this.no6label1.Location = new System.Drawing.Point(157, 360);
            this.no6label1.Name = "no6label1";
            this.no6label1.Size = new System.Drawing.Size(11, 12);
            this.no6label1.TabIndex = 319;
            this.no6label1.Text = "0";
            this.no6label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no6label
            // 
            this.no6label.AutoSize = true;
            this.no6label.Location = new System.Drawing.Point(114, 360);
            this.no6label.Name = "no6label";
            this.no6label.Size = new System.Drawing.Size(11, 12);
            this.no6label.TabIndex = 318;
            this.no6label.Text = "0";
            // 
            // no1label1
            // 
            this.no1label1.AutoSize = true;
            this.no1label1.Location = new System.Drawing.Point(53, 360);
            this.no1label1.Name = "no1label1";
            this.no1label1.Size = new System.Drawing.Size(11, 12);
            this.no1label1.TabIndex = 317;
            this.no1label1.Text = "0";
            this.no1label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no1label
            // 
            this.no1label.AutoSize = true;
            this.no1label.Location = new System.Drawing.Point(10, 360);
            this.no1label.Name = "no1label";
            this.no1label.Size = new System.Drawing.Size(11, 12);
            this.no1label.TabIndex = 316;
            this.no1label.Text = "0";
            // 
            // jibolabel1
            // 
            this.jibolabel1.AutoSize = true;
            this.jibolabel1.Location = new System.Drawing.Point(257, 327);
            this.jibolabel1.Name = "jibolabel1";
            this.jibolabel1.Size = new System.Drawing.Size(11, 12);
            this.jibolabel1.TabIndex = 307;
            this.jibolabel1.Text = "0";
            this.jibolabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jibolabel
            // 
            this.jibolabel.AutoSize = true;
            this.jibolabel.Location = new System.Drawing.Point(171, 327);
            this.jibolabel.Name = "jibolabel";
            this.jibolabel.Size = new System.Drawing.Size(23, 12);
            this.jibolabel.TabIndex = 306;
            this.jibolabel.Text = "err";
            // 
            // THDlabel1
            // 
            this.THDlabel1.AutoSize = true;
            this.THDlabel1.Location = new System.Drawing.Point(110, 327);
            this.THDlabel1.Name = "THDlabel1";
            this.THDlabel1.Size = new System.Drawing.Size(11, 12);
            this.THDlabel1.TabIndex = 305;
            this.THDlabel1.Text = "0";
            this.THDlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // THDlabel
            // 
            this.THDlabel.AutoSize = true;
            this.THDlabel.Location = new System.Drawing.Point(24, 327);
            this.THDlabel.Name = "THDlabel";
            this.THDlabel.Size = new System.Drawing.Size(23, 12);
            this.THDlabel.TabIndex = 304;
            this.THDlabel.Text = "THD";
            // 
            // I3Channel
            // 
            this.I3Channel.AutoSize = true;
            this.I3Channel.Location = new System.Drawing.Point(1095, 271);
            this.I3Channel.Name = "I3Channel";
            this.I3Channel.Size = new System.Drawing.Size(36, 16);
            this.I3Channel.TabIndex = 303;
            this.I3Channel.Text = "I3";
            this.I3Channel.UseVisualStyleBackColor = true;
            this.I3Channel.Click += new System.EventHandler(this.I3Channel_Click);
            // 
            // I2Channel
            // 
            this.I2Channel.AutoSize = true;
            this.I2Channel.Location = new System.Drawing.Point(1095, 220);
            this.I2Channel.Name = "I2Channel";
            this.I2Channel.Size = new System.Drawing.Size(36, 16);
            this.I2Channel.TabIndex = 302;
            this.I2Channel.Text = "I2";
            this.I2Channel.UseVisualStyleBackColor = true;
            this.I2Channel.Click += new System.EventHandler(this.I2Channel_Click);
            // 
            // I1Channel
            // 
            this.I1Channel.AutoSize = true;
            this.I1Channel.Location = new System.Drawing.Point(1095, 169);
            this.I1Channel.Name = "I1Channel";
            this.I1Channel.Size = new System.Drawing.Size(36, 16);
            this.I1Channel.TabIndex = 301;
            this.I1Channel.Text = "I1";
            this.I1Channel.UseVisualStyleBackColor = true;
            this.I1Channel.Click += new System.EventHandler(this.I1Channel_Click);
            // 
            // U3Channel
            // 
            this.U3Channel.AutoSize = true;
            this.U3Channel.Location = new System.Drawing.Point(1095, 116);
            this.U3Channel.Name = "U3Channel";
            this.U3Channel.Size = new System.Drawing.Size(36, 16);
            this.U3Channel.TabIndex = 300;
            this.U3Channel.Text = "U3";
            this.U3Channel.UseVisualStyleBackColor = true;
            this.U3Channel.Click += new System.EventHandler(this.U3Channel_Click);
            // 
            // U2Channel
            // 
            this.U2Channel.AutoSize = true;
            this.U2Channel.Location = new System.Drawing.Point(1095, 66);
            this.U2Channel.Name = "U2Channel";
            this.U2Channel.Size = new System.Drawing.Size(36, 16);
            this.U2Channel.TabIndex = 299;
            this.U2Channel.Text = "U2";
            this.U2Channel.UseVisualStyleBackColor = true;
            this.U2Channel.Click += new System.EventHandler(this.U2Channel_Click);
            // 
            // U1Channel
            // 
            this.U1Channel.AutoSize = true;
            this.U1Channel.Location = new System.Drawing.Point(1095, 18);
            this.U1Channel.Name = "U1Channel";
            this.U1Channel.Size = new System.Drawing.Size(36, 16);
            this.U1Channel.TabIndex = 298;
            this.U1Channel.Text = "U1";
            this.U1Channel.UseVisualStyleBackColor = true;
            this.U1Channel.Click += new System.EventHandler(this.U1Channel_Click);
            // 
            // barpictureBox
            // 
            this.barpictureBox.Location = new System.Drawing.Point(60, 12);
            this.barpictureBox.Name = "barpictureBox";
            this.barpictureBox.Size = new System.Drawing.Size(1000, 280);
            this.barpictureBox.TabIndex = 297;
            this.barpictureBox.TabStop = false;
            // 
            // Rectextlabel
            // 
            this.Rectextlabel.AutoSize = true;
            this.Rectextlabel.Location = new System.Drawing.Point(914, 327);
            this.Rectextlabel.Name = "Rectextlabel";
            this.Rectextlabel.Size = new System.Drawing.Size(11, 12);
            this.Rectextlabel.TabIndex = 373;
            this.Rectextlabel.Text = "@";
            // 
            // backwardbutton
            // 
            this.backwardbutton.BackColor = System.Drawing.Color.White;
            this.backwardbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.backwardbutton.FlatAppearance.BorderSize = 2;
            this.backwardbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.backwardbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backwardbutton.ForeColor = System.Drawing.Color.Black;
            this.backwardbutton.Location = new System.Drawing.Point(1008, 413);
            this.backwardbutton.Name = "backwardbutton";
            this.backwardbutton.Size = new System.Drawing.Size(122, 26);
            this.backwardbutton.TabIndex = 403;
            this.backwardbutton.UseVisualStyleBackColor = false;
            this.backwardbutton.Click += new System.EventHandler(this.backwardbutton_Click);
            // 
            // forwardbutton
            // 
            this.forwardbutton.BackColor = System.Drawing.Color.White;
            this.forwardbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.forwardbutton.FlatAppearance.BorderSize = 2;
            this.forwardbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.forwardbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.forwardbutton.ForeColor = System.Drawing.Color.Black;
            this.forwardbutton.Location = new System.Drawing.Point(880, 413);
            this.forwardbutton.Name = "forwardbutton";
            this.forwardbutton.Size = new System.Drawing.Size(122, 26);
            this.forwardbutton.TabIndex = 402;
            this.forwardbutton.UseVisualStyleBackColor = false;
            this.forwardbutton.Click += new System.EventHandler(this.forwardbutton_Click);
            // 
            // I3colorlabel
            // 
            this.I3colorlabel.AutoSize = true;
            this.I3colorlabel.BackColor = System.Drawing.Color.Black;
            this.I3colorlabel.ForeColor = System.Drawing.Color.Magenta;
            this.I3colorlabel.Location = new System.Drawing.Point(764, 334);
            this.I3colorlabel.Name = "I3colorlabel";
            this.I3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I3colorlabel.TabIndex = 409;
            this.I3colorlabel.Text = "IⅢ";
            this.I3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U3colorlabel
            // 
            this.U3colorlabel.AutoSize = true;
            this.U3colorlabel.BackColor = System.Drawing.Color.Black;
            this.U3colorlabel.ForeColor = System.Drawing.Color.Red;
            this.U3colorlabel.Location = new System.Drawing.Point(735, 334);
            this.U3colorlabel.Name = "U3colorlabel";
            this.U3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U3colorlabel.TabIndex = 408;
            this.U3colorlabel.Text = "UⅢ";
            this.U3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2colorlabel
            // 
            this.I2colorlabel.AutoSize = true;
            this.I2colorlabel.BackColor = System.Drawing.Color.Black;
            this.I2colorlabel.ForeColor = System.Drawing.Color.Lime;
            this.I2colorlabel.Location = new System.Drawing.Point(706, 334);
            this.I2colorlabel.Name = "I2colorlabel";
            this.I2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I2colorlabel.TabIndex = 407;
            this.I2colorlabel.Text = "IⅡ";
            this.I2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2colorlabel
            // 
            this.U2colorlabel.AutoSize = true;
            this.U2colorlabel.BackColor = System.Drawing.Color.Black;
            this.U2colorlabel.ForeColor = System.Drawing.Color.Green;
            this.U2colorlabel.Location = new System.Drawing.Point(677, 334);
            this.U2colorlabel.Name = "U2colorlabel";
            this.U2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U2colorlabel.TabIndex = 406;
            this.U2colorlabel.Text = "UⅡ";
            this.U2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1colorlabel
            // 
            this.I1colorlabel.AutoSize = true;
            this.I1colorlabel.BackColor = System.Drawing.Color.Black;
            this.I1colorlabel.ForeColor = System.Drawing.Color.Yellow;
            this.I1colorlabel.Location = new System.Drawing.Point(648, 334);
            this.I1colorlabel.Name = "I1colorlabel";
            this.I1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I1colorlabel.TabIndex = 405;
            this.I1colorlabel.Text = "IⅠ";
            this.I1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1colorlabel
            // 
            this.U1colorlabel.AutoSize = true;
            this.U1colorlabel.BackColor = System.Drawing.Color.Black;
            this.U1colorlabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.U1colorlabel.Location = new System.Drawing.Point(619, 334);
            this.U1colorlabel.Name = "U1colorlabel";
            this.U1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U1colorlabel.TabIndex = 404;
            this.U1colorlabel.Text = "UⅠ";
            this.U1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(880, 360);
            this.trackBar1.Maximum = 1000;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(250, 45);
            this.trackBar1.TabIndex = 410;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // _3PXBCLRecBackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(1166, 478);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.I3colorlabel);
            this.Controls.Add(this.U3colorlabel);
            this.Controls.Add(this.I2colorlabel);
            this.Controls.Add(this.U2colorlabel);
            this.Controls.Add(this.I1colorlabel);
            this.Controls.Add(this.U1colorlabel);
            this.Controls.Add(this.backwardbutton);
            this.Controls.Add(this.forwardbutton);
            this.Controls.Add(this.Rectextlabel);
            this.Controls.Add(this.IndexpictureBox);
            this.Controls.Add(this.templabel);
            this.Controls.Add(this.selectuilabel);
            this.Controls.Add(this.listitemdownbutton);
            this.Controls.Add(this.listitemupbutton);
            this.Controls.Add(this.pagedownbutton);
            this.Controls.Add(this.pageupbutton);
            this.Controls.Add(this.no23label1);
            this.Controls.Add(this.no23label);
            this.Controls.Add(this.no24label1);
            this.Controls.Add(this.no24label);
            this.Controls.Add(this.no25label1);
            this.Controls.Add(this.no25label);
            this.Controls.Add(this.no22label1);
            this.Controls.Add(this.no22label);
            this.Controls.Add(this.no18label1);
            this.Controls.Add(this.no18label);
            this.Controls.Add(this.no19label1);
            this.Controls.Add(this.no19label);
            this.Controls.Add(this.no20label1);
            this.Controls.Add(this.no20label);
            this.Controls.Add(this.no17label1);
            this.Controls.Add(this.no17label);
            this.Controls.Add(this.no13label);
            this.Controls.Add(this.no14label1);
            this.Controls.Add(this.no14label);
            this.Controls.Add(this.no15label1);
            this.Controls.Add(this.no13label1);
            this.Controls.Add(this.no15label);
            this.Controls.Add(this.no12label1);
            this.Controls.Add(this.no12label);
            this.Controls.Add(this.no8label1);
            this.Controls.Add(this.no8label);
            this.Controls.Add(this.no9label1);
            this.Controls.Add(this.no9label);
            this.Controls.Add(this.no10label1);
            this.Controls.Add(this.no10label);
            this.Controls.Add(this.no7label1);
            this.Controls.Add(this.no7label);
            this.Controls.Add(this.no3label1);
            this.Controls.Add(this.no3label);
            this.Controls.Add(this.no4label1);
            this.Controls.Add(this.no4label);
            this.Controls.Add(this.no5label1);
            this.Controls.Add(this.no5label);
            this.Controls.Add(this.no2label1);
            this.Controls.Add(this.no2label);
            this.Controls.Add(this.no21label1);
            this.Controls.Add(this.no21label);
            this.Controls.Add(this.no16label1);
            this.Controls.Add(this.no16label);
            this.Controls.Add(this.no11label1);
            this.Controls.Add(this.no11label);
            this.Controls.Add(this.no6label1);
            this.Controls.Add(this.no6label);
            this.Controls.Add(this.no1label1);
            this.Controls.Add(this.no1label);
            this.Controls.Add(this.jibolabel1);
            this.Controls.Add(this.jibolabel);
            this.Controls.Add(this.THDlabel1);
            this.Controls.Add(this.THDlabel);
            this.Controls.Add(this.I3Channel);
            this.Controls.Add(this.I2Channel);
            this.Controls.Add(this.I1Channel);
            this.Controls.Add(this.U3Channel);
            this.Controls.Add(this.U2Channel);
            this.Controls.Add(this.U1Channel);
            this.Controls.Add(this.barpictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "_3PXBCLRecBackForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3PXBCLRecBackForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.IndexpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Strip under barpictureBox that carries the numbers drawn by the 14-byte frame handler.
        /// </summary>
        private System.Windows.Forms.PictureBox IndexpictureBox;
        private System.Windows.Forms.Label templabel;
        private System.Windows.Forms.Label selectuilabel;
        private System.Windows.Forms.Button listitemdownbutton;
        private System.Windows.Forms.Button listitemupbutton;
        private System.Windows.Forms.Button pagedownbutton;
        private System.Windows.Forms.Button pageupbutton;
        private System.Windows.Forms.Label no23label1;
        private System.Windows.Forms.Label no23label;
        private System.Windows.Forms.Label no24label1;
        private System.Windows.Forms.Label no24label;
        private System.Windows.Forms.Label no25label1;
        private System.Windows.Forms.Label no25label;
        private System.Windows.Forms.Label no22label1;
        private System.Windows.Forms.Label no22label;
        /// <summary>
        /// Created with components so that the form's Dispose releases it; its DataReceived handler
        /// runs on a thread other than the UI thread.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label no18label1;
        private System.Windows.Forms.Label no18label;
        private System.Windows.Forms.Label no19label1;
        private System.Windows.Forms.Label no19label;
        private System.Windows.Forms.Label no20label1;
        private System.Windows.Forms.Label no20label;
        private System.Windows.Forms.Label no17label1;
        private System.Windows.Forms.Label no17label;
        /// <summary>
        /// Keep-alive timer with a 2500 ms interval, started in the constructor.
        /// </summary>
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.Label no13label;
        private System.Windows.Forms.Label no14label1;
        private System.Windows.Forms.Label no14label;
        private System.Windows.Forms.Label no15label1;
        /// <summary>
        /// Frame timeout for the receive parser; no Interval is set, so it uses the 100 ms default.
        /// </summary>
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Label no13label1;
        private System.Windows.Forms.Label no15label;
        private System.Windows.Forms.Label no12label1;
        private System.Windows.Forms.Label no12label;
        private System.Windows.Forms.Label no8label1;
        private System.Windows.Forms.Label no8label;
        private System.Windows.Forms.Label no9label1;
        private System.Windows.Forms.Label no9label;
        private System.Windows.Forms.Label no10label1;
        private System.Windows.Forms.Label no10label;
        private System.Windows.Forms.Label no7label1;
        private System.Windows.Forms.Label no7label;
        private System.Windows.Forms.Label no3label1;
        private System.Windows.Forms.Label no3label;
        private System.Windows.Forms.Label no4label1;
        private System.Windows.Forms.Label no4label;
        private System.Windows.Forms.Label no5label1;
        private System.Windows.Forms.Label no5label;
        private System.Windows.Forms.Label no2label1;
        private System.Windows.Forms.Label no2label;
        private System.Windows.Forms.Label no21label1;
        private System.Windows.Forms.Label no21label;
        private System.Windows.Forms.Label no16label1;
        private System.Windows.Forms.Label no16label;
        private System.Windows.Forms.Label no11label1;
        private System.Windows.Forms.Label no11label;
        private System.Windows.Forms.Label no6label1;
        private System.Windows.Forms.Label no6label;
        private System.Windows.Forms.Label no1label1;
        private System.Windows.Forms.Label no1label;
        /// <summary>
        /// Shows the fundamental through MenuForm.overloadingResetData.ResetData, scaled by
        /// ListItem.
        /// </summary>
        private System.Windows.Forms.Label jibolabel1;
        private System.Windows.Forms.Label jibolabel;
        private System.Windows.Forms.Label THDlabel1;
        private System.Windows.Forms.Label THDlabel;
        private System.Windows.Forms.CheckBox I3Channel;
        private System.Windows.Forms.CheckBox I2Channel;
        private System.Windows.Forms.CheckBox I1Channel;
        private System.Windows.Forms.CheckBox U3Channel;
        private System.Windows.Forms.CheckBox U2Channel;
        private System.Windows.Forms.CheckBox U1Channel;
        /// <summary>
        /// Drawn directly through CreateGraphics when pack 24 arrives, not through a Paint handler.
        /// </summary>
        private System.Windows.Forms.PictureBox barpictureBox;
        private System.Windows.Forms.Label Rectextlabel;
        private System.Windows.Forms.Button backwardbutton;
        private System.Windows.Forms.Button forwardbutton;
        private System.Windows.Forms.Label I3colorlabel;
        private System.Windows.Forms.Label U3colorlabel;
        private System.Windows.Forms.Label I2colorlabel;
        private System.Windows.Forms.Label U2colorlabel;
        private System.Windows.Forms.Label I1colorlabel;
        private System.Windows.Forms.Label U1colorlabel;
        /// <summary>
        /// Replay position from 0 to 1000, set by the 7-byte and 21-byte frames and sent to the
        /// device when the user drags it.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar1;
      
    }
}
