namespace DALMETRA
{
    partial class _3PSJBHForm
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
            this.noticelabel1 = new System.Windows.Forms.Label();
            this.formsPlot1 = new ScottPlot.FormsPlot();
            this.UupnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.UdownnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.IupnumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.Utitlelabel = new System.Windows.Forms.Label();
            this.Uitemlabel1 = new System.Windows.Forms.Label();
            this.Uitemlabel2 = new System.Windows.Forms.Label();
            this.Iitemlabel = new System.Windows.Forms.Label();
            this.Ititlelabel = new System.Windows.Forms.Label();
            this.Uunitlabel1 = new System.Windows.Forms.Label();
            this.Uunitlabel2 = new System.Windows.Forms.Label();
            this.Iunitlabel = new System.Windows.Forms.Label();
            this.U1label = new System.Windows.Forms.Label();
            this.U2label = new System.Windows.Forms.Label();
            this.U3label = new System.Windows.Forms.Label();
            this.I1label = new System.Windows.Forms.Label();
            this.I2label = new System.Windows.Forms.Label();
            this.I3label = new System.Windows.Forms.Label();
            this.Inlabel = new System.Windows.Forms.Label();
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.UNHOLD = new System.Windows.Forms.CheckBox();
            this.HOLD = new System.Windows.Forms.CheckBox();
            this.capturecheckBox = new System.Windows.Forms.CheckBox();
            this.INChannel = new System.Windows.Forms.CheckBox();
            this.I3Channel = new System.Windows.Forms.CheckBox();
            this.I2Channel = new System.Windows.Forms.CheckBox();
            this.I1Channel = new System.Windows.Forms.CheckBox();
            this.U3Channel = new System.Windows.Forms.CheckBox();
            this.U2Channel = new System.Windows.Forms.CheckBox();
            this.U1Channel = new System.Windows.Forms.CheckBox();
            this.ScottPlotYScaleTimer1 = new System.Windows.Forms.Timer(this.components);
            this.ScottPlotYScaleTimer2 = new System.Windows.Forms.Timer(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.UupnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdownnumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.IupnumericUpDown)).BeginInit();
            this.SuspendLayout();
            // 
            // noticelabel1
            // 
            this.noticelabel1.AutoSize = true;
            this.noticelabel1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noticelabel1.Location = new System.Drawing.Point(42, 431);
            this.noticelabel1.Name = "noticelabel1";
            this.noticelabel1.Size = new System.Drawing.Size(39, 20);
            this.noticelabel1.TabIndex = 87;
            this.noticelabel1.Text = "err";
            // 
            // formsPlot1
            // 
            this.formsPlot1.ForeColor = System.Drawing.SystemColors.ControlText;
            this.formsPlot1.Location = new System.Drawing.Point(0, 0);
            this.formsPlot1.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.formsPlot1.Name = "formsPlot1";
            this.formsPlot1.Size = new System.Drawing.Size(456, 439);
            this.formsPlot1.TabIndex = 75;
            // 
            // UupnumericUpDown
            // 
            this.UupnumericUpDown.DecimalPlaces = 2;
            this.UupnumericUpDown.Location = new System.Drawing.Point(658, 61);
            this.UupnumericUpDown.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            131072});
            this.UupnumericUpDown.Name = "UupnumericUpDown";
            this.UupnumericUpDown.Size = new System.Drawing.Size(98, 21);
            this.UupnumericUpDown.TabIndex = 397;
            this.UupnumericUpDown.ThousandsSeparator = true;
            this.UupnumericUpDown.Value = new decimal(new int[] {
            99999999,
            0,
            0,
            131072});
            this.UupnumericUpDown.ValueChanged += new System.EventHandler(this.UupnumericUpDown_ValueChanged);
            // 
            // UdownnumericUpDown
            // 
            this.UdownnumericUpDown.DecimalPlaces = 2;
            this.UdownnumericUpDown.Location = new System.Drawing.Point(658, 105);
            this.UdownnumericUpDown.Maximum = new decimal(new int[] {
            99999999,
            0,
            0,
            131072});
            this.UdownnumericUpDown.Name = "UdownnumericUpDown";
            this.UdownnumericUpDown.Size = new System.Drawing.Size(98, 21);
            this.UdownnumericUpDown.TabIndex = 398;
            this.UdownnumericUpDown.ThousandsSeparator = true;
            this.UdownnumericUpDown.Value = new decimal(new int[] {
            99999999,
            0,
            0,
            131072});
            this.UdownnumericUpDown.ValueChanged += new System.EventHandler(this.UdownnumericUpDown_ValueChanged);
            // 
            // IupnumericUpDown
            // 
            this.IupnumericUpDown.DecimalPlaces = 3;
            this.IupnumericUpDown.Location = new System.Drawing.Point(658, 149);
            this.IupnumericUpDown.Maximum = new decimal(new int[] {
            1410065407,
            2,
            0,
            196608});
            this.IupnumericUpDown.Name = "IupnumericUpDown";
            this.IupnumericUpDown.Size = new System.Drawing.Size(98, 21);
            this.IupnumericUpDown.TabIndex = 399;
            this.IupnumericUpDown.ThousandsSeparator = true;
            this.IupnumericUpDown.Value = new decimal(new int[] {
            1410065407,
            2,
            0,
            196608});
            this.IupnumericUpDown.ValueChanged += new System.EventHandler(this.IupnumericUpDown_ValueChanged);
            // 
            // Utitlelabel
            // 
            this.Utitlelabel.AutoSize = true;
            this.Utitlelabel.Location = new System.Drawing.Point(575, 44);
            this.Utitlelabel.Name = "Utitlelabel";
            this.Utitlelabel.Size = new System.Drawing.Size(23, 12);
            this.Utitlelabel.TabIndex = 400;
            this.Utitlelabel.Text = "err";
            // 
            // Uitemlabel1
            // 
            this.Uitemlabel1.AutoSize = true;
            this.Uitemlabel1.Location = new System.Drawing.Point(575, 65);
            this.Uitemlabel1.Name = "Uitemlabel1";
            this.Uitemlabel1.Size = new System.Drawing.Size(23, 12);
            this.Uitemlabel1.TabIndex = 401;
            this.Uitemlabel1.Text = "err";
            // 
            // Uitemlabel2
            // 
            this.Uitemlabel2.AutoSize = true;
            this.Uitemlabel2.Location = new System.Drawing.Point(575, 109);
            this.Uitemlabel2.Name = "Uitemlabel2";
            this.Uitemlabel2.Size = new System.Drawing.Size(23, 12);
            this.Uitemlabel2.TabIndex = 402;
            this.Uitemlabel2.Text = "err";
            // 
            // Iitemlabel
            // 
            this.Iitemlabel.AutoSize = true;
            this.Iitemlabel.Location = new System.Drawing.Point(575, 153);
            this.Iitemlabel.Name = "Iitemlabel";
            this.Iitemlabel.Size = new System.Drawing.Size(23, 12);
            this.Iitemlabel.TabIndex = 403;
            this.Iitemlabel.Text = "err";
            // 
            // Ititlelabel
            // 
            this.Ititlelabel.AutoSize = true;
            this.Ititlelabel.Location = new System.Drawing.Point(575, 130);
            this.Ititlelabel.Name = "Ititlelabel";
            this.Ititlelabel.Size = new System.Drawing.Size(23, 12);
            this.Ititlelabel.TabIndex = 404;
            this.Ititlelabel.Text = "err";
            // 
            // Uunitlabel1
            // 
            this.Uunitlabel1.AutoSize = true;
            this.Uunitlabel1.Location = new System.Drawing.Point(758, 65);
            this.Uunitlabel1.Name = "Uunitlabel1";
            this.Uunitlabel1.Size = new System.Drawing.Size(11, 12);
            this.Uunitlabel1.TabIndex = 405;
            this.Uunitlabel1.Text = "V";
            // 
            // Uunitlabel2
            // 
            this.Uunitlabel2.AutoSize = true;
            this.Uunitlabel2.Location = new System.Drawing.Point(758, 109);
            this.Uunitlabel2.Name = "Uunitlabel2";
            this.Uunitlabel2.Size = new System.Drawing.Size(11, 12);
            this.Uunitlabel2.TabIndex = 406;
            this.Uunitlabel2.Text = "V";
            // 
            // Iunitlabel
            // 
            this.Iunitlabel.AutoSize = true;
            this.Iunitlabel.Location = new System.Drawing.Point(758, 153);
            this.Iunitlabel.Name = "Iunitlabel";
            this.Iunitlabel.Size = new System.Drawing.Size(11, 12);
            this.Iunitlabel.TabIndex = 407;
            this.Iunitlabel.Text = "A";
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.Location = new System.Drawing.Point(509, 59);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(41, 12);
            this.U1label.TabIndex = 408;
            this.U1label.Text = "0.000V";
            // 
            // U2label
            // 
            this.U2label.AutoSize = true;
            this.U2label.Location = new System.Drawing.Point(509, 107);
            this.U2label.Name = "U2label";
            this.U2label.Size = new System.Drawing.Size(41, 12);
            this.U2label.TabIndex = 409;
            this.U2label.Text = "0.000V";
            // 
            // U3label
            // 
            this.U3label.AutoSize = true;
            this.U3label.Location = new System.Drawing.Point(509, 157);
            this.U3label.Name = "U3label";
            this.U3label.Size = new System.Drawing.Size(41, 12);
            this.U3label.TabIndex = 410;
            this.U3label.Text = "0.000V";
            // 
            // I1label
            // 
            this.I1label.AutoSize = true;
            this.I1label.Location = new System.Drawing.Point(509, 210);
            this.I1label.Name = "I1label";
            this.I1label.Size = new System.Drawing.Size(41, 12);
            this.I1label.TabIndex = 411;
            this.I1label.Text = "0.000A";
            // 
            // I2label
            // 
            this.I2label.AutoSize = true;
            this.I2label.Location = new System.Drawing.Point(509, 261);
            this.I2label.Name = "I2label";
            this.I2label.Size = new System.Drawing.Size(41, 12);
            this.I2label.TabIndex = 412;
            this.I2label.Text = "0.000A";
            // 
            // I3label
            // 
            this.I3label.AutoSize = true;
            this.I3label.Location = new System.Drawing.Point(509, 312);
            this.I3label.Name = "I3label";
            this.I3label.Size = new System.Drawing.Size(41, 12);
            this.I3label.TabIndex = 413;
            this.I3label.Text = "0.000A";
            // 
            // Inlabel
            // 
            this.Inlabel.AutoSize = true;
            this.Inlabel.Location = new System.Drawing.Point(509, 362);
            this.Inlabel.Name = "Inlabel";
            this.Inlabel.Size = new System.Drawing.Size(41, 12);
            this.Inlabel.TabIndex = 414;
            this.Inlabel.Text = "0.000A";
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
            // UNHOLD
            // 
            this.UNHOLD.AutoSize = true;
            this.UNHOLD.Location = new System.Drawing.Point(641, 375);
            this.UNHOLD.Name = "UNHOLD";
            this.UNHOLD.Size = new System.Drawing.Size(42, 16);
            this.UNHOLD.TabIndex = 417;
            this.UNHOLD.Text = "err";
            this.UNHOLD.UseVisualStyleBackColor = true;
            this.UNHOLD.Click += new System.EventHandler(this.UNHOLD_Click);
            // 
            // HOLD
            // 
            this.HOLD.AutoSize = true;
            this.HOLD.Location = new System.Drawing.Point(641, 325);
            this.HOLD.Name = "HOLD";
            this.HOLD.Size = new System.Drawing.Size(42, 16);
            this.HOLD.TabIndex = 416;
            this.HOLD.Text = "err";
            this.HOLD.UseVisualStyleBackColor = true;
            this.HOLD.Click += new System.EventHandler(this.HOLD_Click);
            // 
            // capturecheckBox
            // 
            this.capturecheckBox.AutoSize = true;
            this.capturecheckBox.Location = new System.Drawing.Point(634, 257);
            this.capturecheckBox.Name = "capturecheckBox";
            this.capturecheckBox.Size = new System.Drawing.Size(42, 16);
            this.capturecheckBox.TabIndex = 418;
            this.capturecheckBox.Text = "err";
            this.capturecheckBox.UseVisualStyleBackColor = true;
            this.capturecheckBox.Click += new System.EventHandler(this.capturecheckBox_Click);
            // 
            // INChannel
            // 
            this.INChannel.AutoSize = true;
            this.INChannel.BackColor = System.Drawing.Color.Black;
            this.INChannel.ForeColor = System.Drawing.Color.Blue;
            this.INChannel.Location = new System.Drawing.Point(456, 361);
            this.INChannel.Name = "INChannel";
            this.INChannel.Size = new System.Drawing.Size(36, 16);
            this.INChannel.TabIndex = 425;
            this.INChannel.Text = "IN";
            this.INChannel.UseVisualStyleBackColor = false;
            this.INChannel.Click += new System.EventHandler(this.INChannel_Click);
            // 
            // I3Channel
            // 
            this.I3Channel.AutoSize = true;
            this.I3Channel.BackColor = System.Drawing.Color.Black;
            this.I3Channel.ForeColor = System.Drawing.Color.Magenta;
            this.I3Channel.Location = new System.Drawing.Point(456, 310);
            this.I3Channel.Name = "I3Channel";
            this.I3Channel.Size = new System.Drawing.Size(36, 16);
            this.I3Channel.TabIndex = 424;
            this.I3Channel.Text = "I3";
            this.I3Channel.UseVisualStyleBackColor = false;
            this.I3Channel.Click += new System.EventHandler(this.I3Channel_Click);
            // 
            // I2Channel
            // 
            this.I2Channel.AutoSize = true;
            this.I2Channel.BackColor = System.Drawing.Color.Black;
            this.I2Channel.ForeColor = System.Drawing.Color.Lime;
            this.I2Channel.Location = new System.Drawing.Point(456, 259);
            this.I2Channel.Name = "I2Channel";
            this.I2Channel.Size = new System.Drawing.Size(36, 16);
            this.I2Channel.TabIndex = 423;
            this.I2Channel.Text = "I2";
            this.I2Channel.UseVisualStyleBackColor = false;
            this.I2Channel.Click += new System.EventHandler(this.I2Channel_Click);
            // 
            // I1Channel
            // 
            this.I1Channel.AutoSize = true;
            this.I1Channel.BackColor = System.Drawing.Color.Black;
            this.I1Channel.ForeColor = System.Drawing.Color.DeepSkyBlue;
            this.I1Channel.Location = new System.Drawing.Point(456, 208);
            this.I1Channel.Name = "I1Channel";
            this.I1Channel.Size = new System.Drawing.Size(36, 16);
            this.I1Channel.TabIndex = 422;
            this.I1Channel.Text = "I1";
            this.I1Channel.UseVisualStyleBackColor = false;
            this.I1Channel.Click += new System.EventHandler(this.I1Channel_Click);
            // 
            // U3Channel
            // 
            this.U3Channel.AutoSize = true;
            this.U3Channel.BackColor = System.Drawing.Color.Black;
            this.U3Channel.ForeColor = System.Drawing.Color.Red;
            this.U3Channel.Location = new System.Drawing.Point(456, 157);
            this.U3Channel.Name = "U3Channel";
            this.U3Channel.Size = new System.Drawing.Size(36, 16);
            this.U3Channel.TabIndex = 421;
            this.U3Channel.Text = "U3";
            this.U3Channel.UseVisualStyleBackColor = false;
            this.U3Channel.Click += new System.EventHandler(this.U3Channel_Click);
            // 
            // U2Channel
            // 
            this.U2Channel.AutoSize = true;
            this.U2Channel.BackColor = System.Drawing.Color.Black;
            this.U2Channel.ForeColor = System.Drawing.Color.Green;
            this.U2Channel.Location = new System.Drawing.Point(456, 106);
            this.U2Channel.Name = "U2Channel";
            this.U2Channel.Size = new System.Drawing.Size(36, 16);
            this.U2Channel.TabIndex = 420;
            this.U2Channel.Text = "U2";
            this.U2Channel.UseVisualStyleBackColor = false;
            this.U2Channel.Click += new System.EventHandler(this.U2Channel_Click);
            // 
            // U1Channel
            // 
            this.U1Channel.AutoSize = true;
            this.U1Channel.BackColor = System.Drawing.Color.Black;
            this.U1Channel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.U1Channel.Location = new System.Drawing.Point(456, 55);
            this.U1Channel.Name = "U1Channel";
            this.U1Channel.Size = new System.Drawing.Size(36, 16);
            this.U1Channel.TabIndex = 419;
            this.U1Channel.Text = "U1";
            this.U1Channel.UseVisualStyleBackColor = false;
            this.U1Channel.Click += new System.EventHandler(this.U1Channel_Click);
            // 
            // ScottPlotYScaleTimer1
            // 
            this.ScottPlotYScaleTimer1.Interval = 1000;
            this.ScottPlotYScaleTimer1.Tick += new System.EventHandler(this.ScottPlotYScaleTimer1_Tick);
            // 
            // ScottPlotYScaleTimer2
            // 
            this.ScottPlotYScaleTimer2.Interval = 50;
            this.ScottPlotYScaleTimer2.Tick += new System.EventHandler(this.ScottPlotYScaleTimer2_Tick);
            // 
            // _3PSJBHForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(780, 478);
            this.Controls.Add(this.INChannel);
            this.Controls.Add(this.I3Channel);
            this.Controls.Add(this.I2Channel);
            this.Controls.Add(this.I1Channel);
            this.Controls.Add(this.U3Channel);
            this.Controls.Add(this.U2Channel);
            this.Controls.Add(this.U1Channel);
            this.Controls.Add(this.capturecheckBox);
            this.Controls.Add(this.UNHOLD);
            this.Controls.Add(this.HOLD);
            this.Controls.Add(this.Inlabel);
            this.Controls.Add(this.I3label);
            this.Controls.Add(this.I2label);
            this.Controls.Add(this.I1label);
            this.Controls.Add(this.U3label);
            this.Controls.Add(this.U2label);
            this.Controls.Add(this.U1label);
            this.Controls.Add(this.Iunitlabel);
            this.Controls.Add(this.Uunitlabel2);
            this.Controls.Add(this.Uunitlabel1);
            this.Controls.Add(this.Ititlelabel);
            this.Controls.Add(this.Iitemlabel);
            this.Controls.Add(this.Uitemlabel2);
            this.Controls.Add(this.Uitemlabel1);
            this.Controls.Add(this.Utitlelabel);
            this.Controls.Add(this.IupnumericUpDown);
            this.Controls.Add(this.UdownnumericUpDown);
            this.Controls.Add(this.UupnumericUpDown);
            this.Controls.Add(this.noticelabel1);
            this.Controls.Add(this.formsPlot1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "_3PSJBHForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3PSJBHForm_FormClosing);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this._3PSJBHForm_KeyDown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this._3PSJBHForm_KeyUp);
            ((System.ComponentModel.ISupportInitialize)(this.UupnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.UdownnumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IupnumericUpDown)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label noticelabel1;
        private ScottPlot.FormsPlot formsPlot1;
        private System.Windows.Forms.NumericUpDown UupnumericUpDown;
        private System.Windows.Forms.NumericUpDown UdownnumericUpDown;
        private System.Windows.Forms.NumericUpDown IupnumericUpDown;
        private System.Windows.Forms.Label Utitlelabel;
        private System.Windows.Forms.Label Uitemlabel1;
        private System.Windows.Forms.Label Uitemlabel2;
        private System.Windows.Forms.Label Iitemlabel;
        private System.Windows.Forms.Label Ititlelabel;
        private System.Windows.Forms.Label Uunitlabel1;
        private System.Windows.Forms.Label Uunitlabel2;
        private System.Windows.Forms.Label Iunitlabel;
        private System.Windows.Forms.Label U1label;
        private System.Windows.Forms.Label U2label;
        private System.Windows.Forms.Label U3label;
        private System.Windows.Forms.Label I1label;
        private System.Windows.Forms.Label I2label;
        private System.Windows.Forms.Label I3label;
        private System.Windows.Forms.Label Inlabel;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.CheckBox UNHOLD;
        private System.Windows.Forms.CheckBox HOLD;
        private System.Windows.Forms.CheckBox capturecheckBox;
        private System.Windows.Forms.CheckBox INChannel;
        private System.Windows.Forms.CheckBox I3Channel;
        private System.Windows.Forms.CheckBox I2Channel;
        private System.Windows.Forms.CheckBox I1Channel;
        private System.Windows.Forms.CheckBox U3Channel;
        private System.Windows.Forms.CheckBox U2Channel;
        private System.Windows.Forms.CheckBox U1Channel;
        private System.Windows.Forms.Timer ScottPlotYScaleTimer1;
        private System.Windows.Forms.Timer ScottPlotYScaleTimer2;
    }
}
