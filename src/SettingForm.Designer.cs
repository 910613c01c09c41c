namespace DALMETRA
{
    partial class SettingForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.languagelabel = new System.Windows.Forms.Label();
            this.frequencylabel = new System.Windows.Forms.Label();
            this.Clamplabel = new System.Windows.Forms.Label();
            this.shutdownlabel = new System.Windows.Forms.Label();
            this.shutdowncomboBox = new System.Windows.Forms.ComboBox();
            this.clampcomboBox = new System.Windows.Forms.ComboBox();
            this.frequencycomboBox = new System.Windows.Forms.ComboBox();
            this.languagecomboBox = new System.Windows.Forms.ComboBox();
            this.SetTimeButton = new System.Windows.Forms.Button();
            this.VersionButton = new System.Windows.Forms.Button();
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
            // languagelabel
            // 
            this.languagelabel.AutoSize = true;
            this.languagelabel.Location = new System.Drawing.Point(73, 168);
            this.languagelabel.Name = "languagelabel";
            this.languagelabel.Size = new System.Drawing.Size(53, 12);
            this.languagelabel.TabIndex = 94;
            this.languagelabel.Text = "Language";
            // 
            // frequencylabel
            // 
            this.frequencylabel.AutoSize = true;
            this.frequencylabel.Location = new System.Drawing.Point(19, 121);
            this.frequencylabel.Name = "frequencylabel";
            this.frequencylabel.Size = new System.Drawing.Size(107, 12);
            this.frequencylabel.TabIndex = 93;
            this.frequencylabel.Text = "Working frequency";
            // 
            // Clamplabel
            // 
            this.Clamplabel.AutoSize = true;
            this.Clamplabel.Location = new System.Drawing.Point(7, 73);
            this.Clamplabel.Name = "Clamplabel";
            this.Clamplabel.Size = new System.Drawing.Size(119, 12);
            this.Clamplabel.TabIndex = 92;
            this.Clamplabel.Text = "Which current clamp";
            // 
            // shutdownlabel
            // 
            this.shutdownlabel.AutoSize = true;
            this.shutdownlabel.Location = new System.Drawing.Point(13, 29);
            this.shutdownlabel.Name = "shutdownlabel";
            this.shutdownlabel.Size = new System.Drawing.Size(113, 12);
            this.shutdownlabel.TabIndex = 91;
            this.shutdownlabel.Text = "Auto shutdown time";
            // 
            // shutdowncomboBox
            // 
            this.shutdowncomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.shutdowncomboBox.FormattingEnabled = true;
            this.shutdowncomboBox.Location = new System.Drawing.Point(130, 25);
            this.shutdowncomboBox.Name = "shutdowncomboBox";
            this.shutdowncomboBox.Size = new System.Drawing.Size(83, 20);
            this.shutdowncomboBox.TabIndex = 97;
            this.shutdowncomboBox.SelectionChangeCommitted += new System.EventHandler(this.shutdowncomboBox_SelectionChangeCommitted);
            // 
            // clampcomboBox
            // 
            this.clampcomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.clampcomboBox.FormattingEnabled = true;
            this.clampcomboBox.Location = new System.Drawing.Point(130, 69);
            this.clampcomboBox.Name = "clampcomboBox";
            this.clampcomboBox.Size = new System.Drawing.Size(83, 20);
            this.clampcomboBox.TabIndex = 98;
            this.clampcomboBox.SelectionChangeCommitted += new System.EventHandler(this.clampcomboBox_SelectionChangeCommitted);
            // 
            // frequencycomboBox
            // 
            this.frequencycomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.frequencycomboBox.FormattingEnabled = true;
            this.frequencycomboBox.Items.AddRange(new object[] {
            "50Hz",
            "60Hz"});
            this.frequencycomboBox.Location = new System.Drawing.Point(130, 117);
            this.frequencycomboBox.Name = "frequencycomboBox";
            this.frequencycomboBox.Size = new System.Drawing.Size(83, 20);
            this.frequencycomboBox.TabIndex = 99;
            this.frequencycomboBox.SelectionChangeCommitted += new System.EventHandler(this.frequencycomboBox_SelectionChangeCommitted);
            // 
            // languagecomboBox
            // 
            this.languagecomboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.languagecomboBox.FormattingEnabled = true;
            this.languagecomboBox.Items.AddRange(new object[] {
            "中文",
            "English"});
            this.languagecomboBox.Location = new System.Drawing.Point(130, 164);
            this.languagecomboBox.Name = "languagecomboBox";
            this.languagecomboBox.Size = new System.Drawing.Size(83, 20);
            this.languagecomboBox.TabIndex = 100;
            this.languagecomboBox.SelectionChangeCommitted += new System.EventHandler(this.languagecomboBox_SelectionChangeCommitted);
            // 
            // SetTimeButton
            // 
            this.SetTimeButton.BackColor = System.Drawing.Color.White;
            this.SetTimeButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.SetTimeButton.FlatAppearance.BorderSize = 2;
            this.SetTimeButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.SetTimeButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.SetTimeButton.Location = new System.Drawing.Point(125, 215);
            this.SetTimeButton.Name = "SetTimeButton";
            this.SetTimeButton.Size = new System.Drawing.Size(94, 26);
            this.SetTimeButton.TabIndex = 101;
            this.SetTimeButton.Text = "设置时间";
            this.SetTimeButton.UseVisualStyleBackColor = false;
            this.SetTimeButton.Click += new System.EventHandler(this.SetTimeButton_Click);
            // 
            // VersionButton
            // 
            this.VersionButton.BackColor = System.Drawing.Color.White;
            this.VersionButton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.VersionButton.FlatAppearance.BorderSize = 2;
            this.VersionButton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.VersionButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.VersionButton.Location = new System.Drawing.Point(15, 215);
            this.VersionButton.Name = "VersionButton";
            this.VersionButton.Size = new System.Drawing.Size(94, 26);
            this.VersionButton.TabIndex = 102;
            this.VersionButton.Text = "版本号";
            this.VersionButton.UseVisualStyleBackColor = false;
            this.VersionButton.Click += new System.EventHandler(this.VersionButton_Click);
            // 
            // SettingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(274, 269);
            this.Controls.Add(this.VersionButton);
            this.Controls.Add(this.SetTimeButton);
            this.Controls.Add(this.languagecomboBox);
            this.Controls.Add(this.frequencycomboBox);
            this.Controls.Add(this.clampcomboBox);
            this.Controls.Add(this.shutdowncomboBox);
            this.Controls.Add(this.languagelabel);
            this.Controls.Add(this.frequencylabel);
            this.Controls.Add(this.Clamplabel);
            this.Controls.Add(this.shutdownlabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "SettingForm";
            this.Text = "选项设置";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SettingForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.Label languagelabel;
        private System.Windows.Forms.Label frequencylabel;
        private System.Windows.Forms.Label Clamplabel;
        private System.Windows.Forms.Label shutdownlabel;
        private System.Windows.Forms.ComboBox shutdowncomboBox;
        private System.Windows.Forms.ComboBox clampcomboBox;
        private System.Windows.Forms.ComboBox frequencycomboBox;
        private System.Windows.Forms.ComboBox languagecomboBox;
        private System.Windows.Forms.Button SetTimeButton;
        private System.Windows.Forms.Button VersionButton;
    }
}
