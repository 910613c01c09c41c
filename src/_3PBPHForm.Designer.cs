namespace DALMETRA
{
    partial class _3PBPHForm
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this._9and12clocklabel = new System.Windows.Forms.Label();
            this._6and9clocklabel = new System.Windows.Forms.Label();
            this._3and6clocklabel = new System.Windows.Forms.Label();
            this._12and3clocklabel = new System.Windows.Forms.Label();
            this._9clocklabel = new System.Windows.Forms.Label();
            this._3clocklabel = new System.Windows.Forms.Label();
            this._6clocklabel = new System.Windows.Forms.Label();
            this._12clocklabel = new System.Windows.Forms.Label();
            this.VectorpictureBox = new System.Windows.Forms.PictureBox();
            this.SEQlabel = new System.Windows.Forms.Label();
            this.VPSClabel1 = new System.Windows.Forms.Label();
            this.VPSClabel = new System.Windows.Forms.Label();
            this.Reclabel = new System.Windows.Forms.Label();
            this.REC = new System.Windows.Forms.Button();
            this.VNSClabel1 = new System.Windows.Forms.Label();
            this.VNSClabel = new System.Windows.Forms.Label();
            this.VZSClabel1 = new System.Windows.Forms.Label();
            this.VZSClabel = new System.Windows.Forms.Label();
            this.VNSUlabel1 = new System.Windows.Forms.Label();
            this.VNSUlabel = new System.Windows.Forms.Label();
            this.VZSUlabel1 = new System.Windows.Forms.Label();
            this.VZSUlabel = new System.Windows.Forms.Label();
            this.IZSUlabel1 = new System.Windows.Forms.Label();
            this.IZSUlabel = new System.Windows.Forms.Label();
            this.INSUlabel1 = new System.Windows.Forms.Label();
            this.INSUlabel = new System.Windows.Forms.Label();
            this.IZSClabel1 = new System.Windows.Forms.Label();
            this.IZSClabel = new System.Windows.Forms.Label();
            this.INSClabel1 = new System.Windows.Forms.Label();
            this.INSClabel = new System.Windows.Forms.Label();
            this.IPSClabel1 = new System.Windows.Forms.Label();
            this.IPSClabel = new System.Windows.Forms.Label();
            this.PUlabel1 = new System.Windows.Forms.Label();
            this.PUlabel = new System.Windows.Forms.Label();
            this.IUlabel1 = new System.Windows.Forms.Label();
            this.IUlabel = new System.Windows.Forms.Label();
            this.VUlabel1 = new System.Windows.Forms.Label();
            this.VUlabel = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.anticlockwise3 = new System.Windows.Forms.RadioButton();
            this.clockwise3 = new System.Windows.Forms.RadioButton();
            this.anticlockwise12 = new System.Windows.Forms.RadioButton();
            this.clockwise12 = new System.Windows.Forms.RadioButton();
            this.I3colorlabel = new System.Windows.Forms.Label();
            this.U3colorlabel = new System.Windows.Forms.Label();
            this.I2colorlabel = new System.Windows.Forms.Label();
            this.U2colorlabel = new System.Windows.Forms.Label();
            this.I1colorlabel = new System.Windows.Forms.Label();
            this.U1colorlabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.VectorpictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _9and12clocklabel
            // 
            this._9and12clocklabel.AutoSize = true;
            this._9and12clocklabel.Location = new System.Drawing.Point(361, 91);
            this._9and12clocklabel.Name = "_9and12clocklabel";
            this._9and12clocklabel.Size = new System.Drawing.Size(35, 12);
            this._9and12clocklabel.TabIndex = 298;
            this._9and12clocklabel.Text = "315°";
            this._9and12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6and9clocklabel
            // 
            this._6and9clocklabel.AutoSize = true;
            this._6and9clocklabel.Location = new System.Drawing.Point(361, 359);
            this._6and9clocklabel.Name = "_6and9clocklabel";
            this._6and9clocklabel.Size = new System.Drawing.Size(35, 12);
            this._6and9clocklabel.TabIndex = 297;
            this._6and9clocklabel.Text = "225°";
            this._6and9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3and6clocklabel
            // 
            this._3and6clocklabel.AutoSize = true;
            this._3and6clocklabel.Location = new System.Drawing.Point(658, 359);
            this._3and6clocklabel.Name = "_3and6clocklabel";
            this._3and6clocklabel.Size = new System.Drawing.Size(35, 12);
            this._3and6clocklabel.TabIndex = 296;
            this._3and6clocklabel.Text = "135°";
            this._3and6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12and3clocklabel
            // 
            this._12and3clocklabel.AutoSize = true;
            this._12and3clocklabel.Location = new System.Drawing.Point(658, 91);
            this._12and3clocklabel.Name = "_12and3clocklabel";
            this._12and3clocklabel.Size = new System.Drawing.Size(29, 12);
            this._12and3clocklabel.TabIndex = 295;
            this._12and3clocklabel.Text = "45°";
            this._12and3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _9clocklabel
            // 
            this._9clocklabel.AutoSize = true;
            this._9clocklabel.Location = new System.Drawing.Point(361, 225);
            this._9clocklabel.Name = "_9clocklabel";
            this._9clocklabel.Size = new System.Drawing.Size(35, 12);
            this._9clocklabel.TabIndex = 294;
            this._9clocklabel.Text = "270°";
            this._9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3clocklabel
            // 
            this._3clocklabel.AutoSize = true;
            this._3clocklabel.Location = new System.Drawing.Point(658, 225);
            this._3clocklabel.Name = "_3clocklabel";
            this._3clocklabel.Size = new System.Drawing.Size(29, 12);
            this._3clocklabel.TabIndex = 293;
            this._3clocklabel.Text = "90°";
            this._3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6clocklabel
            // 
            this._6clocklabel.AutoSize = true;
            this._6clocklabel.Location = new System.Drawing.Point(515, 359);
            this._6clocklabel.Name = "_6clocklabel";
            this._6clocklabel.Size = new System.Drawing.Size(35, 12);
            this._6clocklabel.TabIndex = 292;
            this._6clocklabel.Text = "180°";
            this._6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12clocklabel
            // 
            this._12clocklabel.AutoSize = true;
            this._12clocklabel.Location = new System.Drawing.Point(515, 91);
            this._12clocklabel.Name = "_12clocklabel";
            this._12clocklabel.Size = new System.Drawing.Size(23, 12);
            this._12clocklabel.TabIndex = 291;
            this._12clocklabel.Text = "0°";
            this._12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VectorpictureBox
            // 
            this.VectorpictureBox.Location = new System.Drawing.Point(402, 106);
            this.VectorpictureBox.Name = "VectorpictureBox";
            this.VectorpictureBox.Size = new System.Drawing.Size(250, 250);
            this.VectorpictureBox.TabIndex = 290;
            this.VectorpictureBox.TabStop = false;
            // 
            // SEQlabel
            // 
            this.SEQlabel.AutoSize = true;
            this.SEQlabel.Location = new System.Drawing.Point(375, 39);
            this.SEQlabel.Name = "SEQlabel";
            this.SEQlabel.Size = new System.Drawing.Size(23, 12);
            this.SEQlabel.TabIndex = 285;
            this.SEQlabel.Text = "err";
            this.SEQlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VPSClabel1
            // 
            this.VPSClabel1.AutoSize = true;
            this.VPSClabel1.Location = new System.Drawing.Point(156, 12);
            this.VPSClabel1.Name = "VPSClabel1";
            this.VPSClabel1.Size = new System.Drawing.Size(11, 12);
            this.VPSClabel1.TabIndex = 279;
            this.VPSClabel1.Text = "0";
            this.VPSClabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VPSClabel
            // 
            this.VPSClabel.AutoSize = true;
            this.VPSClabel.Location = new System.Drawing.Point(12, 12);
            this.VPSClabel.Name = "VPSClabel";
            this.VPSClabel.Size = new System.Drawing.Size(23, 12);
            this.VPSClabel.TabIndex = 272;
            this.VPSClabel.Text = "err";
            // 
            // Reclabel
            // 
            this.Reclabel.AutoSize = true;
            this.Reclabel.Location = new System.Drawing.Point(635, 32);
            this.Reclabel.Name = "Reclabel";
            this.Reclabel.Size = new System.Drawing.Size(17, 12);
            this.Reclabel.TabIndex = 271;
            this.Reclabel.Text = "0s";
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
            this.REC.TabIndex = 270;
            this.REC.UseVisualStyleBackColor = false;
            this.REC.Click += new System.EventHandler(this.REC_Click);
            // 
            // VNSClabel1
            // 
            this.VNSClabel1.AutoSize = true;
            this.VNSClabel1.Location = new System.Drawing.Point(156, 48);
            this.VNSClabel1.Name = "VNSClabel1";
            this.VNSClabel1.Size = new System.Drawing.Size(11, 12);
            this.VNSClabel1.TabIndex = 306;
            this.VNSClabel1.Text = "0";
            this.VNSClabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VNSClabel
            // 
            this.VNSClabel.AutoSize = true;
            this.VNSClabel.Location = new System.Drawing.Point(12, 48);
            this.VNSClabel.Name = "VNSClabel";
            this.VNSClabel.Size = new System.Drawing.Size(23, 12);
            this.VNSClabel.TabIndex = 305;
            this.VNSClabel.Text = "err";
            // 
            // VZSClabel1
            // 
            this.VZSClabel1.AutoSize = true;
            this.VZSClabel1.Location = new System.Drawing.Point(156, 84);
            this.VZSClabel1.Name = "VZSClabel1";
            this.VZSClabel1.Size = new System.Drawing.Size(11, 12);
            this.VZSClabel1.TabIndex = 308;
            this.VZSClabel1.Text = "0";
            this.VZSClabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VZSClabel
            // 
            this.VZSClabel.AutoSize = true;
            this.VZSClabel.Location = new System.Drawing.Point(12, 84);
            this.VZSClabel.Name = "VZSClabel";
            this.VZSClabel.Size = new System.Drawing.Size(23, 12);
            this.VZSClabel.TabIndex = 307;
            this.VZSClabel.Text = "err";
            // 
            // VNSUlabel1
            // 
            this.VNSUlabel1.AutoSize = true;
            this.VNSUlabel1.Location = new System.Drawing.Point(156, 120);
            this.VNSUlabel1.Name = "VNSUlabel1";
            this.VNSUlabel1.Size = new System.Drawing.Size(11, 12);
            this.VNSUlabel1.TabIndex = 310;
            this.VNSUlabel1.Text = "0";
            this.VNSUlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VNSUlabel
            // 
            this.VNSUlabel.AutoSize = true;
            this.VNSUlabel.Location = new System.Drawing.Point(12, 120);
            this.VNSUlabel.Name = "VNSUlabel";
            this.VNSUlabel.Size = new System.Drawing.Size(23, 12);
            this.VNSUlabel.TabIndex = 309;
            this.VNSUlabel.Text = "err";
            // 
            // VZSUlabel1
            // 
            this.VZSUlabel1.AutoSize = true;
            this.VZSUlabel1.Location = new System.Drawing.Point(156, 156);
            this.VZSUlabel1.Name = "VZSUlabel1";
            this.VZSUlabel1.Size = new System.Drawing.Size(11, 12);
            this.VZSUlabel1.TabIndex = 312;
            this.VZSUlabel1.Text = "0";
            this.VZSUlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VZSUlabel
            // 
            this.VZSUlabel.AutoSize = true;
            this.VZSUlabel.Location = new System.Drawing.Point(12, 156);
            this.VZSUlabel.Name = "VZSUlabel";
            this.VZSUlabel.Size = new System.Drawing.Size(23, 12);
            this.VZSUlabel.TabIndex = 311;
            this.VZSUlabel.Text = "err";
            // 
            // IZSUlabel1
            // 
            this.IZSUlabel1.AutoSize = true;
            this.IZSUlabel1.Location = new System.Drawing.Point(156, 336);
            this.IZSUlabel1.Name = "IZSUlabel1";
            this.IZSUlabel1.Size = new System.Drawing.Size(11, 12);
            this.IZSUlabel1.TabIndex = 325;
            this.IZSUlabel1.Text = "0";
            this.IZSUlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IZSUlabel
            // 
            this.IZSUlabel.AutoSize = true;
            this.IZSUlabel.Location = new System.Drawing.Point(12, 336);
            this.IZSUlabel.Name = "IZSUlabel";
            this.IZSUlabel.Size = new System.Drawing.Size(23, 12);
            this.IZSUlabel.TabIndex = 324;
            this.IZSUlabel.Text = "err";
            // 
            // INSUlabel1
            // 
            this.INSUlabel1.AutoSize = true;
            this.INSUlabel1.Location = new System.Drawing.Point(156, 300);
            this.INSUlabel1.Name = "INSUlabel1";
            this.INSUlabel1.Size = new System.Drawing.Size(11, 12);
            this.INSUlabel1.TabIndex = 323;
            this.INSUlabel1.Text = "0";
            this.INSUlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // INSUlabel
            // 
            this.INSUlabel.AutoSize = true;
            this.INSUlabel.Location = new System.Drawing.Point(12, 300);
            this.INSUlabel.Name = "INSUlabel";
            this.INSUlabel.Size = new System.Drawing.Size(23, 12);
            this.INSUlabel.TabIndex = 322;
            this.INSUlabel.Text = "err";
            // 
            // IZSClabel1
            // 
            this.IZSClabel1.AutoSize = true;
            this.IZSClabel1.Location = new System.Drawing.Point(156, 264);
            this.IZSClabel1.Name = "IZSClabel1";
            this.IZSClabel1.Size = new System.Drawing.Size(11, 12);
            this.IZSClabel1.TabIndex = 321;
            this.IZSClabel1.Text = "0";
            this.IZSClabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IZSClabel
            // 
            this.IZSClabel.AutoSize = true;
            this.IZSClabel.Location = new System.Drawing.Point(12, 264);
            this.IZSClabel.Name = "IZSClabel";
            this.IZSClabel.Size = new System.Drawing.Size(23, 12);
            this.IZSClabel.TabIndex = 320;
            this.IZSClabel.Text = "err";
            // 
            // INSClabel1
            // 
            this.INSClabel1.AutoSize = true;
            this.INSClabel1.Location = new System.Drawing.Point(156, 228);
            this.INSClabel1.Name = "INSClabel1";
            this.INSClabel1.Size = new System.Drawing.Size(11, 12);
            this.INSClabel1.TabIndex = 319;
            this.INSClabel1.Text = "0";
            this.INSClabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // INSClabel
            // 
            this.INSClabel.AutoSize = true;
            this.INSClabel.Location = new System.Drawing.Point(12, 228);
            this.INSClabel.Name = "INSClabel";
            this.INSClabel.Size = new System.Drawing.Size(23, 12);
            this.INSClabel.TabIndex = 318;
            this.INSClabel.Text = "err";
            // 
            // IPSClabel1
            // 
            this.IPSClabel1.AutoSize = true;
            this.IPSClabel1.Location = new System.Drawing.Point(156, 192);
            this.IPSClabel1.Name = "IPSClabel1";
            this.IPSClabel1.Size = new System.Drawing.Size(11, 12);
            this.IPSClabel1.TabIndex = 317;
            this.IPSClabel1.Text = "0";
            this.IPSClabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IPSClabel
            // 
            this.IPSClabel.AutoSize = true;
            this.IPSClabel.Location = new System.Drawing.Point(12, 192);
            this.IPSClabel.Name = "IPSClabel";
            this.IPSClabel.Size = new System.Drawing.Size(23, 12);
            this.IPSClabel.TabIndex = 316;
            this.IPSClabel.Text = "err";
            // 
            // PUlabel1
            // 
            this.PUlabel1.AutoSize = true;
            this.PUlabel1.Location = new System.Drawing.Point(156, 444);
            this.PUlabel1.Name = "PUlabel1";
            this.PUlabel1.Size = new System.Drawing.Size(11, 12);
            this.PUlabel1.TabIndex = 331;
            this.PUlabel1.Text = "0";
            this.PUlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PUlabel
            // 
            this.PUlabel.AutoSize = true;
            this.PUlabel.Location = new System.Drawing.Point(12, 444);
            this.PUlabel.Name = "PUlabel";
            this.PUlabel.Size = new System.Drawing.Size(23, 12);
            this.PUlabel.TabIndex = 330;
            this.PUlabel.Text = "err";
            // 
            // IUlabel1
            // 
            this.IUlabel1.AutoSize = true;
            this.IUlabel1.Location = new System.Drawing.Point(156, 408);
            this.IUlabel1.Name = "IUlabel1";
            this.IUlabel1.Size = new System.Drawing.Size(11, 12);
            this.IUlabel1.TabIndex = 329;
            this.IUlabel1.Text = "0";
            this.IUlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IUlabel
            // 
            this.IUlabel.AutoSize = true;
            this.IUlabel.Location = new System.Drawing.Point(12, 408);
            this.IUlabel.Name = "IUlabel";
            this.IUlabel.Size = new System.Drawing.Size(23, 12);
            this.IUlabel.TabIndex = 328;
            this.IUlabel.Text = "err";
            // 
            // VUlabel1
            // 
            this.VUlabel1.AutoSize = true;
            this.VUlabel1.Location = new System.Drawing.Point(156, 372);
            this.VUlabel1.Name = "VUlabel1";
            this.VUlabel1.Size = new System.Drawing.Size(11, 12);
            this.VUlabel1.TabIndex = 327;
            this.VUlabel1.Text = "0";
            this.VUlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VUlabel
            // 
            this.VUlabel.AutoSize = true;
            this.VUlabel.Location = new System.Drawing.Point(12, 372);
            this.VUlabel.Name = "VUlabel";
            this.VUlabel.Size = new System.Drawing.Size(23, 12);
            this.VUlabel.TabIndex = 326;
            this.VUlabel.Text = "err";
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
            // anticlockwise3
            // 
            this.anticlockwise3.AutoSize = true;
            this.anticlockwise3.Location = new System.Drawing.Point(565, 441);
            this.anticlockwise3.Name = "anticlockwise3";
            this.anticlockwise3.Size = new System.Drawing.Size(77, 16);
            this.anticlockwise3.TabIndex = 335;
            this.anticlockwise3.TabStop = true;
            this.anticlockwise3.Text = "逆时针3点";
            this.anticlockwise3.UseVisualStyleBackColor = true;
            this.anticlockwise3.CheckedChanged += new System.EventHandler(this.anticlockwise3_CheckedChanged);
            // 
            // clockwise3
            // 
            this.clockwise3.AutoSize = true;
            this.clockwise3.Location = new System.Drawing.Point(422, 441);
            this.clockwise3.Name = "clockwise3";
            this.clockwise3.Size = new System.Drawing.Size(77, 16);
            this.clockwise3.TabIndex = 334;
            this.clockwise3.TabStop = true;
            this.clockwise3.Text = "顺时针3点";
            this.clockwise3.UseVisualStyleBackColor = true;
            this.clockwise3.CheckedChanged += new System.EventHandler(this.clockwise3_CheckedChanged);
            // 
            // anticlockwise12
            // 
            this.anticlockwise12.AutoSize = true;
            this.anticlockwise12.Location = new System.Drawing.Point(565, 412);
            this.anticlockwise12.Name = "anticlockwise12";
            this.anticlockwise12.Size = new System.Drawing.Size(83, 16);
            this.anticlockwise12.TabIndex = 333;
            this.anticlockwise12.TabStop = true;
            this.anticlockwise12.Text = "逆时针12点";
            this.anticlockwise12.UseVisualStyleBackColor = true;
            this.anticlockwise12.CheckedChanged += new System.EventHandler(this.anticlockwise12_CheckedChanged);
            // 
            // clockwise12
            // 
            this.clockwise12.AutoSize = true;
            this.clockwise12.Location = new System.Drawing.Point(422, 412);
            this.clockwise12.Name = "clockwise12";
            this.clockwise12.Size = new System.Drawing.Size(83, 16);
            this.clockwise12.TabIndex = 332;
            this.clockwise12.TabStop = true;
            this.clockwise12.Text = "顺时针12点";
            this.clockwise12.UseVisualStyleBackColor = true;
            this.clockwise12.CheckedChanged += new System.EventHandler(this.clockwise12_CheckedChanged);
            // 
            // I3colorlabel
            // 
            this.I3colorlabel.AutoSize = true;
            this.I3colorlabel.BackColor = System.Drawing.Color.Black;
            this.I3colorlabel.ForeColor = System.Drawing.Color.Magenta;
            this.I3colorlabel.Location = new System.Drawing.Point(585, 64);
            this.I3colorlabel.Name = "I3colorlabel";
            this.I3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I3colorlabel.TabIndex = 341;
            this.I3colorlabel.Text = "IⅢ";
            this.I3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U3colorlabel
            // 
            this.U3colorlabel.AutoSize = true;
            this.U3colorlabel.BackColor = System.Drawing.Color.Black;
            this.U3colorlabel.ForeColor = System.Drawing.Color.Red;
            this.U3colorlabel.Location = new System.Drawing.Point(556, 64);
            this.U3colorlabel.Name = "U3colorlabel";
            this.U3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U3colorlabel.TabIndex = 340;
            this.U3colorlabel.Text = "UⅢ";
            this.U3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2colorlabel
            // 
            this.I2colorlabel.AutoSize = true;
            this.I2colorlabel.BackColor = System.Drawing.Color.Black;
            this.I2colorlabel.ForeColor = System.Drawing.Color.Lime;
            this.I2colorlabel.Location = new System.Drawing.Point(527, 64);
            this.I2colorlabel.Name = "I2colorlabel";
            this.I2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I2colorlabel.TabIndex = 339;
            this.I2colorlabel.Text = "IⅡ";
            this.I2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2colorlabel
            // 
            this.U2colorlabel.AutoSize = true;
            this.U2colorlabel.BackColor = System.Drawing.Color.Black;
            this.U2colorlabel.ForeColor = System.Drawing.Color.Green;
            this.U2colorlabel.Location = new System.Drawing.Point(498, 64);
            this.U2colorlabel.Name = "U2colorlabel";
            this.U2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U2colorlabel.TabIndex = 338;
            this.U2colorlabel.Text = "UⅡ";
            this.U2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1colorlabel
            // 
            this.I1colorlabel.AutoSize = true;
            this.I1colorlabel.BackColor = System.Drawing.Color.Black;
            this.I1colorlabel.ForeColor = System.Drawing.Color.Yellow;
            this.I1colorlabel.Location = new System.Drawing.Point(469, 64);
            this.I1colorlabel.Name = "I1colorlabel";
            this.I1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I1colorlabel.TabIndex = 337;
            this.I1colorlabel.Text = "IⅠ";
            this.I1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1colorlabel
            // 
            this.U1colorlabel.AutoSize = true;
            this.U1colorlabel.BackColor = System.Drawing.Color.Black;
            this.U1colorlabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.U1colorlabel.Location = new System.Drawing.Point(440, 64);
            this.U1colorlabel.Name = "U1colorlabel";
            this.U1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U1colorlabel.TabIndex = 336;
            this.U1colorlabel.Text = "UⅠ";
            this.U1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3PBPHForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(739, 478);
            this.Controls.Add(this.I3colorlabel);
            this.Controls.Add(this.U3colorlabel);
            this.Controls.Add(this.I2colorlabel);
            this.Controls.Add(this.U2colorlabel);
            this.Controls.Add(this.I1colorlabel);
            this.Controls.Add(this.U1colorlabel);
            this.Controls.Add(this.anticlockwise3);
            this.Controls.Add(this.clockwise3);
            this.Controls.Add(this.anticlockwise12);
            this.Controls.Add(this.clockwise12);
            this.Controls.Add(this.PUlabel1);
            this.Controls.Add(this.PUlabel);
            this.Controls.Add(this.IUlabel1);
            this.Controls.Add(this.IUlabel);
            this.Controls.Add(this.VUlabel1);
            this.Controls.Add(this.VUlabel);
            this.Controls.Add(this.IZSUlabel1);
            this.Controls.Add(this.IZSUlabel);
            this.Controls.Add(this.INSUlabel1);
            this.Controls.Add(this.INSUlabel);
            this.Controls.Add(this.IZSClabel1);
            this.Controls.Add(this.IZSClabel);
            this.Controls.Add(this.INSClabel1);
            this.Controls.Add(this.INSClabel);
            this.Controls.Add(this.IPSClabel1);
            this.Controls.Add(this.IPSClabel);
            this.Controls.Add(this.VZSUlabel1);
            this.Controls.Add(this.VZSUlabel);
            this.Controls.Add(this.VNSUlabel1);
            this.Controls.Add(this.VNSUlabel);
            this.Controls.Add(this.VZSClabel1);
            this.Controls.Add(this.VZSClabel);
            this.Controls.Add(this.VNSClabel1);
            this.Controls.Add(this.VNSClabel);
            this.Controls.Add(this._9and12clocklabel);
            this.Controls.Add(this._6and9clocklabel);
            this.Controls.Add(this._3and6clocklabel);
            this.Controls.Add(this._12and3clocklabel);
            this.Controls.Add(this._9clocklabel);
            this.Controls.Add(this._3clocklabel);
            this.Controls.Add(this._6clocklabel);
            this.Controls.Add(this._12clocklabel);
            this.Controls.Add(this.VectorpictureBox);
            this.Controls.Add(this.SEQlabel);
            this.Controls.Add(this.VPSClabel1);
            this.Controls.Add(this.VPSClabel);
            this.Controls.Add(this.Reclabel);
            this.Controls.Add(this.REC);
            this.Cursor = System.Windows.Forms.Cursors.Default;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "_3PBPHForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3PBPHForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.VectorpictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label _9and12clocklabel;
        private System.Windows.Forms.Label _6and9clocklabel;
        private System.Windows.Forms.Label _3and6clocklabel;
        private System.Windows.Forms.Label _12and3clocklabel;
        private System.Windows.Forms.Label _9clocklabel;
        private System.Windows.Forms.Label _3clocklabel;
        private System.Windows.Forms.Label _6clocklabel;
        private System.Windows.Forms.Label _12clocklabel;
        private System.Windows.Forms.PictureBox VectorpictureBox;
        private System.Windows.Forms.Label SEQlabel;
        private System.Windows.Forms.Label VPSClabel1;
        private System.Windows.Forms.Label VPSClabel;
        private System.Windows.Forms.Label Reclabel;
        private System.Windows.Forms.Button REC;
        private System.Windows.Forms.Label VNSClabel1;
        private System.Windows.Forms.Label VNSClabel;
        private System.Windows.Forms.Label VZSClabel1;
        private System.Windows.Forms.Label VZSClabel;
        private System.Windows.Forms.Label VNSUlabel1;
        private System.Windows.Forms.Label VNSUlabel;
        private System.Windows.Forms.Label VZSUlabel1;
        private System.Windows.Forms.Label VZSUlabel;
        private System.Windows.Forms.Label IZSUlabel1;
        private System.Windows.Forms.Label IZSUlabel;
        private System.Windows.Forms.Label INSUlabel1;
        private System.Windows.Forms.Label INSUlabel;
        private System.Windows.Forms.Label IZSClabel1;
        private System.Windows.Forms.Label IZSClabel;
        private System.Windows.Forms.Label INSClabel1;
        private System.Windows.Forms.Label INSClabel;
        private System.Windows.Forms.Label IPSClabel1;
        private System.Windows.Forms.Label IPSClabel;
        private System.Windows.Forms.Label PUlabel1;
        private System.Windows.Forms.Label PUlabel;
        private System.Windows.Forms.Label IUlabel1;
        private System.Windows.Forms.Label IUlabel;
        private System.Windows.Forms.Label VUlabel1;
        private System.Windows.Forms.Label VUlabel;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.RadioButton anticlockwise3;
        private System.Windows.Forms.RadioButton clockwise3;
        private System.Windows.Forms.RadioButton anticlockwise12;
        private System.Windows.Forms.RadioButton clockwise12;
        private System.Windows.Forms.Label I3colorlabel;
        private System.Windows.Forms.Label U3colorlabel;
        private System.Windows.Forms.Label I2colorlabel;
        private System.Windows.Forms.Label U2colorlabel;
        private System.Windows.Forms.Label I1colorlabel;
        private System.Windows.Forms.Label U1colorlabel;
    }
}
