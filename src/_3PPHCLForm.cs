/*
 * Talks to a measuring device over serial, parses its framed replies and shows three-phase
 * amplitudes, phase angles, phase sequence, temperature and a vector diagram. The constructor
 * opens the port and starts ConnectTimer, which sends a connection test every 2500 ms.
 * serialPort1_DataReceived rebuilds frames byte by byte in Com_dataframe, sharing Com_fillidx,
 * framelength and bFilling with ComRcvTimer_Tick, which resets them if a frame stalls. Each
 * complete frame is chosen by its length: a 15-byte configuration frame sets thresholds, wiring
 * type and dial orientation, a 7-byte frame shows the recording time, and a 131-byte frame carries
 * the measurements. The radio buttons and REC send commands back to the device, and closing the
 * form sends a back command and disposes it.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;



namespace DALMETRA
{
    public partial class _3PPHCLForm : Form
    {
        /// <summary>
        /// Total frame length read from bytes 2 and 3 of the header, counted from the first header
        /// byte; it stays 0 until four bytes are in, so it cannot match Com_fillidx earlier.
        /// </summary>
        public short framelength = 0;
        /// <summary>
        /// False while looking for the two header bytes; true once both have been matched and the
        /// rest of the frame is being stored.
        /// </summary>
        public bool bFilling = false;
        /// <summary>
        /// Index of the next free slot in Com_dataframe; it is also the count of frame bytes
        /// received so far.
        /// </summary>
        public short Com_fillidx = 0;
        /// <summary>
        /// Receive buffer for one frame; a declared length above 1024 runs past its end.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024];

        /// <summary>
        /// Thresholds below which a phase voltage (V) or current (I_ma) is treated as absent and
        /// its labels are blanked; these start at 2 and 8 and are replaced by every configuration
        /// frame.
        /// </summary>
        public double ADE9000_VOLMIN = 2;
        public double ADE9000_CURMIN = 8;
        public bool first = false;

        /// <summary>
        /// Recording state sent with command 0x604B: 0 means not recording, 1 means recording.
        /// </summary>
        public byte recflag = 0;
        /// <summary>
        /// Both start at 0x42, which matches no case below, so until a configuration frame arrives
        /// no angle labels are filled and no vector is drawn. clkwise takes 0 to 3 (dial
        /// orientation) and wctype takes 2, 3 or 4 (wiring type).
        /// </summary>
        public byte clkwise = 0x42;
        public byte wctype = 0x42;

        #region byte-struct
		/// <summary>
		/// Payload of the 7-byte frame: a 16-bit recording duration in seconds, read from offset 4.
		/// </summary>
		public struct _2Bytes_union
		{
			public UInt16 RecDuration;
		}

		/// <summary>
		/// Payload of the 15-byte configuration frame, read from offset 4: two float thresholds,
		/// then the wiring type and the dial orientation code. 4 header bytes plus 10 payload bytes
		/// plus one trailing byte give 15.
		/// </summary>
		public struct _10Bytes_union
		{
			public float VOLMIN;
			public float CURMIN;
			public byte WCType;
			public byte Vectorgraph_cs;
		}

		/// <summary>
		/// Payload of the 131-byte measurement frame. 3 + 3 + 15 + 9 floats are 120 bytes, plus a
		/// 4-byte float and a 2-byte value, give 126; 4 header bytes plus 126 plus one trailing
		/// byte give 131. The raw bytes are copied as they are, so multi-byte fields take the
		/// machine's byte order.
		/// </summary>
		public struct _126Bytes_union
		{
			/// <summary>
			/// ByValArray with SizeConst makes each array an inline block of fixed length, so
			/// PtrToStructure fills it from consecutive bytes instead of expecting a pointer.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
			public float[] V;//a,b,c

			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
			public float[] I_ma;//a,b,c

			/// <summary>
			/// Used only in the four-wire path. Indexes 0, 3 and 6 are voltage phases, 1, 4 and 7
			/// current phases, 2, 5 and 8 U-to-I angles, 9 to 11 voltage-pair angles and 12 to 14
			/// current-pair angles.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 15, ArraySubType = UnmanagedType.R4)]
			public float[] angles;

			/// <summary>
			/// Not read here; it is passed on to the MenuForm vector drawing routines.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4)]
			public float[] MeasuredValueangles;

			/// <summary>
			/// Shown with two decimals and a ℃ suffix.
			/// </summary>
			public float temperature;
			/// <summary>
			/// Compared only with 0xA55A: that value shows a "+" sequence and any other value shows
			/// "-".
			/// </summary>
			public UInt16 VoltageSEQ;
		}
		#endregion



		/// <summary>
		/// The designer controls must exist before the port and timers are used, so
		/// InitializeComponent runs first.
		/// </summary>
		public _3PPHCLForm()
        {
            InitializeComponent();

            // The port name comes from MenuForm.ComStr and is set only while the port is closed,
            // because SerialPort refuses a name change on an open port.
            if (!serialPort1.IsOpen)
            {
                serialPort1.PortName = MenuForm.ComStr;
                serialPort1.Open();

                if (serialPort1.IsOpen == true)
                {
                    try
                    {
						// Stale bytes from a previous form or session are dropped so the parser
						// starts on a clean stream.
						serialPort1.DiscardOutBuffer();
						serialPort1.DiscardInBuffer();
						// Starts the 2500 ms heartbeat handled by ConnectTimer_Tick.
						ConnectTimer.Enabled = true;
						ConnectTimer.Start();

                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            Text = "相位-";
                            REC.Text = "未录制";
                            clockwise12.Text = "顺时针12点";
                            clockwise3.Text = "顺时针3点";
                            anticlockwise12.Text = "逆时针12点";
                            anticlockwise3.Text = "逆时针3点";
                            amplitudelabel.Text = "幅值";
                            phaselabel.Text = "相位";
                        }
                        else
                        {
                            Text = "Phase-";
                            REC.Text = "Rec";
                            clockwise12.Text = "12 o'clock clockwise";
                            clockwise3.Text = "3 o'clock clockwise";
                            anticlockwise12.Text = "12 o'clock anticlockwise";
                            anticlockwise3.Text = "3 o'clock anticlockwise";
                            amplitudelabel.Text = "Amplitude";
                            phaselabel.Text = "Phase";
                        }
                    }
                    catch (System.Exception)
                    {
						// On failure the flags are left for MenuForm to act on, the heartbeat is
						// stopped so it does not fire on a disposed form, and the form is
						// disposed.
						MenuForm.ChildFormErrorFlag = true;
						ConnectTimer.Stop();
						ConnectTimer.Enabled = false;
						MenuForm.MenuFormFlag = true;
						Dispose();
					}

                }
            }

        }

        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes, starting at offset, into unmanaged memory and
        /// marshals them into a new boxed struct. The unmanaged block is freed before returning,
        /// because the struct holds its own copy of the data.
        /// </summary>
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            int size = Marshal.SizeOf(type);
            // The check compares the struct size with the whole array, not with what is left after
            // offset. On failure it returns null, and the unboxing casts in the callers then
            // throw.
            if (size > bytes.Length)
            {
                return null;
            }
            // AllocHGlobal memory is outside the garbage collector, so the FreeHGlobal below is
            // what releases it.
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, offset, structPtr, size);
            object obj = Marshal.PtrToStructure(structPtr, type);
            Marshal.FreeHGlobal(structPtr);
            return obj;
        }


        /// <summary>
        /// Toggles recflag and sends it to the device with command 0x604B. While recording is on,
        /// the four orientation buttons are disabled, so clkwise and the dial labels stay fixed.
        /// </summary>
        private void REC_Click(object sender, EventArgs e)
        {
            try
            {
                if (recflag == 0)
                {
                    recflag = 1;
                    // The command is sent before the button text changes, so if the write throws
                    // the UI keeps its old state and the catch tears the form down.
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);

                    // The click already runs on the UI thread, so Invoke here runs the delegate
                    // right away on that thread.
                    Invoke(new EventHandler(delegate
                    {
                        if (MenuForm.CHINESEorENGLISH == 0)
                            REC.Text = "录制中";
                        else
                            REC.Text = "Recing";
                        clockwise12.Enabled = false;
                        clockwise3.Enabled = false;
                        anticlockwise12.Enabled = false;
                        anticlockwise3.Enabled = false;
                    }));
                }
                else
                {
                    recflag = 0;
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);

                    Invoke(new EventHandler(delegate
                    {
                        if (MenuForm.CHINESEorENGLISH == 0)
                            REC.Text = "未录制";
                        else
                            REC.Text = "Rec";
                        clockwise12.Enabled = true;
                        clockwise3.Enabled = true;
                        anticlockwise12.Enabled = true;
                        anticlockwise3.Enabled = true;
                    }));
                }
            }
            catch (Exception ex)
            {
                // Any failure to send closes the port, stops the heartbeat, raises MenuForm's
                // flags and disposes the form.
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
        /// Invoke runs Closetask on the UI thread before closing goes on, so the back command is
        /// written while the port is still usable.
        /// </summary>
        private void _3P4WPHCL_FormClosing(object sender, FormClosingEventArgs e)
        {
            Invoke(new EventHandler(Closetask));
        }

        /// <summary>
        /// Rebuilds frames from the byte stream. It waits for a start byte of 0x97, 0x98, 0x99 or
        /// 0x9A and then 0x00, reads a little-endian length from bytes 2 and 3, stores bytes until
        /// that count is reached, checks the frame and posts its decoding to the UI. Frames may be
        /// split across several events, so the state lives in fields rather than locals.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Only the bytes counted here are read in this call; bytes arriving later raise another
            // DataReceived event. The handler runs on a thread-pool thread, which is why every
            // control update goes through MenuForm.PostToUi.
            int Bytenums = serialPort1.BytesToRead;

            byte rcvbyte;

            byte returninfo;

            // The start byte is the low byte of each entry and the second byte is the high byte,
            // which is 0x00 for all four.
            ushort[] head = new ushort[4] { 0x0097, 0x0098, 0x0099, 0x009a };

            try
            {
                for (int i = 0; i < Bytenums; i++)
                {
                    // If the port closes while the loop runs, the remaining counted bytes are
                    // skipped rather than read.
                    if (serialPort1.IsOpen == false)
                    {
                        continue;
                    }


                    rcvbyte = (byte)serialPort1.ReadByte();

                    // Header matching. Each j that matches neither test resets Com_fillidx to 0,
                    // so a second byte other than 0x00 drops the partial header. For example, 0x98
                    // at index 0 fails at j = 0, resets to 0 and matches at j = 1.
                    if (bFilling == false)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            if ((rcvbyte == (byte)(head[j])) && (Com_fillidx == 0))
                            {
                                Com_dataframe[Com_fillidx++] = rcvbyte;

                                // ComRcvTimer is restarted only on the two header bytes, so the
                                // rest of the frame must arrive within one timer interval, or
                                // ComRcvTimer_Tick discards it.
                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Enabled = true;
                                    ComRcvTimer.Stop();
                                    ComRcvTimer.Start();
                                });

                                break;
                            }

                            // Once Com_fillidx is 1, a byte equal to (byte)(head[j] >> 8), that is
                            // 0x00, completes the header and switches to filling.
                            if ((rcvbyte == (byte)(head[j] >> 8)) && (Com_fillidx == 1))
                            {
                                bFilling = true;

                                Com_dataframe[Com_fillidx++] = rcvbyte;

                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Enabled = true;
                                    ComRcvTimer.Stop();
                                    ComRcvTimer.Start();
                                });

                                break;
                            }


                            // Runs only when neither test matched for this j, so a byte that fits
                            // no header leaves the parser at index 0.
                            Com_fillidx = 0;
                        }
                    }
                    else
                    {
                        // If the declared length is above 1024, this write goes out of range and
                        // the resulting exception is turned into a parser reset by the catch at
                        // the end.
                        Com_dataframe[Com_fillidx] = rcvbyte;
                        Com_fillidx++;

                        // Bytes 2 and 3 are read low byte first: 0x83, 0x00 give 131.
                        if (Com_fillidx == 4)
                            framelength = (short)(Com_dataframe[2] | Com_dataframe[3] << 8);

                        // The length covers the whole frame, header included. For 131 the frame is
                        // complete once bytes 0 to 130 are stored, that is, when Com_fillidx
                        // reaches 131.
                        if (framelength == Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });

                            // CRC_8.CRC8 runs over all framelength bytes, trailing byte included,
                            // and only a zero result is accepted. A frame that fails is dropped
                            // silently, and the state is still reset below.
                            returninfo = CRC_8.CRC8(Com_dataframe, framelength);

                            if (returninfo == 0)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The frame kind is chosen only by its total length. A frame that
                                // passes the check with any length other than 15, 7 or 131 is
                                // ignored.
                                switch (framelength)
                                {
                                    // Configuration frame: it updates the thresholds and the
                                    // cached wctype and clkwise used by later measurement frames,
                                    // relabels the phase rows and sets the dial.
                                    case 15:
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            _10Bytes_union temp_union;
                                            object obj;
                                            // The payload starts at offset 4, right after the two
                                            // header bytes and the two length bytes.
                                            obj = (object)BytesTOStruct(frame, typeof(_10Bytes_union), 4);
                                            temp_union = (_10Bytes_union)obj;

                                            ADE9000_VOLMIN = temp_union.VOLMIN;
                                            ADE9000_CURMIN = temp_union.CURMIN;
                                            clkwise = (byte)temp_union.Vectorgraph_cs;
                                            wctype = (byte)(temp_union.WCType);

                                            // Wiring type 2 gives phase-to-neutral labels, and 3
                                            // or 4 gives line-to-line voltage labels. Any other
                                            // value leaves the title and labels as they were.
                                            switch ((byte)(temp_union.WCType))
                                            {
                                                case 2:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        Text = "相位-四线";
                                                    else
                                                        Text = "Phase-4 wire";
                                                    U1label.Text = "Ua";
                                                    I1label.Text = "Ia";

                                                    U2label.Text = "Ub";
                                                    I2label.Text = "Ib";

                                                    U3label.Text = "Uc";
                                                    I3label.Text = "Ic";
                                                    break;
                                                case 3:
                                                case 4:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        Text = "相位-三线";
                                                    else
                                                        Text = "Phase-3 wire";
                                                    U1label.Text = "Uab";
                                                    I1label.Text = "Ia";

                                                    U2label.Text = "Ucb";
                                                    I2label.Text = "Ib";

                                                    U3label.Text = "Uca";
                                                    I3label.Text = "Ic";
                                                    break;
                                            }

                                            // Setting Checked raises that radio button's
                                            // CheckedChanged handler only when the value actually
                                            // changes. In that case the handler also sends the
                                            // matching 0x5200 command back and sets clkwise again
                                            // to the same code.
                                            switch (temp_union.Vectorgraph_cs)
                                            {
												case 3:
													anticlockwise12.Checked = true;

													_12clocklabel.Text = "0°";
													_12and3clocklabel.Text = "45°";
													_3clocklabel.Text = "90°";
													_3and6clocklabel.Text = "135°";
													_6clocklabel.Text = "180°";
													_6and9clocklabel.Text = "225°";
													_9clocklabel.Text = "270°";
													_9and12clocklabel.Text = "315°";
													break;
												case 0:
													clockwise12.Checked = true;

													_12clocklabel.Text = "0°";
													_12and3clocklabel.Text = "315°";
													_3clocklabel.Text = "270°";
													_3and6clocklabel.Text = "225°";
													_6clocklabel.Text = "180°";
													_6and9clocklabel.Text = "135°";
													_9clocklabel.Text = "90°";
													_9and12clocklabel.Text = "45°";
													break;
												case 2:
													anticlockwise3.Checked = true;
													_12clocklabel.Text = "270°";
													_12and3clocklabel.Text = "315°";
													_3clocklabel.Text = "0°";
													_3and6clocklabel.Text = "45°";
													_6clocklabel.Text = "90°";
													_6and9clocklabel.Text = "135°";
													_9clocklabel.Text = "180°";
													_9and12clocklabel.Text = "225°";
													break;
												case 1:
													clockwise3.Checked = true;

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


                                        }));
                                        break;
									// Recording duration frame: shown as whole seconds with an "s"
									// suffix.
									case 7:
										MenuForm.PostToUi(this, new EventHandler(delegate
										{
											_2Bytes_union temp_union;
											object obj;
											obj = (object)BytesTOStruct(frame, typeof(_2Bytes_union), 4);
											temp_union = (_2Bytes_union)obj;

											Reclabel.Text = temp_union.RecDuration.ToString() + "s";
										}));
										break;




                                    // Measurement frame: phase sequence, angle labels, vector
                                    // diagram, amplitudes and temperature. The angle path depends
                                    // on the wctype cached from the last configuration frame.
                                    case 131:
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            _126Bytes_union temp_union;
                                            object obj;
                                            // The result is cast straight to the struct, so it
                                            // must not be null here. The 1024-byte copy of the
                                            // buffer always passes the size check in
                                            // BytesTOStruct.
                                            obj = (object)BytesTOStruct(frame, typeof(_126Bytes_union), 4);
                                            temp_union = (_126Bytes_union)obj;

                                            float[] angleg = new float[6];


                                            // The sequence sign is shown only when all three
                                            // voltages are above ADE9000_VOLMIN; otherwise the
                                            // label shows the bare caption.
                                            if ((temp_union.V[0] <= ADE9000_VOLMIN) || (temp_union.V[1] <= ADE9000_VOLMIN) || (temp_union.V[2] <= ADE9000_VOLMIN))
                                            {
                                                if (MenuForm.CHINESEorENGLISH == 0)
                                                {
                                                    SEQlabel.Text = "相序";
                                                }
                                                else
                                                {
                                                    SEQlabel.Text = "Phase sequence";
                                                }
                                            }
                                            else
                                            {
                                                if (temp_union.VoltageSEQ == 0xA55A)
                                                {
                                                    if (MenuForm.CHINESEorENGLISH == 0)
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
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                    {
                                                        SEQlabel.Text = "相序 -";
                                                    }
                                                    else
                                                    {
                                                        SEQlabel.Text = "Phase sequence -";
                                                    }
                                                }
                                            }

                                            // The scale is set up with the same 25, 25, 100
                                            // arguments that the drawing calls below use.
                                            MenuForm.CulVectorScale(VectorpictureBox, 25, 25, 100);

                                            // Four-wire path: the device's own angles are shown as
                                            // they come. A label is blanked when any quantity it
                                            // depends on is at or below its threshold.
                                            if (wctype == 2)
                                            {
                                                if ((temp_union.V[0] <= ADE9000_VOLMIN) || (temp_union.I_ma[0] <= ADE9000_CURMIN))
                                                    UI1label.Text = "";
                                                else
                                                    UI1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp_union.angles[2])) + "°";

                                                if ((temp_union.V[1] <= ADE9000_VOLMIN) || (temp_union.I_ma[1] <= ADE9000_CURMIN))
                                                    UI2label.Text = "";
                                                else
                                                    UI2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp_union.angles[5])) + "°";

                                                if ((temp_union.V[2] <= ADE9000_VOLMIN) || (temp_union.I_ma[2] <= ADE9000_CURMIN))
                                                    UI3label.Text = "";
                                                else
                                                    UI3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp_union.angles[8])) + "°";


                                                if (temp_union.V[0] <= ADE9000_VOLMIN)
                                                    phaseu1label.Text = "";
                                                else
                                                    phaseu1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp_union.angles[0])) + "°";

                                                if (temp_union.V[1] <= ADE9000_VOLMIN)
                                                    phaseu2label.Text = "";
                                                else
                                                    phaseu2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp_union.angles[3])) + "°";

                                                if (temp_union.V[2] <= ADE9000_VOLMIN)
                                                    phaseu3label.Text = "";
                                                else
                                                    phaseu3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp_union.angles[6])) + "°";


                                                if (temp_union.I_ma[0] <= ADE9000_CURMIN)
                                                    phasei1label.Text = "";
                                                else
                                                    phasei1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp_union.angles[1])) + "°";

                                                if (temp_union.I_ma[1] <= ADE9000_CURMIN)
                                                    phasei2label.Text = "";
                                                else
                                                    phasei2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp_union.angles[4])) + "°";

                                                if (temp_union.I_ma[2] <= ADE9000_CURMIN)
                                                    phasei3label.Text = "";
                                                else
                                                    phasei3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp_union.angles[7])) + "°";

                                                // Voltage-pair angles need both voltages of the pair
                                                // above ADE9000_VOLMIN; indexes 9, 10 and 11 cover
                                                // pairs 1-2, 2-3 and 3-1.
                                                if ((temp_union.V[0] > ADE9000_VOLMIN) && (temp_union.V[1] > ADE9000_VOLMIN))
                                                {
                                                    u12label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp_union.angles[9])) + "°";

                                                }
                                                else
                                                {
                                                    u12label.Text = "";
                                                }


                                                if ((temp_union.V[2] > ADE9000_VOLMIN) && (temp_union.V[1] > ADE9000_VOLMIN))
                                                {
                                                    u23label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp_union.angles[10])) + "°";
                                                }
                                                else
                                                {
                                                    u23label.Text = "";
                                                }


                                                if ((temp_union.V[0] > ADE9000_VOLMIN) && (temp_union.V[2] > ADE9000_VOLMIN))
                                                {
                                                    u31label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp_union.angles[11])) + "°";
                                                }
                                                else
                                                {
                                                    u31label.Text = "";
                                                }


                                                if ((temp_union.I_ma[0] > ADE9000_CURMIN) && (temp_union.I_ma[1] > ADE9000_CURMIN))
                                                {
                                                    i12label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp_union.angles[12])) + "°";
                                                }
                                                else
                                                {
                                                    i12label.Text = "";
                                                }


                                                if ((temp_union.I_ma[1] > ADE9000_CURMIN) && (temp_union.I_ma[2] > ADE9000_CURMIN))
                                                {
                                                    i23label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp_union.angles[13])) + "°";
                                                }
                                                else
                                                {
                                                    i23label.Text = "";
                                                }


                                                if ((temp_union.I_ma[0] > ADE9000_CURMIN) && (temp_union.I_ma[2] > ADE9000_CURMIN))
                                                {
                                                    i31label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp_union.angles[14])) + "°";
                                                }
                                                else
                                                {
                                                    i31label.Text = "";
                                                }


                                                
                                                // These four labels are filled only by the
                                                // three-wire path, so they are cleared here to keep
                                                // values from an earlier wiring type off the screen.
                                                u12u23label1.Text = "";
                                                u12i1label1.Text = "";
                                                i1i3label1.Text = "";
                                                u23i3label1.Text = "";

                                                // Unlike the three-wire path, the drawing call comes
                                                // after the labels and its return value is not used.
                                                MenuForm.DrawVector_3P4W3CT(VectorpictureBox, temp_union.V, temp_union.I_ma, temp_union.MeasuredValueangles, clkwise, 25, 25, 100);
                                            }
                                            else if ((wctype == 3) || (wctype == 4))
                                            {
                                                // Three-wire paths: the drawing routine returns six
                                                // angles, which are used below as three voltage
                                                // phases (0 to 2) and three current phases (3 to 5).
                                                // V, and for type 4 also I_ma, are passed by ref, so
                                                // the threshold tests below read whatever values the
                                                // call leaves in them.
                                                if (wctype == 3)
                                                    angleg = MenuForm.DrawVector_3P3W3CT(VectorpictureBox, ref temp_union.V, temp_union.I_ma, temp_union.MeasuredValueangles, clkwise, 25, 25, 100);
                                                else
                                                    angleg = MenuForm.DrawVector_3P3W2CT(VectorpictureBox, ref temp_union.V, ref temp_union.I_ma, temp_union.MeasuredValueangles, clkwise, 25, 25, 100);


                                                // For orientation codes 0 and 1 the returned angles
                                                // are negated before wrapping, which reverses their
                                                // sense of rotation.
                                                if ((clkwise == 0) || (clkwise == 1))
                                                {
                                                    for (int k = 0; k < 6; k++)
                                                        angleg[k] = -1 * angleg[k];
                                                }

                                                // Two passes of adding or subtracting 360 bring
                                                // values from -720 up to 1080 into 0 to 360. For
                                                // example, -400 becomes -40 and then 320, and -30
                                                // becomes 330. Exactly 360 stays 360, because only
                                                // values above 360 are reduced.
                                                for (int k = 0; k < 6; k++)
                                                {
                                                    for (int j = 0; j < 2; j++)
                                                    {
                                                        if (angleg[k] < 0f)
                                                            angleg[k] = 360f + angleg[k];
                                                        if (angleg[k] > 360f)
                                                            angleg[k] -= 360f;
                                                    }
                                                }

                                                // This label shows the phase-2 voltage angle itself,
                                                // not a difference, and it is gated on both V[0] and
                                                // V[1].
                                                if ((temp_union.V[0] > ADE9000_VOLMIN) && (temp_union.V[1] > ADE9000_VOLMIN))
                                                {
                                                    u12u23label1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(angleg[1])) + "°";
                                                }
                                                else
                                                {
                                                    u12u23label1.Text = "";
                                                }

                                                // The current-1 angle minus the voltage-1 angle,
                                                // wrapped once. Both inputs are within 0 to 360, so
                                                // one correction is enough: 10 - 350 = -340 becomes
                                                // 20°.
                                                if ((temp_union.V[0] > ADE9000_VOLMIN) && (temp_union.I_ma[0] > ADE9000_CURMIN))
                                                {
                                                    float temp;
													temp = angleg[3] - angleg[0];
													if (temp < 0)
														temp = temp + 360;
													else if (temp > 360)
														temp = temp - 360;
													u12i1label1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp)) + "°";
                                                }
                                                else
                                                {
                                                    u12i1label1.Text = "";
                                                }


                                                // The current-3 angle minus the current-1 angle,
                                                // shown when both of those currents are above
                                                // ADE9000_CURMIN.
                                                if ((temp_union.I_ma[0] > ADE9000_CURMIN) && (temp_union.I_ma[2] > ADE9000_CURMIN))
                                                {
													float temp;
													temp = angleg[5] - angleg[3];
													if (temp < 0)
														temp = temp + 360;
													else if (temp > 360)
														temp = temp - 360;
													i1i3label1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp)) + "°";
                                                }
                                                else
                                                {
                                                    i1i3label1.Text = "";
                                                }

                                                // The current-3 angle minus the voltage-2 angle,
                                                // gated on V[1] and I_ma[2].
                                                if ((temp_union.V[1] > ADE9000_VOLMIN) && (temp_union.I_ma[2] > ADE9000_CURMIN))
                                                {
													float temp;
													temp = angleg[5] - angleg[1];
													if (temp < 0)
														temp = temp + 360;
													else if (temp > 360)
														temp = temp - 360;
													u23i3label1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp)) + "°";
                                                }
                                                else
                                                {
                                                    u23i3label1.Text = "";
                                                }



                                                // Each per-phase U-to-I angle is that phase's
                                                // current angle minus its voltage angle, angleg[k +
                                                // 3] - angleg[k], wrapped into 0 to 360.
                                                if ((temp_union.V[0] <= ADE9000_VOLMIN) || (temp_union.I_ma[0] <= ADE9000_CURMIN))
                                                    UI1label.Text = "";
                                                else
                                                {
													float temp;
													temp = angleg[3] - angleg[0];
													if (temp < 0)
														temp = temp + 360;
													else if (temp > 360)
														temp = temp - 360;

													UI1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp)) + "°";
                                                }

                                                if ((temp_union.V[1] <= ADE9000_VOLMIN) || (temp_union.I_ma[1] <= ADE9000_CURMIN))
                                                    UI2label.Text = "";
                                                else
                                                {
													float temp;
													temp = angleg[4] - angleg[1];
													if (temp < 0)
														temp = temp + 360;
													else if (temp > 360)
														temp = temp - 360;

													UI2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp)) + "°";
                                                }

                                                if ((temp_union.V[2] <= ADE9000_VOLMIN) || (temp_union.I_ma[2] <= ADE9000_CURMIN))
                                                    UI3label.Text = "";
                                                else
                                                {
													float temp;
													temp = angleg[5] - angleg[2];
													if (temp < 0)
														temp = temp + 360;
													else if (temp > 360)
														temp = temp - 360;
													UI3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp)) + "°";
                                                }

                                                // Single-phase angles are the wrapped values from
                                                // angleg, blanked when that phase's voltage or
                                                // current is at or below its threshold.
                                                if (temp_union.V[0] <= ADE9000_VOLMIN)
                                                    phaseu1label.Text = "";
                                                else
                                                    phaseu1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(angleg[0])) + "°";

                                                if (temp_union.V[1] <= ADE9000_VOLMIN)
                                                    phaseu2label.Text = "";
                                                else
                                                    phaseu2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(angleg[1])) + "°";

                                                if (temp_union.V[2] <= ADE9000_VOLMIN)
                                                    phaseu3label.Text = "";
                                                else
                                                    phaseu3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(angleg[2])) + "°";


                                                if (temp_union.I_ma[0] <= ADE9000_CURMIN)
                                                    phasei1label.Text = "";
                                                else
                                                    phasei1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(angleg[3])) + "°";

                                                if (temp_union.I_ma[1] <= ADE9000_CURMIN)
                                                    phasei2label.Text = "";
                                                else
                                                    phasei2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(angleg[4])) + "°";

                                                if (temp_union.I_ma[2] <= ADE9000_CURMIN)
                                                    phasei3label.Text = "";
                                                else
                                                    phasei3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(angleg[5])) + "°";

                                                // Pair angles are the later phase minus the earlier
                                                // one (2-1, 3-2, 1-3), wrapped once. For example,
                                                // 240 - 120 gives 120°, and 0 - 240 = -240 becomes
                                                // 120°.
                                                if ((temp_union.V[0] > ADE9000_VOLMIN) && (temp_union.V[1] > ADE9000_VOLMIN))
                                                {
													float temp;
													temp = angleg[1] - angleg[0];
													if (temp < 0)
														temp = temp + 360;
													else if (temp > 360)
														temp = temp - 360;
													u12label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp)) + "°";

                                                }
                                                else
                                                {
                                                    u12label.Text = "";
                                                }

                                                if ((temp_union.V[2] > ADE9000_VOLMIN) && (temp_union.V[1] > ADE9000_VOLMIN))
                                                {
													float temp;
													temp = angleg[2] - angleg[1];
													if (temp < 0)
														temp = temp + 360;
													else if (temp > 360)
														temp = temp - 360;
													u23label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp)) + "°";
                                                }
                                                else
                                                {
                                                    u23label.Text = "";
                                                }


                                                // For the 3-1 pair, phase 3 is subtracted from phase
                                                // 1, closing the cycle 1→2→3→1.
                                                if ((temp_union.V[0] > ADE9000_VOLMIN) && (temp_union.V[2] > ADE9000_VOLMIN))
                                                {
													float temp;
													temp = angleg[0] - angleg[2];
													if (temp < 0)
														temp = temp + 360;
													else if (temp > 360)
														temp = temp - 360;
													u31label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp)) + "°";
                                                }
                                                else
                                                {
                                                    u31label.Text = "";
                                                }


                                                if ((temp_union.I_ma[0] > ADE9000_CURMIN) && (temp_union.I_ma[1] > ADE9000_CURMIN))
                                                {
													float temp;
													temp = angleg[4] - angleg[3];
													if (temp < 0)
														temp = temp + 360;
													else if (temp > 360)
														temp = temp - 360;
													i12label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp)) + "°";
                                                }
                                                else
                                                {
                                                    i12label.Text = "";
                                                }


                                                if ((temp_union.I_ma[1] > ADE9000_CURMIN) && (temp_union.I_ma[2] > ADE9000_CURMIN))
                                                {
													float temp;
													temp = angleg[5] - angleg[4];
													if (temp < 0)
														temp = temp + 360;
													else if (temp > 360)
														temp = temp - 360;
													i23label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp)) + "°";
                                                }
                                                else
                                                {
                                                    i23label.Text = "";
                                                }


                                                if ((temp_union.I_ma[0] > ADE9000_CURMIN) && (temp_union.I_ma[2] > ADE9000_CURMIN))
                                                {
													float temp;
													temp = angleg[3] - angleg[5];
													if (temp < 0)
														temp = temp + 360;
													else if (temp > 360)
														temp = temp - 360;
													i31label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(temp)) + "°";
                                                }
                                                else
                                                {
                                                    i31label.Text = "";
                                                }
                                            }
											// These run for every wiring type, even one that
											// updated no angle labels. Currents are divided by
											// 1000 before display and voltages are passed as they
											// are; the last argument differs, 2 for currents and 1
											// for voltages.
											MenuForm.overloadingResetData.ResetData(amplitudei1label, temp_union.I_ma[0] / 1000.0F, 2);
											MenuForm.overloadingResetData.ResetData(amplitudei2label, temp_union.I_ma[1] / 1000.0F, 2);
											MenuForm.overloadingResetData.ResetData(amplitudei3label, temp_union.I_ma[2] / 1000.0F, 2);

											MenuForm.overloadingResetData.ResetData(amplitudeu1label, temp_union.V[0], 1);
											MenuForm.overloadingResetData.ResetData(amplitudeu2label, temp_union.V[1], 1);
											MenuForm.overloadingResetData.ResetData(amplitudeu3label, temp_union.V[2], 1);
											// The temperature is formatted with group separators
											// and two decimals, so 25.456 shows as 25.46℃.
											Templabel1.Text = string.Format("{0:#,##0.00}", Convert.ToDouble(temp_union.temperature)) + "℃";
										}));
                                        break;
                                }
                            }

                            // Each UI delegate reads its own copy of the frame, so the parser state
                            // is cleared here while the UI thread may still be decoding it.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception during parsing, including a write past the 1024-byte buffer, drops
                // the partial frame, and matching starts over with the next byte.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }


        /// <summary>
        /// Fires when a started frame has not completed within the timer interval, which is the
        /// WinForms default, since the designer sets none. It drops the partial frame so the next
        /// header can be matched. The three fields it clears are the same ones the serial handler
        /// updates on its own thread.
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
        /// Sends a connection test every 2500 ms. Any failure to write closes the port and disposes
        /// the form in the same way REC_Click does.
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
		/// The four orientation handlers each send command 0x5200 with the button's number and
		/// store a different code in clkwise. Orientation 0 puts 0° at 12 o'clock and 90° at the 9
		/// o'clock position.
		/// </summary>
		private void clockwise12_CheckedChanged(object sender, EventArgs e)
        {
            if (clockwise12.Checked == true)
            {
                // The value sent and the code stored in clkwise are not the same number: 12
                // clockwise sends 0 and stores 0, 12 anticlockwise sends 1 and stores 3, 3
                // clockwise sends 2 and stores 1, and 3 anticlockwise sends 3 and stores 2.
                MenuForm.ClickBtnCmd(0x5200, 0, serialPort1);
                clkwise = 0;
                _12clocklabel.Text = "0°";
                _12and3clocklabel.Text = "315°";
                _3clocklabel.Text = "270°";
                _3and6clocklabel.Text = "225°";
                _6clocklabel.Text = "180°";
                _6and9clocklabel.Text = "135°";
                _9clocklabel.Text = "90°";
                _9and12clocklabel.Text = "45°";

            }
        }

        /// <summary>
        /// Code 3 puts 0° at 12 o'clock and 90° at the 3 o'clock position.
        /// </summary>
        private void anticlockwise12_CheckedChanged(object sender, EventArgs e)
        {
            if (anticlockwise12.Checked == true)
            {
                // Sends 1 to the device but stores 3, which matches the Vectorgraph_cs value that
                // checks this button when a configuration frame arrives.
                MenuForm.ClickBtnCmd(0x5200, 1, serialPort1);
                clkwise = 3;
                _12clocklabel.Text = "0°";
                _12and3clocklabel.Text = "45°";
                _3clocklabel.Text = "90°";
                _3and6clocklabel.Text = "135°";
                _6clocklabel.Text = "180°";
                _6and9clocklabel.Text = "225°";
                _9clocklabel.Text = "270°";
                _9and12clocklabel.Text = "315°";
            }
        }

        /// <summary>
        /// Code 1 puts 0° at 3 o'clock and 90° at the 12 o'clock position. This code is also one of
        /// the two that negate the three-wire angles.
        /// </summary>
        private void clockwise3_CheckedChanged(object sender, EventArgs e)
        {
            if (clockwise3.Checked == true)
            {
                MenuForm.ClickBtnCmd(0x5200, 2, serialPort1);
                clkwise = 1;
                _12clocklabel.Text = "90°";
                _12and3clocklabel.Text = "45°";
                _3clocklabel.Text = "0°";
                _3and6clocklabel.Text = "315°";
                _6clocklabel.Text = "270°";
                _6and9clocklabel.Text = "225°";
                _9clocklabel.Text = "180°";
                _9and12clocklabel.Text = "135°";

            }
        }


        /// <summary>
        /// Code 2 puts 0° at 3 o'clock and 90° at the 6 o'clock position.
        /// </summary>
        private void anticlockwise3_CheckedChanged(object sender, EventArgs e)
        {
            if (anticlockwise3.Checked == true)
            {
                MenuForm.ClickBtnCmd(0x5200, 3, serialPort1);
                clkwise = 2;
                _12clocklabel.Text = "270°";
                _12and3clocklabel.Text = "315°";
                _3clocklabel.Text = "0°";
                _3and6clocklabel.Text = "45°";
                _6clocklabel.Text = "90°";
                _6and9clocklabel.Text = "135°";
                _9clocklabel.Text = "180°";
                _9and12clocklabel.Text = "225°";
            }

        }

		/// <summary>
		/// Sets the recording look: the localized busy text on REC and all four orientation buttons
		/// disabled.
		/// </summary>
		void ShowRecording(object sender, EventArgs e)
		{
			if (MenuForm.CHINESEorENGLISH == 0)
				REC.Text = "录制中";
			else
				REC.Text = "Recing";
			clockwise12.Enabled = false;
			clockwise3.Enabled = false;
			anticlockwise12.Enabled = false;
			anticlockwise3.Enabled = false;
		}

		/// <summary>
		/// Sets the idle look: the localized REC text and all four orientation buttons enabled
		/// again.
		/// </summary>
		void ShowNotRecording(object sender, EventArgs e)
		{
			if (MenuForm.CHINESEorENGLISH == 0)
				REC.Text = "未录制";
			else
				REC.Text = "Rec";
			clockwise12.Enabled = true;
			clockwise3.Enabled = true;
			anticlockwise12.Enabled = true;
			anticlockwise3.Enabled = true;
		}

		/// <summary>
		/// Runs on close and tells the device to leave this view. A failed send only raises
		/// ChildFormErrorFlag; the heartbeat is still stopped, MenuFormFlag is set and the form is
		/// disposed.
		/// </summary>
		void Closetask(object sender, EventArgs e)
		{
			try
			{
				// The back command is sent first, while the port is still open and before the form
				// is disposed.
				MenuForm.BackCmd(serialPort1);
			}
			catch (Exception)
			{
				MenuForm.ChildFormErrorFlag = true;
			}
			// The heartbeat is stopped before Dispose so that ConnectTimer_Tick cannot run against
			// a disposed form.
			ConnectTimer.Stop();
			ConnectTimer.Enabled = false;
			MenuForm.MenuFormFlag = true;
			this.Dispose();
		}
	}
}
