namespace DALMETRA
{
    partial class _3PDNJSRecBackForm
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

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.endtimelabel = new System.Windows.Forms.Label();
            this.starttimelabel = new System.Windows.Forms.Label();
            this.endtextlabel = new System.Windows.Forms.Label();
            this.starttextlabel = new System.Windows.Forms.Label();
            this.vahsumlabel1 = new System.Windows.Forms.Label();
            this.Templabel = new System.Windows.Forms.Label();
            this.varhsumlabel1 = new System.Windows.Forms.Label();
            this.Isumlabel = new System.Windows.Forms.Label();
            this.watthsumlabel1 = new System.Windows.Forms.Label();
            this.watthsumlabel = new System.Windows.Forms.Label();
            this.totalslabel1 = new System.Windows.Forms.Label();
            this.totalslabel = new System.Windows.Forms.Label();
            this.totalqlabel1 = new System.Windows.Forms.Label();
            this.totalqlabel = new System.Windows.Forms.Label();
            this.totalplabel1 = new System.Windows.Forms.Label();
            this.totalPlabel = new System.Windows.Forms.Label();
            this.f3label = new System.Windows.Forms.Label();
            this.f2label = new System.Windows.Forms.Label();
            this.f1label = new System.Windows.Forms.Label();
            this.flabel = new System.Windows.Forms.Label();
            this.cos3label = new System.Windows.Forms.Label();
            this.cos2label = new System.Windows.Forms.Label();
            this.cos1label = new System.Windows.Forms.Label();
            this.coslabel = new System.Windows.Forms.Label();
            this.vah3label = new System.Windows.Forms.Label();
            this.vah2label = new System.Windows.Forms.Label();
            this.vah1label = new System.Windows.Forms.Label();
            this.vahlabel = new System.Windows.Forms.Label();
            this.varh3label = new System.Windows.Forms.Label();
            this.varh2label = new System.Windows.Forms.Label();
            this.varh1label = new System.Windows.Forms.Label();
            this.varhlabel = new System.Windows.Forms.Label();
            this.watth3label = new System.Windows.Forms.Label();
            this.watth2label = new System.Windows.Forms.Label();
            this.watth1label = new System.Windows.Forms.Label();
            this.watthlabel = new System.Windows.Forms.Label();
            this.S3label = new System.Windows.Forms.Label();
            this.S2label = new System.Windows.Forms.Label();
            this.S1label = new System.Windows.Forms.Label();
            this.Slabel = new System.Windows.Forms.Label();
            this.Q3label = new System.Windows.Forms.Label();
            this.Q2label = new System.Windows.Forms.Label();
            this.Q1label = new System.Windows.Forms.Label();
            this.Qlabel = new System.Windows.Forms.Label();
            this.P3label = new System.Windows.Forms.Label();
            this.P2label = new System.Windows.Forms.Label();
            this.P1label = new System.Windows.Forms.Label();
            this.Plabel = new System.Windows.Forms.Label();
            this.U3label = new System.Windows.Forms.Label();
            this.U2label = new System.Windows.Forms.Label();
            this.U1label = new System.Windows.Forms.Label();
            this.Ulabel = new System.Windows.Forms.Label();
            this.I3label = new System.Windows.Forms.Label();
            this.I2label = new System.Windows.Forms.Label();
            this.I1label = new System.Windows.Forms.Label();
            this.Ilabel = new System.Windows.Forms.Label();
            this.CPhaselabel = new System.Windows.Forms.Label();
            this.BPhaselabel = new System.Windows.Forms.Label();
            this.APhaselabel = new System.Windows.Forms.Label();
            this.TorFlabel = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.SuspendLayout();
            // 
            // endtimelabel
            // 
            this.endtimelabel.AutoSize = true;
            this.endtimelabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.endtimelabel.Location = new System.Drawing.Point(428, 408);
            this.endtimelabel.Name = "endtimelabel";
            this.endtimelabel.Size = new System.Drawing.Size(49, 20);
            this.endtimelabel.TabIndex = 483;
            this.endtimelabel.Text = "xxxx";
            // 
            // starttimelabel
            // 
            this.starttimelabel.AutoSize = true;
            this.starttimelabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.starttimelabel.Location = new System.Drawing.Point(428, 303);
            this.starttimelabel.Name = "starttimelabel";
            this.starttimelabel.Size = new System.Drawing.Size(49, 20);
            this.starttimelabel.TabIndex = 482;
            this.starttimelabel.Text = "xxxx";
            // 
            // endtextlabel
            // 
            this.endtextlabel.AutoSize = true;
            this.endtextlabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.endtextlabel.Location = new System.Drawing.Point(383, 356);
            this.endtextlabel.Name = "endtextlabel";
            this.endtextlabel.Size = new System.Drawing.Size(49, 20);
            this.endtextlabel.TabIndex = 481;
            this.endtextlabel.Text = "xxxx";
            // 
            // starttextlabel
            // 
            this.starttextlabel.AutoSize = true;
            this.starttextlabel.Font = new System.Drawing.Font("宋体", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.starttextlabel.Location = new System.Drawing.Point(383, 249);
            this.starttextlabel.Name = "starttextlabel";
            this.starttextlabel.Size = new System.Drawing.Size(49, 20);
            this.starttextlabel.TabIndex = 480;
            this.starttextlabel.Text = "xxxx";
            // 
            // vahsumlabel1
            // 
            this.vahsumlabel1.AutoSize = true;
            this.vahsumlabel1.Location = new System.Drawing.Point(294, 457);
            this.vahsumlabel1.Name = "vahsumlabel1";
            this.vahsumlabel1.Size = new System.Drawing.Size(11, 12);
            this.vahsumlabel1.TabIndex = 479;
            this.vahsumlabel1.Text = "0";
            this.vahsumlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Templabel
            // 
            this.Templabel.AutoSize = true;
            this.Templabel.Location = new System.Drawing.Point(214, 457);
            this.Templabel.Name = "Templabel";
            this.Templabel.Size = new System.Drawing.Size(35, 12);
            this.Templabel.TabIndex = 478;
            this.Templabel.Text = "ΣVAh";
            // 
            // varhsumlabel1
            // 
            this.varhsumlabel1.AutoSize = true;
            this.varhsumlabel1.Location = new System.Drawing.Point(294, 425);
            this.varhsumlabel1.Name = "varhsumlabel1";
            this.varhsumlabel1.Size = new System.Drawing.Size(11, 12);
            this.varhsumlabel1.TabIndex = 475;
            this.varhsumlabel1.Text = "0";
            this.varhsumlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Isumlabel
            // 
            this.Isumlabel.AutoSize = true;
            this.Isumlabel.Location = new System.Drawing.Point(211, 425);
            this.Isumlabel.Name = "Isumlabel";
            this.Isumlabel.Size = new System.Drawing.Size(41, 12);
            this.Isumlabel.TabIndex = 474;
            this.Isumlabel.Text = "ΣVARh";
            // 
            // watthsumlabel1
            // 
            this.watthsumlabel1.AutoSize = true;
            this.watthsumlabel1.Location = new System.Drawing.Point(294, 392);
            this.watthsumlabel1.Name = "watthsumlabel1";
            this.watthsumlabel1.Size = new System.Drawing.Size(11, 12);
            this.watthsumlabel1.TabIndex = 473;
            this.watthsumlabel1.Text = "0";
            this.watthsumlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // watthsumlabel
            // 
            this.watthsumlabel.AutoSize = true;
            this.watthsumlabel.Location = new System.Drawing.Point(209, 392);
            this.watthsumlabel.Name = "watthsumlabel";
            this.watthsumlabel.Size = new System.Drawing.Size(47, 12);
            this.watthsumlabel.TabIndex = 472;
            this.watthsumlabel.Text = "ΣWATTh";
            // 
            // totalslabel1
            // 
            this.totalslabel1.AutoSize = true;
            this.totalslabel1.Location = new System.Drawing.Point(122, 457);
            this.totalslabel1.Name = "totalslabel1";
            this.totalslabel1.Size = new System.Drawing.Size(11, 12);
            this.totalslabel1.TabIndex = 471;
            this.totalslabel1.Text = "0";
            this.totalslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalslabel
            // 
            this.totalslabel.AutoSize = true;
            this.totalslabel.Location = new System.Drawing.Point(28, 457);
            this.totalslabel.Name = "totalslabel";
            this.totalslabel.Size = new System.Drawing.Size(23, 12);
            this.totalslabel.TabIndex = 470;
            this.totalslabel.Text = "ΣS";
            // 
            // totalqlabel1
            // 
            this.totalqlabel1.AutoSize = true;
            this.totalqlabel1.Location = new System.Drawing.Point(122, 425);
            this.totalqlabel1.Name = "totalqlabel1";
            this.totalqlabel1.Size = new System.Drawing.Size(11, 12);
            this.totalqlabel1.TabIndex = 469;
            this.totalqlabel1.Text = "0";
            this.totalqlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalqlabel
            // 
            this.totalqlabel.AutoSize = true;
            this.totalqlabel.Location = new System.Drawing.Point(28, 425);
            this.totalqlabel.Name = "totalqlabel";
            this.totalqlabel.Size = new System.Drawing.Size(23, 12);
            this.totalqlabel.TabIndex = 468;
            this.totalqlabel.Text = "ΣQ";
            // 
            // totalplabel1
            // 
            this.totalplabel1.AutoSize = true;
            this.totalplabel1.Location = new System.Drawing.Point(122, 392);
            this.totalplabel1.Name = "totalplabel1";
            this.totalplabel1.Size = new System.Drawing.Size(11, 12);
            this.totalplabel1.TabIndex = 467;
            this.totalplabel1.Text = "0";
            this.totalplabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalPlabel
            // 
            this.totalPlabel.AutoSize = true;
            this.totalPlabel.Location = new System.Drawing.Point(28, 392);
            this.totalPlabel.Name = "totalPlabel";
            this.totalPlabel.Size = new System.Drawing.Size(23, 12);
            this.totalPlabel.TabIndex = 466;
            this.totalPlabel.Text = "ΣP";
            // 
            // f3label
            // 
            this.f3label.AutoSize = true;
            this.f3label.Location = new System.Drawing.Point(294, 356);
            this.f3label.Name = "f3label";
            this.f3label.Size = new System.Drawing.Size(11, 12);
            this.f3label.TabIndex = 465;
            this.f3label.Text = "0";
            this.f3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f2label
            // 
            this.f2label.AutoSize = true;
            this.f2label.Location = new System.Drawing.Point(208, 356);
            this.f2label.Name = "f2label";
            this.f2label.Size = new System.Drawing.Size(11, 12);
            this.f2label.TabIndex = 464;
            this.f2label.Text = "0";
            this.f2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f1label
            // 
            this.f1label.AutoSize = true;
            this.f1label.Location = new System.Drawing.Point(122, 356);
            this.f1label.Name = "f1label";
            this.f1label.Size = new System.Drawing.Size(11, 12);
            this.f1label.TabIndex = 463;
            this.f1label.Text = "0";
            this.f1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flabel
            // 
            this.flabel.AutoSize = true;
            this.flabel.Location = new System.Drawing.Point(33, 356);
            this.flabel.Name = "flabel";
            this.flabel.Size = new System.Drawing.Size(11, 12);
            this.flabel.TabIndex = 462;
            this.flabel.Text = "f";
            // 
            // cos3label
            // 
            this.cos3label.AutoSize = true;
            this.cos3label.Location = new System.Drawing.Point(294, 320);
            this.cos3label.Name = "cos3label";
            this.cos3label.Size = new System.Drawing.Size(11, 12);
            this.cos3label.TabIndex = 461;
            this.cos3label.Text = "0";
            this.cos3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cos2label
            // 
            this.cos2label.AutoSize = true;
            this.cos2label.Location = new System.Drawing.Point(208, 320);
            this.cos2label.Name = "cos2label";
            this.cos2label.Size = new System.Drawing.Size(11, 12);
            this.cos2label.TabIndex = 460;
            this.cos2label.Text = "0";
            this.cos2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cos1label
            // 
            this.cos1label.AutoSize = true;
            this.cos1label.Location = new System.Drawing.Point(122, 320);
            this.cos1label.Name = "cos1label";
            this.cos1label.Size = new System.Drawing.Size(11, 12);
            this.cos1label.TabIndex = 459;
            this.cos1label.Text = "0";
            this.cos1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // coslabel
            // 
            this.coslabel.AutoSize = true;
            this.coslabel.Location = new System.Drawing.Point(25, 320);
            this.coslabel.Name = "coslabel";
            this.coslabel.Size = new System.Drawing.Size(35, 12);
            this.coslabel.TabIndex = 458;
            this.coslabel.Text = "cosθ";
            // 
            // vah3label
            // 
            this.vah3label.AutoSize = true;
            this.vah3label.Location = new System.Drawing.Point(294, 284);
            this.vah3label.Name = "vah3label";
            this.vah3label.Size = new System.Drawing.Size(11, 12);
            this.vah3label.TabIndex = 457;
            this.vah3label.Text = "0";
            this.vah3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vah2label
            // 
            this.vah2label.AutoSize = true;
            this.vah2label.Location = new System.Drawing.Point(208, 284);
            this.vah2label.Name = "vah2label";
            this.vah2label.Size = new System.Drawing.Size(11, 12);
            this.vah2label.TabIndex = 456;
            this.vah2label.Text = "0";
            this.vah2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vah1label
            // 
            this.vah1label.AutoSize = true;
            this.vah1label.Location = new System.Drawing.Point(122, 284);
            this.vah1label.Name = "vah1label";
            this.vah1label.Size = new System.Drawing.Size(11, 12);
            this.vah1label.TabIndex = 455;
            this.vah1label.Text = "0";
            this.vah1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // vahlabel
            // 
            this.vahlabel.AutoSize = true;
            this.vahlabel.Location = new System.Drawing.Point(29, 284);
            this.vahlabel.Name = "vahlabel";
            this.vahlabel.Size = new System.Drawing.Size(23, 12);
            this.vahlabel.TabIndex = 454;
            this.vahlabel.Text = "VAh";
            // 
            // varh3label
            // 
            this.varh3label.AutoSize = true;
            this.varh3label.Location = new System.Drawing.Point(294, 249);
            this.varh3label.Name = "varh3label";
            this.varh3label.Size = new System.Drawing.Size(11, 12);
            this.varh3label.TabIndex = 453;
            this.varh3label.Text = "0";
            this.varh3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // varh2label
            // 
            this.varh2label.AutoSize = true;
            this.varh2label.Location = new System.Drawing.Point(208, 249);
            this.varh2label.Name = "varh2label";
            this.varh2label.Size = new System.Drawing.Size(11, 12);
            this.varh2label.TabIndex = 452;
            this.varh2label.Text = "0";
            this.varh2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // varh1label
            // 
            this.varh1label.AutoSize = true;
            this.varh1label.Location = new System.Drawing.Point(122, 249);
            this.varh1label.Name = "varh1label";
            this.varh1label.Size = new System.Drawing.Size(11, 12);
            this.varh1label.TabIndex = 451;
            this.varh1label.Text = "0";
            this.varh1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // varhlabel
            // 
            this.varhlabel.AutoSize = true;
            this.varhlabel.Location = new System.Drawing.Point(26, 249);
            this.varhlabel.Name = "varhlabel";
            this.varhlabel.Size = new System.Drawing.Size(29, 12);
            this.varhlabel.TabIndex = 450;
            this.varhlabel.Text = "VARh";
            // 
            // watth3label
            // 
            this.watth3label.AutoSize = true;
            this.watth3label.Location = new System.Drawing.Point(294, 213);
            this.watth3label.Name = "watth3label";
            this.watth3label.Size = new System.Drawing.Size(11, 12);
            this.watth3label.TabIndex = 449;
            this.watth3label.Text = "0";
            this.watth3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // watth2label
            // 
            this.watth2label.AutoSize = true;
            this.watth2label.Location = new System.Drawing.Point(208, 213);
            this.watth2label.Name = "watth2label";
            this.watth2label.Size = new System.Drawing.Size(11, 12);
            this.watth2label.TabIndex = 448;
            this.watth2label.Text = "0";
            this.watth2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // watth1label
            // 
            this.watth1label.AutoSize = true;
            this.watth1label.Location = new System.Drawing.Point(122, 213);
            this.watth1label.Name = "watth1label";
            this.watth1label.Size = new System.Drawing.Size(11, 12);
            this.watth1label.TabIndex = 447;
            this.watth1label.Text = "0";
            this.watth1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // watthlabel
            // 
            this.watthlabel.AutoSize = true;
            this.watthlabel.Location = new System.Drawing.Point(26, 213);
            this.watthlabel.Name = "watthlabel";
            this.watthlabel.Size = new System.Drawing.Size(35, 12);
            this.watthlabel.TabIndex = 446;
            this.watthlabel.Text = "WATTh";
            // 
            // S3label
            // 
            this.S3label.AutoSize = true;
            this.S3label.Location = new System.Drawing.Point(294, 177);
            this.S3label.Name = "S3label";
            this.S3label.Size = new System.Drawing.Size(11, 12);
            this.S3label.TabIndex = 445;
            this.S3label.Text = "0";
            this.S3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S2label
            // 
            this.S2label.AutoSize = true;
            this.S2label.Location = new System.Drawing.Point(208, 177);
            this.S2label.Name = "S2label";
            this.S2label.Size = new System.Drawing.Size(11, 12);
            this.S2label.TabIndex = 444;
            this.S2label.Text = "0";
            this.S2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S1label
            // 
            this.S1label.AutoSize = true;
            this.S1label.Location = new System.Drawing.Point(122, 177);
            this.S1label.Name = "S1label";
            this.S1label.Size = new System.Drawing.Size(11, 12);
            this.S1label.TabIndex = 443;
            this.S1label.Text = "0";
            this.S1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Slabel
            // 
            this.Slabel.AutoSize = true;
            this.Slabel.Location = new System.Drawing.Point(36, 177);
            this.Slabel.Name = "Slabel";
            this.Slabel.Size = new System.Drawing.Size(11, 12);
            this.Slabel.TabIndex = 442;
            this.Slabel.Text = "S";
            // 
            // Q3label
            // 
            this.Q3label.AutoSize = true;
            this.Q3label.Location = new System.Drawing.Point(294, 141);
            this.Q3label.Name = "Q3label";
            this.Q3label.Size = new System.Drawing.Size(11, 12);
            this.Q3label.TabIndex = 441;
            this.Q3label.Text = "0";
            this.Q3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Q2label
            // 
            this.Q2label.AutoSize = true;
            this.Q2label.Location = new System.Drawing.Point(208, 141);
            this.Q2label.Name = "Q2label";
            this.Q2label.Size = new System.Drawing.Size(11, 12);
            this.Q2label.TabIndex = 440;
            this.Q2label.Text = "0";
            this.Q2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Q1label
            // 
            this.Q1label.AutoSize = true;
            this.Q1label.Location = new System.Drawing.Point(122, 141);
            this.Q1label.Name = "Q1label";
            this.Q1label.Size = new System.Drawing.Size(11, 12);
            this.Q1label.TabIndex = 439;
            this.Q1label.Text = "0";
            this.Q1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Qlabel
            // 
            this.Qlabel.AutoSize = true;
            this.Qlabel.Location = new System.Drawing.Point(36, 141);
            this.Qlabel.Name = "Qlabel";
            this.Qlabel.Size = new System.Drawing.Size(11, 12);
            this.Qlabel.TabIndex = 438;
            this.Qlabel.Text = "Q";
            // 
            // P3label
            // 
            this.P3label.AutoSize = true;
            this.P3label.Location = new System.Drawing.Point(294, 106);
            this.P3label.Name = "P3label";
            this.P3label.Size = new System.Drawing.Size(11, 12);
            this.P3label.TabIndex = 437;
            this.P3label.Text = "0";
            this.P3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P2label
            // 
            this.P2label.AutoSize = true;
            this.P2label.Location = new System.Drawing.Point(208, 106);
            this.P2label.Name = "P2label";
            this.P2label.Size = new System.Drawing.Size(11, 12);
            this.P2label.TabIndex = 436;
            this.P2label.Text = "0";
            this.P2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P1label
            // 
            this.P1label.AutoSize = true;
            this.P1label.Location = new System.Drawing.Point(122, 106);
            this.P1label.Name = "P1label";
            this.P1label.Size = new System.Drawing.Size(11, 12);
            this.P1label.TabIndex = 435;
            this.P1label.Text = "0";
            this.P1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Plabel
            // 
            this.Plabel.AutoSize = true;
            this.Plabel.Location = new System.Drawing.Point(36, 106);
            this.Plabel.Name = "Plabel";
            this.Plabel.Size = new System.Drawing.Size(11, 12);
            this.Plabel.TabIndex = 434;
            this.Plabel.Text = "P";
            // 
            // U3label
            // 
            this.U3label.AutoSize = true;
            this.U3label.Location = new System.Drawing.Point(294, 73);
            this.U3label.Name = "U3label";
            this.U3label.Size = new System.Drawing.Size(11, 12);
            this.U3label.TabIndex = 433;
            this.U3label.Text = "0";
            this.U3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2label
            // 
            this.U2label.AutoSize = true;
            this.U2label.Location = new System.Drawing.Point(208, 73);
            this.U2label.Name = "U2label";
            this.U2label.Size = new System.Drawing.Size(11, 12);
            this.U2label.TabIndex = 432;
            this.U2label.Text = "0";
            this.U2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.Location = new System.Drawing.Point(122, 73);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(11, 12);
            this.U1label.TabIndex = 431;
            this.U1label.Text = "0";
            this.U1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ulabel
            // 
            this.Ulabel.AutoSize = true;
            this.Ulabel.Location = new System.Drawing.Point(36, 73);
            this.Ulabel.Name = "Ulabel";
            this.Ulabel.Size = new System.Drawing.Size(11, 12);
            this.Ulabel.TabIndex = 430;
            this.Ulabel.Text = "U";
            // 
            // I3label
            // 
            this.I3label.AutoSize = true;
            this.I3label.Location = new System.Drawing.Point(294, 39);
            this.I3label.Name = "I3label";
            this.I3label.Size = new System.Drawing.Size(11, 12);
            this.I3label.TabIndex = 429;
            this.I3label.Text = "0";
            this.I3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2label
            // 
            this.I2label.AutoSize = true;
            this.I2label.Location = new System.Drawing.Point(208, 39);
            this.I2label.Name = "I2label";
            this.I2label.Size = new System.Drawing.Size(11, 12);
            this.I2label.TabIndex = 428;
            this.I2label.Text = "0";
            this.I2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1label
            // 
            this.I1label.AutoSize = true;
            this.I1label.Location = new System.Drawing.Point(122, 39);
            this.I1label.Name = "I1label";
            this.I1label.Size = new System.Drawing.Size(11, 12);
            this.I1label.TabIndex = 427;
            this.I1label.Text = "0";
            this.I1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ilabel
            // 
            this.Ilabel.AutoSize = true;
            this.Ilabel.Location = new System.Drawing.Point(36, 39);
            this.Ilabel.Name = "Ilabel";
            this.Ilabel.Size = new System.Drawing.Size(11, 12);
            this.Ilabel.TabIndex = 426;
            this.Ilabel.Text = "I";
            // 
            // CPhaselabel
            // 
            this.CPhaselabel.AutoSize = true;
            this.CPhaselabel.Location = new System.Drawing.Point(288, 9);
            this.CPhaselabel.Name = "CPhaselabel";
            this.CPhaselabel.Size = new System.Drawing.Size(23, 12);
            this.CPhaselabel.TabIndex = 425;
            this.CPhaselabel.Text = "III";
            // 
            // BPhaselabel
            // 
            this.BPhaselabel.AutoSize = true;
            this.BPhaselabel.Location = new System.Drawing.Point(205, 9);
            this.BPhaselabel.Name = "BPhaselabel";
            this.BPhaselabel.Size = new System.Drawing.Size(17, 12);
            this.BPhaselabel.TabIndex = 424;
            this.BPhaselabel.Text = "II";
            // 
            // APhaselabel
            // 
            this.APhaselabel.AutoSize = true;
            this.APhaselabel.Location = new System.Drawing.Point(123, 9);
            this.APhaselabel.Name = "APhaselabel";
            this.APhaselabel.Size = new System.Drawing.Size(11, 12);
            this.APhaselabel.TabIndex = 423;
            this.APhaselabel.Text = "I";
            // 
            // TorFlabel
            // 
            this.TorFlabel.AutoSize = true;
            this.TorFlabel.Location = new System.Drawing.Point(29, 9);
            this.TorFlabel.Name = "TorFlabel";
            this.TorFlabel.Size = new System.Drawing.Size(23, 12);
            this.TorFlabel.TabIndex = 484;
            this.TorFlabel.Text = "err";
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
            // _3PDNJSRecBackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(739, 478);
            this.Controls.Add(this.TorFlabel);
            this.Controls.Add(this.endtimelabel);
            this.Controls.Add(this.starttimelabel);
            this.Controls.Add(this.endtextlabel);
            this.Controls.Add(this.starttextlabel);
            this.Controls.Add(this.vahsumlabel1);
            this.Controls.Add(this.Templabel);
            this.Controls.Add(this.varhsumlabel1);
            this.Controls.Add(this.Isumlabel);
            this.Controls.Add(this.watthsumlabel1);
            this.Controls.Add(this.watthsumlabel);
            this.Controls.Add(this.totalslabel1);
            this.Controls.Add(this.totalslabel);
            this.Controls.Add(this.totalqlabel1);
            this.Controls.Add(this.totalqlabel);
            this.Controls.Add(this.totalplabel1);
            this.Controls.Add(this.totalPlabel);
            this.Controls.Add(this.f3label);
            this.Controls.Add(this.f2label);
            this.Controls.Add(this.f1label);
            this.Controls.Add(this.flabel);
            this.Controls.Add(this.cos3label);
            this.Controls.Add(this.cos2label);
            this.Controls.Add(this.cos1label);
            this.Controls.Add(this.coslabel);
            this.Controls.Add(this.vah3label);
            this.Controls.Add(this.vah2label);
            this.Controls.Add(this.vah1label);
            this.Controls.Add(this.vahlabel);
            this.Controls.Add(this.varh3label);
            this.Controls.Add(this.varh2label);
            this.Controls.Add(this.varh1label);
            this.Controls.Add(this.varhlabel);
            this.Controls.Add(this.watth3label);
            this.Controls.Add(this.watth2label);
            this.Controls.Add(this.watth1label);
            this.Controls.Add(this.watthlabel);
            this.Controls.Add(this.S3label);
            this.Controls.Add(this.S2label);
            this.Controls.Add(this.S1label);
            this.Controls.Add(this.Slabel);
            this.Controls.Add(this.Q3label);
            this.Controls.Add(this.Q2label);
            this.Controls.Add(this.Q1label);
            this.Controls.Add(this.Qlabel);
            this.Controls.Add(this.P3label);
            this.Controls.Add(this.P2label);
            this.Controls.Add(this.P1label);
            this.Controls.Add(this.Plabel);
            this.Controls.Add(this.U3label);
            this.Controls.Add(this.U2label);
            this.Controls.Add(this.U1label);
            this.Controls.Add(this.Ulabel);
            this.Controls.Add(this.I3label);
            this.Controls.Add(this.I2label);
            this.Controls.Add(this.I1label);
            this.Controls.Add(this.Ilabel);
            this.Controls.Add(this.CPhaselabel);
            this.Controls.Add(this.BPhaselabel);
            this.Controls.Add(this.APhaselabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "_3PDNJSRecBackForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3PDNJSRecBackForm_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label endtimelabel;
        private System.Windows.Forms.Label starttimelabel;
        private System.Windows.Forms.Label endtextlabel;
        private System.Windows.Forms.Label starttextlabel;
        private System.Windows.Forms.Label vahsumlabel1;
        private System.Windows.Forms.Label Templabel;
        private System.Windows.Forms.Label varhsumlabel1;
        private System.Windows.Forms.Label Isumlabel;
        private System.Windows.Forms.Label watthsumlabel1;
        private System.Windows.Forms.Label watthsumlabel;
        private System.Windows.Forms.Label totalslabel1;
        private System.Windows.Forms.Label totalslabel;
        private System.Windows.Forms.Label totalqlabel1;
        private System.Windows.Forms.Label totalqlabel;
        private System.Windows.Forms.Label totalplabel1;
        private System.Windows.Forms.Label totalPlabel;
        private System.Windows.Forms.Label f3label;
        private System.Windows.Forms.Label f2label;
        private System.Windows.Forms.Label f1label;
        private System.Windows.Forms.Label flabel;
        private System.Windows.Forms.Label cos3label;
        private System.Windows.Forms.Label cos2label;
        private System.Windows.Forms.Label cos1label;
        private System.Windows.Forms.Label coslabel;
        private System.Windows.Forms.Label vah3label;
        private System.Windows.Forms.Label vah2label;
        private System.Windows.Forms.Label vah1label;
        private System.Windows.Forms.Label vahlabel;
        private System.Windows.Forms.Label varh3label;
        private System.Windows.Forms.Label varh2label;
        private System.Windows.Forms.Label varh1label;
        private System.Windows.Forms.Label varhlabel;
        private System.Windows.Forms.Label watth3label;
        private System.Windows.Forms.Label watth2label;
        private System.Windows.Forms.Label watth1label;
        private System.Windows.Forms.Label watthlabel;
        private System.Windows.Forms.Label S3label;
        private System.Windows.Forms.Label S2label;
        private System.Windows.Forms.Label S1label;
        private System.Windows.Forms.Label Slabel;
        private System.Windows.Forms.Label Q3label;
        private System.Windows.Forms.Label Q2label;
        private System.Windows.Forms.Label Q1label;
        private System.Windows.Forms.Label Qlabel;
        private System.Windows.Forms.Label P3label;
        private System.Windows.Forms.Label P2label;
        private System.Windows.Forms.Label P1label;
        private System.Windows.Forms.Label Plabel;
        private System.Windows.Forms.Label U3label;
        private System.Windows.Forms.Label U2label;
        private System.Windows.Forms.Label U1label;
        private System.Windows.Forms.Label Ulabel;
        private System.Windows.Forms.Label I3label;
        private System.Windows.Forms.Label I2label;
        private System.Windows.Forms.Label I1label;
        private System.Windows.Forms.Label Ilabel;
        private System.Windows.Forms.Label CPhaselabel;
        private System.Windows.Forms.Label BPhaselabel;
        private System.Windows.Forms.Label APhaselabel;
        private System.Windows.Forms.Label TorFlabel;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
    }
}
