/*
 * Shows the meter's record list five rows at a time and hands a chosen row to a playback screen.
 * The constructor opens serialPort1 on MenuForm.ComStr and starts the 2.5 s link test and the 200
 * ms flag poll. Received bytes are assembled into frames on the port's thread. A valid page is
 * converted there and posted to the UI thread for ShowPage, while ComRcvTimer throws away a frame
 * left unfinished. The port stays closed while a playback screen runs and is reopened when that
 * screen sets RecBackFormFlag. Closing the list sends Back and raises MenuFormFlag so the menu
 * returns.
 */
using System;
using System.Drawing;
using System.IO.Ports;
using System.Windows.Forms;

namespace DALMETRA
{
    /// <summary>
    /// The record list for playback. It reads the same pages as RecclrForm (the 136-byte frame
    /// with header 0x0069) and keys them the same way (0xF10B kind, 0xF10C page). A pressed row
    /// tells the meter its number with 0xF10E and opens the playback screen of the record's kind,
    /// which reads the row from pressbuttonNO, namestr1..5 and timestr1..5 and sets
    /// RecBackFormFlag on closing so the list shows again (and sends the meter its key 0x4F40 again,
    /// as the playback screen's back key took the meter to its menu).
    /// </summary>
    public class RecbackForm : Form
    {
        public static int pressbuttonNO = 0;
        public static string namestr1 = "", namestr2 = "", namestr3 = "", namestr4 = "", namestr5 = "";
        public static string timestr1 = "", timestr2 = "", timestr3 = "", timestr4 = "", timestr5 = "";
        public static bool RecBackFormFlag = false;

        /// <summary>
        /// The playback screen of each entry of RecclrForm's type table (the two digits at
        /// positions 12-13 of a row name); null where the program has no playback screen.
        /// </summary>
        static readonly Func<Form>[] PlaybackForms =
        {
            () => new OnePhaseZHCLRecBackForm(), () => new OnePhaseXBCLRecBackForm(), null,
            () => new OnePhaseTRENDRecBackForm(), () => new OnePhasePQTRENDRecBackForm(),
            () => new _3P4WZHCLRecBackForm(), () => new _3PPHCLRecBackForm(), () => new _3PBPHRecBackForm(),
            () => new _3PXBCLRecBackForm(), () => new _3PSJBHRecBackForm(), () => new _3PTRENDRecBackForm(),
            () => new _3PPQTRENDRecBackForm(),
            () => new _3P3WZHCLRecBackForm(), () => new _3PPHCLRecBackForm(), () => new _3PBPHRecBackForm(),
            () => new _3PXBCLRecBackForm(), () => new _3PSJBHRecBackForm(), () => new _3PTRENDRecBackForm(),
            () => new _3PPQTRENDRecBackForm(),
            null, () => new _3PXBCLRecBackForm(), () => new _3PSJBHRecBackForm(), () => new _3PSJBHRecBackForm(),
            () => new _3PSJBHRecBackForm(), () => new _3P3WZHCLRecBackForm(), () => new _3PPHCLRecBackForm(),
            () => new _3PDNJSRecBackForm(), () => new _3PDNJSRecBackForm(), () => new OnePhaseDNJSRecBackForm(),
            () => new _3PSBCSRecBackForm(), () => new _3PSBCSRecBackForm(), () => new OnePhaseSBCSRecBackForm(),
            null, null, null
        };

        /// <summary>Each row's record type (RecTypNam index, -1 for an empty row) and time.</summary>
        readonly int[] rowTypes = { -1, -1, -1, -1, -1 };
        /// <summary>
        /// Rows read as "20YY-MM-DD hh:mm:ss", or "" for an empty row; rowbutton_Click copies them
        /// into timestr1..5.
        /// </summary>
        readonly string[] rowTimes = new string[5];

