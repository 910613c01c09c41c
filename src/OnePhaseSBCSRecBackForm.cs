/*
 * Replays a recorded single-phase flicker measurement from a device on a serial port, showing
 * voltage, frequency, Pst, Plt and the replay position. The constructor opens the port named by
 * MenuForm.ComStr, clears its buffers, starts ConnectTimer and fills localized texts from the
 * recording selected in RecbackForm. serialPort1_DataReceived runs on a worker thread, assembles
 * frames byte by byte into shared fields, checks each with CRC_8 and posts decoding to the UI
 * thread. ComRcvTimer is restarted when a frame's first two bytes arrive and drops a frame that
 * stalls. The track bar and both replay buttons send commands back through MenuForm.ClickBtnCmd,
 * and closing the form sends MenuForm.BackCmd.
 */
using System;
using System.IO.Ports;
using System.Windows.Forms;
using System.Drawing;

namespace DALMETRA
{
    public partial class OnePhaseSBCSRecBackForm : Form
    {
        /// <summary>
        /// Total length of the frame being received, read from bytes 2 and 3 once four bytes are
        /// stored; it is 0 until then, which no fill index of 1 or more can equal, so no frame ends
        /// early.
        /// </summary>
        public Int16 framelength;

        /// <summary>
        /// If the port cannot be opened or prepared, the form sets MenuForm.ChildFormErrorFlag and
        /// MenuForm.MenuFormFlag and disposes itself.
        /// </summary>
        public OnePhaseSBCSRecBackForm()
        {
            InitializeComponent();
            if (!serialPort1.IsOpen)
            {
                try
                {
                    // The port name comes from the menu form; the baud rate of 115200 and the
                    // write timeout of 200 ms are set in InitializeComponent.
                    serialPort1.PortName = MenuForm.ComStr;
                    serialPort1.Open();
                }
                catch (Exception)
                {
                    MenuForm.ChildFormErrorFlag = true;
                    MenuForm.MenuFormFlag = true;
                    this.Dispose();
                }
                if (serialPort1.IsOpen)
                {
                    try
                    {
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        // With the designer's 2500 ms interval, ConnectTimer_Tick sends a
                        // connection test on each tick, and a failed send closes the form.
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        // 0 selects the Chinese texts and any other value selects English; both
                        // branches set the same controls.
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            // labelstr keeps the prefix so that each 33-byte frame can rebuild
                            // Rectextlabel with the current replay time.
                            labelstr = "录制@ ";
                            // pressbuttonNO picks which of the five stored recordings is replayed;
                            // a value outside 0..4 leaves Rectextlabel at its designer text and
                            // timestr at its initial value.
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
                                default: break;
                            }
                            this.Text = "单相闪变测试";
                            forwardbutton.Text = "向前回放";
                            backwardbutton.Text = "向后回放";
                            comboBox1.Items.Add("通道1");
                            comboBox1.Items.Add("通道2");
                            comboBox1.Items.Add("通道3");
                            APhaselabel.Text = "基波";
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
                                default: break;
                            }
                            this.Text = "Single-phase Flicker Test";
                            forwardbutton.Text = "Forward replay";
                            backwardbutton.Text = "Backward replay";
                            comboBox1.Items.Add("CH1");
                            comboBox1.Items.Add("CH2");
                            comboBox1.Items.Add("CH3");
                            APhaselabel.Text = "F";
                        }
                    }
                    catch (Exception)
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
        /// Receive state shared by serialPort1_DataReceived on the port's worker thread and
        /// ComRcvTimer_Tick on the UI thread. bFilling turns true once both header bytes have
        /// matched, Com_fillidx is the next write position, and Com_dataframe holds the frame in
        /// progress.
        /// </summary>
        public bool bFilling = false;
        public Int16 Com_fillidx = 0;
        /// <summary>
        /// A frame can be at most 1024 bytes; writing past the end throws, and the catch in
        /// serialPort1_DataReceived then discards the partial frame.
        /// </summary>
        public Byte[] Com_dataframe = new Byte[1024];

        /// <summary>
        /// Fires only when a started frame does not finish within the timer's interval, which is
        /// not set here, so the Windows Forms default of 100 ms applies. It discards the partial
        /// frame so the next 0xFE can start a new one.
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
        /// Sends a connection test on each tick. If the send throws, the port is closed, the timer
        /// stopped and the form disposed, which hands control back to the menu.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception exc)
            {
                Console.WriteLine(exc.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }

        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes starting at offset into unmanaged memory and reads
        /// them back as a struct of that type, so the struct's sequential field layout must match
        /// the frame. For _28Bytes_union the size is 28, read from index 4 through 31 of a 33-byte
        /// frame; for _2Bytes_union it is 2.
        /// </summary>
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            int size = System.Runtime.InteropServices.Marshal.SizeOf(type);
            // Returns null when the struct is larger than the whole array.
            if (size > bytes.Length)
            {
                return null;
            }
            // The unmanaged block is used only within this call and is freed after PtrToStructure
            // has built the returned object.
            IntPtr structPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            System.Runtime.InteropServices.Marshal.Copy(bytes, offset, structPtr, size);
            object ret = System.Runtime.InteropServices.Marshal.PtrToStructure(structPtr, type);
            System.Runtime.InteropServices.Marshal.FreeHGlobal(structPtr);
            return ret;
        }

