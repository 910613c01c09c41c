/*
 * Runs a single-channel measurement screen that talks to a device over the serial port chosen in
 * MenuForm and shows voltage, current, power, power factor, THD, frequency, temperature and a
 * phasor drawing. Bytes arrive on the serial worker thread in serialPort1_DataReceived, which
 * assembles them into frames with a small state machine kept in bFilling, Com_fillidx, framelength
 * and Com_dataframe. ComRcvTimer, on the UI thread, clears that same state if a frame stalls. A
 * frame that passes the CRC check and has one of four known lengths is copied and posted to the UI
 * thread, where its length picks the struct layout that decodes it. ConnectTimer polls the link,
 * and a failed link test or record command ends, like closing the form, by setting MenuForm's
 * flags and disposing this form.
 */
using System;
using System.Windows.Forms;
using ScottPlot;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Timers;

namespace DALMETRA
{
    public partial class OnePhaseZHCLForm : Form
    {
        /// <summary>
        /// 帧数据大小
        /// </summary>
        public short framelength = 0;

        /// <summary>
        /// 重写buff
        /// </summary>
        public bool bFilling = false;

        /// <summary>
        /// framedata 索引
        /// </summary>
        public short Com_fillidx = 0;

        /// <summary>
        /// 接收到的数据
        /// </summary>
        public byte[] Com_dataframe = new byte[1024];


        /// <summary>
        /// 电压最小值 . vakue
        /// </summary>
        public double ADE9000_VOLMIN = 2;
        /// <summary>
        /// 电流最小值 , vakue
        /// </summary>
        public double ADE9000_CURMIN = 8;

        /// <summary>
        /// 断连
        /// </summary>
        public bool first = false;
        /// <summary>
        /// 录制标识
        /// </summary>
        public byte recflag = 0;
        /// <summary>
        /// 参数通道号
        /// </summary>
        public ushort channel = 99;

        /// <summary>
        /// The three channel items are added in this order so that SelectedIndex 0, 1 and 2 match
        /// the channel numbers the settings frame reports and the byte sent when the user picks a
        /// channel.
        /// </summary>
        public OnePhaseZHCLForm()
        {
            InitializeComponent();
            if (!serialPort1.IsOpen)
            {
                serialPort1.PortName = MenuForm.ComStr;
                try
                {
                    serialPort1.Open();
                }
                catch (Exception)
                {
                    // An open failure flags the error and hands control back to the menu.
                    MenuForm.ChildFormErrorFlag = true;
                    MenuForm.MenuFormFlag = true;
                    Dispose();
                    return;
                }
                if (serialPort1.IsOpen)
                {
                    try
                    {
                        // Any bytes already queued in either direction are dropped, so frame sync
                        // starts from fresh input.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        // The link poll starts here and runs every 2500 ms, the interval set in
                        // the designer.
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            this.Text = "单相综合";
                            comboBox1.Items.Add("通道1");
                            comboBox1.Items.Add("通道2");
                            comboBox1.Items.Add("通道3");
                            APhaselabel.Text = "基波";
                            BPhaselabel.Text = "全波";
                            REC.Text = "未录制";
                        }
                        else
                        {
                            this.Text = "Single-phase Synthesis";
                            comboBox1.Items.Add("CH1");
                            comboBox1.Items.Add("CH2");
                            comboBox1.Items.Add("CH3");
                            APhaselabel.Text = "F";
                            BPhaselabel.Text = "T";
                            REC.Text = "Rec";
                        }
                    }
                    catch (Exception)
                    {
                        // A failure during setup tears the form down the same way as an open
                        // failure, and also stops the link poll that may already be running.
                        MenuForm.ChildFormErrorFlag = true;
                        ConnectTimer.Stop();
                        ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        Dispose();
                    }
                }
            }
        }

        //通用接口
        /// <summary>
        /// form 退出
        /// </summary>
        private void OnePhaseZHCLForm_FormClosing(object sender, FormClosingEventArgs e)
        {

            // BackToMenu is queued rather than called directly, so the closing event finishes
            // first; it then sends the back command and disposes the form.
            BeginInvoke((EventHandler)(BackToMenu));

        }

        /// <summary>
        /// Payload of the 15-byte settings frame: 4 header bytes, then two floats and a ushort,
        /// then 1 CRC byte. Marshal.SizeOf pads this struct to 12 bytes, so the decode copies two
        /// bytes past the 10-byte payload; they land in trailing padding, which no field reads.
        /// </summary>
        public struct _10Bytes_union
        {
            public float VOLMIN;// Byte:4 bit:4
            public float CURMIN;// Byte:4 bit:4
            public ushort Channel_1P;// Byte:2 bit:2

        }

