namespace DALMETRA
{
    partial class OnePhaseSBCSRecBackForm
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
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            this.backwardbutton = new System.Windows.Forms.Button();
            this.forwardbutton = new System.Windows.Forms.Button();
            this.Rectextlabel = new System.Windows.Forms.Label();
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
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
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
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(12, 255);
            this.trackBar1.Maximum = 1000;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(250, 45);
            this.trackBar1.TabIndex = 411;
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
            this.backwardbutton.Location = new System.Drawing.Point(140, 306);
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
            this.forwardbutton.Location = new System.Drawing.Point(12, 306);
            this.forwardbutton.Name = "forwardbutton";
            this.forwardbutton.Size = new System.Drawing.Size(122, 26);
            this.forwardbutton.TabIndex = 409;
            this.forwardbutton.UseVisualStyleBackColor = false;
            this.forwardbutton.Click += new System.EventHandler(this.forwardbutton_Click);
            // 
            // Rectextlabel
            // 
            this.Rectextlabel.AutoSize = true;
            this.Rectextlabel.Location = new System.Drawing.Point(17, 222);
            this.Rectextlabel.Name = "Rectextlabel";
            this.Rectextlabel.Size = new System.Drawing.Size(11, 12);
            this.Rectextlabel.TabIndex = 412;
            this.Rectextlabel.Text = "@";
            // 
            // plt1label
            // 
            this.plt1label.AutoSize = true;
            this.plt1label.Location = new System.Drawing.Point(122, 191);
            this.plt1label.Name = "plt1label";
            this.plt1label.Size = new System.Drawing.Size(11, 12);
            this.plt1label.TabIndex = 421;
            this.plt1label.Text = "0";
            this.plt1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pltlabel
            // 
            this.pltlabel.AutoSize = true;
            this.pltlabel.Location = new System.Drawing.Point(30, 191);
            this.pltlabel.Name = "pltlabel";
            this.pltlabel.Size = new System.Drawing.Size(23, 12);
            this.pltlabel.TabIndex = 420;
            this.pltlabel.Text = "Plt";
            // 
            // pst1label
            // 
            this.pst1label.AutoSize = true;
            this.pst1label.Location = new System.Drawing.Point(122, 145);
            this.pst1label.Name = "pst1label";
            this.pst1label.Size = new System.Drawing.Size(11, 12);
            this.pst1label.TabIndex = 419;
            this.pst1label.Text = "0";
            this.pst1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pstlabel
            // 
            this.pstlabel.AutoSize = true;
            this.pstlabel.Location = new System.Drawing.Point(30, 145);
            this.pstlabel.Name = "pstlabel";
            this.pstlabel.Size = new System.Drawing.Size(23, 12);
            this.pstlabel.TabIndex = 418;
            this.pstlabel.Text = "Pst";
            // 
            // f1label
            // 
            this.f1label.AutoSize = true;
            this.f1label.Location = new System.Drawing.Point(122, 99);
            this.f1label.Name = "f1label";
            this.f1label.Size = new System.Drawing.Size(11, 12);
            this.f1label.TabIndex = 417;
            this.f1label.Text = "0";
            this.f1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flabel
            // 
            this.flabel.AutoSize = true;
            this.flabel.Location = new System.Drawing.Point(17, 99);
            this.flabel.Name = "flabel";
            this.flabel.Size = new System.Drawing.Size(53, 12);
            this.flabel.TabIndex = 416;
            this.flabel.Text = "freqency";
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.Location = new System.Drawing.Point(122, 55);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(11, 12);
            this.U1label.TabIndex = 415;
            this.U1label.Text = "0";
            this.U1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ulabel
            // 
            this.Ulabel.AutoSize = true;
            this.Ulabel.Location = new System.Drawing.Point(36, 55);
            this.Ulabel.Name = "Ulabel";
            this.Ulabel.Size = new System.Drawing.Size(11, 12);
            this.Ulabel.TabIndex = 414;
            this.Ulabel.Text = "U";
            // 
            // APhaselabel
            // 
            this.APhaselabel.AutoSize = true;
            this.APhaselabel.Location = new System.Drawing.Point(123, 9);
            this.APhaselabel.Name = "APhaselabel";
            this.APhaselabel.Size = new System.Drawing.Size(23, 12);
            this.APhaselabel.TabIndex = 413;
            this.APhaselabel.Text = "err";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(3, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(67, 20);
            this.comboBox1.TabIndex = 422;
            // 
            // OnePhaseSBCSRecBackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(306, 341);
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
            this.Controls.Add(this.Rectextlabel);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.backwardbutton);
            this.Controls.Add(this.forwardbutton);
            this.Name = "OnePhaseSBCSRecBackForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnePhaseSBCSRecBackForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.TrackBar trackBar1;
        private System.Windows.Forms.Button backwardbutton;
        private System.Windows.Forms.Button forwardbutton;
        private System.Windows.Forms.Label Rectextlabel;
        private System.Windows.Forms.Label plt1label;
        private System.Windows.Forms.Label pltlabel;
        private System.Windows.Forms.Label pst1label;
        private System.Windows.Forms.Label pstlabel;
        private System.Windows.Forms.Label f1label;
        private System.Windows.Forms.Label flabel;
        private System.Windows.Forms.Label U1label;
        private System.Windows.Forms.Label Ulabel;
        private System.Windows.Forms.Label APhaselabel;
        private System.Windows.Forms.ComboBox comboBox1;
    }
}
