/*
 * Replays one recorded single-phase harmonic capture by talking to the instrument over
 * serialPort1. The constructor opens the port and starts ConnectTimer, which sends a connect test
 * every 2500 ms, while the direction buttons, page buttons and seek bar send commands through
 * MenuForm.ClickBtnCmd. Incoming bytes are assembled in serialPort1_DataReceived into frames that
 * start with a 0x7E byte and a second header byte, carry a little-endian total length, and are
 * accepted only when CRC_8.CRC8 over all their bytes returns 0. Each accepted frame is chosen by
 * its total length, and its payload from offset 4 is unpacked by BytesTOStruct into a packed
 * struct, then shown on the UI thread. The parser state Com_fillidx, framelength and bFilling is
 * shared with ComRcvTimer_Tick, which drops a frame that stalls, and ListPage is shared by the
 * page buttons and the page frame.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices; // 使用静态方法Marshal.SizeOf计算结构体的长度
using System.IO.Ports;
using System.Drawing.Imaging;
using System.Drawing.Drawing2D;

namespace DALMETRA
{
    /// <summary>
    /// Replay form for one recording. Frames from the instrument arrive on the serial thread and
    /// update controls through MenuForm.PostToUi. Button clicks and the seek bar send commands back
    /// over the same port.
    /// </summary>
    public class OnePhaseXBCLRecBackForm : Form
    {
        /// <summary>
        /// Total frame length read from bytes 2 and 3; it stays 0 until the fourth byte of a frame
        /// is in, so the completion test cannot match before then.
        /// </summary>
        public short framelength = 0;
        /// <summary>
        /// Set once both header bytes have been seen; from then on every byte is stored as part of
        /// the frame body.
        /// </summary>
        public bool bFilling = false;
        /// <summary>
        /// Next write position in Com_dataframe, which is also the number of bytes gathered so far
        /// for the current frame.
        /// </summary>
        public short Com_fillidx = 0;
        /// <summary>
        /// Receive buffer for one frame; a declared length over 1024 runs past its end, and the
        /// resulting exception resets the parser.
        /// </summary>
        public Byte[] Com_dataframe = new Byte[1024];
        public double ADE9000_VOLMIN = 2.0;
        public double ADE9000_CURMIN = 8.0;
        public bool first = false;
        public Byte recflag = 0;
        /// <summary>
        /// Current harmonic list page, 0 to 4 once a page frame or a page button has set it; it
        /// starts at 66.
        /// </summary>
        public Byte ListPage = 66;
        /// <summary>
        /// Last channel reported by a status frame; 0, 1 and 2 map to the three combo box entries.
        /// It starts at 66.
        /// </summary>
        public Byte Channel = 66;
        /// <summary>
        /// Indexed by PackNum - 2, 0 to 49. Values are kept between packets so the chart can be drawn
        /// once all have arrived.
        /// </summary>
        public float[] thdvper = new float[50];
        public float[] thdiper = new float[50];
        /// <summary>
        /// Largest value of each series at the moment packet 51 arrived; every bar is drawn as a
        /// fraction of it.
        /// </summary>
        public float thdvpermax = 0;
        public float thdipermax = 0;

        /// <summary>
        /// Recording start time taken from RecbackForm in the constructor; each status frame parses
        /// it again and adds the playing position in seconds.
        /// </summary>
        public string timestr = "";
        /// <summary>
        /// Prefix in the current language that is put in front of the recording name or the replay
        /// time in Rectextlabel.
        /// </summary>
        public string labelstr = "";

        //采用[StructLayout(LayoutKind.Sequential, Pack = 1)] 使自然排列次序不变 
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _25Bytes_union//25字节
        {
            /// <summary>
            /// Payload of the 31-byte status frame, read from frame bytes 4 to 28 with no padding;
            /// the floats and UInt16 fields take the machine's byte order as Marshal copies them.
            /// </summary>
            public float Vf;
            public float If_ma;
            public float thdv;
            public float thdi;
            public float temperature;
            /// <summary>
            /// The low 15 bits give the frame number; when bit 15 of this field or of Frames is
            /// set, the seek bar is left where it is.
            /// </summary>
            public UInt16 PlayingFrame;
            public UInt16 Frames;
            /// <summary>
            /// Values 0, 1 and 2 select the channel text; any other value leaves the combo box text
            /// unchanged.
            /// </summary>
            public byte Channel_1P;

        };

        /// <summary>
        /// Payload of the 14-byte frame: one harmonic order's voltage and current percentages, with
        /// PackNum giving the order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _9Bytes_union//9字节
        {
            public float thdvpercent;
            public float thdipercent;
            public byte PackNum;
        };

        /// <summary>
        /// Payload of the 7-byte frame, whose frame number parks the seek bar at one end.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _2Bytes_union//2字节
        {
            public UInt16 PlayingFrame;
        };

        /// <summary>
        /// Payload of the 6-byte frame, which carries the list page the instrument has switched to.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _1Bytes_union//1字节
        {
            public byte THDListPage;
        };

        //通用函数将一个数组转化为结构体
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
            // The unmanaged block lives only for the copy: size bytes from offset go in,
            // PtrToStructure builds a boxed struct from them, and the block is freed before the
            // return. The length test compares the whole array with the struct size, so callers
            // pass the 1024-byte frame copy with offset 4.
            Marshal.FreeHGlobal(structPtr);
            //返回结构体
            return obj;
        }

        /// <summary>
        /// Opens the port only if it is closed, clears both buffers, starts the connect poll and
        /// sets all texts in the language chosen by MenuForm.CHINESEorENGLISH. The recording name
        /// and start time come from slot RecbackForm.pressbuttonNO, 0 to 4; any other slot leaves
        /// Rectextlabel at "@" and timestr empty.
        /// </summary>
        public OnePhaseXBCLRecBackForm()
        {
            // Must run first, because serialPort1, the timers and every label used below are
            // created there.
            InitializeComponent();

            if (!serialPort1.IsOpen)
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
                                    Rectextlabel.Text = labelstr + RecbackForm.namestr1;
                                    timestr = RecbackForm.timestr1;
                                    break;
                                case 1:
                                    Rectextlabel.Text = labelstr + RecbackForm.namestr2;
                                    timestr = RecbackForm.timestr2;
                                    break;
                                case 2:
                                    Rectextlabel.Text = labelstr + RecbackForm.namestr3;
                                    timestr = RecbackForm.timestr3;
                                    break;
                                case 3:
                                    Rectextlabel.Text = labelstr + RecbackForm.namestr4;
                                    timestr = RecbackForm.timestr4;
                                    break;
                                case 4:
                                    Rectextlabel.Text = labelstr + RecbackForm.namestr5;
                                    timestr = RecbackForm.timestr5;
                                    break;
                            }
                            this.Text = "单相谐波回放";
                            forwardbutton.Text = "向前回放";
                            backwardbutton.Text = "向后回放";
                            pagedownbutton.Text = "下一页";
                            pageupbutton.Text = "上一页";
                            thdvtitlelabel.Text = "电压谐波含有率";
                            thdititlelabel.Text = "电流谐波含有率";
                            comboBox1.Items.Add("通道1");
                            comboBox1.Items.Add("通道2");
                            comboBox1.Items.Add("通道3");
                            jibovlabel.Text = "基波电压";
                            jiboilabel.Text = "基波电流";
                        }
                        else
                        {
                            labelstr = "Rec@ ";
                            switch (RecbackForm.pressbuttonNO)
                            {
                                case 0:
                                    Rectextlabel.Text = labelstr + RecbackForm.namestr1;
                                    timestr = RecbackForm.timestr1;
                                    break;
                                case 1:
                                    Rectextlabel.Text = labelstr + RecbackForm.namestr2;
                                    timestr = RecbackForm.timestr2;
                                    break;
                                case 2:
                                    Rectextlabel.Text = labelstr + RecbackForm.namestr3;
                                    timestr = RecbackForm.timestr3;
                                    break;
                                case 3:
                                    Rectextlabel.Text = labelstr + RecbackForm.namestr4;
                                    timestr = RecbackForm.timestr4;
                                    break;
                                case 4:
                                    Rectextlabel.Text = labelstr + RecbackForm.namestr5;
                                    timestr = RecbackForm.timestr5;
                                    break;
                            }
                            this.Text = "Single-phase Harmonic Replay";
                            forwardbutton.Text = "Forward replay";
                            backwardbutton.Text = "Backward replay";
                            pagedownbutton.Text = "Page down";
                            pageupbutton.Text = "Page up";
                            thdvtitlelabel.Text = "Voltage harmonic content";
                            thdititlelabel.Text = "Current harmonic content";
                            comboBox1.Items.Add("CH1");
                            comboBox1.Items.Add("CH2");
                            comboBox1.Items.Add("CH3");
                            jibovlabel.Text = "Base vol";
                            jiboilabel.Text = "Base cur";
                        }
                    }
                    catch (Exception)
                    {
                        // On any failure during setup the form raises both MenuForm flags, stops
                        // the poll and disposes itself.
                        MenuForm.ChildFormErrorFlag = true;
                        ConnectTimer.Stop();
                        ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        this.Dispose();
                    }
                }
            }
        }
        /// <summary>
        /// Fires only when a frame has not completed within one interval after its last header
        /// byte; the interval is never set, so the Forms timer default of 100 ms applies. It
        /// discards the partial frame, so the next 0x7E starts a new one.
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
        /// Every 2500 ms it sends the connect test. A failure closes the port, raises both MenuForm
        /// flags and disposes the form, which also stops the ticks.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception e1)
            {
                Console.WriteLine(e1.ToString());

                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }

        /// <summary>
        /// Reads exactly BytesToRead bytes, one at a time, through a small state machine: a 0x7E at
        /// position 0, then the second header byte at position 1, then body bytes until the count
        /// equals the declared length. Any byte that fails a header test sets the position back to
        /// 0, so a 0x7E arriving in second place is dropped instead of being taken as a new start.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        //处理什么时候串口接收数据及处理什么数据的过程。
        {
            int n = serialPort1.BytesToRead;
            Byte rx, CRC8;
            // Only the low byte, 0x7E, and the high byte, 0x00, of this value are compared, as the
            // first and second header bytes.
            UInt16 frame_header = 0x7e; //自定义帧头0x7e7e
            try
            {
                int i = 0;
                while (i < n)
                {

                    // If the port closes partway through, the remaining count is stepped over
                    // without reading.
                    if (!(serialPort1.IsOpen)) { i++; continue; }
                    rx = (Byte)serialPort1.ReadByte();
                    if (!bFilling)
                    {
                        if ((rx == (Byte)frame_header) && (Com_fillidx == 0))
                        {
                            Com_dataframe[Com_fillidx++] = rx;
                            // ComRcvTimer is a Forms timer, so it is restarted on the UI thread;
                            // the post does not wait, and reading continues at once.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if ((rx == (Byte)(frame_header >> 8)) && (Com_fillidx == 1))
                        {
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = rx;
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
                        Com_dataframe[Com_fillidx] = rx;
                        Com_fillidx++;
                        // Little-endian: byte 2 is the low byte and byte 3 the high byte, so 0x1F
                        // then 0x00 gives 31, a status frame. A declared length below 4 never
                        // equals the fill position, so such a frame is cleared only by the timer
                        // or by the buffer overrun.
                        if (Com_fillidx == 4) framelength = (short)(((Com_dataframe[2] << 0) & 0xFF) + ((Com_dataframe[3] << 8) & 0xFF00));
                        if (framelength == Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // The check runs over all framelength bytes; a non-zero result drops
                            // the frame, but the parser is still reset below.
                            CRC8 = CRC_8.CRC8(Com_dataframe, framelength);
                            if (CRC8 == 0)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The total length alone picks the frame type: 31 for status, 7
                                // for the seek end, 6 for the list page and 14 for one harmonic
                                // packet. Other lengths pass the check and are ignored.
                                switch (framelength)
                                {
                                    case 25 + 6:
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler(delegate (Object a, EventArgs b)
                                        {
                                            object msg = BytesTOStruct(frame, typeof(_25Bytes_union), 4);
                                            _25Bytes_union bytestruct = (_25Bytes_union)msg;
                                            Channel = bytestruct.Channel_1P;
                                            switch (bytestruct.Channel_1P)
                                            {
                                                case 0:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        comboBox1.Text = "通道1";
                                                    else
                                                        comboBox1.Text = "CH1";
                                                    break;
                                                case 1:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        comboBox1.Text = "通道2";
                                                    else
                                                        comboBox1.Text = "CH2";
                                                    break;
                                                case 2:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        comboBox1.Text = "通道3";
                                                    else
                                                        comboBox1.Text = "CH3";
                                                    break;
                                            }
                                            // If_ma is divided by 1000 before display, so 2500 is
                                            // shown as 2.5.
                                            MenuForm.overloadingResetData.ResetData(jiboilabel1, bytestruct.If_ma / 1000, 2);
                                            MenuForm.overloadingResetData.ResetData(jibovlabel1, bytestruct.Vf, 1);

                                            THDvlabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(bytestruct.thdv)) + "%";
                                            THDilabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(bytestruct.thdi)) + "%";
                                            templabel.Text = string.Format("{0:#,##0.00}", Convert.ToDouble(bytestruct.temperature)) + "℃";

                                            // The shown time is the parsed start time plus one
                                            // second per playing frame, with bit 15 masked off;
                                            // frame 90 adds 90 s. If parsing fails, TryParse
                                            // leaves DateTime.MinValue and the offset is added to
                                            // that.
                                            DateTime timedt;
                                            string tempstr = timestr;
                                            DateTime.TryParse(tempstr, out timedt);
                                            timedt = timedt.AddMilliseconds(1000 * ((bytestruct.PlayingFrame) & 0X7FFF));
                                            // Substring(2) drops the first two digits of the year
                                            // and leaves a yy-MM-dd HH:mm:ss form.
                                            tempstr = labelstr + timedt.ToString("yyyy-MM-dd HH:mm:ss").Substring(2);
                                            Rectextlabel.Text = tempstr;
                                            // Frame 0 maps to 0 and the last frame, Frames - 1, to
                                            // 1000; for example, PlayingFrame 50 of Frames 101
                                            // gives 50 / 100 * 1000 = 500.
                                            if (((bytestruct.PlayingFrame) & 0X8000) == 0 && (((bytestruct.Frames) & 0X8000) == 0))
                                                trackBar1.Value = ((int)Math.Round((float)(bytestruct.PlayingFrame & 0X7FFF) / (float)((bytestruct.Frames & 0X7FFF) - 1) * 1000));
                                        }));
                                        break;
                                    case 2 + 5:
                                        MenuForm.PostToUi(this, new EventHandler(delegate (Object a, EventArgs b)
                                        {
                                            object msg = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                            _2Bytes_union bytestruct = (_2Bytes_union)msg;
                                            // With bit 15 clear, frame 0 parks the slider at 0 and
                                            // any other frame at 1000. Then both buttons turn
                                            // black, so the next click on either sends 1.
                                            if (((bytestruct.PlayingFrame) & 0X8000) == 0)
                                            {
                                                if (((bytestruct.PlayingFrame) & 0X7FFF) == 0)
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
                                    case 1 + 5:
                                        MenuForm.PostToUi(this, new EventHandler(delegate (Object a, EventArgs b)
                                        {
                                            object msg = BytesTOStruct(frame, typeof(_1Bytes_union), 4);
                                            _1Bytes_union bytestruct = (_1Bytes_union)msg;
                                            // ListPage follows the instrument here as well as the
                                            // page buttons, so the two stay in step.
                                            ListPage = bytestruct.THDListPage;
                                            foreach (Control control in this.Controls)
                                            {
                                                string cor_name = control.Name;
                                                // Only controls of exact type Label named noNlabel
                                                // are renumbered; the noNlabel1 value labels end in
                                                // "label1" and are skipped.
                                                if (control.GetType() == typeof(Label) && cor_name.StartsWith("no") && cor_name.EndsWith("label"))
                                                {
                                                    int index = cor_name.IndexOf("label");
                                                    string no_num = "";
                                                    int no_n = 0;
                                                    // "label" at index 3 means N has one digit, and at
                                                    // index 4 that it has two.
                                                    switch (index)
                                                    {
                                                        case 3:
                                                            no_num = cor_name.Substring(2, 1);
                                                            break;
                                                        case 4:
                                                            no_num = cor_name.Substring(2, 2);
                                                            break;
                                                    }
                                                    no_n = Convert.ToInt32(no_num);
                                                    // Labels 1 to 10 and 11 to 20 form two columns with
                                                    // the same orders: on page p, label N shows p*10 + N
                                                    // + 1 up to N = 10 and p*10 + N - 9 above that. On
                                                    // page 1, no1label and no11label both show 12, and
                                                    // no10label and no20label both show 21.
                                                    if (no_n >= 1 && no_n <= 10)
                                                    {
                                                        no_num = (bytestruct.THDListPage * 10 + no_n + 1).ToString();
                                                    }
                                                    else
                                                    {
                                                        no_num = (bytestruct.THDListPage * 10 + no_n - 9).ToString();
                                                    }
                                                    control.Text = no_num;
                                                }
                                            }


                                            // Writes the orders 2 to 51 across IndexpictureBox
                                            // every 20 px, in line with the bar positions, with
                                            // two-digit numbers starting 3 px further left. Each
                                            // page frame draws them again.
                                            Graphics g = IndexpictureBox.CreateGraphics();
                                            g.SmoothingMode = SmoothingMode.AntiAlias;
                                            Font drawFont = new Font("宋体", 8, FontStyle.Regular);
                                            Brush drawBrush = new SolidBrush(Color.Black);

                                            for (int k = 2; k <= 51; k++)//index
                                            {
                                                if (k >= 2 && k <= 9)
                                                    g.DrawString(k.ToString(), drawFont, drawBrush, 2 + (k - 2) * 20, 5);
                                                else
                                                    g.DrawString(k.ToString(), drawFont, drawBrush, -1 + (k - 2) * 20, 5);
                                            }

                                        }));
                                        break;
                                    case 9 + 5:
                                        MenuForm.PostToUi(this, new EventHandler(delegate (Object a, EventArgs b)
                                        {
                                            object msg = BytesTOStruct(frame, typeof(_9Bytes_union), 4);
                                            _9Bytes_union bytestruct = (_9Bytes_union)msg;
                                            // PackNum is the order, 2 to 51, as in the list below;
                                            // order 2 goes to index 0 and order 51 to index 49.
                                            thdvper[bytestruct.PackNum - 2] = bytestruct.thdvpercent;
                                            thdiper[bytestruct.PackNum - 2] = bytestruct.thdipercent;
                                            // The bar chart is redrawn only when packet 51
                                            // arrives, so it shows the whole set once the last
                                            // packet is in.
                                            if (bytestruct.PackNum == 51)
                                            {
                                                // Each series is scaled to its own largest value, so
                                                // the tallest voltage bar and the tallest current
                                                // bar both reach the full 280 px. With thdvpermax
                                                // 10, a value of 5 draws from y 280 up to 140; an
                                                // all-zero series draws no height. Current bars sit
                                                // 3 px right of the voltage bars.
                                                Graphics g = barpictureBox.CreateGraphics();
                                                g.SmoothingMode = SmoothingMode.AntiAlias;
                                                // Clearing first wipes the bars of the previous set
                                                // before the new ones are drawn.
                                                g.Clear(Color.DarkGoldenrod);
                                                Pen pen_v = new Pen(Color.Yellow, 1f);
                                                Pen pen_i = new Pen(Color.Lime, 1f);
                                                thdvpermax = thdvper.Max();
                                                thdipermax = thdiper.Max();
                                                for (int k = 0; k < 50; k++)
                                                {
                                                    g.DrawLine(pen_v, 4 + k * 20, 280, 4 + k * 20, 280 - (thdvpermax != 0 ? thdvper[k] / thdvpermax : 0) * 280);
                                                    g.DrawLine(pen_i, 7 + k * 20, 280, 7 + k * 20, 280 - (thdipermax != 0 ? thdiper[k] / thdipermax : 0) * 280);
                                                }
                                            }
                                            // Only packets for the shown page update the labels:
                                            // page p holds orders p*10 + 2 to p*10 + 11.
                                            if ((ListPage == 0 && (bytestruct.PackNum >= 2 & bytestruct.PackNum <= 11)) |
                                                (ListPage == 1 && (bytestruct.PackNum >= 12 & bytestruct.PackNum <= 21)) |
                                                (ListPage == 2 && (bytestruct.PackNum >= 22 & bytestruct.PackNum <= 31)) |
                                                (ListPage == 3 && (bytestruct.PackNum >= 32 & bytestruct.PackNum <= 41)) |
                                                (ListPage == 4 && (bytestruct.PackNum >= 42 & bytestruct.PackNum <= 51)))
                                            {
                                                // The voltage label number is PackNum - 1 - p*10,
                                                // and the current label is ten higher. On page 1,
                                                // PackNum 15 writes to no4label1 and no14label1.
                                                string name_u = "no" + (bytestruct.PackNum - 1 - ListPage * 10).ToString() + "label1";
                                                // Find also searches nested containers; if no
                                                // control has that name, the value is not shown.
                                                Control[] controlcor_u = Controls.Find(name_u, true);
                                                if (controlcor_u.Length > 0)
                                                {
                                                    Label label = (Label)controlcor_u[0];
                                                    label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(bytestruct.thdvpercent)) + "%";
                                                }
                                                string name_i = "no" + (bytestruct.PackNum + 9 - ListPage * 10).ToString() + "label1";
                                                Control[] controlcor_i = Controls.Find(name_i, true);
                                                if (controlcor_i.Length > 0)
                                                {
                                                    Label label = (Label)controlcor_i[0];
                                                    label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(bytestruct.thdipercent)) + "%";
                                                }

                                            }

                                        }));
                                        break;
                                }

                            }
                            // The reset happens after every complete frame, whether or not it
                            // passed the check.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }
                    i++;
                }
            }
            catch (Exception)
            {
                // Any exception while reading or decoding drops the partial frame and leaves the
                // parser waiting for a new header. This includes a declared length beyond the
                // buffer.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }


        /// <summary>
        /// The text colour doubles as the running state. Black sends 1 with command 0x5B01, turns
        /// forward red and backward black; red sends 0 and turns forward black again. A 7-byte
        /// frame also turns both black.
        /// </summary>
        private void forwardbutton_Click(object sender, EventArgs e)
        {
            if (forwardbutton.ForeColor == Color.Black)
            {
                MenuForm.ClickBtnCmd(0x5B01, 1, serialPort1);
                forwardbutton.ForeColor = Color.Red;
                backwardbutton.ForeColor = Color.Black;
            }
            else
            {
                MenuForm.ClickBtnCmd(0x5B01, 0, serialPort1);
                forwardbutton.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Mirrors the forward button with command 0x5B02, and turns forward black when backward
        /// starts.
        /// </summary>
        private void backwardbutton_Click(object sender, EventArgs e)
        {
            if (backwardbutton.ForeColor == Color.Black)
            {
                MenuForm.ClickBtnCmd(0x5B02, 1, serialPort1);
                forwardbutton.ForeColor = Color.Black;
                backwardbutton.ForeColor = Color.Red;
            }
            else
            {
                MenuForm.ClickBtnCmd(0x5B02, 0, serialPort1);
                backwardbutton.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Moves one page back only from above 0, sends the new page with 0x5501, then renumbers
        /// the order labels with the same formula as the page frame. The value labels keep their
        /// old text until packets for the new page arrive.
        /// </summary>
        private void pageupbutton_Click(object sender, EventArgs e)
        {
            if (ListPage > 0)
            {
                ListPage--;
                MenuForm.ClickBtnCmd(0x5501, ListPage, serialPort1);
                foreach (Control control in this.Controls)
                {
                    string cor_name = control.Name;
                    if (control.GetType() == typeof(Label) && cor_name.StartsWith("no") && cor_name.EndsWith("label"))
                    {
                        int index = cor_name.IndexOf("label");
                        string no_num = "";
                        int no_n = 0;
                        switch (index)
                        {
                            case 3:
                                no_num = cor_name.Substring(2, 1);
                                break;
                            case 4:
                                no_num = cor_name.Substring(2, 2);
                                break;
                        }
                        no_n = Convert.ToInt32(no_num);
                        if (no_n >= 1 && no_n <= 10)
                        {
                            no_num = (ListPage * 10 + no_n + 1).ToString();
                        }
                        else
                        {
                            no_num = (ListPage * 10 + no_n - 9).ToString();
                        }
                        control.Text = no_num;
                    }
                }
            }
        }

        /// <summary>
        /// Moves forward only while below 4, so the buttons keep pages 0 to 4, which cover orders 2
        /// to 51; otherwise it works like page up.
        /// </summary>
        private void pagedownbutton_Click(object sender, EventArgs e)
        {
            if (ListPage < 4)
            {
                ListPage++;
                MenuForm.ClickBtnCmd(0x5501, ListPage, serialPort1);
                foreach (Control control in this.Controls)
                {
                    string cor_name = control.Name;
                    if (control.GetType() == typeof(Label) && cor_name.StartsWith("no") && cor_name.EndsWith("label"))
                    {
                        int index = cor_name.IndexOf("label");
                        string no_num = "";
                        int no_n = 0;
                        switch (index)
                        {
                            case 3:
                                no_num = cor_name.Substring(2, 1);
                                break;
                            case 4:
                                no_num = cor_name.Substring(2, 2);
                                break;
                        }
                        no_n = Convert.ToInt32(no_num);
                        if (no_n >= 1 && no_n <= 10)
                        {
                            no_num = (ListPage * 10 + no_n + 1).ToString();
                        }
                        else
                        {
                            no_num = (ListPage * 10 + no_n - 9).ToString();
                        }
                        control.Text = no_num;
                    }
                }
            }
        }

        /// <summary>
        /// Invoke from the closing handler runs the delegate on the UI thread before returning.
        /// BackCmd tells the instrument to leave replay and RecbackForm is signalled; if sending
        /// fails, only the error flag is set, and the poll stops and the form is disposed in either
        /// case.
        /// </summary>
        private void OnePhaseXBCLRecBackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke(new EventHandler(delegate (Object a, EventArgs b)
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
            }));
        }

        /// <summary>
        /// Sends the slider position, 0 to 1000, with 0x5B10. Scroll is raised only by user moves,
        /// not when status frames set Value in code.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            UInt16 setvalue = Convert.ToUInt16(trackBar1.Value);
            MenuForm.ClickBtnCmd(0x5B10, setvalue, serialPort1);
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container holds the two timers and the serial port, so disposing it
        /// releases them along with the form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The names given here matter: the page code finds the noNlabel and noNlabel1 labels by
        /// name. ComRcvTimer gets no Interval, so it keeps the default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.thdititlelabel = new System.Windows.Forms.Label();
            this.jiboilabel1 = new System.Windows.Forms.Label();
            this.jiboilabel = new System.Windows.Forms.Label();
            this.jibovlabel1 = new System.Windows.Forms.Label();
            this.jibovlabel = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.THDilabel1 = new System.Windows.Forms.Label();
            this.THDilabel = new System.Windows.Forms.Label();
            this.THDvlabel1 = new System.Windows.Forms.Label();
            this.THDvlabel = new System.Windows.Forms.Label();
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.thdvtitlelabel = new System.Windows.Forms.Label();
            this.templabel = new System.Windows.Forms.Label();
            this.I1colorlabel = new System.Windows.Forms.Label();
            this.U1colorlabel = new System.Windows.Forms.Label();
            this.pagedownbutton = new System.Windows.Forms.Button();
            this.pageupbutton = new System.Windows.Forms.Button();
            this.no18label1 = new System.Windows.Forms.Label();
            this.no18label = new System.Windows.Forms.Label();
            this.no19label1 = new System.Windows.Forms.Label();
            this.no19label = new System.Windows.Forms.Label();
            this.no20label1 = new System.Windows.Forms.Label();
            this.no20label = new System.Windows.Forms.Label();
            this.no17label1 = new System.Windows.Forms.Label();
            this.no17label = new System.Windows.Forms.Label();
            this.no13label1 = new System.Windows.Forms.Label();
            this.no13label = new System.Windows.Forms.Label();
            this.no14label1 = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.no14label = new System.Windows.Forms.Label();
            this.no15label1 = new System.Windows.Forms.Label();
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
            this.no16label1 = new System.Windows.Forms.Label();
            this.no16label = new System.Windows.Forms.Label();
            this.no11label1 = new System.Windows.Forms.Label();
            this.no11label = new System.Windows.Forms.Label();
            this.no6label1 = new System.Windows.Forms.Label();
            this.no6label = new System.Windows.Forms.Label();
            this.no1label1 = new System.Windows.Forms.Label();
            this.no1label = new System.Windows.Forms.Label();
            this.IndexpictureBox = new System.Windows.Forms.PictureBox();
            this.barpictureBox = new System.Windows.Forms.PictureBox();
            this.Rectextlabel = new System.Windows.Forms.Label();
            this.backwardbutton = new System.Windows.Forms.Button();
            this.forwardbutton = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.IndexpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // thdititlelabel
            // 
            this.thdititlelabel.AutoSize = true;
            this.thdititlelabel.Location = new System.Drawing.Point(892, 332);
            this.thdititlelabel.Name = "thdititlelabel";
            this.thdititlelabel.Size = new System.Drawing.Size(23, 12);
            this.thdititlelabel.TabIndex = 426;
            this.thdititlelabel.Text = "err";
            // 
            // jiboilabel1
            // 
            this.jiboilabel1.AutoSize = true;
            this.jiboilabel1.Location = new System.Drawing.Point(260, 419);
            this.jiboilabel1.Name = "jiboilabel1";
            this.jiboilabel1.Size = new System.Drawing.Size(11, 12);
            this.jiboilabel1.TabIndex = 424;
            this.jiboilabel1.Text = "0";
            this.jiboilabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jiboilabel
            // 
            this.jiboilabel.AutoSize = true;
            this.jiboilabel.Location = new System.Drawing.Point(174, 419);
            this.jiboilabel.Name = "jiboilabel";
            this.jiboilabel.Size = new System.Drawing.Size(23, 12);
            this.jiboilabel.TabIndex = 423;
            this.jiboilabel.Text = "err";
            // 
            // jibovlabel1
            // 
            this.jibovlabel1.AutoSize = true;
            this.jibovlabel1.Location = new System.Drawing.Point(260, 390);
            this.jibovlabel1.Name = "jibovlabel1";
            this.jibovlabel1.Size = new System.Drawing.Size(11, 12);
            this.jibovlabel1.TabIndex = 422;
            this.jibovlabel1.Text = "0";
            this.jibovlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // jibovlabel
            // 
            this.jibovlabel.AutoSize = true;
            this.jibovlabel.Location = new System.Drawing.Point(174, 390);
            this.jibovlabel.Name = "jibovlabel";
            this.jibovlabel.Size = new System.Drawing.Size(23, 12);
            this.jibovlabel.TabIndex = 421;
            this.jibovlabel.Text = "err";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(191, 350);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(67, 20);
            this.comboBox1.TabIndex = 420;
            // 
            // THDilabel1
            // 
            this.THDilabel1.AutoSize = true;
            this.THDilabel1.Location = new System.Drawing.Point(98, 419);
            this.THDilabel1.Name = "THDilabel1";
            this.THDilabel1.Size = new System.Drawing.Size(11, 12);
            this.THDilabel1.TabIndex = 419;
            this.THDilabel1.Text = "0";
            this.THDilabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // THDilabel
            // 
            this.THDilabel.AutoSize = true;
            this.THDilabel.Location = new System.Drawing.Point(12, 419);
            this.THDilabel.Name = "THDilabel";
            this.THDilabel.Size = new System.Drawing.Size(23, 12);
            this.THDilabel.TabIndex = 418;
            this.THDilabel.Text = "THD";
            // 
            // THDvlabel1
            // 
            this.THDvlabel1.AutoSize = true;
            this.THDvlabel1.Location = new System.Drawing.Point(98, 390);
            this.THDvlabel1.Name = "THDvlabel1";
            this.THDvlabel1.Size = new System.Drawing.Size(11, 12);
            this.THDvlabel1.TabIndex = 417;
            this.THDvlabel1.Text = "0";
            this.THDvlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // THDvlabel
            // 
            this.THDvlabel.AutoSize = true;
            this.THDvlabel.Location = new System.Drawing.Point(12, 390);
            this.THDvlabel.Name = "THDvlabel";
            this.THDvlabel.Size = new System.Drawing.Size(23, 12);
            this.THDvlabel.TabIndex = 416;
            this.THDvlabel.Text = "THD";
            // 
            // ComRcvTimer
            // 
            this.ComRcvTimer.Tick += new System.EventHandler(this.ComRcvTimer_Tick);
            // 
            // ConnectTimer
            // 
            this.ConnectTimer.Interval = 2500;
            this.ConnectTimer.Tick += new System.EventHandler(this.ConnectTimer_Tick);
            // 
            // thdvtitlelabel
            // 
            this.thdvtitlelabel.AutoSize = true;
            this.thdvtitlelabel.Location = new System.Drawing.Point(679, 332);
            this.thdvtitlelabel.Name = "thdvtitlelabel";
            this.thdvtitlelabel.Size = new System.Drawing.Size(23, 12);
            this.thdvtitlelabel.TabIndex = 425;
            this.thdvtitlelabel.Text = "err";
            // 
            // templabel
            // 
            this.templabel.AutoSize = true;
            this.templabel.Location = new System.Drawing.Point(29, 449);
            this.templabel.Name = "templabel";
            this.templabel.Size = new System.Drawing.Size(41, 12);
            this.templabel.TabIndex = 415;
            this.templabel.Text = "温度℃";
            // 
            // I1colorlabel
            // 
            this.I1colorlabel.AutoSize = true;
            this.I1colorlabel.BackColor = System.Drawing.Color.Black;
            this.I1colorlabel.ForeColor = System.Drawing.Color.Lime;
            this.I1colorlabel.Location = new System.Drawing.Point(58, 353);
            this.I1colorlabel.Name = "I1colorlabel";
            this.I1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I1colorlabel.TabIndex = 412;
            this.I1colorlabel.Text = "IⅠ";
            this.I1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // U1colorlabel
            // 
            this.U1colorlabel.AutoSize = true;
            this.U1colorlabel.BackColor = System.Drawing.Color.Black;
            this.U1colorlabel.ForeColor = System.Drawing.Color.Yellow;
            this.U1colorlabel.Location = new System.Drawing.Point(29, 353);
            this.U1colorlabel.Name = "U1colorlabel";
            this.U1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U1colorlabel.TabIndex = 411;
            this.U1colorlabel.Text = "UⅠ";
            this.U1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // pagedownbutton
            // 
            this.pagedownbutton.BackColor = System.Drawing.Color.White;
            this.pagedownbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.pagedownbutton.FlatAppearance.BorderSize = 2;
            this.pagedownbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.pagedownbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pagedownbutton.Location = new System.Drawing.Point(1059, 419);
            this.pagedownbutton.Name = "pagedownbutton";
            this.pagedownbutton.Size = new System.Drawing.Size(79, 26);
            this.pagedownbutton.TabIndex = 410;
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
            this.pageupbutton.Location = new System.Drawing.Point(1059, 364);
            this.pageupbutton.Name = "pageupbutton";
            this.pageupbutton.Size = new System.Drawing.Size(79, 26);
            this.pageupbutton.TabIndex = 409;
            this.pageupbutton.UseVisualStyleBackColor = false;
            this.pageupbutton.Click += new System.EventHandler(this.pageupbutton_Click);
            // 
            // no18label1
            // 
            this.no18label1.AutoSize = true;
            this.no18label1.Location = new System.Drawing.Point(1003, 401);
            this.no18label1.Name = "no18label1";
            this.no18label1.Size = new System.Drawing.Size(11, 12);
            this.no18label1.TabIndex = 408;
            this.no18label1.Text = "0";
            this.no18label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no18label
            // 
            this.no18label.AutoSize = true;
            this.no18label.Location = new System.Drawing.Point(960, 401);
            this.no18label.Name = "no18label";
            this.no18label.Size = new System.Drawing.Size(11, 12);
            this.no18label.TabIndex = 407;
            this.no18label.Text = "0";
            // 
            // no19label1
            // 
            this.no19label1.AutoSize = true;
            this.no19label1.Location = new System.Drawing.Point(1003, 425);
            this.no19label1.Name = "no19label1";
            this.no19label1.Size = new System.Drawing.Size(11, 12);
            this.no19label1.TabIndex = 406;
            this.no19label1.Text = "0";
            this.no19label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no19label
            // 
            this.no19label.AutoSize = true;
            this.no19label.Location = new System.Drawing.Point(960, 425);
            this.no19label.Name = "no19label";
            this.no19label.Size = new System.Drawing.Size(11, 12);
            this.no19label.TabIndex = 405;
            this.no19label.Text = "0";
            // 
            // no20label1
            // 
            this.no20label1.AutoSize = true;
            this.no20label1.Location = new System.Drawing.Point(1003, 449);
            this.no20label1.Name = "no20label1";
            this.no20label1.Size = new System.Drawing.Size(11, 12);
            this.no20label1.TabIndex = 404;
            this.no20label1.Text = "0";
            this.no20label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no20label
            // 
            this.no20label.AutoSize = true;
            this.no20label.Location = new System.Drawing.Point(960, 449);
            this.no20label.Name = "no20label";
            this.no20label.Size = new System.Drawing.Size(11, 12);
            this.no20label.TabIndex = 403;
            this.no20label.Text = "0";
            // 
            // no17label1
            // 
            this.no17label1.AutoSize = true;
            this.no17label1.Location = new System.Drawing.Point(1003, 377);
            this.no17label1.Name = "no17label1";
            this.no17label1.Size = new System.Drawing.Size(11, 12);
            this.no17label1.TabIndex = 402;
            this.no17label1.Text = "0";
            this.no17label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no17label
            // 
            this.no17label.AutoSize = true;
            this.no17label.Location = new System.Drawing.Point(960, 377);
            this.no17label.Name = "no17label";
            this.no17label.Size = new System.Drawing.Size(11, 12);
            this.no17label.TabIndex = 401;
            this.no17label.Text = "0";
            // 
            // no13label1
            // 
            this.no13label1.AutoSize = true;
            this.no13label1.Location = new System.Drawing.Point(894, 401);
            this.no13label1.Name = "no13label1";
            this.no13label1.Size = new System.Drawing.Size(11, 12);
            this.no13label1.TabIndex = 400;
            this.no13label1.Text = "0";
            this.no13label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no13label
            // 
            this.no13label.AutoSize = true;
            this.no13label.Location = new System.Drawing.Point(851, 401);
            this.no13label.Name = "no13label";
            this.no13label.Size = new System.Drawing.Size(11, 12);
            this.no13label.TabIndex = 399;
            this.no13label.Text = "0";
            // 
            // no14label1
            // 
            this.no14label1.AutoSize = true;
            this.no14label1.Location = new System.Drawing.Point(894, 425);
            this.no14label1.Name = "no14label1";
            this.no14label1.Size = new System.Drawing.Size(11, 12);
            this.no14label1.TabIndex = 398;
            this.no14label1.Text = "0";
            this.no14label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.WriteBufferSize = 256;
            this.serialPort1.WriteTimeout = 200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // no14label
            // 
            this.no14label.AutoSize = true;
            this.no14label.Location = new System.Drawing.Point(851, 425);
            this.no14label.Name = "no14label";
            this.no14label.Size = new System.Drawing.Size(11, 12);
            this.no14label.TabIndex = 397;
            this.no14label.Text = "0";
            // 
            // no15label1
            // 
            this.no15label1.AutoSize = true;
            this.no15label1.Location = new System.Drawing.Point(894, 449);
            this.no15label1.Name = "no15label1";
            this.no15label1.Size = new System.Drawing.Size(11, 12);
            this.no15label1.TabIndex = 396;
            this.no15label1.Text = "0";
            this.no15label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no15label
            // 
            this.no15label.AutoSize = true;
            this.no15label.Location = new System.Drawing.Point(851, 449);
            this.no15label.Name = "no15label";
            this.no15label.Size = new System.Drawing.Size(11, 12);
            this.no15label.TabIndex = 395;
            this.no15label.Text = "0";
            // 
            // no12label1
            // 
            this.no12label1.AutoSize = true;
            this.no12label1.Location = new System.Drawing.Point(894, 377);
            this.no12label1.Name = "no12label1";
            this.no12label1.Size = new System.Drawing.Size(11, 12);
            this.no12label1.TabIndex = 394;
            this.no12label1.Text = "0";
            this.no12label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no12label
            // 
            this.no12label.AutoSize = true;
            this.no12label.Location = new System.Drawing.Point(851, 377);
            this.no12label.Name = "no12label";
            this.no12label.Size = new System.Drawing.Size(11, 12);
            this.no12label.TabIndex = 393;
            this.no12label.Text = "0";
            // 
            // no8label1
            // 
            this.no8label1.AutoSize = true;
            this.no8label1.Location = new System.Drawing.Point(788, 401);
            this.no8label1.Name = "no8label1";
            this.no8label1.Size = new System.Drawing.Size(11, 12);
            this.no8label1.TabIndex = 392;
            this.no8label1.Text = "0";
            this.no8label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no8label
            // 
            this.no8label.AutoSize = true;
            this.no8label.Location = new System.Drawing.Point(745, 401);
            this.no8label.Name = "no8label";
            this.no8label.Size = new System.Drawing.Size(11, 12);
            this.no8label.TabIndex = 391;
            this.no8label.Text = "0";
            // 
            // no9label1
            // 
            this.no9label1.AutoSize = true;
            this.no9label1.Location = new System.Drawing.Point(788, 425);
            this.no9label1.Name = "no9label1";
            this.no9label1.Size = new System.Drawing.Size(11, 12);
            this.no9label1.TabIndex = 390;
            this.no9label1.Text = "0";
            this.no9label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no9label
            // 
            this.no9label.AutoSize = true;
            this.no9label.Location = new System.Drawing.Point(745, 425);
            this.no9label.Name = "no9label";
            this.no9label.Size = new System.Drawing.Size(11, 12);
            this.no9label.TabIndex = 389;
            this.no9label.Text = "0";
            // 
            // no10label1
            // 
            this.no10label1.AutoSize = true;
            this.no10label1.Location = new System.Drawing.Point(788, 449);
            this.no10label1.Name = "no10label1";
            this.no10label1.Size = new System.Drawing.Size(11, 12);
            this.no10label1.TabIndex = 388;
            this.no10label1.Text = "0";
            this.no10label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no10label
            // 
            this.no10label.AutoSize = true;
            this.no10label.Location = new System.Drawing.Point(745, 449);
            this.no10label.Name = "no10label";
            this.no10label.Size = new System.Drawing.Size(11, 12);
            this.no10label.TabIndex = 387;
            this.no10label.Text = "0";
            // 
            // no7label1
            // 
            this.no7label1.AutoSize = true;
            this.no7label1.Location = new System.Drawing.Point(788, 377);
            this.no7label1.Name = "no7label1";
            this.no7label1.Size = new System.Drawing.Size(11, 12);
            this.no7label1.TabIndex = 386;
            this.no7label1.Text = "0";
            this.no7label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no7label
            // 
            this.no7label.AutoSize = true;
            this.no7label.Location = new System.Drawing.Point(745, 377);
            this.no7label.Name = "no7label";
            this.no7label.Size = new System.Drawing.Size(11, 12);
            this.no7label.TabIndex = 385;
            this.no7label.Text = "0";
            // 
            // no3label1
            // 
            this.no3label1.AutoSize = true;
            this.no3label1.Location = new System.Drawing.Point(684, 401);
            this.no3label1.Name = "no3label1";
            this.no3label1.Size = new System.Drawing.Size(11, 12);
            this.no3label1.TabIndex = 384;
            this.no3label1.Text = "0";
            this.no3label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no3label
            // 
            this.no3label.AutoSize = true;
            this.no3label.Location = new System.Drawing.Point(641, 401);
            this.no3label.Name = "no3label";
            this.no3label.Size = new System.Drawing.Size(11, 12);
            this.no3label.TabIndex = 383;
            this.no3label.Text = "0";
            // 
            // no4label1
            // 
            this.no4label1.AutoSize = true;
            this.no4label1.Location = new System.Drawing.Point(684, 425);
            this.no4label1.Name = "no4label1";
            this.no4label1.Size = new System.Drawing.Size(11, 12);
            this.no4label1.TabIndex = 382;
            this.no4label1.Text = "0";
            this.no4label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no4label
            // 
            this.no4label.AutoSize = true;
            this.no4label.Location = new System.Drawing.Point(641, 425);
            this.no4label.Name = "no4label";
            this.no4label.Size = new System.Drawing.Size(11, 12);
            this.no4label.TabIndex = 381;
            this.no4label.Text = "0";
            // 
            // no5label1
            // 
            this.no5label1.AutoSize = true;
            this.no5label1.Location = new System.Drawing.Point(684, 449);
            this.no5label1.Name = "no5label1";
            this.no5label1.Size = new System.Drawing.Size(11, 12);
            this.no5label1.TabIndex = 380;
            this.no5label1.Text = "0";
            this.no5label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no5label
            // 
            this.no5label.AutoSize = true;
            this.no5label.Location = new System.Drawing.Point(641, 449);
            this.no5label.Name = "no5label";
            this.no5label.Size = new System.Drawing.Size(11, 12);
            this.no5label.TabIndex = 379;
            this.no5label.Text = "0";
            // 
            // no2label1
            // 
            this.no2label1.AutoSize = true;
            this.no2label1.Location = new System.Drawing.Point(684, 377);
            this.no2label1.Name = "no2label1";
            this.no2label1.Size = new System.Drawing.Size(11, 12);
            this.no2label1.TabIndex = 378;
            this.no2label1.Text = "0";
            this.no2label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no2label
            // 
            this.no2label.AutoSize = true;
            this.no2label.Location = new System.Drawing.Point(641, 377);
            this.no2label.Name = "no2label";
            this.no2label.Size = new System.Drawing.Size(11, 12);
            this.no2label.TabIndex = 377;
            this.no2label.Text = "0";
            // 
            // no16label1
            // 
            this.no16label1.AutoSize = true;
            this.no16label1.Location = new System.Drawing.Point(1003, 353);
            this.no16label1.Name = "no16label1";
            this.no16label1.Size = new System.Drawing.Size(11, 12);
            this.no16label1.TabIndex = 376;
            this.no16label1.Text = "0";
            this.no16label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no16label
            // 
            this.no16label.AutoSize = true;
            this.no16label.Location = new System.Drawing.Point(960, 353);
            this.no16label.Name = "no16label";
            this.no16label.Size = new System.Drawing.Size(11, 12);
            this.no16label.TabIndex = 375;
            this.no16label.Text = "0";
            // 
            // no11label1
            // 
            this.no11label1.AutoSize = true;
            this.no11label1.Location = new System.Drawing.Point(894, 353);
            this.no11label1.Name = "no11label1";
            this.no11label1.Size = new System.Drawing.Size(11, 12);
            this.no11label1.TabIndex = 374;
            this.no11label1.Text = "0";
            this.no11label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no11label
            // 
            this.no11label.AutoSize = true;
            this.no11label.Location = new System.Drawing.Point(851, 353);
            this.no11label.Name = "no11label";
            this.no11label.Size = new System.Drawing.Size(11, 12);
            this.no11label.TabIndex = 373;
            this.no11label.Text = "0";
            // 
            // no6label1
            // 
            this.no6label1.AutoSize = true;
            this.no6label1.Location = new System.Drawing.Point(788, 353);
            this.no6label1.Name = "no6label1";
            this.no6label1.Size = new System.Drawing.Size(11, 12);
            this.no6label1.TabIndex = 372;
            this.no6label1.Text = "0";
            this.no6label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no6label
            // 
            this.no6label.AutoSize = true;
            this.no6label.Location = new System.Drawing.Point(745, 353);
            this.no6label.Name = "no6label";
            this.no6label.Size = new System.Drawing.Size(11, 12);
            this.no6label.TabIndex = 371;
            this.no6label.Text = "0";
            // 
            // no1label1
            // 
            this.no1label1.AutoSize = true;
            this.no1label1.Location = new System.Drawing.Point(684, 353);
            this.no1label1.Name = "no1label1";
            this.no1label1.Size = new System.Drawing.Size(11, 12);
            this.no1label1.TabIndex = 370;
            this.no1label1.Text = "0";
            this.no1label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // no1label
            // 
            this.no1label.AutoSize = true;
            this.no1label.Location = new System.Drawing.Point(641, 353);
            this.no1label.Name = "no1label";
            this.no1label.Size = new System.Drawing.Size(11, 12);
            this.no1label.TabIndex = 369;
            this.no1label.Text = "0";
            // 
            // IndexpictureBox
            // 
            this.IndexpictureBox.Location = new System.Drawing.Point(60, 294);
            this.IndexpictureBox.Name = "IndexpictureBox";
            this.IndexpictureBox.Size = new System.Drawing.Size(1000, 30);
            this.IndexpictureBox.TabIndex = 368;
            this.IndexpictureBox.TabStop = false;
            // 
            // barpictureBox
            // 
            this.barpictureBox.Location = new System.Drawing.Point(60, 17);
            this.barpictureBox.Name = "barpictureBox";
            this.barpictureBox.Size = new System.Drawing.Size(1000, 280);
            this.barpictureBox.TabIndex = 367;
            this.barpictureBox.TabStop = false;
            // 
            // Rectextlabel
            // 
            this.Rectextlabel.AutoSize = true;
            this.Rectextlabel.Location = new System.Drawing.Point(413, 350);
            this.Rectextlabel.Name = "Rectextlabel";
            this.Rectextlabel.Size = new System.Drawing.Size(11, 12);
            this.Rectextlabel.TabIndex = 427;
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
            this.backwardbutton.Location = new System.Drawing.Point(469, 430);
            this.backwardbutton.Name = "backwardbutton";
            this.backwardbutton.Size = new System.Drawing.Size(122, 26);
            this.backwardbutton.TabIndex = 430;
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
            this.forwardbutton.Location = new System.Drawing.Point(341, 430);
            this.forwardbutton.Name = "forwardbutton";
            this.forwardbutton.Size = new System.Drawing.Size(122, 26);
            this.forwardbutton.TabIndex = 429;
            this.forwardbutton.UseVisualStyleBackColor = false;
            this.forwardbutton.Click += new System.EventHandler(this.forwardbutton_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(341, 379);
            this.trackBar1.Maximum = 1000;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(250, 45);
            this.trackBar1.TabIndex = 431;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // OnePhaseXBCLRecBackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(1166, 478);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.backwardbutton);
            this.Controls.Add(this.forwardbutton);
            this.Controls.Add(this.Rectextlabel);
            this.Controls.Add(this.thdititlelabel);
            this.Controls.Add(this.jiboilabel1);
            this.Controls.Add(this.jiboilabel);
            this.Controls.Add(this.jibovlabel1);
            this.Controls.Add(this.jibovlabel);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.THDilabel1);
            this.Controls.Add(this.THDilabel);
            this.Controls.Add(this.THDvlabel1);
            this.Controls.Add(this.THDvlabel);
            this.Controls.Add(this.thdvtitlelabel);
            this.Controls.Add(this.templabel);
            this.Controls.Add(this.I1colorlabel);
            this.Controls.Add(this.U1colorlabel);
            this.Controls.Add(this.pagedownbutton);
            this.Controls.Add(this.pageupbutton);
            this.Controls.Add(this.no18label1);
            this.Controls.Add(this.no18label);
            this.Controls.Add(this.no19label1);
            this.Controls.Add(this.no19label);
            this.Controls.Add(this.no20label1);
            this.Controls.Add(this.no20label);
            this.Controls.Add(this.no17label1);
            this.Controls.Add(this.no17label);
            this.Controls.Add(this.no13label1);
            this.Controls.Add(this.no13label);
            this.Controls.Add(this.no14label1);
            this.Controls.Add(this.no14label);
            this.Controls.Add(this.no15label1);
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
            this.Controls.Add(this.no16label1);
            this.Controls.Add(this.no16label);
            this.Controls.Add(this.no11label1);
            this.Controls.Add(this.no11label);
            this.Controls.Add(this.no6label1);
            this.Controls.Add(this.no6label);
            this.Controls.Add(this.no1label1);
            this.Controls.Add(this.no1label);
            this.Controls.Add(this.IndexpictureBox);
            this.Controls.Add(this.barpictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "OnePhaseXBCLRecBackForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnePhaseXBCLRecBackForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.IndexpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label thdititlelabel;
        private System.Windows.Forms.Label jiboilabel1;
        private System.Windows.Forms.Label jiboilabel;
        private System.Windows.Forms.Label jibovlabel1;
        private System.Windows.Forms.Label jibovlabel;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label THDilabel1;
        private System.Windows.Forms.Label THDilabel;
        private System.Windows.Forms.Label THDvlabel1;
        private System.Windows.Forms.Label THDvlabel;
        /// <summary>
        /// Frame timeout, restarted on each header byte and stopped when a frame completes.
        /// </summary>
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.Label thdvtitlelabel;
        private System.Windows.Forms.Label templabel;
        private System.Windows.Forms.Label I1colorlabel;
        private System.Windows.Forms.Label U1colorlabel;
        private System.Windows.Forms.Button pagedownbutton;
        private System.Windows.Forms.Button pageupbutton;
        /// <summary>
        /// noNlabel shows a harmonic order number and noNlabel1 shows its percentage; N from 1 to
        /// 10 is the voltage column and 11 to 20 is the current column.
        /// </summary>
        private System.Windows.Forms.Label no18label1;
        private System.Windows.Forms.Label no18label;
        private System.Windows.Forms.Label no19label1;
        private System.Windows.Forms.Label no19label;
        private System.Windows.Forms.Label no20label1;
        private System.Windows.Forms.Label no20label;
        private System.Windows.Forms.Label no17label1;
        private System.Windows.Forms.Label no17label;
        private System.Windows.Forms.Label no13label1;
        private System.Windows.Forms.Label no13label;
        private System.Windows.Forms.Label no14label1;
        /// <summary>
        /// The only link to the instrument; DataReceived runs on the port's worker thread, and the
        /// clicks write from the UI thread.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label no14label;
        private System.Windows.Forms.Label no15label1;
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
        private System.Windows.Forms.Label no16label1;
        private System.Windows.Forms.Label no16label;
        private System.Windows.Forms.Label no11label1;
        private System.Windows.Forms.Label no11label;
        private System.Windows.Forms.Label no6label1;
        private System.Windows.Forms.Label no6label;
        private System.Windows.Forms.Label no1label1;
        private System.Windows.Forms.Label no1label;
        private System.Windows.Forms.PictureBox IndexpictureBox;
        private System.Windows.Forms.PictureBox barpictureBox;
        private System.Windows.Forms.Label Rectextlabel;
        private System.Windows.Forms.Button backwardbutton;
        private System.Windows.Forms.Button forwardbutton;
        /// <summary>
        /// Range 0 to 1000, set as a fraction of the recording by status frames and sent back as a
        /// seek position.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar1;
    }
}
