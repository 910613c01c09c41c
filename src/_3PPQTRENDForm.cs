/*
 * Shows a live three-phase power trend from a device on a serial port and sends the user's
 * channel, time-unit and record choices back to it. The constructor opens the port named by
 * MenuForm.ComStr and starts ConnectTimer, which sends a connection test every 2.5 s.
 * serialPort1_DataReceived builds frames byte by byte into Com_dataframe on the port's worker
 * thread, with bFilling, Com_fillidx and framelength as shared parser state. ComRcvTimer clears
 * that state if a frame stalls. Each frame that passes the CRC check is decoded by BytesTOStruct
 * on the UI thread through MenuForm.PostToUi, by its total length: 22 for settings, 7 for record
 * time, 33 for a sample. Every failure path and FormClosing set MenuForm.ChildFormErrorFlag or
 * MenuFormFlag and dispose the form.
 */
using System;
using System.Collections.Generic;

using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;


using System.Windows.Forms;



namespace DALMETRA
{
    public class _3PPQTRENDForm : Form
    {
        /// <summary>
        /// Payload of the 22-byte frame, decoded from offset 4. With Pack = 1 the fields take
        /// exactly 17 bytes (two 4-byte floats then nine bytes), so the layout must match the
        /// device byte for byte. Each Tendency byte equal to 0x01 checks the matching channel box.
        /// TendencyTU picks the combo text, and WCType picks the wiring suffix of the title.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _17Bytes_union
        {
            public float VOLMIN;
            public float CURMIN;
            public byte Tendency_3P_P1;
            public byte Tendency_3P_P2;
            public byte Tendency_3P_P3;
            public byte Tendency_3P_Q1;
            public byte Tendency_3P_Q2;
            public byte Tendency_3P_Q3;
            public byte Tendency_3P_S;
            public byte TendencyTU;
            public byte WCType;
        }


