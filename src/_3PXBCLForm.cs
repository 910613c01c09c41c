/*
 * Shows three-phase harmonic readings that a device sends over a serial port, and sends the user's
 * page, item, channel and record choices back to it as commands. The constructor opens the port
 * named by ComStr and starts ConnectTimer, whose ticks send TestConnectCmd.
 * serialPort1_DataReceived rebuilds frames, checks them with CRC8 and chooses a handler by total
 * frame length (22, 7, 57 or 30). Each handler runs on the UI thread and unpacks its own copy of
 * the frame with BytesTOStruct at offset 4. ListPage, ListItem, wctype and the six 50-entry THD
 * arrays are shared between those handlers and the buttons. A serial failure in the timer, REC or
 * constructor paths sets ChildFormErrorFlag and MenuFormFlag and disposes the form.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using static DALMETRA.MenuForm;

namespace DALMETRA
{
    public partial class _3PXBCLForm : Form
    {
        #region 结构体
        /// <summary>
        /// Payload of a 22-byte frame: 4 header and length bytes, 17 payload bytes and 1 CRC byte.
        /// The default sequential layout aligns the struct to its floats, so Marshal.SizeOf gives
        /// 20. BytesTOStruct therefore copies bytes 4 to 23, and the 3 padding bytes after WCType
        /// come from whatever follows in the 1024-byte buffer and map to no field.
        /// </summary>
        public struct _17Bytes_union
        {
            /// <summary>
            /// Both floats are copied raw from the frame in the host's byte order. The 22-byte
            /// handler stores them in ADE9000_VOLMIN and ADE9000_CURMIN.
            /// </summary>
            public float VOLMIN;             //电压最小值,电流最小值
            public float CURMIN;
            /// <summary>
            /// For each of these six bytes, a value of 1 ticks the matching channel box and any
            /// other value clears it.
            /// </summary>
            public byte THDCurve_3P_U1;  //三相的 次数-THD 曲线
            public byte THDCurve_3P_U2;
            public byte THDCurve_3P_U3;
            public byte THDCurve_3P_I1;
            public byte THDCurve_3P_I2;
            public byte THDCurve_3P_I3;

            /// <summary>
            /// Values 0 to 5 select UⅠ, UⅡ, UⅢ, IⅠ, IⅡ or IⅢ in selectuilabel and choose which
            /// series fills the value labels.
            /// </summary>
            public byte THDListItem_3P;      //当前列表项
            /// <summary>
            /// Page 0 shows harmonic orders 2 to 26 and page 1 shows orders 27 to 51.
            /// </summary>
            public byte THDListPage;
            /// <summary>
            /// 2 sets the four-wire title, while 3 or 4 set the three-wire title and blank some
            /// value columns. Any other value leaves the title as it is.
            /// </summary>
            public byte WCType;
        }

        /// <summary>
        /// Payload of a 30-byte frame: six floats (24 bytes) plus PackNum make 25 bytes, and 4 + 25
        /// + 1 = 30. Marshal pads the struct to 28 bytes.
        /// </summary>
        public struct _25Bytes_union
        {
            /// <summary>
            /// One value per phase for the single harmonic order named by PackNum.
            /// </summary>
            public float THDv1;
            public float THDv2;           //谐波-THD-次数 数据（电流/电压的【均方根】/ 基波幅值 ）
            public float THDv3;
            public float THDi1;
            public float THDi2;
            public float THDi3;

            /// <summary>
            /// The harmonic order 2 to 51. Its values are stored at index PackNum − 2, so order 2
            /// goes to index 0 and order 51 to index 49.
            /// </summary>
            public byte PackNum;
        }

        /// <summary>
        /// Payload of a 7-byte frame: 4 + 2 + 1. There is no padding.
        /// </summary>
        public struct _2Bytes_union
        {
            /// <summary>
            /// Shown in Reclabel with an "s" suffix.
            /// </summary>
            public UInt16 RecDuration;
        }

        /// <summary>
        /// Payload of a 57-byte frame: four 3-float arrays plus the temperature make 13 floats, or
        /// 52 bytes, and 4 + 52 + 1 = 57.
        /// </summary>
        public struct _52Bytes_union
        {
            /// <summary>
            /// With ByValArray and SizeConst 3, PtrToStructure reads each array inline from the
            /// frame as three consecutive floats. Index 0 to 2 is the phase.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] V;      //三相电压
            /// <summary>
            /// Divided by 1000 before it is passed to ResetData.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] I_ma;     //三相电流（mA）
            /// <summary>
            /// The 57-byte handler uses entries 0 to 2 of these arrays when ListItem is 0 to 2
            /// (voltage) or 3 to 5 (current).
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] thdv;     //三相 THDv
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] thdi;     //三相 THDi
            /// <summary>
            /// Shown with two decimals and a ℃ suffix.
            /// </summary>
            public float temperature;
        }


        #endregion

        /// <summary>
        /// The serial setup below runs only if the port is still closed when the designer
        /// components are built.
        /// </summary>
        public _3PXBCLForm()
        {
            InitializeComponent();
            if (!serialPort1.IsOpen)
            {
                // serialPort1.Open sits outside the try block, so an exception from it reaches the
                // caller that creates this form.
                serialPort1.PortName = ComStr;
                serialPort1.Open();
                if (serialPort1.IsOpen)
                {
                    // The buffer discards and the text setup are the only steps guarded here. A
                    // failure marks the child form as failed, stops the link-check timer, asks for
                    // the menu and disposes this form.
                    try
                    {
                        //在每次打开串口后，执行以下命令是为了万一出现首次接收错误，可以清除接收和发送缓冲区（响应速度快）
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        //下面启动连接成功定时器解决连接后自动跳转到图像界面
                        ConnectTimer.Enabled = true;
                        // The designer sets this timer's Interval to 2500 ms, so TestConnectCmd is
                        // sent every 2.5 seconds while the form is open.
                        ConnectTimer.Start();
                        // 0 selects the Chinese texts. Any other value selects the English ones.
                        if (CHINESEorENGLISH == 0)
                        {
                            Text = "谐波-";
                            jibolabel.Text = "基波";
                            REC.Text = "未录制";
                            pagedownbutton.Text = "下一页";
                            pageupbutton.Text = "上一页";
                        }
                        else
                        {
                            Text = "Harmonic-";
                            jibolabel.Text = "Base";
                            REC.Text = "Rec";
                            pagedownbutton.Text = "Page down";
                            pageupbutton.Text = "Page up";
                        }
                    }
                    catch (Exception ignored)
                    {
                        ChildFormErrorFlag = true;
                        ConnectTimer.Stop();
                        ConnectTimer.Enabled = false;
                        MenuFormFlag = true;
                        Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Total frame length, header and CRC included, read once four bytes are in. It stays 0
        /// until then, so the end-of-frame test cannot match early.
        /// </summary>
        public short framelength;
        /// <summary>
        /// Becomes true after both header bytes are seen. From then on every byte is stored until
        /// the frame is complete or the parser state is reset.
        /// </summary>
        public bool bFilling = false;
        /// <summary>
        /// Next write position in Com_dataframe. It is shared with ComRcvTimer_Tick, which resets
        /// it to 0.
        /// </summary>
        public short Com_fillidx = 0;
        /// <summary>
        /// Raw frame being assembled. Each complete, CRC-valid frame is cloned before it goes to
        /// the UI thread.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024];

        /// <summary>
        /// Defaults that are replaced by VOLMIN and CURMIN from every 22-byte frame.
        /// </summary>
        public double ADE9000_VOLMIN = 2;
        public double ADE9000_CURMIN = 8;
        public bool first = false;
        /// <summary>
        /// 0 while not recording and 1 while recording. REC_Click toggles it and sends the new
        /// value with command 0x604B.
        /// </summary>
        public byte recflag = 0;
        /// <summary>
        /// ListPage, ListItem and wctype all start at 0x42, which is outside the ranges the buttons
        /// keep. Until a 22-byte frame replaces them, the 57- and 30-byte handlers match no case
        /// and the page test for value labels fails.
        /// </summary>
        public byte ListPage = 0x42;
        public byte ListItem = 0x42;
        public byte wctype = 0x42;

        /// <summary>
        /// One slot per harmonic order 2 to 51, filled one order at a time by 30-byte frames.
        /// </summary>
        public float[] thdv1 = new float[50];
        public float[] thdv2 = new float[50];
        public float[] thdv3 = new float[50];
        public float[] thdi1 = new float[50];
        public float[] thdi2 = new float[50];
        public float[] thdi3 = new float[50];

        /// <summary>
        /// Per-series maxima taken when order 51 arrives. Each series' bars are scaled to its own
        /// maximum.
        /// </summary>
        public float thdv1max = 0;
        public float thdv2max = 0;
        public float thdv3max = 0;
        public float thdi1max = 0;
        public float thdi2max = 0;
        public float thdi3max = 0;

        #region  BytesTOStruct

        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes from bytes[offset] into unmanaged memory and marshals
        /// them into a boxed struct. It returns null only if the struct is longer than the whole
        /// array. The callers here pass the 1024-byte clone, and no struct is over 52 bytes.
        /// </summary>
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            // This is the marshalled size, padding included. For example, _17Bytes_union gives 20,
            // not 17.
            int size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            { return null; }
            //分配结构体大小的内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);//void* structPtr = malloc(size);
            //将byte数组拷贝到分配好的内存空间
            Marshal.Copy(bytes, offset, structPtr, size);//memcpy(structPtr, bytes, size);
            //将内存空间转换为目标结构体
            object obj = Marshal.PtrToStructure(structPtr, type);//struct obj = *(struct*)structPtr;
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);//free(structPtr);
            //返回结构体
            return obj;
        }
        #endregion

        #region 通讯
        /// <summary>
        /// Resets the frame parser when ComRcvTimer expires. The timer is restarted on each header
        /// byte and stopped when a frame completes, so the rest of a frame must arrive within the
        /// timer's default 100 ms interval. Otherwise the partial frame is dropped.
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e) //接收定时器
        {
            //清空缓冲区，标志位，通讯定时器
            Com_fillidx = 0; framelength = 0; bFilling = false;
            ComRcvTimer.Stop();
            ComRcvTimer.Enabled = false;
        }
        /// <summary>
        /// Runs every 2500 ms while the form is open and sends the link check.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)//测试位于此页面后返回主菜单
        {
            try
            {
                TestConnectCmd(serialPort1);
            }
            catch (Exception ex)
            {
                // A failed send closes the port, stops this timer and hands control back to the
                // menu through MenuFormFlag before disposing the form.
                Console.WriteLine(ex.ToString());
                ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuFormFlag = true;
                Dispose();
            }
        }

        /// <summary>
        /// Toggles recording and tells the device the new state with command 0x604B: value 1 starts
        /// recording and 0 stops it.
        /// </summary>
        private void REC_Click(object sender, EventArgs e)
        {
            try
            {
                if (recflag == 0)
                {
                    // recflag is flipped before the command is sent. If the send throws, the form
                    // is disposed anyway.
                    recflag = 1;
                    ClickBtnCmd(0x604B, recflag, serialPort1);//开始录制
                    // The Click handler already runs on the UI thread, so Invoke runs this
                    // delegate at once.
                    Invoke(new EventHandler(delegate (Object a, EventArgs b)
                    {
                        if (CHINESEorENGLISH == 0)
                            REC.Text = "录制中";
                        else
                            REC.Text = "Recing";
                    }));
                }
                else
                {
                    recflag = 0;
                    ClickBtnCmd(0x604B, recflag, serialPort1);//停止录制
                    Invoke(new EventHandler(delegate (Object a, EventArgs b)
                    {
                        if (CHINESEorENGLISH == 0)
                            REC.Text = "未录制";
                        else
                            REC.Text = "Rec";
                    }));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuFormFlag = true;
                Dispose();
            }
        }

        /// <summary>
        /// Runs on a serial-port worker thread, so every control access goes through
        /// MenuForm.PostToUi. n is taken once; bytes arriving later raise another event.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            int n = serialPort1.BytesToRead;
            byte Com_temp;
            byte crc_value;
            //解析数据帧
            UInt16 framehead = 0x5E;
            try
            {
                // Each byte passes through a small state machine. Header bytes are matched while
                // bFilling is false, and every byte after the header is stored.
                for (int i = 0; i < n; i++)
                {
                    // If the port closes partway through the batch, the remaining iterations do
                    // nothing instead of reading.
                    if (!serialPort1.IsOpen) continue;
                    Com_temp = (byte)serialPort1.ReadByte();   //接收一个字节
                    #region 解析数据帧
                    if (!bFilling)
                    {
                        // The first header byte is accepted only at index 0. A 0x5E arriving at
                        // any other time while not filling falls to the reset branch.
                        if (Com_temp == (byte)((framehead) & 0xff) && Com_fillidx == 0)//帧头校正
                        {
                            Com_dataframe[Com_fillidx++] = Com_temp;
                            // The timer restart is posted to the UI thread because Windows Forms
                            // timers belong to that thread.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop(); //用于设定两个字节之间的最大允许延时，如果超过此设定值，则认为通讯错误
                                ComRcvTimer.Start();
                            });
                        }
                        else if (Com_temp == (byte)((framehead >> 8) & 0xff) && Com_fillidx == 1)
                        {
                            // From here every byte is stored. A sequence such as 0x5E 0x5E 0x00
                            // does not sync, because the second 0x5E at index 1 resets the index
                            // to 0 and the 0x00 at index 0 is then dropped as well.
                            bFilling = true; //开始录入数据到缓冲区
                            Com_dataframe[Com_fillidx++] = Com_temp;
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop(); //用于设定两个字节之间的最大允许延时，如果超过此设定值，则认为通讯错误
                                ComRcvTimer.Start();
                            });
                        }
                        else
                        {
                            // Any byte that does not continue the header restarts the search, and
                            // that byte is not stored.
                            Com_fillidx = 0;
                        }
                    }
                    else
                    {
                        Com_dataframe[Com_fillidx++] = Com_temp;//存储接收到的指令
                        // The length is little-endian in bytes 2 and 3. For example, 0x1E then
                        // 0x00 gives 30, a harmonic-order frame.
                        if (Com_fillidx == 4) framelength = (short)(Com_dataframe[2] + (Com_dataframe[3] << 8));
                        // The frame ends when the number of stored bytes equals the declared total
                        // length.
                        if (framelength == Com_fillidx)
                        {  //一帧数据接收完毕
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // The frame is accepted only when CRC8 over all framelength bytes, the
                            // trailing check byte included, comes to 0.
                            crc_value = CRC_8.CRC8(Com_dataframe, framelength);     //crc校验   
                            if (crc_value == 0)
                            {
                                // Clone copies the whole 1024-byte buffer, so the padding bytes
                                // that BytesTOStruct reads past the frame come from this copy.
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // Lengths other than 22, 7, 57 and 30 are ignored, but the parser
                                // is still reset after the switch.
                                switch (framelength)
                                {
                                    case 22: //满足三相谐波界面上限刷新条件并刷入三相谐波相关状态
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler(delegate (Object a, EventArgs b)
                                        {
                                            // Offset 4 skips the two header bytes and the two
                                            // length bytes.
                                            object obj = BytesTOStruct(frame, typeof(_17Bytes_union), 4);
                                            _17Bytes_union union = (_17Bytes_union)obj;

                                            ADE9000_VOLMIN = union.VOLMIN;
                                            ADE9000_CURMIN = union.CURMIN;

                                            // Page, item and wiring type from the device replace
                                            // the values the buttons last set.
                                            ListPage = union.THDListPage;

                                            ListItem = union.THDListItem_3P;
                                            wctype = union.WCType;

                                            // Setting Checked in code raises CheckedChanged, not
                                            // Click, so these updates send no channel commands
                                            // back.
                                            if (union.THDCurve_3P_U1 == 1) U1Channel.Checked = true;
                                            else U1Channel.Checked = false;
                                            if (union.THDCurve_3P_U2 == 1) U2Channel.Checked = true;
                                            else U2Channel.Checked = false;
                                            if (union.THDCurve_3P_U3 == 1) U3Channel.Checked = true;
                                            else U3Channel.Checked = false;
                                            if (union.THDCurve_3P_I1 == 1) I1Channel.Checked = true;
                                            else I1Channel.Checked = false;
                                            if (union.THDCurve_3P_I2 == 1) I2Channel.Checked = true;
                                            else I2Channel.Checked = false;
                                            if (union.THDCurve_3P_I3 == 1) I3Channel.Checked = true;
                                            else I3Channel.Checked = false;

                                            switch (union.WCType)
                                            {
                                                case 2://四線制
                                                    if (CHINESEorENGLISH == 0)
                                                        Text = "谐波-四线";
                                                    else
                                                        Text = "Harmonic-4 wire";
                                                    break;
                                                case 3://三线差分
                                                case 4://三线并联
                                                    if (CHINESEorENGLISH == 0)
                                                        Text = "谐波-三线";
                                                    else
                                                        Text = "Harmonic-3 wire";
                                                    break;
                                            }

                                            //刷新页码编号显示
                                            foreach (Control ctl in Controls)
                                            {//当前活动对象的集合，遍历Form上的所有控件
                                                // Only the order-number labels match, because they
                                                // are named noNlabel. The value labels end in
                                                // "label1" and fail EndsWith.
                                                string ctlstr = ctl.Name;
                                                if (ctl.GetType() == typeof(Label) && ctlstr.StartsWith("no") && ctlstr.EndsWith("label"))
                                                {
                                                    // IndexOf("label") is 3 for a one-digit N and 4 for
                                                    // a two-digit N, which tells how many digits to cut
                                                    // after "no".
                                                    int num = ctlstr.IndexOf("label");
                                                    string txt = "";
                                                    switch (num)
                                                    {
                                                        case 3:
                                                            txt = ctlstr.Substring(2, 1);
                                                            // The displayed order is page × 25 + N + 1. For
                                                            // example, no7label on page 1 shows 25 + 7 + 1 = 33,
                                                            // and no1label on page 0 shows 2.
                                                            txt = ((union.THDListPage) * 25 + Convert.ToInt16(txt) + 1).ToString();
                                                            break;
                                                        case 4:
                                                            txt = ctlstr.Substring(2, 2);
                                                            txt = ((union.THDListPage) * 25 + Convert.ToInt16(txt) + 1).ToString();
                                                            break;
                                                    }
                                                    ctl.Text = txt;
                                                }
                                            }

                                            // The same six-way mapping as in the list-item
                                            // buttons. Values above 5 leave the label as it is.
                                            switch (union.THDListItem_3P)
                                            {
                                                case 0:
                                                    selectuilabel.Text = "UⅠ";
                                                    break;
                                                case 1:
                                                    selectuilabel.Text = "UⅡ";
                                                    break;
                                                case 2:
                                                    selectuilabel.Text = "UⅢ";
                                                    break;
                                                case 3:
                                                    selectuilabel.Text = "IⅠ";
                                                    break;
                                                case 4:
                                                    selectuilabel.Text = "IⅡ";
                                                    break;
                                                case 5:
                                                    selectuilabel.Text = "IⅢ";
                                                    break;
                                            }

                                            //横坐标
                                            Graphics g;
                                            // Drawing through CreateGraphics is not kept by the
                                            // control, so a repaint erases it. The axis is drawn
                                            // again on each 22-byte frame.
                                            Font f = new Font("宋体", 8, FontStyle.Regular);  //初始字体
                                            System.Drawing.Brush brush = new SolidBrush(Color.Black);
                                            g = IndexpictureBox.CreateGraphics();
                                            g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;  //抗锯齿
                                            // Each order gets a 20-pixel slot starting at x = (j −
                                            // 2) × 20. Two-digit numbers start 3 pixels further
                                            // left, so order 9 is drawn at x 142 and order 10 at x
                                            // 159.
                                            for (int j = 2; j <= 51; j++)
                                            {
                                                if (j >= 2 && j <= 9)
                                                    g.DrawString(j.ToString(), f, brush, 2 + (j - 2) * 20, 5);
                                                else
                                                    g.DrawString(j.ToString(), f, brush, -1 + (j - 2) * 20, 5);
                                            }
                                        }));
                                        break;
                                    case 7: //REC时常
                                        MenuForm.PostToUi(this, new EventHandler(delegate (Object a, EventArgs b)
                                        {
                                            // Offset 4 again skips header and length, leaving the
                                            // 2-byte duration.
                                            object obj = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                            _2Bytes_union union = (_2Bytes_union)obj;
                                            Reclabel.Text = union.RecDuration.ToString() + "s";
                                        }));
                                        break;
                                    case 57: //满足三相谐波页面状态：基波/THD/温度
                                        MenuForm.PostToUi(this, new EventHandler(delegate (Object a, EventArgs b)
                                        {
                                            object obj = BytesTOStruct(frame, typeof(_52Bytes_union), 4);
                                            _52Bytes_union union = (_52Bytes_union)obj;

                                            // The format string gives two decimals with thousands
                                            // separators, for example 1234.5 becomes "1,234.50℃".
                                            templabel.Text = string.Format("{0:#,##0.00}", Convert.ToDouble(union.temperature)) + "℃";
                                            // ListItem picks one phase. Voltage entries (0 to 2)
                                            // pass mode 1 to ResetData, and current entries (3 to
                                            // 5) pass the mA value divided by 1000 with mode 2.
                                            switch (ListItem)
                                            {
                                                case 0:
                                                    overloadingResetData.ResetData(jibolabel1, union.V[0], 1);
                                                    THDlabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(union.thdv[0])) + "%";
                                                    break;
                                                case 1:
                                                    overloadingResetData.ResetData(jibolabel1, union.V[1], 1);
                                                    THDlabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(union.thdv[1])) + "%";
                                                    break;
                                                case 2:
                                                    overloadingResetData.ResetData(jibolabel1, union.V[2], 1);
                                                    THDlabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(union.thdv[2])) + "%";
                                                    break;
                                                case 3:
                                                    overloadingResetData.ResetData(jibolabel1, union.I_ma[0] / 1000, 2);
                                                    THDlabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(union.thdi[0])) + "%";
                                                    break;
                                                case 4:
                                                    overloadingResetData.ResetData(jibolabel1, union.I_ma[1] / 1000, 2);
                                                    THDlabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(union.thdi[1])) + "%";
                                                    break;
                                                case 5:
                                                    overloadingResetData.ResetData(jibolabel1, union.I_ma[2] / 1000, 2);
                                                    THDlabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(union.thdi[2])) + "%";
                                                    break;
                                            }
                                        }));
                                        break;
                                    case 30: //满足谐波页面次数数据更新并更新显示
                                        MenuForm.PostToUi(this, new EventHandler(delegate (Object a, EventArgs b)
                                        {
                                            object obj = BytesTOStruct(frame, typeof(_25Bytes_union), 4);
                                            _25Bytes_union union = (_25Bytes_union)obj;
                                            // Only the slot for this order changes. The other 49
                                            // slots keep their values from earlier frames.
                                            thdv1[union.PackNum - 2] = union.THDv1;
                                            thdv2[union.PackNum - 2] = union.THDv2;
                                            thdv3[union.PackNum - 2] = union.THDv3;
                                            thdi1[union.PackNum - 2] = union.THDi1;
                                            thdi2[union.PackNum - 2] = union.THDi2;
                                            thdi3[union.PackNum - 2] = union.THDi3;

                                            // Bars are redrawn only when order 51 arrives, which
                                            // closes a sweep over all orders.
                                            if (union.PackNum == 51)
                                            {
                                                Graphics g;
                                                g = barpictureBox.CreateGraphics();
                                                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;  //抗锯齿
                                                // Clearing with the form's back colour erases the
                                                // previous bars before all six series are redrawn.
                                                g.Clear(Color.DarkGoldenrod);
                                                // The pen colours match the legend labels: orange
                                                // U1, yellow I1, green U2, lime I2, red U3 and
                                                // magenta I3.
                                                Pen pen1 = new Pen(Color.FromArgb(255, 128, 0), 1);
                                                Pen pen2 = new Pen(Color.Yellow, 1);
                                                Pen pen3 = new Pen(Color.Green, 1);
                                                Pen pen4 = new Pen(Color.Lime, 1);
                                                Pen pen5 = new Pen(Color.Red, 1);
                                                Pen pen6 = new Pen(Color.Magenta, 1);

                                                // Each series is scaled to its own maximum, so its
                                                // tallest bar is 280 px high. A series whose maximum
                                                // is 0 is skipped, so it is never divided by 0.
                                                thdv1max = thdv1.Max();
                                                thdv2max = thdv2.Max();
                                                thdv3max = thdv3.Max();
                                                thdi1max = thdi1.Max();
                                                thdi2max = thdi2.Max();
                                                thdi3max = thdi3.Max();
                                                // In each 20-pixel slot the six series are offset 1
                                                // to 6 pixels. For example, U1 with value 1.5 and
                                                // maximum 3 at j = 0 draws from (1, 280) up to (1,
                                                // 140).
                                                for (int j = 0; j < 50; j++)
                                                {
                                                    if (U1Channel.Checked && thdv1max != 0)
                                                        g.DrawLine(pen1, 1 + (float)j * 20, 280, 1 + (float)j * 20, 280 - thdv1[j] / thdv1max * 280);
                                                    if (U2Channel.Checked && thdv2max != 0)
                                                        g.DrawLine(pen3, 2 + (float)j * 20, 280, 2 + (float)j * 20, 280 - thdv2[j] / thdv2max * 280);
                                                    if (U3Channel.Checked && thdv3max != 0)
                                                        g.DrawLine(pen5, 3 + (float)j * 20, 280, 3 + (float)j * 20, 280 - thdv3[j] / thdv3max * 280);
                                                    if (I1Channel.Checked && thdi1max != 0)
                                                        g.DrawLine(pen2, 4 + (float)j * 20, 280, 4 + (float)j * 20, 280 - thdi1[j] / thdi1max * 280);
                                                    if (I2Channel.Checked && thdi2max != 0)
                                                        g.DrawLine(pen4, 5 + (float)j * 20, 280, 5 + (float)j * 20, 280 - thdi2[j] / thdi2max * 280);
                                                    if (I3Channel.Checked && thdi3max != 0)
                                                        g.DrawLine(pen6, 6 + (float)j * 20, 280, 6 + (float)j * 20, 280 - thdi3[j] / thdi3max * 280);
                                                }
                                            }

                                            // A value label is updated only for orders on the
                                            // current page: 2 to 26 on page 0 and 27 to 51 on page
                                            // 1.
                                            if (((ListPage == 0 && union.PackNum >= 2 && union.PackNum <= 26) || (ListPage == 1 && union.PackNum >= 27 && union.PackNum <= 51)))
                                            {
                                                // Maps the order to its label slot. For example,
                                                // order 30 on page 1 gives 30 − 1 − 25 = 4, which is
                                                // no4label1, and order 2 on page 0 gives no1label1.
                                                string ctlstr = "no" + (union.PackNum - 1 - ListPage * 25).ToString() + "label1";
                                                // With true, Find also searches nested child
                                                // controls.
                                                Control[] ctls = Controls.Find(ctlstr, true);//唯一！！若不加true，只会在控件里层遍历
                                                if (ctls.Length != 0)
                                                {
                                                    Label lb = (Label)ctls[0];
                                                    // The column is left empty for item 2 (UⅢ) when
                                                    // wctype is 3 or 4, and for item 4 (IⅡ) when wctype
                                                    // is 4.
                                                    if (((wctype == 3 || wctype == 4) && ListItem == 2) || (wctype == 4 && ListItem == 4))
                                                        lb.Text = "";
                                                    else
                                                    {
                                                        switch (ListItem)
                                                        {
                                                            case 0:
                                                                lb.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(union.THDv1)) + "%";
                                                                break;
                                                            case 1:
                                                                lb.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(union.THDv2)) + "%";
                                                                break;
                                                            case 2:
                                                                lb.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(union.THDv3)) + "%";
                                                                break;
                                                            case 3:
                                                                lb.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(union.THDi1)) + "%";
                                                                break;
                                                            case 4:
                                                                lb.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(union.THDi2)) + "%";
                                                                break;
                                                            case 5:
                                                                lb.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(union.THDi3)) + "%";
                                                                break;
                                                        }
                                                    }
                                                }
                                            }
                                        }));
                                        break;
                                }
                            }
                            // Runs after every complete frame, whether or not its CRC passed, so
                            // the next byte is matched against the first header byte.
                            Com_fillidx = 0; framelength = 0; bFilling = false;
                        }
                    }
                    #endregion
                }
            }
            catch (Exception ignored)
            {
                // Any failure drops the partial frame. Bytes of this batch not yet read stay in the
                // port and come with the next event.
                Com_fillidx = 0; framelength = 0; bFilling = false;
            }
        }
        #endregion

        /// <summary>
        /// On close, tells the device to go back with BackCmd, stops the link check, asks for the
        /// menu and disposes the form.
        /// </summary>
        private void _3PXBCLForm_FormClosing(object sender, FormClosingEventArgs e)//关闭窗体时返回主菜单
        {
            // FormClosing is raised on the UI thread, so this Invoke runs the delegate at once.
            Invoke(new EventHandler(delegate (Object a, EventArgs b)
            {
                try
                {
                    BackCmd(serialPort1);
                }
                catch (Exception ignored)
                {
                    // A failed BackCmd only sets the error flag. The timer stop, the menu request
                    // and Dispose still run.
                    ChildFormErrorFlag = true;
                }
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuFormFlag = true;
                Dispose();
            }));
        }
        /// <summary>
        /// Only pages 0 and 1 exist, so this does nothing on page 0. Otherwise it sends the new
        /// page with command 0x5501 and renumbers the order labels.
        /// </summary>
        private void pageupbutton_Click(object sender, EventArgs e)
        {
            if (ListPage > 0)
            {
                ListPage--;
                ClickBtnCmd(0x5501, ListPage, serialPort1);
                foreach (Control ctl in Controls)
                {//当前活动对象的集合，遍历Form上的所有控件
                    string ctlstr = ctl.Name;
                    if (ctl.GetType() == typeof(Label) && ctlstr.StartsWith("no") && ctlstr.EndsWith("label"))
                    {
                        int num = ctlstr.IndexOf("label");
                        string txt = "";
                        switch (num)
                        {
                            case 3:
                                txt = ctlstr.Substring(2, 1);
                                // The same page × 25 + N + 1 rule as in the 22-byte handler. For
                                // example, going to page 0 makes no25label show 26.
                                txt = ((ListPage) * 25 + Convert.ToInt16(txt) + 1).ToString();
                                break;
                            case 4:
                                txt = ctlstr.Substring(2, 2);
                                txt = ((ListPage) * 25 + Convert.ToInt16(txt) + 1).ToString();
                                break;
                        }
                        ctl.Text = txt;
                    }
                }
            }

        }
        /// <summary>
        /// Moves from page 0 to page 1 only. The value labels keep their old texts until 30-byte
        /// frames for the new page's orders arrive.
        /// </summary>
        private void pagedownbutton_Click(object sender, EventArgs e)
        {
            if (ListPage < 1)
            {
                ListPage++;
                ClickBtnCmd(0x5501, ListPage, serialPort1);
                foreach (Control ctl in Controls)
                {//当前活动对象的集合，遍历Form上的所有控件
                    string ctlstr = ctl.Name;
                    if (ctl.GetType() == typeof(Label) && ctlstr.StartsWith("no") && ctlstr.EndsWith("label"))
                    {
                        int num = ctlstr.IndexOf("label");
                        string txt = "";
                        switch (num)
                        {
                            case 3:
                                txt = ctlstr.Substring(2, 1);
                                txt = ((ListPage) * 25 + Convert.ToInt16(txt) + 1).ToString();
                                break;
                            case 4:
                                txt = ctlstr.Substring(2, 2);
                                txt = ((ListPage) * 25 + Convert.ToInt16(txt) + 1).ToString();
                                break;
                        }
                        ctl.Text = txt;
                    }
                }
            }
        }

        /// <summary>
        /// Steps the selected series backwards, wrapping from 0 to 5, and sends it with command
        /// 0x7346 before updating the label.
        /// </summary>
        private void listitemupbutton_Click(object sender, EventArgs e)
        {
            if (ListItem > 0)
                ListItem--;
            else
                ListItem = 5;
            ClickBtnCmd(0x7346, ListItem, serialPort1);
            switch (ListItem)
            {
                case 0:
                    selectuilabel.Text = "UⅠ";
                    break;
                case 1:
                    selectuilabel.Text = "UⅡ";
                    break;
                case 2:
                    selectuilabel.Text = "UⅢ";
                    break;
                case 3:
                    selectuilabel.Text = "IⅠ";
                    break;
                case 4:
                    selectuilabel.Text = "IⅡ";
                    break;
                case 5:
                    selectuilabel.Text = "IⅢ";
                    break;
            }
        }

        /// <summary>
        /// Steps forwards, wrapping from 5 to 0, then sends command 0x7346 with the new item.
        /// </summary>
        private void listitemdownbutton_Click(object sender, EventArgs e)
        {
            if (ListItem < 5)
                ListItem++;
            else
                ListItem = 0;
            ClickBtnCmd(0x7346, ListItem, serialPort1);
            switch (ListItem)
            {
                case 0:
                    selectuilabel.Text = "UⅠ";
                    break;
                case 1:
                    selectuilabel.Text = "UⅡ";
                    break;
                case 2:
                    selectuilabel.Text = "UⅢ";
                    break;
                case 3:
                    selectuilabel.Text = "IⅠ";
                    break;
                case 4:
                    selectuilabel.Text = "IⅡ";
                    break;
                case 5:
                    selectuilabel.Text = "IⅢ";
                    break;
            }
        }

        /// <summary>
        /// CheckBox toggles Checked before it raises Click, so the command carries the new state.
        /// Commands 0x7340 to 0x7345 belong to U1, U2, U3, I1, I2 and I3, with value 1 to show a
        /// series and 0 to hide it.
        /// </summary>
        private void U1Channel_Click(object sender, EventArgs e)
        {
            // The bars change only at the next order-51 frame, which reads the Checked boxes as
            // they are then.
            if (U1Channel.Checked)
            {
                ClickBtnCmd(0x7340, 1, serialPort1);
            }
            else
            {
                ClickBtnCmd(0x7340, 0, serialPort1);
            }
        }

        /// <summary>
        /// Sends command 0x7341 with the new U2 state.
        /// </summary>
        private void U2Channel_Click(object sender, EventArgs e)
        {
            if (U2Channel.Checked)
            {
                ClickBtnCmd(0x7341, 1, serialPort1);
            }
            else
            {
                ClickBtnCmd(0x7341, 0, serialPort1);
            }
        }

        /// <summary>
        /// Sends command 0x7342 with the new U3 state.
        /// </summary>
        private void U3Channel_Click(object sender, EventArgs e)
        {
            if (U3Channel.Checked)
            {
                ClickBtnCmd(0x7342, 1, serialPort1);
            }
            else
            {
                ClickBtnCmd(0x7342, 0, serialPort1);
            }
        }

        /// <summary>
        /// Sends command 0x7343 with the new I1 state.
        /// </summary>
        private void I1Channel_Click(object sender, EventArgs e)
        {
            if (I1Channel.Checked)
            {
                ClickBtnCmd(0x7343, 1, serialPort1);
            }
            else
            {
                ClickBtnCmd(0x7343, 0, serialPort1);
            }
        }

        /// <summary>
        /// Sends command 0x7344 with the new I2 state.
        /// </summary>
        private void I2Channel_Click(object sender, EventArgs e)
        {
            if (I2Channel.Checked)
            {
                ClickBtnCmd(0x7344, 1, serialPort1);
            }
            else
            {
                ClickBtnCmd(0x7344, 0, serialPort1);
            }
        }

        /// <summary>
        /// Sends command 0x7345 with the new I3 state.
        /// </summary>
        private void I3Channel_Click(object sender, EventArgs e)
        {
            if (I3Channel.Checked)
            {
                ClickBtnCmd(0x7345, 1, serialPort1);
            }
            else
            {
                ClickBtnCmd(0x7345, 0, serialPort1);
            }
        }
    }
}
