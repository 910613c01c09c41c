namespace DALMETRA
{
    partial class OnePhaseTRENDForm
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.TbasecomboBox = new System.Windows.Forms.ComboBox();
            this.ChannelcomboBox = new System.Windows.Forms.ComboBox();
            this.uichart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.thdchart = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.Reclabel = new System.Windows.Forms.Label();
            this.REC = new System.Windows.Forms.Button();
            this.templabel = new System.Windows.Forms.Label();
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.uichart)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.thdchart)).BeginInit();
            this.SuspendLayout();
            // 
            // TbasecomboBox
            // 
            this.TbasecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.TbasecomboBox.FormattingEnabled = true;
            this.TbasecomboBox.Items.AddRange(new object[] {
            "10T",
            "Sec"});
            this.TbasecomboBox.Location = new System.Drawing.Point(99, 12);
            this.TbasecomboBox.Name = "TbasecomboBox";
            this.TbasecomboBox.Size = new System.Drawing.Size(67, 20);
            this.TbasecomboBox.TabIndex = 362;
            this.TbasecomboBox.SelectionChangeCommitted += new System.EventHandler(this.TbasecomboBox_SelectionChangeCommitted);
            // 
            // ChannelcomboBox
            // 
            this.ChannelcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChannelcomboBox.FormattingEnabled = true;
            this.ChannelcomboBox.Location = new System.Drawing.Point(12, 12);
            this.ChannelcomboBox.Name = "ChannelcomboBox";
            this.ChannelcomboBox.Size = new System.Drawing.Size(67, 20);
            this.ChannelcomboBox.TabIndex = 363;
            this.ChannelcomboBox.SelectionChangeCommitted += new System.EventHandler(this.ChannelcomboBox_SelectionChangeCommitted);
            // 
            // uichart
            // 
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY.Title = "err/V";
            chartArea1.AxisY2.Title = "err/A";
            chartArea1.Name = "ChartArea1";
            this.uichart.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.uichart.Legends.Add(legend1);
            this.uichart.Location = new System.Drawing.Point(12, 46);
            this.uichart.Name = "uichart";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Yellow;
            series1.Legend = "Legend1";
            series1.Name = "U";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Lime;
            series2.Legend = "Legend1";
            series2.Name = "I";
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Aqua;
            series3.Legend = "Legend1";
            series3.Name = "In";
            series3.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.uichart.Series.Add(series1);
            this.uichart.Series.Add(series2);
            this.uichart.Series.Add(series3);
            this.uichart.Size = new System.Drawing.Size(740, 337);
            this.uichart.TabIndex = 377;
            // 
            // thdchart
            // 
            chartArea2.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea2.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea2.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea2.AxisY.Title = "err/%";
            chartArea2.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea2.AxisY2.Title = "err/%";
            chartArea2.Name = "ChartArea1";
            this.thdchart.ChartAreas.Add(chartArea2);
            legend2.Name = "Legend1";
            this.thdchart.Legends.Add(legend2);
            this.thdchart.Location = new System.Drawing.Point(12, 389);
            this.thdchart.Name = "thdchart";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Color = System.Drawing.Color.Red;
            series4.Legend = "Legend1";
            series4.Name = "THDv";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Color = System.Drawing.Color.Magenta;
            series5.Legend = "Legend1";
            series5.Name = "THDi";
            series5.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.thdchart.Series.Add(series4);
            this.thdchart.Series.Add(series5);
            this.thdchart.Size = new System.Drawing.Size(740, 337);
            this.thdchart.TabIndex = 378;
            // 
            // Reclabel
            // 
            this.Reclabel.AutoSize = true;
            this.Reclabel.Location = new System.Drawing.Point(584, 16);
            this.Reclabel.Name = "Reclabel";
            this.Reclabel.Size = new System.Drawing.Size(17, 12);
            this.Reclabel.TabIndex = 380;
            this.Reclabel.Text = "0s";
            // 
            // REC
            // 
            this.REC.BackColor = System.Drawing.Color.White;
            this.REC.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.REC.FlatAppearance.BorderSize = 2;
            this.REC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.REC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.REC.Location = new System.Drawing.Point(607, 9);
            this.REC.Name = "REC";
            this.REC.Size = new System.Drawing.Size(55, 26);
            this.REC.TabIndex = 379;
            this.REC.UseVisualStyleBackColor = false;
            this.REC.Click += new System.EventHandler(this.REC_Click);
            // 
            // templabel
            // 
            this.templabel.AutoSize = true;
            this.templabel.Location = new System.Drawing.Point(687, 16);
            this.templabel.Name = "templabel";
            this.templabel.Size = new System.Drawing.Size(17, 12);
            this.templabel.TabIndex = 381;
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
            // OnePhaseTRENDForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(821, 738);
            this.Controls.Add(this.templabel);
            this.Controls.Add(this.Reclabel);
            this.Controls.Add(this.REC);
            this.Controls.Add(this.thdchart);
            this.Controls.Add(this.uichart);
            this.Controls.Add(this.ChannelcomboBox);
            this.Controls.Add(this.TbasecomboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "OnePhaseTRENDForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnePhaseTRENDForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.uichart)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.thdchart)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.ComboBox TbasecomboBox;
        private System.Windows.Forms.ComboBox ChannelcomboBox;
        private System.Windows.Forms.DataVisualization.Charting.Chart uichart;
        private System.Windows.Forms.DataVisualization.Charting.Chart thdchart;
        private System.Windows.Forms.Label Reclabel;
        private System.Windows.Forms.Button REC;
        private System.Windows.Forms.Label templabel;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.IO.Ports.SerialPort serialPort1;
    }
}
