/*
 * Runs a single-phase power trend window over a serial link. The constructor opens the port and
 * starts a 2.5 s heartbeat, and the DataReceived handler rebuilds framed replies byte by byte on a
 * worker thread. Frames that pass the check are decoded into explicit-layout structs and posted to
 * the UI thread. A frame starts with bytes 115 and 0, carries its total length little-endian in
 * bytes 2–3 and its payload from byte 4, and must give a CRC-8 of zero over all its bytes.
 * ComRcvTimer clears the shared parser fields Com_fillidx, framelength and bFilling if a frame
 * stalls, while the record, channel and time-base controls send commands back through MenuForm
 * helpers.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DALMETRA
{
    public partial class OnePhasePQTRENDForm : Form
    {
        #region 接收ADE9000结构体并解析
        /// <summary>
        /// Payload of the 15-byte frame, which is 4 header bytes, these 10 bytes and 1 CRC byte.
        /// Fields are read in host byte order from fixed offsets, so the payload holds two floats
        /// followed by the time-base code and the channel index.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct _10Bytes_union
        {
            [FieldOffset(0)]
            public float VOLMIN;
            [FieldOffset(4)]
            public float CURMIN;
            [FieldOffset(8)]
            public byte TendencyTU;
            [FieldOffset(9)]
            public byte Channel_1P; 
        };

        /// <summary>
        /// Payload of the 21-byte frame (4 + 16 + 1): the P, Q and S values plotted into the series
        /// of the same names, then a temperature, each a 4-byte float.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct _16Bytes_union
        {
            [FieldOffset(00)]
            public float P;
            [FieldOffset(04)]
            public float Q;
            [FieldOffset(08)]
            public float S;
            [FieldOffset(12)]
            public float temperature;
        };
        /// <summary>
        /// Payload of the 7-byte frame (4 + 2 + 1): an unsigned recording duration that Reclabel
        /// shows with an "s" suffix.
        /// </summary>
        [StructLayout(LayoutKind.Explicit)]
        public struct _2Bytes_union//2字节长度 
        {
            [FieldOffset(0)]
            public ushort RecDuration;
        };
        /// <summary>
        /// Total frame length read from bytes 2–3. It stays 0 until four bytes have arrived, so it
        /// cannot match Com_fillidx early.
        /// </summary>
        public short framelength;
        /// <summary>
        /// Copies size bytes of a received frame, starting at offset, into an unmanaged block,
        /// marshals them into a boxed struct of the given type and frees the block. It returns null
        /// only when the struct is larger than the whole array. Callers pass a 1024-byte copy with
        /// offset 4, so the 2-, 10- and 16-byte structs always fit.
        /// </summary>
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            int size = Marshal.SizeOf(type);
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
        /// Fires when a started frame is not finished within the timer interval. It drops the
        /// partial frame so the next 115 byte can begin a fresh one, and it clears on the UI thread
        /// the same fields the receive handler uses.
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            Com_fillidx = 0; framelength = 0; bFilling = false;
            ComRcvTimer.Stop(); ComRcvTimer.Enabled = false;
        }
        /// <summary>
        /// True once both header bytes have matched; from then on every byte is stored until
        /// framelength is reached.
        /// </summary>
        public bool bFilling = false;
        /// <summary>
        /// Next write position in Com_dataframe, which is also the count of bytes received for the
        /// current frame.
        /// </summary>
        public Int16 Com_fillidx = 0;
        /// <summary>
        /// Holds one frame at a time. A length field of 1024 or more drives the write index past
        /// the end, which throws and is reset by the catch in serialPort1_DataReceived.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024];
        /// <summary>
        /// Defaults used until a 15-byte frame overwrites them with the device's values.
        /// </summary>
        public double ADE9000_VOLMIN = 2, ADE9000_CURMIN = 8;
        #endregion
        public bool first=false;
        /// <summary>
        /// 0 while idle and 1 while recording; REC_Click flips it and sends it as the command
        /// value.
        /// </summary>
        public byte recflag = 0;
        /// <summary>
        /// Opens the port named by MenuForm.ComStr only if it is not already open. If opening
        /// fails, it sets MenuForm's error and return flags and disposes itself. Otherwise it
        /// clears both buffers, starts the heartbeat and localizes the texts, where
        /// CHINESEorENGLISH 0 selects Chinese.
        /// </summary>
        public OnePhasePQTRENDForm()
        {
            InitializeComponent();
            if (!serialPort1.IsOpen)//串口没打开则打开串口
            {
                try
                {
                    serialPort1.PortName = MenuForm.ComStr;
                    serialPort1.Open();
                }
                catch (Exception)
                {
                    MenuForm.ChildFormErrorFlag = true;
                    MenuForm.MenuFormFlag = true; this.Dispose();
                }
                if (serialPort1.IsOpen)
                {
                    try
                    {
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer(); //清空发送缓冲区
                        // Heartbeat every 2500 ms; see ConnectTimer_Tick.
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            this.Text = "单相功率趋势图";
                            REC.Text = "未录制";
                            noticelabel1.Text = "测量有电压、电流互感器的系统时，趋势图显示二次侧功率";
                            // Channel items are added in index order 0 to 2, which matches both
                            // the Channel_1P decoding and the index sent by
                            // ChannelcomboBox_SelectionChangeCommitted.
                            ChannelcomboBox.Items.Add("通道1");
                            ChannelcomboBox.Items.Add("通道2");
                            ChannelcomboBox.Items.Add("通道3");
                            chart1.ChartAreas[0].AxisY.Title = "功率/W";
                        }
                        else
                        {
                            this.Text = "Single-phase Power Trend";
                            REC.Text = "Rec";
                            noticelabel1.Text = "Trend chart shows secondary power when measuring system with PT-CT";
                            ChannelcomboBox.Items.Add("CH1");
                            ChannelcomboBox.Items.Add("CH2");
                            ChannelcomboBox.Items.Add("CH3");
                            chart1.ChartAreas[0].AxisY.Title = "Power/W";
                        }
                    }
                    catch (Exception)
                    {
                        MenuForm.ChildFormErrorFlag = true;
                        ConnectTimer.Stop(); ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true; this.Dispose();
                    }
                }
            }

        }

        /// <summary>
        /// Sends MenuForm.BackCmd before teardown. A failure there only sets the error flag, so the
        /// heartbeat is still stopped and the form still disposed.
        /// </summary>
        private void OnePhasePQTRENDForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke(new EventHandler(delegate
            {
                try
                {
                    MenuForm.BackCmd(serialPort1);
                }
                catch (Exception)
                {
                    MenuForm.ChildFormErrorFlag = true; ;
                }
                ConnectTimer.Stop(); ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }));
        }


        /// <summary>
        /// Reads every byte that is available on entry, one at a time, through a small state
        /// machine. It waits for byte 115 at index 0, then byte 0 (115 shifted right by 8) at index
        /// 1 sets bFilling, and any other byte resets the index. Example: 0x73 0x00 0x15 0x00 gives
        /// framelength 21 once index 4 is reached, and the frame completes after 21 bytes.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int iLen = serialPort1.BytesToRead;
            byte b;
            //添加地址判断
            ushort addrmask = 115;
            try
            {
                for (int icount = 0; icount < iLen; icount++)
                {
                    // If the port closes mid-loop, the remaining iterations do nothing instead of
                    // reading.
                    if (!this.serialPort1.IsOpen) continue;
                    //读取新数据
                    b = (byte)serialPort1.ReadByte();
                    if (!this.bFilling)
                    {
                        if ((b == (byte)addrmask) && (Com_fillidx == 0))
                        {
                            Com_dataframe[Com_fillidx++] = b;
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if ((b == (byte)(addrmask >> 8)) && (Com_fillidx == 1))
                        {
                            this.bFilling = true;
                            Com_dataframe[Com_fillidx++] = b;
                            // ComRcvTimer is restarted only at the two header bytes, not for each
                            // body byte, so the whole body must arrive within one timer interval
                            // of the second header byte.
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
                        //存储收到的数据
                        Com_dataframe[Com_fillidx++] = b;

                        // The little-endian length covers header, payload and CRC; for example,
                        // bytes 0x07 0x00 give 7.
                        if (Com_fillidx == 4) framelength = (short)(Com_dataframe[2] + (Com_dataframe[3] << 8));

                        //判断是否收满数据帧
                        if (framelength == Com_fillidx)
                        {
                            // Stops the stall timer because the frame is complete, whatever its
                            // CRC result.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            //CRC校验
                            byte sum = CRC_8.CRC8(Com_dataframe, framelength);

                            // CRC8 runs over the whole frame including its trailing check byte, so
                            // a correct frame yields 0.
                            if (sum == 0)//CRC正确
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The frame length selects the payload type: 15 means settings, 7
                                // the recording time and 21 one chart sample. Any other length is
                                // dropped without effect.
                                switch (framelength)
                                {
                                    case 15:
                                        {
                                            // DataReceived runs on a worker thread.
                                            // MenuForm.PostToUi runs the delegate on the UI thread
                                            // without waiting, so the delegate reads its own copy
                                            // of the frame while Com_dataframe takes the next one.
                                            MenuForm.PostToUi(this, new EventHandler(delegate // 参数设置
                                            {
                                                object obj = BytesTOStruct(frame, typeof(_10Bytes_union), 4);
                                                _10Bytes_union tmprms = (_10Bytes_union)obj;
                                                ADE9000_VOLMIN = tmprms.VOLMIN;
                                                ADE9000_CURMIN = tmprms.CURMIN;
                                                // Codes 0 and 1 match the TbasecomboBox items "10T"
                                                // and "Sec"; other codes leave the selection
                                                // unchanged.
                                                switch ((byte)tmprms.TendencyTU)
                                                {
                                                    case 0:
                                                        {
                                                            TbasecomboBox.Text = "10T";
                                                            break;
                                                        }
                                                    case 1:
                                                        {
                                                            TbasecomboBox.Text = "Sec";
                                                            break;
                                                        }
                                                    default: break;
                                                }
                                                // Channel indexes above 2 leave the current
                                                // selection unchanged.
                                                switch (tmprms.Channel_1P)
                                                {
                                                    case 0:
                                                        {
                                                            if (MenuForm.CHINESEorENGLISH == 0)
                                                                ChannelcomboBox.Text = "通道1";
                                                            else
                                                                ChannelcomboBox.Text = "CH1";
                                                            break;
                                                        }
                                                    case 1:
                                                        {
                                                            if (MenuForm.CHINESEorENGLISH == 0)
                                                                ChannelcomboBox.Text = "通道2";
                                                            else
                                                                ChannelcomboBox.Text = "CH2";
                                                            break;
                                                        }
                                                    case 2:
                                                        {
                                                            if (MenuForm.CHINESEorENGLISH == 0)
                                                                ChannelcomboBox.Text = "通道3";
                                                            else
                                                                ChannelcomboBox.Text = "CH3";
                                                            break;
                                                        }
                                                }
                                            }));
                                            break;
                                        }
                                    case 7:
                                        {
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                object obj = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                                _2Bytes_union tmprms = (_2Bytes_union)obj;
                                                Reclabel.Text = tmprms.RecDuration.ToString() + "s";
                                            }));
                                            break;
                                        }
                                    case 21:
                                        {
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                object obj = BytesTOStruct(frame, typeof(_16Bytes_union), 4);

                                                _16Bytes_union tmprms = (_16Bytes_union)obj;

                                                // X is minus the point count before adding, so
                                                // successive samples sit at 0, -1, -2 and so on, and
                                                // the newest has the smallest X.
                                                chart1.Series[0].Points.AddXY(-chart1.Series[0].Points.Count, tmprms.P);
                                                chart1.Series[1].Points.AddXY(-chart1.Series[1].Points.Count, tmprms.Q);
                                                chart1.Series[2].Points.AddXY(-chart1.Series[2].Points.Count, tmprms.S);

                                                // Formats with group separators and two decimals, so
                                                // 25.5 becomes "25.50℃".
                                                templabel.Text = string.Format("{0:#,##0.00}", Convert.ToDouble(tmprms.temperature)) + "℃";
                                            }));
                                            break;
                                        }
                                }
                            }
                            // Resets after every complete frame, valid or not, so parsing resumes
                            // at the next header byte.
                            Com_fillidx = 0; framelength = 0; bFilling = false;
                        }
                    }
                }
            }
            catch (Exception err)
            {
                // Any read or index error discards the partial frame and returns to waiting for a
                // header.
                Com_fillidx = 0; framelength = 0; bFilling = false;
            }
        }
        /// <summary>
        /// Sends a connection test every 2500 ms. A send failure closes the port, flags the error
        /// for MenuForm and disposes the form.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception err)
            {
                Console.WriteLine(err.ToString()); MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop(); ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true; this.Dispose();
            }

        }

        /// <summary>
        /// Toggles recording: sends command 0x604B with the new recflag, then relabels the button
        /// and disables both combo boxes while recording so channel and time base stay fixed. The
        /// command is sent before the UI changes, so a failed send leaves the labels as they were
        /// and tears the form down.
        /// </summary>
        private void REC_Click(object sender, EventArgs e)
        {
            try
            {
                if (recflag == 0)
                {
                    recflag = 1;
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);
                    this.Invoke(new EventHandler(delegate
                    {
                        if (MenuForm.CHINESEorENGLISH == 0)
                            REC.Text = "录制中";
                        else REC.Text = "Recing";
                        TbasecomboBox.Enabled = false;
                        ChannelcomboBox.Enabled = false;
                    }));
                }
                else
                {
                    recflag = 0;
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);
                    this.Invoke(new EventHandler(delegate
                    {
                        if (MenuForm.CHINESEorENGLISH == 0)
                            REC.Text = "未录制";
                        else REC.Text = "Rec";
                        TbasecomboBox.Enabled = true;
                        ChannelcomboBox.Enabled = true;
                    }));
                }
            }
            catch (Exception err)
            {
                Console.WriteLine(err.ToString()); MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop(); ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true; this.Dispose();
            }
        }

        /// <summary>
        /// Clears all three series so samples from another channel do not mix in, then sends
        /// command 0x5704 with the selected index 0–2.
        /// </summary>
        private void ChannelcomboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            chart1.Series[0].Points.Clear();
            chart1.Series[1].Points.Clear();
            chart1.Series[2].Points.Clear();
            MenuForm.ClickBtnCmd(0x5704, (byte)(ChannelcomboBox.SelectedIndex), serialPort1);
        }

        /// <summary>
        /// Clears the plotted samples for the new time base and sends command 0x50A0 with index 0
        /// for "10T" or 1 for "Sec".
        /// </summary>
        private void TbasecomboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            chart1.Series[0].Points.Clear();
            chart1.Series[1].Points.Clear();
            chart1.Series[2].Points.Clear();
            MenuForm.ClickBtnCmd(0x50A0, (byte)(TbasecomboBox.SelectedIndex), serialPort1);
        }
    }
}
