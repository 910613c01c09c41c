namespace DALMETRA
{
    partial class _3P3WZHCLForm
    {
        private System.ComponentModel.IContainer components = null;

        #region Windows Form Designer generated code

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
            this.Templabel1 = new System.Windows.Forms.Label();
            this.Templabel = new System.Windows.Forms.Label();
            this.sinlabel1 = new System.Windows.Forms.Label();
            this.sinlabel = new System.Windows.Forms.Label();
            this.coslabel1 = new System.Windows.Forms.Label();
            this.coslabel = new System.Windows.Forms.Label();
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
            this.anglesi3label = new System.Windows.Forms.Label();
            this.anglesi2label = new System.Windows.Forms.Label();
            this.anglesi1label = new System.Windows.Forms.Label();
            this.angleslabel = new System.Windows.Forms.Label();
            this.anglesu3label = new System.Windows.Forms.Label();
            this.anglesu2label = new System.Windows.Forms.Label();
            this.anglesu1label = new System.Windows.Forms.Label();
            this.u23i3label1 = new System.Windows.Forms.Label();
            this.u23i3label = new System.Windows.Forms.Label();
            this.u12i1label1 = new System.Windows.Forms.Label();
            this.u12i1label = new System.Windows.Forms.Label();
            this.i1i3label1 = new System.Windows.Forms.Label();
            this.i1i3label = new System.Windows.Forms.Label();
            this.u12u23label1 = new System.Windows.Forms.Label();
            this.u12u23label = new System.Windows.Forms.Label();
            this.U3label = new System.Windows.Forms.Label();
            this.U2label = new System.Windows.Forms.Label();
            this.U1label = new System.Windows.Forms.Label();
            this.Ulabel = new System.Windows.Forms.Label();
            this.I3label = new System.Windows.Forms.Label();
            this.I2label = new System.Windows.Forms.Label();
            this.I1label = new System.Windows.Forms.Label();
            this.Ilabel = new System.Windows.Forms.Label();
            this.Reclabel = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.VectorpictureBox = new System.Windows.Forms.PictureBox();
            this.quanbutton = new System.Windows.Forms.Button();
            this.jibutton = new System.Windows.Forms.Button();
            this.anticlockwise3 = new System.Windows.Forms.RadioButton();
            this.clockwise3 = new System.Windows.Forms.RadioButton();
            this.anticlockwise12 = new System.Windows.Forms.RadioButton();
            this.clockwise12 = new System.Windows.Forms.RadioButton();
            this.SEQlabel = new System.Windows.Forms.Label();
            this.REC = new System.Windows.Forms.Button();
            this.CPhaselabel = new System.Windows.Forms.Label();
            this.BPhaselabel = new System.Windows.Forms.Label();
            this.APhaselabel = new System.Windows.Forms.Label();
            this.I3colorlabel = new System.Windows.Forms.Label();
            this.U3colorlabel = new System.Windows.Forms.Label();
            this.I2colorlabel = new System.Windows.Forms.Label();
            this.U2colorlabel = new System.Windows.Forms.Label();
            this.I1colorlabel = new System.Windows.Forms.Label();
            this.U1colorlabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.VectorpictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // _9and12clocklabel
            // 
            this._9and12clocklabel.AutoSize = true;
            this._9and12clocklabel.Location = new System.Drawing.Point(361, 91);
            this._9and12clocklabel.Name = "_9and12clocklabel";
            this._9and12clocklabel.Size = new System.Drawing.Size(35, 12);
            this._9and12clocklabel.TabIndex = 225;
            this._9and12clocklabel.Text = "315°";
            this._9and12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6and9clocklabel
            // 
            this._6and9clocklabel.AutoSize = true;
            this._6and9clocklabel.Location = new System.Drawing.Point(361, 359);
            this._6and9clocklabel.Name = "_6and9clocklabel";
            this._6and9clocklabel.Size = new System.Drawing.Size(35, 12);
            this._6and9clocklabel.TabIndex = 224;
            this._6and9clocklabel.Text = "225°";
            this._6and9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3and6clocklabel
            // 
            this._3and6clocklabel.AutoSize = true;
            this._3and6clocklabel.Location = new System.Drawing.Point(658, 359);
            this._3and6clocklabel.Name = "_3and6clocklabel";
            this._3and6clocklabel.Size = new System.Drawing.Size(35, 12);
            this._3and6clocklabel.TabIndex = 223;
            this._3and6clocklabel.Text = "135°";
            this._3and6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12and3clocklabel
            // 
            this._12and3clocklabel.AutoSize = true;
            this._12and3clocklabel.Location = new System.Drawing.Point(658, 91);
            this._12and3clocklabel.Name = "_12and3clocklabel";
            this._12and3clocklabel.Size = new System.Drawing.Size(29, 12);
            this._12and3clocklabel.TabIndex = 222;
            this._12and3clocklabel.Text = "45°";
            this._12and3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _9clocklabel
            // 
            this._9clocklabel.AutoSize = true;
            this._9clocklabel.Location = new System.Drawing.Point(361, 225);
            this._9clocklabel.Name = "_9clocklabel";
            this._9clocklabel.Size = new System.Drawing.Size(35, 12);
            this._9clocklabel.TabIndex = 221;
            this._9clocklabel.Text = "270°";
            this._9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3clocklabel
            // 
            this._3clocklabel.AutoSize = true;
            this._3clocklabel.Location = new System.Drawing.Point(658, 225);
            this._3clocklabel.Name = "_3clocklabel";
            this._3clocklabel.Size = new System.Drawing.Size(29, 12);
            this._3clocklabel.TabIndex = 220;
            this._3clocklabel.Text = "90°";
            this._3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6clocklabel
            // 
            this._6clocklabel.AutoSize = true;
            this._6clocklabel.Location = new System.Drawing.Point(515, 359);
            this._6clocklabel.Name = "_6clocklabel";
            this._6clocklabel.Size = new System.Drawing.Size(35, 12);
            this._6clocklabel.TabIndex = 219;
            this._6clocklabel.Text = "180°";
            this._6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12clocklabel
            // 
            this._12clocklabel.AutoSize = true;
            this._12clocklabel.Location = new System.Drawing.Point(515, 91);
            this._12clocklabel.Name = "_12clocklabel";
            this._12clocklabel.Size = new System.Drawing.Size(23, 12);
            this._12clocklabel.TabIndex = 218;
            this._12clocklabel.Text = "0°";
            this._12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Templabel1
            // 
            this.Templabel1.AutoSize = true;
            this.Templabel1.Location = new System.Drawing.Point(294, 457);
            this.Templabel1.Name = "Templabel1";
            this.Templabel1.Size = new System.Drawing.Size(11, 12);
            this.Templabel1.TabIndex = 216;
            this.Templabel1.Text = "0";
            this.Templabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Templabel
            // 
            this.Templabel.AutoSize = true;
            this.Templabel.Location = new System.Drawing.Point(214, 457);
            this.Templabel.Name = "Templabel";
            this.Templabel.Size = new System.Drawing.Size(29, 12);
            this.Templabel.TabIndex = 215;
            this.Templabel.Text = "Temp";
            // 
            // sinlabel1
            // 
            this.sinlabel1.AutoSize = true;
            this.sinlabel1.Location = new System.Drawing.Point(294, 425);
            this.sinlabel1.Name = "sinlabel1";
            this.sinlabel1.Size = new System.Drawing.Size(11, 12);
            this.sinlabel1.TabIndex = 212;
            this.sinlabel1.Text = "0";
            this.sinlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // sinlabel
            // 
            this.sinlabel.AutoSize = true;
            this.sinlabel.Location = new System.Drawing.Point(214, 425);
            this.sinlabel.Name = "sinlabel";
            this.sinlabel.Size = new System.Drawing.Size(35, 12);
            this.sinlabel.TabIndex = 211;
            this.sinlabel.Text = "sinθ";
            // 
            // coslabel1
            // 
            this.coslabel1.AutoSize = true;
            this.coslabel1.Location = new System.Drawing.Point(294, 392);
            this.coslabel1.Name = "coslabel1";
            this.coslabel1.Size = new System.Drawing.Size(11, 12);
            this.coslabel1.TabIndex = 210;
            this.coslabel1.Text = "0";
            this.coslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // coslabel
            // 
            this.coslabel.AutoSize = true;
            this.coslabel.Location = new System.Drawing.Point(214, 392);
            this.coslabel.Name = "coslabel";
            this.coslabel.Size = new System.Drawing.Size(35, 12);
            this.coslabel.TabIndex = 209;
            this.coslabel.Text = "cosθ";
            // 
            // totalslabel1
            // 
            this.totalslabel1.AutoSize = true;
            this.totalslabel1.Location = new System.Drawing.Point(122, 457);
            this.totalslabel1.Name = "totalslabel1";
            this.totalslabel1.Size = new System.Drawing.Size(11, 12);
            this.totalslabel1.TabIndex = 203;
            this.totalslabel1.Text = "0";
            this.totalslabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalslabel
            // 
            this.totalslabel.AutoSize = true;
            this.totalslabel.Location = new System.Drawing.Point(28, 457);
            this.totalslabel.Name = "totalslabel";
            this.totalslabel.Size = new System.Drawing.Size(23, 12);
            this.totalslabel.TabIndex = 202;
            this.totalslabel.Text = "ΣS";
            // 
            // totalqlabel1
            // 
            this.totalqlabel1.AutoSize = true;
            this.totalqlabel1.Location = new System.Drawing.Point(122, 425);
            this.totalqlabel1.Name = "totalqlabel1";
            this.totalqlabel1.Size = new System.Drawing.Size(11, 12);
            this.totalqlabel1.TabIndex = 201;
            this.totalqlabel1.Text = "0";
            this.totalqlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalqlabel
            // 
            this.totalqlabel.AutoSize = true;
            this.totalqlabel.Location = new System.Drawing.Point(28, 425);
            this.totalqlabel.Name = "totalqlabel";
            this.totalqlabel.Size = new System.Drawing.Size(23, 12);
            this.totalqlabel.TabIndex = 200;
            this.totalqlabel.Text = "ΣQ";
            // 
            // totalplabel1
            // 
            this.totalplabel1.AutoSize = true;
            this.totalplabel1.Location = new System.Drawing.Point(122, 392);
            this.totalplabel1.Name = "totalplabel1";
            this.totalplabel1.Size = new System.Drawing.Size(11, 12);
            this.totalplabel1.TabIndex = 199;
            this.totalplabel1.Text = "0";
            this.totalplabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // totalPlabel
            // 
            this.totalPlabel.AutoSize = true;
            this.totalPlabel.Location = new System.Drawing.Point(28, 392);
            this.totalPlabel.Name = "totalPlabel";
            this.totalPlabel.Size = new System.Drawing.Size(23, 12);
            this.totalPlabel.TabIndex = 198;
            this.totalPlabel.Text = "ΣP";
            // 
            // thdi3label
            // 
            this.thdi3label.AutoSize = true;
            this.thdi3label.Location = new System.Drawing.Point(294, 142);
            this.thdi3label.Name = "thdi3label";
            this.thdi3label.Size = new System.Drawing.Size(11, 12);
            this.thdi3label.TabIndex = 197;
            this.thdi3label.Text = "0";
            this.thdi3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdi2label
            // 
            this.thdi2label.AutoSize = true;
            this.thdi2label.Location = new System.Drawing.Point(208, 142);
            this.thdi2label.Name = "thdi2label";
            this.thdi2label.Size = new System.Drawing.Size(11, 12);
            this.thdi2label.TabIndex = 196;
            this.thdi2label.Text = "0";
            this.thdi2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdi1label
            // 
            this.thdi1label.AutoSize = true;
            this.thdi1label.Location = new System.Drawing.Point(122, 142);
            this.thdi1label.Name = "thdi1label";
            this.thdi1label.Size = new System.Drawing.Size(11, 12);
            this.thdi1label.TabIndex = 195;
            this.thdi1label.Text = "0";
            this.thdi1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdilabel
            // 
            this.thdilabel.AutoSize = true;
            this.thdilabel.Location = new System.Drawing.Point(28, 142);
            this.thdilabel.Name = "thdilabel";
            this.thdilabel.Size = new System.Drawing.Size(29, 12);
            this.thdilabel.TabIndex = 194;
            this.thdilabel.Text = "THDi";
            // 
            // thdv3label
            // 
            this.thdv3label.AutoSize = true;
            this.thdv3label.Location = new System.Drawing.Point(294, 106);
            this.thdv3label.Name = "thdv3label";
            this.thdv3label.Size = new System.Drawing.Size(11, 12);
            this.thdv3label.TabIndex = 193;
            this.thdv3label.Text = "0";
            this.thdv3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdv2label
            // 
            this.thdv2label.AutoSize = true;
            this.thdv2label.Location = new System.Drawing.Point(208, 106);
            this.thdv2label.Name = "thdv2label";
            this.thdv2label.Size = new System.Drawing.Size(11, 12);
            this.thdv2label.TabIndex = 192;
            this.thdv2label.Text = "0";
            this.thdv2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdv1label
            // 
            this.thdv1label.AutoSize = true;
            this.thdv1label.Location = new System.Drawing.Point(122, 106);
            this.thdv1label.Name = "thdv1label";
            this.thdv1label.Size = new System.Drawing.Size(11, 12);
            this.thdv1label.TabIndex = 191;
            this.thdv1label.Text = "0";
            this.thdv1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // thdvlabel
            // 
            this.thdvlabel.AutoSize = true;
            this.thdvlabel.Location = new System.Drawing.Point(28, 106);
            this.thdvlabel.Name = "thdvlabel";
            this.thdvlabel.Size = new System.Drawing.Size(29, 12);
            this.thdvlabel.TabIndex = 190;
            this.thdvlabel.Text = "THDv";
            // 
            // f3label
            // 
            this.f3label.AutoSize = true;
            this.f3label.Location = new System.Drawing.Point(294, 177);
            this.f3label.Name = "f3label";
            this.f3label.Size = new System.Drawing.Size(11, 12);
            this.f3label.TabIndex = 189;
            this.f3label.Text = "0";
            this.f3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f2label
            // 
            this.f2label.AutoSize = true;
            this.f2label.Location = new System.Drawing.Point(208, 177);
            this.f2label.Name = "f2label";
            this.f2label.Size = new System.Drawing.Size(11, 12);
            this.f2label.TabIndex = 188;
            this.f2label.Text = "0";
            this.f2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // f1label
            // 
            this.f1label.AutoSize = true;
            this.f1label.Location = new System.Drawing.Point(122, 177);
            this.f1label.Name = "f1label";
            this.f1label.Size = new System.Drawing.Size(11, 12);
            this.f1label.TabIndex = 187;
            this.f1label.Text = "0";
            this.f1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // flabel
            // 
            this.flabel.AutoSize = true;
            this.flabel.Location = new System.Drawing.Point(17, 177);
            this.flabel.Name = "flabel";
            this.flabel.Size = new System.Drawing.Size(53, 12);
            this.flabel.TabIndex = 186;
            this.flabel.Text = "freqency";
            // 
            // anglesi3label
            // 
            this.anglesi3label.AutoSize = true;
            this.anglesi3label.Location = new System.Drawing.Point(294, 249);
            this.anglesi3label.Name = "anglesi3label";
            this.anglesi3label.Size = new System.Drawing.Size(11, 12);
            this.anglesi3label.TabIndex = 185;
            this.anglesi3label.Text = "0";
            this.anglesi3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // anglesi2label
            // 
            this.anglesi2label.AutoSize = true;
            this.anglesi2label.Location = new System.Drawing.Point(208, 249);
            this.anglesi2label.Name = "anglesi2label";
            this.anglesi2label.Size = new System.Drawing.Size(11, 12);
            this.anglesi2label.TabIndex = 184;
            this.anglesi2label.Text = "0";
            this.anglesi2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // anglesi1label
            // 
            this.anglesi1label.AutoSize = true;
            this.anglesi1label.Location = new System.Drawing.Point(122, 249);
            this.anglesi1label.Name = "anglesi1label";
            this.anglesi1label.Size = new System.Drawing.Size(11, 12);
            this.anglesi1label.TabIndex = 183;
            this.anglesi1label.Text = "0";
            this.anglesi1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // angleslabel
            // 
            this.angleslabel.AutoSize = true;
            this.angleslabel.Location = new System.Drawing.Point(22, 228);
            this.angleslabel.Name = "angleslabel";
            this.angleslabel.Size = new System.Drawing.Size(41, 12);
            this.angleslabel.TabIndex = 182;
            this.angleslabel.Text = "Angles";
            // 
            // anglesu3label
            // 
            this.anglesu3label.AutoSize = true;
            this.anglesu3label.Location = new System.Drawing.Point(294, 213);
            this.anglesu3label.Name = "anglesu3label";
            this.anglesu3label.Size = new System.Drawing.Size(11, 12);
            this.anglesu3label.TabIndex = 181;
            this.anglesu3label.Text = "0";
            this.anglesu3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // anglesu2label
            // 
            this.anglesu2label.AutoSize = true;
            this.anglesu2label.Location = new System.Drawing.Point(208, 213);
            this.anglesu2label.Name = "anglesu2label";
            this.anglesu2label.Size = new System.Drawing.Size(11, 12);
            this.anglesu2label.TabIndex = 180;
            this.anglesu2label.Text = "0";
            this.anglesu2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // anglesu1label
            // 
            this.anglesu1label.AutoSize = true;
            this.anglesu1label.Location = new System.Drawing.Point(122, 213);
            this.anglesu1label.Name = "anglesu1label";
            this.anglesu1label.Size = new System.Drawing.Size(11, 12);
            this.anglesu1label.TabIndex = 179;
            this.anglesu1label.Text = "0";
            this.anglesu1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u23i3label1
            // 
            this.u23i3label1.AutoSize = true;
            this.u23i3label1.Location = new System.Drawing.Point(294, 329);
            this.u23i3label1.Name = "u23i3label1";
            this.u23i3label1.Size = new System.Drawing.Size(11, 12);
            this.u23i3label1.TabIndex = 173;
            this.u23i3label1.Text = "0";
            this.u23i3label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u23i3label
            // 
            this.u23i3label.AutoSize = true;
            this.u23i3label.Location = new System.Drawing.Point(192, 329);
            this.u23i3label.Name = "u23i3label";
            this.u23i3label.Size = new System.Drawing.Size(41, 12);
            this.u23i3label.TabIndex = 172;
            this.u23i3label.Text = "Ucb-Ic";
            this.u23i3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12i1label1
            // 
            this.u12i1label1.AutoSize = true;
            this.u12i1label1.Location = new System.Drawing.Point(122, 329);
            this.u12i1label1.Name = "u12i1label1";
            this.u12i1label1.Size = new System.Drawing.Size(11, 12);
            this.u12i1label1.TabIndex = 171;
            this.u12i1label1.Text = "0";
            this.u12i1label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12i1label
            // 
            this.u12i1label.AutoSize = true;
            this.u12i1label.Location = new System.Drawing.Point(22, 329);
            this.u12i1label.Name = "u12i1label";
            this.u12i1label.Size = new System.Drawing.Size(41, 12);
            this.u12i1label.TabIndex = 170;
            this.u12i1label.Text = "Uba-Ia";
            // 
            // i1i3label1
            // 
            this.i1i3label1.AutoSize = true;
            this.i1i3label1.Location = new System.Drawing.Point(294, 294);
            this.i1i3label1.Name = "i1i3label1";
            this.i1i3label1.Size = new System.Drawing.Size(11, 12);
            this.i1i3label1.TabIndex = 169;
            this.i1i3label1.Text = "0";
            this.i1i3label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // i1i3label
            // 
            this.i1i3label.AutoSize = true;
            this.i1i3label.Location = new System.Drawing.Point(196, 294);
            this.i1i3label.Name = "i1i3label";
            this.i1i3label.Size = new System.Drawing.Size(35, 12);
            this.i1i3label.TabIndex = 168;
            this.i1i3label.Text = "Ia-Ic";
            this.i1i3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12u23label1
            // 
            this.u12u23label1.AutoSize = true;
            this.u12u23label1.Location = new System.Drawing.Point(122, 294);
            this.u12u23label1.Name = "u12u23label1";
            this.u12u23label1.Size = new System.Drawing.Size(11, 12);
            this.u12u23label1.TabIndex = 167;
            this.u12u23label1.Text = "0";
            this.u12u23label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // u12u23label
            // 
            this.u12u23label.AutoSize = true;
            this.u12u23label.Location = new System.Drawing.Point(21, 294);
            this.u12u23label.Name = "u12u23label";
            this.u12u23label.Size = new System.Drawing.Size(47, 12);
            this.u12u23label.TabIndex = 166;
            this.u12u23label.Text = "Uba-Ucb";
            // 
            // U3label
            // 
            this.U3label.AutoSize = true;
            this.U3label.Location = new System.Drawing.Point(294, 37);
            this.U3label.Name = "U3label";
            this.U3label.Size = new System.Drawing.Size(11, 12);
            this.U3label.TabIndex = 165;
            this.U3label.Text = "0";
            this.U3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2label
            // 
            this.U2label.AutoSize = true;
            this.U2label.Location = new System.Drawing.Point(208, 37);
            this.U2label.Name = "U2label";
            this.U2label.Size = new System.Drawing.Size(11, 12);
            this.U2label.TabIndex = 164;
            this.U2label.Text = "0";
            this.U2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1label
            // 
            this.U1label.AutoSize = true;
            this.U1label.Location = new System.Drawing.Point(122, 37);
            this.U1label.Name = "U1label";
            this.U1label.Size = new System.Drawing.Size(11, 12);
            this.U1label.TabIndex = 163;
            this.U1label.Text = "0";
            this.U1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ulabel
            // 
            this.Ulabel.AutoSize = true;
            this.Ulabel.Location = new System.Drawing.Point(36, 37);
            this.Ulabel.Name = "Ulabel";
            this.Ulabel.Size = new System.Drawing.Size(11, 12);
            this.Ulabel.TabIndex = 162;
            this.Ulabel.Text = "U";
            // 
            // I3label
            // 
            this.I3label.AutoSize = true;
            this.I3label.Location = new System.Drawing.Point(294, 71);
            this.I3label.Name = "I3label";
            this.I3label.Size = new System.Drawing.Size(11, 12);
            this.I3label.TabIndex = 161;
            this.I3label.Text = "0";
            this.I3label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2label
            // 
            this.I2label.AutoSize = true;
            this.I2label.Location = new System.Drawing.Point(208, 71);
            this.I2label.Name = "I2label";
            this.I2label.Size = new System.Drawing.Size(11, 12);
            this.I2label.TabIndex = 160;
            this.I2label.Text = "0";
            this.I2label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1label
            // 
            this.I1label.AutoSize = true;
            this.I1label.Location = new System.Drawing.Point(122, 71);
            this.I1label.Name = "I1label";
            this.I1label.Size = new System.Drawing.Size(11, 12);
            this.I1label.TabIndex = 159;
            this.I1label.Text = "0";
            this.I1label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // Ilabel
            // 
            this.Ilabel.AutoSize = true;
            this.Ilabel.Location = new System.Drawing.Point(36, 71);
            this.Ilabel.Name = "Ilabel";
            this.Ilabel.Size = new System.Drawing.Size(11, 12);
            this.Ilabel.TabIndex = 158;
            this.Ilabel.Text = "I";
            // 
            // Reclabel
            // 
            this.Reclabel.AutoSize = true;
            this.Reclabel.Location = new System.Drawing.Point(635, 32);
            this.Reclabel.Name = "Reclabel";
            this.Reclabel.Size = new System.Drawing.Size(17, 12);
            this.Reclabel.TabIndex = 154;
            this.Reclabel.Text = "0s";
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
            // VectorpictureBox
            // 
            this.VectorpictureBox.Location = new System.Drawing.Point(402, 106);
            this.VectorpictureBox.Name = "VectorpictureBox";
            this.VectorpictureBox.Size = new System.Drawing.Size(250, 250);
            this.VectorpictureBox.TabIndex = 217;
            this.VectorpictureBox.TabStop = false;
            // 
            // quanbutton
            // 
            this.quanbutton.BackColor = System.Drawing.Color.White;
            this.quanbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.quanbutton.FlatAppearance.BorderSize = 2;
            this.quanbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.quanbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.quanbutton.Location = new System.Drawing.Point(6, 2);
            this.quanbutton.Name = "quanbutton";
            this.quanbutton.Size = new System.Drawing.Size(41, 26);
            this.quanbutton.TabIndex = 242;
            this.quanbutton.UseVisualStyleBackColor = false;
            this.quanbutton.Click += new System.EventHandler(this.quanbutton_Click);
            // 
            // jibutton
            // 
            this.jibutton.BackColor = System.Drawing.Color.White;
            this.jibutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.jibutton.FlatAppearance.BorderSize = 2;
            this.jibutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.jibutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.jibutton.Location = new System.Drawing.Point(47, 2);
            this.jibutton.Name = "jibutton";
            this.jibutton.Size = new System.Drawing.Size(41, 26);
            this.jibutton.TabIndex = 241;
            this.jibutton.UseVisualStyleBackColor = false;
            this.jibutton.Click += new System.EventHandler(this.jibutton_Click);
            // 
            // anticlockwise3
            // 
            this.anticlockwise3.AutoSize = true;
            this.anticlockwise3.Location = new System.Drawing.Point(565, 441);
            this.anticlockwise3.Name = "anticlockwise3";
            this.anticlockwise3.Size = new System.Drawing.Size(77, 16);
            this.anticlockwise3.TabIndex = 240;
            this.anticlockwise3.TabStop = true;
            this.anticlockwise3.Text = "逆时针3点";
            this.anticlockwise3.UseVisualStyleBackColor = true;
            this.anticlockwise3.CheckedChanged += new System.EventHandler(this.anticlockwise3_CheckedChanged);
            // 
            // clockwise3
            // 
            this.clockwise3.AutoSize = true;
            this.clockwise3.Location = new System.Drawing.Point(422, 441);
            this.clockwise3.Name = "clockwise3";
            this.clockwise3.Size = new System.Drawing.Size(77, 16);
            this.clockwise3.TabIndex = 239;
            this.clockwise3.TabStop = true;
            this.clockwise3.Text = "顺时针3点";
            this.clockwise3.UseVisualStyleBackColor = true;
            this.clockwise3.CheckedChanged += new System.EventHandler(this.clockwise3_CheckedChanged);
            // 
            // anticlockwise12
            // 
            this.anticlockwise12.AutoSize = true;
            this.anticlockwise12.Location = new System.Drawing.Point(565, 412);
            this.anticlockwise12.Name = "anticlockwise12";
            this.anticlockwise12.Size = new System.Drawing.Size(83, 16);
            this.anticlockwise12.TabIndex = 238;
            this.anticlockwise12.TabStop = true;
            this.anticlockwise12.Text = "逆时针12点";
            this.anticlockwise12.UseVisualStyleBackColor = true;
            this.anticlockwise12.CheckedChanged += new System.EventHandler(this.anticlockwise12_CheckedChanged);
            // 
            // clockwise12
            // 
            this.clockwise12.AutoSize = true;
            this.clockwise12.Location = new System.Drawing.Point(422, 412);
            this.clockwise12.Name = "clockwise12";
            this.clockwise12.Size = new System.Drawing.Size(83, 16);
            this.clockwise12.TabIndex = 237;
            this.clockwise12.TabStop = true;
            this.clockwise12.Text = "顺时针12点";
            this.clockwise12.UseVisualStyleBackColor = true;
            this.clockwise12.CheckedChanged += new System.EventHandler(this.clockwise12_CheckedChanged);
            // 
            // SEQlabel
            // 
            this.SEQlabel.AutoSize = true;
            this.SEQlabel.Location = new System.Drawing.Point(375, 39);
            this.SEQlabel.Name = "SEQlabel";
            this.SEQlabel.Size = new System.Drawing.Size(23, 12);
            this.SEQlabel.TabIndex = 236;
            this.SEQlabel.Text = "err";
            this.SEQlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // REC
            // 
            this.REC.BackColor = System.Drawing.Color.White;
            this.REC.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.REC.FlatAppearance.BorderSize = 2;
            this.REC.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.REC.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.REC.Location = new System.Drawing.Point(658, 25);
            this.REC.Name = "REC";
            this.REC.Size = new System.Drawing.Size(55, 26);
            this.REC.TabIndex = 235;
            this.REC.UseVisualStyleBackColor = false;
            this.REC.Click += new System.EventHandler(this.REC_Click);
            // 
            // CPhaselabel
            // 
            this.CPhaselabel.AutoSize = true;
            this.CPhaselabel.Location = new System.Drawing.Point(288, 9);
            this.CPhaselabel.Name = "CPhaselabel";
            this.CPhaselabel.Size = new System.Drawing.Size(23, 12);
            this.CPhaselabel.TabIndex = 245;
            this.CPhaselabel.Text = "III";
            // 
            // BPhaselabel
            // 
            this.BPhaselabel.AutoSize = true;
            this.BPhaselabel.Location = new System.Drawing.Point(205, 9);
            this.BPhaselabel.Name = "BPhaselabel";
            this.BPhaselabel.Size = new System.Drawing.Size(17, 12);
            this.BPhaselabel.TabIndex = 244;
            this.BPhaselabel.Text = "II";
            // 
            // APhaselabel
            // 
            this.APhaselabel.AutoSize = true;
            this.APhaselabel.Location = new System.Drawing.Point(123, 9);
            this.APhaselabel.Name = "APhaselabel";
            this.APhaselabel.Size = new System.Drawing.Size(11, 12);
            this.APhaselabel.TabIndex = 243;
            this.APhaselabel.Text = "I";
            // 
            // I3colorlabel
            // 
            this.I3colorlabel.AutoSize = true;
            this.I3colorlabel.BackColor = System.Drawing.Color.Black;
            this.I3colorlabel.ForeColor = System.Drawing.Color.Magenta;
            this.I3colorlabel.Location = new System.Drawing.Point(585, 62);
            this.I3colorlabel.Name = "I3colorlabel";
            this.I3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I3colorlabel.TabIndex = 251;
            this.I3colorlabel.Text = "IⅢ";
            this.I3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U3colorlabel
            // 
            this.U3colorlabel.AutoSize = true;
            this.U3colorlabel.BackColor = System.Drawing.Color.Black;
            this.U3colorlabel.ForeColor = System.Drawing.Color.Red;
            this.U3colorlabel.Location = new System.Drawing.Point(556, 62);
            this.U3colorlabel.Name = "U3colorlabel";
            this.U3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U3colorlabel.TabIndex = 250;
            this.U3colorlabel.Text = "UⅢ";
            this.U3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2colorlabel
            // 
            this.I2colorlabel.AutoSize = true;
            this.I2colorlabel.BackColor = System.Drawing.Color.Black;
            this.I2colorlabel.ForeColor = System.Drawing.Color.Lime;
            this.I2colorlabel.Location = new System.Drawing.Point(527, 62);
            this.I2colorlabel.Name = "I2colorlabel";
            this.I2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I2colorlabel.TabIndex = 249;
            this.I2colorlabel.Text = "IⅡ";
            this.I2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2colorlabel
            // 
            this.U2colorlabel.AutoSize = true;
            this.U2colorlabel.BackColor = System.Drawing.Color.Black;
            this.U2colorlabel.ForeColor = System.Drawing.Color.Green;
            this.U2colorlabel.Location = new System.Drawing.Point(498, 62);
            this.U2colorlabel.Name = "U2colorlabel";
            this.U2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U2colorlabel.TabIndex = 248;
            this.U2colorlabel.Text = "UⅡ";
            this.U2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1colorlabel
            // 
            this.I1colorlabel.AutoSize = true;
            this.I1colorlabel.BackColor = System.Drawing.Color.Black;
            this.I1colorlabel.ForeColor = System.Drawing.Color.Yellow;
            this.I1colorlabel.Location = new System.Drawing.Point(469, 62);
            this.I1colorlabel.Name = "I1colorlabel";
            this.I1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I1colorlabel.TabIndex = 247;
            this.I1colorlabel.Text = "IⅠ";
            this.I1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1colorlabel
            // 
            this.U1colorlabel.AutoSize = true;
            this.U1colorlabel.BackColor = System.Drawing.Color.Black;
            this.U1colorlabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.U1colorlabel.Location = new System.Drawing.Point(440, 62);
            this.U1colorlabel.Name = "U1colorlabel";
            this.U1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U1colorlabel.TabIndex = 246;
            this.U1colorlabel.Text = "UⅠ";
            this.U1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3P3WZHCLForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(739, 478);
            this.Controls.Add(this.I3colorlabel);
            this.Controls.Add(this.U3colorlabel);
            this.Controls.Add(this.I2colorlabel);
            this.Controls.Add(this.U2colorlabel);
            this.Controls.Add(this.I1colorlabel);
            this.Controls.Add(this.U1colorlabel);
            this.Controls.Add(this.CPhaselabel);
            this.Controls.Add(this.BPhaselabel);
            this.Controls.Add(this.APhaselabel);
            this.Controls.Add(this.quanbutton);
            this.Controls.Add(this.jibutton);
            this.Controls.Add(this.anticlockwise3);
            this.Controls.Add(this.clockwise3);
            this.Controls.Add(this.anticlockwise12);
            this.Controls.Add(this.clockwise12);
            this.Controls.Add(this.SEQlabel);
            this.Controls.Add(this.REC);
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
            this.Controls.Add(this.sinlabel1);
            this.Controls.Add(this.sinlabel);
            this.Controls.Add(this.coslabel1);
            this.Controls.Add(this.coslabel);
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
            this.Controls.Add(this.anglesi3label);
            this.Controls.Add(this.anglesi2label);
            this.Controls.Add(this.anglesi1label);
            this.Controls.Add(this.angleslabel);
            this.Controls.Add(this.anglesu3label);
            this.Controls.Add(this.anglesu2label);
            this.Controls.Add(this.anglesu1label);
            this.Controls.Add(this.u23i3label1);
            this.Controls.Add(this.u23i3label);
            this.Controls.Add(this.u12i1label1);
            this.Controls.Add(this.u12i1label);
            this.Controls.Add(this.i1i3label1);
            this.Controls.Add(this.i1i3label);
            this.Controls.Add(this.u12u23label1);
            this.Controls.Add(this.u12u23label);
            this.Controls.Add(this.U3label);
            this.Controls.Add(this.U2label);
            this.Controls.Add(this.U1label);
            this.Controls.Add(this.Ulabel);
            this.Controls.Add(this.I3label);
            this.Controls.Add(this.I2label);
            this.Controls.Add(this.I1label);
            this.Controls.Add(this.Ilabel);
            this.Controls.Add(this.Reclabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "_3P3WZHCLForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3P3WZHCLForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.VectorpictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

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
        private System.Windows.Forms.Label sinlabel1;
        private System.Windows.Forms.Label sinlabel;
        private System.Windows.Forms.Label coslabel1;
        private System.Windows.Forms.Label coslabel;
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
        private System.Windows.Forms.Label anglesi3label;
        private System.Windows.Forms.Label anglesi2label;
        private System.Windows.Forms.Label anglesi1label;
        private System.Windows.Forms.Label angleslabel;
        private System.Windows.Forms.Label anglesu3label;
        private System.Windows.Forms.Label anglesu2label;
        private System.Windows.Forms.Label anglesu1label;
        private System.Windows.Forms.Label u23i3label1;
        private System.Windows.Forms.Label u23i3label;
        private System.Windows.Forms.Label u12i1label1;
        private System.Windows.Forms.Label u12i1label;
        private System.Windows.Forms.Label i1i3label1;
        private System.Windows.Forms.Label i1i3label;
        private System.Windows.Forms.Label u12u23label1;
        private System.Windows.Forms.Label u12u23label;
        private System.Windows.Forms.Label U3label;
        private System.Windows.Forms.Label U2label;
        private System.Windows.Forms.Label U1label;
        private System.Windows.Forms.Label Ulabel;
        private System.Windows.Forms.Label I3label;
        private System.Windows.Forms.Label I2label;
        private System.Windows.Forms.Label I1label;
        private System.Windows.Forms.Label Ilabel;
        private System.Windows.Forms.Label Reclabel;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.Button quanbutton;
        private System.Windows.Forms.Button jibutton;
        private System.Windows.Forms.RadioButton anticlockwise3;
        private System.Windows.Forms.RadioButton clockwise3;
        private System.Windows.Forms.RadioButton anticlockwise12;
        private System.Windows.Forms.RadioButton clockwise12;
        private System.Windows.Forms.Label SEQlabel;
        private System.Windows.Forms.Button REC;
        private System.Windows.Forms.Label CPhaselabel;
        private System.Windows.Forms.Label BPhaselabel;
        private System.Windows.Forms.Label APhaselabel;
        private System.Windows.Forms.Label I3colorlabel;
        private System.Windows.Forms.Label U3colorlabel;
        private System.Windows.Forms.Label I2colorlabel;
        private System.Windows.Forms.Label U2colorlabel;
        private System.Windows.Forms.Label I1colorlabel;
        private System.Windows.Forms.Label U1colorlabel;
    }
}
