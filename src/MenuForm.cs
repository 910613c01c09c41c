using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace DALMETRA
{
    /// <summary>
    /// The main window: picks the port and the language, connects to the meter and opens each
    /// screen. It hides while a screen is open and shows again when the screen sets MenuFormFlag.
    /// </summary>
    public class MenuForm : Form
    {
        public static string ComStr = "";
        /// <summary>0 Chinese, 1 English.</summary>
        public static byte CHINESEorENGLISH = 0;
        /// <summary>Set by a closing screen so the menu shows again.</summary>
        public static bool MenuFormFlag = false;
        /// <summary>Set by a screen whose link with the meter failed.</summary>
        public static bool ChildFormErrorFlag = false;
        /// <summary>The meter's model as it answers the connect key; 1 and 2 keep energy, flicker and parameter records.</summary>
        public static byte _5200or5230 = 0;

        /// <summary>
        /// Keys of the meter. The meter answers Connect with a frame of header 0x0050 whose one
        /// payload byte is the model; TestConnect and Back get no answer.
        /// </summary>
        public enum Com_Enum : ushort
        {
            Connect = 0x4F00,
            TestConnect = 0x4F01,
            Back = 0x4F02,
            Forwardrec = 0x5B01,
            Backwardrec = 0x5B02,
            Skiprec = 0x5B10
        }

        const byte ConnectReplyHeader = 0x50;

        /// <summary>
        /// The screens of the menu: Chinese and English names, the key that tells the meter to
        /// show the screen, and the window to open.
        /// </summary>
        static readonly ScreenItem[] Screens =
        {
            new ScreenItem("四线综合参数", "Four-wire Synthesis", 0x4F10, () => new _3P4WZHCLForm()),
            new ScreenItem("三线综合参数", "Three-wire Synthesis", 0x4F11, () => new _3P3WZHCLForm()),
            new ScreenItem("三相相位测试", "Three-phase Phase", 0x4F12, () => new _3PPHCLForm()),
            new ScreenItem("三相不平衡度", "Three-phase Unbalance", 0x4F13, () => new _3PBPHForm()),
            new ScreenItem("三相谐波测量", "Three-phase Harmonics", 0x4F14, () => new _3PXBCLForm()),
            new ScreenItem("三相事件捕获", "Three-phase Event Capture", 0x4F15, () => new _3PSJBHForm()),
            new ScreenItem("三相VI趋势图", "Three-phase V/I Trend", 0x4F16, () => new _3PTRENDForm()),
            new ScreenItem("三相功率趋势图", "Three-phase Power Trend", 0x4F17, () => new _3PPQTRENDForm()),
            new ScreenItem("三相闪变测试", "Three-phase Flicker", 0x4F18, () => new _3PSBCSForm()),
            new ScreenItem("三相电能计算", "Three-phase Energy", 0x4F19, () => new _3PDNJSForm()),
            new ScreenItem("识别接线组别", "Wiring Group Identification", 0x4F1A, () => new _3PJXZBForm()),
            new ScreenItem("同线判别", "Line Judgment", 0x4F1B, () => new TXPBForm()),
            new ScreenItem("单相综合参数", "Single-phase Synthesis", 0x4F20, () => new OnePhaseZHCLForm()),
            new ScreenItem("单相谐波测量", "Single-phase Harmonics", 0x4F21, () => new OnePhaseXBCLForm()),
            new ScreenItem("单相VI趋势图", "Single-phase V/I Trend", 0x4F22, () => new OnePhaseTRENDForm()),
            new ScreenItem("单相功率趋势图", "Single-phase Power Trend", 0x4F23, () => new OnePhasePQTRENDForm()),
            new ScreenItem("单相电能计算", "Single-phase Energy", 0x4F24, () => new OnePhaseDNJSForm()),
            new ScreenItem("单相闪变测试", "Single-phase Flicker", 0x4F25, () => new OnePhaseSBCSForm()),
            new ScreenItem("基本参数设置", "Basic Parameters", 0x4F30, () => new SZForm()),
            new ScreenItem("选项设置", "Option Setting", 0x4F31, () => new SettingForm()),
            new ScreenItem("记录回放", "Record Playback", 0x4F40, () => new RecbackForm()),
            new ScreenItem("记录清理", "Record Cleaning", 0x4F41, () => new RecclrForm()),
        };

        class ScreenItem
        {
            public readonly string Chinese, English;
            public readonly ushort Key;
            public readonly Func<Form> Open;

            public ScreenItem(string chinese, string english, ushort key, Func<Form> open)
            {
                Chinese = chinese; English = english; Key = key; Open = open;
            }
        }

        #region Commands
        /// <summary>
        /// Writes one key to the meter: 0x5A 0xA5, the count of bytes up to the check byte (5),
        /// 0x82, the address and the value high byte first, and the CRC_8 of the nine bytes before
        /// it. A failed write throws to the caller.
        /// </summary>
        public static void ClickBtnCmd(ushort address, ushort value, SerialPort port)
        {
            byte[] data = { 0x5A, 0xA5, 0x05, 0x82, (byte)(address >> 8), (byte)address, (byte)(value >> 8), (byte)value, 0x00 };
            data[8] = CRC_8.CRC8(data, 8);
            port.Write(data, 0, data.Length);
        }

        /// <summary>The link test each screen sends every 2.5 s.</summary>
        public static void TestConnectCmd(SerialPort port)
        {
            ClickBtnCmd((ushort)Com_Enum.TestConnect, 1, port);
        }

        /// <summary>Sent by a screen on closing: the meter goes back to its menu.</summary>
        public static void BackCmd(SerialPort port)
        {
            ClickBtnCmd((ushort)Com_Enum.Back, 1, port);
        }

        /// <summary>
        /// Runs show on the screen's UI thread without waiting for it. A receive handler posts its
        /// frames and its receive timer through here: a handler that waited on the UI thread would
        /// hold the port while the UI thread closes it, and the forms timer runs only on the UI
        /// thread. A frame that cannot be shown is dropped, as the handlers' own catch drops it.
        /// </summary>
        public static void PostToUi(Control screen, EventHandler show)
        {
            screen.BeginInvoke(new MethodInvoker(delegate
            {
                try { show(screen, EventArgs.Empty); }
                catch (Exception) { }
            }));
        }
        #endregion

        #region Values
        public static class overloadingResetData
        {
            /// <summary>
            /// Writes value into label with three decimals and the unit of type: 1 V, 2 A, 3 W,
            /// 4 var, 5 VA, 7 energy (Wh, varh or VAh as the label names it), 8 flicker (no unit),
            /// 9 Hz.
            /// </summary>
            public static void ResetData(Label label, float value, byte type)
            {
                label.Text = string.Format("{0:#,##0.000}", value) + Unit(label, type);
            }

            /// <summary>
            /// A sequence component as real and imaginary part: its magnitude is written. Currents
            /// come in mA, as the meter sends them.
            /// </summary>
            public static void ResetData(Label label, float[] value, byte type)
            {
                float magnitude = (float)xw.fll(value[0], value[1]);
                ResetData(label, type == 2 ? magnitude / 1000 : magnitude, type);
            }

            static string Unit(Label label, byte type)
            {
                switch (type)
                {
                    case 1: return "V";
                    case 2: return "A";
                    case 3: return "W";
                    case 4: return "var";
                    case 5: return "VA";
                    case 7:
                        if (label.Name.StartsWith("varh")) return "varh";
                        if (label.Name.StartsWith("vah")) return "VAh";
                        return "Wh";
                    case 9: return "Hz";
                    default: return "";
                }
            }
        }
        #endregion

        #region Vector diagram
        static readonly Color[] VoltageColors = { Color.FromArgb(255, 128, 0), Color.Green, Color.Red };
        static readonly Color[] CurrentColors = { Color.Yellow, Color.Lime, Color.Magenta };

        /// <summary>
        /// Draws the empty dial onto the picture box: the circle of radius r whose bounding box
        /// starts at (x0, y0), its axes and a mark every 30 degrees.
        /// </summary>
        public static void CulVectorScale(PictureBox pictureBox, float x0, float y0, float r)
        {
            Bitmap bitmap = new Bitmap(Math.Max(1, pictureBox.Width), Math.Max(1, pictureBox.Height));
            using (Graphics g = Graphics.FromImage(bitmap))
            using (Pen pen = new Pen(Color.Gray))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.Clear(pictureBox.BackColor);
                g.DrawEllipse(pen, x0, y0, 2 * r, 2 * r);
                float cx = x0 + r, cy = y0 + r;
                g.DrawLine(pen, x0, cy, x0 + 2 * r, cy);
                g.DrawLine(pen, cx, y0, cx, y0 + 2 * r);
                for (int a = 0; a < 360; a += 30)
                {
                    double rad = a * Math.PI / 180;
                    g.DrawLine(pen, cx + (float)(0.92 * r * Math.Cos(rad)), cy + (float)(0.92 * r * Math.Sin(rad)),
                        cx + (float)(r * Math.Cos(rad)), cy + (float)(r * Math.Sin(rad)));
                }
            }
            Image old = pictureBox.Image;
            pictureBox.Image = bitmap;
            if (old != null) old.Dispose();
        }

        /// <summary>
        /// Single phase: the voltage at 0 degrees (top) and the current at angle, clockwise from
        /// the top as the dial is numbered.
        /// </summary>
        public static void DrawVector_1P(PictureBox pictureBox, float V, float I_ma, float angle, float x0, float y0, float r)
        {
            DrawVectors(pictureBox, new[] { V }, new[] { -90f }, new[] { I_ma }, new[] { -90f + angle },
                new[] { Color.Yellow }, new[] { Color.FromArgb(255, 128, 0) }, x0, y0, r);
        }

        /// <summary>
        /// Four-wire: angles are the meter's nine lags (VA-VB, VB-VC, VA-VC, VA-IA, VB-IB, VC-IC,
        /// IA-IB, IB-IC, IA-IC) in degrees; each vector is drawn at its lag behind VA, in the
        /// direction that the dial layout clkwise gives.
        /// </summary>
        public static void DrawVector_3P4W3CT(PictureBox pictureBox, float[] V, float[] I_ma, float[] angles, byte clkwise, float x0, float y0, float r)
        {
            float[] lag = { 0, angles[0], angles[2], angles[3], angles[0] + angles[4], angles[2] + angles[5] };
            DrawThreePhase(pictureBox, V, I_ma, Directed(lag, clkwise), clkwise, x0, y0, r);
        }

        /// <summary>
        /// Three-wire, three CTs: channel A holds Uab and Ia, channel C Ucb and Ic. V becomes
        /// Uab, Ucb, Uca. Returns the angles of the three voltages (0-2) and currents (3-5) in the
        /// direction the vectors are drawn: negated for layouts 0 and 1, which the caller negates
        /// back for its labels.
        /// </summary>
        public static float[] DrawVector_3P3W3CT(PictureBox pictureBox, ref float[] V, float[] I_ma, float[] angles, byte clkwise, float x0, float y0, float r)
        {
            float[] lag = ThreeWireVoltages(ref V, angles);
            lag[3] = angles[3];
            lag[4] = angles[3] + angles[6];
            lag[5] = angles[2] + angles[5];
            float[] result = Directed(lag, clkwise);
            DrawThreePhase(pictureBox, V, I_ma, result, clkwise, x0, y0, r);
            return result;
        }

        /// <summary>
        /// Three-wire, two CTs: as DrawVector_3P3W3CT, and Ib, which is not measured, becomes
        /// -(Ia + Ic) in I_ma[1].
        /// </summary>
        public static float[] DrawVector_3P3W2CT(PictureBox pictureBox, ref float[] V, ref float[] I_ma, float[] angles, byte clkwise, float x0, float y0, float r)
        {
            float[] lag = ThreeWireVoltages(ref V, angles);
            lag[3] = angles[3];
            lag[5] = angles[2] + angles[5];
            double re = -(I_ma[0] * Math.Cos(-lag[3] * Math.PI / 180) + I_ma[2] * Math.Cos(-lag[5] * Math.PI / 180));
            double im = -(I_ma[0] * Math.Sin(-lag[3] * Math.PI / 180) + I_ma[2] * Math.Sin(-lag[5] * Math.PI / 180));
            I_ma = new float[] { I_ma[0], (float)Math.Sqrt(re * re + im * im), I_ma[2] };
            lag[4] = (float)(-Math.Atan2(im, re) * 180 / Math.PI);
            float[] result = Directed(lag, clkwise);
            DrawThreePhase(pictureBox, V, I_ma, result, clkwise, x0, y0, r);
            return result;
        }

        /// <summary>
        /// Uab at 0, Ucb at the VA-VC lag, and Uca = Ucb - Uab; V is rewritten as Uab, Ucb, Uca.
        /// Returns six lags with the voltages filled in.
        /// </summary>
        static float[] ThreeWireVoltages(ref float[] V, float[] angles)
        {
            double a = V[0], c = V[2], theta = -angles[2] * Math.PI / 180;
            double re = c * Math.Cos(theta) - a, im = c * Math.Sin(theta);
            V = new float[] { V[0], V[2], (float)Math.Sqrt(re * re + im * im) };
            return new float[] { 0, angles[2], (float)(-Math.Atan2(im, re) * 180 / Math.PI), 0, 0, 0 };
        }

        /// <summary>Layouts 0 and 1 run the other way round: their angles are negated.</summary>
        static float[] Directed(float[] lag, byte clkwise)
        {
            float[] result = new float[lag.Length];
            for (int i = 0; i < lag.Length; i++)
                result[i] = (clkwise == 0 || clkwise == 1) ? -lag[i] : lag[i];
            return result;
        }

        /// <summary>Layouts 1 and 2 have 0 degrees at three o'clock, the others at the top.</summary>
        static void DrawThreePhase(PictureBox pictureBox, float[] V, float[] I, float[] directed, byte clkwise, float x0, float y0, float r)
        {
            float offset = (clkwise == 1 || clkwise == 2) ? 0 : -90;
            float[] vAngles = new float[3], iAngles = new float[3];
            for (int i = 0; i < 3; i++)
            {
                vAngles[i] = offset + directed[i];
                iAngles[i] = offset + directed[3 + i];
            }
            DrawVectors(pictureBox, V, vAngles, I, iAngles, VoltageColors, CurrentColors, x0, y0, r);
        }

        /// <summary>
        /// Draws the vectors on the dial that CulVectorScale drew, at screen angles in degrees
        /// (clockwise from three o'clock). Voltages reach the circle at the largest voltage,
        /// currents four fifths of it at the largest current.
        /// </summary>
        static void DrawVectors(PictureBox pictureBox, float[] V, float[] vAngles, float[] I, float[] iAngles, Color[] vColors, Color[] iColors, float x0, float y0, float r)
        {
            if (pictureBox.Image == null)
                CulVectorScale(pictureBox, x0, y0, r);
            float vMax = 0, iMax = 0;
            foreach (float v in V) vMax = Math.Max(vMax, Math.Abs(v));
            foreach (float i in I) iMax = Math.Max(iMax, Math.Abs(i));
            using (Graphics g = Graphics.FromImage(pictureBox.Image))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                for (int k = 0; k < V.Length; k++)
                    DrawArrow(g, vColors[k], x0 + r, y0 + r, vMax > 0 ? r * Math.Abs(V[k]) / vMax : 0, vAngles[k]);
                for (int k = 0; k < I.Length; k++)
                    DrawArrow(g, iColors[k], x0 + r, y0 + r, iMax > 0 ? 0.8f * r * Math.Abs(I[k]) / iMax : 0, iAngles[k]);
            }
            pictureBox.Invalidate();
        }

        static void DrawArrow(Graphics g, Color color, float cx, float cy, float length, float degrees)
        {
            if (length <= 0 || float.IsNaN(length) || float.IsNaN(degrees)) return;
            using (Pen pen = new Pen(color, 2))
            {
                pen.CustomEndCap = new System.Drawing.Drawing2D.AdjustableArrowCap(4, 5);
                double rad = degrees * Math.PI / 180;
                g.DrawLine(pen, cx, cy, cx + (float)(length * Math.Cos(rad)), cy + (float)(length * Math.Sin(rad)));
            }
        }
        #endregion

        #region Window
        ComboBox portcomboBox;
        ComboBox languagecomboBox;
        Button connectbutton;
        Label portlabel;
        Label languagelabel;
        Label modellabel;
        FlowLayoutPanel screenpanel;
        Timer FlagTimer;
        Button[] screenbuttons;

        public MenuForm()
        {
            InitializeComponent();
            portcomboBox.Items.AddRange(SerialPort.GetPortNames());
            if (portcomboBox.Items.Count > 0) portcomboBox.SelectedIndex = 0;
            languagecomboBox.Items.AddRange(new object[] { "中文", "English" });
            languagecomboBox.SelectedIndex = CHINESEorENGLISH;
            SetTexts();
            FlagTimer.Start();
        }

        void SetTexts()
        {
            bool chinese = CHINESEorENGLISH == 0;
            Text = chinese ? "电能质量分析仪" : "Power Quality Analyzer";
            portlabel.Text = chinese ? "串口" : "Port";
            languagelabel.Text = chinese ? "语言" : "Language";
            connectbutton.Text = chinese ? "连接" : "Connect";
            if (_5200or5230 == 0)
                modellabel.Text = chinese ? "未连接" : "Not connected";
            else
                modellabel.Text = (chinese ? "已连接，型号 " : "Connected, model ") + _5200or5230;
            for (int i = 0; i < Screens.Length; i++)
            {
                screenbuttons[i].Text = chinese ? Screens[i].Chinese : Screens[i].English;
                screenbuttons[i].Enabled = _5200or5230 != 0;
            }
        }

        void languagecomboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            CHINESEorENGLISH = (byte)languagecomboBox.SelectedIndex;
            SetTexts();
        }

        /// <summary>
        /// Sends the connect key and waits up to one second for the meter's answer: header 0x50
        /// 0x00, total length 6 (low byte first), the model, the check byte.
        /// </summary>
        void connectbutton_Click(object sender, EventArgs e)
        {
            ComStr = portcomboBox.Text;
            _5200or5230 = 0;
            try
            {
                using (SerialPort port = OpenPort())
                {
                    port.DiscardInBuffer();
                    ClickBtnCmd((ushort)Com_Enum.Connect, 1, port);
                    byte[] frame = new byte[6];
                    int filled = 0;
                    DateTime end = DateTime.Now.AddSeconds(1);
                    while (_5200or5230 == 0 && DateTime.Now < end)
                    {
                        if (port.BytesToRead == 0) { System.Threading.Thread.Sleep(10); continue; }
                        byte b = (byte)port.ReadByte();
                        if (filled == 0 && b != ConnectReplyHeader) continue;
                        if (filled == 1 && b != 0) { filled = 0; continue; }
                        frame[filled++] = b;
                        if (filled == frame.Length)
                        {
                            if (frame[2] == frame.Length && frame[3] == 0 && CRC_8.CRC8(frame, frame.Length) == 0)
                                _5200or5230 = frame[4];
                            filled = 0;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
            }
            SetTexts();
            if (_5200or5230 == 0)
                MessageBox.Show(CHINESEorENGLISH == 0 ? "连接失败" : "Connection failed");
        }

        static SerialPort OpenPort()
        {
            SerialPort port = new SerialPort(ComStr, 115200);
            port.Open();
            return port;
        }

        /// <summary>
        /// Tells the meter which screen to show, then hides the menu and opens the screen, which
        /// opens the port itself.
        /// </summary>
        void screenbutton_Click(object sender, EventArgs e)
        {
            ScreenItem item = Screens[Array.IndexOf(screenbuttons, sender)];
            try
            {
                using (SerialPort port = OpenPort())
                    ClickBtnCmd(item.Key, 1, port);
                Form screen = item.Open();
                Hide();
                if (!screen.IsDisposed)
                    screen.Show();
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                ChildFormErrorFlag = true;
                MenuFormFlag = true;
            }
        }

        void FlagTimer_Tick(object sender, EventArgs e)
        {
            if (!MenuFormFlag) return;
            MenuFormFlag = false;
            languagecomboBox.SelectedIndex = CHINESEorENGLISH;
            SetTexts();
            Show();
            if (ChildFormErrorFlag)
            {
                ChildFormErrorFlag = false;
                MessageBox.Show(CHINESEorENGLISH == 0 ? "与仪表通讯失败" : "Communication with the meter failed");
            }
        }

        void InitializeComponent()
        {
            portlabel = new Label { Location = new Point(12, 15), AutoSize = true };
            portcomboBox = new ComboBox { Location = new Point(90, 12), Width = 140, DropDownStyle = ComboBoxStyle.DropDownList };
            languagelabel = new Label { Location = new Point(250, 15), AutoSize = true };
            languagecomboBox = new ComboBox { Location = new Point(330, 12), Width = 100, DropDownStyle = ComboBoxStyle.DropDownList };
            languagecomboBox.SelectionChangeCommitted += languagecomboBox_SelectionChangeCommitted;
            connectbutton = new Button { Location = new Point(450, 10), Size = new Size(100, 26) };
            connectbutton.Click += connectbutton_Click;
            modellabel = new Label { Location = new Point(570, 15), AutoSize = true };
            screenpanel = new FlowLayoutPanel { Location = new Point(12, 50), Size = new Size(760, 300) };
            screenbuttons = new Button[Screens.Length];
            for (int i = 0; i < Screens.Length; i++)
            {
                screenbuttons[i] = new Button { Size = new Size(180, 40) };
                screenbuttons[i].Click += screenbutton_Click;
                screenpanel.Controls.Add(screenbuttons[i]);
            }
            FlagTimer = new Timer { Interval = 200 };
            FlagTimer.Tick += FlagTimer_Tick;
            ClientSize = new Size(784, 362);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Controls.AddRange(new Control[] { portlabel, portcomboBox, languagelabel, languagecomboBox, connectbutton, modellabel, screenpanel });
        }
        #endregion
    }
}
