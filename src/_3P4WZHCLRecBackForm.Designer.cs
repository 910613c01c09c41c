namespace DALMETRA
{
    partial class _3P4WZHCLRecBackForm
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
            this._9and12clocklabel = new System.Windows.Forms.Label();
            this._6and9clocklabel = new System.Windows.Forms.Label();
            this._3and6clocklabel = new System.Windows.Forms.Label();
            this._12and3clocklabel = new System.Windows.Forms.Label();
            this._9clocklabel = new System.Windows.Forms.Label();
            this._3clocklabel = new System.Windows.Forms.Label();
            this._6clocklabel = new System.Windows.Forms.Label();
            this._12clocklabel = new System.Windows.Forms.Label();
            this.VectorpictureBox = new System.Windows.Forms.PictureBox();
            this.Templabel1 = new System.Windows.Forms.Label();
            this.Templabel = new System.Windows.Forms.Label();
            this.Isumlabel1 = new System.Windows.Forms.Label();
            this.Isumlabel = new System.Windows.Forms.Label();
            this.I4label1 = new System.Windows.Forms.Label();
            this.I4label = new System.Windows.Forms.Label();
            this.SEQlabel = new System.Windows.Forms.Label();
            this.totalslabel1 = new System.Windows.Forms.Label();
            this.totalslabel = new System.Windows.Forms.Label();
            this.totalqlabel1 = new System.Windows.Forms.Label();
            this.totalqlabel = new System.Windows.Forms.Label();
            this.totalplabel1 = new System.Windows.Forms.Label();
            this.totalPlabel = new System.Windows.Forms.Label();
            this.thdi3label = new System.Windows.Forms.Label();
            this.thdi2label = new System.Windows.Forms.Label();
            this.thdi1label = new System.Windows.Forms.Label();
            this.thdilabel = new System.Windows.Forms.Label();
            this.thdv3label = new System.Windows.Forms.Label();
            this.thdv2label = new System.Windows.Forms.Label();
            this.thdv1label = new System.Windows.Forms.Label();
            this.thdvlabel = new System.Windows.Forms.Label();
            this.f3label = new System.Windows.Forms.Label();
            this.f2label = new System.Windows.Forms.Label();
            this.f1label = new System.Windows.Forms.Label();
            this.flabel = new System.Windows.Forms.Label();
            this.UI3label = new System.Windows.Forms.Label();
            this.UI2label = new System.Windows.Forms.Label();
            this.UI1label = new System.Windows.Forms.Label();
            this.UIlabel = new System.Windows.Forms.Label();
            this.cos3label = new System.Windows.Forms.Label();
            this.cos2label = new System.Windows.Forms.Label();
            this.cos1label = new System.Windows.Forms.Label();
            this.coslabel = new System.Windows.Forms.Label();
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
            this.Rectextlabel = new System.Windows.Forms.Label();
            this.TorFlabel = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.forwardbutton = new System.Windows.Forms.Button();
            this.backwardbutton = new System.Windows.Forms.Button();
            this.I3colorlabel = new System.Windows.Forms.Label();
            this.U3colorlabel = new System.Windows.Forms.Label();
            this.I2colorlabel = new System.Windows.Forms.Label();
            this.U2colorlabel = new System.Windows.Forms.Label();
            this.I1colorlabel = new System.Windows.Forms.Label();
            this.U1colorlabel = new System.Windows.Forms.Label();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.VectorpictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // _9and12clocklabel
            // 
            this._9and12clocklabel.AutoSize = true;
            this._9and12clocklabel.Location = new System.Drawing.Point(361, 91);
            this._9and12clocklabel.Name = "_9and12clocklabel";
            this._9and12clocklabel.Size = new System.Drawing.Size(0, 12);
            this._9and12clocklabel.TabIndex = 307;
            this._9and12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6and9clocklabel
            // 
            this._6and9clocklabel.AutoSize = true;
            this._6and9clocklabel.Location = new System.Drawing.Point(361, 359);
            this._6and9clocklabel.Name = "_6and9clocklabel";
            this._6and9clocklabel.Size = new System.Drawing.Size(0, 12);
            this._6and9clocklabel.TabIndex = 306;
            this._6and9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3and6clocklabel
            // 
            this._3and6clocklabel.AutoSize = true;
            this._3and6clocklabel.Location = new System.Drawing.Point(658, 359);
            this._3and6clocklabel.Name = "_3and6clocklabel";
            this._3and6clocklabel.Size = new System.Drawing.Size(0, 12);
            this._3and6clocklabel.TabIndex = 305;
            this._3and6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12and3clocklabel
            // 
            this._12and3clocklabel.AutoSize = true;
            this._12and3clocklabel.Location = new System.Drawing.Point(658, 91);
            this._12and3clocklabel.Name = "_12and3clocklabel";
            this._12and3clocklabel.Size = new System.Drawing.Size(0, 12);
            this._12and3clocklabel.TabIndex = 304;
            this._12and3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _9clocklabel
            // 
            this._9clocklabel.AutoSize = true;
            this._9clocklabel.Location = new System.Drawing.Point(361, 225);
            this._9clocklabel.Name = "_9clocklabel";
            this._9clocklabel.Size = new System.Drawing.Size(0, 12);
            this._9clocklabel.TabIndex = 303;
            this._9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3clocklabel
            // 
            this._3clocklabel.AutoSize = true;
            this._3clocklabel.Location = new System.Drawing.Point(658, 225);
            this._3clocklabel.Name = "_3clocklabel";
            this._3clocklabel.Size = new System.Drawing.Size(0, 12);
            this._3clocklabel.TabIndex = 302;
            this._3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6clocklabel
            // 
            this._6clocklabel.AutoSize = true;
            this._6clocklabel.Location = new System.Drawing.Point(515, 359);
            this._6clocklabel.Name = "_6clocklabel";
            this._6clocklabel.Size = new System.Drawing.Size(0, 12);
            this._6clocklabel.TabIndex = 301;
            this._6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12clocklabel
            // 
            this._12clocklabel.AutoSize = true;
            this._12clocklabel.Location = new System.Drawing.Point(515, 91);
            this._12clocklabel.Name = "_12clocklabel";
            this._12clocklabel.Size = new System.Drawing.Size(0, 12);
            this._12clocklabel.TabIndex = 300;
            this._12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VectorpictureBox
            // 
            this.VectorpictureBox.Location = new System.Drawing.Point(402, 106);
            this.VectorpictureBox.Name = "VectorpictureBox";
            this.VectorpictureBox.Size = new System.Drawing.Size(250, 250);
            this.VectorpictureBox.TabIndex = 299;
            this.VectorpictureBox.TabStop = false;
            // 
            // Templabel1
            // 
            this.Templabel1.AutoSize = true;
            this.Templabel1.Location = new System.Drawing.Point(294, 457);
            this.Templabel1.Name = "Templabel1";
            this.Templabel1.Size = new System.Drawing.Size(11, 12);
            this.Templabel1.TabIndex = 298;
            this.Templabel1.Text = "0";
            this.Templabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Templabel
            // 
            this.Templabel.AutoSize = true;
            this.Templabel.Location = new System.Drawing.Point(212, 457);
            this.Templabel.Name = "Templabel";
            this.Templabel.Size = new System.Drawing.Size(29, 12);
            this.Templabel.TabIndex = 297;
            this.Templabel.Text = "Temp";
            // 
            // Isumlabel1
            // 
            this.Isumlabel1.AutoSize = true;
            this.Isumlabel1.Location = new System.Drawing.Point(294, 425);
            this.Isumlabel1.Name = "Isumlabel1";
            this.Isumlabel1.Size = new System.Drawing.Size(11, 12);
            this.Isumlabel1.TabIndex = 294;
            this.Isumlabel1.Text = "0";
            this.Isumlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Isumlabel
            // 
            this.Isumlabel.AutoSize = true;
            this.Isumlabel.Location = new System.Drawing.Point(212, 425);
            this.Isumlabel.Name = "Isumlabel";
            this.Isumlabel.Size = new System.Drawing.Size(29, 12);
            this.Isumlabel.TabIndex = 293;
            this.Isumlabel.Text = "Isum";
            // 
            // I4label1
            // 
            this.I4label1.AutoSize = true;
            this.I4label1.Location = new System.Drawing.Point(294, 392);
            this.I4label1.Name = "I4label1";
            this.I4label1.Size = new System.Drawing.Size(11, 12);
            this.I4label1.TabIndex = 292;
            this.I4label1.Text = "0";
            this.I4label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I4label
            // 
            this.I4label.AutoSize = true;
            this.I4label.Location = new System.Drawing.Point(212, 392);
            this.I4label.Name = "I4label";
            this.I4label.Size = new System.Drawing.Size(29, 12);
            this.I4label.TabIndex = 291;
            this.I4label.Text = "I IV";
            // 
            // SEQlabel
            // 
            this.SEQlabel.AutoSize = true;
            this.SEQlabel.Location = new System.Drawing.Point(375, 39);
            this.SEQlabel.Name = "SEQlabel";
            this.SEQlabel.Size = new System.Drawing.Size(0, 12);
            this.SEQlabel.TabIndex = 286;
            this.SEQlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalslabel1
            // 
            this.totalslabel1.AutoSize = true;
            this.totalslabel1.Location = new System.Drawing.Point(122, 457);
            this.totalslabel1.Name = "totalslabel1";
            this.totalslabel1.Size = new System.Drawing.Size(11, 12);
            this.totalslabel1.TabIndex = 285;
            this.totalslabel1.Text = "0";
            this.totalslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalslabel
            // 
            this.totalslabel.AutoSize = true;
            this.totalslabel.Location = new System.Drawing.Point(28, 457);
            this.totalslabel.Name = "totalslabel";
            this.totalslabel.Size = new System.Drawing.Size(23, 12);
            this.totalslabel.TabIndex = 284;
            this.totalslabel.Text = "ΣS";
            // 
            // totalqlabel1
            // 
            this.totalqlabel1.AutoSize = true;
            this.totalqlabel1.Location = new System.Drawing.Point(122, 425);
            this.totalqlabel1.Name = "totalqlabel1";
            this.totalqlabel1.Size = new System.Drawing.Size(11, 12);
            this.totalqlabel1.TabIndex = 283;
            this.totalqlabel1.Text = "0";
            this.totalqlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalqlabel
            // 
            this.totalqlabel.AutoSize = true;
            this.totalqlabel.Location = new System.Drawing.Point(28, 425);
            this.totalqlabel.Name = "totalqlabel";
            this.totalqlabel.Size = new System.Drawing.Size(23, 12);
            this.totalqlabel.TabIndex = 282;
            this.totalqlabel.Text = "ΣQ";
            // 
            // totalplabel1
            // 
            this.totalplabel1.AutoSize = true;
            this.totalplabel1.Location = new System.Drawing.Point(122, 392);
            this.totalplabel1.Name = "totalplabel1";
            this.totalplabel1.Size = new System.Drawing.Size(11, 12);
            this.totalplabel1.TabIndex = 281;
            this.totalplabel1.Text = "0";
            this.totalplabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalPlabel
            // 
            this.totalPlabel.AutoSize = true;
            this.totalPlabel.Location = new System.Drawing.Point(28, 392);
            this.totalPlabel.Name = "totalPlabel";
            this.totalPlabel.Size = new System.Drawing.Size(23, 12);
            this.totalPlabel.TabIndex = 280;
            this.totalPlabel.Text = "ΣP";
            // 
            // thdi3label
            // 
            this.thdi3label.AutoSize = true;
            this.thdi3label.Location = new System.Drawing.Point(294, 356);
            this.thdi3label.Name = "thdi3label";
            this.thdi3label.Size = new System.Drawing.Size(11, 12);
            this.thdi3label.TabIndex = 279;
            this.thdi3label.Text = "0";
            this.thdi3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdi2label
            // 
            this.thdi2label.AutoSize = true;
            this.thdi2label.Location = new System.Drawing.Point(208, 356);
            this.thdi2label.Name = "thdi2label";
            this.thdi2label.Size = new System.Drawing.Size(11, 12);
            this.thdi2label.TabIndex = 278;
            this.thdi2label.Text = "0";
            this.thdi2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdi1label
            // 
            this.thdi1label.AutoSize = true;
            this.thdi1label.Location = new System.Drawing.Point(122, 356);
            this.thdi1label.Name = "thdi1label";
            this.thdi1label.Size = new System.Drawing.Size(11, 12);
            this.thdi1label.TabIndex = 277;
            this.thdi1label.Text = "0";
            this.thdi1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdilabel
            // 
            this.thdilabel.AutoSize = true;
            this.thdilabel.Location = new System.Drawing.Point(28, 356);
            this.thdilabel.Name = "thdilabel";
            this.thdilabel.Size = new System.Drawing.Size(29, 12);
            this.thdilabel.TabIndex = 276;
            this.thdilabel.Text = "THDi";
            // 
            // thdv3label
            // 
            this.thdv3label.AutoSize = true;
            this.thdv3label.Location = new System.Drawing.Point(294, 320);
            this.thdv3label.Name = "thdv3label";
            this.thdv3label.Size = new System.Drawing.Size(11, 12);
            this.thdv3label.TabIndex = 275;
            this.thdv3label.Text = "0";
            this.thdv3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdv2label
            // 
            this.thdv2label.AutoSize = true;
            this.thdv2label.Location = new System.Drawing.Point(208, 320);
            this.thdv2label.Name = "thdv2label";
            this.thdv2label.Size = new System.Drawing.Size(11, 12);
            this.thdv2label.TabIndex = 274;
            this.thdv2label.Text = "0";
            this.thdv2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdv1label
            // 
            this.thdv1label.AutoSize = true;
            this.thdv1label.Location = new System.Drawing.Point(122, 320);
            this.thdv1label.Name = "thdv1label";
            this.thdv1label.Size = new System.Drawing.Size(11, 12);
            this.thdv1label.TabIndex = 273;
            this.thdv1label.Text = "0";
            this.thdv1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdvlabel
            // 
            this.thdvlabel.AutoSize = true;
            this.thdvlabel.Location = new System.Drawing.Point(28, 320);
            this.thdvlabel.Name = "thdvlabel";
            this.thdvlabel.Size = new System.Drawing.Size(29, 12);
            this.thdvlabel.TabIndex = 272;
            this.thdvlabel.Text = "THDv";
            // 
            // f3label
            // 
            this.f3label.AutoSize = true;
            this.f3label.Location = new System.Drawing.Point(294, 284);
            this.f3label.Name = "f3label";
            this.f3label.Size = new System.Drawing.Size(11, 12);
            this.f3label.TabIndex = 271;
            this.f3label.Text = "0";
            this.f3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f2label
            // 
            this.f2label.AutoSize = true;
            this.f2label.Location = new System.Drawing.Point(208, 284);
            this.f2label.Name = "f2label";
            this.f2label.Size = new System.Drawing.Size(11, 12);
            this.f2label.TabIndex = 270;
            this.f2label.Text = "0";
            this.f2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f1label
            // 
            this.f1label.AutoSize = true;
            this.f1label.Location = new System.Drawing.Point(122, 284);
            this.f1label.Name = "f1label";
            this.f1label.Size = new System.Drawing.Size(11, 12);
            this.f1label.TabIndex = 269;
            this.f1label.Text = "0";
            this.f1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flabel
            // 
            this.flabel.AutoSize = true;
            this.flabel.Location = new System.Drawing.Point(17, 284);
            this.flabel.Name = "flabel";
            this.flabel.Size = new System.Drawing.Size(53, 12);
            this.flabel.TabIndex = 268;
            this.flabel.Text = "freqency";
            // 
            // UI3label
            // 
            this.UI3label.AutoSize = true;
            this.UI3label.Location = new System.Drawing.Point(294, 249);
            this.UI3label.Name = "UI3label";
            this.UI3label.Size = new System.Drawing.Size(11, 12);
            this.UI3label.TabIndex = 267;
            this.UI3label.Text = "0";
            this.UI3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI2label
            // 
            this.UI2label.AutoSize = true;
            this.UI2label.Location = new System.Drawing.Point(208, 249);
            this.UI2label.Name = "UI2label";
            this.UI2label.Size = new System.Drawing.Size(11, 12);
            this.UI2label.TabIndex = 266;
            this.UI2label.Text = "0";
            this.UI2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UI1label
            // 
            this.UI1label.AutoSize = true;
            this.UI1label.Location = new System.Drawing.Point(122, 249);
            this.UI1label.Name = "UI1label";
            this.UI1label.Size = new System.Drawing.Size(11, 12);
            this.UI1label.TabIndex = 265;
            this.UI1label.Text = "0";
            this.UI1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // UIlabel
            // 
            this.UIlabel.AutoSize = true;
            this.UIlabel.Location = new System.Drawing.Point(26, 249);
            this.UIlabel.Name = "UIlabel";
            this.UIlabel.Size = new System.Drawing.Size(29, 12);
            this.UIlabel.TabIndex = 264;
            this.UIlabel.Text = "θUI";
            // 
            // cos3label
            // 
            this.cos3label.AutoSize = true;
            this.cos3label.Location = new System.Drawing.Point(294, 213);
            this.cos3label.Name = "cos3label";
            this.cos3label.Size = new System.Drawing.Size(11, 12);
            this.cos3label.TabIndex = 263;
            this.cos3label.Text = "0";
            this.cos3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cos2label
            // 
            this.cos2label.AutoSize = true;
            this.cos2label.Location = new System.Drawing.Point(208, 213);
            this.cos2label.Name = "cos2label";
            this.cos2label.Size = new System.Drawing.Size(11, 12);
            this.cos2label.TabIndex = 262;
            this.cos2label.Text = "0";
            this.cos2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cos1label
            // 
            this.cos1label.AutoSize = true;
            this.cos1label.Location = new System.Drawing.Point(122, 213);
            this.cos1label.Name = "cos1label";
            this.cos1label.Size = new System.Drawing.Size(11, 12);
            this.cos1label.TabIndex = 261;
            this.cos1label.Text = "0";
            this.cos1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // coslabel
            // 
            this.coslabel.AutoSize = true;
            this.coslabel.Location = new System.Drawing.Point(26, 213);
            this.coslabel.Name = "coslabel";
            this.coslabel.Size = new System.Drawing.Size(35, 12);
            this.coslabel.TabIndex = 260;
            this.coslabel.Text = "cosθ";
            // 
            // S3label
            // 
            this.S3label.AutoSize = true;
            this.S3label.Location = new System.Drawing.Point(294, 177);
            this.S3label.Name = "S3label";
            this.S3label.Size = new System.Drawing.Size(11, 12);
            this.S3label.TabIndex = 259;
            this.S3label.Text = "0";
            this.S3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S2label
            // 
            this.S2label.AutoSize = true;
            this.S2label.Location = new System.Drawing.Point(208, 177);
            this.S2label.Name = "S2label";
            this.S2label.Size = new System.Drawing.Size(11, 12);
            this.S2label.TabIndex = 258;
            this.S2label.Text = "0";
            this.S2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // S1label
            // 
            this.S1label.AutoSize = true;
            this.S1label.Location = new System.Drawing.Point(122, 177);
            this.S1label.Name = "S1label";
            this.S1label.Size = new System.Drawing.Size(11, 12);
            this.S1label.TabIndex = 257;
            this.S1label.Text = "0";
            this.S1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Slabel
            // 
            this.Slabel.AutoSize = true;
            this.Slabel.Location = new System.Drawing.Point(36, 177);
            this.Slabel.Name = "Slabel";
            this.Slabel.Size = new System.Drawing.Size(11, 12);
            this.Slabel.TabIndex = 256;
            this.Slabel.Text = "S";
            // 
            // Q3label
            // 
            this.Q3label.AutoSize = true;
            this.Q3label.Location = new System.Drawing.Point(294, 141);
            this.Q3label.Name = "Q3label";
            this.Q3label.Size = new System.Drawing.Size(11, 12);
            this.Q3label.TabIndex = 255;
            this.Q3label.Text = "0";
            this.Q3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Q2label
            // 
            this.Q2label.AutoSize = true;
            this.Q2label.Location = new System.Drawing.Point(208, 141);
            this.Q2label.Name = "Q2label";
            this.Q2label.Size = new System.Drawing.Size(11, 12);
            this.Q2label.TabIndex = 254;
            this.Q2label.Text = "0";
            this.Q2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Q1label
            // 
            this.Q1label.AutoSize = true;
            this.Q1label.Location = new System.Drawing.Point(122, 141);
            this.Q1label.Name = "Q1label";
            this.Q1label.Size = new System.Drawing.Size(11, 12);
            this.Q1label.TabIndex = 253;
            this.Q1label.Text = "0";
            this.Q1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Qlabel
            // 
            this.Qlabel.AutoSize = true;
            this.Qlabel.Location = new System.Drawing.Point(36, 141);
            this.Qlabel.Name = "Qlabel";
            this.Qlabel.Size = new System.Drawing.Size(11, 12);
            this.Qlabel.TabIndex = 252;
            this.Qlabel.Text = "Q";
            // 
            // P3label
            // 
            this.P3label.AutoSize = true;
            this.P3label.Location = new System.Drawing.Point(294, 106);
            this.P3label.Name = "P3label";
            this.P3label.Size = new System.Drawing.Size(11, 12);
            this.P3label.TabIndex = 251;
            this.P3label.Text = "0";
            this.P3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P2label
            // 
            this.P2label.AutoSize = true;
            this.P2label.Location = new System.Drawing.Point(208, 106);
            this.P2label.Name = "P2label";
            this.P2label.Size = new System.Drawing.Size(11, 12);
            this.P2label.TabIndex = 250;
            this.P2label.Text = "0";
            this.P2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // P1label
            // 
            this.P1label.AutoSize = true;
            this.P1label.Location = new System.Drawing.Point(122, 106);
            this.P1label.Name = "P1label";
            this.P1label.Size = new System.Drawing.Size(11, 12);
            this.P1label.TabIndex = 249;
            this.P1label.Text = "0";
            this.P1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Plabel
            // 
            this.Plabel.AutoSize = true;
            this.Plabel.Location = new System.Drawing.Point(36, 106);
            this.Plabel.Name = "Plabel";
            this.Plabel.Size = new System.Drawing.Size(11, 12);
            this.Plabel.TabIndex = 248;
            this.Plabel.Text = "P";
            // 
            // U3label
            // 
            this.U3label.AutoSize = true;
            this.U3label.Location = new System.Drawing.Point(294, 73);
            this.U3label.Name = "U3label";
            this.U3label.Size = new System.Drawing.Size(11, 12);
            this.U3label.TabIndex = 247;
            this.U3label.Text = "0";
            this.U3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2label
            // 
            this.U2label.AutoSize = true;
            this.U2label.Location = new System.Drawing.Point(208, 73);
            this.U2label.Name = "U2label";
            this.U2label.Size = new System.Drawing.Size(11, 12);
            this.U2label.TabIndex = 246;
            this.U2label.Text = "0";
            this.U2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.Location = new System.Drawing.Point(122, 73);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(11, 12);
            this.U1label.TabIndex = 245;
            this.U1label.Text = "0";
            this.U1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ulabel
            // 
            this.Ulabel.AutoSize = true;
            this.Ulabel.Location = new System.Drawing.Point(36, 73);
            this.Ulabel.Name = "Ulabel";
            this.Ulabel.Size = new System.Drawing.Size(11, 12);
            this.Ulabel.TabIndex = 244;
            this.Ulabel.Text = "U";
            // 
            // I3label
            // 
            this.I3label.AutoSize = true;
            this.I3label.Location = new System.Drawing.Point(294, 39);
            this.I3label.Name = "I3label";
            this.I3label.Size = new System.Drawing.Size(11, 12);
            this.I3label.TabIndex = 243;
            this.I3label.Text = "0";
            this.I3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2label
            // 
            this.I2label.AutoSize = true;
            this.I2label.Location = new System.Drawing.Point(208, 39);
            this.I2label.Name = "I2label";
            this.I2label.Size = new System.Drawing.Size(11, 12);
            this.I2label.TabIndex = 242;
            this.I2label.Text = "0";
            this.I2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1label
            // 
            this.I1label.AutoSize = true;
            this.I1label.Location = new System.Drawing.Point(122, 39);
            this.I1label.Name = "I1label";
            this.I1label.Size = new System.Drawing.Size(11, 12);
            this.I1label.TabIndex = 241;
            this.I1label.Text = "0";
            this.I1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ilabel
            // 
            this.Ilabel.AutoSize = true;
            this.Ilabel.Location = new System.Drawing.Point(36, 39);
            this.Ilabel.Name = "Ilabel";
            this.Ilabel.Size = new System.Drawing.Size(11, 12);
            this.Ilabel.TabIndex = 240;
            this.Ilabel.Text = "I";
            // 
            // CPhaselabel
            // 
            this.CPhaselabel.AutoSize = true;
            this.CPhaselabel.Location = new System.Drawing.Point(288, 9);
            this.CPhaselabel.Name = "CPhaselabel";
            this.CPhaselabel.Size = new System.Drawing.Size(23, 12);
            this.CPhaselabel.TabIndex = 239;
            this.CPhaselabel.Text = "III";
            // 
            // BPhaselabel
            // 
            this.BPhaselabel.AutoSize = true;
            this.BPhaselabel.Location = new System.Drawing.Point(205, 9);
            this.BPhaselabel.Name = "BPhaselabel";
            this.BPhaselabel.Size = new System.Drawing.Size(17, 12);
            this.BPhaselabel.TabIndex = 238;
            this.BPhaselabel.Text = "II";
            // 
            // APhaselabel
            // 
            this.APhaselabel.AutoSize = true;
            this.APhaselabel.Location = new System.Drawing.Point(122, 9);
            this.APhaselabel.Name = "APhaselabel";
            this.APhaselabel.Size = new System.Drawing.Size(11, 12);
            this.APhaselabel.TabIndex = 237;
            this.APhaselabel.Text = "I";
            // 
            // Rectextlabel
            // 
            this.Rectextlabel.AutoSize = true;
            this.Rectextlabel.Location = new System.Drawing.Point(493, 25);
            this.Rectextlabel.Name = "Rectextlabel";
            this.Rectextlabel.Size = new System.Drawing.Size(11, 12);
            this.Rectextlabel.TabIndex = 317;
            this.Rectextlabel.Text = "@";
            // 
            // TorFlabel
            // 
            this.TorFlabel.AutoSize = true;
            this.TorFlabel.Location = new System.Drawing.Point(30, 9);
            this.TorFlabel.Name = "TorFlabel";
            this.TorFlabel.Size = new System.Drawing.Size(23, 12);
            this.TorFlabel.TabIndex = 318;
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
            // forwardbutton
            // 
            this.forwardbutton.BackColor = System.Drawing.Color.White;
            this.forwardbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.forwardbutton.FlatAppearance.BorderSize = 2;
            this.forwardbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.forwardbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.forwardbutton.ForeColor = System.Drawing.Color.Black;
            this.forwardbutton.Location = new System.Drawing.Point(402, 432);
            this.forwardbutton.Name = "forwardbutton";
            this.forwardbutton.Size = new System.Drawing.Size(122, 26);
            this.forwardbutton.TabIndex = 399;
            this.forwardbutton.UseVisualStyleBackColor = false;
            this.forwardbutton.Click += new System.EventHandler(this.forwardbutton_Click);
            // 
            // backwardbutton
            // 
            this.backwardbutton.BackColor = System.Drawing.Color.White;
            this.backwardbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.backwardbutton.FlatAppearance.BorderSize = 2;
            this.backwardbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.backwardbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backwardbutton.ForeColor = System.Drawing.Color.Black;
            this.backwardbutton.Location = new System.Drawing.Point(530, 432);
            this.backwardbutton.Name = "backwardbutton";
            this.backwardbutton.Size = new System.Drawing.Size(122, 26);
            this.backwardbutton.TabIndex = 400;
            this.backwardbutton.UseVisualStyleBackColor = false;
            this.backwardbutton.Click += new System.EventHandler(this.backwardbutton_Click);
            // 
            // I3colorlabel
            // 
            this.I3colorlabel.AutoSize = true;
            this.I3colorlabel.BackColor = System.Drawing.Color.Black;
            this.I3colorlabel.ForeColor = System.Drawing.Color.Magenta;
            this.I3colorlabel.Location = new System.Drawing.Point(596, 63);
            this.I3colorlabel.Name = "I3colorlabel";
            this.I3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I3colorlabel.TabIndex = 406;
            this.I3colorlabel.Text = "IⅢ";
            this.I3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U3colorlabel
            // 
            this.U3colorlabel.AutoSize = true;
            this.U3colorlabel.BackColor = System.Drawing.Color.Black;
            this.U3colorlabel.ForeColor = System.Drawing.Color.Red;
            this.U3colorlabel.Location = new System.Drawing.Point(567, 63);
            this.U3colorlabel.Name = "U3colorlabel";
            this.U3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U3colorlabel.TabIndex = 405;
            this.U3colorlabel.Text = "UⅢ";
            this.U3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2colorlabel
            // 
            this.I2colorlabel.AutoSize = true;
            this.I2colorlabel.BackColor = System.Drawing.Color.Black;
            this.I2colorlabel.ForeColor = System.Drawing.Color.Lime;
            this.I2colorlabel.Location = new System.Drawing.Point(538, 63);
            this.I2colorlabel.Name = "I2colorlabel";
            this.I2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I2colorlabel.TabIndex = 404;
            this.I2colorlabel.Text = "IⅡ";
            this.I2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2colorlabel
            // 
            this.U2colorlabel.AutoSize = true;
            this.U2colorlabel.BackColor = System.Drawing.Color.Black;
            this.U2colorlabel.ForeColor = System.Drawing.Color.Green;
            this.U2colorlabel.Location = new System.Drawing.Point(509, 63);
            this.U2colorlabel.Name = "U2colorlabel";
            this.U2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U2colorlabel.TabIndex = 403;
            this.U2colorlabel.Text = "UⅡ";
            this.U2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1colorlabel
            // 
            this.I1colorlabel.AutoSize = true;
            this.I1colorlabel.BackColor = System.Drawing.Color.Black;
            this.I1colorlabel.ForeColor = System.Drawing.Color.Yellow;
            this.I1colorlabel.Location = new System.Drawing.Point(480, 63);
            this.I1colorlabel.Name = "I1colorlabel";
            this.I1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I1colorlabel.TabIndex = 402;
            this.I1colorlabel.Text = "IⅠ";
            this.I1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1colorlabel
            // 
            this.U1colorlabel.AutoSize = true;
            this.U1colorlabel.BackColor = System.Drawing.Color.Black;
            this.U1colorlabel.ForeColor = System.Drawing.Color.FromArgb(255, 128, 0);
            this.U1colorlabel.Location = new System.Drawing.Point(451, 63);
            this.U1colorlabel.Name = "U1colorlabel";
            this.U1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U1colorlabel.TabIndex = 401;
            this.U1colorlabel.Text = "UⅠ";
            this.U1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(402, 374);
            this.trackBar1.Maximum = 1000;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(250, 45);
            this.trackBar1.TabIndex = 407;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // _3P4WZHCLRecBackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(739, 478);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.I3colorlabel);
            this.Controls.Add(this.U3colorlabel);
            this.Controls.Add(this.I2colorlabel);
            this.Controls.Add(this.U2colorlabel);
            this.Controls.Add(this.I1colorlabel);
            this.Controls.Add(this.U1colorlabel);
            this.Controls.Add(this.backwardbutton);
            this.Controls.Add(this.forwardbutton);
            this.Controls.Add(this.TorFlabel);
            this.Controls.Add(this.Rectextlabel);
            this.Controls.Add(this._9and12clocklabel);
            this.Controls.Add(this._6and9clocklabel);
            this.Controls.Add(this._3and6clocklabel);
            this.Controls.Add(this._12and3clocklabel);
            this.Controls.Add(this._9clocklabel);
            this.Controls.Add(this._3clocklabel);
            this.Controls.Add(this._6clocklabel);
            this.Controls.Add(this._12clocklabel);
            this.Controls.Add(this.VectorpictureBox);
            this.Controls.Add(this.Templabel1);
            this.Controls.Add(this.Templabel);
            this.Controls.Add(this.Isumlabel1);
            this.Controls.Add(this.Isumlabel);
            this.Controls.Add(this.I4label1);
            this.Controls.Add(this.I4label);
            this.Controls.Add(this.SEQlabel);
            this.Controls.Add(this.totalslabel1);
            this.Controls.Add(this.totalslabel);
            this.Controls.Add(this.totalqlabel1);
            this.Controls.Add(this.totalqlabel);
            this.Controls.Add(this.totalplabel1);
            this.Controls.Add(this.totalPlabel);
            this.Controls.Add(this.thdi3label);
            this.Controls.Add(this.thdi2label);
            this.Controls.Add(this.thdi1label);
            this.Controls.Add(this.thdilabel);
            this.Controls.Add(this.thdv3label);
            this.Controls.Add(this.thdv2label);
            this.Controls.Add(this.thdv1label);
            this.Controls.Add(this.thdvlabel);
            this.Controls.Add(this.f3label);
            this.Controls.Add(this.f2label);
            this.Controls.Add(this.f1label);
            this.Controls.Add(this.flabel);
            this.Controls.Add(this.UI3label);
            this.Controls.Add(this.UI2label);
            this.Controls.Add(this.UI1label);
            this.Controls.Add(this.UIlabel);
            this.Controls.Add(this.cos3label);
            this.Controls.Add(this.cos2label);
            this.Controls.Add(this.cos1label);
            this.Controls.Add(this.coslabel);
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
            this.Name = "_3P4WZHCLRecBackForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3P4WZHCLRecBackForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.VectorpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label _9and12clocklabel;
        private System.Windows.Forms.Label _6and9clocklabel;
        private System.Windows.Forms.Label _3and6clocklabel;
        private System.Windows.Forms.Label _12and3clocklabel;
        private System.Windows.Forms.Label _9clocklabel;
        private System.Windows.Forms.Label _3clocklabel;
        private System.Windows.Forms.Label _6clocklabel;
        private System.Windows.Forms.Label _12clocklabel;
        private System.Windows.Forms.PictureBox VectorpictureBox;
        private System.Windows.Forms.Label Templabel1;
        private System.Windows.Forms.Label Templabel;
        private System.Windows.Forms.Label Isumlabel1;
        private System.Windows.Forms.Label Isumlabel;
        private System.Windows.Forms.Label I4label1;
        private System.Windows.Forms.Label I4label;
        private System.Windows.Forms.Label SEQlabel;
        private System.Windows.Forms.Label totalslabel1;
        private System.Windows.Forms.Label totalslabel;
        private System.Windows.Forms.Label totalqlabel1;
        private System.Windows.Forms.Label totalqlabel;
        private System.Windows.Forms.Label totalplabel1;
        private System.Windows.Forms.Label totalPlabel;
        private System.Windows.Forms.Label thdi3label;
        private System.Windows.Forms.Label thdi2label;
        private System.Windows.Forms.Label thdi1label;
        private System.Windows.Forms.Label thdilabel;
        private System.Windows.Forms.Label thdv3label;
        private System.Windows.Forms.Label thdv2label;
        private System.Windows.Forms.Label thdv1label;
        private System.Windows.Forms.Label thdvlabel;
        private System.Windows.Forms.Label f3label;
        private System.Windows.Forms.Label f2label;
        private System.Windows.Forms.Label f1label;
        private System.Windows.Forms.Label flabel;
        private System.Windows.Forms.Label UI3label;
        private System.Windows.Forms.Label UI2label;
        private System.Windows.Forms.Label UI1label;
        private System.Windows.Forms.Label UIlabel;
        private System.Windows.Forms.Label cos3label;
        private System.Windows.Forms.Label cos2label;
        private System.Windows.Forms.Label cos1label;
        private System.Windows.Forms.Label coslabel;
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
        private System.Windows.Forms.Label Rectextlabel;
        private System.Windows.Forms.Label TorFlabel;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.Button forwardbutton;
        private System.Windows.Forms.Button backwardbutton;
        private System.Windows.Forms.Label I3colorlabel;
        private System.Windows.Forms.Label U3colorlabel;
        private System.Windows.Forms.Label I2colorlabel;
        private System.Windows.Forms.Label U2colorlabel;
        private System.Windows.Forms.Label I1colorlabel;
        private System.Windows.Forms.Label U1colorlabel;
        private System.Windows.Forms.TrackBar trackBar1;
    }
}
