/*
 * Shows live three-phase unbalance readings from a serial device. The constructor opens the port
 * named by MenuForm.ComStr, sets captions in the chosen language and starts a timer that keeps
 * sending a connection test command. Bytes read on the port's worker thread are assembled into
 * frames: a head byte, a zero byte, a two-byte little-endian total length, a payload and one
 * trailing byte, with CRC_8 checking the whole frame. Each accepted frame is copied and posted to
 * the UI thread, where its length selects the layout: settings, recording time, phase measurements
 * for the vector drawing, or sequence components and unbalance percentages. The unbalance frame is
 * shown or blanked using the voltages and currents kept from the latest measurement frame, and
 * radio buttons and the REC button send commands back through MenuForm.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DALMETRA
{
    public partial class _3PBPHForm : Form
    {
        public _3PBPHForm()
        {
            // Vtmp and Itmp start as three zeros. Until the first 67-byte frame arrives, every
            // 81-byte frame finds 0 <= 2 and 0 <= 8 under the default limits, so its voltage and
            // current values are blanked.
            Vtmp = new float[3];
            Itmp = new float[3];
            InitializeComponent();
            // The rest of the setup runs only when the port reports open after Open is called with
            // the name taken from MenuForm.ComStr.
            if(serialPort1.IsOpen == false)
            {
                serialPort1.PortName = MenuForm.ComStr;
                serialPort1.Open();
                if(serialPort1.IsOpen == true)   
                {
                    try
                    {
                        // Bytes left in either buffer are dropped, so the frame parser begins with
                        // Com_fillidx at 0 on a fresh stream.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        //f使能计时器实时监控电压电流数值
                        ConnectTimer.Enabled = true;
                        // The designer sets this timer's interval to 2500 ms, and each tick sends
                        // MenuForm.TestConnectCmd on this port.
                        ConnectTimer.Start();
                        //根据窗体打开的语言不同更改相应显示内容
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            // A CHINESEorENGLISH value of 0 selects the Chinese captions and any
                            // other value selects English; a 15-byte settings frame later adds a
                            // wiring suffix to the title.
                            this.Text = "不平衡度-";
                            this.VPSClabel.Text = "电压正序分量";
                            this.VNSClabel.Text = "电压负序分量";
                            this.VZSClabel.Text = "电压零序分量";
                            this.VNSUlabel.Text = "电压负序不平衡度";
                            this.VZSUlabel.Text = "电压零序不平衡度";
                            this.IPSClabel.Text = "电流正序分量";
                            this.INSClabel.Text = "电流负序分量";
                            this.IZSClabel.Text = "电流零序分量";
                            this.INSUlabel.Text = "电流负序不平衡度";
                            this.IZSUlabel.Text = "电流零序不平衡度";
                            this.VUlabel.Text = "电压不平衡度";
                            this.IUlabel.Text = "电流不平衡度";
                            this.PUlabel.Text = "相位不平衡度";
                            this.REC.Text = "未录制";
                            this.clockwise12.Text="顺时针12点";
                            this.clockwise3.Text="顺时针3点";
                            this.anticlockwise12.Text="逆时针12点";
                            this.anticlockwise3.Text="逆时针3点";
                        }
                        else
                        {
                            this.Text = "Unbalance-";
                            // The embedded \n splits each long English caption over two lines in
                            // the AutoSize label.
                            this.VPSClabel.Text = "  Positive sequence\ncomponent of voltage";
                            this.VNSClabel.Text = "  Negative sequence\ncomponent of voltage";
                            this.VZSClabel.Text = "    Zero sequence\ncomponent of voltage";
                            this.VNSUlabel.Text = "  Negative sequence\nunbalance of voltage";
                            this.VZSUlabel.Text = "    Zero sequence\nunbalance of voltage";
                            this.IPSClabel.Text = "  Positive sequence\ncomponent of current";
                            this.INSClabel.Text = "  Negative sequence\ncomponent of current";
                            this.IZSClabel.Text = "    Zero sequence\ncomponent of current";
                            this.INSUlabel.Text = "  Negative sequence\nunbalance of current";
                            this.IZSUlabel.Text = "    Zero sequence\nunbalance of current";
                            this.VUlabel.Text = "Voltage unbalance";
                            this.IUlabel.Text = "Current unbalance";
                            this.PUlabel.Text = "Phase unbalance";
                            this.REC.Text = "Rec";
                            this.clockwise12.Text="12 o'clock clockwise";
                            this.clockwise3.Text="3 o'clock clockwise";
                            this.anticlockwise12.Text="12 o'clock anticlockwise";
                            this.anticlockwise3.Text="3 o'clock anticlockwise";
                        }
                    }
                    catch (System.Exception)
                    {
                        // If any setup step throws, the form raises MenuForm's error and menu
                        // flags, stops the connection timer and disposes itself.
                        MenuForm.ChildFormErrorFlag = true;
                        ConnectTimer.Stop();
                        ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        Dispose();
                    }
                }
            }
        }
        #region 数据解析
        //COM数据接收相关变量                    
        public bool bFilling = false;               // 正在填充serialPort1_DataReceived缓存
        /// <summary>
        /// Com_fillidx is both the next write position in Com_dataframe and the parser state: 0
        /// waits for a first head byte, 1 waits for the zero second head byte, and from 2 upward
        /// bFilling is true and bytes are stored as they come.
        /// </summary>
        public short Com_fillidx = 0;                // 串口读缓存当前索引数
        /// <summary>
        /// The whole frame is assembled here, head and length bytes included, before it is checked
        /// and decoded.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024];
        /// <summary>
        /// framelength holds the total frame length read from bytes 2 and 3. It stays 0 until the
        /// fourth byte arrives and is reset to 0 after every frame.
        /// </summary>
        public short framelength;
        //根据设备信息更改显示中的额定信息
        public double ADE9000_VOLMIN = 2;
        /// <summary>
        /// These are the default lower limits for voltage and current until a 15-byte frame
        /// replaces them. A reading at or below its limit is treated as absent when the sequence
        /// label and the unbalance values are shown.
        /// </summary>
        public double ADE9000_CURMIN = 8;

        public bool first=false;
        /// <summary>
        /// recflag is 0 when not recording and 1 when recording; REC_Click toggles it and sends it
        /// with command 24651.
        /// </summary>
        public byte recflag=0;
        /// <summary>
        /// clkwise is the orientation code passed to DrawVector_3P4W3CT. It holds 0x42 until a
        /// settings frame or a radio button sets it, and the buttons give it the values 0 to 3.
        /// </summary>
        public byte clkwise=0x42;
        /// <summary>
        /// wctype stores the wiring type from the latest settings frame.
        /// </summary>
        public byte wctype=0x42;
        //不平衡度界面数据结构
        public struct _10Bytes_union
        {
            /// <summary>
            /// This struct is the payload of the 15-byte settings frame, read from offset 4. Its
            /// field order fixes the byte layout: two floats for the limits, then the wiring type
            /// byte and the orientation code byte.
            /// </summary>
            public float VOLMIN;
            public float CURMIN;
            public byte WCType;
            public byte Vectorgraph_cs;
        }
        public struct _2Bytes_union
        {
            /// <summary>
            /// RecDuration is the payload of the 7-byte frame and is shown as a number of seconds.
            /// </summary>
            public ushort RecDuration;

        };

        public struct _62Bytes_union
        {
            /// <summary>
            /// ByValArray with SizeConst stores each array inline as a fixed run of floats. The
            /// field order and counts define the payload: 3 voltages, 3 currents and 9 angles make
            /// 60 bytes, and VoltageSEQ adds 2, for 62.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public float[] V;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public float[] I_ma;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 9)]
            public float[] angles;
            /// <summary>
            /// VoltageSEQ equal to 0xA55A is shown as a positive phase sequence, and any other
            /// value as negative.
            /// </summary>
            public ushort VoltageSEQ;
            
        }

        public struct _76Bytes_union
        {
            /// <summary>
            /// The payload has 19 floats in total, 76 bytes. Each sequence component is a pair of
            /// floats passed whole to ResetData, and the single floats are percentages shown with
            /// two decimals.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 2)]
            public float[] VPSC;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 2)]
            public float[] VNSC;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 2)]
            public float[] VZSC;
            public float VNSU;
            public float VZSU;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 2)]
            public float[] IPSC;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 2)]
            public float[] INSC;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 2)]
            public float[] IZSC;
            public float INSU;
            public float IZSU;
            public float VU;
            public float IU;
            public float PU;

        }
        //通过识别数据头快速识别命令类型，读取数据数据
        public float[] Vtmp;
        /// <summary>
        /// Vtmp and Itmp keep the last phase voltages and currents from a 67-byte frame. The
        /// 81-byte handler tests them to decide whether its own values are shown.
        /// </summary>
        public float[] Itmp;

        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes, starting at offset, into an unmanaged block, builds a
        /// boxed struct from that block with PtrToStructure, and frees the block. Fields are read
        /// in the machine's byte order.
        /// </summary>
        public static Object BytesTOStruct(byte[] bytes, Type type, Int32 offset)
        {
            Int32 size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                // Null is returned only when the struct's marshaled size is larger than the whole
                // array. The 1024-byte frame copies used here are larger than any of the four
                // layouts.
                return null;
            }
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, offset, structPtr, size);
            Object obj = Marshal.PtrToStructure(structPtr, type);
            Marshal.FreeHGlobal(structPtr);
            return obj;
        }
        //从设备接收到计算机的数据处理函数
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // The count is taken once, so bytes that arrive during the loop are left for a later
            // DataReceived event.
            int BytesToRead = serialPort1.BytesToRead;           
            byte cmdHeadL,ch;            
            //不平衡度界面识别得命令类型，不同类型对应不同数据长度
            ushort[] fillcmdtype = new ushort[] { 0xA1, 0xA2, 0xA3, 0xA4};   
            try
            {
                for (int k = 0; k < BytesToRead; k++) //循环读取串口数据
                {
                    if (serialPort1.IsOpen == false)
                        continue;
                    cmdHeadL = (byte)serialPort1.ReadByte();
                    if (!bFilling)
                    {
                        //同时判断数据頭部信息兩個字節是否正確
                        for (int i = 0; i < 4; i++)
                        {
                            // A first head byte must be one of 0xA1 to 0xA4 and is accepted only
                            // at index 0. Shifting these values right by 8 gives 0, so the second
                            // head byte must be 0x00 at index 1, and that byte turns bFilling on.
                            if ((cmdHeadL == (byte)(fillcmdtype[i])) && (Com_fillidx == 0))
                            {
                                /* CMD head */
                                Com_dataframe[Com_fillidx++] = cmdHeadL;
                                // Bytes time out detecting start
                                //f使能计时器实时监控串口数据接收
                                MenuForm.PostToUi(this, delegate
                                {
                                    // A Windows Forms timer belongs to the UI thread, so it is
                                    // restarted through PostToUi. Its interval is left at the
                                    // default 100 ms, and if it runs out before the frame
                                    // completes, ComRcvTimer_Tick discards the partial frame.
                                    ComRcvTimer.Enabled = true;
                                    ComRcvTimer.Stop();                            // Reset the Receiving timer
                                    ComRcvTimer.Start();
                                });
                                break;
                            }
                            else if ((cmdHeadL == (byte)((fillcmdtype[i]) >> 8)) && (Com_fillidx == 1)) //second head
                            {
                                bFilling = true;
                                Com_dataframe[Com_fillidx++] = cmdHeadL;    
                                // Bytes time out detecting start
                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Enabled = true;
                                    ComRcvTimer.Stop();                            // Reset the Receiving timer
                                    ComRcvTimer.Start();
                                });
                                break;
                            }
                            else
                            {
                                // A byte that fails both tests for one candidate resets the index,
                                // and a later candidate can then restart the frame with it. For
                                // example, the bytes 0xA1 0xA2 0x00 end up with 0xA2 0x00 as the
                                // head.
                                Com_fillidx = 0;
                            }

                        }
                    }
                    else
                    {                     
                        // This stores a header or payload byte; the frame's length is checked
                        // after every byte.
                        Com_dataframe[Com_fillidx++] = cmdHeadL;                                               
                        // At the fourth byte, bytes 2 and 3 give the total length low byte first,
                        // so 0x51 0x00 gives 81. Before that framelength is still 0 and cannot
                        // equal the index, which is at least 3 here.
                        if (Com_fillidx == 4)
                            framelength = (short)(Com_dataframe[2] | Com_dataframe[3] <<8);
                        //数据接受长度正常，开始解析数据到不同结构体
                        if((framelength) == (Com_fillidx))
                        {
                            //Rec time out detecting disable
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });

                            // The frame is accepted only when CRC8 over all framelength bytes, the
                            // trailing byte included, returns 0. A frame that fails is dropped
                            // silently, and the parser state is still reset below.
                            ch = CRC_8.CRC8(Com_dataframe, framelength);
                           
                            if (ch == 0)
                            {                             
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // Each accepted length is 4 header bytes plus the payload plus 1
                                // trailing byte, for example 81 = 4 + 76 + 1. A length outside
                                // these four cases passes the CRC check but is ignored.
                                switch (framelength)//Com_fillidx
                                {
                                    case 15:
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            //设置数据上下限
                                            object RcvData = BytesTOStruct(frame, typeof(_10Bytes_union), 4);
                                            _10Bytes_union SRcvData = (_10Bytes_union)RcvData;
                                            // The new limits apply to every later 67-byte and
                                            // 81-byte frame.
                                            ADE9000_VOLMIN = SRcvData.VOLMIN;      //****根据接收到信号额定电压最小值修改变量值   
                                            ADE9000_CURMIN = SRcvData.CURMIN;      //****根据接收到信号额定电流最小值修改变量值 
                                            clkwise=SRcvData.Vectorgraph_cs;
                                            wctype=SRcvData.WCType;
                                            // A WCType of 2 gives the four-wire title and 3 or 4
                                            // give the three-wire title; any other value leaves
                                            // the title as it was.
                                            switch (SRcvData.WCType)
                                            {
                                                case 2:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        this.Text = "不平衡度-四线";
                                                    else
                                                        this.Text = "Unbalance-4 wire";

                                                    break;
                                                case 3:
                                                case 4:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        this.Text = "不平衡度-三线";
                                                    else
                                                        this.Text = "Unbalance-3 wire";

                                                    break;
                                            }
                                            // Codes 0 to 3 check the matching radio button and
                                            // relabel the angles the same way its handler does.
                                            // Setting Checked raises CheckedChanged when the state
                                            // changes, so that handler also sends ClickBtnCmd
                                            // 20992 to the device. Other codes change no control,
                                            // although clkwise still takes the value.
                                            switch (SRcvData.Vectorgraph_cs)
                                            {
                                                case 3:
                                                    this.anticlockwise12.Checked=true;
                                                    this._12clocklabel.Text = "0°";
                                                    this._12and3clocklabel.Text = "45°";
                                                    this._3clocklabel.Text = "90°";
                                                    this._3and6clocklabel.Text = "135°";
                                                    this._6clocklabel.Text = "180°";
                                                    this._6and9clocklabel.Text = "225°";
                                                    this._9clocklabel.Text = "270°";
                                                    this._9and12clocklabel.Text = "315°";
                                                    break;
                                                case 0:
                                                    this.clockwise12.Checked=true;
                                                    this._12clocklabel.Text = "0°";
                                                    this._12and3clocklabel.Text = "315°";
                                                    this._3clocklabel.Text = "270°";
                                                    this._3and6clocklabel.Text = "225°";
                                                    this._6clocklabel.Text = "180°";
                                                    this._6and9clocklabel.Text = "135°";
                                                    this._9clocklabel.Text = "90°";
                                                    this._9and12clocklabel.Text = "45°";
                                                    break;
                                                case 2:
                                                    this.anticlockwise3.Checked=true;
                                                    this._12clocklabel.Text = "270°";
                                                    this._12and3clocklabel.Text = "315°";
                                                    this._3clocklabel.Text = "0°";
                                                    this._3and6clocklabel.Text = "45°";
                                                    this._6clocklabel.Text = "90°";
                                                    this._6and9clocklabel.Text = "135°";
                                                    this._9clocklabel.Text = "180°";
                                                    this._9and12clocklabel.Text = "225°";
                                                    break;
                                                case 1:
                                                    this.clockwise3.Checked=true;
                                                    this._12clocklabel.Text = "90°";
                                                    this._12and3clocklabel.Text = "45°";
                                                    this._3clocklabel.Text = "0°";
                                                    this._3and6clocklabel.Text = "315°";
                                                    this._6clocklabel.Text = "270°";
                                                    this._6and9clocklabel.Text = "225°";
                                                    this._9clocklabel.Text = "180°";
                                                    this._9and12clocklabel.Text = "135°";
                                                    break;
                                            }
                                        }));
                                        break;
                                    case 7://录制时间-定时录制                                                        
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            object RcvData = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                            _2Bytes_union SRcvData = (_2Bytes_union)RcvData;
                                            // The duration is shown in seconds, so a RecDuration
                                            // of 30 reads "30s".
                                            this.Reclabel.Text = SRcvData.RecDuration + "s";                              //****更改录制时间   
                                        }));
                                        break;
                                    case 67://*/0x43        0xB1
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            object RcvData = BytesTOStruct(frame, typeof(_62Bytes_union), 4);
                                            _62Bytes_union SRcvData = (_62Bytes_union)RcvData;
                                            //通过电压结果判断相序
                                            //赋予临时变量，使得最后数据有效
                                            for (int i = 0; i < 3; i++)
                                            {
                                                // The readings are copied so that the next 81-byte
                                                // frame can test them.
                                                Vtmp[i] = SRcvData.V[i];
                                                Itmp[i] = SRcvData.I_ma[i];
                                            }
                                            // If any phase voltage is at or below VOLMIN, the
                                            // sequence label carries no sign. For example, with
                                            // VOLMIN 2 and V = {230, 0, 231} it reads just "Phase
                                            // sequence".
                                            if ((SRcvData.V[0] <= ADE9000_VOLMIN) || (SRcvData.V[1] <= ADE9000_VOLMIN) || (SRcvData.V[2] <= ADE9000_VOLMIN))
                                            {
                                                if (MenuForm.CHINESEorENGLISH == 0)
                                                    this.SEQlabel.Text = "相序";
                                                else
                                                    this.SEQlabel.Text = "Phase sequence";
                                            }
                                            else
                                            {
                                                if (SRcvData.VoltageSEQ == 0xA55A)
                                                {
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        this.SEQlabel.Text = "相序 +";
                                                    else
                                                        this.SEQlabel.Text = "Phase sequence +";
                                                }
                                                else
                                                {
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        this.SEQlabel.Text = "相序 -";
                                                    else
                                                        this.SEQlabel.Text = "Phase sequence -";
                                                }
                                            }
                                            // The scale is worked out and the vectors drawn with
                                            // the same 25, 25, 100 arguments, and clkwise chooses
                                            // the diagram orientation.
                                            MenuForm.CulVectorScale(this.VectorpictureBox, 25, 25, 100);
                                            MenuForm.DrawVector_3P4W3CT(VectorpictureBox, SRcvData.V, SRcvData.I_ma, SRcvData.angles, clkwise, 25, 25, 100); 
                                        }));
                                        break;
                                    case 81://*/0x51        0xB4   
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            //读取不平衡度数据，存储到内存变量中，在界面显示。最后间接存储到数据表中
                                            object RcvData = BytesTOStruct(frame, typeof(_76Bytes_union), 4);
                                            _76Bytes_union SRcvData = (_76Bytes_union)RcvData;
                                            //判断如果电压值不正常，则电压不平衡度就显示为空
                                            if (Vtmp[0] <= ADE9000_VOLMIN || Vtmp[1] <= ADE9000_VOLMIN || Vtmp[2] <= ADE9000_VOLMIN)
                                            {
                                                // Any kept voltage at or below VOLMIN blanks every
                                                // voltage-side value, and the phase unbalance PU is
                                                // blanked with them.
                                                this.VPSClabel1.Text = "";
                                                this.VNSClabel1.Text = "";
                                                this.VZSClabel1.Text = "";
                                                this.VNSUlabel1.Text = "";
                                                this.VZSUlabel1.Text = "";
                                                this.VUlabel1.Text = "";
                                                this.PUlabel1.Text = "";
                                            }
                                            else
                                            {
                                                // The voltage component pairs are passed to
                                                // ResetData with 1.
                                                MenuForm.overloadingResetData.ResetData(VPSClabel1, SRcvData.VPSC, 1);
                                                MenuForm.overloadingResetData.ResetData(VNSClabel1, SRcvData.VNSC, 1);
                                                MenuForm.overloadingResetData.ResetData(VZSClabel1, SRcvData.VZSC, 1);
                                                // The format gives group separators and two
                                                // decimals, so 1234.5 shows as "1,234.50%" with the
                                                // current culture's separators.
                                                this.VNSUlabel1.Text = $"{Convert.ToDouble(SRcvData.VNSU):#,##0.00}" + "%";
                                                this.VZSUlabel1.Text = $"{Convert.ToDouble(SRcvData.VZSU):#,##0.00}" + "%";
                                                this.VUlabel1.Text = $"{Convert.ToDouble(SRcvData.VU):#,##0.00}" + "%";
                                                this.PUlabel1.Text = $"{Convert.ToDouble(SRcvData.PU):#,##0.00}" + "%";
                                            }
                                            //判断如果电流值不正常，则不平衡度就显示为空
                                            if (Itmp[0] <= ADE9000_CURMIN || Itmp[1] <= ADE9000_CURMIN || Itmp[2] <= ADE9000_CURMIN)
                                            {
                                                // Any kept current at or below CURMIN blanks every
                                                // current-side value.
                                                this.IPSClabel1.Text = "";
                                                this.INSClabel1.Text = "";
                                                this.IZSClabel1.Text = "";
                                                this.INSUlabel1.Text = "";
                                                this.IZSUlabel1.Text = "";
                                                this.IUlabel1.Text = "";
                                            }
                                            else
                                            {
                                                // The current component pairs are passed to
                                                // ResetData with 2, unlike the voltage pairs.
                                                MenuForm.overloadingResetData.ResetData(IPSClabel1, SRcvData.IPSC, 2);
                                                MenuForm.overloadingResetData.ResetData(INSClabel1, SRcvData.INSC, 2);
                                                MenuForm.overloadingResetData.ResetData(IZSClabel1, SRcvData.IZSC, 2);
                                                this.INSUlabel1.Text = $"{Convert.ToDouble(SRcvData.INSU):#,##0.00}" + "%";
                                                this.IZSUlabel1.Text = $"{Convert.ToDouble(SRcvData.IZSU):#,##0.00}" + "%";
                                                this.IUlabel1.Text = $"{Convert.ToDouble(SRcvData.IU):#,##0.00}" + "%";
                                            } 
                                        }));
                                        break;
                                }
                            }
                            // The parser is reset after every complete frame, whether or not it
                            // was accepted, so the next byte is tested as a first head byte.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }
                }

            }                       
            catch (System.Exception)
            {
                // A read or parse exception discards the partial frame and restarts the search for
                // a head byte.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }

        /// <summary>
        /// Runs when no full frame has arrived within one interval after the last head byte. It
        /// clears the parser state so that a stalled or truncated frame cannot absorb the bytes of
        /// the next one.
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;
            ComRcvTimer.Stop();                                      // Reset the Receiving timer
            ComRcvTimer.Enabled = false;

        }

        /// <summary>
        /// Sends the connection test every 2.5 s. If the send throws, the port is closed,
        /// MenuForm's error and menu flags are raised, and the form disposes itself.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                Dispose();
            }
        }
        #endregion
        /// <summary>
        /// Invoke runs the delegate on the UI thread before closing goes on. A failure of BackCmd
        /// only raises the error flag; the timer is still stopped, the menu flag set and the form
        /// disposed.
        /// </summary>
        private void _3PBPHForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke(new EventHandler(delegate
            {
                try
                {
                    MenuForm.BackCmd(serialPort1);//改返回主界面命令
                }
                catch (System.Exception)
                {
                    MenuForm.ChildFormErrorFlag = true;
                }
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;//返回前把主界面可以显示的标志改为TRUE
                this.Dispose();
            }));
        }

        /// <summary>
        /// Toggles recording between 0 and 1 and sends the new recflag value with command 24651.
        /// </summary>
        private void REC_Click(object sender, EventArgs e)
        {
            try
            {
                if (recflag == 0)
                {
                    recflag = 1;
                    // The command is sent before the caption changes, so if the send throws, the
                    // UI update is skipped and the catch closes the form.
                    MenuForm.ClickBtnCmd(24651, recflag, serialPort1);
                    this.Invoke(new EventHandler(delegate
                    {
                        //语言不同相应不同显示
                        if (MenuForm.CHINESEorENGLISH == 0)
                            this.REC.Text = "录制中";
                        else
                            this.REC.Text = "Recing";
                        //录制时锁定不可用
                        this.clockwise12.Enabled = false;//录制的时候，按键按钮失效
                        // The orientation buttons are disabled while recording and enabled again
                        // when it stops.
                        this.clockwise3.Enabled = false;
                        this.anticlockwise12.Enabled = false;
                        this.anticlockwise3.Enabled = false;
                    }));//上面相当于处理，合到界面上
                }
                else
                {
                    recflag = 0;
                    MenuForm.ClickBtnCmd(24651, recflag, serialPort1);
                    this.Invoke(new EventHandler(delegate
                    {
                        if (MenuForm.CHINESEorENGLISH == 0)
                            this.REC.Text = "未录制";
                        else
                            this.REC.Text = "Rec";
                        //不录制的时候，按键生效
                        this.clockwise12.Enabled = true;
                        this.clockwise3.Enabled = true;
                        this.anticlockwise12.Enabled = true;
                        this.anticlockwise3.Enabled = true;
                    }));
                }
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                Dispose();
            }
        }

        /// <summary>
        /// Only the button that becomes checked acts, because unchecking the previous button also
        /// raises CheckedChanged. This button sends option 0 with command 20992, sets clkwise 0,
        /// and labels 0° at 12 o'clock, rising through 9, 6 and 3 o'clock.
        /// </summary>
        private void clockwise12_CheckedChanged(object sender, EventArgs e)
        {
            if(clockwise12.Checked==true)
            {
                MenuForm.ClickBtnCmd(20992, 0, serialPort1);
                clkwise=0;
                this._12clocklabel.Text = "0°";
                this._12and3clocklabel.Text = "315°";
                this._3clocklabel.Text = "270°";
                this._3and6clocklabel.Text = "225°";
                this._6clocklabel.Text = "180°";
                this._6and9clocklabel.Text = "135°";
                this._9clocklabel.Text = "90°";
                this._9and12clocklabel.Text = "45°";
            }

        }

        /// <summary>
        /// This button sends option 1, while clkwise becomes 3, the same code a settings frame uses
        /// for this button. The labels read 0° at 12 o'clock, rising through 3, 6 and 9 o'clock.
        /// </summary>
        private void anticlockwise12_CheckedChanged(object sender, EventArgs e)
        {
            if(anticlockwise12.Checked==true)
            {
                MenuForm.ClickBtnCmd(20992, 1, serialPort1);
                clkwise=3;
                this._12clocklabel.Text = "0°";
                this._12and3clocklabel.Text = "45°";
                this._3clocklabel.Text = "90°";
                this._3and6clocklabel.Text = "135°";
                this._6clocklabel.Text = "180°";
                this._6and9clocklabel.Text = "225°";
                this._9clocklabel.Text = "270°";
                this._9and12clocklabel.Text = "315°";
            }


        }

        /// <summary>
        /// This button sends option 2 and sets clkwise 1. The labels put 0° at 3 o'clock and 90° at
        /// 12 o'clock.
        /// </summary>
        private void clockwise3_CheckedChanged(object sender, EventArgs e)
        {
            if(clockwise3.Checked==true)
            {
                MenuForm.ClickBtnCmd(20992, 2, serialPort1);
                clkwise=1;
                this._12clocklabel.Text = "90°";
                this._12and3clocklabel.Text = "45°";
                this._3clocklabel.Text = "0°";
                this._3and6clocklabel.Text = "315°";
                this._6clocklabel.Text = "270°";
                this._6and9clocklabel.Text = "225°";
                this._9clocklabel.Text = "180°";
                this._9and12clocklabel.Text = "135°";                
            }

        }

        /// <summary>
        /// This button sends option 3 and sets clkwise 2. The labels put 0° at 3 o'clock and 90° at
        /// 6 o'clock.
        /// </summary>
        private void anticlockwise3_CheckedChanged(object sender, EventArgs e)
        {
            if(anticlockwise3.Checked==true)
            {
                MenuForm.ClickBtnCmd(20992, 3, serialPort1);
                clkwise=2;
                this._12clocklabel.Text = "270°";
                this._12and3clocklabel.Text = "315°";
                this._3clocklabel.Text = "0°";
                this._3and6clocklabel.Text = "45°";
                this._6clocklabel.Text = "90°";
                this._6and9clocklabel.Text = "135°";
                this._9clocklabel.Text = "180°";
                this._9and12clocklabel.Text = "225°";
            }
        }

    }
}
