/*
 * Talks to a measuring device over the serial port chosen in MenuForm and shows three-phase
 * voltage, frequency, Pst and Plt values plus the recording time. The constructor opens the port
 * and starts ConnectTimer, which sends a connection test every 2500 ms. serialPort1_DataReceived
 * runs on a worker thread and builds frames byte by byte in Com_dataframe; it shares bFilling,
 * Com_fillidx and framelength with ComRcvTimer_Tick on the UI thread, which drops a half-built
 * frame when bytes stop arriving. Each frame that passes CRC8 is decoded with BytesTOStruct from
 * offset 4 and posted to the UI thread according to its length. REC toggles recording on the
 * device, and closing the form sends a back command.
 */
using System;
using System.Windows.Forms;
using System.Timers;
using System.Runtime.InteropServices;

namespace DALMETRA
{
    public partial class _3PSBCSForm : Form
    {
        /// <summary>
        /// Becomes true only after both header bytes have arrived; from then on every byte is
        /// stored until the frame length is reached.
        /// </summary>
        public bool bFilling;
        /// <summary>
        /// Index of the next free slot in Com_dataframe; 0 means no header byte has been matched
        /// yet.
        /// </summary>
        public Int16 Com_fillidx;
        /// <summary>
        /// Receive buffer for one frame; it is reused for every frame and cloned before any UI work
        /// reads it.
        /// </summary>
        public Byte[] Com_dataframe;

