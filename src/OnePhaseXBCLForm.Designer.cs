namespace DALMETRA
{
    partial class OnePhaseXBCLForm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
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
            this.IndexpictureBox = new System.Windows.Forms.PictureBox();
            this.barpictureBox = new System.Windows.Forms.PictureBox();
            this.pagedownbutton = new System.Windows.Forms.Button();
            this.pageupbutton = new System.Windows.Forms.Button();
            this.no18label1 = new System.Windows.Forms.Label();
            this.no18label = new System.Windows.Forms.Label();
            this.no19label1 = new System.Windows.Forms.Label();
            this.no19label = new System.Windows.Forms.Label();
            this.no20label1 = new System.Windows.Forms.Label();
            this.no20label = new System.Windows.Forms.Label();
            this.no17label1 = new System.Windows.Forms.Label();
            this.no17label = new System.Windows.Forms.Label();
            this.no13label1 = new System.Windows.Forms.Label();
            this.no13label = new System.Windows.Forms.Label();
            this.no14label1 = new System.Windows.Forms.Label();
            this.no14label = new System.Windows.Forms.Label();
            this.no15label1 = new System.Windows.Forms.Label();
            this.no15label = new System.Windows.Forms.Label();
            this.no12label1 = new System.Windows.Forms.Label();
            this.no12label = new System.Windows.Forms.Label();
            this.no8label1 = new System.Windows.Forms.Label();
            this.no8label = new System.Windows.Forms.Label();
            this.no9label1 = new System.Windows.Forms.Label();
            this.no9label = new System.Windows.Forms.Label();
            this.no10label1 = new System.Windows.Forms.Label();
            this.no10label = new System.Windows.Forms.Label();
            this.no7label1 = new System.Windows.Forms.Label();
            this.no7label = new System.Windows.Forms.Label();
            this.no3label1 = new System.Windows.Forms.Label();
            this.no3label = new System.Windows.Forms.Label();
            this.no4label1 = new System.Windows.Forms.Label();
            this.no4label = new System.Windows.Forms.Label();
            this.no5label1 = new System.Windows.Forms.Label();
            this.no5label = new System.Windows.Forms.Label();
            this.no2label1 = new System.Windows.Forms.Label();
            this.no2label = new System.Windows.Forms.Label();
            this.no16label1 = new System.Windows.Forms.Label();
            this.no16label = new System.Windows.Forms.Label();
            this.no11label1 = new System.Windows.Forms.Label();
            this.no11label = new System.Windows.Forms.Label();
            this.no6label1 = new System.Windows.Forms.Label();
            this.no6label = new System.Windows.Forms.Label();
            this.no1label1 = new System.Windows.Forms.Label();
            this.no1label = new System.Windows.Forms.Label();
            this.I1colorlabel = new System.Windows.Forms.Label();
            this.U1colorlabel = new System.Windows.Forms.Label();
            this.templabel = new System.Windows.Forms.Label();
            this.Reclabel = new System.Windows.Forms.Label();
            this.REC = new System.Windows.Forms.Button();
            this.THDvlabel1 = new System.Windows.Forms.Label();
            this.THDvlabel = new System.Windows.Forms.Label();
            this.THDilabel1 = new System.Windows.Forms.Label();
            this.THDilabel = new System.Windows.Forms.Label();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.jibovlabel1 = new System.Windows.Forms.Label();
            this.jibovlabel = new System.Windows.Forms.Label();
            this.jiboilabel1 = new System.Windows.Forms.Label();
            this.jiboilabel = new System.Windows.Forms.Label();
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.thdvtitlelabel = new System.Windows.Forms.Label();
            this.thdititlelabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.IndexpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.barpictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // IndexpictureBox
            // 
            this.IndexpictureBox.Location = new System.Drawing.Point(60, 289);
            this.IndexpictureBox.Name = "IndexpictureBox";
            this.IndexpictureBox.Size = new System.Drawing.Size(1000, 30);
            this.IndexpictureBox.TabIndex = 298;
            this.IndexpictureBox.TabStop = false;
            // 
            // barpictureBox
            // 
            this.barpictureBox.Location = new System.Drawing.Point(60, 12);
            this.barpictureBox.Name = "barpictureBox";
            this.barpictureBox.Size = new System.Drawing.Size(1000, 280);
            this.barpictureBox.TabIndex = 297;
            this.barpictureBox.TabStop = false;
            // 
            // pagedownbutton
            // 
            this.pagedownbutton.BackColor = System.Drawing.Color.White;
            this.pagedownbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.pagedownbutton.FlatAppearance.BorderSize = 2;
            this.pagedownbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.pagedownbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pagedownbutton.Location = new System.Drawing.Point(1059, 414);
            this.pagedownbutton.Name = "pagedownbutton";
            this.pagedownbutton.Size = new System.Drawing.Size(79, 26);
            this.pagedownbutton.TabIndex = 350;
            this.pagedownbutton.UseVisualStyleBackColor = false;
            this.pagedownbutton.Click += new System.EventHandler(this.pagedownbutton_Click);
            // 
            // pageupbutton
            // 
            this.pageupbutton.BackColor = System.Drawing.Color.White;
            this.pageupbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.pageupbutton.FlatAppearance.BorderSize = 2;
            this.pageupbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.pageupbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pageupbutton.Location = new System.Drawing.Point(1059, 359);
            this.pageupbutton.Name = "pageupbutton";
            this.pageupbutton.Size = new System.Drawing.Size(79, 26);
            this.pageupbutton.TabIndex = 349;
            this.pageupbutton.UseVisualStyleBackColor = false;
            this.pageupbutton.Click += new System.EventHandler(this.pageupbutton_Click);
            // 
            // no18label1
            // 
            this.no18label1.AutoSize = true;
            this.no18label1.Location = new System.Drawing.Point(1003, 396);
            this.no18label1.Name = "no18label1";
            this.no18label1.Size = new System.Drawing.Size(11, 12);
            this.no18label1.TabIndex = 340;
            this.no18label1.Text = "0";
            this.no18label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no18label
            // 
            this.no18label.AutoSize = true;
            this.no18label.Location = new System.Drawing.Point(960, 396);
            this.no18label.Name = "no18label";
            this.no18label.Size = new System.Drawing.Size(11, 12);
            this.no18label.TabIndex = 339;
            this.no18label.Text = "0";
            // 
            // no19label1
            // 
            this.no19label1.AutoSize = true;
            this.no19label1.Location = new System.Drawing.Point(1003, 420);
            this.no19label1.Name = "no19label1";
            this.no19label1.Size = new System.Drawing.Size(11, 12);
            this.no19label1.TabIndex = 338;
            this.no19label1.Text = "0";
            this.no19label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no19label
            // 
            this.no19label.AutoSize = true;
            this.no19label.Location = new System.Drawing.Point(960, 420);
            this.no19label.Name = "no19label";
            this.no19label.Size = new System.Drawing.Size(11, 12);
            this.no19label.TabIndex = 337;
            this.no19label.Text = "0";
            // 
            // no20label1
            // 
            this.no20label1.AutoSize = true;
            this.no20label1.Location = new System.Drawing.Point(1003, 444);
            this.no20label1.Name = "no20label1";
            this.no20label1.Size = new System.Drawing.Size(11, 12);
            this.no20label1.TabIndex = 336;
            this.no20label1.Text = "0";
            this.no20label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no20label
            // 
            this.no20label.AutoSize = true;
            this.no20label.Location = new System.Drawing.Point(960, 444);
            this.no20label.Name = "no20label";
            this.no20label.Size = new System.Drawing.Size(11, 12);
            this.no20label.TabIndex = 335;
            this.no20label.Text = "0";
            // 
            // no17label1
            // 
            this.no17label1.AutoSize = true;
            this.no17label1.Location = new System.Drawing.Point(1003, 372);
            this.no17label1.Name = "no17label1";
            this.no17label1.Size = new System.Drawing.Size(11, 12);
            this.no17label1.TabIndex = 334;
            this.no17label1.Text = "0";
            this.no17label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no17label
            // 
            this.no17label.AutoSize = true;
            this.no17label.Location = new System.Drawing.Point(960, 372);
            this.no17label.Name = "no17label";
            this.no17label.Size = new System.Drawing.Size(11, 12);
            this.no17label.TabIndex = 333;
            this.no17label.Text = "0";
            // 
            // no13label1
            // 
            this.no13label1.AutoSize = true;
            this.no13label1.Location = new System.Drawing.Point(894, 396);
            this.no13label1.Name = "no13label1";
            this.no13label1.Size = new System.Drawing.Size(11, 12);
            this.no13label1.TabIndex = 332;
            this.no13label1.Text = "0";
            this.no13label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no13label
            // 
            this.no13label.AutoSize = true;
            this.no13label.Location = new System.Drawing.Point(851, 396);
            this.no13label.Name = "no13label";
            this.no13label.Size = new System.Drawing.Size(11, 12);
            this.no13label.TabIndex = 331;
            this.no13label.Text = "0";
            // 
            // no14label1
            // 
            this.no14label1.AutoSize = true;
            this.no14label1.Location = new System.Drawing.Point(894, 420);
            this.no14label1.Name = "no14label1";
            this.no14label1.Size = new System.Drawing.Size(11, 12);
            this.no14label1.TabIndex = 330;
            this.no14label1.Text = "0";
            this.no14label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no14label
            // 
            this.no14label.AutoSize = true;
            this.no14label.Location = new System.Drawing.Point(851, 420);
            this.no14label.Name = "no14label";
            this.no14label.Size = new System.Drawing.Size(11, 12);
            this.no14label.TabIndex = 329;
            this.no14label.Text = "0";
            // 
            // no15label1
            // 
            this.no15label1.AutoSize = true;
            this.no15label1.Location = new System.Drawing.Point(894, 444);
            this.no15label1.Name = "no15label1";
            this.no15label1.Size = new System.Drawing.Size(11, 12);
            this.no15label1.TabIndex = 328;
            this.no15label1.Text = "0";
            this.no15label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no15label
            // 
            this.no15label.AutoSize = true;
            this.no15label.Location = new System.Drawing.Point(851, 444);
            this.no15label.Name = "no15label";
            this.no15label.Size = new System.Drawing.Size(11, 12);
            this.no15label.TabIndex = 327;
            this.no15label.Text = "0";
            // 
            // no12label1
            // 
            this.no12label1.AutoSize = true;
            this.no12label1.Location = new System.Drawing.Point(894, 372);
            this.no12label1.Name = "no12label1";
            this.no12label1.Size = new System.Drawing.Size(11, 12);
            this.no12label1.TabIndex = 326;
            this.no12label1.Text = "0";
            this.no12label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no12label
            // 
            this.no12label.AutoSize = true;
            this.no12label.Location = new System.Drawing.Point(851, 372);
            this.no12label.Name = "no12label";
            this.no12label.Size = new System.Drawing.Size(11, 12);
            this.no12label.TabIndex = 325;
            this.no12label.Text = "0";
            // 
            // no8label1
            // 
            this.no8label1.AutoSize = true;
            this.no8label1.Location = new System.Drawing.Point(788, 396);
            this.no8label1.Name = "no8label1";
            this.no8label1.Size = new System.Drawing.Size(11, 12);
            this.no8label1.TabIndex = 324;
            this.no8label1.Text = "0";
            this.no8label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no8label
            // 
            this.no8label.AutoSize = true;
            this.no8label.Location = new System.Drawing.Point(745, 396);
            this.no8label.Name = "no8label";
            this.no8label.Size = new System.Drawing.Size(11, 12);
            this.no8label.TabIndex = 323;
            this.no8label.Text = "0";
            // 
            // no9label1
            // 
            this.no9label1.AutoSize = true;
            this.no9label1.Location = new System.Drawing.Point(788, 420);
            this.no9label1.Name = "no9label1";
            this.no9label1.Size = new System.Drawing.Size(11, 12);
            this.no9label1.TabIndex = 322;
            this.no9label1.Text = "0";
            this.no9label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no9label
            // 
            this.no9label.AutoSize = true;
            this.no9label.Location = new System.Drawing.Point(745, 420);
            this.no9label.Name = "no9label";
            this.no9label.Size = new System.Drawing.Size(11, 12);
            this.no9label.TabIndex = 321;
            this.no9label.Text = "0";
            // 
            // no10label1
            // 
            this.no10label1.AutoSize = true;
            this.no10label1.Location = new System.Drawing.Point(788, 444);
            this.no10label1.Name = "no10label1";
            this.no10label1.Size = new System.Drawing.Size(11, 12);
            this.no10label1.TabIndex = 320;
            this.no10label1.Text = "0";
            this.no10label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no10label
            // 
            this.no10label.AutoSize = true;
            this.no10label.Location = new System.Drawing.Point(745, 444);
            this.no10label.Name = "no10label";
            this.no10label.Size = new System.Drawing.Size(11, 12);
            this.no10label.TabIndex = 319;
            this.no10label.Text = "0";
            // 
            // no7label1
            // 
            this.no7label1.AutoSize = true;
            this.no7label1.Location = new System.Drawing.Point(788, 372);
            this.no7label1.Name = "no7label1";
            this.no7label1.Size = new System.Drawing.Size(11, 12);
            this.no7label1.TabIndex = 318;
            this.no7label1.Text = "0";
            this.no7label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no7label
            // 
            this.no7label.AutoSize = true;
            this.no7label.Location = new System.Drawing.Point(745, 372);
            this.no7label.Name = "no7label";
            this.no7label.Size = new System.Drawing.Size(11, 12);
            this.no7label.TabIndex = 317;
            this.no7label.Text = "0";
            // 
            // no3label1
            // 
            this.no3label1.AutoSize = true;
            this.no3label1.Location = new System.Drawing.Point(684, 396);
            this.no3label1.Name = "no3label1";
            this.no3label1.Size = new System.Drawing.Size(11, 12);
            this.no3label1.TabIndex = 316;
            this.no3label1.Text = "0";
            this.no3label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no3label
            // 
            this.no3label.AutoSize = true;
            this.no3label.Location = new System.Drawing.Point(641, 396);
            this.no3label.Name = "no3label";
            this.no3label.Size = new System.Drawing.Size(11, 12);
            this.no3label.TabIndex = 315;
            this.no3label.Text = "0";
            // 
            // no4label1
            // 
            this.no4label1.AutoSize = true;
            this.no4label1.Location = new System.Drawing.Point(684, 420);
            this.no4label1.Name = "no4label1";
            this.no4label1.Size = new System.Drawing.Size(11, 12);
            this.no4label1.TabIndex = 314;
            this.no4label1.Text = "0";
            this.no4label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no4label
            // 
            this.no4label.AutoSize = true;
            this.no4label.Location = new System.Drawing.Point(641, 420);
            this.no4label.Name = "no4label";
            this.no4label.Size = new System.Drawing.Size(11, 12);
            this.no4label.TabIndex = 313;
            this.no4label.Text = "0";
            // 
            // no5label1
            // 
            this.no5label1.AutoSize = true;
            this.no5label1.Location = new System.Drawing.Point(684, 444);
            this.no5label1.Name = "no5label1";
            this.no5label1.Size = new System.Drawing.Size(11, 12);
            this.no5label1.TabIndex = 312;
            this.no5label1.Text = "0";
            this.no5label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no5label
            // 
            this.no5label.AutoSize = true;
            this.no5label.Location = new System.Drawing.Point(641, 444);
            this.no5label.Name = "no5label";
            this.no5label.Size = new System.Drawing.Size(11, 12);
            this.no5label.TabIndex = 311;
            this.no5label.Text = "0";
            // 
            // no2label1
            // 
            this.no2label1.AutoSize = true;
            this.no2label1.Location = new System.Drawing.Point(684, 372);
            this.no2label1.Name = "no2label1";
            this.no2label1.Size = new System.Drawing.Size(11, 12);
            this.no2label1.TabIndex = 310;
            this.no2label1.Text = "0";
            this.no2label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no2label
            // 
            this.no2label.AutoSize = true;
            this.no2label.Location = new System.Drawing.Point(641, 372);
            this.no2label.Name = "no2label";
            this.no2label.Size = new System.Drawing.Size(11, 12);
            this.no2label.TabIndex = 309;
            this.no2label.Text = "0";
            // 
            // no16label1
            // 
            this.no16label1.AutoSize = true;
            this.no16label1.Location = new System.Drawing.Point(1003, 348);
            this.no16label1.Name = "no16label1";
            this.no16label1.Size = new System.Drawing.Size(11, 12);
            this.no16label1.TabIndex = 306;
            this.no16label1.Text = "0";
            this.no16label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no16label
            // 
            this.no16label.AutoSize = true;
            this.no16label.Location = new System.Drawing.Point(960, 348);
            this.no16label.Name = "no16label";
            this.no16label.Size = new System.Drawing.Size(11, 12);
            this.no16label.TabIndex = 305;
            this.no16label.Text = "0";
            // 
            // no11label1
            // 
            this.no11label1.AutoSize = true;
            this.no11label1.Location = new System.Drawing.Point(894, 348);
            this.no11label1.Name = "no11label1";
            this.no11label1.Size = new System.Drawing.Size(11, 12);
            this.no11label1.TabIndex = 304;
            this.no11label1.Text = "0";
            this.no11label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no11label
            // 
            this.no11label.AutoSize = true;
            this.no11label.Location = new System.Drawing.Point(851, 348);
            this.no11label.Name = "no11label";
            this.no11label.Size = new System.Drawing.Size(11, 12);
            this.no11label.TabIndex = 303;
            this.no11label.Text = "0";
            // 
            // no6label1
            // 
            this.no6label1.AutoSize = true;
            this.no6label1.Location = new System.Drawing.Point(788, 348);
            this.no6label1.Name = "no6label1";
            this.no6label1.Size = new System.Drawing.Size(11, 12);
            this.no6label1.TabIndex = 302;
            this.no6label1.Text = "0";
            this.no6label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no6label
            // 
            this.no6label.AutoSize = true;
            this.no6label.Location = new System.Drawing.Point(745, 348);
            this.no6label.Name = "no6label";
            this.no6label.Size = new System.Drawing.Size(11, 12);
            this.no6label.TabIndex = 301;
            this.no6label.Text = "0";
            // 
            // no1label1
            // 
            this.no1label1.AutoSize = true;
            this.no1label1.Location = new System.Drawing.Point(684, 348);
            this.no1label1.Name = "no1label1";
            this.no1label1.Size = new System.Drawing.Size(11, 12);
            this.no1label1.TabIndex = 300;
            this.no1label1.Text = "0";
            this.no1label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // no1label
            // 
            this.no1label.AutoSize = true;
            this.no1label.Location = new System.Drawing.Point(641, 348);
            this.no1label.Name = "no1label";
            this.no1label.Size = new System.Drawing.Size(11, 12);
            this.no1label.TabIndex = 299;
            this.no1label.Text = "0";
            // 
            // I1colorlabel
            // 
            this.I1colorlabel.AutoSize = true;
            this.I1colorlabel.BackColor = System.Drawing.Color.Black;
            this.I1colorlabel.ForeColor = System.Drawing.Color.Lime;
            this.I1colorlabel.Location = new System.Drawing.Point(58, 348);
            this.I1colorlabel.Name = "I1colorlabel";
            this.I1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I1colorlabel.TabIndex = 352;
            this.I1colorlabel.Text = "IⅠ";
            this.I1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1colorlabel
            // 
            this.U1colorlabel.AutoSize = true;
            this.U1colorlabel.BackColor = System.Drawing.Color.Black;
            this.U1colorlabel.ForeColor = System.Drawing.Color.Yellow;
            this.U1colorlabel.Location = new System.Drawing.Point(29, 348);
            this.U1colorlabel.Name = "U1colorlabel";
            this.U1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U1colorlabel.TabIndex = 351;
            this.U1colorlabel.Text = "UⅠ";
            this.U1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // templabel
            // 
            this.templabel.AutoSize = true;
            this.templabel.Location = new System.Drawing.Point(29, 444);
            this.templabel.Name = "templabel";
            this.templabel.Size = new System.Drawing.Size(17, 12);
            this.templabel.TabIndex = 355;
            this.templabel.Text = "℃";
            // 
            // Reclabel
            // 
            this.Reclabel.AutoSize = true;
            this.Reclabel.Location = new System.Drawing.Point(1076, 29);
            this.Reclabel.Name = "Reclabel";
            this.Reclabel.Size = new System.Drawing.Size(17, 12);
            this.Reclabel.TabIndex = 354;
            this.Reclabel.Text = "0s";
            // 
            // REC
            // 
            this.REC.BackColor = System.Drawing.Color.White;
            this.REC.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.REC.FlatAppearance.BorderSize = 2;
            this.REC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.REC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.REC.Location = new System.Drawing.Point(1099, 22);
            this.REC.Name = "REC";
            this.REC.Size = new System.Drawing.Size(55, 26);
            this.REC.TabIndex = 353;
            this.REC.UseVisualStyleBackColor = false;
            this.REC.Click += new System.EventHandler(this.REC_Click);
            // 
            // THDvlabel1
            // 
            this.THDvlabel1.AutoSize = true;
            this.THDvlabel1.Location = new System.Drawing.Point(98, 385);
            this.THDvlabel1.Name = "THDvlabel1";
            this.THDvlabel1.Size = new System.Drawing.Size(11, 12);
            this.THDvlabel1.TabIndex = 357;
            this.THDvlabel1.Text = "0";
            this.THDvlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // THDvlabel
            // 
            this.THDvlabel.AutoSize = true;
            this.THDvlabel.Location = new System.Drawing.Point(12, 385);
            this.THDvlabel.Name = "THDvlabel";
            this.THDvlabel.Size = new System.Drawing.Size(23, 12);
            this.THDvlabel.TabIndex = 356;
            this.THDvlabel.Text = "THD";
            // 
            // THDilabel1
            // 
            this.THDilabel1.AutoSize = true;
            this.THDilabel1.Location = new System.Drawing.Point(98, 414);
            this.THDilabel1.Name = "THDilabel1";
            this.THDilabel1.Size = new System.Drawing.Size(11, 12);
            this.THDilabel1.TabIndex = 359;
            this.THDilabel1.Text = "0";
            this.THDilabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // THDilabel
            // 
            this.THDilabel.AutoSize = true;
            this.THDilabel.Location = new System.Drawing.Point(12, 414);
            this.THDilabel.Name = "THDilabel";
            this.THDilabel.Size = new System.Drawing.Size(23, 12);
            this.THDilabel.TabIndex = 358;
            this.THDilabel.Text = "THD";
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Location = new System.Drawing.Point(191, 345);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(67, 20);
            this.comboBox1.TabIndex = 360;
            this.comboBox1.SelectionChangeCommitted += new System.EventHandler(this.comboBox1_SelectionChangeCommitted);
            // 
            // jibovlabel1
            // 
            this.jibovlabel1.AutoSize = true;
            this.jibovlabel1.Location = new System.Drawing.Point(260, 385);
            this.jibovlabel1.Name = "jibovlabel1";
            this.jibovlabel1.Size = new System.Drawing.Size(11, 12);
            this.jibovlabel1.TabIndex = 362;
            this.jibovlabel1.Text = "0";
            this.jibovlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jibovlabel
            // 
            this.jibovlabel.AutoSize = true;
            this.jibovlabel.Location = new System.Drawing.Point(174, 385);
            this.jibovlabel.Name = "jibovlabel";
            this.jibovlabel.Size = new System.Drawing.Size(23, 12);
            this.jibovlabel.TabIndex = 361;
            this.jibovlabel.Text = "err";
            // 
            // jiboilabel1
            // 
            this.jiboilabel1.AutoSize = true;
            this.jiboilabel1.Location = new System.Drawing.Point(260, 414);
            this.jiboilabel1.Name = "jiboilabel1";
            this.jiboilabel1.Size = new System.Drawing.Size(11, 12);
            this.jiboilabel1.TabIndex = 364;
            this.jiboilabel1.Text = "0";
            this.jiboilabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // jiboilabel
            // 
            this.jiboilabel.AutoSize = true;
            this.jiboilabel.Location = new System.Drawing.Point(174, 414);
            this.jiboilabel.Name = "jiboilabel";
            this.jiboilabel.Size = new System.Drawing.Size(23, 12);
            this.jiboilabel.TabIndex = 363;
            this.jiboilabel.Text = "err";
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
            // thdvtitlelabel
            // 
            this.thdvtitlelabel.AutoSize = true;
            this.thdvtitlelabel.Location = new System.Drawing.Point(679, 327);
            this.thdvtitlelabel.Name = "thdvtitlelabel";
            this.thdvtitlelabel.Size = new System.Drawing.Size(23, 12);
            this.thdvtitlelabel.TabIndex = 365;
            this.thdvtitlelabel.Text = "err";
            // 
            // thdititlelabel
            // 
            this.thdititlelabel.AutoSize = true;
            this.thdititlelabel.Location = new System.Drawing.Point(892, 327);
            this.thdititlelabel.Name = "thdititlelabel";
            this.thdititlelabel.Size = new System.Drawing.Size(23, 12);
            this.thdititlelabel.TabIndex = 366;
            this.thdititlelabel.Text = "err";
            // 
            // OnePhaseXBCLForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(1166, 478);
            this.Controls.Add(this.thdititlelabel);
            this.Controls.Add(this.thdvtitlelabel);
            this.Controls.Add(this.jiboilabel1);
            this.Controls.Add(this.jiboilabel);
            this.Controls.Add(this.jibovlabel1);
            this.Controls.Add(this.jibovlabel);
            this.Controls.Add(this.comboBox1);
            this.Controls.Add(this.THDilabel1);
            this.Controls.Add(this.THDilabel);
            this.Controls.Add(this.THDvlabel1);
            this.Controls.Add(this.THDvlabel);
            this.Controls.Add(this.templabel);
            this.Controls.Add(this.Reclabel);
            this.Controls.Add(this.REC);
            this.Controls.Add(this.I1colorlabel);
            this.Controls.Add(this.U1colorlabel);
            this.Controls.Add(this.pagedownbutton);
            this.Controls.Add(this.pageupbutton);
            this.Controls.Add(this.no18label1);
            this.Controls.Add(this.no18label);
            this.Controls.Add(this.no19label1);
            this.Controls.Add(this.no19label);
            this.Controls.Add(this.no20label1);
            this.Controls.Add(this.no20label);
            this.Controls.Add(this.no17label1);
            this.Controls.Add(this.no17label);
            this.Controls.Add(this.no13label1);
            this.Controls.Add(this.no13label);
            this.Controls.Add(this.no14label1);
            this.Controls.Add(this.no14label);
            this.Controls.Add(this.no15label1);
            this.Controls.Add(this.no15label);
            this.Controls.Add(this.no12label1);
            this.Controls.Add(this.no12label);
            this.Controls.Add(this.no8label1);
            this.Controls.Add(this.no8label);
            this.Controls.Add(this.no9label1);
            this.Controls.Add(this.no9label);
            this.Controls.Add(this.no10label1);
            this.Controls.Add(this.no10label);
            this.Controls.Add(this.no7label1);
            this.Controls.Add(this.no7label);
            this.Controls.Add(this.no3label1);
            this.Controls.Add(this.no3label);
            this.Controls.Add(this.no4label1);
            this.Controls.Add(this.no4label);
            this.Controls.Add(this.no5label1);
            this.Controls.Add(this.no5label);
            this.Controls.Add(this.no2label1);
            this.Controls.Add(this.no2label);
            this.Controls.Add(this.no16label1);
            this.Controls.Add(this.no16label);
            this.Controls.Add(this.no11label1);
            this.Controls.Add(this.no11label);
            this.Controls.Add(this.no6label1);
            this.Controls.Add(this.no6label);
            this.Controls.Add(this.no1label1);
            this.Controls.Add(this.no1label);
            this.Controls.Add(this.IndexpictureBox);
            this.Controls.Add(this.barpictureBox);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "OnePhaseXBCLForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OnePhaseXBCLForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.IndexpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.barpictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.PictureBox IndexpictureBox;
        private System.Windows.Forms.PictureBox barpictureBox;
        private System.Windows.Forms.Button pagedownbutton;
        private System.Windows.Forms.Button pageupbutton;
        private System.Windows.Forms.Label no18label1;
        private System.Windows.Forms.Label no18label;
        private System.Windows.Forms.Label no19label1;
        private System.Windows.Forms.Label no19label;
        private System.Windows.Forms.Label no20label1;
        private System.Windows.Forms.Label no20label;
        private System.Windows.Forms.Label no17label1;
        private System.Windows.Forms.Label no17label;
        private System.Windows.Forms.Label no13label1;
        private System.Windows.Forms.Label no13label;
        private System.Windows.Forms.Label no14label1;
        private System.Windows.Forms.Label no14label;
        private System.Windows.Forms.Label no15label1;
        private System.Windows.Forms.Label no15label;
        private System.Windows.Forms.Label no12label1;
        private System.Windows.Forms.Label no12label;
        private System.Windows.Forms.Label no8label1;
        private System.Windows.Forms.Label no8label;
        private System.Windows.Forms.Label no9label1;
        private System.Windows.Forms.Label no9label;
        private System.Windows.Forms.Label no10label1;
        private System.Windows.Forms.Label no10label;
        private System.Windows.Forms.Label no7label1;
        private System.Windows.Forms.Label no7label;
        private System.Windows.Forms.Label no3label1;
        private System.Windows.Forms.Label no3label;
        private System.Windows.Forms.Label no4label1;
        private System.Windows.Forms.Label no4label;
        private System.Windows.Forms.Label no5label1;
        private System.Windows.Forms.Label no5label;
        private System.Windows.Forms.Label no2label1;
        private System.Windows.Forms.Label no2label;
        private System.Windows.Forms.Label no16label1;
        private System.Windows.Forms.Label no16label;
        private System.Windows.Forms.Label no11label1;
        private System.Windows.Forms.Label no11label;
        private System.Windows.Forms.Label no6label1;
        private System.Windows.Forms.Label no6label;
        private System.Windows.Forms.Label no1label1;
        private System.Windows.Forms.Label no1label;
        private System.Windows.Forms.Label I1colorlabel;
        private System.Windows.Forms.Label U1colorlabel;
        private System.Windows.Forms.Label templabel;
        private System.Windows.Forms.Label Reclabel;
        private System.Windows.Forms.Button REC;
        private System.Windows.Forms.Label THDvlabel1;
        private System.Windows.Forms.Label THDvlabel;
        private System.Windows.Forms.Label THDilabel1;
        private System.Windows.Forms.Label THDilabel;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label jibovlabel1;
        private System.Windows.Forms.Label jibovlabel;
        private System.Windows.Forms.Label jiboilabel1;
        private System.Windows.Forms.Label jiboilabel;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label thdvtitlelabel;
        private System.Windows.Forms.Label thdititlelabel;
    }
}