        /// <summary>
        /// Payload of the 33-byte sample frame: three P floats, three Q floats and one S float, 28
        /// bytes in all with Pack = 1. The ByValArray size of 3 makes the marshaller fill each
        /// array inline from the bytes instead of reading a pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _28Bytes_union
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] P;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] Q;
            /// <summary>
            /// S feeds series 6, which is drawn against the secondary Y axis.
            /// </summary>
            public float S;
        }

        /// <summary>
        /// Payload of the 7-byte frame: the record duration in seconds, shown in Reclabel with an
        /// "s" suffix.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _2Bytes_union
        {
 
            public ushort RecDuration;
        }


        /// <summary>
        /// Total frame length read from bytes 2 and 3 once four bytes are in. It stays 0 until
        /// then, so the completion test cannot match early.
        /// </summary>
        public short framelength;

        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private CheckBox SChannel;
        private CheckBox Q3Channel;
        private CheckBox Q2Channel;
        private CheckBox Q1Channel;
        private CheckBox P3Channel;
        private CheckBox P2Channel;
        private CheckBox P1Channel;
        private Label Reclabel;
        private Button REC;
        private ComboBox comboBox1;
        /// <summary>
        /// Watchdog for a frame in progress. It is restarted as each header byte arrives and
        /// stopped when a frame completes. If it ticks first, the parser is reset. Its interval is
        /// left at the Windows Forms default.
        /// </summary>
        private Timer ComRcvTimer;
        /// <summary>
        /// Ticks every 2500 ms while the form is open and sends the connection test. It is stopped
        /// on every error and close path.
        /// </summary>
        private Timer ConnectTimer;
        private System.IO.Ports.SerialPort serialPort1;



        /// <summary>
        /// Sets the parser defaults, builds the controls and opens the port. If Open throws, the
        /// error flags are set and the form disposes itself before any timer starts. Only after the
        /// port is open are the buffers cleared, the keep-alive started and the language-specific
        /// texts applied.
        /// </summary>
        public _3PPQTRENDForm()
        {
            bFilling = false;
            Com_fillidx = 0;
            Com_dataframe = new byte[1024];
            ADE9000_VOLMIN = 2;
            ADE9000_CURMIN = 8;
            first = false;
            recflag = 0;
            components = null;
            InitializeComponent();
            if(!this.serialPort1.IsOpen)
            {
                try
                {
                    this.serialPort1.PortName = MenuForm.ComStr;
                    this.serialPort1.Open();
                }
                catch (Exception)
                {
                    MenuForm.ChildFormErrorFlag = true;
                    MenuForm.MenuFormFlag = true;
                    this.Dispose();
                    return;
                }
                if(this.serialPort1.IsOpen)
                {
                    try
                    {
                        // Stale bytes are cleared before the keep-alive starts, so the first frame
                        // parsed comes from the new session.
                        this.serialPort1.DiscardOutBuffer();
                        this.serialPort1.DiscardInBuffer();
                        this.ConnectTimer.Enabled = true;
                        this.ConnectTimer.Start();
                        // A value of 0 selects the Chinese texts, and anything else selects
                        // English. These texts replace the "err/W" axis titles and the empty
                        // button text set in InitializeComponent.
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            this.Text = "三相功率趋势图-";
                            this.REC.Text = "未录制";
                            this.chart1.ChartAreas[0].AxisY.Title = "功率/W";
                            this.chart1.ChartAreas[0].AxisY2.Title = "功率/W";
                        }
                        else
                        {
                            this.Text = "Three-phase Power Trend-";
                            this.REC.Text = "Rec";
                            this.chart1.ChartAreas[0].AxisY.Title = "Power/W";
                            this.chart1.ChartAreas[0].AxisY2.Title = "Power/W";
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
        /// True once both header bytes have matched. After that, every byte is stored as frame
        /// content until the length is reached.
        /// </summary>
        public bool bFilling;
        /// <summary>
        /// Index of the next free slot in Com_dataframe. It also serves as the count of bytes
        /// received for the current frame.
        /// </summary>
        public short Com_fillidx;
        public byte[] Com_dataframe;
        public double ADE9000_VOLMIN;
        public double ADE9000_CURMIN;

        public bool first;
        /// <summary>
        /// Recording state, 0 or 1. REC_Click flips it and sends the new value to the device.
        /// </summary>
        public byte recflag;

        private IContainer components;

        /// <summary>
        /// Copies size bytes from bytes, starting at offset, into unmanaged memory and marshals
        /// them into a boxed struct of the given type. The result is null when the struct is larger
        /// than the whole array. Callers always pass offset 4, which skips the two header bytes and
        /// the two length bytes.
        /// </summary>
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            int size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }
            //Allocate structure memory space
            IntPtr structPtr = Marshal.AllocHGlobal(size);//Allocating byte arrays to unmanaged memory
            //Copy byte array to allocated space
            Marshal.Copy(bytes, offset, structPtr, size);
            // Convert to structure type
            object obj = Marshal.PtrToStructure(structPtr, type);
            //Release allocated memory space
            Marshal.FreeHGlobal(structPtr);//Release unmanaged memory space

            return obj;
        }



        /// <summary>
        /// Runs only if a frame has not completed before the watchdog interval ends. It drops the
        /// partial frame so the next 0x61 byte can start a new one.
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            this.Com_fillidx = 0;
            this.framelength = 0;
            this.bFilling = false;
            this.ComRcvTimer.Stop();//重置通讯定时器，避免数据错误
            this.ComRcvTimer.Enabled = false;
        }

        /// <summary>
        /// Keep-alive. Any exception from the test command closes the port, stops the timer, sets
        /// the error and menu flags and disposes the form.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception connectErr)
            {
                Console.WriteLine(connectErr.ToString());
                MenuForm.ChildFormErrorFlag = true;
                this.serialPort1.Close();
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }



        /// <summary>
        /// Reads only the byte count reported on entry. A frame cut off at the end of a call
        /// carries over through the shared fields to the next call. Frame layout: byte 0 is 0x61,
        /// byte 1 is 0x00, bytes 2 and 3 hold the total length, low byte first, then the payload
        /// follows. For example, bytes 0x16 and 0x00 give framelength 22: four header bytes, 17
        /// payload bytes and one more byte.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            int n = serialPort1.BytesToRead;
            byte rchar;
            byte ex;
            // The header bytes come from this value: the low byte is 0x61 and the high byte is
            // 0x00.
            ushort Com0_rcmd = 0x61;
            try
            {
                for (int i = 0; i < n; i++)
                {
                    if (!this.serialPort1.IsOpen)
                    {
                        break;
                    }
                    rchar = (byte)this.serialPort1.ReadByte();
                    if (!this.bFilling)
                    {
                        // The first header byte is accepted only into an empty buffer. Any other
                        // byte while unsynchronised falls to the final else and resets the index.
                        if ((rchar == (Com0_rcmd & 0xff)) && (this.Com_fillidx == 0))
                        {
                            this.Com_dataframe[this.Com_fillidx++] = rchar;
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Enabled = true;
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Start();
                            });
                        }
                        else if ((rchar == ((Com0_rcmd >> 8) & 0xff)) && (this.Com_fillidx == 1))
                        {
                            // The second byte has to be 0x00 right after the 0x61. Only then does
                            // the parser switch to collecting the rest of the frame.
                            this.bFilling = true;
                            this.Com_dataframe[this.Com_fillidx++] = rchar;
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Enabled = true;
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Start();
                            });
                        }
                        else
                        {
                            // Any mismatch throws away the header byte already matched, and the
                            // search starts over.
                            this.Com_fillidx = 0;
                        }
                    }
                    else
                    {
                        this.Com_dataframe[this.Com_fillidx] = rchar;
                        this.Com_fillidx++;
                        // With Com_fillidx at 4, bytes 2 and 3 are combined little-endian. For
                        // example, 0x21 and 0x00 give 33.
                        if (this.Com_fillidx == 4)
                            this.framelength = (short)(Com_dataframe[2] | Com_dataframe[3] << 8);

                        // This is checked after every stored byte. Before the length is known,
                        // framelength is 0 while Com_fillidx is at least 3, so it cannot match too
                        // soon.
                        if (this.framelength == this.Com_fillidx)//frame receive complete
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Enabled = false;
                            });

                            // The CRC is taken over all framelength bytes, and only a result of
                            // 0x00 lets the frame be decoded. A frame that fails is dropped
                            // silently, but the parser is still reset below.
                            ex = CRC_8.CRC8(this.Com_dataframe, this.framelength);
                            if (ex == 0x00)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The frame type is chosen by total length alone. A length other
                                // than 22, 7 or 33 passes the CRC step and is then ignored.
                                switch (this.framelength)
                                {
                                    case 22:
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            Object obj;
                                            _17Bytes_union _17Bytes;
                                            obj = BytesTOStruct(frame, typeof(_17Bytes_union), 4);
                                            _17Bytes = (_17Bytes_union)obj;

                                            // The device's minimums replace the constructor
                                            // defaults of 2 and 8.
                                            ADE9000_VOLMIN = _17Bytes.VOLMIN;
                                            ADE9000_CURMIN = _17Bytes.CURMIN;
                                            if (_17Bytes.Tendency_3P_P1 == 0x01)
                                                P1Channel.Checked = true;
                                            else
                                                P1Channel.Checked = false;

                                            if (_17Bytes.Tendency_3P_P2 == 0x01)
                                                P2Channel.Checked = true;
                                            else
                                                P2Channel.Checked = false;

                                            if (_17Bytes.Tendency_3P_P3 == 0x01)
                                                P3Channel.Checked = true;
                                            else
                                                P3Channel.Checked = false;

                                            if (_17Bytes.Tendency_3P_Q1 == 0x01)
                                                Q1Channel.Checked = true;
                                            else
                                                Q1Channel.Checked = false;

                                            if (_17Bytes.Tendency_3P_Q2 == 0x01)
                                                Q2Channel.Checked = true;
                                            else
                                                Q2Channel.Checked = false;

                                            if (_17Bytes.Tendency_3P_Q3 == 0x01)
                                                Q3Channel.Checked = true;
                                            else
                                                Q3Channel.Checked = false;
                                            SChannel.Checked = _17Bytes.Tendency_3P_S == 0x01;


                                            // Values 0 and 1 match the combo items "10T" and "Sec"
                                            // in order. Any other value leaves the combo text
                                            // unchanged.
                                            switch (_17Bytes.TendencyTU)
                                            {
                                                case 0:
                                                    comboBox1.Text = "10T";
                                                    break;
                                                case 1:
                                                    comboBox1.Text = "Sec";
                                                    break;
                                            }

                                            // A value of 2 sets a four-wire title, and 3 or 4 set
                                            // a three-wire title. Any other value keeps the
                                            // current title.
                                            switch (_17Bytes.WCType)
                                            {
                                                case 2:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        this.Text = "三相功率趋势图-四线";
                                                    else
                                                        this.Text = "Three-phase Power Trend-4 wire";
                                                    break;
                                                case 3:
                                                case 4:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        this.Text = "三相功率趋势图-三线";
                                                    else
                                                        this.Text = "Three-phase Power Trend-3 wire";
                                                    break;

                                            }

                                        }));
                                        break;
                                    // The total length of 7 is four header bytes, a two-byte
                                    // RecDuration and one trailing byte.
                                    case 7://2 Bytes
                                        {
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                _2Bytes_union _2Bytes;
                                                Object obj;

                                                obj = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                                _2Bytes = (_2Bytes_union)obj;
                                                Reclabel.Text = _2Bytes.RecDuration.ToString() + "s";

                                            }));
                                        }
                                        break;
                                    // The total length of 33 is four header bytes, 28 payload
                                    // bytes and one trailing byte.
                                    case 33://28 Bytes
                                        {
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                _28Bytes_union _28Bytes;
                                                Object obj;

                                                obj = BytesTOStruct(frame, typeof(_28Bytes_union), 4);
                                                _28Bytes = (_28Bytes_union)obj;
                                                // A point is added only to checked channels, and the
                                                // series indices 0 to 6 follow the order of series
                                                // in InitializeComponent. The X value is minus the
                                                // current point count, so a series gets X = 0, then
                                                // -1, then -2, and so on as samples arrive.
                                                if(P1Channel.Checked)
                                                    this.chart1.Series[0].Points.AddXY(-this.chart1.Series[0].Points.Count, _28Bytes.P[0]);
                                                if (P2Channel.Checked)
                                                    this.chart1.Series[1].Points.AddXY(-this.chart1.Series[1].Points.Count, _28Bytes.P[1]);
                                                if (P3Channel.Checked)
                                                    this.chart1.Series[2].Points.AddXY(-this.chart1.Series[2].Points.Count, _28Bytes.P[2]);
                                                if(Q1Channel.Checked)
                                                   this.chart1.Series[3].Points.AddXY(-this.chart1.Series[3].Points.Count, _28Bytes.Q[0]);
                                                if (Q2Channel.Checked)
                                                    this.chart1.Series[4].Points.AddXY(-this.chart1.Series[4].Points.Count, _28Bytes.Q[1]);
                                                if (Q3Channel.Checked)
                                                    this.chart1.Series[5].Points.AddXY(-this.chart1.Series[5].Points.Count, _28Bytes.Q[2]);
                                                if(SChannel.Checked)
                                                    this.chart1.Series[6].Points.AddXY(-this.chart1.Series[6].Points.Count, _28Bytes.S);
                                            }));
                                        }
                                        break;
                                }
                            }
                            // The parser is reset after every complete frame, valid or not, so the
                            // next byte is checked as a new 0x61 header.
                            this.Com_fillidx = 0;
                            this.framelength = 0;
                            this.bFilling = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, from the port or from storing a byte, clears the parser state so
                // decoding starts again at the next header.
                this.Com_fillidx = 0;
                this.framelength = 0;
                this.bFilling = false;
            }
        }

        /// <summary>
        /// The flag is flipped before the command is sent, so the device receives the state being
        /// entered. While recording, the combo is disabled so the time unit cannot change. If the
        /// command throws, the port is closed and the form disposes itself.
        /// </summary>
        private void REC_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.recflag == 0)
                {
                    this.recflag = 1;
                    MenuForm.ClickBtnCmd(24651, this.recflag, serialPort1);
                    this.Invoke(new EventHandler(delegate
                    {
                        if (MenuForm.CHINESEorENGLISH == 0)
                            this.REC.Text = "录制中";
                        else
                            this.REC.Text = "Recing";
                        this.comboBox1.Enabled = false;
                    }));
                }
                else
                {
                    this.recflag = 0;
                    MenuForm.ClickBtnCmd(24651, this.recflag, serialPort1);
                    this.Invoke(new EventHandler(delegate
                    {
                        if (MenuForm.CHINESEorENGLISH == 0)
                            this.REC.Text = "未录制";
                        else
                            this.REC.Text = "Rec";
                        this.comboBox1.Enabled = true;
                    }));
                }
            }
            catch (Exception errCmd)
            {
                Console.WriteLine(errCmd.ToString());
                MenuForm.ChildFormErrorFlag = true;
                this.serialPort1.Close();
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }

        /// <summary>
        /// The back command is sent first. Even if it throws, the keep-alive is stopped,
        /// MenuFormFlag is set and the form is disposed.
        /// </summary>
        private void _3PPQTRENDForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke(new EventHandler(delegate
            {
                try
                {
                    MenuForm.BackCmd(serialPort1);
                }
                catch (Exception) { MenuForm.ChildFormErrorFlag = true; }
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }));
        }

        /// <summary>
        /// All seven series are cleared, so samples taken in the old time unit are not mixed with
        /// new ones. The selected index, 0 for "10T" or 1 for "Sec", is then sent with command code
        /// 20640.
        /// </summary>
        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.chart1.Series[0].Points.Clear();
            this.chart1.Series[1].Points.Clear();
            this.chart1.Series[2].Points.Clear();
            this.chart1.Series[3].Points.Clear();
            this.chart1.Series[4].Points.Clear();
            this.chart1.Series[5].Points.Clear();
            this.chart1.Series[6].Points.Clear();

            MenuForm.ClickBtnCmd(20640, (byte)comboBox1.SelectedIndex, serialPort1);
        }

        /// <summary>
        /// Each channel handler sends its own command code with 1 when checked and 0 when
        /// unchecked. The checked state also decides which series the sample frames draw into.
        /// </summary>
        private void P1Channel_Click(object sender, EventArgs e)
        {
            if (this.P1Channel.Checked)
            {
                MenuForm.ClickBtnCmd(31296, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(31296, 0, serialPort1);
            }
        }

        private void P2Channel_Click(object sender, EventArgs e)
        {
            if (this.P2Channel.Checked)
            {
                MenuForm.ClickBtnCmd(31297, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(31297, 0, serialPort1);
            }
        }

        private void P3Channel_Click(object sender, EventArgs e)
        {
            if (this.P3Channel.Checked)
            {
                MenuForm.ClickBtnCmd(31298, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(31298, 0, serialPort1);
            }
        }

        private void Q1Channel_Click(object sender, EventArgs e)
        {
            if (this.Q1Channel.Checked)
            {
                MenuForm.ClickBtnCmd(31299, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(31299, 0, serialPort1);
            }
        }

        private void Q2Channel_Click(object sender, EventArgs e)
        {
            if (this.Q2Channel.Checked)
            {
                MenuForm.ClickBtnCmd(31300, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(31300, 0, serialPort1);
            }
        }

        private void Q3Channel_Click(object sender, EventArgs e)
        {
            if (this.Q3Channel.Checked)
            {
                MenuForm.ClickBtnCmd(31301, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(31301, 0, serialPort1);
            }
        }

        private void SChannel_Click(object sender, EventArgs e)
        {
            if (this.SChannel.Checked)
            {
                MenuForm.ClickBtnCmd(31302, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(31302, 0, serialPort1);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the chart with seven line series in the fixed order P1, P2, P3, Q1, Q2, Q3, ΣS.
        /// The sample handler and the combo handler address them by index 0 to 6, so reordering
        /// them would send data to the wrong trace. Only ΣS uses the secondary Y axis. The X axes
        /// are hidden, and the port runs at 115200 baud with a 200 ms write timeout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.SChannel = new System.Windows.Forms.CheckBox();
            this.Q3Channel = new System.Windows.Forms.CheckBox();
            this.Q2Channel = new System.Windows.Forms.CheckBox();
            this.Q1Channel = new System.Windows.Forms.CheckBox();
            this.P3Channel = new System.Windows.Forms.CheckBox();
            this.P2Channel = new System.Windows.Forms.CheckBox();
            this.P1Channel = new System.Windows.Forms.CheckBox();
            this.Reclabel = new System.Windows.Forms.Label();
            this.REC = new System.Windows.Forms.Button();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY.Title = "err/W";
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY2.Title = "err/W";
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(12, 46);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            series1.Legend = "Legend1";
            series1.Name = "P1";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Green;
            series2.Legend = "Legend1";
            series2.Name = "P2";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Red;
            series3.Legend = "Legend1";
            series3.Name = "P3";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Color = System.Drawing.Color.Yellow;
            series4.Legend = "Legend1";
            series4.Name = "Q1";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Color = System.Drawing.Color.Lime;
            series5.Legend = "Legend1";
            series5.Name = "Q2";
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Color = System.Drawing.Color.Magenta;
            series6.Legend = "Legend1";
            series6.Name = "Q3";
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.Color = System.Drawing.Color.Blue;
            series7.Legend = "Legend1";
            series7.Name = "ΣS";
            series7.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Series.Add(series4);
            this.chart1.Series.Add(series5);
            this.chart1.Series.Add(series6);
            this.chart1.Series.Add(series7);
            this.chart1.Size = new System.Drawing.Size(740, 337);
            this.chart1.TabIndex = 387;
            // 
            // SChannel
            // 
            this.SChannel.AutoSize = true;
            this.SChannel.BackColor = System.Drawing.Color.Black;
            this.SChannel.ForeColor = System.Drawing.Color.Blue;
            this.SChannel.Location = new System.Drawing.Point(773, 352);
            this.SChannel.Name = "SChannel";
            this.SChannel.Size = new System.Drawing.Size(42, 16);
            this.SChannel.TabIndex = 386;
            this.SChannel.Text = "ΣS";
            this.SChannel.UseVisualStyleBackColor = false;
            this.SChannel.Click += new System.EventHandler(this.SChannel_Click);
            // 
            // Q3Channel
            // 
            this.Q3Channel.AutoSize = true;
            this.Q3Channel.BackColor = System.Drawing.Color.Black;
            this.Q3Channel.ForeColor = System.Drawing.Color.Magenta;
            this.Q3Channel.Location = new System.Drawing.Point(773, 301);
            this.Q3Channel.Name = "Q3Channel";
            this.Q3Channel.Size = new System.Drawing.Size(36, 16);
            this.Q3Channel.TabIndex = 385;
            this.Q3Channel.Text = "Q3";
            this.Q3Channel.UseVisualStyleBackColor = false;
            this.Q3Channel.Click += new System.EventHandler(this.Q3Channel_Click);
            // 
            // Q2Channel
            // 
            this.Q2Channel.AutoSize = true;
            this.Q2Channel.BackColor = System.Drawing.Color.Black;
            this.Q2Channel.ForeColor = System.Drawing.Color.Lime;
            this.Q2Channel.Location = new System.Drawing.Point(773, 250);
            this.Q2Channel.Name = "Q2Channel";
            this.Q2Channel.Size = new System.Drawing.Size(36, 16);
            this.Q2Channel.TabIndex = 384;
            this.Q2Channel.Text = "Q2";
            this.Q2Channel.UseVisualStyleBackColor = false;
            this.Q2Channel.Click += new System.EventHandler(this.Q2Channel_Click);
            // 
            // Q1Channel
            // 
            this.Q1Channel.AutoSize = true;
            this.Q1Channel.BackColor = System.Drawing.Color.Black;
            this.Q1Channel.ForeColor = System.Drawing.Color.Yellow;
            this.Q1Channel.Location = new System.Drawing.Point(773, 199);
            this.Q1Channel.Name = "Q1Channel";
            this.Q1Channel.Size = new System.Drawing.Size(36, 16);
            this.Q1Channel.TabIndex = 383;
            this.Q1Channel.Text = "Q1";
            this.Q1Channel.UseVisualStyleBackColor = false;
            this.Q1Channel.Click += new System.EventHandler(this.Q1Channel_Click);
            // 
            // P3Channel
            // 
            this.P3Channel.AutoSize = true;
            this.P3Channel.BackColor = System.Drawing.Color.Black;
            this.P3Channel.ForeColor = System.Drawing.Color.Red;
            this.P3Channel.Location = new System.Drawing.Point(773, 148);
            this.P3Channel.Name = "P3Channel";
            this.P3Channel.Size = new System.Drawing.Size(36, 16);
            this.P3Channel.TabIndex = 382;
            this.P3Channel.Text = "P3";
            this.P3Channel.UseVisualStyleBackColor = false;
            this.P3Channel.Click += new System.EventHandler(this.P3Channel_Click);
            // 
            // P2Channel
            // 
            this.P2Channel.AutoSize = true;
            this.P2Channel.BackColor = System.Drawing.Color.Black;
            this.P2Channel.ForeColor = System.Drawing.Color.Green;
            this.P2Channel.Location = new System.Drawing.Point(773, 97);
            this.P2Channel.Name = "P2Channel";
            this.P2Channel.Size = new System.Drawing.Size(36, 16);
            this.P2Channel.TabIndex = 381;
            this.P2Channel.Text = "P2";
            this.P2Channel.UseVisualStyleBackColor = false;
            this.P2Channel.Click += new System.EventHandler(this.P2Channel_Click);
            // 
            // P1Channel
            // 
            this.P1Channel.AutoSize = true;
            this.P1Channel.BackColor = System.Drawing.Color.Black;
            this.P1Channel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.P1Channel.Location = new System.Drawing.Point(773, 46);
            this.P1Channel.Name = "P1Channel";
            this.P1Channel.Size = new System.Drawing.Size(36, 16);
            this.P1Channel.TabIndex = 380;
            this.P1Channel.Text = "P1";
            this.P1Channel.UseVisualStyleBackColor = false;
            this.P1Channel.Click += new System.EventHandler(this.P1Channel_Click);
            // 
            // Reclabel
            // 
            this.Reclabel.AutoSize = true;
            this.Reclabel.Location = new System.Drawing.Point(593, 19);
            this.Reclabel.Name = "Reclabel";
            this.Reclabel.Size = new System.Drawing.Size(17, 12);
            this.Reclabel.TabIndex = 379;
            this.Reclabel.Text = "0s";
            // 
            // REC
            // 
            this.REC.BackColor = System.Drawing.Color.White;
            this.REC.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.REC.FlatAppearance.BorderSize = 2;
            this.REC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.REC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.REC.Location = new System.Drawing.Point(616, 12);
            this.REC.Name = "REC";
            this.REC.Size = new System.Drawing.Size(55, 26);
            this.REC.TabIndex = 378;
            this.REC.UseVisualStyleBackColor = false;
            this.REC.Click += new System.EventHandler(this.REC_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "10T",
            "Sec"});
            this.comboBox1.Location = new System.Drawing.Point(12, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(67, 20);
            this.comboBox1.TabIndex = 377;
            this.comboBox1.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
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
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.WriteBufferSize = 256;
            this.serialPort1.WriteTimeout = 200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // _3PPQTRENDForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(821, 413);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.SChannel);
            this.Controls.Add(this.Q3Channel);
            this.Controls.Add(this.Q2Channel);
            this.Controls.Add(this.Q1Channel);
            this.Controls.Add(this.P3Channel);
            this.Controls.Add(this.P2Channel);
            this.Controls.Add(this.P1Channel);
            this.Controls.Add(this.Reclabel);
            this.Controls.Add(this.REC);
            this.Controls.Add(this.comboBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "_3PPQTRENDForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3PPQTRENDForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