        /// <summary>
        /// Voltage threshold at or below which the frequency is blanked; it starts at 2 and is
        /// replaced by VOLMIN from each 33-byte frame.
        /// </summary>
        public double ADE9000_VOLMIN = 2;
        public bool first = false;
        /// <summary>
        /// Start time of the selected recording as text; the replay position in seconds is added to
        /// it for display.
        /// </summary>
        public string timestr = "";
        public string labelstr = "";

        /// <summary>
        /// Parses the byte stream with a small state machine. Byte 0 must be 0xFE and byte 1 must
        /// be 0x00, bytes 2 and 3 give the total length little-endian, and the frame ends when that
        /// many bytes are stored, the last of them being the CRC. A frame cut across two events
        /// resumes from the state fields.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int len = serialPort1.BytesToRead;
            Byte readtemp;
            Byte CRC_Val;
            // FRAME_HEADER >> 8 is 0, so the second header byte accepted here is 0x00.
            UInt16 FRAME_HEADER = 0xfe;
            try
            {
                // Reads only as many bytes as were counted on entry.
                for (int i = 0; i < len; i++)
                {
                    if (!serialPort1.IsOpen) break;
                    readtemp = (Byte)serialPort1.ReadByte();
                    if (bFilling == false)
                    {
                        // A byte that fits neither header position resets the index and is itself
                        // dropped, even when it is 0xFE, so only the next 0xFE can start a frame.
                        if ((readtemp == (Byte)('\xFE')) && (Com_fillidx == 0))
                        {
                            Com_dataframe[Com_fillidx++] = readtemp;
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if ((readtemp == (Byte)(FRAME_HEADER >> 8)) && (Com_fillidx == 1))
                        {
                            // From here on every byte is stored until the declared length is
                            // reached.
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = readtemp;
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
                        Com_dataframe[Com_fillidx++] = readtemp;
                        // Example: the bytes FE 00 21 00 give 0x21 | (0x00 << 8) = 33.
                        if (Com_fillidx == 4) framelength = (Int16)(Com_dataframe[2] | (Com_dataframe[3] << 8));
                        if (framelength == Com_fillidx)
                        {
                            //接收完成
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // The CRC runs over all framelength bytes, including the trailing CRC
                            // byte, and a result of 0 counts as a valid frame; a frame that fails
                            // the check is dropped without any message.
                            CRC_Val = CRC_8.CRC8(Com_dataframe, framelength);
                            if (CRC_Val == 0)//校验成功
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The length chooses the payload: 33 = 4 header bytes + 28 data
                                // bytes + 1 CRC byte, and 7 = 4 + 2 + 1. Frames of any other
                                // length are ignored.
                                switch (framelength)
                                {
                                    case 33:
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            _28Bytes_union entity = new _28Bytes_union();
                                            object a = BytesTOStruct(frame, typeof(_28Bytes_union), 4);
                                            entity = (_28Bytes_union)a;
                                            ADE9000_VOLMIN = entity.VOLMIN;
                                            // Only three channel items exist, so indices 0..2 are
                                            // the expected range. Another value throws, and
                                            // PostToUi drops the rest of the frame.
                                            comboBox1.SelectedIndex = entity.Channel_1P;
                                            // The frequency is shown only while the RMS voltage
                                            // exceeds the threshold, and the threshold taken from
                                            // this same frame already applies.
                                            if (entity.VRMSONE <= ADE9000_VOLMIN)
                                                f1label.Text = "";
                                            else
                                                MenuForm.overloadingResetData.ResetData(f1label, entity.f, 9);
                                            MenuForm.overloadingResetData.ResetData(U1label, entity.VRMSONE, 1);
                                            MenuForm.overloadingResetData.ResetData(pst1label, entity.Pst, 8);
                                            MenuForm.overloadingResetData.ResetData(plt1label, entity.Plt, 8);
                                            //Play files
                                            DateTime tt;
                                            string stringtemp;
                                            // If timestr does not parse, tt keeps DateTime's
                                            // default value and the offset is added to that.
                                            DateTime.TryParse(timestr, out tt);
                                            // The low 15 bits of PlayingFrame count seconds into
                                            // the recording; bit 15 is masked off here and tested
                                            // below.
                                            tt = tt.AddMilliseconds(1000 * (entity.PlayingFrame & 0x7fff));
                                            // Substring(2) removes the first two digits of the
                                            // year, so the label shows a two-digit year.
                                            stringtemp = labelstr + tt.ToString("yyyy-MM-dd HH:mm:ss").Substring(2);
                                            Rectextlabel.Text = stringtemp;
                                            // A set bit 15 in either counter leaves the track bar
                                            // where it is.
                                            if (((entity.PlayingFrame & 0x8000) == 0) && ((entity.Frames & 0x8000) == 0))
                                            {
                                                // Maps the position onto 0..1000, the bar's Maximum,
                                                // with the last frame at 1000. For example,
                                                // PlayingFrame 50 with Frames 101 gives 50 / 100 *
                                                // 1000 = 500.
                                                trackBar1.Value = (int)Math.Round((float)(entity.PlayingFrame & 0x7fff) / (float)((entity.Frames & 0x7fff) - 1) * 1000.0f);
                                            }
                                        }));
                                        break;
                                    // The short frame carries only a position. With bit 15 clear
                                    // it moves the bar to an end: 0 when the position is 0, and
                                    // 1000 for any other position.
                                    case 7:
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            _2Bytes_union entity = new _2Bytes_union();
                                            object a = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                            entity = (_2Bytes_union)a;
                                            if ((entity.PlayingFrame & 0x8000) == 0)
                                            {
                                                if ((entity.PlayingFrame & 0x7fff) == 0)
                                                {
                                                    trackBar1.Value = 0;
                                                }
                                                else
                                                {
                                                    trackBar1.Value = 1000;
                                                }
                                            }
                                            // Both buttons return to black, their idle state, so
                                            // the next click on either one starts a replay again.
                                            forwardbutton.ForeColor = Color.Black;
                                            backwardbutton.ForeColor = Color.Black;
                                        }));
                                        break;
                                    default: break;
                                }
                            }
                            // The state is reset after every complete frame, whether or not its
                            // CRC passed.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }

                }
            }
            catch (Exception)
            {
                // Any read or parse error drops the partial frame, and the remaining bytes counted
                // in len are not read in this call.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }

        /// <summary>
        /// Does the close work through Invoke. It sends MenuForm.BackCmd and sets
        /// RecbackForm.RecBackFormFlag; if BackCmd throws, only ChildFormErrorFlag is set. In both
        /// cases the connection timer is stopped and the form disposed.
        /// </summary>
        private void OnePhaseSBCSRecBackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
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

        /// <summary>
        /// On each scroll, sends the bar position (0..1000) as the argument of command 0x5B10.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            UInt16 framesck = Convert.ToUInt16(trackBar1.Value);
            MenuForm.ClickBtnCmd(0x5B10, framesck, serialPort1);
        }

        /// <summary>
        /// The button's ForeColor holds the replay state, black for idle and red for active. A
        /// click while idle sends argument 1 and sets the other button to idle; a click while
        /// active sends 0.
        /// </summary>
        private void forwardbutton_Click(object sender, EventArgs e)
        {
            if (forwardbutton.ForeColor == Color.Black)
            {
                MenuForm.ClickBtnCmd(0x5B01, 1, serialPort1);
                forwardbutton.ForeColor = Color.Red;
                backwardbutton.ForeColor = Color.Black;
            }
            else
            {
                MenuForm.ClickBtnCmd(0x5B01, 0, serialPort1);
                forwardbutton.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Mirrors forwardbutton_Click, using command 0x5B02 and swapping the roles of the two
        /// buttons.
        /// </summary>
        private void backwardbutton_Click(object sender, EventArgs e)
        {
            if (backwardbutton.ForeColor == Color.Black)
            {
                MenuForm.ClickBtnCmd(0x5B02, 1, serialPort1);
                forwardbutton.ForeColor = Color.Black;
                backwardbutton.ForeColor = Color.Red;
            }
            else
            {
                MenuForm.ClickBtnCmd(0x5B02, 0, serialPort1);
                backwardbutton.ForeColor = Color.Black;
            }
        }

        /// <summary>
        /// Payload of a 33-byte frame, in wire order from byte 4. The two reserve bytes place the
        /// first float at struct offset 4, giving 2 + 2 + 5 × 4 + 2 + 2 = 28 bytes.
        /// </summary>
        public struct _28Bytes_union
        {
            public UInt16 Channel_1P;
            public Byte reserve1;
            public Byte reserve2;
            public float VRMSONE;
            public float f;
            public float Pst;
            public float Plt;
            public float VOLMIN;
            /// <summary>
            /// Bit 15 of PlayingFrame and of Frames is a flag; the low 15 bits are the counts used
            /// for the time label and the track bar.
            /// </summary>
            public UInt16 PlayingFrame;
            public UInt16 Frames;
        }
        public struct _2Bytes_union
        {
            public UInt16 PlayingFrame;
        }
    }
}
