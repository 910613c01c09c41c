using System;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace DALMETRA
{
    public partial class OnePhaseDNJSForm : Form
    {
        public OnePhaseDNJSForm()
        {
            InitializeComponent();
			if (!serialPort1.IsOpen)
            {
                serialPort1.PortName = MenuForm.ComStr;
                serialPort1.Open();
                if (serialPort1.IsOpen)
                {
                    try
                    {
                        /*Clear the serial buffer*/
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        /*Start communication*/
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start();
                        /* set the display texts according to the language setting */
                        if (0 == MenuForm.CHINESEorENGLISH)
                        {

                            this.Text = "单相电能计算";
                            starttextlabel.Text = "开始时间:";
                            endtextlabel.Text = "结束时间:";
                            noticelabel1.Text = "点击上方按钮才开始电能累计";
                            APhaselabel.Text = "基波";
                            BPhaselabel.Text = "全波";
                            comboBox1.Items.Add("通道1");
                            comboBox1.Items.Add("通道2");
                            comboBox1.Items.Add("通道3");
                        }
                        else
                        {

                            this.Text = "Single-phase Electric Energy Calculation";
                            starttextlabel.Text = "Start Time:";
                            endtextlabel.Text = "End Time:";
                            noticelabel1.Text = "Click the upper button to start\n the power accumulation.";
                            APhaselabel.Text = "F";
                            BPhaselabel.Text = "T";
                            comboBox1.Items.Add("CH1");
                            comboBox1.Items.Add("CH2");
                            comboBox1.Items.Add("CH3");

                        }
                        starttimelabel.Text = "";
                        endtimelabel.Text = "";
                    }
                    catch (Exception)
                    {
                        MenuForm.ChildFormErrorFlag = true;
                        ConnectTimer.Stop();
                        ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        this.Dispose();
                    }
                }
            }
			
        }
        #region define global variable
        public Boolean bFilling = false;
        public short Com_fillidx = 0;
        public byte[] Com_dataframe = new Byte[1024];//the maximum frame length is 1024
        public short framelength;//frame data length

        public double ADE9000_VOLMIN = 2, ADE9000_CURMIN = 8;//Initialize the ADE9000 minimum voltage and minimum current
        public UInt16 Channel_1P = 0xff;//Initialize channel

        public byte recflag = 0;//flag

        //board status
        public struct _32Bytes_union
        {
            public float watta_w;
            public float wattf_w;
            public float vara_var;
            public float varf_var;
            public float vaa_va;
            public float vaf_va;
            public float pf;
            public float fpf;
        }
        public struct _20Bytes_union
        {
            public float Ia_ma;
            public float Va;
            public float If_ma;
            public float Vf;
            public float f;
        }
        public struct _12Bytes_union
        {
            public byte StartWeekDay;
            public byte StartMonth;
            public byte StartDay;
            public byte StartYear;
            public UInt32 StartTimeFormat;
            public byte StartHours;
            public byte StartMinutes;
            public byte StartSeconds;
            public byte Startreserve;
        }
        public struct _25Bytes_union
        {
            public float watta_wh;
            public float vara_varh;
            public float vaa_vah;
            public float wattf_wh;
            public float varf_varh;
            public float vaf_vah;
            public byte reserve;
        }
        public struct _24Bytes_union
        {
            public byte StartWeekDay;
            public byte StartMonth;
            public byte StartDay;
            public byte StartYear;
            public UInt32 StartTimeFormat;
            public byte StartHours;
            public byte StartMinutes;
            public byte StartSeconds;
            public byte Startreserve;
            public byte EndWeekDay;
            public byte EndMonth;
            public byte EndDay;
            public byte EndYear;
            public UInt32 EndTimeFormat;
            public byte EndHours;
            public byte EndMinutes;
            public byte EndSeconds;
            public byte Endreserve;
        }
        public struct _8Bytes_union
        {
            public float VOLMIN;
            public float CURMIN;
            public UInt16 Channel_1P;
        }
        #endregion
        #region Rcv ISR
        /// <summary>
        /// read from the serial port
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            int DataLength = serialPort1.BytesToRead;
            byte ReadData;
            byte crc_result;
            UInt16 framehead = 0x0096;
            try
            {
                for (int j = 0; j < DataLength; j++)
                {
                    if (!serialPort1.IsOpen)
                    {
                        continue;
                    }
                    ReadData = (byte)serialPort1.ReadByte();
                    if (bFilling == false)//Search the index
                    {
                        if (ReadData == (byte)framehead && Com_fillidx == 0)
                        {
                            Com_dataframe[Com_fillidx++] = ReadData;
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else if (ReadData == (byte)(framehead >> 8) && Com_fillidx == 1)
                        {
                            bFilling = true;//start filling data
                            Com_dataframe[Com_fillidx++] = ReadData;
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop();
                                ComRcvTimer.Start();
                            });
                        }
                        else
                            Com_fillidx = 0;
                    }
                    else//Start filling
                    {
                        Com_dataframe[Com_fillidx] = ReadData;
                        Com_fillidx++;
                        if (Com_fillidx == 4)
                            framelength = (short)(Com_dataframe[2] | (Com_dataframe[3] << 8));
                        if (framelength == Com_fillidx)
                        {
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Stop();
                                ComRcvTimer.Enabled = false;
                            });
                            crc_result = CRC_8.CRC8(Com_dataframe, framelength);
                            if (crc_result == 0)
                            {
                                byte[] frame = (byte[])Com_dataframe.Clone();
                                switch (framelength)
                                {
                                    case 15://test connect
                                        MenuForm.PostToUi(this, new EventHandler((a, b) =>
                                        {
                                            object _8 = BytesTOStruct(frame, typeof(_8Bytes_union), 4);
                                            _8Bytes_union _8Bytes_Union = (_8Bytes_union)_8;
                                            ADE9000_VOLMIN = _8Bytes_Union.VOLMIN;
                                            ADE9000_CURMIN = _8Bytes_Union.CURMIN;
                                            Channel_1P = _8Bytes_Union.Channel_1P;
                                            comboBox1.SelectedIndex = _8Bytes_Union.Channel_1P;
                                        }));
                                        break;
                                    case 29://get start and end time
                                        MenuForm.PostToUi(this, new EventHandler((a, b) =>
                                        {
                                            object _24 = BytesTOStruct(frame, typeof(_24Bytes_union), 4);
                                            _24Bytes_union _24Bytes_Union = (_24Bytes_union)_24;
                                            starttimelabel.Text = _24Bytes_Union.StartYear.ToString() + "-" + _24Bytes_Union.StartMonth.ToString()
                                                + "-" + _24Bytes_Union.StartDay.ToString() + " " + _24Bytes_Union.StartHours.ToString() +
                                                ":" + _24Bytes_Union.StartMinutes.ToString() + ":" + _24Bytes_Union.StartSeconds.ToString();
                                            endtimelabel.Text = _24Bytes_Union.EndYear.ToString() + "-" + _24Bytes_Union.EndMonth.ToString()
                                                + "-" + _24Bytes_Union.EndDay.ToString() + " " + _24Bytes_Union.EndHours.ToString() +
                                                ":" + _24Bytes_Union.EndMinutes.ToString() + ":" + _24Bytes_Union.EndSeconds.ToString();
                                        }));
                                        break;
                                    case 17://get start time
                                        MenuForm.PostToUi(this, new EventHandler((a, b) =>
                                        {
                                            object _12 = BytesTOStruct(frame, typeof(_12Bytes_union), 4);
                                            _12Bytes_union _12Bytes_Union = (_12Bytes_union)_12;
                                            starttimelabel.Text = _12Bytes_Union.StartYear.ToString() + "-" + _12Bytes_Union.StartMonth.ToString()
                                                + "-" + _12Bytes_Union.StartDay.ToString() + " " + _12Bytes_Union.StartHours.ToString() +
                                                ":" + _12Bytes_Union.StartMinutes.ToString() + ":" + _12Bytes_Union.StartSeconds.ToString();
                                        }));
                                        break;
                                    case 30:
                                            MenuForm.PostToUi(this, new EventHandler((a, b) =>
                                            {
                                                object _25 = BytesTOStruct(frame, typeof(_25Bytes_union), 4);
                                                _25Bytes_union _25Bytes_Union = (_25Bytes_union)_25;
                                                MenuForm.overloadingResetData.ResetData(watth1label, _25Bytes_Union.wattf_wh, 7);
                                                MenuForm.overloadingResetData.ResetData(watth2label, _25Bytes_Union.watta_wh, 7);
                                                MenuForm.overloadingResetData.ResetData(varh1label, _25Bytes_Union.varf_varh, 7);
                                                MenuForm.overloadingResetData.ResetData(varh2label, _25Bytes_Union.vara_varh, 7);
                                                MenuForm.overloadingResetData.ResetData(vah1label, _25Bytes_Union.vaf_vah, 7);
                                                MenuForm.overloadingResetData.ResetData(vah2label, _25Bytes_Union.vaa_vah, 7);

                                            }));
                                        break;
                                    case 25:
                                            MenuForm.PostToUi(this, new EventHandler((a, b) =>
                                            {
                                                object _20 = BytesTOStruct(frame, typeof(_20Bytes_union), 4);
                                                _20Bytes_union _20Bytes_Union = (_20Bytes_union)_20;
                                                if (_20Bytes_Union.Vf <= ADE9000_VOLMIN)
                                                    flabel1.Text = "";
                                                else
                                                    flabel1.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_20Bytes_Union.f)) + "Hz";                                                
                                                MenuForm.overloadingResetData.ResetData(I1label, (float)(_20Bytes_Union.If_ma / 1000), 2);
                                                MenuForm.overloadingResetData.ResetData(I2label, (float)(_20Bytes_Union.Ia_ma / 1000), 2);
                                                MenuForm.overloadingResetData.ResetData(U1label, _20Bytes_Union.Vf, 1);
                                                MenuForm.overloadingResetData.ResetData(U2label, _20Bytes_Union.Va, 1);
                                            }));
                                        break;
                                    case 37:
                                            MenuForm.PostToUi(this, new EventHandler((a, b) =>
                                            {
                                                object _32 = BytesTOStruct(frame, typeof(_32Bytes_union), 4);
                                                _32Bytes_union _32Bytes_Union = (_32Bytes_union)_32;
                                                if ((_32Bytes_Union.vaa_va * 1000) <= (ADE9000_VOLMIN * ADE9000_CURMIN))
                                                    coslabel1.Text = "";
                                                else
                                                    coslabel1.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_32Bytes_Union.pf));
                                                if ((_32Bytes_Union.vaf_va * 1000) <= (ADE9000_VOLMIN * ADE9000_CURMIN))
                                                    coslabel2.Text = "";
                                                else
                                                    coslabel2.Text = String.Format("{0:#,##0.000}", Convert.ToDouble(_32Bytes_Union.fpf));

                                                MenuForm.overloadingResetData.ResetData(P1label, _32Bytes_Union.wattf_w, 3);
                                                MenuForm.overloadingResetData.ResetData(P2label, _32Bytes_Union.watta_w, 3);
                                                MenuForm.overloadingResetData.ResetData(Q1label, _32Bytes_Union.varf_var, 4);
                                                MenuForm.overloadingResetData.ResetData(Q2label, _32Bytes_Union.vara_var, 4);
                                                MenuForm.overloadingResetData.ResetData(S1label, _32Bytes_Union.vaf_va, 5);
                                                MenuForm.overloadingResetData.ResetData(S2label, _32Bytes_Union.vaa_va, 5);
                                            }));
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

		//字节数组转结构体
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            int size = Marshal.SizeOf(type);
            if (size > bytes.Length)
            {
                return null;
            }
            //分配结构体大小的非托管内存空间
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将byte数组copy到分配好的非托管内存空间
            Marshal.Copy(bytes, offset, structPtr, size);
            //将分配好的内存空间转换为结构类型
            object Obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间
            Marshal.FreeHGlobal(structPtr);
            return Obj;
        }
        #endregion

        #region button REC
        private void REC_Click(object sender, EventArgs e)
        {
            try
            {
                if (recflag == 0)
                {
                    recflag = 1;
                    MenuForm.ClickBtnCmd(0x6250, recflag, serialPort1);
                    this.Invoke(new EventHandler((a, b) =>
                    {
						comboBox1.Enabled = false;
                    }));
                }
                else
                {
                    recflag = 0;
                    MenuForm.ClickBtnCmd(0x6250, recflag, serialPort1);
                    this.Invoke(new EventHandler((a, b) =>
                    {
                        comboBox1.Enabled = true;
                    }));
                }
            }
            catch (Exception ex)
            {
                Console.WriteLine(ex.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }
        #endregion
        #region Refresh Data
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
			
            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;
            ComRcvTimer.Stop();
            ComRcvTimer.Enabled = false;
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
                serialPort1.Close();
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }
        #endregion
        #region comboBox1
        private void comboBox1_SelectedIndexChanged(object sender, EventArgs e)
        {
            MenuForm.ClickBtnCmd(0x5052, (byte)comboBox1.SelectedIndex, serialPort1);
        }
        #endregion
        #region Close Form
        private void OnePhaseDNJSForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            this.Invoke(new EventHandler((a, b) =>
            {
                try
                {
                    MenuForm.BackCmd(serialPort1);
                }
                catch (Exception)
                {
                    MenuForm.ChildFormErrorFlag = true;
                }
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }));
        }
        #endregion
    }
}
