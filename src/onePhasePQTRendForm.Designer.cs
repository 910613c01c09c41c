namespace DALMETRA
{
    partial class OnePhasePQTRENDForm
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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.templabel = new System.Windows.Forms.Label();
            this.Reclabel = new System.Windows.Forms.Label();
            this.REC = new System.Windows.Forms.Button();
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.ChannelcomboBox = new System.Windows.Forms.ComboBox();
            this.TbasecomboBox = new System.Windows.Forms.ComboBox();
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.noticelabel1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            this.SuspendLayout();
            // 
            // templabel
            // 
            this.templabel.AutoSize = true;
            this.templabel.Location = new System.Drawing.Point(687, 16);
            this.templabel.Name = "templabel";
            this.templabel.Size = new System.Drawing.Size(17, 12);
            this.templabel.TabIndex = 387;
            this.templabel.Text = "℃";
            // 
            // Reclabel
            // 
            this.Reclabel.AutoSize = true;
            this.Reclabel.Location = new System.Drawing.Point(584, 16);
            this.Reclabel.Name = "Reclabel";
            this.Reclabel.Size = new System.Drawing.Size(17, 12);
            this.Reclabel.TabIndex = 386;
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
            this.REC.TabIndex = 385;
            this.REC.UseVisualStyleBackColor = false;
            this.REC.Click += new System.EventHandler(this.REC_Click);
            // 
            // chart1
            // 
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.True;
            chartArea1.AxisY.Title = "err/W";
            chartArea1.AxisY2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY2.Title = "电流/A";
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(12, 46);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.Yellow;
            series1.Legend = "Legend1";
            series1.Name = "P";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Red;
            series2.Legend = "Legend1";
            series2.Name = "Q";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Aqua;
            series3.Legend = "Legend1";
            series3.Name = "S";
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Size = new System.Drawing.Size(740, 337);
            this.chart1.TabIndex = 384;
            // 
            // ChannelcomboBox
            // 
            this.ChannelcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ChannelcomboBox.FormattingEnabled = true;
            this.ChannelcomboBox.Location = new System.Drawing.Point(12, 12);
            this.ChannelcomboBox.Name = "ChannelcomboBox";
            this.ChannelcomboBox.Size = new System.Drawing.Size(67, 20);
            this.ChannelcomboBox.TabIndex = 383;
            this.ChannelcomboBox.SelectionChangeCommitted += new System.EventHandler(this.ChannelcomboBox_SelectionChangeCommitted);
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
            this.TbasecomboBox.TabIndex = 382;
            this.TbasecomboBox.SelectionChangeCommitted += new System.EventHandler(this.TbasecomboBox_SelectionChangeCommitted);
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
            // noticelabel1
            // 
            this.noticelabel1.AutoSize = true;
            this.noticelabel1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noticelabel1.Location = new System.Drawing.Point(12, 405);
            this.noticelabel1.Name = "noticelabel1";
            this.noticelabel1.Size = new System.Drawing.Size(39, 20);
            this.noticelabel1.TabIndex = 388;
            this.noticelabel1.Text = "err";
            // 
            // OnePhasePQTRENDForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.noticelabel1);
            this.Controls.Add(this.templabel);
            this.Controls.Add(this.Reclabel);
            this.Controls.Add(this.REC);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.ChannelcomboBox);
            this.Controls.Add(this.TbasecomboBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "OnePhasePQTRENDForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnePhasePQTRENDForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label templabel;
        private System.Windows.Forms.Label Reclabel;
        private System.Windows.Forms.Button REC;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.ComboBox ChannelcomboBox;
        private System.Windows.Forms.ComboBox TbasecomboBox;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label noticelabel1;
    }
}
