namespace DALMETRA
{
    partial class _3PXBCLForm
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
            this.THDlabel1 = new System.Windows.Forms.Label();
            this.THDlabel = new System.Windows.Forms.Label();
            this.jibolabel1 = new System.Windows.Forms.Label();
            this.jibolabel = new System.Windows.Forms.Label();
            this.I1colorlabel = new System.Windows.Forms.Label();
            this.U1colorlabel = new System.Windows.Forms.Label();
            this.Reclabel = new System.Windows.Forms.Label();
            this.REC = new System.Windows.Forms.Button();
            this.no1label1 = new System.Windows.Forms.Label();
            this.no1label = new System.Windows.Forms.Label();
            this.no6label1 = new System.Windows.Forms.Label();
            this.no6label = new System.Windows.Forms.Label();
            this.no11label1 = new System.Windows.Forms.Label();
            this.no11label = new System.Windows.Forms.Label();
            this.no16label1 = new System.Windows.Forms.Label();
            this.no16label = new System.Windows.Forms.Label();
            this.no21label1 = new System.Windows.Forms.Label();
            this.no21label = new System.Windows.Forms.Label();
            this.no2label1 = new System.Windows.Forms.Label();
            this.no2label = new System.Windows.Forms.Label();
            this.no5label1 = new System.Windows.Forms.Label();
            this.no5label = new System.Windows.Forms.Label();
            this.no4label1 = new System.Windows.Forms.Label();
            this.no4label = new System.Windows.Forms.Label();
            this.no3label1 = new System.Windows.Forms.Label();
            this.no3label = new System.Windows.Forms.Label();
            this.no8label1 = new System.Windows.Forms.Label();
            this.no8label = new System.Windows.Forms.Label();
            this.no9label1 = new System.Windows.Forms.Label();
            this.no9label = new System.Windows.Forms.Label();
            this.no10label1 = new System.Windows.Forms.Label();
            this.no10label = new System.Windows.Forms.Label();
            this.no7label1 = new System.Windows.Forms.Label();
            this.no7label = new System.Windows.Forms.Label();
            this.no13label1 = new System.Windows.Forms.Label();
            this.no13label = new System.Windows.Forms.Label();
            this.no14label1 = new System.Windows.Forms.Label();
            this.no14label = new System.Windows.Forms.Label();
            this.no15label1 = new System.Windows.Forms.Label();
            this.no15label = new System.Windows.Forms.Label();
            this.no12label1 = new System.Windows.Forms.Label();
            this.no12label = new System.Windows.Forms.Label();
            this.no18label1 = new System.Windows.Forms.Label();
            this.no18label = new System.Windows.Forms.Label();
            this.no19label1 = new System.Windows.Forms.Label();
            this.no19label = new System.Windows.Forms.Label();
            this.no20label1 = new System.Windows.Forms.Label();
            this.no20label = new System.Windows.Forms.Label();
            this.no17label1 = new System.Windows.Forms.Label();
            this.no17label = new System.Windows.Forms.Label();
            this.no23label1 = new System.Windows.Forms.Label();
            this.no23label = new System.Windows.Forms.Label();
            this.no24label1 = new System.Windows.Forms.Label();
            this.no24label = new System.Windows.Forms.Label();
            this.no25label1 = new System.Windows.Forms.Label();
            this.no25label = new System.Windows.Forms.Label();
            this.no22label1 = new System.Windows.Forms.Label();
            this.no22label = new System.Windows.Forms.Label();
            this.pageupbutton = new System.Windows.Forms.Button();
            this.pagedownbutton = new System.Windows.Forms.Button();
            this.templabel = new System.Windows.Forms.Label();
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.IndexpictureBox = new System.Windows.Forms.PictureBox();
            this.barpictureBox = new System.Windows.Forms.PictureBox();
            this.U1Channel = new System.Windows.Forms.CheckBox();
            this.U2Channel = new System.Windows.Forms.CheckBox();
            this.U3Channel = new System.Windows.Forms.CheckBox();
            this.I1Channel = new System.Windows.Forms.CheckBox();
            this.I2Channel = new System.Windows.Forms.CheckBox();
            this.I3Channel = new System.Windows.Forms.CheckBox();
            this.U2colorlabel = new System.Windows.Forms.Label();
            this.I2colorlabel = new System.Windows.Forms.Label();
            this.U3colorlabel = new System.Windows.Forms.Label();
            this.I3colorlabel = new System.Windows.Forms.Label();
            this.listitemupbutton = new System.Windows.Forms.Button();
            this.listitemdownbutton = new System.Windows.Forms.Button();
            this.selectuilabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.IndexpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barpictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // THDlabel1
            // 
            this.THDlabel1.AutoSize = true;
            this.THDlabel1.Location = new System.Drawing.Point(110, 327);
            this.THDlabel1.Name = "THDlabel1";
            this.THDlabel1.Size = new System.Drawing.Size(11, 12);
            this.THDlabel1.TabIndex = 226;
            this.THDlabel1.Text = "0";
            this.THDlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // THDlabel
            // 
            this.THDlabel.AutoSize = true;
            this.THDlabel.Location = new System.Drawing.Point(24, 327);
            this.THDlabel.Name = "THDlabel";
            this.THDlabel.Size = new System.Drawing.Size(23, 12);
            this.THDlabel.TabIndex = 225;
            this.THDlabel.Text = "THD";
            // 
            // jibolabel1
            // 
            this.jibolabel1.AutoSize = true;
            this.jibolabel1.Location = new System.Drawing.Point(257, 327);
            this.jibolabel1.Name = "jibolabel1";
            this.jibolabel1.Size = new System.Drawing.Size(11, 12);
            this.jibolabel1.TabIndex = 228;
            this.jibolabel1.Text = "0";
            this.jibolabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jibolabel
            // 
            this.jibolabel.AutoSize = true;
            this.jibolabel.Location = new System.Drawing.Point(171, 327);
            this.jibolabel.Name = "jibolabel";
            this.jibolabel.Size = new System.Drawing.Size(23, 12);
            this.jibolabel.TabIndex = 227;
            this.jibolabel.Text = "err";
            // 
            // I1colorlabel
            // 
            this.I1colorlabel.AutoSize = true;
            this.I1colorlabel.BackColor = System.Drawing.Color.Black;
            this.I1colorlabel.ForeColor = System.Drawing.Color.Yellow;
            this.I1colorlabel.Location = new System.Drawing.Point(648, 334);
            this.I1colorlabel.Name = "I1colorlabel";
            this.I1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I1colorlabel.TabIndex = 233;
            this.I1colorlabel.Text = "IⅠ";
            this.I1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1colorlabel
            // 
            this.U1colorlabel.AutoSize = true;
            this.U1colorlabel.BackColor = System.Drawing.Color.Black;
            this.U1colorlabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.U1colorlabel.Location = new System.Drawing.Point(619, 334);
            this.U1colorlabel.Name = "U1colorlabel";
            this.U1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U1colorlabel.TabIndex = 232;
            this.U1colorlabel.Text = "UⅠ";
            this.U1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Reclabel
            // 
            this.Reclabel.AutoSize = true;
            this.Reclabel.Location = new System.Drawing.Point(982, 327);
            this.Reclabel.Name = "Reclabel";
            this.Reclabel.Size = new System.Drawing.Size(17, 12);
            this.Reclabel.TabIndex = 239;
            this.Reclabel.Text = "0s";
            // 
            // REC
            // 
            this.REC.BackColor = System.Drawing.Color.White;
            this.REC.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.REC.FlatAppearance.BorderSize = 2;
            this.REC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.REC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.REC.Location = new System.Drawing.Point(1005, 320);
            this.REC.Name = "REC";
            this.REC.Size = new System.Drawing.Size(55, 26);
            this.REC.TabIndex = 238;
            this.REC.UseVisualStyleBackColor = false;
            this.REC.Click += new System.EventHandler(this.REC_Click);
            // 
            // no1label1
            // 
            this.no1label1.AutoSize = true;
            this.no1label1.Location = new System.Drawing.Point(53, 360);
            this.no1label1.Name = "no1label1";
            this.no1label1.Size = new System.Drawing.Size(11, 12);
            this.no1label1.TabIndex = 241;
            this.no1label1.Text = "0";
            this.no1label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no1label
            // 
            this.no1label.AutoSize = true;
            this.no1label.Location = new System.Drawing.Point(10, 360);
            this.no1label.Name = "no1label";
            this.no1label.Size = new System.Drawing.Size(11, 12);
            this.no1label.TabIndex = 240;
            this.no1label.Text = "0";
            // 
            // no6label1
            // 
            this.no6label1.AutoSize = true;
            this.no6label1.Location = new System.Drawing.Point(157, 360);
            this.no6label1.Name = "no6label1";
            this.no6label1.Size = new System.Drawing.Size(11, 12);
            this.no6label1.TabIndex = 243;
            this.no6label1.Text = "0";
            this.no6label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no6label
            // 
            this.no6label.AutoSize = true;
            this.no6label.Location = new System.Drawing.Point(114, 360);
            this.no6label.Name = "no6label";
            this.no6label.Size = new System.Drawing.Size(11, 12);
            this.no6label.TabIndex = 242;
            this.no6label.Text = "0";
            // 
            // no11label1
            // 
            this.no11label1.AutoSize = true;
            this.no11label1.Location = new System.Drawing.Point(263, 360);
            this.no11label1.Name = "no11label1";
            this.no11label1.Size = new System.Drawing.Size(11, 12);
            this.no11label1.TabIndex = 245;
            this.no11label1.Text = "0";
            this.no11label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no11label
            // 
            this.no11label.AutoSize = true;
            this.no11label.Location = new System.Drawing.Point(220, 360);
            this.no11label.Name = "no11label";
            this.no11label.Size = new System.Drawing.Size(11, 12);
            this.no11label.TabIndex = 244;
            this.no11label.Text = "0";
            // 
            // no16label1
            // 
            this.no16label1.AutoSize = true;
            this.no16label1.Location = new System.Drawing.Point(372, 360);
            this.no16label1.Name = "no16label1";
            this.no16label1.Size = new System.Drawing.Size(11, 12);
            this.no16label1.TabIndex = 247;
            this.no16label1.Text = "0";
            this.no16label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no16label
            // 
            this.no16label.AutoSize = true;
            this.no16label.Location = new System.Drawing.Point(329, 360);
            this.no16label.Name = "no16label";
            this.no16label.Size = new System.Drawing.Size(11, 12);
            this.no16label.TabIndex = 246;
            this.no16label.Text = "0";
            // 
            // no21label1
            // 
            this.no21label1.AutoSize = true;
            this.no21label1.Location = new System.Drawing.Point(471, 360);
            this.no21label1.Name = "no21label1";
            this.no21label1.Size = new System.Drawing.Size(11, 12);
            this.no21label1.TabIndex = 249;
            this.no21label1.Text = "0";
            this.no21label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no21label
            // 
            this.no21label.AutoSize = true;
            this.no21label.Location = new System.Drawing.Point(428, 360);
            this.no21label.Name = "no21label";
            this.no21label.Size = new System.Drawing.Size(11, 12);
            this.no21label.TabIndex = 248;
            this.no21label.Text = "0";
            // 
            // no2label1
            // 
            this.no2label1.AutoSize = true;
            this.no2label1.Location = new System.Drawing.Point(53, 384);
            this.no2label1.Name = "no2label1";
            this.no2label1.Size = new System.Drawing.Size(11, 12);
            this.no2label1.TabIndex = 251;
            this.no2label1.Text = "0";
            this.no2label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no2label
            // 
            this.no2label.AutoSize = true;
            this.no2label.Location = new System.Drawing.Point(10, 384);
            this.no2label.Name = "no2label";
            this.no2label.Size = new System.Drawing.Size(11, 12);
            this.no2label.TabIndex = 250;
            this.no2label.Text = "0";
            // 
            // no5label1
            // 
            this.no5label1.AutoSize = true;
            this.no5label1.Location = new System.Drawing.Point(53, 456);
            this.no5label1.Name = "no5label1";
            this.no5label1.Size = new System.Drawing.Size(11, 12);
            this.no5label1.TabIndex = 253;
            this.no5label1.Text = "0";
            this.no5label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no5label
            // 
            this.no5label.AutoSize = true;
            this.no5label.Location = new System.Drawing.Point(10, 456);
            this.no5label.Name = "no5label";
            this.no5label.Size = new System.Drawing.Size(11, 12);
            this.no5label.TabIndex = 252;
            this.no5label.Text = "0";
            // 
            // no4label1
            // 
            this.no4label1.AutoSize = true;
            this.no4label1.Location = new System.Drawing.Point(53, 432);
            this.no4label1.Name = "no4label1";
            this.no4label1.Size = new System.Drawing.Size(11, 12);
            this.no4label1.TabIndex = 255;
            this.no4label1.Text = "0";
            this.no4label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no4label
            // 
            this.no4label.AutoSize = true;
            this.no4label.Location = new System.Drawing.Point(10, 432);
            this.no4label.Name = "no4label";
            this.no4label.Size = new System.Drawing.Size(11, 12);
            this.no4label.TabIndex = 254;
            this.no4label.Text = "0";
            // 
            // no3label1
            // 
            this.no3label1.AutoSize = true;
            this.no3label1.Location = new System.Drawing.Point(53, 408);
            this.no3label1.Name = "no3label1";
            this.no3label1.Size = new System.Drawing.Size(11, 12);
            this.no3label1.TabIndex = 257;
            this.no3label1.Text = "0";
            this.no3label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no3label
            // 
            this.no3label.AutoSize = true;
            this.no3label.Location = new System.Drawing.Point(10, 408);
            this.no3label.Name = "no3label";
            this.no3label.Size = new System.Drawing.Size(11, 12);
            this.no3label.TabIndex = 256;
            this.no3label.Text = "0";
            // 
            // no8label1
            // 
            this.no8label1.AutoSize = true;
            this.no8label1.Location = new System.Drawing.Point(157, 408);
            this.no8label1.Name = "no8label1";
            this.no8label1.Size = new System.Drawing.Size(11, 12);
            this.no8label1.TabIndex = 265;
            this.no8label1.Text = "0";
            this.no8label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no8label
            // 
            this.no8label.AutoSize = true;
            this.no8label.Location = new System.Drawing.Point(114, 408);
            this.no8label.Name = "no8label";
            this.no8label.Size = new System.Drawing.Size(11, 12);
            this.no8label.TabIndex = 264;
            this.no8label.Text = "0";
            // 
            // no9label1
            // 
            this.no9label1.AutoSize = true;
            this.no9label1.Location = new System.Drawing.Point(157, 432);
            this.no9label1.Name = "no9label1";
            this.no9label1.Size = new System.Drawing.Size(11, 12);
            this.no9label1.TabIndex = 263;
            this.no9label1.Text = "0";
            this.no9label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no9label
            // 
            this.no9label.AutoSize = true;
            this.no9label.Location = new System.Drawing.Point(114, 432);
            this.no9label.Name = "no9label";
            this.no9label.Size = new System.Drawing.Size(11, 12);
            this.no9label.TabIndex = 262;
            this.no9label.Text = "0";
            // 
            // no10label1
            // 
            this.no10label1.AutoSize = true;
            this.no10label1.Location = new System.Drawing.Point(157, 456);
            this.no10label1.Name = "no10label1";
            this.no10label1.Size = new System.Drawing.Size(11, 12);
            this.no10label1.TabIndex = 261;
            this.no10label1.Text = "0";
            this.no10label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no10label
            // 
            this.no10label.AutoSize = true;
            this.no10label.Location = new System.Drawing.Point(114, 456);
            this.no10label.Name = "no10label";
            this.no10label.Size = new System.Drawing.Size(11, 12);
            this.no10label.TabIndex = 260;
            this.no10label.Text = "0";
            // 
            // no7label1
            // 
            this.no7label1.AutoSize = true;
            this.no7label1.Location = new System.Drawing.Point(157, 384);
            this.no7label1.Name = "no7label1";
            this.no7label1.Size = new System.Drawing.Size(11, 12);
            this.no7label1.TabIndex = 259;
            this.no7label1.Text = "0";
            this.no7label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no7label
            // 
            this.no7label.AutoSize = true;
            this.no7label.Location = new System.Drawing.Point(114, 384);
            this.no7label.Name = "no7label";
            this.no7label.Size = new System.Drawing.Size(11, 12);
            this.no7label.TabIndex = 258;
            this.no7label.Text = "0";
            // 
            // no13label1
            // 
            this.no13label1.AutoSize = true;
            this.no13label1.Location = new System.Drawing.Point(263, 408);
            this.no13label1.Name = "no13label1";
            this.no13label1.Size = new System.Drawing.Size(11, 12);
            this.no13label1.TabIndex = 273;
            this.no13label1.Text = "0";
            this.no13label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no13label
            // 
            this.no13label.AutoSize = true;
            this.no13label.Location = new System.Drawing.Point(220, 408);
            this.no13label.Name = "no13label";
            this.no13label.Size = new System.Drawing.Size(11, 12);
            this.no13label.TabIndex = 272;
            this.no13label.Text = "0";
            // 
            // no14label1
            // 
            this.no14label1.AutoSize = true;
            this.no14label1.Location = new System.Drawing.Point(263, 432);
            this.no14label1.Name = "no14label1";
            this.no14label1.Size = new System.Drawing.Size(11, 12);
            this.no14label1.TabIndex = 271;
            this.no14label1.Text = "0";
            this.no14label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no14label
            // 
            this.no14label.AutoSize = true;
            this.no14label.Location = new System.Drawing.Point(220, 432);
            this.no14label.Name = "no14label";
            this.no14label.Size = new System.Drawing.Size(11, 12);
            this.no14label.TabIndex = 270;
            this.no14label.Text = "0";
            // 
            // no15label1
            // 
            this.no15label1.AutoSize = true;
            this.no15label1.Location = new System.Drawing.Point(263, 456);
            this.no15label1.Name = "no15label1";
            this.no15label1.Size = new System.Drawing.Size(11, 12);
            this.no15label1.TabIndex = 269;
            this.no15label1.Text = "0";
            this.no15label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no15label
            // 
            this.no15label.AutoSize = true;
            this.no15label.Location = new System.Drawing.Point(220, 456);
            this.no15label.Name = "no15label";
            this.no15label.Size = new System.Drawing.Size(11, 12);
            this.no15label.TabIndex = 268;
            this.no15label.Text = "0";
            // 
            // no12label1
            // 
            this.no12label1.AutoSize = true;
            this.no12label1.Location = new System.Drawing.Point(263, 384);
            this.no12label1.Name = "no12label1";
            this.no12label1.Size = new System.Drawing.Size(11, 12);
            this.no12label1.TabIndex = 267;
            this.no12label1.Text = "0";
            this.no12label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no12label
            // 
            this.no12label.AutoSize = true;
            this.no12label.Location = new System.Drawing.Point(220, 384);
            this.no12label.Name = "no12label";
            this.no12label.Size = new System.Drawing.Size(11, 12);
            this.no12label.TabIndex = 266;
            this.no12label.Text = "0";
            // 
            // no18label1
            // 
            this.no18label1.AutoSize = true;
            this.no18label1.Location = new System.Drawing.Point(372, 408);
            this.no18label1.Name = "no18label1";
            this.no18label1.Size = new System.Drawing.Size(11, 12);
            this.no18label1.TabIndex = 281;
            this.no18label1.Text = "0";
            this.no18label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no18label
            // 
            this.no18label.AutoSize = true;
            this.no18label.Location = new System.Drawing.Point(329, 408);
            this.no18label.Name = "no18label";
            this.no18label.Size = new System.Drawing.Size(11, 12);
            this.no18label.TabIndex = 280;
            this.no18label.Text = "0";
            // 
            // no19label1
            // 
            this.no19label1.AutoSize = true;
            this.no19label1.Location = new System.Drawing.Point(372, 432);
            this.no19label1.Name = "no19label1";
            this.no19label1.Size = new System.Drawing.Size(11, 12);
            this.no19label1.TabIndex = 279;
            this.no19label1.Text = "0";
            this.no19label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no19label
            // 
            this.no19label.AutoSize = true;
            this.no19label.Location = new System.Drawing.Point(329, 432);
            this.no19label.Name = "no19label";
            this.no19label.Size = new System.Drawing.Size(11, 12);
            this.no19label.TabIndex = 278;
            this.no19label.Text = "0";
            // 
            // no20label1
            // 
            this.no20label1.AutoSize = true;
            this.no20label1.Location = new System.Drawing.Point(372, 456);
            this.no20label1.Name = "no20label1";
            this.no20label1.Size = new System.Drawing.Size(11, 12);
            this.no20label1.TabIndex = 277;
            this.no20label1.Text = "0";
            this.no20label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no20label
            // 
            this.no20label.AutoSize = true;
            this.no20label.Location = new System.Drawing.Point(329, 456);
            this.no20label.Name = "no20label";
            this.no20label.Size = new System.Drawing.Size(11, 12);
            this.no20label.TabIndex = 276;
            this.no20label.Text = "0";
            // 
            // no17label1
            // 
            this.no17label1.AutoSize = true;
            this.no17label1.Location = new System.Drawing.Point(372, 384);
            this.no17label1.Name = "no17label1";
            this.no17label1.Size = new System.Drawing.Size(11, 12);
            this.no17label1.TabIndex = 275;
            this.no17label1.Text = "0";
            this.no17label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no17label
            // 
            this.no17label.AutoSize = true;
            this.no17label.Location = new System.Drawing.Point(329, 384);
            this.no17label.Name = "no17label";
            this.no17label.Size = new System.Drawing.Size(11, 12);
            this.no17label.TabIndex = 274;
            this.no17label.Text = "0";
            // 
            // no23label1
            // 
            this.no23label1.AutoSize = true;
            this.no23label1.Location = new System.Drawing.Point(471, 408);
            this.no23label1.Name = "no23label1";
            this.no23label1.Size = new System.Drawing.Size(11, 12);
            this.no23label1.TabIndex = 289;
            this.no23label1.Text = "0";
            this.no23label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no23label
            // 
            this.no23label.AutoSize = true;
            this.no23label.Location = new System.Drawing.Point(428, 408);
            this.no23label.Name = "no23label";
            this.no23label.Size = new System.Drawing.Size(11, 12);
            this.no23label.TabIndex = 288;
            this.no23label.Text = "0";
            // 
            // no24label1
            // 
            this.no24label1.AutoSize = true;
            this.no24label1.Location = new System.Drawing.Point(471, 432);
            this.no24label1.Name = "no24label1";
            this.no24label1.Size = new System.Drawing.Size(11, 12);
            this.no24label1.TabIndex = 287;
            this.no24label1.Text = "0";
            this.no24label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no24label
            // 
            this.no24label.AutoSize = true;
            this.no24label.Location = new System.Drawing.Point(428, 432);
            this.no24label.Name = "no24label";
            this.no24label.Size = new System.Drawing.Size(11, 12);
            this.no24label.TabIndex = 286;
            this.no24label.Text = "0";
            // 
            // no25label1
            // 
            this.no25label1.AutoSize = true;
            this.no25label1.Location = new System.Drawing.Point(471, 456);
            this.no25label1.Name = "no25label1";
            this.no25label1.Size = new System.Drawing.Size(11, 12);
            this.no25label1.TabIndex = 285;
            this.no25label1.Text = "0";
            this.no25label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no25label
            // 
            this.no25label.AutoSize = true;
            this.no25label.Location = new System.Drawing.Point(428, 456);
            this.no25label.Name = "no25label";
            this.no25label.Size = new System.Drawing.Size(11, 12);
            this.no25label.TabIndex = 284;
            this.no25label.Text = "0";
            // 
            // no22label1
            // 
            this.no22label1.AutoSize = true;
            this.no22label1.Location = new System.Drawing.Point(471, 384);
            this.no22label1.Name = "no22label1";
            this.no22label1.Size = new System.Drawing.Size(11, 12);
            this.no22label1.TabIndex = 283;
            this.no22label1.Text = "0";
            this.no22label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no22label
            // 
            this.no22label.AutoSize = true;
            this.no22label.Location = new System.Drawing.Point(428, 384);
            this.no22label.Name = "no22label";
            this.no22label.Size = new System.Drawing.Size(11, 12);
            this.no22label.TabIndex = 282;
            this.no22label.Text = "0";
            // 
            // pageupbutton
            // 
            this.pageupbutton.BackColor = System.Drawing.Color.White;
            this.pageupbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.pageupbutton.FlatAppearance.BorderSize = 2;
            this.pageupbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.pageupbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pageupbutton.Location = new System.Drawing.Point(535, 370);
            this.pageupbutton.Name = "pageupbutton";
            this.pageupbutton.Size = new System.Drawing.Size(79, 26);
            this.pageupbutton.TabIndex = 290;
            this.pageupbutton.UseVisualStyleBackColor = false;
            this.pageupbutton.Click += new System.EventHandler(this.pageupbutton_Click);
            // 
            // pagedownbutton
            // 
            this.pagedownbutton.BackColor = System.Drawing.Color.White;
            this.pagedownbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.pagedownbutton.FlatAppearance.BorderSize = 2;
            this.pagedownbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.pagedownbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pagedownbutton.Location = new System.Drawing.Point(535, 425);
            this.pagedownbutton.Name = "pagedownbutton";
            this.pagedownbutton.Size = new System.Drawing.Size(79, 26);
            this.pagedownbutton.TabIndex = 291;
            this.pagedownbutton.UseVisualStyleBackColor = false;
            this.pagedownbutton.Click += new System.EventHandler(this.pagedownbutton_Click);
            // 
            // templabel
            // 
            this.templabel.AutoSize = true;
            this.templabel.Location = new System.Drawing.Point(1089, 327);
            this.templabel.Name = "templabel";
            this.templabel.Size = new System.Drawing.Size(17, 12);
            this.templabel.TabIndex = 295;
            this.templabel.Text = "℃";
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
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.WriteBufferSize = 256;
            this.serialPort1.WriteTimeout = 200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // IndexpictureBox
            // 
            this.IndexpictureBox.Location = new System.Drawing.Point(60, 289);
            this.IndexpictureBox.Name = "IndexpictureBox";
            this.IndexpictureBox.Size = new System.Drawing.Size(1000, 30);
            this.IndexpictureBox.TabIndex = 296;
            this.IndexpictureBox.TabStop = false;
            // 
            // barpictureBox
            // 
            this.barpictureBox.Location = new System.Drawing.Point(60, 12);
            this.barpictureBox.Name = "barpictureBox";
            this.barpictureBox.Size = new System.Drawing.Size(1000, 280);
            this.barpictureBox.TabIndex = 218;
            this.barpictureBox.TabStop = false;
            // 
            // U1Channel
            // 
            this.U1Channel.AutoSize = true;
            this.U1Channel.Location = new System.Drawing.Point(1095, 18);
            this.U1Channel.Name = "U1Channel";
            this.U1Channel.Size = new System.Drawing.Size(36, 16);
            this.U1Channel.TabIndex = 219;
            this.U1Channel.Text = "U1";
            this.U1Channel.UseVisualStyleBackColor = true;
            this.U1Channel.Click += new System.EventHandler(this.U1Channel_Click);
            // 
            // U2Channel
            // 
            this.U2Channel.AutoSize = true;
            this.U2Channel.Location = new System.Drawing.Point(1095, 66);
            this.U2Channel.Name = "U2Channel";
            this.U2Channel.Size = new System.Drawing.Size(36, 16);
            this.U2Channel.TabIndex = 220;
            this.U2Channel.Text = "U2";
            this.U2Channel.UseVisualStyleBackColor = true;
            this.U2Channel.Click += new System.EventHandler(this.U2Channel_Click);
            // 
            // U3Channel
            // 
            this.U3Channel.AutoSize = true;
            this.U3Channel.Location = new System.Drawing.Point(1095, 116);
            this.U3Channel.Name = "U3Channel";
            this.U3Channel.Size = new System.Drawing.Size(36, 16);
            this.U3Channel.TabIndex = 221;
            this.U3Channel.Text = "U3";
            this.U3Channel.UseVisualStyleBackColor = true;
            this.U3Channel.Click += new System.EventHandler(this.U3Channel_Click);
            // 
            // I1Channel
            // 
            this.I1Channel.AutoSize = true;
            this.I1Channel.Location = new System.Drawing.Point(1095, 169);
            this.I1Channel.Name = "I1Channel";
            this.I1Channel.Size = new System.Drawing.Size(36, 16);
            this.I1Channel.TabIndex = 222;
            this.I1Channel.Text = "I1";
            this.I1Channel.UseVisualStyleBackColor = true;
            this.I1Channel.Click += new System.EventHandler(this.I1Channel_Click);
            // 
            // I2Channel
            // 
            this.I2Channel.AutoSize = true;
            this.I2Channel.Location = new System.Drawing.Point(1095, 220);
            this.I2Channel.Name = "I2Channel";
            this.I2Channel.Size = new System.Drawing.Size(36, 16);
            this.I2Channel.TabIndex = 223;
            this.I2Channel.Text = "I2";
            this.I2Channel.UseVisualStyleBackColor = true;
            this.I2Channel.Click += new System.EventHandler(this.I2Channel_Click);
            // 
            // I3Channel
            // 
            this.I3Channel.AutoSize = true;
            this.I3Channel.Location = new System.Drawing.Point(1095, 271);
            this.I3Channel.Name = "I3Channel";
            this.I3Channel.Size = new System.Drawing.Size(36, 16);
            this.I3Channel.TabIndex = 224;
            this.I3Channel.Text = "I3";
            this.I3Channel.UseVisualStyleBackColor = true;
            this.I3Channel.Click += new System.EventHandler(this.I3Channel_Click);
            // 
            // U2colorlabel
            // 
            this.U2colorlabel.AutoSize = true;
            this.U2colorlabel.BackColor = System.Drawing.Color.Black;
            this.U2colorlabel.ForeColor = System.Drawing.Color.Green;
            this.U2colorlabel.Location = new System.Drawing.Point(677, 334);
            this.U2colorlabel.Name = "U2colorlabel";
            this.U2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U2colorlabel.TabIndex = 234;
            this.U2colorlabel.Text = "UⅡ";
            this.U2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2colorlabel
            // 
            this.I2colorlabel.AutoSize = true;
            this.I2colorlabel.BackColor = System.Drawing.Color.Black;
            this.I2colorlabel.ForeColor = System.Drawing.Color.Lime;
            this.I2colorlabel.Location = new System.Drawing.Point(706, 334);
            this.I2colorlabel.Name = "I2colorlabel";
            this.I2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I2colorlabel.TabIndex = 235;
            this.I2colorlabel.Text = "IⅡ";
            this.I2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U3colorlabel
            // 
            this.U3colorlabel.AutoSize = true;
            this.U3colorlabel.BackColor = System.Drawing.Color.Black;
            this.U3colorlabel.ForeColor = System.Drawing.Color.Red;
            this.U3colorlabel.Location = new System.Drawing.Point(735, 334);
            this.U3colorlabel.Name = "U3colorlabel";
            this.U3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U3colorlabel.TabIndex = 236;
            this.U3colorlabel.Text = "UⅢ";
            this.U3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I3colorlabel
            // 
            this.I3colorlabel.AutoSize = true;
            this.I3colorlabel.BackColor = System.Drawing.Color.Black;
            this.I3colorlabel.ForeColor = System.Drawing.Color.Magenta;
            this.I3colorlabel.Location = new System.Drawing.Point(764, 334);
            this.I3colorlabel.Name = "I3colorlabel";
            this.I3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I3colorlabel.TabIndex = 237;
            this.I3colorlabel.Text = "IⅢ";
            this.I3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // listitemupbutton
            // 
            this.listitemupbutton.BackColor = System.Drawing.Color.White;
            this.listitemupbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.listitemupbutton.FlatAppearance.BorderSize = 2;
            this.listitemupbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.listitemupbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.listitemupbutton.Location = new System.Drawing.Point(894, 366);
            this.listitemupbutton.Name = "listitemupbutton";
            this.listitemupbutton.Size = new System.Drawing.Size(55, 26);
            this.listitemupbutton.TabIndex = 292;
            this.listitemupbutton.Text = "↑";
            this.listitemupbutton.UseVisualStyleBackColor = false;
            this.listitemupbutton.Click += new System.EventHandler(this.listitemupbutton_Click);
            // 
            // listitemdownbutton
            // 
            this.listitemdownbutton.BackColor = System.Drawing.Color.White;
            this.listitemdownbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.listitemdownbutton.FlatAppearance.BorderSize = 2;
            this.listitemdownbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.listitemdownbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.listitemdownbutton.Location = new System.Drawing.Point(894, 421);
            this.listitemdownbutton.Name = "listitemdownbutton";
            this.listitemdownbutton.Size = new System.Drawing.Size(55, 26);
            this.listitemdownbutton.TabIndex = 293;
            this.listitemdownbutton.Text = "↓";
            this.listitemdownbutton.UseVisualStyleBackColor = false;
            this.listitemdownbutton.Click += new System.EventHandler(this.listitemdownbutton_Click);
            // 
            // selectuilabel
            // 
            this.selectuilabel.AutoSize = true;
            this.selectuilabel.Font = new System.Drawing.Font("宋体", 30F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.selectuilabel.Location = new System.Drawing.Point(813, 384);
            this.selectuilabel.Name = "selectuilabel";
            this.selectuilabel.Size = new System.Drawing.Size(37, 40);
            this.selectuilabel.TabIndex = 294;
            this.selectuilabel.Text = "0";
            this.selectuilabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3PXBCLForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(1166, 478);
            this.Controls.Add(this.IndexpictureBox);
            this.Controls.Add(this.templabel);
            this.Controls.Add(this.selectuilabel);
            this.Controls.Add(this.listitemdownbutton);
            this.Controls.Add(this.listitemupbutton);
            this.Controls.Add(this.pagedownbutton);
            this.Controls.Add(this.pageupbutton);
            this.Controls.Add(this.no23label1);
            this.Controls.Add(this.no23label);
            this.Controls.Add(this.no24label1);
            this.Controls.Add(this.no24label);
            this.Controls.Add(this.no25label1);
            this.Controls.Add(this.no25label);
            this.Controls.Add(this.no22label1);
            this.Controls.Add(this.no22label);
            this.Controls.Add(this.no18label1);
            this.Controls.Add(this.no18label);
            this.Controls.Add(this.no19label1);
            this.Controls.Add(this.no19label);
            this.Controls.Add(this.no20label1);
            this.Controls.Add(this.no20label);
            this.Controls.Add(this.no17label1);
            this.Controls.Add(this.no17label);
            this.Controls.Add(this.no13label1);
            this.Controls.Add(this.no13label);
            this.Controls.Add(this.no14label1);
            this.Controls.Add(this.no14label);
            this.Controls.Add(this.no15label1);
            this.Controls.Add(this.no15label);
            this.Controls.Add(this.no12label1);
            this.Controls.Add(this.no12label);
            this.Controls.Add(this.no8label1);
            this.Controls.Add(this.no8label);
            this.Controls.Add(this.no9label1);
            this.Controls.Add(this.no9label);
            this.Controls.Add(this.no10label1);
            this.Controls.Add(this.no10label);
            this.Controls.Add(this.no7label1);
            this.Controls.Add(this.no7label);
            this.Controls.Add(this.no3label1);
            this.Controls.Add(this.no3label);
            this.Controls.Add(this.no4label1);
            this.Controls.Add(this.no4label);
            this.Controls.Add(this.no5label1);
            this.Controls.Add(this.no5label);
            this.Controls.Add(this.no2label1);
            this.Controls.Add(this.no2label);
            this.Controls.Add(this.no21label1);
            this.Controls.Add(this.no21label);
            this.Controls.Add(this.no16label1);
            this.Controls.Add(this.no16label);
            this.Controls.Add(this.no11label1);
            this.Controls.Add(this.no11label);
            this.Controls.Add(this.no6label1);
            this.Controls.Add(this.no6label);
            this.Controls.Add(this.no1label1);
            this.Controls.Add(this.no1label);
            this.Controls.Add(this.Reclabel);
            this.Controls.Add(this.REC);
            this.Controls.Add(this.I3colorlabel);
            this.Controls.Add(this.U3colorlabel);
            this.Controls.Add(this.I2colorlabel);
            this.Controls.Add(this.U2colorlabel);
            this.Controls.Add(this.I1colorlabel);
            this.Controls.Add(this.U1colorlabel);
            this.Controls.Add(this.jibolabel1);
            this.Controls.Add(this.jibolabel);
            this.Controls.Add(this.THDlabel1);
            this.Controls.Add(this.THDlabel);
            this.Controls.Add(this.I3Channel);
            this.Controls.Add(this.I2Channel);
            this.Controls.Add(this.I1Channel);
            this.Controls.Add(this.U3Channel);
            this.Controls.Add(this.U2Channel);
            this.Controls.Add(this.U1Channel);
            this.Controls.Add(this.barpictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "_3PXBCLForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3PXBCLForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.IndexpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barpictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox barpictureBox;
        private System.Windows.Forms.Label THDlabel1;
        private System.Windows.Forms.Label THDlabel;
        private System.Windows.Forms.Label jibolabel1;
        private System.Windows.Forms.Label jibolabel;
        private System.Windows.Forms.Label I1colorlabel;
        private System.Windows.Forms.Label U1colorlabel;
        private System.Windows.Forms.Label Reclabel;
        private System.Windows.Forms.Button REC;
        private System.Windows.Forms.Label no1label1;
        private System.Windows.Forms.Label no1label;
        private System.Windows.Forms.Label no6label1;
        private System.Windows.Forms.Label no6label;
        private System.Windows.Forms.Label no11label1;
        private System.Windows.Forms.Label no11label;
        private System.Windows.Forms.Label no16label1;
        private System.Windows.Forms.Label no16label;
        private System.Windows.Forms.Label no21label1;
        private System.Windows.Forms.Label no21label;
        private System.Windows.Forms.Label no2label1;
        private System.Windows.Forms.Label no2label;
        private System.Windows.Forms.Label no5label1;
        private System.Windows.Forms.Label no5label;
        private System.Windows.Forms.Label no4label1;
        private System.Windows.Forms.Label no4label;
        private System.Windows.Forms.Label no3label1;
        private System.Windows.Forms.Label no3label;
        private System.Windows.Forms.Label no8label1;
        private System.Windows.Forms.Label no8label;
        private System.Windows.Forms.Label no9label1;
        private System.Windows.Forms.Label no9label;
        private System.Windows.Forms.Label no10label1;
        private System.Windows.Forms.Label no10label;
        private System.Windows.Forms.Label no7label1;
        private System.Windows.Forms.Label no7label;
        private System.Windows.Forms.Label no13label1;
        private System.Windows.Forms.Label no13label;
        private System.Windows.Forms.Label no14label1;
        private System.Windows.Forms.Label no14label;
        private System.Windows.Forms.Label no15label1;
        private System.Windows.Forms.Label no15label;
        private System.Windows.Forms.Label no12label1;
        private System.Windows.Forms.Label no12label;
        private System.Windows.Forms.Label no18label1;
        private System.Windows.Forms.Label no18label;
        private System.Windows.Forms.Label no19label1;
        private System.Windows.Forms.Label no19label;
        private System.Windows.Forms.Label no20label1;
        private System.Windows.Forms.Label no20label;
        private System.Windows.Forms.Label no17label1;
        private System.Windows.Forms.Label no17label;
        private System.Windows.Forms.Label no23label1;
        private System.Windows.Forms.Label no23label;
        private System.Windows.Forms.Label no24label1;
        private System.Windows.Forms.Label no24label;
        private System.Windows.Forms.Label no25label1;
        private System.Windows.Forms.Label no25label;
        private System.Windows.Forms.Label no22label1;
        private System.Windows.Forms.Label no22label;
        private System.Windows.Forms.Button pageupbutton;
        private System.Windows.Forms.Button pagedownbutton;
        private System.Windows.Forms.Label templabel;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.PictureBox IndexpictureBox;
        private System.Windows.Forms.CheckBox U1Channel;
        private System.Windows.Forms.CheckBox U2Channel;
        private System.Windows.Forms.CheckBox U3Channel;
        private System.Windows.Forms.CheckBox I1Channel;
        private System.Windows.Forms.CheckBox I2Channel;
        private System.Windows.Forms.CheckBox I3Channel;
        private System.Windows.Forms.Label U2colorlabel;
        private System.Windows.Forms.Label I2colorlabel;
        private System.Windows.Forms.Label U3colorlabel;
        private System.Windows.Forms.Label I3colorlabel;
        private System.Windows.Forms.Button listitemupbutton;
        private System.Windows.Forms.Button listitemdownbutton;
        private System.Windows.Forms.Label selectuilabel;
    }
}