        public RecbackForm()
        {
            InitializeComponent();
            serialPort1.PortName = MenuForm.ComStr;
            // A port that cannot open throws out of the constructor; MenuForm's screenbutton_Click
            // catches it and sets both flags, so the menu shows again with its error.
            serialPort1.Open();
            serialPort1.DiscardOutBuffer();
            // Stale bytes are dropped so the frame parser starts at a frame boundary.
            serialPort1.DiscardInBuffer();
            ConnectTimer.Start();
            FlagTimer.Start();
            bool chinese = MenuForm.CHINESEorENGLISH == 0;
            Text = chinese ? "记录回放" : "Record Playback";
            if (chinese)
                comboBox1.Items.AddRange(new object[] { "综合测试", "相位测试", "不平衡度", "谐波记录", "波形记录", "趋势记录", "捕获截图" });
            else
                comboBox1.Items.AddRange(new object[] { "synthesis", "phase", "unbalance", "harmonic", "waveform", "trend", "capture" });
            // Models 1 and 2 add three kinds at indexes 7-9. The index itself is the value sent
            // with key 0xF10B.
            if ((MenuForm._5200or5230 == 1) || (MenuForm._5200or5230 == 2))
                comboBox1.Items.AddRange(chinese ? new object[] { "电能计算", "闪变测试", "参数记录" } : new object[] { "energy", "flicker", "parameter" });
            toppagebutton.Text = chinese ? "首页" : "Top page";
            uppagebutton.Text = chinese ? "上一页" : "Page up";
            downpagebutton.Text = chinese ? "下一页" : "Page down";
            bottompagebutton.Text = chinese ? "尾页" : "Bottom page";
        }

        /// <summary>
        /// Parser state shared by the receive handler and ComRcvTimer_Tick. Com_fillidx is the next
        /// write position in Com_dataframe. framelength stays 0 until four bytes are in.
        /// </summary>
        public short framelength;
        public bool bFilling = false;
        public Int16 Com_fillidx = 0;
        public byte[] Com_dataframe = new byte[140];

        /// <summary>
        /// Runs on the port's own thread, not the UI thread. Only the bytes counted at entry are
        /// read here; later bytes raise the event again.
        /// </summary>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int Length = serialPort1.BytesToRead;
            try
            {
                for (int i = 0; i < Length && serialPort1.IsOpen; i++)
                {
                    byte c = (byte)serialPort1.ReadByte();
                    if (!bFilling)
                    {
                        if (c == 0x69 && Com_fillidx == 0)
                        {
                            Com_dataframe[Com_fillidx++] = c;
                            // The forms timer must be started on the UI thread. With the default
                            // 100 ms interval, a frame must finish within about that long after
                            // this post runs.
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if (c == 0x00 && Com_fillidx == 1)
                        {
                            // Only the pair 0x69 0x00 starts a frame. Any other byte at these two
                            // positions sends the parser back to waiting for 0x69.
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = c;
                        }
                        else Com_fillidx = 0;
                        continue;
                    }
                    Com_dataframe[Com_fillidx++] = c;
                    // The length is little-endian and counts every byte of the frame. For example,
                    // 0x88 0x00 gives 136: 4 header and length bytes, a 131-byte payload and 1
                    // check byte.
                    if (Com_fillidx == 4) framelength = (short)(Com_dataframe[2] | (Com_dataframe[3] << 8));
                    // A length field beyond 140 makes the array write throw, and the catch below
                    // resets the parser.
                    if (framelength != Com_fillidx) continue;
                    MenuForm.PostToUi(this, delegate
                    {
                        ComRcvTimer.Stop();
                    });
                    // Any other length, or a CRC over the whole frame (check byte included) that
                    // is not 0, drops the frame silently.
                    if (framelength == 136 && CRC_8.CRC8(Com_dataframe, framelength) == 0)
                    {
                        // Offset 4 skips the header and length, so the struct covers the 131
                        // payload bytes.
                        RecclrForm._131Bytes_union data = (RecclrForm._131Bytes_union)RecclrForm.BytesTOStruct(Com_dataframe, typeof(RecclrForm._131Bytes_union), 4);
                        MenuForm.PostToUi(this, new EventHandler(delegate { ShowPage(data); }));
                    }
                    // The parser is reset after every complete frame, whether it was shown or not.
                    Com_fillidx = 0;
                    framelength = 0;
                    bFilling = false;
                }
            }
            catch (Exception)
            {
                // A failed read, such as the port closing mid-frame, drops the partial frame.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }
        }

        /// <summary>
        /// Fills the five rows as RecclrForm does: a name whose first character is a digit reads
        /// YYMMDDhhmmss, the type number at 12-13 and three characters at 15-17.
        /// </summary>
        void ShowPage(RecclrForm._131Bytes_union data)
        {
            char[][] names = { data.name1, data.name2, data.name3, data.name4, data.name5 };
            // A selector past the list, for example 8 on a model showing only seven kinds, clears
            // the selection.
            comboBox1.SelectedIndex = data.selector < comboBox1.Items.Count ? data.selector : -1;
            for (int row = 0; row < 5; row++)
            {
                char[] n = names[row];
                if (n[0] >= '0' && n[0] <= '9')
                {
                    // Two ASCII digits give the type number: '1','3' becomes 13. It indexes both
                    // RecclrForm.RecTypNam and PlaybackForms.
                    rowTypes[row] = (n[12] - 48) * 10 + (n[13] - 48);
                    rowTimes[row] = "20" + n[0] + n[1] + "-" + n[2] + n[3] + "-" + n[4] + n[5] + " " + n[6] + n[7] + ":" + n[8] + n[9] + ":" + n[10] + n[11];
                    rowbuttons[row].Text = rowTimes[row] + " " + n[15] + n[16] + n[17] + " " + RecclrForm.RecTypNam[rowTypes[row]];
                    rowbuttons[row].Enabled = true;
                }
                else
                {
                    rowTypes[row] = -1;
                    rowTimes[row] = "";
                    rowbuttons[row].Text = "";
                    rowbuttons[row].Enabled = false;
                }
            }
        }

        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            MenuForm.ClickBtnCmd(0xF10B, (ushort)comboBox1.SelectedIndex, serialPort1);
        }

