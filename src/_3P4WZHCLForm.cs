/*
 * Shows live three-phase readings from a serial-connected meter as labels and a vector diagram,
 * and sends the user's display and recording choices back to it. The constructor opens the port
 * named by MenuForm and starts ConnectTimer, whose ticks send TestConnectCmd.
 * serialPort1_DataReceived builds frames from a two-byte header and a little-endian length, checks
 * them with CRC8, and posts decoding to the UI thread by frame length (15, 7, 115 or 65).
 * Com_dataframe, Com_fillidx, bFilling and framelength are shared by that handler and
 * ComRcvTimer_Tick, which throws away a frame that stalls. Button and radio handlers send commands
 * through MenuForm.ClickBtnCmd and update their labels directly.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DALMETRA
{
    /// <summary>
    /// Three-phase four-wire synthesis parameter form.
    /// Handles frame detection, CRC verification, vector diagram rendering, and UI updates.
    /// </summary>
    public class _3P4WZHCLForm : Form
    {
        /// <summary>
        /// Sets the receive state and thresholds before InitializeComponent runs. ADE9000_VOLMIN
        /// and ADE9000_CURMIN start at 2.0 and 8.0 and stay in force until the first 15-byte frame
        /// replaces them. clkwise starts at 0x42, outside the 0–3 codes the rest of the form
        /// writes, until a 15-byte frame or a radio button sets it.
        /// </summary>
        public _3P4WZHCLForm()
        {
            bFilling = false;
            Com_fillidx = 0;
            Com_dataframe = new byte[1024];
            ADE9000_VOLMIN = 2.0;
            ADE9000_CURMIN = 8.0;
            first = false;
            recflag = 0;
            clkwise = 0x42;
            InitializeComponent();
            // InitializeComponent has just created serialPort1 without opening it, so this branch
            // runs on every construction.
            if (!serialPort1.IsOpen)
            {
                serialPort1.PortName = MenuForm.ComStr;
                serialPort1.Open();
                if (serialPort1.IsOpen)
                {
                    try
                    {
                        // Both buffers are emptied before ConnectTimer starts, so bytes already
                        // queued by the driver never reach the frame parser.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        // ConnectTimer ticks every 2500 ms, and each tick sends
                        // MenuForm.TestConnectCmd on this port.
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        // A CHINESEorENGLISH value of 0 selects Chinese captions and any other
                        // value selects English. The REC and SEQ label texts set later use the
                        // same test.
                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            this.Text = "四线综合参数";
                            quanbutton.Text = "全波";
                            jibutton.Text = "基波";
                            REC.Text = "未录制";
                            clockwise12.Text = "顺时针12点";
                            clockwise3.Text = "顺时针3点";
                            anticlockwise12.Text = "逆时针12点";
                            anticlockwise3.Text = "逆时针3点";
                        }
                        else
                        {
                            this.Text = "Four-wire Synthesis Parameter";
                            quanbutton.Text = "T";
                            jibutton.Text = "F";
                            REC.Text = "Rec";
                            clockwise12.Text = "12 o'clock clockwise";
                            clockwise3.Text = "3 o'clock clockwise";
                            anticlockwise12.Text = "12 o'clock anticlockwise";
                            anticlockwise3.Text = "3 o'clock anticlockwise";
                        }
                    }
                    catch (Exception)
                    {
                        // Dispose disposes components, which holds serialPort1 and both timers, so
                        // the port opened above goes with the form.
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
        /// Decode a struct from a byte buffer with offset (marshal unmanaged memory copy).
        /// </summary>
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            // Marshal.SizeOf gives the unmanaged size of the type, including any padding. The
            // method returns null only when that size exceeds the whole array, because offset is
            // not part of the test. Every call in this form passes a 1024-byte clone with offset
            // 4, so the copy stays inside the array.
            int size = Marshal.SizeOf(type);
            if (size > bytes.Length) return null;
            // PtrToStructure reads from a pointer, so the bytes go through a temporary unmanaged
            // block, which is freed once the struct has been built.
            IntPtr buffer = Marshal.AllocHGlobal(size);
            Marshal.Copy(bytes, offset, buffer, size);
            object objStructure = Marshal.PtrToStructure(buffer, type);
            Marshal.FreeHGlobal(buffer);
            return objStructure;
        }

        #region Designer-style initialization
        /// <summary>
        /// Creates, places and wires the controls. serialPort1 runs at 115200 baud with a 200 ms
        /// write timeout and raises serialPort1_DataReceived. ComRcvTimer keeps the WinForms
        /// default interval of 100 ms, and ConnectTimer uses 2500 ms. serialPort1 and both timers
        /// are created inside components, so Dispose(bool) disposes them along with the container.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.REC = new System.Windows.Forms.Button();
            this.Reclabel = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.APhaselabel = new System.Windows.Forms.Label();
            this.BPhaselabel = new System.Windows.Forms.Label();
            this.CPhaselabel = new System.Windows.Forms.Label();
            this.I3label = new System.Windows.Forms.Label();
            this.I2label = new System.Windows.Forms.Label();
            this.I1label = new System.Windows.Forms.Label();
            this.Ilabel = new System.Windows.Forms.Label();
            this.U3label = new System.Windows.Forms.Label();
            this.U2label = new System.Windows.Forms.Label();
            this.U1label = new System.Windows.Forms.Label();
            this.Ulabel = new System.Windows.Forms.Label();
            this.P3label = new System.Windows.Forms.Label();
            this.P2label = new System.Windows.Forms.Label();
            this.P1label = new System.Windows.Forms.Label();
            this.Plabel = new System.Windows.Forms.Label();
            this.Q3label = new System.Windows.Forms.Label();
            this.Q2label = new System.Windows.Forms.Label();
            this.Q1label = new System.Windows.Forms.Label();
            this.Qlabel = new System.Windows.Forms.Label();
            this.S3label = new System.Windows.Forms.Label();
            this.S2label = new System.Windows.Forms.Label();
            this.S1label = new System.Windows.Forms.Label();
            this.Slabel = new System.Windows.Forms.Label();
            this.cos3label = new System.Windows.Forms.Label();
            this.cos2label = new System.Windows.Forms.Label();
            this.cos1label = new System.Windows.Forms.Label();
            this.coslabel = new System.Windows.Forms.Label();
            this.UI3label = new System.Windows.Forms.Label();
            this.UI2label = new System.Windows.Forms.Label();
            this.UI1label = new System.Windows.Forms.Label();
            this.UIlabel = new System.Windows.Forms.Label();
            this.f3label = new System.Windows.Forms.Label();
            this.f2label = new System.Windows.Forms.Label();
            this.f1label = new System.Windows.Forms.Label();
            this.flabel = new System.Windows.Forms.Label();
            this.thdv3label = new System.Windows.Forms.Label();
            this.thdv2label = new System.Windows.Forms.Label();
            this.thdv1label = new System.Windows.Forms.Label();
            this.thdvlabel = new System.Windows.Forms.Label();
            this.thdi3label = new System.Windows.Forms.Label();
            this.thdi2label = new System.Windows.Forms.Label();
            this.thdi1label = new System.Windows.Forms.Label();
            this.thdilabel = new System.Windows.Forms.Label();
            this.totalplabel1 = new System.Windows.Forms.Label();
            this.totalPlabel = new System.Windows.Forms.Label();
            this.totalqlabel1 = new System.Windows.Forms.Label();
            this.totalqlabel = new System.Windows.Forms.Label();
            this.totalslabel1 = new System.Windows.Forms.Label();
            this.totalslabel = new System.Windows.Forms.Label();
            this.SEQlabel = new System.Windows.Forms.Label();
            this.clockwise12 = new System.Windows.Forms.RadioButton();
            this.anticlockwise12 = new System.Windows.Forms.RadioButton();
            this.clockwise3 = new System.Windows.Forms.RadioButton();
            this.anticlockwise3 = new System.Windows.Forms.RadioButton();
            this.I4label1 = new System.Windows.Forms.Label();
            this.Isumlabel1 = new System.Windows.Forms.Label();
            this.jibutton = new System.Windows.Forms.Button();
            this.quanbutton = new System.Windows.Forms.Button();
            this.Templabel1 = new System.Windows.Forms.Label();
            this.VectorpictureBox = new System.Windows.Forms.PictureBox();
            this._12clocklabel = new System.Windows.Forms.Label();
            this._6clocklabel = new System.Windows.Forms.Label();
            this._3clocklabel = new System.Windows.Forms.Label();
            this._9clocklabel = new System.Windows.Forms.Label();
            this._12and3clocklabel = new System.Windows.Forms.Label();
            this._3and6clocklabel = new System.Windows.Forms.Label();
            this._6and9clocklabel = new System.Windows.Forms.Label();
            this._9and12clocklabel = new System.Windows.Forms.Label();
            this.I3colorlabel = new System.Windows.Forms.Label();
            this.U3colorlabel = new System.Windows.Forms.Label();
            this.I2colorlabel = new System.Windows.Forms.Label();
            this.U2colorlabel = new System.Windows.Forms.Label();
            this.I1colorlabel = new System.Windows.Forms.Label();
            this.U1colorlabel = new System.Windows.Forms.Label();
            this.Templabel = new System.Windows.Forms.Label();
            this.Isumlabel = new System.Windows.Forms.Label();
            this.I4label = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.VectorpictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // REC
            // 
            this.REC.BackColor = System.Drawing.Color.White;
            this.REC.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.REC.FlatAppearance.BorderSize = 2;
            this.REC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.REC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.REC.Location = new System.Drawing.Point(658, 25);
            this.REC.Name = "REC";
            this.REC.Size = new System.Drawing.Size(55, 26);
            this.REC.TabIndex = 72;
            this.REC.UseVisualStyleBackColor = false;
            this.REC.Click += new System.EventHandler(this.REC_Click);
            // 
            // Reclabel
            // 
            this.Reclabel.AutoSize = true;
            this.Reclabel.Location = new System.Drawing.Point(635, 32);
            this.Reclabel.Name = "Reclabel";
            this.Reclabel.Size = new System.Drawing.Size(17, 12);
            this.Reclabel.TabIndex = 73;
            this.Reclabel.Text = "0s";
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
            // APhaselabel
            // 
            this.APhaselabel.AutoSize = true;
            this.APhaselabel.Location = new System.Drawing.Point(123, 9);
            this.APhaselabel.Name = "APhaselabel";
            this.APhaselabel.Size = new System.Drawing.Size(11, 12);
            this.APhaselabel.TabIndex = 75;
            this.APhaselabel.Text = "I";
            // 
            // BPhaselabel
            // 
            this.BPhaselabel.AutoSize = true;
            this.BPhaselabel.Location = new System.Drawing.Point(205, 9);
            this.BPhaselabel.Name = "BPhaselabel";
            this.BPhaselabel.Size = new System.Drawing.Size(17, 12);
            this.BPhaselabel.TabIndex = 76;
            this.BPhaselabel.Text = "II";
            // 
            // CPhaselabel
            // 
            this.CPhaselabel.AutoSize = true;
            this.CPhaselabel.Location = new System.Drawing.Point(288, 9);
            this.CPhaselabel.Name = "CPhaselabel";
            this.CPhaselabel.Size = new System.Drawing.Size(23, 12);
            this.CPhaselabel.TabIndex = 77;
            this.CPhaselabel.Text = "III";
            // 
            // I3label
            // 
            this.I3label.AutoSize = true;
            this.I3label.Location = new System.Drawing.Point(294, 39);
            this.I3label.Name = "I3label";
            this.I3label.Size = new System.Drawing.Size(11, 12);
            this.I3label.TabIndex = 81;
            this.I3label.Text = "0";
            this.I3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2label
            // 
            this.I2label.AutoSize = true;
            this.I2label.Location = new System.Drawing.Point(208, 39);
            this.I2label.Name = "I2label";
            this.I2label.Size = new System.Drawing.Size(11, 12);
            this.I2label.TabIndex = 80;
            this.I2label.Text = "0";
            this.I2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1label
            // 
            this.I1label.AutoSize = true;
            this.I1label.Location = new System.Drawing.Point(122, 39);
            this.I1label.Name = "I1label";
            this.I1label.Size = new System.Drawing.Size(11, 12);
            this.I1label.TabIndex = 79;
            this.I1label.Text = "0";
            this.I1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ilabel
            // 
            this.Ilabel.AutoSize = true;
            this.Ilabel.Location = new System.Drawing.Point(36, 39);
            this.Ilabel.Name = "Ilabel";
            this.Ilabel.Size = new System.Drawing.Size(11, 12);
            this.Ilabel.TabIndex = 78;
            this.Ilabel.Text = "I";
            // 
            // U3label
            // 
            this.U3label.AutoSize = true;
            this.U3label.Location = new System.Drawing.Point(294, 73);
            this.U3label.Name = "U3label";
            this.U3label.Size = new System.Drawing.Size(11, 12);
            this.U3label.TabIndex = 85;
            this.U3label.Text = "0";
            this.U3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2label
            // 
            this.U2label.AutoSize = true;
            this.U2label.Location = new System.Drawing.Point(208, 73);
            this.U2label.Name = "U2label";
            this.U2label.Size = new System.Drawing.Size(11, 12);
            this.U2label.TabIndex = 84;
            this.U2label.Text = "0";
            this.U2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.Location = new System.Drawing.Point(122, 73);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(11, 12);
            this.U1label.TabIndex = 83;
            this.U1label.Text = "0";
            this.U1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ulabel
            // 
            this.Ulabel.AutoSize = true;
            this.Ulabel.Location = new System.Drawing.Point(36, 73);
            this.Ulabel.Name = "Ulabel";
            this.Ulabel.Size = new System.Drawing.Size(11, 12);
            this.Ulabel.TabIndex = 82;
            this.Ulabel.Text = "U";
            // 
            // P3label
            // 
            this.P3label.AutoSize = true;
            this.P3label.Location = new System.Drawing.Point(294, 106);
            this.P3label.Name = "P3label";
            this.P3label.Size = new System.Drawing.Size(11, 12);
            this.P3label.TabIndex = 89;
            this.P3label.Text = "0";
            this.P3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P2label
            // 
            this.P2label.AutoSize = true;
            this.P2label.Location = new System.Drawing.Point(208, 106);
            this.P2label.Name = "P2label";
            this.P2label.Size = new System.Drawing.Size(11, 12);
            this.P2label.TabIndex = 88;
            this.P2label.Text = "0";
            this.P2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P1label
            // 
            this.P1label.AutoSize = true;
            this.P1label.Location = new System.Drawing.Point(122, 106);
            this.P1label.Name = "P1label";
            this.P1label.Size = new System.Drawing.Size(11, 12);
            this.P1label.TabIndex = 87;
            this.P1label.Text = "0";
            this.P1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Plabel
            // 
            this.Plabel.AutoSize = true;
            this.Plabel.Location = new System.Drawing.Point(36, 106);
            this.Plabel.Name = "Plabel";
            this.Plabel.Size = new System.Drawing.Size(11, 12);
            this.Plabel.TabIndex = 86;
            this.Plabel.Text = "P";
            // 
            // Q3label
            // 
            this.Q3label.AutoSize = true;
            this.Q3label.Location = new System.Drawing.Point(294, 141);
            this.Q3label.Name = "Q3label";
            this.Q3label.Size = new System.Drawing.Size(11, 12);
            this.Q3label.TabIndex = 93;
            this.Q3label.Text = "0";
            this.Q3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Q2label
            // 
            this.Q2label.AutoSize = true;
            this.Q2label.Location = new System.Drawing.Point(208, 141);
            this.Q2label.Name = "Q2label";
            this.Q2label.Size = new System.Drawing.Size(11, 12);
            this.Q2label.TabIndex = 92;
            this.Q2label.Text = "0";
            this.Q2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Q1label
            // 
            this.Q1label.AutoSize = true;
            this.Q1label.Location = new System.Drawing.Point(122, 141);
            this.Q1label.Name = "Q1label";
            this.Q1label.Size = new System.Drawing.Size(11, 12);
            this.Q1label.TabIndex = 91;
            this.Q1label.Text = "0";
            this.Q1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Qlabel
            // 
            this.Qlabel.AutoSize = true;
            this.Qlabel.Location = new System.Drawing.Point(36, 141);
            this.Qlabel.Name = "Qlabel";
            this.Qlabel.Size = new System.Drawing.Size(11, 12);
            this.Qlabel.TabIndex = 90;
            this.Qlabel.Text = "Q";
            // 
            // S3label
            // 
            this.S3label.AutoSize = true;
            this.S3label.Location = new System.Drawing.Point(294, 177);
            this.S3label.Name = "S3label";
            this.S3label.Size = new System.Drawing.Size(11, 12);
            this.S3label.TabIndex = 97;
            this.S3label.Text = "0";
            this.S3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S2label
            // 
            this.S2label.AutoSize = true;
            this.S2label.Location = new System.Drawing.Point(208, 177);
            this.S2label.Name = "S2label";
            this.S2label.Size = new System.Drawing.Size(11, 12);
            this.S2label.TabIndex = 96;
            this.S2label.Text = "0";
            this.S2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S1label
            // 
            this.S1label.AutoSize = true;
            this.S1label.Location = new System.Drawing.Point(122, 177);
            this.S1label.Name = "S1label";
            this.S1label.Size = new System.Drawing.Size(11, 12);
            this.S1label.TabIndex = 95;
            this.S1label.Text = "0";
            this.S1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Slabel
            // 
            this.Slabel.AutoSize = true;
            this.Slabel.Location = new System.Drawing.Point(36, 177);
            this.Slabel.Name = "Slabel";
            this.Slabel.Size = new System.Drawing.Size(11, 12);
            this.Slabel.TabIndex = 94;
            this.Slabel.Text = "S";
            // 
            // cos3label
            // 
            this.cos3label.AutoSize = true;
            this.cos3label.Location = new System.Drawing.Point(294, 213);
            this.cos3label.Name = "cos3label";
            this.cos3label.Size = new System.Drawing.Size(11, 12);
            this.cos3label.TabIndex = 101;
            this.cos3label.Text = "0";
            this.cos3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cos2label
            // 
            this.cos2label.AutoSize = true;
            this.cos2label.Location = new System.Drawing.Point(208, 213);
            this.cos2label.Name = "cos2label";
            this.cos2label.Size = new System.Drawing.Size(11, 12);
            this.cos2label.TabIndex = 100;
            this.cos2label.Text = "0";
            this.cos2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cos1label
            // 
            this.cos1label.AutoSize = true;
            this.cos1label.Location = new System.Drawing.Point(122, 213);
            this.cos1label.Name = "cos1label";
            this.cos1label.Size = new System.Drawing.Size(11, 12);
            this.cos1label.TabIndex = 99;
            this.cos1label.Text = "0";
            this.cos1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // coslabel
            // 
            this.coslabel.AutoSize = true;
            this.coslabel.Location = new System.Drawing.Point(26, 213);
            this.coslabel.Name = "coslabel";
            this.coslabel.Size = new System.Drawing.Size(35, 12);
            this.coslabel.TabIndex = 98;
            this.coslabel.Text = "cosθ";
            // 
            // UI3label
            // 
            this.UI3label.AutoSize = true;
            this.UI3label.Location = new System.Drawing.Point(294, 249);
            this.UI3label.Name = "UI3label";
            this.UI3label.Size = new System.Drawing.Size(11, 12);
            this.UI3label.TabIndex = 105;
            this.UI3label.Text = "0";
            this.UI3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI2label
            // 
            this.UI2label.AutoSize = true;
            this.UI2label.Location = new System.Drawing.Point(208, 249);
            this.UI2label.Name = "UI2label";
            this.UI2label.Size = new System.Drawing.Size(11, 12);
            this.UI2label.TabIndex = 104;
            this.UI2label.Text = "0";
            this.UI2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI1label
            // 
            this.UI1label.AutoSize = true;
            this.UI1label.Location = new System.Drawing.Point(122, 249);
            this.UI1label.Name = "UI1label";
            this.UI1label.Size = new System.Drawing.Size(11, 12);
            this.UI1label.TabIndex = 103;
            this.UI1label.Text = "0";
            this.UI1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UIlabel
            // 
            this.UIlabel.AutoSize = true;
            this.UIlabel.Location = new System.Drawing.Point(26, 249);
            this.UIlabel.Name = "UIlabel";
            this.UIlabel.Size = new System.Drawing.Size(29, 12);
            this.UIlabel.TabIndex = 102;
            this.UIlabel.Text = "θUI";
            // 
            // f3label
            // 
            this.f3label.AutoSize = true;
            this.f3label.Location = new System.Drawing.Point(294, 284);
            this.f3label.Name = "f3label";
            this.f3label.Size = new System.Drawing.Size(11, 12);
            this.f3label.TabIndex = 109;
            this.f3label.Text = "0";
            this.f3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f2label
            // 
            this.f2label.AutoSize = true;
            this.f2label.Location = new System.Drawing.Point(208, 284);
            this.f2label.Name = "f2label";
            this.f2label.Size = new System.Drawing.Size(11, 12);
            this.f2label.TabIndex = 108;
            this.f2label.Text = "0";
            this.f2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f1label
            // 
            this.f1label.AutoSize = true;
            this.f1label.Location = new System.Drawing.Point(122, 284);
            this.f1label.Name = "f1label";
            this.f1label.Size = new System.Drawing.Size(11, 12);
            this.f1label.TabIndex = 107;
            this.f1label.Text = "0";
            this.f1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flabel
            // 
            this.flabel.AutoSize = true;
            this.flabel.Location = new System.Drawing.Point(17, 284);
            this.flabel.Name = "flabel";
            this.flabel.Size = new System.Drawing.Size(53, 12);
            this.flabel.TabIndex = 106;
            this.flabel.Text = "freqency";
            // 
            // thdv3label
            // 
            this.thdv3label.AutoSize = true;
            this.thdv3label.Location = new System.Drawing.Point(294, 320);
            this.thdv3label.Name = "thdv3label";
            this.thdv3label.Size = new System.Drawing.Size(11, 12);
            this.thdv3label.TabIndex = 113;
            this.thdv3label.Text = "0";
            this.thdv3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdv2label
            // 
            this.thdv2label.AutoSize = true;
            this.thdv2label.Location = new System.Drawing.Point(208, 320);
            this.thdv2label.Name = "thdv2label";
            this.thdv2label.Size = new System.Drawing.Size(11, 12);
            this.thdv2label.TabIndex = 112;
            this.thdv2label.Text = "0";
            this.thdv2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdv1label
            // 
            this.thdv1label.AutoSize = true;
            this.thdv1label.Location = new System.Drawing.Point(122, 320);
            this.thdv1label.Name = "thdv1label";
            this.thdv1label.Size = new System.Drawing.Size(11, 12);
            this.thdv1label.TabIndex = 111;
            this.thdv1label.Text = "0";
            this.thdv1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdvlabel
            // 
            this.thdvlabel.AutoSize = true;
            this.thdvlabel.Location = new System.Drawing.Point(28, 320);
            this.thdvlabel.Name = "thdvlabel";
            this.thdvlabel.Size = new System.Drawing.Size(29, 12);
            this.thdvlabel.TabIndex = 110;
            this.thdvlabel.Text = "THDv";
            // 
            // thdi3label
            // 
            this.thdi3label.AutoSize = true;
            this.thdi3label.Location = new System.Drawing.Point(294, 356);
            this.thdi3label.Name = "thdi3label";
            this.thdi3label.Size = new System.Drawing.Size(11, 12);
            this.thdi3label.TabIndex = 117;
            this.thdi3label.Text = "0";
            this.thdi3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdi2label
            // 
            this.thdi2label.AutoSize = true;
            this.thdi2label.Location = new System.Drawing.Point(208, 356);
            this.thdi2label.Name = "thdi2label";
            this.thdi2label.Size = new System.Drawing.Size(11, 12);
            this.thdi2label.TabIndex = 116;
            this.thdi2label.Text = "0";
            this.thdi2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdi1label
            // 
            this.thdi1label.AutoSize = true;
            this.thdi1label.Location = new System.Drawing.Point(122, 356);
            this.thdi1label.Name = "thdi1label";
            this.thdi1label.Size = new System.Drawing.Size(11, 12);
            this.thdi1label.TabIndex = 115;
            this.thdi1label.Text = "0";
            this.thdi1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdilabel
            // 
            this.thdilabel.AutoSize = true;
            this.thdilabel.Location = new System.Drawing.Point(28, 356);
            this.thdilabel.Name = "thdilabel";
            this.thdilabel.Size = new System.Drawing.Size(29, 12);
            this.thdilabel.TabIndex = 114;
            this.thdilabel.Text = "THDi";
            // 
            // totalplabel1
            // 
            this.totalplabel1.AutoSize = true;
            this.totalplabel1.Location = new System.Drawing.Point(122, 392);
            this.totalplabel1.Name = "totalplabel1";
            this.totalplabel1.Size = new System.Drawing.Size(11, 12);
            this.totalplabel1.TabIndex = 119;
            this.totalplabel1.Text = "0";
            this.totalplabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalPlabel
            // 
            this.totalPlabel.AutoSize = true;
            this.totalPlabel.Location = new System.Drawing.Point(28, 392);
            this.totalPlabel.Name = "totalPlabel";
            this.totalPlabel.Size = new System.Drawing.Size(23, 12);
            this.totalPlabel.TabIndex = 118;
            this.totalPlabel.Text = "ΣP";
            // 
            // totalqlabel1
            // 
            this.totalqlabel1.AutoSize = true;
            this.totalqlabel1.Location = new System.Drawing.Point(122, 425);
            this.totalqlabel1.Name = "totalqlabel1";
            this.totalqlabel1.Size = new System.Drawing.Size(11, 12);
            this.totalqlabel1.TabIndex = 121;
            this.totalqlabel1.Text = "0";
            this.totalqlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalqlabel
            // 
            this.totalqlabel.AutoSize = true;
            this.totalqlabel.Location = new System.Drawing.Point(28, 425);
            this.totalqlabel.Name = "totalqlabel";
            this.totalqlabel.Size = new System.Drawing.Size(23, 12);
            this.totalqlabel.TabIndex = 120;
            this.totalqlabel.Text = "ΣQ";
            // 
            // totalslabel1
            // 
            this.totalslabel1.AutoSize = true;
            this.totalslabel1.Location = new System.Drawing.Point(122, 457);
            this.totalslabel1.Name = "totalslabel1";
            this.totalslabel1.Size = new System.Drawing.Size(11, 12);
            this.totalslabel1.TabIndex = 123;
            this.totalslabel1.Text = "0";
            this.totalslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalslabel
            // 
            this.totalslabel.AutoSize = true;
            this.totalslabel.Location = new System.Drawing.Point(28, 457);
            this.totalslabel.Name = "totalslabel";
            this.totalslabel.Size = new System.Drawing.Size(23, 12);
            this.totalslabel.TabIndex = 122;
            this.totalslabel.Text = "ΣS";
            // 
            // SEQlabel
            // 
            this.SEQlabel.AutoSize = true;
            this.SEQlabel.Location = new System.Drawing.Point(375, 39);
            this.SEQlabel.Name = "SEQlabel";
            this.SEQlabel.Size = new System.Drawing.Size(23, 12);
            this.SEQlabel.TabIndex = 124;
            this.SEQlabel.Text = "err";
            this.SEQlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // clockwise12
            // 
            this.clockwise12.AutoSize = true;
            this.clockwise12.Location = new System.Drawing.Point(422, 412);
            this.clockwise12.Name = "clockwise12";
            this.clockwise12.Size = new System.Drawing.Size(83, 16);
            this.clockwise12.TabIndex = 125;
            this.clockwise12.TabStop = true;
            this.clockwise12.Text = "顺时针12点";
            this.clockwise12.UseVisualStyleBackColor = true;
            this.clockwise12.CheckedChanged += new System.EventHandler(this.clockwise12_CheckedChanged);
            // 
            // anticlockwise12
            // 
            this.anticlockwise12.AutoSize = true;
            this.anticlockwise12.Location = new System.Drawing.Point(565, 412);
            this.anticlockwise12.Name = "anticlockwise12";
            this.anticlockwise12.Size = new System.Drawing.Size(83, 16);
            this.anticlockwise12.TabIndex = 126;
            this.anticlockwise12.TabStop = true;
            this.anticlockwise12.Text = "逆时针12点";
            this.anticlockwise12.UseVisualStyleBackColor = true;
            this.anticlockwise12.CheckedChanged += new System.EventHandler(this.anticlockwise12_CheckedChanged);
            // 
            // clockwise3
            // 
            this.clockwise3.AutoSize = true;
            this.clockwise3.Location = new System.Drawing.Point(422, 441);
            this.clockwise3.Name = "clockwise3";
            this.clockwise3.Size = new System.Drawing.Size(77, 16);
            this.clockwise3.TabIndex = 127;
            this.clockwise3.TabStop = true;
            this.clockwise3.Text = "顺时针3点";
            this.clockwise3.UseVisualStyleBackColor = true;
            this.clockwise3.CheckedChanged += new System.EventHandler(this.clockwise3_CheckedChanged);
            // 
            // anticlockwise3
            // 
            this.anticlockwise3.AutoSize = true;
            this.anticlockwise3.Location = new System.Drawing.Point(565, 441);
            this.anticlockwise3.Name = "anticlockwise3";
            this.anticlockwise3.Size = new System.Drawing.Size(77, 16);
            this.anticlockwise3.TabIndex = 128;
            this.anticlockwise3.TabStop = true;
            this.anticlockwise3.Text = "逆时针3点";
            this.anticlockwise3.UseVisualStyleBackColor = true;
            this.anticlockwise3.CheckedChanged += new System.EventHandler(this.anticlockwise3_CheckedChanged);
            // 
            // I4label1
            // 
            this.I4label1.AutoSize = true;
            this.I4label1.Location = new System.Drawing.Point(294, 392);
            this.I4label1.Name = "I4label1";
            this.I4label1.Size = new System.Drawing.Size(11, 12);
            this.I4label1.TabIndex = 131;
            this.I4label1.Text = "0";
            this.I4label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Isumlabel1
            // 
            this.Isumlabel1.AutoSize = true;
            this.Isumlabel1.Location = new System.Drawing.Point(294, 425);
            this.Isumlabel1.Name = "Isumlabel1";
            this.Isumlabel1.Size = new System.Drawing.Size(11, 12);
            this.Isumlabel1.TabIndex = 133;
            this.Isumlabel1.Text = "0";
            this.Isumlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jibutton
            // 
            this.jibutton.BackColor = System.Drawing.Color.White;
            this.jibutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.jibutton.FlatAppearance.BorderSize = 2;
            this.jibutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.jibutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.jibutton.Location = new System.Drawing.Point(47, 2);
            this.jibutton.Name = "jibutton";
            this.jibutton.Size = new System.Drawing.Size(41, 26);
            this.jibutton.TabIndex = 134;
            this.jibutton.UseVisualStyleBackColor = false;
            this.jibutton.Click += new System.EventHandler(this.jibutton_Click);
            // 
            // quanbutton
            // 
            this.quanbutton.BackColor = System.Drawing.Color.White;
            this.quanbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.quanbutton.FlatAppearance.BorderSize = 2;
            this.quanbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.quanbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.quanbutton.Location = new System.Drawing.Point(6, 2);
            this.quanbutton.Name = "quanbutton";
            this.quanbutton.Size = new System.Drawing.Size(41, 26);
            this.quanbutton.TabIndex = 135;
            this.quanbutton.UseVisualStyleBackColor = false;
            this.quanbutton.Click += new System.EventHandler(this.quanbutton_Click);
            // 
            // Templabel1
            // 
            this.Templabel1.AutoSize = true;
            this.Templabel1.Location = new System.Drawing.Point(294, 457);
            this.Templabel1.Name = "Templabel1";
            this.Templabel1.Size = new System.Drawing.Size(11, 12);
            this.Templabel1.TabIndex = 137;
            this.Templabel1.Text = "0";
            this.Templabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VectorpictureBox
            // 
            this.VectorpictureBox.Location = new System.Drawing.Point(402, 106);
            this.VectorpictureBox.Name = "VectorpictureBox";
            this.VectorpictureBox.Size = new System.Drawing.Size(250, 250);
            this.VectorpictureBox.TabIndex = 138;
            this.VectorpictureBox.TabStop = false;
            // 
            // _12clocklabel
            // 
            this._12clocklabel.AutoSize = true;
            this._12clocklabel.Location = new System.Drawing.Point(515, 91);
            this._12clocklabel.Name = "_12clocklabel";
            this._12clocklabel.Size = new System.Drawing.Size(23, 12);
            this._12clocklabel.TabIndex = 139;
            this._12clocklabel.Text = "0°";
            this._12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6clocklabel
            // 
            this._6clocklabel.AutoSize = true;
            this._6clocklabel.Location = new System.Drawing.Point(515, 359);
            this._6clocklabel.Name = "_6clocklabel";
            this._6clocklabel.Size = new System.Drawing.Size(35, 12);
            this._6clocklabel.TabIndex = 140;
            this._6clocklabel.Text = "180°";
            this._6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3clocklabel
            // 
            this._3clocklabel.AutoSize = true;
            this._3clocklabel.Location = new System.Drawing.Point(658, 225);
            this._3clocklabel.Name = "_3clocklabel";
            this._3clocklabel.Size = new System.Drawing.Size(29, 12);
            this._3clocklabel.TabIndex = 141;
            this._3clocklabel.Text = "90°";
            this._3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _9clocklabel
            // 
            this._9clocklabel.AutoSize = true;
            this._9clocklabel.Location = new System.Drawing.Point(361, 225);
            this._9clocklabel.Name = "_9clocklabel";
            this._9clocklabel.Size = new System.Drawing.Size(35, 12);
            this._9clocklabel.TabIndex = 142;
            this._9clocklabel.Text = "270°";
            this._9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12and3clocklabel
            // 
            this._12and3clocklabel.AutoSize = true;
            this._12and3clocklabel.Location = new System.Drawing.Point(658, 91);
            this._12and3clocklabel.Name = "_12and3clocklabel";
            this._12and3clocklabel.Size = new System.Drawing.Size(29, 12);
            this._12and3clocklabel.TabIndex = 143;
            this._12and3clocklabel.Text = "45°";
            this._12and3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3and6clocklabel
            // 
            this._3and6clocklabel.AutoSize = true;
            this._3and6clocklabel.Location = new System.Drawing.Point(658, 359);
            this._3and6clocklabel.Name = "_3and6clocklabel";
            this._3and6clocklabel.Size = new System.Drawing.Size(35, 12);
            this._3and6clocklabel.TabIndex = 144;
            this._3and6clocklabel.Text = "135°";
            this._3and6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6and9clocklabel
            // 
            this._6and9clocklabel.AutoSize = true;
            this._6and9clocklabel.Location = new System.Drawing.Point(361, 359);
            this._6and9clocklabel.Name = "_6and9clocklabel";
            this._6and9clocklabel.Size = new System.Drawing.Size(35, 12);
            this._6and9clocklabel.TabIndex = 145;
            this._6and9clocklabel.Text = "225°";
            this._6and9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _9and12clocklabel
            // 
            this._9and12clocklabel.AutoSize = true;
            this._9and12clocklabel.Location = new System.Drawing.Point(361, 91);
            this._9and12clocklabel.Name = "_9and12clocklabel";
            this._9and12clocklabel.Size = new System.Drawing.Size(35, 12);
            this._9and12clocklabel.TabIndex = 146;
            this._9and12clocklabel.Text = "315°";
            this._9and12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I3colorlabel
            // 
            this.I3colorlabel.AutoSize = true;
            this.I3colorlabel.BackColor = System.Drawing.Color.Black;
            this.I3colorlabel.ForeColor = System.Drawing.Color.Magenta;
            this.I3colorlabel.Location = new System.Drawing.Point(587, 63);
            this.I3colorlabel.Name = "I3colorlabel";
            this.I3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I3colorlabel.TabIndex = 243;
            this.I3colorlabel.Text = "IⅢ";
            this.I3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U3colorlabel
            // 
            this.U3colorlabel.AutoSize = true;
            this.U3colorlabel.BackColor = System.Drawing.Color.Black;
            this.U3colorlabel.ForeColor = System.Drawing.Color.Red;
            this.U3colorlabel.Location = new System.Drawing.Point(558, 63);
            this.U3colorlabel.Name = "U3colorlabel";
            this.U3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U3colorlabel.TabIndex = 242;
            this.U3colorlabel.Text = "UⅢ";
            this.U3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2colorlabel
            // 
            this.I2colorlabel.AutoSize = true;
            this.I2colorlabel.BackColor = System.Drawing.Color.Black;
            this.I2colorlabel.ForeColor = System.Drawing.Color.Lime;
            this.I2colorlabel.Location = new System.Drawing.Point(529, 63);
            this.I2colorlabel.Name = "I2colorlabel";
            this.I2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I2colorlabel.TabIndex = 241;
            this.I2colorlabel.Text = "IⅡ";
            this.I2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2colorlabel
            // 
            this.U2colorlabel.AutoSize = true;
            this.U2colorlabel.BackColor = System.Drawing.Color.Black;
            this.U2colorlabel.ForeColor = System.Drawing.Color.Green;
            this.U2colorlabel.Location = new System.Drawing.Point(500, 63);
            this.U2colorlabel.Name = "U2colorlabel";
            this.U2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U2colorlabel.TabIndex = 240;
            this.U2colorlabel.Text = "UⅡ";
            this.U2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1colorlabel
            // 
            this.I1colorlabel.AutoSize = true;
            this.I1colorlabel.BackColor = System.Drawing.Color.Black;
            this.I1colorlabel.ForeColor = System.Drawing.Color.Yellow;
            this.I1colorlabel.Location = new System.Drawing.Point(471, 63);
            this.I1colorlabel.Name = "I1colorlabel";
            this.I1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I1colorlabel.TabIndex = 239;
            this.I1colorlabel.Text = "IⅠ";
            this.I1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1colorlabel
            // 
            this.U1colorlabel.AutoSize = true;
            this.U1colorlabel.BackColor = System.Drawing.Color.Black;
            this.U1colorlabel.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.U1colorlabel.Location = new System.Drawing.Point(442, 63);
            this.U1colorlabel.Name = "U1colorlabel";
            this.U1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U1colorlabel.TabIndex = 238;
            this.U1colorlabel.Text = "UⅠ";
            this.U1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Templabel
            // 
            this.Templabel.AutoSize = true;
            this.Templabel.Location = new System.Drawing.Point(212, 457);
            this.Templabel.Name = "Templabel";
            this.Templabel.Size = new System.Drawing.Size(29, 12);
            this.Templabel.TabIndex = 300;
            this.Templabel.Text = "Temp";
            // 
            // Isumlabel
            // 
            this.Isumlabel.AutoSize = true;
            this.Isumlabel.Location = new System.Drawing.Point(212, 425);
            this.Isumlabel.Name = "Isumlabel";
            this.Isumlabel.Size = new System.Drawing.Size(29, 12);
            this.Isumlabel.TabIndex = 299;
            this.Isumlabel.Text = "Isum";
            // 
            // I4label
            // 
            this.I4label.AutoSize = true;
            this.I4label.Location = new System.Drawing.Point(212, 392);
            this.I4label.Name = "I4label";
            this.I4label.Size = new System.Drawing.Size(29, 12);
            this.I4label.TabIndex = 298;
            this.I4label.Text = "I IV";
            // 
            // _3P4WZHCLForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(739, 478);
            this.Controls.Add(this.Templabel);
            this.Controls.Add(this.Isumlabel);
            this.Controls.Add(this.I4label);
            this.Controls.Add(this.I3colorlabel);
            this.Controls.Add(this.U3colorlabel);
            this.Controls.Add(this.I2colorlabel);
            this.Controls.Add(this.U2colorlabel);
            this.Controls.Add(this.I1colorlabel);
            this.Controls.Add(this.U1colorlabel);
            this.Controls.Add(this._9and12clocklabel);
            this.Controls.Add(this._6and9clocklabel);
            this.Controls.Add(this._3and6clocklabel);
            this.Controls.Add(this._12and3clocklabel);
            this.Controls.Add(this._9clocklabel);
            this.Controls.Add(this._3clocklabel);
            this.Controls.Add(this._6clocklabel);
            this.Controls.Add(this._12clocklabel);
            this.Controls.Add(this.VectorpictureBox);
            this.Controls.Add(this.Templabel1);
            this.Controls.Add(this.quanbutton);
            this.Controls.Add(this.jibutton);
            this.Controls.Add(this.Isumlabel1);
            this.Controls.Add(this.I4label1);
            this.Controls.Add(this.anticlockwise3);
            this.Controls.Add(this.clockwise3);
            this.Controls.Add(this.anticlockwise12);
            this.Controls.Add(this.clockwise12);
            this.Controls.Add(this.SEQlabel);
            this.Controls.Add(this.totalslabel1);
            this.Controls.Add(this.totalslabel);
            this.Controls.Add(this.totalqlabel1);
            this.Controls.Add(this.totalqlabel);
            this.Controls.Add(this.totalplabel1);
            this.Controls.Add(this.totalPlabel);
            this.Controls.Add(this.thdi3label);
            this.Controls.Add(this.thdi2label);
            this.Controls.Add(this.thdi1label);
            this.Controls.Add(this.thdilabel);
            this.Controls.Add(this.thdv3label);
            this.Controls.Add(this.thdv2label);
            this.Controls.Add(this.thdv1label);
            this.Controls.Add(this.thdvlabel);
            this.Controls.Add(this.f3label);
            this.Controls.Add(this.f2label);
            this.Controls.Add(this.f1label);
            this.Controls.Add(this.flabel);
            this.Controls.Add(this.UI3label);
            this.Controls.Add(this.UI2label);
            this.Controls.Add(this.UI1label);
            this.Controls.Add(this.UIlabel);
            this.Controls.Add(this.cos3label);
            this.Controls.Add(this.cos2label);
            this.Controls.Add(this.cos1label);
            this.Controls.Add(this.coslabel);
            this.Controls.Add(this.S3label);
            this.Controls.Add(this.S2label);
            this.Controls.Add(this.S1label);
            this.Controls.Add(this.Slabel);
            this.Controls.Add(this.Q3label);
            this.Controls.Add(this.Q2label);
            this.Controls.Add(this.Q1label);
            this.Controls.Add(this.Qlabel);
            this.Controls.Add(this.P3label);
            this.Controls.Add(this.P2label);
            this.Controls.Add(this.P1label);
            this.Controls.Add(this.Plabel);
            this.Controls.Add(this.U3label);
            this.Controls.Add(this.U2label);
            this.Controls.Add(this.U1label);
            this.Controls.Add(this.Ulabel);
            this.Controls.Add(this.I3label);
            this.Controls.Add(this.I2label);
            this.Controls.Add(this.I1label);
            this.Controls.Add(this.Ilabel);
            this.Controls.Add(this.CPhaselabel);
            this.Controls.Add(this.BPhaselabel);
            this.Controls.Add(this.APhaselabel);
            this.Controls.Add(this.Reclabel);
            this.Controls.Add(this.REC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "_3P4WZHCLForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3P4WZHCLForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.VectorpictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region Fields and Structs
        /// <summary>
        /// Total frame size in bytes, read from bytes 2 and 3 once four bytes are stored. It is 0
        /// while unknown, and the receive loop compares it with Com_fillidx after every appended
        /// byte.
        /// </summary>
        public short framelength;
        private Button REC;
        private Label Reclabel;
        /// <summary>
        /// The only channel to the device. Every command handler writes to it, and DataReceived
        /// reads from it on a worker thread.
        /// </summary>
        private SerialPort serialPort1;
        /// <summary>
        /// Restarted for each header byte and stopped when a frame completes. If it ticks first,
        /// ComRcvTimer_Tick drops the partial frame.
        /// </summary>
        private Timer ComRcvTimer;
        private Timer ConnectTimer;
        private Label APhaselabel;
        private Label BPhaselabel;
        private Label CPhaselabel;
        private Label I3label;
        private Label I2label;
        private Label I1label;
        private Label Ilabel;
        private Label U3label;
        private Label U2label;
        private Label U1label;
        private Label Ulabel;
        private Label P3label;
        private Label P2label;
        private Label P1label;
        private Label Plabel;
        private Label Q3label;
        private Label Q2label;
        private Label Q1label;
        private Label Qlabel;
        private Label S3label;
        private Label S2label;
        private Label S1label;
        private Label Slabel;
        private Label cos3label;
        private Label cos2label;
        private Label cos1label;
        private Label coslabel;
        private Label UI3label;
        private Label UI2label;
        private Label UI1label;
        private Label UIlabel;
        private Label f3label;
        private Label f2label;
        private Label f1label;
        private Label flabel;
        private Label thdv3label;
        private Label thdv2label;
        private Label thdv1label;
        private Label thdvlabel;
        private Label thdi3label;
        private Label thdi2label;
        private Label thdi1label;
        private Label thdilabel;
        private Label totalplabel1;
        private Label totalPlabel;
        private Label totalqlabel1;
        private Label totalqlabel;
        private Label totalslabel1;
        private Label totalslabel;
        /// <summary>
        /// Shows the phase-sequence text worked out from each 115-byte frame.
        /// </summary>
        private Label SEQlabel;
        /// <summary>
        /// The four radio buttons choose the diagram orientation. Each CheckedChanged handler sends
        /// command 0x5200 and relabels the eight degree labels around VectorpictureBox.
        /// </summary>
        private RadioButton clockwise12;
        private RadioButton anticlockwise12;
        private RadioButton clockwise3;
        private RadioButton anticlockwise3;
        private Label I4label1;
        private Label Isumlabel1;
        /// <summary>
        /// jibutton and quanbutton send command 0x5201 with 1 or 0; the selected one is painted
        /// red.
        /// </summary>
        private Button jibutton;
        private Button quanbutton;
        private Label Templabel1;
        /// <summary>
        /// A 250×250 box that CulVectorScale and DrawVector_3P4W3CT draw into with the arguments
        /// 25, 25 and 100.
        /// </summary>
        private PictureBox VectorpictureBox;

        /// <summary>
        /// Payload of the 15-byte frame: two float thresholds, TF (0 or 1) and Vectorgraph_cs
        /// (0–3). The fields add up to 10 bytes, which with the four leading bytes and one final
        /// byte gives 15. Sequential layout maps the bytes in declaration order, using the host's
        /// byte order for each float.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct _10Bytes_union
        {
            public float VOLMIN;
            public float CURMIN;
            public byte TF;
            public byte Vectorgraph_cs;
        };

        /// <summary>
        /// Payload of the 115-byte frame. Per-phase arrays of three and a nine-element angle array
        /// come first, then three single floats and VoltageSEQ: 24 array floats, 3 floats and one
        /// ushort, 110 bytes in all. ByValArray with SizeConst keeps each array inline, so
        /// PtrToStructure fills it from consecutive bytes.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct _110Bytes_union
        {
            /// <summary>
            /// Indices 0–2 are phases I–III. Each value is divided by 1000 before display.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public float[] I_ma;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public float[] V;
            /// <summary>
            /// Only indices 3–5 appear as the θUI labels for phases I–III. All nine go to
            /// DrawVector_3P4W3CT.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 9)]
            public float[] angles;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public float[] f;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public float[] thdv;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public float[] thdi;
            public float In_ma;
            public float Isum;
            public float temperature;
            /// <summary>
            /// The value 0xA55A shows a "+" sequence and any other value shows "-".
            /// </summary>
            public ushort VoltageSEQ;
        };

        /// <summary>
        /// Payload of the 7-byte frame: four leading bytes, this 2-byte count, and one final byte.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct _2Bytes_union
        {
            public ushort RecDuration;
        };

        /// <summary>
        /// Payload of the 65-byte frame: fifteen floats, or 60 bytes, per-phase P, Q, S and pf plus
        /// the three totals.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
        public struct _60Bytes_union
        {
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public float[] watt_w;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public float[] var_var;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public float[] va_va;
            /// <summary>
            /// The totals go to totalplabel1, totalqlabel1 and totalslabel1 without any threshold
            /// blanking.
            /// </summary>
            public float P;
            public float Q;
            public float S;
            [MarshalAs(UnmanagedType.ByValArray, ArraySubType = UnmanagedType.R4, SizeConst = 3)]
            public float[] pf;
        };
        #endregion

        #region Protocol State & Thresholds
        /// <summary>
        /// False while hunting for the two header bytes. True once both have matched; after that
        /// every byte is appended until framelength is reached.
        /// </summary>
        public bool bFilling;
        /// <summary>
        /// Next write index into Com_dataframe, and so the count of bytes held. It is reset to 0 at
        /// frame end, on any exception, and by ComRcvTimer_Tick.
        /// </summary>
        public short Com_fillidx;
        /// <summary>
        /// Holds 1024 bytes. A frame whose declared length is never reached keeps writing until
        /// index 1024 throws, and the catch in serialPort1_DataReceived then resets the state.
        /// </summary>
        public byte[] Com_dataframe;
        /// <summary>
        /// A phase voltage at or below this blanks that phase's angle and frequency and hides the
        /// sequence sign. Its product with ADE9000_CURMIN sets the power-factor cut-off.
        /// </summary>
        public double ADE9000_VOLMIN;
        /// <summary>
        /// A phase current at or below this blanks that phase's θUI label.
        /// </summary>
        public double ADE9000_CURMIN;
        public bool first;
        /// <summary>
        /// 0 means not recording and 1 means recording. The value is sent with command 0x604B.
        /// </summary>
        public byte recflag;
        /// <summary>
        /// Orientation code for DrawVector_3P4W3CT: 0 is clockwise12, 1 is clockwise3, 2 is
        /// anticlockwise3 and 3 is anticlockwise12, the same numbering as Vectorgraph_cs.
        /// </summary>
        public byte clkwise;
        #endregion

        #region REC / UI events
        /// <summary>
        /// If sending the command throws, the handler sets ChildFormErrorFlag and MenuFormFlag,
        /// closes the port, stops the connection test and disposes the form.
        /// </summary>
        private void REC_Click(object sender, EventArgs e)
        {
            try
            {
                // Each click toggles recording. The device is told first, then ShowRecording or ShowNotRecording relabels
                // the button and locks or unlocks the controls. Click runs on the UI thread, so
                // this Invoke runs synchronously.
                if (recflag == 0)
                {
                    recflag = 1; // start recording
                    // recflag changes before the send, so a failed send still leaves it holding
                    // the new state while the catch disposes the form.
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);
                    Invoke(new EventHandler(ShowRecording));
                }
                else
                {
                    recflag = 0; // stop recording
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);
                    Invoke(new EventHandler(ShowNotRecording));
                }
            }
            catch (Exception ex)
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

        #region Serial Receive Logic
        /// <summary>
        /// Reads exactly the BytesToRead count taken on entry; bytes that arrive later raise
        /// another event. A frame is: byte 0 one of 0x83–0x86, byte 1, then the total length
        /// little-endian in bytes 2–3, then the payload from byte 4. The total counts every byte.
        /// The loop stops early if the port closes.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int rxLen = serialPort1.BytesToRead;
            // Each value is below 0x100, so headerSequence[j] >> 8 is 0 and the second header byte
            // must be 0x00. For example, 0x85 then 0x00 starts a frame, but 0x85 then 0x12 does
            // not.
            ushort[] headerSequence = new ushort[4] { 0x83, 0x84, 0x85, 0x86 };
            try
            {
                for (int i = 0; i < rxLen; i++)
                {
                    if (!serialPort1.IsOpen) break;
                    byte data = (byte)serialPort1.ReadByte();

                    // A byte counts as the first header byte only when Com_fillidx is 0, and as
                    // the second only when it is 1.
                    if (!bFilling)
                    {
                        for (int j = 0; j < 4; j++)
                        {
                            if (data == (byte)headerSequence[j] && Com_fillidx == 0)
                            {
                                Com_dataframe[Com_fillidx++] = data;
                                // The timer restarts for header bytes only, so the rest of the
                                // frame must arrive within one ComRcvTimer interval of the second
                                // header byte.
                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Enabled = true; ComRcvTimer.Stop(); ComRcvTimer.Start();
                                });
                                break;
                            }
                            if (data == (byte)(headerSequence[j] >> 8) && Com_fillidx == 1)
                            {
                                bFilling = true; // full header matched
                                Com_dataframe[Com_fillidx++] = data;
                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Enabled = true; ComRcvTimer.Stop(); ComRcvTimer.Start();
                                });
                                break;
                            }
                            // This runs after each j that fails to match, so a wrong byte after a
                            // first header byte clears it. A later j in the same loop may then
                            // take that byte as a new first header byte. For example, 0x83 then
                            // 0x84 leaves 0x84 at index 0 with Com_fillidx at 1.
                            Com_fillidx = 0; // reset if no match
                        }
                    }
                    else
                    {
                        Com_dataframe[Com_fillidx] = data;
                        Com_fillidx++;
                        // The length becomes known at four bytes. For example, 0x73 then 0x00
                        // gives 115. Before that, framelength is 0 and never equals Com_fillidx,
                        // which is at least 3 here.
                        if (Com_fillidx == 4)
                            framelength = (short)(Com_dataframe[2] | (Com_dataframe[3] << 8));

                        // A declared length below 4 is never matched. That frame grows until
                        // ComRcvTimer resets it or index 1024 throws.
                        if (framelength == Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop(); ComRcvTimer.Enabled = false;
                            });
                            // CRC8 runs over all framelength bytes, header and length included,
                            // and the frame is accepted only when the result is 0. A frame that
                            // fails the check, or whose length is not 15, 7, 115 or 65, is
                            // dropped, and the state is reset below.
                            byte crc = CRC_8.CRC8(Com_dataframe, framelength);
                            if (crc == 0)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                switch (framelength)
                                {
                                    case 15:
                                        // DataReceived runs on a worker thread. MenuForm.PostToUi
                                        // runs the delegate on the UI thread without waiting, so
                                        // the delegate reads its own copy of the frame while
                                        // Com_dataframe takes the next one.
                                        MenuForm.PostToUi(this, new EventHandler((s, a) =>
                                        {
                                            object pf = BytesTOStruct(frame, typeof(_10Bytes_union), 4);
                                            _10Bytes_union pm = (_10Bytes_union)pf;
                                            // The device thresholds replace the defaults and apply
                                            // only to frames decoded after this one.
                                            ADE9000_VOLMIN = pm.VOLMIN;
                                            ADE9000_CURMIN = pm.CURMIN;
                                            clkwise = pm.Vectorgraph_cs;
                                            switch (pm.TF)
                                            {
                                                case 0x00: quanbutton.BackColor = Color.Red; jibutton.BackColor = Color.White; break;
                                                case 0x01: jibutton.BackColor = Color.Red; quanbutton.BackColor = Color.White; break;
                                            }
                                            // Setting Checked raises CheckedChanged when that
                                            // button was not already checked. The matching handler
                                            // then also sends a 0x5200 command and writes the same
                                            // clkwise value and labels as set here. A code above 3
                                            // changes clkwise but leaves the buttons and labels as
                                            // they were.
                                            switch (pm.Vectorgraph_cs)
                                            {
                                                case 3: anticlockwise12.Checked = true; _12clocklabel.Text = "0°"; _12and3clocklabel.Text = "45°"; _3clocklabel.Text = "90°"; _3and6clocklabel.Text = "135°"; _6clocklabel.Text = "180°"; _6and9clocklabel.Text = "225°"; _9clocklabel.Text = "270°"; _9and12clocklabel.Text = "315°"; break;
                                                case 0: clockwise12.Checked = true; _12clocklabel.Text = "0°"; _12and3clocklabel.Text = "315°"; _3clocklabel.Text = "270°"; _3and6clocklabel.Text = "225°"; _6clocklabel.Text = "180°"; _6and9clocklabel.Text = "135°"; _9clocklabel.Text = "90°"; _9and12clocklabel.Text = "45°"; break;
                                                case 2: anticlockwise3.Checked = true; _12clocklabel.Text = "270°"; _12and3clocklabel.Text = "315°"; _3clocklabel.Text = "0°"; _3and6clocklabel.Text = "45°"; _6clocklabel.Text = "90°"; _6and9clocklabel.Text = "135°"; _9clocklabel.Text = "180°"; _9and12clocklabel.Text = "225°"; break;
                                                case 1: clockwise3.Checked = true; _12clocklabel.Text = "90°"; _12and3clocklabel.Text = "45°"; _3clocklabel.Text = "0°"; _3and6clocklabel.Text = "315°"; _6clocklabel.Text = "270°"; _6and9clocklabel.Text = "225°"; _9clocklabel.Text = "180°"; _9and12clocklabel.Text = "135°"; break;
                                            }
                                        }));
                                        break;

                                    case 7:
                                        MenuForm.PostToUi(this, new EventHandler((s, a) =>
                                        {
                                            object pf = BytesTOStruct(frame, typeof(_2Bytes_union), 4);
                                            _2Bytes_union pm = (_2Bytes_union)pf;
                                            // An unsigned 16-bit count shown with an "s" suffix;
                                            // for example, 90 shows "90s".
                                            Reclabel.Text = pm.RecDuration + "s";
                                        }));
                                        break;

                                    case 115:
                                        MenuForm.PostToUi(this, new EventHandler((s, a) =>
                                        {
                                            object pf = BytesTOStruct(frame, typeof(_110Bytes_union), 4);
                                            _110Bytes_union pm = (_110Bytes_union)pf;
                                            // angle labels
                                            if (pm.V[0] <= ADE9000_VOLMIN || pm.I_ma[0] <= ADE9000_CURMIN) UI1label.Text = ""; else UI1label.Text = Convert.ToDouble(pm.angles[3]).ToString("#,##0.000") + "°";
                                            if (pm.V[1] <= ADE9000_VOLMIN || pm.I_ma[1] <= ADE9000_CURMIN) UI2label.Text = ""; else UI2label.Text = Convert.ToDouble(pm.angles[4]).ToString("#,##0.000") + "°";
                                            if (pm.V[2] <= ADE9000_VOLMIN || pm.I_ma[2] <= ADE9000_CURMIN) UI3label.Text = ""; else UI3label.Text = Convert.ToDouble(pm.angles[5]).ToString("#,##0.000") + "°";
                                            if (pm.V[0] <= ADE9000_VOLMIN) f1label.Text = ""; else f1label.Text = Convert.ToDouble(pm.f[0]).ToString("#,##0.000") + "Hz";
                                            if (pm.V[1] <= ADE9000_VOLMIN) f2label.Text = ""; else f2label.Text = Convert.ToDouble(pm.f[1]).ToString("#,##0.000") + "Hz";
                                            if (pm.V[2] <= ADE9000_VOLMIN) f3label.Text = ""; else f3label.Text = Convert.ToDouble(pm.f[2]).ToString("#,##0.000") + "Hz";
                                            // If any phase voltage is at or below the threshold,
                                            // the label shows no sign. Otherwise 0xA55A gives "+"
                                            // and any other value gives "-".
                                            if ((pm.V[0] <= ADE9000_VOLMIN) || (pm.V[1] <= ADE9000_VOLMIN) || (pm.V[2] <= ADE9000_VOLMIN))
                                            {
                                                SEQlabel.Text = MenuForm.CHINESEorENGLISH == 0 ? "相序" : "Phase sequence";
                                            }
                                            else
                                            {
                                                if (pm.VoltageSEQ == 0xA55A) SEQlabel.Text = MenuForm.CHINESEorENGLISH == 0 ? "相序 +" : "Phase sequence +";
                                                else SEQlabel.Text = MenuForm.CHINESEorENGLISH == 0 ? "相序 -" : "Phase sequence -";
                                            }
                                            // Currents are divided by 1000 first, so 1500 reaches
                                            // ResetData as 1.5. The last ResetData argument
                                            // depends on the quantity: 2 for current, 1 for
                                            // voltage, 3 for P, 4 for Q and 5 for S.
                                            MenuForm.overloadingResetData.ResetData(I1label, pm.I_ma[0] / 1000f, 2);
                                            MenuForm.overloadingResetData.ResetData(I2label, pm.I_ma[1] / 1000f, 2);
                                            MenuForm.overloadingResetData.ResetData(I3label, pm.I_ma[2] / 1000f, 2);
                                            MenuForm.overloadingResetData.ResetData(U1label, pm.V[0], 1);
                                            MenuForm.overloadingResetData.ResetData(U2label, pm.V[1], 1);
                                            MenuForm.overloadingResetData.ResetData(U3label, pm.V[2], 1);
                                            // THD is never blanked. The format "#,##0.000" rounds
                                            // to three decimals and groups thousands, so 3.14159
                                            // shows "3.142".
                                            thdv1label.Text = Convert.ToDouble(pm.thdv[0]).ToString("#,##0.000") + "%";
                                            thdv2label.Text = Convert.ToDouble(pm.thdv[1]).ToString("#,##0.000") + "%";
                                            thdv3label.Text = Convert.ToDouble(pm.thdv[2]).ToString("#,##0.000") + "%";
                                            thdi1label.Text = Convert.ToDouble(pm.thdi[0]).ToString("#,##0.000") + "%";
                                            thdi2label.Text = Convert.ToDouble(pm.thdi[1]).ToString("#,##0.000") + "%";
                                            thdi3label.Text = Convert.ToDouble(pm.thdi[2]).ToString("#,##0.000") + "%";
                                            MenuForm.overloadingResetData.ResetData(I4label1, pm.In_ma / 1000f, 2);
                                            MenuForm.overloadingResetData.ResetData(Isumlabel1, pm.Isum / 1000f, 2);
                                            Templabel1.Text = Convert.ToDouble(pm.temperature).ToString("#,##0.00") + "℃";
                                            // CulVectorScale runs before DrawVector_3P4W3CT on the
                                            // same box with the same 25, 25 and 100. The drawing
                                            // uses clkwise as it stands when this frame is
                                            // decoded.
                                            MenuForm.CulVectorScale(VectorpictureBox, 25, 25, 100);
                                            MenuForm.DrawVector_3P4W3CT(VectorpictureBox, pm.V, pm.I_ma, pm.angles, clkwise, 25, 25, 100);
                                        }));
                                        break;

                                    case 65:
                                        MenuForm.PostToUi(this, new EventHandler((s, a) =>
                                        {
                                            object pf = BytesTOStruct(frame, typeof(_60Bytes_union), 4);
                                            _60Bytes_union pm = (_60Bytes_union)pf;
                                            // A label is blanked when apparent power times 1000 is
                                            // at or below VOLMIN times CURMIN. With the defaults,
                                            // 2.0 × 8.0 = 16, so va_va of 0.016 blanks the label
                                            // while 0.02, giving 20, shows it.
                                            if (pm.va_va[0] * 1000 <= ADE9000_VOLMIN * ADE9000_CURMIN) cos1label.Text = ""; else cos1label.Text = Convert.ToDouble(pm.pf[0]).ToString("#,##0.000");
                                            if (pm.va_va[1] * 1000 <= ADE9000_VOLMIN * ADE9000_CURMIN) cos2label.Text = ""; else cos2label.Text = Convert.ToDouble(pm.pf[1]).ToString("#,##0.000");
                                            if (pm.va_va[2] * 1000 <= ADE9000_VOLMIN * ADE9000_CURMIN) cos3label.Text = ""; else cos3label.Text = Convert.ToDouble(pm.pf[2]).ToString("#,##0.000");
                                            MenuForm.overloadingResetData.ResetData(P1label, pm.watt_w[0], 3);
                                            MenuForm.overloadingResetData.ResetData(P2label, pm.watt_w[1], 3);
                                            MenuForm.overloadingResetData.ResetData(P3label, pm.watt_w[2], 3);
                                            MenuForm.overloadingResetData.ResetData(Q1label, pm.var_var[0], 4);
                                            MenuForm.overloadingResetData.ResetData(Q2label, pm.var_var[1], 4);
                                            MenuForm.overloadingResetData.ResetData(Q3label, pm.var_var[2], 4);
                                            MenuForm.overloadingResetData.ResetData(S1label, pm.va_va[0], 5);
                                            MenuForm.overloadingResetData.ResetData(S2label, pm.va_va[1], 5);
                                            MenuForm.overloadingResetData.ResetData(S3label, pm.va_va[2], 5);
                                            MenuForm.overloadingResetData.ResetData(totalplabel1, pm.P, 3);
                                            MenuForm.overloadingResetData.ResetData(totalqlabel1, pm.Q, 4);
                                            MenuForm.overloadingResetData.ResetData(totalslabel1, pm.S, 5);
                                        }));
                                        break;
                                }
                            }
                            // The state resets after every completed frame, whatever the CRC
                            // result, so the next byte starts a new header search.
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception from reading or decoding lands here and drops the partial frame.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }
        #endregion

        #region Button & Timer Handlers
        /// <summary>
        /// Sends 0x5201 with 0x00, the same value as TF 0 in a 15-byte frame, which also paints
        /// this button red.
        /// </summary>
        private void quanbutton_Click(object sender, EventArgs e)
        {
            quanbutton.BackColor = Color.Red;
            jibutton.BackColor = Color.White;
            MenuForm.ClickBtnCmd(0x5201, 0x00, serialPort1);
        }
        /// <summary>
        /// Sends 0x5201 with 0x01, the same value as TF 1, which marks this button.
        /// </summary>
        private void jibutton_Click(object sender, EventArgs e)
        {
            jibutton.BackColor = Color.Red;
            quanbutton.BackColor = Color.White;
            MenuForm.ClickBtnCmd(0x5201, 0x01, serialPort1);
        }
        /// <summary>
        /// Runs on the UI thread and clears the same fields the receive handler writes on its own
        /// thread. A frame cut off mid-way is discarded, and the next byte goes to the header
        /// search.
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;
            ComRcvTimer.Stop(); ComRcvTimer.Enabled = false;
        }
        /// <summary>
        /// Any exception from the test command closes the port, stops this timer and disposes the
        /// form after setting both MenuForm flags.
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try { MenuForm.TestConnectCmd(serialPort1); }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close(); ConnectTimer.Stop(); ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true; Dispose();
            }
        }
        private void _3P4WZHCLForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Runs BackToMenu synchronously on the UI thread.
            Invoke(new EventHandler(BackToMenu));
        }
        /// <summary>
        /// Across the four handlers, the command value and the stored clkwise differ: command 0
        /// stores 0, 1 stores 3, 2 stores 1 and 3 stores 2. clkwise follows the Vectorgraph_cs
        /// numbering used by the drawing.
        /// </summary>
        private void clockwise12_CheckedChanged(object sender, EventArgs e)
        {
            // A radio group raises CheckedChanged on the button being cleared as well as the one
            // being set. This test lets only the newly checked button send.
            if (clockwise12.Checked)
            {
                MenuForm.ClickBtnCmd(0x5200, 0x0000, serialPort1);
                clkwise = 0;
                // Puts 0° at 12 o'clock, 90° at 9 o'clock and 270° at 3 o'clock.
                _12clocklabel.Text = "0°"; _12and3clocklabel.Text = "315°"; _3clocklabel.Text = "270°"; _3and6clocklabel.Text = "225°"; _6clocklabel.Text = "180°"; _6and9clocklabel.Text = "135°"; _9clocklabel.Text = "90°"; _9and12clocklabel.Text = "45°";
            }
        }
        private void anticlockwise12_CheckedChanged(object sender, EventArgs e)
        {
            if (anticlockwise12.Checked)
            {
                // Sends 0x0001 but stores 3; its labels put 90° at 3 o'clock.
                MenuForm.ClickBtnCmd(0x5200, 0x0001, serialPort1);
                clkwise = 3;
                _12clocklabel.Text = "0°"; _12and3clocklabel.Text = "45°"; _3clocklabel.Text = "90°"; _3and6clocklabel.Text = "135°"; _6clocklabel.Text = "180°"; _6and9clocklabel.Text = "225°"; _9clocklabel.Text = "270°"; _9and12clocklabel.Text = "315°";
            }
        }
        private void clockwise3_CheckedChanged(object sender, EventArgs e)
        {
            if (clockwise3.Checked)
            {
                MenuForm.ClickBtnCmd(0x5200, 0x0002, serialPort1);
                clkwise = 1;
                // Puts 0° at 3 o'clock and 90° at 12 o'clock.
                _12clocklabel.Text = "90°"; _12and3clocklabel.Text = "45°"; _3clocklabel.Text = "0°"; _3and6clocklabel.Text = "315°"; _6clocklabel.Text = "270°"; _6and9clocklabel.Text = "225°"; _9clocklabel.Text = "180°"; _9and12clocklabel.Text = "135°";
            }
        }
        private void anticlockwise3_CheckedChanged(object sender, EventArgs e)
        {
            if (anticlockwise3.Checked)
            {
                MenuForm.ClickBtnCmd(0x5200, 0x0003, serialPort1);
                clkwise = 2;
                // Puts 0° at 3 o'clock, 90° at 6 o'clock and 270° at 12 o'clock.
                _12clocklabel.Text = "270°"; _12and3clocklabel.Text = "315°"; _3clocklabel.Text = "0°"; _3and6clocklabel.Text = "45°"; _6clocklabel.Text = "90°"; _6and9clocklabel.Text = "135°"; _9clocklabel.Text = "180°"; _9and12clocklabel.Text = "225°";
            }
        }
        #endregion

        #region Cleanup
        /// <summary>
        /// components holds serialPort1 and both timers, so disposing it also disposes the port and
        /// the timers.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private Label _12clocklabel;
        private Label _6clocklabel;
        private Label _3clocklabel;
        private Label _9clocklabel;
        private Label _12and3clocklabel;
        private Label _3and6clocklabel;
        private Label _6and9clocklabel;
        private Label _9and12clocklabel;
        private Label I3colorlabel;
        private Label U3colorlabel;
        private Label I2colorlabel;
        private Label U2colorlabel;
        private Label I1colorlabel;
        private Label U1colorlabel;
        private Label Templabel;
        private Label Isumlabel;
        private Label I4label;
        private System.ComponentModel.IContainer components = null;
        #endregion

        #region UI Update Helpers
        /// <summary>
        /// Called through Invoke from REC_Click after the start command has been sent.
        /// </summary>
        private void ShowRecording(object a, EventArgs b)
        {
            if (MenuForm.CHINESEorENGLISH == 0) REC.Text = "录制中"; else REC.Text = "Recing";
            // Orientation and wave selection cannot be changed while recording; ShowNotRecording re-enables
            // them.
            clockwise12.Enabled = false; clockwise3.Enabled = false; anticlockwise12.Enabled = false; anticlockwise3.Enabled = false; jibutton.Enabled = false; quanbutton.Enabled = false;
        }
        private void ShowNotRecording(object a, EventArgs b)
        {
            if (MenuForm.CHINESEorENGLISH == 0) REC.Text = "未录制"; else REC.Text = "Rec";
            clockwise12.Enabled = true; clockwise3.Enabled = true; anticlockwise12.Enabled = true; anticlockwise3.Enabled = true; jibutton.Enabled = true; quanbutton.Enabled = true;
        }
        /// <summary>
        /// A failed BackCmd only sets ChildFormErrorFlag. The steps after it still run, so the
        /// timer stops, MenuFormFlag is set and the form is disposed either way.
        /// </summary>
        private void BackToMenu(object a, EventArgs b)
        {
            try { MenuForm.BackCmd(serialPort1); }
            catch (Exception)
            {
                MenuForm.ChildFormErrorFlag = true;
            }
            ConnectTimer.Stop(); ConnectTimer.Enabled = false; MenuForm.MenuFormFlag = true; Dispose();
        }
        #endregion
    }
}
