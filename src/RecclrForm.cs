/*
 * Runs a record-cleaning screen: it shows a page of up to five records held by a device on a
 * serial port, and sends the user's choices back to the device as commands. The constructor opens
 * the port named by MenuForm.ComStr, sets the localized texts and starts ConnectTimer, which sends
 * a connection test every 2500 ms. Incoming bytes are built into frames on the port's worker
 * thread and checked with CRC_8. Each valid frame is copied, marshaled into one of two packed
 * structs and shown on the UI thread through MenuForm.PostToUi. Each button, checkbox and combo
 * box action sends one MenuForm.ClickBtnCmd code, and closing or a failed connection test sets
 * MenuForm flags and disposes the form.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Threading;

namespace DALMETRA
{
    public class RecclrForm : Form
    {
        /// <summary>
        /// Packed layout of the payload in a 136-byte frame, read from offset 4. With one byte per
        /// char it sums to 5×20 + 5×4 + 4 + 1 + 5 + 1 = 131 bytes, and 4 + 131 leaves one final
        /// byte of the frame for the CRC check. Each name array holds one record: chars 0–11 are
        /// date and time digits, chars 12–13 are two ASCII digits that index RecTypNam, and chars
        /// 15–17 are shown as they are.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _131Bytes_union
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.TBStr)]
            public char[] name1;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.TBStr)]
            public char[] name2;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.TBStr)]
            public char[] name3;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.TBStr)]
            public char[] name4;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.TBStr)]
            public char[] name5;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U4)]
            public uint[] size;
            public int totalfiles;
            public byte selector;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
            public byte[] marks;
            public byte totalDeletFlag;
        }
 
        /// <summary>
        /// Payload of a 10-byte frame read from offset 4: the five row marks only, so 4 + 5 leaves
        /// one final byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct _5Bytes_union
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
            public byte[] marks;
        }
 
        /// <summary>
        /// Opens the port only if it is not already open, and does the rest only if the open
        /// succeeded. If anything in the setup throws, the form raises MenuForm's error and menu
        /// flags and disposes itself, the same way the timer and close paths exit.
        /// </summary>
        public RecclrForm()
        {
            InitializeComponent();

            if (!serialPort1.IsOpen)
            {
                serialPort1.PortName = MenuForm.ComStr;
                serialPort1.Open();
                if (serialPort1.IsOpen)
                {                
                    try
                    {
                        // Clears stale bytes in both directions so that the frame parser starts
                        // from an empty stream.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        // The combo box items must stay in this order: the device sends its
                        // selector as a SelectedIndex, and comboBox1_SelectionChangeCommitted
                        // sends the index back.
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            Text = "记录清理";
                            comboBox1.Items.Add("综合测试");
                            comboBox1.Items.Add("相位测试");
                            comboBox1.Items.Add("不平衡度");
                            comboBox1.Items.Add("谐波记录");
                            comboBox1.Items.Add("波形记录");
                            comboBox1.Items.Add("趋势记录");
                            comboBox1.Items.Add("捕获截图");
                            // Only these two values of MenuForm._5200or5230 add three more record
                            // types (indices 7–9) after the seven common ones.
                            if ((MenuForm._5200or5230 == 1)||(MenuForm._5200or5230 == 2))
                            {
                                comboBox1.Items.Add("电能计算");
                                comboBox1.Items.Add("闪变测试");
                                comboBox1.Items.Add("参数记录");
                            }
                            toppagebutton.Text = "首页";
                            bottompagebutton.Text = "尾页";
                            uppagebutton.Text = "上一页";
                            downpagebutton.Text = "下一页";
                            allcheckBox.Text = "全选";
                            clrbutton.Text = "清理";
                        }
                        else
                        {
                            Text = "Record Cleaning";
                            comboBox1.Items.Add("synthesis");
                            comboBox1.Items.Add("phase");
                            comboBox1.Items.Add("unbalance");
                            comboBox1.Items.Add("harmonic");
                            comboBox1.Items.Add("waveform");
                            comboBox1.Items.Add("trend");
                            comboBox1.Items.Add("capture");
                            if ((MenuForm._5200or5230 == 1) || (MenuForm._5200or5230 == 2))
                            {
                                comboBox1.Items.Add("energy");
                                comboBox1.Items.Add("flicker");
                                comboBox1.Items.Add("parameter");
                            }
                            toppagebutton.Text = "Top page";
                            bottompagebutton.Text = "Bottom page";
                            uppagebutton.Text = "Page up";
                            downpagebutton.Text = "Page down";
                            allcheckBox.Text = "All-selected";
                            clrbutton.Text = "Cleaning";
                        }
                    }
                    catch (System.Exception ex)
                    {
                        MenuForm.ChildFormErrorFlag = true;
                        ConnectTimer.Stop(); ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        this.Dispose();
                    }
                }
            }
        }
 
        /// <summary>
        /// Frame length read from bytes 2–3 of the frame being built. It is 0 until four bytes have
        /// arrived, so the end-of-frame test cannot match early.
        /// </summary>
        public short framelength;
        /// <summary>
        /// False while the parser is looking for the two header bytes, true while it stores the
        /// body.
        /// </summary>
        public bool bFilling = false;
        /// <summary>
        /// Next write position in Com_dataframe. It also counts the header bytes matched so far.
        /// </summary>
        public Int16 Com_fillidx = 0;
        /// <summary>
        /// Receive buffer for one frame; 140 bytes covers the two lengths handled, 136 and 10.
        /// </summary>
        public byte[] Com_dataframe = new byte[140];
 
        /// <summary>
        /// Display names indexed by the two-digit type number in chars 12–13 of each record name.
        /// It has 35 entries (indices 0–34). For example, '0','5' gives 0×10 + 5 = 5, which is
        /// "3P4W_Comp". Some entries carry tabs or spaces to line up the label text.
        /// </summary>
        internal static string[] RecTypNam = {"1P_Compre", "1P_THD\t\t", "1P_Wave\t", "1P_Tenden", "1P_PQTend", "3P4W_Comp", "3P4W_Phas", "3P4W_UnBa", "3P4W_THD ", "3P4W_Wave", "3P4W_Tend", "3P4W_PQTe", "3P3W_Comp", "3P3W_Phas", "3P3W_UnBa", "3P3W_THD ", "3P3W_Wave", "3P3W_Tend", "3P3W_PQTe", "1P_Evecap", "3P3W_THD ", "3P4W_Eventcap", "3P3W_Eventcap", "3P3W_Wave", "3P3W_Comp", "3P3W_Phas", "3P4W_EECal", "3P3W_EECal", "1P_EECal", "3P4W_Flicker", "3P3W_Flicker", "1P_Flicker", "3P4W_ParaRec", "3P3W_ParaRec", "1P_ParaRec"};

        #region FormInit

        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes starting at offset into an unmanaged buffer, then
        /// marshals them into a boxed struct. It returns null when the struct is larger than the
        /// whole array. The buffer is freed before returning, so the struct's arrays must not point
        /// into it.
        /// </summary>
        public static Object BytesTOStruct(byte[] bytes, Type type, int offset)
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
        #endregion
 
        #region FormEvent
        /// <summary>
        /// Runs on the UI thread. It tells the device to leave this screen through
        /// MenuForm.BackCmd, and a failure there only sets the error flag. It then stops the
        /// connection test so that no tick reaches the disposed form, and hands control back to the
        /// menu.
        /// </summary>
        private void RecclrForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            
            this.Invoke(new EventHandler(delegate
            {
                try
                {
                    MenuForm.BackCmd(serialPort1);
                }
                catch (System.Exception ex)
                {
                    MenuForm.ChildFormErrorFlag = true;
                }
                ConnectTimer.Stop(); ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }));
        }
 
 
        /// <summary>
        /// A byte-by-byte state machine that runs on the port's worker thread. A frame is 0x69,
        /// 0x00 (the low and high bytes of FrameHeader), a little-endian length at bytes 2–3 that
        /// counts the whole frame, the payload from byte 4, and a final byte. Parser state lives in
        /// fields, so a frame can span several DataReceived calls.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int Length = serialPort1.BytesToRead;
            Byte CRCCheck;
            byte c;
            UInt16 FrameHeader = 0x69;

            try
            {
                // Reads only the count available at entry; bytes that arrive later raise another
                // DataReceived event.
                for (int i = 0; i < Length; i++)
                {
                    if (!serialPort1.IsOpen)
                    {
                        break;
                    }

                    c = (byte)serialPort1.ReadByte();

                    if (bFilling == false)
                    {
                        // The first header byte is accepted only at position 0. Any byte that
                        // doesn't fit the expected header position resets the search to position
                        // 0.
                        if ((c == (Byte)FrameHeader) && (Com_fillidx == 0))
                        {
                            Com_dataframe[Com_fillidx++] = c;
                            // Restarts ComRcvTimer on each header byte. If the rest of the frame
                            // does not complete before the timer ticks (default WinForms interval
                            // 100 ms), ComRcvTimer_Tick drops the partial frame. Body bytes do not
                            // restart it.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if ((c == (Byte)(FrameHeader >> 8)) && (Com_fillidx == 1))
                        {
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = c;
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
                        Com_dataframe[Com_fillidx++] = c;
                        // Example: bytes 2–3 = 0x88, 0x00 give 0x88 | 0x00 << 8 = 136.
                        if (Com_fillidx == 4) framelength = (short)(Com_dataframe[2] | (Com_dataframe[3] << 8));

                        // Once fillidx reaches the declared length, the frame is complete; the
                        // timeout is cancelled before checking it.
                        if (framelength == Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // The frame is accepted only when CRC_8.CRC8 over all framelength
                            // bytes returns 0. Other frames are dropped without notice.
                            CRCCheck = CRC_8.CRC8(Com_dataframe, framelength);
                            if (CRCCheck == 0)
                            {

                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // Only the 136-byte page frame and the 10-byte marks frame are
                                // handled. Other lengths with a valid CRC are ignored.
                                switch (framelength)
                                {
                                    case 136:
                                        
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                        // Offset 4 skips the header and length bytes.
                                        Object obj = BytesTOStruct(frame, typeof(_131Bytes_union), 4);
                                        _131Bytes_union data = (_131Bytes_union)obj;
                                        // Type number of each record from its two ASCII digits; 48
                                        // is '0', so '1','2' gives 12.
                                        int[] nam = new int[5];
                                        nam[0] = (data.name1[12]-48) * 10 + (data.name1[13]-48);
                                        nam[1] = (data.name2[12]-48) * 10 + (data.name2[13]-48);
                                        nam[2] = (data.name3[12]-48) * 10 + (data.name3[13]-48);
                                        nam[3] = (data.name4[12]-48) * 10 + (data.name4[13]-48);
                                        nam[4] = (data.name5[12]-48) * 10 + (data.name5[13]-48);
                                        
                                        // Setting SelectedIndex in code does not raise
                                        // SelectionChangeCommitted, so showing the device's
                                        // selector sends no command back.
                                        comboBox1.SelectedIndex = data.selector;

                                        
                                        // A slot whose first char is not a digit '0'–'9' is
                                        // treated as empty, and its label is blanked. Otherwise
                                        // the label reads "20YY-MM-DD hh:mm:ss", then chars 15–17,
                                        // then the type name.
                                        if ((data.name1[0] >= 48) && (data.name1[0] <= 57))
                                            text1label.Text = "20" + data.name1[0] + data.name1[1] + "-" + data.name1[2] + data.name1[3] + "-" + data.name1[4] + data.name1[5] + " " + data.name1[6] + data.name1[7] + ":" + data.name1[8] + data.name1[9] + ":" + data.name1[10] + data.name1[11] + " " + data.name1[15] + data.name1[16] + data.name1[17] + " " + RecTypNam[nam[0]];
                                        else
                                            text1label.Text = "";


                                        if ((data.name2[0] >= 48) && (data.name2[0] <= 57))
                                            text2label.Text = "20" + data.name2[0] + data.name2[1] + "-" + data.name2[2] + data.name2[3] + "-" + data.name2[4] + data.name2[5] + " " + data.name2[6] + data.name2[7] + ":" + data.name2[8] + data.name2[9] + ":" + data.name2[10] + data.name2[11] + " " + data.name2[15] + data.name2[16] + data.name2[17] + " " + RecTypNam[nam[1]];
                                        else
                                            text2label.Text = "";

                                        if ((data.name3[0] >= 48) && (data.name3[0] <= 57))
                                            text3label.Text = "20" + data.name3[0] + data.name3[1] + "-" + data.name3[2] + data.name3[3] + "-" + data.name3[4] + data.name3[5] + " " + data.name3[6] + data.name3[7] + ":" + data.name3[8] + data.name3[9] + ":" + data.name3[10] + data.name3[11] + " " + data.name3[15] + data.name3[16] + data.name3[17] + " " + RecTypNam[nam[2]];
                                        else
                                            text3label.Text = "";

                                        if ((data.name4[0] >= 48) && (data.name4[0] <= 57))
                                            text4label.Text = "20" + data.name4[0] + data.name4[1] + "-" + data.name4[2] + data.name4[3] + "-" + data.name4[4] + data.name4[5] + " " + data.name4[6] + data.name4[7] + ":" + data.name4[8] + data.name4[9] + ":" + data.name4[10] + data.name4[11] + " " + data.name4[15] + data.name4[16] + data.name4[17] + " " + RecTypNam[nam[3]];
                                        else
                                            text4label.Text = "";

                                        if ((data.name5[0] >= 48) && (data.name5[0] <= 57))
                                            text5label.Text = "20" + data.name5[0] + data.name5[1] + "-" + data.name5[2] + data.name5[3] + "-" + data.name5[4] + data.name5[5] + " " + data.name5[6] + data.name5[7] + ":" + data.name5[8] + data.name5[9] + ":" + data.name5[10] + data.name5[11] + " " + data.name5[15] + data.name5[16] + data.name5[17] + " " + RecTypNam[nam[4]];
                                        else
                                            text5label.Text = "";
                                        

                                        // Sizes come from the packed uint array and are shown as a
                                        // decimal byte count followed by "B".
                                        textsize1label.Text = data.size[0] + "B";
                                        textsize2label.Text = data.size[1] + "B";
                                        textsize3label.Text = data.size[2] + "B";
                                        textsize4label.Text = data.size[3] + "B";
                                        textsize5label.Text = data.size[4] + "B";
                                        // Setting Checked in code does not raise Click, so
                                        // mirroring the device's marks sends no ClickBtnCmd back.
                                        if (data.marks[0] == 0) text1checkBox.Checked = false; else text1checkBox.Checked = true;
                                        if (data.marks[1] == 0) text2checkBox.Checked = false; else text2checkBox.Checked = true;
                                        if (data.marks[2] == 0) text3checkBox.Checked = false; else text3checkBox.Checked = true;
                                        if (data.marks[3] == 0) text4checkBox.Checked = false; else text4checkBox.Checked = true;
                                        if (data.marks[4] == 0) text5checkBox.Checked = false; else text5checkBox.Checked = true;
                                        if (data.totalDeletFlag == 0) allcheckBox.Checked = false; else allcheckBox.Checked = true;
                                        }));
                                        
                                        break;
                                    case 10:
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            // This shorter frame refreshes only the five row
                                            // checkboxes; allcheckBox keeps its state.
                                            Object obj = BytesTOStruct(frame, typeof(_5Bytes_union), 4);
                                        _5Bytes_union data = (_5Bytes_union)obj;

                                        if (data.marks[0] == 0) text1checkBox.Checked = false; else text1checkBox.Checked = true;
                                        if (data.marks[1] == 0) text2checkBox.Checked = false; else text2checkBox.Checked = true;
                                        if (data.marks[2] == 0) text3checkBox.Checked = false; else text3checkBox.Checked = true;
                                        if (data.marks[3] == 0) text4checkBox.Checked = false; else text4checkBox.Checked = true;
                                        if (data.marks[4] == 0) text5checkBox.Checked = false; else text5checkBox.Checked = true;
                                        }));
                                        break;
                                }
                            }
                            // Runs whether or not the CRC passed, so the next byte starts a new
                            // header search.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Any exception here drops the partial frame and restarts the header search. That
                // includes a length field larger than the 140-byte Com_dataframe.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
           
        }
        #endregion
  
        /// <summary>
        /// Sends the newly chosen type index with code 0xF10B; the index follows the item order set
        /// in the constructor.
        /// </summary>
        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            MenuForm.ClickBtnCmd(0xF10B, (ushort)comboBox1.SelectedIndex, serialPort1);
        }
 
        /// <summary>
        /// CheckBox toggles Checked before it raises Click, so this sends the new state: 1 when
        /// checked, 0 when not. Rows 1–5 use codes 0xF200–0xF204 in order.
        /// </summary>
        private void text1checkBox_Click(object sender, EventArgs e)
        {
            if (text1checkBox.Checked)
                MenuForm.ClickBtnCmd(0xF200, 1, serialPort1);
            else
                MenuForm.ClickBtnCmd(0xF200, 0, serialPort1);
            
        }
 
        /// <summary>
        /// Code 0xF205 carries the select-all state, 1 or 0. The row boxes are not changed here;
        /// they change only when the device sends marks.
        /// </summary>
        private void allcheckBox_Click(object sender, EventArgs e)
        {
            if (allcheckBox.Checked)
            {
                MenuForm.ClickBtnCmd(0xF205, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(0xF205, 0, serialPort1);
            }
        }

        /// <summary>
        /// Row 2: code 0xF201 with the new checked state.
        /// </summary>
        private void text2checkBox_Click(object sender, EventArgs e)
        {
            if (text2checkBox.Checked)
                MenuForm.ClickBtnCmd(0xF201, 1, serialPort1);
            else
                MenuForm.ClickBtnCmd(0xF201, 0, serialPort1);
            
        }
 
        /// <summary>
        /// Row 3: code 0xF202 with the new checked state.
        /// </summary>
        private void text3checkBox_Click(object sender, EventArgs e)
        {
            if (text3checkBox.Checked)
                MenuForm.ClickBtnCmd(0xF202, 1, serialPort1);
            else
                MenuForm.ClickBtnCmd(0xF202, 0, serialPort1);
        }
 
        /// <summary>
        /// Row 4: code 0xF203 with the new checked state.
        /// </summary>
        private void text4checkBox_Click(object sender, EventArgs e)
        {
            if (text4checkBox.Checked)
                MenuForm.ClickBtnCmd(0xF203, 1, serialPort1);
            else
                MenuForm.ClickBtnCmd(0xF203, 0, serialPort1);
            
        }
 
        /// <summary>
        /// Row 5: code 0xF204 with the new checked state.
        /// </summary>
        private void text5checkBox_Click(object sender, EventArgs e)
        {
            if (text5checkBox.Checked)
                MenuForm.ClickBtnCmd(0xF204, 1, serialPort1);
            else
                MenuForm.ClickBtnCmd(0xF204, 0, serialPort1);
            
        }
 
        /// <summary>
        /// Sends code 0xF10D with the fixed argument 0x53A3.
        /// </summary>
        private void clrbutton_Click(object sender, EventArgs e)
        {
            MenuForm.ClickBtnCmd(0xF10D, 0x53A3, serialPort1);
        }
 
        /// <summary>
        /// Paging shares code 0xF10C; the argument picks the move: 0 top, 1 up, 2 down, 3 bottom.
        /// </summary>
        private void toppagebutton_Click(object sender, EventArgs e)
        {
            MenuForm.ClickBtnCmd(0xF10C, 0, serialPort1);
        }
 
        private void uppagebutton_Click(object sender, EventArgs e)
        {
            MenuForm.ClickBtnCmd(0xF10C, 1, serialPort1);
        }
 
        private void downpagebutton_Click(object sender, EventArgs e)
        {
            MenuForm.ClickBtnCmd(0xF10C, 2, serialPort1);
        }
 
        private void bottompagebutton_Click(object sender, EventArgs e)
        {
            MenuForm.ClickBtnCmd(0xF10C, 3, serialPort1);
        }
        #region Timers
        /// <summary>
        /// Fires only when a frame stalls after its header. It resets the parser to look for a new
        /// header and stops itself until the next header byte restarts it.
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
        /// Sends a connection test every 2500 ms. On the first failure it closes the port, raises
        /// the error and menu flags, and disposes the form.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (System.Exception ex)
            {
                System.Console.WriteLine(ex.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();

                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }
        #endregion

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing components also disposes serialPort1 and both timers, because they were
        /// created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Besides layout, this sets the link to the device: 115200 baud, a 256-byte write buffer
        /// and a 200 ms write timeout. It also sets ConnectTimer's 2500 ms interval and wires every
        /// event handler used above. The sample label texts are replaced when the first page frame
        /// arrives.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.bottompagebutton = new System.Windows.Forms.Button();
            this.downpagebutton = new System.Windows.Forms.Button();
            this.uppagebutton = new System.Windows.Forms.Button();
            this.toppagebutton = new System.Windows.Forms.Button();
            this.textsize5label = new System.Windows.Forms.Label();
            this.text5label = new System.Windows.Forms.Label();
            this.textsize4label = new System.Windows.Forms.Label();
            this.text4label = new System.Windows.Forms.Label();
            this.textsize3label = new System.Windows.Forms.Label();
            this.text3label = new System.Windows.Forms.Label();
            this.textsize2label = new System.Windows.Forms.Label();
            this.text2label = new System.Windows.Forms.Label();
            this.textsize1label = new System.Windows.Forms.Label();
            this.text1label = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.clrbutton = new System.Windows.Forms.Button();
            this.text1checkBox = new System.Windows.Forms.CheckBox();
            this.text2checkBox = new System.Windows.Forms.CheckBox();
            this.text5checkBox = new System.Windows.Forms.CheckBox();
            this.text3checkBox = new System.Windows.Forms.CheckBox();
            this.text4checkBox = new System.Windows.Forms.CheckBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.allcheckBox = new System.Windows.Forms.CheckBox();
            this.SuspendLayout();
            // 
            // bottompagebutton
            // 
            this.bottompagebutton.BackColor = System.Drawing.Color.White;
            this.bottompagebutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.bottompagebutton.FlatAppearance.BorderSize = 2;
            this.bottompagebutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.bottompagebutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bottompagebutton.Location = new System.Drawing.Point(671, 237);
            this.bottompagebutton.Name = "bottompagebutton";
            this.bottompagebutton.Size = new System.Drawing.Size(94, 26);
            this.bottompagebutton.TabIndex = 433;
            this.bottompagebutton.UseVisualStyleBackColor = false;
            this.bottompagebutton.Click += new System.EventHandler(this.bottompagebutton_Click);
            // 
            // downpagebutton
            // 
            this.downpagebutton.BackColor = System.Drawing.Color.White;
            this.downpagebutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.downpagebutton.FlatAppearance.BorderSize = 2;
            this.downpagebutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.downpagebutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.downpagebutton.Location = new System.Drawing.Point(671, 187);
            this.downpagebutton.Name = "downpagebutton";
            this.downpagebutton.Size = new System.Drawing.Size(94, 26);
            this.downpagebutton.TabIndex = 432;
            this.downpagebutton.UseVisualStyleBackColor = false;
            this.downpagebutton.Click += new System.EventHandler(this.downpagebutton_Click);
            // 
            // uppagebutton
            // 
            this.uppagebutton.BackColor = System.Drawing.Color.White;
            this.uppagebutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.uppagebutton.FlatAppearance.BorderSize = 2;
            this.uppagebutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.uppagebutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.uppagebutton.Location = new System.Drawing.Point(671, 137);
            this.uppagebutton.Name = "uppagebutton";
            this.uppagebutton.Size = new System.Drawing.Size(94, 26);
            this.uppagebutton.TabIndex = 431;
            this.uppagebutton.UseVisualStyleBackColor = false;
            this.uppagebutton.Click += new System.EventHandler(this.uppagebutton_Click);
            // 
            // toppagebutton
            // 
            this.toppagebutton.BackColor = System.Drawing.Color.White;
            this.toppagebutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.toppagebutton.FlatAppearance.BorderSize = 2;
            this.toppagebutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.toppagebutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.toppagebutton.Location = new System.Drawing.Point(671, 87);
            this.toppagebutton.Name = "toppagebutton";
            this.toppagebutton.Size = new System.Drawing.Size(94, 26);
            this.toppagebutton.TabIndex = 430;
            this.toppagebutton.UseVisualStyleBackColor = false;
            this.toppagebutton.Click += new System.EventHandler(this.toppagebutton_Click);
            // 
            // textsize5label
            // 
            this.textsize5label.AutoSize = true;
            this.textsize5label.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textsize5label.Location = new System.Drawing.Point(387, 266);
            this.textsize5label.Name = "textsize5label";
            this.textsize5label.Size = new System.Drawing.Size(119, 20);
            this.textsize5label.TabIndex = 427;
            this.textsize5label.Text = "xxxxxxxxxxB";
            // 
            // text5label
            // 
            this.text5label.AutoSize = true;
            this.text5label.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text5label.Location = new System.Drawing.Point(12, 266);
            this.text5label.Name = "text5label";
            this.text5label.Size = new System.Drawing.Size(319, 20);
            this.text5label.TabIndex = 426;
            this.text5label.Text = "2024-01-02 11:45:56 095 xxxxxxx";
            // 
            // textsize4label
            // 
            this.textsize4label.AutoSize = true;
            this.textsize4label.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textsize4label.Location = new System.Drawing.Point(387, 216);
            this.textsize4label.Name = "textsize4label";
            this.textsize4label.Size = new System.Drawing.Size(119, 20);
            this.textsize4label.TabIndex = 424;
            this.textsize4label.Text = "xxxxxxxxxxB";
            // 
            // text4label
            // 
            this.text4label.AutoSize = true;
            this.text4label.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text4label.Location = new System.Drawing.Point(12, 216);
            this.text4label.Name = "text4label";
            this.text4label.Size = new System.Drawing.Size(319, 20);
            this.text4label.TabIndex = 423;
            this.text4label.Text = "2024-01-02 11:45:56 095 xxxxxxx";
            // 
            // textsize3label
            // 
            this.textsize3label.AutoSize = true;
            this.textsize3label.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textsize3label.Location = new System.Drawing.Point(387, 166);
            this.textsize3label.Name = "textsize3label";
            this.textsize3label.Size = new System.Drawing.Size(119, 20);
            this.textsize3label.TabIndex = 421;
            this.textsize3label.Text = "xxxxxxxxxxB";
            // 
            // text3label
            // 
            this.text3label.AutoSize = true;
            this.text3label.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text3label.Location = new System.Drawing.Point(12, 166);
            this.text3label.Name = "text3label";
            this.text3label.Size = new System.Drawing.Size(319, 20);
            this.text3label.TabIndex = 420;
            this.text3label.Text = "2024-01-02 11:45:56 095 xxxxxxx";
            // 
            // textsize2label
            // 
            this.textsize2label.AutoSize = true;
            this.textsize2label.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textsize2label.Location = new System.Drawing.Point(387, 116);
            this.textsize2label.Name = "textsize2label";
            this.textsize2label.Size = new System.Drawing.Size(119, 20);
            this.textsize2label.TabIndex = 418;
            this.textsize2label.Text = "xxxxxxxxxxB";
            // 
            // text2label
            // 
            this.text2label.AutoSize = true;
            this.text2label.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text2label.Location = new System.Drawing.Point(12, 116);
            this.text2label.Name = "text2label";
            this.text2label.Size = new System.Drawing.Size(319, 20);
            this.text2label.TabIndex = 417;
            this.text2label.Text = "2024-01-02 11:45:56 095 xxxxxxx";
            // 
            // textsize1label
            // 
            this.textsize1label.AutoSize = true;
            this.textsize1label.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.textsize1label.Location = new System.Drawing.Point(387, 66);
            this.textsize1label.Name = "textsize1label";
            this.textsize1label.Size = new System.Drawing.Size(119, 20);
            this.textsize1label.TabIndex = 415;
            this.textsize1label.Text = "xxxxxxxxxxB";
            // 
            // text1label
            // 
            this.text1label.AutoSize = true;
            this.text1label.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.text1label.Location = new System.Drawing.Point(12, 66);
            this.text1label.Name = "text1label";
            this.text1label.Size = new System.Drawing.Size(319, 20);
            this.text1label.TabIndex = 414;
            this.text1label.Text = "2024-01-02 11:45:56 095 xxxxxxx";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(12, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(88, 20);
            this.comboBox1.TabIndex = 413;
            this.comboBox1.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // clrbutton
            // 
            this.clrbutton.BackColor = System.Drawing.Color.White;
            this.clrbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.clrbutton.FlatAppearance.BorderSize = 2;
            this.clrbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.clrbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.clrbutton.Location = new System.Drawing.Point(671, 37);
            this.clrbutton.Name = "clrbutton";
            this.clrbutton.Size = new System.Drawing.Size(94, 26);
            this.clrbutton.TabIndex = 434;
            this.clrbutton.UseVisualStyleBackColor = false;
            this.clrbutton.Click += new System.EventHandler(this.clrbutton_Click);
            // 
            // text1checkBox
            // 
            this.text1checkBox.AutoSize = true;
            this.text1checkBox.Location = new System.Drawing.Point(576, 70);
            this.text1checkBox.Name = "text1checkBox";
            this.text1checkBox.Size = new System.Drawing.Size(15, 14);
            this.text1checkBox.TabIndex = 435;
            this.text1checkBox.UseVisualStyleBackColor = true;
            this.text1checkBox.Click += new System.EventHandler(this.text1checkBox_Click);
            // 
            // text2checkBox
            // 
            this.text2checkBox.AutoSize = true;
            this.text2checkBox.Location = new System.Drawing.Point(576, 120);
            this.text2checkBox.Name = "text2checkBox";
            this.text2checkBox.Size = new System.Drawing.Size(15, 14);
            this.text2checkBox.TabIndex = 436;
            this.text2checkBox.UseVisualStyleBackColor = true;
            this.text2checkBox.Click += new System.EventHandler(this.text2checkBox_Click);
            // 
            // text5checkBox
            // 
            this.text5checkBox.AutoSize = true;
            this.text5checkBox.Location = new System.Drawing.Point(576, 270);
            this.text5checkBox.Name = "text5checkBox";
            this.text5checkBox.Size = new System.Drawing.Size(15, 14);
            this.text5checkBox.TabIndex = 437;
            this.text5checkBox.UseVisualStyleBackColor = true;
            this.text5checkBox.Click += new System.EventHandler(this.text5checkBox_Click);
            // 
            // text3checkBox
            // 
            this.text3checkBox.AutoSize = true;
            this.text3checkBox.Location = new System.Drawing.Point(576, 170);
            this.text3checkBox.Name = "text3checkBox";
            this.text3checkBox.Size = new System.Drawing.Size(15, 14);
            this.text3checkBox.TabIndex = 438;
            this.text3checkBox.UseVisualStyleBackColor = true;
            this.text3checkBox.Click += new System.EventHandler(this.text3checkBox_Click);
            // 
            // text4checkBox
            // 
            this.text4checkBox.AutoSize = true;
            this.text4checkBox.Location = new System.Drawing.Point(576, 220);
            this.text4checkBox.Name = "text4checkBox";
            this.text4checkBox.Size = new System.Drawing.Size(15, 14);
            this.text4checkBox.TabIndex = 439;
            this.text4checkBox.UseVisualStyleBackColor = true;
            this.text4checkBox.Click += new System.EventHandler(this.text4checkBox_Click);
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
            // allcheckBox
            // 
            this.allcheckBox.AutoSize = true;
            this.allcheckBox.Location = new System.Drawing.Point(557, 18);
            this.allcheckBox.Name = "allcheckBox";
            this.allcheckBox.Size = new System.Drawing.Size(42, 16);
            this.allcheckBox.TabIndex = 440;
            this.allcheckBox.Text = "err";
            this.allcheckBox.UseVisualStyleBackColor = true;
            this.allcheckBox.Click += new System.EventHandler(this.allcheckBox_Click);
            // 
            // RecclrForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(777, 316);
            this.Controls.Add(this.allcheckBox);
            this.Controls.Add(this.text4checkBox);
            this.Controls.Add(this.text3checkBox);
            this.Controls.Add(this.text5checkBox);
            this.Controls.Add(this.text2checkBox);
            this.Controls.Add(this.text1checkBox);
            this.Controls.Add(this.clrbutton);
            this.Controls.Add(this.bottompagebutton);
            this.Controls.Add(this.downpagebutton);
            this.Controls.Add(this.uppagebutton);
            this.Controls.Add(this.toppagebutton);
            this.Controls.Add(this.textsize5label);
            this.Controls.Add(this.text5label);
            this.Controls.Add(this.textsize4label);
            this.Controls.Add(this.text4label);
            this.Controls.Add(this.textsize3label);
            this.Controls.Add(this.text3label);
            this.Controls.Add(this.textsize2label);
            this.Controls.Add(this.text2label);
            this.Controls.Add(this.textsize1label);
            this.Controls.Add(this.text1label);
            this.Controls.Add(this.comboBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "RecclrForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.RecclrForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button bottompagebutton;
        private System.Windows.Forms.Button downpagebutton;
        private System.Windows.Forms.Button uppagebutton;
        private System.Windows.Forms.Button toppagebutton;
        private System.Windows.Forms.Label textsize5label;
        private System.Windows.Forms.Label text5label;
        private System.Windows.Forms.Label textsize4label;
        private System.Windows.Forms.Label text4label;
        private System.Windows.Forms.Label textsize3label;
        private System.Windows.Forms.Label text3label;
        private System.Windows.Forms.Label textsize2label;
        private System.Windows.Forms.Label text2label;
        private System.Windows.Forms.Label textsize1label;
        private System.Windows.Forms.Label text1label;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button clrbutton;
        private System.Windows.Forms.CheckBox text1checkBox;
        private System.Windows.Forms.CheckBox text2checkBox;
        private System.Windows.Forms.CheckBox text5checkBox;
        private System.Windows.Forms.CheckBox text3checkBox;
        private System.Windows.Forms.CheckBox text4checkBox;
        /// <summary>
        /// Its DataReceived handler runs off the UI thread; every control update from it goes
        /// through MenuForm.PostToUi.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.CheckBox allcheckBox;
        #endregion
    }
}
