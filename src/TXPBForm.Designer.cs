namespace DALMETRA
{
    partial class TXPBForm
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
            this.noticelabel2 = new System.Windows.Forms.Label();
            this.firstclamplabel = new System.Windows.Forms.Label();
            this.secondclamplabel = new System.Windows.Forms.Label();
            this.I1label = new System.Windows.Forms.Label();
            this.Phase1label = new System.Windows.Forms.Label();
            this.Phase2label = new System.Windows.Forms.Label();
            this.I2label = new System.Windows.Forms.Label();
            this.Phase1label1 = new System.Windows.Forms.Label();
            this.I1label1 = new System.Windows.Forms.Label();
            this.Phase2label1 = new System.Windows.Forms.Label();
            this.I2label1 = new System.Windows.Forms.Label();
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.TXPBlabel = new System.Windows.Forms.Label();
            this.TXPBlabel1 = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // noticelabel1
            // 
            this.noticelabel1.AutoSize = true;
            this.noticelabel1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noticelabel1.Location = new System.Drawing.Point(12, 9);
            this.noticelabel1.Name = "noticelabel1";
            this.noticelabel1.Size = new System.Drawing.Size(709, 20);
            this.noticelabel1.TabIndex = 389;
            this.noticelabel1.Text = "电流大于所选钳头的最低量程条件下，用Ⅰ、Ⅱ路电流钳可判别是否为同一相线";
            // 
            // noticelabel2
            // 
            this.noticelabel2.AutoSize = true;
            this.noticelabel2.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noticelabel2.Location = new System.Drawing.Point(12, 78);
            this.noticelabel2.Name = "noticelabel2";
            this.noticelabel2.Size = new System.Drawing.Size(309, 20);
            this.noticelabel2.TabIndex = 390;
            this.noticelabel2.Text = "注意不要超过所配钳头的最大量程";
            // 
            // firstclamplabel
            // 
            this.firstclamplabel.AutoSize = true;
            this.firstclamplabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.firstclamplabel.Location = new System.Drawing.Point(154, 114);
            this.firstclamplabel.Name = "firstclamplabel";
            this.firstclamplabel.Size = new System.Drawing.Size(39, 20);
            this.firstclamplabel.TabIndex = 391;
            this.firstclamplabel.Text = "err";
            // 
            // secondclamplabel
            // 
            this.secondclamplabel.AutoSize = true;
            this.secondclamplabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.secondclamplabel.Location = new System.Drawing.Point(490, 114);
            this.secondclamplabel.Name = "secondclamplabel";
            this.secondclamplabel.Size = new System.Drawing.Size(39, 20);
            this.secondclamplabel.TabIndex = 392;
            this.secondclamplabel.Text = "err";
            // 
            // I1label
            // 
            this.I1label.AutoSize = true;
            this.I1label.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.I1label.Location = new System.Drawing.Point(71, 158);
            this.I1label.Name = "I1label";
            this.I1label.Size = new System.Drawing.Size(39, 20);
            this.I1label.TabIndex = 393;
            this.I1label.Text = "err";
            // 
            // Phase1label
            // 
            this.Phase1label.AutoSize = true;
            this.Phase1label.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Phase1label.Location = new System.Drawing.Point(71, 219);
            this.Phase1label.Name = "Phase1label";
            this.Phase1label.Size = new System.Drawing.Size(39, 20);
            this.Phase1label.TabIndex = 394;
            this.Phase1label.Text = "err";
            // 
            // Phase2label
            // 
            this.Phase2label.AutoSize = true;
            this.Phase2label.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Phase2label.Location = new System.Drawing.Point(402, 219);
            this.Phase2label.Name = "Phase2label";
            this.Phase2label.Size = new System.Drawing.Size(39, 20);
            this.Phase2label.TabIndex = 396;
            this.Phase2label.Text = "err";
            // 
            // I2label
            // 
            this.I2label.AutoSize = true;
            this.I2label.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.I2label.Location = new System.Drawing.Point(402, 158);
            this.I2label.Name = "I2label";
            this.I2label.Size = new System.Drawing.Size(39, 20);
            this.I2label.TabIndex = 395;
            this.I2label.Text = "err";
            // 
            // Phase1label1
            // 
            this.Phase1label1.AutoSize = true;
            this.Phase1label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Phase1label1.Location = new System.Drawing.Point(185, 219);
            this.Phase1label1.Name = "Phase1label1";
            this.Phase1label1.Size = new System.Drawing.Size(79, 20);
            this.Phase1label1.TabIndex = 398;
            this.Phase1label1.Text = "0.000°";
            this.Phase1label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1label1
            // 
            this.I1label1.AutoSize = true;
            this.I1label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.I1label1.Location = new System.Drawing.Point(185, 158);
            this.I1label1.Name = "I1label1";
            this.I1label1.Size = new System.Drawing.Size(29, 20);
            this.I1label1.TabIndex = 397;
            this.I1label1.Text = "0A";
            this.I1label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Phase2label1
            // 
            this.Phase2label1.AutoSize = true;
            this.Phase2label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.Phase2label1.Location = new System.Drawing.Point(520, 219);
            this.Phase2label1.Name = "Phase2label1";
            this.Phase2label1.Size = new System.Drawing.Size(79, 20);
            this.Phase2label1.TabIndex = 400;
            this.Phase2label1.Text = "0.000°";
            this.Phase2label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2label1
            // 
            this.I2label1.AutoSize = true;
            this.I2label1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.I2label1.Location = new System.Drawing.Point(520, 158);
            this.I2label1.Name = "I2label1";
            this.I2label1.Size = new System.Drawing.Size(29, 20);
            this.I2label1.TabIndex = 399;
            this.I2label1.Text = "0A";
            this.I2label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // TXPBlabel
            // 
            this.TXPBlabel.AutoSize = true;
            this.TXPBlabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TXPBlabel.Location = new System.Drawing.Point(261, 278);
            this.TXPBlabel.Name = "TXPBlabel";
            this.TXPBlabel.Size = new System.Drawing.Size(39, 20);
            this.TXPBlabel.TabIndex = 401;
            this.TXPBlabel.Text = "err";
            // 
            // TXPBlabel1
            // 
            this.TXPBlabel1.AutoSize = true;
            this.TXPBlabel1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.TXPBlabel1.Location = new System.Drawing.Point(366, 278);
            this.TXPBlabel1.Name = "TXPBlabel1";
            this.TXPBlabel1.Size = new System.Drawing.Size(39, 20);
            this.TXPBlabel1.TabIndex = 402;
            this.TXPBlabel1.Text = "Err";
            // 
            // TXPBForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(743, 345);
            this.Controls.Add(this.TXPBlabel1);
            this.Controls.Add(this.TXPBlabel);
            this.Controls.Add(this.Phase2label1);
            this.Controls.Add(this.I2label1);
            this.Controls.Add(this.Phase1label1);
            this.Controls.Add(this.I1label1);
            this.Controls.Add(this.Phase2label);
            this.Controls.Add(this.I2label);
            this.Controls.Add(this.Phase1label);
            this.Controls.Add(this.I1label);
            this.Controls.Add(this.secondclamplabel);
            this.Controls.Add(this.firstclamplabel);
            this.Controls.Add(this.noticelabel2);
            this.Controls.Add(this.noticelabel1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "TXPBForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.TXPBForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label noticelabel1;
        private System.Windows.Forms.Label noticelabel2;
        private System.Windows.Forms.Label firstclamplabel;
        private System.Windows.Forms.Label secondclamplabel;
        private System.Windows.Forms.Label I1label;
        private System.Windows.Forms.Label Phase1label;
        private System.Windows.Forms.Label Phase2label;
        private System.Windows.Forms.Label I2label;
        private System.Windows.Forms.Label Phase1label1;
        private System.Windows.Forms.Label I1label1;
        private System.Windows.Forms.Label Phase2label1;
        private System.Windows.Forms.Label I2label1;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label TXPBlabel;
        private System.Windows.Forms.Label TXPBlabel1;
    }
}
