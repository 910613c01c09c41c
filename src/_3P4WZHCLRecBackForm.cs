/*
 * Replays a recorded stream of four-wire, three-phase readings sent by a device over a serial
 * port. It shows per-phase values, totals, a vector diagram and the replay time, and sends
 * forward, backward and seek commands back to the device. The constructor opens serialPort1,
 * starts the ConnectTimer keep-alive and takes the recording name and start time from RecbackForm.
 * serialPort1_DataReceived builds frames byte by byte in Com_dataframe on a worker thread, using
 * bFilling, Com_fillidx and framelength as parser state that ComRcvTimer_Tick and its own catch
 * block also reset. Each frame that passes the CRC is copied and posted to the UI thread, where
 * BytesTOStruct maps it onto _173Bytes_union or _2Bytes_union before the controls are updated.
 * Closing the form sends MenuForm.BackCmd before disposal.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace DALMETRA
{
    public partial class _3P4WZHCLRecBackForm : Form
    {
        /// <summary>
        /// Builds the controls, opens the port named by MenuForm.ComStr and fills the title, button
        /// texts and recording label for the language chosen in MenuForm.CHINESEorENGLISH.
        /// serialPort1 is newly created by InitializeComponent, so the open branch runs on each
        /// construction.
        /// </summary>
        public _3P4WZHCLRecBackForm()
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
                        // Both buffers are cleared before the keep-alive starts, so the frame
                        // parser does not see bytes left over from earlier traffic on the port.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        // ConnectTimer has a 2500 ms interval set in InitializeComponent, and each
                        // tick sends MenuForm.TestConnectCmd. A failed send tears the form down.
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();

                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            // labelstr keeps only the prefix, because the frame handler rebuilds
                            // Rectextlabel on each data frame as this prefix plus the current
                            // replay time.
                            labelstr = "录制@ ";
                            // pressbuttonNO selects one of five stored recordings. Any value
                            // outside 0..4 leaves Rectextlabel at its initial "@" and timestr
                            // empty, so the later DateTime.TryParse fails and the replay clock
                            // counts from DateTime.MinValue.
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

                            this.Text = "四线综合参数回放";
                            forwardbutton.Text = "向前回放";
                            backwardbutton.Text = "向后回放";
                        }
                        else
                        {
                            labelstr = "Rec@ ";
                            // Uses the same index-to-recording mapping as the Chinese branch, with
                            // only the prefix text changed.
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

                            this.Text = "Four-wire Synthesis Parameter Replay";
                            forwardbutton.Text = "Forward replay";
                            backwardbutton.Text = "Backward replay";
                        }


                    }
                    catch (Exception ex)
                    {
                        // A failure while preparing the labels sets the error flags read by
                        // MenuForm, stops the keep-alive and disposes the form from inside its own
                        // constructor.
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
        /// Parser state shared by serialPort1_DataReceived on a worker thread and ComRcvTimer_Tick
        /// on the UI thread. bFilling turns true only after both header bytes have matched.
        /// Com_fillidx is the next write position in Com_dataframe.
        /// </summary>
        public bool bFilling = false;
        public short Com_fillidx = 0;

        public byte[] Com_dataframe = new byte[1024];//依据结构体长度自定义数组长度
        /// <summary>
        /// Stays 0 until the fourth byte of a frame arrives, then holds the total frame length read
        /// from bytes 2 and 3.
        /// </summary>
        public short framelength;

        /// <summary>
        /// Payload of a 178-byte frame, read from offset 4. The 36 floats in arrays (144 bytes),
        /// five single floats (20), four ushorts (8) and one byte add up to 173. With 4 header
        /// bytes and one trailing byte, that fills the frame. Fields are marshalled in declaration
        /// order, so reordering them changes which bytes each field reads.
        /// </summary>
        public struct _173Bytes_union
        {


            /// <summary>
            /// 0 and 1 select the two mode texts for TorFlabel. Any other value leaves the label
            /// unchanged.
            /// </summary>
            public ushort TF;

            /// <summary>
            /// When all three voltages exceed the threshold, 0xA55A shows a "+" sequence and any
            /// other value shows "-".
            /// </summary>
            public ushort VoltageSEQ;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]    //V     V
            public float[] V;
            /// <summary>
            /// Compared raw against the current threshold, but divided by 1000 before display, as
            /// are In_ma and Isum.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]    //I     I
            public float[] I_ma;
            public float In_ma;
            public float Isum;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]   //P     P
            public float[] watt_w;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] va_va;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]
            public float[] var_var;
            /// <summary>
            /// The handler reads only entries 3 to 5, one per phase for the UI angle labels. The
            /// whole array goes to the vector drawing.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4)]
            public float[] angles;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]   //pf     功率因数   P/S
            public float[] pf;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]   //f     频率
            public float[] f;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]   //thdv     分别为三个电压通道的谐波
            public float[] thdv;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4)]   //thdi     分别为三个电流通道的谐波
            public float[] thdi;
            /// <summary>
            /// VOLMIN and CURMIN replace the form's two threshold fields on each data frame, so the
            /// blanking rules follow the values stored in the recording.
            /// </summary>
            public float temperature;
            public float VOLMIN;
            public float CURMIN;
            /// <summary>
            /// In PlayingFrame and Frames, bit 15 is a flag and the low 15 bits are a count. The
            /// handler masks them apart before using either part.
            /// </summary>
            public ushort PlayingFrame;
            public ushort Frames;
            /// <summary>
            /// Values 0 to 3 choose one of four angle rings around VectorpictureBox. Other values
            /// leave the ring as it was.
            /// </summary>
            public byte Vectorgraph_cs;
        }

        /// <summary>
        /// Payload of a 7-byte frame: 4 header bytes, this ushort and one trailing byte. It carries
        /// only a position used to move the track bar to an end.
        /// </summary>
        public struct _2Bytes_union
        {


            public ushort PlayingFrame;
        }

        /// <summary>
        /// Thresholds below which readings are blanked. These starting values apply only until the
        /// first 178-byte frame overwrites them.
        /// </summary>
        public double ADE9000_VOLMIN = 2;
        public double ADE9000_CURMIN = 8;
        public bool first = false;

        /// <summary>
        /// Start time of the chosen recording as text. It is parsed again on every data frame
        /// rather than cached.
        /// </summary>
        public string timestr = "";

        public string labelstr = "";

        //实现端数据接收部分


        /// <summary>
        /// byte数组转结构体
        /// </summary>
        /// <param name="bytes">要转换的byte数组</param>
        /// <param name="type">结构体类型</param>
        /// <param name="offset">起始偏移</param>
        /// <returns>转换后的结构体</returns>
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            // Marshal.SizeOf gives the unmanaged size including padding. The check compares it
            // with the whole array length, not with the bytes left after offset, so callers must
            // keep offset plus size within the array.
            int size = Marshal.SizeOf(type);
            //如果结构体大小大于byte数组长度则返回空
            if (size > bytes.Length)
            {
                // With the 1024-byte frame copies used here this branch is not reached. A null
                // result would throw NullReferenceException when a caller unboxes it to a struct.
                return null;
            }

            // The bytes pass through a temporary unmanaged block because PtrToStructure reads from
            // a pointer. The ByValArray fields come back as new managed arrays, so the block can
            // be freed right away.
            IntPtr structPtr = Marshal.AllocHGlobal(size);

            Marshal.Copy(bytes, offset, structPtr, size);

            //封送        非托管代码clr将非托管的内存块的数据封送到一个托管结构中。  
            object obj = Marshal.PtrToStructure(structPtr, type);

            Marshal.FreeHGlobal(structPtr);
            return obj;
        }

/// <summary>
/// Feeds the bytes available at entry through a state machine: header search while bFilling is
/// false, then collection until framelength bytes are stored. State persists across calls, so one
/// frame may span several events.
/// </summary>
private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {

            // BytesToRead is sampled once. Bytes arriving during the loop are read on the next
            // event.
            int fillnum = serialPort1.BytesToRead;
            byte fillonebyte;
            byte checksum;

            // Each entry is below 0x100, so its low byte is one of four accepted first bytes.
            // sendhead[i] >> 8 is 0 for every entry, so 0x00 is the only accepted second byte.
            ushort[] sendhead = new ushort[] { 0x87, 0x88, 0x89, 0x8A };
            try
            {
                for (int readstep = 0; readstep < fillnum; readstep++)
                {

                    // If the port closes mid-loop, the remaining count runs out without reading
                    // anything.
                    if (!serialPort1.IsOpen)
                    {
                        continue;
                    }
                    fillonebyte = (byte)serialPort1.ReadByte();

                    if (bFilling != true)
                    {
                        // Trace: with Com_fillidx at 0, byte 0x88 fails at i = 0, resets the index
                        // and matches at i = 1. With Com_fillidx at 1, byte 0x00 passes the second
                        // test at i = 0. A byte that fits neither test leaves Com_fillidx at 0 and
                        // drops the partial header.
                        for (int i = 0; i < 4; i++)
                        {
                            if (fillonebyte == (byte)sendhead[i] && Com_fillidx == 0)
                            {
                                Com_dataframe[Com_fillidx++] = fillonebyte;

                                // Timers belong to the UI thread, so the restart is posted.
                                // ComRcvTimer keeps the default 100 ms interval, so a frame must
                                // finish within about 100 ms of its last header byte. At 115200
                                // baud with the default 10 bits per byte, 178 bytes take about 15
                                // ms.
                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Enabled = true;//用于解决共用一个下位机通讯通道时，意外断掉的情况
                                    ComRcvTimer.Stop();
                                    ComRcvTimer.Start();
                                });

                                break;
                            }
                            if (fillonebyte == (byte)(sendhead[i] >> 8) && Com_fillidx == 1)
                            {
                                // Body collection starts only after the second header byte, so the
                                // first header byte alone never switches the parser out of search.
                                bFilling = true;
                                Com_dataframe[Com_fillidx++] = fillonebyte;

                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Enabled = true;//用于解决共用一个下位机通讯通道时，意外断掉的情况
                                    ComRcvTimer.Stop();
                                    ComRcvTimer.Start();
                                });

                                break;
                            }
                            Com_fillidx = 0;
                        }
                    }
                    else
                    {
                        Com_dataframe[Com_fillidx] = fillonebyte;
                        Com_fillidx++;
                        // Bytes 2 and 3 hold the whole frame length, low byte first, with header
                        // and trailing byte included. For example, 0xB2 then 0x00 gives 178.
                        if (Com_fillidx == 4)
                            framelength = (short)((Com_dataframe[3] << 8) | Com_dataframe[2]);

                         
                        // Com_fillidx is at least 4 once framelength is set, so this cannot match
                        // early. If a length is never reached, writes go on until the 100 ms timer
                        // resets the parser or index 1024 throws into the catch below.
                        if (framelength == Com_fillidx)
                        {
                            // The frame is complete, so the watchdog that would discard it is
                            // stopped on the UI thread.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });

                            // The frame is accepted only when CRC_8.CRC8 over all framelength
                            // bytes returns 0x00. A rejected frame is dropped silently, but the
                            // parser still resets below.
                            checksum = CRC_8.CRC8(Com_dataframe, framelength);


                            if (checksum == 0x00)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // Only 178-byte data frames and 7-byte position frames are acted
                                // on. Other lengths that pass the CRC are ignored.
                                switch (framelength)
                                {
                                    case 178:

                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler(delegate {

                                            // Marshal.SizeOf pads this struct from 173 to 176
                                            // bytes. The copy reaches 3 bytes past the payload
                                            // into trailing padding, so frame must stay at
                                            // least 180 bytes long.
                                            object objframe2 = BytesTOStruct(frame, typeof(_173Bytes_union), 4);

                                            _173Bytes_union respframe2 = (_173Bytes_union)objframe2;



                                            float tempp, tempq, temps;
                                            tempp = 0;
                                            tempq = 0;
                                            temps = 0;

                                            // Updated before any comparison in this frame, so
                                            // every blanking test below uses the thresholds
                                            // carried by this same frame.
                                            ADE9000_VOLMIN = respframe2.VOLMIN;
                                            ADE9000_CURMIN = respframe2.CURMIN;
                                            //全波基波
                                            switch (respframe2.TF)
                                            {
                                                // TF values other than 0 and 1 leave TorFlabel with
                                                // its previous text.
                                                case 0: { if (MenuForm.CHINESEorENGLISH == 0) TorFlabel.Text = "全波"; else TorFlabel.Text = "T"; }//全波
                                                    break;
                                                case 1: { if (MenuForm.CHINESEorENGLISH == 0) TorFlabel.Text = "基波"; else TorFlabel.Text = "F"; }//基波
                                                    break;
                                            }

                                            // Labels eight compass points around the picture. Case
                                            // 3 puts 0° at 12 o'clock rising clockwise, and case 0
                                            // rises counter-clockwise from 12. Case 2 puts 0° at 3
                                            // o'clock rising clockwise, and case 1 rises
                                            // counter-clockwise from 3.
                                            switch (respframe2.Vectorgraph_cs)
                                            {
                                                case 3:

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

                                            // A phase angle is shown only when both its voltage
                                            // and its current exceed the thresholds. angles[3],
                                            // [4] and [5] feed phases I, II and III.
                                            if (respframe2.V[0] <= ADE9000_VOLMIN || respframe2.I_ma[0] <= ADE9000_CURMIN)
                                                UI1label.Text = "";
                                            else
                                                UI1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(respframe2.angles[3])) + "°";
                                            if (respframe2.V[1] <= ADE9000_VOLMIN || respframe2.I_ma[1] <= ADE9000_CURMIN)
                                                UI2label.Text = "";
                                            else
                                                UI2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(respframe2.angles[4])) + "°";
                                            if (respframe2.V[2] <= ADE9000_VOLMIN || respframe2.I_ma[2] <= ADE9000_CURMIN)
                                                UI3label.Text = "";
                                            else
                                                UI3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(respframe2.angles[5])) + "°";

                                            // Frequency depends only on the voltage threshold, so
                                            // it stays visible for a phase with no current.
                                            if (respframe2.V[0] <= ADE9000_VOLMIN)
                                                f1label.Text = "";
                                            else
                                                f1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(respframe2.f[0])) + "Hz";
                                            if (respframe2.V[1] <= ADE9000_VOLMIN)
                                                f2label.Text = "";
                                            else
                                                f2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(respframe2.f[1])) + "Hz";
                                            if (respframe2.V[2] <= ADE9000_VOLMIN)
                                                f3label.Text = "";
                                            else
                                                f3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(respframe2.f[2])) + "Hz";

                                            // The sign is shown only when all three voltages
                                            // exceed the threshold. If any phase is low, the label
                                            // shows no sign.
                                            if (respframe2.V[0] <= ADE9000_VOLMIN || respframe2.V[1] <= ADE9000_VOLMIN || respframe2.V[2] <= ADE9000_VOLMIN)
                                            {
                                                if (MenuForm.CHINESEorENGLISH == 0)
                                                    SEQlabel.Text = "相序";
                                                else
                                                    SEQlabel.Text = "Phase sequence";
                                            }
                                            else if (respframe2.VoltageSEQ == (ushort)0xA55A)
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

                                            // Current values are divided by 1000 and voltages
                                            // passed as read. Each label and value go to
                                            // MenuForm.overloadingResetData.ResetData with the
                                            // trailing number unchanged.
                                            MenuForm.overloadingResetData.ResetData(I1label, respframe2.I_ma[0]/1000f, 2);
                                            MenuForm.overloadingResetData.ResetData(I2label, respframe2.I_ma[1]/1000f, 2);
                                            MenuForm.overloadingResetData.ResetData(I3label, respframe2.I_ma[2]/1000f, 2);
                                            MenuForm.overloadingResetData.ResetData(U1label, respframe2.V[0], 1);
                                            MenuForm.overloadingResetData.ResetData(U2label, respframe2.V[1], 1);
                                            MenuForm.overloadingResetData.ResetData(U3label, respframe2.V[2], 1);

                                            MenuForm.overloadingResetData.ResetData(I4label1, respframe2.In_ma/1000f,2);
                                            MenuForm.overloadingResetData.ResetData(Isumlabel1, respframe2.Isum / 1000f, 2);

                                           

                                            // THD and temperature have no threshold. They use
                                            // three and two decimals with group separators, so
                                            // 1234.5 shows as "1,234.500%".
                                            thdv1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(respframe2.thdv[0])) + "%";
                                            thdv2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(respframe2.thdv[1])) + "%";
                                            thdv3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(respframe2.thdv[2])) + "%";
                                            thdi1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(respframe2.thdi[0])) + "%";
                                            thdi2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(respframe2.thdi[1])) + "%";
                                            thdi3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(respframe2.thdi[2])) + "%";


                                            Templabel1.Text = string.Format("{0:#,##0.00}", Convert.ToDouble(respframe2.temperature)) + "℃";




                                            // Power factor is blanked when va_va times 1000 is at
                                            // most VOLMIN times CURMIN. With the starting
                                            // thresholds 2 and 8 the product is 16, so va_va must
                                            // exceed 0.016.
                                            if (respframe2.va_va[0] * 1000 <= ADE9000_VOLMIN * ADE9000_CURMIN)
                                                cos1label.Text = "";
                                            else
                                                cos1label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(respframe2.pf[0]));
                                            if (respframe2.va_va[1] * 1000 <= ADE9000_VOLMIN * ADE9000_CURMIN)
                                                cos2label.Text = "";
                                            else
                                                cos2label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(respframe2.pf[1]));
                                            if (respframe2.va_va[2] * 1000 <= ADE9000_VOLMIN * ADE9000_CURMIN)
                                                cos3label.Text = "";
                                            else
                                                cos3label.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(respframe2.pf[2]));


                                            // Powers are not blanked by the thresholds, unlike the
                                            // angle, frequency and power-factor labels above.
                                            MenuForm.overloadingResetData.ResetData(P1label, respframe2.watt_w[0], 3);
                                            MenuForm.overloadingResetData.ResetData(P2label, respframe2.watt_w[1], 3);
                                            MenuForm.overloadingResetData.ResetData(P3label, respframe2.watt_w[2], 3);
                                            MenuForm.overloadingResetData.ResetData(Q1label, respframe2.var_var[0], 4);
                                            MenuForm.overloadingResetData.ResetData(Q2label, respframe2.var_var[1], 4);
                                            MenuForm.overloadingResetData.ResetData(Q3label, respframe2.var_var[2], 4);
                                            MenuForm.overloadingResetData.ResetData(S1label, respframe2.va_va[0], 5);
                                            MenuForm.overloadingResetData.ResetData(S2label, respframe2.va_va[1], 5);
                                            MenuForm.overloadingResetData.ResetData(S3label, respframe2.va_va[2], 5);

                                            // Totals are plain sums over the three phases. ΣS
                                            // therefore adds apparent powers arithmetically.
                                            for (int i = 0; i < 3; i++)
                                            {
                                                tempp = tempp + respframe2.watt_w[i];
                                                tempq = tempq + respframe2.var_var[i];
                                                temps = temps + respframe2.va_va[i];
                                            }

                                            MenuForm.overloadingResetData.ResetData(totalplabel1, tempp, 3);
                                            MenuForm.overloadingResetData.ResetData(totalqlabel1, tempq, 4);
                                            MenuForm.overloadingResetData.ResetData(totalslabel1, temps, 5);




                                            // Replay time is the recording start plus one second
                                            // per frame index, so PlayingFrame 90 adds 90 s.
                                            // Substring(2) drops the first two digits of the year,
                                            // leaving yy-MM-dd HH:mm:ss after the prefix.
                                            string tempstr = timestr;
                                            DateTime dt;
                                            DateTime.TryParse(tempstr, out dt);
                                            dt = dt.AddMilliseconds(1000 * (respframe2.PlayingFrame & 0x7FFF));
                                            tempstr = labelstr + dt.ToString("yyyy-MM-dd HH:mm:ss").Substring(2);

                                            Rectextlabel.Text = tempstr;
                                            // Bit 15 on either field leaves the thumb where it is.
                                            // Otherwise the position is PlayingFrame / (Frames −
                                            // 1) × 1000, so frame 49 of 99 gives 500. The result
                                            // must land in 0..1000: trackBar1.Value throws outside
                                            // that range, and PostToUi drops the rest of the frame.
                                            if ((respframe2.PlayingFrame & 0x8000) == 0 && (respframe2.Frames & 0x8000) == 0)
                                                trackBar1.Value = (int)Math.Round((float)(respframe2.PlayingFrame & 0x7FFF) / (float)((respframe2.Frames & 0x7FFF) - 1) * 1000);



                                            // The scale call runs before the drawing call, and
                                            // both get the same 25, 25 and 100 arguments. Changing
                                            // one without the other can leave them inconsistent.
                                            MenuForm.CulVectorScale(VectorpictureBox, 25, 25, 100);
                                            MenuForm.DrawVector_3P4W3CT(this.VectorpictureBox, respframe2.V, respframe2.I_ma, respframe2.angles, respframe2.Vectorgraph_cs, 25, 25, 100);

                                        }));

                                        break;
                                    case 7:
                                        // A 7-byte frame moves the thumb to an end and clears both
                                        // toggle buttons.
                                        MenuForm.PostToUi(this, new EventHandler(delegate {

                                            object objframe1 = BytesTOStruct(frame, typeof(_2Bytes_union), 4);

                                            _2Bytes_union respframe1 = (_2Bytes_union)objframe1;

                                            

                                            // With bit 15 clear, a zero count puts the thumb at 0
                                            // and any other count at 1000. With bit 15 set, the
                                            // thumb stays where it is.
                                            if ((respframe1.PlayingFrame & 0x8000) == 0)
                                            {
                                                if ((respframe1.PlayingFrame & 0x7FFF) == 0)
                                                {
                                                    trackBar1.Value = 0;
                                                }
                                                else
                                                {
                                                    trackBar1.Value = 1000;
                                                }
                                            }
                                            // Black is the colour the click handlers treat as
                                            // idle, so the next click on either button sends the
                                            // on value 1.
                                            forwardbutton.ForeColor = Color.Black;
                                            backwardbutton.ForeColor = Color.Black;

                                        }));


                                        break;
                                    default:

                                        break;


                                }



                            }

                            // The parser resets after every complete frame, whether the CRC passed
                            // or not, and header search starts again on the next byte.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }

                }
            }
            catch (Exception exception)
            {
                // An exception in the frame handler drops the partial frame and restarts header
                // search.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }



        /// <summary>
        /// Fires when a frame has not completed within the timer interval after its header. It
        /// discards the partial frame so the next header can be found. It runs on the UI thread and
        /// writes the same fields as the worker-thread handler.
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
        /// Sends a keep-alive every 2500 ms. A failure closes the port, stops this timer and
        /// disposes the form, with flags telling MenuForm the child form ended on an error.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(this.serialPort1);
            }
            catch (Exception exception)
            {
                Console.WriteLine(exception.ToString());

                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                Dispose();
            }

        }

        /// <summary>
        /// Invoke from the UI thread runs BackToRecordList synchronously, so the back command is
        /// sent before closing continues.
        /// </summary>
        private void _3P4WZHCLRecBackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Invoke(new EventHandler(BackToRecordList));
        }

        /// <summary>
        /// RecbackForm.RecBackFormFlag is set only when MenuForm.BackCmd succeeds; a failure sets
        /// ChildFormErrorFlag instead. The timer is stopped either way. Dispose releases
        /// components, which holds serialPort1 and both timers, so the port is closed through that.
        /// </summary>
        private void BackToRecordList(object sender, EventArgs e)
        {
            try
            {
                MenuForm.BackCmd(serialPort1);
                RecbackForm.RecBackFormFlag = true;
            }
            catch (Exception exception)
            {
                MenuForm.ChildFormErrorFlag = true;
            }



            ConnectTimer.Stop();
            ConnectTimer.Enabled = false;
            Dispose();




        }

        /// <summary>
        /// The button's ForeColor is its toggle state, with black meaning idle. From idle it sends
        /// 0x5B01 with 1, turns red and sets the backward button to black without sending it a
        /// command. From red it sends 0 and returns to black.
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
        /// Mirror of the forward button with command 0x5B02. Starting backward sets the forward
        /// button to black without sending 0x5B01.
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
        /// Scroll fires on user moves, not when the frame handler sets Value, so positions set by
        /// the device are not sent back as seek commands. Value stays within 0..1000 from the
        /// Maximum set in InitializeComponent, which fits UInt16.
        /// </summary>
        private void trackBar1_Scroll(object sender, EventArgs e)
        {

            UInt16 temp = Convert.ToUInt16(trackBar1.Value);
            MenuForm.ClickBtnCmd(0x5B10, temp, serialPort1);
        }
    }
}
