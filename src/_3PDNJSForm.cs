/*
 * Shows live three-phase readings and accumulated energy from a device on a serial port, and sends
 * it run/stop and mode commands through MenuForm helpers. The constructor opens the port and
 * starts a 2.5 s keep-alive timer. The DataReceived handler runs on a worker thread and builds
 * frames in Com_dataframe, using Com_fillidx, bFilling and framelength as shared parser state. It
 * checks each frame with CRC_8 and posts a decode, chosen by frame length, to the UI thread;
 * ComRcvTimer resets the same parser state when a frame stalls. The 15-byte frame stores
 * thresholds and a wiring type in fields, which the later measurement decodes read to decide which
 * values to blank.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using System.Runtime.InteropServices;

namespace DALMETRA
{
    /// <summary>
    /// Hands control back to MenuForm by setting MenuForm.MenuFormFlag before disposing itself,
    /// both on failure and on close.
    /// </summary>
    public class _3PDNJSForm : Form
    {
        /// <summary>
        /// Opens the port only when it is not already open, then clears both buffers so stale bytes
        /// cannot start a false frame. It then starts the keep-alive timer and sets the texts for
        /// the chosen language. If a step inside the try throws, the form flags the error to
        /// MenuForm and disposes itself during construction.
        /// </summary>
        public _3PDNJSForm()
        {
            InitializeComponent();
            if (!this.serialPort1.IsOpen)//如果未打开
            {
                // PortName must be set before Open; baud rate and write timeout were already set
                // by InitializeComponent.
                this.serialPort1.PortName = MenuForm.ComStr;
                this.serialPort1.Open();
                if (this.serialPort1.IsOpen)//Open()之后再判断一次端口状态
                {
                    try
                    {
                        serialPort1.DiscardOutBuffer();                //清除串口输出缓冲区
                        serialPort1.DiscardInBuffer();                //清除串口输入缓冲区
                        // ConnectTimer's interval is 2500 ms, so MenuForm.TestConnectCmd is sent
                        // every 2.5 s while the form lives.
                        this.ConnectTimer.Enabled = true;
                        this.ConnectTimer.Start();

                        // A value of 0 selects the Chinese texts; any other value selects English,
                        // where the two mode buttons get single-letter captions.
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            this.Text = "三相电能计算-";
                            this.quanbutton.Text = "全波";
                            this.jibutton.Text = "基波";
                            this.starttextlabel.Text = "开始时间:";
                            this.endtextlabel.Text = "结束时间:";
                            this.noticelabel1.Text = "点击上方按钮才开始电能累计";



                        }
                        else
                        {
                            this.Text = "Three-phase Electric Energy Calculation-";
                            this.quanbutton.Text = "T";
                            this.jibutton.Text = "F";
                            this.starttextlabel.Text = "Start Time:";
                            this.endtextlabel.Text = "End Time:";
                            this.noticelabel1.Text = "Click the upper button to start\n the power accumulation.";
                        }
                        // Both time labels stay empty until a 17-byte or 29-byte frame from the
                        // device fills them.
                        this.starttimelabel.Text ="";
                        this.endtimelabel.Text ="";
                    }
                    catch (Exception)
                    {
                        // ChildFormErrorFlag and MenuFormFlag tell MenuForm that this child failed
                        // and that the menu should return; the timer is stopped so no keep-alive
                        // tick runs on the disposed form.
                        MenuForm.ChildFormErrorFlag = true;
                        this.ConnectTimer.Stop();
                        this.ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        this.Dispose();   //关闭本子窗体
                    }
                }
            }
        }

       

        /// <summary>
        /// Toggles recflag between 0 and 1 and sends the new value with command 0x6250. While
        /// recflag is 1 both mode buttons are disabled, so no mode command can be sent until a
        /// second click sends 0 and enables them again.
        /// </summary>
        private void REC_Click(object sender, EventArgs e)
        {
            try
            {
                // recflag changes before ClickBtnCmd, so the command carries the new value: the
                // first click sends 1, the second sends 0.
                if (recflag == 0)
                {
                    recflag = 1;
                    MenuForm.ClickBtnCmd(0x6250, recflag,serialPort1);
                    this.Invoke((EventHandler)delegate
                    {
                        jibutton.Enabled = false;
                        quanbutton.Enabled = false;
                    });
                }
                else
                {
                    recflag = 0;
                    MenuForm.ClickBtnCmd(0x6250, recflag, serialPort1);
                    this.Invoke((EventHandler)delegate
                    {
                        jibutton.Enabled = true;
                        quanbutton.Enabled = true;
                    });
                }


            }
            catch (Exception ea)
            {
                // A failed send closes the port, stops the keep-alive timer, sets both MenuForm
                // flags and disposes the form, the same teardown ConnectTimer_Tick uses.
                Console.WriteLine(ea.ToString());
                MenuForm.ChildFormErrorFlag = true;
                this.serialPort1.Close();
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();   //关闭本子窗体
            }
        }

        /// <summary>
        /// Paints quanbutton red as the selected mode and sends command 0x5201 with 0; a later
        /// 15-byte frame with TF 0 repaints the pair the same way.
        /// </summary>
        private void quanbutton_Click(object sender, EventArgs e)
        {
            this.quanbutton.BackColor  = Color.Red;
            this.jibutton.BackColor = Color.White;
            MenuForm.ClickBtnCmd(0x5201, 0, serialPort1);
        }

        /// <summary>
        /// Mirror of quanbutton_Click with argument 1; TF 1 in a 15-byte frame gives the same
        /// colours.
        /// </summary>
        private void jibutton_Click(object sender, EventArgs e)
        {
            this.jibutton.BackColor = Color.Red;
            this.quanbutton.BackColor = Color.White;
            MenuForm.ClickBtnCmd(0x5201,1,serialPort1);
        }
        /// <summary>
        /// Runs when a started frame goes quiet: it clears the index, the expected length and the
        /// filling flag, so the next 0x71 byte starts a fresh frame. No interval is set in
        /// InitializeComponent, so the Windows Forms default of 100 ms applies.
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            Com_fillidx = 0;
            this.framelength = 0;
            bFilling = false;
            // Stopping here makes the timeout one-shot; only the next header byte starts it again.
            ComRcvTimer.Stop();
            this.ComRcvTimer.Enabled = false;
        }
        /// <summary>
        /// Keep-alive sent on each ConnectTimer tick; an exception from the send tears the form
        /// down the same way REC_Click does.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception ea)
            {
                Console.WriteLine(ea.ToString());
                MenuForm.ChildFormErrorFlag = true;
                this.serialPort1.Close();
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();   //关闭本子窗体
            }
        }

        /// <summary>
        /// Parses the stream byte by byte. A frame starts with byte 0x71 at index 0 and byte 0x00
        /// at index 1, since prefixA55AH &gt;&gt; 8 is 0 for the value 0x71. After that header,
        /// bytes are appended until their count equals the little-endian length held in bytes 2 and
        /// 3, which counts the whole frame. A frame whose CRC_8.CRC8 over framelength bytes is 0 is
        /// copied and decoded by length; any other frame is dropped, and in both cases the parser
        /// resets.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int len = 0;
            UInt16 prefixA55AH = 0x71;
            byte com_Data;
            byte CRC;
            // Only bytes already buffered when the event fires are read; later bytes raise another
            // DataReceived, and the parser fields carry a partial frame across calls.
            len = this.serialPort1.BytesToRead;
            try
            {
                for (int k = 0; k < len; k++)
                {
                    // Stops reading if the port was closed during the loop, since ReadByte on a
                    // closed port throws.
                    if (!(this.serialPort1.IsOpen))  //当串口为关闭状态
                    {
                        break;
                    }
                    com_Data = (byte)this.serialPort1.ReadByte();  //探测口         
                    if (bFilling == false)
                    {
                        // Any byte that does not fit the header order resets the index, including
                        // a second 0x71 arriving at index 1.
                        if (com_Data == (byte)prefixA55AH && this.Com_fillidx == 0)
                        {
                            this.Com_dataframe[Com_fillidx++] = com_Data;
                            // PostToUi is used because ComRcvTimer is a Windows Forms timer and
                            // this handler runs off the UI thread. Only header bytes restart it,
                            // so after the header the rest of the frame must arrive before it
                            // ticks or the partial frame is discarded.
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Enabled = true;
                                this.ComRcvTimer.Stop();   //先停止再启动，防止数据来得比较慢定时器失去效果。
                                this.ComRcvTimer.Start();
                            });
                        }
                        else if (com_Data == (byte)(prefixA55AH >> 8) && this.Com_fillidx == 1)
                        {
                            // bFilling turns true only after 0x71 then 0x00 arrive in order; from
                            // then on every byte goes to the body branch below.
                            bFilling = true;
                            this.Com_dataframe[Com_fillidx++] = com_Data;
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Enabled = true;
                                this.ComRcvTimer.Stop();   //先停止再启动，防止数据来得比较慢定时器失去效果。
                                this.ComRcvTimer.Start();
                            });
                        }
                        else
                            this.Com_fillidx = 0;
                    }
                    else
                    {
                        // A write past the 1024-byte buffer throws IndexOutOfRangeException, which
                        // the catch at the end turns into a parser reset.
                        this.Com_dataframe[Com_fillidx++] = com_Data;
                        if (Com_fillidx == 4)
                        {
                            // Bytes 0x41 and 0x00 give 0x41 | 0x00 << 8 = 65, the 60-byte frame.
                            // At index 3 framelength is still 0 from the last reset, so the
                            // completion test cannot match early.
                            this.framelength = (short)((this.Com_dataframe[2]) | (this.Com_dataframe[3] << 8));
                        }
                        if (this.framelength == Com_fillidx)
                        {
                            // Cancels the receive timeout for the frame that just completed, so it
                            // cannot reset the parser in the middle of the next frame.
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Enabled = false;
                            });
                            // The frame is decoded only when the CRC over all framelength bytes
                            // comes out 0; a non-zero result skips the switch and goes straight to
                            // the reset.
                            CRC = CRC_8.CRC8(this.Com_dataframe, this.framelength);
                            if (CRC == 0)//进行数据帧解析
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // Each case keys on the total frame length: 4 header bytes, the
                                // struct payload and one more byte. That gives 15 = 4 + 10 + 1, 17
                                // = 4 + 12 + 1, 29 = 4 + 24 + 1, 41 = 4 + 36 + 1, 53 = 4 + 48 + 1
                                // and 65 = 4 + 60 + 1, and each decode starts BytesTOStruct at
                                // offset 4. A frame length with no case passes the CRC check and
                                // is then ignored.
                                switch (this.framelength)
                                {
                                    case 0xF://10Byte数据帧
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, (EventHandler)delegate
                                        {
                                            // Unpacks the thresholds, the TF mode echo and the
                                            // wiring type; the fields set here are read by the
                                            // other decodes when they run.
                                            Object obj = BytesTOStruct(frame, typeof(_10Bytes_union), 4);
                                            _10Bytes_union _10Bytes = (_10Bytes_union)obj;
                                            // These replace the defaults of 2 and 8 used in the
                                            // blanking tests of the 41-byte and 65-byte frames.
                                            ADE9000_VOLMIN = _10Bytes.VOLMIN;
                                            ADE9000_CURMIN = _10Bytes.CURMIN;
                                            wctype = _10Bytes.WCType;
                                            // TF 0 or 1 repaints the mode buttons like the
                                            // matching click handler; other values leave the
                                            // buttons as they are.
                                            switch (_10Bytes.TF)
                                            {
                                                case 0:
                                                    this.quanbutton.BackColor = Color.Red;
                                                    this.jibutton.BackColor = Color.White;
                                                    break;
                                                case 1:
                                                    this.jibutton.BackColor = Color.Red;
                                                    this.quanbutton.BackColor = Color.White;
                                                    break;
                                            }

                                            // WCType 2 gives the 4-wire title. WCType 3 or 4 gives
                                            // the 3-wire title and clears the middle-column energy
                                            // labels at once. Other values keep the current title.
                                            switch(_10Bytes.WCType)
                                            {
                                                case 2:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        this.Text = "三相电能计算-四线";
                                                    else
                                                        this.Text = "Three-phase Electric Energy Calculation-4 wire";
                                                    break;
                                                case 3:
                                                case 4:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        this.Text = "三相电能计算-三线";
                                                    else
                                                        this.Text = "Three-phase Electric Energy Calculation-3 wire";
                                                    this.watth2label.Text = "";
                                                    this.varh2label.Text = "";
                                                    this.vah2label.Text = "";
                                                    break;
                                                default:
                                                    break;
                                            }
                                        });
                                        break;
                                    case 0x1D://24Byte数据帧 
                                        MenuForm.PostToUi(this, (EventHandler)delegate
                                        {
                                            // The 24-byte payload holds a start block and an end
                                            // block, each with the same 12-byte layout as
                                            // _12Bytes_union.
                                            Object obj = BytesTOStruct(frame, typeof(_24Bytes_union), 4);
                                            _24Bytes_union _24Bytes = (_24Bytes_union)obj;
                                            // Fields print without padding as Year-Month-Day
                                            // Hours:Minutes:Seconds, so Year 24, Month 3, Day 5
                                            // and 9, 7, 2 give "24-3-5 9:7:2". WeekDay, TimeFormat
                                            // and reserve are not shown.
                                            this.starttimelabel.Text = _24Bytes.StartYear.ToString() + "-" + _24Bytes.StartMonth.ToString() + "-" + _24Bytes.StartDay.ToString() + " " + _24Bytes.StartHours.ToString() + ":" + _24Bytes.StartMinutes.ToString() + ":" + _24Bytes.StartSeconds.ToString();
                                            this.endtimelabel.Text = _24Bytes.EndYear.ToString() + "-" + _24Bytes.EndMonth.ToString() + "-" + _24Bytes.EndDay.ToString() + " " + _24Bytes.EndHours.ToString() + ":" + _24Bytes.EndMinutes.ToString() + ":" + _24Bytes.EndSeconds.ToString();

                                        });
                                        break;
                                    case 0x11:
                                        MenuForm.PostToUi(this, (EventHandler)delegate
                                        {
                                            // This frame carries only a start time, so the
                                            // end-time label keeps whatever it showed before.
                                            Object obj = BytesTOStruct(frame, typeof(_12Bytes_union), 4);
                                            _12Bytes_union _12Bytes = (_12Bytes_union)obj;
                                            this.starttimelabel.Text = _12Bytes.StartYear.ToString() + "-" + _12Bytes.StartMonth.ToString() + "-" + _12Bytes.StartDay.ToString() + " " + _12Bytes.StartHours.ToString() + ":" + _12Bytes.StartMinutes.ToString() + ":" + _12Bytes.StartSeconds.ToString();
                                        });
                                        break;
                                    case 0x35://48Byte数据帧
                                        MenuForm.PostToUi(this, (EventHandler)delegate
                                        {
                                            Object obj = BytesTOStruct(frame, typeof(_48Bytes_union), 4);
                                            _48Bytes_union _48Bytes = (_48Bytes_union)obj;
                                            // Only wctype 2 fills the middle column. Any other
                                            // value, including the initial 0x42 before a 15-byte
                                            // frame arrives, blanks watth2, varh2 and vah2 and
                                            // shows phases 1 and 3 only.
                                            if(wctype == 2)
                                            {
                                                MenuForm.overloadingResetData.ResetData(watth1label, _48Bytes.watt_wh[0], 7);
                                                MenuForm.overloadingResetData.ResetData(watth2label, _48Bytes.watt_wh[1], 7);
                                                MenuForm.overloadingResetData.ResetData(watth3label, _48Bytes.watt_wh[2], 7);
                                                MenuForm.overloadingResetData.ResetData(varh1label, _48Bytes.var_varh[0], 7);
                                                MenuForm.overloadingResetData.ResetData(varh2label, _48Bytes.var_varh[1], 7);
                                                MenuForm.overloadingResetData.ResetData(varh3label, _48Bytes.var_varh[2], 7);
                                                MenuForm.overloadingResetData.ResetData(vah1label, _48Bytes.va_vah[0], 7);
                                                MenuForm.overloadingResetData.ResetData(vah2label, _48Bytes.va_vah[1], 7);
                                                MenuForm.overloadingResetData.ResetData(vah3label, _48Bytes.va_vah[2], 7);
                                            }
                                            else
                                            {
                                                MenuForm.overloadingResetData.ResetData(watth1label, _48Bytes.watt_wh[0], 7);
                                                watth2label.Text = "";
                                                MenuForm.overloadingResetData.ResetData(watth3label, _48Bytes.watt_wh[2], 7);
                                                MenuForm.overloadingResetData.ResetData(varh1label, _48Bytes.var_varh[0], 7);
                                                varh2label.Text = "";
                                                MenuForm.overloadingResetData.ResetData(varh3label, _48Bytes.var_varh[2], 7);
                                                MenuForm.overloadingResetData.ResetData(vah1label, _48Bytes.va_vah[0], 7);
                                                vah2label.Text = "";
                                                MenuForm.overloadingResetData.ResetData(vah3label, _48Bytes.va_vah[2], 7);
                                            }
                                              

                                            // The three totals come from the device's sum fields
                                            // and are shown for every wiring type.
                                            MenuForm.overloadingResetData.ResetData(watthsumlabel1, _48Bytes.WATTh_Sum, 7);
                                            MenuForm.overloadingResetData.ResetData(varhsumlabel1, _48Bytes.VARh_Sum, 7);
                                            MenuForm.overloadingResetData.ResetData(vahsumlabel1, _48Bytes.VAh_Sum, 7);
                                        });
                                        break;
                                    case 0x29://36Byte数据帧
                                        MenuForm.PostToUi(this, (EventHandler)delegate
                                        {
                                            Object obj = BytesTOStruct(frame, typeof(_36Bytes_union), 4);
                                            _36Bytes_union _36Bytes = (_36Bytes_union)obj;
                                            // Each phase's frequency is blanked when that phase's
                                            // voltage is at or below ADE9000_VOLMIN. With the
                                            // default 2, a V of 2.0 blanks the label, while 2.1
                                            // shows f with three decimals, so 50 prints as
                                            // "50.000Hz".
                                            if (_36Bytes.V[0] <= ADE9000_VOLMIN)
                                                this.f1label.Text = "";
                                            else
                                                this.f1label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_36Bytes.f[0])) + "Hz";
                                            if (_36Bytes.V[1] <= ADE9000_VOLMIN)
                                                this.f2label.Text = "";
                                            else
                                                this.f2label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_36Bytes.f[1])) + "Hz";
                                            if (_36Bytes.V[2] <= ADE9000_VOLMIN)
                                                this.f3label.Text = "";
                                            else
                                                this.f3label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_36Bytes.f[2])) + "Hz";
                                            // I_ma is divided by 1000 before display, so 1500
                                            // becomes 1.5; ResetData receives 2 for currents and 1
                                            // for voltages.
                                            MenuForm.overloadingResetData.ResetData(I1label, _36Bytes.I_ma[0] / 1000, 2);
                                            MenuForm.overloadingResetData.ResetData(I2label, _36Bytes.I_ma[1] / 1000, 2);
                                            MenuForm.overloadingResetData.ResetData(I3label, _36Bytes.I_ma[2] / 1000, 2);
                                            MenuForm.overloadingResetData.ResetData(U1label, _36Bytes.V[0], 1);
                                            MenuForm.overloadingResetData.ResetData(U2label, _36Bytes.V[1], 1);
                                            MenuForm.overloadingResetData.ResetData(U3label, _36Bytes.V[2], 1);              
                                        });
                                        break;
                                    case 0x41://60Byte数据帧
                                        MenuForm.PostToUi(this, (EventHandler)delegate
                                        {
                                            Object obj = BytesTOStruct(frame, typeof(_60Bytes_union), 4);
                                            _60Bytes_union _60Bytes = (_60Bytes_union)obj;
                                            // Power factor is blanked when apparent power times
                                            // 1000 is at or below VOLMIN × CURMIN. With the
                                            // defaults, 2 × 8 = 16, so a va_va of 0.016 gives 16
                                            // and is blanked, while 0.017 gives 17 and is shown.
                                            if (_60Bytes.va_va[0] * 1000 <= ADE9000_VOLMIN * ADE9000_CURMIN)
                                                cos1label.Text = "";
                                            else
                                                cos1label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_60Bytes.pf[0]));

                                            if (_60Bytes.va_va[1] * 1000 <= ADE9000_VOLMIN * ADE9000_CURMIN)
                                                cos2label.Text = "";
                                            else
                                                cos2label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_60Bytes.pf[1]));

                                            if (_60Bytes.va_va[2] * 1000 <= ADE9000_VOLMIN* ADE9000_CURMIN )
                                                cos3label.Text = "";
                                            else
                                                cos3label.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_60Bytes.pf[2]));

                                            // Same wiring rule as the 53-byte frame: only wctype 2
                                            // shows the middle column of P, Q and S.
                                            if(wctype == 2)
                                            {
                                                MenuForm.overloadingResetData.ResetData(P1label, _60Bytes.watt_w[0], 3);
                                                MenuForm.overloadingResetData.ResetData(P2label, _60Bytes.watt_w[1], 3);
                                                MenuForm.overloadingResetData.ResetData(P3label, _60Bytes.watt_w[2], 3);
                                                MenuForm.overloadingResetData.ResetData(Q1label, _60Bytes.var_var[0], 4);
                                                MenuForm.overloadingResetData.ResetData(Q2label, _60Bytes.var_var[1], 4);
                                                MenuForm.overloadingResetData.ResetData(Q3label, _60Bytes.var_var[2], 4);
                                                MenuForm.overloadingResetData.ResetData(S1label, _60Bytes.va_va[0], 5);
                                                MenuForm.overloadingResetData.ResetData(S2label, _60Bytes.va_va[1], 5);
                                                MenuForm.overloadingResetData.ResetData(S3label, _60Bytes.va_va[2], 5);
                                            }
                                            else
                                            {
                                                MenuForm.overloadingResetData.ResetData(P1label, _60Bytes.watt_w[0], 3);
                                                P2label.Text = "";
                                                MenuForm.overloadingResetData.ResetData(P3label, _60Bytes.watt_w[2], 3);
                                                MenuForm.overloadingResetData.ResetData(Q1label, _60Bytes.var_var[0], 4);
                                                Q2label.Text = "";
                                                MenuForm.overloadingResetData.ResetData(Q3label, _60Bytes.var_var[2], 4);
                                                MenuForm.overloadingResetData.ResetData(S1label, _60Bytes.va_va[0], 5);
                                                S2label.Text = "";
                                                MenuForm.overloadingResetData.ResetData(S3label, _60Bytes.va_va[2], 5);
                                            }
                                                
                                            // Totals use the same ResetData arguments as their
                                            // per-phase rows: 3 for P, 4 for Q and 5 for S.
                                            MenuForm.overloadingResetData.ResetData(totalplabel1, _60Bytes.P, 3);
                                            MenuForm.overloadingResetData.ResetData(totalqlabel1, _60Bytes.Q, 4);
                                            MenuForm.overloadingResetData.ResetData(totalslabel1, _60Bytes.S, 5);
                                        });
                                        break;
                                }
                            }
                            // Runs after every completed frame, whether or not its CRC passed, so
                            // the next byte is tested as a header.
                            Com_fillidx = 0;
                            this.framelength = 0;
                            bFilling = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception while reading or storing bytes drops the partial frame and returns
                // the parser to header search.
                Com_fillidx = 0;
                this.framelength = 0;
                bFilling = false;
            }
        }

        /// <summary>
        /// Sends MenuForm.BackCmd, stops the keep-alive timer, sets MenuFormFlag so MenuForm can
        /// show the menu again, then disposes the form. A failing BackCmd only sets
        /// ChildFormErrorFlag; the rest of the shutdown still runs.
        /// </summary>
        private void _3PDNJSForm_FormClosing(object sender, FormClosingEventArgs e)//子窗口关闭，父窗口重新开启
        {        
            this.Invoke((EventHandler)delegate
            {
                try
                {
                    MenuForm.BackCmd(serialPort1);
                }
                catch (Exception)
                {
                    MenuForm.ChildFormErrorFlag = true;
                }
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();   //关闭本子窗体
            });
        }


        /// <summary>
        /// Total length of the frame being received, read from bytes 2 and 3 once four bytes are
        /// in; 0 means not yet known.
        /// </summary>
        public short framelength;
        /// <summary>
        /// True once both header bytes have been seen; ComRcvTimer_Tick also clears it on timeout.
        /// </summary>
        public Boolean bFilling = false;       
        /// <summary>
        /// Next write position in Com_dataframe, which is also the count of bytes received for the
        /// current frame.
        /// </summary>
        public short Com_fillidx = 0;             //定义字符串的填充索引          
        /// <summary>
        /// Reused for every frame; its 1024 bytes bound the longest frame the parser can hold.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024]; //自定义数据帧

        /// <summary>
        /// Voltage threshold at or below which frequency is blanked; the 15-byte frame overwrites
        /// it.
        /// </summary>
        public Double ADE9000_VOLMIN = 2;
        /// <summary>
        /// Current threshold, multiplied by ADE9000_VOLMIN in the power-factor blanking test.
        /// </summary>
        public Double ADE9000_CURMIN = 8;

        /// <summary>
        /// Holds 0 or 1, the last value REC_Click sent with command 0x6250.
        /// </summary>
        public byte recflag = 0;
        /// <summary>
        /// Wiring type from the last 15-byte frame. It starts at 0x42, which is not 2, so the
        /// middle phase stays blank until the device reports type 2.
        /// </summary>
        public byte wctype = 0x42;
        /// <summary>
        /// Marshal.SizeOf gives 12 for this struct, because the two bytes are padded to the 4-byte
        /// alignment of the floats. BytesTOStruct reads those 12 bytes from the 1024-byte clone,
        /// which always has room for them.
        /// </summary>
        public struct _10Bytes_union
        {
            public  float VOLMIN;
            public  float CURMIN;
            public byte TF;
            
            public byte WCType;
        }
        /// <summary>
        /// Twelve bytes with no padding: four single bytes, a UInt32 at offset 4, then four more
        /// bytes, in the order the bytes arrive.
        /// </summary>
        public struct _12Bytes_union
        {
            public byte StartWeekDay;
            public byte StartMonth;
            public byte StartDay;
            public byte StartYear;
            public UInt32 StartTimeFormat;
            public byte StartHours;
            public byte StartMinutes;
            public byte StartSeconds;
            public byte Startreserve;

        }
        /// <summary>
        /// Two 12-byte time blocks, start then end, 24 bytes in all.
        /// </summary>
        public struct _24Bytes_union
        {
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
        }
        /// <summary>
        /// Each array is marshalled inline as three 4-byte floats, one per phase, giving 36 bytes
        /// in the field order I_ma, V, f.
        /// </summary>
        public struct _36Bytes_union
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] I_ma;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] V;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] f;
        }
        /// <summary>
        /// Three per-phase arrays of 12 bytes each plus three single totals make 48 bytes.
        /// </summary>
        public struct _48Bytes_union
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] watt_wh;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] var_varh;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] va_vah;
            public float WATTh_Sum;
            public float VARh_Sum;
            public float VAh_Sum;

        }
        /// <summary>
        /// Per-phase watt, var and VA arrays, then the totals P, Q and S, then the per-phase pf
        /// array, 60 bytes in all; pf comes after the totals.
        /// </summary>
        public struct _60Bytes_union
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] watt_w;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] var_var;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] va_va;

            public float P;
            public float Q;
            public float S;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] pf;
        }
        //字节数组转化为结构体
        public static Object BytesTOStruct(byte[] bytes, Type type, Int32 offset)
        {
            //得到结构体的大小
            Int32 size = Marshal.SizeOf(type);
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
            Object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);
            //返回结构体
            return obj;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing components also disposes the SerialPort and both timers, since they were
        /// created with this container.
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
        /// Builds the controls. It also sets 115200 baud and a 200 ms write timeout on serialPort1
        /// and a 2500 ms ConnectTimer interval, and wires DataReceived, both Tick handlers, the
        /// button clicks and FormClosing.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.vahsumlabel1 = new System.Windows.Forms.Label();
            this.Templabel = new System.Windows.Forms.Label();
            this.quanbutton = new System.Windows.Forms.Button();
            this.jibutton = new System.Windows.Forms.Button();
            this.varhsumlabel1 = new System.Windows.Forms.Label();
            this.Isumlabel = new System.Windows.Forms.Label();
            this.watthsumlabel1 = new System.Windows.Forms.Label();
            this.watthsumlabel = new System.Windows.Forms.Label();
            this.totalslabel1 = new System.Windows.Forms.Label();
            this.totalslabel = new System.Windows.Forms.Label();
            this.totalqlabel1 = new System.Windows.Forms.Label();
            this.totalqlabel = new System.Windows.Forms.Label();
            this.totalplabel1 = new System.Windows.Forms.Label();
            this.totalPlabel = new System.Windows.Forms.Label();
            this.f3label = new System.Windows.Forms.Label();
            this.f2label = new System.Windows.Forms.Label();
            this.f1label = new System.Windows.Forms.Label();
            this.flabel = new System.Windows.Forms.Label();
            this.cos3label = new System.Windows.Forms.Label();
            this.cos2label = new System.Windows.Forms.Label();
            this.cos1label = new System.Windows.Forms.Label();
            this.coslabel = new System.Windows.Forms.Label();
            this.vah3label = new System.Windows.Forms.Label();
            this.vah2label = new System.Windows.Forms.Label();
            this.vah1label = new System.Windows.Forms.Label();
            this.vahlabel = new System.Windows.Forms.Label();
            this.varh3label = new System.Windows.Forms.Label();
            this.varh2label = new System.Windows.Forms.Label();
            this.varh1label = new System.Windows.Forms.Label();
            this.varhlabel = new System.Windows.Forms.Label();
            this.watth3label = new System.Windows.Forms.Label();
            this.watth2label = new System.Windows.Forms.Label();
            this.watth1label = new System.Windows.Forms.Label();
            this.watthlabel = new System.Windows.Forms.Label();
            this.S3label = new System.Windows.Forms.Label();
            this.S2label = new System.Windows.Forms.Label();
            this.S1label = new System.Windows.Forms.Label();
            this.Slabel = new System.Windows.Forms.Label();
            this.Q3label = new System.Windows.Forms.Label();
            this.Q2label = new System.Windows.Forms.Label();
            this.Q1label = new System.Windows.Forms.Label();
            this.Qlabel = new System.Windows.Forms.Label();
            this.P3label = new System.Windows.Forms.Label();
            this.P2label = new System.Windows.Forms.Label();
            this.P1label = new System.Windows.Forms.Label();
            this.Plabel = new System.Windows.Forms.Label();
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
            this.REC = new System.Windows.Forms.Button();
            this.starttextlabel = new System.Windows.Forms.Label();
            this.endtextlabel = new System.Windows.Forms.Label();
            this.starttimelabel = new System.Windows.Forms.Label();
            this.endtimelabel = new System.Windows.Forms.Label();
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.noticelabel1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // vahsumlabel1
            // 
            this.vahsumlabel1.AutoSize = true;
            this.vahsumlabel1.Location = new System.Drawing.Point(294, 457);
            this.vahsumlabel1.Name = "vahsumlabel1";
            this.vahsumlabel1.Size = new System.Drawing.Size(11, 12);
            this.vahsumlabel1.TabIndex = 307;
            this.vahsumlabel1.Text = "0";
            this.vahsumlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Templabel
            // 
            this.Templabel.AutoSize = true;
            this.Templabel.Location = new System.Drawing.Point(214, 457);
            this.Templabel.Name = "Templabel";
            this.Templabel.Size = new System.Drawing.Size(35, 12);
            this.Templabel.TabIndex = 306;
            this.Templabel.Text = "ΣVAh";
            // 
            // quanbutton
            // 
            this.quanbutton.BackColor = System.Drawing.Color.White;
            this.quanbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.quanbutton.FlatAppearance.BorderSize = 2;
            this.quanbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.quanbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.quanbutton.Location = new System.Drawing.Point(6, 2);
            this.quanbutton.Name = "quanbutton";
            this.quanbutton.Size = new System.Drawing.Size(41, 26);
            this.quanbutton.TabIndex = 305;
            this.quanbutton.UseVisualStyleBackColor = false;
            this.quanbutton.Click += new System.EventHandler(this.quanbutton_Click);
            // 
            // jibutton
            // 
            this.jibutton.BackColor = System.Drawing.Color.White;
            this.jibutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.jibutton.FlatAppearance.BorderSize = 2;
            this.jibutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.jibutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.jibutton.Location = new System.Drawing.Point(47, 2);
            this.jibutton.Name = "jibutton";
            this.jibutton.Size = new System.Drawing.Size(41, 26);
            this.jibutton.TabIndex = 304;
            this.jibutton.UseVisualStyleBackColor = false;
            this.jibutton.Click += new System.EventHandler(this.jibutton_Click);
            // 
            // varhsumlabel1
            // 
            this.varhsumlabel1.AutoSize = true;
            this.varhsumlabel1.Location = new System.Drawing.Point(294, 425);
            this.varhsumlabel1.Name = "varhsumlabel1";
            this.varhsumlabel1.Size = new System.Drawing.Size(11, 12);
            this.varhsumlabel1.TabIndex = 303;
            this.varhsumlabel1.Text = "0";
            this.varhsumlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Isumlabel
            // 
            this.Isumlabel.AutoSize = true;
            this.Isumlabel.Location = new System.Drawing.Point(211, 425);
            this.Isumlabel.Name = "Isumlabel";
            this.Isumlabel.Size = new System.Drawing.Size(41, 12);
            this.Isumlabel.TabIndex = 302;
            this.Isumlabel.Text = "ΣVARh";
            // 
            // watthsumlabel1
            // 
            this.watthsumlabel1.AutoSize = true;
            this.watthsumlabel1.Location = new System.Drawing.Point(294, 392);
            this.watthsumlabel1.Name = "watthsumlabel1";
            this.watthsumlabel1.Size = new System.Drawing.Size(11, 12);
            this.watthsumlabel1.TabIndex = 301;
            this.watthsumlabel1.Text = "0";
            this.watthsumlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // watthsumlabel
            // 
            this.watthsumlabel.AutoSize = true;
            this.watthsumlabel.Location = new System.Drawing.Point(209, 392);
            this.watthsumlabel.Name = "watthsumlabel";
            this.watthsumlabel.Size = new System.Drawing.Size(47, 12);
            this.watthsumlabel.TabIndex = 300;
            this.watthsumlabel.Text = "ΣWATTh";
            // 
            // totalslabel1
            // 
            this.totalslabel1.AutoSize = true;
            this.totalslabel1.Location = new System.Drawing.Point(122, 457);
            this.totalslabel1.Name = "totalslabel1";
            this.totalslabel1.Size = new System.Drawing.Size(11, 12);
            this.totalslabel1.TabIndex = 294;
            this.totalslabel1.Text = "0";
            this.totalslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalslabel
            // 
            this.totalslabel.AutoSize = true;
            this.totalslabel.Location = new System.Drawing.Point(28, 457);
            this.totalslabel.Name = "totalslabel";
            this.totalslabel.Size = new System.Drawing.Size(23, 12);
            this.totalslabel.TabIndex = 293;
            this.totalslabel.Text = "ΣS";
            // 
            // totalqlabel1
            // 
            this.totalqlabel1.AutoSize = true;
            this.totalqlabel1.Location = new System.Drawing.Point(122, 425);
            this.totalqlabel1.Name = "totalqlabel1";
            this.totalqlabel1.Size = new System.Drawing.Size(11, 12);
            this.totalqlabel1.TabIndex = 292;
            this.totalqlabel1.Text = "0";
            this.totalqlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalqlabel
            // 
            this.totalqlabel.AutoSize = true;
            this.totalqlabel.Location = new System.Drawing.Point(28, 425);
            this.totalqlabel.Name = "totalqlabel";
            this.totalqlabel.Size = new System.Drawing.Size(23, 12);
            this.totalqlabel.TabIndex = 291;
            this.totalqlabel.Text = "ΣQ";
            // 
            // totalplabel1
            // 
            this.totalplabel1.AutoSize = true;
            this.totalplabel1.Location = new System.Drawing.Point(122, 392);
            this.totalplabel1.Name = "totalplabel1";
            this.totalplabel1.Size = new System.Drawing.Size(11, 12);
            this.totalplabel1.TabIndex = 290;
            this.totalplabel1.Text = "0";
            this.totalplabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalPlabel
            // 
            this.totalPlabel.AutoSize = true;
            this.totalPlabel.Location = new System.Drawing.Point(28, 392);
            this.totalPlabel.Name = "totalPlabel";
            this.totalPlabel.Size = new System.Drawing.Size(23, 12);
            this.totalPlabel.TabIndex = 289;
            this.totalPlabel.Text = "ΣP";
            // 
            // f3label
            // 
            this.f3label.AutoSize = true;
            this.f3label.Location = new System.Drawing.Point(294, 356);
            this.f3label.Name = "f3label";
            this.f3label.Size = new System.Drawing.Size(11, 12);
            this.f3label.TabIndex = 288;
            this.f3label.Text = "0";
            this.f3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f2label
            // 
            this.f2label.AutoSize = true;
            this.f2label.Location = new System.Drawing.Point(208, 356);
            this.f2label.Name = "f2label";
            this.f2label.Size = new System.Drawing.Size(11, 12);
            this.f2label.TabIndex = 287;
            this.f2label.Text = "0";
            this.f2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f1label
            // 
            this.f1label.AutoSize = true;
            this.f1label.Location = new System.Drawing.Point(122, 356);
            this.f1label.Name = "f1label";
            this.f1label.Size = new System.Drawing.Size(11, 12);
            this.f1label.TabIndex = 286;
            this.f1label.Text = "0";
            this.f1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flabel
            // 
            this.flabel.AutoSize = true;
            this.flabel.Location = new System.Drawing.Point(33, 356);
            this.flabel.Name = "flabel";
            this.flabel.Size = new System.Drawing.Size(11, 12);
            this.flabel.TabIndex = 285;
            this.flabel.Text = "f";
            // 
            // cos3label
            // 
            this.cos3label.AutoSize = true;
            this.cos3label.Location = new System.Drawing.Point(294, 320);
            this.cos3label.Name = "cos3label";
            this.cos3label.Size = new System.Drawing.Size(11, 12);
            this.cos3label.TabIndex = 284;
            this.cos3label.Text = "0";
            this.cos3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cos2label
            // 
            this.cos2label.AutoSize = true;
            this.cos2label.Location = new System.Drawing.Point(208, 320);
            this.cos2label.Name = "cos2label";
            this.cos2label.Size = new System.Drawing.Size(11, 12);
            this.cos2label.TabIndex = 283;
            this.cos2label.Text = "0";
            this.cos2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cos1label
            // 
            this.cos1label.AutoSize = true;
            this.cos1label.Location = new System.Drawing.Point(122, 320);
            this.cos1label.Name = "cos1label";
            this.cos1label.Size = new System.Drawing.Size(11, 12);
            this.cos1label.TabIndex = 282;
            this.cos1label.Text = "0";
            this.cos1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // coslabel
            // 
            this.coslabel.AutoSize = true;
            this.coslabel.Location = new System.Drawing.Point(25, 320);
            this.coslabel.Name = "coslabel";
            this.coslabel.Size = new System.Drawing.Size(35, 12);
            this.coslabel.TabIndex = 281;
            this.coslabel.Text = "cosθ";
            // 
            // vah3label
            // 
            this.vah3label.AutoSize = true;
            this.vah3label.Location = new System.Drawing.Point(294, 284);
            this.vah3label.Name = "vah3label";
            this.vah3label.Size = new System.Drawing.Size(11, 12);
            this.vah3label.TabIndex = 280;
            this.vah3label.Text = "0";
            this.vah3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vah2label
            // 
            this.vah2label.AutoSize = true;
            this.vah2label.Location = new System.Drawing.Point(208, 284);
            this.vah2label.Name = "vah2label";
            this.vah2label.Size = new System.Drawing.Size(11, 12);
            this.vah2label.TabIndex = 279;
            this.vah2label.Text = "0";
            this.vah2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vah1label
            // 
            this.vah1label.AutoSize = true;
            this.vah1label.Location = new System.Drawing.Point(122, 284);
            this.vah1label.Name = "vah1label";
            this.vah1label.Size = new System.Drawing.Size(11, 12);
            this.vah1label.TabIndex = 278;
            this.vah1label.Text = "0";
            this.vah1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vahlabel
            // 
            this.vahlabel.AutoSize = true;
            this.vahlabel.Location = new System.Drawing.Point(29, 284);
            this.vahlabel.Name = "vahlabel";
            this.vahlabel.Size = new System.Drawing.Size(23, 12);
            this.vahlabel.TabIndex = 277;
            this.vahlabel.Text = "VAh";
            // 
            // varh3label
            // 
            this.varh3label.AutoSize = true;
            this.varh3label.Location = new System.Drawing.Point(294, 249);
            this.varh3label.Name = "varh3label";
            this.varh3label.Size = new System.Drawing.Size(11, 12);
            this.varh3label.TabIndex = 276;
            this.varh3label.Text = "0";
            this.varh3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // varh2label
            // 
            this.varh2label.AutoSize = true;
            this.varh2label.Location = new System.Drawing.Point(208, 249);
            this.varh2label.Name = "varh2label";
            this.varh2label.Size = new System.Drawing.Size(11, 12);
            this.varh2label.TabIndex = 275;
            this.varh2label.Text = "0";
            this.varh2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // varh1label
            // 
            this.varh1label.AutoSize = true;
            this.varh1label.Location = new System.Drawing.Point(122, 249);
            this.varh1label.Name = "varh1label";
            this.varh1label.Size = new System.Drawing.Size(11, 12);
            this.varh1label.TabIndex = 274;
            this.varh1label.Text = "0";
            this.varh1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // varhlabel
            // 
            this.varhlabel.AutoSize = true;
            this.varhlabel.Location = new System.Drawing.Point(26, 249);
            this.varhlabel.Name = "varhlabel";
            this.varhlabel.Size = new System.Drawing.Size(29, 12);
            this.varhlabel.TabIndex = 273;
            this.varhlabel.Text = "VARh";
            // 
            // watth3label
            // 
            this.watth3label.AutoSize = true;
            this.watth3label.Location = new System.Drawing.Point(294, 213);
            this.watth3label.Name = "watth3label";
            this.watth3label.Size = new System.Drawing.Size(11, 12);
            this.watth3label.TabIndex = 272;
            this.watth3label.Text = "0";
            this.watth3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // watth2label
            // 
            this.watth2label.AutoSize = true;
            this.watth2label.Location = new System.Drawing.Point(208, 213);
            this.watth2label.Name = "watth2label";
            this.watth2label.Size = new System.Drawing.Size(11, 12);
            this.watth2label.TabIndex = 271;
            this.watth2label.Text = "0";
            this.watth2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // watth1label
            // 
            this.watth1label.AutoSize = true;
            this.watth1label.Location = new System.Drawing.Point(122, 213);
            this.watth1label.Name = "watth1label";
            this.watth1label.Size = new System.Drawing.Size(11, 12);
            this.watth1label.TabIndex = 270;
            this.watth1label.Text = "0";
            this.watth1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // watthlabel
            // 
            this.watthlabel.AutoSize = true;
            this.watthlabel.Location = new System.Drawing.Point(26, 213);
            this.watthlabel.Name = "watthlabel";
            this.watthlabel.Size = new System.Drawing.Size(35, 12);
            this.watthlabel.TabIndex = 269;
            this.watthlabel.Text = "WATTh";
            // 
            // S3label
            // 
            this.S3label.AutoSize = true;
            this.S3label.Location = new System.Drawing.Point(294, 177);
            this.S3label.Name = "S3label";
            this.S3label.Size = new System.Drawing.Size(11, 12);
            this.S3label.TabIndex = 268;
            this.S3label.Text = "0";
            this.S3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S2label
            // 
            this.S2label.AutoSize = true;
            this.S2label.Location = new System.Drawing.Point(208, 177);
            this.S2label.Name = "S2label";
            this.S2label.Size = new System.Drawing.Size(11, 12);
            this.S2label.TabIndex = 267;
            this.S2label.Text = "0";
            this.S2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S1label
            // 
            this.S1label.AutoSize = true;
            this.S1label.Location = new System.Drawing.Point(122, 177);
            this.S1label.Name = "S1label";
            this.S1label.Size = new System.Drawing.Size(11, 12);
            this.S1label.TabIndex = 266;
            this.S1label.Text = "0";
            this.S1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Slabel
            // 
            this.Slabel.AutoSize = true;
            this.Slabel.Location = new System.Drawing.Point(36, 177);
            this.Slabel.Name = "Slabel";
            this.Slabel.Size = new System.Drawing.Size(11, 12);
            this.Slabel.TabIndex = 265;
            this.Slabel.Text = "S";
            // 
            // Q3label
            // 
            this.Q3label.AutoSize = true;
            this.Q3label.Location = new System.Drawing.Point(294, 141);
            this.Q3label.Name = "Q3label";
            this.Q3label.Size = new System.Drawing.Size(11, 12);
            this.Q3label.TabIndex = 264;
            this.Q3label.Text = "0";
            this.Q3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Q2label
            // 
            this.Q2label.AutoSize = true;
            this.Q2label.Location = new System.Drawing.Point(208, 141);
            this.Q2label.Name = "Q2label";
            this.Q2label.Size = new System.Drawing.Size(11, 12);
            this.Q2label.TabIndex = 263;
            this.Q2label.Text = "0";
            this.Q2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Q1label
            // 
            this.Q1label.AutoSize = true;
            this.Q1label.Location = new System.Drawing.Point(122, 141);
            this.Q1label.Name = "Q1label";
            this.Q1label.Size = new System.Drawing.Size(11, 12);
            this.Q1label.TabIndex = 262;
            this.Q1label.Text = "0";
            this.Q1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Qlabel
            // 
            this.Qlabel.AutoSize = true;
            this.Qlabel.Location = new System.Drawing.Point(36, 141);
            this.Qlabel.Name = "Qlabel";
            this.Qlabel.Size = new System.Drawing.Size(11, 12);
            this.Qlabel.TabIndex = 261;
            this.Qlabel.Text = "Q";
            // 
            // P3label
            // 
            this.P3label.AutoSize = true;
            this.P3label.Location = new System.Drawing.Point(294, 106);
            this.P3label.Name = "P3label";
            this.P3label.Size = new System.Drawing.Size(11, 12);
            this.P3label.TabIndex = 260;
            this.P3label.Text = "0";
            this.P3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P2label
            // 
            this.P2label.AutoSize = true;
            this.P2label.Location = new System.Drawing.Point(208, 106);
            this.P2label.Name = "P2label";
            this.P2label.Size = new System.Drawing.Size(11, 12);
            this.P2label.TabIndex = 259;
            this.P2label.Text = "0";
            this.P2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P1label
            // 
            this.P1label.AutoSize = true;
            this.P1label.Location = new System.Drawing.Point(122, 106);
            this.P1label.Name = "P1label";
            this.P1label.Size = new System.Drawing.Size(11, 12);
            this.P1label.TabIndex = 258;
            this.P1label.Text = "0";
            this.P1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Plabel
            // 
            this.Plabel.AutoSize = true;
            this.Plabel.Location = new System.Drawing.Point(36, 106);
            this.Plabel.Name = "Plabel";
            this.Plabel.Size = new System.Drawing.Size(11, 12);
            this.Plabel.TabIndex = 257;
            this.Plabel.Text = "P";
            // 
            // U3label
            // 
            this.U3label.AutoSize = true;
            this.U3label.Location = new System.Drawing.Point(294, 73);
            this.U3label.Name = "U3label";
            this.U3label.Size = new System.Drawing.Size(11, 12);
            this.U3label.TabIndex = 256;
            this.U3label.Text = "0";
            this.U3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2label
            // 
            this.U2label.AutoSize = true;
            this.U2label.Location = new System.Drawing.Point(208, 73);
            this.U2label.Name = "U2label";
            this.U2label.Size = new System.Drawing.Size(11, 12);
            this.U2label.TabIndex = 255;
            this.U2label.Text = "0";
            this.U2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.Location = new System.Drawing.Point(122, 73);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(11, 12);
            this.U1label.TabIndex = 254;
            this.U1label.Text = "0";
            this.U1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ulabel
            // 
            this.Ulabel.AutoSize = true;
            this.Ulabel.Location = new System.Drawing.Point(36, 73);
            this.Ulabel.Name = "Ulabel";
            this.Ulabel.Size = new System.Drawing.Size(11, 12);
            this.Ulabel.TabIndex = 253;
            this.Ulabel.Text = "U";
            // 
            // I3label
            // 
            this.I3label.AutoSize = true;
            this.I3label.Location = new System.Drawing.Point(294, 39);
            this.I3label.Name = "I3label";
            this.I3label.Size = new System.Drawing.Size(11, 12);
            this.I3label.TabIndex = 252;
            this.I3label.Text = "0";
            this.I3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2label
            // 
            this.I2label.AutoSize = true;
            this.I2label.Location = new System.Drawing.Point(208, 39);
            this.I2label.Name = "I2label";
            this.I2label.Size = new System.Drawing.Size(11, 12);
            this.I2label.TabIndex = 251;
            this.I2label.Text = "0";
            this.I2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1label
            // 
            this.I1label.AutoSize = true;
            this.I1label.Location = new System.Drawing.Point(122, 39);
            this.I1label.Name = "I1label";
            this.I1label.Size = new System.Drawing.Size(11, 12);
            this.I1label.TabIndex = 250;
            this.I1label.Text = "0";
            this.I1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ilabel
            // 
            this.Ilabel.AutoSize = true;
            this.Ilabel.Location = new System.Drawing.Point(36, 39);
            this.Ilabel.Name = "Ilabel";
            this.Ilabel.Size = new System.Drawing.Size(11, 12);
            this.Ilabel.TabIndex = 249;
            this.Ilabel.Text = "I";
            // 
            // CPhaselabel
            // 
            this.CPhaselabel.AutoSize = true;
            this.CPhaselabel.Location = new System.Drawing.Point(288, 9);
            this.CPhaselabel.Name = "CPhaselabel";
            this.CPhaselabel.Size = new System.Drawing.Size(23, 12);
            this.CPhaselabel.TabIndex = 248;
            this.CPhaselabel.Text = "III";
            // 
            // BPhaselabel
            // 
            this.BPhaselabel.AutoSize = true;
            this.BPhaselabel.Location = new System.Drawing.Point(205, 9);
            this.BPhaselabel.Name = "BPhaselabel";
            this.BPhaselabel.Size = new System.Drawing.Size(17, 12);
            this.BPhaselabel.TabIndex = 247;
            this.BPhaselabel.Text = "II";
            // 
            // APhaselabel
            // 
            this.APhaselabel.AutoSize = true;
            this.APhaselabel.Location = new System.Drawing.Point(123, 9);
            this.APhaselabel.Name = "APhaselabel";
            this.APhaselabel.Size = new System.Drawing.Size(11, 12);
            this.APhaselabel.TabIndex = 246;
            this.APhaselabel.Text = "I";
            // 
            // REC
            // 
            this.REC.BackColor = System.Drawing.Color.White;
            this.REC.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.REC.FlatAppearance.BorderSize = 2;
            this.REC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.REC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.REC.Location = new System.Drawing.Point(645, 25);
            this.REC.Name = "REC";
            this.REC.Size = new System.Drawing.Size(68, 26);
            this.REC.TabIndex = 244;
            this.REC.Text = "Run/Stop";
            this.REC.UseVisualStyleBackColor = false;
            this.REC.Click += new System.EventHandler(this.REC_Click);
            // 
            // starttextlabel
            // 
            this.starttextlabel.AutoSize = true;
            this.starttextlabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.starttextlabel.Location = new System.Drawing.Point(383, 249);
            this.starttextlabel.Name = "starttextlabel";
            this.starttextlabel.Size = new System.Drawing.Size(49, 20);
            this.starttextlabel.TabIndex = 417;
            this.starttextlabel.Text = "xxxx";
            // 
            // endtextlabel
            // 
            this.endtextlabel.AutoSize = true;
            this.endtextlabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.endtextlabel.Location = new System.Drawing.Point(383, 356);
            this.endtextlabel.Name = "endtextlabel";
            this.endtextlabel.Size = new System.Drawing.Size(49, 20);
            this.endtextlabel.TabIndex = 418;
            this.endtextlabel.Text = "xxxx";
            // 
            // starttimelabel
            // 
            this.starttimelabel.AutoSize = true;
            this.starttimelabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.starttimelabel.Location = new System.Drawing.Point(428, 303);
            this.starttimelabel.Name = "starttimelabel";
            this.starttimelabel.Size = new System.Drawing.Size(49, 20);
            this.starttimelabel.TabIndex = 419;
            this.starttimelabel.Text = "xxxx";
            // 
            // endtimelabel
            // 
            this.endtimelabel.AutoSize = true;
            this.endtimelabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.endtimelabel.Location = new System.Drawing.Point(428, 408);
            this.endtimelabel.Name = "endtimelabel";
            this.endtimelabel.Size = new System.Drawing.Size(49, 20);
            this.endtimelabel.TabIndex = 420;
            this.endtimelabel.Text = "xxxx";
            // 
            // ConnectTimer
            // 
            this.ConnectTimer.Interval = 2500;
            this.ConnectTimer.Tick += new System.EventHandler(this.ConnectTimer_Tick);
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
            // noticelabel1
            // 
            this.noticelabel1.AutoSize = true;
            this.noticelabel1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noticelabel1.Location = new System.Drawing.Point(408, 73);
            this.noticelabel1.Name = "noticelabel1";
            this.noticelabel1.Size = new System.Drawing.Size(49, 20);
            this.noticelabel1.TabIndex = 421;
            this.noticelabel1.Text = "xxxx";
            // 
            // _3PDNJSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(739, 478);
            this.Controls.Add(this.noticelabel1);
            this.Controls.Add(this.endtimelabel);
            this.Controls.Add(this.starttimelabel);
            this.Controls.Add(this.endtextlabel);
            this.Controls.Add(this.starttextlabel);
            this.Controls.Add(this.vahsumlabel1);
            this.Controls.Add(this.Templabel);
            this.Controls.Add(this.quanbutton);
            this.Controls.Add(this.jibutton);
            this.Controls.Add(this.varhsumlabel1);
            this.Controls.Add(this.Isumlabel);
            this.Controls.Add(this.watthsumlabel1);
            this.Controls.Add(this.watthsumlabel);
            this.Controls.Add(this.totalslabel1);
            this.Controls.Add(this.totalslabel);
            this.Controls.Add(this.totalqlabel1);
            this.Controls.Add(this.totalqlabel);
            this.Controls.Add(this.totalplabel1);
            this.Controls.Add(this.totalPlabel);
            this.Controls.Add(this.f3label);
            this.Controls.Add(this.f2label);
            this.Controls.Add(this.f1label);
            this.Controls.Add(this.flabel);
            this.Controls.Add(this.cos3label);
            this.Controls.Add(this.cos2label);
            this.Controls.Add(this.cos1label);
            this.Controls.Add(this.coslabel);
            this.Controls.Add(this.vah3label);
            this.Controls.Add(this.vah2label);
            this.Controls.Add(this.vah1label);
            this.Controls.Add(this.vahlabel);
            this.Controls.Add(this.varh3label);
            this.Controls.Add(this.varh2label);
            this.Controls.Add(this.varh1label);
            this.Controls.Add(this.varhlabel);
            this.Controls.Add(this.watth3label);
            this.Controls.Add(this.watth2label);
            this.Controls.Add(this.watth1label);
            this.Controls.Add(this.watthlabel);
            this.Controls.Add(this.S3label);
            this.Controls.Add(this.S2label);
            this.Controls.Add(this.S1label);
            this.Controls.Add(this.Slabel);
            this.Controls.Add(this.Q3label);
            this.Controls.Add(this.Q2label);
            this.Controls.Add(this.Q1label);
            this.Controls.Add(this.Qlabel);
            this.Controls.Add(this.P3label);
            this.Controls.Add(this.P2label);
            this.Controls.Add(this.P1label);
            this.Controls.Add(this.Plabel);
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
            this.Controls.Add(this.REC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "_3PDNJSForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3PDNJSForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label vahsumlabel1;
        private System.Windows.Forms.Label Templabel;
        /// <summary>
        /// Left mode button; its click sends command 0x5201 with argument 0.
        /// </summary>
        private System.Windows.Forms.Button quanbutton;
        /// <summary>
        /// Right mode button; its click sends command 0x5201 with argument 1.
        /// </summary>
        private System.Windows.Forms.Button jibutton;
        private System.Windows.Forms.Label varhsumlabel1;
        private System.Windows.Forms.Label Isumlabel;
        private System.Windows.Forms.Label watthsumlabel1;
        private System.Windows.Forms.Label watthsumlabel;
        private System.Windows.Forms.Label totalslabel1;
        private System.Windows.Forms.Label totalslabel;
        private System.Windows.Forms.Label totalqlabel1;
        private System.Windows.Forms.Label totalqlabel;
        private System.Windows.Forms.Label totalplabel1;
        private System.Windows.Forms.Label totalPlabel;
        private System.Windows.Forms.Label f3label;
        private System.Windows.Forms.Label f2label;
        private System.Windows.Forms.Label f1label;
        private System.Windows.Forms.Label flabel;
        private System.Windows.Forms.Label cos3label;
        private System.Windows.Forms.Label cos2label;
        private System.Windows.Forms.Label cos1label;
        private System.Windows.Forms.Label coslabel;
        private System.Windows.Forms.Label vah3label;
        private System.Windows.Forms.Label vah2label;
        private System.Windows.Forms.Label vah1label;
        private System.Windows.Forms.Label vahlabel;
        private System.Windows.Forms.Label varh3label;
        private System.Windows.Forms.Label varh2label;
        private System.Windows.Forms.Label varh1label;
        private System.Windows.Forms.Label varhlabel;
        private System.Windows.Forms.Label watth3label;
        private System.Windows.Forms.Label watth2label;
        private System.Windows.Forms.Label watth1label;
        private System.Windows.Forms.Label watthlabel;
        private System.Windows.Forms.Label S3label;
        private System.Windows.Forms.Label S2label;
        private System.Windows.Forms.Label S1label;
        private System.Windows.Forms.Label Slabel;
        private System.Windows.Forms.Label Q3label;
        private System.Windows.Forms.Label Q2label;
        private System.Windows.Forms.Label Q1label;
        private System.Windows.Forms.Label Qlabel;
        private System.Windows.Forms.Label P3label;
        private System.Windows.Forms.Label P2label;
        private System.Windows.Forms.Label P1label;
        private System.Windows.Forms.Label Plabel;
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
        /// <summary>
        /// Run/stop toggle handled by REC_Click; it also locks the mode buttons while recflag is 1.
        /// </summary>
        private System.Windows.Forms.Button REC;
        private System.Windows.Forms.Label starttextlabel;
        private System.Windows.Forms.Label endtextlabel;
        private System.Windows.Forms.Label starttimelabel;
        private System.Windows.Forms.Label endtimelabel;
        /// <summary>
        /// Keep-alive timer with a 2500 ms interval, started in the constructor.
        /// </summary>
        private System.Windows.Forms.Timer ConnectTimer;
        /// <summary>
        /// The form's own port, opened in the constructor; its DataReceived event runs on a worker
        /// thread.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        /// <summary>
        /// Receive timeout for a partial frame; it keeps the default interval.
        /// </summary>
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Label noticelabel1;
    }
}
