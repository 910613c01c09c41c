/*
 * Opens the serial port named by MenuForm.ComStr, localizes the option controls, and exchanges
 * option settings with a device over that port. DataReceived runs on a worker thread and builds
 * frames byte by byte in Com_dataframe, tracked by the shared fields bFilling, Com_fillidx and
 * framelength. When a frame passes its CRC8 check, it is copied and handed to the UI thread
 * through MenuForm.PostToUi, and its total length picks the handler: 15 for settings, 26 for the
 * version string. ComRcvTimer throws away a frame that stalls, and ConnectTimer pings the device
 * every 2.5 s. Combo box commits and the two buttons send commands, and closing the form sends
 * MenuForm.BackCmd and sets MenuForm.MenuFormFlag.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using System.Runtime.InteropServices;

namespace DALMETRA
{
    /// <summary>
    /// 选项设置的子窗体
    /// </summary>
    public partial class SettingForm : Form
    {
        public SettingForm()
        {
            // The receive state is set before the port is opened below, because DataReceived can
            // fire as soon as the port opens and needs an empty frame to start from.
            bFilling = false;       //传送完毕
            Com_fillidx = 0;        //接收数据的长度 初始化
            Com_dataframe = new byte[1024];     //1个字节
            

            // 255 means no setting has arrived yet; the shutdown switches only match 0 to 3, so a
            // language change before the first settings frame leaves the shutdown box blank.
            shutdowntime = 255;

            InitializeComponent();
            if (!serialPort1.IsOpen)
            {
                serialPort1.PortName = MenuForm.ComStr;
                serialPort1.Open();
                // 确保串口已成功打开后再进行读写操作 
                if (serialPort1.IsOpen)
                {
                    try
                    {
                        // Clears bytes left over from earlier traffic so the parser does not start
                        // partway into an old frame.
                        serialPort1.DiscardOutBuffer();
                        serialPort1.DiscardInBuffer();
                        // 连接断开检测计时器
                        ConnectTimer.Enabled = true;
                        // The interval is 2500 ms, set in InitializeComponent.
                        ConnectTimer.Start();
						// 中英文
						if (MenuForm.CHINESEorENGLISH == 0)
						{
							this.Text = "选项设置";
							shutdownlabel.Text = "自动关机时间";
							Clamplabel.Text = "使用何种电流钳";
							frequencylabel.Text = "工频频率";
							languagelabel.Text = "语言";
							SetTimeButton.Text = "设置时间";
							VersionButton.Text = "版本号";

							// Item order must match the device codes 0 to 3, because
							// shutdowncomboBox_SelectionChangeCommitted sends 0x5020 plus the
							// selected index.
							shutdowncomboBox.Items.Add("15分钟");
							shutdowncomboBox.Items.Add("30分钟");
							shutdowncomboBox.Items.Add("60分钟");
							shutdowncomboBox.Items.Add("从不");
						}
						else
						{
							this.Text = "Option Setting";
							shutdownlabel.Text = "Auto shutdown time";
							Clamplabel.Text = "Which current clamp";
							frequencylabel.Text = "Working frequency";
							languagelabel.Text = "Language";
							SetTimeButton.Text = "Setting time";
							VersionButton.Text = "Version";

							shutdowncomboBox.Items.Add("15mins");
							shutdowncomboBox.Items.Add("30mins");
							shutdowncomboBox.Items.Add("60mins");
							shutdowncomboBox.Items.Add("Never");
						}
                    }
                    catch (Exception exp)
                    {
                        // On failure the form tells MenuForm through its flags, stops pinging and
                        // disposes itself.
                        MenuForm.ChildFormErrorFlag = true;
                        ConnectTimer.Stop();
                        ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        Dispose();
                    }
                }
            }
        }

        /// <summary>
        /// Stays 0 until the frame's length bytes 2 and 3 have arrived.
        /// </summary>
        public short framelength;//发送数据帧的长度
        public bool bFilling;       //是否开始装填数据
        /// <summary>
        /// Also the write position in Com_dataframe, counting the header bytes.
        /// </summary>
        public short Com_fillidx;    //已接收字节数量
        public byte[] Com_dataframe; //传送数据数组

        public byte shutdowntime;   //自动关机时间，用于判断中英文切换时更改关机时间的显示数据

        #region 数据结构
        /// <summary>
        /// Ten one-byte fields, so Marshal.SizeOf gives 10; read from frame offset 4, they fill
        /// bytes 4 to 13 of a 15-byte frame and leave one byte after them.
        /// </summary>
        public struct _10Bytes_union
        {
            public byte year;           //年 2015
            public byte month;          //月 11
            public byte day;            //日 11
            public byte hours;          //时 11
            public byte minutes;        //分 11
            public byte seconds;        //秒 11
            public byte shutdowntime;   //自动关机时间
            public byte turnratio;      //使用何种电流钳
            public byte selfreq;        //工频频率
            public byte language;       //语言：0中文；1English	
        }
        /// <summary>
        /// Twenty characters copied one by one into the version string shown by the version frame
        /// handler.
        /// </summary>
        public struct _20Bytes_union
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 20, ArraySubType = UnmanagedType.TBStr)]
            public char[] version;
        }
        /// <summary>
        /// Copies Marshal.SizeOf(type) bytes starting at offset into a temporary unmanaged block
        /// and marshals them into a new struct, then frees the block. It returns null when the
        /// whole array is shorter than the struct. The callers pass a clone of the 1024-byte
        /// buffer, so that check passes for both structs.
        /// </summary>
        public static object BytesTOStruct(byte[] bytes, Type type, Int32 offset)
        {
            //得到结构体的大小  
            Int32 size = Marshal.SizeOf(type);
            //byte数组长度小于结构体的大小  
            if (size > bytes.Length)
            {
                //返回空
                return null;
            }
            //分配结构体大小的内存空间  
            IntPtr structPtr = Marshal.AllocHGlobal(size);
            //将byte数组拷到分配好的内存空间  
            Marshal.Copy(bytes, offset, structPtr, size);
            //将内存空间转换为目标结构体  
            object obj = Marshal.PtrToStructure(structPtr, type);
            //释放内存空间  
            Marshal.FreeHGlobal(structPtr);
            //返回结构体  
            return obj;
        }
        #endregion
        /// <summary>
        /// 没有收到数据，关闭
        /// </summary>
        private void ComRcvTimer_Tick(object sender, EventArgs e)
        {
            // Runs when a frame has not completed within one interval after its last header byte.
            // It drops the partial frame so the next 0x6b or 0x9f starts fresh.
            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;
            ComRcvTimer.Stop();
            ComRcvTimer.Enabled = false;
        }
        /// <summary>
        /// 每2.5s检查下通讯是否正常，不正常则关闭窗口
        /// </summary>
        private void ConnectTimer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Any exception from the ping counts as a lost link. The catch shows it, closes
                // the port and tears the form down.
                MenuForm.TestConnectCmd(serialPort1);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.ToString());
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close();
                // 释放计时器，释放串口资源
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                Dispose();
            }
        }
        private void SettingForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Invoke(new EventHandler(delegate
            {
                try
                {
                    // A failure here only sets ChildFormErrorFlag; the timer stop, menu flag and
                    // Dispose below still run.
                    MenuForm.BackCmd(serialPort1);
                }
                catch (Exception err)
                {
                    MenuForm.ChildFormErrorFlag = true;
                }
                // 释放计时器
                ConnectTimer.Stop();
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                Dispose();
            }));
        }
        private void serialPort1_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
			int n = serialPort1.BytesToRead;     //串口接收到数据的长度
			byte Com_data;//Com_data接收到的数据
			byte FrameCheck;
			// Only the low byte is a header value; each high byte is 0, so the second header byte
			// must be 0x00.
			UInt16[] startframe = {0x6b,0x9f};//帧头：0x6b 或 0x9f，第二字节为0
			try
			{
				int i = 0;
				// n is sampled once on entry, so bytes that arrive during the loop are left for
				// the next DataReceived event.
				while (i < n)          //然后再一个字节一个字节的读取
				{
					// 这个对 ReadByte() 非法操作的限制被测试为走在主线程前面，那就手动再加一层判断
					if (!serialPort1.IsOpen)
						return;
					Com_data = (byte)serialPort1.ReadByte();

					if (!bFilling)                                      //未传送完毕 bFilling是false未传送完毕
					{
						// For byte 0x9f at index 0, pass j=0 fails and resets the index to 0, then
						// pass j=1 stores it. A following 0x00 at index 1 matches the else-if on
						// j=0 and starts filling. Any other byte resets the index to 0.
						for (int j = 0; j < 2; j++)//检测收到的数据是不是我们要的数据
						{
							if ((Com_data == (startframe[j] & 0xff)) && (Com_fillidx == 0))//系统状态数据开始
							{
								Com_dataframe[Com_fillidx++] = Com_data;//Com_dataframe是串口数据数组,找到数组中，传送数据数组最后一位的地址，Com_fillidx原来从0开始
								MenuForm.PostToUi(this, delegate
								{
    								ComRcvTimer.Enabled = true;             //打开定时器
    								ComRcvTimer.Stop();
    								ComRcvTimer.Start();
								});
								break;
							}
							else if ((Com_data == ((startframe[j] & 0xff00) >> 8)) && (Com_fillidx == 1))
							{
								bFilling = true;                        //在接收数据的过程中为True
								Com_dataframe[Com_fillidx++] = Com_data;
								MenuForm.PostToUi(this, delegate
								{
    								ComRcvTimer.Enabled = true;             //打开定时器
    								ComRcvTimer.Stop();
    								ComRcvTimer.Start();
								});
								break;
							}
							else
							{
								Com_fillidx = 0;
							}
						}
					}
					else                                                //传送完毕时
					{
						// After the two header bytes, every byte is appended. Example: 9f 00 0f 00
						// gives framelength 0x0f + (0x00 << 8) = 15, and the frame ends when the
						// fifteenth byte is stored.
						Com_dataframe[Com_fillidx] = Com_data;          //同上
						Com_fillidx++;

						if (Com_fillidx == 4)
						{
							framelength = (short)(Com_dataframe[2] + (Com_dataframe[3] << 8));//发送数据帧的长度
						}

						// Before index 4, framelength is still 0 from the last reset, so it cannot
						// equal the index, which is at least 3 here.
						if (framelength == Com_fillidx)
						{
							MenuForm.PostToUi(this, delegate
							{
    							ComRcvTimer.Stop();
    							ComRcvTimer.Enabled = false;
							});
							// CRC8 is run over the whole frame, including its last byte, and a
							// valid frame yields 0.
							FrameCheck = CRC_8.CRC8(Com_dataframe, framelength);
							if (0 == FrameCheck)
							{
								byte[] frame = (byte[])Com_dataframe.Clone();
								// Only the total length tells the frame types apart.
								switch (framelength)
								{
									case 15: //选项设置
										{
											// DataReceived runs on a worker thread.
											// MenuForm.PostToUi runs the delegate on the UI thread
											// without waiting, so the delegate reads its own copy
											// of the frame while Com_dataframe takes the next one.
											MenuForm.PostToUi(this, new EventHandler(delegate
											{
												object obj;
												obj = BytesTOStruct(frame, typeof(_10Bytes_union), 4);
												_10Bytes_union _10Bytes = (_10Bytes_union)obj;

												shutdowntime = _10Bytes.shutdowntime;

												UInt16 startData;
												// A byte has no bits in 0xff00, so the second term
												// is 0 and startData is just the first header byte,
												// 0x6b or 0x9f.
												startData = (UInt16)(frame[0] + ((frame[1] & 0xff00) >> 8));

												// The header picks the clamp list: 0x6b gives four
												// AC ranges, and 0x9f adds a fifth DC entry. List
												// order matches the turnratio codes and the 0x5024 +
												// index command.
												clampcomboBox.Items.Clear();

												if (0x6b == startData)
												{
													clampcomboBox.Items.Add(("10A"));
													clampcomboBox.Items.Add(("100A"));
													clampcomboBox.Items.Add(("1000A"));
													clampcomboBox.Items.Add(("6000A"));
												}
												else if (0x9f == startData)
												{
													clampcomboBox.Items.Add(("10AAC"));
													clampcomboBox.Items.Add(("100AAC"));
													clampcomboBox.Items.Add(("1000AAC"));
													clampcomboBox.Items.Add(("6000AAC"));
													clampcomboBox.Items.Add(("1000ADC"));
												}

												//自动关机时间:0 15分钟；1 30分钟；2 60分钟；3 从不
												switch (_10Bytes.shutdowntime)
												{
													case (0):
														if (MenuForm.CHINESEorENGLISH == 0)
															shutdowncomboBox.Text = "15分钟"; //结果串改为 Text，此为选项设置界面的设置标题选择选项界面显示的数据
														else
															shutdowncomboBox.Text = "15mins";
														break;
													case (1):
														if (MenuForm.CHINESEorENGLISH == 0)
															shutdowncomboBox.Text = "30分钟";
														else
															shutdowncomboBox.Text = "30mins";
														break;
													case (2):
														if (MenuForm.CHINESEorENGLISH == 0)
															shutdowncomboBox.Text = "60分钟";
														else
															shutdowncomboBox.Text = "60mins";
														break;
													case (3):
														if (MenuForm.CHINESEorENGLISH == 0)
															shutdowncomboBox.Text = "从不";
														else
															shutdowncomboBox.Text = "Never";
														break;
												}

												//使用何种电流钳:0 10A小钳子；1 100A大钳子；2 1000A大钳子（交流）; 3 6000A大钳子（交流）; 4 1000A大钳子（直流）
												if (0x6b == startData)
												{
													switch (_10Bytes.turnratio)
													{
														case (0):
															clampcomboBox.Text = "10A";
															break;
														case (1):
															clampcomboBox.Text = "100A";
															break;
														case (2):
															clampcomboBox.Text = "1000A";
															break;
														case (3):
															clampcomboBox.Text = "6000A";
															break;
													}
												}
												else if (0x9f == startData)
												{
													switch (_10Bytes.turnratio)
													{
														case (0):
															clampcomboBox.Text = "10AAC";
															break;
														case (1):
															clampcomboBox.Text = "100AAC";
															break;
														case (2):
															clampcomboBox.Text = "1000AAC";
															break;
														case (3):
															clampcomboBox.Text = "6000AAC";
															break;
														case (4):
															clampcomboBox.Text = "1000ADC";
															break;
													}
												}

												//工频频率:0 50Hz;	1 60Hz
												switch (_10Bytes.selfreq)
												{
													case (0):
														frequencycomboBox.Text = "50Hz";
														break;
													case (1):
														frequencycomboBox.Text = "60Hz";
														break;
												}

												//语言:0 中文; 1 English
												switch (_10Bytes.language)
												{
													case (0):
														languagecomboBox.Text = "中文";
														break;
													case (1):
														languagecomboBox.Text = "English";
														break;
												}


											}));
											break;
										}

									// Version reply; the characters start at offset 4, after the
									// header and length bytes.
									case 26://版本号		1
										{
											MenuForm.PostToUi(this, new EventHandler(delegate
											{
												object obj;
												obj = BytesTOStruct(frame, typeof(_20Bytes_union), 4);
												_20Bytes_union _20Bytes = (_20Bytes_union)obj;

												string VerStr = "";
												// All 20 characters are joined, including any
												// padding characters after the visible text.
												for (int k = 0; k < 20; k++)
												{
													VerStr += (_20Bytes.version[k]);
												}

												//获取中英切换设置，用来选择版本号窗体显示语言
												if (MenuForm.CHINESEorENGLISH == 0)
													MessageBox.Show(VerStr, "版本号", MessageBoxButtons.OK, MessageBoxIcon.Information);
												else
													MessageBox.Show(VerStr, "Version", MessageBoxButtons.OK, MessageBoxIcon.Information);
											}));
											break;
										}

									// Any other length is ignored; the reset below runs anyway.
									default:
										{
											Com_fillidx = 0;
											framelength = 0;
											bFilling = false;
											break;
										}
								}                                               //Switch

							}
							// Runs whether or not the CRC check passed, so a bad frame is dropped
							// and the next header can start a new one.
							Com_fillidx = 0;
							framelength = 0;
							bFilling = false;
						}
					}   // end if(!bFilling)
					i++;
				}//while
			}
			catch (System.Exception ex)
			{
				// An exception, for example from reading a port that closed mid-loop, drops the
				// partial frame instead of leaving the parser stuck in the filling state.
				Com_fillidx = 0;
				framelength = 0;
				bFilling = false;
			}
        }
		
        //自动关机
        private void shutdowncomboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // 调用共有函数，发送命令
            shutdowntime = (byte)shutdowncomboBox.SelectedIndex;
            // Index 0 to 3 maps to command 0x5020 to 0x5023; for example, 60 minutes is index 2,
            // which sends 0x5022. shutdowntime keeps the index so a language change can select it
            // again.
            MenuForm.ClickBtnCmd((UInt16)(0x5020 + shutdowncomboBox.SelectedIndex), 1, serialPort1);
        }
        //使用何种电流钳
        private void clampcomboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //选项设置设置
            MenuForm.ClickBtnCmd((UInt16)(0x5024 + clampcomboBox.SelectedIndex), 0, serialPort1);
        }
        //工频频率
        private void frequencycomboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            //选项设置设置
            MenuForm.ClickBtnCmd((UInt16)(0xf006 + frequencycomboBox.SelectedIndex), 1, serialPort1);
        }
        //语言
        private void languagecomboBox_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Index 0 is Chinese and 1 is English, matching the designer items. The command 0xf008
            // plus the index is sent only after the form is relabeled.
            MenuForm.CHINESEorENGLISH = (byte)languagecomboBox.SelectedIndex;
			// 中英文
			if( MenuForm.CHINESEorENGLISH == 0 )
			{
				this.Text = "选项设置";
				shutdownlabel.Text = "自动关机时间";
				Clamplabel.Text = "使用何种电流钳";
				frequencylabel.Text = "工频频率";
				languagelabel.Text = "语言";
				SetTimeButton.Text = "设置时间";
				VersionButton.Text = "版本号";

				// The shutdown items are rebuilt in the new language, then the selection is
				// restored from shutdowntime, since clearing the list drops it.
				shutdowncomboBox.Items.Clear();
				shutdowncomboBox.Items.Add("15分钟");
				shutdowncomboBox.Items.Add("30分钟");
				shutdowncomboBox.Items.Add("60分钟");
				shutdowncomboBox.Items.Add("从不");

				switch (shutdowntime)
				{
					case (0):
						shutdowncomboBox.Text = "15分钟";
						break;
					case (1):
						shutdowncomboBox.Text = "30分钟";
						break;
					case (2):
						shutdowncomboBox.Text = "60分钟";
						break;
					case (3):
						shutdowncomboBox.Text = "从不";
						break;
				}
			}
			else
			{
				this.Text = "Option setting";
				shutdownlabel.Text = "Auto shutdown time";
				Clamplabel.Text = "Which current clamp";
				frequencylabel.Text = "Working frequency";
				languagelabel.Text = "Language";
				SetTimeButton.Text = "Setting time";
				VersionButton.Text = "Version";

				shutdowncomboBox.Items.Clear();
				shutdowncomboBox.Items.Add("15mins");
				shutdowncomboBox.Items.Add("30mins");
				shutdowncomboBox.Items.Add("60mins");
				shutdowncomboBox.Items.Add("Never");

				switch (shutdowntime)
				{
					case (0):
						shutdowncomboBox.Text = "15mins";
						break;
					case (1):
						shutdowncomboBox.Text = "30mins";
						break;
					case (2):
						shutdowncomboBox.Text = "60mins";
						break;
					case (3):
						shutdowncomboBox.Text = "Never";
						break;
				}
			}

            //选项设置设置
            MenuForm.ClickBtnCmd((UInt16)(0xf008 + languagecomboBox.SelectedIndex), 1, serialPort1);
        }
        //设置RTC时间
        private void SetTimeButton_Click(object sender, EventArgs e)
        {
            try
            {
                // Layout: two 0xaa bytes, length 0x0c (12), command 0xd1, year as high byte then
                // low byte, month, day, hour, minute, second, and a CRC8 of the first 11 bytes in
                // the last slot.
                byte[] Xbuffer = { 0xaa, 0xaa, 0x0c, 0xd1, 0, 0, 0, 0, 0, 0, 0, 0 };
                Xbuffer[4] = (byte)(DateTime.Now.Year >> 8);
                Xbuffer[5] = (byte)(DateTime.Now.Year);
                Xbuffer[6] = (byte)(DateTime.Now.Month);
                Xbuffer[7] = (byte)(DateTime.Now.Day);

                Xbuffer[8] = (byte)(DateTime.Now.Hour);
                Xbuffer[9] = (byte)(DateTime.Now.Minute);
                Xbuffer[10] = (byte)(DateTime.Now.Second);
                // Every exception from the build or the write is swallowed, so a failed send
                // leaves no trace.
                Xbuffer[11] = CRC_8.CRC8(Xbuffer, (byte)11);
                serialPort1.Write(Xbuffer, 0, 12);
            }
            catch (Exception)
            {
            }
        }
        //版本号
        private void VersionButton_Click(object sender, EventArgs e)
        {
            // 打开串口再发送消息，否则空操作
            if (serialPort1.IsOpen)
            {
                // Clears both buffers so the 26-byte version reply is parsed from a clean input
                // stream.
                serialPort1.DiscardOutBuffer();
                serialPort1.DiscardInBuffer();
                // Two 0xaa bytes, total length 5, command 0xa1, then a CRC8 over the first four
                // bytes.
                byte[] Xbuffer = { 0xaa, 0xaa, 0x05, 0xa1, 0 };
                Xbuffer[4] = CRC_8.CRC8(Xbuffer, (byte)4);
                serialPort1.Write(Xbuffer, 0, 5);
            }
        }
    }
}
