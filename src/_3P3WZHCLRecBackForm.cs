/*
 * Shows the playback of a recorded three-wire measurement session that an instrument streams over
 * a serial port, and sends playback commands back to it. The constructor opens the port, takes the
 * recording's name and start time from RecbackForm, and starts a keep-alive timer. Bytes arrive on
 * a worker thread in serialPort1_DataReceived, which rebuilds frames in Com_dataframe, checks each
 * one with CRC_8 and posts a copy to the UI thread. There, data frames are unpacked through
 * BytesTOStruct into labels, the vector drawing and the track bar. ComRcvTimer drops a half-built
 * frame, and the buttons and track bar send commands through MenuForm.ClickBtnCmd.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using static DALMETRA.MenuForm;

namespace DALMETRA
{
    /// <summary>
    /// serialPort1 and both timers are created inside components, so they share the form's lifetime
    /// and are released by its Dispose.
    /// </summary>
    public class _3P3WZHCLRecBackForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Declared length of the frame being filled, read once four bytes are in. It stays 0 until
        /// then, so it cannot match the fill index early.
        /// </summary>
        public short framelength = 0;
        /// <summary>
        /// Set once both header bytes have matched; from then on every byte is stored without any
        /// header test.
        /// </summary>
        public bool bFilling = false;//幀起始符標誌位
        /// <summary>
        /// Next write index into Com_dataframe, which is also the count of bytes held. A frame is
        /// complete when this equals framelength.
        /// </summary>
        public short Com_fillidx = 0;                 //串口填空計算器
        /// <summary>
        /// Holds one frame at a time. An index past 1023 throws, and the receive handler's catch
        /// then drops the frame.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024]; //串口接收數據幀
        /// <summary>
        /// Opens the port named by MenuForm.ComStr, clears both buffers and starts ConnectTimer. It
        /// then fills the title, the button texts and Rectextlabel in the language picked by
        /// CHINESEorENGLISH, where 0 selects the Chinese strings.
        /// </summary>
        public _3P3WZHCLRecBackForm()
        {
            InitializeComponent();
			// Open sits outside the try, so a failure to open leaves the constructor by exception
			// instead of taking the error path below.
			if (!this.serialPort1.IsOpen)
			{
				this.serialPort1.PortName = MenuForm.ComStr;	
				this.serialPort1.Open();
				if (this.serialPort1.IsOpen)
				{
					try
					{
                        // Drops bytes already queued in either direction, so the parser starts on
                        // a fresh stream.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        // ConnectTimer fires every 2500 ms, and each tick sends
                        // MenuForm.TestConnectCmd.
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        if (CHINESEorENGLISH == 0)
                        {
                            // labelstr is kept because every data frame rebuilds Rectextlabel as
                            // labelstr plus the replay time. timestr is the start time that each
                            // frame's offset is added to.
                            labelstr = "录制@ ";
                            // pressbuttonNO 0 to 4 picks one of RecbackForm's five recordings. Any
                            // other value leaves Rectextlabel at "@" and timestr empty, so later
                            // parsing of timestr fails.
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
                            this.Text = "三线综合参数回放";
                            forwardbutton.Text = "向前回放";
                            backwardbutton.Text = "向后回放";
                        }
                        else
                        {
                            // Same mapping as the Chinese branch, with the English prefix and
                            // texts.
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
                            this.Text = "Three-wire Synthesis Parameter Replay";
                            forwardbutton.Text = "Forward replay";
                            backwardbutton.Text = "Backward replay";
                        }
                    }
                    catch (Exception ex)
                    {
                        // Any setup failure raises ChildFormErrorFlag and MenuFormFlag for
                        // MenuForm, stops the keep-alive and disposes the form.
                        MenuForm.ChildFormErrorFlag = true;
                        this.ConnectTimer.Stop();
                        this.ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        this.Dispose();
                    }
				}
            }
        }
        //位元組數組轉結構體
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            // Copies size bytes from offset into unmanaged memory and marshals them as type. It
            // returns null when the struct is larger than the whole array. Callers here pass
            // 1024-byte frame copies, so offset 4 plus 153 or 2 bytes stays in range.
            int size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }
            //分配結構體需要的非託管記憶體
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //將位元組陣列複製（封送處理）到非託管記憶體
            Marshal.Copy(bytes, offset, structPtr, size);
            //將記憶體編組為結構體
            object obj = Marshal.PtrToStructure(structPtr, type);
            //釋放分配的非託管記憶體
            Marshal.FreeHGlobal(structPtr);
            return obj;
        }

        /// <summary>
        /// Pack = 1 lays the fields end to end, matching the frame bytes. Two UInt16 fields (4
        /// bytes), 33 floats in the arrays (132 bytes), three single floats (12 bytes), two UInt16
        /// counters (4 bytes) and one byte add up to 153 bytes. Read from offset 4, it ends at byte
        /// 157 of the 158-byte frame. Reordering or resizing any field shifts everything after it.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _153Bytes_union
        {
            public UInt16 TF;//電壓電流頭資訊
            public UInt16 VoltageSEQ;  //電壓相序
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] V;  //電壓通道UrmsAVG
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] I_ma;  //電流通道I_rmsAVG
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] watt_w;   //有功功率場效AVG
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] va_va;  //視在功率場效AVG
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] var_var;  //無功功率場效AVG
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4)]
            public float[] angles;  //角度AVG
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] f;  //頻率AVG
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] thdv;  //電壓THD
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] thdi;  //電流THD
            public float temperature;            //溫度
            public float VOLMIN;           //阈值電壓
            public float CURMIN;    //阈值電流
            /// <summary>
            /// Bit 15 is a flag tested on its own. Bits 0 to 14 are the playing position, which is
            /// added to the start time as whole seconds.
            /// </summary>
            public UInt16 PlayingFrame;   //錄製目前幀
            /// <summary>
            /// Split like PlayingFrame: bit 15 is a flag, and bits 0 to 14 are the frame count that
            /// scales the track bar.
            /// </summary>
            public UInt16 Frames;    //錄製總帧數
            /// <summary>
            /// Chooses one of four compass label sets below and whether the drawn angles are
            /// negated.
            /// </summary>
            public byte Vectorgraph_cs;
        }
        /// <summary>
        /// Blanking thresholds for voltage and current readings. These defaults apply only until
        /// the first data frame overwrites them with its own VOLMIN and CURMIN.
        /// </summary>
        public double ADE9000_VOLMIN = 2;
        public double ADE9000_CURMIN = 8;
        /// <summary>
        /// Fires when a frame has not finished within one interval of its last header byte. The
        /// interval is the WinForms default of 100 ms, since none is set. It drops the partial
        /// frame so the next header can match. It runs on the UI thread and resets the same fields
        /// that the receive handler writes on the serial thread.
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
        /// Keep-alive tick. A failed TestConnectCmd flags the error, closes the port, stops this
        /// timer and disposes the form.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                MenuForm.ChildFormErrorFlag = true;
                this.serialPort1.Close();
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }
        /// <summary>
        /// Sends MenuForm.BackCmd and sets RecbackForm.RecBackFormFlag only if that send does not
        /// throw; otherwise only ChildFormErrorFlag is set. The timer stop and Dispose run either
        /// way. FormClosing already runs on the UI thread, so Invoke runs the delegate at once.
        /// </summary>
        private void _3P3WZHCLRecBackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke(new EventHandler(delegate (object a, EventArgs b) {
                try
                {
                    MenuForm.BackCmd(serialPort1);
                    RecbackForm.RecBackFormFlag = true;
                }
                catch (Exception ex)
                {
                    MenuForm.ChildFormErrorFlag = true;
                }
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                this.Dispose();
            }));
        }
        /// <summary>
        /// Payload of the 7-byte acknowledgement frame: 4 header bytes, then these 2 bytes at
        /// offset 4, then 1 more byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _2Bytes_union
        {
            public UInt16 PlayingFrame;   //錄製目前幀
        }
        public bool first = false;
        /// <summary>
        /// Recording start time as text. It is parsed again on every data frame.
        /// </summary>
        public string timestr = "";
        public string labelstr = "";
        /// <summary>
        /// Runs on the serial worker thread and feeds each byte through a small state machine. It
        /// hunts for the first header byte, then the second, then stores bytes until the declared
        /// length is reached. It then checks the CRC and dispatches the frame by its length. The
        /// state lives in the fields above, so one frame may span many calls.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            int n = (int)serialPort1.BytesToRead;  //先記錄下來，防止某種狀況下buffer裏資料改變
            byte a;
            // The first header byte must equal the low byte of an entry, 0x91 to 0x94. The second
            // is compared with each entry shifted right by 8, which is 0 for all four, so the
            // second header byte must be 0x00.
            ushort[] PS19bytes_ArrangedProtocol = { 0x91, 0x92, 0x93, 0x94 };//索引值0见位置，索引值1开始通讯
            try
            {
                for (int end = 0; end < n; end++)
                {
                    // Stops reading if the port is closed during the loop, for example by
                    // ConnectTimer_Tick.
                    if (!this.serialPort1.IsOpen) break;
                    a = (byte)serialPort1.ReadByte();
                    //檢測真正的數據幀頭部
                    if (!bFilling)
                    {
                        // Entries are tried in order. One that matches neither case resets the
                        // index to 0, but a later entry can still take the first-byte case.
                        // Example: at index 1 a byte of 0x92 fails entry 0x91, which resets the
                        // index, and entry 0x92 then stores it at index 0 as a new frame start.
                        for (int bb = 0; bb < 4; bb++)
                        {
                            if (a == (byte)(PS19bytes_ArrangedProtocol[bb]))//索引值0见位置
                            {
                                if (Com_fillidx == 0)
                                {
                                    Com_dataframe[Com_fillidx++] = a;
                                    // WinForms timers run on the UI thread, so the restart is
                                    // posted there. Stop then Start restarts the countdown.
                                    MenuForm.PostToUi(this, delegate
                                    {
                                        ComRcvTimer.Enabled = true;
                                        ComRcvTimer.Stop();
                                        ComRcvTimer.Start();
                                    });
                                    break;
                                }
                            }
                            else if (a == (byte)(PS19bytes_ArrangedProtocol[bb] >> 8))//索引值1开始通讯
                            {
                                if (Com_fillidx == 1)
                                {
                                    // After the second header byte, incoming bytes are no longer
                                    // compared with the header table.
                                    bFilling = true;
                                    Com_dataframe[Com_fillidx++] = a;
                                    MenuForm.PostToUi(this, delegate
                                    {
                                        ComRcvTimer.Enabled = true;
                                        ComRcvTimer.Stop();
                                        ComRcvTimer.Start();
                                    });
                                    break;
                                }
                            }
                            else
                            {
                                Com_fillidx = 0;
                            }
                        }
                    }
                    else//开始填充数据
                    {
                        // Each byte after the header is stored. The timer is not restarted here,
                        // so the rest of the frame must arrive within one interval of the second
                        // header byte.
                        Com_dataframe[Com_fillidx] = a;//填充數據
                        Com_fillidx++;
                        if (Com_fillidx == 4)
                        {
                            // Bytes 2 and 3 give the total frame length, low byte first, with the
                            // header bytes counted. Example: 0x9E then 0x00 gives 158.
                            framelength = (short)(Com_dataframe[2] | (Com_dataframe[3] << 8));
                        }
                        // Checked after every byte. A declared length below 4 is already behind
                        // the index and never matches, so such a frame ends only by the timer or
                        // by running past the 1024-byte buffer into the catch.
                        if (framelength == Com_fillidx)
                        {
                            // The frame is complete, so the timeout must not fire and clear the
                            // fields for the next frame.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // The CRC is run over the whole frame, and a result of 0 counts as
                            // valid. A frame that fails is dropped by the reset below.
                            byte ret = CRC_8.CRC8(Com_dataframe, framelength);
                            if (ret == 0)
                            {

                                byte[] frame = (byte[])Com_dataframe.Clone();
                                short length;
                                length = framelength;
                                // 158 and 159 are data frames with the 153-byte block at offset 4,
                                // and 7 is an acknowledgement. Any other length is dropped even
                                // though its CRC passed.
                                switch (length)
                                {
                                    case 158:
                                    case 159:
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one; it reads the frame's
                                        // own length too.
                                        MenuForm.PostToUi(this, new EventHandler(delegate (object obj, EventArgs args)
                                        {
                                            // Decodes the 153 bytes that follow the 4 header
                                            // bytes.
                                            object o = BytesTOStruct(frame, typeof(_153Bytes_union), 4);
                                            _153Bytes_union recback13bytes = (_153Bytes_union)o;
                                            float TstatTotalP, var_varpara, varatest, angle123u,angle123i;

                                            float[] unicstrtosig1AryData = new float[6];

                                            // The thresholds are updated before any test in this
                                            // frame, so every blanking test below uses this
                                            // frame's values. They stay in force until the next
                                            // data frame arrives.
                                            ADE9000_VOLMIN = recback13bytes.VOLMIN;
                                            ADE9000_CURMIN = recback13bytes.CURMIN;
                                            // 0 shows 全波 or T and 1 shows 基波 or F. Any other value
                                            // leaves the label unchanged, which on the first frame
                                            // is "err".
                                            switch (recback13bytes.TF)//電壓、電流頭資訊
                                            {

                                                case 0://0：全波，1：基波
                                                    if (CHINESEorENGLISH == 0)
                                                        TorFlabel.Text = "全波";
                                                    else
                                                        TorFlabel.Text = "T";
                                                    break;
                                                case 1:
                                                    if (CHINESEorENGLISH == 0)
                                                        TorFlabel.Text = "基波";
                                                    else
                                                        TorFlabel.Text = "F";
                                                    break;
                                                default:
                                                    break;
                                            }
                                            // Relabels the eight compass labels around
                                            // VectorpictureBox. Sets 0 and 1 increase
                                            // anticlockwise, and 2 and 3 clockwise. 0° sits at 12
                                            // o'clock for 0 and 3 and at 3 o'clock for 1 and 2.
                                            // Values above 3 keep the previous labels.
                                            switch (recback13bytes.Vectorgraph_cs)//相量排序選择
                                            {
                                                case 0://A
                                                    _12clocklabel.Text = "0°";
                                                    _12and3clocklabel.Text = "315°";
                                                    _3clocklabel.Text = "270°";
                                                    _3and6clocklabel.Text = "225°";
                                                    _6clocklabel.Text = "180°";
                                                    _6and9clocklabel.Text = "135°";
                                                    _9clocklabel.Text = "90°";
                                                    _9and12clocklabel.Text = "45°";
                                                    break;
                                                case 1://B
                                                    _12clocklabel.Text = "90°";
                                                    _12and3clocklabel.Text = "45°";
                                                    _3clocklabel.Text = "0°";
                                                    _3and6clocklabel.Text = "315°";
                                                    _6clocklabel.Text = "270°";
                                                    _6and9clocklabel.Text = "225°";
                                                    _9clocklabel.Text = "180°";
                                                    _9and12clocklabel.Text = "135°";
                                                    break;
                                                case 2://C
                                                    _12clocklabel.Text = "270°";
                                                    _12and3clocklabel.Text = "315°";
                                                    _3clocklabel.Text = "0°";
                                                    _3and6clocklabel.Text = "45°";
                                                    _6clocklabel.Text = "90°";
                                                    _6and9clocklabel.Text = "135°";
                                                    _9clocklabel.Text = "180°";
                                                    _9and12clocklabel.Text = "225°";
                                                    break;
                                                case 3://P:0
                                                    _12clocklabel.Text = "0°";
                                                    _12and3clocklabel.Text = "45°";
                                                    _3clocklabel.Text = "90°";
                                                    _3and6clocklabel.Text = "135°";
                                                    _6clocklabel.Text = "180°";
                                                    _6and9clocklabel.Text = "225°";
                                                    _9clocklabel.Text = "270°";
                                                    _9and12clocklabel.Text = "315°";
                                                    break;
                                                default:
                                                    break;
                                            }
                                            if (recback13bytes.V[0] <= ADE9000_VOLMIN)
                                                anglesu1label.Text = "";
                                            else
                                                anglesu1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(recback13bytes.angles[3])) + "°";
                                            if (recback13bytes.I_ma[0] <= ADE9000_CURMIN)
                                                anglesi1label.Text = "";
                                            else
                                                anglesi1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(recback13bytes.angles[3])) + "°";
                                            if (recback13bytes.V[1] <= ADE9000_VOLMIN)
                                                anglesu2label.Text = "";
                                            else
                                                anglesu2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(recback13bytes.angles[3])) + "°";
                                            if (recback13bytes.I_ma[1] <= ADE9000_CURMIN)
                                                anglesi2label.Text = "";
                                            else
                                                anglesi2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(recback13bytes.angles[3])) + "°";
                                            if (recback13bytes.V[2] <= ADE9000_VOLMIN)
                                                anglesu3label.Text = "";
                                            else
                                                anglesu3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(recback13bytes.angles[3])) + "°";
                                            if (recback13bytes.I_ma[2] <= ADE9000_CURMIN)
                                                anglesi3label.Text = "";
                                            else
                                                anglesi3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(recback13bytes.angles[3])) + "°";
                                            // Each frequency is blanked when the voltage of its
                                            // own phase is at or below the threshold.
                                            if (recback13bytes.V[0] <= ADE9000_VOLMIN)
                                                f1label.Text = "";
                                            else
                                                f1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(recback13bytes.f[0])) + "Hz";
                                            if (recback13bytes.V[1] <= ADE9000_VOLMIN)
                                                f2label.Text = "";
                                            else
                                                f2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(recback13bytes.f[1])) + "Hz";
                                            if (recback13bytes.V[2] <= ADE9000_VOLMIN)
                                                f3label.Text = "";
                                            else
                                                f3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(recback13bytes.f[2])) + "Hz";
                                            // If any phase voltage is at or below the threshold,
                                            // only the heading is shown, with no sign. The second
                                            // else belongs to this outer test, because the inner
                                            // language if-else is already complete. With all three
                                            // voltages above it, 0xA55A shows + and any other
                                            // value shows -.
                                            if (recback13bytes.V[0] <= ADE9000_VOLMIN || recback13bytes.V[1] <= ADE9000_VOLMIN || recback13bytes.V[2] <= ADE9000_VOLMIN)
                                                if (CHINESEorENGLISH == 0)
                                                {
                                                    SEQlabel.Text = "相序";
                                                }
                                                else
                                                {
                                                    SEQlabel.Text = "Phase sequence";
                                                }
                                            else
                                            {
                                                    if (recback13bytes.VoltageSEQ == 0xA55A)
                                                {
                                                    if (CHINESEorENGLISH == 0)
                                                    {
                                                        SEQlabel.Text = "相序 +";
                                                    }
                                                    else
                                                    {
                                                        SEQlabel.Text = "Phase sequence +";
                                                    }
                                                }
                                                else
                                                {
                                                    if (CHINESEorENGLISH == 0)
                                                    {
                                                        SEQlabel.Text = "相序 -";
                                                    }
                                                    else
                                                    {
                                                        SEQlabel.Text = "Phase sequence -";
                                                    }
                                                }
                                            }
                                            MenuForm.CulVectorScale(VectorpictureBox, 25, 25, 100);
                                            // 158-byte frames draw with DrawVector_3P3W3CT and
                                            // 159-byte frames with DrawVector_3P3W2CT. The six
                                            // values returned are used below as the angles of the
                                            // three voltages (0 to 2) and the three currents (3 to
                                            // 5). The arrays passed by ref may be replaced, and
                                            // the later lines read them again.
                                            if (length == 158)
                                            {
                                                unicstrtosig1AryData = MenuForm.DrawVector_3P3W3CT(VectorpictureBox, ref recback13bytes.V, recback13bytes.I_ma, recback13bytes.angles,recback13bytes.Vectorgraph_cs, 25, 25, 100);
                                            }
                                            else
                                            { 
                                                unicstrtosig1AryData = MenuForm.DrawVector_3P3W2CT(VectorpictureBox, ref recback13bytes.V, ref recback13bytes.I_ma, recback13bytes.angles, recback13bytes.Vectorgraph_cs, 25, 25, 100);
                                            }
                                            // I_ma is divided by 1000 before display, while
                                            // voltages are passed on as sent.
                                            MenuForm.overloadingResetData.ResetData(I1label, recback13bytes.I_ma[0] / 1000, 2);
                                            MenuForm.overloadingResetData.ResetData(I2label, recback13bytes.I_ma[1] / 1000, 2);
                                            MenuForm.overloadingResetData.ResetData(I3label, recback13bytes.I_ma[2] / 1000, 2);
                                            MenuForm.overloadingResetData.ResetData(U1label, recback13bytes.V[0], 1);
                                            MenuForm.overloadingResetData.ResetData(U2label, recback13bytes.V[1], 1);
                                            MenuForm.overloadingResetData.ResetData(U3label, recback13bytes.V[2], 1);
                                            // THD and temperature are shown with no threshold
                                            // test.
                                            thdv1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(recback13bytes.thdv[0])) + "%";
                                            thdv2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(recback13bytes.thdv[1])) + "%";
                                            thdv3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(recback13bytes.thdv[2])) + "%";
                                            thdi1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(recback13bytes.thdi[0])) + "%";
                                            thdi2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(recback13bytes.thdi[1])) + "%";
                                            thdi3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(recback13bytes.thdi[2])) + "%";
                                            Templabel1.Text = string.Format("{0:#,##0.00}", Convert.ToDouble(recback13bytes.temperature)) + "℃";

                                            //角度算法
                                            if (recback13bytes.Vectorgraph_cs == 0 || recback13bytes.Vectorgraph_cs == 1)//角度
                                            {
                                                // The angles are negated for selections 0 and 1, the
                                                // two whose compass labels increase anticlockwise.
                                                for (int i = 0; i < 6; i++)
                                                {
                                                    unicstrtosig1AryData[i] = -1 * unicstrtosig1AryData[i];
                                                }
                                            }
                                            // Two passes fold each angle into range. -30 becomes
                                            // 330, and 725 becomes 365 and then 5. Each pass moves
                                            // a value by 360 at most, so values below -720 or
                                            // above 1080 stay outside the range, and exactly 360
                                            // is kept.
                                            for (int i = 0; i < 6; i++)
                                            {
                                                for (int j = 0; j < 2; j++)
                                                {
                                                    if (unicstrtosig1AryData[i] < 0)
                                                        unicstrtosig1AryData[i] = 360 + unicstrtosig1AryData[i];
                                                    if (unicstrtosig1AryData[i] > 360)
                                                        unicstrtosig1AryData[i] = unicstrtosig1AryData[i]-360;
                                                }
                                            }
                                            // These are the angle texts left on screen, taken from
                                            // the folded values. Each is blanked when its own
                                            // voltage or current is at or below the threshold.
                                            if (recback13bytes.V[0] <= ADE9000_VOLMIN)
                                                anglesu1label.Text = "";
                                            else
                                                anglesu1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(unicstrtosig1AryData[0])) + "°";
                                            if (recback13bytes.V[1] <= ADE9000_VOLMIN)
                                                anglesu2label.Text = "";
                                            else
                                                anglesu2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(unicstrtosig1AryData[1])) + "°";
                                            if (recback13bytes.V[2] <= ADE9000_VOLMIN)
                                                anglesu3label.Text = "";
                                            else
                                                anglesu3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(unicstrtosig1AryData[2])) + "°";

                                            if (recback13bytes.I_ma[0] <= ADE9000_CURMIN)
                                                anglesi1label.Text = "";
                                            else
                                                anglesi1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(unicstrtosig1AryData[3])) + "°";
                                            if (recback13bytes.I_ma[1] <= ADE9000_CURMIN)
                                                anglesi2label.Text = "";
                                            else
                                                anglesi2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(unicstrtosig1AryData[4])) + "°";
                                            if (recback13bytes.I_ma[2] <= ADE9000_CURMIN)
                                                anglesi3label.Text = "";
                                            else
                                                anglesi3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(unicstrtosig1AryData[5])) + "°";
                                            // Shows angle index 1 itself, and only when the first
                                            // two voltages are both above the threshold.
                                            if (recback13bytes.V[0] > ADE9000_VOLMIN && recback13bytes.V[1] > ADE9000_VOLMIN)
                                            {
                                                u12u23label1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(unicstrtosig1AryData[1])) + "°";
                                            }
                                            else
                                            {
                                                u12u23label1.Text = "";
                                            }

                                            // Angle from voltage 0 to current 0, wrapped once.
                                            // Current 10° and voltage 350° give -340, which is
                                            // shown as 20°.
                                            if (recback13bytes.V[0] > ADE9000_VOLMIN && recback13bytes.I_ma[0] > ADE9000_CURMIN)
                                            {
                                                angle123u = unicstrtosig1AryData[3] - unicstrtosig1AryData[0];
                                                if (angle123u < 0)
                                                    angle123u += 360;
                                                else if (angle123u > 360)
                                                    angle123u -= 360;
                                                u12i1label1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(angle123u)) + "°";
                                            }
                                            else
                                            {
                                                u12i1label1.Text = "";
                                            }
                                            // Angle from current 0 to current 2, wrapped the same
                                            // way, and shown only when both currents are above the
                                            // threshold.
                                            if (recback13bytes.I_ma[0] > ADE9000_CURMIN && recback13bytes.I_ma[2] > ADE9000_CURMIN)
                                            {
                                                angle123i = unicstrtosig1AryData[5] - unicstrtosig1AryData[3];
                                                if (angle123i < 0)
                                                    angle123i += 360;
                                                else if (angle123i > 360)
                                                    angle123i -= 360;
                                                i1i3label1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(angle123i)) + "°";
                                            }
                                            else
                                            {
                                                i1i3label1.Text = "";
                                            }
                                            // Angle from voltage 1 to current 2, wrapped once like
                                            // the pairs above.
                                            if (recback13bytes.V[1] > ADE9000_VOLMIN && recback13bytes.I_ma[2] > ADE9000_CURMIN)
                                            {
                                                angle123u = unicstrtosig1AryData[5] - unicstrtosig1AryData[1];
                                                if (angle123u < 0)
                                                    angle123u += 360;
                                                else if (angle123u > 360)
                                                    angle123u -= 360;
                                                u23i3label1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(angle123u)) + "°";
                                            }
                                            else
                                            {
                                                u23i3label1.Text = "";
                                            }
                                            //有功
                                            TstatTotalP = recback13bytes.watt_w[0] + recback13bytes.watt_w[2];
                                            //無功
                                            var_varpara = recback13bytes.var_var[0] + recback13bytes.var_var[2];
                                            //視在功率
                                            varatest = (float)Math.Sqrt((Math.Pow(TstatTotalP, 2) + Math.Pow(var_varpara, 2)));
                                            // P and Q add channels 0 and 2 only, and S is rebuilt
                                            // as √(P²+Q²) rather than taken from va_va. With P and
                                            // Q both 0, S is 0 and these divisions give NaN. The
                                            // test below hides cos and sin whenever S × 1000 is at
                                            // most VOLMIN × CURMIN, which with the defaults 2 and
                                            // 8 is S up to 0.016, so that case is never shown.
                                            float cosvars = (TstatTotalP) / (varatest);
                                            float sinvars = ((var_varpara) / (varatest));
                                            //字符串顯示限制
                                            if (varatest * 1000 <= ADE9000_VOLMIN * ADE9000_CURMIN)
                                            {
                                                coslabel1.Text = "";
                                                sinlabel1.Text = "";
                                            }
                                            else
                                            {
                                                coslabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(cosvars)) + "";
                                                sinlabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(sinvars)) + "";
                                            }
                                            // The totals are shown whatever their size. Only cos
                                            // and sin are blanked.
                                            MenuForm.overloadingResetData.ResetData(totalplabel1, TstatTotalP, 3);
                                            MenuForm.overloadingResetData.ResetData(totalqlabel1, var_varpara, 4);
                                            MenuForm.overloadingResetData.ResetData(totalslabel1, varatest, 5);
                                            // The replay time is the start time plus
                                            // PlayingFrame's low 15 bits, taken as seconds, so
                                            // 0x8005 and 0x0005 both add 5000 ms. If timestr does
                                            // not parse, dt is DateTime.MinValue.
                                            string timestr1 = timestr;
                                            DateTime dt;
                                            DateTime.TryParse(timestr1, out dt);
                                            dt = dt.AddMilliseconds(1000 * (recback13bytes.PlayingFrame & 0x7FFF));
                                            // The format writes a four-digit year, and
                                            // Substring(2) drops its first two digits.
                                            timestr1 = labelstr + dt.ToString("yyyy-MM-dd HH:mm:ss").Substring(2);
                                            // After this label, the bar moves only when neither
                                            // count has bit 15 set. Frames 0 to Frames-1 map onto
                                            // 0 to 1000: frame 49 of 100 gives 49 / 99 × 1000 =
                                            // 494.9, which is set as 495. Setting Value from code
                                            // does not raise Scroll, so no seek command is sent
                                            // back.
                                            Rectextlabel.Text = timestr1;

                                            //滾動條改變
                                            if (((recback13bytes.PlayingFrame & 0x8000) == 0) && ((recback13bytes.Frames & 0x8000) == 0))
                                                trackBar1.Value = (int)Math.Round((float)(recback13bytes.PlayingFrame & 0x7FFF) / (float)((recback13bytes.Frames & 0x7FFF) - 1) * 1000);
                                            


                                        }));
                                        break;
                                    case 7://應答幀
                                        // Reads the 2-byte field at offset 4. With bit 15 clear,
                                        // position 0 puts the bar at 0 and any other position puts
                                        // it at 1000; with bit 15 set, the bar stays where it is.
                                        MenuForm.PostToUi(this, new EventHandler(delegate (object obj, EventArgs args)
                                        {
                                            object o = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                            _2Bytes_union ackey = (_2Bytes_union)o;

                                            if ((ackey.PlayingFrame & 0x8000) == 0)
                                            {
                                                if ((ackey.PlayingFrame & 0x7FFF) == 0)
                                                {
                                                    this.trackBar1.Value = 0;
                                                }
                                                else
                                                {
                                                    this.trackBar1.Value = 1000;
                                                }
                                            }
                                            // Both buttons turn black, which the click handlers
                                            // read as idle, so the next click sends a start
                                            // command.
                                            this.forwardbutton.ForeColor = Color.Black;
                                            this.backwardbutton.ForeColor = Color.Black;
                                        }));
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // Runs after every complete frame, passed or failed, so the next byte
                            // starts a new header hunt.
                            Com_fillidx = 0;//重填幀
                            framelength = 0;
                            bFilling = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading or handling a frame drops the partial frame. The loop
                // is abandoned for this event, and the header hunt starts again with the next byte
                // read.
                Com_fillidx = 0;//重填幀
                framelength = 0;
                bFilling = false;
            }
        }
        /// <summary>
        /// ForeColor holds the toggle state. Black sends 23297 with 1, turns this button red and
        /// turns the other one black. Red sends 23297 with 0 and turns this button black. Starting
        /// while the other direction is running sends only this button's start command.
        /// </summary>
        private void forwardbutton_Click(object sender, EventArgs e)
        {
            if (this.forwardbutton.ForeColor == Color.Black)
            {
                MenuForm.ClickBtnCmd(23297, 1, serialPort1);//向前回放
                forwardbutton.ForeColor = Color.Red;
                backwardbutton.ForeColor = Color.Black;
            }
            else
            {
                MenuForm.ClickBtnCmd(23297, 0, serialPort1);//停止回放
                forwardbutton.ForeColor = Color.Black;
            }
        }
        /// <summary>
        /// Same toggle as forwardbutton_Click, with code 23298 and the colours of the two buttons
        /// swapped.
        /// </summary>
        private void backwardbutton_Click(object sender, EventArgs e)
        {
            if (this.backwardbutton.ForeColor == Color.Black)
            {
                MenuForm.ClickBtnCmd(23298, 1, serialPort1);//向后回放
                forwardbutton.ForeColor = Color.Black;
                backwardbutton.ForeColor = Color.Red;
            }
            else
            {
                MenuForm.ClickBtnCmd(23298, 0, serialPort1);//停止回放
                backwardbutton.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Scroll is raised only when the user moves the bar, so positions set from incoming frames
        /// are not echoed back. Maximum is 1000, so the value always fits a UInt16.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            //获取游标值，并以UInt16传递，游标位置0-1000
            UInt16 pos = Convert.ToUInt16(this.trackBar1.Value);
            MenuForm.ClickBtnCmd(23312, pos, serialPort1);//进度条控制
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// components holds serialPort1 and both timers, so disposing the form disposes them too.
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
        /// Builds the controls: a 115200-baud serial port with a 200 ms write timeout, ConnectTimer
        /// at 2500 ms, ComRcvTimer at its default interval and a 0 to 1000 track bar. It also wires
        /// DataReceived, both Tick handlers, the button clicks, Scroll and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._9and12clocklabel = new System.Windows.Forms.Label();
            this._6and9clocklabel = new System.Windows.Forms.Label();
            this._3and6clocklabel = new System.Windows.Forms.Label();
            this._12and3clocklabel = new System.Windows.Forms.Label();
            this._9clocklabel = new System.Windows.Forms.Label();
            this._3clocklabel = new System.Windows.Forms.Label();
            this._6clocklabel = new System.Windows.Forms.Label();
            this._12clocklabel = new System.Windows.Forms.Label();
            this.VectorpictureBox = new System.Windows.Forms.PictureBox();
            this.Templabel1 = new System.Windows.Forms.Label();
            this.Templabel = new System.Windows.Forms.Label();
            this.sinlabel1 = new System.Windows.Forms.Label();
            this.sinlabel = new System.Windows.Forms.Label();
            this.coslabel1 = new System.Windows.Forms.Label();
            this.coslabel = new System.Windows.Forms.Label();
            this.SEQlabel = new System.Windows.Forms.Label();
            this.totalslabel1 = new System.Windows.Forms.Label();
            this.totalslabel = new System.Windows.Forms.Label();
            this.totalqlabel1 = new System.Windows.Forms.Label();
            this.totalqlabel = new System.Windows.Forms.Label();
            this.totalplabel1 = new System.Windows.Forms.Label();
            this.totalPlabel = new System.Windows.Forms.Label();
            this.thdi3label = new System.Windows.Forms.Label();
            this.thdi2label = new System.Windows.Forms.Label();
            this.thdi1label = new System.Windows.Forms.Label();
            this.thdilabel = new System.Windows.Forms.Label();
            this.thdv3label = new System.Windows.Forms.Label();
            this.thdv2label = new System.Windows.Forms.Label();
            this.thdv1label = new System.Windows.Forms.Label();
            this.thdvlabel = new System.Windows.Forms.Label();
            this.f3label = new System.Windows.Forms.Label();
            this.f2label = new System.Windows.Forms.Label();
            this.f1label = new System.Windows.Forms.Label();
            this.flabel = new System.Windows.Forms.Label();
            this.anglesi3label = new System.Windows.Forms.Label();
            this.anglesi2label = new System.Windows.Forms.Label();
            this.anglesi1label = new System.Windows.Forms.Label();
            this.angleslabel = new System.Windows.Forms.Label();
            this.anglesu3label = new System.Windows.Forms.Label();
            this.anglesu2label = new System.Windows.Forms.Label();
            this.anglesu1label = new System.Windows.Forms.Label();
            this.u23i3label1 = new System.Windows.Forms.Label();
            this.u23i3label = new System.Windows.Forms.Label();
            this.u12i1label1 = new System.Windows.Forms.Label();
            this.u12i1label = new System.Windows.Forms.Label();
            this.i1i3label1 = new System.Windows.Forms.Label();
            this.i1i3label = new System.Windows.Forms.Label();
            this.u12u23label1 = new System.Windows.Forms.Label();
            this.u12u23label = new System.Windows.Forms.Label();
            this.U3label = new System.Windows.Forms.Label();
            this.U2label = new System.Windows.Forms.Label();
            this.U1label = new System.Windows.Forms.Label();
            this.Ulabel = new System.Windows.Forms.Label();
            this.I3label = new System.Windows.Forms.Label();
            this.I2label = new System.Windows.Forms.Label();
            this.I1label = new System.Windows.Forms.Label();
            this.Ilabel = new System.Windows.Forms.Label();
            this.CPhaselabel = new System.Windows.Forms.Label();
            this.BPhaselabel = new System.Windows.Forms.Label();
            this.APhaselabel = new System.Windows.Forms.Label();
            this.Rectextlabel = new System.Windows.Forms.Label();
            this.TorFlabel = new System.Windows.Forms.Label();
            this.backwardbutton = new System.Windows.Forms.Button();
            this.forwardbutton = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.I3colorlabel = new System.Windows.Forms.Label();
            this.U3colorlabel = new System.Windows.Forms.Label();
            this.I2colorlabel = new System.Windows.Forms.Label();
            this.U2colorlabel = new System.Windows.Forms.Label();
            this.I1colorlabel = new System.Windows.Forms.Label();
            this.U1colorlabel = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.VectorpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // _9and12clocklabel
            // 
            this._9and12clocklabel.AutoSize = true;
            this._9and12clocklabel.Location = new System.Drawing.Point(361, 91);
            this._9and12clocklabel.Name = "_9and12clocklabel";
            this._9and12clocklabel.Size = new System.Drawing.Size(0, 12);
            this._9and12clocklabel.TabIndex = 302;
            this._9and12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6and9clocklabel
            // 
            this._6and9clocklabel.AutoSize = true;
            this._6and9clocklabel.Location = new System.Drawing.Point(361, 359);
            this._6and9clocklabel.Name = "_6and9clocklabel";
            this._6and9clocklabel.Size = new System.Drawing.Size(0, 12);
            this._6and9clocklabel.TabIndex = 301;
            this._6and9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3and6clocklabel
            // 
            this._3and6clocklabel.AutoSize = true;
            this._3and6clocklabel.Location = new System.Drawing.Point(658, 359);
            this._3and6clocklabel.Name = "_3and6clocklabel";
            this._3and6clocklabel.Size = new System.Drawing.Size(0, 12);
            this._3and6clocklabel.TabIndex = 300;
            this._3and6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12and3clocklabel
            // 
            this._12and3clocklabel.AutoSize = true;
            this._12and3clocklabel.Location = new System.Drawing.Point(658, 91);
            this._12and3clocklabel.Name = "_12and3clocklabel";
            this._12and3clocklabel.Size = new System.Drawing.Size(0, 12);
            this._12and3clocklabel.TabIndex = 299;
            this._12and3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _9clocklabel
            // 
            this._9clocklabel.AutoSize = true;
            this._9clocklabel.Location = new System.Drawing.Point(361, 225);
            this._9clocklabel.Name = "_9clocklabel";
            this._9clocklabel.Size = new System.Drawing.Size(0, 12);
            this._9clocklabel.TabIndex = 298;
            this._9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3clocklabel
            // 
            this._3clocklabel.AutoSize = true;
            this._3clocklabel.Location = new System.Drawing.Point(658, 225);
            this._3clocklabel.Name = "_3clocklabel";
            this._3clocklabel.Size = new System.Drawing.Size(0, 12);
            this._3clocklabel.TabIndex = 297;
            this._3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6clocklabel
            // 
            this._6clocklabel.AutoSize = true;
            this._6clocklabel.Location = new System.Drawing.Point(515, 359);
            this._6clocklabel.Name = "_6clocklabel";
            this._6clocklabel.Size = new System.Drawing.Size(0, 12);
            this._6clocklabel.TabIndex = 296;
            this._6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12clocklabel
            // 
            this._12clocklabel.AutoSize = true;
            this._12clocklabel.Location = new System.Drawing.Point(515, 91);
            this._12clocklabel.Name = "_12clocklabel";
            this._12clocklabel.Size = new System.Drawing.Size(0, 12);
            this._12clocklabel.TabIndex = 295;
            this._12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VectorpictureBox
            // 
            this.VectorpictureBox.Location = new System.Drawing.Point(402, 106);
            this.VectorpictureBox.Name = "VectorpictureBox";
            this.VectorpictureBox.Size = new System.Drawing.Size(250, 250);
            this.VectorpictureBox.TabIndex = 294;
            this.VectorpictureBox.TabStop = false;
            // 
            // Templabel1
            // 
            this.Templabel1.AutoSize = true;
            this.Templabel1.Location = new System.Drawing.Point(294, 457);
            this.Templabel1.Name = "Templabel1";
            this.Templabel1.Size = new System.Drawing.Size(11, 12);
            this.Templabel1.TabIndex = 293;
            this.Templabel1.Text = "0";
            this.Templabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Templabel
            // 
            this.Templabel.AutoSize = true;
            this.Templabel.Location = new System.Drawing.Point(214, 457);
            this.Templabel.Name = "Templabel";
            this.Templabel.Size = new System.Drawing.Size(29, 12);
            this.Templabel.TabIndex = 292;
            this.Templabel.Text = "Temp";
            // 
            // sinlabel1
            // 
            this.sinlabel1.AutoSize = true;
            this.sinlabel1.Location = new System.Drawing.Point(294, 425);
            this.sinlabel1.Name = "sinlabel1";
            this.sinlabel1.Size = new System.Drawing.Size(11, 12);
            this.sinlabel1.TabIndex = 289;
            this.sinlabel1.Text = "0";
            this.sinlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sinlabel
            // 
            this.sinlabel.AutoSize = true;
            this.sinlabel.Location = new System.Drawing.Point(214, 425);
            this.sinlabel.Name = "sinlabel";
            this.sinlabel.Size = new System.Drawing.Size(35, 12);
            this.sinlabel.TabIndex = 288;
            this.sinlabel.Text = "sinθ";
            // 
            // coslabel1
            // 
            this.coslabel1.AutoSize = true;
            this.coslabel1.Location = new System.Drawing.Point(294, 392);
            this.coslabel1.Name = "coslabel1";
            this.coslabel1.Size = new System.Drawing.Size(11, 12);
            this.coslabel1.TabIndex = 287;
            this.coslabel1.Text = "0";
            this.coslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // coslabel
            // 
            this.coslabel.AutoSize = true;
            this.coslabel.Location = new System.Drawing.Point(214, 392);
            this.coslabel.Name = "coslabel";
            this.coslabel.Size = new System.Drawing.Size(35, 12);
            this.coslabel.TabIndex = 286;
            this.coslabel.Text = "cosθ";
            // 
            // SEQlabel
            // 
            this.SEQlabel.AutoSize = true;
            this.SEQlabel.Location = new System.Drawing.Point(375, 39);
            this.SEQlabel.Name = "SEQlabel";
            this.SEQlabel.Size = new System.Drawing.Size(23, 12);
            this.SEQlabel.TabIndex = 281;
            this.SEQlabel.Text = "err";
            this.SEQlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalslabel1
            // 
            this.totalslabel1.AutoSize = true;
            this.totalslabel1.Location = new System.Drawing.Point(122, 457);
            this.totalslabel1.Name = "totalslabel1";
            this.totalslabel1.Size = new System.Drawing.Size(11, 12);
            this.totalslabel1.TabIndex = 280;
            this.totalslabel1.Text = "0";
            this.totalslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalslabel
            // 
            this.totalslabel.AutoSize = true;
            this.totalslabel.Location = new System.Drawing.Point(28, 457);
            this.totalslabel.Name = "totalslabel";
            this.totalslabel.Size = new System.Drawing.Size(23, 12);
            this.totalslabel.TabIndex = 279;
            this.totalslabel.Text = "ΣS";
            // 
            // totalqlabel1
            // 
            this.totalqlabel1.AutoSize = true;
            this.totalqlabel1.Location = new System.Drawing.Point(122, 425);
            this.totalqlabel1.Name = "totalqlabel1";
            this.totalqlabel1.Size = new System.Drawing.Size(11, 12);
            this.totalqlabel1.TabIndex = 278;
            this.totalqlabel1.Text = "0";
            this.totalqlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalqlabel
            // 
            this.totalqlabel.AutoSize = true;
            this.totalqlabel.Location = new System.Drawing.Point(28, 425);
            this.totalqlabel.Name = "totalqlabel";
            this.totalqlabel.Size = new System.Drawing.Size(23, 12);
            this.totalqlabel.TabIndex = 277;
            this.totalqlabel.Text = "ΣQ";
            // 
            // totalplabel1
            // 
            this.totalplabel1.AutoSize = true;
            this.totalplabel1.Location = new System.Drawing.Point(122, 392);
            this.totalplabel1.Name = "totalplabel1";
            this.totalplabel1.Size = new System.Drawing.Size(11, 12);
            this.totalplabel1.TabIndex = 276;
            this.totalplabel1.Text = "0";
            this.totalplabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalPlabel
            // 
            this.totalPlabel.AutoSize = true;
            this.totalPlabel.Location = new System.Drawing.Point(28, 392);
            this.totalPlabel.Name = "totalPlabel";
            this.totalPlabel.Size = new System.Drawing.Size(23, 12);
            this.totalPlabel.TabIndex = 275;
            this.totalPlabel.Text = "ΣP";
            // 
            // thdi3label
            // 
            this.thdi3label.AutoSize = true;
            this.thdi3label.Location = new System.Drawing.Point(294, 142);
            this.thdi3label.Name = "thdi3label";
            this.thdi3label.Size = new System.Drawing.Size(11, 12);
            this.thdi3label.TabIndex = 274;
            this.thdi3label.Text = "0";
            this.thdi3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdi2label
            // 
            this.thdi2label.AutoSize = true;
            this.thdi2label.Location = new System.Drawing.Point(208, 142);
            this.thdi2label.Name = "thdi2label";
            this.thdi2label.Size = new System.Drawing.Size(11, 12);
            this.thdi2label.TabIndex = 273;
            this.thdi2label.Text = "0";
            this.thdi2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdi1label
            // 
            this.thdi1label.AutoSize = true;
            this.thdi1label.Location = new System.Drawing.Point(122, 142);
            this.thdi1label.Name = "thdi1label";
            this.thdi1label.Size = new System.Drawing.Size(11, 12);
            this.thdi1label.TabIndex = 272;
            this.thdi1label.Text = "0";
            this.thdi1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdilabel
            // 
            this.thdilabel.AutoSize = true;
            this.thdilabel.Location = new System.Drawing.Point(28, 142);
            this.thdilabel.Name = "thdilabel";
            this.thdilabel.Size = new System.Drawing.Size(29, 12);
            this.thdilabel.TabIndex = 271;
            this.thdilabel.Text = "THDi";
            // 
            // thdv3label
            // 
            this.thdv3label.AutoSize = true;
            this.thdv3label.Location = new System.Drawing.Point(294, 106);
            this.thdv3label.Name = "thdv3label";
            this.thdv3label.Size = new System.Drawing.Size(11, 12);
            this.thdv3label.TabIndex = 270;
            this.thdv3label.Text = "0";
            this.thdv3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdv2label
            // 
            this.thdv2label.AutoSize = true;
            this.thdv2label.Location = new System.Drawing.Point(208, 106);
            this.thdv2label.Name = "thdv2label";
            this.thdv2label.Size = new System.Drawing.Size(11, 12);
            this.thdv2label.TabIndex = 269;
            this.thdv2label.Text = "0";
            this.thdv2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdv1label
            // 
            this.thdv1label.AutoSize = true;
            this.thdv1label.Location = new System.Drawing.Point(122, 106);
            this.thdv1label.Name = "thdv1label";
            this.thdv1label.Size = new System.Drawing.Size(11, 12);
            this.thdv1label.TabIndex = 268;
            this.thdv1label.Text = "0";
            this.thdv1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdvlabel
            // 
            this.thdvlabel.AutoSize = true;
            this.thdvlabel.Location = new System.Drawing.Point(28, 106);
            this.thdvlabel.Name = "thdvlabel";
            this.thdvlabel.Size = new System.Drawing.Size(29, 12);
            this.thdvlabel.TabIndex = 267;
            this.thdvlabel.Text = "THDv";
            // 
            // f3label
            // 
            this.f3label.AutoSize = true;
            this.f3label.Location = new System.Drawing.Point(294, 177);
            this.f3label.Name = "f3label";
            this.f3label.Size = new System.Drawing.Size(11, 12);
            this.f3label.TabIndex = 266;
            this.f3label.Text = "0";
            this.f3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f2label
            // 
            this.f2label.AutoSize = true;
            this.f2label.Location = new System.Drawing.Point(208, 177);
            this.f2label.Name = "f2label";
            this.f2label.Size = new System.Drawing.Size(11, 12);
            this.f2label.TabIndex = 265;
            this.f2label.Text = "0";
            this.f2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f1label
            // 
            this.f1label.AutoSize = true;
            this.f1label.Location = new System.Drawing.Point(122, 177);
            this.f1label.Name = "f1label";
            this.f1label.Size = new System.Drawing.Size(11, 12);
            this.f1label.TabIndex = 264;
            this.f1label.Text = "0";
            this.f1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flabel
            // 
            this.flabel.AutoSize = true;
            this.flabel.Location = new System.Drawing.Point(17, 177);
            this.flabel.Name = "flabel";
            this.flabel.Size = new System.Drawing.Size(53, 12);
            this.flabel.TabIndex = 263;
            this.flabel.Text = "freqency";
            // 
            // anglesi3label
            // 
            this.anglesi3label.AutoSize = true;
            this.anglesi3label.Location = new System.Drawing.Point(294, 249);
            this.anglesi3label.Name = "anglesi3label";
            this.anglesi3label.Size = new System.Drawing.Size(11, 12);
            this.anglesi3label.TabIndex = 262;
            this.anglesi3label.Text = "0";
            this.anglesi3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // anglesi2label
            // 
            this.anglesi2label.AutoSize = true;
            this.anglesi2label.Location = new System.Drawing.Point(208, 249);
            this.anglesi2label.Name = "anglesi2label";
            this.anglesi2label.Size = new System.Drawing.Size(11, 12);
            this.anglesi2label.TabIndex = 261;
            this.anglesi2label.Text = "0";
            this.anglesi2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // anglesi1label
            // 
            this.anglesi1label.AutoSize = true;
            this.anglesi1label.Location = new System.Drawing.Point(122, 249);
            this.anglesi1label.Name = "anglesi1label";
            this.anglesi1label.Size = new System.Drawing.Size(11, 12);
            this.anglesi1label.TabIndex = 260;
            this.anglesi1label.Text = "0";
            this.anglesi1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // angleslabel
            // 
            this.angleslabel.AutoSize = true;
            this.angleslabel.Location = new System.Drawing.Point(22, 228);
            this.angleslabel.Name = "angleslabel";
            this.angleslabel.Size = new System.Drawing.Size(41, 12);
            this.angleslabel.TabIndex = 259;
            this.angleslabel.Text = "Angles";
            // 
            // anglesu3label
            // 
            this.anglesu3label.AutoSize = true;
            this.anglesu3label.Location = new System.Drawing.Point(294, 213);
            this.anglesu3label.Name = "anglesu3label";
            this.anglesu3label.Size = new System.Drawing.Size(11, 12);
            this.anglesu3label.TabIndex = 258;
            this.anglesu3label.Text = "0";
            this.anglesu3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // anglesu2label
            // 
            this.anglesu2label.AutoSize = true;
            this.anglesu2label.Location = new System.Drawing.Point(208, 213);
            this.anglesu2label.Name = "anglesu2label";
            this.anglesu2label.Size = new System.Drawing.Size(11, 12);
            this.anglesu2label.TabIndex = 257;
            this.anglesu2label.Text = "0";
            this.anglesu2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // anglesu1label
            // 
            this.anglesu1label.AutoSize = true;
            this.anglesu1label.Location = new System.Drawing.Point(122, 213);
            this.anglesu1label.Name = "anglesu1label";
            this.anglesu1label.Size = new System.Drawing.Size(11, 12);
            this.anglesu1label.TabIndex = 256;
            this.anglesu1label.Text = "0";
            this.anglesu1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u23i3label1
            // 
            this.u23i3label1.AutoSize = true;
            this.u23i3label1.Location = new System.Drawing.Point(294, 329);
            this.u23i3label1.Name = "u23i3label1";
            this.u23i3label1.Size = new System.Drawing.Size(11, 12);
            this.u23i3label1.TabIndex = 255;
            this.u23i3label1.Text = "0";
            this.u23i3label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u23i3label
            // 
            this.u23i3label.AutoSize = true;
            this.u23i3label.Location = new System.Drawing.Point(192, 329);
            this.u23i3label.Name = "u23i3label";
            this.u23i3label.Size = new System.Drawing.Size(41, 12);
            this.u23i3label.TabIndex = 254;
            this.u23i3label.Text = "Ucb-Ic";
            this.u23i3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12i1label1
            // 
            this.u12i1label1.AutoSize = true;
            this.u12i1label1.Location = new System.Drawing.Point(122, 329);
            this.u12i1label1.Name = "u12i1label1";
            this.u12i1label1.Size = new System.Drawing.Size(11, 12);
            this.u12i1label1.TabIndex = 253;
            this.u12i1label1.Text = "0";
            this.u12i1label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12i1label
            // 
            this.u12i1label.AutoSize = true;
            this.u12i1label.Location = new System.Drawing.Point(22, 329);
            this.u12i1label.Name = "u12i1label";
            this.u12i1label.Size = new System.Drawing.Size(41, 12);
            this.u12i1label.TabIndex = 252;
            this.u12i1label.Text = "Uba-Ia";
            // 
            // i1i3label1
            // 
            this.i1i3label1.AutoSize = true;
            this.i1i3label1.Location = new System.Drawing.Point(294, 294);
            this.i1i3label1.Name = "i1i3label1";
            this.i1i3label1.Size = new System.Drawing.Size(11, 12);
            this.i1i3label1.TabIndex = 251;
            this.i1i3label1.Text = "0";
            this.i1i3label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // i1i3label
            // 
            this.i1i3label.AutoSize = true;
            this.i1i3label.Location = new System.Drawing.Point(196, 294);
            this.i1i3label.Name = "i1i3label";
            this.i1i3label.Size = new System.Drawing.Size(35, 12);
            this.i1i3label.TabIndex = 250;
            this.i1i3label.Text = "Ia-Ic";
            this.i1i3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12u23label1
            // 
            this.u12u23label1.AutoSize = true;
            this.u12u23label1.Location = new System.Drawing.Point(122, 294);
            this.u12u23label1.Name = "u12u23label1";
            this.u12u23label1.Size = new System.Drawing.Size(11, 12);
            this.u12u23label1.TabIndex = 249;
            this.u12u23label1.Text = "0";
            this.u12u23label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12u23label
            // 
            this.u12u23label.AutoSize = true;
            this.u12u23label.Location = new System.Drawing.Point(21, 294);
            this.u12u23label.Name = "u12u23label";
            this.u12u23label.Size = new System.Drawing.Size(47, 12);
            this.u12u23label.TabIndex = 248;
            this.u12u23label.Text = "Uba-Ucb";
            // 
            // U3label
            // 
            this.U3label.AutoSize = true;
            this.U3label.Location = new System.Drawing.Point(294, 37);
            this.U3label.Name = "U3label";
            this.U3label.Size = new System.Drawing.Size(11, 12);
            this.U3label.TabIndex = 247;
            this.U3label.Text = "0";
            this.U3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2label
            // 
            this.U2label.AutoSize = true;
            this.U2label.Location = new System.Drawing.Point(208, 37);
            this.U2label.Name = "U2label";
            this.U2label.Size = new System.Drawing.Size(11, 12);
            this.U2label.TabIndex = 246;
            this.U2label.Text = "0";
            this.U2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.Location = new System.Drawing.Point(122, 37);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(11, 12);
            this.U1label.TabIndex = 245;
            this.U1label.Text = "0";
            this.U1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ulabel
            // 
            this.Ulabel.AutoSize = true;
            this.Ulabel.Location = new System.Drawing.Point(36, 37);
            this.Ulabel.Name = "Ulabel";
            this.Ulabel.Size = new System.Drawing.Size(11, 12);
            this.Ulabel.TabIndex = 244;
            this.Ulabel.Text = "U";
            // 
            // I3label
            // 
            this.I3label.AutoSize = true;
            this.I3label.Location = new System.Drawing.Point(294, 71);
            this.I3label.Name = "I3label";
            this.I3label.Size = new System.Drawing.Size(11, 12);
            this.I3label.TabIndex = 243;
            this.I3label.Text = "0";
            this.I3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2label
            // 
            this.I2label.AutoSize = true;
            this.I2label.Location = new System.Drawing.Point(208, 71);
            this.I2label.Name = "I2label";
            this.I2label.Size = new System.Drawing.Size(11, 12);
            this.I2label.TabIndex = 242;
            this.I2label.Text = "0";
            this.I2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1label
            // 
            this.I1label.AutoSize = true;
            this.I1label.Location = new System.Drawing.Point(122, 71);
            this.I1label.Name = "I1label";
            this.I1label.Size = new System.Drawing.Size(11, 12);
            this.I1label.TabIndex = 241;
            this.I1label.Text = "0";
            this.I1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ilabel
            // 
            this.Ilabel.AutoSize = true;
            this.Ilabel.Location = new System.Drawing.Point(36, 71);
            this.Ilabel.Name = "Ilabel";
            this.Ilabel.Size = new System.Drawing.Size(11, 12);
            this.Ilabel.TabIndex = 240;
            this.Ilabel.Text = "I";
            // 
            // CPhaselabel
            // 
            this.CPhaselabel.AutoSize = true;
            this.CPhaselabel.Location = new System.Drawing.Point(288, 9);
            this.CPhaselabel.Name = "CPhaselabel";
            this.CPhaselabel.Size = new System.Drawing.Size(23, 12);
            this.CPhaselabel.TabIndex = 239;
            this.CPhaselabel.Text = "III";
            // 
            // BPhaselabel
            // 
            this.BPhaselabel.AutoSize = true;
            this.BPhaselabel.Location = new System.Drawing.Point(205, 9);
            this.BPhaselabel.Name = "BPhaselabel";
            this.BPhaselabel.Size = new System.Drawing.Size(17, 12);
            this.BPhaselabel.TabIndex = 238;
            this.BPhaselabel.Text = "II";
            // 
            // APhaselabel
            // 
            this.APhaselabel.AutoSize = true;
            this.APhaselabel.Location = new System.Drawing.Point(122, 9);
            this.APhaselabel.Name = "APhaselabel";
            this.APhaselabel.Size = new System.Drawing.Size(11, 12);
            this.APhaselabel.TabIndex = 237;
            this.APhaselabel.Text = "I";
            // 
            // Rectextlabel
            // 
            this.Rectextlabel.AutoSize = true;
            this.Rectextlabel.Location = new System.Drawing.Point(493, 28);
            this.Rectextlabel.Name = "Rectextlabel";
            this.Rectextlabel.Size = new System.Drawing.Size(11, 12);
            this.Rectextlabel.TabIndex = 318;
            this.Rectextlabel.Text = "@";
            // 
            // TorFlabel
            // 
            this.TorFlabel.AutoSize = true;
            this.TorFlabel.Location = new System.Drawing.Point(30, 9);
            this.TorFlabel.Name = "TorFlabel";
            this.TorFlabel.Size = new System.Drawing.Size(23, 12);
            this.TorFlabel.TabIndex = 319;
            this.TorFlabel.Text = "err";
            // 
            // backwardbutton
            // 
            this.backwardbutton.BackColor = System.Drawing.Color.White;
            this.backwardbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.backwardbutton.FlatAppearance.BorderSize = 2;
            this.backwardbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.backwardbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backwardbutton.ForeColor = System.Drawing.Color.Black;
            this.backwardbutton.Location = new System.Drawing.Point(530, 432);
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
            this.forwardbutton.Location = new System.Drawing.Point(402, 432);
            this.forwardbutton.Name = "forwardbutton";
            this.forwardbutton.Size = new System.Drawing.Size(122, 26);
            this.forwardbutton.TabIndex = 402;
            this.forwardbutton.UseVisualStyleBackColor = false;
            this.forwardbutton.Click += new System.EventHandler(this.forwardbutton_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.WriteBufferSize = 256;
            this.serialPort1.WriteTimeout = 200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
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
            // I3colorlabel
            // 
            this.I3colorlabel.AutoSize = true;
            this.I3colorlabel.BackColor = System.Drawing.Color.Black;
            this.I3colorlabel.ForeColor = System.Drawing.Color.Magenta;
            this.I3colorlabel.Location = new System.Drawing.Point(586, 71);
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
            this.U3colorlabel.Location = new System.Drawing.Point(557, 71);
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
            this.I2colorlabel.Location = new System.Drawing.Point(528, 71);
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
            this.U2colorlabel.Location = new System.Drawing.Point(499, 71);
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
            this.I1colorlabel.Location = new System.Drawing.Point(470, 71);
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
            this.U1colorlabel.Location = new System.Drawing.Point(441, 71);
            this.U1colorlabel.Name = "U1colorlabel";
            this.U1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U1colorlabel.TabIndex = 404;
            this.U1colorlabel.Text = "UⅠ";
            this.U1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(402, 374);
            this.trackBar1.Maximum = 1000;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(250, 45);
            this.trackBar1.TabIndex = 410;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // _3P3WZHCLRecBackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(739, 478);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.I3colorlabel);
            this.Controls.Add(this.U3colorlabel);
            this.Controls.Add(this.I2colorlabel);
            this.Controls.Add(this.U2colorlabel);
            this.Controls.Add(this.I1colorlabel);
            this.Controls.Add(this.U1colorlabel);
            this.Controls.Add(this.backwardbutton);
            this.Controls.Add(this.forwardbutton);
            this.Controls.Add(this.TorFlabel);
            this.Controls.Add(this.Rectextlabel);
            this.Controls.Add(this._9and12clocklabel);
            this.Controls.Add(this._6and9clocklabel);
            this.Controls.Add(this._3and6clocklabel);
            this.Controls.Add(this._12and3clocklabel);
            this.Controls.Add(this._9clocklabel);
            this.Controls.Add(this._3clocklabel);
            this.Controls.Add(this._6clocklabel);
            this.Controls.Add(this._12clocklabel);
            this.Controls.Add(this.VectorpictureBox);
            this.Controls.Add(this.Templabel1);
            this.Controls.Add(this.Templabel);
            this.Controls.Add(this.sinlabel1);
            this.Controls.Add(this.sinlabel);
            this.Controls.Add(this.coslabel1);
            this.Controls.Add(this.coslabel);
            this.Controls.Add(this.SEQlabel);
            this.Controls.Add(this.totalslabel1);
            this.Controls.Add(this.totalslabel);
            this.Controls.Add(this.totalqlabel1);
            this.Controls.Add(this.totalqlabel);
            this.Controls.Add(this.totalplabel1);
            this.Controls.Add(this.totalPlabel);
            this.Controls.Add(this.thdi3label);
            this.Controls.Add(this.thdi2label);
            this.Controls.Add(this.thdi1label);
            this.Controls.Add(this.thdilabel);
            this.Controls.Add(this.thdv3label);
            this.Controls.Add(this.thdv2label);
            this.Controls.Add(this.thdv1label);
            this.Controls.Add(this.thdvlabel);
            this.Controls.Add(this.f3label);
            this.Controls.Add(this.f2label);
            this.Controls.Add(this.f1label);
            this.Controls.Add(this.flabel);
            this.Controls.Add(this.anglesi3label);
            this.Controls.Add(this.anglesi2label);
            this.Controls.Add(this.anglesi1label);
            this.Controls.Add(this.angleslabel);
            this.Controls.Add(this.anglesu3label);
            this.Controls.Add(this.anglesu2label);
            this.Controls.Add(this.anglesu1label);
            this.Controls.Add(this.u23i3label1);
            this.Controls.Add(this.u23i3label);
            this.Controls.Add(this.u12i1label1);
            this.Controls.Add(this.u12i1label);
            this.Controls.Add(this.i1i3label1);
            this.Controls.Add(this.i1i3label);
            this.Controls.Add(this.u12u23label1);
            this.Controls.Add(this.u12u23label);
            this.Controls.Add(this.U3label);
            this.Controls.Add(this.U2label);
            this.Controls.Add(this.U1label);
            this.Controls.Add(this.Ulabel);
            this.Controls.Add(this.I3label);
            this.Controls.Add(this.I2label);
            this.Controls.Add(this.I1label);
            this.Controls.Add(this.Ilabel);
            this.Controls.Add(this.CPhaselabel);
            this.Controls.Add(this.BPhaselabel);
            this.Controls.Add(this.APhaselabel);
            this.Name = "_3P3WZHCLRecBackForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3P3WZHCLRecBackForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.VectorpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// These compass labels are renumbered on each data frame according to Vectorgraph_cs.
        /// </summary>
        private System.Windows.Forms.Label _9and12clocklabel;
        private System.Windows.Forms.Label _6and9clocklabel;
        private System.Windows.Forms.Label _3and6clocklabel;
        private System.Windows.Forms.Label _12and3clocklabel;
        private System.Windows.Forms.Label _9clocklabel;
        private System.Windows.Forms.Label _3clocklabel;
        private System.Windows.Forms.Label _6clocklabel;
        private System.Windows.Forms.Label _12clocklabel;
        private System.Windows.Forms.PictureBox VectorpictureBox;
        private System.Windows.Forms.Label Templabel1;
        private System.Windows.Forms.Label Templabel;
        private System.Windows.Forms.Label sinlabel1;
        private System.Windows.Forms.Label sinlabel;
        private System.Windows.Forms.Label coslabel1;
        private System.Windows.Forms.Label coslabel;
        private System.Windows.Forms.Label SEQlabel;
        private System.Windows.Forms.Label totalslabel1;
        private System.Windows.Forms.Label totalslabel;
        private System.Windows.Forms.Label totalqlabel1;
        private System.Windows.Forms.Label totalqlabel;
        private System.Windows.Forms.Label totalplabel1;
        private System.Windows.Forms.Label totalPlabel;
        private System.Windows.Forms.Label thdi3label;
        private System.Windows.Forms.Label thdi2label;
        private System.Windows.Forms.Label thdi1label;
        private System.Windows.Forms.Label thdilabel;
        private System.Windows.Forms.Label thdv3label;
        private System.Windows.Forms.Label thdv2label;
        private System.Windows.Forms.Label thdv1label;
        private System.Windows.Forms.Label thdvlabel;
        private System.Windows.Forms.Label f3label;
        private System.Windows.Forms.Label f2label;
        private System.Windows.Forms.Label f1label;
        private System.Windows.Forms.Label flabel;
        private System.Windows.Forms.Label anglesi3label;
        private System.Windows.Forms.Label anglesi2label;
        private System.Windows.Forms.Label anglesi1label;
        private System.Windows.Forms.Label angleslabel;
        private System.Windows.Forms.Label anglesu3label;
        private System.Windows.Forms.Label anglesu2label;
        private System.Windows.Forms.Label anglesu1label;
        private System.Windows.Forms.Label u23i3label1;
        private System.Windows.Forms.Label u23i3label;
        private System.Windows.Forms.Label u12i1label1;
        private System.Windows.Forms.Label u12i1label;
        private System.Windows.Forms.Label i1i3label1;
        private System.Windows.Forms.Label i1i3label;
        private System.Windows.Forms.Label u12u23label1;
        private System.Windows.Forms.Label u12u23label;
        private System.Windows.Forms.Label U3label;
        private System.Windows.Forms.Label U2label;
        private System.Windows.Forms.Label U1label;
        private System.Windows.Forms.Label Ulabel;
        private System.Windows.Forms.Label I3label;
        private System.Windows.Forms.Label I2label;
        private System.Windows.Forms.Label I1label;
        private System.Windows.Forms.Label Ilabel;
        private System.Windows.Forms.Label CPhaselabel;
        private System.Windows.Forms.Label BPhaselabel;
        private System.Windows.Forms.Label APhaselabel;
        private System.Windows.Forms.Label Rectextlabel;
        private System.Windows.Forms.Label TorFlabel;
        private System.Windows.Forms.Button backwardbutton;
        private System.Windows.Forms.Button forwardbutton;
        /// <summary>
        /// Opened in the constructor. It is closed by ConnectTimer_Tick on a failed keep-alive, or
        /// when components is disposed.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        /// <summary>
        /// Frame timeout, restarted from the serial thread through MenuForm.PostToUi at each header
        /// byte.
        /// </summary>
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.Label I3colorlabel;
        private System.Windows.Forms.Label U3colorlabel;
        private System.Windows.Forms.Label I2colorlabel;
        private System.Windows.Forms.Label U2colorlabel;
        private System.Windows.Forms.Label I1colorlabel;
        private System.Windows.Forms.Label U1colorlabel;
        /// <summary>
        /// Playback position from 0 to 1000, set from data and acknowledgement frames and sent out
        /// by trackBar1_Scroll.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar1;
    }
}
