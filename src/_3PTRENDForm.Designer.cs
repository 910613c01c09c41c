namespace DALMETRA
{
    partial class _3PTRENDForm
    {
        private System.ComponentModel.IContainer components;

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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.REC = new System.Windows.Forms.Button();
            this.Reclabel = new System.Windows.Forms.Label();
            this.U1Channel = new System.Windows.Forms.CheckBox();
            this.U2Channel = new System.Windows.Forms.CheckBox();
            this.U3Channel = new System.Windows.Forms.CheckBox();
            this.I1Channel = new System.Windows.Forms.CheckBox();
            this.I2Channel = new System.Windows.Forms.CheckBox();
            this.I3Channel = new System.Windows.Forms.CheckBox();
            this.INChannel = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // chart1
            // 
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY.Title = "err/V";
            chartArea1.AxisY2.Title = "err/A";
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(12, 46);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            series1.Legend = "Legend1";
            series1.Name = "U1";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Green;
            series2.Legend = "Legend1";
            series2.Name = "U2";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Red;
            series3.Legend = "Legend1";
            series3.Name = "U3";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Color = System.Drawing.Color.Yellow;
            series4.Legend = "Legend1";
            series4.Name = "I1";
            series4.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Color = System.Drawing.Color.Lime;
            series5.Legend = "Legend1";
            series5.Name = "I2";
            series5.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Color = System.Drawing.Color.Magenta;
            series6.Legend = "Legend1";
            series6.Name = "I3";
            series6.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.Color = System.Drawing.Color.Blue;
            series7.Legend = "Legend1";
            series7.Name = "In";
            series7.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Series.Add(series4);
            this.chart1.Series.Add(series5);
            this.chart1.Series.Add(series6);
            this.chart1.Series.Add(series7);
            this.chart1.Size = new System.Drawing.Size(740, 337);
            this.chart1.TabIndex = 376;
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.WriteBufferSize = 256;
            this.serialPort1.WriteTimeout = 200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // ConnectTimer
            // 
            this.ConnectTimer.Interval = 2500;
            this.ConnectTimer.Tick += new System.EventHandler(this.ConnectTimer_Tick);
            // 
            // ComRcvTimer
            // 
            this.ComRcvTimer.Tick += new System.EventHandler(this.ComRcvTimer_Tick);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "10T",
            "Sec"});
            this.comboBox1.Location = new System.Drawing.Point(12, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(67, 20);
            this.comboBox1.TabIndex = 361;
            this.comboBox1.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // REC
            // 
            this.REC.BackColor = System.Drawing.Color.White;
            this.REC.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.REC.FlatAppearance.BorderSize = 2;
            this.REC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.REC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.REC.Location = new System.Drawing.Point(616, 12);
            this.REC.Name = "REC";
            this.REC.Size = new System.Drawing.Size(55, 26);
            this.REC.TabIndex = 362;
            this.REC.UseVisualStyleBackColor = false;
            this.REC.Click += new System.EventHandler(this.REC_Click);
            // 
            // Reclabel
            // 
            this.Reclabel.AutoSize = true;
            this.Reclabel.Location = new System.Drawing.Point(593, 19);
            this.Reclabel.Name = "Reclabel";
            this.Reclabel.Size = new System.Drawing.Size(17, 12);
            this.Reclabel.TabIndex = 363;
            this.Reclabel.Text = "0s";
            // 
            // U1Channel
            // 
            this.U1Channel.AutoSize = true;
            this.U1Channel.BackColor = System.Drawing.Color.Black;
            this.U1Channel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.U1Channel.Location = new System.Drawing.Point(773, 46);
            this.U1Channel.Name = "U1Channel";
            this.U1Channel.Size = new System.Drawing.Size(36, 16);
            this.U1Channel.TabIndex = 364;
            this.U1Channel.Text = "U1";
            this.U1Channel.UseVisualStyleBackColor = false;
            this.U1Channel.Click += new System.EventHandler(this.U1Channel_Click);
            // 
            // U2Channel
            // 
            this.U2Channel.AutoSize = true;
            this.U2Channel.BackColor = System.Drawing.Color.Black;
            this.U2Channel.ForeColor = System.Drawing.Color.Green;
            this.U2Channel.Location = new System.Drawing.Point(773, 97);
            this.U2Channel.Name = "U2Channel";
            this.U2Channel.Size = new System.Drawing.Size(36, 16);
            this.U2Channel.TabIndex = 365;
            this.U2Channel.Text = "U2";
            this.U2Channel.UseVisualStyleBackColor = false;
            this.U2Channel.Click += new System.EventHandler(this.U2Channel_Click);
            // 
            // U3Channel
            // 
            this.U3Channel.AutoSize = true;
            this.U3Channel.BackColor = System.Drawing.Color.Black;
            this.U3Channel.ForeColor = System.Drawing.Color.Red;
            this.U3Channel.Location = new System.Drawing.Point(773, 148);
            this.U3Channel.Name = "U3Channel";
            this.U3Channel.Size = new System.Drawing.Size(36, 16);
            this.U3Channel.TabIndex = 366;
            this.U3Channel.Text = "U3";
            this.U3Channel.UseVisualStyleBackColor = false;
            this.U3Channel.Click += new System.EventHandler(this.U3Channel_Click);
            // 
            // I1Channel
            // 
            this.I1Channel.AutoSize = true;
            this.I1Channel.BackColor = System.Drawing.Color.Black;
            this.I1Channel.ForeColor = System.Drawing.Color.Yellow;
            this.I1Channel.Location = new System.Drawing.Point(773, 199);
            this.I1Channel.Name = "I1Channel";
            this.I1Channel.Size = new System.Drawing.Size(36, 16);
            this.I1Channel.TabIndex = 367;
            this.I1Channel.Text = "I1";
            this.I1Channel.UseVisualStyleBackColor = false;
            this.I1Channel.Click += new System.EventHandler(this.I1Channel_Click);
            // 
            // I2Channel
            // 
            this.I2Channel.AutoSize = true;
            this.I2Channel.BackColor = System.Drawing.Color.Black;
            this.I2Channel.ForeColor = System.Drawing.Color.Lime;
            this.I2Channel.Location = new System.Drawing.Point(773, 250);
            this.I2Channel.Name = "I2Channel";
            this.I2Channel.Size = new System.Drawing.Size(36, 16);
            this.I2Channel.TabIndex = 368;
            this.I2Channel.Text = "I2";
            this.I2Channel.UseVisualStyleBackColor = false;
            this.I2Channel.Click += new System.EventHandler(this.I2Channel_Click);
            // 
            // I3Channel
            // 
            this.I3Channel.AutoSize = true;
            this.I3Channel.BackColor = System.Drawing.Color.Black;
            this.I3Channel.ForeColor = System.Drawing.Color.Magenta;
            this.I3Channel.Location = new System.Drawing.Point(773, 301);
            this.I3Channel.Name = "I3Channel";
            this.I3Channel.Size = new System.Drawing.Size(36, 16);
            this.I3Channel.TabIndex = 369;
            this.I3Channel.Text = "I3";
            this.I3Channel.UseVisualStyleBackColor = false;
            this.I3Channel.Click += new System.EventHandler(this.I3Channel_Click);
            // 
            // INChannel
            // 
            this.INChannel.AutoSize = true;
            this.INChannel.BackColor = System.Drawing.Color.Black;
            this.INChannel.ForeColor = System.Drawing.Color.Blue;
            this.INChannel.Location = new System.Drawing.Point(773, 352);
            this.INChannel.Name = "INChannel";
            this.INChannel.Size = new System.Drawing.Size(36, 16);
            this.INChannel.TabIndex = 370;
            this.INChannel.Text = "IN";
            this.INChannel.UseVisualStyleBackColor = false;
            this.INChannel.Click += new System.EventHandler(this.INChannel_Click);
            // 
            // _3PTRENDForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(821, 413);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.INChannel);
            this.Controls.Add(this.I3Channel);
            this.Controls.Add(this.I2Channel);
            this.Controls.Add(this.I1Channel);
            this.Controls.Add(this.U3Channel);
            this.Controls.Add(this.U2Channel);
            this.Controls.Add(this.U1Channel);
            this.Controls.Add(this.Reclabel);
            this.Controls.Add(this.REC);
            this.Controls.Add(this.comboBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "_3PTRENDForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3PTRENDForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Button REC;
        private System.Windows.Forms.Label Reclabel;
        private System.Windows.Forms.CheckBox U1Channel;
        private System.Windows.Forms.CheckBox U2Channel;
        private System.Windows.Forms.CheckBox U3Channel;
        private System.Windows.Forms.CheckBox I1Channel;
        private System.Windows.Forms.CheckBox I2Channel;
        private System.Windows.Forms.CheckBox I3Channel;
        private System.Windows.Forms.CheckBox INChannel;
    }
}
