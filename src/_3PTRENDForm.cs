/*
 * Talks to a measuring device over the serial port whose name MenuForm.ComStr supplies, and shows
 * its three voltage and four current trend values on a chart. The constructor opens the port and
 * starts a 2500 ms keep-alive timer. serialPort1_DataReceived runs on a worker thread and
 * assembles frames that start with 0x60 0x00, using Com_dataframe, Com_fillidx, framelength and
 * bFilling; ComRcvTimer_Tick also resets those fields. Each frame that passes the CRC is copied
 * and handed to the UI thread, which unpacks its payload with BytesTOStruct and updates
 * checkboxes, the title, the record label or the chart. Button, combo box and checkbox clicks send
 * commands back through MenuForm.ClickBtnCmd.
 */
using System;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using ScottPlot;

namespace DALMETRA
{
    public partial class _3PTRENDForm : Form
    {
        public _3PTRENDForm()
        {
            // InitializeComponent below creates the real container, so components is only null
            // until that call.
            this.components = null;
            ADE9000_VOLMIN = 2.0;
            ADE9000_CURMIN = 8.0;
            this.first = false;
            this.recflag = 0;
            // The serial port, timers and controls exist only after this call, so every step after
            // it depends on it.
            InitializeComponent();
            //port disconnect?
            if (serialPort1.IsOpen == false)
            {
                // If the open fails, the form flags the error to MenuForm and disposes itself, so
                // the IsOpen check below is false and nothing else runs.
                try
                {
                    serialPort1.PortName = MenuForm.ComStr;
                    serialPort1.Open();
                }
                catch (Exception ex)
                {
                    MenuForm.ChildFormErrorFlag = true;
                    ConnectTimer.Stop();       //stop connect timer
                    ConnectTimer.Enabled = false;
                    MenuForm.MenuFormFlag = true;
                    this.Dispose();
                }
                if (serialPort1.IsOpen == true) //open success
                {
                    try
                    {
                        // Clear for sure
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();

                        // From here on, ConnectTimer_Tick sends a test command every 2500 ms for
                        // as long as the form is alive.
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();

                        // A value of 0 selects the Chinese texts and any other value selects
                        // English; the wiring-type suffix is appended later, when the setup frame
                        // arrives.
                        if (MenuForm.CHINESEorENGLISH == 0)//chinese
                        {
                            this.Text = "三相VI趋势图-";
                            REC.Text = "未录制";
                            chart1.ChartAreas[0].AxisY.Title = "电压/V";
                            chart1.ChartAreas[0].AxisY2.Title = "电流/A";
                        }
                        else
                        {
                            this.Text = "Three-phase VI Trend-";
                            REC.Text = "Rec";
                            chart1.ChartAreas[0].AxisY.Title = "Voltage/V";
                            chart1.ChartAreas[0].AxisY2.Title = "Current/A";
                        }
                    }
                    catch (Exception ex)
                    {
                        MenuForm.ChildFormErrorFlag = true;
                        ConnectTimer.Stop();       //stop connect timer
                        ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        this.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Parser state shared by the receive handler and ComRcvTimer_Tick: bFilling turns true
        /// after the two header bytes, Com_fillidx is the next write position, and framelength
        /// stays 0 until four bytes have arrived.
        /// </summary>
        public bool bFilling;
        public short framelength;
        public short Com_fillidx;
        /// <summary>
        /// Holds one frame at a time. Header bytes 0 and 1, little-endian length in bytes 2 and 3,
        /// payload from byte 4, and a checksum byte last.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024];
        /// <summary>
        /// Defaults that the setup frame (length 22) replaces with the device's VOLMIN and CURMIN.
        /// </summary>
        public double ADE9000_VOLMIN;
        public double ADE9000_CURMIN;

        public bool first;
        /// <summary>
        /// 0 means not recording and 1 means recording; REC_Click toggles it and sends the new
        /// value to the device.
        /// </summary>
        public byte recflag;

        //data rev operate
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            // With Pack = 1 there is no padding, so the sizes are 17 bytes for _17Bytes_union (two
            // floats plus nine bytes), 28 for _28Bytes_union (seven floats) and 2 for
            // _2Bytes_union.
            int size = Marshal.SizeOf(type);
            // Only the whole array length is compared against size, not length minus offset; a
            // null result cannot be cast to the struct types the callers use.
            if (size > bytes.Length)                                //if byte data less than struct size
            {
                return null;
            }
            else
            {
                // The bytes are copied into unmanaged memory, marshalled into a new struct object
                // and the memory is freed, so the returned object does not refer to the array.
                IntPtr structPtr = Marshal.AllocHGlobal(size);      //alloc memory
                Marshal.Copy(bytes, offset, structPtr, size);       //bytes[]->MemStruct
                object obj = Marshal.PtrToStructure(structPtr, type);//MemStruct-> Obj
                Marshal.FreeHGlobal(structPtr);                     //release MemStruct
                return obj;                                         //convert success
            }
        }

        /// <summary>
        /// Fires if a frame has started but has not finished before the interval, which stays at
        /// the Windows Forms default because the designer does not set it; the partial frame is
        /// dropped and parsing waits for a new 0x60.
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
        /// Any exception from the keep-alive command counts as a lost connection: the port is
        /// closed, MenuForm is flagged, and the form disposes itself.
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
                ConnectTimer.Stop();       //stop connect timer
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Only the bytes already buffered when the event fires are read; the parser state
            // lives in fields, so a frame can be split across several events.
            Int32 length = serialPort1.BytesToRead;
            byte Com_readbuff;
            byte CRCValue;
            // The header is the low byte 0x60 followed by the high byte 0x00, which is FrameTagW
            // shifted right by 8.
            ushort FrameTagW = 0x60;

            try
            {
                for (int i = 0; i < length; i++)
                {
                    // Stops reading if the port is closed in the middle of the loop, for example
                    // by ConnectTimer_Tick or REC_Click.
                    if (!serialPort1.IsOpen) break;
                    Com_readbuff = (byte)serialPort1.ReadByte();

                    // Header phase: byte 0 must be 0x60 and byte 1 must be 0x00. Any other byte
                    // sets Com_fillidx back to 0, so the search starts again.
                    if (bFilling == false)
                    {
                        if ((Com_readbuff == (byte)(FrameTagW)) && (Com_fillidx == 0))
                        {
                            Com_dataframe[Com_fillidx++] = Com_readbuff;

                            //every byte received reset timer
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if ((Com_readbuff == (byte)(FrameTagW >> 8)) && (Com_fillidx == 1))
                        {
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = Com_readbuff;

                            //every byte received reset timer
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else
                        {
                            Com_fillidx = 0;
                        }
                    }
                    else
                    {
                        // Body phase: each byte is stored at Com_fillidx, and the frame is
                        // complete once the count equals the declared length.
                        Com_dataframe[Com_fillidx] = Com_readbuff;
                        Com_fillidx++;

                        if (Com_fillidx == 4)
                        {
                            // Little-endian length: bytes 0x21 0x00 in positions 2 and 3 give 33.
                            // The length counts the whole frame, header and checksum included.
                            // Until four bytes have arrived, framelength is 0 and cannot equal
                            // Com_fillidx, which is at least 3 here.
                            framelength = (short)(Com_dataframe[3 - 1] | (Com_dataframe[4 - 1] << 8));
                        }
                        if (framelength == Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // The frame is accepted only when CRC_8.CRC8 over all framelength
                            // bytes, trailing checksum included, returns 0; otherwise it is
                            // silently discarded and the parser resets below.
                            CRCValue = CRC_8.CRC8(Com_dataframe, framelength);
                            if (CRCValue == 0)
                            {
                                // The delegates run later on the UI thread, so they work on this
                                // clone while Com_dataframe is refilled by later bytes.
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The frame type is known only from its length: 4 header bytes,
                                // the payload and 1 checksum byte. So 4 + 17 + 1 = 22 is setup, 4
                                // + 2 + 1 = 7 is the record time, and 4 + 28 + 1 = 33 is a trend
                                // sample. Other lengths are ignored.
                                switch (framelength)
                                {
                                    case 22://setup param
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            object pbytes = BytesTOStruct(frame, typeof(_17Bytes_union), 4);//byte[] convert to struct
                                            _17Bytes_union rpbytes = (_17Bytes_union)pbytes;
                                            ADE9000_VOLMIN = rpbytes.VOLMIN;
                                            ADE9000_CURMIN = rpbytes.CURMIN;

                                            // Setting Checked from code does not raise Click, so
                                            // these updates do not send the channel commands back
                                            // to the device.
                                            if (rpbytes.Tendency_3P_U1 == 1) U1Channel.Checked = true;
                                            else U1Channel.Checked = false;
                                            if (rpbytes.Tendency_3P_U2 == 1) U2Channel.Checked = true;
                                            else U2Channel.Checked = false;
                                            if (rpbytes.Tendency_3P_U3 == 1) U3Channel.Checked = true;
                                            else U3Channel.Checked = false;
                                            if (rpbytes.Tendency_3P_I1 == 1) I1Channel.Checked = true;
                                            else I1Channel.Checked = false;
                                            if (rpbytes.Tendency_3P_I2 == 1) I2Channel.Checked = true;
                                            else I2Channel.Checked = false;
                                            if (rpbytes.Tendency_3P_I3 == 1) I3Channel.Checked = true;
                                            else I3Channel.Checked = false;
                                            if (rpbytes.Tendency_3P_In == 1) INChannel.Checked = true;
                                            else INChannel.Checked = false;

                                            // Setting Text on a DropDownList combo selects the
                                            // matching item; SelectionChangeCommitted fires only
                                            // for user changes, so this does not clear the chart
                                            // or send a command. Values other than 0 and 1 leave
                                            // the selection unchanged.
                                            switch (rpbytes.TendencyTU)
                                            {
                                                case 0:
                                                    comboBox1.Text = "10T";
                                                    break;
                                                case 1:
                                                    comboBox1.Text = "Sec";
                                                    break;
                                            }

                                            // WCType 2 shows the 4-wire title and 3 or 4 show the
                                            // 3-wire title; any other value keeps the current
                                            // title.
                                            switch (rpbytes.WCType)
                                            {
                                                case 2:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        this.Text = "三相VI趋势图-四线";
                                                    else
                                                        this.Text = "Three-phase VI Trend-4 wire";
                                                    break;
                                                case 3:
                                                case 4:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        this.Text = "三相VI趋势图-三线";
                                                    else
                                                        this.Text = "Three-phase VI Trend-3 wire";
                                                    break;
                                                default:
                                                    break;
                                            }
                                        }));
                                        break;
                                    case 7://REC time
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            object pbytes = BytesTOStruct(frame, typeof(_2Bytes_union), 4);//byte[] convert to struct
                                            _2Bytes_union rpbytes = (_2Bytes_union)pbytes;
                                            // RecDuration is an unsigned 16-bit count of seconds,
                                            // so the label shows between 0s and 65535s.
                                            Reclabel.Text = rpbytes.RecDuration.ToString() + "s";
                                        }));
                                        break;
                                    case 33://tendency 3P param
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            object pbytes = BytesTOStruct(frame, typeof(_28Bytes_union), 4);//byte[] convert to struct
                                            _28Bytes_union rpbytes = (_28Bytes_union)pbytes;

                                            // The X value is minus the number of points already in
                                            // that series, so successive samples sit at 0, -1, -2
                                            // and so on. Only channels whose checkbox is ticked
                                            // get a point, so series can differ in length.
                                            if (U1Channel.Checked) this.chart1.Series["U1"].Points.AddXY(-chart1.Series["U1"].Points.Count, rpbytes.V[0]);
                                            if (U2Channel.Checked) this.chart1.Series["U2"].Points.AddXY(-chart1.Series["U2"].Points.Count, rpbytes.V[1]);
                                            if (U3Channel.Checked) this.chart1.Series["U3"].Points.AddXY(-chart1.Series["U3"].Points.Count, rpbytes.V[2]);
                                            // I_ma is a float, so dividing by 1000 converts
                                            // milliamps to amps without truncation: 1500 becomes
                                            // 1.5.
                                            if (I1Channel.Checked) this.chart1.Series["I1"].Points.AddXY(-chart1.Series["I1"].Points.Count, (float)(rpbytes.I_ma[0] / 1000));
                                            if (I2Channel.Checked) this.chart1.Series["I2"].Points.AddXY(-chart1.Series["I2"].Points.Count, (float)(rpbytes.I_ma[1] / 1000));
                                            if (I3Channel.Checked) this.chart1.Series["I3"].Points.AddXY(-chart1.Series["I3"].Points.Count, (float)(rpbytes.I_ma[2] / 1000));
                                            if (INChannel.Checked) this.chart1.Series["In"].Points.AddXY(-chart1.Series["In"].Points.Count, (float)(rpbytes.I_ma[3] / 1000));
                                        }));
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // Reset after every complete frame, whether its CRC passed or not, so
                            // the next 0x60 starts a new frame.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any exception while reading or storing bytes, including one from an index
                // outside Com_dataframe, drops the partial frame and resets the parser.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }

        private void _3PTRENDForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The return command is attempted first; if it fails only the error flag is set, and
            // the timer stop, the MenuForm flag and Dispose still run.
            this.Invoke(new EventHandler(delegate
            {
                try
                {
                    MenuForm.BackCmd(serialPort1);
                }
                catch (Exception ex)
                {
                    MenuForm.ChildFormErrorFlag = true;
                }
                ConnectTimer.Stop();       //stop connect timer
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }));
        }
        private void REC_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click flips recflag and sends command 0x604B with the new value. The combo
                // box is disabled while recording and enabled again when recording stops.
                if (recflag == 0)
                {
                    recflag = 1;
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);

                    this.Invoke(new EventHandler(delegate
                    {
                        if (MenuForm.CHINESEorENGLISH == 0)//chinese
                            REC.Text = "录制中";
                        else
                            REC.Text = "Recing";
                        comboBox1.Enabled = false;//tendency range cannot be configured
                    }));
                }
                else
                {
                    recflag = 0;
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);

