namespace DALMETRA
{
    partial class OnePhaseZHCLRecBackForm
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
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.I4label1 = new System.Windows.Forms.Label();
            this.I4label = new System.Windows.Forms.Label();
            this.coslabel2 = new System.Windows.Forms.Label();
            this.S2label = new System.Windows.Forms.Label();
            this.S1label = new System.Windows.Forms.Label();
            this.Slabel = new System.Windows.Forms.Label();
            this.Q2label = new System.Windows.Forms.Label();
            this.Q1label = new System.Windows.Forms.Label();
            this.Qlabel = new System.Windows.Forms.Label();
            this.P2label = new System.Windows.Forms.Label();
            this.P1label = new System.Windows.Forms.Label();
            this.Plabel = new System.Windows.Forms.Label();
            this.Icolorlabel = new System.Windows.Forms.Label();
            this.Ucolorlabel = new System.Windows.Forms.Label();
            this._9and12clocklabel = new System.Windows.Forms.Label();
            this._6and9clocklabel = new System.Windows.Forms.Label();
            this._3and6clocklabel = new System.Windows.Forms.Label();
            this._12and3clocklabel = new System.Windows.Forms.Label();
            this._9clocklabel = new System.Windows.Forms.Label();
            this._3clocklabel = new System.Windows.Forms.Label();
            this._6clocklabel = new System.Windows.Forms.Label();
            this._12clocklabel = new System.Windows.Forms.Label();
            this.Templabel1 = new System.Windows.Forms.Label();
            this.Templabel = new System.Windows.Forms.Label();
            this.coslabel1 = new System.Windows.Forms.Label();
            this.coslabel = new System.Windows.Forms.Label();
            this.thdilabel1 = new System.Windows.Forms.Label();
            this.thdilabel = new System.Windows.Forms.Label();
            this.thdvlabel1 = new System.Windows.Forms.Label();
            this.thdvlabel = new System.Windows.Forms.Label();
            this.flabel1 = new System.Windows.Forms.Label();
            this.flabel = new System.Windows.Forms.Label();
            this.angleslabel = new System.Windows.Forms.Label();
            this.angleslabel1 = new System.Windows.Forms.Label();
            this.U2label = new System.Windows.Forms.Label();
            this.U1label = new System.Windows.Forms.Label();
            this.Ulabel = new System.Windows.Forms.Label();
            this.I2label = new System.Windows.Forms.Label();
            this.I1label = new System.Windows.Forms.Label();
            this.Ilabel = new System.Windows.Forms.Label();
            this.BPhaselabel = new System.Windows.Forms.Label();
            this.APhaselabel = new System.Windows.Forms.Label();
            this.Rectextlabel = new System.Windows.Forms.Label();
            this.VectorpictureBox = new System.Windows.Forms.PictureBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.forwardbutton = new System.Windows.Forms.Button();
            this.backwardbutton = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.VectorpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(3, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(67, 20);
            this.comboBox1.TabIndex = 360;
            // 
            // I4label1
            // 
            this.I4label1.AutoSize = true;
            this.I4label1.Location = new System.Drawing.Point(163, 400);
            this.I4label1.Name = "I4label1";
            this.I4label1.Size = new System.Drawing.Size(11, 12);
            this.I4label1.TabIndex = 359;
            this.I4label1.Text = "0";
            this.I4label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I4label
            // 
            this.I4label.AutoSize = true;
            this.I4label.Location = new System.Drawing.Point(76, 400);
            this.I4label.Name = "I4label";
            this.I4label.Size = new System.Drawing.Size(29, 12);
            this.I4label.TabIndex = 358;
            this.I4label.Text = "I IV";
            // 
            // coslabel2
            // 
            this.coslabel2.AutoSize = true;
            this.coslabel2.Location = new System.Drawing.Point(257, 218);
            this.coslabel2.Name = "coslabel2";
            this.coslabel2.Size = new System.Drawing.Size(11, 12);
            this.coslabel2.TabIndex = 357;
            this.coslabel2.Text = "0";
            this.coslabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S2label
            // 
            this.S2label.AutoSize = true;
            this.S2label.Location = new System.Drawing.Point(257, 182);
            this.S2label.Name = "S2label";
            this.S2label.Size = new System.Drawing.Size(11, 12);
            this.S2label.TabIndex = 356;
            this.S2label.Text = "0";
            this.S2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S1label
            // 
            this.S1label.AutoSize = true;
            this.S1label.Location = new System.Drawing.Point(163, 182);
            this.S1label.Name = "S1label";
            this.S1label.Size = new System.Drawing.Size(11, 12);
            this.S1label.TabIndex = 355;
            this.S1label.Text = "0";
            this.S1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Slabel
            // 
            this.Slabel.AutoSize = true;
            this.Slabel.Location = new System.Drawing.Point(85, 182);
            this.Slabel.Name = "Slabel";
            this.Slabel.Size = new System.Drawing.Size(11, 12);
            this.Slabel.TabIndex = 354;
            this.Slabel.Text = "S";
            // 
            // Q2label
            // 
            this.Q2label.AutoSize = true;
            this.Q2label.Location = new System.Drawing.Point(257, 146);
            this.Q2label.Name = "Q2label";
            this.Q2label.Size = new System.Drawing.Size(11, 12);
            this.Q2label.TabIndex = 353;
            this.Q2label.Text = "0";
            this.Q2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Q1label
            // 
            this.Q1label.AutoSize = true;
            this.Q1label.Location = new System.Drawing.Point(163, 146);
            this.Q1label.Name = "Q1label";
            this.Q1label.Size = new System.Drawing.Size(11, 12);
            this.Q1label.TabIndex = 352;
            this.Q1label.Text = "0";
            this.Q1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Qlabel
            // 
            this.Qlabel.AutoSize = true;
            this.Qlabel.Location = new System.Drawing.Point(85, 146);
            this.Qlabel.Name = "Qlabel";
            this.Qlabel.Size = new System.Drawing.Size(11, 12);
            this.Qlabel.TabIndex = 351;
            this.Qlabel.Text = "Q";
            // 
            // P2label
            // 
            this.P2label.AutoSize = true;
            this.P2label.Location = new System.Drawing.Point(257, 111);
            this.P2label.Name = "P2label";
            this.P2label.Size = new System.Drawing.Size(11, 12);
            this.P2label.TabIndex = 350;
            this.P2label.Text = "0";
            this.P2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P1label
            // 
            this.P1label.AutoSize = true;
            this.P1label.Location = new System.Drawing.Point(163, 111);
            this.P1label.Name = "P1label";
            this.P1label.Size = new System.Drawing.Size(11, 12);
            this.P1label.TabIndex = 349;
            this.P1label.Text = "0";
            this.P1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Plabel
            // 
            this.Plabel.AutoSize = true;
            this.Plabel.Location = new System.Drawing.Point(85, 111);
            this.Plabel.Name = "Plabel";
            this.Plabel.Size = new System.Drawing.Size(11, 12);
            this.Plabel.TabIndex = 348;
            this.Plabel.Text = "P";
            // 
            // Icolorlabel
            // 
            this.Icolorlabel.AutoSize = true;
            this.Icolorlabel.BackColor = System.Drawing.Color.Black;
            this.Icolorlabel.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.Icolorlabel.Location = new System.Drawing.Point(483, 65);
            this.Icolorlabel.Name = "Icolorlabel";
            this.Icolorlabel.Size = new System.Drawing.Size(11, 12);
            this.Icolorlabel.TabIndex = 347;
            this.Icolorlabel.Text = "I";
            this.Icolorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ucolorlabel
            // 
            this.Ucolorlabel.AutoSize = true;
            this.Ucolorlabel.BackColor = System.Drawing.Color.Black;
            this.Ucolorlabel.ForeColor = System.Drawing.Color.Yellow;
            this.Ucolorlabel.Location = new System.Drawing.Point(454, 65);
            this.Ucolorlabel.Name = "Ucolorlabel";
            this.Ucolorlabel.Size = new System.Drawing.Size(11, 12);
            this.Ucolorlabel.TabIndex = 346;
            this.Ucolorlabel.Text = "U";
            this.Ucolorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _9and12clocklabel
            // 
            this._9and12clocklabel.AutoSize = true;
            this._9and12clocklabel.Location = new System.Drawing.Point(368, 93);
            this._9and12clocklabel.Name = "_9and12clocklabel";
            this._9and12clocklabel.Size = new System.Drawing.Size(35, 12);
            this._9and12clocklabel.TabIndex = 345;
            this._9and12clocklabel.Text = "-45°";
            this._9and12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6and9clocklabel
            // 
            this._6and9clocklabel.AutoSize = true;
            this._6and9clocklabel.Location = new System.Drawing.Point(368, 361);
            this._6and9clocklabel.Name = "_6and9clocklabel";
            this._6and9clocklabel.Size = new System.Drawing.Size(41, 12);
            this._6and9clocklabel.TabIndex = 344;
            this._6and9clocklabel.Text = "-135°";
            this._6and9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3and6clocklabel
            // 
            this._3and6clocklabel.AutoSize = true;
            this._3and6clocklabel.Location = new System.Drawing.Point(665, 361);
            this._3and6clocklabel.Name = "_3and6clocklabel";
            this._3and6clocklabel.Size = new System.Drawing.Size(35, 12);
            this._3and6clocklabel.TabIndex = 343;
            this._3and6clocklabel.Text = "135°";
            this._3and6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12and3clocklabel
            // 
            this._12and3clocklabel.AutoSize = true;
            this._12and3clocklabel.Location = new System.Drawing.Point(665, 93);
            this._12and3clocklabel.Name = "_12and3clocklabel";
            this._12and3clocklabel.Size = new System.Drawing.Size(29, 12);
            this._12and3clocklabel.TabIndex = 342;
            this._12and3clocklabel.Text = "45°";
            this._12and3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _9clocklabel
            // 
            this._9clocklabel.AutoSize = true;
            this._9clocklabel.Location = new System.Drawing.Point(368, 227);
            this._9clocklabel.Name = "_9clocklabel";
            this._9clocklabel.Size = new System.Drawing.Size(35, 12);
            this._9clocklabel.TabIndex = 341;
            this._9clocklabel.Text = "-90°";
            this._9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3clocklabel
            // 
            this._3clocklabel.AutoSize = true;
            this._3clocklabel.Location = new System.Drawing.Point(665, 227);
            this._3clocklabel.Name = "_3clocklabel";
            this._3clocklabel.Size = new System.Drawing.Size(29, 12);
            this._3clocklabel.TabIndex = 340;
            this._3clocklabel.Text = "90°";
            this._3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6clocklabel
            // 
            this._6clocklabel.AutoSize = true;
            this._6clocklabel.Location = new System.Drawing.Point(510, 361);
            this._6clocklabel.Name = "_6clocklabel";
            this._6clocklabel.Size = new System.Drawing.Size(47, 12);
            this._6clocklabel.TabIndex = 339;
            this._6clocklabel.Text = "±180°";
            this._6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12clocklabel
            // 
            this._12clocklabel.AutoSize = true;
            this._12clocklabel.Location = new System.Drawing.Point(522, 93);
            this._12clocklabel.Name = "_12clocklabel";
            this._12clocklabel.Size = new System.Drawing.Size(23, 12);
            this._12clocklabel.TabIndex = 338;
            this._12clocklabel.Text = "0°";
            this._12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Templabel1
            // 
            this.Templabel1.AutoSize = true;
            this.Templabel1.Location = new System.Drawing.Point(163, 438);
            this.Templabel1.Name = "Templabel1";
            this.Templabel1.Size = new System.Drawing.Size(11, 12);
            this.Templabel1.TabIndex = 336;
            this.Templabel1.Text = "0";
            this.Templabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Templabel
            // 
            this.Templabel.AutoSize = true;
            this.Templabel.Location = new System.Drawing.Point(76, 438);
            this.Templabel.Name = "Templabel";
            this.Templabel.Size = new System.Drawing.Size(29, 12);
            this.Templabel.TabIndex = 335;
            this.Templabel.Text = "Temp";
            // 
            // coslabel1
            // 
            this.coslabel1.AutoSize = true;
            this.coslabel1.Location = new System.Drawing.Point(163, 218);
            this.coslabel1.Name = "coslabel1";
            this.coslabel1.Size = new System.Drawing.Size(11, 12);
            this.coslabel1.TabIndex = 334;
            this.coslabel1.Text = "0";
            this.coslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // coslabel
            // 
            this.coslabel.AutoSize = true;
            this.coslabel.Location = new System.Drawing.Point(76, 218);
            this.coslabel.Name = "coslabel";
            this.coslabel.Size = new System.Drawing.Size(35, 12);
            this.coslabel.TabIndex = 333;
            this.coslabel.Text = "cosθ";
            // 
            // thdilabel1
            // 
            this.thdilabel1.AutoSize = true;
            this.thdilabel1.Location = new System.Drawing.Point(163, 363);
            this.thdilabel1.Name = "thdilabel1";
            this.thdilabel1.Size = new System.Drawing.Size(11, 12);
            this.thdilabel1.TabIndex = 332;
            this.thdilabel1.Text = "0";
            this.thdilabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdilabel
            // 
            this.thdilabel.AutoSize = true;
            this.thdilabel.Location = new System.Drawing.Point(77, 363);
            this.thdilabel.Name = "thdilabel";
            this.thdilabel.Size = new System.Drawing.Size(29, 12);
            this.thdilabel.TabIndex = 331;
            this.thdilabel.Text = "THDi";
            // 
            // thdvlabel1
            // 
            this.thdvlabel1.AutoSize = true;
            this.thdvlabel1.Location = new System.Drawing.Point(163, 327);
            this.thdvlabel1.Name = "thdvlabel1";
            this.thdvlabel1.Size = new System.Drawing.Size(11, 12);
            this.thdvlabel1.TabIndex = 330;
            this.thdvlabel1.Text = "0";
            this.thdvlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdvlabel
            // 
            this.thdvlabel.AutoSize = true;
            this.thdvlabel.Location = new System.Drawing.Point(77, 327);
            this.thdvlabel.Name = "thdvlabel";
            this.thdvlabel.Size = new System.Drawing.Size(29, 12);
            this.thdvlabel.TabIndex = 329;
            this.thdvlabel.Text = "THDv";
            // 
            // flabel1
            // 
            this.flabel1.AutoSize = true;
            this.flabel1.Location = new System.Drawing.Point(163, 290);
            this.flabel1.Name = "flabel1";
            this.flabel1.Size = new System.Drawing.Size(11, 12);
            this.flabel1.TabIndex = 328;
            this.flabel1.Text = "0";
            this.flabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flabel
            // 
            this.flabel.AutoSize = true;
            this.flabel.Location = new System.Drawing.Point(66, 290);
            this.flabel.Name = "flabel";
            this.flabel.Size = new System.Drawing.Size(53, 12);
            this.flabel.TabIndex = 327;
            this.flabel.Text = "freqency";
            // 
            // angleslabel
            // 
            this.angleslabel.AutoSize = true;
            this.angleslabel.Location = new System.Drawing.Point(83, 255);
            this.angleslabel.Name = "angleslabel";
            this.angleslabel.Size = new System.Drawing.Size(17, 12);
            this.angleslabel.TabIndex = 326;
            this.angleslabel.Text = "θ";
            // 
            // angleslabel1
            // 
            this.angleslabel1.AutoSize = true;
            this.angleslabel1.Location = new System.Drawing.Point(163, 255);
            this.angleslabel1.Name = "angleslabel1";
            this.angleslabel1.Size = new System.Drawing.Size(11, 12);
            this.angleslabel1.TabIndex = 325;
            this.angleslabel1.Text = "0";
            this.angleslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2label
            // 
            this.U2label.AutoSize = true;
            this.U2label.Location = new System.Drawing.Point(257, 41);
            this.U2label.Name = "U2label";
            this.U2label.Size = new System.Drawing.Size(11, 12);
            this.U2label.TabIndex = 324;
            this.U2label.Text = "0";
            this.U2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.Location = new System.Drawing.Point(163, 41);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(11, 12);
            this.U1label.TabIndex = 323;
            this.U1label.Text = "0";
            this.U1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ulabel
            // 
            this.Ulabel.AutoSize = true;
            this.Ulabel.Location = new System.Drawing.Point(85, 41);
            this.Ulabel.Name = "Ulabel";
            this.Ulabel.Size = new System.Drawing.Size(11, 12);
            this.Ulabel.TabIndex = 322;
            this.Ulabel.Text = "U";
            // 
            // I2label
            // 
            this.I2label.AutoSize = true;
            this.I2label.Location = new System.Drawing.Point(257, 75);
            this.I2label.Name = "I2label";
            this.I2label.Size = new System.Drawing.Size(11, 12);
            this.I2label.TabIndex = 321;
            this.I2label.Text = "0";
            this.I2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1label
            // 
            this.I1label.AutoSize = true;
            this.I1label.Location = new System.Drawing.Point(163, 75);
            this.I1label.Name = "I1label";
            this.I1label.Size = new System.Drawing.Size(11, 12);
            this.I1label.TabIndex = 320;
            this.I1label.Text = "0";
            this.I1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ilabel
            // 
            this.Ilabel.AutoSize = true;
            this.Ilabel.Location = new System.Drawing.Point(85, 75);
            this.Ilabel.Name = "Ilabel";
            this.Ilabel.Size = new System.Drawing.Size(11, 12);
            this.Ilabel.TabIndex = 319;
            this.Ilabel.Text = "I";
            // 
            // BPhaselabel
            // 
            this.BPhaselabel.AutoSize = true;
            this.BPhaselabel.Location = new System.Drawing.Point(248, 13);
            this.BPhaselabel.Name = "BPhaselabel";
            this.BPhaselabel.Size = new System.Drawing.Size(23, 12);
            this.BPhaselabel.TabIndex = 318;
            this.BPhaselabel.Text = "err";
            // 
            // APhaselabel
            // 
            this.APhaselabel.AutoSize = true;
            this.APhaselabel.Location = new System.Drawing.Point(162, 13);
            this.APhaselabel.Name = "APhaselabel";
            this.APhaselabel.Size = new System.Drawing.Size(23, 12);
            this.APhaselabel.TabIndex = 317;
            this.APhaselabel.Text = "err";
            // 
            // Rectextlabel
            // 
            this.Rectextlabel.AutoSize = true;
            this.Rectextlabel.Location = new System.Drawing.Point(442, 30);
            this.Rectextlabel.Name = "Rectextlabel";
            this.Rectextlabel.Size = new System.Drawing.Size(11, 12);
            this.Rectextlabel.TabIndex = 316;
            this.Rectextlabel.Text = "@";
            // 
            // VectorpictureBox
            // 
            this.VectorpictureBox.Location = new System.Drawing.Point(409, 108);
            this.VectorpictureBox.Name = "VectorpictureBox";
            this.VectorpictureBox.Size = new System.Drawing.Size(250, 250);
            this.VectorpictureBox.TabIndex = 337;
            this.VectorpictureBox.TabStop = false;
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
            // forwardbutton
            // 
            this.forwardbutton.BackColor = System.Drawing.Color.White;
            this.forwardbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.forwardbutton.FlatAppearance.BorderSize = 2;
            this.forwardbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.forwardbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.forwardbutton.ForeColor = System.Drawing.Color.Black;
            this.forwardbutton.Location = new System.Drawing.Point(409, 440);
            this.forwardbutton.Name = "forwardbutton";
            this.forwardbutton.Size = new System.Drawing.Size(122, 26);
            this.forwardbutton.TabIndex = 396;
            this.forwardbutton.UseVisualStyleBackColor = false;
            this.forwardbutton.Click += new System.EventHandler(this.forwardbutton_Click);
            // 
            // backwardbutton
            // 
            this.backwardbutton.BackColor = System.Drawing.Color.White;
            this.backwardbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.backwardbutton.FlatAppearance.BorderSize = 2;
            this.backwardbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.backwardbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backwardbutton.ForeColor = System.Drawing.Color.Black;
            this.backwardbutton.Location = new System.Drawing.Point(537, 440);
            this.backwardbutton.Name = "backwardbutton";
            this.backwardbutton.Size = new System.Drawing.Size(122, 26);
            this.backwardbutton.TabIndex = 397;
            this.backwardbutton.UseVisualStyleBackColor = false;
            this.backwardbutton.Click += new System.EventHandler(this.backwardbutton_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(409, 389);
            this.trackBar1.Maximum = 1000;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(250, 45);
            this.trackBar1.TabIndex = 408;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // OnePhaseZHCLRecBackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(739, 478);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.backwardbutton);
            this.Controls.Add(this.forwardbutton);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.I4label1);
            this.Controls.Add(this.I4label);
            this.Controls.Add(this.coslabel2);
            this.Controls.Add(this.S2label);
            this.Controls.Add(this.S1label);
            this.Controls.Add(this.Slabel);
            this.Controls.Add(this.Q2label);
            this.Controls.Add(this.Q1label);
            this.Controls.Add(this.Qlabel);
            this.Controls.Add(this.P2label);
            this.Controls.Add(this.P1label);
            this.Controls.Add(this.Plabel);
            this.Controls.Add(this.Icolorlabel);
            this.Controls.Add(this.Ucolorlabel);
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
            this.Controls.Add(this.Templabel);
            this.Controls.Add(this.coslabel1);
            this.Controls.Add(this.coslabel);
            this.Controls.Add(this.thdilabel1);
            this.Controls.Add(this.thdilabel);
            this.Controls.Add(this.thdvlabel1);
            this.Controls.Add(this.thdvlabel);
            this.Controls.Add(this.flabel1);
            this.Controls.Add(this.flabel);
            this.Controls.Add(this.angleslabel);
            this.Controls.Add(this.angleslabel1);
            this.Controls.Add(this.U2label);
            this.Controls.Add(this.U1label);
            this.Controls.Add(this.Ulabel);
            this.Controls.Add(this.I2label);
            this.Controls.Add(this.I1label);
            this.Controls.Add(this.Ilabel);
            this.Controls.Add(this.BPhaselabel);
            this.Controls.Add(this.APhaselabel);
            this.Controls.Add(this.Rectextlabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "OnePhaseZHCLRecBackForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnePhaseZHCLRecBackForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.VectorpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label I4label1;
        private System.Windows.Forms.Label I4label;
        private System.Windows.Forms.Label coslabel2;
        private System.Windows.Forms.Label S2label;
        private System.Windows.Forms.Label S1label;
        private System.Windows.Forms.Label Slabel;
        private System.Windows.Forms.Label Q2label;
        private System.Windows.Forms.Label Q1label;
        private System.Windows.Forms.Label Qlabel;
        private System.Windows.Forms.Label P2label;
        private System.Windows.Forms.Label P1label;
        private System.Windows.Forms.Label Plabel;
        private System.Windows.Forms.Label Icolorlabel;
        private System.Windows.Forms.Label Ucolorlabel;
        private System.Windows.Forms.Label _9and12clocklabel;
        private System.Windows.Forms.Label _6and9clocklabel;
        private System.Windows.Forms.Label _3and6clocklabel;
        private System.Windows.Forms.Label _12and3clocklabel;
        private System.Windows.Forms.Label _9clocklabel;
        private System.Windows.Forms.Label _3clocklabel;
        private System.Windows.Forms.Label _6clocklabel;
        private System.Windows.Forms.Label _12clocklabel;
        private System.Windows.Forms.PictureBox VectorpictureBox;
        private System.Windows.Forms.Label Templabel1;
        private System.Windows.Forms.Label Templabel;
        private System.Windows.Forms.Label coslabel1;
        private System.Windows.Forms.Label coslabel;
        private System.Windows.Forms.Label thdilabel1;
        private System.Windows.Forms.Label thdilabel;
        private System.Windows.Forms.Label thdvlabel1;
        private System.Windows.Forms.Label thdvlabel;
        private System.Windows.Forms.Label flabel1;
        private System.Windows.Forms.Label flabel;
        private System.Windows.Forms.Label angleslabel;
        private System.Windows.Forms.Label angleslabel1;
        private System.Windows.Forms.Label U2label;
        private System.Windows.Forms.Label U1label;
        private System.Windows.Forms.Label Ulabel;
        private System.Windows.Forms.Label I2label;
        private System.Windows.Forms.Label I1label;
        private System.Windows.Forms.Label Ilabel;
        private System.Windows.Forms.Label BPhaselabel;
        private System.Windows.Forms.Label APhaselabel;
        private System.Windows.Forms.Label Rectextlabel;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.Button forwardbutton;
        private System.Windows.Forms.Button backwardbutton;
        private System.Windows.Forms.TrackBar trackBar1;
    }
}
