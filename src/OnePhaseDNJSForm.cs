/*
 * Builds the single-phase energy form's controls and wires them to the handlers in the other
 * partial class: the serial port's DataReceived event, both timers' Tick events, the channel combo
 * box, the Run/Stop button and FormClosing. Label texts set here are placeholders that the
 * constructor or received frames overwrite.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DALMETRA
{
    public partial class OnePhaseDNJSForm : Form
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposing the components container also disposes the two timers and the serial port,
        /// because each was created with that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// ConnectTimer ticks every 2500 ms to send the connection test, while ComRcvTimer keeps
        /// the default interval and acts as the frame-receive timeout.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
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
            this.REC = new System.Windows.Forms.Button();
            this.vah1label = new System.Windows.Forms.Label();
            this.vahlabel = new System.Windows.Forms.Label();
            this.varh1label = new System.Windows.Forms.Label();
            this.varhlabel = new System.Windows.Forms.Label();
            this.watth1label = new System.Windows.Forms.Label();
            this.watthlabel = new System.Windows.Forms.Label();
            this.vah2label = new System.Windows.Forms.Label();
            this.varh2label = new System.Windows.Forms.Label();
            this.watth2label = new System.Windows.Forms.Label();
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.noticelabel1 = new System.Windows.Forms.Label();
            this.endtimelabel = new System.Windows.Forms.Label();
            this.starttimelabel = new System.Windows.Forms.Label();
            this.endtextlabel = new System.Windows.Forms.Label();
            this.starttextlabel = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(3, 3);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(67, 20);
            this.comboBox1.TabIndex = 360;
            this.comboBox1.SelectedIndexChanged += new System.EventHandler(this.comboBox1_SelectedIndexChanged);
            // 
            // coslabel2
            // 
            this.coslabel2.AutoSize = true;
            this.coslabel2.Location = new System.Drawing.Point(344, 330);
            this.coslabel2.Name = "coslabel2";
            this.coslabel2.Size = new System.Drawing.Size(11, 12);
            this.coslabel2.TabIndex = 357;
            this.coslabel2.Text = "0";
            this.coslabel2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S2label
            // 
            this.S2label.AutoSize = true;
            this.S2label.Location = new System.Drawing.Point(344, 182);
            this.S2label.Name = "S2label";
            this.S2label.Size = new System.Drawing.Size(11, 12);
            this.S2label.TabIndex = 356;
            this.S2label.Text = "0";
            this.S2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S1label
            // 
            this.S1label.AutoSize = true;
            this.S1label.Location = new System.Drawing.Point(209, 182);
            this.S1label.Name = "S1label";
            this.S1label.Size = new System.Drawing.Size(11, 12);
            this.S1label.TabIndex = 355;
            this.S1label.Text = "0";
            this.S1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Slabel
            // 
            this.Slabel.AutoSize = true;
            this.Slabel.Location = new System.Drawing.Point(85, 182);
            this.Slabel.Name = "Slabel";
            this.Slabel.Size = new System.Drawing.Size(11, 12);
            this.Slabel.TabIndex = 354;
            this.Slabel.Text = "S";
            // 
            // Q2label
            // 
            this.Q2label.AutoSize = true;
            this.Q2label.Location = new System.Drawing.Point(344, 146);
            this.Q2label.Name = "Q2label";
            this.Q2label.Size = new System.Drawing.Size(11, 12);
            this.Q2label.TabIndex = 353;
            this.Q2label.Text = "0";
            this.Q2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Q1label
            // 
            this.Q1label.AutoSize = true;
            this.Q1label.Location = new System.Drawing.Point(209, 146);
            this.Q1label.Name = "Q1label";
            this.Q1label.Size = new System.Drawing.Size(11, 12);
            this.Q1label.TabIndex = 352;
            this.Q1label.Text = "0";
            this.Q1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Qlabel
            // 
            this.Qlabel.AutoSize = true;
            this.Qlabel.Location = new System.Drawing.Point(85, 146);
            this.Qlabel.Name = "Qlabel";
            this.Qlabel.Size = new System.Drawing.Size(11, 12);
            this.Qlabel.TabIndex = 351;
            this.Qlabel.Text = "Q";
            // 
            // P2label
            // 
            this.P2label.AutoSize = true;
            this.P2label.Location = new System.Drawing.Point(344, 111);
            this.P2label.Name = "P2label";
            this.P2label.Size = new System.Drawing.Size(11, 12);
            this.P2label.TabIndex = 350;
            this.P2label.Text = "0";
            this.P2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P1label
            // 
            this.P1label.AutoSize = true;
            this.P1label.Location = new System.Drawing.Point(209, 111);
            this.P1label.Name = "P1label";
            this.P1label.Size = new System.Drawing.Size(11, 12);
            this.P1label.TabIndex = 349;
            this.P1label.Text = "0";
            this.P1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Plabel
            // 
            this.Plabel.AutoSize = true;
            this.Plabel.Location = new System.Drawing.Point(85, 111);
            this.Plabel.Name = "Plabel";
            this.Plabel.Size = new System.Drawing.Size(11, 12);
            this.Plabel.TabIndex = 348;
            this.Plabel.Text = "P";
            // 
            // coslabel1
            // 
            this.coslabel1.AutoSize = true;
            this.coslabel1.Location = new System.Drawing.Point(209, 330);
            this.coslabel1.Name = "coslabel1";
            this.coslabel1.Size = new System.Drawing.Size(11, 12);
            this.coslabel1.TabIndex = 334;
            this.coslabel1.Text = "0";
            this.coslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // coslabel
            // 
            this.coslabel.AutoSize = true;
            this.coslabel.Location = new System.Drawing.Point(76, 330);
            this.coslabel.Name = "coslabel";
            this.coslabel.Size = new System.Drawing.Size(35, 12);
            this.coslabel.TabIndex = 333;
            this.coslabel.Text = "cosθ";
            // 
            // flabel1
            // 
            this.flabel1.AutoSize = true;
            this.flabel1.Location = new System.Drawing.Point(209, 370);
            this.flabel1.Name = "flabel1";
            this.flabel1.Size = new System.Drawing.Size(11, 12);
            this.flabel1.TabIndex = 328;
            this.flabel1.Text = "0";
            this.flabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flabel
            // 
            this.flabel.AutoSize = true;
            this.flabel.Location = new System.Drawing.Point(66, 370);
            this.flabel.Name = "flabel";
            this.flabel.Size = new System.Drawing.Size(53, 12);
            this.flabel.TabIndex = 327;
            this.flabel.Text = "freqency";
            // 
            // U2label
            // 
            this.U2label.AutoSize = true;
            this.U2label.Location = new System.Drawing.Point(344, 41);
            this.U2label.Name = "U2label";
            this.U2label.Size = new System.Drawing.Size(11, 12);
            this.U2label.TabIndex = 324;
            this.U2label.Text = "0";
            this.U2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.Location = new System.Drawing.Point(209, 41);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(11, 12);
            this.U1label.TabIndex = 323;
            this.U1label.Text = "0";
            this.U1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ulabel
            // 
            this.Ulabel.AutoSize = true;
            this.Ulabel.Location = new System.Drawing.Point(85, 41);
            this.Ulabel.Name = "Ulabel";
            this.Ulabel.Size = new System.Drawing.Size(11, 12);
            this.Ulabel.TabIndex = 322;
            this.Ulabel.Text = "U";
            // 
            // I2label
            // 
            this.I2label.AutoSize = true;
            this.I2label.Location = new System.Drawing.Point(344, 75);
            this.I2label.Name = "I2label";
            this.I2label.Size = new System.Drawing.Size(11, 12);
            this.I2label.TabIndex = 321;
            this.I2label.Text = "0";
            this.I2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1label
            // 
            this.I1label.AutoSize = true;
            this.I1label.Location = new System.Drawing.Point(209, 75);
            this.I1label.Name = "I1label";
            this.I1label.Size = new System.Drawing.Size(11, 12);
            this.I1label.TabIndex = 320;
            this.I1label.Text = "0";
            this.I1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ilabel
            // 
            this.Ilabel.AutoSize = true;
            this.Ilabel.Location = new System.Drawing.Point(85, 75);
            this.Ilabel.Name = "Ilabel";
            this.Ilabel.Size = new System.Drawing.Size(11, 12);
            this.Ilabel.TabIndex = 319;
            this.Ilabel.Text = "I";
            // 
            // BPhaselabel
            // 
            this.BPhaselabel.AutoSize = true;
            this.BPhaselabel.Location = new System.Drawing.Point(335, 13);
            this.BPhaselabel.Name = "BPhaselabel";
            this.BPhaselabel.Size = new System.Drawing.Size(23, 12);
            this.BPhaselabel.TabIndex = 318;
            this.BPhaselabel.Text = "err";
            // 
            // APhaselabel
            // 
            this.APhaselabel.AutoSize = true;
            this.APhaselabel.Location = new System.Drawing.Point(200, 13);
            this.APhaselabel.Name = "APhaselabel";
            this.APhaselabel.Size = new System.Drawing.Size(23, 12);
            this.APhaselabel.TabIndex = 317;
            this.APhaselabel.Text = "err";
            // 
            // REC
            // 
            this.REC.BackColor = System.Drawing.Color.White;
            this.REC.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.REC.FlatAppearance.BorderSize = 2;
            this.REC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.REC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.REC.Location = new System.Drawing.Point(651, 27);
            this.REC.Name = "REC";
            this.REC.Size = new System.Drawing.Size(69, 26);
            this.REC.TabIndex = 315;
            this.REC.Text = "Run/Stop";
            this.REC.UseVisualStyleBackColor = false;
            this.REC.Click += new System.EventHandler(this.REC_Click);
            // 
            // vah1label
            // 
            this.vah1label.AutoSize = true;
            this.vah1label.Location = new System.Drawing.Point(209, 291);
            this.vah1label.Name = "vah1label";
            this.vah1label.Size = new System.Drawing.Size(11, 12);
            this.vah1label.TabIndex = 366;
            this.vah1label.Text = "0";
            this.vah1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vahlabel
            // 
            this.vahlabel.AutoSize = true;
            this.vahlabel.Location = new System.Drawing.Point(78, 291);
            this.vahlabel.Name = "vahlabel";
            this.vahlabel.Size = new System.Drawing.Size(23, 12);
            this.vahlabel.TabIndex = 365;
            this.vahlabel.Text = "VAh";
            // 
            // varh1label
            // 
            this.varh1label.AutoSize = true;
            this.varh1label.Location = new System.Drawing.Point(209, 256);
            this.varh1label.Name = "varh1label";
            this.varh1label.Size = new System.Drawing.Size(11, 12);
            this.varh1label.TabIndex = 364;
            this.varh1label.Text = "0";
            this.varh1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // varhlabel
            // 
            this.varhlabel.AutoSize = true;
            this.varhlabel.Location = new System.Drawing.Point(75, 256);
            this.varhlabel.Name = "varhlabel";
            this.varhlabel.Size = new System.Drawing.Size(29, 12);
            this.varhlabel.TabIndex = 363;
            this.varhlabel.Text = "VARh";
            // 
            // watth1label
            // 
            this.watth1label.AutoSize = true;
            this.watth1label.Location = new System.Drawing.Point(209, 220);
            this.watth1label.Name = "watth1label";
            this.watth1label.Size = new System.Drawing.Size(11, 12);
            this.watth1label.TabIndex = 362;
            this.watth1label.Text = "0";
            this.watth1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // watthlabel
            // 
            this.watthlabel.AutoSize = true;
            this.watthlabel.Location = new System.Drawing.Point(75, 220);
            this.watthlabel.Name = "watthlabel";
            this.watthlabel.Size = new System.Drawing.Size(35, 12);
            this.watthlabel.TabIndex = 361;
            this.watthlabel.Text = "WATTh";
            // 
            // vah2label
            // 
            this.vah2label.AutoSize = true;
            this.vah2label.Location = new System.Drawing.Point(344, 291);
            this.vah2label.Name = "vah2label";
            this.vah2label.Size = new System.Drawing.Size(11, 12);
            this.vah2label.TabIndex = 369;
            this.vah2label.Text = "0";
            this.vah2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // varh2label
            // 
            this.varh2label.AutoSize = true;
            this.varh2label.Location = new System.Drawing.Point(344, 256);
            this.varh2label.Name = "varh2label";
            this.varh2label.Size = new System.Drawing.Size(11, 12);
            this.varh2label.TabIndex = 368;
            this.varh2label.Text = "0";
            this.varh2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // watth2label
            // 
            this.watth2label.AutoSize = true;
            this.watth2label.Location = new System.Drawing.Point(344, 220);
            this.watth2label.Name = "watth2label";
            this.watth2label.Size = new System.Drawing.Size(11, 12);
            this.watth2label.TabIndex = 367;
            this.watth2label.Text = "0";
            this.watth2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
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
            // noticelabel1
            // 
            this.noticelabel1.AutoSize = true;
            this.noticelabel1.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.noticelabel1.Location = new System.Drawing.Point(419, 75);
            this.noticelabel1.Name = "noticelabel1";
            this.noticelabel1.Size = new System.Drawing.Size(49, 20);
            this.noticelabel1.TabIndex = 426;
            this.noticelabel1.Text = "xxxx";
            // 
            // endtimelabel
            // 
            this.endtimelabel.AutoSize = true;
            this.endtimelabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.endtimelabel.Location = new System.Drawing.Point(464, 408);
            this.endtimelabel.Name = "endtimelabel";
            this.endtimelabel.Size = new System.Drawing.Size(49, 20);
            this.endtimelabel.TabIndex = 425;
            this.endtimelabel.Text = "xxxx";
            // 
            // starttimelabel
            // 
            this.starttimelabel.AutoSize = true;
            this.starttimelabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.starttimelabel.Location = new System.Drawing.Point(464, 303);
            this.starttimelabel.Name = "starttimelabel";
            this.starttimelabel.Size = new System.Drawing.Size(49, 20);
            this.starttimelabel.TabIndex = 424;
            this.starttimelabel.Text = "xxxx";
            // 
            // endtextlabel
            // 
            this.endtextlabel.AutoSize = true;
            this.endtextlabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.endtextlabel.Location = new System.Drawing.Point(419, 356);
            this.endtextlabel.Name = "endtextlabel";
            this.endtextlabel.Size = new System.Drawing.Size(49, 20);
            this.endtextlabel.TabIndex = 423;
            this.endtextlabel.Text = "xxxx";
            // 
            // starttextlabel
            // 
            this.starttextlabel.AutoSize = true;
            this.starttextlabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.starttextlabel.Location = new System.Drawing.Point(419, 249);
            this.starttextlabel.Name = "starttextlabel";
            this.starttextlabel.Size = new System.Drawing.Size(49, 20);
            this.starttextlabel.TabIndex = 422;
            this.starttextlabel.Text = "xxxx";
            // 
            // OnePhaseDNJSForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(739, 478);
            this.Controls.Add(this.noticelabel1);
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
            this.Controls.Add(this.comboBox1);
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
            this.Controls.Add(this.REC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "OnePhaseDNJSForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnePhaseDNJSForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private ComboBox comboBox1;
        private Label coslabel2;
        private Label S2label;
        private Label S1label;
        private Label Slabel;
        private Label Q2label;
        private Label Q1label;
        private Label Qlabel;
        private Label P2label;
        private Label P1label;
        private Label Plabel;
        private Label coslabel1;
        private Label coslabel;
        private Label flabel1;
        private Label flabel;
        private Label U2label;
        private Label U1label;
        private Label Ulabel;
        private Label I2label;
        private Label I1label;
        private Label Ilabel;
        private Label BPhaselabel;
        private Label APhaselabel;
        private Button REC;
        private Label vah1label;
        private Label vahlabel;
        private Label varh1label;
        private Label varhlabel;
        private Label watth1label;
        private Label watthlabel;
        private Label vah2label;
        private Label varh2label;
        private Label watth2label;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer ComRcvTimer;
        private Label noticelabel1;
        private Label endtimelabel;
        private Label starttimelabel;
        private Label endtextlabel;
        private Label starttextlabel;
    }
}