        private void pagebutton_Click(object sender, EventArgs e)
        {
            // The value is the button's position in pagebuttons: 0 top, 1 up, 2 down, 3 bottom.
            MenuForm.ClickBtnCmd(0xF10C, (ushort)Array.IndexOf(pagebuttons, sender), serialPort1);
        }

        /// <summary>
        /// Keeps the pressed row for the playback screen, tells the meter, closes this form's port
        /// for the playback screen to open and hides the list until RecBackFormFlag.
        /// </summary>
        private void rowbutton_Click(object sender, EventArgs e)
        {
            int row = Array.IndexOf(rowbuttons, sender);
            // Empty rows, and types with no playback screen, do nothing.
            if (rowTypes[row] < 0 || PlaybackForms[rowTypes[row]] == null) return;
            Func<Form> open = PlaybackForms[rowTypes[row]];
            // The playback screens read a name as "yy-MM-dd HH:mm:ss ...", the form of their own "Rec@" times.
            string[] names = Array.ConvertAll(rowbuttons, b => b.Text.Length > 2 ? b.Text.Substring(2) : "");
            // All five rows are handed over, not only the pressed one. An empty row's text is "",
            // so its name stays "".
            namestr1 = names[0]; namestr2 = names[1]; namestr3 = names[2]; namestr4 = names[3]; namestr5 = names[4];
            timestr1 = rowTimes[0]; timestr2 = rowTimes[1]; timestr3 = rowTimes[2]; timestr4 = rowTimes[3]; timestr5 = rowTimes[4];
            pressbuttonNO = row;
            Form playback = null;
            try
            {
                MenuForm.ClickBtnCmd(0xF10E, (ushort)row, serialPort1);
                ConnectTimer.Stop();
                // The port is closed before open() runs so the playback screen can open the same
                // port. The link test is stopped first so it cannot write to the closed port.
                serialPort1.Close();
                playback = open();
            }
            catch (Exception) { MenuForm.ChildFormErrorFlag = true; }
            // A lost link, or a playback screen that could not open the port, closes the list, and the
            // menu tells of it.
            if (playback == null || playback.IsDisposed)
            {
                // Close raises FormClosing. With the port already closed, no Back key is sent, but
                // MenuFormFlag still brings the menu back.
                Close();
                return;
            }
            // FlagTimer keeps ticking while the list is hidden, waiting for RecBackFormFlag.
            Hide();
            playback.Show();
        }

