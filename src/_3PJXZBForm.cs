/*
 * Reads three-phase measurement frames from a serial device and, for each phase, draws a coloured
 * vertical line when that phase's voltage, current and angle fit the window for the current wiring
 * type. The constructor opens the port named by MenuForm.ComStr and starts ConnectTimer. Any
 * failure there sets MenuForm's flags and disposes the form. serialPort1_DataReceived builds
 * frames byte by byte in Com_dataframe, and ComRcvTimer_Tick shares the Com_fillidx, framelength
 * and bFilling state with it. Checked frames go to the UI thread through MenuForm.PostToUi. A
 * 14-byte frame sets the thresholds and wiring type, and later 41-byte frames are judged against
 * them.
 */
using System;
using System.Runtime.InteropServices;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;

namespace DALMETRA
{
    public class _3PJXZBForm : Form
    {
        /// <summary>
        /// Total frame length, header included, taken from bytes 2 and 3 once four bytes are in. It
        /// stays 0 until then, so the end-of-frame test cannot match early.
        /// </summary>
        public short framelength;

        /// <summary>
        /// Payload of a 41-byte frame, read from byte 4: three inline arrays of three floats each
        /// (36 bytes), in the order V, I_ma, angles. Index 0, 1 and 2 is the phase drawn at x = 10,
        /// 80 and 150.
        /// </summary>
        public struct _36Bytes_union
        {
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public float[] V;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public float[] I_ma;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public float[] angles;
        }

        /// <summary>
        /// Payload of a 14-byte frame, read from byte 4 in field order. It holds the voltage and
        /// current thresholds and the wiring type byte that choose how later 41-byte frames are
        /// drawn.
        /// </summary>
        public struct _9Bytes_union
        {
            public float VOLMIN;
            public float CURMIN;
            public byte WCType;

        }

        private Label I3label;
        private Label I2label;
        private Label I1label;
        private Label U3label;
        private Label U2label;
        private Label U1label;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private PictureBox pictureBox1;

        public _3PJXZBForm()
        {
            InitializeComponent();
            // If the port cannot be opened, the form disposes itself inside its own constructor.
            // MenuForm learns of this only through ChildFormErrorFlag and MenuFormFlag.
            if (this.serialPort1.IsOpen == false)    //启动后判断端口是否开启，如果没有开启则执行如下
            {
                this.serialPort1.PortName = MenuForm.ComStr;
                try
                {
                    this.serialPort1.Open();
                }
                catch (Exception)
                {
                    MenuForm.ChildFormErrorFlag = true;
                    MenuForm.MenuFormFlag = true;
                    this.Dispose();
                    return;
                }
                if (this.serialPort1.IsOpen == true)    //启动后判断端口是否开启，如果开启执行如下
                {
                    try
                    {
                        // Bytes left from an earlier session are dropped, so the parser starts at
                        // a frame header and not in the middle of one.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();          //清空串口

                        // From here on, MenuForm.TestConnectCmd is sent every 2500 ms (the
                        // designer sets the Interval) for as long as the form lives.
                        this.ConnectTimer.Enabled = true;
                        this.ConnectTimer.Start();
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {

                            this.Text = "识别接线组别";
                        }
                        else
                        {
                            this.Text = "Wiring Connection Groups Identification";
                        }
                    }
                    catch (Exception ex1)
                    {
                        MenuForm.ChildFormErrorFlag = true;
                        this.ConnectTimer.Stop();
                        this.ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        this.Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// True once both header bytes are matched. The bytes that follow are then stored without
        /// any header check.
        /// </summary>
        public bool bFilling = false; //正在填充缓存区
        /// <summary>
        /// Next write position in Com_dataframe. It is written on the serial worker thread and
        /// reset there and in ComRcvTimer_Tick on the UI thread.
        /// </summary>
        public short Com_fillidx = 0;
        /// <summary>
        /// A frame whose length field is below 4 never matches the end test. Filling then runs past
        /// index 1023, and the exception handler resets the parser.
        /// </summary>
        public Byte[] Com_dataframe = new Byte[1024];
        /// <summary>
        /// Defaults used until a 14-byte frame supplies the thresholds. A phase is drawn only when
        /// its V is strictly above VOLMIN and its I_ma strictly above CURMIN.
        /// </summary>
        public Double ADE9000_VOLMIN = 2;
        public Double ADE9000_CURMIN = 8;
        public Boolean first = false;
        /// <summary>
        /// Starts at 0x42, which matches none of the drawing cases. Until a 14-byte frame arrives,
        /// 41-byte frames only clear the picture.
        /// </summary>
        public Byte tmpType = 0x42;//接线类型

        private System.ComponentModel.IContainer components;

        /// <summary>
        /// Drops a half-built frame. The timer is restarted only when each header byte arrives, so
        /// at the default 100 ms Interval the whole frame must finish within that time.
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e)     //串口接收定时器
        {
            this.Com_fillidx = 0;
            this.framelength = 0;
            this.bFilling = false;
            this.ComRcvTimer.Stop();
            this.ComRcvTimer.Enabled = false;
        }

        /// <summary>
        /// If sending the keep-alive command throws, the port is closed and the form is torn down
        /// in the same way as a failed open.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)   //通讯超时定时器
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception ex1)
            {
                Console.WriteLine(ex1.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }

        }

        /// <summary>
        /// Returns null only when the struct is larger than the whole array. Callers unbox the
        /// result right away, so a null there would throw.
        /// </summary>
        public static object BytesTOStruct(Byte[] bytes, Type type, int offset) //串口转换结构体
        {
            int size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }
            // The struct is copied into unmanaged memory, since PtrToStructure needs a pointer.
            // The block is freed as soon as the managed copy exists.
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, offset, structPtr, size);
            object obj = Marshal.PtrToStructure(structPtr, type);
            Marshal.FreeHGlobal(structPtr);
            return obj;
        }

