/*
 * Runs a settings window for the CT and PT ratios and two groups of option checkboxes of a device
 * on a serial port. The constructor opens the port named by MenuForm.ComStr, picks Chinese or
 * English texts, and starts ConnectTimer, which sends a test command every 2500 ms; a failed test
 * command disposes the form and hands control back through the MenuForm flags.
 * serialPort1_DataReceived assembles incoming bytes into frames, ComRcvTimer discards stalled
 * ones, and CRC-checked 19- or 18-byte frames update the controls on the UI thread. User edits go
 * back out: checkbox clicks and the two smaller ratio fields through MenuForm.ClickBtnCmd, the two
 * larger fields as hand-built 23-byte writes. Closing the form sends MenuForm.BackCmd before
 * disposing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;
using static DALMETRA.SZForm;

namespace DALMETRA
{
    public partial class SZForm : Form
    {
        /// <summary>
        /// Payload of a 19-byte frame, read from offset 4. With Pack = 1 the fields total
        /// 4+4+2+2+1+1 = 14 bytes with no padding. Marshal copies the raw bytes, so the multi-byte
        /// fields take the host byte order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential,CharSet = CharSet.Ansi,Size = 14,Pack = 1)]
        public struct _14Bytes_union
        {
            public uint CTr_pI;
            public uint PTr_pV;
            public ushort CTr_sI;
            public ushort PTr_sV;
            /// <summary>
            /// 0, 1 or 2 selects which of the three IBPH checkboxes is shown as checked; other
            /// values change nothing.
            /// </summary>
            public byte IUBformula;
            /// <summary>
            /// 0 or 1 selects which of the two UBPH checkboxes is shown as checked; other values
            /// change nothing.
            /// </summary>
            public byte VUBformula;
        }

        /// <summary>
        /// Payload of an 18-byte frame: the same four ratio fields in 4+4+2+2 bytes plus one
        /// selector byte, 13 bytes in all.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi, Size = 13, Pack = 1)]
        public struct _13Bytes_union
        {
            public uint CTr_pI;
            public uint PTr_pV;
            public ushort CTr_sI;
            public ushort PTr_sV;
            /// <summary>
            /// 1 applies CTr_pI, 2 PTr_pV, 3 CTr_sI and 4 PTr_sV to their controls; any other value
            /// is ignored.
            /// </summary>
            public byte whichpara;
        }
		
        /// <summary>
        /// Total byte count of the frame being received, taken from header bytes 2 and 3; it stays
        /// 0 until four bytes are in.
        /// </summary>
        public short framelength;
        private Label noticelabel1;
        private Label ICTlabel;
        private Label UCTlabel;
        private NumericUpDown I1numericUpDown;
        private NumericUpDown U1numericUpDown;
        private Label Umaohaolabel;
        private Label Imaohaolabel;
        private NumericUpDown U2numericUpDown;
        private NumericUpDown I2numericUpDown;
        private Label noticelabel2;
        private Label noticelabel3;
        private Label noticelabel4;
        private PictureBox pictureBox1;
        private CheckBox IBPHcheckBox1;
        private CheckBox IBPHcheckBox2;
        private CheckBox IBPHcheckBox3;
        private CheckBox UBPHcheckBox1;
        private CheckBox UBPHcheckBox2;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer ComRcvTimer;
        /// <summary>
        /// True once the two start bytes have been seen; every later byte is then stored until
        /// framelength is reached.
        /// </summary>
        public bool bFilling;
        /// <summary>
        /// Index where the next received byte is written in Com_dataframe, and so the count of
        /// bytes stored so far.
        /// </summary>
        public short Com_fillidx;
        /// <summary>
        /// Receive buffer reused for every frame; a completed frame is cloned before it is handed
        /// to the UI thread.
        /// </summary>
        public byte[] Com_dataframe;
        /// <summary>
        /// While false, the next ValueChanged of I1numericUpDown is skipped and the flag is set
        /// back to true; the other three flags work the same way for their controls.
        /// </summary>
        public bool I1numericUpDown_flag;
        public bool I2numericUpDown_flag;
        public bool U1numericUpDown_flag;
        public bool U2numericUpDown_flag;
        /// <summary>
        /// Fires every 2500 ms to send a test command; a failure there closes the port and disposes
        /// the form.
        /// </summary>
        private System.Windows.Forms.Timer ConnectTimer;
        private IContainer components;

        public SZForm()
        {
            this.bFilling = false;
            this.Com_fillidx = (short)0;
            this.Com_dataframe = new byte[1024];
            this.I1numericUpDown_flag = true;
            this.I2numericUpDown_flag = true;
            this.U1numericUpDown_flag = true;
            this.U2numericUpDown_flag = true;
            this.components = (IContainer)null;
            this.InitializeComponent();
            if (!this.serialPort1.IsOpen)
            {
                // The name must be set before Open. Open sits outside the try below, so an
                // exception from it reaches whoever constructs the form.
                this.serialPort1.PortName = MenuForm.ComStr;
                this.serialPort1.Open();
                if (this.serialPort1.IsOpen)
                {
                    try
                    {
                        // Clears bytes left over from earlier use so the frame parser starts on
                        // fresh data.
                        this.serialPort1.DiscardOutBuffer();
                        this.serialPort1.DiscardInBuffer();
                        this.ConnectTimer.Enabled = true;
                        this.ConnectTimer.Start();

                        // 0 selects the Chinese texts and image _112; any other value selects the
                        // English texts and image _113.
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            Text = "基本参数设置";
                            ICTlabel.Text = "电流互感器CT变比";
                            UCTlabel.Text = "电压互感器PT变比";
                            noticelabel1.Text = "Ⅰ、Ⅱ、Ⅲ、Ⅳ通道电流钳量程10A/100A/1000A/6000A";
                            noticelabel2.Text = "若只测量二次回路参数，CT、PT可设为1：1";
                            noticelabel3.Text = "0.4KV及以下的低压系统一般无需PT，此时可直接测量，PT变比设为1：1";
                            noticelabel4.Text = "此两数变比只是估算一次侧的值，并不是实测值，且比值不可大于1000";
                            pictureBox1.BackgroundImage = global::DALMETRA.Properties.Resources._112;
                        }
                        else
                        {
                            Text = "Basic Parameter Setting";
                            ICTlabel.Text = "CT ratio";
                            UCTlabel.Text = "PT ratio";
                            noticelabel1.Text = "Ⅰ、Ⅱ、Ⅲ、Ⅳ channel current sensor range 10A/100A/1000A/6000A";
                            noticelabel2.Text = "  CT, PT ratio can set to 1:1 when measuring the secondary loop \nparameter only;";
                            noticelabel3.Text = "  Low voltage systems of 0.4KV and below generally do not request\nthe PT. In this case, measurement directly and the PT ratio can \nset to 1:1;";
                            noticelabel4.Text = "  The ratio of CT:PT is only an estimate value of the primary\nside, not the actual measured value, and the ratio cannot be \ngreater than 1000.";
                            pictureBox1.BackgroundImage = global::DALMETRA.Properties.Resources._113;
                        }
                    }
                    catch (Exception)
                    {
                        // Sets the same MenuForm flags as BackToMenu, plus ChildFormErrorFlag, so
                        // the menu can tell this form ended on an error.
                        MenuForm.ChildFormErrorFlag = true;
                        this.ConnectTimer.Stop();
                        this.ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        Dispose();
                    }

                }
            }
        }

        /// <summary>
        /// Drops a partly received frame. Each start byte restarts this timer and a complete frame
        /// stops it, so it only fires when no new start byte or end of frame arrives within one
        /// Interval. Bytes after the second header byte do not restart it, so the rest of a frame
        /// must come within one Interval of that byte.
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            this.Com_fillidx = (short)0;
            this.framelength = (short)0;
            this.bFilling = false;
            this.ComRcvTimer.Stop();
            this.ComRcvTimer.Enabled = false;
        }

		private void ConnectTimer_Tick(object sender, EventArgs e)
		{
            // Any exception from the test command closes the port and disposes the form; the 2500
            // ms ticks end with it.
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                MenuForm.ChildFormErrorFlag = true;
                this.serialPort1.Close();
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                Dispose();
            }
        }

        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes starting at offset into unmanaged memory and marshals
        /// them into a new boxed instance of type, then frees the memory. Returns null only when
        /// the struct is larger than the whole array. For _14Bytes_union at offset 4 it reads bytes
        /// 4 to 17 of a 19-byte frame.
        /// </summary>
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            int structSize = Marshal.SizeOf(type);
            if (structSize > bytes.Length)
            {
                return null;
            }
            IntPtr structPtr = Marshal.AllocHGlobal(structSize);
            Marshal.Copy(bytes, offset, structPtr, structSize);
            object obj = Marshal.PtrToStructure(structPtr, type);
            Marshal.FreeHGlobal(structPtr);
            return obj;
        }

        private void SZForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Invoke runs BackToMenu synchronously, so the back command is sent before the form finishes
            // closing.
            base.Invoke(new EventHandler(this.BackToMenu));
        }

		/// <summary>
		/// Runs on the serial port's worker thread, so every control update below goes through
		/// MenuForm.PostToUi. Only the bytes waiting when the event fires are read; the rest arrive
		/// with later events, and the parser state in the fields carries a frame across calls.
		/// </summary>
		private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
		{
			// Only this many bytes are read now; bytes that arrive during the loop are left for
			// the next event.
			int num = this.serialPort1.BytesToRead;
			byte b;

            try
            {
                int num2 = 0;
                while (num2 < num)
                {
                    // Stops reading if the port was closed while this loop ran, such as by a
                    // ConnectTimer failure.
                    if (!this.serialPort1.IsOpen)
                    {
                        break;
                    }
                    b = (byte)this.serialPort1.ReadByte();
                    if (!this.bFilling)
                    {
                        // First start byte, accepted only at index 0. Any other byte before a
                        // start resets the index to 0 in the final else.
                        if (b == 112 && this.Com_fillidx == 0)
                        {
                            this.Com_dataframe[this.Com_fillidx++] = b;

                            // Timer calls are posted because a Windows Forms timer belongs to the
                            // UI thread.
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Enabled = true;
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Start();
                            });
                        }
                        else if (b == 0 && this.Com_fillidx == 1)
                        {
                            this.bFilling = true;
                            this.Com_dataframe[this.Com_fillidx++] = b;

                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Enabled = true;
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Start();
                            });
                        }
                        else
                        {
                            this.Com_fillidx = (short)0;
                        }
                    }
                    else
                    {
                        this.Com_dataframe[(int)this.Com_fillidx] = b;
                        this.Com_fillidx += 1;
                        // Bytes 2 and 3 hold the frame length, low byte first: 0x13 then 0x00
                        // gives 19.
                        if (this.Com_fillidx == 4)
                        {
                            this.framelength = (short)((int)this.Com_dataframe[2] | ((int)this.Com_dataframe[3] << 8));
                        }
                        // Before index 4, framelength is still 0 while Com_fillidx is at least 3,
                        // so no frame can complete early.
                        if (this.framelength == this.Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Enabled = false;
                            });
                            // A frame passes when CRC_8.CRC8 over all framelength bytes, its last
                            // byte included, comes out 0.
                            b = CRC_8.CRC8(this.Com_dataframe, this.framelength);
                            if (b == 0)
                            {
                                int framelength = (int)this.framelength;

                                // The UI delegate runs later, after this thread may already have
                                // started filling Com_dataframe with the next frame, so it gets
                                // its own copy.
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                switch (framelength)
                                {
                                    // 4 header bytes + 14 payload bytes + 1 final byte = 19: a
                                    // full set of ratios and both checkbox selections.
                                    case 19:
                                        MenuForm.PostToUi(this, new EventHandler(delegate (object a, EventArgs args)
                                        {
                                            object obj = BytesTOStruct(frame, typeof(_14Bytes_union), 4);
                                            _14Bytes_union _14Bytesobj = (_14Bytes_union)obj;
                                            // Clearing a flag when its value will change makes that
                                            // ValueChanged handler skip one event, so values loaded
                                            // from the device are not sent straight back to it. Each
                                            // handler sets its flag back to true when it skips.
                                            this.I1numericUpDown_flag = this.I1numericUpDown.Value == _14Bytesobj.CTr_pI;
                                            this.I2numericUpDown_flag = this.I2numericUpDown.Value == _14Bytesobj.CTr_sI;
                                            this.U1numericUpDown_flag = this.U1numericUpDown.Value == _14Bytesobj.PTr_pV;
                                            this.U2numericUpDown_flag = this.U2numericUpDown.Value == _14Bytesobj.PTr_sV;
                                            // Setting a value above the control's Maximum throws,
                                            // and PostToUi drops the rest of the frame.
                                            this.I1numericUpDown.Value = _14Bytesobj.CTr_pI;
                                            this.I2numericUpDown.Value = _14Bytesobj.CTr_sI;
                                            this.U1numericUpDown.Value = _14Bytesobj.PTr_pV;
                                            this.U2numericUpDown.Value = _14Bytesobj.PTr_sV;
                                            switch (_14Bytesobj.IUBformula)
                                            {
                                                case 0:
                                                    IBPHcheckBox1.Checked = true;
                                                    IBPHcheckBox2.Checked = false;
                                                    IBPHcheckBox3.Checked = false;
                                                    break;
                                                case 1:
                                                    IBPHcheckBox1.Checked = false;
                                                    IBPHcheckBox2.Checked = true;
                                                    IBPHcheckBox3.Checked = false;
                                                    break;
                                                case 2:
                                                    IBPHcheckBox1.Checked = false;
                                                    IBPHcheckBox2.Checked = false;
                                                    IBPHcheckBox3.Checked = true;
                                                    break;
                                            }
                                            switch (_14Bytesobj.VUBformula)
                                            {
                                                case 0:
                                                    UBPHcheckBox1.Checked = true;
                                                    UBPHcheckBox2.Checked = false;
                                                    break;
                                                case 1:
                                                    UBPHcheckBox1.Checked = false;
                                                    UBPHcheckBox2.Checked = true;
                                                    break;
                                            }
                                        }));
                                        break;
                                    // 4 header bytes + 13 payload bytes + 1 final byte = 18: one
                                    // ratio picked by whichpara. No flag is cleared here, so a
                                    // value that differs from the control's current one runs its
                                    // ValueChanged handler, which sends it to the device.
                                    case 18:
                                        MenuForm.PostToUi(this, new EventHandler(delegate (object a, EventArgs args)
                                        {
                                            object obj = BytesTOStruct(frame, typeof(_13Bytes_union), 4);
                                            _13Bytes_union _13Bytesobj = (_13Bytes_union)obj;
                                            switch (_13Bytesobj.whichpara)
                                            {
                                                case 1:
                                                    this.I1numericUpDown.Value = _13Bytesobj.CTr_pI;
                                                    break;
                                                case 2:
                                                    this.U1numericUpDown.Value = _13Bytesobj.PTr_pV;
                                                    break;
                                                case 3:
                                                    this.I2numericUpDown.Value = _13Bytesobj.CTr_sI;
                                                    break;
                                                case 4:
                                                    this.U2numericUpDown.Value = _13Bytesobj.PTr_sV;
                                                    break;
                                            }
                                        }));
                                        break;
                                }
                            }
                            // Runs whether or not the CRC passed, so a rejected frame is dropped
                            // and the next byte is checked as a possible start byte.
                            this.Com_fillidx = (short)0;
                            this.framelength = (short)0;
                            this.bFilling = false;
                        }
                    }
                    num2++;
                }
            }
            catch (Exception ex)
            {
                // Any exception in the loop, from a port read or from writing past the 1024-byte
                // buffer, drops the partial frame and starts over at the next event.
                this.Com_fillidx = (short)0;
                this.framelength = (short)0;
                this.bFilling = false;
            }
        }

        /// <summary>
        /// Clicking already toggles Checked, so each handler sets all checkboxes in its group
        /// itself to keep exactly one checked, then sends value 1 to that box's address. The three
        /// IBPH boxes use 0x5010 to 0x5012 and the two UBPH boxes 0x5013 and 0x5014.
        /// </summary>
        private void IBPHcheckBox1_Click(object sender, EventArgs e)
        {
            this.IBPHcheckBox1.Checked = true;
            this.IBPHcheckBox2.Checked = false;
            this.IBPHcheckBox3.Checked = false;
            MenuForm.ClickBtnCmd((ushort)(0x5010), (ushort)1, serialPort1);
        }

        private void IBPHcheckBox2_Click(object sender, EventArgs e)
        {
            this.IBPHcheckBox1.Checked = false;
            this.IBPHcheckBox2.Checked = true;
            this.IBPHcheckBox3.Checked = false;
            MenuForm.ClickBtnCmd((ushort)(0x5011), (ushort)1, serialPort1);
        }

        private void IBPHcheckBox3_Click(object sender, EventArgs e)
        {
            this.IBPHcheckBox1.Checked = false;
            this.IBPHcheckBox2.Checked = false;
            this.IBPHcheckBox3.Checked = true;
            MenuForm.ClickBtnCmd((ushort)(0x5012), (ushort)1, serialPort1);
        }

        private void UBPHcheckBox1_Click(object sender, EventArgs e)
        {
            this.UBPHcheckBox1.Checked = true;
            this.UBPHcheckBox2.Checked = false;
            MenuForm.ClickBtnCmd((ushort)(0x5013), (ushort)1, serialPort1);
        }

        private void UBPHcheckBox2_Click(object sender, EventArgs e)
        {
            this.UBPHcheckBox1.Checked = false;
            this.UBPHcheckBox2.Checked = true;
            MenuForm.ClickBtnCmd((ushort)(0x5014), (ushort)1, serialPort1);
        }

        /// <summary>
        /// Sends the value as two frames in one 23-byte write. Bytes 0 to 10: 5A A5, length 7
        /// (0x82, two address bytes, four value bytes), the address, the value high byte first,
        /// then a CRC over bytes 0 to 9. Bytes 11 to 22: 5A A5, length 8 (0x83, address, 0x02, four
        /// value bytes), then a CRC. For example, 1500 is sent as 00 00 05 DC.
        /// </summary>
        private void I1numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if(this.I1numericUpDown_flag == false)
            {
                this.I1numericUpDown_flag = true;
                return;
            }
            byte[] data_to_eeprom = new byte[23];
            byte[] data_to_ram = new byte[12];
            ushort setpara_cmd = 0x5006;
            // Math.Round on a decimal rounds halves to even, so 2.5 gives 2. The check below sees
            // 2 - 2.5 = -0.5 and raises it to 3. 3.5 already rounds to 4, a difference of +0.5,
            // and stays 4, so every .5 ends up rounded up.
            uint temp_uin = (uint)(Math.Round(this.I1numericUpDown.Value));
            if(((decimal)temp_uin - this.I1numericUpDown.Value) == -0.5M)
            {
                temp_uin++;
            }
            data_to_eeprom[0] = 0x5a;
            data_to_eeprom[1] = 0xa5;
            data_to_eeprom[2] = (byte)7;
            data_to_eeprom[3] = (byte)0x82;
            data_to_eeprom[4] = (byte)(setpara_cmd >> 8);
            data_to_eeprom[5] = (byte)(setpara_cmd);
            data_to_eeprom[6] = (byte)(temp_uin >> 24);
            data_to_eeprom[7] = (byte)(temp_uin >> 16);
            data_to_eeprom[8] = (byte)(temp_uin >> 8);
            data_to_eeprom[9] = (byte)(temp_uin);
            data_to_eeprom[10] = 0x00;

            data_to_eeprom[11] = 0x5a;
            data_to_eeprom[12] = 0xa5;
            data_to_eeprom[13] = (byte)8;
            data_to_eeprom[14] = (byte)0x83;
            data_to_eeprom[15] = (byte)(setpara_cmd >> 8);
            data_to_eeprom[16] = (byte)(setpara_cmd);
            data_to_eeprom[17] = 0x02;
            data_to_eeprom[18] = (byte)(temp_uin >> 24);
            data_to_eeprom[19] = (byte)(temp_uin >> 16);
            data_to_eeprom[20] = (byte)(temp_uin >> 8);
            data_to_eeprom[21] = (byte)(temp_uin);
            data_to_eeprom[22] = 0x00;

            data_to_ram[0] = 0x5a;
            data_to_ram[1] = 0xa5;
            data_to_ram[2] = (byte)8;
            data_to_ram[3] = (byte)0x83;
            data_to_ram[4] = (byte)(setpara_cmd >> 8);
            data_to_ram[5] = (byte)(setpara_cmd);
            data_to_ram[6] = 0x02;
            data_to_ram[7] = (byte)(temp_uin >> 24);
            data_to_ram[8] = (byte)(temp_uin >> 16);
            data_to_ram[9] = (byte)(temp_uin >> 8);
            data_to_ram[10] = (byte)(temp_uin);
            data_to_ram[11] = 0x00;

            data_to_eeprom[10] = CRC_8.CRC8(data_to_eeprom, 10);
            // data_to_ram holds the same bytes as data_to_eeprom[11..21], so its CRC over 11 bytes
            // is the CRC of the second frame. data_to_ram itself is never sent.
            data_to_eeprom[22] = CRC_8.CRC8(data_to_ram, 11);

            serialPort1.Write(data_to_eeprom, 0, 23);
        }

        /// <summary>
        /// The field's Maximum is 1000, so the rounded value fits a ushort. It is sent to address
        /// 0x500A through ClickBtnCmd, with the same rounding of halves as I1.
        /// </summary>
        private void I2numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.I2numericUpDown_flag == false)
            {
                this.I2numericUpDown_flag = true;
                return;
            }
            ushort temp_ushort = (ushort)(Math.Round(this.I2numericUpDown.Value));
            if (((decimal)temp_ushort - this.I2numericUpDown.Value) == -0.5M)
            {
                temp_ushort++;
            }
            MenuForm.ClickBtnCmd((ushort)(0x500A), temp_ushort, serialPort1);
        }

        /// <summary>
        /// Same two-frame write as I1numericUpDown_ValueChanged, but for address 0x5008 and this
        /// control's value.
        /// </summary>
        private void U1numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.U1numericUpDown_flag == false)
            {
                this.U1numericUpDown_flag = true;
                return;
            }
            byte[] data_to_eeprom = new byte[23];
            byte[] data_to_ram = new byte[12];
            ushort setpara_cmd = 0x5008;
            uint temp_uin = (uint)(Math.Round(this.U1numericUpDown.Value));
            if (((decimal)temp_uin - this.U1numericUpDown.Value) == -0.5M)
            {
                temp_uin++;
            }
            data_to_eeprom[0] = 0x5a;
            data_to_eeprom[1] = 0xa5;
            data_to_eeprom[2] = (byte)7;
            data_to_eeprom[3] = (byte)0x82;
            data_to_eeprom[4] = (byte)(setpara_cmd >> 8);
            data_to_eeprom[5] = (byte)(setpara_cmd);
            data_to_eeprom[6] = (byte)(temp_uin >> 24);
            data_to_eeprom[7] = (byte)(temp_uin >> 16);
            data_to_eeprom[8] = (byte)(temp_uin >> 8);
            data_to_eeprom[9] = (byte)(temp_uin);
            data_to_eeprom[10] = 0x00;

            data_to_eeprom[11] = 0x5a;
            data_to_eeprom[12] = 0xa5;
            data_to_eeprom[13] = (byte)8;
            data_to_eeprom[14] = (byte)0x83;
            data_to_eeprom[15] = (byte)(setpara_cmd >> 8);
            data_to_eeprom[16] = (byte)(setpara_cmd);
            data_to_eeprom[17] = 0x02;
            data_to_eeprom[18] = (byte)(temp_uin >> 24);
            data_to_eeprom[19] = (byte)(temp_uin >> 16);
            data_to_eeprom[20] = (byte)(temp_uin >> 8);
            data_to_eeprom[21] = (byte)(temp_uin);
            data_to_eeprom[22] = 0x00;

            data_to_ram[0] = 0x5a;
            data_to_ram[1] = 0xa5;
            data_to_ram[2] = (byte)8;
            data_to_ram[3] = (byte)0x83;
            data_to_ram[4] = (byte)(setpara_cmd >> 8);
            data_to_ram[5] = (byte)(setpara_cmd);
            data_to_ram[6] = 0x02;
            data_to_ram[7] = (byte)(temp_uin >> 24);
            data_to_ram[8] = (byte)(temp_uin >> 16);
            data_to_ram[9] = (byte)(temp_uin >> 8);
            data_to_ram[10] = (byte)(temp_uin);
            data_to_ram[11] = 0x00;

            data_to_eeprom[10] = CRC_8.CRC8(data_to_eeprom, 10);
            data_to_eeprom[22] = CRC_8.CRC8(data_to_ram, 11);

            serialPort1.Write(data_to_eeprom, 0, 23);
        }

        /// <summary>
        /// Sends to address 0x500B through ClickBtnCmd; its Maximum is 1000, like I2.
        /// </summary>
        private void U2numericUpDown_ValueChanged(object sender, EventArgs e)
        {
            if (this.U2numericUpDown_flag == false)
            {
                this.U2numericUpDown_flag = true;
                return;
            }
            ushort temp_ushort = (ushort)(Math.Round(this.U2numericUpDown.Value));
            if (((decimal)temp_ushort - this.U2numericUpDown.Value) == -0.5M)
            {
                temp_ushort++;
            }
            MenuForm.ClickBtnCmd((ushort)(0x500B), temp_ushort, serialPort1);
        }

        /// <summary>
        /// serialPort1 and both timers were created with components, so disposing components here
        /// also disposes the port and stops the timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
                this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets the limits the rest of the code relies on: Maximum 1000000 for I1 and U1, which
        /// fits the uint they are sent as, and 1000 for I2 and U2. The port runs at 115200 baud
        /// with a 200 ms write timeout. ConnectTimer ticks every 2500 ms, and ComRcvTimer keeps the
        /// Timer's default Interval.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = (IContainer)new System.ComponentModel.Container();
            this.noticelabel1 = new System.Windows.Forms.Label();
            this.ICTlabel = new System.Windows.Forms.Label();
            this.UCTlabel = new System.Windows.Forms.Label();
            this.I1numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.U1numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Umaohaolabel = new System.Windows.Forms.Label();
            this.Imaohaolabel = new System.Windows.Forms.Label();
            this.U2numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.I2numericUpDown = new System.Windows.Forms.NumericUpDown();
            this.noticelabel2 = new System.Windows.Forms.Label();
            this.noticelabel3 = new System.Windows.Forms.Label();
            this.noticelabel4 = new System.Windows.Forms.Label();
            this.IBPHcheckBox1 = new System.Windows.Forms.CheckBox();
            this.IBPHcheckBox2 = new System.Windows.Forms.CheckBox();
            this.IBPHcheckBox3 = new System.Windows.Forms.CheckBox();
            this.UBPHcheckBox1 = new System.Windows.Forms.CheckBox();
            this.UBPHcheckBox2 = new System.Windows.Forms.CheckBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.I1numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.U1numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.U2numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.I2numericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // noticelabel1
            // 
            this.noticelabel1.AutoSize = true;
            this.noticelabel1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noticelabel1.Location = new System.Drawing.Point(276, 19);
            this.noticelabel1.Name = "noticelabel1";
            this.noticelabel1.Size = new System.Drawing.Size(489, 20);
            this.noticelabel1.TabIndex = 391;
            this.noticelabel1.Text = "Ⅰ、Ⅱ、Ⅲ、Ⅳ通道电流钳量程10A/100A/1000A/6000A";
            // 
            // ICTlabel
            // 
            this.ICTlabel.AutoSize = true;
            this.ICTlabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.ICTlabel.Location = new System.Drawing.Point(24, 70);
            this.ICTlabel.Name = "ICTlabel";
            this.ICTlabel.Size = new System.Drawing.Size(39, 20);
            this.ICTlabel.TabIndex = 392;
            this.ICTlabel.Text = "err";
            // 
            // UCTlabel
            // 
            this.UCTlabel.AutoSize = true;
            this.UCTlabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.UCTlabel.Location = new System.Drawing.Point(24, 123);
            this.UCTlabel.Name = "UCTlabel";
            this.UCTlabel.Size = new System.Drawing.Size(39, 20);
            this.UCTlabel.TabIndex = 393;
            this.UCTlabel.Text = "err";
            // 
            // I1numericUpDown
            // 
            this.I1numericUpDown.Location = new System.Drawing.Point(203, 70);
            this.I1numericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.I1numericUpDown.Name = "I1numericUpDown";
            this.I1numericUpDown.Size = new System.Drawing.Size(67, 21);
            this.I1numericUpDown.TabIndex = 396;
            this.I1numericUpDown.ThousandsSeparator = true;
            this.I1numericUpDown.ValueChanged += new System.EventHandler(this.I1numericUpDown_ValueChanged);
            // 
            // U1numericUpDown
            // 
            this.U1numericUpDown.Location = new System.Drawing.Point(203, 123);
            this.U1numericUpDown.Maximum = new decimal(new int[] {
            1000000,
            0,
            0,
            0});
            this.U1numericUpDown.Name = "U1numericUpDown";
            this.U1numericUpDown.Size = new System.Drawing.Size(67, 21);
            this.U1numericUpDown.TabIndex = 397;
            this.U1numericUpDown.ThousandsSeparator = true;
            this.U1numericUpDown.ValueChanged += new System.EventHandler(this.U1numericUpDown_ValueChanged);
            // 
            // Umaohaolabel
            // 
            this.Umaohaolabel.AutoSize = true;
            this.Umaohaolabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Umaohaolabel.Location = new System.Drawing.Point(276, 69);
            this.Umaohaolabel.Name = "Umaohaolabel";
            this.Umaohaolabel.Size = new System.Drawing.Size(19, 20);
            this.Umaohaolabel.TabIndex = 398;
            this.Umaohaolabel.Text = ":";
            // 
            // Imaohaolabel
            // 
            this.Imaohaolabel.AutoSize = true;
            this.Imaohaolabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Imaohaolabel.Location = new System.Drawing.Point(276, 121);
            this.Imaohaolabel.Name = "Imaohaolabel";
            this.Imaohaolabel.Size = new System.Drawing.Size(19, 20);
            this.Imaohaolabel.TabIndex = 399;
            this.Imaohaolabel.Text = ":";
            // 
            // U2numericUpDown
            // 
            this.U2numericUpDown.Location = new System.Drawing.Point(301, 123);
            this.U2numericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.U2numericUpDown.Name = "U2numericUpDown";
            this.U2numericUpDown.Size = new System.Drawing.Size(67, 21);
            this.U2numericUpDown.TabIndex = 401;
            this.U2numericUpDown.ThousandsSeparator = true;
            this.U2numericUpDown.ValueChanged += new System.EventHandler(this.U2numericUpDown_ValueChanged);
            // 
            // I2numericUpDown
            // 
            this.I2numericUpDown.Location = new System.Drawing.Point(301, 70);
            this.I2numericUpDown.Maximum = new decimal(new int[] {
            1000,
            0,
            0,
            0});
            this.I2numericUpDown.Name = "I2numericUpDown";
            this.I2numericUpDown.Size = new System.Drawing.Size(67, 21);
            this.I2numericUpDown.TabIndex = 400;
            this.I2numericUpDown.ThousandsSeparator = true;
            this.I2numericUpDown.ValueChanged += new System.EventHandler(this.I2numericUpDown_ValueChanged);
            // 
            // noticelabel2
            // 
            this.noticelabel2.AutoSize = true;
            this.noticelabel2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noticelabel2.Location = new System.Drawing.Point(403, 55);
            this.noticelabel2.Name = "noticelabel2";
            this.noticelabel2.Size = new System.Drawing.Size(389, 20);
            this.noticelabel2.TabIndex = 402;
            this.noticelabel2.Text = "若只测量二次回路参数，CT、PT可设为1：1";
            // 
            // noticelabel3
            // 
            this.noticelabel3.AutoSize = true;
            this.noticelabel3.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noticelabel3.Location = new System.Drawing.Point(403, 118);
            this.noticelabel3.Name = "noticelabel3";
            this.noticelabel3.Size = new System.Drawing.Size(639, 20);
            this.noticelabel3.TabIndex = 403;
            this.noticelabel3.Text = "0.4KV及以下的低压系统一般无需PT，此时可直接测量，PT变比设为1：1";
            // 
            // noticelabel4
            // 
            this.noticelabel4.AutoSize = true;
            this.noticelabel4.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noticelabel4.Location = new System.Drawing.Point(403, 186);
            this.noticelabel4.Name = "noticelabel4";
            this.noticelabel4.Size = new System.Drawing.Size(629, 20);
            this.noticelabel4.TabIndex = 404;
            this.noticelabel4.Text = "此两数变比只是估算一次侧的值，并不是实测值，且比值不可大于1000";
            // 
            // IBPHcheckBox1
            // 
            this.IBPHcheckBox1.AutoSize = true;
            this.IBPHcheckBox1.BackColor = System.Drawing.Color.White;
            this.IBPHcheckBox1.Location = new System.Drawing.Point(359, 333);
            this.IBPHcheckBox1.Name = "IBPHcheckBox1";
            this.IBPHcheckBox1.Size = new System.Drawing.Size(15, 14);
            this.IBPHcheckBox1.TabIndex = 406;
            this.IBPHcheckBox1.UseVisualStyleBackColor = false;
            this.IBPHcheckBox1.Click += new System.EventHandler(this.IBPHcheckBox1_Click);
            // 
            // IBPHcheckBox2
            // 
            this.IBPHcheckBox2.AutoSize = true;
            this.IBPHcheckBox2.BackColor = System.Drawing.Color.White;
            this.IBPHcheckBox2.Location = new System.Drawing.Point(519, 333);
            this.IBPHcheckBox2.Name = "IBPHcheckBox2";
            this.IBPHcheckBox2.Size = new System.Drawing.Size(15, 14);
            this.IBPHcheckBox2.TabIndex = 407;
            this.IBPHcheckBox2.UseVisualStyleBackColor = false;
            this.IBPHcheckBox2.Click += new System.EventHandler(this.IBPHcheckBox2_Click);
            // 
            // IBPHcheckBox3
            // 
            this.IBPHcheckBox3.AutoSize = true;
            this.IBPHcheckBox3.BackColor = System.Drawing.Color.White;
            this.IBPHcheckBox3.Location = new System.Drawing.Point(698, 333);
            this.IBPHcheckBox3.Name = "IBPHcheckBox3";
            this.IBPHcheckBox3.Size = new System.Drawing.Size(15, 14);
            this.IBPHcheckBox3.TabIndex = 408;
            this.IBPHcheckBox3.UseVisualStyleBackColor = false;
            this.IBPHcheckBox3.Click += new System.EventHandler(this.IBPHcheckBox3_Click);
            // 
            // UBPHcheckBox1
            // 
            this.UBPHcheckBox1.AutoSize = true;
            this.UBPHcheckBox1.BackColor = System.Drawing.Color.White;
            this.UBPHcheckBox1.Location = new System.Drawing.Point(359, 426);
            this.UBPHcheckBox1.Name = "UBPHcheckBox1";
            this.UBPHcheckBox1.Size = new System.Drawing.Size(15, 14);
            this.UBPHcheckBox1.TabIndex = 409;
            this.UBPHcheckBox1.UseVisualStyleBackColor = false;
            this.UBPHcheckBox1.Click += new System.EventHandler(this.UBPHcheckBox1_Click);
            // 
            // UBPHcheckBox2
            // 
            this.UBPHcheckBox2.AutoSize = true;
            this.UBPHcheckBox2.BackColor = System.Drawing.Color.White;
            this.UBPHcheckBox2.Location = new System.Drawing.Point(359, 473);
            this.UBPHcheckBox2.Name = "UBPHcheckBox2";
            this.UBPHcheckBox2.Size = new System.Drawing.Size(15, 14);
            this.UBPHcheckBox2.TabIndex = 410;
            this.UBPHcheckBox2.UseVisualStyleBackColor = false;
            this.UBPHcheckBox2.Click += new System.EventHandler(this.UBPHcheckBox2_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.WriteBufferSize = 256;
            this.serialPort1.WriteTimeout = 200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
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
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(86, 273);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(812, 255);
            this.pictureBox1.TabIndex = 405;
            this.pictureBox1.TabStop = false;
            // 
            // SZForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(1058, 542);
            this.Controls.Add(this.UBPHcheckBox2);
            this.Controls.Add(this.UBPHcheckBox1);
            this.Controls.Add(this.IBPHcheckBox3);
            this.Controls.Add(this.IBPHcheckBox2);
            this.Controls.Add(this.IBPHcheckBox1);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.noticelabel4);
            this.Controls.Add(this.noticelabel3);
            this.Controls.Add(this.noticelabel2);
            this.Controls.Add(this.U2numericUpDown);
            this.Controls.Add(this.I2numericUpDown);
            this.Controls.Add(this.Imaohaolabel);
            this.Controls.Add(this.Umaohaolabel);
            this.Controls.Add(this.U1numericUpDown);
            this.Controls.Add(this.I1numericUpDown);
            this.Controls.Add(this.UCTlabel);
            this.Controls.Add(this.ICTlabel);
            this.Controls.Add(this.noticelabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SZForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SZForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.I1numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.U1numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.U2numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.I2numericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		/// <summary>
		/// Called through Invoke from FormClosing. A failed back command only sets
		/// ChildFormErrorFlag, and the timer stop and dispose below still run.
		/// </summary>
		private void BackToMenu(object a, EventArgs b)
		{
			try
			{
				MenuForm.BackCmd(this.serialPort1);
			}
			catch (Exception)
			{
				MenuForm.ChildFormErrorFlag = true;
            }
			// Stopped before Dispose so no test command is sent on a port that is being disposed.
			this.ConnectTimer.Stop();
			this.ConnectTimer.Enabled = false;
			MenuForm.MenuFormFlag = true;
            Dispose();
        }
    }
}
