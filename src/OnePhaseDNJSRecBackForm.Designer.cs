namespace DALMETRA
{
    partial class OnePhaseDNJSRecBackForm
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
            this.endtimelabel = new System.Windows.Forms.Label();
            this.starttimelabel = new System.Windows.Forms.Label();
            this.endtextlabel = new System.Windows.Forms.Label();
            this.starttextlabel = new System.Windows.Forms.Label();
            this.vah2label = new System.Windows.Forms.Label();
            this.varh2label = new System.Windows.Forms.Label();
            this.watth2label = new System.Windows.Forms.Label();
            this.vah1label = new System.Windows.Forms.Label();
            this.vahlabel = new System.Windows.Forms.Label();
            this.varh1label = new System.Windows.Forms.Label();
            this.varhlabel = new System.Windows.Forms.Label();
            this.watth1label = new System.Windows.Forms.Label();
            this.watthlabel = new System.Windows.Forms.Label();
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
            this.coslabel1 = new System.Windows.Forms.Label();
            this.coslabel = new System.Windows.Forms.Label();
            this.flabel1 = new System.Windows.Forms.Label();
            this.flabel = new System.Windows.Forms.Label();
            this.U2label = new System.Windows.Forms.Label();
            this.U1label = new System.Windows.Forms.Label();
            this.Ulabel = new System.Windows.Forms.Label();
            this.I2label = new System.Windows.Forms.Label();
            this.I1label = new System.Windows.Forms.Label();
            this.Ilabel = new System.Windows.Forms.Label();
            this.BPhaselabel = new System.Windows.Forms.Label();
            this.APhaselabel = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // endtimelabel
            // 
            this.endtimelabel.AutoSize = true;
            this.endtimelabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.endtimelabel.Location = new System.Drawing.Point(464, 408);
            this.endtimelabel.Name = "endtimelabel";
            this.endtimelabel.Size = new System.Drawing.Size(49, 20);
            this.endtimelabel.TabIndex = 463;
            this.endtimelabel.Text = "xxxx";
            // 
            // starttimelabel
            // 
            this.starttimelabel.AutoSize = true;
            this.starttimelabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.starttimelabel.Location = new System.Drawing.Point(464, 303);
            this.starttimelabel.Name = "starttimelabel";
            this.starttimelabel.Size = new System.Drawing.Size(49, 20);
            this.starttimelabel.TabIndex = 462;
            this.starttimelabel.Text = "xxxx";
            // 
            // endtextlabel
            // 
            this.endtextlabel.AutoSize = true;
            this.endtextlabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.endtextlabel.Location = new System.Drawing.Point(419, 356);
            this.endtextlabel.Name = "endtextlabel";
            this.endtextlabel.Size = new System.Drawing.Size(49, 20);
            this.endtextlabel.TabIndex = 461;
            this.endtextlabel.Text = "xxxx";
            // 
            // starttextlabel
            // 
            this.starttextlabel.AutoSize = true;
            this.starttextlabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.starttextlabel.Location = new System.Drawing.Point(419, 249);
            this.starttextlabel.Name = "starttextlabel";
            this.starttextlabel.Size = new System.Drawing.Size(49, 20);
            this.starttextlabel.TabIndex = 460;
            this.starttextlabel.Text = "xxxx";
            // 
            // vah2label
            // 
            this.vah2label.AutoSize = true;
            this.vah2label.Location = new System.Drawing.Point(344, 291);
            this.vah2label.Name = "vah2label";
            this.vah2label.Size = new System.Drawing.Size(11, 12);
            this.vah2label.TabIndex = 459;
            this.vah2label.Text = "0";
            this.vah2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // varh2label
            // 
            this.varh2label.AutoSize = true;
            this.varh2label.Location = new System.Drawing.Point(344, 256);
            this.varh2label.Name = "varh2label";
            this.varh2label.Size = new System.Drawing.Size(11, 12);
            this.varh2label.TabIndex = 458;
            this.varh2label.Text = "0";
            this.varh2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // watth2label
            // 
            this.watth2label.AutoSize = true;
            this.watth2label.Location = new System.Drawing.Point(344, 220);
            this.watth2label.Name = "watth2label";
            this.watth2label.Size = new System.Drawing.Size(11, 12);
            this.watth2label.TabIndex = 457;
            this.watth2label.Text = "0";
            this.watth2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vah1label
            // 
            this.vah1label.AutoSize = true;
            this.vah1label.Location = new System.Drawing.Point(209, 291);
            this.vah1label.Name = "vah1label";
            this.vah1label.Size = new System.Drawing.Size(11, 12);
            this.vah1label.TabIndex = 456;
            this.vah1label.Text = "0";
            this.vah1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vahlabel
            // 
            this.vahlabel.AutoSize = true;
            this.vahlabel.Location = new System.Drawing.Point(78, 291);
            this.vahlabel.Name = "vahlabel";
            this.vahlabel.Size = new System.Drawing.Size(23, 12);
            this.vahlabel.TabIndex = 455;
            this.vahlabel.Text = "VAh";
            // 
            // varh1label
            // 
            this.varh1label.AutoSize = true;
            this.varh1label.Location = new System.Drawing.Point(209, 256);
            this.varh1label.Name = "varh1label";
            this.varh1label.Size = new System.Drawing.Size(11, 12);
            this.varh1label.TabIndex = 454;
            this.varh1label.Text = "0";
            this.varh1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // varhlabel
            // 
            this.varhlabel.AutoSize = true;
            this.varhlabel.Location = new System.Drawing.Point(75, 256);
            this.varhlabel.Name = "varhlabel";
            this.varhlabel.Size = new System.Drawing.Size(29, 12);
            this.varhlabel.TabIndex = 453;
            this.varhlabel.Text = "VARh";
            // 
            // watth1label
            // 
            this.watth1label.AutoSize = true;
            this.watth1label.Location = new System.Drawing.Point(209, 220);
            this.watth1label.Name = "watth1label";
            this.watth1label.Size = new System.Drawing.Size(11, 12);
            this.watth1label.TabIndex = 452;
            this.watth1label.Text = "0";
            this.watth1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // watthlabel
            // 
            this.watthlabel.AutoSize = true;
            this.watthlabel.Location = new System.Drawing.Point(75, 220);
            this.watthlabel.Name = "watthlabel";
            this.watthlabel.Size = new System.Drawing.Size(35, 12);
            this.watthlabel.TabIndex = 451;
            this.watthlabel.Text = "WATTh";
            // 
            // coslabel2
            // 
            this.coslabel2.AutoSize = true;
            this.coslabel2.Location = new System.Drawing.Point(344, 330);
            this.coslabel2.Name = "coslabel2";
            this.coslabel2.Size = new System.Drawing.Size(11, 12);
            this.coslabel2.TabIndex = 449;
            this.coslabel2.Text = "0";
            this.coslabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S2label
            // 
            this.S2label.AutoSize = true;
            this.S2label.Location = new System.Drawing.Point(344, 182);
            this.S2label.Name = "S2label";
            this.S2label.Size = new System.Drawing.Size(11, 12);
            this.S2label.TabIndex = 448;
            this.S2label.Text = "0";
            this.S2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S1label
            // 
            this.S1label.AutoSize = true;
            this.S1label.Location = new System.Drawing.Point(209, 182);
            this.S1label.Name = "S1label";
            this.S1label.Size = new System.Drawing.Size(11, 12);
            this.S1label.TabIndex = 447;
            this.S1label.Text = "0";
            this.S1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Slabel
            // 
            this.Slabel.AutoSize = true;
            this.Slabel.Location = new System.Drawing.Point(85, 182);
            this.Slabel.Name = "Slabel";
            this.Slabel.Size = new System.Drawing.Size(11, 12);
            this.Slabel.TabIndex = 446;
            this.Slabel.Text = "S";
            // 
            // Q2label
            // 
            this.Q2label.AutoSize = true;
            this.Q2label.Location = new System.Drawing.Point(344, 146);
            this.Q2label.Name = "Q2label";
            this.Q2label.Size = new System.Drawing.Size(11, 12);
            this.Q2label.TabIndex = 445;
            this.Q2label.Text = "0";
            this.Q2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Q1label
            // 
            this.Q1label.AutoSize = true;
            this.Q1label.Location = new System.Drawing.Point(209, 146);
            this.Q1label.Name = "Q1label";
            this.Q1label.Size = new System.Drawing.Size(11, 12);
            this.Q1label.TabIndex = 444;
            this.Q1label.Text = "0";
            this.Q1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Qlabel
            // 
            this.Qlabel.AutoSize = true;
            this.Qlabel.Location = new System.Drawing.Point(85, 146);
            this.Qlabel.Name = "Qlabel";
            this.Qlabel.Size = new System.Drawing.Size(11, 12);
            this.Qlabel.TabIndex = 443;
            this.Qlabel.Text = "Q";
            // 
            // P2label
            // 
            this.P2label.AutoSize = true;
            this.P2label.Location = new System.Drawing.Point(344, 111);
            this.P2label.Name = "P2label";
            this.P2label.Size = new System.Drawing.Size(11, 12);
            this.P2label.TabIndex = 442;
            this.P2label.Text = "0";
            this.P2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P1label
            // 
            this.P1label.AutoSize = true;
            this.P1label.Location = new System.Drawing.Point(209, 111);
            this.P1label.Name = "P1label";
            this.P1label.Size = new System.Drawing.Size(11, 12);
            this.P1label.TabIndex = 441;
            this.P1label.Text = "0";
            this.P1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Plabel
            // 
            this.Plabel.AutoSize = true;
            this.Plabel.Location = new System.Drawing.Point(85, 111);
            this.Plabel.Name = "Plabel";
            this.Plabel.Size = new System.Drawing.Size(11, 12);
            this.Plabel.TabIndex = 440;
            this.Plabel.Text = "P";
            // 
            // coslabel1
            // 
            this.coslabel1.AutoSize = true;
            this.coslabel1.Location = new System.Drawing.Point(209, 330);
            this.coslabel1.Name = "coslabel1";
            this.coslabel1.Size = new System.Drawing.Size(11, 12);
            this.coslabel1.TabIndex = 439;
            this.coslabel1.Text = "0";
            this.coslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // coslabel
            // 
            this.coslabel.AutoSize = true;
            this.coslabel.Location = new System.Drawing.Point(76, 330);
            this.coslabel.Name = "coslabel";
            this.coslabel.Size = new System.Drawing.Size(35, 12);
            this.coslabel.TabIndex = 438;
            this.coslabel.Text = "cosθ";
            // 
            // flabel1
            // 
            this.flabel1.AutoSize = true;
            this.flabel1.Location = new System.Drawing.Point(209, 370);
            this.flabel1.Name = "flabel1";
            this.flabel1.Size = new System.Drawing.Size(11, 12);
            this.flabel1.TabIndex = 437;
            this.flabel1.Text = "0";
            this.flabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flabel
            // 
            this.flabel.AutoSize = true;
            this.flabel.Location = new System.Drawing.Point(66, 370);
            this.flabel.Name = "flabel";
            this.flabel.Size = new System.Drawing.Size(53, 12);
            this.flabel.TabIndex = 436;
            this.flabel.Text = "freqency";
            // 
            // U2label
            // 
            this.U2label.AutoSize = true;
            this.U2label.Location = new System.Drawing.Point(344, 41);
            this.U2label.Name = "U2label";
            this.U2label.Size = new System.Drawing.Size(11, 12);
            this.U2label.TabIndex = 435;
            this.U2label.Text = "0";
            this.U2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.Location = new System.Drawing.Point(209, 41);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(11, 12);
            this.U1label.TabIndex = 434;
            this.U1label.Text = "0";
            this.U1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ulabel
            // 
            this.Ulabel.AutoSize = true;
            this.Ulabel.Location = new System.Drawing.Point(85, 41);
            this.Ulabel.Name = "Ulabel";
            this.Ulabel.Size = new System.Drawing.Size(11, 12);
            this.Ulabel.TabIndex = 433;
            this.Ulabel.Text = "U";
            // 
            // I2label
            // 
            this.I2label.AutoSize = true;
            this.I2label.Location = new System.Drawing.Point(344, 75);
            this.I2label.Name = "I2label";
            this.I2label.Size = new System.Drawing.Size(11, 12);
            this.I2label.TabIndex = 432;
            this.I2label.Text = "0";
            this.I2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1label
            // 
            this.I1label.AutoSize = true;
            this.I1label.Location = new System.Drawing.Point(209, 75);
            this.I1label.Name = "I1label";
            this.I1label.Size = new System.Drawing.Size(11, 12);
            this.I1label.TabIndex = 431;
            this.I1label.Text = "0";
            this.I1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ilabel
            // 
            this.Ilabel.AutoSize = true;
            this.Ilabel.Location = new System.Drawing.Point(85, 75);
            this.Ilabel.Name = "Ilabel";
            this.Ilabel.Size = new System.Drawing.Size(11, 12);
            this.Ilabel.TabIndex = 430;
            this.Ilabel.Text = "I";
            // 
            // BPhaselabel
            // 
            this.BPhaselabel.AutoSize = true;
            this.BPhaselabel.Location = new System.Drawing.Point(335, 13);
            this.BPhaselabel.Name = "BPhaselabel";
            this.BPhaselabel.Size = new System.Drawing.Size(23, 12);
            this.BPhaselabel.TabIndex = 429;
            this.BPhaselabel.Text = "err";
            // 
            // APhaselabel
            // 
            this.APhaselabel.AutoSize = true;
            this.APhaselabel.Location = new System.Drawing.Point(200, 13);
            this.APhaselabel.Name = "APhaselabel";
            this.APhaselabel.Size = new System.Drawing.Size(23, 12);
            this.APhaselabel.TabIndex = 428;
            this.APhaselabel.Text = "err";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(3, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(67, 20);
            this.comboBox1.TabIndex = 464;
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
            // ComRcvTimer
            // 
            this.ComRcvTimer.Tick += new System.EventHandler(this.ComRcvTimer_Tick);
            // 
            // OnePhaseDNJSRecBackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(739, 478);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.endtimelabel);
            this.Controls.Add(this.starttimelabel);
            this.Controls.Add(this.endtextlabel);
            this.Controls.Add(this.starttextlabel);
            this.Controls.Add(this.vah2label);
            this.Controls.Add(this.varh2label);
            this.Controls.Add(this.watth2label);
            this.Controls.Add(this.vah1label);
            this.Controls.Add(this.vahlabel);
            this.Controls.Add(this.varh1label);
            this.Controls.Add(this.varhlabel);
            this.Controls.Add(this.watth1label);
            this.Controls.Add(this.watthlabel);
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
            this.Controls.Add(this.coslabel1);
            this.Controls.Add(this.coslabel);
            this.Controls.Add(this.flabel1);
            this.Controls.Add(this.flabel);
            this.Controls.Add(this.U2label);
            this.Controls.Add(this.U1label);
            this.Controls.Add(this.Ulabel);
            this.Controls.Add(this.I2label);
            this.Controls.Add(this.I1label);
            this.Controls.Add(this.Ilabel);
            this.Controls.Add(this.BPhaselabel);
            this.Controls.Add(this.APhaselabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "OnePhaseDNJSRecBackForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnePhaseDNJSRecBackForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label endtimelabel;
        private System.Windows.Forms.Label starttimelabel;
        private System.Windows.Forms.Label endtextlabel;
        private System.Windows.Forms.Label starttextlabel;
        private System.Windows.Forms.Label vah2label;
        private System.Windows.Forms.Label varh2label;
        private System.Windows.Forms.Label watth2label;
        private System.Windows.Forms.Label vah1label;
        private System.Windows.Forms.Label vahlabel;
        private System.Windows.Forms.Label varh1label;
        private System.Windows.Forms.Label varhlabel;
        private System.Windows.Forms.Label watth1label;
        private System.Windows.Forms.Label watthlabel;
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
        private System.Windows.Forms.Label coslabel1;
        private System.Windows.Forms.Label coslabel;
        private System.Windows.Forms.Label flabel1;
        private System.Windows.Forms.Label flabel;
        private System.Windows.Forms.Label U2label;
        private System.Windows.Forms.Label U1label;
        private System.Windows.Forms.Label Ulabel;
        private System.Windows.Forms.Label I2label;
        private System.Windows.Forms.Label I1label;
        private System.Windows.Forms.Label Ilabel;
        private System.Windows.Forms.Label BPhaselabel;
        private System.Windows.Forms.Label APhaselabel;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer ComRcvTimer;
    }
}
