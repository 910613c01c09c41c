/*
 * Shows three-wire measurements that a device streams over a serial port: per-phase voltage,
 * current, frequency, THD and angles, total P, Q and S with cos and sin, temperature, phase
 * sequence, a vector diagram and a recording time. The constructor opens the port, and
 * ConnectTimer then keeps sending a connection test. serialPort1_DataReceived runs on the port
 * thread and builds frames byte by byte in the shared Com_dataframe buffer. It checks each frame's
 * CRC, clones it and picks a struct by frame length, then posts the label and drawing updates to
 * the UI thread; ComRcvTimer discards a frame that stalls. Buttons and radio buttons send commands
 * through MenuForm.ClickBtnCmd and relabel the dial, and clkwise links the radio handlers, the
 * configuration frame and the angle display. Any port error sets MenuForm.ChildFormErrorFlag and
 * MenuFormFlag and disposes the form.
 */
using System;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DALMETRA
{
    public partial class _3P3WZHCLForm : Form
    {
        //-----------------------------
        public short framelength;
        /// <summary>
        /// Goes true once both head bytes have been accepted; from then on every byte is stored
        /// without header checks until the frame completes or the state is reset.
        /// </summary>
        public bool bFilling = false;               //接收缓冲区忙状态
        /// <summary>
        /// Next write position in Com_dataframe. It is written on the port thread and zeroed by
        /// ComRcvTimer_Tick on the UI thread.
        /// </summary>
        public Int16 Com_fillidx = 0;               //接收计数器
        /// <summary>
        /// 1024 bytes; a length field larger than this makes the store throw, and the catch at the
        /// end of serialPort1_DataReceived then resets the receive state.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024];

        /// <summary>
        /// Both thresholds start at these defaults and are replaced by the VOLMIN and CURMIN fields
        /// of every valid 15-byte frame. A value at or below them blanks the matching readings.
        /// </summary>
        public double ADE9000_VOLMIN = 2;       //万用表未测量时电压阈值
        public double ADE9000_CURMIN = 8;       //万用表未测量时电流阈值

        public bool first = false;
        /// <summary>
        /// If the port cannot be opened or set up, the form disposes itself inside its own
        /// constructor. A caller must therefore check MenuForm.ChildFormErrorFlag, or whether the
        /// form is disposed, before showing it.
        /// </summary>
        public _3P3WZHCLForm()
        {
            InitializeComponent();

            if (!serialPort1.IsOpen)
            {
                try
                {
                    // The port name comes from MenuForm.ComStr. Baud rate and write timeout are
                    // already set in InitializeComponent, so Open uses 115200 baud.
                    serialPort1.PortName = MenuForm.ComStr;
                    serialPort1.Open();
                }
                catch (Exception)
                {
                    // The flags are set before Dispose so that the menu form can tell that this
                    // child failed and should come back.
                    MenuForm.ChildFormErrorFlag = true;
                    MenuForm.MenuFormFlag = true;
                    Dispose();          //关闭窗口
                    return;
                }
                if (serialPort1.IsOpen)
                {
                    try
                    {
                        // Stale bytes in both directions are dropped before the connection test
                        // starts, so the first frame parsed begins with fresh data.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        // A CHINESEorENGLISH value of 0 selects the Chinese captions; any other
                        // value selects the English ones.
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            this.Text = "三线综合参数";
                            quanbutton.Text = "全波";
                            jibutton.Text = "基波";
                            REC.Text = "未录制";
                            clockwise12.Text = "顺时针12点";
                            clockwise3.Text = "顺时针3点";
                            anticlockwise12.Text = "逆时针12点";
                            anticlockwise3.Text = "逆时针3点";
                        }
                        else
                        {
                            this.Text = "Three-wire Synthesis Parameter";
                            quanbutton.Text = "T";
                            jibutton.Text = "F";
                            REC.Text = "Rec";
                            clockwise12.Text = "12 o'clock clockwise";
                            clockwise3.Text = "3 o'clock clockwise";
                            anticlockwise12.Text = "12 o'clock anticlockwise";
                            anticlockwise3.Text = "3 o'clock anticlockwise";
                        }
                    }
                    catch (Exception)
                    {
                        // A failure here comes after the port was opened, so the connection timer
                        // is stopped as well before the form disposes.
                        MenuForm.ChildFormErrorFlag = true;
                        ConnectTimer.Stop();
                        ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        Dispose();          //关闭窗口
                    }
                }
            }
        }
        /// <summary>
        /// Disposes the designer container, which owns serialPort1 and both timers because they
        /// were created with this.components.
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
        /// Sequential layout that must match the payload that starts at byte 4 of a 107- or
        /// 109-byte frame. The fields add up to 102 bytes: 24 floats and one UInt16. Reordering or
        /// resizing any field shifts every later value.
        /// </summary>
        public struct _102Bytes_union
        {
            /// <summary>
            /// The MarshalAs SizeConst fixes each array's length during unmarshalling: 3 currents,
            /// 3 voltages, 9 angles, then 3 values each of frequency, THDv and THDi.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] I_ma;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] V;
            /// <summary>
            /// All nine angles are handed on to the vector drawing routine.
            /// </summary>
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4)]
            public float[] angles;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] f;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] thdv;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] thdi;
            public float temperature;
            /// <summary>
            /// Compared only against 42330 to choose the sign shown in SEQlabel.
            /// </summary>
            public UInt16 VoltageSEQ;
        };
        /// <summary>
        /// Payload of the 15-byte frame: 4 header bytes, then 10 bytes here (two floats and two
        /// bytes), then 1 trailing byte.
        /// </summary>
        public struct _10Bytes_union    //需要实际计算值，非容量值
        {
            public float VOLMIN;
            public float CURMIN;
            /// <summary>
            /// A TF of 0 highlights the full-wave button and 1 highlights the fundamental button,
            /// the same values that quanbutton and jibutton send.
            /// </summary>
            public byte TF;
            /// <summary>
            /// Uses the same 0 to 3 codes that the radio handlers store in clkwise.
            /// </summary>
            public byte Vectorgraph_cs;
        };
        /// <summary>
        /// Payload of the 25-byte frame: 4 header bytes, then 20 bytes of five floats, then 1
        /// trailing byte.
        /// </summary>
        public struct _20Bytes_union    //需要实际计算值，非容量值
        {
            public float P;
            public float Q;
            public float S;
            public float pf;
            public float sin;
        };
        /// <summary>
        /// Payload of the 7-byte frame: 4 header bytes, then this UInt16, then 1 trailing byte.
        /// </summary>
        public struct _2Bytes_union    //需要实际计算值，非容量值
        {
            public UInt16 RecDuration;
        };
        /// <summary>
        /// Copies size bytes, starting at offset, into a temporary unmanaged block and builds the
        /// struct from it. Every caller here passes the 1024-byte clone, so the size check passes
        /// for each struct. Marshal.Copy throws if offset plus size runs past the array.
        /// </summary>
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)//将byte[]转换成任意结构体
        {
            //得到结构体的大小
            int size = Marshal.SizeOf(type);
            //byte数组的长度小于结构体的大小，转换失败
            if (size > bytes.Length)
            {
                // A null return here would make the callers' unboxing casts throw.
                return null;
            }
            //在非托管内存中分配空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //复制数据到分配的空间
            Marshal.Copy(bytes, offset, structPtr, size);
            //将分配的空间的数据传给结构体
            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放不受托管的内存
            Marshal.FreeHGlobal(structPtr);
            // The unmanaged block is freed before returning, because PtrToStructure has already
            // copied everything into the managed object.
            return obj;
        }

        /// <summary>
        /// Red marks the active mode. Argument 0 of command 0x5201 is the same value that a 15-byte
        /// frame reports as TF 0.
        /// </summary>
        private void quanbutton_Click(object sender, EventArgs e)
        {
            quanbutton.BackColor = System.Drawing.Color.Red;
            jibutton.BackColor = System.Drawing.Color.White;
            MenuForm.ClickBtnCmd(0x5201, 0, serialPort1);
        }

        private void jibutton_Click(object sender, EventArgs e)
        {
            jibutton.BackColor = System.Drawing.Color.Red;
            quanbutton.BackColor = System.Drawing.Color.White;
            // Argument 1 matches TF 1 in the 15-byte frame, so the device's own report later shows
            // the same button in red.
            MenuForm.ClickBtnCmd(0x5201, 1, serialPort1);
        }
        /// <summary>
        /// Fires when no frame completes within the timer's interval (the WinForms default of 100
        /// ms, since the designer sets none) after the last head byte. It drops the partial frame
        /// so that the next byte is read as a header.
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
        /// Runs every 2500 ms. Any exception from the test command is treated as a lost connection:
        /// the port is closed, the timer stopped and the form disposed.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                Dispose();          //关闭窗口
            }
        }
        //录波
        public byte recflag = 0;
        /// <summary>
        /// recflag alternates between 1 and 0, and each click sends command 0x604B with the new
        /// value. While recording, the vector-orientation radio buttons and both wave-mode buttons
        /// are disabled, so those settings cannot change during a recording.
        /// </summary>
        private void REC_Click(object sender, EventArgs e)
        {
            try
            {
                if (recflag == 0) //开始录波
                {
                    recflag = 1;
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);
                    this.Invoke((EventHandler)((a, b) =>
                    {
                        if (MenuForm.CHINESEorENGLISH == 0)
                            REC.Text = "录制中";
                        else
                            REC.Text = "Recing";
                        clockwise12.Enabled = false;
                        clockwise3.Enabled = false;
                        anticlockwise12.Enabled = false;
                        anticlockwise3.Enabled = false;
                        jibutton.Enabled = false;
                        quanbutton.Enabled = false;
                    })
                    );
                }
                else
                {
                    // Stopping re-enables the same six controls that starting disabled.
                    recflag = 0;
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);
                    this.Invoke((EventHandler)((a, b) =>
                    {
                        if (MenuForm.CHINESEorENGLISH == 0)
                            REC.Text = "未录制";
                        else
                            REC.Text = "Rec";
                        clockwise12.Enabled = true;
                        clockwise3.Enabled = true;
                        anticlockwise12.Enabled = true;
                        anticlockwise3.Enabled = true;
                        jibutton.Enabled = true;
                        quanbutton.Enabled = true;
                    })
                  );
                }
            }
            catch (Exception ee)
            {
                Console.WriteLine(ee.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                Dispose();          //关闭窗口
            }
        }
        //矢量图顺时逆时针和3、12点
        public byte clkwise = 0x42;
        /// <summary>
        /// A radio button raises CheckedChanged both when it gets checked and when it gets
        /// unchecked, so the Checked test makes only the newly selected option send its command.
        /// </summary>
        private void clockwise12_CheckedChanged(object sender, EventArgs e)
        {
            if (clockwise12.Checked)
            {
                MenuForm.ClickBtnCmd(0x5200, 0, serialPort1);
                // The argument sent and the value stored differ for some options. For example,
                // clockwise3 sends 2 but stores 1, which is the code the 15-byte frame uses for
                // the same choice.
                clkwise = 0;
                // The eight labels around the vector box show the angle at each 45° position of
                // the dial. Here 0° is at the top and the values decrease clockwise: 315° at the
                // 1:30 position, 270° at 3.
                _12clocklabel.Text = "0°";
                _12and3clocklabel.Text = "315°";
                _3clocklabel.Text = "270°";
                _3and6clocklabel.Text = "225°";
                _6clocklabel.Text = "180°";
                _6and9clocklabel.Text = "135°";
                _9clocklabel.Text = "90°";
                _9and12clocklabel.Text = "45°";
            }
        }
        private void anticlockwise12_CheckedChanged(object sender, EventArgs e)
        {
            if (anticlockwise12.Checked)
            {
                MenuForm.ClickBtnCmd(0x5200, 1, serialPort1);
                // Anticlockwise from 12 stores 3. The dial then reads 0°, 45°, 90° and so on going
                // clockwise around the labels.
                clkwise = 3;
                _12clocklabel.Text = "0°";
                _12and3clocklabel.Text = "45°";
                _3clocklabel.Text = "90°";
                _3and6clocklabel.Text = "135°";
                _6clocklabel.Text = "180°";
                _6and9clocklabel.Text = "225°";
                _9clocklabel.Text = "270°";
                _9and12clocklabel.Text = "315°";
            }
        }
        private void clockwise3_CheckedChanged(object sender, EventArgs e)
        {
            if (clockwise3.Checked)
            {
                MenuForm.ClickBtnCmd(0x5200, 2, serialPort1);
                // Clockwise from 3 stores 1. 0° sits at the 3 o'clock label and the values rise
                // counterclockwise: 90° at 12, 180° at 9.
                clkwise = 1;
                _12clocklabel.Text = "90°";
                _12and3clocklabel.Text = "45°";
                _3clocklabel.Text = "0°";
                _3and6clocklabel.Text = "315°";
                _6clocklabel.Text = "270°";
                _6and9clocklabel.Text = "225°";
                _9clocklabel.Text = "180°";
                _9and12clocklabel.Text = "135°";
            }
        }
        private void anticlockwise3_CheckedChanged(object sender, EventArgs e)
        {
            if (anticlockwise3.Checked)
            {
                MenuForm.ClickBtnCmd(0x5200, 3, serialPort1);
                // Anticlockwise from 3 stores 2. 0° sits at 3 o'clock and the values rise
                // clockwise: 90° at 6, 180° at 9, 270° at 12.
                clkwise = 2;
                _12clocklabel.Text = "270°";
                _12and3clocklabel.Text = "315°";
                _3clocklabel.Text = "0°";
                _3and6clocklabel.Text = "45°";
                _6clocklabel.Text = "90°";
                _6and9clocklabel.Text = "135°";
                _9clocklabel.Text = "180°";
                _9and12clocklabel.Text = "225°";
            }
        }

        /// <summary>
        /// Sends the back command, but a failure only sets the error flag so that the form still
        /// closes. Then it stops the connection test, raises MenuFormFlag for the menu and
        /// disposes.
        /// </summary>
        private void _3P3WZHCLForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke((EventHandler)((a, b) =>
            {
                try
                {
                    MenuForm.BackCmd(serialPort1);
                }
                catch (Exception)
                {
                    MenuForm.ChildFormErrorFlag = true;
                }
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                Dispose();          //关闭窗口
            })
            );
        }

        /// <summary>
        /// Runs on a serial-port thread, so every control access goes through MenuForm.PostToUi,
        /// which does not wait: each delegate reads its own copy of the frame while Com_dataframe
        /// takes the next one.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // The count is read once at the start, so the loop reads exactly that many bytes.
            // Bytes that arrive during the loop stay in the port buffer for a later event.
            int comrcvnum = serialPort1.BytesToRead;

            byte dat;
            byte db;
            // Each head value has 0 as its high byte, so a valid frame starts with one of four low
            // bytes followed by 0x00.
            UInt16[] framehead = new UInt16[4] { 0x008D, 0x008E, 0x008F, 0x0090 };
            try
            {
                for (int k = 0; k < comrcvnum; k++)
                {
                    // The port can be closed from the UI thread by an error handler, and then
                    // ReadByte would throw; leaving the loop stops reading early.
                    if (!serialPort1.IsOpen)
                        break;
                    dat = (byte)serialPort1.ReadByte();
                    // Header search. A mismatch resets Com_fillidx to 0 before the next table
                    // entry is tried, so a head byte followed by anything other than 0x00 drops
                    // back to looking for a new first byte.
                    if (!bFilling) //不忙碌接收状态
                    {
                        for (int kk = 0; kk < 4; kk++)
                        {
                            if (dat == (byte)(framehead[kk]) && Com_fillidx == 0) //地址0为0X8D、0X8E、0X8F或0X90
                            {
                                // The stall timer is restarted from the first head byte, so a
                                // frame has a full interval to arrive.
                                Com_dataframe[Com_fillidx++] = dat;
                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Enabled = true;
                                    ComRcvTimer.Stop();
                                    ComRcvTimer.Start();
                                });
                                break;
                            }
                            else if (dat == (byte)(framehead[kk] >> 8) && Com_fillidx == 1) //地址1为0X00
                            {
                                // After the second head byte every following byte is stored
                                // without a header check.
                                bFilling = true;
                                Com_dataframe[Com_fillidx++] = dat;
                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Enabled = true;
                                    ComRcvTimer.Stop();
                                    ComRcvTimer.Start();
                                });
                                break;
                            }
                            else
                                Com_fillidx = 0;
                        }
                    }
                    else
                    {
                        // The first data byte goes to index 2. Before index 4 framelength is still
                        // 0, so the completion test cannot match early.
                        Com_dataframe[Com_fillidx++] = dat;
                        if (Com_fillidx == 4)
                            framelength = (short)(Com_dataframe[2] | (Com_dataframe[3] << 8));
                        // The frame is complete when the stored count reaches the declared length.
                        // For a 15-byte frame that happens after byte index 14 is written.
                        if (framelength == Com_fillidx)
                        {
                            // The frame completed in time, so the stall timer must not fire and
                            // reset the next frame.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });

                            // The CRC is run over the whole frame, including its last byte. Only a
                            // result of 0 is accepted; any other frame is dropped without a
                            // message.
                            db = CRC_8.CRC8(Com_dataframe, framelength);

                            if (db == 0)
                            {
                                // Clone copies all 1024 bytes, not only framelength, so
                                // BytesTOStruct's length check against the array holds for every
                                // struct.
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The length alone selects the payload type. Each known length is
                                // 4 header bytes, plus the struct, plus one trailing byte; any
                                // other length is ignored.
                                switch (framelength)
                                {
                                    case 15://vectorgraph
                                        MenuForm.PostToUi(this, (EventHandler)((a, b) =>
                                        {
                                            // Offset 4 skips the two head bytes and the two length
                                            // bytes.
                                            object _10objm = BytesTOStruct(frame, typeof(_10Bytes_union), 4);
                                            _10Bytes_union _10ultm = (_10Bytes_union)_10objm;
                                            ADE9000_VOLMIN = _10ultm.VOLMIN;
                                            ADE9000_CURMIN = _10ultm.CURMIN;
                                            // The device's orientation code overwrites the local
                                            // one, so the angle display below follows the device
                                            // even when no radio button was clicked.
                                            clkwise = _10ultm.Vectorgraph_cs;

                                            // A TF other than 0 or 1 leaves both button colours
                                            // unchanged.
                                            switch (_10ultm.TF)
                                            {
                                                case 0:
                                                    quanbutton.BackColor = System.Drawing.Color.Red;
                                                    jibutton.BackColor = System.Drawing.Color.White;
                                                    break;
                                                case 1:
                                                    jibutton.BackColor = System.Drawing.Color.Red;
                                                    quanbutton.BackColor = System.Drawing.Color.White;
                                                    break;
                                            }
                                            // Setting Checked to a different option raises that
                                            // option's CheckedChanged, whose handler sends the
                                            // orientation command back to the device. A code
                                            // outside 0 to 3 changes nothing here, but it is still
                                            // stored in clkwise.
                                            switch (_10ultm.Vectorgraph_cs)
                                            {
                                                case 3:
                                                    anticlockwise12.Checked = true;
                                                    _12clocklabel.Text = "0°";
                                                    _12and3clocklabel.Text = "45°";
                                                    _3clocklabel.Text = "90°";
                                                    _3and6clocklabel.Text = "135°";
                                                    _6clocklabel.Text = "180°";
                                                    _6and9clocklabel.Text = "225°";
                                                    _9clocklabel.Text = "270°";
                                                    _9and12clocklabel.Text = "315°";
                                                    break;
                                                case 0:
                                                    clockwise12.Checked = true;
                                                    _12clocklabel.Text = "0°";
                                                    _12and3clocklabel.Text = "315°";
                                                    _3clocklabel.Text = "270°";
                                                    _3and6clocklabel.Text = "225°";
                                                    _6clocklabel.Text = "180°";
                                                    _6and9clocklabel.Text = "135°";
                                                    _9clocklabel.Text = "90°";
                                                    _9and12clocklabel.Text = "45°";
                                                    break;
                                                case 2:
                                                    anticlockwise3.Checked = true;
                                                    _12clocklabel.Text = "270°";
                                                    _12and3clocklabel.Text = "315°";
                                                    _3clocklabel.Text = "0°";
                                                    _3and6clocklabel.Text = "45°";
                                                    _6clocklabel.Text = "90°";
                                                    _6and9clocklabel.Text = "135°";
                                                    _9clocklabel.Text = "180°";
                                                    _9and12clocklabel.Text = "225°";
                                                    break;
                                                case 1:
                                                    clockwise3.Checked = true;
                                                    _12clocklabel.Text = "90°";
                                                    _12and3clocklabel.Text = "45°";
                                                    _3clocklabel.Text = "0°";
                                                    _3and6clocklabel.Text = "315°";
                                                    _6clocklabel.Text = "270°";
                                                    _6and9clocklabel.Text = "225°";
                                                    _9clocklabel.Text = "180°";
                                                    _9and12clocklabel.Text = "135°";
                                                    break;
                                            }
                                        })
                                        );
                                        break;
                                    case 7://REC
                                        MenuForm.PostToUi(this, (EventHandler)((a, b) =>
                                        {
                                            object _2objm = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                            _2Bytes_union _2ultm = (_2Bytes_union)_2objm;
                                            // The two-byte count is shown followed by "s", so 125
                                            // displays as "125s".
                                            Reclabel.Text = _2ultm.RecDuration.ToString() + "s";//recduration
                                        })
                                        );
                                        break;
                                    // Both lengths carry the same payload. The frame length is
                                    // checked again below to choose which of two drawing routines
                                    // draws the vector diagram.
                                    case 109:
                                    case 107://value
                                        MenuForm.PostToUi(this, (EventHandler)((a, b) =>
                                        {
                                            object _102objm = BytesTOStruct(frame, typeof(_102Bytes_union), 4);
                                            _102Bytes_union _102ultm = (_102Bytes_union)_102objm;
                                            // This array is replaced by the six angles that the
                                            // drawing routine returns. Indexes 0 to 2 are used for
                                            // the voltages and 3 to 5 for the currents.
                                            float[] phase = new float[6];

                                            /**************************矢量图角度容量*************************/
                                            if (_102ultm.V[0] <= ADE9000_VOLMIN) anglesu1label.Text = "";
                                            else anglesu1label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_102ultm.angles[3])) + "°";
                                            if (_102ultm.I_ma[0] <= ADE9000_CURMIN) anglesi1label.Text = "";
                                            else anglesi1label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_102ultm.angles[3])) + "°";

                                            if (_102ultm.V[1] <= ADE9000_VOLMIN) anglesu2label.Text = "";
                                            else anglesu2label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_102ultm.angles[3])) + "°";
                                            if (_102ultm.I_ma[1] <= ADE9000_CURMIN) anglesi2label.Text = "";
                                            else anglesi2label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_102ultm.angles[3])) + "°";

                                            if (_102ultm.V[2] <= ADE9000_VOLMIN) anglesu3label.Text = "";
                                            else anglesu3label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_102ultm.angles[3])) + "°";
                                            if (_102ultm.I_ma[2] <= ADE9000_CURMIN) anglesi3label.Text = "";
                                            else anglesi3label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_102ultm.angles[3])) + "°";

                                            /**************************输出频率Hz*****************************/
                                            if (_102ultm.V[0] <= ADE9000_VOLMIN) f1label.Text = "";
                                            else f1label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_102ultm.f[0])) + "Hz";
                                            // The frequency of each phase is blanked when that
                                            // phase's voltage is at or below ADE9000_VOLMIN. With
                                            // the default of 2, a reading of 1.5 shows an empty
                                            // label.
                                            if (_102ultm.V[1] <= ADE9000_VOLMIN) f2label.Text = "";
                                            else f2label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_102ultm.f[1])) + "Hz";
                                            if (_102ultm.V[2] <= ADE9000_VOLMIN) f3label.Text = "";
                                            else f3label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_102ultm.f[2])) + "Hz";

                                            /**************************相序status*****************************/
                                            if (_102ultm.V[0] <= ADE9000_VOLMIN || _102ultm.V[1] <= ADE9000_VOLMIN || _102ultm.V[2] <= ADE9000_VOLMIN)
                                                if (MenuForm.CHINESEorENGLISH == 0)
                                                {
                                                    // If any of the three voltages is at or below the
                                                    // threshold, the heading is shown without a sign.
                                                    SEQlabel.Text = "相序";
                                                }
                                                else
                                                {
                                                    SEQlabel.Text = "Phase sequence";
                                                }
                                            else
                                            {
                                                // With all three voltages above the threshold, only
                                                // the exact value 42330 shows plus; every other
                                                // value shows minus.
                                                if (_102ultm.VoltageSEQ == 42330) //1010 0101 1010 1010：正序 42330
                                                {
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                    {
                                                        SEQlabel.Text = "相序 +";
                                                    }
                                                    else
                                                    {
                                                        SEQlabel.Text = "Phase sequence +";
                                                    }
                                                }
                                                else//0101 1010 1010 0101：逆序 23205
                                                {
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                    {
                                                        SEQlabel.Text = "相序 -";
                                                    }
                                                    else
                                                    {
                                                        SEQlabel.Text = "Phase sequence -";
                                                    }
                                                }
                                            }


                                            if (true) //矢量图
                                            {
                                                // The scale call uses the same box and the same 25,
                                                // 25, 100 arguments as the drawing call that follows
                                                // it.
                                                MenuForm.CulVectorScale(VectorpictureBox, 25, 25, 100);
                                                // The length is read again from the cloned frame's
                                                // bytes 2 and 3, because framelength may already
                                                // hold a later frame's value when this delegate
                                                // runs.
                                                if ((frame[2] | (frame[3] << 8)) == 107)
                                                {
                                                    phase = MenuForm.DrawVector_3P3W3CT(VectorpictureBox, ref _102ultm.V, _102ultm.I_ma, _102ultm.angles, clkwise, 25, 25, 100);
                                                }
                                                else
                                                {
                                                    // This routine takes I_ma by ref as well as V, so
                                                    // the current checks below read whatever arrays that
                                                    // call leaves in the struct.
                                                    phase = MenuForm.DrawVector_3P3W2CT(VectorpictureBox, ref _102ultm.V, ref _102ultm.I_ma, _102ultm.angles, clkwise, 25, 25, 100);
                                                }
                                            }
                                            /***************************超限显示***********************/
                                            MenuForm.overloadingResetData.ResetData(I1label, _102ultm.I_ma[0] / 1000, 2);
                                            // Currents are divided by 1000 before display and
                                            // voltages are passed as received. The last argument
                                            // differs per quantity: 2 for currents, 1 for
                                            // voltages, and 3, 4 and 5 for P, Q and S.
                                            MenuForm.overloadingResetData.ResetData(I2label, _102ultm.I_ma[1] / 1000, 2);
                                            MenuForm.overloadingResetData.ResetData(I3label, _102ultm.I_ma[2] / 1000, 2);
                                            MenuForm.overloadingResetData.ResetData(U1label, _102ultm.V[0], 1);
                                            MenuForm.overloadingResetData.ResetData(U2label, _102ultm.V[1], 1);
                                            MenuForm.overloadingResetData.ResetData(U3label, _102ultm.V[2], 1);

                                            // The "#,##0.000" format gives three decimals with
                                            // group separators; 1234.5 becomes "1,234.500" under a
                                            // culture that uses commas.
                                            thdv1label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_102ultm.thdv[0])) + "%";
                                            thdv2label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_102ultm.thdv[1])) + "%";
                                            thdv3label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_102ultm.thdv[2])) + "%";

                                            thdi1label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_102ultm.thdi[0])) + "%";
                                            thdi2label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_102ultm.thdi[1])) + "%";
                                            thdi3label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_102ultm.thdi[2])) + "%";

                                            // Temperature uses two decimals, unlike the other
                                            // readings.
                                            Templabel1.Text = String.Format("{0:#,##0.00}", Convert.ToDouble(_102ultm.temperature)) + "℃";
                                            /**************************角度*************************/

                                            if (clkwise == 0 || clkwise == 1)
                                                for (int n = 0; n < 6; n++)
                                                {
                                                    // For clkwise 0 and 1, the two clockwise modes,
                                                    // every returned angle is negated so that the
                                                    // numbers grow in the drawn direction. For example,
                                                    // -30 becomes 30.
                                                    phase[n] = -1 * phase[n];
                                                }
                                            // Two passes bring values into the 0 to 360 range. For
                                            // example, -400 goes to -40 and then to 320, and 30
                                            // stays 30.
                                            for (int n = 0; n < 6; n++)
                                                for (int kk = 0; kk < 2; kk++)
                                                {
                                                    if (phase[n] < 0) phase[n] = 360 + phase[n];
                                                    if (phase[n] > 360) phase[n] = phase[n] - 360;
                                                }

                                            // These angles overwrite the ones written earlier in
                                            // this delegate, so the labels show the normalised
                                            // values taken from the drawing routine.
                                            if ((_102ultm.V[0] <= ADE9000_VOLMIN)) anglesu1label.Text = "";
                                            else anglesu1label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(phase[0])) + "°";
                                            if (_102ultm.V[1] <= ADE9000_VOLMIN) anglesu2label.Text = "";
                                            else anglesu2label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(phase[1])) + "°";
                                            if (_102ultm.V[2] <= ADE9000_VOLMIN) anglesu3label.Text = "";
                                            else anglesu3label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(phase[2])) + "°";
                                            if (_102ultm.I_ma[0] <= ADE9000_CURMIN) anglesi1label.Text = "";
                                            else anglesi1label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(phase[3])) + "°";
                                            if (_102ultm.I_ma[1] <= ADE9000_CURMIN) anglesi2label.Text = "";
                                            else anglesi2label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(phase[4])) + "°";
                                            if (_102ultm.I_ma[2] <= ADE9000_CURMIN) anglesi3label.Text = "";
                                            else anglesi3label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(phase[5])) + "°";
                                            // This label shows phase[1] directly, without
                                            // subtracting phase[0], and only while both of the
                                            // first two voltages are above the threshold.
                                            if ((_102ultm.V[0] > ADE9000_VOLMIN) && (_102ultm.V[1] > ADE9000_VOLMIN))
                                            {
                                                u12u23label1.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(phase[1])) + "°";
                                            }
                                            else
                                            {
                                                u12u23label1.Text = "";
                                            }
                                            if ((_102ultm.V[0] > ADE9000_VOLMIN) && (_102ultm.I_ma[0] > ADE9000_CURMIN))
                                            {
                                                // The current angle is taken relative to the first
                                                // voltage and wrapped once. For example, 10 minus
                                                // 350 gives -340, which becomes 20.
                                                float _1ii = phase[3] - phase[0];
                                                if (_1ii < 0) _1ii += 360;
                                                else if (_1ii > 360) _1ii -= 360;
                                                u12i1label1.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_1ii)) + "°";
                                            }
                                            else
                                            {
                                                u12i1label1.Text = "";
                                            }
                                            if ((_102ultm.I_ma[0] > ADE9000_CURMIN) && (_102ultm.I_ma[2] > ADE9000_CURMIN))
                                            {
                                                // The third current's angle is taken relative to the
                                                // first current, wrapped in the same way. For
                                                // example, 240 minus 0 stays 240.
                                                float _1ii = phase[5] - phase[3];
                                                if (_1ii < 0) _1ii += 360;
                                                else if (_1ii > 360) _1ii -= 360;
                                                i1i3label1.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_1ii)) + "°";
                                            }
                                            else
                                            {
                                                i1i3label1.Text = "";
                                            }
                                            if ((_102ultm.V[1] > ADE9000_VOLMIN) && (_102ultm.I_ma[2] > ADE9000_CURMIN))
                                            {
                                                // The third current's angle is taken relative to the
                                                // second voltage. For example, 100 minus 120 gives
                                                // -20, which becomes 340.
                                                float _1ii = phase[5] - phase[1];
                                                if (_1ii < 0) _1ii += 360;
                                                else if (_1ii > 360) _1ii -= 360;
                                                u23i3label1.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_1ii)) + "°";
                                            }
                                            else
                                            {
                                                u23i3label1.Text = "";
                                            }
                                        })
                                        );
                                        break;
                                    case 25://total pqs
                                        MenuForm.PostToUi(this, (EventHandler)((a, b) =>
                                        {
                                            object _20objm = BytesTOStruct(frame, typeof(_20Bytes_union), 4);
                                            _20Bytes_union _20ultm = (_20Bytes_union)_20objm;

                                            // S times 1000 is compared with the product of the two
                                            // thresholds. With the defaults 2 and 8 that product
                                            // is 16, so an S of 0.016 or below blanks cos and sin.
                                            if ((_20ultm.S * 1000) <= ADE9000_VOLMIN * ADE9000_CURMIN)
                                            {
                                                coslabel1.Text = "";
                                                sinlabel1.Text = "";
                                            }
                                            else
                                            {
                                                coslabel1.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_20ultm.pf));
                                                sinlabel1.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_20ultm.sin));
                                            }
                                            // P, Q and S are always passed on, even when cos and
                                            // sin are blanked.
                                            MenuForm.overloadingResetData.ResetData(totalplabel1, _20ultm.P, 3);
                                            MenuForm.overloadingResetData.ResetData(totalqlabel1, _20ultm.Q, 4);
                                            MenuForm.overloadingResetData.ResetData(totalslabel1, _20ultm.S, 5);
                                        })
                                        );
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // The state is reset after every complete frame, whether the CRC
                            // passed or not, so the next byte is searched as a first head byte.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as a store beyond the 1024-byte buffer or a read after the
                // port closed, drops the partial frame, and parsing starts over from the header.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }

        }

    }
}
