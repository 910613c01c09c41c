/*
 * Shows live current and phase readings from two current clamps and judges whether both clamps are
 * on the same phase line, talking to the device over the serial port named by MenuForm.ComStr. The
 * constructor opens the port, clears its buffers, starts the connect timer and sets the label
 * texts for the chosen language; if opening fails, it sets MenuForm's error and return flags and
 * disposes the form. serialPort1_DataReceived assembles incoming bytes into frames on a worker
 * thread, checks each with CRC-8, copies it and posts it to the UI thread, where BytesTOStruct
 * unpacks it into one of the two structs. ComRcvTimer drops a half-received frame, and closing the
 * form sends the exit command but leaves the port open.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DALMETRA
{
    public partial class TXPBForm : Form
    {
        /// <summary>
        /// Total frame length in bytes, read little-endian from bytes 2 and 3 once four bytes are
        /// in; 0 means not yet known, so the completion test cannot match before then.
        /// </summary>
        public short framelength = 0;
        public TXPBForm()
        {
            InitializeComponent();
            // The port is set up and opened only when it is closed; if it is already open, the
            // timers stay off and the labels keep their designer texts.
            if (this.serialPort1.IsOpen == false)
            {
                this.serialPort1.PortName = MenuForm.ComStr;
                try
                {
                    this.serialPort1.Open();
                }
                catch (Exception)
                {
                    MenuForm.ChildFormErrorFlag = true;
                    MenuForm.MenuFormFlag = true;
                    // Disposing inside the constructor and returning leaves the caller holding a
                    // disposed form; the two flags are left for MenuForm to act on.
                    this.Dispose();
                    return;
                }
                if (this.serialPort1.IsOpen == true)
                {
                    try
                    {
                        // Stale bytes from earlier use of the port are dropped so the frame parser
                        // starts on a fresh stream.
                        this.serialPort1.DiscardOutBuffer();
                        this.serialPort1.DiscardInBuffer();
                        // From here each 2500 ms tick sends the connect command; see
                        // ConnectTimer_Tick.
                        this.ConnectTimer.Enabled = true;
                        this.ConnectTimer.Start();
                        // A value of 0 selects the Chinese texts; any other value selects English.
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            this.Text = "同线判别";
                            this.firstclamplabel.Text = "Ⅰ路电流钳";
                            this.secondclamplabel.Text = "Ⅱ路电流钳";
                            this.I1label.Text = "电流";
                            this.I2label.Text = "电流";
                            this.Phase1label.Text = "相位";
                            this.Phase2label.Text = "相位";
                            this.TXPBlabel.Text = "同线判别:";
                            this.noticelabel1.Text = "电流大于所选钳头的最低量程条件下，用Ⅰ、Ⅱ路电流钳可判别是否为同一相线";
                            this.noticelabel2.Text = "注意不要超过所配钳头的最大量程";

                        }
                        else
                        {
                            this.Text = "Line Judgment";
                            this.firstclamplabel.Text = "Ⅰ current clamp";
                            this.secondclamplabel.Text = "Ⅱ current clamp";
                            this.I1label.Text = "Current";
                            this.I2label.Text = "Current";
                            this.Phase1label.Text = "Phase";
                            this.Phase2label.Text = "Phase";
                            this.TXPBlabel.Text = "Judgment:";
                            this.noticelabel1.Text = "  Under the condition that the current is greater than the minimum range " + "\n"
                                                   + "of the selected clamp head, the I and II current clamp can be used to " + "\n"
                                                   + "determine whether it is the same phase line.";
                            this.noticelabel2.Text = "  Be careful not to exceed the maximum range of the matched pliers head.";
                        }
                    }
                    catch (Exception)
                    {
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
        /// Layout of the 12 content bytes of a 17-byte frame: two 4-byte floats, one per clamp,
        /// then the float phase angle; SizeConst = 2 makes Marshal.SizeOf count the array as 8
        /// bytes, so it must match the protocol.
        /// </summary>
        public struct _12Bytes_union //协议内容
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4)]
            public float[] I_ma;
            public float angles;
        }
        /// <summary>
        /// Layout of the 8 content bytes of a 13-byte frame: two floats that replace the thresholds
        /// below.
        /// </summary>
        public struct _8Bytes_union //协议内容
        {
            public float VOLMIN;
            public float CURMIN;
        }

        //在接收总字节数正确的情况下，根据帧长度判断接收数据的类型
        //然后提取相应数据，并设置显示数据。
        public bool bFilling = false;
        /// <summary>
        /// Count of bytes of the current frame stored so far, which also decides which header byte
        /// is expected next.
        /// </summary>
        public short Com_fillidx = 0;
        /// <summary>
        /// Assembly buffer shared by every DataReceived call and reused for each frame, which is
        /// why the UI handlers get a clone.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024];
        //显示测量值
        public double ADE9000_VOLMIN = 2;
        /// <summary>
        /// Both clamp readings must exceed this before an angle and verdict are shown; a 13-byte
        /// frame overwrites it together with ADE9000_VOLMIN.
        /// </summary>
        public double ADE9000_CURMIN = 8;

        public bool first=false;
        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes starting at offset into unmanaged memory and marshals
        /// them into a new boxed struct; for a 17-byte frame at offset 4 this reads bytes 4 to 15
        /// and leaves out byte 16, the CRC. Returns null only when the struct is larger than the
        /// whole array.
        /// </summary>
        public static object BytesTOStruct(Byte[] bytes, Type type, int offset) //字节数组转结构体
        {
            int size = Marshal.SizeOf(type);   //得到结构体的大小
            if (size > bytes.Length) //数组长度小于结构长度，返回null
            {
                return null;
            }
            IntPtr structPtr = Marshal.AllocHGlobal(size); //分配结构体大小的内存空间
            Marshal.Copy(bytes, offset, structPtr, size); //将字节数组拷贝到分配好的内存空间
            object obj = Marshal.PtrToStructure(structPtr, type); //将内存空间转换为目标结构体
            Marshal.FreeHGlobal(structPtr); //释放内存空间
            return obj; //返回结构体
        }
        /// <summary>
        /// Fires when a frame stops arriving before it is complete: it discards the partial frame
        /// by resetting the parser state, then stops until the next header byte restarts it.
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
        /// Runs on the UI thread every 2500 ms; any exception while sending the connect command
        /// closes the port, stops polling and disposes the form, with the same flags as a failed
        /// open.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(this.serialPort1);
            }
            catch (Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                MenuForm.ChildFormErrorFlag = true;
                this.serialPort1.Close();
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }

        }

        private void TXPBForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Invoke runs the exit command, the timer stop and the disposal on the UI thread.
            this.Invoke(new EventHandler(delegate //this.Invoke 允许在 UI 线程上执行任意方法。
            {
                //退出同线判别功能
                try
                {
                    // Asks the device to leave this function; a failure is only recorded in
                    // ChildFormErrorFlag, and closing still goes on.
                    MenuForm.BackCmd(this.serialPort1);
                }
                catch (Exception)
                {
                    MenuForm.ChildFormErrorFlag = true;
                }
                //停定时器，端口不停
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }));
        }

        /// <summary>
        /// Runs on a worker thread and reads only the bytes counted on entry, feeding them one at a
        /// time to a state machine: header byte 0x81, then header byte 0x00 (0x81 &gt;&gt; 8), then
        /// bytes 2 and 3 giving the total length, then the rest until that count is reached. Any
        /// exception discards the partial frame.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            int n = this.serialPort1.BytesToRead;
            byte temp, checksum;
            ushort pretocal = 0x81;
            try
            {
                for (int i = 0; i < n; i++)
                {
                    if (this.serialPort1.IsOpen == false)
                        break;
                    temp = (byte)this.serialPort1.ReadByte();
                    // Header phase: byte 0 must be 0x81 with the buffer empty, and byte 1 must be
                    // 0x00 right after it; each accepted byte restarts ComRcvTimer on the UI
                    // thread so a stalled frame gets dropped.
                    if (this.bFilling == false)
                    {
                        if (temp == (pretocal) && this.Com_fillidx == 0)//收到第1字节
                        {
                            this.Com_dataframe[this.Com_fillidx++] = temp;
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Enabled = true;
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Start();
                            });
                        }
                        else if (temp == ((byte)(pretocal >> 8)) && this.Com_fillidx == 1)//收到第2字节
                        {
                            this.bFilling = true;
                            this.Com_dataframe[this.Com_fillidx++] = temp;
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Enabled = true;
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Start();  //重新计时
                            });
                        }
                        else
                            this.Com_fillidx = 0;
                    }
                    else
                    {
                        // Body phase: for a frame starting 0x81 0x00 0x11 0x00 the length becomes
                        // 0x0011 = 17, so the frame ends when the 17th byte is stored.
                        this.Com_dataframe[this.Com_fillidx++] = temp;
                        if (this.Com_fillidx == 4)
                            this.framelength = (short)((short)this.Com_dataframe[2] | ((short)this.Com_dataframe[3] << 8));

                        if (this.framelength == this.Com_fillidx)//收到当前指令规定的总字节数
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Enabled = false;
                            });
                            // CRC-8 runs over the whole frame including its final CRC byte, and a
                            // result of 0 counts as a valid frame; a frame that fails is dropped
                            // without notice.
                            checksum = CRC_8.CRC8(Com_dataframe, this.framelength);
                            if (checksum == 0)   //CRC8校验正确
                            {
                                // The clone is posted because Com_dataframe may already hold the
                                // next frame by the time the UI delegate runs.
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // Only the 13- and 17-byte lengths are handled; a frame of any
                                // other length passes the CRC check and is then ignored.
                                switch (this.framelength)  //判断指令状态，根据具体指令校验数据
                                {
                                    default:
                                        break;
                                    // 设备与上位机连接指令 
                                    case 8 + 5:   //4 flag+1 CRC8+8 content
                                        {
                                            // DataReceived runs on a worker thread.
                                            // MenuForm.PostToUi runs the delegate on the UI thread
                                            // without waiting, so the delegate reads its own copy
                                            // of the frame while Com_dataframe takes the next one.
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {

                                                object content = BytesTOStruct(frame, typeof(_8Bytes_union), 4);
                                                _8Bytes_union UNION8;
                                                UNION8 = (_8Bytes_union)content;
                                                this.ADE9000_VOLMIN = UNION8.VOLMIN;
                                                this.ADE9000_CURMIN = UNION8.CURMIN;
                                            })); // 通过委托，刷新相应测试项目的数据
                                            break;
                                        }

                                    // 电流、相位测试指令返回的数据
                                    case 12 + 5:   //4 flag+1 CRC8+12 content
                                        {
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                object content = BytesTOStruct(frame, typeof(_12Bytes_union), 4);
                                                _12Bytes_union UNION12;
                                                UNION12 = (_12Bytes_union)content;
                                                // Each raw reading is divided by 1000 and handed to
                                                // ResetData with 2 for its label.
                                                MenuForm.overloadingResetData.ResetData(this.I1label1, UNION12.I_ma[0] / 1000.0f, 2);//改I1值
                                                MenuForm.overloadingResetData.ResetData(this.I2label1, UNION12.I_ma[1] / 1000.0f, 2);//改I2值
                                                // The angle and verdict appear only when both raw
                                                // readings exceed ADE9000_CURMIN; otherwise both
                                                // labels are blanked.
                                                if (UNION12.I_ma[0] > ADE9000_CURMIN && UNION12.I_ma[1] > ADE9000_CURMIN)
                                                {
                                                    this.Phase2label1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(UNION12.angles)) + "°";
                                                    // Angles within 20° of 0 on either side count as the
                                                    // same line: 355 gives ✔, while 180 or 25 gives ❌.
                                                    if (UNION12.angles >= 340f || UNION12.angles <= 20f)
                                                    {
                                                        this.TXPBlabel1.Text = "✔";
                                                    }
                                                    else
                                                    {
                                                        this.TXPBlabel1.Text="❌";
                                                    }
                                                }
                                                else
                                                {
                                                    this.Phase2label1.Text = "";
                                                    this.TXPBlabel1.Text = "";
                                                }
                                            }));// 通过委托，刷新相应测试项目的数据
                                            break;
                                        }
                                }
                            }
                            // State is reset after every complete frame, valid or not, so the next
                            // byte is read as a new header.
                            this.Com_fillidx = 0;
                            this.framelength = 0;
                            this.bFilling = false;
                        }   //收到当前指令规定的总字节数
                    }/* if (this.bFilling == false)else部分*/
                }/* for循环 */
            }
            catch (Exception)
            {
                this.Com_fillidx = 0;
                this.framelength = 0;
                this.bFilling = false;
            }
        }
    }

}
