/*
 * Shows live single-channel readings from a serial-connected device and sends it channel-select
 * and record commands. The constructor opens serialPort1, starts a 2500 ms connection check and
 * fills the localized texts. serialPort1_DataReceived then builds frames from incoming bytes on a
 * worker thread in Com_dataframe and checks each with CRC_8.CRC8. It posts decoding of a copy to
 * the UI thread, where BytesTOStruct maps the payload onto one of three explicit-layout structs
 * chosen by frame length. The fill state (Com_fillidx, framelength, bFilling) is shared between
 * that worker and ComRcvTimer_Tick, which clears a frame that does not finish in time; connection,
 * record and constructor failures, like closing, set MenuForm.MenuFormFlag and dispose the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using System.Runtime.InteropServices;

namespace DALMETRA
{
    /// <summary>
    /// 单相闪变
    /// </summary>
    public class OnePhaseSBCSForm : Form
    {
        #region 变量
        /********************************************
         * 结构体
         * *****************************************/
        [StructLayout(LayoutKind.Explicit, Size = 6)]
        public struct _6Bytes_union
        {
            /// <summary>
            /// Payload of an 11-byte frame: because BytesTOStruct copies from offset 4, frame bytes
            /// 4 to 7 land in VOLMIN and bytes 8 and 9 in Channel_1P.
            /// </summary>
            [FieldOffset(0)]
            public float VOLMIN;
            [FieldOffset(4)]
            public UInt16 Channel_1P;
        }
        /// <summary>
        /// Payload of a 7-byte frame: a 2-byte count shown in Reclabel followed by "s".
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 2)]
        public struct _2Bytes_union
        {
            [FieldOffset(0)]
            public UInt16 RecDuration;
        }
        /// <summary>
        /// Payload of a 21-byte frame: four floats at offsets 0, 4, 8 and 12, which are frame bytes
        /// 4 to 19, written to U1label, f1label, pst1label and plt1label.
        /// </summary>
        [StructLayout(LayoutKind.Explicit, Size = 16)]
        public struct _16Bytes_union
        {
            [FieldOffset(0)]
            public float VRMSONE;
            [FieldOffset(4)]
            public float f;
            [FieldOffset(8)]
            public float Pst;
            [FieldOffset(12)]
            public float Plt;
        }
        /// <summary>
        /// 数据帧长度
        /// </summary>
        public Int16 framelength;
        /// <summary>
        /// 接收缓存填充标志
        /// </summary>
        public Boolean bFilling = false;
        /// <summary>
        /// 接收数据缓存索引
        /// </summary>
        public Int16 Com_fillidx = 0;
        /// <summary>
        /// 数据帧缓存
        /// </summary>
        public Byte[] Com_dataframe = new byte[1024];
        /// <summary>
        /// 加载电压阈值，默认2V。
        /// </summary>
        public Double ADE9000_VOLMIN = 2;
        /// <summary>
        /// 加载第一次标志
        /// </summary>
        public Boolean first = false;
        /// <summary>
        /// 录制标志
        /// </summary>
        public Byte recflag = 0;
        /// <summary>
        /// 通道切换
        /// </summary>
        public UInt16 channel = 99;

        /// <summary>
        /// Passed to serialPort1 and both timers when they are created in InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label plt1label;
        private System.Windows.Forms.Label pltlabel;
        private System.Windows.Forms.Label pst1label;
        private System.Windows.Forms.Label pstlabel;
        private System.Windows.Forms.Label f1label;
        private System.Windows.Forms.Label flabel;
        private System.Windows.Forms.Label U1label;
        private System.Windows.Forms.Label Ulabel;
        private System.Windows.Forms.Label APhaselabel;
        /// <summary>
        /// Items are added in the constructor in the display language; their index order 0 to 2 is
        /// the channel number sent to the device and received in Channel_1P.
        /// </summary>
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label Reclabel;
        private System.Windows.Forms.Button REC;
        /// <summary>
        /// Opened in the constructor with MenuForm.ComStr; all reads happen in
        /// serialPort1_DataReceived and all writes go through MenuForm command helpers.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        /// <summary>
        /// Restarted on each header byte and stopped when a frame completes; if it ticks first, the
        /// partial frame is discarded.
        /// </summary>
        private System.Windows.Forms.Timer ComRcvTimer;
        /// <summary>
        /// Sends MenuForm.TestConnectCmd every 2500 ms; stopped on close or on any send failure.
        /// </summary>
        private System.Windows.Forms.Timer ConnectTimer;
        #endregion
        #region 方法
        /// <summary>
        /// 结构体转换byte数组
        /// </summary>
        /// <param name="bytes"></param>
        /// <param name="type"></param>
        /// <param name="offset"></param>
        /// <returns></returns>
        public static Object BytesTOStruct(byte[] bytes, Type type,int offset)
        {
            // Marshals size bytes starting at offset into a boxed struct through a temporary
            // unmanaged buffer, freed before returning. Null is returned only when the struct is
            // larger than the whole array; callers here pass a 1024-byte copy, so with offset 4
            // and the 16-byte struct, bytes 4 to 19 are read.
            int size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }
            else
            {
                IntPtr structPtr = Marshal.AllocHGlobal(size);
                Marshal.Copy(bytes, offset, structPtr, size);
                object obj = Marshal.PtrToStructure(structPtr, type);
                Marshal.FreeHGlobal(structPtr);
                return obj;
            }
        }
        /// <summary>
        /// 接收超时定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            // Fires only when a frame started but did not complete within the interval; resetting
            // all three fill fields makes the parser wait for a new 0xFC byte.
            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;
            ComRcvTimer.Stop();
            ComRcvTimer.Enabled = false;
        }
        /// <summary>
        /// 检查连接定时器
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            // A failed test command is taken as a lost link: the port is closed, error and menu
            // flags are set on MenuForm, and the form is disposed.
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
        /// 串口接收数据
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            // Byte-by-byte state machine. The header is 0xFC followed by (byte)(0xFC >> 8), which
            // is 0x00; any other byte while not filling resets the index. After the header, bytes
            // 2 and 3 give the total frame length little-endian, so 0x15 0x00 gives 21.
            int n = serialPort1.BytesToRead;
            byte Com_enctdta;
            byte ckdta;
            UInt16 Com_dataheader = 0xFC;
            try
            {
                for (int i = 0; i < n; i++)
                {
                    if (!serialPort1.IsOpen)//防止死机
                        continue;
                    Com_enctdta = (byte)serialPort1.ReadByte();
                    if (bFilling == false)
                    {
                        // The first header byte counts only at index 0; the receive timer is
                        // restarted through PostToUi because a System.Windows.Forms.Timer belongs
                        // to the UI thread.
                        if ((Com_enctdta == (byte)Com_dataheader) && (Com_fillidx == 0))
                        {
                            Com_dataframe[Com_fillidx++] = Com_enctdta;
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if ((Com_enctdta == (byte)(Com_dataheader >> 8)) && (Com_fillidx == 1))
                        {
                            // The second header byte counts only directly after the first; from
                            // here every byte is stored until the declared length is reached.
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = Com_enctdta;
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
                        Com_dataframe[Com_fillidx] = Com_enctdta;
                        Com_fillidx++;
                        // framelength stays 0 until the fourth byte is stored, so the length check
                        // below cannot match earlier.
                        if (Com_fillidx == 4)
                            framelength = (short)(Com_dataframe[2] + (Com_dataframe[3] << 8));
                        // The declared length counts header, payload and CRC byte. A length below
                        // 4 or above 1024 never matches, so those bytes are dropped by the receive
                        // timer or by the catch when the write runs past Com_dataframe.
                        if (framelength == Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // CRC8 run over the whole frame including its trailing check byte
                            // gives 0 for a valid frame; a frame with any other result is
                            // discarded silently.
                            ckdta = DALMETRA.CRC_8.CRC8(Com_dataframe, framelength);
                            if (ckdta == 0)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                // The frame type is chosen by length alone: 4 header bytes plus
                                // payload plus 1 CRC byte, so 11 = 4+6+1 for _6Bytes_union, 7 =
                                // 4+2+1 for _2Bytes_union and 21 = 4+16+1 for _16Bytes_union;
                                // other valid lengths are ignored.
                                switch (framelength)
                                {
                                    case 11:
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            Object OnePhase_transformValue = BytesTOStruct(frame, typeof(_6Bytes_union),4);
                                            _6Bytes_union OnePhase_transformToStrings = (_6Bytes_union)OnePhase_transformValue;
                                            // The threshold and channel stored here apply to later
                                            // 21-byte frames and stay at 2 and 99 until the first
                                            // such frame arrives.
                                            ADE9000_VOLMIN = OnePhase_transformToStrings.VOLMIN;
                                            channel = OnePhase_transformToStrings.Channel_1P;
                                            // Only codes 0 to 2 map to a combo box text; any other
                                            // code leaves the text unchanged while channel still
                                            // takes the new value.
                                            switch(OnePhase_transformToStrings.Channel_1P)
                                            {
                                                case 0:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        comboBox1.Text = "通道1";
                                                    else
                                                        comboBox1.Text = "CH1";
                                                    break;
                                                case 1:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        comboBox1.Text = "通道2";
                                                    else
                                                        comboBox1.Text = "CH2";
                                                    break;
                                                case 2:
                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                        comboBox1.Text = "通道3";
                                                    else
                                                        comboBox1.Text = "CH3";
                                                    break;
                                            }
                                        }));
                                        break;
                                    case 7:
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {  
                                            Object OnePhase_RecDuratinValue = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                            _2Bytes_union OnePhase_RecDuratin = (_2Bytes_union)OnePhase_RecDuratinValue;
                                            Reclabel.Text = OnePhase_RecDuratin.RecDuration.ToString() + "s";
                                        }));
                                        break;
                                    case 21:
                                        MenuForm.PostToUi(this, new EventHandler(delegate
                                        {
                                            Object OnePhase_valueFormsg = BytesTOStruct(frame,typeof(_16Bytes_union),4);
                                            _16Bytes_union transformToStrings = (_16Bytes_union)OnePhase_valueFormsg;
                                            // At or below the voltage threshold the frequency
                                            // label is blanked instead of showing a reading;
                                            // voltage, Pst and Plt are always written through
                                            // MenuForm.overloadingResetData.ResetData.
                                            if (transformToStrings.VRMSONE <= ADE9000_VOLMIN)
                                                f1label.Text = "";
                                            else
                                                MenuForm.overloadingResetData.ResetData(f1label, transformToStrings.f, (byte)9);
                                            MenuForm.overloadingResetData.ResetData(U1label, transformToStrings.VRMSONE, (byte)1);
                                            MenuForm.overloadingResetData.ResetData(pst1label, transformToStrings.Pst, (byte)8);
                                            MenuForm.overloadingResetData.ResetData(plt1label, transformToStrings.Plt, (byte)8);
                                        }));
                                        break;
                                    default:
                                        break;
                                }
                            }
                            // Reset after every completed frame, valid or not, so the next byte is
                            // treated as a possible header.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }
                }
            }
            catch (Exception)
            {

                // Any exception while reading, such as a closed port or an index past the buffer,
                // drops the partial frame, and the remaining bytes of this event are not read
                // here.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }
        /// <summary>
        /// 点击窗口右上角的X触发
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnePhaseSBCSForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // This handler already runs on the UI thread, so Invoke executes the delegate
            // synchronously. Closing is never cancelled; a failed back command only sets
            // ChildFormErrorFlag before the timer is stopped and the form disposed.
            this.Invoke(new EventHandler(delegate
            {
                try
                {
                    MenuForm.BackCmd(serialPort1);
                }
                catch(Exception)
                {
                    MenuForm.ChildFormErrorFlag = true;
                }
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }));           
        }
        #endregion
        /// <summary>
        /// 构造函数
        /// </summary>
        public OnePhaseSBCSForm()
        {
            // Setup happens only when the port is not yet open. A failure of Open is not caught
            // here and leaves the constructor; failures after opening set the MenuForm flags and
            // dispose the form.
            InitializeComponent();
            if(!serialPort1.IsOpen)//防止死机
            {
                serialPort1.PortName = MenuForm.ComStr;
                serialPort1.Open();
                if(serialPort1.IsOpen)
                {
                    try
                    {
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        if(MenuForm.CHINESEorENGLISH == 0)
                        {
                            this.Text = "单相闪变测试";
                            comboBox1.Items.Add("通道1");
                            comboBox1.Items.Add("通道2");
                            comboBox1.Items.Add("通道3");
                            REC.Text = "未录制";
                            APhaselabel.Text = "基波";
                        }
                        else
                        {
                            this.Text = "Single-phase Flicker Test";
                            comboBox1.Items.Add("CH1");
                            comboBox1.Items.Add("CH2");
                            comboBox1.Items.Add("CH3");
                            REC.Text = "Rec";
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
        /// 选择通道
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Sends the selected index with command code 20562, using the same 0 to 2 numbering
            // that 11-byte frames carry in Channel_1P.
            MenuForm.ClickBtnCmd(20562, (byte)comboBox1.SelectedIndex, serialPort1);
        }
        /// <summary>
        /// 按下录制按钮
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void REC_Click(object sender, EventArgs e)
        {
            // recflag toggles between 0 and 1, and the new value is sent with command code 24651
            // before the button text changes; the channel combo box stays disabled while recflag
            // is 1. A send failure skips the text update and takes the same teardown path as
            // ConnectTimer_Tick.
            try
            {
                if (recflag == 0)
                {
                    recflag = 1;
                    MenuForm.ClickBtnCmd(24651, recflag, serialPort1);
                    this.Invoke(new EventHandler(delegate
                    {
                        if (MenuForm.CHINESEorENGLISH == 0)
                            REC.Text = "录制中";
                        else
                            REC.Text = "Recing";
                        comboBox1.Enabled = false;
                    }));
                }
                else
                {
                    recflag = 0;
                    MenuForm.ClickBtnCmd(24651, recflag, serialPort1);
                    this.Invoke(new EventHandler(delegate
                    {
                        if (MenuForm.CHINESEorENGLISH == 0)
                            REC.Text = "未录制";
                        else
                            REC.Text = "Rec";
                        comboBox1.Enabled = true;
                    }));
                }
            }
            catch(Exception ex)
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
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Disposing components also disposes serialPort1 and both timers it holds.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds controls and components: the port runs at 115200 baud with a 200 ms write
        /// timeout, and ComRcvTimer gets no Interval here, so it uses the WinForms Timer default.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.plt1label = new System.Windows.Forms.Label();
            this.pltlabel = new System.Windows.Forms.Label();
            this.pst1label = new System.Windows.Forms.Label();
            this.pstlabel = new System.Windows.Forms.Label();
            this.f1label = new System.Windows.Forms.Label();
            this.flabel = new System.Windows.Forms.Label();
            this.U1label = new System.Windows.Forms.Label();
            this.Ulabel = new System.Windows.Forms.Label();
            this.APhaselabel = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.Reclabel = new System.Windows.Forms.Label();
            this.REC = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // plt1label
            // 
            this.plt1label.AutoSize = true;
            this.plt1label.Location = new System.Drawing.Point(122, 191);
            this.plt1label.Name = "plt1label";
            this.plt1label.Size = new System.Drawing.Size(11, 12);
            this.plt1label.TabIndex = 163;
            this.plt1label.Text = "0";
            this.plt1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pltlabel
            // 
            this.pltlabel.AutoSize = true;
            this.pltlabel.Location = new System.Drawing.Point(30, 191);
            this.pltlabel.Name = "pltlabel";
            this.pltlabel.Size = new System.Drawing.Size(23, 12);
            this.pltlabel.TabIndex = 162;
            this.pltlabel.Text = "Plt";
            // 
            // pst1label
            // 
            this.pst1label.AutoSize = true;
            this.pst1label.Location = new System.Drawing.Point(122, 145);
            this.pst1label.Name = "pst1label";
            this.pst1label.Size = new System.Drawing.Size(11, 12);
            this.pst1label.TabIndex = 161;
            this.pst1label.Text = "0";
            this.pst1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pstlabel
            // 
            this.pstlabel.AutoSize = true;
            this.pstlabel.Location = new System.Drawing.Point(30, 145);
            this.pstlabel.Name = "pstlabel";
            this.pstlabel.Size = new System.Drawing.Size(23, 12);
            this.pstlabel.TabIndex = 160;
            this.pstlabel.Text = "Pst";
            // 
            // f1label
            // 
            this.f1label.AutoSize = true;
            this.f1label.Location = new System.Drawing.Point(122, 99);
            this.f1label.Name = "f1label";
            this.f1label.Size = new System.Drawing.Size(11, 12);
            this.f1label.TabIndex = 159;
            this.f1label.Text = "0";
            this.f1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flabel
            // 
            this.flabel.AutoSize = true;
            this.flabel.Location = new System.Drawing.Point(17, 99);
            this.flabel.Name = "flabel";
            this.flabel.Size = new System.Drawing.Size(53, 12);
            this.flabel.TabIndex = 158;
            this.flabel.Text = "freqency";
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.Location = new System.Drawing.Point(122, 55);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(11, 12);
            this.U1label.TabIndex = 157;
            this.U1label.Text = "0";
            this.U1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ulabel
            // 
            this.Ulabel.AutoSize = true;
            this.Ulabel.Location = new System.Drawing.Point(36, 55);
            this.Ulabel.Name = "Ulabel";
            this.Ulabel.Size = new System.Drawing.Size(11, 12);
            this.Ulabel.TabIndex = 156;
            this.Ulabel.Text = "U";
            // 
            // APhaselabel
            // 
            this.APhaselabel.AutoSize = true;
            this.APhaselabel.Location = new System.Drawing.Point(123, 9);
            this.APhaselabel.Name = "APhaselabel";
            this.APhaselabel.Size = new System.Drawing.Size(23, 12);
            this.APhaselabel.TabIndex = 155;
            this.APhaselabel.Text = "err";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(3, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(67, 20);
            this.comboBox1.TabIndex = 315;
            this.comboBox1.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // Reclabel
            // 
            this.Reclabel.AutoSize = true;
            this.Reclabel.Location = new System.Drawing.Point(198, 19);
            this.Reclabel.Name = "Reclabel";
            this.Reclabel.Size = new System.Drawing.Size(17, 12);
            this.Reclabel.TabIndex = 317;
            this.Reclabel.Text = "0s";
            // 
            // REC
            // 
            this.REC.BackColor = System.Drawing.Color.White;
            this.REC.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.REC.FlatAppearance.BorderSize = 2;
            this.REC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.REC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.REC.Location = new System.Drawing.Point(221, 12);
            this.REC.Name = "REC";
            this.REC.Size = new System.Drawing.Size(55, 26);
            this.REC.TabIndex = 316;
            this.REC.UseVisualStyleBackColor = false;
            this.REC.Click += new System.EventHandler(this.REC_Click);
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
            // OnePhaseSBCSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(355, 234);
            this.Controls.Add(this.Reclabel);
            this.Controls.Add(this.REC);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.plt1label);
            this.Controls.Add(this.pltlabel);
            this.Controls.Add(this.pst1label);
            this.Controls.Add(this.pstlabel);
            this.Controls.Add(this.f1label);
            this.Controls.Add(this.flabel);
            this.Controls.Add(this.U1label);
            this.Controls.Add(this.Ulabel);
            this.Controls.Add(this.APhaselabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "OnePhaseSBCSForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnePhaseSBCSForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