        /// <summary>
        /// Payload of the 37-byte power frame (4 + 32 + 1). The f fields feed the first display
        /// column and the a fields the second; PtrToStructure fills the fields in declaration
        /// order, so that order must match the device's byte order.
        /// </summary>
        public struct _32Bytes_union
        {
            public float watta_w;// Byte:4 bit:4
            public float wattf_w;// Byte:4 bit:4
            public float vara_var;// Byte:4 bit:4
            public float varf_var;// Byte:4 bit:4
            public float vaa_va;// Byte:4 bit:4
            public float vaf_va;// Byte:4 bit:4
            public float pf;// Byte:4 bit:4
            public float fpf;// Byte:4 bit:4

        }

        /// <summary>
        /// Payload of the 45-byte measurement frame (4 + 40 + 1). The _ma currents are divided by
        /// 1000 for display, but the thresholds are compared against the raw fields.
        /// </summary>
        public struct _40Bytes_union
        {
            public float Ia_ma;// Byte:4 bit:4
            public float Va;// Byte:4 bit:4
            public float If_ma;// Byte:4 bit:4
            public float Vf;// Byte:4 bit:4
            public float f;// Byte:4 bit:4
            public float angles;// Byte:4 bit:4
            public float thdv;// Byte:4 bit:4
            public float thdi;// Byte:4 bit:4
            public float In_ma;// Byte:4 bit:4
            public float temperature;// Byte:4 bit:4

        }
        /// <summary>
        /// Payload of the 7-byte frame (4 + 2 + 1) that carries the recording time shown in
        /// Reclabel.
        /// </summary>
        public struct _2Bytes_union
        {
            public ushort RecDuration;	// Byte:2 bit:2

        }



