/*
 * Replays a recorded phase measurement that arrives over the serial port, and shows it as phase
 * angles, amplitudes, temperature, a timestamp and a vector diagram. serialPort1_DataReceived runs
 * on a serial worker thread and assembles frames byte by byte in Com_dataframe, using Com_fillidx,
 * framelength and bFilling. Each complete frame whose CRC check gives 0 is copied and handed to
 * the UI thread through MenuForm.PostToUi. ComRcvTimer_Tick runs on the UI thread, shares that
 * parser state, and clears it when a frame stalls. The header frame, of length 8, sets wctype and
 * clkwise, and the data frames, of length 143, read both values to choose how to draw and label
 * the angles. The buttons, the slider and ConnectTimer send commands back over the same port.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Timers;
using System.Windows.Forms;
using static DALMETRA.MenuForm;

namespace DALMETRA
{
    public partial class _3PPHCLRecBackForm : Form
    {
        /// <summary>
        /// Opens the port named by ComStr, starts the periodic connection check, and fills the
        /// language-dependent texts. It also picks the recording name and start time that later
        /// frames use to build the timestamp.
        /// </summary>
        public _3PPHCLRecBackForm()
        {
            InitializeComponent();
            // The form creates its own SerialPort, so the port is configured and opened here
            // before any frame can arrive.
            if (!serialPort1.IsOpen)
            {
                serialPort1.PortName = ComStr;
                serialPort1.Open();
                if (serialPort1.IsOpen)
                {
                    try
                    {
                        // Bytes left over from earlier traffic would otherwise be parsed as the
                        // start of the first frame.
                        serialPort1.DiscardOutBuffer();                  //清空输出缓冲区
                        serialPort1.DiscardInBuffer();                   //清空输入缓冲区

                        // From here on, ConnectTimer_Tick sends TestConnectCmd every 2500 ms, the
                        // interval set in the designer.
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        // CHINESEorENGLISH equal to 0 selects the Chinese texts, and any other
                        // value selects the English ones.
                        if (CHINESEorENGLISH == 0)
                        {
                            // labelstr is kept because each data frame rebuilds Rectextlabel from
                            // labelstr and a computed time, replacing the name shown here.
                            labelstr = "录制@ ";
                            // pressbuttonNO picks one of five stored recordings. With any value
                            // other than 0 to 4, Rectextlabel keeps its designer text "@" and
                            // timestr stays empty, so later timestamps are built from the default
                            // DateTime.
                            switch (RecbackForm.pressbuttonNO)
                            {
                                case 0:
                                    Rectextlabel.Text = "录制@ " + RecbackForm.namestr1;
                                    timestr = RecbackForm.timestr1;
                                    break;
                                case 1:
                                    Rectextlabel.Text = "录制@ " + RecbackForm.namestr2;
                                    timestr = RecbackForm.timestr2;
                                    break;
                                case 2:
                                    Rectextlabel.Text = "录制@ " + RecbackForm.namestr3;
                                    timestr = RecbackForm.timestr3;
                                    break;
                                case 3:
                                    Rectextlabel.Text = "录制@ " + RecbackForm.namestr4;
                                    timestr = RecbackForm.timestr4;
                                    break;
                                case 4:
                                    Rectextlabel.Text = "录制@ " + RecbackForm.namestr5;
                                    timestr = RecbackForm.timestr5;
                                    break;
                            }
                            // The wiring type is appended to this title once a header frame
                            // arrives.
                            this.Text = "相位回放-";
                            forwardbutton.Text = "向前回放";
                            backwardbutton.Text = "向后回放";
                            amplitudelabel.Text = "幅值";
                            phaselabel.Text = "相位";

                        }
                        else
                        {
                            // This is the English branch of the same setup. It keeps the same rule
                            // for values of pressbuttonNO outside 0 to 4.
                            labelstr = "Rec@ ";
                            switch (RecbackForm.pressbuttonNO)
                            {
                                case 0:
                                    Rectextlabel.Text = "Rec@ " + RecbackForm.namestr1;
                                    timestr = RecbackForm.timestr1;
                                    break;
                                case 1:
                                    Rectextlabel.Text = "Rec@ " + RecbackForm.namestr2;
                                    timestr = RecbackForm.timestr2;
                                    break;
                                case 2:
                                    Rectextlabel.Text = "Rec@ " + RecbackForm.namestr3;
                                    timestr = RecbackForm.timestr3;
                                    break;
                                case 3:
                                    Rectextlabel.Text = "Rec@ " + RecbackForm.namestr4;
                                    timestr = RecbackForm.timestr4;
                                    break;
                                case 4:
                                    Rectextlabel.Text = "Rec@ " + RecbackForm.namestr5;
                                    timestr = RecbackForm.timestr5;
                                    break;
                            }
                            this.Text = "Phase Replay-";
                            forwardbutton.Text = "Forward replay";
                            backwardbutton.Text = "Backward replay";
                            amplitudelabel.Text = "Amplitude";
                            phaselabel.Text = "Phase";
                        }
                    }
                    catch (Exception )
                    {
                        // These flags are set before the form disposes itself, so code outside
                        // this form can see that the child form failed.
                        ChildFormErrorFlag = true;
                        ConnectTimer.Stop();
                        ConnectTimer.Enabled = false;
                        MenuFormFlag = true;
                        this.Dispose();
                    }
                }
            }
        }     
        /// <summary>
        /// This is true once both header bytes are matched; after that, every byte goes straight
        /// into the frame body.
        /// </summary>
        public bool bFilling = false;
        /// <summary>
        /// This is the index of the next write into Com_dataframe. It also counts the bytes
        /// received so far in the current frame.
        /// </summary>
        public short Com_fillidx = 0;
        /// <summary>
        /// Frames are assembled in place here. A declared length past 1024 makes the write throw,
        /// and the catch block then drops the frame.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024];
        /// <summary>
        /// This is the total frame length, header included, read from bytes 2 and 3. It is 0
        /// between frames.
        /// </summary>
        public short framelength;
        /// <summary>
        /// These are the cut-offs at or below which a voltage or current counts as absent and its
        /// labels are blanked. Each data frame overwrites them with its own VOLMIN and CURMIN
        /// values.
        /// </summary>
        public double ADE9000_VOLMIN = 2;
        public double ADE9000_CURMIN = 8;
        public bool first = false;
        public byte recflag = 0;
        /// <summary>
        /// Until a header frame arrives, both values stay 0x42. That matches no case below, so data
        /// frames then update only the sequence, amplitudes, temperature, time and slider.
        /// </summary>
        public byte clkwise = 0x42;
        public byte wctype = 0x42;
        /// <summary>
        /// timestr is the start time text of the chosen recording, and labelstr is the prefix put
        /// before each computed time.
        /// </summary>
        public string timestr = "";
        public string labelstr = "";

        /// <summary>
        /// Marshals a packed struct out of a byte array, starting at offset. It copies
        /// Marshal.SizeOf(type) bytes into unmanaged memory and reads them back as the struct. For
        /// example, _138Bytes_union at offset 4 reads bytes 4 to 141 of a 143-byte frame.
        /// </summary>
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            int size = Marshal.SizeOf(type);
            // The check compares the struct size with the whole array, not with what remains after
            // offset.
            if (size > bytes.Length)
            {
                return null;
            }
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, offset, structPtr, size);
            object obj = Marshal.PtrToStructure(structPtr, type);
            // The unmanaged block is freed right after PtrToStructure, because the returned object
            // holds its own managed copy of the fields.
            Marshal.FreeHGlobal(structPtr);
            return obj;
        }
        /// <summary>
        /// This is the 3-byte payload of the length-8 frame: the wiring type, the dial orientation
        /// and one byte that is not read.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 3, CharSet = CharSet.Ansi, Pack = 1)]
        public struct _3Bytes_union
        {
            public byte WCType;
            public byte Vectorgraph_cs;
            public byte reserve;
        };
        /// <summary>
        /// This is the 2-byte payload of the length-7 frame. Bit 15 of PlayingFrame is a flag, and
        /// its low 15 bits are a frame index.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 2, CharSet = CharSet.Ansi, Pack = 1)]
        public struct _2Bytes_union
        {
            public ushort PlayingFrame;
        };
        /// <summary>
        /// This is the 138-byte payload of the length-143 frame. It holds 30 floats for the array
        /// fields (120 bytes), three single floats (12 bytes) and three 16-bit words (6 bytes), so
        /// 120 + 12 + 6 = 138, with Pack = 1 so there is no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Size = 138, CharSet = CharSet.Ansi, Pack = 1)]
        public struct _138Bytes_union
        {
            [MarshalAsAttribute(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public Single[] V;//V1,V2,V3
            [MarshalAsAttribute(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public Single[] I_ma;//I1,I2,I3
            [MarshalAsAttribute(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 15)]
            public Single[] angles;
            [MarshalAsAttribute(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 9)]
            public Single[] MeasuredValueangles;
            public Single temperature;
            public Single VOLMIN;
            public Single CURMIN;
            /// <summary>
            /// Only the value 42330 is shown as a positive sequence; any other value is shown as
            /// negative.
            /// </summary>
            public UInt16 VoltageSEQ;
            /// <summary>
            /// PlayingFrame and Frames each use the low 15 bits as a count, while bit 15 marks a
            /// case in which the slider is left alone.
            /// </summary>
            public ushort PlayingFrame;
            public ushort Frames;
        };
        /// <summary>
        /// Invoke from the UI thread runs BackToRecordList synchronously, so BackCmd is sent before the form goes
        /// away.
        /// </summary>
        private void _3PPHCLRecBackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke(new EventHandler(BackToRecordList));
        }

        /// <summary>
        /// Reads only the bytes already buffered when the event fires. Each byte advances the frame
        /// state, which survives between events, so a frame may span several calls.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int PackLength = serialPort1.BytesToRead;
            byte C;
            byte ireachable;

            // Each entry fits in one byte, so Com_head[j] >> 8 is 0 and the second header byte
            // must be 0x00. The first header byte must be one of the four listed values.
            ushort[] Com_head = new ushort[4] { 0x9B, 0x9C, 0x9D, 0x9E };
            try
            {
                for (int i = 0; i < PackLength; i++)
                {
                    // The port can be closed by the UI thread while this worker loop runs, so the
                    // loop stops instead of calling ReadByte on a closed port.
                    if (!serialPort1.IsOpen)
                    {
                        break;
                    }
                    C = (byte)serialPort1.ReadByte();
                    if (bFilling == false)
                    {
                        // Matching a byte against each header value also recovers from a false
                        // start. For example, with Com_fillidx at 1 and an incoming 0x9C, the pass
                        // for j = 0 fails both tests and resets the index to 0, and the pass for j
                        // = 1 then stores 0x9C as a new first byte.
                        for (int j = 0; j < 4; j++)
                        {
                            if (C == (byte)Com_head[j] && Com_fillidx == 0)
                            {
                                Com_dataframe[Com_fillidx++] = C;
                                // The receive timeout is restarted only on header bytes. So once
                                // the second header byte is in, the rest of the frame must arrive
                                // before ComRcvTimer ticks, or the frame is dropped.
                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Enabled = true;
                                    ComRcvTimer.Stop();
                                    ComRcvTimer.Start();
                                });
                                break;
                            }
                            else if (C == (byte)(Com_head[j] >> 8) && Com_fillidx == 1)
                            {
                                bFilling = true;
                                Com_dataframe[Com_fillidx++] = C;
                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Enabled = true;
                                    ComRcvTimer.Stop();
                                    ComRcvTimer.Start();
                                });
                                break;
                            }
                            else
                            {
                                Com_fillidx = 0;
                            }
                        }
                    }
                    else
                    {
                        // Body bytes are stored without any check until the count reaches the
                        // declared length.
                        Com_dataframe[Com_fillidx++] = C;
                        // Bytes 2 and 3 hold the total length, low byte first. For example, 0x8F
                        // and 0x00 give 143.
                        if (Com_fillidx == 4)
                            framelength = (short)((Com_dataframe[2]) | (Com_dataframe[3] << 8));
                        // Before the fourth byte arrives, framelength is still 0 from the last
                        // reset, so it cannot match early. A declared length below 4 never
                        // matches, and such a frame ends by timeout or by running past the buffer.
                        if (framelength == Com_fillidx)
                        {
                            // The timeout is cancelled on the UI thread, so a complete frame is
                            // not cleared by a late tick.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // The CRC runs over all framelength bytes, and the frame is used only
                            // when the result is 0. A frame that fails is simply discarded by the
                            // reset below.
                            ireachable = CRC_8.CRC8(Com_dataframe, framelength);
                            if (ireachable == 0)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // Each length is 4 header bytes plus the payload struct plus one
                                // more byte: 4 + 3 + 1 = 8, 4 + 2 + 1 = 7 and 4 + 138 + 1 = 143.
                                // Any other length passes through and is dropped.
                                switch (framelength)
                                {
                                    case 8:
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler((a, b) =>
                                        {
                                            // Offset 4 skips the two header bytes and the two
                                            // length bytes.
                                            _3Bytes_union strc = (_3Bytes_union)BytesTOStruct(frame, typeof(_3Bytes_union), 4);
                                            // These values are stored in fields because every
                                            // later data frame uses them to choose between the
                                            // four-wire and three-wire drawing and angle handling.
                                            clkwise=strc.Vectorgraph_cs;
                                            wctype = strc.WCType;
                                            // 0x02 switches the row labels to per-phase names, and
                                            // 0x03 and 0x04 switch them to line-voltage names. Any
                                            // other value leaves the title and labels as they
                                            // were.
                                            switch (strc.WCType)
                                            {
                                                case 0x02:
                                                    {
                                                        if (CHINESEorENGLISH == 0)
                                                            this.Text = "相位回放-四线";
                                                        else
                                                            this.Text = "Phase Replay-4 wire";
                                                        U1label.Text = "Ua";
                                                        I1label.Text = "Ia";
                                                        U2label.Text = "Ub";
                                                        I2label.Text = "Ib";
                                                        U3label.Text = "Uc";
                                                        I3label.Text = "Ic";
                                                        break;
                                                    }
                                                case 0x04:
                                                case 0x03:
                                                    {

                                                        if (CHINESEorENGLISH == 0)
                                                            this.Text = "相位回放-三线";
                                                        else
                                                            this.Text = "Phase Replay-3 wire";
                                                        U1label.Text = "Uab";
                                                        I1label.Text = "Ia";
                                                        U2label.Text = "Ucb";
                                                        I2label.Text = "Ib";
                                                        U3label.Text = "Uca";
                                                        I3label.Text = "Ic";
                                                        break;
                                                    }
                                            }
                                            // The case picks the text placed around the diagram
                                            // dial. In 0x03 the angles grow clockwise from 0° at
                                            // the top, and in 0x02 they grow clockwise from 0° at
                                            // the right. In 0x00 they grow counterclockwise from
                                            // 0° at the top, and in 0x01 counterclockwise from 0°
                                            // at the right.
                                            switch (strc.Vectorgraph_cs)
                                            {
                                                
                                                case 0x03:
                                                    {
                                                        _12clocklabel.Text = "0°";
                                                        _12and3clocklabel.Text = "45°";
                                                        _3clocklabel.Text = "90°";
                                                        _3and6clocklabel.Text = "135°";
                                                        _6clocklabel.Text = "180°";
                                                        _6and9clocklabel.Text = "225°";
                                                        _9clocklabel.Text = "270°";
                                                        _9and12clocklabel.Text = "315°";
                                                        break;
                                                    }
                                                case 0x00:
                                                    {
                                                        _12clocklabel.Text = "0°";
                                                        _12and3clocklabel.Text = "315°";
                                                        _3clocklabel.Text = "270°";
                                                        _3and6clocklabel.Text = "225°";
                                                        _6clocklabel.Text = "180°";
                                                        _6and9clocklabel.Text = "135°";
                                                        _9clocklabel.Text = "90°";
                                                        _9and12clocklabel.Text = "45°";
                                                        break;
                                                    }
                                                case 0x02:
                                                    {
                                                        _12clocklabel.Text = "270°";
                                                        _12and3clocklabel.Text = "315°";
                                                        _3clocklabel.Text = "0°";
                                                        _3and6clocklabel.Text = "45°";
                                                        _6clocklabel.Text = "90°";
                                                        _6and9clocklabel.Text = "135°";
                                                        _9clocklabel.Text = "180°";
                                                        _9and12clocklabel.Text = "225°";
                                                        break;
                                                    }
                                                case 0x01:
                                                    {
                                                        _12clocklabel.Text = "90°";
                                                        _12and3clocklabel.Text = "45°";
                                                        _3clocklabel.Text = "0°";
                                                        _3and6clocklabel.Text = "315°";
                                                        _6clocklabel.Text = "270°";
                                                        _6and9clocklabel.Text = "225°";
                                                        _9clocklabel.Text = "180°";
                                                        _9and12clocklabel.Text = "135°";
                                                        break;
                                                    }
                                            }
                                        }));

                                        break;
                                    case 7:
                                        MenuForm.PostToUi(this, new EventHandler((a, b) =>
                                        {
                                            _2Bytes_union strc = (_2Bytes_union)BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                            // With bit 15 clear, an index of 0 moves the slider to
                                            // the start, and any other index moves it to the end.
                                            // With bit 15 set, the slider is not changed.
                                            if ((strc.PlayingFrame & 0x8000) == 0)
                                            {
                                                if ((strc.PlayingFrame & 0x7fff) == 0)//***first frame***
                                                {
                                                    trackBar1.Value = 0;
                                                }
                                                else//last frame
                                                {
                                                    trackBar1.Value = 1000;
                                                }
                                            }
                                            // Black means a button is not active, so this frame
                                            // returns both replay buttons to the state in which
                                            // the next click starts a replay.
                                            forwardbutton.ForeColor = Color.Black;
                                            backwardbutton.ForeColor = Color.Black;
                                        }));
                                        break;
                                    case 143:
                                        MenuForm.PostToUi(this, new EventHandler((a, b) =>
                                        {
                                            _138Bytes_union strc = (_138Bytes_union)BytesTOStruct(frame, typeof(_138Bytes_union), 4);
                                            float[] EMevalues = new float[6];
                                            // The thresholds are taken from the frame before any
                                            // comparison, so every check in this frame uses the
                                            // frame's own limits.
                                            this.ADE9000_VOLMIN = strc.VOLMIN;
                                            this.ADE9000_CURMIN = strc.CURMIN;
                                            // If any phase voltage is at or below the threshold,
                                            // the label shows no sign. Otherwise it shows "+" or
                                            // "-" according to VoltageSEQ.
                                            if (strc.V[0] <= ADE9000_VOLMIN || strc.V[1] <= ADE9000_VOLMIN || strc.V[2] <= ADE9000_VOLMIN)
                                                if (CHINESEorENGLISH == 0)
                                            {
                                                    SEQlabel.Text = "相序";
                                            }
                                            else
                                            {
                                                    SEQlabel.Text = "Phase sequence";
                                            }
                                            else
                                            {
                                                if (strc.VoltageSEQ == 42330)
                                                {
                                                    if (CHINESEorENGLISH == 0)
                                                    {
                                                        SEQlabel.Text = "相序 +";
                                                    }
                                                    else
                                                    {
                                                        SEQlabel.Text = "Phase sequence +";
                                                    }
                                                }
                                                else
                                                {
                                                    if (CHINESEorENGLISH == 0)
                                                    {
                                                        SEQlabel.Text = "相序 -";
                                                    }
                                                    else
                                                    {
                                                        SEQlabel.Text = "Phase sequence -";
                                                    }
                                                }
                                            }
                                            // The scale is drawn before the vectors on the same
                                            // picture box, with the same three numbers passed to
                                            // each drawing call.
                                            CulVectorScale(VectorpictureBox, 25, 25, 100);

                                            // In four-wire mode every angle comes ready-made from
                                            // strc.angles, and only the thresholds decide whether
                                            // a label is shown or blanked.
                                            if (wctype == 0x02)
                                            {

                                                // The angle between voltage and current needs both
                                                // of them present, so either one at or below its
                                                // threshold blanks the label.
                                                if ((strc.V[0] <= ADE9000_VOLMIN) || (strc.I_ma[0] <= ADE9000_CURMIN))
                                                    UI1label.Text = "";
                                                else
                                                    UI1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(strc.angles[2])) + "°";

                                                if ((strc.V[1] <= ADE9000_VOLMIN) || (strc.I_ma[1] <= ADE9000_CURMIN))
                                                    UI2label.Text = "";
                                                else
                                                    UI2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(strc.angles[5])) + "°";

                                                if ((strc.V[2] <= ADE9000_VOLMIN) || (strc.I_ma[2] <= ADE9000_CURMIN))
                                                    UI3label.Text = "";
                                                else
                                                    UI3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(strc.angles[8])) + "°";

                                                if (strc.V[0] <= ADE9000_VOLMIN)
                                                    phaseu1label.Text = "";
                                                else
                                                    phaseu1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(strc.angles[0])) + "°";

                                                if (strc.V[1] <= ADE9000_VOLMIN)
                                                    phaseu2label.Text = "";
                                                else
                                                    phaseu2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(strc.angles[3])) + "°";

                                                if (strc.V[2] <= ADE9000_VOLMIN)
                                                    phaseu3label.Text = "";
                                                else
                                                    phaseu3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(strc.angles[6])) + "°";

                                                if (strc.I_ma[0] <= ADE9000_CURMIN)
                                                    phasei1label.Text = "";
                                                else
                                                    phasei1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(strc.angles[1])) + "°";

                                                if (strc.I_ma[1] <= ADE9000_CURMIN)
                                                    phasei2label.Text = "";
                                                else
                                                    phasei2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(strc.angles[4])) + "°";

                                                if (strc.I_ma[2] <= ADE9000_CURMIN)
                                                    phasei3label.Text = "";
                                                else
                                                    phasei3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(strc.angles[7])) + "°";

                                                // Pair angles need both members present. For
                                                // example, V[0] = 230 and V[1] = 1.5 with VOLMIN 2
                                                // blanks u12label.
                                                if ((strc.V[0] > ADE9000_VOLMIN) && (strc.V[1] > ADE9000_VOLMIN))
                                                {
                                                    u12label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(strc.angles[9])) + "°";
                                                }
                                                else
                                                {
                                                    u12label.Text = "";
                                                }
                                                if ((strc.V[2] > ADE9000_VOLMIN) && (strc.V[1] > ADE9000_VOLMIN))
                                                {
                                                    u23label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(strc.angles[10])) + "°";
                                                }
                                                else
                                                {
                                                    u23label.Text = "";
                                                }
                                                if ((strc.V[0] > ADE9000_VOLMIN) && (strc.V[2] > ADE9000_VOLMIN))
                                                {
                                                    u31label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(strc.angles[11])) + "°";
                                                }
                                                else
                                                {
                                                    u31label.Text = "";
                                                }

                                                if ((strc.I_ma[0] > ADE9000_CURMIN) && (strc.I_ma[1] > ADE9000_CURMIN))
                                                {
                                                    i12label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(strc.angles[12])) + "°";
                                                }
                                                else
                                                {
                                                    i12label.Text = "";
                                                }
                                                if ((strc.I_ma[1] > ADE9000_CURMIN) && (strc.I_ma[2] > ADE9000_CURMIN))
                                                {
                                                    i23label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(strc.angles[13])) + "°";
                                                }
                                                else
                                                {
                                                    i23label.Text = "";
                                                }
                                                if ((strc.I_ma[0] > ADE9000_CURMIN) && (strc.I_ma[2] > ADE9000_CURMIN))
                                                {
                                                    i31label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(strc.angles[14])) + "°";
                                                }
                                                else
                                                {
                                                    i31label.Text = "";
                                                }
                                                // These four labels are filled only in three-wire
                                                // mode, so they are cleared here to remove values
                                                // left from an earlier frame.
                                                u12u23label1.Text = "";
                                                u12i1label1.Text = "";
                                                i1i3label1.Text = "";
                                                u23i3label1.Text = "";
                                                // In four-wire mode the returned angles are not
                                                // used; the labels above come straight from the
                                                // frame.
                                                DrawVector_3P4W3CT(VectorpictureBox, strc.V, strc.I_ma,strc.MeasuredValueangles, clkwise, 25, 25, 100);
                                            }
                                            else if (wctype == 0x03 || wctype == 0x04)
                                            {
                                                // In three-wire mode the drawing routine returns six
                                                // angles: three voltage angles followed by three
                                                // current angles. V, and for 0x04 also I_ma, are
                                                // passed by ref, so the threshold checks below read
                                                // whatever those calls leave in them.
                                                if (wctype == 0x03)
                                                    EMevalues = DrawVector_3P3W3CT(VectorpictureBox, ref strc.V, strc.I_ma,strc.MeasuredValueangles, clkwise, 25, 25, 100);
                                                else
                                                    EMevalues = DrawVector_3P3W2CT(VectorpictureBox, ref strc.V, ref strc.I_ma, strc.MeasuredValueangles, clkwise, 25, 25, 100);

                                                // For the two dial layouts whose angles grow
                                                // counterclockwise, 0x00 and 0x01, the sign is
                                                // flipped, so the numbers count the same way as the
                                                // dial labels.
                                                if ((clkwise == 0x00) || (clkwise == 0x01))
                                                {
                                                    for (int k = 0; k < 6; k++)
                                                    {
                                                        EMevalues[k] = -1 * EMevalues[k];
                                                    }
                                                }
                                                // Two passes bring values from -720 to 720 into 0 to
                                                // 360. For example, -400 becomes -40 and then 320. A
                                                // value of exactly 360 is kept as 360.
                                                for (int k = 0; k < 6; k++)
                                                {
                                                    for (int j = 0; j < 2; j++)
                                                    {
                                                        if (EMevalues[k] < 0)
                                                            EMevalues[k] = 360 + EMevalues[k];
                                                        if (EMevalues[k] > 360)
                                                            EMevalues[k] = EMevalues[k] - 360;
                                                    }
                                                }

                                                // This label shows the second voltage angle as it
                                                // is, without subtracting another angle.
                                                if ((strc.V[0] > ADE9000_VOLMIN) && (strc.V[1] > ADE9000_VOLMIN))
                                                {
                                                    u12u23label1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(EMevalues[1])) + "°";
                                                }
                                                else
                                                {
                                                    u12u23label1.Text = "";
                                                }
                                                if ((strc.V[0] > ADE9000_VOLMIN) && (strc.I_ma[0] > ADE9000_CURMIN))
                                                {
                                                    // The difference is wrapped once into 0 to 360. For
                                                    // example, a current angle of 10 and a voltage angle
                                                    // of 350 give -340, and adding 360 gives 20.
                                                    float dispEMevalues_3 = (float)(EMevalues[3] - EMevalues[0]);
                                                    if (dispEMevalues_3 < 0) { dispEMevalues_3 = dispEMevalues_3 + 360; }
                                                    else if (dispEMevalues_3 > 360) { dispEMevalues_3 = dispEMevalues_3 - 360; }

                                                    u12i1label1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(dispEMevalues_3)) + "°";
                                                }
                                                else
                                                {
                                                    u12i1label1.Text = "";
                                                }
                                                if ((strc.I_ma[0] > ADE9000_CURMIN) && (strc.I_ma[2] > ADE9000_CURMIN))
                                                {
                                                    float dispEMevalues_5 = (float)(EMevalues[5] - EMevalues[3]);
                                                    if (dispEMevalues_5 < 0) { dispEMevalues_5 = dispEMevalues_5 + 360; }
                                                    else if (dispEMevalues_5 > 360) { dispEMevalues_5 = dispEMevalues_5 - 360; }

                                                    i1i3label1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(dispEMevalues_5)) + "°";
                                                }
                                                else
                                                {
                                                    i1i3label1.Text = "";
                                                }
                                                if ((strc.V[1] > ADE9000_VOLMIN) && (strc.I_ma[2] > ADE9000_CURMIN))
                                                {
                                                    float dispEMevalues_6 = (float)(EMevalues[5] - EMevalues[1]);
                                                    if (dispEMevalues_6 < 0) { dispEMevalues_6 = dispEMevalues_6 + 360; }
                                                    else if (dispEMevalues_6 > 360) { dispEMevalues_6 = dispEMevalues_6 - 360; }

                                                    u23i3label1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(dispEMevalues_6)) + "°";
                                                }
                                                else
                                                {
                                                    u23i3label1.Text = "";
                                                }

                                                // Each UI label is the current angle minus the
                                                // voltage angle of the same phase, wrapped once.
                                                if ((strc.V[0]) <= ADE9000_VOLMIN || (strc.I_ma[0] <= ADE9000_CURMIN))
                                                    UI1label.Text = "";
                                                else
                                                {
                                                    float dispEMevalues_0 = (float)(Convert.ToDouble(EMevalues[3]) - Convert.ToDouble(EMevalues[0]));
                                                    if (dispEMevalues_0 < 0) { dispEMevalues_0 = dispEMevalues_0 + 360; }
                                                    else if (dispEMevalues_0 > 360) { dispEMevalues_0 = dispEMevalues_0 - 360; }
                                                    UI1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(dispEMevalues_0)) + "°";
                                                }

                                                if ((strc.V[1]) <= ADE9000_VOLMIN || (strc.I_ma[1] <= ADE9000_CURMIN))
                                                    UI2label.Text = "";
                                                else
                                                {
                                                    float dispEMevalues_1 = (float)(Convert.ToDouble(EMevalues[4]) - Convert.ToDouble(EMevalues[1]));
                                                    if (dispEMevalues_1 < 0) { dispEMevalues_1 = dispEMevalues_1 + 360; }
                                                    else if (dispEMevalues_1 > 360) { dispEMevalues_1 = dispEMevalues_1 - 360; }
                                                    UI2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(dispEMevalues_1)) + "°";
                                                }

                                                if ((strc.V[2]) <= ADE9000_VOLMIN || (strc.I_ma[2] <= ADE9000_CURMIN))
                                                    UI3label.Text = "";
                                                else
                                                {
                                                    float dispEMevalues_2 = (float)(Convert.ToDouble(EMevalues[5]) - Convert.ToDouble(EMevalues[2]));
                                                    if (dispEMevalues_2 < 0) { dispEMevalues_2 = dispEMevalues_2 + 360; }
                                                    else if (dispEMevalues_2 > 360) { dispEMevalues_2 = dispEMevalues_2 - 360; }
                                                    UI3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(dispEMevalues_2)) + "°";
                                                }


                                                // Single-phase labels show the six returned angles
                                                // directly, once they have been flipped and wrapped
                                                // above.
                                                if (strc.V[0] <= ADE9000_VOLMIN)
                                                    phaseu1label.Text = "";
                                                else
                                                    phaseu1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(EMevalues[0])) + "°";

                                                if (strc.V[1] <= ADE9000_VOLMIN)
                                                    phaseu2label.Text = "";
                                                else
                                                    phaseu2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(EMevalues[1])) + "°";

                                                if (strc.V[2] <= ADE9000_VOLMIN)
                                                    phaseu3label.Text = "";
                                                else
                                                    phaseu3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(EMevalues[2])) + "°";

                                                if (strc.I_ma[0] <= ADE9000_CURMIN)
                                                    phasei1label.Text = "";
                                                else
                                                    phasei1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(EMevalues[3])) + "°";

                                                if (strc.I_ma[1] <= ADE9000_CURMIN)
                                                    phasei2label.Text = "";
                                                else
                                                    phasei2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(EMevalues[4])) + "°";

                                                if (strc.I_ma[2] <= ADE9000_CURMIN)
                                                    phasei3label.Text = "";
                                                else
                                                    phasei3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(EMevalues[5])) + "°";


                                                // Pair labels subtract the earlier member from the
                                                // later one: 2 minus 1, 3 minus 2 and 1 minus 3, for
                                                // both voltages and currents. Each result is wrapped
                                                // once into 0 to 360.
                                                if (strc.V[0] > ADE9000_VOLMIN && strc.V[1] > ADE9000_VOLMIN)
                                                {
                                                    float dispEMevalues_7 = (float)(EMevalues[1] - EMevalues[0]);
                                                    if (dispEMevalues_7 < 0) { dispEMevalues_7 = dispEMevalues_7 + 360; }
                                                    else if (dispEMevalues_7 > 360) { dispEMevalues_7 = dispEMevalues_7 - 360; }

                                                    u12label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(dispEMevalues_7)) + "°";
                                                }
                                                else
                                                {
                                                    u12label.Text = "";
                                                }
                                                if (strc.V[2] > ADE9000_VOLMIN && strc.V[1] > ADE9000_VOLMIN)
                                                {
                                                    float dispEMevalues_8 = (float)(EMevalues[2] - EMevalues[1]);
                                                    if (dispEMevalues_8 < 0) { dispEMevalues_8 = dispEMevalues_8 + 360; }
                                                    else if (dispEMevalues_8 > 360) { dispEMevalues_8 = dispEMevalues_8 - 360; }

                                                    u23label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(dispEMevalues_8)) + "°";
                                                }
                                                else
                                                {
                                                    u23label.Text = "";
                                                }
                                                if (strc.V[0] > ADE9000_VOLMIN && strc.V[2] > ADE9000_VOLMIN)
                                                {
                                                    float dispEMevalues_9 = (float)(EMevalues[0] - EMevalues[2]);
                                                    if (dispEMevalues_9 < 0) { dispEMevalues_9 = dispEMevalues_9 + 360; }
                                                    else if (dispEMevalues_9 > 360) { dispEMevalues_9 = dispEMevalues_9 - 360; }

                                                    u31label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(dispEMevalues_9)) + "°";
                                                }
                                                else
                                                {
                                                    u31label.Text = "";
                                                }

                                                if (strc.I_ma[0] > ADE9000_CURMIN && strc.I_ma[1] > ADE9000_CURMIN)
                                                {
                                                    float dispEMevalues_10 = (float)(EMevalues[4] - EMevalues[3]);
                                                    if (dispEMevalues_10 < 0) { dispEMevalues_10 = dispEMevalues_10 + 360; }
                                                    else if (dispEMevalues_10 > 360) { dispEMevalues_10 = dispEMevalues_10 - 360; }

                                                    i12label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(dispEMevalues_10)) + "°";
                                                }
                                                else
                                                {
                                                    i12label.Text = "";
                                                }
                                                if (strc.I_ma[1] > ADE9000_CURMIN && strc.I_ma[2] > ADE9000_CURMIN)
                                                {
                                                    float dispEMevalues_11 = (float)(EMevalues[5] - EMevalues[4]);
                                                    if (dispEMevalues_11 < 0) { dispEMevalues_11 = dispEMevalues_11 + 360; }
                                                    else if (dispEMevalues_11 > 360) { dispEMevalues_11 = dispEMevalues_11 - 360; }

                                                    i23label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(dispEMevalues_11)) + "°";
                                                }
                                                else
                                                {
                                                    i23label.Text = "";
                                                }
                                                if (strc.I_ma[0] > ADE9000_CURMIN && strc.I_ma[2] > ADE9000_CURMIN)
                                                {
                                                    float dispEMevalues_12 = (float)(EMevalues[3] - EMevalues[5]);
                                                    if (dispEMevalues_12 < 0) { dispEMevalues_12 = dispEMevalues_12 + 360; }
                                                    else if (dispEMevalues_12 > 360) { dispEMevalues_12 = dispEMevalues_12 - 360; }

                                                    i31label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(dispEMevalues_12)) + "°";
                                                }
                                                else
                                                {
                                                    i31label.Text = "";
                                                }
                                            }
                                            // Currents are divided by 1000 for display, but the
                                            // thresholds above are compared with the raw values.
                                            // For example, with CURMIN at 8 a raw 8 is treated as
                                            // absent, yet its amplitude is still shown here as
                                            // 0.008.
                                            overloadingResetData.ResetData(amplitudei1label, strc.I_ma[0] / 1000.0f, 2);
                                            overloadingResetData.ResetData(amplitudei2label, strc.I_ma[1] / 1000.0f, 2);
                                            overloadingResetData.ResetData(amplitudei3label, strc.I_ma[2] / 1000.0f, 2);

                                            overloadingResetData.ResetData(amplitudeu1label, strc.V[0], 1);
                                            overloadingResetData.ResetData(amplitudeu2label, strc.V[1], 1);
                                            overloadingResetData.ResetData(amplitudeu3label, strc.V[2], 1);


                                            // The temperature is shown with two decimals, and this
                                            // happens in both wiring modes.
                                            Templabel1.Text = string.Format("{0:#,##0.00}", Convert.ToDouble(strc.temperature)) + "℃";
                                            string res = timestr;
                                            // If timestr does not parse, dt keeps the DateTime
                                            // default and the shown time counts from there.
                                            DateTime.TryParse(res, out DateTime dt);
                                            // Each frame index adds one second. For example, index
                                            // 30 shows the recording start plus 30 seconds.
                                            DateTime Recdt = dt.AddMilliseconds((double)1000 * (strc.PlayingFrame & 0x7fff));
                                            // Substring(2) drops the first two digits of the
                                            // four-digit year, which keeps the label short.
                                            res = labelstr + Recdt.ToString("yyyy-MM-dd HH:mm:ss").Substring(2);
                                            Rectextlabel.Text = res;

                                            // The slider is set only when neither flag bit is set.
                                            // It maps the index onto 0..1000, so index 50 of 101
                                            // frames gives 50 / 100 × 1000 = 500. A result outside
                                            // 0..1000 makes TrackBar throw, and PostToUi drops the
                                            // rest of the frame.
                                            if ((strc.PlayingFrame & 0x8000) == 0 && (strc.Frames & 0x8000) == 0)
                                                trackBar1.Value = (int)Math.Round((float)(strc.PlayingFrame & 0x7fff) / (float)((strc.Frames & 0x7fff) - 1) * 1000.0f);
                                            
                                        }));
                                        break;
                                }
                            }
                            // The parser is reset after every complete frame, whether it is valid,
                            // invalid or of an unknown length, so the next byte is matched as a
                            // possible header.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }
                }
            }
            catch (Exception )
            {
                // Any exception drops the partial frame and the remaining bytes of this pass.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }

        /// <summary>
        /// This runs on the UI thread when a frame stops arriving after its header bytes. It throws
        /// away the partial frame, so the next header byte starts a fresh one.
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            Com_fillidx = 0;
            framelength= 0;
            bFilling = false;
            // The timer is stopped so that it does not tick again until a new header byte restarts
            // it.
            ComRcvTimer.Stop();
            ComRcvTimer.Enabled = false;
        }

        /// <summary>
        /// Runs every 2500 ms. Any exception from the connection check closes the port, stops the
        /// timer, raises the menu and error flags, and disposes the form.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                TestConnectCmd(serialPort1);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuFormFlag = true;
                this.Dispose();
            }
        }

        /// <summary>
        /// ForeColor stores the button state: Black means idle and Red means active. A click on an
        /// idle button sends the command with argument 1, marks the button active and sets the
        /// other button back to idle. A click on an active button sends 0 and sets it back to idle.
        /// </summary>
        private void forwardbutton_Click(object sender, EventArgs e)
        {
            if (forwardbutton.ForeColor == Color.Black)
            {
                ClickBtnCmd(23297, 1, serialPort1);
                forwardbutton.ForeColor = Color.Red;
                backwardbutton.ForeColor = Color.Black;
            }
            else
            {
                ClickBtnCmd(23297, 0, serialPort1);
                forwardbutton.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// This mirrors forwardbutton_Click, using its own command code, so at most one of the two
        /// buttons shows as active at a time.
        /// </summary>
        private void backwardbutton_Click(object sender, EventArgs e)
        {
            if (backwardbutton.ForeColor == Color.Black)
            {
                ClickBtnCmd(23298, 1, serialPort1);
                forwardbutton.ForeColor = Color.Black;
                backwardbutton.ForeColor = Color.Red;
            }
            else
            {
                ClickBtnCmd(23298, 0, serialPort1);
                backwardbutton.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// The slider range is 0 to 1000, so the value always fits in a ushort and is sent as the
        /// command argument. Scroll fires only on user moves; frames that set Value do not send a
        /// command.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            ushort value = Convert.ToUInt16(trackBar1.Value);
            ClickBtnCmd(23312, value, serialPort1);
        }

        /// <summary>
        /// The form is disposed whether BackCmd succeeds or fails. Only a success sets
        /// RecbackForm.RecBackFormFlag, and a failure sets ChildFormErrorFlag instead.
        /// </summary>
        private void BackToRecordList(object a, EventArgs b)
        {

            try
            {
                BackCmd(serialPort1);
                RecbackForm.RecBackFormFlag = true;
            }
            catch (Exception)
            {
                ChildFormErrorFlag = true;
            }
            // ConnectTimer is stopped before Dispose, so it no longer sends connection checks once
            // the form is torn down.
            ConnectTimer.Stop();
            ConnectTimer.Enabled = false;
            this.Dispose();
        }
    }
}
