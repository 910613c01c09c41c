namespace DALMETRA
{
    partial class _3PPHCLRecBackForm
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

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Templabel1 = new System.Windows.Forms.Label();
            this.Templabel = new System.Windows.Forms.Label();
            this.angleilabel = new System.Windows.Forms.Label();
            this.angleulabel = new System.Windows.Forms.Label();
            this.i31label = new System.Windows.Forms.Label();
            this.u31label = new System.Windows.Forms.Label();
            this.CAphaselabel = new System.Windows.Forms.Label();
            this.i23label = new System.Windows.Forms.Label();
            this.u23label = new System.Windows.Forms.Label();
            this.BCphaselabel = new System.Windows.Forms.Label();
            this.i12label = new System.Windows.Forms.Label();
            this.u12label = new System.Windows.Forms.Label();
            this.ABphaselabel = new System.Windows.Forms.Label();
            this.amplitudelabel = new System.Windows.Forms.Label();
            this.phaseu3label = new System.Windows.Forms.Label();
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.phaselabel = new System.Windows.Forms.Label();
            this.amplitudeu3label = new System.Windows.Forms.Label();
            this.U3label = new System.Windows.Forms.Label();
            this.phasei3label = new System.Windows.Forms.Label();
            this.amplitudei3label = new System.Windows.Forms.Label();
            this.I3label = new System.Windows.Forms.Label();
            this.phaseu2label = new System.Windows.Forms.Label();
            this.amplitudeu2label = new System.Windows.Forms.Label();
            this.U2label = new System.Windows.Forms.Label();
            this.phasei2label = new System.Windows.Forms.Label();
            this.amplitudei2label = new System.Windows.Forms.Label();
            this.I2label = new System.Windows.Forms.Label();
            this.u23i3label1 = new System.Windows.Forms.Label();
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.u23i3label = new System.Windows.Forms.Label();
            this.u12i1label1 = new System.Windows.Forms.Label();
            this.u12i1label = new System.Windows.Forms.Label();
            this.i1i3label1 = new System.Windows.Forms.Label();
            this.i1i3label = new System.Windows.Forms.Label();
            this.u12u23label1 = new System.Windows.Forms.Label();
            this.u12u23label = new System.Windows.Forms.Label();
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
            this.UI3label = new System.Windows.Forms.Label();
            this.UI2label = new System.Windows.Forms.Label();
            this.UI1label = new System.Windows.Forms.Label();
            this.UIlabel = new System.Windows.Forms.Label();
            this.phaseu1label = new System.Windows.Forms.Label();
            this.amplitudeu1label = new System.Windows.Forms.Label();
            this.U1label = new System.Windows.Forms.Label();
            this.phasei1label = new System.Windows.Forms.Label();
            this.amplitudei1label = new System.Windows.Forms.Label();
            this.I1label = new System.Windows.Forms.Label();
            this.CPhaselabel = new System.Windows.Forms.Label();
            this.BPhaselabel = new System.Windows.Forms.Label();
            this.APhaselabel = new System.Windows.Forms.Label();
            this.backwardbutton = new System.Windows.Forms.Button();
            this.forwardbutton = new System.Windows.Forms.Button();
            this.Rectextlabel = new System.Windows.Forms.Label();
            this.I3colorlabel = new System.Windows.Forms.Label();
            this.U3colorlabel = new System.Windows.Forms.Label();
            this.I2colorlabel = new System.Windows.Forms.Label();
            this.U2colorlabel = new System.Windows.Forms.Label();
            this.I1colorlabel = new System.Windows.Forms.Label();
            this.U1colorlabel = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.VectorpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // Templabel1
            // 
            this.Templabel1.AutoSize = true;
            this.Templabel1.Location = new System.Drawing.Point(574, 10);
            this.Templabel1.Name = "Templabel1";
            this.Templabel1.Size = new System.Drawing.Size(11, 12);
            this.Templabel1.TabIndex = 339;
            this.Templabel1.Text = "0";
            this.Templabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Templabel
            // 
            this.Templabel.AutoSize = true;
            this.Templabel.Location = new System.Drawing.Point(479, 10);
            this.Templabel.Name = "Templabel";
            this.Templabel.Size = new System.Drawing.Size(29, 12);
            this.Templabel.TabIndex = 338;
            this.Templabel.Text = "Temp";
            // 
            // angleilabel
            // 
            this.angleilabel.AutoSize = true;
            this.angleilabel.Location = new System.Drawing.Point(218, 279);
            this.angleilabel.Name = "angleilabel";
            this.angleilabel.Size = new System.Drawing.Size(23, 12);
            this.angleilabel.TabIndex = 337;
            this.angleilabel.Text = "∠I";
            // 
            // angleulabel
            // 
            this.angleulabel.AutoSize = true;
            this.angleulabel.Location = new System.Drawing.Point(132, 279);
            this.angleulabel.Name = "angleulabel";
            this.angleulabel.Size = new System.Drawing.Size(23, 12);
            this.angleulabel.TabIndex = 336;
            this.angleulabel.Text = "∠U";
            // 
            // i31label
            // 
            this.i31label.AutoSize = true;
            this.i31label.Location = new System.Drawing.Point(226, 384);
            this.i31label.Name = "i31label";
            this.i31label.Size = new System.Drawing.Size(11, 12);
            this.i31label.TabIndex = 335;
            this.i31label.Text = "0";
            this.i31label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u31label
            // 
            this.u31label.AutoSize = true;
            this.u31label.Location = new System.Drawing.Point(140, 384);
            this.u31label.Name = "u31label";
            this.u31label.Size = new System.Drawing.Size(11, 12);
            this.u31label.TabIndex = 334;
            this.u31label.Text = "0";
            this.u31label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CAphaselabel
            // 
            this.CAphaselabel.AutoSize = true;
            this.CAphaselabel.Location = new System.Drawing.Point(39, 384);
            this.CAphaselabel.Name = "CAphaselabel";
            this.CAphaselabel.Size = new System.Drawing.Size(41, 12);
            this.CAphaselabel.TabIndex = 333;
            this.CAphaselabel.Text = "Ⅲ→Ⅰ";
            // 
            // i23label
            // 
            this.i23label.AutoSize = true;
            this.i23label.Location = new System.Drawing.Point(226, 345);
            this.i23label.Name = "i23label";
            this.i23label.Size = new System.Drawing.Size(11, 12);
            this.i23label.TabIndex = 332;
            this.i23label.Text = "0";
            this.i23label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u23label
            // 
            this.u23label.AutoSize = true;
            this.u23label.Location = new System.Drawing.Point(140, 345);
            this.u23label.Name = "u23label";
            this.u23label.Size = new System.Drawing.Size(11, 12);
            this.u23label.TabIndex = 331;
            this.u23label.Text = "0";
            this.u23label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BCphaselabel
            // 
            this.BCphaselabel.AutoSize = true;
            this.BCphaselabel.Location = new System.Drawing.Point(39, 345);
            this.BCphaselabel.Name = "BCphaselabel";
            this.BCphaselabel.Size = new System.Drawing.Size(41, 12);
            this.BCphaselabel.TabIndex = 330;
            this.BCphaselabel.Text = "Ⅱ→Ⅲ";
            // 
            // i12label
            // 
            this.i12label.AutoSize = true;
            this.i12label.Location = new System.Drawing.Point(226, 307);
            this.i12label.Name = "i12label";
            this.i12label.Size = new System.Drawing.Size(11, 12);
            this.i12label.TabIndex = 329;
            this.i12label.Text = "0";
            this.i12label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12label
            // 
            this.u12label.AutoSize = true;
            this.u12label.Location = new System.Drawing.Point(140, 307);
            this.u12label.Name = "u12label";
            this.u12label.Size = new System.Drawing.Size(11, 12);
            this.u12label.TabIndex = 328;
            this.u12label.Text = "0";
            this.u12label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ABphaselabel
            // 
            this.ABphaselabel.AutoSize = true;
            this.ABphaselabel.Location = new System.Drawing.Point(39, 307);
            this.ABphaselabel.Name = "ABphaselabel";
            this.ABphaselabel.Size = new System.Drawing.Size(41, 12);
            this.ABphaselabel.TabIndex = 327;
            this.ABphaselabel.Text = "Ⅰ→Ⅱ";
            // 
            // amplitudelabel
            // 
            this.amplitudelabel.AutoSize = true;
            this.amplitudelabel.Location = new System.Drawing.Point(131, 10);
            this.amplitudelabel.Name = "amplitudelabel";
            this.amplitudelabel.Size = new System.Drawing.Size(23, 12);
            this.amplitudelabel.TabIndex = 326;
            this.amplitudelabel.Text = "err";
            // 
            // phaseu3label
            // 
            this.phaseu3label.AutoSize = true;
            this.phaseu3label.Location = new System.Drawing.Point(226, 207);
            this.phaseu3label.Name = "phaseu3label";
            this.phaseu3label.Size = new System.Drawing.Size(11, 12);
            this.phaseu3label.TabIndex = 324;
            this.phaseu3label.Text = "0";
            this.phaseu3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ConnectTimer
            // 
            this.ConnectTimer.Interval = 2500;
            this.ConnectTimer.Tick += new System.EventHandler(this.ConnectTimer_Tick);
            // 
            // phaselabel
            // 
            this.phaselabel.AutoSize = true;
            this.phaselabel.Location = new System.Drawing.Point(215, 10);
            this.phaselabel.Name = "phaselabel";
            this.phaselabel.Size = new System.Drawing.Size(23, 12);
            this.phaselabel.TabIndex = 325;
            this.phaselabel.Text = "err";
            // 
            // amplitudeu3label
            // 
            this.amplitudeu3label.AutoSize = true;
            this.amplitudeu3label.Location = new System.Drawing.Point(140, 207);
            this.amplitudeu3label.Name = "amplitudeu3label";
            this.amplitudeu3label.Size = new System.Drawing.Size(11, 12);
            this.amplitudeu3label.TabIndex = 323;
            this.amplitudeu3label.Text = "0";
            this.amplitudeu3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U3label
            // 
            this.U3label.AutoSize = true;
            this.U3label.Location = new System.Drawing.Point(54, 207);
            this.U3label.Name = "U3label";
            this.U3label.Size = new System.Drawing.Size(11, 12);
            this.U3label.TabIndex = 322;
            this.U3label.Text = "U";
            // 
            // phasei3label
            // 
            this.phasei3label.AutoSize = true;
            this.phasei3label.Location = new System.Drawing.Point(226, 249);
            this.phasei3label.Name = "phasei3label";
            this.phasei3label.Size = new System.Drawing.Size(11, 12);
            this.phasei3label.TabIndex = 321;
            this.phasei3label.Text = "0";
            this.phasei3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // amplitudei3label
            // 
            this.amplitudei3label.AutoSize = true;
            this.amplitudei3label.Location = new System.Drawing.Point(140, 249);
            this.amplitudei3label.Name = "amplitudei3label";
            this.amplitudei3label.Size = new System.Drawing.Size(11, 12);
            this.amplitudei3label.TabIndex = 320;
            this.amplitudei3label.Text = "0";
            this.amplitudei3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I3label
            // 
            this.I3label.AutoSize = true;
            this.I3label.Location = new System.Drawing.Point(54, 249);
            this.I3label.Name = "I3label";
            this.I3label.Size = new System.Drawing.Size(11, 12);
            this.I3label.TabIndex = 319;
            this.I3label.Text = "I";
            // 
            // phaseu2label
            // 
            this.phaseu2label.AutoSize = true;
            this.phaseu2label.Location = new System.Drawing.Point(226, 123);
            this.phaseu2label.Name = "phaseu2label";
            this.phaseu2label.Size = new System.Drawing.Size(11, 12);
            this.phaseu2label.TabIndex = 318;
            this.phaseu2label.Text = "0";
            this.phaseu2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // amplitudeu2label
            // 
            this.amplitudeu2label.AutoSize = true;
            this.amplitudeu2label.Location = new System.Drawing.Point(140, 123);
            this.amplitudeu2label.Name = "amplitudeu2label";
            this.amplitudeu2label.Size = new System.Drawing.Size(11, 12);
            this.amplitudeu2label.TabIndex = 317;
            this.amplitudeu2label.Text = "0";
            this.amplitudeu2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2label
            // 
            this.U2label.AutoSize = true;
            this.U2label.Location = new System.Drawing.Point(54, 123);
            this.U2label.Name = "U2label";
            this.U2label.Size = new System.Drawing.Size(11, 12);
            this.U2label.TabIndex = 316;
            this.U2label.Text = "U";
            // 
            // phasei2label
            // 
            this.phasei2label.AutoSize = true;
            this.phasei2label.Location = new System.Drawing.Point(226, 165);
            this.phasei2label.Name = "phasei2label";
            this.phasei2label.Size = new System.Drawing.Size(11, 12);
            this.phasei2label.TabIndex = 315;
            this.phasei2label.Text = "0";
            this.phasei2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // amplitudei2label
            // 
            this.amplitudei2label.AutoSize = true;
            this.amplitudei2label.Location = new System.Drawing.Point(140, 165);
            this.amplitudei2label.Name = "amplitudei2label";
            this.amplitudei2label.Size = new System.Drawing.Size(11, 12);
            this.amplitudei2label.TabIndex = 314;
            this.amplitudei2label.Text = "0";
            this.amplitudei2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2label
            // 
            this.I2label.AutoSize = true;
            this.I2label.Location = new System.Drawing.Point(54, 165);
            this.I2label.Name = "I2label";
            this.I2label.Size = new System.Drawing.Size(11, 12);
            this.I2label.TabIndex = 313;
            this.I2label.Text = "I";
            // 
            // u23i3label1
            // 
            this.u23i3label1.AutoSize = true;
            this.u23i3label1.Location = new System.Drawing.Point(312, 457);
            this.u23i3label1.Name = "u23i3label1";
            this.u23i3label1.Size = new System.Drawing.Size(11, 12);
            this.u23i3label1.TabIndex = 312;
            this.u23i3label1.Text = "0";
            this.u23i3label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ComRcvTimer
            // 
            this.ComRcvTimer.Tick += new System.EventHandler(this.ComRcvTimer_Tick);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.WriteBufferSize = 256;
            this.serialPort1.WriteTimeout = 200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // u23i3label
            // 
            this.u23i3label.AutoSize = true;
            this.u23i3label.Location = new System.Drawing.Point(210, 457);
            this.u23i3label.Name = "u23i3label";
            this.u23i3label.Size = new System.Drawing.Size(41, 12);
            this.u23i3label.TabIndex = 311;
            this.u23i3label.Text = "Ucb-Ic";
            this.u23i3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12i1label1
            // 
            this.u12i1label1.AutoSize = true;
            this.u12i1label1.Location = new System.Drawing.Point(140, 457);
            this.u12i1label1.Name = "u12i1label1";
            this.u12i1label1.Size = new System.Drawing.Size(11, 12);
            this.u12i1label1.TabIndex = 310;
            this.u12i1label1.Text = "0";
            this.u12i1label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12i1label
            // 
            this.u12i1label.AutoSize = true;
            this.u12i1label.Location = new System.Drawing.Point(40, 457);
            this.u12i1label.Name = "u12i1label";
            this.u12i1label.Size = new System.Drawing.Size(41, 12);
            this.u12i1label.TabIndex = 309;
            this.u12i1label.Text = "Uba-Ia";
            // 
            // i1i3label1
            // 
            this.i1i3label1.AutoSize = true;
            this.i1i3label1.Location = new System.Drawing.Point(312, 422);
            this.i1i3label1.Name = "i1i3label1";
            this.i1i3label1.Size = new System.Drawing.Size(11, 12);
            this.i1i3label1.TabIndex = 308;
            this.i1i3label1.Text = "0";
            this.i1i3label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // i1i3label
            // 
            this.i1i3label.AutoSize = true;
            this.i1i3label.Location = new System.Drawing.Point(214, 422);
            this.i1i3label.Name = "i1i3label";
            this.i1i3label.Size = new System.Drawing.Size(35, 12);
            this.i1i3label.TabIndex = 307;
            this.i1i3label.Text = "Ia-Ic";
            this.i1i3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12u23label1
            // 
            this.u12u23label1.AutoSize = true;
            this.u12u23label1.Location = new System.Drawing.Point(140, 422);
            this.u12u23label1.Name = "u12u23label1";
            this.u12u23label1.Size = new System.Drawing.Size(11, 12);
            this.u12u23label1.TabIndex = 306;
            this.u12u23label1.Text = "0";
            this.u12u23label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12u23label
            // 
            this.u12u23label.AutoSize = true;
            this.u12u23label.Location = new System.Drawing.Point(39, 422);
            this.u12u23label.Name = "u12u23label";
            this.u12u23label.Size = new System.Drawing.Size(47, 12);
            this.u12u23label.TabIndex = 305;
            this.u12u23label.Text = "Uba-Ucb";
            // 
            // _9and12clocklabel
            // 
            this._9and12clocklabel.AutoSize = true;
            this._9and12clocklabel.Location = new System.Drawing.Point(370, 92);
            this._9and12clocklabel.Name = "_9and12clocklabel";
            this._9and12clocklabel.Size = new System.Drawing.Size(35, 12);
            this._9and12clocklabel.TabIndex = 298;
            this._9and12clocklabel.Text = "315°";
            this._9and12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6and9clocklabel
            // 
            this._6and9clocklabel.AutoSize = true;
            this._6and9clocklabel.Location = new System.Drawing.Point(370, 360);
            this._6and9clocklabel.Name = "_6and9clocklabel";
            this._6and9clocklabel.Size = new System.Drawing.Size(35, 12);
            this._6and9clocklabel.TabIndex = 297;
            this._6and9clocklabel.Text = "225°";
            this._6and9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3and6clocklabel
            // 
            this._3and6clocklabel.AutoSize = true;
            this._3and6clocklabel.Location = new System.Drawing.Point(667, 360);
            this._3and6clocklabel.Name = "_3and6clocklabel";
            this._3and6clocklabel.Size = new System.Drawing.Size(35, 12);
            this._3and6clocklabel.TabIndex = 296;
            this._3and6clocklabel.Text = "135°";
            this._3and6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12and3clocklabel
            // 
            this._12and3clocklabel.AutoSize = true;
            this._12and3clocklabel.Location = new System.Drawing.Point(667, 92);
            this._12and3clocklabel.Name = "_12and3clocklabel";
            this._12and3clocklabel.Size = new System.Drawing.Size(29, 12);
            this._12and3clocklabel.TabIndex = 295;
            this._12and3clocklabel.Text = "45°";
            this._12and3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _9clocklabel
            // 
            this._9clocklabel.AutoSize = true;
            this._9clocklabel.Location = new System.Drawing.Point(370, 226);
            this._9clocklabel.Name = "_9clocklabel";
            this._9clocklabel.Size = new System.Drawing.Size(35, 12);
            this._9clocklabel.TabIndex = 294;
            this._9clocklabel.Text = "270°";
            this._9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3clocklabel
            // 
            this._3clocklabel.AutoSize = true;
            this._3clocklabel.Location = new System.Drawing.Point(667, 226);
            this._3clocklabel.Name = "_3clocklabel";
            this._3clocklabel.Size = new System.Drawing.Size(29, 12);
            this._3clocklabel.TabIndex = 293;
            this._3clocklabel.Text = "90°";
            this._3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6clocklabel
            // 
            this._6clocklabel.AutoSize = true;
            this._6clocklabel.Location = new System.Drawing.Point(524, 360);
            this._6clocklabel.Name = "_6clocklabel";
            this._6clocklabel.Size = new System.Drawing.Size(35, 12);
            this._6clocklabel.TabIndex = 292;
            this._6clocklabel.Text = "180°";
            this._6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12clocklabel
            // 
            this._12clocklabel.AutoSize = true;
            this._12clocklabel.Location = new System.Drawing.Point(524, 92);
            this._12clocklabel.Name = "_12clocklabel";
            this._12clocklabel.Size = new System.Drawing.Size(23, 12);
            this._12clocklabel.TabIndex = 291;
            this._12clocklabel.Text = "0°";
            this._12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VectorpictureBox
            // 
            this.VectorpictureBox.Location = new System.Drawing.Point(411, 107);
            this.VectorpictureBox.Name = "VectorpictureBox";
            this.VectorpictureBox.Size = new System.Drawing.Size(250, 250);
            this.VectorpictureBox.TabIndex = 290;
            this.VectorpictureBox.TabStop = false;
            // 
            // SEQlabel
            // 
            this.SEQlabel.AutoSize = true;
            this.SEQlabel.Location = new System.Drawing.Point(384, 40);
            this.SEQlabel.Name = "SEQlabel";
            this.SEQlabel.Size = new System.Drawing.Size(23, 12);
            this.SEQlabel.TabIndex = 285;
            this.SEQlabel.Text = "err";
            this.SEQlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI3label
            // 
            this.UI3label.AutoSize = true;
            this.UI3label.Location = new System.Drawing.Point(312, 226);
            this.UI3label.Name = "UI3label";
            this.UI3label.Size = new System.Drawing.Size(11, 12);
            this.UI3label.TabIndex = 284;
            this.UI3label.Text = "0";
            this.UI3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI2label
            // 
            this.UI2label.AutoSize = true;
            this.UI2label.Location = new System.Drawing.Point(312, 144);
            this.UI2label.Name = "UI2label";
            this.UI2label.Size = new System.Drawing.Size(11, 12);
            this.UI2label.TabIndex = 283;
            this.UI2label.Text = "0";
            this.UI2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI1label
            // 
            this.UI1label.AutoSize = true;
            this.UI1label.Location = new System.Drawing.Point(312, 64);
            this.UI1label.Name = "UI1label";
            this.UI1label.Size = new System.Drawing.Size(11, 12);
            this.UI1label.TabIndex = 282;
            this.UI1label.Text = "0";
            this.UI1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UIlabel
            // 
            this.UIlabel.AutoSize = true;
            this.UIlabel.Location = new System.Drawing.Point(303, 10);
            this.UIlabel.Name = "UIlabel";
            this.UIlabel.Size = new System.Drawing.Size(29, 12);
            this.UIlabel.TabIndex = 281;
            this.UIlabel.Text = "θUI";
            // 
            // phaseu1label
            // 
            this.phaseu1label.AutoSize = true;
            this.phaseu1label.Location = new System.Drawing.Point(226, 41);
            this.phaseu1label.Name = "phaseu1label";
            this.phaseu1label.Size = new System.Drawing.Size(11, 12);
            this.phaseu1label.TabIndex = 280;
            this.phaseu1label.Text = "0";
            this.phaseu1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // amplitudeu1label
            // 
            this.amplitudeu1label.AutoSize = true;
            this.amplitudeu1label.Location = new System.Drawing.Point(140, 41);
            this.amplitudeu1label.Name = "amplitudeu1label";
            this.amplitudeu1label.Size = new System.Drawing.Size(11, 12);
            this.amplitudeu1label.TabIndex = 279;
            this.amplitudeu1label.Text = "0";
            this.amplitudeu1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.Location = new System.Drawing.Point(54, 41);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(11, 12);
            this.U1label.TabIndex = 278;
            this.U1label.Text = "U";
            // 
            // phasei1label
            // 
            this.phasei1label.AutoSize = true;
            this.phasei1label.Location = new System.Drawing.Point(226, 83);
            this.phasei1label.Name = "phasei1label";
            this.phasei1label.Size = new System.Drawing.Size(11, 12);
            this.phasei1label.TabIndex = 277;
            this.phasei1label.Text = "0";
            this.phasei1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // amplitudei1label
            // 
            this.amplitudei1label.AutoSize = true;
            this.amplitudei1label.Location = new System.Drawing.Point(140, 83);
            this.amplitudei1label.Name = "amplitudei1label";
            this.amplitudei1label.Size = new System.Drawing.Size(11, 12);
            this.amplitudei1label.TabIndex = 276;
            this.amplitudei1label.Text = "0";
            this.amplitudei1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1label
            // 
            this.I1label.AutoSize = true;
            this.I1label.Location = new System.Drawing.Point(54, 83);
            this.I1label.Name = "I1label";
            this.I1label.Size = new System.Drawing.Size(11, 12);
            this.I1label.TabIndex = 275;
            this.I1label.Text = "I";
            // 
            // CPhaselabel
            // 
            this.CPhaselabel.AutoSize = true;
            this.CPhaselabel.Location = new System.Drawing.Point(9, 226);
            this.CPhaselabel.Name = "CPhaselabel";
            this.CPhaselabel.Size = new System.Drawing.Size(23, 12);
            this.CPhaselabel.TabIndex = 274;
            this.CPhaselabel.Text = "III";
            // 
            // BPhaselabel
            // 
            this.BPhaselabel.AutoSize = true;
            this.BPhaselabel.Location = new System.Drawing.Point(15, 144);
            this.BPhaselabel.Name = "BPhaselabel";
            this.BPhaselabel.Size = new System.Drawing.Size(17, 12);
            this.BPhaselabel.TabIndex = 273;
            this.BPhaselabel.Text = "II";
            // 
            // APhaselabel
            // 
            this.APhaselabel.AutoSize = true;
            this.APhaselabel.Location = new System.Drawing.Point(21, 64);
            this.APhaselabel.Name = "APhaselabel";
            this.APhaselabel.Size = new System.Drawing.Size(11, 12);
            this.APhaselabel.TabIndex = 272;
            this.APhaselabel.Text = "I";
            // 
            // backwardbutton
            // 
            this.backwardbutton.BackColor = System.Drawing.Color.White;
            this.backwardbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.backwardbutton.FlatAppearance.BorderSize = 2;
            this.backwardbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.backwardbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backwardbutton.ForeColor = System.Drawing.Color.Black;
            this.backwardbutton.Location = new System.Drawing.Point(539, 434);
            this.backwardbutton.Name = "backwardbutton";
            this.backwardbutton.Size = new System.Drawing.Size(122, 26);
            this.backwardbutton.TabIndex = 410;
            this.backwardbutton.UseVisualStyleBackColor = false;
            this.backwardbutton.Click += new System.EventHandler(this.backwardbutton_Click);
            // 
            // forwardbutton
            // 
            this.forwardbutton.BackColor = System.Drawing.Color.White;
            this.forwardbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.forwardbutton.FlatAppearance.BorderSize = 2;
            this.forwardbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.forwardbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.forwardbutton.ForeColor = System.Drawing.Color.Black;
            this.forwardbutton.Location = new System.Drawing.Point(411, 434);
            this.forwardbutton.Name = "forwardbutton";
            this.forwardbutton.Size = new System.Drawing.Size(122, 26);
            this.forwardbutton.TabIndex = 409;
            this.forwardbutton.UseVisualStyleBackColor = false;
            this.forwardbutton.Click += new System.EventHandler(this.forwardbutton_Click);
            // 
            // Rectextlabel
            // 
            this.Rectextlabel.AutoSize = true;
            this.Rectextlabel.Location = new System.Drawing.Point(481, 36);
            this.Rectextlabel.Name = "Rectextlabel";
            this.Rectextlabel.Size = new System.Drawing.Size(11, 12);
            this.Rectextlabel.TabIndex = 411;
            this.Rectextlabel.Text = "@";
            // 
            // I3colorlabel
            // 
            this.I3colorlabel.AutoSize = true;
            this.I3colorlabel.BackColor = System.Drawing.Color.Black;
            this.I3colorlabel.ForeColor = System.Drawing.Color.Magenta;
            this.I3colorlabel.Location = new System.Drawing.Point(595, 64);
            this.I3colorlabel.Name = "I3colorlabel";
            this.I3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I3colorlabel.TabIndex = 417;
            this.I3colorlabel.Text = "IⅢ";
            this.I3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U3colorlabel
            // 
            this.U3colorlabel.AutoSize = true;
            this.U3colorlabel.BackColor = System.Drawing.Color.Black;
            this.U3colorlabel.ForeColor = System.Drawing.Color.Red;
            this.U3colorlabel.Location = new System.Drawing.Point(566, 64);
            this.U3colorlabel.Name = "U3colorlabel";
            this.U3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U3colorlabel.TabIndex = 416;
            this.U3colorlabel.Text = "UⅢ";
            this.U3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2colorlabel
            // 
            this.I2colorlabel.AutoSize = true;
            this.I2colorlabel.BackColor = System.Drawing.Color.Black;
            this.I2colorlabel.ForeColor = System.Drawing.Color.Lime;
            this.I2colorlabel.Location = new System.Drawing.Point(537, 64);
            this.I2colorlabel.Name = "I2colorlabel";
            this.I2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I2colorlabel.TabIndex = 415;
            this.I2colorlabel.Text = "IⅡ";
            this.I2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2colorlabel
            // 
            this.U2colorlabel.AutoSize = true;
            this.U2colorlabel.BackColor = System.Drawing.Color.Black;
            this.U2colorlabel.ForeColor = System.Drawing.Color.Green;
            this.U2colorlabel.Location = new System.Drawing.Point(508, 64);
            this.U2colorlabel.Name = "U2colorlabel";
            this.U2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U2colorlabel.TabIndex = 414;
            this.U2colorlabel.Text = "UⅡ";
            this.U2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1colorlabel
            // 
            this.I1colorlabel.AutoSize = true;
            this.I1colorlabel.BackColor = System.Drawing.Color.Black;
            this.I1colorlabel.ForeColor = System.Drawing.Color.Yellow;
            this.I1colorlabel.Location = new System.Drawing.Point(479, 64);
            this.I1colorlabel.Name = "I1colorlabel";
            this.I1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I1colorlabel.TabIndex = 413;
            this.I1colorlabel.Text = "IⅠ";
            this.I1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1colorlabel
            // 
            this.U1colorlabel.AutoSize = true;
            this.U1colorlabel.BackColor = System.Drawing.Color.Black;
            this.U1colorlabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.U1colorlabel.Location = new System.Drawing.Point(450, 64);
            this.U1colorlabel.Name = "U1colorlabel";
            this.U1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U1colorlabel.TabIndex = 412;
            this.U1colorlabel.Text = "UⅠ";
            this.U1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(411, 375);
            this.trackBar1.Maximum = 1000;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(250, 45);
            this.trackBar1.TabIndex = 418;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // _3PPHCLRecBackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(739, 478);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.I3colorlabel);
            this.Controls.Add(this.U3colorlabel);
            this.Controls.Add(this.I2colorlabel);
            this.Controls.Add(this.U2colorlabel);
            this.Controls.Add(this.I1colorlabel);
            this.Controls.Add(this.U1colorlabel);
            this.Controls.Add(this.Rectextlabel);
            this.Controls.Add(this.backwardbutton);
            this.Controls.Add(this.forwardbutton);
            this.Controls.Add(this.Templabel1);
            this.Controls.Add(this.Templabel);
            this.Controls.Add(this.angleilabel);
            this.Controls.Add(this.angleulabel);
            this.Controls.Add(this.i31label);
            this.Controls.Add(this.u31label);
            this.Controls.Add(this.CAphaselabel);
            this.Controls.Add(this.i23label);
            this.Controls.Add(this.u23label);
            this.Controls.Add(this.BCphaselabel);
            this.Controls.Add(this.i12label);
            this.Controls.Add(this.u12label);
            this.Controls.Add(this.ABphaselabel);
            this.Controls.Add(this.amplitudelabel);
            this.Controls.Add(this.phaseu3label);
            this.Controls.Add(this.phaselabel);
            this.Controls.Add(this.amplitudeu3label);
            this.Controls.Add(this.U3label);
            this.Controls.Add(this.phasei3label);
            this.Controls.Add(this.amplitudei3label);
            this.Controls.Add(this.I3label);
            this.Controls.Add(this.phaseu2label);
            this.Controls.Add(this.amplitudeu2label);
            this.Controls.Add(this.U2label);
            this.Controls.Add(this.phasei2label);
            this.Controls.Add(this.amplitudei2label);
            this.Controls.Add(this.I2label);
            this.Controls.Add(this.u23i3label1);
            this.Controls.Add(this.u23i3label);
            this.Controls.Add(this.u12i1label1);
            this.Controls.Add(this.u12i1label);
            this.Controls.Add(this.i1i3label1);
            this.Controls.Add(this.i1i3label);
            this.Controls.Add(this.u12u23label1);
            this.Controls.Add(this.u12u23label);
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
            this.Controls.Add(this.UI3label);
            this.Controls.Add(this.UI2label);
            this.Controls.Add(this.UI1label);
            this.Controls.Add(this.UIlabel);
            this.Controls.Add(this.phaseu1label);
            this.Controls.Add(this.amplitudeu1label);
            this.Controls.Add(this.U1label);
            this.Controls.Add(this.phasei1label);
            this.Controls.Add(this.amplitudei1label);
            this.Controls.Add(this.I1label);
            this.Controls.Add(this.CPhaselabel);
            this.Controls.Add(this.BPhaselabel);
            this.Controls.Add(this.APhaselabel);
            this.Name = "_3PPHCLRecBackForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3PPHCLRecBackForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.VectorpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label Templabel1;
        private System.Windows.Forms.Label Templabel;
        private System.Windows.Forms.Label angleilabel;
        private System.Windows.Forms.Label angleulabel;
        private System.Windows.Forms.Label i31label;
        private System.Windows.Forms.Label u31label;
        private System.Windows.Forms.Label CAphaselabel;
        private System.Windows.Forms.Label i23label;
        private System.Windows.Forms.Label u23label;
        private System.Windows.Forms.Label BCphaselabel;
        private System.Windows.Forms.Label i12label;
        private System.Windows.Forms.Label u12label;
        private System.Windows.Forms.Label ABphaselabel;
        private System.Windows.Forms.Label amplitudelabel;
        private System.Windows.Forms.Label phaseu3label;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.Label phaselabel;
        private System.Windows.Forms.Label amplitudeu3label;
        private System.Windows.Forms.Label U3label;
        private System.Windows.Forms.Label phasei3label;
        private System.Windows.Forms.Label amplitudei3label;
        private System.Windows.Forms.Label I3label;
        private System.Windows.Forms.Label phaseu2label;
        private System.Windows.Forms.Label amplitudeu2label;
        private System.Windows.Forms.Label U2label;
        private System.Windows.Forms.Label phasei2label;
        private System.Windows.Forms.Label amplitudei2label;
        private System.Windows.Forms.Label I2label;
        private System.Windows.Forms.Label u23i3label1;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label u23i3label;
        private System.Windows.Forms.Label u12i1label1;
        private System.Windows.Forms.Label u12i1label;
        private System.Windows.Forms.Label i1i3label1;
        private System.Windows.Forms.Label i1i3label;
        private System.Windows.Forms.Label u12u23label1;
        private System.Windows.Forms.Label u12u23label;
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
        private System.Windows.Forms.Label UI3label;
        private System.Windows.Forms.Label UI2label;
        private System.Windows.Forms.Label UI1label;
        private System.Windows.Forms.Label UIlabel;
        private System.Windows.Forms.Label phaseu1label;
        private System.Windows.Forms.Label amplitudeu1label;
        private System.Windows.Forms.Label U1label;
        private System.Windows.Forms.Label phasei1label;
        private System.Windows.Forms.Label amplitudei1label;
        private System.Windows.Forms.Label I1label;
        private System.Windows.Forms.Label CPhaselabel;
        private System.Windows.Forms.Label BPhaselabel;
        private System.Windows.Forms.Label APhaselabel;
        private System.Windows.Forms.Button backwardbutton;
        private System.Windows.Forms.Button forwardbutton;
        private System.Windows.Forms.Label Rectextlabel;
        private System.Windows.Forms.Label I3colorlabel;
        private System.Windows.Forms.Label U3colorlabel;
        private System.Windows.Forms.Label I2colorlabel;
        private System.Windows.Forms.Label U2colorlabel;
        private System.Windows.Forms.Label I1colorlabel;
        private System.Windows.Forms.Label U1colorlabel;
        private System.Windows.Forms.TrackBar trackBar1;
    }
}
