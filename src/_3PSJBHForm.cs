/*
 * Shows a live three-phase waveform and RMS readings from a device on a serial port, and lets the
 * user change its event-capture settings. The constructor opens the port named by MenuForm.ComStr
 * and starts a keep-alive timer. serialPort1_DataReceived assembles incoming bytes into frames on
 * a worker thread, checks each with CRC_8, and posts a handler chosen by frame length to the UI
 * thread, which updates the checkboxes, limit boxes, value labels or plot. User actions go the
 * other way: channel, hold and capture clicks send commands through MenuForm.ClickBtnCmd, and the
 * three limit boxes write their own two-packet frames. The parser state (bFilling, Com_fillidx,
 * framelength, Com_dataframe) is shared between the receive handler and ComRcvTimer, which throws
 * away a half-received frame when it fires.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using ScottPlot;
using MessageBox = System.Windows.Forms.MessageBox;
using Font = System.Drawing.Font;


namespace DALMETRA
{
    public partial class _3PSJBHForm : Form
    {

        /// <summary>
        /// Sets up the window, opens the port and localises the texts. If opening or the setup
        /// fails, the form sets MenuForm.ChildFormErrorFlag and MenuForm.MenuFormFlag, stops the
        /// keep-alive timer and disposes itself, so callers must be ready for a form that is
        /// already disposed.
        /// </summary>
        public _3PSJBHForm()
        {
            InitializeComponent();

            // KeyPreview sends key events to the form before the focused control, so PageUp and
            // PageDown reach the Y-scale handlers even while a checkbox or number box has focus.
            this.KeyPreview = true;
            this.KeyUp += new KeyEventHandler(_3PSJBHForm_KeyUp);
            this.KeyDown += new KeyEventHandler(_3PSJBHForm_KeyDown);

            // The port is a new component from InitializeComponent, so this branch runs on every
            // construction; the open attempt is inside it.
            if (!serialPort1.IsOpen)
            {
                try
                {
                    // The port name comes from the menu form; baud rate, write buffer and write
                    // timeout are already set by the designer.
                    serialPort1.PortName = MenuForm.ComStr;
                    serialPort1.Open();
                }
                catch (Exception e0)
                {
                    // An open failure ends construction at once; the return skips the setup below,
                    // which needs an open port.
                    MenuForm.ChildFormErrorFlag = true;
                    ConnectTimer.Stop();
                    ConnectTimer.Enabled = false;
                    MenuForm.MenuFormFlag = true;
                    this.Dispose();
                    return;
                }
                if (serialPort1.IsOpen)
                {

                    try
                    {
                        // Both buffers are emptied before the keep-alive timer starts, so no stale
                        // bytes from earlier traffic are parsed as the start of a frame.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();


                        // A value of 0 selects the Chinese texts and any other value the English
                        // ones. The window title ends in a dash here; a 36-byte frame later
                        // appends the wiring type.
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            this.Text = "三相事件捕获-";
                            HOLD.Text = "波形保持";
                            UNHOLD.Text = "波形不保持";
                            capturecheckBox.Text = "捕获";
                            noticelabel1.Text = "三线时U1为Uba，U2为Uca，U3为Ubc";
                            Utitlelabel.Text = "RMS电压触发事件设置:";
                            Ititlelabel.Text = "RMS过流触发事件设置:";
                            Uitemlabel1.Text = "电压上限";
                            Uitemlabel2.Text = "电压下限";
                            Iitemlabel.Text = "电流上限";

                        }
                        else
                        {
                            this.Text = "Three-phase Event Capture-";
                            HOLD.Text = "Waveform hold";
                            UNHOLD.Text = "Waveform non-hold";
                            capturecheckBox.Text = "Capture";
                            noticelabel1.Text = "Three-wire,U1=Uba,U2=Uca,U3=Ubc";
                            Utitlelabel.Text = "RMS-U trigger event setting:";
                            Ititlelabel.Text = "RMS-I trigger event setting:";
                            Uitemlabel1.Text = "U-upperlimits";
                            Uitemlabel2.Text = "U-lowerlimits";
                            Iitemlabel.Text = "I-upperlimits";

                        }

                        // X holds 0, -1, ..., -255 and is shared by all seven scatter plots, so
                        // sample index i of each channel is drawn at x = -i.
                        for (int i = 0; i < 256; i++)
                        {
                            X[i] = -i;
                        }

                    }
                    catch (Exception e1)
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
        /// Set once both header bytes have been seen; from then on every byte is stored until the
        /// frame is complete.
        /// </summary>
        public bool bFilling = false;
        /// <summary>
        /// Next free index in Com_dataframe, which also counts the bytes received for the current
        /// frame.
        /// </summary>
        public Int16 Com_fillidx = 0;
        /// <summary>
        /// Receive buffer for one frame; the header sits in bytes 0-1, the little-endian total
        /// length in bytes 2-3, the payload from byte 4.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024];
        /// <summary>
        /// Total frame length read from bytes 2-3; it stays 0 until the fourth byte arrives.
        /// </summary>
        public short framelength;

        /// <summary>
        /// Start at 2 and 8 and are overwritten with VOLMIN and CURMIN from every 36-byte frame.
        /// </summary>
        public double ADE9000_VOLMIN = 2, ADE9000_CURMIN = 8;

        public bool first = false;
        /// <summary>
        /// Rolling sample buffers per channel, capped at 256 entries. All seven are filled and
        /// trimmed together, so they keep the same length.
        /// </summary>
        public Queue<double> U1YQueue = new Queue<double>();
        public Queue<double> U2YQueue = new Queue<double>();
        public Queue<double> U3YQueue = new Queue<double>();
        public Queue<double> I1YQueue = new Queue<double>();
        public Queue<double> I2YQueue = new Queue<double>();
        public Queue<double> I3YQueue = new Queue<double>();
        public Queue<double> INYQueue = new Queue<double>();


        /// <summary>
        /// Plot arrays filled from the queues before each redraw. While a queue holds fewer than
        /// 256 samples, the entries past its count keep their earlier values, zero at the start.
        /// </summary>
        public double[] U1Y = new double[256];
        public double[] U2Y = new double[256];
        public double[] U3Y = new double[256];
        public double[] I1Y = new double[256];
        public double[] I2Y = new double[256];
        public double[] I3Y = new double[256];
        public double[] INY = new double[256];
        /// <summary>
        /// X coordinates for the plots, filled in the constructor.
        /// </summary>
        public double[] X = new double[256];

        /// <summary>
        /// Payload of a 121-byte frame: 7 channels times 8 shorts (112 bytes) plus a 4-byte
        /// PointNum gives 116, and 4 header bytes plus 116 plus 1 trailing byte gives 121.
        /// </summary>
        public struct _116Bytes_union
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I2)]
            public short[] U1POINT;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I2)]
            public short[] U2POINT;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I2)]
            public short[] U3POINT;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I2)]
            public short[] I1POINT;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I2)]
            public short[] I2POINT;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I2)]
            public short[] I3POINT;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I2)]
            public short[] INPOINT;
            /// <summary>
            /// Number of valid entries at the start of each point array; the drawing loop reads
            /// only that many.
            /// </summary>
            public uint PointNum;
        }
        /// <summary>
        /// Payload of a 27-byte frame: three uints (12 bytes) and ten bytes make 22. Only the field
        /// named by whichpara is used.
        /// </summary>
        public struct _22Bytes_union
        {
            public uint Upvol;
            public uint Downvol;
            public uint UpCur;
            public byte WaveCurve_3P_U1;
            public byte WaveCurve_3P_U2;
            public byte WaveCurve_3P_U3;
            public byte WaveCurve_3P_I1;
            public byte WaveCurve_3P_I2;
            public byte WaveCurve_3P_I3;
            public byte WaveCurve_3P_In;
            public byte SJBH_Hold;
            public byte SJBH_FLAG;
            /// <summary>
            /// Selects which single setting the frame carries, 1 to 12; the handler ignores any
            /// other value.
            /// </summary>
            public byte whichpara;
        }
        /// <summary>
        /// Payload of a 33-byte frame: 3 voltage floats and 4 current floats, 7 times 4 = 28 bytes.
        /// </summary>
        public struct _28Bytes_union
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] V;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.R4)]
            public float[] I_ma;
        }
        /// <summary>
        /// Payload of a 36-byte frame: two floats and three uints (20 bytes) plus 11 single bytes
        /// make 31, the full settings snapshot.
        /// </summary>
        public struct _31Bytes_union
        {
            public float VOLMIN;
            public float CURMIN;
            public uint Upvol;
            public uint Downvol;
            public uint UpCur;
            public byte SJBH_Hold;
            public byte WaveCurve_3P_U1;
            public byte WaveCurve_3P_U2;
            public byte WaveCurve_3P_U3;
            public byte WaveCurve_3P_I1;
            public byte WaveCurve_3P_I2;
            public byte WaveCurve_3P_I3;
            public byte WaveCurve_3P_In;
            /// <summary>
            /// 2 shows the four-wire title; 3 and 4 show the three-wire title.
            /// </summary>
            public byte WCType;
            public byte SJBH_FLAG;
            public byte AUTOSAVE;
        }

        /// <summary>
        /// Reads a struct of the given type from bytes starting at offset. It copies
        /// Marshal.SizeOf(type) bytes into an unmanaged buffer, lets the marshaller build the
        /// struct, including the fixed-size arrays, from its layout, then frees the buffer.
        /// </summary>
        public static Object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            int size = Marshal.SizeOf(type);
            // Returns null when the struct is bigger than the whole array. The receive handler
            // passes a clone of the 1024-byte buffer, so this check passes for every payload
            // struct.
            if (size > bytes.Length)
            {
                return null;
            }
            // The buffer is freed right after PtrToStructure, which copies the data into the new
            // managed object, so nothing refers to the unmanaged memory afterwards.
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, offset, structPtr, size);
            Object obj = Marshal.PtrToStructure(structPtr, type);
            Marshal.FreeHGlobal(structPtr);
            return obj;
        }
        /// <summary>
        /// Receive timeout. The handler restarts this timer on each header byte and stops it when a
        /// frame completes, so a tick means a frame stalled. It clears the parser state, and the
        /// next byte is matched against the header from scratch.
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
        /// Runs every 2500 ms while the port is open and sends the link-test command through
        /// MenuForm.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(this.serialPort1);
            }
            catch (Exception e1)
            {
                Console.WriteLine(e1);
                MenuForm.ChildFormErrorFlag = true;
                // A failed send is treated as a lost link: the port is closed, the timer stopped,
                // the menu form flagged, and this form disposed.
                this.serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }
        /// <summary>
        /// Frame parser, run on a serial worker thread. It reads the bytes that are waiting one at
        /// a time and keeps its state in the fields, so a frame may span several calls.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Only the bytes counted here are read in this call; bytes that arrive later raise
            // another DataReceived.
            int len = serialPort1.BytesToRead;

            // Header value 117 is sent low byte first, so a frame starts with 117 followed by 0
            // (117 >> 8).
            ushort pcToMstHead = 117;
            try
            {
                for (int j = 0; j < len; j++)
                {
                    // If the port closes mid-loop, the remaining counted bytes are skipped without
                    // being read.
                    if (!this.serialPort1.IsOpen)
                    {
                        continue;
                    }
                    byte ucRxByte = (byte)serialPort1.ReadByte();
                    // Header search. A first byte is accepted only at index 0 and the second only
                    // at index 1; any other byte drops back to index 0.
                    if (this.bFilling == false)
                    {
                        if ((ucRxByte == (byte)pcToMstHead) && (this.Com_fillidx == 0))
                        {
                            this.Com_dataframe[this.Com_fillidx++] = ucRxByte;
                            // Timers belong to the UI thread, so the timeout restart is posted
                            // there rather than done on this worker thread.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if ((ucRxByte == (byte)(pcToMstHead >> 8)) && (this.Com_fillidx == 1))
                        {
                            // Both header bytes matched; switch to filling mode so every later
                            // byte is stored without checking.
                            this.bFilling = true;
                            this.Com_dataframe[this.Com_fillidx++] = ucRxByte;
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else
                            this.Com_fillidx = 0;
                    }
                    else
                    {
                        // No bound is checked here; the buffer has 1024 entries.
                        this.Com_dataframe[this.Com_fillidx] = ucRxByte;
                        this.Com_fillidx++;
                        // Length bytes are little-endian: bytes 2 = 0x24 and 3 = 0x00 give 36.
                        // Before the fourth byte, framelength is 0 and the index is at least 3, so
                        // the completion check below cannot fire early.
                        if (this.Com_fillidx == 4)
                            this.framelength = (short)(this.Com_dataframe[2] | (this.Com_dataframe[3] << 8));
                        // The length counts the whole frame, header and trailing byte included, so
                        // the frame is complete when the index reaches it.
                        if (this.framelength == this.Com_fillidx)
                        {
                            // The frame is complete, so the timeout is stopped before it can reset
                            // the parser.
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Enabled = false;
                            });
                            // CRC8 runs over all framelength bytes, including the last one, and
                            // the frame is accepted only when the result is 0. Frames that fail
                            // are dropped silently.
                            byte crc8check = CRC_8.CRC8(Com_dataframe, (int)framelength);
                            if (crc8check == 0)
                            {
                                _31Bytes_union _31Bytes;
                                _22Bytes_union _22Bytes;
                                _28Bytes_union _28Bytes;
                                _116Bytes_union _116Bytes;

                                // The clone covers the whole 1024-byte buffer.
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The length alone picks the payload layout: 36, 27, 33 and 121
                                // bytes are 4 header bytes, a 31, 22, 28 or 116-byte payload, and
                                // 1 trailing byte. A frame with any other length passes through
                                // with no effect.
                                switch (this.framelength)
                                {
                                    case 36:

                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            // The payload starts after the 2 header and 2 length
                                            // bytes, hence offset 4.
                                            object _31Bytes_Obj = BytesTOStruct(frame, typeof(_31Bytes_union), 4);
                                            _31Bytes = (_31Bytes_union)_31Bytes_Obj;

                                            // These two fields are stored but not shown.
                                            ADE9000_VOLMIN = _31Bytes.VOLMIN;
                                            ADE9000_CURMIN = _31Bytes.CURMIN;

                                            if (MenuForm.CHINESEorENGLISH == 0)
                                            {
                                                formsPlot1.Plot.Title("波形", true, null, null, null);
                                                formsPlot1.Plot.XLabel("时基");
                                            }
                                            else
                                            {
                                                formsPlot1.Plot.Title("Waveform", true, null, null, null);
                                                formsPlot1.Plot.XLabel("Timebase");
                                            }

                                            // Y tick labels are hidden; the axis range is set from
                                            // YScale at each waveform redraw.
                                            formsPlot1.Plot.YAxis.Ticks(false);
                                            formsPlot1.Refresh();

                                            // Setting Checked in code raises no Click, so these
                                            // updates from the device do not send a channel
                                            // command back.
                                            if (_31Bytes.WaveCurve_3P_U1 == 1)
                                                U1Channel.Checked = true;
                                            else
                                                U1Channel.Checked = false;
                                            if (_31Bytes.WaveCurve_3P_U2 == 1)
                                                U2Channel.Checked = true;
                                            else
                                                U2Channel.Checked = false;
                                            if (_31Bytes.WaveCurve_3P_U3 == 1)
                                                U3Channel.Checked = true;
                                            else
                                                U3Channel.Checked = false;

                                            if (_31Bytes.WaveCurve_3P_I1 == 1)
                                                I1Channel.Checked = true;
                                            else
                                                I1Channel.Checked = false;
                                            if (_31Bytes.WaveCurve_3P_I2 == 1)
                                                I2Channel.Checked = true;
                                            else
                                                I2Channel.Checked = false;
                                            if (_31Bytes.WaveCurve_3P_I3 == 1)
                                                I3Channel.Checked = true;
                                            else
                                                I3Channel.Checked = false;

                                            if (_31Bytes.WaveCurve_3P_In == 1)
                                                INChannel.Checked = true;
                                            else
                                                INChannel.Checked = false;


                                            // Values other than 0 and 1 leave both hold boxes as
                                            // they are.
                                            switch (_31Bytes.SJBH_Hold)
                                            {
                                                case 0:
                                                    UNHOLD.Checked = true;
                                                    HOLD.Checked = false;
                                                    break;
                                                case 1:
                                                    UNHOLD.Checked = false;
                                                    HOLD.Checked = true;
                                                    break;
                                                default:
                                                    break;
                                            }
                                            // Only the checkbox is set here; the channel boxes and
                                            // limit boxes keep their enabled state whatever the
                                            // flag.
                                            switch (_31Bytes.SJBH_FLAG)
                                            {
                                                case 0:
                                                    capturecheckBox.Checked = false;
                                                    break;
                                                case 1:
                                                    capturecheckBox.Checked = true;
                                                    break;
                                            }

                                            // Any other wiring value leaves the title as it was.
                                            switch (_31Bytes.WCType)
                                            {
                                                case 2:
                                                    if (MenuForm.CHINESEorENGLISH == 0) this.Text = "三相事件捕获-四线";
                                                    else this.Text = "Three-phase Event Capture-4 wire";
                                                    break;
                                                case 3:
                                                case 4:
                                                    if (MenuForm.CHINESEorENGLISH == 0) this.Text = "三相事件捕获-三线";
                                                    else this.Text = "Three-phase Event Capture-3 wire";
                                                    break;
                                            }


                                            // Cleared before writing Value, so each ValueChanged
                                            // this raises re-arms its flag instead of sending the
                                            // value back to the device.
                                            UupnumericUpDown_flag = false;
                                            UdownnumericUpDown_flag = false;
                                            IupnumericUpDown_flag = false;

                                            // The device sends limits as integers: Upvol 23000
                                            // gives 230.00 V, and UpCur 5000 divided by 1000 gives
                                            // 5.000 A, matching the boxes' 2 and 3 decimal places.
                                            UupnumericUpDown.Value = (decimal)_31Bytes.Upvol / 100;
                                            UdownnumericUpDown.Value = (decimal)_31Bytes.Downvol / 100;
                                            IupnumericUpDown.Value = (decimal)_31Bytes.UpCur / 1000;

                                            // A value equal to the one shown raises no
                                            // ValueChanged, so the flags are set to true here too.
                                            UupnumericUpDown_flag = true;
                                            UdownnumericUpDown_flag = true;
                                            IupnumericUpDown_flag = true;

                                        }));
                                        break;

                                    // A single-setting update; the same scaling and flag handling
                                    // as the 36-byte frame, but only for the field named by
                                    // whichpara.
                                    case 27:

                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            object _22Bytes_Obj = BytesTOStruct(frame, typeof(_22Bytes_union), 4);
                                            _22Bytes = (_22Bytes_union)_22Bytes_Obj;

                                            // 1 to 3 update one limit box, 4 to 10 one channel
                                            // checkbox in order U1, U2, U3, I1, I2, I3, IN, 11 the
                                            // hold pair and 12 the capture state.
                                            switch (_22Bytes.whichpara)
                                            {
                                                // Each case clears its flag just before writing the
                                                // value, so the ValueChanged it raises is absorbed
                                                // rather than echoed back as a command.
                                                case 1:
                                                    UupnumericUpDown_flag = false;
                                                    UupnumericUpDown.Value = (decimal)_22Bytes.Upvol / 100;
                                                    UupnumericUpDown_flag = true;
                                                    break;
                                                case 2:
                                                    UdownnumericUpDown_flag = false;
                                                    UdownnumericUpDown.Value = (decimal)_22Bytes.Downvol / 100;
                                                    UdownnumericUpDown_flag = true;
                                                    break;
                                                case 3:
                                                    IupnumericUpDown_flag = false;
                                                    IupnumericUpDown.Value = (decimal)_22Bytes.UpCur / 1000;
                                                    IupnumericUpDown_flag = true;
                                                    break;
                                                // Only the field for this channel is read; the other
                                                // WaveCurve fields in the frame are ignored.
                                                case 4:
                                                    if (_22Bytes.WaveCurve_3P_U1 == 1)
                                                        U1Channel.Checked = true;
                                                    else
                                                        U1Channel.Checked = false;
                                                    break;
                                                case 5:
                                                    if (_22Bytes.WaveCurve_3P_U2 == 1)
                                                        U2Channel.Checked = true;
                                                    else
                                                        U2Channel.Checked = false;
                                                    break;
                                                case 6:
                                                    if (_22Bytes.WaveCurve_3P_U3 == 1)
                                                        U3Channel.Checked = true;
                                                    else
                                                        U3Channel.Checked = false;
                                                    break;
                                                case 7:
                                                    if (_22Bytes.WaveCurve_3P_I1 == 1)
                                                        I1Channel.Checked = true;
                                                    else
                                                        I1Channel.Checked = false;
                                                    break;
                                                case 8:
                                                    if (_22Bytes.WaveCurve_3P_I2 == 1)
                                                        I2Channel.Checked = true;
                                                    else
                                                        I2Channel.Checked = false;
                                                    break;
                                                case 9:
                                                    if (_22Bytes.WaveCurve_3P_I3 == 1)
                                                        I3Channel.Checked = true;
                                                    else
                                                        I3Channel.Checked = false;
                                                    break;
                                                case 10:
                                                    if (_22Bytes.WaveCurve_3P_In == 1)
                                                        INChannel.Checked = true;
                                                    else
                                                        INChannel.Checked = false;
                                                    break;

                                                case 11:

                                                    switch (_22Bytes.SJBH_Hold)
                                                    {
                                                        case 0:
                                                            UNHOLD.Checked = true;
                                                            HOLD.Checked = false;
                                                            break;
                                                        case 1:
                                                            UNHOLD.Checked = false;
                                                            HOLD.Checked = true;
                                                            break;
                                                        default:
                                                            break;
                                                    }
                                                    break;


                                                // Capture state as set by the device.
                                                case 12:
                                                    switch (_22Bytes.SJBH_FLAG)
                                                    {
                                                        // Capture off: unlocks the channel and limit
                                                        // controls, the same as unticking the box by hand.
                                                        case 0:
                                                            capturecheckBox.Checked = false;
                                                            U1Channel.Enabled = true;
                                                            U2Channel.Enabled = true;
                                                            U3Channel.Enabled = true;

                                                            I1Channel.Enabled = true;
                                                            I2Channel.Enabled = true;
                                                            I3Channel.Enabled = true;
                                                            INChannel.Enabled = true;

                                                            UupnumericUpDown.Enabled = true;
                                                            UdownnumericUpDown.Enabled = true;
                                                            IupnumericUpDown.Enabled = true;
                                                            break;
                                                        // Capture on only ticks the box; the controls keep
                                                        // whatever enabled state they had.
                                                        case 1:
                                                            capturecheckBox.Checked = true;
                                                            break;

                                                    }
                                                    break;
                                            }

                                        }));


                                        break;

                                    // RMS readings: three voltages and four currents.
                                    case 33:

                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            object _28Bytes_Obj = BytesTOStruct(frame, typeof(_28Bytes_union), 4);
                                            _28Bytes = (_28Bytes_union)_28Bytes_Obj;

                                            // Currents are divided by 1000 before display and use
                                            // 2 as the last argument, while voltages pass unscaled
                                            // with 1.
                                            MenuForm.overloadingResetData.ResetData(I1label, _28Bytes.I_ma[0] / 1000, 2);
                                            MenuForm.overloadingResetData.ResetData(I2label, _28Bytes.I_ma[1] / 1000, 2);
                                            MenuForm.overloadingResetData.ResetData(I3label, _28Bytes.I_ma[2] / 1000, 2);
                                            MenuForm.overloadingResetData.ResetData(Inlabel, _28Bytes.I_ma[3] / 1000, 2);

                                            MenuForm.overloadingResetData.ResetData(U1label, _28Bytes.V[0], 1);
                                            MenuForm.overloadingResetData.ResetData(U2label, _28Bytes.V[1], 1);
                                            MenuForm.overloadingResetData.ResetData(U3label, _28Bytes.V[2], 1);

                                        }));


                                        break;
                                    // Waveform samples: appended to the rolling buffers, then all
                                    // checked channels are redrawn.
                                    case 121:
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            object _116Bytes_Obj = BytesTOStruct(frame, typeof(_116Bytes_union), 4);
                                            _116Bytes = (_116Bytes_union)_116Bytes_Obj;

                                            // Appends PointNum samples per channel; a frame with
                                            // PointNum 0 changes nothing but still redraws.
                                            for (byte m = 0; m < _116Bytes.PointNum; m++)
                                            {
                                                // Once the buffers hold 256 samples, one old sample
                                                // is dropped from each of the seven before the new
                                                // one is added, so each stays at 256.
                                                if ((U1YQueue.Count >= 256) && (I1YQueue.Count >= 256))
                                                {
                                                    U1YQueue.Dequeue();
                                                    I1YQueue.Dequeue();

                                                    U2YQueue.Dequeue();
                                                    I2YQueue.Dequeue();

                                                    U3YQueue.Dequeue();
                                                    I3YQueue.Dequeue();

                                                    INYQueue.Dequeue();
                                                }
                                                // The short samples are widened to double and
                                                // plotted raw, without unit scaling.
                                                U1YQueue.Enqueue(_116Bytes.U1POINT[m]);
                                                I1YQueue.Enqueue(_116Bytes.I1POINT[m]);

                                                U2YQueue.Enqueue(_116Bytes.U2POINT[m]);
                                                I2YQueue.Enqueue(_116Bytes.I2POINT[m]);

                                                U3YQueue.Enqueue(_116Bytes.U3POINT[m]);
                                                I3YQueue.Enqueue(_116Bytes.I3POINT[m]);

                                                INYQueue.Enqueue(_116Bytes.INPOINT[m]);
                                            }

                                            // Queue.CopyTo writes the oldest sample to index 0, so
                                            // the oldest point is drawn at x = 0 and the newest at
                                            // the most negative x.
                                            U1YQueue.CopyTo(U1Y, 0);
                                            I1YQueue.CopyTo(I1Y, 0);

                                            U2YQueue.CopyTo(U2Y, 0);
                                            I2YQueue.CopyTo(I2Y, 0);

                                            U3YQueue.CopyTo(U3Y, 0);
                                            I3YQueue.CopyTo(I3Y, 0);

                                            INYQueue.CopyTo(INY, 0);

                                            // The plot is rebuilt each time, so unticking a
                                            // channel removes its curve at the next waveform
                                            // frame.
                                            formsPlot1.Plot.Clear();

                                            if (U1Channel.Checked)
                                            {

                                                // Each curve's color matches the text color of its
                                                // checkbox in the designer, so the boxes act as the
                                                // legend.
                                                formsPlot1.Plot.AddScatter(X, U1Y, color: System.Drawing.Color.FromArgb(255, 128, 0), lineWidth: 1, markerSize: 5, ScottPlot.MarkerShape.filledCircle);

                                            }
                                            if (U2Channel.Checked)
                                            {

                                                formsPlot1.Plot.AddScatter(X, U2Y, color: System.Drawing.Color.Green, lineWidth: 1, markerSize: 5, ScottPlot.MarkerShape.filledCircle);
                                            }
                                            if (U3Channel.Checked)
                                            {
                                                formsPlot1.Plot.AddScatter(X, U3Y, color: System.Drawing.Color.Red, lineWidth: 1, markerSize: 5, ScottPlot.MarkerShape.filledCircle);
                                            }
                                            if (I1Channel.Checked)
                                            {
                                                formsPlot1.Plot.AddScatter(X, I1Y, color: System.Drawing.Color.DeepSkyBlue, lineWidth: 1, markerSize: 5, ScottPlot.MarkerShape.filledCircle);
                                            }
                                            if (I2Channel.Checked)
                                            {
                                                formsPlot1.Plot.AddScatter(X, I2Y, color: System.Drawing.Color.Lime, lineWidth: 1, markerSize: 5, ScottPlot.MarkerShape.filledCircle);
                                            }
                                            if (I3Channel.Checked)
                                            {
                                                formsPlot1.Plot.AddScatter(X, I3Y, color: System.Drawing.Color.Magenta, lineWidth: 1, markerSize: 5, ScottPlot.MarkerShape.filledCircle);
                                            }
                                            if (INChannel.Checked)
                                            {
                                                formsPlot1.Plot.AddScatter(X, INY, color: System.Drawing.Color.Blue, lineWidth: 1, markerSize: 5, ScottPlot.MarkerShape.filledCircle);
                                            }

                                            // The Y range is symmetric around 0 and set on axis
                                            // index 0; with YScale at 18196 it runs from -18196 to
                                            // 18196.
                                            formsPlot1.Plot.SetAxisLimitsY(-YScale, YScale, 0);

                                            formsPlot1.Refresh();

                                        }));
                                        break;
                                }




                            }
                            // Reached for every completed frame, whatever its CRC result, so the
                            // parser goes back to the header search.
                            this.Com_fillidx = 0;
                            this.framelength = 0;
                            this.bFilling = false;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while reading or parsing drops the current frame and restarts the
                // header search.
                this.Com_fillidx = 0;
                this.framelength = 0;
                this.bFilling = false;
            }
        }
        /// <summary>
        /// Clicking a channel box sends that channel's command with 1 when ticked and 0 when not.
        /// The Click fires after the box has toggled, so Checked holds the new state. Each channel
        /// has its own code, 30016 to 30022 from U1 to IN.
        /// </summary>
        private void U1Channel_Click(object sender, EventArgs e)
        {
            if (U1Channel.Checked)
            {
                MenuForm.ClickBtnCmd(30016, 1, this.serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(30016, 0, this.serialPort1);
            }
        }
        private void U2Channel_Click(object sender, EventArgs e)
        {
            if (U2Channel.Checked)
            {
                MenuForm.ClickBtnCmd(30017, 1, this.serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(30017, 0, this.serialPort1);
            }
        }
        private void U3Channel_Click(object sender, EventArgs e)
        {
            if (U3Channel.Checked)
            {
                MenuForm.ClickBtnCmd(30018, 1, this.serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(30018, 0, this.serialPort1);
            }
        }
        private void I1Channel_Click(object sender, EventArgs e)
        {
            if (I1Channel.Checked)
            {
                MenuForm.ClickBtnCmd(30019, 1, this.serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(30019, 0, this.serialPort1);
            }
        }
        private void I2Channel_Click(object sender, EventArgs e)
        {
            if (I2Channel.Checked)
            {
                MenuForm.ClickBtnCmd(30020, 1, this.serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(30020, 0, this.serialPort1);
            }
        }
        private void I3Channel_Click(object sender, EventArgs e)
        {
            if (I3Channel.Checked)
            {
                MenuForm.ClickBtnCmd(30021, 1, this.serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(30021, 0, this.serialPort1);
            }
        }
        private void INChannel_Click(object sender, EventArgs e)
        {
            if (INChannel.Checked)
            {
                MenuForm.ClickBtnCmd(30022, 1, this.serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(30022, 0, this.serialPort1);
            }
        }


        /// <summary>
        /// Each is false only from just before a value is written in code until the ValueChanged
        /// that write raises, which sets it back to true.
        /// </summary>
        public bool UupnumericUpDown_flag = true,
                  UdownnumericUpDown_flag = true,
                  IupnumericUpDown_flag = true;
        /// <summary>
        /// Sends the new upper voltage limit to the device unless the change came from a received
        /// frame.
        /// </summary>
        private void UupnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            // The change came from a device frame, so the flag is re-armed and nothing is sent.
            if (!this.UupnumericUpDown_flag)
            {
                UupnumericUpDown_flag = true;
            }
            else
            {
                // The three limit handlers differ only in this code, the box they read and the
                // scale factor.
                ushort cmd = 30042;
                // The shown value is scaled back to an integer: 230.00 becomes 23000 (bytes 0x00
                // 0x00 0x59 0xD8).
                uint value = (uint)(UupnumericUpDown.Value * 100);
                // Two packets in one write. Bytes 0-10 are the header, the count 7, 0x82, the code
                // high then low, the value big-endian and a CRC. Bytes 11-22 are the header, the
                // count 8, 0x83, the code, 0x02, the value and a CRC. Each count equals the bytes
                // after it, not counting the CRC.
                byte[] data ={0x5A, 0xA5,
                0x07,0x82, (byte)(cmd>>8),(byte)cmd,
                (byte)(value>>24),(byte)(value>>16),(byte)(value>>8),(byte)value,0x00,
                0x5A, 0xA5,
                0x08,0x83, (byte)(cmd>>8),(byte)cmd,
                0x02,(byte)(value>>24),(byte)(value>>16),(byte)(value>>8),(byte)value,0x00 };

                // A standalone copy of the second packet, so its CRC can be computed from index 0
                // with the same CRC8 call.
                byte[] send_data ={0x5A, 0xA5,
                                    0x08,0x83, (byte)(cmd>>8),(byte)cmd,
                                    0x02,(byte)(value>>24),(byte)(value>>16),(byte)(value>>8),(byte)value,0x00 };

                // Each CRC covers only its own packet: 10 bytes for the first, 11 for the second,
                // stored in the byte after each.
                data[10] = CRC_8.CRC8(data, 10);
                data[22] = CRC_8.CRC8(send_data, 11);

                // All 23 bytes go in one call; a write that exceeds the 200 ms timeout or hits a
                // closed port throws out of this handler.
                this.serialPort1.Write(data, 0, 23);
            }
        }

        /// <summary>
        /// Same frame layout as the upper limit, with its own code; the value is also scaled by
        /// 100.
        /// </summary>
        private void UdownnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!this.UdownnumericUpDown_flag)
            {
                UdownnumericUpDown_flag = true;
            }
            else
            {
                ushort cmd = 30044;
                // The lower voltage limit has 2 decimals: 207.50 becomes 20750.
                uint value = (uint)(UdownnumericUpDown.Value * 100);
                byte[] data ={0x5A, 0xA5,
                0x07,0x82, (byte)(cmd>>8),(byte)cmd,
                (byte)(value>>24),(byte)(value>>16),(byte)(value>>8),(byte)value,0x00,
                0x5A, 0xA5,
                0x08,0x83, (byte)(cmd>>8),(byte)cmd,
                0x02,(byte)(value>>24),(byte)(value>>16),(byte)(value>>8),(byte)value,0x00 };

                byte[] send_data ={0x5A, 0xA5,
                                    0x08,0x83, (byte)(cmd>>8),(byte)cmd,
                                    0x02,(byte)(value>>24),(byte)(value>>16),(byte)(value>>8),(byte)value,0x00 };

                data[10] = CRC_8.CRC8(data, 10);
                data[22] = CRC_8.CRC8(send_data, 11);

                this.serialPort1.Write(data, 0, 23);
            }
        }

        /// <summary>
        /// Same frame layout, with its own code, for the current limit.
        /// </summary>
        private void IupnumericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (!this.IupnumericUpDown_flag)
            {
                IupnumericUpDown_flag = true;
            }
            else
            {
                ushort cmd = 30046;
                // The current limit has 3 decimals, so it is scaled by 1000: 5.000 becomes 5000.
                uint value = (uint)(IupnumericUpDown.Value * 1000);
                byte[] data ={0x5A, 0xA5,
                0x07,0x82, (byte)(cmd>>8),(byte)cmd,
                (byte)(value>>24),(byte)(value>>16),(byte)(value>>8),(byte)value,0x00,
                0x5A, 0xA5,
                0x08,0x83, (byte)(cmd>>8),(byte)cmd,
                0x02,(byte)(value>>24),(byte)(value>>16),(byte)(value>>8),(byte)value,0x00 };

                byte[] send_data ={0x5A, 0xA5,
                                    0x08,0x83, (byte)(cmd>>8),(byte)cmd,
                                    0x02,(byte)(value>>24),(byte)(value>>16),(byte)(value>>8),(byte)value,0x00 };


                data[10] = CRC_8.CRC8(data, 10);
                data[22] = CRC_8.CRC8(send_data, 11);


                this.serialPort1.Write(data, 0, 23);
            }
        }

        private void screencheckBox_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// HOLD and UNHOLD act as a pair of radio buttons: clicking one forces the other off. Both
        /// send the same code, with 1 for hold and 0 for no hold.
        /// </summary>
        private void HOLD_Click(object sender, EventArgs e)
        {
            this.UNHOLD.Checked = false;
            this.HOLD.Checked = true;
            // The checks are set in code before the command is sent, so the boxes change even if
            // the write throws.
            MenuForm.ClickBtnCmd(20784, 1, this.serialPort1);
        }

        private void UNHOLD_Click(object sender, EventArgs e)
        {
            this.HOLD.Checked = false;
            this.UNHOLD.Checked = true;
            MenuForm.ClickBtnCmd(20784, 0, this.serialPort1);
        }

        /// <summary>
        /// While capture is on, the channel boxes and limit boxes are disabled so the capture setup
        /// cannot be changed.
        /// </summary>
        private void capturecheckBox_Click(object sender, EventArgs e)
        {

            if (capturecheckBox.Checked)
            {
                // The command is sent first; if the write throws, the controls below keep their
                // state.
                MenuForm.ClickBtnCmd(29522, 1, this.serialPort1);
                U1Channel.Enabled = false;
                U2Channel.Enabled = false;
                U3Channel.Enabled = false;


                I1Channel.Enabled = false;
                I2Channel.Enabled = false;
                I3Channel.Enabled = false;
                INChannel.Enabled = false;

                UupnumericUpDown.Enabled = false;
                UdownnumericUpDown.Enabled = false;
                IupnumericUpDown.Enabled = false;

            }
            else
            {

                // Capture off sends 0 and unlocks every control that capture-on locked.
                MenuForm.ClickBtnCmd(29522, 0, this.serialPort1);
                U1Channel.Enabled = true;
                U2Channel.Enabled = true;
                U3Channel.Enabled = true;

                I1Channel.Enabled = true;
                I2Channel.Enabled = true;
                I3Channel.Enabled = true;
                INChannel.Enabled = true;

                UupnumericUpDown.Enabled = true;
                UdownnumericUpDown.Enabled = true;
                IupnumericUpDown.Enabled = true;
            }
        }

        /// <summary>
        /// On close, tells the device to leave this screen, stops the keep-alive and hands control
        /// back to the menu form.
        /// </summary>
        private void _3PSJBHForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // The handler already runs on the UI thread, so Invoke runs the delegate straight
            // away.
            this.Invoke(new EventHandler(delegate
            {

                try
                {
                    // A failed back command is only flagged; the timer is still stopped and the
                    // form disposed.
                    MenuForm.BackCmd(this.serialPort1);
                }
                catch (Exception e1)
                {
                    MenuForm.ChildFormErrorFlag = true;
                }
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }));
        }

        /// <summary>
        /// Half-height of the Y range. It moves in steps of 100 between 96 and 18196, so it stays
        /// on the grid 96 + 100k: 181 steps down from 18196 reach 96.
        /// </summary>
        public short YScale = 18196;
        /// <summary>
        /// Set once the 1000 ms hold delay has passed, so ScottPlotYScaleTimer1 hands over to the
        /// fast timer only once per key press.
        /// </summary>
        public bool scottplotYscaletimer1flag = false;
        /// <summary>
        /// Set by KeyDown and cleared by KeyUp; at most one is true, and it picks the direction of
        /// the repeat steps.
        /// </summary>
        public bool KeyPgUpflag = false, KeyPgDnflag = false;
        /// <summary>
        /// Fires 1000 ms after a PageUp or PageDown press and starts the 50 ms repeat timer, so a
        /// held key starts changing the scale only after one second.
        /// </summary>
        private void ScottPlotYScaleTimer1_Tick(object sender, EventArgs e)
        {
            if (!scottplotYscaletimer1flag)
            {
                scottplotYscaletimer1flag = true;
                this.ScottPlotYScaleTimer1.Stop();
                this.ScottPlotYScaleTimer1.Enabled = false;

                this.ScottPlotYScaleTimer2.Enabled = true;
                this.ScottPlotYScaleTimer2.Start();
            }
        }

        /// <summary>
        /// While the key is held, each 50 ms tick moves YScale by 100: PageUp narrows the range,
        /// PageDown widens it, and both stop at the limits.
        /// </summary>
        private void ScottPlotYScaleTimer2_Tick(object sender, EventArgs e)
        {
            // The bound checks come before the step, so YScale cannot go below 96 or above 18196.
            if (KeyPgUpflag && YScale > 96)
            {
                YScale -= 100;
            }
            else if (KeyPgDnflag && YScale < 18196)
            {
                YScale += 100;
            }
        }

        /// <summary>
        /// A press records the direction and starts the delay timer; the first scale step is taken
        /// on release or by the repeat timer.
        /// </summary>
        private void _3PSJBHForm_KeyDown(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.PageUp) || (e.KeyCode == Keys.PageDown))
            {
                // The timer is restarted on each repeated KeyDown, so key auto-repeat keeps
                // putting off the 1000 ms delay.
                this.ScottPlotYScaleTimer1.Enabled = true;
                this.ScottPlotYScaleTimer1.Start();
                if (e.KeyCode == Keys.PageUp)
                {
                    KeyPgUpflag = true;
                    KeyPgDnflag = false;
                }
                else if (e.KeyCode == Keys.PageDown)
                {
                    KeyPgDnflag = true;
                    KeyPgUpflag = false;
                }
            }
        }

        /// <summary>
        /// Releasing either key stops both timers and clears the direction flags and the delay
        /// flag, ready for the next press.
        /// </summary>
        private void _3PSJBHForm_KeyUp(object sender, KeyEventArgs e)
        {
            if ((e.KeyCode == Keys.PageUp) || (e.KeyCode == Keys.PageDown))
            {
                KeyPgUpflag = false;
                KeyPgDnflag = false;
                this.ScottPlotYScaleTimer2.Stop();
                this.ScottPlotYScaleTimer2.Enabled = false;
                this.ScottPlotYScaleTimer1.Stop();
                this.ScottPlotYScaleTimer1.Enabled = false;
                scottplotYscaletimer1flag = false;
            }

            // The release itself also steps the scale once, so a short tap changes YScale by 100
            // without any timer tick.
            if (e.KeyCode == Keys.PageUp && YScale > 96)
            {
                YScale -= 100;
            }

            if (e.KeyCode == Keys.PageDown && YScale < 18196)
            {
                YScale += 100;
            }
        }
    }
}
