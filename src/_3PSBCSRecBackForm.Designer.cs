namespace DALMETRA
{
    partial class _3PSBCSRecBackForm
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
            this.plt3label = new System.Windows.Forms.Label();
            this.plt2label = new System.Windows.Forms.Label();
            this.plt1label = new System.Windows.Forms.Label();
            this.pltlabel = new System.Windows.Forms.Label();
            this.pst3label = new System.Windows.Forms.Label();
            this.pst2label = new System.Windows.Forms.Label();
            this.pst1label = new System.Windows.Forms.Label();
            this.pstlabel = new System.Windows.Forms.Label();
            this.f3label = new System.Windows.Forms.Label();
            this.f2label = new System.Windows.Forms.Label();
            this.f1label = new System.Windows.Forms.Label();
            this.flabel = new System.Windows.Forms.Label();
            this.U3label = new System.Windows.Forms.Label();
            this.U2label = new System.Windows.Forms.Label();
            this.U1label = new System.Windows.Forms.Label();
            this.Ulabel = new System.Windows.Forms.Label();
            this.CPhaselabel = new System.Windows.Forms.Label();
            this.BPhaselabel = new System.Windows.Forms.Label();
            this.APhaselabel = new System.Windows.Forms.Label();
            this.Rectextlabel = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.backwardbutton = new System.Windows.Forms.Button();
            this.forwardbutton = new System.Windows.Forms.Button();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // plt3label
            // 
            this.plt3label.AutoSize = true;
            this.plt3label.Location = new System.Drawing.Point(294, 191);
            this.plt3label.Name = "plt3label";
            this.plt3label.Size = new System.Drawing.Size(11, 12);
            this.plt3label.TabIndex = 175;
            this.plt3label.Text = "0";
            this.plt3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plt2label
            // 
            this.plt2label.AutoSize = true;
            this.plt2label.Location = new System.Drawing.Point(208, 191);
            this.plt2label.Name = "plt2label";
            this.plt2label.Size = new System.Drawing.Size(11, 12);
            this.plt2label.TabIndex = 174;
            this.plt2label.Text = "0";
            this.plt2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // plt1label
            // 
            this.plt1label.AutoSize = true;
            this.plt1label.Location = new System.Drawing.Point(122, 191);
            this.plt1label.Name = "plt1label";
            this.plt1label.Size = new System.Drawing.Size(11, 12);
            this.plt1label.TabIndex = 173;
            this.plt1label.Text = "0";
            this.plt1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pltlabel
            // 
            this.pltlabel.AutoSize = true;
            this.pltlabel.Location = new System.Drawing.Point(30, 191);
            this.pltlabel.Name = "pltlabel";
            this.pltlabel.Size = new System.Drawing.Size(23, 12);
            this.pltlabel.TabIndex = 172;
            this.pltlabel.Text = "Plt";
            // 
            // pst3label
            // 
            this.pst3label.AutoSize = true;
            this.pst3label.Location = new System.Drawing.Point(294, 145);
            this.pst3label.Name = "pst3label";
            this.pst3label.Size = new System.Drawing.Size(11, 12);
            this.pst3label.TabIndex = 171;
            this.pst3label.Text = "0";
            this.pst3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pst2label
            // 
            this.pst2label.AutoSize = true;
            this.pst2label.Location = new System.Drawing.Point(208, 145);
            this.pst2label.Name = "pst2label";
            this.pst2label.Size = new System.Drawing.Size(11, 12);
            this.pst2label.TabIndex = 170;
            this.pst2label.Text = "0";
            this.pst2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pst1label
            // 
            this.pst1label.AutoSize = true;
            this.pst1label.Location = new System.Drawing.Point(122, 145);
            this.pst1label.Name = "pst1label";
            this.pst1label.Size = new System.Drawing.Size(11, 12);
            this.pst1label.TabIndex = 169;
            this.pst1label.Text = "0";
            this.pst1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pstlabel
            // 
            this.pstlabel.AutoSize = true;
            this.pstlabel.Location = new System.Drawing.Point(30, 145);
            this.pstlabel.Name = "pstlabel";
            this.pstlabel.Size = new System.Drawing.Size(23, 12);
            this.pstlabel.TabIndex = 168;
            this.pstlabel.Text = "Pst";
            // 
            // f3label
            // 
            this.f3label.AutoSize = true;
            this.f3label.Location = new System.Drawing.Point(294, 99);
            this.f3label.Name = "f3label";
            this.f3label.Size = new System.Drawing.Size(11, 12);
            this.f3label.TabIndex = 167;
            this.f3label.Text = "0";
            this.f3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f2label
            // 
            this.f2label.AutoSize = true;
            this.f2label.Location = new System.Drawing.Point(208, 99);
            this.f2label.Name = "f2label";
            this.f2label.Size = new System.Drawing.Size(11, 12);
            this.f2label.TabIndex = 166;
            this.f2label.Text = "0";
            this.f2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f1label
            // 
            this.f1label.AutoSize = true;
            this.f1label.Location = new System.Drawing.Point(122, 99);
            this.f1label.Name = "f1label";
            this.f1label.Size = new System.Drawing.Size(11, 12);
            this.f1label.TabIndex = 165;
            this.f1label.Text = "0";
            this.f1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flabel
            // 
            this.flabel.AutoSize = true;
            this.flabel.Location = new System.Drawing.Point(17, 99);
            this.flabel.Name = "flabel";
            this.flabel.Size = new System.Drawing.Size(53, 12);
            this.flabel.TabIndex = 164;
            this.flabel.Text = "freqency";
            // 
            // U3label
            // 
            this.U3label.AutoSize = true;
            this.U3label.Location = new System.Drawing.Point(294, 55);
            this.U3label.Name = "U3label";
            this.U3label.Size = new System.Drawing.Size(11, 12);
            this.U3label.TabIndex = 163;
            this.U3label.Text = "0";
            this.U3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2label
            // 
            this.U2label.AutoSize = true;
            this.U2label.Location = new System.Drawing.Point(208, 55);
            this.U2label.Name = "U2label";
            this.U2label.Size = new System.Drawing.Size(11, 12);
            this.U2label.TabIndex = 162;
            this.U2label.Text = "0";
            this.U2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.Location = new System.Drawing.Point(122, 55);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(11, 12);
            this.U1label.TabIndex = 161;
            this.U1label.Text = "0";
            this.U1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ulabel
            // 
            this.Ulabel.AutoSize = true;
            this.Ulabel.Location = new System.Drawing.Point(36, 55);
            this.Ulabel.Name = "Ulabel";
            this.Ulabel.Size = new System.Drawing.Size(11, 12);
            this.Ulabel.TabIndex = 160;
            this.Ulabel.Text = "U";
            // 
            // CPhaselabel
            // 
            this.CPhaselabel.AutoSize = true;
            this.CPhaselabel.Location = new System.Drawing.Point(288, 9);
            this.CPhaselabel.Name = "CPhaselabel";
            this.CPhaselabel.Size = new System.Drawing.Size(23, 12);
            this.CPhaselabel.TabIndex = 159;
            this.CPhaselabel.Text = "III";
            // 
            // BPhaselabel
            // 
            this.BPhaselabel.AutoSize = true;
            this.BPhaselabel.Location = new System.Drawing.Point(205, 9);
            this.BPhaselabel.Name = "BPhaselabel";
            this.BPhaselabel.Size = new System.Drawing.Size(17, 12);
            this.BPhaselabel.TabIndex = 158;
            this.BPhaselabel.Text = "II";
            // 
            // APhaselabel
            // 
            this.APhaselabel.AutoSize = true;
            this.APhaselabel.Location = new System.Drawing.Point(123, 9);
            this.APhaselabel.Name = "APhaselabel";
            this.APhaselabel.Size = new System.Drawing.Size(11, 12);
            this.APhaselabel.TabIndex = 157;
            this.APhaselabel.Text = "I";
            // 
            // Rectextlabel
            // 
            this.Rectextlabel.AutoSize = true;
            this.Rectextlabel.Location = new System.Drawing.Point(37, 241);
            this.Rectextlabel.Name = "Rectextlabel";
            this.Rectextlabel.Size = new System.Drawing.Size(11, 12);
            this.Rectextlabel.TabIndex = 416;
            this.Rectextlabel.Text = "@";
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(32, 274);
            this.trackBar1.Maximum = 1000;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(250, 45);
            this.trackBar1.TabIndex = 415;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // backwardbutton
            // 
            this.backwardbutton.BackColor = System.Drawing.Color.White;
            this.backwardbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.backwardbutton.FlatAppearance.BorderSize = 2;
            this.backwardbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.backwardbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backwardbutton.ForeColor = System.Drawing.Color.Black;
            this.backwardbutton.Location = new System.Drawing.Point(160, 325);
            this.backwardbutton.Name = "backwardbutton";
            this.backwardbutton.Size = new System.Drawing.Size(122, 26);
            this.backwardbutton.TabIndex = 414;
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
            this.forwardbutton.Location = new System.Drawing.Point(32, 325);
            this.forwardbutton.Name = "forwardbutton";
            this.forwardbutton.Size = new System.Drawing.Size(122, 26);
            this.forwardbutton.TabIndex = 413;
            this.forwardbutton.UseVisualStyleBackColor = false;
            this.forwardbutton.Click += new System.EventHandler(this.forwardbutton_Click);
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
            // _3PSBCSRecBackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(376, 381);
            this.Controls.Add(this.Rectextlabel);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.backwardbutton);
            this.Controls.Add(this.forwardbutton);
            this.Controls.Add(this.plt3label);
            this.Controls.Add(this.plt2label);
            this.Controls.Add(this.plt1label);
            this.Controls.Add(this.pltlabel);
            this.Controls.Add(this.pst3label);
            this.Controls.Add(this.pst2label);
            this.Controls.Add(this.pst1label);
            this.Controls.Add(this.pstlabel);
            this.Controls.Add(this.f3label);
            this.Controls.Add(this.f2label);
            this.Controls.Add(this.f1label);
            this.Controls.Add(this.flabel);
            this.Controls.Add(this.U3label);
            this.Controls.Add(this.U2label);
            this.Controls.Add(this.U1label);
            this.Controls.Add(this.Ulabel);
            this.Controls.Add(this.CPhaselabel);
            this.Controls.Add(this.BPhaselabel);
            this.Controls.Add(this.APhaselabel);
            this.Name = "_3PSBCSRecBackForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3PSBCSRecBackForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label plt3label;
        private System.Windows.Forms.Label plt2label;
        private System.Windows.Forms.Label plt1label;
        private System.Windows.Forms.Label pltlabel;
        private System.Windows.Forms.Label pst3label;
        private System.Windows.Forms.Label pst2label;
        private System.Windows.Forms.Label pst1label;
        private System.Windows.Forms.Label pstlabel;
        private System.Windows.Forms.Label f3label;
        private System.Windows.Forms.Label f2label;
        private System.Windows.Forms.Label f1label;
        private System.Windows.Forms.Label flabel;
        private System.Windows.Forms.Label U3label;
        private System.Windows.Forms.Label U2label;
        private System.Windows.Forms.Label U1label;
        private System.Windows.Forms.Label Ulabel;
        private System.Windows.Forms.Label CPhaselabel;
        private System.Windows.Forms.Label BPhaselabel;
        private System.Windows.Forms.Label APhaselabel;
        private System.Windows.Forms.Label Rectextlabel;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Button backwardbutton;
        private System.Windows.Forms.Button forwardbutton;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
    }
}