                    this.Invoke(new EventHandler(delegate
                    {
                        if (MenuForm.CHINESEorENGLISH == 0)//chinese
                            REC.Text = "未录制";
                        else
                            REC.Text = "Rec";
                        comboBox1.Enabled = true;//tendency range can be configured
                    }));
                }
            }
            catch (Exception ex)
            {
                // A failed send is handled as a lost connection, the same way as in
                // ConnectTimer_Tick.
                Console.WriteLine(ex.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();       //stop connect timer
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }
        /// <summary>
        /// Points from the old time unit are cleared before command 0x50A0 sends the selected
        /// index: 0 for "10T", 1 for "Sec".
        /// </summary>
        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            chart1.Series["U1"].Points.Clear();
            chart1.Series["U2"].Points.Clear();
            chart1.Series["U3"].Points.Clear();
            chart1.Series["I1"].Points.Clear();
            chart1.Series["I2"].Points.Clear();
            chart1.Series["I3"].Points.Clear();
            chart1.Series["In"].Points.Clear();

            MenuForm.ClickBtnCmd(0x50A0, (byte)comboBox1.SelectedIndex, serialPort1);
        }

        /// <summary>
        /// When Click fires, Checked already holds the new state. This sends command 0x7740 with 1
        /// for ticked or 0 for unticked; the other channel handlers follow the same pattern with
        /// their own codes.
        /// </summary>
        private void U1Channel_Click(object sender, EventArgs e)
        {
            if (U1Channel.Checked)
            {
                MenuForm.ClickBtnCmd(0x7740, 0x01, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7740, 0x00, serialPort1);
            }
        }

        private void U2Channel_Click(object sender, EventArgs e)
        {
            if (U2Channel.Checked)
            {
                MenuForm.ClickBtnCmd(0x7741, 0x01, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7741, 0x00, serialPort1);
            }
        }

        private void U3Channel_Click(object sender, EventArgs e)
        {
            if (U3Channel.Checked)
            {
                MenuForm.ClickBtnCmd(0x7742, 0x01, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7742, 0x00, serialPort1);
            }
        }

        private void I1Channel_Click(object sender, EventArgs e)
        {
            if (I1Channel.Checked)
            {
                MenuForm.ClickBtnCmd(0x7743, 0x01, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7743, 0x00, serialPort1);
            }
        }

        private void I2Channel_Click(object sender, EventArgs e)
        {
            if (I2Channel.Checked)
            {
                MenuForm.ClickBtnCmd(0x7744, 0x01, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7744, 0x00, serialPort1);
            }
        }

        private void I3Channel_Click(object sender, EventArgs e)
        {
            if (I3Channel.Checked)
            {
                MenuForm.ClickBtnCmd(0x7745, 0x01, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7745, 0x00, serialPort1);
            }
        }

        private void INChannel_Click(object sender, EventArgs e)
        {
            if (INChannel.Checked)
            {
                // This channel uses code 0x7546, unlike the 0x7740 to 0x7745 sequence used by the
                // other six channels.
                MenuForm.ClickBtnCmd(0x7546, 0x01, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0x7546, 0x00, serialPort1);
            }
        }



        /// <summary>
        /// Pack = 1 keeps the fields byte-aligned, so they map directly onto the setup frame's
        /// payload, starting at frame offset 4.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _17Bytes_union//com data
        {
            public float VOLMIN, CURMIN;
            public byte Tendency_3P_U1, Tendency_3P_U2, Tendency_3P_U3, Tendency_3P_I1, Tendency_3P_I2, Tendency_3P_I3;
            public byte Tendency_3P_In, TendencyTU, WCType;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _28Bytes_union//com data
        {
            /// <summary>
            /// ByValArray with SizeConst makes the marshaller read exactly 3 voltage floats
            /// followed by 4 current floats, in milliamps, inline from the payload.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] V;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.R4)]
            public float[] I_ma;
        }
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _2Bytes_union//com data
        {
            public ushort RecDuration;
        }
    }
}
