/*
 * Replays a recorded three-phase flicker test from the device over the serial port and shows each
 * phase's voltage, frequency, Pst and Plt values. The constructor opens the port named by
 * MenuForm.ComStr, starts the keep-alive ConnectTimer, and takes the recording's name and start
 * time from the RecbackForm slot given by RecbackForm.pressbuttonNO. serialPort1_DataReceived
 * builds frames byte by byte on a worker thread, and ComRcvTimer throws away a half-built frame.
 * Each CRC-valid frame is posted to the UI thread and handled by its length: 61 for measurements
 * and playback position, 7 for a bare playback position, 6 for the wiring type. The track bar and
 * the two buttons send skip, forward and backward commands through MenuForm.ClickBtnCmd, and
 * closing the form sends MenuForm.BackCmd before disposing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO.Ports;

namespace DALMETRA
{
    public partial class _3PSBCSRecBackForm : Form
    {
        public _3PSBCSRecBackForm()
        {
            InitializeComponent();

            // Open() sits outside the try, so a failure to open the port is not turned into
            // ChildFormErrorFlag here and propagates to whoever creates the form.
            if (serialPort1.IsOpen == false)
            {
                serialPort1.PortName = MenuForm.ComStr;
                serialPort1.Open();

                if (serialPort1.IsOpen == true)
                {
                    try
                    {
                        // Both buffers are cleared before the first keep-alive so bytes left from
                        // an earlier form cannot be read as the start of a frame.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        // ConnectTimer fires every 2500 ms and sends MenuForm.TestConnectCmd for
                        // as long as the form is open.
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();

                        // A value of 0 selects the Chinese texts and any other value selects the
                        // English texts; labelstr keeps the prefix so each 61-byte frame can
                        // rebuild Rectextlabel with the current time.
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            labelstr = "录制@ ";
                            // Slots 0 to 4 map to namestr1..namestr5 and timestr1..timestr5. Any
                            // other value leaves Rectextlabel as "@" and timestr empty, and then
                            // every replayed time starts from DateTime.MinValue.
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
                                default:
                                    break;
                            }
                            this.Text = "三相闪变测试-";
                            forwardbutton.Text = "向前回放";
                            backwardbutton.Text = "向后回放";
                        }
                        else
                        {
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
                                default:
                                    break;
                            }
                            this.Text = "Three-phase Flicker Test Replay-";
                            forwardbutton.Text = "Forward replay";
                            backwardbutton.Text = "Backward replay";
                        }
                    }
                    catch (Exception)
                    {
                        // Sets the flags MenuForm reads to learn that this child form failed, then
                        // stops the keep-alive and disposes the form.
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
        /// Total byte count of the frame being built, read from bytes 2 and 3. It stays 0 until
        /// four bytes have arrived, so the end-of-frame test cannot match before then.
        /// </summary>
        public Int16 framelength;
        /// <summary>
        /// False while the two header bytes are still being matched; true once both have matched
        /// and the remaining bytes are copied without checks.
        /// </summary>
        public bool bFilling = false;
        /// <summary>
        /// Index of the next free byte in Com_dataframe. It is reset to 0 after each complete
        /// frame, after a header mismatch, on a ComRcvTimer tick and on any exception.
        /// </summary>
        public Int16 Com_fillidx = 0;
        /// <summary>
        /// A length field above 1024 is never reached in this buffer. The write past its end
        /// throws, and the catch in serialPort1_DataReceived resets the state.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024];
        /// <summary>
        /// Voltage threshold taken from each 61-byte frame; a phase whose voltage is at or below it
        /// shows a blank frequency.
        /// </summary>
        public double ADE9000_VOLMIN = 2;

        public bool first = false;
        public string timestr = "";
        public string labelstr = "";
        /// <summary>
        /// Replaced by the WCType byte of each 6-byte frame.
        /// </summary>
        public byte wctype = 66;

        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            // Fires only when a frame has started but not finished before the timer runs out.
            // Resetting here stops the leftover bytes of a broken frame from joining the next one.
            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;
            ComRcvTimer.Stop();
            ComRcvTimer.Enabled = false;
        }

        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the keep-alive send is treated as a lost connection: the port
                // is closed, MenuForm is flagged and the form is disposed.
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception mye)
            {
                Console.WriteLine(mye.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }

        //Converts byte array to struct
        public static object BytesTOStruct(Byte[] bytes, Type type, int offset)
        {
            //Get result structure size
            int Size = Marshal.SizeOf(type);
            //If the number of bytes is less than the size of the result structure, then we have to return
            if (Size > bytes.Length)
            {
                // Only the whole array length is checked, not offset + Size. The callers here pass
                // 1024-byte copies, so for them this check always passes.
                return null;
            }
            //Allocates memory for the structure and returns a pointer to it
            IntPtr structPtr = Marshal.AllocHGlobal(Size);
            //Copy bytes to size memory Unmanaged memory to structPtr
            Marshal.Copy(bytes, offset, structPtr, Size);
            //Returns the structure from allocated memory
            object result = Marshal.PtrToStructure(structPtr, type);
            //Frees the memory that allocated memory
            Marshal.FreeHGlobal(structPtr);
            //Returns the result structure
            return result;
        }

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Reads only the count present when the event fired; bytes arriving later raise
            // another DataReceived and carry on from the saved Com_fillidx and bFilling.
            int length = serialPort1.BytesToRead;
            byte comchar;
            // The two header bytes of every accepted frame are the Connect opcode, low byte first,
            // then high byte.
            ushort opcc = (ushort)MenuForm.Com_Enum.Connect;

            try
            {
                for (int i = 0; i < length; i++)
                {
                    if (!serialPort1.IsOpen)
                    {
                    }
                    else
                    {
                        comchar = (byte)serialPort1.ReadByte();

                        if (bFilling == false)
                        {
                            // A byte that does not fit the header position sends the parser back
                            // to index 0. That byte is not tested again as a new first header
                            // byte.
                            if (comchar == (byte)opcc &&  Com_fillidx == 0)
                            {
                                Com_dataframe[Com_fillidx++] = comchar;
                                // ComRcvTimer belongs to the UI thread, so it is restarted through
                                // PostToUi. Restarting on each header byte gives a new frame a
                                // full timer interval to finish.
                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Enabled = true;
                                    ComRcvTimer.Stop();
                                    ComRcvTimer.Start();
                                });
                            }
                            else if (comchar == (byte)(opcc >> 8) && Com_fillidx == 1)
                            {
                                bFilling = true;
                                Com_dataframe[Com_fillidx++] = comchar;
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
                            Com_dataframe[Com_fillidx] = comchar;
                            Com_fillidx++;

                            if (Com_fillidx == 4)
                                framelength = (short)(Com_dataframe[2] + (Com_dataframe[3] << 8));

                            // Compared after every byte from then on. A frame is complete when the
                            // byte count equals the declared length, for example after byte 61 of
                            // a 61-byte frame.
                            if (framelength == Com_fillidx)
                            {
                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Stop();
                                    ComRcvTimer.Enabled = false;
                                });

                                // The frame is accepted only when CRC_8.CRC8 over all framelength
                                // bytes, including the last byte, returns 0. Frames that fail are
                                // dropped, and the parser is still reset below.
                                byte ck = CRC_8.CRC8(Com_dataframe, framelength);
                                if (ck == 0)
                                {
                                    byte[] frame = (byte[])Com_dataframe.Clone();
                                    switch (framelength)
                                    {
                                        // 61 = 4 header/length bytes + 56 payload bytes
                                        // (_56Bytes_union) + 1 check byte; the payload is read
                                        // from offset 4.
                                        case 61:
                                            // DataReceived runs on a worker thread.
                                            // MenuForm.PostToUi runs the delegate on the UI thread
                                            // without waiting, so the delegate reads its own copy
                                            // of the frame while Com_dataframe takes the next one.
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                object framedata = BytesTOStruct(frame, typeof(_56Bytes_union), 4);
                                                _56Bytes_union strvol = (_56Bytes_union)framedata;

                                                ADE9000_VOLMIN = strvol.VOLMIN;
                                                // Phase indexes come from Phase.ChanA, ChanB and
                                                // ChanC, the same order as the three-element arrays
                                                // in _56Bytes_union.
                                                if (strvol.VRMSONE[(int)Phase.ChanA] <= ADE9000_VOLMIN)
                                                    f1label.Text = "";
                                                else
                                                    MenuForm.overloadingResetData.ResetData(f1label, strvol.f[(int)Phase.ChanA], (byte)EnumSave.Hz);
                                                if (strvol.VRMSONE[(int)Phase.ChanB] <= ADE9000_VOLMIN)
                                                    f2label.Text = "";
                                                else
                                                    MenuForm.overloadingResetData.ResetData(f2label, strvol.f[(int)Phase.ChanB], (byte)EnumSave.Hz);
                                                if (strvol.VRMSONE[(int)Phase.ChanC] <= ADE9000_VOLMIN)
                                                    f3label.Text = "";
                                                else
                                                    MenuForm.overloadingResetData.ResetData(f3label, strvol.f[(int)Phase.ChanC], (byte)EnumSave.Hz);

                                                // Voltage, Pst and Plt are always shown, even when
                                                // the voltage is below ADE9000_VOLMIN. Only
                                                // frequency is blanked.
                                                MenuForm.overloadingResetData.ResetData(U1label, strvol.VRMSONE[(int)Phase.ChanA], (byte)EnumSave.V);
                                                MenuForm.overloadingResetData.ResetData(U2label, strvol.VRMSONE[(int)Phase.ChanB], (byte)EnumSave.V);
                                                MenuForm.overloadingResetData.ResetData(U3label, strvol.VRMSONE[(int)Phase.ChanC], (byte)EnumSave.V);

                                                MenuForm.overloadingResetData.ResetData(pst1label, strvol.Pst[(int)Phase.ChanA], (byte)EnumSave.Flicker);
                                                MenuForm.overloadingResetData.ResetData(pst2label, strvol.Pst[(int)Phase.ChanB], (byte)EnumSave.Flicker);
                                                MenuForm.overloadingResetData.ResetData(pst3label, strvol.Pst[(int)Phase.ChanC], (byte)EnumSave.Flicker);

                                                MenuForm.overloadingResetData.ResetData(plt1label, strvol.Plt[(int)Phase.ChanA], (byte)EnumSave.Flicker);
                                                MenuForm.overloadingResetData.ResetData(plt2label, strvol.Plt[(int)Phase.ChanB], (byte)EnumSave.Flicker);
                                                MenuForm.overloadingResetData.ResetData(plt3label, strvol.Plt[(int)Phase.ChanC], (byte)EnumSave.Flicker);

                                                // If timestr does not parse, dt keeps
                                                // DateTime.MinValue and the offset is added to that.
                                                DateTime.TryParse(timestr, out DateTime dt);
                                                // The low 15 bits of PlayingFrame count seconds from
                                                // the recording start; for example, 90 adds 90 000
                                                // ms, or 1.5 minutes.
                                                dt = dt.AddMilliseconds(1000 * (strvol.PlayingFrame & 0x7fff));
                                                // Substring(2) drops the first two year digits, so
                                                // the label shows a two-digit year.
                                                string showstr = dt.ToString("yyyy-MM-dd HH:mm:ss").Substring(2);
                                                Rectextlabel.Text = labelstr + showstr;

                                                // The position moves the track bar only when bit 15
                                                // of both PlayingFrame and Frames is clear. Example:
                                                // frame 49 of 99 frames gives 49 / 98 × 1000 = 500,
                                                // the middle of the 0–1000 range.
                                                if (((strvol.PlayingFrame & 0x8000) == 0) && ((strvol.Frames & 0x8000) == 0))
                                                    trackBar1.Value = (int)Math.Round((((float)(strvol.PlayingFrame & 0x7fff)) / ((strvol.Frames & 0x7fff) - 1)) * 1000);
                                            }));
                                            break;
                                        // 7 = 4 header/length bytes + 2-byte PlayingFrame + 1
                                        // check byte.
                                        case 7:
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                object framedata = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                                _2Bytes_union str = (_2Bytes_union)framedata;
                                                // With bit 15 clear, index 0 puts the track bar at 0
                                                // and any other index puts it at 1000. Both buttons
                                                // go back to black, so the next click on either one
                                                // starts a new replay direction.
                                                if ((str.PlayingFrame & 0x8000) == 0)
                                                {
                                                    if ((str.PlayingFrame & 0x7fff) == 0)
                                                    {
                                                        trackBar1.Value = 0;
                                                    }
                                                    else
                                                    {
                                                        trackBar1.Value = 1000;
                                                    }
                                                }
                                                forwardbutton.ForeColor = System.Drawing.Color.Black;
                                                backwardbutton.ForeColor = System.Drawing.Color.Black;
                                            }));
                                            break;
                                        // 6 = 4 header/length bytes + 1 WCType byte + 1 check
                                        // byte. The window title gets a four-wire or three-wire
                                        // suffix, and other wiring values leave the title
                                        // unchanged.
                                        case 6:
                                            MenuForm.PostToUi(this, new EventHandler(delegate
                                            {
                                                object framedata = BytesTOStruct(frame, typeof(_1Bytes_union), 4);
                                                _1Bytes_union str = (_1Bytes_union)framedata;
                                                wctype = str.WCType;
                                                switch (str.WCType)
                                                {
                                                    case (byte)WiringType.wt3P4W:
                                                        if (MenuForm.CHINESEorENGLISH == 0)
                                                            this.Text = "三相闪变测试-四线";
                                                        else
                                                            this.Text = "Three-phase Flicker Test Replay-4 wire";
                                                        break;
                                                    case (byte)WiringType.wt3P3W:
                                                        if (MenuForm.CHINESEorENGLISH == 0)
                                                            this.Text = "三相闪变测试-三线";
                                                        else
                                                            this.Text = "Three-phase Flicker Test Replay-3 wire";
                                                        break;
                                                    default:
                                                        break;
                                                }
                                            }));
                                            break;
                                        default:
                                            break;
                                    }
                                }
                                // Runs for every completed frame, whether or not it passed the CRC
                                // check, so the next byte is again matched as a header byte.
                                Com_fillidx = 0;
                                framelength = 0;
                                bFilling = false;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any read or parse error drops the partial frame and returns the parser to
                // waiting for a header.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }

        private void _3PSBCSRecBackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Send the back command first so the device leaves replay. Set RecBackFormFlag only if
            // that send succeeds; otherwise ChildFormErrorFlag is set instead. The keep-alive is
            // stopped and the form disposed in every case.
            this.Invoke(new EventHandler(delegate
            {
                try
                {
                    MenuForm.BackCmd(serialPort1);
                    RecbackForm.RecBackFormFlag = true;
                }
                catch (Exception)
                {
                    MenuForm.ChildFormErrorFlag = true;
                }
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                this.Dispose();
            }));
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            // The track bar runs 0 to 1000, so the value always fits a ushort. It is sent as the
            // Skiprec argument.
            ushort backvalues = System.Convert.ToUInt16(trackBar1.Value);
            MenuForm.ClickBtnCmd((ushort)MenuForm.Com_Enum.Skiprec, backvalues, serialPort1);
        }

        private void forwardbutton_Click(object sender, EventArgs e)
        {
            // The button's ForeColor is its on/off state: black means idle, red means replaying in
            // that direction. A click on a black button sends 1 and turns the other button black;
            // a click on a red button sends 0.
            if (forwardbutton.ForeColor == System.Drawing.Color.Black)
            {
                MenuForm.ClickBtnCmd((ushort)MenuForm.Com_Enum.Forwardrec, 1, serialPort1);
                forwardbutton.ForeColor = System.Drawing.Color.Red;
                backwardbutton.ForeColor = System.Drawing.Color.Black;
            }
            else
            {
                MenuForm.ClickBtnCmd((ushort)MenuForm.Com_Enum.Forwardrec, 0, serialPort1);
                forwardbutton.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void backwardbutton_Click(object sender, EventArgs e)
        {
            if (backwardbutton.ForeColor == System.Drawing.Color.Black)
            {
                MenuForm.ClickBtnCmd((ushort)MenuForm.Com_Enum.Backwardrec, 1, serialPort1);
                forwardbutton.ForeColor = System.Drawing.Color.Black;
                backwardbutton.ForeColor = System.Drawing.Color.Red;
            }
            else
            {
                MenuForm.ClickBtnCmd((ushort)MenuForm.Com_Enum.Backwardrec, 0, serialPort1);
                backwardbutton.ForeColor = System.Drawing.Color.Black;
            }
        }

        /// <summary>
        /// Payload of the 6-byte frame; the single byte is copied into wctype and selects the title
        /// suffix.
        /// </summary>
        public struct _1Bytes_union
        {
            public byte WCType;
        }

        /// <summary>
        /// Payload of the 7-byte frame: bit 15 is a flag and the low 15 bits are the playback
        /// index.
        /// </summary>
        public struct _2Bytes_union
        {
            public ushort PlayingFrame;
        }

        /// <summary>
        /// Field order and sizes must match the 56 payload bytes of the 61-byte frame: four arrays
        /// of 3 floats make 48 bytes, VOLMIN adds 4, and the two ushorts add 4. The high bit of
        /// PlayingFrame and Frames is a flag, and the low 15 bits are the counts.
        /// </summary>
        public struct _56Bytes_union
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] VRMSONE;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] f;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] Pst;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] Plt;
            public float VOLMIN;
            public ushort PlayingFrame;
            public ushort Frames;
        }
    }
}