        /// <summary>
        /// Voltage threshold for blanking the frequency labels. It starts at 2 and is replaced by
        /// the value in each 10-byte frame.
        /// </summary>
        public Double ADE9000_VOLMIN;
        public Boolean first;
        /// <summary>
        /// Recording state sent with command 0x604B: 0 means not recording, 1 means recording.
        /// </summary>
        public Byte recflag;
        /// <summary>
        /// Wiring type from the last 10-byte frame; 0xFF until the first such frame arrives.
        /// </summary>
        public Byte wctype;
        public _3PSBCSForm()
        {
            bFilling = false;
            Com_fillidx = 0;
            Com_dataframe = new byte[1024];

            ADE9000_VOLMIN = 2;
            first = false;
            recflag = 0;
            wctype = 0xFF;
            InitializeComponent();
            // If the port cannot be opened, the form sets MenuForm's error and return flags and
            // disposes itself, so the second IsOpen check below is skipped.
            if(!serialPort1.IsOpen)//ports is not opened
            {
                try
                {
                    serialPort1.PortName = MenuForm.ComStr;
                    serialPort1.Open();
                }
                catch(Exception Excep)
                {
                    MenuForm.ChildFormErrorFlag = true;
                    MenuForm.MenuFormFlag = true;
                    Dispose();
                }
                if(serialPort1.IsOpen)
                {
                    try
                    {
                        // Both buffers are cleared before the connection poll starts, so stale
                        // bytes are not parsed as the start of a frame.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        if(MenuForm.CHINESEorENGLISH == 0)
                        {
                            this.Text = "三相闪变测试-";
                            REC.Text = "未录制";
                        }
                        else
                        {
                            this.Text = "Three-phase Flicker Test-";
                            REC.Text = "Rec";
                        }
                    }
                    catch(Exception Excep)
                    {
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
        /// Reads Marshal.SizeOf(type) bytes starting at offset and returns them as a boxed struct.
        /// It returns null only when the struct is larger than the whole array.
        /// </summary>
        public static Object BytesTOStruct(Byte[] bytes, Type type, Int32 offset)
        {
            // For the structs in this form the layout follows field order; ByValArray fields count
            // as inline arrays, so _48Bytes_union is 12 floats, which is 48 bytes.
            Int32 size = Marshal.SizeOf(type);//Get the memory size of the structure
            if(size > bytes.Length)//The length of the byte group is less than the size of the structure, return null directly
            {
                return null;
            }
            //Allocate memory for structure
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //Copy the bytes to the allocated memory space
            Marshal.Copy(bytes, offset, structPtr, size);
            //Convert memory space to the desired structure
            Object obj = Marshal.PtrToStructure(structPtr, type);
            //Free memory space
            Marshal.FreeHGlobal(structPtr);
            return obj;//Returns the converted structure
        }
        /// <summary>
        /// Fires when the gap between received bytes is too long, since each accepted byte restarts
        /// this timer. It throws away the partial frame so the parser looks for a new header.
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
        /// Sends a connection test every 2500 ms. If the send throws, the form closes the port,
        /// stops polling, tells MenuForm to show itself, and disposes.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch(Exception Excep)
            {
                Console.WriteLine(Excep.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                Dispose();
            }
        }

        /// <summary>
        /// Payload of the 10-byte frame: 4 header and length bytes, then a float and a byte, then 1
        /// CRC byte.
        /// </summary>
        public struct _5Bytes_union
        {
            public float VOLMIN;
            public byte WCType;   
        };
        /// <summary>
        /// Payload of the 53-byte frame: 4 bytes, then four arrays of three floats (one per phase,
        /// 48 bytes), then 1 CRC byte.
        /// </summary>
        public struct _48Bytes_union
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] VRMSONE;//每个周波有效值
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] f;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] Pst;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] Plt;
        };
        /// <summary>
        /// Payload of the 7-byte frame: 4 bytes, then a 2-byte recording duration in seconds, then
        /// 1 CRC byte.
        /// </summary>
        public struct _2Bytes_union
        {
            public UInt16 RecDuration;
        };

        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Only the bytes already buffered when the event fires are read; later bytes raise
            // another event.
            int n = serialPort1.BytesToRead;//Number of bytes in the read buffer 
            Byte k, rds;
            // The header is 0xF8 then 0x00, the low byte of this value first.
            UInt16 recdatacmd = (((0x00) << 8) | (0xF8));
            try
            {
                for(int i = 0; i < n; i++)
                {
                    // If the port is closed part way through the loop, the remaining iterations do
                    // nothing instead of calling ReadByte.
                    if(!serialPort1.IsOpen)
                    {
                        continue;
                    }
                    k = (Byte)serialPort1.ReadByte();
                    if(!bFilling)
                    {
                        // The first header byte is accepted only when the buffer is empty, and the
                        // second only directly after it.
                        if(k == (Byte)(recdatacmd) && Com_fillidx == 0)
                        {
                            Com_dataframe[Com_fillidx++] = k;
                            // A Windows Forms timer must be restarted on the UI thread, so each
                            // accepted header byte posts a restart of the inter-byte timeout.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if(k == (Byte)(recdatacmd >> 8) && Com_fillidx == 1)
                        {
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = k;
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else
                        {
                            // Any other byte resets the search, so stray bytes between frames are
                            // skipped.
                            Com_fillidx = 0;
                        }
                    }
                    else
                    {
                        Com_dataframe[Com_fillidx] = (Byte)k;
                        Com_fillidx++;
                        // Bytes 2 and 3 hold the total frame length, low byte first. For example,
                        // 0x35 0x00 gives 53. Until byte 4 is stored, framelength stays 0.
                        if(Com_fillidx == 4)
                            framelength = (Int16)((Com_dataframe[3] << 8) | Com_dataframe[2]);
                        // The frame is complete when the stored byte count equals the declared
                        // length, CRC byte included.
                        if(framelength == Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // The CRC runs over the whole frame, including its last byte, and a
                            // result of 0 marks a valid frame.
                            rds = CRC_8.CRC8(Com_dataframe, framelength);
                            if(rds == 0)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The frame type is chosen only by total length: 10 for settings,
                                // 53 for measurements, 7 for recording time. Other lengths are
                                // ignored.
                                switch(framelength)
                                {
                                    case 10:
                                        {
                                            // DataReceived runs on a worker thread.
                                            // MenuForm.PostToUi runs the delegate on the UI thread
                                            // without waiting, so the delegate reads its own copy
                                            // of the frame while Com_dataframe takes the next one.
                                            MenuForm.PostToUi(this, new EventHandler((a, b) =>
                                            {
                                                object structure = BytesTOStruct(frame, typeof(_5Bytes_union), 4);
                                                _5Bytes_union packet = (_5Bytes_union)structure;
                                                // Later 53-byte frames compare each phase voltage
                                                // against this new threshold.
                                                ADE9000_VOLMIN = packet.VOLMIN;
                                                wctype = packet.WCType;
                                                // 0x02 sets a 4-wire title and 0x03 or 0x04 a 3-wire
                                                // title. Any other value leaves the title unchanged.
                                                switch(packet.WCType)
                                                {
                                                    case 0x02:
                                                    {
                                                        if(MenuForm.CHINESEorENGLISH == 0)
                                                            this.Text = "三相闪变测试-四线";
                                                        else
                                                            this.Text = "Three-phase Flicker Test-4 wire";
                                                        break;
                                                    }
                                                    case 0x03:
                                                    case 0x04:
                                                    {
                                                        if(MenuForm.CHINESEorENGLISH == 0)
                                                            this.Text = "三相闪变测试-三线";
                                                        else
                                                            this.Text = "Three-phase Flicker Test-3 wire";
                                                        break;
                                                    }
                                                }
                                            }));
                                            break;
                                        }
                                    case 53:
                                        {
                                            MenuForm.PostToUi(this, new EventHandler((a, b) =>
                                            {
                                                object structure = BytesTOStruct(frame, typeof(_48Bytes_union), 4);
                                                _48Bytes_union packet = (_48Bytes_union)structure;
                                                // When a phase voltage is at or below
                                                // ADE9000_VOLMIN, that phase's frequency label is
                                                // cleared instead of showing a value.
                                                if(packet.VRMSONE[0] <= ADE9000_VOLMIN)
                                                    f1label.Text = "";
                                                else
                                                    MenuForm.overloadingResetData.ResetData(f1label, packet.f[0], 9);
                                                if(packet.VRMSONE[1] <= ADE9000_VOLMIN)
                                                    f2label.Text = "";
                                                else
                                                    MenuForm.overloadingResetData.ResetData(f2label, packet.f[1], 9);
                                                if(packet.VRMSONE[2] <= ADE9000_VOLMIN)
                                                    f3label.Text = "";
                                                else
                                                    MenuForm.overloadingResetData.ResetData(f3label, packet.f[2], 9);
                                                // Voltage, Pst and Plt are always shown. The last
                                                // argument selects the formatting used by ResetData.
                                                MenuForm.overloadingResetData.ResetData(U1label, packet.VRMSONE[0], 1);
                                                MenuForm.overloadingResetData.ResetData(U2label, packet.VRMSONE[1], 1);
                                                MenuForm.overloadingResetData.ResetData(U3label, packet.VRMSONE[2], 1);
                                                MenuForm.overloadingResetData.ResetData(pst1label, packet.Pst[0], 8);
                                                MenuForm.overloadingResetData.ResetData(pst2label, packet.Pst[1], 8);
                                                MenuForm.overloadingResetData.ResetData(pst3label, packet.Pst[2], 8);
                                                MenuForm.overloadingResetData.ResetData(plt1label, packet.Plt[0], 8);
                                                MenuForm.overloadingResetData.ResetData(plt2label, packet.Plt[1], 8);
                                                MenuForm.overloadingResetData.ResetData(plt3label, packet.Plt[2], 8);
                                            }));
                                            break;
                                        }
                                    case 7:
                                        {
                                            MenuForm.PostToUi(this, new EventHandler((a, b) =>
                                            {
                                                object structure = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                                _2Bytes_union packet = (_2Bytes_union)structure;
                                                // For example, RecDuration 125 shows as "125s".
                                                Reclabel.Text = packet.RecDuration.ToString() + "s";
                                            }));
                                            break;
                                        }
                                    default:
                                        break;
                                }
                            }
                            // The parser is reset after every complete frame, whether or not it
                            // passed CRC, so the next byte must start a new header.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                        else
                            continue;
                    }
                }
            }
            catch(Exception Excep)
            {
                // Any read or decode error drops the current frame and restarts the header search.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }
        private void REC_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click flips recflag between 0 and 1, sends the new value with command
                // 0x604B, and then relabels the button to match. If the send throws, the label is
                // not changed.
                if(recflag == 0)
                {
                    recflag = 1;
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);
                    this.Invoke(new EventHandler((a, b) =>
                    {
                        if(MenuForm.CHINESEorENGLISH == 0)
                            REC.Text = "录制中";
                        else
                            REC.Text = "Recing";
                    }));
                }
                else
                {
                    recflag = 0;
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);
                    this.Invoke(new EventHandler((a, b) =>
                    {
                        if(MenuForm.CHINESEorENGLISH == 0)
                            REC.Text = "未录制";
                        else
                            REC.Text = "Rec";
                    }));
                }
            }
            catch(Exception Excep)
            {
                // A failed command is handled the same way as a failed connection test: close the
                // port, stop polling, return to the menu and dispose.
                Console.WriteLine(Excep.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                Dispose();
            }
        }
        private void _3PSBCSForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke(new EventHandler((a, b) =>
            {
                try
                {
                    // An error while sending the back command only sets the error flag; polling is
                    // still stopped and the form still disposes.
                    MenuForm.BackCmd(serialPort1);
                }
                catch(Exception Excep)
                {
                    MenuForm.ChildFormErrorFlag = true;
                }
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                Dispose();
            }));
        }
    }
}
