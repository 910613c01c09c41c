/*
 * Shows the replay of a three-phase waveform recording that arrives over a serial port, lets the
 * user pick which channels are drawn, zoom the vertical axis and save a screenshot. The
 * constructor opens the port named by MenuForm, starts a 2.5 s link-test timer and sets every
 * label text for the chosen language. serialPort1_DataReceived builds frames byte by byte on the
 * port's worker thread and checks each with CRC8. It posts each good frame to the UI thread, where
 * BytesTOStruct decodes it as one of three structs: channel settings, meter readings and limits,
 * or sample batches that feed seven 256-point queues drawn with ScottPlot. The parser state
 * (Com_dataframe, Com_fillidx, bFilling, framelength) is shared by the receive handler and
 * ComRcvTimer, which throws away a stalled frame. Channel clicks and closing the form send
 * commands back over the same port, and PageUp/PageDown change YScale, with two timers giving
 * auto-repeat after a one-second hold.
 */
using ScottPlot;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DALMETRA
{
    public partial class _3PSJBHRecBackForm : Form
    {
        /// <summary>
        /// Opens the port only when the designer-created port is not already open. Open sits
        /// outside the try, so an exception from it reaches whoever creates the form. Failures in
        /// the later setup set the MenuForm flags and dispose the form.
        /// </summary>
        public _3PSJBHRecBackForm()
        {
            InitializeComponent();

            // KeyPreview lets the form's key handlers see PageUp and PageDown even while a
            // checkbox or the save button has focus.
            this.KeyPreview = true;
            this.KeyUp += _3PSJBHRecBackForm_KeyUp;
            this.KeyDown += _3PSJBHRecBackForm_KeyDown;

            if (!serialPort1.IsOpen)
            {
                // Only the port name comes from MenuForm; the baud rate of 115200 and the write
                // settings are set in InitializeComponent.
                serialPort1.PortName = MenuForm.ComStr;

                serialPort1.Open();

                if (serialPort1.IsOpen == true)
                {
                    try
                    {
                        // Both buffers are cleared before the first frame, so bytes left in them
                        // from earlier use of the port are not parsed as part of a frame.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();

                        // ConnectTimer ticks every 2500 ms and sends a link test on each tick;
                        // every shutdown path below stops it again.
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();

                        // A CHINESEorENGLISH value of 0 picks the Chinese texts, and any other
                        // value picks the English ones.
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            // pressbuttonNO 0 to 4 picks which of the five RecbackForm names is
                            // shown; any other value leaves Rectextlabel at its designer text "@".
                            switch (RecbackForm.pressbuttonNO)
                            {
                                #region
                                case 0:
                                    Rectextlabel.Text = "录制@ " + RecbackForm.namestr1;
                                    break;

                                case 1:
                                    Rectextlabel.Text = "录制@ " + RecbackForm.namestr2;
                                    break;
                                case 2:
                                    Rectextlabel.Text = "录制@ " + RecbackForm.namestr3;
                                    break;
                                case 3:
                                    Rectextlabel.Text = "录制@ " + RecbackForm.namestr4;
                                    break;
                                case 4:
                                    Rectextlabel.Text = "录制@ " + RecbackForm.namestr5;
                                    break;
                                    #endregion
                            }
                            // The title ends with a dash here; a 13-byte frame later replaces it
                            // with the 3-wire or 4-wire title.
                            this.Text = "三相事件捕获截图-";
                            noticelabel1.Text = "三线时U1为Uab，U2为Uac，U3为Ucb";
                            Utitlelabel.Text = "RMS电压触发事件设置:";
                            Ititlelabel.Text = "RMS过流触发事件设置:";
                            Uitemlabel1.Text = "电压上限";
                            Uitemlabel2.Text = "电压下限";
                            Iitemlabel.Text = "电流上限";
                            SaveScreenBtn.Text = "保存截图";

                        }

                        else
                        {
                            switch (RecbackForm.pressbuttonNO)
                            {
                                #region
                                case 0:
                                    Rectextlabel.Text = "Rec@ " + RecbackForm.namestr1;
                                    break;

                                case 1:
                                    Rectextlabel.Text = "Rec@ " + RecbackForm.namestr2;
                                    break;
                                case 2:
                                    Rectextlabel.Text = "Rec@ " + RecbackForm.namestr3;
                                    break;
                                case 3:
                                    Rectextlabel.Text = "Rec@ " + RecbackForm.namestr4;
                                    break;
                                case 4:
                                    Rectextlabel.Text = "Rec@ " + RecbackForm.namestr5;
                                    break;
                                    #endregion
                            }
                            this.Text = "Three-phase Event Capture Screenshot-";
                            noticelabel1.Text = "Three-wire,U1=Uab,U2=Uac,U3=Ucb";
                            Utitlelabel.Text = "RMS-U trigger event setting:";
                            Ititlelabel.Text = "RMS-I trigger event setting:";
                            Uitemlabel1.Text = "U-upperlimits";
                            Uitemlabel2.Text = "U-lowerlimits";
                            Iitemlabel.Text = "I-upperlimits";
                            SaveScreenBtn.Text = "Save screenshot";
                        }

                        #region
                        // X holds 0, -1, ..., -255 and is shared by every scatter series, so the
                        // sample at array index i is drawn at x = -i.
                        for (int i = 0; i < 256; i++)
                        {
                            X[i] = -i;
                        }
                        #endregion
                    }
                    catch (Exception ex)
                    {
                        // On a setup failure the form reports to MenuForm through its flags, stops
                        // the link test and disposes itself; disposing also disposes the port
                        // through the components container.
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
        /// Total byte count of the frame being assembled, taken from bytes 2 and 3. It stays 0
        /// until four bytes have arrived.
        /// </summary>
        public short framelength;
        #region
        /// <summary>
        /// Set once both header bytes have matched; from then on every byte is appended until the
        /// frame is complete or is dropped.
        /// </summary>
        public bool bFilling = false;
        /// <summary>
        /// Next write index into Com_dataframe, which is also the count of bytes received so far
        /// for the current frame.
        /// </summary>
        public Int16 Com_fillidx = 0;
        /// <summary>
        /// Frames are limited to 1024 bytes: writing past the end throws, and the catch in
        /// serialPort1_DataReceived drops the frame.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024];
        #endregion
        #region ADE9000
        /// <summary>
        /// These start values are replaced by the VOLMIN and CURMIN fields of every 57-byte frame.
        /// </summary>
        public double ADE9000_VOLMIN = 2;
        public double ADE9000_CURMIN = 8;
        #endregion

        #region
        public bool first = false;

        /// <summary>
        /// The seven queues are always enqueued and dequeued together in the 233-byte frame
        /// handler, so they keep the same count, capped at 256.
        /// </summary>
        public Queue<double> U1YQueue = new Queue<double>();
        public Queue<double> U2YQueue = new Queue<double>();
        public Queue<double> U3YQueue = new Queue<double>();
        public Queue<double> I1YQueue = new Queue<double>();
        public Queue<double> I2YQueue = new Queue<double>();
        public Queue<double> I3YQueue = new Queue<double>();
        public Queue<double> INYQueue = new Queue<double>();


        /// <summary>
        /// The arrays that ScottPlot draws. Each 233-byte frame copies the queues into them from
        /// index 0; slots past the queue count keep what they held before, which is zero at the
        /// start.
        /// </summary>
        public double[] U1Y = new double[256];
        public double[] U2Y = new double[256];
        public double[] U3Y = new double[256];
        public double[] I1Y = new double[256];
        public double[] I2Y = new double[256];
        public double[] I3Y = new double[256];
        public double[] INY = new double[256];
        public double[] X = new double[256];
        /// <summary>
        /// All three flags are cleared by each 13-byte frame.
        /// </summary>
        public bool UupnumericUpDown_flag = true;
        public bool UdownnumericUpDown_flag = true;
        public bool IupnumericUpDown_flag = true;
        #endregion

        #region
        /// <summary>
        /// Half-height of the Y axis. The page keys move it in steps of 100 between 96 and 18196:
        /// 18196 - 181 × 100 = 96, and a step is only taken while the value is above 96 or below
        /// 18196.
        /// </summary>
        public short YScale = 18196;
        /// <summary>
        /// Set when the one-second hold delay has passed, so ScottPlotYScaleTimer1 hands over to
        /// ScottPlotYScaleTimer2 only once per key press; a key release clears it.
        /// </summary>
        public bool scottplotYscaletimer1flag = false;
        /// <summary>
        /// These two flags record which page key is held. ScottPlotYScaleTimer2 reads them to pick
        /// the step direction, and at most one of them is true.
        /// </summary>
        public bool KeyPgUpflag = false;
        public bool KeyPgDnflag = false;
        #endregion


        /// <summary>
        /// Seven channels of 8 Int32 values (224 bytes) plus the 4-byte PointNum make 228 bytes.
        /// With the 4 header and length bytes and one trailing check byte, this gives the 233-byte
        /// frame. Fields are marshaled in the order they are declared.
        /// </summary>
        public struct _228Bytes_union
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I4)]
            public int[] U1POINT;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I4)]
            public int[] U2POINT;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I4)]
            public int[] U3POINT;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I4)]
            public int[] I1POINT;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I4)]
            public int[] I2POINT;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I4)]
            public int[] I3POINT;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.I4)]
            public int[] INPOINT;
            public UInt32 PointNum;
        }
        /// <summary>
        /// 7 floats (28 bytes) + 3 UInt32 (12) + 2 floats (8) + 2 UInt16 (4) = 52 bytes, and 4 + 52
        /// + 1 = 57, the frame length that selects this struct.
        /// </summary>
        public struct _52Bytes_union
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] V;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = UnmanagedType.R4)]
            public float[] I_ma;

            /// <summary>
            /// For display, Upvol and Downvol are divided by 100 and UpCur by 1000 in the 57-byte
            /// frame handler.
            /// </summary>
            public UInt32 Upvol;
            public UInt32 Downvol;
            public UInt32 UpCur;
            public float VOLMIN;
            public float CURMIN;

            public UInt16 PlayingFrame;
            public UInt16 Frames;
        }
        /// <summary>
        /// Eight one-byte fields, and 4 + 8 + 1 = 13 is the frame length that selects this struct.
        /// The channel bytes come in the same order as the command codes 0x7540 to 0x7546 sent by
        /// the channel Click handlers.
        /// </summary>
        public struct _8Bytes_union
        {
            public byte WaveCurve_3P_U1;
            public byte WaveCurve_3P_U2;
            public byte WaveCurve_3P_U3;
            public byte WaveCurve_3P_I1;
            public byte WaveCurve_3P_I2;
            public byte WaveCurve_3P_I3;
            public byte WaveCurve_3P_In;
            public byte WCType;
        }
        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes, starting at offset, into a block of unmanaged memory.
        /// It marshals that block into a new boxed struct and frees the block. It returns null only
        /// when the struct is larger than the whole array; the callers pass 1024-byte copies with
        /// offset 4, so structs of up to 228 bytes fit.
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
            Object obj = Marshal.PtrToStructure(structPtr, type);
            Marshal.FreeHGlobal(structPtr);
            return obj;

        }
        /// <summary>
        /// Fires when a frame has not completed within the timer's interval, which is not set and
        /// so keeps the Windows Forms default of 100 ms. Each header byte restarts the timer and a
        /// completed frame stops it. The reset lets the next 120 byte start a new frame.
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
        /// Every tick sends a link test over the port. If the send throws, the port is closed,
        /// MenuForm is told through its flags and the form disposes itself.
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
        /// Runs on the port's worker thread and reads the number of bytes waiting when it starts;
        /// bytes that arrive later raise another event. The parser fields persist between calls, so
        /// one frame can span several events.
        /// </summary>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            int numBytes = serialPort1.BytesToRead;
            byte Data_fill;
            // The header is 120 followed by (byte)(120 >> 8) = 0, so the bytes are 0x78 0x00,
            // which is 120 as a little-endian 16-bit word.
            byte Cmd120 = 120;
            try
            {
                for (int i = 0; i < numBytes; i++)
                {
                    // Reading stops as soon as the port has been closed, for example by the
                    // link-test failure path.
                    if (!serialPort1.IsOpen)
                    {
                        break;
                    }
                    Data_fill = (byte)serialPort1.ReadByte();
                    if (!bFilling)
                    {
                        // A 120 byte starts a frame only when nothing has been collected yet.
                        if ((Data_fill == (byte)(Cmd120)) && (Com_fillidx == 0))
                        {
                            Com_dataframe[Com_fillidx++] = Data_fill;
                            // Windows Forms timers belong to the UI thread, so the restart is
                            // posted; it gives the rest of the frame a fresh timeout.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }

                        else if (Data_fill == (byte)(Cmd120 >> 8) && Com_fillidx == 1)
                        {
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = Data_fill;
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
                        Com_dataframe[Com_fillidx] = Data_fill;
                        Com_fillidx++;
                        // Bytes 2 and 3 hold the little-endian total length; for example 0xE9 0x00
                        // gives 233. A declared length below 5 or above 1024 never matches the
                        // count, so that frame ends only through ComRcvTimer or through the
                        // exception path below.
                        if (Com_fillidx == 4) framelength = (short)((Com_dataframe[2]) | (Com_dataframe[3] << 8));
                        // Before the fourth byte framelength is still 0, and the count is already
                        // 3 or more, so a frame cannot end early.
                        if (framelength == Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // The CRC runs over all framelength bytes, including the trailing
                            // byte. A result of 0 accepts the frame, and any other result drops it
                            // with no reply.
                            byte crc8 = CRC_8.CRC8(Com_dataframe, (Int16)framelength);
                            if (crc8 == 0)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The frame type is picked by total length: 13, 57 and 233 map to
                                // the 8-, 52- and 228-byte structs, read from offset 4 after the
                                // header and length bytes. A frame of any other length with a good
                                // CRC is ignored.
                                switch (framelength)
                                {
                                    #region
                                    case (13):
                                        {
                                            // DataReceived runs on a worker thread.
                                            // MenuForm.PostToUi runs the delegate on the UI thread
                                            // without waiting, so the delegate reads its own copy
                                            // of the frame while Com_dataframe takes the next one.
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                object demodata = BytesTOStruct(frame, typeof(_8Bytes_union), 4);
                                                _8Bytes_union demodata1 = (_8Bytes_union)demodata;

                                                if (MenuForm.CHINESEorENGLISH == 0)
                                                {
                                                    formsPlot1.Plot.Title("波形", true);
                                                    formsPlot1.Plot.XLabel("时基");
                                                }

                                                else
                                                {
                                                    formsPlot1.Plot.Title("Waveform", true);
                                                    formsPlot1.Plot.XLabel("Timebase");
                                                }

                                                // The title and X label follow the language setting,
                                                // and the Y tick labels are hidden; the Y range
                                                // comes from YScale when samples are drawn.
                                                formsPlot1.Plot.YAxis.Ticks(false);
                                                formsPlot1.Refresh(false, false);

                                                // A byte of 1 checks the box and any other value
                                                // clears it. Setting Checked in code does not raise
                                                // Click, so these updates are not sent back by the
                                                // channel Click handlers.
                                                if (demodata1.WaveCurve_3P_U1 == 1) U1Channel.Checked = true;
                                                else U1Channel.Checked = false;

                                                if (demodata1.WaveCurve_3P_U2 == 1) U2Channel.Checked = true;
                                                else U2Channel.Checked = false;

                                                if (demodata1.WaveCurve_3P_U3 == 1) U3Channel.Checked = true;
                                                else U3Channel.Checked = false;

                                                if (demodata1.WaveCurve_3P_I1 == 1) I1Channel.Checked = true;
                                                else I1Channel.Checked = false;

                                                if (demodata1.WaveCurve_3P_I2 == 1) I2Channel.Checked = true;
                                                else I2Channel.Checked = false;

                                                if (demodata1.WaveCurve_3P_I3 == 1) I3Channel.Checked = true;
                                                else I3Channel.Checked = false;

                                                if (demodata1.WaveCurve_3P_In == 1) INChannel.Checked = true;
                                                else INChannel.Checked = false;

                                                // WCType 0x02 gives the 4-wire title and 0x03 or
                                                // 0x04 the 3-wire title; any other value keeps the
                                                // title set in the constructor.
                                                switch (demodata1.WCType)
                                                {
                                                    case 0x02:
                                                        {
                                                            if (MenuForm.CHINESEorENGLISH == 0) this.Text = "三相事件捕获截图-四线";
                                                            else this.Text = "Three-phase Event Capture Screenshot-4 wire";

                                                        }
                                                        break;
                                                    case 0x03:
                                                    case 0x04:
                                                        {
                                                            if (MenuForm.CHINESEorENGLISH == 0) this.Text = "三相事件捕获截图-三线";
                                                            else this.Text = "Three-phase Event Capture Screenshot-3 wire";
                                                        }
                                                        break;
                                                }

                                                UupnumericUpDown_flag = false;
                                                UdownnumericUpDown_flag = false;
                                                IupnumericUpDown_flag = false;
                                            }
                                            ));
                                        }
                                        break;
                                    #endregion

                                    #region
                                    case (57):
                                        {
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                object demodata = BytesTOStruct(frame, typeof(_52Bytes_union), 4);
                                                _52Bytes_union demodata1 = (_52Bytes_union)demodata;

                                                #region ADE9000
                                                ADE9000_VOLMIN = demodata1.VOLMIN;
                                                ADE9000_CURMIN = demodata1.CURMIN;

                                                #endregion

                                                #region
                                                // The four current values are divided by 1000 before
                                                // display, and the three voltages are passed as
                                                // received. Currents use 2 and voltages 1 as the
                                                // last ResetData argument.
                                                MenuForm.overloadingResetData.ResetData(this.I1label, demodata1.I_ma[0] / 1000.0f, 2);
                                                MenuForm.overloadingResetData.ResetData(this.I2label, demodata1.I_ma[1] / 1000.0f, 2);
                                                MenuForm.overloadingResetData.ResetData(this.I3label, demodata1.I_ma[2] / 1000.0f, 2);
                                                MenuForm.overloadingResetData.ResetData(this.Inlabel, demodata1.I_ma[3] / 1000.0f, 2);
                                                MenuForm.overloadingResetData.ResetData(this.U1label, demodata1.V[0], 1);
                                                MenuForm.overloadingResetData.ResetData(this.U2label, demodata1.V[1], 1);
                                                MenuForm.overloadingResetData.ResetData(this.U3label, demodata1.V[2], 1);
                                                #endregion

                                                // Dividing as decimal is exact before formatting.
                                                // For example Upvol 23050 gives "230.50" and UpCur
                                                // 5000 gives "5.000", and 123456 / 100 gets a group
                                                // separator as "1,234.56".
                                                Uupnumberlabel.Text = $"{Convert.ToDouble((decimal)demodata1.Upvol / 100):#,##0.00}";
                                                Udownnumberlabel.Text = $"{Convert.ToDouble((decimal)demodata1.Downvol / 100):#,##0.00}";
                                                Iupnumberlabel.Text = $"{Convert.ToDouble((decimal)demodata1.UpCur / 1000):#,##0.000}";

                                            }
                                          ));

                                        }
                                        break;
                                    #endregion

                                    #region

                                    case (233):
                                        {
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                object demodata = BytesTOStruct(frame, typeof(_228Bytes_union), 4);
                                                _228Bytes_union demodata1 = (_228Bytes_union)demodata;


                                                #region
                                                // The loop takes the first PointNum entries of each
                                                // channel's 8-slot array, so one frame adds between
                                                // 0 and 8 samples to each queue.
                                                for (byte num = 0; num < demodata1.PointNum; num++)
                                                {
                                                    // Once U1 and I1 each hold 256 samples, the oldest
                                                    // sample is dropped from all seven queues before the
                                                    // new one is added. Because all seven move together,
                                                    // none grows past 256.
                                                    if (U1YQueue.Count >= 256 && I1YQueue.Count >= 256)
                                                    {
                                                        U1YQueue.Dequeue();
                                                        I1YQueue.Dequeue();
                                                        U2YQueue.Dequeue();
                                                        I2YQueue.Dequeue();
                                                        U3YQueue.Dequeue();
                                                        I3YQueue.Dequeue();
                                                        INYQueue.Dequeue();
                                                    }
                                                    U1YQueue.Enqueue(demodata1.U1POINT[num]);
                                                    I1YQueue.Enqueue(demodata1.I1POINT[num]);
                                                    U2YQueue.Enqueue(demodata1.U2POINT[num]);
                                                    I2YQueue.Enqueue(demodata1.I2POINT[num]);
                                                    U3YQueue.Enqueue(demodata1.U3POINT[num]);
                                                    I3YQueue.Enqueue(demodata1.I3POINT[num]);
                                                    INYQueue.Enqueue(demodata1.INPOINT[num]);


                                                }
                                                // CopyTo writes the oldest sample first. U1Y[0] is
                                                // the oldest and is drawn at x = 0, and the newest
                                                // is at the highest filled index i, at x = -i. With
                                                // 40 samples collected, indexes 40 to 255 keep their
                                                // earlier contents.
                                                U1YQueue.CopyTo(U1Y, 0);
                                                I1YQueue.CopyTo(I1Y, 0);
                                                U2YQueue.CopyTo(U2Y, 0);
                                                I2YQueue.CopyTo(I2Y, 0);
                                                U3YQueue.CopyTo(U3Y, 0);
                                                I3YQueue.CopyTo(I3Y, 0);
                                                INYQueue.CopyTo(INY, 0);
                                                #endregion
                                                #region
                                                // The plot is rebuilt for each batch and draws only
                                                // the checked channels. Each series uses the same
                                                // color as its checkbox text, U1 being 255,128,0.
                                                formsPlot1.Plot.Clear();
                                                if (U1Channel.Checked)
                                                {
                                                    formsPlot1.Plot.AddScatter(X, U1Y, color: Color.FromArgb(255, 128, 0), lineWidth: 1, markerSize: 5);

                                                }
                                                if (U2Channel.Checked)
                                                {
                                                    formsPlot1.Plot.AddScatter(X, U2Y, color: Color.Green, lineWidth: 1, markerSize:5);
                                                }
                                                if (U3Channel.Checked)
                                                {
                                                    formsPlot1.Plot.AddScatter(X, U3Y,  color: Color.Red, lineWidth: 1, markerSize: 5);
                                                }
                                                if (I1Channel.Checked)
                                                {
                                                    formsPlot1.Plot.AddScatter(X, I1Y, color: Color.DeepSkyBlue, lineWidth: 1, markerSize: 5);
                                                }
                                                if (I2Channel.Checked)
                                                {
                                                    formsPlot1.Plot.AddScatter(X, I2Y,  color: Color.Lime, lineWidth: 1, markerSize: 5);
                                                }
                                                if (I3Channel.Checked)
                                                {
                                                    formsPlot1.Plot.AddScatter(X, I3Y,  color: Color.Magenta, lineWidth: 1, markerSize: 5);
                                                }
                                                if (INChannel.Checked)
                                                {
                                                    formsPlot1.Plot.AddScatter(X, INY,  color: Color.Blue, lineWidth: 1, markerSize: 5);
                                                }
                                                #endregion  
                                                // The axis is symmetric around zero; for example a
                                                // YScale of 18196 shows -18196 to 18196. Zoom
                                                // changes made while a key is held take effect here
                                                // on the next batch.
                                                formsPlot1.Plot.SetAxisLimitsY(-YScale, YScale, 0);
                                                formsPlot1.Refresh(false, false);
                                            }
                                              ));
                                        }
                                        break;
                                        #endregion
                                }
                            }
                            // The parser resets after every complete frame, whether or not its CRC
                            // matched, so the next byte must begin a new header.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }//end ifelse
                }//end for
            }//end try
            catch (Exception ex)
            {
                // Any exception drops the partial frame. Parsing then restarts at the next header
                // byte.
                Com_fillidx = 0;
                // Clearing all three fields together drops the partial frame; framelength must go
                // back to 0 so the length check cannot match until four new bytes have arrived.
                framelength = 0;
                bFilling = false;
            }
        }
        /// <summary>
        /// Click is raised after the checkbox has toggled, so Checked already holds the new state.
        /// Code 0x7540 is sent with 1 when checked and 0 when cleared.
        /// </summary>
        private void U1Channel_Click(object sender, EventArgs e)
        {
            if (U1Channel.Checked == true)
            {
                MenuForm.ClickBtnCmd(0x7540, 1, serialPort1);

            }
            else
            {
                MenuForm.ClickBtnCmd(0x7540, 0, serialPort1);
            }
        }

        /// <summary>
        /// Same exchange as U1Channel_Click, with code 0x7541 for U2.
        /// </summary>
        private void U2Channel_Click(object sender, EventArgs e)
        {
            if (U2Channel.Checked == true)
            {
                MenuForm.ClickBtnCmd(0x7541, 1, serialPort1);

            }
            else
            {
                MenuForm.ClickBtnCmd(0x7541, 0, serialPort1);
            }
        }

        /// <summary>
        /// Same exchange, with code 0x7542 for U3.
        /// </summary>
        private void U3Channel_Click(object sender, EventArgs e)
        {
            if (U3Channel.Checked == true)
            {
                MenuForm.ClickBtnCmd(0x7542, 1, serialPort1);

            }
            else
            {
                MenuForm.ClickBtnCmd(0x7542, 0, serialPort1);
            }
        }

        /// <summary>
        /// Same exchange, with code 0x7543 for I1.
        /// </summary>
        private void I1Channel_Click(object sender, EventArgs e)
        {
            if (I1Channel.Checked == true)
            {
                MenuForm.ClickBtnCmd(0x7543, 1, serialPort1);

            }
            else
            {
                MenuForm.ClickBtnCmd(0x7543, 0, serialPort1);
            }
        }

        /// <summary>
        /// Same exchange, with code 0x7544 for I2.
        /// </summary>
        private void I2Channel_Click(object sender, EventArgs e)
        {
            if (I2Channel.Checked == true)
            {
                MenuForm.ClickBtnCmd(0x7544, 1, serialPort1);

            }
            else
            {
                MenuForm.ClickBtnCmd(0x7544, 0, serialPort1);
            }
        }

        /// <summary>
        /// Same exchange, with code 0x7545 for I3.
        /// </summary>
        private void I3Channel_Click(object sender, EventArgs e)
        {
            if (I3Channel.Checked == true)
            {
                MenuForm.ClickBtnCmd(0x7545, 1, serialPort1);

            }
            else
            {
                MenuForm.ClickBtnCmd(0x7545, 0, serialPort1);
            }
        }

        /// <summary>
        /// Same exchange, with code 0x7546 for IN, the last of the seven consecutive channel codes.
        /// </summary>
        private void INChannel_Click(object sender, EventArgs e)
        {
            if (INChannel.Checked == true)
            {
                MenuForm.ClickBtnCmd(0x7546, 1, serialPort1);

            }
            else
            {
                MenuForm.ClickBtnCmd(0x7546, 0, serialPort1);
            }
        }


        /// <summary>
        /// Tells the device to leave this screen and then disposes the form. FormClosing already
        /// runs on the UI thread, so Invoke runs the delegate at once and in order.
        /// </summary>
        private void _3PSJBHRecBackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke(new EventHandler(delegate
            {
                try
                {
                    // RecBackFormFlag is set only when BackCmd returns. If BackCmd throws,
                    // ChildFormErrorFlag is set instead, and the timer stop and disposal still
                    // run.
                    MenuForm.BackCmd(serialPort1);
                    RecbackForm.RecBackFormFlag = true;
                }
                catch (Exception ex)
                {
                    MenuForm.ChildFormErrorFlag = true;
                }
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                // Dispose also disposes the components container, which holds serialPort1 and the
                // timers, so the port is closed here.
                this.Dispose();
            }
              ));
        }
        /// <summary>
        /// Asks for a folder and names the image after the current recording name. It saves a PNG
        /// of the whole window and then offers to open the folder. Cancelling the folder dialog
        /// returns without saving.
        /// </summary>
        private void SaveScreenBtn_Click(object sender, EventArgs e)
        {
            string SelectedPath = "";
            string fileName = "";
            using (FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog())
            {
                if (MenuForm.CHINESEorENGLISH == 0) folderBrowserDialog.Description = "选择文件夹";
                else folderBrowserDialog.Description = "Select folder";
                DialogResult result = folderBrowserDialog.ShowDialog();

                if (result == DialogResult.OK)
                {
                    SelectedPath = folderBrowserDialog.SelectedPath;
                    string namestr = "";
                    // pressbuttonNO 0 to 4 picks one of the five recording names; any other value
                    // leaves namestr empty, and the file is saved as ".png".
                    switch (RecbackForm.pressbuttonNO)
                    {
                        #region
                        case 0:
                            // Takes characters 0,1,3,4,6,7,9,10,12,13,15,16 and skips 2,5,8,11 and
                            // 14, so "ab_cd_ef_gh_ij_kl" becomes "abcdefghijkl". The name needs at
                            // least 17 characters, and a shorter one throws here, outside the try
                            // below.
                            namestr = RecbackForm.namestr1[0].ToString()
                                     + RecbackForm.namestr1[1].ToString()
                                     + RecbackForm.namestr1[3].ToString()
                                     + RecbackForm.namestr1[4].ToString()
                                     + RecbackForm.namestr1[6].ToString()
                                     + RecbackForm.namestr1[7].ToString()
                                     + RecbackForm.namestr1[9].ToString()
                                     + RecbackForm.namestr1[10].ToString()
                                     + RecbackForm.namestr1[12].ToString()
                                     + RecbackForm.namestr1[13].ToString()
                                     + RecbackForm.namestr1[15].ToString()
                                     + RecbackForm.namestr1[16].ToString();
                            break;
                        case 1:
                            namestr = RecbackForm.namestr2[0].ToString()
                                     + RecbackForm.namestr2[1].ToString()
                                     + RecbackForm.namestr2[3].ToString()
                                     + RecbackForm.namestr2[4].ToString()
                                     + RecbackForm.namestr2[6].ToString()
                                     + RecbackForm.namestr2[7].ToString()
                                     + RecbackForm.namestr2[9].ToString()
                                     + RecbackForm.namestr2[10].ToString()
                                     + RecbackForm.namestr2[12].ToString()
                                     + RecbackForm.namestr2[13].ToString()
                                     + RecbackForm.namestr2[15].ToString()
                                     + RecbackForm.namestr2[16].ToString();
                            break;
                        case 2:
                            namestr = RecbackForm.namestr3[0].ToString()
                                    + RecbackForm.namestr3[1].ToString()
                                    + RecbackForm.namestr3[3].ToString()
                                    + RecbackForm.namestr3[4].ToString()
                                    + RecbackForm.namestr3[6].ToString()
                                    + RecbackForm.namestr3[7].ToString()
                                    + RecbackForm.namestr3[9].ToString()
                                    + RecbackForm.namestr3[10].ToString()
                                    + RecbackForm.namestr3[12].ToString()
                                    + RecbackForm.namestr3[13].ToString()
                                    + RecbackForm.namestr3[15].ToString()
                                    + RecbackForm.namestr3[16].ToString();
                            break;
                        case 3:
                            namestr = RecbackForm.namestr4[0].ToString()
                                     + RecbackForm.namestr4[1].ToString()
                                     + RecbackForm.namestr4[3].ToString()
                                     + RecbackForm.namestr4[4].ToString()
                                     + RecbackForm.namestr4[6].ToString()
                                     + RecbackForm.namestr4[7].ToString()
                                     + RecbackForm.namestr4[9].ToString()
                                     + RecbackForm.namestr4[10].ToString()
                                     + RecbackForm.namestr4[12].ToString()
                                     + RecbackForm.namestr4[13].ToString()
                                     + RecbackForm.namestr4[15].ToString()
                                     + RecbackForm.namestr4[16].ToString();
                            break;
                        case 4:
                            namestr = RecbackForm.namestr5[0].ToString()
                                     + RecbackForm.namestr5[1].ToString()
                                     + RecbackForm.namestr5[3].ToString()
                                     + RecbackForm.namestr5[4].ToString()
                                     + RecbackForm.namestr5[6].ToString()
                                     + RecbackForm.namestr5[7].ToString()
                                     + RecbackForm.namestr5[9].ToString()
                                     + RecbackForm.namestr5[10].ToString()
                                     + RecbackForm.namestr5[12].ToString()
                                     + RecbackForm.namestr5[13].ToString()
                                     + RecbackForm.namestr5[15].ToString()
                                     + RecbackForm.namestr5[16].ToString();
                            break;
                            #endregion
                    }
                    // Path.Combine joins the chosen folder and the name, and ".png" is appended
                    // afterwards.
                    fileName = System.IO.Path.Combine(SelectedPath, namestr) + ".png";
                }
                else
                {
                    return;
                }
            }
            // Any exception from drawing, saving or opening the folder is caught by the empty
            // catch below, and the user sees no message.
            try
            {
                // The bitmap is the full form size, title bar and borders included, and
                // DrawToBitmap paints the form with its child controls into it.
                using (Bitmap bmp = new Bitmap(this.Width, this.Height))
                {
                    this.DrawToBitmap(bmp, new Rectangle(0, 0, this.Width, this.Height));
                    bmp.Save(fileName, System.Drawing.Imaging.ImageFormat.Png);
                }
                DialogResult r;
                if (MenuForm. CHINESEorENGLISH == 0)
                  r = MessageBox.Show("保存成功,并同时打开文件夹", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                else r = MessageBox.Show("Save the file successfully and open the folder.", "Tips", MessageBoxButtons.OKCancel, MessageBoxIcon.Information);
                // OK opens the folder in Explorer; Cancel only closes the message.
                if (r == DialogResult.OK)
                    FolderOpener.OpenFolder(SelectedPath);
            }
            catch { }
        }

        /// <summary>
        /// Opens a folder in Windows Explorer.
        /// </summary>
        public class FolderOpener
        {
            /// <summary>
            /// The path is wrapped in quotes, so a folder whose path contains spaces is passed as
            /// one argument.
            /// </summary>
            public static void OpenFolder(string folderPath)
            {
                System.Diagnostics.ProcessStartInfo startInfo = new System.Diagnostics.ProcessStartInfo
                {
                    FileName = "explorer.exe",
                    Arguments = "\"" + folderPath + "\""
                };

                System.Diagnostics.Process.Start(startInfo);
            }
        }


        /// <summary>
        /// Fires once after a page key has been held for 1000 ms. It stops itself and starts the 50
        /// ms ScottPlotYScaleTimer2, and the flag makes sure this hand-over happens once per press.
        /// </summary>
        private void ScottPlotYScaleTimer1_Tick(object sender, EventArgs e)
        {

            if (!scottplotYscaletimer1flag)
            {
                scottplotYscaletimer1flag = true;
                ScottPlotYScaleTimer1.Stop();
                ScottPlotYScaleTimer1.Enabled = false;
                ScottPlotYScaleTimer2.Enabled = true;
                ScottPlotYScaleTimer2.Start();
            }
        }

        /// <summary>
        /// While a page key is held, YScale moves 100 every 50 ms, about 2000 per second; PageUp
        /// shrinks the range and PageDown widens it. The plot is not redrawn here; the next sample
        /// batch or the key release draws the new range.
        /// </summary>
        private void ScottPlotYScaleTimer2_Tick(object sender, EventArgs e)
        {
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
        /// Starts the one-second hold delay and records which page key is down; the latest page key
        /// to go down replaces the other. Other keys are ignored.
        /// </summary>
        private void _3PSJBHRecBackForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown)
            {
                ScottPlotYScaleTimer1.Enabled = true;
                ScottPlotYScaleTimer1.Start();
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
        /// On release of either page key, both flags are cleared, both timers are stopped and the
        /// hold flag is reset, so the next press waits the full second again.
        /// </summary>
        private void _3PSJBHRecBackForm_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown)
            {
                KeyPgUpflag = false;
                KeyPgDnflag = false;

                ScottPlotYScaleTimer2.Stop();
                ScottPlotYScaleTimer2.Enabled = false;
                ScottPlotYScaleTimer1.Stop();
                ScottPlotYScaleTimer1.Enabled = false;
                scottplotYscaletimer1flag = false;
            }
            // Each call also takes one step for the released key, so a short tap changes YScale by
            // 100, within the same 96 to 18196 range.
            if (e.KeyCode == Keys.PageUp && YScale > 96)
            {
                YScale -= 100;
            }
            else if (e.KeyCode == Keys.PageDown && YScale < 18196)
            {
                YScale += 100;
            }
            // Redraws at once with the new range, without waiting for the next 233-byte frame.
            if (e.KeyCode == Keys.PageUp || e.KeyCode == Keys.PageDown)
            {
                formsPlot1.Plot.SetAxisLimitsY(-YScale, YScale, 0);
                formsPlot1.Refresh(false, false);
            }


        }
    }
}
