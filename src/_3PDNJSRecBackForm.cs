/*
 * Displays one recorded three-phase energy calculation that a meter sends back over a serial link.
 * The constructor opens the port and starts a keep-alive timer. DataReceived runs on a worker
 * thread and builds frames byte by byte in Com_dataframe. Each frame must start with a fixed
 * two-byte header and then give its own length; the code checks its CRC and chooses a handler by
 * that length. The handler hands a copy of the frame to the UI thread, which unpacks it into a
 * struct and fills the labels. ComRcvTimer_Tick drops a frame that stalls partway, and closing the
 * form sends a back command and disposes the form. The parser fields are shared by DataReceived
 * and ComRcvTimer_Tick, and wctype is set by one frame type and read by the other.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace DALMETRA
{
    public partial class _3PDNJSRecBackForm : Form
    {
        /// <summary>
        /// Opens the port named by MenuForm.ComStr only when it is not already open, then sets the
        /// title and time captions in the language chosen by MenuForm.CHINESEorENGLISH. The
        /// wire-type suffix of the title is added later, when a READ_WCTYPE frame arrives.
        /// </summary>
        public _3PDNJSRecBackForm()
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
                        // Clears bytes left from earlier traffic so the frame parser starts with
                        // empty buffers.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();                      
                        // The designer sets ConnectTimer's interval to 2500 ms, so
                        // ConnectTimer_Tick sends a connection test about every 2.5 seconds while
                        // the form is open.
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            this.Text = "三相电能计算截图-";
                            starttextlabel.Text = "开始时间:";
                            endtextlabel.Text = "结束时间:";
                        }
                        else
                        {
                            this.Text = "Three-phase Electric Energy Calculation Screenshot-";
                            starttextlabel.Text = "Start Time:";
                            endtextlabel.Text = "End Time:";
                        }

                    }
                    catch (Exception ex)
                    {
                        // On failure it raises the child-error flag, stops the keep-alive timer,
                        // sets MenuForm.MenuFormFlag and disposes the form.
                        MenuForm.ChildFormErrorFlag = true;
                        ConnectTimer.Stop();
                        ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        this.Dispose();
                    }
                }
            }
        }


        //定义接收帧的有关参数
        public bool bFilling = false;
        /// <summary>
        /// Next write position in Com_dataframe. Together with bFilling and framelength it holds
        /// the parser state. DataReceived writes this state on the serial worker thread, and
        /// ComRcvTimer_Tick resets it on the UI thread.
        /// </summary>
        public Int16 Com_fillidx = 0;
        /// <summary>
        /// Total frame length in bytes, counting the two header bytes. It is taken from bytes 2 and
        /// 3 and stays 0 until four bytes have arrived.
        /// </summary>
        public Int16 framelength;
        /// <summary>
        /// Holds one frame under assembly. A frame whose declared length exceeds 1024 makes the
        /// array write throw, and the catch in DataReceived then resets the parser.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024];
        /// <summary>
        /// These defaults, 2 and 8, are replaced by VOLMIN and CURMIN from every record frame. They
        /// set the limits below which frequency and power factor are left blank.
        /// </summary>
        public double ADE9000_VOLMIN = 2;
        public double ADE9000_CURMIN = 8;
        public bool first = false;
        /// <summary>
        /// Wire type, compared against WC.wc3 to decide whether the middle phase is shown. It keeps
        /// this initial value until a READ_WCTYPE frame is processed.
        /// </summary>
        public byte wctype = (byte)'B';      
        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes starting at offset into unmanaged memory, turns that
        /// memory into a boxed struct of the given type, then frees the memory.
        /// </summary>
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            int size = Marshal.SizeOf(type);

            // Returns null when the struct is larger than the whole array. Both callers pass a
            // 1024-byte frame copy, so a 160-byte struct read from offset 4 fits.
            if (size > bytes.Length)
            {
                return null;
            }
            //分配结构体大小的内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);

            //将byte数组拷贝到分配好的内存空间
            Marshal.Copy(bytes, offset, structPtr, size);

            //将内存空间转换为目标结构体
            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);
            // The result is a boxed value, and the callers unbox it with a cast.
            return obj;
        }      
        /// <summary>
        /// Runs when no header byte has restarted the timer within its interval. The designer
        /// leaves the interval unset, so the Windows Forms default of 100 ms applies. The partly
        /// filled frame is dropped and the parser looks for a new header.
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
        /// Sends the keep-alive command. Any exception closes the port, stops this timer, raises
        /// MenuForm.ChildFormErrorFlag and disposes the form.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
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
        /// <summary>
        /// Handles serial input on a worker thread. Everything that touches controls or Windows
        /// Forms timers is posted to the UI thread with MenuForm.PostToUi.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Only the bytes counted at this moment are read. Bytes that arrive later raise
            // another DataReceived event.
            int n = serialPort1.BytesToRead;
            Byte Com_datashow;
            Byte CRC8_tmp;
            // The header is the low byte and then the high byte of 160, which gives the bytes 160
            // (0xA0) and 0.
            ushort length = 160;
            try
            {
                for (int i = 0; i < n; i++)
                {
                    // Stops reading if the port has been closed, for example by ConnectTimer_Tick
                    // on the UI thread.
                    if (!serialPort1.IsOpen)
                    {
                        break;
                    }
                    Com_datashow = (Byte)(serialPort1.ReadByte());
                    if (!bFilling)      //帧头待定
                    {
                        // The first header byte is accepted only at index 0. Any byte that does
                        // not fit the header sequence sets the index back to 0.
                        if (Com_datashow == (byte)length && 0 == Com_fillidx)
                        {
                            Com_dataframe[Com_fillidx++] = Com_datashow;
                            // Stop followed by Start restarts the countdown. A frame therefore has
                            // the full timer interval measured from its latest header byte.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if (Com_datashow == (byte)(length >> 8) && 1 == Com_fillidx) //帧头正确
                        {
                            // The second header byte is accepted only right after the first. After
                            // it, bFilling makes every following byte go into the buffer without
                            // any header test.
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = Com_datashow;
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
                    else          // other data fill data buffer
                    {
                        // Body bytes are stored in order. Index 2 onward holds the length field,
                        // the payload and the trailing check data.
                        Com_dataframe[Com_fillidx] = Com_datashow;
                        Com_fillidx++;
                        // The length is little-endian. For example, byte 2 = 0x10 and byte 3 =
                        // 0x01 give 0x0110 = 272, so the frame completes at the 272nd byte.
                        if (4 == Com_fillidx)
                            framelength = (Int16)(Com_dataframe[2] | (Com_dataframe[3] << 8));
                        // Before index 4 framelength is still 0, while the index is at least 3
                        // here, so a frame cannot complete early.
                        if (framelength == Com_fillidx)     //完整接收一帧数据 该次指令解析完成
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // The frame is accepted only when CRC_8.CRC8 over all framelength
                            // bytes, check byte included, returns 0.
                            CRC8_tmp = CRC_8.CRC8(Com_dataframe, framelength);
                            if (0 == CRC8_tmp)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The frame length itself identifies the command, because each
                                // handled Meter_communication_cmd value equals its frame's length.
                                // A frame that passes the CRC but has any other length is ignored.
                                switch (framelength)
                                {
                                    case (short)Meter_communication_cmd.READ_3PDNJSREC_BACK:
                                        {
                                            // DataReceived runs on a worker thread.
                                            // MenuForm.PostToUi runs the delegate on the UI thread
                                            // without waiting, so the delegate reads its own copy
                                            // of the frame while Com_dataframe takes the next one.
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                // Struct data starts at offset 4, right after the
                                                // two header bytes and the two length bytes.
                                                Object arTempResult = BytesTOStruct(frame, typeof(_158Bytes_union), 4);
                                                _158Bytes_union episode_data = (_158Bytes_union)arTempResult;
                                                float sumVAR = 0;
                                                float sumWATT = 0;
                                                float sumVA = 0;
                                                float sumWATTh = 0;
                                                float sumVARh = 0;
                                                float sumVAh = 0;
                                                // The thresholds come from this record, so every
                                                // comparison below uses the limits that were sent
                                                // with the data.
                                                ADE9000_VOLMIN = episode_data.VOLMIN;
                                                ADE9000_CURMIN = episode_data.CURMIN;
                                                // Any TF value other than 0 or 1 leaves the label
                                                // unchanged. Before the first record it still shows
                                                // the designer text "err".
                                                switch (episode_data.TF)
                                                {
                                                    case (0):
                                                        if (MenuForm.CHINESEorENGLISH == 0)
                                                            TorFlabel.Text = "全波";
                                                        else
                                                            TorFlabel.Text = "T";
                                                        break;
                                                    case (1):
                                                        if (MenuForm.CHINESEorENGLISH == 0)
                                                            TorFlabel.Text = "基波";
                                                        else
                                                            TorFlabel.Text = "F";
                                                        break;

                                                }
                                                // A phase frequency is shown only when that phase's
                                                // voltage is above VOLMIN. With VOLMIN 2, a voltage
                                                // of 1.5 blanks it, while a voltage of 220 with f 50
                                                // shows "50.000Hz".
                                                if (episode_data.V[0] <= ADE9000_VOLMIN)
                                                    f1label.Text = "";
                                                else
                                                    f1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(episode_data.f[0])) + "Hz";
                                                if (episode_data.V[1] <= ADE9000_VOLMIN)
                                                    f2label.Text = "";
                                                else
                                                    f2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(episode_data.f[1])) + "Hz";
                                                if (episode_data.V[2] <= ADE9000_VOLMIN)
                                                    f3label.Text = "";
                                                else
                                                    f3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(episode_data.f[2])) + "Hz";
                                                // The current field is divided by 1000 before
                                                // display, so 1500 is shown as 1.5.
                                                MenuForm.overloadingResetData.ResetData(I1label, episode_data.I_ma[0] / 1000, (byte)2);
                                                MenuForm.overloadingResetData.ResetData(I2label, episode_data.I_ma[1] / 1000, (byte)2);
                                                MenuForm.overloadingResetData.ResetData(I3label, episode_data.I_ma[2] / 1000, (byte)2); 
                                                MenuForm.overloadingResetData.ResetData(U1label, episode_data.V[0], (byte)1);
                                                MenuForm.overloadingResetData.ResetData(U2label, episode_data.V[1], (byte)1);
                                                MenuForm.overloadingResetData.ResetData(U3label, episode_data.V[2], (byte)1);     
                                                // Power factor is hidden unless va_va times 1000
                                                // exceeds VOLMIN times CURMIN. With 2 and 8 the
                                                // limit is 16: va_va 0.01 gives 10 and is blanked,
                                                // while 0.02 gives 20 and is shown.
                                                if (episode_data.va_va[0]*1000 <= ADE9000_VOLMIN*ADE9000_CURMIN)
                                                    cos1label.Text = "";
                                                else
                                                    cos1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(episode_data.pf[0]));
                                                if (episode_data.va_va[1]*1000 <= ADE9000_VOLMIN*ADE9000_CURMIN)
                                                    cos2label.Text = "";
                                                else
                                                    cos2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(episode_data.pf[1]));
                                                if (episode_data.va_va[2]*1000 <= ADE9000_VOLMIN*ADE9000_CURMIN)
                                                    cos3label.Text = "";
                                                else
                                                    cos3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(episode_data.pf[2]));
                                                // When wctype equals WC.wc3, all three phases are
                                                // shown. Otherwise the middle column of P, Q and S
                                                // is blanked.
                                                if (wctype == (byte)WC.wc3)
                                                {
                                                    MenuForm.overloadingResetData.ResetData(P1label, episode_data.watt_w[0], (byte)3);
                                                    MenuForm.overloadingResetData.ResetData(P2label, episode_data.watt_w[1], (byte)3);
                                                    MenuForm.overloadingResetData.ResetData(P3label, episode_data.watt_w[2], (byte)3);
                                                    MenuForm.overloadingResetData.ResetData(Q1label, episode_data.var_var[0], (byte)4);
                                                    MenuForm.overloadingResetData.ResetData(Q2label, episode_data.var_var[1], (byte)4);
                                                    MenuForm.overloadingResetData.ResetData(Q3label, episode_data.var_var[2], (byte)4);
                                                    MenuForm.overloadingResetData.ResetData(S1label, episode_data.va_va[0], (byte)5);
                                                    MenuForm.overloadingResetData.ResetData(S2label, episode_data.va_va[1], (byte)5);
                                                    MenuForm.overloadingResetData.ResetData(S3label, episode_data.va_va[2], (byte)5);
                                                }
                                                else
                                                {
                                                    MenuForm.overloadingResetData.ResetData(P1label, episode_data.watt_w[0], (byte)3);
                                                    P2label.Text = "";
                                                    MenuForm.overloadingResetData.ResetData(P3label, episode_data.watt_w[2], (byte)3);
                                                    MenuForm.overloadingResetData.ResetData(Q1label, episode_data.var_var[0], (byte)4);
                                                    Q2label.Text = "";
                                                    MenuForm.overloadingResetData.ResetData(Q3label, episode_data.var_var[2], (byte)4);
                                                    MenuForm.overloadingResetData.ResetData(S1label, episode_data.va_va[0], (byte)5);
                                                    S2label.Text = "";
                                                    MenuForm.overloadingResetData.ResetData(S3label, episode_data.va_va[2], (byte)5);
                                                }
                                                // All three phases are summed, including the middle
                                                // phase even when it is hidden. When wctype is not
                                                // wc3, the last pass replaces the summed S with
                                                // sqrt(ΣP² + ΣQ²); for example ΣP 3 and ΣQ 4 give 5.
                                                for (int num = 0; num < 3; num++)
                                                {
                                                    sumWATT += episode_data.watt_w[num];
                                                    sumVAR += episode_data.var_var[num];
                                                    sumVA += episode_data.va_va[num];
                                                    if (num == 2 && wctype != (byte)WC.wc3)
                                                    {
                                                        sumVA = Convert.ToSingle(Math.Sqrt(Math.Pow(sumWATT, 2) + Math.Pow(sumVAR, 2)));
                                                    }
                                                }
                                                MenuForm.overloadingResetData.ResetData(totalplabel1, sumWATT, (byte)3);
                                                MenuForm.overloadingResetData.ResetData(totalqlabel1, sumVAR, (byte)4);
                                                MenuForm.overloadingResetData.ResetData(totalslabel1, sumVA, (byte)5);

                                                // Per-phase energies follow the same rule: the
                                                // middle phase is blank when wctype is not wc3.
                                                if (wctype == (byte)WC.wc3)
                                                {
                                                    MenuForm.overloadingResetData.ResetData(watth1label, episode_data.WATTh[0], (byte)7);
                                                    MenuForm.overloadingResetData.ResetData(watth2label, episode_data.WATTh[1], (byte)7);
                                                    MenuForm.overloadingResetData.ResetData(watth3label, episode_data.WATTh[2], (byte)7);
                                                    MenuForm.overloadingResetData.ResetData(varh1label, episode_data.VARh[0], (byte)7);
                                                    MenuForm.overloadingResetData.ResetData(varh2label, episode_data.VARh[1], (byte)7);
                                                    MenuForm.overloadingResetData.ResetData(varh3label, episode_data.VARh[2], (byte)7);
                                                    MenuForm.overloadingResetData.ResetData(vah1label, episode_data.VAh[0], (byte)7);
                                                    MenuForm.overloadingResetData.ResetData(vah2label, episode_data.VAh[1], (byte)7);
                                                    MenuForm.overloadingResetData.ResetData(vah3label, episode_data.VAh[2], (byte)7);
                                                }
                                                else
                                                {
                                                    MenuForm.overloadingResetData.ResetData(watth1label, episode_data.WATTh[0], (byte)7);
                                                    watth2label.Text = "";
                                                    MenuForm.overloadingResetData.ResetData(watth3label, episode_data.WATTh[2], (byte)7);
                                                    MenuForm.overloadingResetData.ResetData(varh1label, episode_data.VARh[0], (byte)7);
                                                    varh2label.Text = "";
                                                    MenuForm.overloadingResetData.ResetData(varh3label, episode_data.VARh[2], (byte)7);
                                                    MenuForm.overloadingResetData.ResetData(vah1label, episode_data.VAh[0], (byte)7);
                                                    vah2label.Text = "";
                                                    MenuForm.overloadingResetData.ResetData(vah3label, episode_data.VAh[2], (byte)7);
                                                }
                                                // Energy totals add all three phases. When wctype is
                                                // not wc3, the last pass replaces ΣVAh with
                                                // sqrt(ΣWATTh² + ΣVARh²), in the same way as ΣS
                                                // above.
                                                for (int num = 0; num < 3; num++)
                                                {
                                                    sumWATTh += episode_data.WATTh[num];
                                                    sumVARh += episode_data.VARh[num];
                                                    sumVAh += episode_data.VAh[num];
                                                    if (wctype != (byte)WC.wc3)
                                                    {
                                                        episode_data.VAh[num] = Convert.ToSingle(Math.Sqrt(Math.Pow(episode_data.WATTh[num], 2) + Math.Pow(episode_data.VARh[num], 2)));
                                                        if (num == 2)
                                                            sumVAh = Convert.ToSingle(Math.Sqrt(Math.Pow(sumWATTh, 2) + Math.Pow(sumVARh, 2)));
                                                    }
                                                }
                                                MenuForm.overloadingResetData.ResetData(watthsumlabel1, sumWATTh, (byte)7);
                                                MenuForm.overloadingResetData.ResetData(varhsumlabel1, sumVARh, (byte)7);
                                                MenuForm.overloadingResetData.ResetData(vahsumlabel1, sumVAh, (byte)7);
                                                // Each field is joined as a plain number with no
                                                // zero padding, so an hour of 9 and a minute of 5
                                                // appear as 9:5.
                                                starttimelabel.Text = episode_data.StartYear.ToString() + "-" + episode_data.StartMonth.ToString() + "-" + episode_data.StartDay.ToString()
                                                    + " " + episode_data.StartHours.ToString() + ":" + episode_data.StartMinutes.ToString() + ":" + episode_data.StartSeconds.ToString();
                                                endtimelabel.Text = episode_data.EndYear.ToString() + "-" + episode_data.EndMonth.ToString() + "-" + episode_data.EndDay.ToString()
                                                + " " + episode_data.EndHours.ToString() + ":" + episode_data.EndMinutes.ToString() + ":" + episode_data.EndSeconds.ToString();
                                            }));                                       
                                            break;
                                        }
                                    // This frame carries only the wire-type byte. The byte is
                                    // stored in wctype and used by every record frame handled
                                    // after it.
                                    case ((short)Meter_communication_cmd.READ_WCTYPE):
                                        {
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                Object arTempResult = BytesTOStruct(frame, typeof(_1Bytes_union), 4);
                                                _1Bytes_union episode_data = (_1Bytes_union)arTempResult;
                                                // wctype is updated before the switch, so a value
                                                // that is neither wc3 nor wc4 is still kept but
                                                // leaves the title unchanged.
                                                wctype = episode_data.WCType;
                                                switch (episode_data.WCType)
                                                {
                                                    case ((byte)WC.wc3):
                                                        if (MenuForm.CHINESEorENGLISH == 0)
                                                            this.Text = "三相电能计算截图-四线";
                                                        else
                                                            this.Text = "Three-phase Electric Energy Calculation Screenshot-4 wire";
                                                        break;
                                                    case ((byte)WC.wc4):
                                                        if (MenuForm.CHINESEorENGLISH == 0)
                                                            this.Text = "三相电能计算截图-三线";
                                                        else
                                                            this.Text = "Three-phase Electric Energy Calculation Screenshot-3 wire";
                                                        break;
                                                }
                                            }));      
                                            break;
                                        }

                                }
                            }
                            // The parser resets after every complete frame, whether or not the CRC
                            // passed, so the next byte is tested as a new first header byte.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception drops the frame in progress and ends this loop. Bytes not yet read
                // stay in the port buffer for the next event.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }
        /// <summary>
        /// Invoke runs BackToRecordList on the UI thread and waits for it, so the back command is
        /// sent before closing goes on.
        /// </summary>
        private void _3PDNJSRecBackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke(new EventHandler(BackToRecordList));
        }       
        /// <summary>
        /// Sends the back command and sets RecbackForm.RecBackFormFlag. If sending throws, it
        /// raises MenuForm.ChildFormErrorFlag instead. In both cases it stops the keep-alive timer
        /// and disposes the form.
        /// </summary>
        private void BackToRecordList(object a, EventArgs b)
        {
            try
            {
                MenuForm.BackCmd(serialPort1);
                // This line is skipped when BackCmd throws, so the flag is set only after a
                // successful send.
                RecbackForm.RecBackFormFlag = true;
            }
            catch (Exception ex)
            {
                MenuForm.ChildFormErrorFlag = true;
            }
            ConnectTimer.Stop();
            ConnectTimer.Enabled = false;
            // Dispose also disposes the components container. The designer created serialPort1,
            // ComRcvTimer and ConnectTimer inside that container, so they are released here too.
            this.Dispose();
        }
        /// <summary>
        /// Payload of a READ_WCTYPE frame: one byte read from frame offset 4.
        /// </summary>
        public struct _1Bytes_union  //四线三线
        {
            public byte WCType;
        };
        /// <summary>
        /// Mirrors the payload of a record frame in sequential order. Ten three-float arrays take
        /// 120 bytes, and the fields after them bring the total to 158. Every UInt32 falls on a
        /// 4-byte offset, so there is no inner padding, and Marshal.SizeOf pads the total to 160.
        /// </summary>
        public struct _158Bytes_union
        {
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] V;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] I_ma;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] watt_w;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] va_va;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] var_var;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] pf;
            [MarshalAsAttribute(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] f;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] WATTh;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] VARh;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] VAh;
            /// <summary>
            /// VOLMIN and CURMIN are copied into ADE9000_VOLMIN and ADE9000_CURMIN before any label
            /// is filled.
            /// </summary>
            public float VOLMIN;
            public float CURMIN;
            public UInt16 PlayingFrame;
            public UInt16 Frames;
            public byte StartWeekDay;
            public byte StartMonth;
            public byte StartDay;
            public byte StartYear;
            public UInt32 StartTimeFormat;
            public byte StartHours;
            public byte StartMinutes;
            public byte StartSeconds;
            public byte Startreserve;
            public byte EndWeekDay;
            public byte EndMonth;
            public byte EndDay;
            public byte EndYear;
            public UInt32 EndTimeFormat;
            public byte EndHours;
            public byte EndMinutes;
            public byte EndSeconds;
            public byte Endreserve;
            /// <summary>
            /// Final two bytes of the payload. The value is used to choose the text of TorFlabel.
            /// </summary>
            public UInt16 TF;
        };

    }
}