        private void _3PJXZBForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // FormClosing already runs on the UI thread, so BackToMenu runs at once, before the form goes
            // away.
            this.Invoke(new EventHandler(BackToMenu));

        }

        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // Only bytes already buffered when the event fires are read here. Later bytes raise
            // another event, and parser state carries over between events.
            int num = this.serialPort1.BytesToRead;
            Byte rcvdat = 0, tmpbyte;
            // Header bytes to match. The first byte must equal the low byte of an entry. The
            // second must equal that entry shifted right by 8, which is 0 for both of these
            // values.
            ushort[] synbyte = new ushort[2] { 0x8B, 0x95 };
            try
            {
                for (int i = 0; i < num; i++)
                {
                    // If the port closes partway through, the rest of the counted bytes are
                    // skipped without reading.
                    if (!this.serialPort1.IsOpen == true)
                        continue;
                    rcvdat = (byte)this.serialPort1.ReadByte();

                    if (this.bFilling == false)//还未开始正式接收帧数据
                    {
                        for (int j = 0; j < 2; j++)
                        {
                            // A first byte that matches neither entry resets Com_fillidx, so the
                            // search waits for a new first header byte.
                            if (rcvdat == (byte)synbyte[j] && (this.Com_fillidx == 0))
                            {
                                this.Com_dataframe[this.Com_fillidx++] = (byte)rcvdat;
                                // Timers must be started on the UI thread, so the restart is
                                // posted there instead of being done on this worker thread.
                                MenuForm.PostToUi(this, delegate
                                {
                                    this.ComRcvTimer.Enabled = true;
                                    this.ComRcvTimer.Stop();
                                    this.ComRcvTimer.Start();
                                });
                                break;
                            }
                            else if (rcvdat == (byte)(synbyte[j] >> 8) && this.Com_fillidx == 1)
                            {
                                this.bFilling = true;
                                this.Com_dataframe[this.Com_fillidx++] = (byte)rcvdat;
                                //此时有两个帧头字节
                                MenuForm.PostToUi(this, delegate
                                {
                                    this.ComRcvTimer.Enabled = true;
                                    this.ComRcvTimer.Stop();
                                    this.ComRcvTimer.Start();
                                });
                                break;
                            }
                            else this.Com_fillidx = 0;
                        }//判断两个帧头
                    }
                    //开始正式接收帧数据
                    else
                    {
                        this.Com_dataframe[this.Com_fillidx] = (byte)rcvdat;
                        Com_fillidx++;
                        // Example: after the header, bytes 0x29 and 0x00 give 0x29 | 0x00 << 8 =
                        // 41. The frame then ends when Com_fillidx reaches 41.
                        if (this.Com_fillidx == 4)
                            this.framelength = (short)(this.Com_dataframe[2] | (this.Com_dataframe[3] << 8));
                        if (this.framelength == this.Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            // The CRC runs over all framelength bytes, and a frame is accepted
                            // only when the result is 0. Frames that fail are discarded, and the
                            // parser resets below.
                            tmpbyte = CRC_8.CRC8(this.Com_dataframe, this.framelength);
                            if (tmpbyte == 0x00)
                            {
                                // The 1024-byte clone lets the posted delegate read this frame
                                // after the shared buffer is reset and refilled.
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                switch (this.framelength)
                                {
                                    // 14 bytes: a 4-byte header, then the 9 payload bytes.
                                    case 14:
                                        {
                                            // DataReceived runs on a worker thread.
                                            // MenuForm.PostToUi runs the delegate on the UI thread
                                            // without waiting, so the delegate reads its own copy
                                            // of the frame while Com_dataframe takes the next one.
                                            MenuForm.PostToUi(this, new EventHandler((a, b) =>
                                            {
                                                object obj = BytesTOStruct(frame, typeof(_9Bytes_union), 4);
                                                _9Bytes_union myStruct = (_9Bytes_union)obj;
                                                ADE9000_VOLMIN = myStruct.VOLMIN;
                                                ADE9000_CURMIN = myStruct.CURMIN;
                                                tmpType = myStruct.WCType;
                                            }
                                            )
                                            );
                                            break;
                                        }
                                    // 41 bytes: a 4-byte header, the 36-byte payload, then one
                                    // more byte.
                                    case 41:
                                        {
                                            MenuForm.PostToUi(this, new EventHandler((a, b) =>
                                            {
                                                object obj = BytesTOStruct(frame, typeof(_36Bytes_union), 4);
                                                _36Bytes_union myStruct = (_36Bytes_union)obj;
                                                System.Drawing.Pen Ipen1 = new Pen(Color.Yellow, 1);
                                                System.Drawing.Pen Ipen2 = new Pen(Color.Lime, 1);
                                                System.Drawing.Pen Ipen3 = new Pen(Color.Red, 1);
                                                // The picture is drawn straight onto the control,
                                                // not into a stored image, so only the latest frame
                                                // shows and a repaint can erase it.
                                                Graphics graphics = pictureBox1.CreateGraphics();
                                                graphics.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                                                //清除填充矩形，使原有的图像不显示
                                                graphics.Clear(Color.DarkGoldenrod);
                                                switch (tmpType)
                                                {
                                                    // Phases pass here when the angle lies within 10
                                                    // degrees of 0, on either side of the wrap (below 10
                                                    // or above 350).
                                                    case 0x02:
                                                        if (myStruct.V[0] > ADE9000_VOLMIN && myStruct.I_ma[0] > ADE9000_CURMIN && ((myStruct.angles[0] < 10) || (myStruct.angles[0] > 350)))
                                                            graphics.DrawLine(Ipen1, 10, 20, 10, 128); //画第一根矢量                                     
                                                        if (myStruct.V[1] > ADE9000_VOLMIN && (myStruct.I_ma[1] > ADE9000_CURMIN) && ((myStruct.angles[1] < 10) || (myStruct.angles[1] > 350)))
                                                            graphics.DrawLine(Ipen2, 80, 20, 80, 128);
                                                        if (myStruct.V[2] > ADE9000_VOLMIN && (myStruct.I_ma[2] > ADE9000_CURMIN) && ((myStruct.angles[2] < 10) || (myStruct.angles[2] > 350)))
                                                            graphics.DrawLine(Ipen3, 150, 20, 150, 128);
                                                        break;
                                                    case 0x03:
                                                        if (myStruct.V[0] > ADE9000_VOLMIN && myStruct.I_ma[0] > ADE9000_CURMIN && (myStruct.angles[0] < 40 && myStruct.angles[0] > 20))
                                                            graphics.DrawLine(Ipen1, 10, 20, 10, 128); //画第一根矢量    
                                                        if (myStruct.V[1] > ADE9000_VOLMIN && (myStruct.I_ma[1] > ADE9000_CURMIN) && (myStruct.angles[1] < 100 && myStruct.angles[1] > 80))
                                                        { }
                                                        if (myStruct.V[2] > ADE9000_VOLMIN && (myStruct.I_ma[2] > ADE9000_CURMIN) && (myStruct.angles[2] < 340 && myStruct.angles[2] > 320))
                                                            graphics.DrawLine(Ipen3, 150, 20, 150, 128);
                                                        break;
                                                    case 0x04:
                                                        if (myStruct.V[0] > ADE9000_VOLMIN && myStruct.I_ma[0] > ADE9000_CURMIN && (myStruct.angles[0] < 40 && myStruct.angles[0] > 20))
                                                            graphics.DrawLine(Ipen1, 10, 20, 10, 128); //画第一根矢量    
                                                        if (myStruct.V[1] > ADE9000_VOLMIN && (myStruct.I_ma[1] > ADE9000_CURMIN) && (myStruct.angles[1] < 100 && myStruct.angles[1] > 80))
                                                            graphics.DrawLine(Ipen2, 80, 20, 80, 128);
                                                        if (myStruct.V[2] > ADE9000_VOLMIN && (myStruct.I_ma[2] > ADE9000_CURMIN) && (myStruct.angles[2] < 340 && myStruct.angles[2] > 320))
                                                            graphics.DrawLine(Ipen3, 150, 20, 150, 128);
                                                        break;
                                                    default:
                                                        break;
                                                }


                                            }
                                            )
                                            );
                                            break;
                                        }
                                }
                            }
                            // Resets the parser whether the CRC passed or not, and for any frame
                            // length. Frames of other lengths are dropped here without notice.
                            this.Com_fillidx = 0;
                            this.framelength = 0;
                            this.bFilling = false;
                        }

                    }
                }
            }
            catch (Exception ex1)
            {
                // On any exception the frame in progress is dropped. Parsing restarts at the next
                // header byte.
                this.Com_fillidx = 0;
                this.framelength = 0;
                this.bFilling = false;
            }
        }


        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // components holds serialPort1 and both timers. Disposing it releases the port as
            // well, which is how BackToMenu and the error paths free it.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要使用代码编辑器修改
        /// 此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.I3label = new System.Windows.Forms.Label();
            this.I2label = new System.Windows.Forms.Label();
            this.I1label = new System.Windows.Forms.Label();
            this.U3label = new System.Windows.Forms.Label();
            this.U2label = new System.Windows.Forms.Label();
            this.U1label = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // I3label
            // 
            this.I3label.AutoSize = true;
            this.I3label.BackColor = System.Drawing.Color.Black;
            this.I3label.ForeColor = System.Drawing.Color.Red;
            this.I3label.Location = new System.Drawing.Point(164, 21);
            this.I3label.Name = "I3label";
            this.I3label.Size = new System.Drawing.Size(23, 12);
            this.I3label.TabIndex = 237;
            this.I3label.Text = "IⅢ";
            this.I3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2label
            // 
            this.I2label.AutoSize = true;
            this.I2label.BackColor = System.Drawing.Color.Black;
            this.I2label.ForeColor = System.Drawing.Color.Lime;
            this.I2label.Location = new System.Drawing.Point(92, 21);
            this.I2label.Name = "I2label";
            this.I2label.Size = new System.Drawing.Size(23, 12);
            this.I2label.TabIndex = 236;
            this.I2label.Text = "IⅡ";
            this.I2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1label
            // 
            this.I1label.AutoSize = true;
            this.I1label.BackColor = System.Drawing.Color.Black;
            this.I1label.ForeColor = System.Drawing.Color.Yellow;
            this.I1label.Location = new System.Drawing.Point(20, 21);
            this.I1label.Name = "I1label";
            this.I1label.Size = new System.Drawing.Size(23, 12);
            this.I1label.TabIndex = 235;
            this.I1label.Text = "IⅠ";
            this.I1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U3label
            // 
            this.U3label.AutoSize = true;
            this.U3label.BackColor = System.Drawing.Color.Black;
            this.U3label.ForeColor = System.Drawing.Color.Red;
            this.U3label.Location = new System.Drawing.Point(164, 187);
            this.U3label.Name = "U3label";
            this.U3label.Size = new System.Drawing.Size(23, 12);
            this.U3label.TabIndex = 240;
            this.U3label.Text = "UⅢ";
            this.U3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2label
            // 
            this.U2label.AutoSize = true;
            this.U2label.BackColor = System.Drawing.Color.Black;
            this.U2label.ForeColor = System.Drawing.Color.Lime;
            this.U2label.Location = new System.Drawing.Point(92, 187);
            this.U2label.Name = "U2label";
            this.U2label.Size = new System.Drawing.Size(23, 12);
            this.U2label.TabIndex = 239;
            this.U2label.Text = "UⅡ";
            this.U2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.BackColor = System.Drawing.Color.Black;
            this.U1label.ForeColor = System.Drawing.Color.Yellow;
            this.U1label.Location = new System.Drawing.Point(20, 187);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(23, 12);
            this.U1label.TabIndex = 238;
            this.U1label.Text = "UⅠ";
            this.U1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            this.pictureBox1.Location = new System.Drawing.Point(23, 36);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(160, 148);
            this.pictureBox1.TabIndex = 241;
            this.pictureBox1.TabStop = false;
            // 
            // _3PJXZBForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(407, 263);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.U3label);
            this.Controls.Add(this.U2label);
            this.Controls.Add(this.U1label);
            this.Controls.Add(this.I3label);
            this.Controls.Add(this.I2label);
            this.Controls.Add(this.I1label);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "_3PJXZBForm";
            this.Text = "err";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3PJXZBForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        /// <summary>
        /// Sends MenuForm.BackCmd before shutting down. If that send fails, only ChildFormErrorFlag
        /// is raised, and the shutdown steps still run.
        /// </summary>
        private void BackToMenu(object a, EventArgs b)    //点击退出按钮
        {
            try
            {
                MenuForm.BackCmd(serialPort1);
            }
            catch (Exception ex1)
            {
                MenuForm.ChildFormErrorFlag = true;
            }

            // The keep-alive timer is stopped before disposal, so no more test commands go out on
            // a port that is being released.
            this.ConnectTimer.Stop();
            this.ConnectTimer.Enabled = false;
            // Raising MenuFormFlag tells MenuForm that this child form is finished.
            MenuForm.MenuFormFlag = true;
            this.Dispose();
        }

    }
}
