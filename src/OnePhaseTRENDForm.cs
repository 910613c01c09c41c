/*
 * Shows a live single-phase trend from a meter on a serial port: voltage and two currents on one
 * chart, voltage and current distortion on a second, plus temperature and recording time. The
 * constructor opens the port named by MenuForm.ComStr, localizes the UI and starts ConnectTimer,
 * whose ticks send MenuForm.TestConnectCmd every 2.5 s. serialPort1_DataReceived runs on a worker
 * thread and builds frames byte by byte in Com_dataframe, keeping Com_fillidx, framelength and
 * bFilling as parser state between calls; it checks a CRC-8 and posts decoded payloads to the UI
 * thread, while ComRcvTimer throws away a frame that stops arriving partway. The recording toggle,
 * channel choice and time base go to the device through MenuForm.ClickBtnCmd. Closing the form and
 * the error paths in the constructor, ConnectTimer and REC handlers hand control back by setting
 * MenuForm flags and disposing the form.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DALMETRA
{
    public partial class OnePhaseTRENDForm : Form
    {
        public OnePhaseTRENDForm()
        {

            // InitializeComponent must run first so that serialPort1, the timers and the charts
            // exist before they are configured below.
            InitializeComponent();
            if (serialPort1.IsOpen == false)
            {
                // Only the port name is set here; the baud rate of 115200 and the 200 ms write
                // timeout come from the designer.
                serialPort1.PortName = MenuForm.ComStr;
                serialPort1.Open();
                if (serialPort1.IsOpen)
                {
                    try
                    {
                        // Clearing both buffers drops bytes left over from earlier traffic, so the
                        // parser starts with an empty stream.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        // With the designer's 2500 ms interval, ConnectTimer_Tick sends a
                        // connection test every 2.5 s for as long as the form is open.
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        // A value of 0 selects Chinese text and any other value selects English.
                        // Channel items are added in order, so SelectedIndex 0..2 matches the
                        // channel numbers sent and received.
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            this.Text = "单相VI趋势图";
                            REC.Text = "未录制";
                            this.uichart.ChartAreas[0].AxisY.Title = "电压/V";
                            this.uichart.ChartAreas[0].AxisY2.Title = "电流/A";
                            this.thdchart.ChartAreas[0].AxisY.Title = "畸变率/%";
                            this.thdchart.ChartAreas[0].AxisY2.Title = "畸变率/%";
                            this.ChannelcomboBox.Items.Add("通道1");
                            this.ChannelcomboBox.Items.Add("通道2");
                            this.ChannelcomboBox.Items.Add("通道3");
                        }
                        else
                        {
                            this.Text = "Single-phase VI Trend";
                            REC.Text = "Rec";
                            this.uichart.ChartAreas[0].AxisY.Title = "Voltage/V";
                            this.uichart.ChartAreas[0].AxisY2.Title = "Current/A";
                            this.thdchart.ChartAreas[0].AxisY.Title = "畸变率/%";
                            this.thdchart.ChartAreas[0].AxisY2.Title = "畸变率/%";
                            this.ChannelcomboBox.Items.Add("CH1");
                            this.ChannelcomboBox.Items.Add("CH2");
                            this.ChannelcomboBox.Items.Add("CH3");
                        }
                    }
                    catch (Exception ex)
                    {
                        // Runs the same shutdown as ReturnToMenu, but without sending the back
                        // command.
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
        /// These fields are shared across DataReceived calls. Com_fillidx is the next write
        /// position, framelength is the declared frame length once four bytes are in, and bFilling
        /// turns true after both header bytes match.
        /// </summary>
        public short framelength = 0;
        public bool bFilling = false;
        public short Com_fillidx = 0;
        public Byte[] Com_dataframe = new Byte[1024];
        /// <summary>
        /// Replaced by VOLMIN and CURMIN from each valid 15-byte frame.
        /// </summary>
        public double ADE9000_VOLMIN = 2;
        public double ADE9000_CURMIN = 8;
        public bool first = false;

        /// <summary>
        /// REC_Click toggles this between 0 and 1 and sends the new value with command 0x604B; 1
        /// goes with the recording button text.
        /// </summary>
        public byte recflag = 0;
        /// <summary>
        /// If BackCmd throws, the error flag is set but shutdown still goes on, so the timer is
        /// stopped and the form disposed either way.
        /// </summary>
        void ReturnToMenu(object a, EventArgs b)
        {
            try
            {
                MenuForm.BackCmd(serialPort1);
            }
            catch (Exception ex)
            {
                MenuForm.ChildFormErrorFlag = true;
            }
            ConnectTimer.Stop();
            ConnectTimer.Enabled = false;
            MenuForm.MenuFormFlag = true;
            this.Dispose();

        }

        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes starting at offset into unmanaged memory, then reads
        /// them back as the struct, so floats are taken in the machine's byte order. It returns
        /// null only when the array is shorter than the struct. Example: _24Bytes_union at offset 4
        /// reads frame bytes 4 to 27.
        /// </summary>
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
            //将byte数组拷贝到分配好的内存空间
            Marshal.Copy(bytes, offset, structPtr, size);
            //将内存空间转换为目标结构体
            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);
            //返回结构体
            return obj;
        }

        /// <summary>
        /// This is the payload of a 15-byte frame: 4 bytes of header and length, these 10 bytes,
        /// then 1 final byte (4 + 10 + 1 = 15).
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 10, Pack = 1)]
        public struct _10Bytes_union
        {
            [MarshalAs(UnmanagedType.R4)]//浮点数
            [FieldOffset(0)]
            public float VOLMIN;

            [MarshalAs(UnmanagedType.R4)]//浮点数
            [FieldOffset(4)]
            public float CURMIN;

            [MarshalAs(UnmanagedType.U1)]
            [FieldOffset(8)]
            public byte Channel_1P;

            [MarshalAs(UnmanagedType.U1)]
            [FieldOffset(9)]
            public byte TendencyTU;

        };

        /// <summary>
        /// This is the payload of a 29-byte frame (4 + 24 + 1); the two current fields are divided
        /// by 1000 before they are plotted.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 24, Pack = 1)]
        public struct _24Bytes_union
        {
            [MarshalAs(UnmanagedType.R4)]//浮点数
            [FieldOffset(0)]
            public float V;

            [MarshalAs(UnmanagedType.R4)]//浮点数
            [FieldOffset(4)]
            public float I_ma;

            [MarshalAs(UnmanagedType.R4)]//浮点数
            [FieldOffset(8)]
            public float In;

            [MarshalAs(UnmanagedType.R4)]//浮点数
            [FieldOffset(12)]
            public float thdv;

            [MarshalAs(UnmanagedType.R4)]//浮点数
            [FieldOffset(16)]
            public float thdi;

            [MarshalAs(UnmanagedType.R4)]//浮点数
            [FieldOffset(20)]
            public float temperature;

        };

        /// <summary>
        /// This is the payload of a 7-byte frame (4 + 2 + 1), shown on Reclabel as whole seconds.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 2, Pack = 1)]
        public struct _2Bytes_union
        {
            [MarshalAs(UnmanagedType.U2)]
            [FieldOffset(0)]
            public ushort RecDuration;

        };


        /// <summary>
        /// Fires only when a header byte restarted this timer and no complete frame followed within
        /// its interval. It drops the partial frame so that the next 0x7C starts a fresh header
        /// search.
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
        /// If the test write throws, for example on the 200 ms write timeout or a closed port, the
        /// port is closed and the form shuts itself down.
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
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }

        }

        /// <summary>
        /// Frame layout: 0x7C, 0x00, then the length as a little-endian 16-bit count of the whole
        /// frame, then the payload, then one last byte; the CRC-8 over the whole frame must come
        /// out as 0.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Only the bytes present when the event fires are read; the rest of a frame comes in
            // later events and carries on from the saved parser state.
            int n = serialPort1.BytesToRead;
            byte ByteReceived;
            byte FrameCRC8;
            // As the 16-bit value 0x007C, its low byte 0x7C is the first header byte and its high
            // byte 0x00 the second.
            UInt16 FrameHeader = 0x7c;
            try
            {
                for (int i = 0; i < n; i++)
                {
                    if (serialPort1.IsOpen == false)
                        break;
                    ByteReceived = (byte)serialPort1.ReadByte();
                    if (bFilling == false)
                    {
                        // Header search: index 0 takes only 0x7C and index 1 takes only 0x00; any
                        // other byte resets the index to 0. Each accepted header byte restarts
                        // ComRcvTimer on the UI thread, which starts the timeout for a partial
                        // frame.
                        if ((ByteReceived == (byte)(FrameHeader) && Com_fillidx == 0))
                        {
                            Com_dataframe[Com_fillidx++] = ByteReceived;
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if ((ByteReceived == (byte)(FrameHeader >> 8)) && (Com_fillidx == 1))
                        {
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = ByteReceived;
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
                        Com_dataframe[Com_fillidx] = ByteReceived;
                        Com_fillidx++;
                        // The length is read once the fourth byte arrives: bytes 2 and 3 holding
                        // 0x1D and 0x00 give 29. Until then framelength is 0 while Com_fillidx is
                        // at least 3, so the completion test cannot match.
                        if (Com_fillidx == 4)
                            framelength = (short)(Com_dataframe[2] | Com_dataframe[3] << 8);
                        if (framelength == Com_fillidx)
                        {
                            // The frame is complete, so the timeout is cancelled on the UI thread.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // The CRC covers the full length, final byte included; any nonzero
                            // result drops the frame without notice.
                            FrameCRC8 = CRC_8.CRC8(Com_dataframe, framelength);
                            if (FrameCRC8 == 0)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The frame length alone picks the payload type; a valid frame of
                                // any other length is ignored.
                                switch (framelength)
                                {
                                    case 15:
                                        {
                                            // DataReceived runs on a worker thread.
                                            // MenuForm.PostToUi runs the delegate on the UI thread
                                            // without waiting, so the delegate reads its own copy
                                            // of the frame while Com_dataframe takes the next one.
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                // Offset 4 skips the two header bytes and the two
                                                // length bytes.
                                                object obj = BytesTOStruct(frame, typeof(_10Bytes_union), 4);
                                                _10Bytes_union _10Bytes = (_10Bytes_union)obj;
                                                ADE9000_VOLMIN = _10Bytes.VOLMIN;
                                                ADE9000_CURMIN = _10Bytes.CURMIN;
                                                // Values outside 0..1 for TendencyTU or 0..2 for
                                                // Channel_1P leave the text unchanged. Setting Text
                                                // from code does not raise SelectionChangeCommitted,
                                                // so nothing is sent back to the device.
                                                switch (_10Bytes.TendencyTU)
                                                {
                                                    case 0:
                                                        this.TbasecomboBox.Text = "10T";
                                                        break;
                                                    case 1:
                                                        this.TbasecomboBox.Text = "Sec";
                                                        break;
                                                }
                                                switch (_10Bytes.Channel_1P)
                                                {
                                                    case 0:
                                                        if (MenuForm.CHINESEorENGLISH == 0) this.ChannelcomboBox.Text = "通道1"; else this.ChannelcomboBox.Text = "CH1";
                                                        break;
                                                    case 1:
                                                        if (MenuForm.CHINESEorENGLISH == 0) this.ChannelcomboBox.Text = "通道2"; else this.ChannelcomboBox.Text = "CH2";
                                                        break;
                                                    case 2:
                                                        if (MenuForm.CHINESEorENGLISH == 0) this.ChannelcomboBox.Text = "通道3"; else this.ChannelcomboBox.Text = "CH3";
                                                        break;
                                                }
                                            }
                                            )
                                        );
                                            break;
                                        }
                                    case 7:
                                        {
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                object obj = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                                _2Bytes_union _2Bytes = (_2Bytes_union)obj;
                                                Reclabel.Text = _2Bytes.RecDuration.ToString() + "s";
                                            }
                                            )
                                        );
                                            break;
                                        }
                                    case 29:
                                        {
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                object obj = BytesTOStruct(frame, typeof(_24Bytes_union), 4);
                                                _24Bytes_union _24Bytes = (_24Bytes_union)obj;
                                                // Each X is minus the point count before the add, so
                                                // points fall at 0, -1, -2 and so on; the X axis is
                                                // hidden. Currents are divided by 1000 for the
                                                // secondary axis titled in amps.
                                                uichart.Series[0].Points.AddXY(-uichart.Series[0].Points.Count, _24Bytes.V);
                                                uichart.Series[1].Points.AddXY(-uichart.Series[1].Points.Count, _24Bytes.I_ma / 1000);
                                                uichart.Series[2].Points.AddXY(-uichart.Series[2].Points.Count, _24Bytes.In / 1000);
                                                thdchart.Series[0].Points.AddXY(-thdchart.Series[0].Points.Count, _24Bytes.thdv);
                                                thdchart.Series[1].Points.AddXY(-thdchart.Series[1].Points.Count, _24Bytes.thdi);
                                                // For example, 36.456 is shown as "36.46℃", and
                                                // 1234.5 as "1,234.50℃".
                                                templabel.Text = string.Format("{0:#,##0.00}", Convert.ToDouble(_24Bytes.temperature)) + "℃";
                                            }
                                            )
                                        );
                                            break;
                                        }
                                }
                            }
                            // The reset runs after every complete frame, whatever its CRC result
                            // or type.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }

                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a read on a closed port, drops the partial frame; the
                // next byte begins a header search.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }

        /// <summary>
        /// Because this handler already runs on the UI thread, Invoke runs ReturnToMenu
        /// synchronously before the form finishes closing.
        /// </summary>
        private void OnePhaseTRENDForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke(new EventHandler(ReturnToMenu));
        }

        private void REC_Click(object sender, EventArgs e)
        {
            try
            {
                if (recflag == 0)
                {
                    recflag = 1;
                    // The command goes out before the UI changes, so if it throws, the catch shuts
                    // the form down and the button text stays as it was. While recording, the
                    // channel and time-base boxes are disabled so that neither can change
                    // mid-recording.
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);
                    this.Invoke(new EventHandler(delegate
                    {
                        if (MenuForm.CHINESEorENGLISH == 0) REC.Text = "录制中"; else REC.Text = "Recing";
                        this.ChannelcomboBox.Enabled = false;
                        this.TbasecomboBox.Enabled = false;
                    }));
                }
                else
                {
                    recflag = 0;
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);
                    this.Invoke(new EventHandler(delegate
                    {
                        if (MenuForm.CHINESEorENGLISH == 0) REC.Text = "未录制"; else REC.Text = "Rec";
                        this.ChannelcomboBox.Enabled = true;
                        this.TbasecomboBox.Enabled = true;
                    }));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex);
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }

        /// <summary>
        /// Clearing all five series restarts the trend, so points from different channels never
        /// share a chart. SelectedIndex 0..2 is sent with command 0x5704.
        /// </summary>
        private void ChannelcomboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            uichart.Series[0].Points.Clear();
            uichart.Series[1].Points.Clear();
            uichart.Series[2].Points.Clear();
            thdchart.Series[0].Points.Clear();
            thdchart.Series[1].Points.Clear();
            MenuForm.ClickBtnCmd(0x5704, (byte)ChannelcomboBox.SelectedIndex, serialPort1);
        }

        /// <summary>
        /// Same as the channel handler, but with command 0x50A0; index 0 is "10T" and index 1 is
        /// "Sec", matching the TendencyTU values decoded from 15-byte frames.
        /// </summary>
        private void TbasecomboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            uichart.Series[0].Points.Clear();
            uichart.Series[1].Points.Clear();
            uichart.Series[2].Points.Clear();
            thdchart.Series[0].Points.Clear();
            thdchart.Series[1].Points.Clear();
            MenuForm.ClickBtnCmd(0x50A0, (byte)TbasecomboBox.SelectedIndex, serialPort1);
        }
    }
}
