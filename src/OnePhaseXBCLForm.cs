/*
 * Drives a single-phase harmonic display from a measuring device on a serial port. The constructor
 * opens the port named by MenuForm.ComStr and starts a 2.5 s ConnectTimer that keeps sending
 * MenuForm.TestConnectCmd. serialPort1_DataReceived runs on a worker thread and assembles frames
 * that start with the bytes 0x7A 0x00 and carry their own length. A frame that passes the CRC-8
 * check is copied and posted to the UI thread, which picks a payload struct by frame length and
 * updates labels or draws the bar chart. ComRcvTimer throws away a half-received frame when bytes
 * stop coming, and the buttons and channel box send commands back through MenuForm.ClickBtnCmd.
 * The receive state fields are shared between the worker thread and that timer.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO.Ports;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows.Forms;

/// <summary>
///  单相谐波窗口类
/// </summary>
namespace DALMETRA
{
    public partial class OnePhaseXBCLForm : System.Windows.Forms.Form
    {
        //构造函数
        public OnePhaseXBCLForm()
        {
            //部分变量初始化
            Com_fillidx = 0; //存储数据帧索引
            // A frame is built in place here one byte at a time, and Com_fillidx is the next free
            // slot.
            Com_dataframe = new byte[1024]; //存储数据帧的数组
            //过载默认临界值
            this.ADE9000_VOLMIN = 2.0;//2.0V
            // These defaults last only until the first 15-byte frame arrives, which overwrites
            // both values.
            this.ADE9000_CURMIN =  8.0;//8mA
            first = false;//第一次进入窗口标志位
            recflag = 0;//录制标志位
            // 66 lies outside the page range 0..4 and the channel range 0..2. So until a 15-byte
            // frame sets the real page, no incoming 14-byte frame matches the page test, and the
            // value labels stay at "0".
            ListPage = 66;//页面标记位
            Channel =66;//通道标记位
            // One slot for each harmonic order 2..51, stored at index PackNum - 2, so order 2 goes
            // to [0] and order 51 to [49].
            thdvper = new float[50];//电压THD数组
            thdiper = new float[50];//电流THD数组
            thdvpermax=0;//电压THD最大值
            thdipermax = 0;//电流THD最大值
            // InitializeComponent creates serialPort1, the timers and the labels, so it has to run
            // before any of them is touched below.
            InitializeComponent();
            if (!serialPort1.IsOpen)
            {      //检查串口是否打开
                serialPort1.PortName = MenuForm.ComStr;
                // An exception from Open is not caught here and reaches the code that creates the
                // form.
                serialPort1.Open(); //打开串口
                if (serialPort1.IsOpen)
                {  //判断串口是否打开
                    try
                    {
                        // Bytes left over from an earlier form are dropped, so the first frame
                        // search starts on fresh data.
                        serialPort1.DiscardOutBuffer();   //串口 输出缓冲区
                        serialPort1.DiscardInBuffer();    //串口 输入缓冲区
                        // The 2500 ms interval comes from the designer settings, so a connect
                        // command goes out every 2.5 s while the form is open.
                        this.ConnectTimer.Enabled = true;  //时间控件
                        this.ConnectTimer.Start();  //计时开始
                                                    //显示部分
                        if (MenuForm.CHINESEorENGLISH == 0)//如果选择中文
                        {
                            this.Text = "单相谐波";
                            jibovlabel.Text = "基波电压";
                            jiboilabel.Text = "基波电流";
                            REC.Text = "未录制";
                            pagedownbutton.Text = "下一页";
                            pageupbutton.Text = "上一页";
                            thdvtitlelabel.Text = "电压谐波含有率";
                            thdititlelabel.Text = "电流谐波含有率";
                            // The item order must match the channel numbers: SelectedIndex 0..2 is
                            // sent as the channel, and Channel_1P values 0..2 select these same
                            // texts.
                            comboBox1.Items.Add("通道1");
                            comboBox1.Items.Add("通道2");
                            comboBox1.Items.Add("通道3");
                        }
                        else
                        {
                            this.Text = "Single-phase Harmonic";
                            jibovlabel.Text = "Base vol";
                            jiboilabel.Text = "Base cur";
                            REC.Text = "Rec";
                            pagedownbutton.Text = "Page down";
                            pageupbutton.Text = "Page up";
                            thdvtitlelabel.Text = "Voltage harmonic content";
                            thdititlelabel.Text = "Current harmonic content";
                            comboBox1.Items.Add("CH1");
                            comboBox1.Items.Add("CH2");
                            comboBox1.Items.Add("CH3");
                        }
                    }
                    catch (Exception)
                    {
                        // If setting up the form fails, MenuForm is told through its two flags,
                        // the connect timer is stopped and the form disposes itself.
                        MenuForm.ChildFormErrorFlag = true;
                        this.ConnectTimer.Stop();
                        this.ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        this.Dispose();
                    }
                }
            }
        }

        //字节数组转换为结构体
        public static object BytesTOStruct(byte[] bytes, Type type, int offset)
        {
            // Copies Marshal.SizeOf(type) bytes starting at offset into unmanaged memory and
            // marshals them into a new struct. For example, _10Bytes_union is 10 bytes, so offset
            // 4 reads frame bytes 4..13. It returns null only when the struct is larger than the
            // whole array.
            int size = Marshal.SizeOf(type);//结构体大小
            if (size > bytes.Length)
            {
                return null;
            }
            // The unmanaged block exists only for the marshaling step and is freed before the
            // method returns.
            IntPtr structPtr = Marshal.AllocHGlobal(size);//分配内存
            Marshal.Copy(bytes, offset, structPtr, size);//复制数据
            object obj = Marshal.PtrToStructure(structPtr, type);//转换为结构体
            Marshal.FreeHGlobal(structPtr);//释放内存
            return obj;
        }

        //超时计时事件函数
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            //初始化接收数据参数
            Com_fillidx = 0;
            // Runs when no byte has restarted ComRcvTimer within its interval. The WinForms
            // default of 100 ms applies because the designer sets no interval. The partial frame
            // is discarded so the next 0x7A byte starts a new search.
            framelength = 0;//帧数据长度
            bFilling = false;//清除接收帧状态

            //关闭计时器部分
            this.ComRcvTimer.Stop();
            // The timer fires once per stalled frame and is started again by the next header byte.
            this.ComRcvTimer.Enabled = false;
        }

        //连接计时事件函数
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            // Each tick sends a keep-alive. Any send error closes the port, tells MenuForm through
            // its flags and disposes the form, the same shutdown used in REC_Click.
            try
            {
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception err)
            {
                System.Console.WriteLine(err.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }

        //触发接收串口数据
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            // A snapshot of the bytes waiting now. Bytes that arrive during the loop raise another
            // DataReceived event later.
            int readnum = serialPort1.BytesToRead; //读取串口数据个数
            byte com_data;//暂存写一个自己读取的数据
            byte iReceiveCRC8 = 0;//CRC-8数据
            // The low byte 0x7A is the first header byte, and ReceiveCMD >> 8 gives 0x00 as the
            // second.
            ushort ReceiveCMD = 0x007A;//命令信息存储
            try
            {
                for (int i = 0; i < readnum; i++)
                {
                    if (!serialPort1.IsOpen)
                    { //判断串口是否打开
                        break;
                    }
                    else
                    {
                        //从串口缓存中读出一个字符并判定合法性
                        com_data = (byte)serialPort1.ReadByte();
                        // While not filling, the bytes 0x7A then 0x00 must arrive in a row at
                        // index 0 and 1. Any other byte resets the index to 0, so a stray 0x00
                        // without a 0x7A before it is ignored.
                        if (bFilling != true)
                        {//如果没有进入接收数据帧状态
                            //要进入接收数据帧：帧头1
                            if (com_data == (byte)ReceiveCMD && Com_fillidx == 0) //0x7A
                            {
                                // Timers belong to the UI thread, so the receive timeout is
                                // restarted through MenuForm.PostToUi. Stop followed by Start
                                // resets the countdown.
                                this.Com_dataframe[this.Com_fillidx++] = com_data;//启动计时器(时间控件）
                                MenuForm.PostToUi(this, delegate
                                {
                                    this.ComRcvTimer.Enabled = true;
                                    this.ComRcvTimer.Stop();//关闭
                                    this.ComRcvTimer.Start(); //开启
                                });
                            }
                            //接收数据帧：帧头2
                            else if (com_data == (byte)(ReceiveCMD >> 8) && Com_fillidx == 1)//接着上一次的字节识别
                            {
                                // Once both header bytes are in, every following byte is stored
                                // without being checked until the frame is complete.
                                this.bFilling = true;  //开启接收数据帧
                                this.Com_dataframe[this.Com_fillidx++] = com_data;
                                //启动计时器
                                MenuForm.PostToUi(this, delegate
                                {
                                    this.ComRcvTimer.Enabled = true;
                                    this.ComRcvTimer.Stop();
                                    this.ComRcvTimer.Start();
                                });
                            }
                            else
                                this.Com_fillidx = 0;
                        }
                        //若已进入接收数据帧状态
                        else
                        {
                            this.Com_dataframe[this.Com_fillidx] = com_data;//存储数据在数组里
                            this.Com_fillidx++;
                            // At four bytes the little-endian length in bytes 2 and 3 becomes
                            // known. For example, 0x0F 0x00 gives 15. The length counts the whole
                            // frame, header and CRC byte included. Until then framelength is 0,
                            // which never equals Com_fillidx because that is at least 3 here.
                            if (Com_fillidx == 4)
                                this.framelength = (short)(this.Com_dataframe[2] | (this.Com_dataframe[3] << 8));//长度信息存储framelength
                            //如果接受数据量(指针）等于数据量
                            if (framelength == Com_fillidx)
                            {
                                // The frame is complete, so the timeout is cancelled on the UI
                                // thread and cannot clear the next frame.
                                MenuForm.PostToUi(this, delegate
                                {
                                    ComRcvTimer.Stop();
                                    this.ComRcvTimer.Enabled = false;//关闭计时
                                });

                                //CRC-8校验
                                iReceiveCRC8 = CRC_8.CRC8(this.Com_dataframe, (int)this.framelength);
                                // The CRC is computed over all framelength bytes, the trailing
                                // check byte included, and a result of 0 accepts the frame. Any
                                // other result drops the frame without notice, but the state below
                                // is reset all the same.
                                if (iReceiveCRC8 == 0)
                                {  //设置标志位
                                    byte[] frame = (byte[])Com_dataframe.Clone();
                                    //根据收到数据量控制响应函数
                                    switch (framelength)
                                    {
                                        // 4 header and length bytes + 10 payload bytes + 1 CRC
                                        // byte = 15. The payload sets the thresholds, the page and
                                        // the channel, and redraws the order index.
                                        case 15:
                                            // DataReceived runs on a worker thread.
                                            // MenuForm.PostToUi runs the delegate on the UI thread
                                            // without waiting, so the delegate reads its own copy
                                            // of the frame while Com_dataframe takes the next one.
                                            MenuForm.PostToUi(this, new EventHandler
                                                    (
                                                        delegate (Object a, EventArgs b)
                                                        {
                                                            //数据类型转换(截取4-15长度）存于Data_1，类型为1
                                                            object obj = BytesTOStruct(
                                                                                        frame,
                                                                                        typeof(_10Bytes_union),
                                                                                        4);
                                                            //_10Bytes_union类存储数据
                                                            _10Bytes_union Data_1 = (_10Bytes_union)obj;

                                                            this.ADE9000_VOLMIN = Data_1.VOLMIN;//电压临界值
                                                            this.ADE9000_CURMIN = Data_1.CURMIN;//电流临界值
                                                            // The device decides the page and the channel here,
                                                            // so the buttons' local ListPage is overwritten by
                                                            // whatever the device reports.
                                                            this.ListPage = Data_1.THDListPage;//列表页数
                                                            this.Channel = Data_1.Channel_1P;//通道数
                                                            foreach (Control ctrl in this.Controls) {  //对标签进行顺序呈现
                                                                string name = ctrl.Name;
                                                                // EndsWith("label") matches the order-number labels
                                                                // such as no7label but not the value labels such as
                                                                // no7label1, which end in "label1".
                                                                if (ctrl.GetType() == typeof(Label) && name.StartsWith("no") && name.EndsWith("label"))
                                                                {
                                                                    // "label" starts at index 3 for one-digit names and
                                                                    // at index 4 for two-digit names. So no7label gives
                                                                    // "7" and no12label gives "12".
                                                                    int index = name.IndexOf("label");
                                                                    string str = "";
                                                                    int id = 0;
                                                                    switch (index)
                                                                    {
                                                                        case 3:
                                                                            str = name.Substring(2, 1);
                                                                            break;
                                                                        case 4:
                                                                            str = name.Substring(2, 2);
                                                                            break;
                                                                    }
                                                                    id = Convert.ToInt32(str);
                                                                    // Labels 1..10 head the voltage columns and labels
                                                                    // 11..20 head the current columns, and both sets
                                                                    // show the same orders. For example, on page 1, id 3
                                                                    // gives 1*10+3+1 = 14 and id 13 gives 1*10+13-9 =
                                                                    // 14.
                                                                    if (id >= 1 && id <= 10)
                                                                    {
                                                                        str = (Data_1.THDListPage * 10 + id + 1).ToString();
                                                                    }
                                                                    else
                                                                    {
                                                                        str = (Data_1.THDListPage * 10 + id - 9).ToString();
                                                                    }
                                                                    ctrl.Text = str;
                                                                }
                                                            }
                                                            // The box is a DropDownList, so setting Text to one
                                                            // of its items selects that item.
                                                            switch (Data_1.Channel_1P) {//根据通道数自动更换
                                                                case 0:
                                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                                        comboBox1.Text = "通道1";
                                                                    else
                                                                        comboBox1.Text = "CH1";
                                                                    break;
                                                                case 1:
                                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                                        comboBox1.Text = "通道2";
                                                                    else
                                                                        comboBox1.Text = "CH2";
                                                                    break;
                                                                case 2:
                                                                    if (MenuForm.CHINESEorENGLISH == 0)
                                                                        comboBox1.Text = "通道3";
                                                                    else
                                                                        comboBox1.Text = "CH3";
                                                                    break;
                                                            }

                                                            // Writes the order numbers 2..51 every 20 px onto
                                                            // the surface of IndexpictureBox, not into an Image.
                                                            // One-digit numbers start 3 px further right: i = 2
                                                            // is drawn at x = 2, and i = 10 at x = -1 + 8*20 =
                                                            // 159.
                                                            Graphics bodyorder = IndexpictureBox.CreateGraphics();
                                                            bodyorder.SmoothingMode = SmoothingMode.AntiAlias;//去锯齿
                                                            Font IndexFont = new Font("宋体", 8);
                                                            Brush IndexBrush = new SolidBrush(Color.Black);
                                                            for (int i = 2; i <= 51; i++)//根据Index下标展现对应Label标签的内容  
                                                            {
                                                                if ((i>=2)&&(i<=9))
                                                                bodyorder.DrawString(i.ToString(), IndexFont, IndexBrush, 2 + (i - 2) * 20, 5);  //绘图
                                                                else
                                                                    bodyorder.DrawString(i.ToString(), IndexFont, IndexBrush, -1 + (i - 2) * 20, 5);  //绘图
                                                            }
                                                       
                                                


                                                        }
                                                    ));
                                            break;

                                        // 4 header and length bytes + 2 payload bytes + 1 CRC byte
                                        // = 7. The payload holds only the recording time.
                                        case 7:
                                            MenuForm.PostToUi(this, new EventHandler
                                                    (
                                                        delegate (Object a, EventArgs b)
                                                        {
                                                            //数据类型转换(截取4-7长度）存于Data_2，类型为2
                                                            object obj = BytesTOStruct(
                                                                                        frame,
                                                                                        typeof(_2Bytes_union),
                                                                                        4);
                                                            //_2Bytes_union类存储数据
                                                            _2Bytes_union Data_2 = (_2Bytes_union)obj;
                                                            // The value is shown as whole seconds with an "s"
                                                            // suffix.
                                                            Reclabel.Text = Data_2.RecDuration.ToString() + "s";//录制时间
                                                        }
                                                    ));
                                            break;

                              
                                        // 4 + 20 + 1 = 25. The five floats fill the fundamental
                                        // and THD readouts and the temperature.
                                        case 25:
                                            MenuForm.PostToUi(this, new EventHandler
                                                    (
                                                        delegate (Object a, EventArgs b)
                                                        {
                                                            //数据类型转换(截取4-25长度）存于Data_3，类型为3
                                                            object obj = BytesTOStruct(
                                                                                        frame,
                                                                                        typeof(_20Bytes_union),
                                                                                        4);
                                                            //_20Bytes_union类存储数据
                                                            _20Bytes_union Data_3 = (_20Bytes_union)obj;
                                                            // If_ma is divided by 1000 before display, so 1500
                                                            // is passed as 1.5.
                                                            // MenuForm.overloadingResetData.ResetData writes the
                                                            // label text.
                                                            MenuForm.overloadingResetData.ResetData(jiboilabel1, (Data_3.If_ma/1000.0f), (byte)2);
                                                            MenuForm.overloadingResetData.ResetData(jibovlabel1, Data_3.Vf, (byte)1);//基波电压
                                                            // "#,##0.000" gives three decimals with group
                                                            // separators in the current culture. For example,
                                                            // 1234.5 is shown as "1,234.500%".
                                                            THDvlabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(Data_3.thdv))+"%";//电压THD
                                                            THDilabel1.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(Data_3.thdi))+"%";//电流THD
                                                            // The temperature uses the same pattern with two
                                                            // decimals.
                                                            templabel.Text = string.Format("{0:#,##0.00}", Convert.ToDouble(Data_3.temperature)) + "℃";//温度 
                                                        }
                                                    ));
                                            break;

                                        // 4 + 9 + 1 = 14. Each frame carries the voltage and
                                        // current percentages for one harmonic order, given by
                                        // PackNum.
                                        case 14:
                                            MenuForm.PostToUi(this, new EventHandler
                                                    (
                                                        delegate (Object a, EventArgs b)
                                                        {
                                                            //数据类型转换(截取4-14长度）存于Data_4，类型为4
                                                            object obj = BytesTOStruct(
                                                                                        frame,
                                                                                        typeof(_9Bytes_union),
                                                                                        4);
                                                            //_9Bytes_union类存储数据
                                                            _9Bytes_union Data_4 = (_9Bytes_union)obj;
                                                            // PackNum is expected in 2..51 so that PackNum - 2
                                                            // stays within the 50 array slots.
                                                            thdvper[Data_4.PackNum-2 ] = Data_4.thdvpercent; //电压THD数据
                                                            thdiper[Data_4.PackNum-2 ] = Data_4.thdipercent; //电流THD数据
                                                            // The chart is rebuilt only when order 51 arrives,
                                                            // so one full sweep of frames produces one redraw.
                                                            if (Data_4.PackNum == 51) { 
                                                                Graphics g = barpictureBox.CreateGraphics();
                                                                g.SmoothingMode = SmoothingMode.AntiAlias;
                                                                //清除整个绘图面并以背景色名的颜色进行替换
                                                                g.Clear(Color.DarkGoldenrod);
                                                                Pen ODpen = new Pen(Color.Yellow, 1.0f);
                                                                Pen STpen = new Pen(Color.Lime, 1.0f);
                                                                // Each series is scaled to its own maximum, so the
                                                                // tallest bar is 280 px. For example, 1.5 with a
                                                                // maximum of 3.0 gives a bar from y = 280 up to 140.
                                                                // A maximum of 0 draws zero-height bars instead of
                                                                // dividing by zero. Voltage bars sit at x = 4 + 20i
                                                                // and current bars 3 px to their right.
                                                                thdvpermax = thdvper.Max();//寻找最大值
                                                                thdipermax = thdiper.Max();//寻找最大值
                                                                for (int i = 0; i < 50; i++)
                                                                {
                                                                    g.DrawLine(ODpen, 4 + i * 20, 280, 4 + i * 20, 280 - (thdvpermax != 0 ? thdvper[i] / thdvpermax : 0) * 280);
                                                                    g.DrawLine(STpen, 7 + i * 20, 280, 7 + i * 20, 280 - (thdipermax != 0 ? thdiper[i] / thdipermax : 0) * 280);
                                                                }
                                                            }
                                                            // Page p lists the orders 10p + 2 through 10p + 11.
                                                            // Values for orders on other pages are kept in the
                                                            // arrays but not written to labels.
                                                            if ((ListPage==0&&Data_4.PackNum>=2&&Data_4.PackNum<=11)||(ListPage == 1 && Data_4.PackNum >= 12 && Data_4.PackNum <= 21)
                                                                || (ListPage == 2 && Data_4.PackNum >= 22 && Data_4.PackNum <= 31) || (ListPage == 3 && Data_4.PackNum >= 32 && Data_4.PackNum <= 41) || (ListPage == 4 && Data_4.PackNum >= 42 && Data_4.PackNum <= 51))
                                                            { //罗列谐波
                                                                // Maps the order to a voltage value label. On page
                                                                // 1, PackNum 14 gives 14 - 1 - 10 = 3, so no3label1.
                                                                // That label's header was set to 14 by the
                                                                // renumbering above.
                                                                string name_1 = "no" + (Data_4.PackNum-1-ListPage*10).ToString() + "label1";//控件名
                                                                // The search is recursive, and a missing name just
                                                                // skips the update.
                                                                Control[] ctrls_1 = this.Controls.Find(name_1, true);//"搜索"页面里相应的Label控件
                                                                if (ctrls_1.Length != 0)
                                                                {//如果显示结果不为0
                                                                    Label label1 = (Label)ctrls_1[0];
                                                                    label1.Text= string.Format("{0:#,##0.000}", Convert.ToDouble(Data_4.thdvpercent)) + "%";//显示对应的电压THD数据
                                                                }
                                                                // The current value goes 10 labels further on, so
                                                                // the same example gives no13label1.
                                                                string name_2 = "no" + (Data_4.PackNum + 9- ListPage * 10).ToString() + "label1";//控件名
                                                                Control[] ctrls_2 = this.Controls.Find(name_2, true);//"搜索"页面里相应的Label控件
                                                                if (ctrls_2.Length != 0)
                                                                {
                                                                    Label label2 = (Label)ctrls_2[0];
                                                                    label2.Text = string.Format("{0:#,##0.000}", Convert.ToDouble(Data_4.thdipercent)) + "%";//显示对应的电流THD数据
                                                                }
                                                            }

                                                           
                                                        }
                                                    ));
                                            break;
                                    }
                                }
                                //重新初始化状态值
                                Com_fillidx = 0;
                                // Reset after every complete frame, whether it passed the CRC or
                                // not, so the next byte is again checked as header byte 1.
                                framelength = 0;
                                this.bFilling = false;
                            }
                        }
                    }
                }
            }
            catch (Exception err)
            {
                //重新初始化状态值
                Com_fillidx = 0;
                // Any exception while reading, such as the port closing in the middle of a read,
                // abandons the partial frame instead of leaving the state machine half filled.
                framelength = 0;
                this.bFilling = false;
            }
        }

        /// <summary>
        /// Sends the back command, stops the keep-alive and hands control back to MenuForm through
        /// MenuFormFlag. A failed send only sets ChildFormErrorFlag, so closing still goes ahead.
        /// </summary>
        private void OnePhaseXBCLForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            //直接返回不进行操作
            this.Invoke(new EventHandler
                          (
                                 delegate (Object a, EventArgs b)
                                 {
                                     //调用返回命令
                                     try
                                     {
                                         MenuForm.BackCmd(serialPort1);
                                     }
                                     catch (Exception)
                                     {
                                         MenuForm.ChildFormErrorFlag = true;
                                     }
                                     this.ConnectTimer.Stop();                           //连接计时结束
                                     this.ConnectTimer.Enabled = false;                  //连接计时禁用
                                     MenuForm.MenuFormFlag = true;                       //菜单窗口标志位为真
                                     this.Dispose();                                     //撤除窗口部件
                                 }
                           ));
        }

        /// <summary>
        /// Toggles recflag between 0 and 1 and sends it with command 0x604B. The button text
        /// changes only after the send returns, and a send error runs the same shutdown as
        /// ConnectTimer_Tick.
        /// </summary>
        private void REC_Click(object sender, EventArgs e)
        {
            try
            {
                if (recflag == 0)
                {
                    recflag = 1;
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);
                    this.Invoke(new EventHandler
                           (
                                  delegate (Object a, EventArgs b)
                                  {
                                      if (MenuForm.CHINESEorENGLISH == 0)
                                          REC.Text = "录制中";
                                      else
                                          REC.Text = "Recing";
                                  }));
                }
                else
                {
                    recflag = 0;
                    MenuForm.ClickBtnCmd(0x604B, recflag, serialPort1);
                    this.Invoke(new EventHandler
                          (
                                 delegate (Object a, EventArgs b)
                                 {
                                     if (MenuForm.CHINESEorENGLISH == 0)
                                         REC.Text = "未录制";
                                     else
                                         REC.Text = "Rec";
                                 }));
                }
            }
            catch (Exception err)
            {
                System.Console.WriteLine(err.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                this.ConnectTimer.Stop();
                this.ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose();
            }
        }

        private void comboBox1_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only on a user choice, so the Text set by the 15-byte
            // handler does not send this 0x5052 channel command back. The index 0..2 matches the
            // item order added in the constructor.
            MenuForm.ClickBtnCmd(0x5052, (byte)comboBox1.SelectedIndex, serialPort1);
        }

        private void pageupbutton_Click(object sender, EventArgs e)
        {
            // Pages 0..4 with ten orders each cover the orders 2..51.
            if (ListPage > 0)//判断 页码数是否大于0，从而确保不会跳出界限
            {
                ListPage--;
                // Sends the new page with command 0x5501 and then renumbers the headers with the
                // same formula as the 15-byte handler. The value labels keep their old numbers
                // until 14-byte frames for the new page arrive.
                MenuForm.ClickBtnCmd(0x5501, ListPage, serialPort1);
                foreach (Control ctrl in this.Controls)
                {
                    string name = ctrl.Name;
                    if (ctrl.GetType() == typeof(Label) && name.StartsWith("no") && name.EndsWith("label"))
                    {
                        int index = name.IndexOf("label");
                        string str = "";
                        int id = 0;
                        switch (index)
                        {
                            case 3:
                                str = name.Substring(2, 1);
                                break;
                            case 4:
                                str = name.Substring(2, 2);
                                break;
                        }
                        id = Convert.ToInt32(str);
                        if (id >= 1 && id <= 10)
                        {
                            str = (ListPage * 10 + id + 1).ToString();
                        }
                        else
                        {
                            str = (ListPage * 10 + id - 9).ToString();
                        }
                        ctrl.Text = str;
                    }
                }
            }
        }

        private void pagedownbutton_Click(object sender, EventArgs e)
        {
            // 4 is the last page, holding orders 42..51.
            if (ListPage < 4)
            {
                ListPage++;
                MenuForm.ClickBtnCmd(0x5501, ListPage, serialPort1);
                foreach (Control ctrl in this.Controls)
                {
                    string name = ctrl.Name;
                    if (ctrl.GetType() == typeof(Label) && name.StartsWith("no") && name.EndsWith("label"))
                    {
                        int index = name.IndexOf("label");
                        string str = "";
                        int id = 0;
                        switch (index)
                        {
                            case 3:
                                str = name.Substring(2, 1);
                                break;
                            case 4:
                                str = name.Substring(2, 2);
                                break;
                        }
                        id = Convert.ToInt32(str);
                        if (id >= 1 && id <= 10)
                        {
                            str = (ListPage * 10 + id + 1).ToString();
                        }
                        else
                        {
                            str = (ListPage * 10 + id - 9).ToString();
                        }
                        ctrl.Text = str;
                    }
                }

            }
        }

        //自定义数据类 _10Bytes_union 用来存储数据
        [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Ansi, Pack = 1)]
        public struct _10Bytes_union
        {
            /// <summary>
            /// Explicit offsets with Pack = 1 match the 10-byte payload: two floats in native byte
            /// order at offsets 0 and 4, then a channel byte and a page byte.
            /// </summary>
            [FieldOffset(0)]
            public float VOLMIN;
            [FieldOffset(4)]
            public float CURMIN;
            [FieldOffset(8)]
            public byte Channel_1P;
            [FieldOffset(9)]
            public byte THDListPage;
        }
        //自定义数据类 _20Bytes_union 用来存储数据
        [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Ansi, Pack = 1)]
        public struct _20Bytes_union
        {
            /// <summary>
            /// Five consecutive 4-byte floats make the 20-byte payload of a 25-byte frame.
            /// </summary>
            [FieldOffset(0)]
            public float Vf;
            [FieldOffset(4)]
            public float If_ma;
            [FieldOffset(8)]
            public float thdv;
            [FieldOffset(12)]
            public float thdi;
            [FieldOffset(16)]
            public float temperature;
    
        }
        //自定义数据类 _9Bytes_union 用来存储数据
        [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Ansi, Pack = 1)]
        public struct _9Bytes_union
        {
            /// <summary>
            /// Two floats followed by the order byte make the 9-byte payload of a 14-byte frame.
            /// </summary>
            [FieldOffset(0)]
            public float thdvpercent;
            [FieldOffset(4)]
            public float thdipercent;
            [FieldOffset(8)]
            public byte PackNum;
          
        }
        //自定义数据类 _2Bytes_union 用来存储数据
        [StructLayout(LayoutKind.Explicit, CharSet = CharSet.Ansi, Pack = 1)]
        public struct _2Bytes_union
        {
            /// <summary>
            /// The only field of the 7-byte frame: a 16-bit seconds count.
            /// </summary>
            [FieldOffset(0)]
            public UInt16 RecDuration;

        }

#region 变量定义    
        // [FieldOffset(0)] :此特性需要与 StructLayout 特性结合使用。FieldOffset 表示在相应字段中添加显式偏移。 
        // 偏移量以字节为单位，以包含结构第一个元素的字节开始。 早期的字节为 0。 
        public short framelength;//帧数据长度
        /// <summary>
        /// bFilling, Com_fillidx and framelength form the receive state machine. They are written
        /// on the DataReceived worker thread and reset by ComRcvTimer_Tick on the UI thread.
        /// </summary>
        public bool bFilling;//为真则接收数据帧
        public short Com_fillidx; 
        public Byte[] Com_dataframe;
        //过载判定临界值
        public Double ADE9000_VOLMIN; 
        public Double ADE9000_CURMIN;
        public bool first;//第一次窗口标志位
        public byte recflag;//录制标志位
        /// <summary>
        /// The page shown, 0..4 once set by a frame or by the buttons. It selects which orders are
        /// written to labels.
        /// </summary>
        public byte ListPage;//显示页数
        public byte Channel;//显示通道
        /// <summary>
        /// Filled by 14-byte frames and read when order 51 triggers the chart redraw.
        /// </summary>
        public float[] thdvper;//全部电压THD内容存储
        public float[] thdiper;//全部电流THD内容存储
        public float thdvpermax;//电压THD最大值
        public float thdipermax;//电流THD最大值
#endregion

    }
}
