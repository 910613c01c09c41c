using System;
using System.Windows.Forms;

namespace DALMETRA
{
    public class _3PTRENDRecBackForm : Form
    {
        public _3PTRENDRecBackForm()
        {
            bFilling = false;
            Com_fillidx = 0;
            Com_dataframe = new byte[1024];

            ADE9000_VOLMIN = 2;
            ADE9000_CURMIN = 8;
            first = false;

            recflag = 0;

            timestr = "";
            labelstr = "";
            //创建图表
            InitializeComponent();

            if (!serialPort1.IsOpen)
            {

                serialPort1.PortName = MenuForm.ComStr;

                serialPort1.Open();

                if (serialPort1.IsOpen)
                {
                    try
                    {
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        this.ConnectTimer.Enabled = true;
                        this.ConnectTimer.Start();

                        if (MenuForm.CHINESEorENGLISH == 0)
                        {
                            labelstr = "录制@ ";
                            switch (RecbackForm.pressbuttonNO)
                            {
                                case 0: Rectextlabel.Text = "录制@ " + RecbackForm.namestr1; timestr = RecbackForm.timestr1; break;
                                case 1: Rectextlabel.Text = "录制@ " + RecbackForm.namestr2; timestr = RecbackForm.timestr2; break;
                                case 2: Rectextlabel.Text = "录制@ " + RecbackForm.namestr3; timestr = RecbackForm.timestr3; break;
                                case 3: Rectextlabel.Text = "录制@ " + RecbackForm.namestr4; timestr = RecbackForm.timestr4; break;
                                case 4: Rectextlabel.Text = "录制@ " + RecbackForm.namestr5; timestr = RecbackForm.timestr5; break;
                            }
                            this.Text = "三相VI趋势图回放-";
                            this.forwardbutton.Text = "向前回放";
                            this.backwardbutton.Text = "向后回放";
                            this.chart1.ChartAreas[0].AxisY.Title = "电压/V";
                            this.chart1.ChartAreas[0].AxisY2.Title = "电流/A";
                        }
                        else
                        {
                            labelstr = "Rec@ ";
                            switch (RecbackForm.pressbuttonNO)
                            {
                                case 0: Rectextlabel.Text = "Rec@ " + RecbackForm.namestr1; timestr = RecbackForm.timestr1; break;
                                case 1: Rectextlabel.Text = "Rec@ " + RecbackForm.namestr2; timestr = RecbackForm.timestr2; break;
                                case 2: Rectextlabel.Text = "Rec@ " + RecbackForm.namestr3; timestr = RecbackForm.timestr3; break;
                                case 3: Rectextlabel.Text = "Rec@ " + RecbackForm.namestr4; timestr = RecbackForm.timestr4; break;
                                case 4: Rectextlabel.Text = "Rec@ " + RecbackForm.namestr5; timestr = RecbackForm.timestr5; break;
                            }
                            this.Text = "Three-phase VI Trend Replay-";
                            this.forwardbutton.Text = "Forward replay";
                            this.backwardbutton.Text = "Backward replay";
                            this.chart1.ChartAreas[0].AxisY.Title = "Voltage/V";
                            this.chart1.ChartAreas[0].AxisY2.Title = "Current/A";
                        }
                    }

                    catch (Exception)
                    {
                        MenuForm.ChildFormErrorFlag = true;
                        this.ConnectTimer.Stop();
                        this.ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        this.Dispose();
                    }
                }

            }

        }

        public bool bFilling;
        public short Com_fillidx;
        public byte[] Com_dataframe;

        public short framelength;

        public double ADE9000_VOLMIN;//电压最小值
        public double ADE9000_CURMIN;//电流最小值
        public bool first;

        public byte recflag;

        public string timestr;
        public string labelstr;

        private System.ComponentModel.IContainer components = null;


