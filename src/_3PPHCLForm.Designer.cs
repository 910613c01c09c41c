namespace DALMETRA
{
    partial class _3PPHCLForm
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
            this.Reclabel = new System.Windows.Forms.Label();
            this.REC = new System.Windows.Forms.Button();
            this.u23i3label1 = new System.Windows.Forms.Label();
            this.u23i3label = new System.Windows.Forms.Label();
            this.u12i1label1 = new System.Windows.Forms.Label();
            this.u12i1label = new System.Windows.Forms.Label();
            this.i1i3label1 = new System.Windows.Forms.Label();
            this.i1i3label = new System.Windows.Forms.Label();
            this.u12u23label1 = new System.Windows.Forms.Label();
            this.u12u23label = new System.Windows.Forms.Label();
            this.phaseu2label = new System.Windows.Forms.Label();
            this.amplitudeu2label = new System.Windows.Forms.Label();
            this.U2label = new System.Windows.Forms.Label();
            this.phasei2label = new System.Windows.Forms.Label();
            this.amplitudei2label = new System.Windows.Forms.Label();
            this.I2label = new System.Windows.Forms.Label();
            this.phaseu3label = new System.Windows.Forms.Label();
            this.amplitudeu3label = new System.Windows.Forms.Label();
            this.U3label = new System.Windows.Forms.Label();
            this.phasei3label = new System.Windows.Forms.Label();
            this.amplitudei3label = new System.Windows.Forms.Label();
            this.I3label = new System.Windows.Forms.Label();
            this.phaselabel = new System.Windows.Forms.Label();
            this.amplitudelabel = new System.Windows.Forms.Label();
            this.i12label = new System.Windows.Forms.Label();
            this.u12label = new System.Windows.Forms.Label();
            this.ABphaselabel = new System.Windows.Forms.Label();
            this.i23label = new System.Windows.Forms.Label();
            this.u23label = new System.Windows.Forms.Label();
            this.BCphaselabel = new System.Windows.Forms.Label();
            this.i31label = new System.Windows.Forms.Label();
            this.u31label = new System.Windows.Forms.Label();
            this.CAphaselabel = new System.Windows.Forms.Label();
            this.angleulabel = new System.Windows.Forms.Label();
            this.angleilabel = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.VectorpictureBox = new System.Windows.Forms.PictureBox();
            this.Templabel1 = new System.Windows.Forms.Label();
            this.Templabel = new System.Windows.Forms.Label();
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
            this._9and12clocklabel.TabIndex = 225;
            this._9and12clocklabel.Text = "315°";
            this._9and12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6and9clocklabel
            // 
            this._6and9clocklabel.AutoSize = true;
            this._6and9clocklabel.Location = new System.Drawing.Point(361, 359);
            this._6and9clocklabel.Name = "_6and9clocklabel";
            this._6and9clocklabel.Size = new System.Drawing.Size(35, 12);
            this._6and9clocklabel.TabIndex = 224;
            this._6and9clocklabel.Text = "225°";
            this._6and9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3and6clocklabel
            // 
            this._3and6clocklabel.AutoSize = true;
            this._3and6clocklabel.Location = new System.Drawing.Point(658, 359);
            this._3and6clocklabel.Name = "_3and6clocklabel";
            this._3and6clocklabel.Size = new System.Drawing.Size(35, 12);
            this._3and6clocklabel.TabIndex = 223;
            this._3and6clocklabel.Text = "135°";
            this._3and6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12and3clocklabel
            // 
            this._12and3clocklabel.AutoSize = true;
            this._12and3clocklabel.Location = new System.Drawing.Point(658, 91);
            this._12and3clocklabel.Name = "_12and3clocklabel";
            this._12and3clocklabel.Size = new System.Drawing.Size(29, 12);
            this._12and3clocklabel.TabIndex = 222;
            this._12and3clocklabel.Text = "45°";
            this._12and3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _9clocklabel
            // 
            this._9clocklabel.AutoSize = true;
            this._9clocklabel.Location = new System.Drawing.Point(361, 225);
            this._9clocklabel.Name = "_9clocklabel";
            this._9clocklabel.Size = new System.Drawing.Size(35, 12);
            this._9clocklabel.TabIndex = 221;
            this._9clocklabel.Text = "270°";
            this._9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3clocklabel
            // 
            this._3clocklabel.AutoSize = true;
            this._3clocklabel.Location = new System.Drawing.Point(658, 225);
            this._3clocklabel.Name = "_3clocklabel";
            this._3clocklabel.Size = new System.Drawing.Size(29, 12);
            this._3clocklabel.TabIndex = 220;
            this._3clocklabel.Text = "90°";
            this._3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6clocklabel
            // 
            this._6clocklabel.AutoSize = true;
            this._6clocklabel.Location = new System.Drawing.Point(515, 359);
            this._6clocklabel.Name = "_6clocklabel";
            this._6clocklabel.Size = new System.Drawing.Size(35, 12);
            this._6clocklabel.TabIndex = 219;
            this._6clocklabel.Text = "180°";
            this._6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12clocklabel
            // 
            this._12clocklabel.AutoSize = true;
            this._12clocklabel.Location = new System.Drawing.Point(515, 91);
            this._12clocklabel.Name = "_12clocklabel";
            this._12clocklabel.Size = new System.Drawing.Size(23, 12);
            this._12clocklabel.TabIndex = 218;
            this._12clocklabel.Text = "0°";
            this._12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SEQlabel
            // 
            this.SEQlabel.AutoSize = true;
            this.SEQlabel.Location = new System.Drawing.Point(375, 39);
            this.SEQlabel.Name = "SEQlabel";
            this.SEQlabel.Size = new System.Drawing.Size(23, 12);
            this.SEQlabel.TabIndex = 204;
            this.SEQlabel.Text = "err";
            this.SEQlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI3label
            // 
            this.UI3label.AutoSize = true;
            this.UI3label.Location = new System.Drawing.Point(296, 225);
            this.UI3label.Name = "UI3label";
            this.UI3label.Size = new System.Drawing.Size(11, 12);
            this.UI3label.TabIndex = 185;
            this.UI3label.Text = "0";
            this.UI3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI2label
            // 
            this.UI2label.AutoSize = true;
            this.UI2label.Location = new System.Drawing.Point(296, 143);
            this.UI2label.Name = "UI2label";
            this.UI2label.Size = new System.Drawing.Size(11, 12);
            this.UI2label.TabIndex = 184;
            this.UI2label.Text = "0";
            this.UI2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI1label
            // 
            this.UI1label.AutoSize = true;
            this.UI1label.Location = new System.Drawing.Point(296, 63);
            this.UI1label.Name = "UI1label";
            this.UI1label.Size = new System.Drawing.Size(11, 12);
            this.UI1label.TabIndex = 183;
            this.UI1label.Text = "0";
            this.UI1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UIlabel
            // 
            this.UIlabel.AutoSize = true;
            this.UIlabel.Location = new System.Drawing.Point(294, 9);
            this.UIlabel.Name = "UIlabel";
            this.UIlabel.Size = new System.Drawing.Size(29, 12);
            this.UIlabel.TabIndex = 182;
            this.UIlabel.Text = "θUI";
            // 
            // phaseu1label
            // 
            this.phaseu1label.AutoSize = true;
            this.phaseu1label.Location = new System.Drawing.Point(210, 40);
            this.phaseu1label.Name = "phaseu1label";
            this.phaseu1label.Size = new System.Drawing.Size(11, 12);
            this.phaseu1label.TabIndex = 164;
            this.phaseu1label.Text = "0";
            this.phaseu1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // amplitudeu1label
            // 
            this.amplitudeu1label.AutoSize = true;
            this.amplitudeu1label.Location = new System.Drawing.Point(124, 40);
            this.amplitudeu1label.Name = "amplitudeu1label";
            this.amplitudeu1label.Size = new System.Drawing.Size(11, 12);
            this.amplitudeu1label.TabIndex = 163;
            this.amplitudeu1label.Text = "0";
            this.amplitudeu1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.Location = new System.Drawing.Point(45, 40);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(11, 12);
            this.U1label.TabIndex = 162;
            this.U1label.Text = "U";
            // 
            // phasei1label
            // 
            this.phasei1label.AutoSize = true;
            this.phasei1label.Location = new System.Drawing.Point(210, 82);
            this.phasei1label.Name = "phasei1label";
            this.phasei1label.Size = new System.Drawing.Size(11, 12);
            this.phasei1label.TabIndex = 160;
            this.phasei1label.Text = "0";
            this.phasei1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // amplitudei1label
            // 
            this.amplitudei1label.AutoSize = true;
            this.amplitudei1label.Location = new System.Drawing.Point(124, 82);
            this.amplitudei1label.Name = "amplitudei1label";
            this.amplitudei1label.Size = new System.Drawing.Size(11, 12);
            this.amplitudei1label.TabIndex = 159;
            this.amplitudei1label.Text = "0";
            this.amplitudei1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1label
            // 
            this.I1label.AutoSize = true;
            this.I1label.Location = new System.Drawing.Point(45, 82);
            this.I1label.Name = "I1label";
            this.I1label.Size = new System.Drawing.Size(11, 12);
            this.I1label.TabIndex = 158;
            this.I1label.Text = "I";
            // 
            // CPhaselabel
            // 
            this.CPhaselabel.AutoSize = true;
            this.CPhaselabel.Location = new System.Drawing.Point(0, 225);
            this.CPhaselabel.Name = "CPhaselabel";
            this.CPhaselabel.Size = new System.Drawing.Size(23, 12);
            this.CPhaselabel.TabIndex = 157;
            this.CPhaselabel.Text = "III";
            // 
            // BPhaselabel
            // 
            this.BPhaselabel.AutoSize = true;
            this.BPhaselabel.Location = new System.Drawing.Point(6, 143);
            this.BPhaselabel.Name = "BPhaselabel";
            this.BPhaselabel.Size = new System.Drawing.Size(17, 12);
            this.BPhaselabel.TabIndex = 156;
            this.BPhaselabel.Text = "II";
            // 
            // APhaselabel
            // 
            this.APhaselabel.AutoSize = true;
            this.APhaselabel.Location = new System.Drawing.Point(12, 63);
            this.APhaselabel.Name = "APhaselabel";
            this.APhaselabel.Size = new System.Drawing.Size(11, 12);
            this.APhaselabel.TabIndex = 155;
            this.APhaselabel.Text = "I";
            // 
            // Reclabel
            // 
            this.Reclabel.AutoSize = true;
            this.Reclabel.Location = new System.Drawing.Point(635, 32);
            this.Reclabel.Name = "Reclabel";
            this.Reclabel.Size = new System.Drawing.Size(17, 12);
            this.Reclabel.TabIndex = 154;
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
            this.REC.TabIndex = 153;
            this.REC.UseVisualStyleBackColor = false;
            this.REC.Click += new System.EventHandler(this.REC_Click);
            // 
            // u23i3label1
            // 
            this.u23i3label1.AutoSize = true;
            this.u23i3label1.Location = new System.Drawing.Point(296, 456);
            this.u23i3label1.Name = "u23i3label1";
            this.u23i3label1.Size = new System.Drawing.Size(11, 12);
            this.u23i3label1.TabIndex = 239;
            this.u23i3label1.Text = "0";
            this.u23i3label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u23i3label
            // 
            this.u23i3label.AutoSize = true;
            this.u23i3label.Location = new System.Drawing.Point(201, 456);
            this.u23i3label.Name = "u23i3label";
            this.u23i3label.Size = new System.Drawing.Size(41, 12);
            this.u23i3label.TabIndex = 238;
            this.u23i3label.Text = "Ucb-Ic";
            this.u23i3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12i1label1
            // 
            this.u12i1label1.AutoSize = true;
            this.u12i1label1.Location = new System.Drawing.Point(124, 456);
            this.u12i1label1.Name = "u12i1label1";
            this.u12i1label1.Size = new System.Drawing.Size(11, 12);
            this.u12i1label1.TabIndex = 237;
            this.u12i1label1.Text = "0";
            this.u12i1label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12i1label
            // 
            this.u12i1label.AutoSize = true;
            this.u12i1label.Location = new System.Drawing.Point(31, 456);
            this.u12i1label.Name = "u12i1label";
            this.u12i1label.Size = new System.Drawing.Size(41, 12);
            this.u12i1label.TabIndex = 236;
            this.u12i1label.Text = "Uba-Ia";
            // 
            // i1i3label1
            // 
            this.i1i3label1.AutoSize = true;
            this.i1i3label1.Location = new System.Drawing.Point(296, 421);
            this.i1i3label1.Name = "i1i3label1";
            this.i1i3label1.Size = new System.Drawing.Size(11, 12);
            this.i1i3label1.TabIndex = 235;
            this.i1i3label1.Text = "0";
            this.i1i3label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // i1i3label
            // 
            this.i1i3label.AutoSize = true;
            this.i1i3label.Location = new System.Drawing.Point(205, 421);
            this.i1i3label.Name = "i1i3label";
            this.i1i3label.Size = new System.Drawing.Size(35, 12);
            this.i1i3label.TabIndex = 234;
            this.i1i3label.Text = "Ia-Ic";
            this.i1i3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12u23label1
            // 
            this.u12u23label1.AutoSize = true;
            this.u12u23label1.Location = new System.Drawing.Point(124, 421);
            this.u12u23label1.Name = "u12u23label1";
            this.u12u23label1.Size = new System.Drawing.Size(11, 12);
            this.u12u23label1.TabIndex = 233;
            this.u12u23label1.Text = "0";
            this.u12u23label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12u23label
            // 
            this.u12u23label.AutoSize = true;
            this.u12u23label.Location = new System.Drawing.Point(30, 421);
            this.u12u23label.Name = "u12u23label";
            this.u12u23label.Size = new System.Drawing.Size(47, 12);
            this.u12u23label.TabIndex = 232;
            this.u12u23label.Text = "Uba-Ucb";
            // 
            // phaseu2label
            // 
            this.phaseu2label.AutoSize = true;
            this.phaseu2label.Location = new System.Drawing.Point(210, 122);
            this.phaseu2label.Name = "phaseu2label";
            this.phaseu2label.Size = new System.Drawing.Size(11, 12);
            this.phaseu2label.TabIndex = 246;
            this.phaseu2label.Text = "0";
            this.phaseu2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // amplitudeu2label
            // 
            this.amplitudeu2label.AutoSize = true;
            this.amplitudeu2label.Location = new System.Drawing.Point(124, 122);
            this.amplitudeu2label.Name = "amplitudeu2label";
            this.amplitudeu2label.Size = new System.Drawing.Size(11, 12);
            this.amplitudeu2label.TabIndex = 245;
            this.amplitudeu2label.Text = "0";
            this.amplitudeu2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2label
            // 
            this.U2label.AutoSize = true;
            this.U2label.Location = new System.Drawing.Point(45, 122);
            this.U2label.Name = "U2label";
            this.U2label.Size = new System.Drawing.Size(11, 12);
            this.U2label.TabIndex = 244;
            this.U2label.Text = "U";
            // 
            // phasei2label
            // 
            this.phasei2label.AutoSize = true;
            this.phasei2label.Location = new System.Drawing.Point(210, 164);
            this.phasei2label.Name = "phasei2label";
            this.phasei2label.Size = new System.Drawing.Size(11, 12);
            this.phasei2label.TabIndex = 242;
            this.phasei2label.Text = "0";
            this.phasei2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // amplitudei2label
            // 
            this.amplitudei2label.AutoSize = true;
            this.amplitudei2label.Location = new System.Drawing.Point(124, 164);
            this.amplitudei2label.Name = "amplitudei2label";
            this.amplitudei2label.Size = new System.Drawing.Size(11, 12);
            this.amplitudei2label.TabIndex = 241;
            this.amplitudei2label.Text = "0";
            this.amplitudei2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2label
            // 
            this.I2label.AutoSize = true;
            this.I2label.Location = new System.Drawing.Point(45, 164);
            this.I2label.Name = "I2label";
            this.I2label.Size = new System.Drawing.Size(11, 12);
            this.I2label.TabIndex = 240;
            this.I2label.Text = "I";
            // 
            // phaseu3label
            // 
            this.phaseu3label.AutoSize = true;
            this.phaseu3label.Location = new System.Drawing.Point(210, 206);
            this.phaseu3label.Name = "phaseu3label";
            this.phaseu3label.Size = new System.Drawing.Size(11, 12);
            this.phaseu3label.TabIndex = 254;
            this.phaseu3label.Text = "0";
            this.phaseu3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // amplitudeu3label
            // 
            this.amplitudeu3label.AutoSize = true;
            this.amplitudeu3label.Location = new System.Drawing.Point(124, 206);
            this.amplitudeu3label.Name = "amplitudeu3label";
            this.amplitudeu3label.Size = new System.Drawing.Size(11, 12);
            this.amplitudeu3label.TabIndex = 253;
            this.amplitudeu3label.Text = "0";
            this.amplitudeu3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U3label
            // 
            this.U3label.AutoSize = true;
            this.U3label.Location = new System.Drawing.Point(45, 206);
            this.U3label.Name = "U3label";
            this.U3label.Size = new System.Drawing.Size(11, 12);
            this.U3label.TabIndex = 252;
            this.U3label.Text = "U";
            // 
            // phasei3label
            // 
            this.phasei3label.AutoSize = true;
            this.phasei3label.Location = new System.Drawing.Point(210, 248);
            this.phasei3label.Name = "phasei3label";
            this.phasei3label.Size = new System.Drawing.Size(11, 12);
            this.phasei3label.TabIndex = 250;
            this.phasei3label.Text = "0";
            this.phasei3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // amplitudei3label
            // 
            this.amplitudei3label.AutoSize = true;
            this.amplitudei3label.Location = new System.Drawing.Point(124, 248);
            this.amplitudei3label.Name = "amplitudei3label";
            this.amplitudei3label.Size = new System.Drawing.Size(11, 12);
            this.amplitudei3label.TabIndex = 249;
            this.amplitudei3label.Text = "0";
            this.amplitudei3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I3label
            // 
            this.I3label.AutoSize = true;
            this.I3label.Location = new System.Drawing.Point(45, 248);
            this.I3label.Name = "I3label";
            this.I3label.Size = new System.Drawing.Size(11, 12);
            this.I3label.TabIndex = 248;
            this.I3label.Text = "I";
            // 
            // phaselabel
            // 
            this.phaselabel.AutoSize = true;
            this.phaselabel.Location = new System.Drawing.Point(206, 9);
            this.phaselabel.Name = "phaselabel";
            this.phaselabel.Size = new System.Drawing.Size(23, 12);
            this.phaselabel.TabIndex = 255;
            this.phaselabel.Text = "err";
            // 
            // amplitudelabel
            // 
            this.amplitudelabel.AutoSize = true;
            this.amplitudelabel.Location = new System.Drawing.Point(122, 9);
            this.amplitudelabel.Name = "amplitudelabel";
            this.amplitudelabel.Size = new System.Drawing.Size(23, 12);
            this.amplitudelabel.TabIndex = 256;
            this.amplitudelabel.Text = "err";
            // 
            // i12label
            // 
            this.i12label.AutoSize = true;
            this.i12label.Location = new System.Drawing.Point(210, 306);
            this.i12label.Name = "i12label";
            this.i12label.Size = new System.Drawing.Size(11, 12);
            this.i12label.TabIndex = 259;
            this.i12label.Text = "0";
            this.i12label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12label
            // 
            this.u12label.AutoSize = true;
            this.u12label.Location = new System.Drawing.Point(124, 306);
            this.u12label.Name = "u12label";
            this.u12label.Size = new System.Drawing.Size(11, 12);
            this.u12label.TabIndex = 258;
            this.u12label.Text = "0";
            this.u12label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ABphaselabel
            // 
            this.ABphaselabel.AutoSize = true;
            this.ABphaselabel.Location = new System.Drawing.Point(30, 306);
            this.ABphaselabel.Name = "ABphaselabel";
            this.ABphaselabel.Size = new System.Drawing.Size(41, 12);
            this.ABphaselabel.TabIndex = 257;
            this.ABphaselabel.Text = "Ⅰ→Ⅱ";
            // 
            // i23label
            // 
            this.i23label.AutoSize = true;
            this.i23label.Location = new System.Drawing.Point(210, 344);
            this.i23label.Name = "i23label";
            this.i23label.Size = new System.Drawing.Size(11, 12);
            this.i23label.TabIndex = 262;
            this.i23label.Text = "0";
            this.i23label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u23label
            // 
            this.u23label.AutoSize = true;
            this.u23label.Location = new System.Drawing.Point(124, 344);
            this.u23label.Name = "u23label";
            this.u23label.Size = new System.Drawing.Size(11, 12);
            this.u23label.TabIndex = 261;
            this.u23label.Text = "0";
            this.u23label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // BCphaselabel
            // 
            this.BCphaselabel.AutoSize = true;
            this.BCphaselabel.Location = new System.Drawing.Point(30, 344);
            this.BCphaselabel.Name = "BCphaselabel";
            this.BCphaselabel.Size = new System.Drawing.Size(41, 12);
            this.BCphaselabel.TabIndex = 260;
            this.BCphaselabel.Text = "Ⅱ→Ⅲ";
            // 
            // i31label
            // 
            this.i31label.AutoSize = true;
            this.i31label.Location = new System.Drawing.Point(210, 383);
            this.i31label.Name = "i31label";
            this.i31label.Size = new System.Drawing.Size(11, 12);
            this.i31label.TabIndex = 265;
            this.i31label.Text = "0";
            this.i31label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u31label
            // 
            this.u31label.AutoSize = true;
            this.u31label.Location = new System.Drawing.Point(124, 383);
            this.u31label.Name = "u31label";
            this.u31label.Size = new System.Drawing.Size(11, 12);
            this.u31label.TabIndex = 264;
            this.u31label.Text = "0";
            this.u31label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CAphaselabel
            // 
            this.CAphaselabel.AutoSize = true;
            this.CAphaselabel.Location = new System.Drawing.Point(30, 383);
            this.CAphaselabel.Name = "CAphaselabel";
            this.CAphaselabel.Size = new System.Drawing.Size(41, 12);
            this.CAphaselabel.TabIndex = 263;
            this.CAphaselabel.Text = "Ⅲ→Ⅰ";
            // 
            // angleulabel
            // 
            this.angleulabel.AutoSize = true;
            this.angleulabel.Location = new System.Drawing.Point(123, 278);
            this.angleulabel.Name = "angleulabel";
            this.angleulabel.Size = new System.Drawing.Size(23, 12);
            this.angleulabel.TabIndex = 266;
            this.angleulabel.Text = "∠U";
            // 
            // angleilabel
            // 
            this.angleilabel.AutoSize = true;
            this.angleilabel.Location = new System.Drawing.Point(209, 278);
            this.angleilabel.Name = "angleilabel";
            this.angleilabel.Size = new System.Drawing.Size(23, 12);
            this.angleilabel.TabIndex = 267;
            this.angleilabel.Text = "∠I";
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
            // VectorpictureBox
            // 
            this.VectorpictureBox.Location = new System.Drawing.Point(402, 106);
            this.VectorpictureBox.Name = "VectorpictureBox";
            this.VectorpictureBox.Size = new System.Drawing.Size(250, 250);
            this.VectorpictureBox.TabIndex = 217;
            this.VectorpictureBox.TabStop = false;
            // 
            // Templabel1
            // 
            this.Templabel1.AutoSize = true;
            this.Templabel1.Location = new System.Drawing.Point(565, 9);
            this.Templabel1.Name = "Templabel1";
            this.Templabel1.Size = new System.Drawing.Size(11, 12);
            this.Templabel1.TabIndex = 269;
            this.Templabel1.Text = "0";
            this.Templabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Templabel
            // 
            this.Templabel.AutoSize = true;
            this.Templabel.Location = new System.Drawing.Point(470, 9);
            this.Templabel.Name = "Templabel";
            this.Templabel.Size = new System.Drawing.Size(29, 12);
            this.Templabel.TabIndex = 268;
            this.Templabel.Text = "Temp";
            // 
            // anticlockwise3
            // 
            this.anticlockwise3.AutoSize = true;
            this.anticlockwise3.Location = new System.Drawing.Point(565, 441);
            this.anticlockwise3.Name = "anticlockwise3";
            this.anticlockwise3.Size = new System.Drawing.Size(77, 16);
            this.anticlockwise3.TabIndex = 273;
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
            this.clockwise3.TabIndex = 272;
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
            this.anticlockwise12.TabIndex = 271;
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
            this.clockwise12.TabIndex = 270;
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
            this.I3colorlabel.Location = new System.Drawing.Point(585, 63);
            this.I3colorlabel.Name = "I3colorlabel";
            this.I3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I3colorlabel.TabIndex = 279;
            this.I3colorlabel.Text = "IⅢ";
            this.I3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U3colorlabel
            // 
            this.U3colorlabel.AutoSize = true;
            this.U3colorlabel.BackColor = System.Drawing.Color.Black;
            this.U3colorlabel.ForeColor = System.Drawing.Color.Red;
            this.U3colorlabel.Location = new System.Drawing.Point(556, 63);
            this.U3colorlabel.Name = "U3colorlabel";
            this.U3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U3colorlabel.TabIndex = 278;
            this.U3colorlabel.Text = "UⅢ";
            this.U3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2colorlabel
            // 
            this.I2colorlabel.AutoSize = true;
            this.I2colorlabel.BackColor = System.Drawing.Color.Black;
            this.I2colorlabel.ForeColor = System.Drawing.Color.Lime;
            this.I2colorlabel.Location = new System.Drawing.Point(527, 63);
            this.I2colorlabel.Name = "I2colorlabel";
            this.I2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I2colorlabel.TabIndex = 277;
            this.I2colorlabel.Text = "IⅡ";
            this.I2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2colorlabel
            // 
            this.U2colorlabel.AutoSize = true;
            this.U2colorlabel.BackColor = System.Drawing.Color.Black;
            this.U2colorlabel.ForeColor = System.Drawing.Color.Green;
            this.U2colorlabel.Location = new System.Drawing.Point(498, 63);
            this.U2colorlabel.Name = "U2colorlabel";
            this.U2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U2colorlabel.TabIndex = 276;
            this.U2colorlabel.Text = "UⅡ";
            this.U2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1colorlabel
            // 
            this.I1colorlabel.AutoSize = true;
            this.I1colorlabel.BackColor = System.Drawing.Color.Black;
            this.I1colorlabel.ForeColor = System.Drawing.Color.Yellow;
            this.I1colorlabel.Location = new System.Drawing.Point(469, 63);
            this.I1colorlabel.Name = "I1colorlabel";
            this.I1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I1colorlabel.TabIndex = 275;
            this.I1colorlabel.Text = "IⅠ";
            this.I1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1colorlabel
            // 
            this.U1colorlabel.AutoSize = true;
            this.U1colorlabel.BackColor = System.Drawing.Color.Black;
            this.U1colorlabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.U1colorlabel.Location = new System.Drawing.Point(440, 63);
            this.U1colorlabel.Name = "U1colorlabel";
            this.U1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U1colorlabel.TabIndex = 274;
            this.U1colorlabel.Text = "UⅠ";
            this.U1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3PPHCLForm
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
            this.Controls.Add(this.phaselabel);
            this.Controls.Add(this.phaseu3label);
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
            this.Controls.Add(this.Reclabel);
            this.Controls.Add(this.REC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "_3PPHCLForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3P4WPHCL_FormClosing);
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
        private System.Windows.Forms.Label Reclabel;
        private System.Windows.Forms.Button REC;
        private System.Windows.Forms.Label u23i3label1;
        private System.Windows.Forms.Label u23i3label;
        private System.Windows.Forms.Label u12i1label1;
        private System.Windows.Forms.Label u12i1label;
        private System.Windows.Forms.Label i1i3label1;
        private System.Windows.Forms.Label i1i3label;
        private System.Windows.Forms.Label u12u23label1;
        private System.Windows.Forms.Label u12u23label;
        private System.Windows.Forms.Label phaseu2label;
        private System.Windows.Forms.Label amplitudeu2label;
        private System.Windows.Forms.Label U2label;
        private System.Windows.Forms.Label phasei2label;
        private System.Windows.Forms.Label amplitudei2label;
        private System.Windows.Forms.Label I2label;
        private System.Windows.Forms.Label phaseu3label;
        private System.Windows.Forms.Label amplitudeu3label;
        private System.Windows.Forms.Label U3label;
        private System.Windows.Forms.Label phasei3label;
        private System.Windows.Forms.Label amplitudei3label;
        private System.Windows.Forms.Label I3label;
        private System.Windows.Forms.Label phaselabel;
        private System.Windows.Forms.Label amplitudelabel;
        private System.Windows.Forms.Label i12label;
        private System.Windows.Forms.Label u12label;
        private System.Windows.Forms.Label ABphaselabel;
        private System.Windows.Forms.Label i23label;
        private System.Windows.Forms.Label u23label;
        private System.Windows.Forms.Label BCphaselabel;
        private System.Windows.Forms.Label i31label;
        private System.Windows.Forms.Label u31label;
        private System.Windows.Forms.Label CAphaselabel;
        private System.Windows.Forms.Label angleulabel;
        private System.Windows.Forms.Label angleilabel;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.Label Templabel1;
        private System.Windows.Forms.Label Templabel;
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
