/*
 * Shows one read-back record of single-phase energy measurements that a device sends over the
 * serial port. The constructor opens the port named in MenuForm.ComStr, starts ConnectTimer to
 * send a link test every 2500 ms, and sets the headings for the chosen language.
 * serialPort1_DataReceived builds frames byte by byte in Com_dataframe on the port's worker
 * thread. It tracks progress in bFilling, Com_fillidx and framelength, which ComRcvTimer_Tick also
 * resets when a frame stalls. A checked 121-byte frame is mapped onto _116Bytes_union and posted
 * to the UI thread to fill the labels. Closing the form, a failed link test or a failed setup sets
 * MenuForm flags and disposes the form.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;


namespace DALMETRA
{
    public partial class OnePhaseDNJSRecBackForm : Form
    {

        /// <summary>
        /// Open sits outside the try, so an exception from it leaves the constructor. Once the port
        /// is open, any exception in the try sets the error and menu flags, stops the link test and
        /// disposes the form.
        /// </summary>
        public OnePhaseDNJSRecBackForm()
        {
            //构造函数
            InitializeComponent();        //界面初始化
            //串口打开标记
            if (!this.serialPort1.IsOpen)
            {
                //设置串口号
                serialPort1.PortName = MenuForm.ComStr;
                //打开串口
                serialPort1.Open();
                if (this.serialPort1.IsOpen)
                {
                    try
                    {
                        //.清空硬件缓冲区
                        this.serialPort1.DiscardOutBuffer();
                        // Discarding both buffers before the timer starts means bytes queued
                        // before this form existed do not reach the frame parser.
                        this.serialPort1.DiscardInBuffer();
                        //启动断联测试
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        // APhaselabel heads the column of labels ending in 1, which get the fields
                        // ending in f. BPhaselabel heads the labels ending in 2, which get the
                        // fields ending in a. comboBox1 gets exactly three items, indexes 0 to 2.
                        if (MenuForm.CHINESEorENGLISH == 0)      //中文
                        {
                            this.Text = "单相电能计算截图";
                            starttextlabel.Text = "开始时间:";
                            endtextlabel.Text = "结束时间:";
                            APhaselabel.Text = "基波";
                            BPhaselabel.Text = "全波";
                            comboBox1.Items.Add("通道1");
                            comboBox1.Items.Add("通道2");
                            comboBox1.Items.Add("通道3");
                        }
                        else
                        {
                            this.Text = "Single-phase Electric Energy Calculation Screenshot";
                            starttextlabel.Text = "Start Time:";
                            endtextlabel.Text = "End Time:";
                            APhaselabel.Text = "F";
                            BPhaselabel.Text = "T";
                            comboBox1.Items.Add("CH1");
                            comboBox1.Items.Add("CH2");
                            comboBox1.Items.Add("CH3");
                        }
                    }
                    catch (Exception)
                    {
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
        /// bFilling turns true only after both header bytes have arrived. Com_fillidx is the next
        /// write position in Com_dataframe.
        /// </summary>
        public bool bFilling = false;                    //一帧开始标志
        public Int16 Com_fillidx = 0;                    //数据帧序号
        public Byte[] Com_dataframe = new Byte[1024];  //数据帧串口数组


        //ADE9000关键
        public struct _116Bytes_union                  //116Bytes单相
        {
            /// <summary>
            /// With no padding, 4 bytes, 21 floats (84 bytes), two 12-byte time blocks and two
            /// UInt16 fields add up to 116 bytes, which is what Marshal.SizeOf gives in
            /// BytesTOStruct. Adding, removing or reordering a field shifts every later value read
            /// from the frame.
            /// </summary>
            public UInt16 Channel_1P;
            public byte reserve1;
            public byte reserve2;
            public float Va;
            public float Vf;
            public float Ia_ma;
            public float If_ma;
            public float watta_w;
            public float wattf_w;
            public float vaa_va;
            public float vaf_va;
            public float vara_var;
            public float varf_var;
            public float WATTa_wh;
            public float WATTf_wh;
            public float VARa_wh;
            public float VARf_wh;
            public float VAa_wh;
            public float VAf_wh;
            public float pf;
            public float fpf;
            public float f;
            public float VOLMIN;
            public float CURMIN;
            public Byte StartWeekDay;
            public Byte StartMonth;
            public Byte StartDay;
            public Byte StartYear;
            public UInt32 StartTimeFormat;
            public Byte StartHours;
            public Byte StartMinutes;
            public Byte StartSeconds;
            public Byte Startreserve;
            public Byte EndWeekDay;
            public Byte EndMonth;
            public Byte EndDay;
            public Byte EndYear;
            public UInt32 EndTimeFormat;
            public Byte EndHours;
            public Byte EndMinutes;
            public Byte EndSeconds;
            public Byte Endreserve;
            public UInt16 PlayingFrame;
            public UInt16 Frames;
        }//结构体数据共116Byte

        public struct _2Bytes_union                  //2Bytes
        {
            public UInt16 PlayingFrame;
        }//结构体数据



        //ADE9000参数
        public short framelength = 0;      //帧长度
        /// <summary>
        /// Starts at 2 and 8. The decode step replaces both with VOLMIN and CURMIN from each frame
        /// before the blanking tests use them.
        /// </summary>
        public double ADE9000_VOLMIN = 2, ADE9000_CURMIN = 8;    //电压电流x1 0.001A 0.0001A

        public bool first = false;


        /// <summary>
        /// FormClosing already runs on the UI thread, so Invoke runs BackToRecordList directly and
        /// it finishes before the close goes on.
        /// </summary>
        private void OnePhaseDNJSRecBackForm_FormClosing(object sender, FormClosingEventArgs e)                            //窗口关闭事件
        {
            //.返回上级菜单
            this.Invoke(new EventHandler(BackToRecordList));//子线程调用还需线程调用
        }

        /// <summary>
        /// Fires when a started frame has not finished within the timer interval. The designer sets
        /// no interval, so the Windows Forms default of 100 ms applies. The timer restarts only at
        /// the two header bytes, so a whole frame must arrive within one interval. The reset makes
        /// the parser wait for a fresh 0xA9.
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e)                 //串口接收超时处理
        {
            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;
            ComRcvTimer.Stop();
            ComRcvTimer.Enabled = false;
        }

        /// <summary>
        /// Every exception from the link test is treated as a lost connection: the port is closed,
        /// the flags are set and the form is disposed without sending the back command.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)            //断联测试
        {
            //.测试断联
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception a)
            {
                Console.WriteLine(a.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }

        /// <summary>
        /// Copies size bytes from offset into unmanaged memory and marshals them into a boxed
        /// struct of the given type. For a 121-byte frame the size is 116 and the offset is 4, so
        /// bytes 4 to 119 are read. Returns null only when the struct is larger than the whole
        /// array.
        /// </summary>
        public static object BytesTOStruct(Byte[] bytes, Type type, int offset)            //字节数组转结构体函数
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
        /// Runs on the SerialPort worker thread and reads only the BytesToRead count taken at
        /// entry; bytes that arrive later raise another event. A frame is 0xA9, then 0x00, then a
        /// little-endian length in bytes 2 and 3 that counts the whole frame, then the rest.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)       //串口接收事件
        {
            //基本参数
            Int32 rd_len = serialPort1.BytesToRead;   //本次接收的长度
            Byte rd_byte;
            Byte crc_result;
            UInt16 head = 0xA9;

            try
            {
                //逐个字符处理
                for (int rd_cnt = 0; rd_cnt < rd_len; rd_cnt++)
                {
                    if (!serialPort1.IsOpen)
                    { break; }
                    else
                    {
                        //读取一个字节
                        rd_byte = (byte)serialPort1.ReadByte();
                        //帧头判断
                        if (bFilling == false)
                        {
                            //定时器启用
                            if ((rd_byte == (byte)head) && (Com_fillidx == 0))
                            {
                                // The first header byte is accepted only at index 0. Any byte that
                                // fails both header tests resets the index, so in A9 A9 00 the
                                // second A9 drops the first and sync resumes only at the next A9.
                                Com_dataframe[Com_fillidx++] = rd_byte;
                                // Posted because ComRcvTimer belongs to the UI thread; Stop
                                // followed by Start restarts its interval.
                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Enabled = true;
                                    ComRcvTimer.Stop();
                                    ComRcvTimer.Start();
                                });
                            }
                            else if ((rd_byte == (byte)((head >> 8) & 0xFF)) && (Com_fillidx == 1))
                            {
                                // (head >> 8) & 0xFF is 0x00 because head is 0xA9, so the second
                                // header byte must be zero before filling starts.
                                bFilling = true;
                                Com_dataframe[Com_fillidx++] = rd_byte;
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
                            //接收数据
                            Com_dataframe[Com_fillidx] = rd_byte;
                            Com_fillidx++;

                            // The length is read once four bytes are stored; for example, bytes 79
                            // 00 give 0x79, which is 121. Until then framelength is 0, which never
                            // equals an index of 3 or more.
                            if (Com_fillidx == 4)                                  //长度判断
                                framelength = (short)(Com_dataframe[2] | (Com_dataframe[3] << 8));

                            // A length that never equals the index, because it is below 4 or above
                            // 1024, is left to ComRcvTimer. Failing that, writing past the
                            // 1024-byte array throws into the catch below, which resets the
                            // parser.
                            if (framelength == Com_fillidx)                            //收完一帧
                            {
                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Stop();
                                    ComRcvTimer.Enabled = false;
                                });

                                // The frame passes only when CRC_8.CRC8 over all framelength
                                // bytes, the last byte included, returns 0. A failing frame is
                                // dropped without notice, and the state is reset below.
                                crc_result = CRC_8.CRC8(Com_dataframe, framelength);
                                if (crc_result == 0)
                                {
                                    byte[] frame = (byte[])Com_dataframe.Clone();
                                    // Only length 121 is decoded: the 4 header and length bytes,
                                    // the 116-byte struct and one more byte. Frames of any other
                                    // length pass the check but are discarded.
                                    switch (framelength)
                                    {
                                        case 121:     //00   00   79H  00H  回读一级菜单
                                            // DataReceived runs on a worker thread.
                                            // MenuForm.PostToUi runs the delegate on the UI thread
                                            // without waiting, so the delegate reads its own copy
                                            // of the frame while Com_dataframe takes the next one.
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                object v = BytesTOStruct(frame, typeof(_116Bytes_union), 4);
                                                _116Bytes_union q = (_116Bytes_union)v;
                                                ADE9000_VOLMIN = q.VOLMIN;
                                                ADE9000_CURMIN = q.CURMIN;

                                                // Only 0 to 2 match the three items added in the
                                                // constructor. A larger value throws, PostToUi drops
                                                // the rest of the frame, and the labels after this
                                                // line keep their old values.
                                                comboBox1.SelectedIndex = q.Channel_1P;

                                                // Frequency is blanked when the full-wave voltage Va
                                                // is at or below ADE9000_VOLMIN, which this same
                                                // frame has just set.
                                                if (q.Va <= ADE9000_VOLMIN)
                                                    flabel1.Text = "";
                                                else
                                                    flabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(q.f)) + "Hz";

                                                // Currents are divided by 1000 before display. Each
                                                // pair of labels passes the same integer as the last
                                                // ResetData argument.
                                                MenuForm.overloadingResetData.ResetData(I1label, q.If_ma / 1000, 2);
                                                MenuForm.overloadingResetData.ResetData(I2label, q.Ia_ma / 1000, 2);
                                                MenuForm.overloadingResetData.ResetData(U1label, q.Vf, 1);
                                                MenuForm.overloadingResetData.ResetData(U2label, q.Va, 1);

                                                // The power factor is blanked when apparent power
                                                // times 1000 is at or below VOLMIN times CURMIN.
                                                // With the defaults 2 and 8 the limit is 16, so
                                                // 0.016 VA blanks the label and 0.017 VA shows it.
                                                if (q.vaf_va * 1000 <= ADE9000_VOLMIN * ADE9000_CURMIN)
                                                    coslabel1.Text = "";
                                                else
                                                    coslabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(q.fpf));

                                                if (q.vaa_va * 1000 <= ADE9000_VOLMIN * ADE9000_CURMIN)
                                                    coslabel2.Text = "";
                                                else
                                                    coslabel2.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(q.pf));


                                                MenuForm.overloadingResetData.ResetData(P1label, q.wattf_w, 3);
                                                MenuForm.overloadingResetData.ResetData(P2label, q.watta_w, 3);
                                                MenuForm.overloadingResetData.ResetData(Q1label, q.varf_var, 4);
                                                MenuForm.overloadingResetData.ResetData(Q2label, q.vara_var, 4);
                                                MenuForm.overloadingResetData.ResetData(S1label, q.vaf_va, 5);
                                                MenuForm.overloadingResetData.ResetData(S2label, q.vaa_va, 5);

                                                MenuForm.overloadingResetData.ResetData(watth1label, q.WATTf_wh, 7);
                                                MenuForm.overloadingResetData.ResetData(watth2label, q.WATTa_wh, 7);
                                                MenuForm.overloadingResetData.ResetData(varh1label, q.VARf_wh, 7);
                                                MenuForm.overloadingResetData.ResetData(varh2label, q.VARa_wh, 7);
                                                MenuForm.overloadingResetData.ResetData(vah1label, q.VAf_wh, 7);
                                                MenuForm.overloadingResetData.ResetData(vah2label, q.VAa_wh, 7);

                                                // The parts are joined without zero padding, so a
                                                // minute value of 7 shows as 7, not 07.
                                                starttimelabel.Text = q.StartYear.ToString() + "-" + q.StartMonth.ToString() + "-" + q.StartDay.ToString()
                                                    + " " + q.StartHours.ToString() + ":" + q.StartMinutes.ToString() + ":" + q.StartSeconds.ToString();

                                                endtimelabel.Text = q.EndYear.ToString() + "-" + q.EndMonth.ToString() + "-" + q.EndDay.ToString()
                                                + " " + q.EndHours.ToString() + ":" + q.EndMinutes.ToString() + ":" + q.EndSeconds.ToString();

                                            }));
                                            break;
                                    }
                                }
                                // Runs after every complete frame, whether or not it passed the
                                // CRC, so the next byte is tested as a header again.
                                Com_fillidx = 0;
                                framelength = 0;
                                bFilling = false;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while reading, such as the port closing mid-read or an index past
                // the array, discards the partial frame.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }

        /// <summary>
        /// RecbackForm.RecBackFormFlag is set only if MenuForm.BackCmd returns without throwing;
        /// otherwise ChildFormErrorFlag is set. In both cases the link test stops and the form is
        /// disposed.
        /// </summary>
        private void BackToRecordList(object a, EventArgs b)                          //发送返回上级菜单命令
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


    }
}