        // 将字节流BytesTOStruct互相转换
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            //得到结构体的大小
            int size = System.Runtime.InteropServices.Marshal.SizeOf(type);
            //byte数组长度小于结构体的大小
            if (size > bytes.Length)
            {
                //返回空
                return null;
            }
            //分配结构体大小的内存空间，获取非托管内存
            IntPtr structPtr = System.Runtime.InteropServices.Marshal.AllocHGlobal(size);
            //将byte数组拷贝到分配好的内存空间
            System.Runtime.InteropServices.Marshal.Copy(bytes, offset, structPtr, size);
            //将内存空间转换为目标结构体
            object obj = System.Runtime.InteropServices.Marshal.PtrToStructure(structPtr, type);
            //释放内存空间
            System.Runtime.InteropServices.Marshal.FreeHGlobal(structPtr);
            //返回结构体
            return obj;
        }

        public struct _2Bytes_union
        {
            public ushort PlayingFrame;

        }

        public struct _33Bytes_union
        {
            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = System.Runtime.InteropServices.UnmanagedType.R4)]
            public Single[] V;


            [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.ByValArray, SizeConst = 4, ArraySubType = System.Runtime.InteropServices.UnmanagedType.R4)]
            public Single[] I_ma;

            public ushort PlayingFrame;

            public ushort Frames;
            public byte TrendTimeUnit;

        };

        public struct _8Bytes_union
        {
            public byte Tendency_3P_U1;
            public byte Tendency_3P_U2;
            public byte Tendency_3P_U3;
            public byte Tendency_3P_I1;
            public byte Tendency_3P_I2;
            public byte Tendency_3P_I3;
            public byte Tendency_3P_In;
            public byte WCType;
        };


        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {

            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;
            this.ComRcvTimer.Stop();
            this.ComRcvTimer.Enabled = false;
        }

        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception error)//有错误发生 
            {
                System.Console.WriteLine(error);
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }

        private void serialPort1_DataReceived(object sender, System.IO.Ports.SerialDataReceivedEventArgs e)
        {
            int bufferCount = this.serialPort1.BytesToRead;

            try
            {

                ushort FRAME_HEADER = 0x64;
                byte getByte, crc;

                for (int i = 0; i < bufferCount; i++)
                {
                    if (!this.serialPort1.IsOpen)
                    {
                        continue;
                    }

                    getByte = (byte)serialPort1.ReadByte();

                    if (bFilling == false)  // wait head
                    {
                        if (getByte == (byte)(FRAME_HEADER) && Com_fillidx == 0)
                        {
                            Com_dataframe[Com_fillidx++] = getByte;
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Enabled = true;
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Start();
                            });
                        }
                        else if (getByte == (byte)(FRAME_HEADER >> 8) && Com_fillidx == 1)
                        {
                            bFilling = true;
                            Com_dataframe[Com_fillidx++] = getByte;
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Enabled = true;
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Start();
                            });
                        }
                        else
                        {
                            Com_fillidx = 0;
                        }
                    }
                    else
                    {
                        Com_dataframe[Com_fillidx] = getByte;
                        Com_fillidx++;
                        if (Com_fillidx == 4)
                        {
                            framelength = (short)(Com_dataframe[2] | (Com_dataframe[3] << 8));
                        }

                        if (framelength == Com_fillidx)   //receive the whole correct frame
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                this.ComRcvTimer.Stop();
                                this.ComRcvTimer.Enabled = false;
                            });

                            crc = CRC_8.CRC8(Com_dataframe, framelength);
                            if (crc == 0)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                switch (framelength)
                                {
                                    case 13:
                                        MenuForm.PostToUi(this, 
                                            new EventHandler(
                                                delegate
                                                {
                                                    Object RE_13 = BytesTOStruct(frame, typeof(_3PTRENDRecBackForm._8Bytes_union), 4);
                                                    _3PTRENDRecBackForm._8Bytes_union RE_13_union = (_3PTRENDRecBackForm._8Bytes_union)RE_13;

                                                    if (RE_13_union.Tendency_3P_U1 == 1) U1Channel.Checked = true;
                                                    else U1Channel.Checked = false;

                                                    if (RE_13_union.Tendency_3P_U2 == 1) U2Channel.Checked = true;
                                                    else U2Channel.Checked = false;

                                                    if (RE_13_union.Tendency_3P_U3 == 1) U3Channel.Checked = true;
                                                    else U3Channel.Checked = false;

                                                    if (RE_13_union.Tendency_3P_I1 == 1) I1Channel.Checked = true;
                                                    else I1Channel.Checked = false;

                                                    if (RE_13_union.Tendency_3P_I2 == 1) I2Channel.Checked = true;
                                                    else I2Channel.Checked = false;

                                                    if (RE_13_union.Tendency_3P_I3 == 1) I3Channel.Checked = true;
                                                    else I3Channel.Checked = false;

                                                    if (RE_13_union.Tendency_3P_In == 1) INChannel.Checked = true;
                                                    else INChannel.Checked = false;

                                                    switch (RE_13_union.WCType)
                                                    {
                                                        case 2:
                                                            if (MenuForm.CHINESEorENGLISH == 0) this.Text = "三相VI趋势图回放-四线";
                                                            else this.Text = "Three-phase VI Trend Replay-4 wire";
                                                            break;
                                                        case 3:
                                                        case 4:
                                                            if (MenuForm.CHINESEorENGLISH == 0) this.Text = "三相VI趋势图回放-三线";
                                                            else this.Text = "Three-phase VI Trend Replay-3 wire";
                                                            break;
                                                    }

                                                }
                                            )
                                        );

                                        break;

                                    case 7:
                                        MenuForm.PostToUi(this, 
                                            new EventHandler(
                                                delegate
                                                {
                                                    Object RE_7 = BytesTOStruct(frame, typeof(_3PTRENDRecBackForm._2Bytes_union), 4);
                                                    _3PTRENDRecBackForm._2Bytes_union RE_7_union = (_3PTRENDRecBackForm._2Bytes_union)RE_7;

                                                    if ((RE_7_union.PlayingFrame & 0x8000) == 0)
                                                    {

                                                        if ((RE_7_union.PlayingFrame & 0x7FFF) == 0)
                                                        {
                                                            trackBar1.Value = 0;
                                                        }
                                                        else
                                                        {
                                                            trackBar1.Value = 1000;
                                                        }

                                                    }

                                                    forwardbutton.ForeColor = System.Drawing.Color.Black;
                                                    backwardbutton.ForeColor = System.Drawing.Color.Black;


                                                }
                                            )
                                        );

                                        break;

                                    case 38:
                                        MenuForm.PostToUi(this, 
                                        new EventHandler(
                                            delegate
                                            {
                                                Object RE_7 = BytesTOStruct(frame, typeof(_3PTRENDRecBackForm._33Bytes_union), 4);
                                                _3PTRENDRecBackForm._33Bytes_union RE_7_union = (_3PTRENDRecBackForm._33Bytes_union)RE_7;

                                                //VI
                                                if (U1Channel.Checked)
                                                    chart1.Series[0].Points.AddXY(-chart1.Series[0].Points.Count, RE_7_union.V[0]);
                                                if (U2Channel.Checked)
                                                    chart1.Series[1].Points.AddXY(-chart1.Series[1].Points.Count, RE_7_union.V[1]);
                                                if (U3Channel.Checked)
                                                    chart1.Series[2].Points.AddXY(-chart1.Series[2].Points.Count, RE_7_union.V[2]);
                                                if (I1Channel.Checked)
                                                    chart1.Series[3].Points.AddXY(-chart1.Series[3].Points.Count, RE_7_union.I_ma[0] / 1000f);
                                                if (I2Channel.Checked)
                                                    chart1.Series[4].Points.AddXY(-chart1.Series[4].Points.Count, RE_7_union.I_ma[1] / 1000f);
                                                if (I3Channel.Checked)
                                                    chart1.Series[5].Points.AddXY(-chart1.Series[5].Points.Count, RE_7_union.I_ma[2] / 1000f);
                                                if (INChannel.Checked)
                                                    chart1.Series[6].Points.AddXY(-chart1.Series[6].Points.Count, RE_7_union.I_ma[3] / 1000f);

                                         



                                                DateTime ti;
                                                string labelstr1;
                                                DateTime.TryParse(timestr, out ti);
                                                int sec;
                                                if (RE_7_union.TrendTimeUnit == 0) sec = (RE_7_union.PlayingFrame & 0x7FFF) / 5;
                                                else sec = RE_7_union.PlayingFrame & 0x7FFF;

                                                ti = ti.AddMilliseconds(1000 * sec);
                                        
                                                labelstr1 = labelstr + ti.ToString("yyyy-MM-dd HH:mm:ss").Substring(2);

                                                Rectextlabel.Text = labelstr1;



                                                if (((RE_7_union.PlayingFrame & (0x8000)) == 0) && ((RE_7_union.Frames & (0x8000)) == 0))
                                                {
                                                    trackBar1.Value = (int)Math.Round((float)(RE_7_union.PlayingFrame & (0x7FFF)) / (float)((RE_7_union.Frames & (0x7FFF)) - 1) * 1000);
                                                } 
                                                            
                                                comboBox1.SelectedIndex = (int)RE_7_union.TrendTimeUnit;
                                            }
                                        )
                                        );

                                        break;

                                }

                            }
                            Com_fillidx = 0;
                            framelength = 0;
                            bFilling = false;
                        }
                    }
                }
            }

            catch (Exception)
            {
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
            }


        }

        private void _3PTRENDRecBackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke(
                        new EventHandler(BackToRecordList));
        }

        private void BackToRecordList(object sender, EventArgs e)
        {
            try
            {
                MenuForm.BackCmd(serialPort1);
                RecbackForm.RecBackFormFlag = true;
            }
            catch (Exception)
            {
                MenuForm.ChildFormErrorFlag = true;
            }
            this.ConnectTimer.Stop();
            this.ConnectTimer.Enabled = false;
            this.Dispose();
        }

        private void U1Channel_Click(object sender, EventArgs e)
        {
            if (U1Channel.Checked)
            {
                MenuForm.ClickBtnCmd(30528, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(30528, 0, serialPort1);
            }
        }

        private void U2Channel_Click(object sender, EventArgs e)
        {
            if (U2Channel.Checked)
            {
                MenuForm.ClickBtnCmd(30529, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(30529, 0, serialPort1);
            }
        }

        private void U3Channel_Click(object sender, EventArgs e)
        {
            if (U3Channel.Checked)
            {
                MenuForm.ClickBtnCmd(30530, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(30530, 0, serialPort1);
            }
        }

        private void I1Channel_Click(object sender, EventArgs e)
        {
            if (I1Channel.Checked)
            {
                MenuForm.ClickBtnCmd(30531, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(30531, 0, serialPort1);
            }
        }

        private void I2Channel_Click(object sender, EventArgs e)
        {
            if (I2Channel.Checked)
            {
                MenuForm.ClickBtnCmd(30532, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(30532, 0, serialPort1);
            }
        }

        private void I3Channel_Click(object sender, EventArgs e)
        {
            if (I3Channel.Checked)
            {
                MenuForm.ClickBtnCmd(30533, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(30533, 0, serialPort1);
            }
        }

        private void INChannel_Click(object sender, EventArgs e)
        {
            if (INChannel.Checked)
            {
                MenuForm.ClickBtnCmd(30022, 1, serialPort1);
            }
            else
            {
                MenuForm.ClickBtnCmd(30022, 0, serialPort1);
            }
        }

        private void forwardbutton_Click(object sender, EventArgs e)
        {
            if (forwardbutton.ForeColor == System.Drawing.Color.Black)
            {
                MenuForm.ClickBtnCmd(23297, 1, serialPort1);
                forwardbutton.ForeColor = System.Drawing.Color.Red;
                backwardbutton.ForeColor = System.Drawing.Color.Black;
                chart1.Series[0].Points.Clear();
                chart1.Series[1].Points.Clear();
                chart1.Series[2].Points.Clear();
                chart1.Series[3].Points.Clear();
                chart1.Series[4].Points.Clear();
                chart1.Series[5].Points.Clear();
                chart1.Series[6].Points.Clear();
            }
            else
            {
                MenuForm.ClickBtnCmd(23297, 0, serialPort1);
                forwardbutton.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void backwardbutton_Click(object sender, EventArgs e)
        {
            if (backwardbutton.ForeColor == System.Drawing.Color.Black)
            {
                MenuForm.ClickBtnCmd(23298, 1, serialPort1);
                forwardbutton.ForeColor = System.Drawing.Color.Black;
                backwardbutton.ForeColor = System.Drawing.Color.Red;
                chart1.Series[0].Points.Clear();
                chart1.Series[1].Points.Clear();
                chart1.Series[2].Points.Clear();
                chart1.Series[3].Points.Clear();
                chart1.Series[4].Points.Clear();
                chart1.Series[5].Points.Clear();
                chart1.Series[6].Points.Clear();
            }
            else
            {
                MenuForm.ClickBtnCmd(23298, 0, serialPort1);
                backwardbutton.ForeColor = System.Drawing.Color.Black;
            }
        }

        private void trackBar1_Scroll(object sender, EventArgs e)
        {
            UInt16 val;
            val = System.Convert.ToUInt16(trackBar1.Value);
            MenuForm.ClickBtnCmd(23312, val, serialPort1);
        }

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
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            this.U1Channel = new System.Windows.Forms.CheckBox();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.INChannel = new System.Windows.Forms.CheckBox();
            this.U3Channel = new System.Windows.Forms.CheckBox();
            this.U2Channel = new System.Windows.Forms.CheckBox();
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.chart1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.I3Channel = new System.Windows.Forms.CheckBox();
            this.I2Channel = new System.Windows.Forms.CheckBox();
            this.I1Channel = new System.Windows.Forms.CheckBox();
            this.comboBox1 = new System.Windows.Forms.ComboBox();
            this.Rectextlabel = new System.Windows.Forms.Label();
            this.backwardbutton = new System.Windows.Forms.Button();
            this.forwardbutton = new System.Windows.Forms.Button();
            this.trackBar1 = new System.Windows.Forms.TrackBar();
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).BeginInit();
            this.SuspendLayout();
            // 
            // U1Channel
            // 
            this.U1Channel.AutoSize = true;
            this.U1Channel.BackColor = System.Drawing.Color.Black;
            this.U1Channel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.U1Channel.Location = new System.Drawing.Point(773, 46);
            this.U1Channel.Name = "U1Channel";
            this.U1Channel.Size = new System.Drawing.Size(36, 16);
            this.U1Channel.TabIndex = 380;
            this.U1Channel.Text = "U1";
            this.U1Channel.UseVisualStyleBackColor = false;
            this.U1Channel.Click += new System.EventHandler(this.U1Channel_Click);
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.WriteBufferSize = 256;
            this.serialPort1.WriteTimeout = 200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // INChannel
            // 
            this.INChannel.AutoSize = true;
            this.INChannel.BackColor = System.Drawing.Color.Black;
            this.INChannel.ForeColor = System.Drawing.Color.Blue;
            this.INChannel.Location = new System.Drawing.Point(773, 352);
            this.INChannel.Name = "INChannel";
            this.INChannel.Size = new System.Drawing.Size(36, 16);
            this.INChannel.TabIndex = 386;
            this.INChannel.Text = "IN";
            this.INChannel.UseVisualStyleBackColor = false;
            this.INChannel.Click += new System.EventHandler(this.INChannel_Click);
            // 
            // U3Channel
            // 
            this.U3Channel.AutoSize = true;
            this.U3Channel.BackColor = System.Drawing.Color.Black;
            this.U3Channel.ForeColor = System.Drawing.Color.Red;
            this.U3Channel.Location = new System.Drawing.Point(773, 148);
            this.U3Channel.Name = "U3Channel";
            this.U3Channel.Size = new System.Drawing.Size(36, 16);
            this.U3Channel.TabIndex = 382;
            this.U3Channel.Text = "U3";
            this.U3Channel.UseVisualStyleBackColor = false;
            this.U3Channel.Click += new System.EventHandler(this.U3Channel_Click);
            // 
            // U2Channel
            // 
            this.U2Channel.AutoSize = true;
            this.U2Channel.BackColor = System.Drawing.Color.Black;
            this.U2Channel.ForeColor = System.Drawing.Color.Green;
            this.U2Channel.Location = new System.Drawing.Point(773, 97);
            this.U2Channel.Name = "U2Channel";
            this.U2Channel.Size = new System.Drawing.Size(36, 16);
            this.U2Channel.TabIndex = 381;
            this.U2Channel.Text = "U2";
            this.U2Channel.UseVisualStyleBackColor = false;
            this.U2Channel.Click += new System.EventHandler(this.U2Channel_Click);
            // 
            // ConnectTimer
            // 
            this.ConnectTimer.Interval = 2500;
            this.ConnectTimer.Tick += new System.EventHandler(this.ConnectTimer_Tick);
            // 
            // ComRcvTimer
            // 
            this.ComRcvTimer.Tick += new System.EventHandler(this.ComRcvTimer_Tick);
            // 
            // chart1
            // 
            chartArea1.AxisX.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisX2.Enabled = System.Windows.Forms.DataVisualization.Charting.AxisEnabled.False;
            chartArea1.AxisY.Title = "err/V";
            chartArea1.AxisY2.Title = "err/A";
            chartArea1.Name = "ChartArea1";
            this.chart1.ChartAreas.Add(chartArea1);
            legend1.Name = "Legend1";
            this.chart1.Legends.Add(legend1);
            this.chart1.Location = new System.Drawing.Point(12, 46);
            this.chart1.Name = "chart1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            series1.Legend = "Legend1";
            series1.Name = "U1";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series2.Color = System.Drawing.Color.Green;
            series2.Legend = "Legend1";
            series2.Name = "U2";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series3.Color = System.Drawing.Color.Red;
            series3.Legend = "Legend1";
            series3.Name = "U3";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series4.Color = System.Drawing.Color.Yellow;
            series4.Legend = "Legend1";
            series4.Name = "I1";
            series4.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series5.Color = System.Drawing.Color.Lime;
            series5.Legend = "Legend1";
            series5.Name = "I2";
            series5.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series6.Color = System.Drawing.Color.Magenta;
            series6.Legend = "Legend1";
            series6.Name = "I3";
            series6.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.Line;
            series7.Color = System.Drawing.Color.Blue;
            series7.Legend = "Legend1";
            series7.Name = "In";
            series7.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.chart1.Series.Add(series1);
            this.chart1.Series.Add(series2);
            this.chart1.Series.Add(series3);
            this.chart1.Series.Add(series4);
            this.chart1.Series.Add(series5);
            this.chart1.Series.Add(series6);
            this.chart1.Series.Add(series7);
            this.chart1.Size = new System.Drawing.Size(740, 337);
            this.chart1.TabIndex = 387;
            // 
            // I3Channel
            // 
            this.I3Channel.AutoSize = true;
            this.I3Channel.BackColor = System.Drawing.Color.Black;
            this.I3Channel.ForeColor = System.Drawing.Color.Magenta;
            this.I3Channel.Location = new System.Drawing.Point(773, 301);
            this.I3Channel.Name = "I3Channel";
            this.I3Channel.Size = new System.Drawing.Size(36, 16);
            this.I3Channel.TabIndex = 385;
            this.I3Channel.Text = "I3";
            this.I3Channel.UseVisualStyleBackColor = false;
            this.I3Channel.Click += new System.EventHandler(this.I3Channel_Click);
            // 
            // I2Channel
            // 
            this.I2Channel.AutoSize = true;
            this.I2Channel.BackColor = System.Drawing.Color.Black;
            this.I2Channel.ForeColor = System.Drawing.Color.Lime;
            this.I2Channel.Location = new System.Drawing.Point(773, 250);
            this.I2Channel.Name = "I2Channel";
            this.I2Channel.Size = new System.Drawing.Size(36, 16);
            this.I2Channel.TabIndex = 384;
            this.I2Channel.Text = "I2";
            this.I2Channel.UseVisualStyleBackColor = false;
            this.I2Channel.Click += new System.EventHandler(this.I2Channel_Click);
            // 
            // I1Channel
            // 
            this.I1Channel.AutoSize = true;
            this.I1Channel.BackColor = System.Drawing.Color.Black;
            this.I1Channel.ForeColor = System.Drawing.Color.Yellow;
            this.I1Channel.Location = new System.Drawing.Point(773, 199);
            this.I1Channel.Name = "I1Channel";
            this.I1Channel.Size = new System.Drawing.Size(36, 16);
            this.I1Channel.TabIndex = 383;
            this.I1Channel.Text = "I1";
            this.I1Channel.UseVisualStyleBackColor = false;
            this.I1Channel.Click += new System.EventHandler(this.I1Channel_Click);
            // 
            // comboBox1
            // 
            this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.comboBox1.FormattingEnabled = true;
            this.comboBox1.Items.AddRange(new object[] {
            "10T",
            "Sec"});
            this.comboBox1.Location = new System.Drawing.Point(12, 12);
            this.comboBox1.Name = "comboBox1";
            this.comboBox1.Size = new System.Drawing.Size(67, 20);
            this.comboBox1.TabIndex = 377;
            // 
            // Rectextlabel
            // 
            this.Rectextlabel.AutoSize = true;
            this.Rectextlabel.Location = new System.Drawing.Point(511, 17);
            this.Rectextlabel.Name = "Rectextlabel";
            this.Rectextlabel.Size = new System.Drawing.Size(11, 12);
            this.Rectextlabel.TabIndex = 414;
            this.Rectextlabel.Text = "@";
            // 
            // backwardbutton
            // 
            this.backwardbutton.BackColor = System.Drawing.Color.White;
            this.backwardbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.backwardbutton.FlatAppearance.BorderSize = 2;
            this.backwardbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.backwardbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backwardbutton.ForeColor = System.Drawing.Color.Black;
            this.backwardbutton.Location = new System.Drawing.Point(383, 444);
            this.backwardbutton.Name = "backwardbutton";
            this.backwardbutton.Size = new System.Drawing.Size(122, 26);
            this.backwardbutton.TabIndex = 421;
            this.backwardbutton.UseVisualStyleBackColor = false;
            this.backwardbutton.Click += new System.EventHandler(this.backwardbutton_Click);
            // 
            // forwardbutton
            // 
            this.forwardbutton.BackColor = System.Drawing.Color.White;
            this.forwardbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.forwardbutton.FlatAppearance.BorderSize = 2;
            this.forwardbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.forwardbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.forwardbutton.ForeColor = System.Drawing.Color.Black;
            this.forwardbutton.Location = new System.Drawing.Point(255, 444);
            this.forwardbutton.Name = "forwardbutton";
            this.forwardbutton.Size = new System.Drawing.Size(122, 26);
            this.forwardbutton.TabIndex = 420;
            this.forwardbutton.UseVisualStyleBackColor = false;
            this.forwardbutton.Click += new System.EventHandler(this.forwardbutton_Click);
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(255, 393);
            this.trackBar1.Maximum = 1000;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(250, 45);
            this.trackBar1.TabIndex = 422;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // _3PTRENDRecBackForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.DarkGoldenrod;
            this.ClientSize = new System.Drawing.Size(821, 489);
            this.Controls.Add(this.trackBar1);
            this.Controls.Add(this.backwardbutton);
            this.Controls.Add(this.forwardbutton);
            this.Controls.Add(this.Rectextlabel);
            this.Controls.Add(this.U1Channel);
            this.Controls.Add(this.INChannel);
            this.Controls.Add(this.U3Channel);
            this.Controls.Add(this.U2Channel);
            this.Controls.Add(this.chart1);
            this.Controls.Add(this.I3Channel);
            this.Controls.Add(this.I2Channel);
            this.Controls.Add(this.I1Channel);
            this.Controls.Add(this.comboBox1);
            this.Name = "_3PTRENDRecBackForm";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3PTRENDRecBackForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.chart1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.CheckBox U1Channel;
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.CheckBox INChannel;
        private System.Windows.Forms.CheckBox U3Channel;
        private System.Windows.Forms.CheckBox U2Channel;
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.DataVisualization.Charting.Chart chart1;
        private System.Windows.Forms.CheckBox I3Channel;
        private System.Windows.Forms.CheckBox I2Channel;
        private System.Windows.Forms.CheckBox I1Channel;
        private System.Windows.Forms.ComboBox comboBox1;
        private System.Windows.Forms.Label Rectextlabel;
        private System.Windows.Forms.Button backwardbutton;
        private System.Windows.Forms.Button forwardbutton;
        private System.Windows.Forms.TrackBar trackBar1;
    }
}