        private void FlagTimer_Tick(object sender, EventArgs e)
        {
            if (!RecBackFormFlag) return;
            RecBackFormFlag = false;
            try
            {
                // If reopening or the write fails, the list closes and the menu reports the error.
                serialPort1.Open();
                MenuForm.ClickBtnCmd(0x4F40, 1, serialPort1);
                ConnectTimer.Start();
                Show();
            }
            catch (Exception)
            {
                MenuForm.ChildFormErrorFlag = true;
                Close();
            }
        }

        /// <summary>
        /// Fires only when a frame began but did not finish in time; the partial frame is
        /// discarded.
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;
            ComRcvTimer.Stop();
        }

        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                MenuForm.ChildFormErrorFlag = true;
                // A failed link test, such as an unplugged port, closes the list, and the menu
                // shows the communication error.
                Close();
            }
        }

        private void RecbackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Back is skipped when rowbutton_Click has already closed the port.
                if (serialPort1.IsOpen) MenuForm.BackCmd(serialPort1);
            }
            catch (Exception)
            {
                MenuForm.ChildFormErrorFlag = true;
            }
            // The timers stop before the port closes, so no tick writes to a closed port.
            ConnectTimer.Stop();
            FlagTimer.Stop();
            serialPort1.Close();
            // The menu's own 200 ms timer sees this flag and shows the menu again.
            MenuForm.MenuFormFlag = true;
        }

        #region Windows Form Designer generated code
        private System.ComponentModel.IContainer components = null;
        private SerialPort serialPort1;
        private Timer ComRcvTimer;
        private Timer ConnectTimer;
        private Timer FlagTimer;
        private ComboBox comboBox1;
        private Button toppagebutton, uppagebutton, downpagebutton, bottompagebutton;
        private Button[] pagebuttons;
        private Button[] rowbuttons;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The baud rate matches MenuForm's OpenPort. ComRcvTimer keeps the Windows Forms default
        /// interval of 100 ms.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            serialPort1 = new SerialPort(components) { BaudRate = 115200 };
            serialPort1.DataReceived += serialPort1_DataReceived;
            ComRcvTimer = new Timer(components);
            ComRcvTimer.Tick += ComRcvTimer_Tick;
            ConnectTimer = new Timer(components) { Interval = 2500 };
            ConnectTimer.Tick += ConnectTimer_Tick;
            FlagTimer = new Timer(components) { Interval = 200 };
            FlagTimer.Tick += FlagTimer_Tick;
            comboBox1 = new ComboBox { Location = new Point(20, 20), Size = new Size(160, 24), DropDownStyle = ComboBoxStyle.DropDownList };
            comboBox1.SelectionChangeCommitted += comboBox1_SelectionChangeCommitted;
            Controls.Add(comboBox1);
            rowbuttons = new Button[5];
            for (int i = 0; i < 5; i++)
            {
                rowbuttons[i] = new Button { Location = new Point(20, 60 + 36 * i), Size = new Size(540, 30), TextAlign = ContentAlignment.MiddleLeft, Enabled = false };
                rowbuttons[i].Click += rowbutton_Click;
                Controls.Add(rowbuttons[i]);
            }
            toppagebutton = new Button();
            uppagebutton = new Button();
            downpagebutton = new Button();
            bottompagebutton = new Button();
            pagebuttons = new[] { toppagebutton, uppagebutton, downpagebutton, bottompagebutton };
            for (int i = 0; i < 4; i++)
            {
                pagebuttons[i].Location = new Point(20 + 136 * i, 250);
                pagebuttons[i].Size = new Size(130, 28);
                pagebuttons[i].Click += pagebutton_Click;
                Controls.Add(pagebuttons[i]);
            }
            ClientSize = new Size(580, 300);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            MaximizeBox = false;
            FormClosing += RecbackForm_FormClosing;
        }
        #endregion
    }
}