        /// <summary>
        /// Cstruct
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="type"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static object BytesTOStruct(byte[] bytes, System.Type type, int offset)
        {
            // Copies Marshal.SizeOf(type) bytes, starting at offset, into unmanaged memory and
            // lets PtrToStructure lay them over the struct's fields. The copied frames used here
            // are 1024 bytes long, so every layout fits; for example, 40 bytes from offset 4 end
            // at index 43.
            int size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }
            IntPtr intPtr = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, offset, intPtr, size);
            object RetStructure = Marshal.PtrToStructure(intPtr, type);
            Marshal.FreeHGlobal(intPtr);
            return RetStructure;
        }
        /// <summary>
        /// 串口数据处理
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Only the bytes counted when the event fired are read in this pass.
            int num = serialPort1.BytesToRead;
            // A frame starts with the low byte 0x79 and then the high byte 0x00 of this value.
            ushort STCHead = 0x0079;

            byte Com_tempChar, checkstatus;
            

            try
            {
                int count = 0;
                while (count < num)
                {


                    // Stops reading if the port was closed during the loop, for example by a
                    // failed link poll.
                    if (!serialPort1.IsOpen)
                    {
                        break;

                    }
                    Com_tempChar = (byte)serialPort1.ReadByte();
                    if (bFilling == false)//step1 . 同步帧头
                    {
                        // The first sync byte is accepted only at index 0.
                        if ((Com_tempChar == (byte)(STCHead & 0xff)) && (Com_fillidx == 0))
                        {
                            Com_dataframe[Com_fillidx++] = Com_tempChar;
                            MenuForm.PostToUi(this, delegate
                            {
                                // Setting Enabled and then calling Stop and Start restarts the
                                // countdown. No Interval is set in the designer, so the WinForms
                                // default of 100 ms applies; at 115200 baud a 45-byte frame takes
                                // about 3.9 ms, well inside it.
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        //step2 . 同步帧头

                        else if ((Com_tempChar == (byte)(STCHead >> 8)) && (Com_fillidx == 1))
                        {
                            // The second sync byte switches to filling mode. Any other byte resets
                            // the index, and that includes a repeated 0x79 at index 1, which is
                            // discarded instead of being taken as a new start.
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = Com_tempChar;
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
                        Com_dataframe[Com_fillidx] = Com_tempChar;
                        Com_fillidx++;
                        // Bytes 2 and 3 hold the total frame length, low byte first, counting the
                        // header and CRC bytes. It is read once four bytes are stored; for
                        // example, 0x2D, 0x00 gives 45.
                        if (Com_fillidx == 4)
                            framelength = (short)(Com_dataframe[2] + (Com_dataframe[3] << 8));
                        // framelength stays 0 until index 4, so this test can't match early. A
                        // declared length below 4 has already been passed and never matches, which
                        // leaves that frame to the receive timer or, at index 1024, to the
                        // exception handler.
                        if (framelength == Com_fillidx)
                        {
                            // Stopping the timer here keeps it from firing later and clearing the
                            // next frame's state.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });

                            // The whole frame, trailing CRC byte included, goes to CRC8, and a
                            // result of 0 is taken as valid.
                            checkstatus = CRC_8.CRC8(Com_dataframe, framelength);
                            if (0 == checkstatus)
                            {

                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The total length alone selects the layout: 15 for settings, 45
                                // for measurements, 7 for recording time and 37 for power. A valid
                                // frame of any other length is dropped.
                                switch (framelength)
                                {
                                    case 15:
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, (EventHandler)((a, b) =>
                                        {
                                            object ob = BytesTOStruct(frame, typeof(_10Bytes_union), 4);
                                            _10Bytes_union uu = (_10Bytes_union)ob;
                                            // These thresholds replace the defaults of 2 and 8 and
                                            // decide which values cases 45 and 37 blank out.
                                            ADE9000_VOLMIN = (double)uu.VOLMIN;
                                            ADE9000_CURMIN = (double)uu.CURMIN;
                                            channel = uu.Channel_1P;
                                            // Setting Text on this DropDownList combo selects the
                                            // matching item. SelectionChangeCommitted fires only
                                            // for user picks, so this doesn't send a channel
                                            // command back. A channel outside 0 to 2 leaves the
                                            // selection as it is.
                                            switch(uu.Channel_1P)
                                            {
                                                case 0:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        comboBox1.Text = "通道1";
                                                    else
                                                        comboBox1.Text = "CH1";
                                                    break ;
                                                    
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
                                            
                                        }));
                                        break;

                                    case 45:
                                        MenuForm.PostToUi(this, (EventHandler)((a, b) =>
                                        {
                                            object ob = BytesTOStruct(frame, typeof(_40Bytes_union), 4);
                                            _40Bytes_union hb = (_40Bytes_union)ob;
                                            

                                            // Frequency is blanked when the total voltage is at or
                                            // below VOLMIN; for example, Va 1.5 with the default 2
                                            // blanks it.
                                            if ((double)hb.Va <= ADE9000_VOLMIN)
                                                flabel1.Text ="";
                                            else
                                                flabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(hb.f)) + "Hz";
                                            // Fundamental values go to the first column and total
                                            // values to the second. The _ma fields are divided by
                                            // 1000, so an If_ma of 1500 is passed as 1.5.
                                            MenuForm.overloadingResetData.ResetData(I1label, ((float)hb.If_ma / 1000), (byte)2);
                                            MenuForm.overloadingResetData.ResetData(I2label, ((float)hb.Ia_ma / 1000), (byte)2);
                                            MenuForm.overloadingResetData.ResetData(U1label, (float)hb.Vf, (byte)1);
                                            MenuForm.overloadingResetData.ResetData(U2label, (float)hb.Va,  (byte)1);
                                            thdvlabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(hb.thdv)) + "%";
                                            thdilabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(hb.thdi)) + "%";
                                            MenuForm.overloadingResetData.ResetData(I4label1, ((float)hb.In_ma / 1000), (byte)2);
                                            Templabel1.Text = string.Format("{0:#,##0.00}", Convert.ToDouble(hb.temperature) )+"℃";
                                            // The angle needs both total voltage and total current
                                            // above their thresholds. CURMIN is compared against
                                            // the raw Ia_ma, so with the default 8 an Ia_ma of 5
                                            // blanks the angle.
                                            if ((double)hb.Va <= ADE9000_VOLMIN ||(double)hb.Ia_ma <= ADE9000_CURMIN)  
                                             angleslabel1.Text = "";
                                           else
                                             angleslabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(hb.angles))+"°";

                                            //矢量图
                                            MenuForm.CulVectorScale(VectorpictureBox, 25, 25, 100);
                                            // The phasor uses the fundamental voltage and current
                                            // and is drawn even when the angle text is blanked,
                                            // with the same 25, 25, 100 arguments as the scale
                                            // call above.
                                            MenuForm.DrawVector_1P(VectorpictureBox, (float)hb.Vf, (float)hb.If_ma, (float)hb.angles, 25, 25, 100);




                                        }));
                                        break;
                                    case 7:
                                        MenuForm.PostToUi(this, (EventHandler)((a, b) =>
                                        {
                                            object ob = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                            _2Bytes_union sb = (_2Bytes_union)ob;
                                            Reclabel.Text= sb.RecDuration.ToString()+"s";

                                            
                                        }));
                                        break;
                                    case 37:
                                        MenuForm.PostToUi(this, (EventHandler)((a, b) =>
                                        {
                                            object ob = BytesTOStruct(frame, typeof(_32Bytes_union), 4);
                                            _32Bytes_union bb = (_32Bytes_union)ob;
                                            
                                          // Each power factor is hidden when its apparent power
                                          // times 1000 is at or below VOLMIN × CURMIN. With the
                                          // defaults that product is 2 × 8 = 16, so a vaf_va of
                                          // 0.01 gives 10 and blanks the fundamental value.
                                          if (bb.vaf_va * 1000 <= (ADE9000_VOLMIN) * ADE9000_CURMIN)
                                            coslabel1.Text = "";
                                          else
                                            coslabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(bb.fpf));
                                          if (bb.vaa_va*1000<= (ADE9000_VOLMIN) * ADE9000_CURMIN)
                                             coslabel2.Text = "";
                                          else
                                             coslabel2.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(bb.pf)) ;
                                            // As in the measurement frame, the fundamental value
                                            // goes to column 1 and the total to column 2, matching
                                            // the F and T captions set in the constructor.
                                            MenuForm.overloadingResetData.ResetData( P1label, bb.wattf_w, (byte)3);
                                            MenuForm.overloadingResetData.ResetData( P2label, bb.watta_w, (byte)3);

                                            MenuForm.overloadingResetData.ResetData( Q1label, bb.varf_var, (byte)4);
                                            MenuForm.overloadingResetData.ResetData( Q2label, bb.vara_var, (byte)4);

                                            MenuForm.overloadingResetData.ResetData( S1label, bb.vaf_va, (byte)5);
                                            MenuForm.overloadingResetData.ResetData( S2label, bb.vaa_va, (byte)5);

                                        }));
                                        break;
                                }
                            }
                            // The state is cleared after every completed frame, whether or not the
                            // CRC passed, so the next byte is tested as a header again.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;// 关闭帧填充
                        }
                    }


                    count++;
                }
            }
            catch (Exception)
            {
                // A read or index error, such as a frame running past the 1024-byte buffer,
                // abandons the partial frame and ends this pass.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;// 关闭帧填充
            }
        }


        /// <summary>
        /// 接收定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            // This fires only when a frame started but didn't finish within the interval. Clearing
            // the shared state lets the next 0x79 begin a new frame.
            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;// 关闭帧填充
            ComRcvTimer.Stop();
            ComRcvTimer.Enabled = false;
        }

        /// <summary>
        /// 断开连接
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Any exception while testing the link is treated as a lost connection: the port
                // is closed, the poll is stopped, MenuForm's error and menu flags are set and the
                // form is disposed.
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception s)
            {


                Console.WriteLine(s.ToString());

                MenuForm.ChildFormErrorFlag = true;

                // Closing the port here also makes the receive loop's IsOpen check stop reading.
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                Dispose();
            }
        }


        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // The selected index, 0 to 2, is sent as the channel byte, using the same numbering
            // the settings frame reports back.
            MenuForm.ClickBtnCmd(20562, (byte)comboBox1.SelectedIndex, serialPort1);
        }



        private void REC_Click(object sender, EventArgs e)
        {
            try
            {

                // recflag toggles between 0 and 1 and is flipped before it is sent, so the device
                // receives the new state.
                if (recflag == 0)
                {
                    recflag = 1;
                    MenuForm.ClickBtnCmd(24651, recflag, serialPort1);


                    // The caption and the channel lock change through BeginInvoke, so they update
                    // after this handler returns. The channel list stays disabled while recording.
                    BeginInvoke((EventHandler)(ShowRecording));


                }
                else
                {
                    recflag = 0;
                    MenuForm.ClickBtnCmd(24651, recflag, serialPort1);

                    BeginInvoke((EventHandler)(ShowNotRecording));

                }
            }
            catch (Exception e5)
            {



                Console.WriteLine(e5.ToString());

                // A failed record command tears down the same way as a failed link poll.
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;

                Dispose();
            }
        }

        private void BackToMenu(object sender, EventArgs e)
        {
            try
            {
                // A failed back command only sets the error flag; the teardown below runs either
                // way.
                MenuForm.BackCmd(serialPort1);
            }
            catch (Exception)
            {
                MenuForm.ChildFormErrorFlag = true;
            }
            ConnectTimer.Stop();
            ConnectTimer.Enabled = false;
            MenuForm.MenuFormFlag = true;
            // Dispose also disposes components, which holds serialPort1, so the port is released
            // here.
            Dispose();
        }

        private void ShowRecording(object sender, EventArgs e)
        {
            if (MenuForm.CHINESEorENGLISH == 0)
                REC.Text = "录制中";
            else
                REC.Text = "Recing";
            comboBox1.Enabled = false;
        }

        private void ShowNotRecording(object sender, EventArgs e)
        {
            if (MenuForm.CHINESEorENGLISH == 0)
                REC.Text = "未录制";
            else
                REC.Text = "Rec";
            // Channel selection is unlocked again once recording stops.
            comboBox1.Enabled = true;
        }
    }



}
