/*
 * Shows a replay of recorded three-phase unbalance data received over a serial port: sequence
 * components, unbalance percentages, a phasor diagram, the phase sequence and the replay position.
 * The constructor opens the port and starts ConnectTimer, which sends a connection test every 2.5
 * seconds, while the forward, backward and track bar controls send replay commands through
 * MenuForm. serialPort1_DataReceived builds frames byte by byte in Com_dataframe, checks them with
 * CRC_8 and picks a decoder by total frame length, and each decoder reads the payload at offset 4
 * with BytesTOStruct. Frames depend on each other through shared fields: an 8-byte frame sets the
 * rotation used by later vector drawings, and a 79-byte frame stores the voltages, currents and
 * thresholds that decide whether an 81-byte frame's values are shown or blanked. ComRcvTimer
 * clears a half-received frame, and closing the form sends MenuForm.BackCmd before disposing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.IO.Ports;
using ScottPlot;

namespace DALMETRA
    {
    public class _3PBPHRecBackForm : Form

        {
        #region common variants

        //com variants
        public short framelength;
        /// <summary>
        /// Parser state shared by serialPort1_DataReceived, ComRcvTimer_Tick and the catch block.
        /// While false, incoming bytes are checked against the two header positions. Once true,
        /// every byte is appended until Com_fillidx reaches framelength.
        /// </summary>
        public bool bFilling = false;
        /// <summary>
        /// Next write index into Com_dataframe, and the count of bytes received so far for the
        /// current frame. Index 2 marks a complete header.
        /// </summary>
        public short Com_fillidx = 0;
        /// <summary>
        /// Receive buffer for one frame. A declared length that makes the index pass 1024 throws
        /// inside the receive loop, and the catch there resets the parser.
        /// </summary>
        public byte[] Com_dataframe = new byte[1024];



        /// <summary>
        /// Thresholds at or below which all three voltages, or all three currents, count as absent.
        /// They start at 2.0 and 8.0 and are replaced by VOLMIN and CURMIN from every 79-byte
        /// frame.
        /// </summary>
        public double ADE9000_VOLMIN = 2.0, ADE9000_CURMIN = 8.0;
        public bool first = false;

        /// <summary>
        /// Opens the port only if it is not already open. On any failure it sets
        /// MenuForm.ChildFormErrorFlag and MenuForm.MenuFormFlag and disposes the form, so callers
        /// must check those flags rather than rely on the form showing.
        /// </summary>
        public _3PBPHRecBackForm()
            {
            InitializeComponent();
            // serialPort1 is created in InitializeComponent just above, so this check normally
            // passes and the port is opened here.
            if ( !serialPort1.IsOpen )
                {
                try
                    {
                    serialPort1.PortName = MenuForm.ComStr;
                    serialPort1.Open( );
                    }
                catch ( Exception )
                    {
                    MenuForm.ChildFormErrorFlag = true;
                    MenuForm.MenuFormFlag = true;
                    this.Dispose( );
                    return;
                    }
                if ( serialPort1.IsOpen )
                    {

                    try
                        {
                        // Both buffers are discarded before the connection timer starts, so bytes
                        // left over from an earlier session are not parsed as the start of a
                        // frame.
                        serialPort1.DiscardOutBuffer( );
                        serialPort1.DiscardInBuffer( );
                        ConnectTimer.Enabled = true;
                        ConnectTimer.Start( );

                        #region language setting

                        // A value of 0 selects Chinese texts and any other value selects English.
                        // Both branches set labelstr and timestr, which each 79-byte frame later
                        // uses to rebuild Rectextlabel.
                        if ( MenuForm.CHINESEorENGLISH == 0 )
                            {
                            labelstr = "录制@ ";
                            // pressbuttonNO chooses which of the five recordings in RecbackForm
                            // supplies the name and start time. A value outside 0 to 4 leaves
                            // Rectextlabel at its designer text and timestr empty.
                            switch ( RecbackForm.pressbuttonNO )
                                {
                                case 0:
                                Rectextlabel.Text = "录制@ " + RecbackForm.namestr1;
                                timestr = RecbackForm.timestr1;
                                break;
                                case 1:
                                Rectextlabel.Text = "录制@ " + RecbackForm.namestr2;
                                timestr = RecbackForm.timestr2;
                                break;
                                case 2:
                                Rectextlabel.Text = "录制@ " + RecbackForm.namestr3;
                                timestr = RecbackForm.timestr3;
                                break;
                                case 3:
                                Rectextlabel.Text = "录制@ " + RecbackForm.namestr4;
                                timestr = RecbackForm.timestr4;
                                break;
                                case 4:
                                Rectextlabel.Text = "录制@ " + RecbackForm.namestr5;
                                timestr = RecbackForm.timestr5;
                                break;


                                }

                            this.Text = "不平衡度回放-";
                            forwardbutton.Text = "向前回放";
                            backwardbutton.Text = "向后回放";

                            VPSClabel.Text = "电压正序分量";
                            VNSClabel.Text = "电压负序分量";
                            VZSClabel.Text = "电压零序分量";
                            VNSUlabel.Text = "电压负序不平衡度";
                            VZSUlabel.Text = "电压零序不平衡度";
                            IPSClabel.Text = "电流正序分量";
                            INSClabel.Text = "电流负序分量";
                            IZSClabel.Text = "电流零序分量";
                            INSUlabel.Text = "电流负序不平衡度";
                            IZSUlabel.Text = "电流零序不平衡度";
                            VUlabel.Text = "电压不平衡度";
                            IUlabel.Text = "电流不平衡度";
                            PUlabel.Text = "相位不平衡度";

                            }
                        else
                            {
                            labelstr = "Rec@ ";
                            // Mirrors the Chinese branch with the English prefix, so labelstr and
                            // the prefix in Rectextlabel stay identical and 79-byte frames redraw
                            // the label with the same prefix.
                            switch ( RecbackForm.pressbuttonNO )
                                {
                                case 0:
                                Rectextlabel.Text = "Rec@ " + RecbackForm.namestr1;
                                timestr = RecbackForm.timestr1;
                                break;
                                case 1:
                                Rectextlabel.Text = "Rec@ " + RecbackForm.namestr2;
                                timestr = RecbackForm.timestr2;
                                break;
                                case 2:
                                Rectextlabel.Text = "Rec@ " + RecbackForm.namestr3;
                                timestr = RecbackForm.timestr3;
                                break;
                                case 3:
                                Rectextlabel.Text = "Rec@ " + RecbackForm.namestr4;
                                timestr = RecbackForm.timestr4;
                                break;
                                case 4:
                                Rectextlabel.Text = "Rec@ " + RecbackForm.namestr5;
                                timestr = RecbackForm.timestr5;
                                break;

                                }

                            this.Text = "Unbalance Replay-";
                            forwardbutton.Text = "Forward replay";
                            backwardbutton.Text = "Backward replay";

                            VPSClabel.Text = "  Positive sequence\ncomponent of voltage";
                            VNSClabel.Text = "  Negative sequence\ncomponent of voltage";
                            VZSClabel.Text = "    Zero sequence\ncomponent of voltage";
                            VNSUlabel.Text = "  Negative sequence\nunbalance of voltage";
                            VZSUlabel.Text = "    Zero sequence\nunbalance of voltage";
                            IPSClabel.Text = "  Positive sequence\ncomponent of current";
                            INSClabel.Text = "  Negative sequence\ncomponent of current";
                            IZSClabel.Text = "    Zero sequence\ncomponent of current";
                            INSUlabel.Text = "  Negative sequence\nunbalance of current";
                            IZSUlabel.Text = "    Zero sequence\nunbalance of current";
                            VUlabel.Text = "Voltage unbalance";
                            IUlabel.Text = "Current unbalance";
                            PUlabel.Text = "Phase unbalance";

                            }
                        #endregion
                        }
                    catch ( Exception )
                        {
                        // Any failure while clearing buffers or setting texts undoes the start-up.
                        // The timer is stopped before Dispose so that no connection test can run
                        // against a disposed form.
                        MenuForm.ChildFormErrorFlag = true;

                        ConnectTimer.Stop( );
                        ConnectTimer.Enabled = false;
                        MenuForm.MenuFormFlag = true;
                        this.Dispose( );
                        }
                    }
                }
            }
        #endregion



        #region FormClosing

        /// <summary>
        /// Sends the back command through the port, then sets RecbackForm.RecBackFormFlag. Only if
        /// that fails does it set MenuForm.ChildFormErrorFlag instead. The timer is stopped and the
        /// form disposed in either case.
        /// </summary>
        private void _3PBPHRecBackForm_FormClosing( object sender, FormClosingEventArgs e )
            {
            // Invoke runs the delegate synchronously on the UI thread, so the back command is
            // written before closing continues.
            this.Invoke( new EventHandler( ( a, b ) =>
             {
                 try

                     {
                     MenuForm.BackCmd( serialPort1 );
                     RecbackForm.RecBackFormFlag = true;

                     }
                 catch ( Exception )
                     {
                     MenuForm.ChildFormErrorFlag = true;

                     }
                 ConnectTimer.Stop( );
                 ConnectTimer.Enabled = false;
                 this.Dispose( );
             }
             ) );

            }
        #endregion



        /// <summary>
        /// ForeColor doubles as the play state: Red means forward replay is running. A click while
        /// Black sends 1 to start and turns backward Black, because only one direction runs at a
        /// time. A click while Red sends 0 and clears the highlight.
        /// </summary>
        private void forwardbutton_Click( object sender, EventArgs e )
            {
            if ( forwardbutton.ForeColor == Color.Black )
                {
                MenuForm.ClickBtnCmd( 23297, 1, serialPort1 );
                forwardbutton.ForeColor = Color.Red;
                backwardbutton.ForeColor = Color.Black;

                }
            else
                {
                MenuForm.ClickBtnCmd( 23297, 0, serialPort1 );
                forwardbutton.ForeColor = Color.Black;
                }
            }

        /// <summary>
        /// Same toggle as forwardbutton_Click with its own command code. Starting backward replay
        /// only recolours the forward button and sends no stop command for it.
        /// </summary>
        private void backwardbutton_Click( object sender, EventArgs e )
            {
            if ( backwardbutton.ForeColor == Color.Black )
                {
                MenuForm.ClickBtnCmd( 23298, 1, serialPort1 );

                forwardbutton.ForeColor = Color.Black;
                backwardbutton.ForeColor = Color.Red;
                }
            else
                {
                MenuForm.ClickBtnCmd( 23298, 0, serialPort1 );
                backwardbutton.ForeColor = Color.Black;
                }
            }

        /// <summary>
        /// trackBar1 runs from 0 to 1000, with Maximum set in InitializeComponent and Minimum left
        /// at its default. The position is sent as a 16-bit value in that range. Position updates
        /// from 79-byte frames set Value in code, so they do not raise Scroll and do not echo back
        /// to the device.
        /// </summary>
        private void trackBar1_Scroll( object sender, EventArgs e )
            {
            UInt16 tmp = Convert.ToUInt16( trackBar1.Value );
            MenuForm.ClickBtnCmd( 23312, tmp, serialPort1 );
            }


        public byte recflag = 0;
        /// <summary>
        /// Rotation flag and wiring type from the latest 8-byte frame. clkwise keeps its initial
        /// value, and is passed to DrawVector_3P4W3CT with it, until such a frame arrives.
        /// </summary>
        public byte clkwise = 66, wctype = 66;
        /// <summary>
        /// Per-phase voltages and currents copied from the latest 79-byte frame, so that 81-byte
        /// frames can be gated on them. Before any 79-byte frame they hold zeros, which are below
        /// both default thresholds, so the 81-byte values stay blank.
        /// </summary>
        public float[] Vtmp = new float[ 3 ], Itmp = new float[ 3 ];
        public string timestr = "", labelstr = "";
        #region data structure union
        /// <summary>
        /// Payload of the 7-byte frame: 4 bytes of header and length, 2 bytes here, and one final
        /// byte covered by the CRC check. The top bit of PlayingFrame is a flag and the low 15 bits
        /// are the frame index.
        /// </summary>
        public struct _2Bytes_union
            {
            public UInt16 PlayingFrame; //frames

            }

        /// <summary>
        /// Payload of the 8-byte frame: 4 bytes of header and length, 3 one-byte fields, and one
        /// final byte.
        /// </summary>
        public struct _3Bytes_union
            {
            public byte Vectorgraph_cs;
            public byte WCType;
            public byte reserve;

            }

        /// <summary>
        /// Payload of the 79-byte frame. Pack = 1 keeps the layout free of padding: 3, 3 and 9
        /// floats give 60 bytes, three UInt16 fields add 6 and two floats add 8, for 74. With the 4
        /// leading bytes and one final byte that totals 79.
        /// </summary>
        [StructLayout( LayoutKind.Sequential, Pack = 1 )]
        public struct _74Bytes_union
            {
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4 )]
            public float[] V;
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.R4 )]
            public float[] I_ma;

            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 9, ArraySubType = UnmanagedType.R4 )]
            public float[] angles;
            public UInt16 VoltageSEQ; //0xa5a6 = 42330 +; 0x5a5b = 23131 -; 0xffff = 65535 undetected.
            public UInt16 PlayingFrame;
            public UInt16 Frames;
            public float VOLMIN;
            public float CURMIN;
            }

        /// <summary>
        /// Payload of the 81-byte frame. All fields are 4-byte floats, so no padding arises: six
        /// 2-element arrays give 48 bytes and seven single floats give 28, for 76. With the 4
        /// leading bytes and one final byte that totals 81.
        /// </summary>
        public struct _76Bytes_union
            {
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4 )]
            public float[] VPSC;
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4 )]
            public float[] VNSC;
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4 )]
            public float[] VZSC;
            public float VNSU;
            public float VZSU;

            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4 )]
            public float[] IPSC;
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4 )]
            public float[] INSC;
            [MarshalAs( UnmanagedType.ByValArray, SizeConst = 2, ArraySubType = UnmanagedType.R4 )]
            public float[] IZSC;
            public float INSU;
            public float IZSU;
            public float VU;
            public float IU;
            public float PU;

            }
        #endregion union struct define


        #region standard functions
        /// <summary>
        /// Copies exactly Marshal.SizeOf(type) bytes, starting at offset, into an unmanaged block,
        /// marshals them into a new boxed struct and frees the block. For example, _74Bytes_union
        /// at offset 4 reads bytes 4 to 77. The length check compares only the struct size with the
        /// whole array.
        /// </summary>
        public static object BytesTOStruct( byte[] bytes, Type type, int offset )
            {
            //get structure size
            int size = Marshal.SizeOf( type );
            //byte array's length less than structure's size return null.
            if ( size > bytes.Length )
                {
                return null;
                }

            // AllocHGlobal memory is not collected automatically, so it is freed right after
            // PtrToStructure has copied the data out.
            IntPtr structPtr = Marshal.AllocHGlobal( size );

            Marshal.Copy( bytes, offset, structPtr, size );
            object obj = Marshal.PtrToStructure( structPtr, type );
            Marshal.FreeHGlobal( structPtr );
            return obj;
            }




        /// <summary>
        /// Runs when the timer interval elapses without being restarted by a header byte or stopped
        /// by a completed frame. The interval is not set in InitializeComponent, so it keeps the
        /// WinForms default. Clearing the state drops the partial frame, and the parser looks for a
        /// header again.
        /// </summary>
        private void ComRcvTimer_Tick( object sender, EventArgs e )
            {
            //reset cmd rcvpackage flag bit
            Com_fillidx = 0;
            framelength = 0;
            bFilling = false;
            ComRcvTimer.Stop( );
            ComRcvTimer.Enabled = false;

            }


        #endregion standard functions


        #region  connect timer
        /// <summary>
        /// Fires every 2500 ms. If the test command throws, the port is closed and the form
        /// disposed, and the flags tell MenuForm that the child form ended with an error.
        /// </summary>
        private void ConnectTimer_Tick( object sender, EventArgs e )
            {
            try
                {
                MenuForm.TestConnectCmd( serialPort1 );
                }
            catch ( Exception err )
                {
                Console.WriteLine( err.ToString( ) );
                MenuForm.ChildFormErrorFlag = true;
                serialPort1.Close( );
                ConnectTimer.Stop( );
                ConnectTimer.Enabled = false;
                MenuForm.MenuFormFlag = true;
                this.Dispose( );
                }

            }
        #endregion connect timer


        #region Com Receive
        /// <summary>
        /// The four accepted first bytes of a frame. The second header byte must equal the matching
        /// entry shifted right by 8, which is 0 for all four values because each is below 256.
        /// </summary>
        ushort[] RecFrameHeader = { 165, 166, 167, 168 };

        /// <summary>
        /// Runs on a serial-port worker thread, not the UI thread, so every control update below
        /// goes through MenuForm.PostToUi, which does not wait: each delegate decodes its own copy
        /// of the frame while Com_dataframe takes the next one.
        /// </summary>
        private void serialPort1_DataReceived( object sender, SerialDataReceivedEventArgs e )
            {
            // Only the bytes present when the event fires are read. Bytes that arrive later raise
            // another DataReceived event, and parsing continues from the saved Com_fillidx and
            // bFilling.
            int length = serialPort1.BytesToRead;
            try
                {
            for ( int m = 0; m < length; m++ )
                {
                // The port can be closed by ConnectTimer_Tick while this loop is running. Stopping
                // here avoids ReadByte on a closed port.
                if ( !serialPort1.IsOpen )
                    {
                    break;
                    }
                //read
                byte ch = ( byte )serialPort1.ReadByte( );
                if ( !bFilling )
                    {
                    // Only one of the two header positions can match at a time. A byte that
                    // matches neither resets Com_fillidx to 0, and the later kk passes then test
                    // it again as a possible first header byte.
                    for ( int kk = 0; kk < 4; kk++ )
                        {
                        if ( ch == ( byte )RecFrameHeader[ kk ] && Com_fillidx == 0 )
                            {
                            Com_dataframe[ Com_fillidx++ ] = ch;
                            //Do timer's job
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop( );
                                ComRcvTimer.Start( );
                            });
                            break;
                            }
                        else if ( ch == ( byte )( RecFrameHeader[ kk ] >> 8 ) && Com_fillidx == 1 )
                            {
                            // A first byte followed by 0 completes the header. From here on every
                            // byte is stored without inspection until the declared length is
                            // reached.
                            bFilling = true;
                            Com_dataframe[ Com_fillidx++ ] = ch;
                            //Do timer's job
                            MenuForm.PostToUi(this, delegate
                            {
                                ComRcvTimer.Enabled = true;
                                ComRcvTimer.Stop( );
                                ComRcvTimer.Start( );
                            });
                            break;
                            }
                        Com_fillidx = 0;
                        }
                    }
                else
                    {
                    Com_dataframe[ Com_fillidx ] = ch;
                    Com_fillidx++;
                    if ( Com_fillidx == 4 )
                        framelength = ( short )( Com_dataframe[ 2 ] | ( Com_dataframe[ 3 ] << 8 ) );
                    // framelength stays 0 until the fourth byte is stored, and Com_fillidx is at
                    // least 3 here, so the check cannot match before the length is known.
                    if ( framelength == Com_fillidx )
                        {
                        MenuForm.PostToUi(this, delegate
                        {
                            ComRcvTimer.Stop( );
                            ComRcvTimer.Enabled = false;
                        });
                        //check sum 
                        byte fs = CRC_8.CRC8( Com_dataframe, framelength );
                        if ( fs == 0x00 )
                            {
                            byte[] frame = (byte[])Com_dataframe.Clone();
                            // Frame type is identified only by total length. Valid frames of any
                            // other length pass the CRC check but are ignored, apart from the
                            // parser reset below.
                            switch ( framelength )
                                {
                                case 8:

                                MenuForm.PostToUi(this,  new EventHandler( ( a, b ) =>
                                                                 {

                                                                     object temp9 = BytesTOStruct( frame, typeof( _3Bytes_union ), 4 );
                                                                     _3Bytes_union _3F = ( _3Bytes_union )temp9;

                                                                     clkwise = _3F.Vectorgraph_cs;//clock wise direction flag
                                                                     wctype = _3F.WCType;

                                                                     // Wiring type 2 labels the title as 4-wire, and 3 or
                                                                     // 4 as 3-wire. Any other value leaves the title as
                                                                     // it was.
                                                                     switch ( _3F.WCType )
                                                                         {
                                                                         case 2:
                                                                         if ( MenuForm.CHINESEorENGLISH == 0 )
                                                                             this.Text = "不平衡度回放-四线";
                                                                         else
                                                                             this.Text = "Unbalance Replay-4 wire";
                                                                         break;

                                                                         case 3:
                                                                         case 4:
                                                                         if ( MenuForm.CHINESEorENGLISH == 0 )
                                                                             this.Text = "不平衡度回放-三线";
                                                                         else
                                                                             this.Text = "Unbalance Replay-3 wire";
                                                                         break;

                                                                         }


                                                                     // Sets the angle scale around the phasor diagram.
                                                                     // Case 3 puts 0° at 12 o'clock and counts clockwise,
                                                                     // case 0 counts anticlockwise from 12, case 2 puts
                                                                     // 0° at 3 o'clock and counts clockwise, and case 1
                                                                     // counts anticlockwise from 3. Other values keep the
                                                                     // current labels.
                                                                     switch ( _3F.Vectorgraph_cs )
                                                                         {
                                                                         case 3:
                                                                         _12clocklabel.Text = "0°";
                                                                         _12and3clocklabel.Text = "45°";
                                                                         _3clocklabel.Text = "90°";
                                                                         _3and6clocklabel.Text = "135°";
                                                                         _6clocklabel.Text = "180°";
                                                                         _6and9clocklabel.Text = "225°";
                                                                         _9clocklabel.Text = "270°";
                                                                         _9and12clocklabel.Text = "315°";
                                                                         break;
                                                                         case 0:

                                                                         _12clocklabel.Text = "0°";
                                                                         _12and3clocklabel.Text = "315°";
                                                                         _3clocklabel.Text = "270°";
                                                                         _3and6clocklabel.Text = "225°";
                                                                         _6clocklabel.Text = "180°";
                                                                         _6and9clocklabel.Text = "135°";
                                                                         _9clocklabel.Text = "90°";
                                                                         _9and12clocklabel.Text = "45°";
                                                                         break;
                                                                         case 2:
                                                                         _12clocklabel.Text = "270°";
                                                                         _12and3clocklabel.Text = "315°";
                                                                         _3clocklabel.Text = "0°";
                                                                         _3and6clocklabel.Text = "45°";
                                                                         _6clocklabel.Text = "90°";
                                                                         _6and9clocklabel.Text = "135°";
                                                                         _9clocklabel.Text = "180°";
                                                                         _9and12clocklabel.Text = "225°";
                                                                         break;
                                                                         case 1:
                                                                         _12clocklabel.Text = "90°";
                                                                         _12and3clocklabel.Text = "45°";
                                                                         _3clocklabel.Text = "0°";
                                                                         _3and6clocklabel.Text = "315°";
                                                                         _6clocklabel.Text = "270°";
                                                                         _6and9clocklabel.Text = "225°";
                                                                         _9clocklabel.Text = "180°";
                                                                         _9and12clocklabel.Text = "135°";
                                                                         break;

                                                                         }

                                                                 }

                                ) );


                                break;

                                case 7:
                                //7bytes
                                MenuForm.PostToUi(this,  new EventHandler( ( a, b ) =>
                                                                 {


                                                                     object temp2 = BytesTOStruct( frame, typeof( _2Bytes_union ), 4 );
                                                                     _2Bytes_union _2F = ( _2Bytes_union )temp2;

                                                                     // With the top bit clear, a frame index of 0 moves
                                                                     // the track bar to the start and any other index
                                                                     // moves it to the end at 1000. Either way both
                                                                     // replay buttons revert to Black, ending the
                                                                     // highlighted play state.
                                                                     if ( ( _2F.PlayingFrame & 0x8000 ) == 0 )
                                                                         {
                                                                         if ( ( _2F.PlayingFrame & 0x7FFF ) == 0 )
                                                                             {
                                                                             trackBar1.Value = 0;
                                                                             }
                                                                         else
                                                                             {
                                                                             trackBar1.Value = 1000;
                                                                             }
                                                                         }

                                                                     forwardbutton.ForeColor = Color.Black;
                                                                     backwardbutton.ForeColor = Color.Black;

                                                                 }
                                                                 ) );

                                break;
                                //79bytes 0x4f
                                case 79:
                                MenuForm.PostToUi(this,  new EventHandler( ( a, b ) =>
                                                                 {

                                                                     object temp79 = BytesTOStruct( frame, typeof( _74Bytes_union ), 4 );
                                                                     _74Bytes_union _79 = ( _74Bytes_union )temp79;

                                                                     // V and I_ma are stored before the thresholds and
                                                                     // labels are updated, because the next 81-byte frame
                                                                     // reads Vtmp and Itmp to decide what to show.
                                                                     for ( UInt16 mm = 0; mm < 3; mm++ )
                                                                         {
                                                                         Vtmp[ mm ] = _79.V[ mm ];
                                                                         Itmp[ mm ] = _79.I_ma[ mm ];
                                                                         }
                                                                     ADE9000_VOLMIN = _79.VOLMIN;
                                                                     ADE9000_CURMIN = _79.CURMIN;


                                                                     // When all three voltages are at or below the
                                                                     // threshold, the sign is left off the phase sequence
                                                                     // label. A single phase above the threshold is
                                                                     // enough to show a sign.
                                                                     if ( ( _79.V[ 0 ] <= ADE9000_VOLMIN ) && ( _79.V[ 1 ] <= ADE9000_VOLMIN ) && ( _79.V[ 2 ] <= ADE9000_VOLMIN ) )
                                                                         {
                                                                         if ( MenuForm.CHINESEorENGLISH == 0 )
                                                                             {
                                                                             SEQlabel.Text = "相序";
                                                                             }
                                                                         else
                                                                             {
                                                                             SEQlabel.Text = "Phase sequence";
                                                                             }
                                                                         }
                                                                     else
                                                                         {

                                                                         // 0xA5A6 shows the plus sign. Every other value,
                                                                         // including 0xFFFF, takes the minus branch.
                                                                         if ( _79.VoltageSEQ == 0xA5A6 )
                                                                             {
                                                                             if ( MenuForm.CHINESEorENGLISH == 0 )
                                                                                 {
                                                                                 SEQlabel.Text = "相序 +";
                                                                                 }
                                                                             else
                                                                                 {
                                                                                 SEQlabel.Text = "Phase sequence +";
                                                                                 }
                                                                             }
                                                                         else
                                                                             {
                                                                             if ( MenuForm.CHINESEorENGLISH == 0 )
                                                                                 {
                                                                                 SEQlabel.Text = "相序 -";
                                                                                 }
                                                                             else
                                                                                 {
                                                                                 SEQlabel.Text = "Phase sequence -";
                                                                                 }
                                                                             }
                                                                         }


                                                                     // The scale is set before drawing. The same 25, 25
                                                                     // and 100 values are passed to both calls.
                                                                     MenuForm.CulVectorScale( VectorpictureBox, 25f, 25f, 100f );

                                                                     MenuForm.DrawVector_3P4W3CT( VectorpictureBox, _79.V, _79.I_ma,
                                                                         _79.angles, clkwise, 25f, 25f, 100f );

                                                                     string a1 = timestr;

                                                                     DateTime dt;
                                                                     // If timestr does not parse, TryParse leaves dt at
                                                                     // DateTime.MinValue, and the label then shows an
                                                                     // offset from that value.
                                                                     DateTime.TryParse( a1, out dt );
                                                                     // The low 15 bits count replay frames, and each one
                                                                     // adds 1000 ms to the start time. Frame 5, for
                                                                     // example, shows a time 5 seconds after timestr.
                                                                     dt = dt.AddMilliseconds( 1000 * ( _79.PlayingFrame & 0x7FFF ) );
                                                                     // Substring(2) drops the first two digits of the
                                                                     // four-digit year before the result is prefixed with
                                                                     // labelstr.
                                                                     a1 = labelstr + dt.ToString( "yyyy-MM-dd HH:mm:ss" ).Substring( 2 );
                                                                     Rectextlabel.Text = a1;

                                                                     // The position is updated only when both top bits
                                                                     // are clear. It scales the index over Frames - 1
                                                                     // steps: PlayingFrame 50 with Frames 101 gives 50 /
                                                                     // 100 * 1000 = 500.
                                                                     if ( ( _79.PlayingFrame & 0x8000 ) == 0 )
                                                                         {
                                                                         if ( ( _79.Frames & 0x8000 ) == 0 )
                                                                             trackBar1.Value = ( int )Math.Round( ( ( float )( _79.PlayingFrame & 0x7FFF ) / ( float )( ( _79.Frames & 0x7FFF ) - 1 ) ) * 1000 );
                                                                         }
                                                                 }
                                                                 ) );
                                break;

                                //81bytes 0x51
                                case 81:

                                MenuForm.PostToUi(this,  new EventHandler( ( a, b ) =>
                                                                 {
                                                                     object temp81 = BytesTOStruct( frame, typeof( _76Bytes_union ), 4 );
                                                                     _76Bytes_union _81 = ( _76Bytes_union )temp81;
                                                                     // The gate uses the values and thresholds from the
                                                                     // latest 79-byte frame. With all three voltages at
                                                                     // or below ADE9000_VOLMIN, the voltage results and
                                                                     // the phase unbalance are blanked rather than shown
                                                                     // as measured.
                                                                     if ( ( Vtmp[ 0 ] <= ADE9000_VOLMIN ) && ( Vtmp[ 1 ] <= ADE9000_VOLMIN ) && ( Vtmp[ 2 ] <= ADE9000_VOLMIN ) )
                                                                         {
                                                                         VPSClabel1.Text = "";
                                                                         VNSClabel1.Text = "";
                                                                         VZSClabel1.Text = "";
                                                                         VNSUlabel1.Text = "";
                                                                         VZSUlabel1.Text = "";
                                                                         VUlabel1.Text = "";
                                                                         PUlabel1.Text = "";
                                                                         }
                                                                     else
                                                                         {
                                                                         MenuForm.overloadingResetData.ResetData( VPSClabel1, _81.VPSC, 1 );
                                                                         MenuForm.overloadingResetData.ResetData( VNSClabel1, _81.VNSC, 1 );
                                                                         MenuForm.overloadingResetData.ResetData( VZSClabel1, _81.VZSC, 1 );
                                                                         // The format shows two decimals and a group
                                                                         // separator before appending the percent sign. For
                                                                         // example, 1234.5 becomes 1,234.50% under a culture
                                                                         // that uses a comma and a point.
                                                                         VNSUlabel1.Text = String.Format( "{0:#,##0.00}", Convert.ToDouble( _81.VNSU ) ) + "%";
                                                                         VZSUlabel1.Text = String.Format( "{0:#,##0.00}", Convert.ToDouble( _81.VZSU ) ) + "%";
                                                                         VUlabel1.Text = String.Format( "{0:#,##0.00}", Convert.ToDouble( _81.VU ) ) + "%";
                                                                         PUlabel1.Text = String.Format( "{0:#,##0.00}", Convert.ToDouble( _81.PU ) ) + "%";
                                                                         }


                                                                     // The current results and current unbalance are
                                                                     // gated separately on Itmp against ADE9000_CURMIN,
                                                                     // so voltage values can be shown while current
                                                                     // values are blank.
                                                                     if ( ( Itmp[ 0 ] <= ADE9000_CURMIN ) && ( Itmp[ 1 ] <= ADE9000_CURMIN ) && ( Itmp[ 2 ] <= ADE9000_CURMIN ) )
                                                                         {
                                                                         IPSClabel1.Text = "";
                                                                         INSClabel1.Text = "";
                                                                         IZSClabel1.Text = "";
                                                                         INSUlabel1.Text = "";
                                                                         IZSUlabel1.Text = "";
                                                                         IUlabel1.Text = "";
                                                                         }
                                                                     else
                                                                         {
                                                                         MenuForm.overloadingResetData.ResetData( IPSClabel1, _81.IPSC, 2 );
                                                                         MenuForm.overloadingResetData.ResetData( INSClabel1, _81.INSC, 2 );
                                                                         MenuForm.overloadingResetData.ResetData( IZSClabel1, _81.IZSC, 2 );
                                                                         INSUlabel1.Text = String.Format( "{0:#,##0.00}", Convert.ToDouble( _81.INSU ) ) + "%";
                                                                         IZSUlabel1.Text = String.Format( "{0:#,##0.00}", Convert.ToDouble( _81.IZSU ) ) + "%";
                                                                         IUlabel1.Text = String.Format( "{0:#,##0.00}", Convert.ToDouble( _81.IU ) ) + "%";
                                                                         }

                                                                 }
                                                                 ) );
                                break;


                                }
                            }

                        // Reached for every completed frame, whether the CRC check failed or the
                        // length was unknown, so the next byte is again tested as a header.
                        Com_fillidx = 0;
                        framelength = 0;
                        bFilling = false;
                        }
                    }
                }
                }
            catch ( Exception )
                {
                // Any exception in the loop, such as a failed read or an index past the 1024-byte
                // buffer, drops the partial frame. Bytes still unread in this event are then
                // handled by the next DataReceived event.
                Com_fillidx = 0;
                framelength = 0;
                bFilling = false;
                }
            }
        #endregion update comrcv

        /// <summary>
        /// Holds the timers and the serial port created in InitializeComponent, so disposing it
        /// releases them together.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the container first and then lets the base Form dispose its controls. The
        /// constructor, ConnectTimer_Tick and FormClosing all reach this through Dispose().
        /// </summary>
        protected override void Dispose( bool disposing )
            {
            if ( disposing && ( components != null ) )
                {
                components.Dispose( );
                }
            base.Dispose( disposing );
            }

        /// <summary>
        /// Builds the layout and wires the events. It also fixes settings the code depends on:
        /// 115200 baud with a 200 ms write timeout, a 2500 ms connection test interval and a track
        /// bar maximum of 1000. The unbalance labels start as "err" and "0" until the constructor
        /// or a frame replaces them.
        /// </summary>
        private void InitializeComponent( )
            {
            this.components = new System.ComponentModel.Container();
            this.ComRcvTimer = new System.Windows.Forms.Timer(this.components);
            this.PUlabel1 = new System.Windows.Forms.Label();
            this.PUlabel = new System.Windows.Forms.Label();
            this.IUlabel1 = new System.Windows.Forms.Label();
            this.IUlabel = new System.Windows.Forms.Label();
            this.VUlabel1 = new System.Windows.Forms.Label();
            this.VUlabel = new System.Windows.Forms.Label();
            this.IZSUlabel1 = new System.Windows.Forms.Label();
            this.IZSUlabel = new System.Windows.Forms.Label();
            this.INSUlabel1 = new System.Windows.Forms.Label();
            this.INSUlabel = new System.Windows.Forms.Label();
            this.IZSClabel1 = new System.Windows.Forms.Label();
            this.IZSClabel = new System.Windows.Forms.Label();
            this.INSClabel1 = new System.Windows.Forms.Label();
            this.INSClabel = new System.Windows.Forms.Label();
            this.IPSClabel1 = new System.Windows.Forms.Label();
            this.IPSClabel = new System.Windows.Forms.Label();
            this.serialPort1 = new System.IO.Ports.SerialPort(this.components);
            this.VZSUlabel1 = new System.Windows.Forms.Label();
            this.VZSUlabel = new System.Windows.Forms.Label();
            this.ConnectTimer = new System.Windows.Forms.Timer(this.components);
            this.VNSUlabel1 = new System.Windows.Forms.Label();
            this.VNSUlabel = new System.Windows.Forms.Label();
            this.VZSClabel1 = new System.Windows.Forms.Label();
            this.VZSClabel = new System.Windows.Forms.Label();
            this.VNSClabel1 = new System.Windows.Forms.Label();
            this.VNSClabel = new System.Windows.Forms.Label();
            this._9and12clocklabel = new System.Windows.Forms.Label();
            this._6and9clocklabel = new System.Windows.Forms.Label();
            this._3and6clocklabel = new System.Windows.Forms.Label();
            this._12and3clocklabel = new System.Windows.Forms.Label();
            this._9clocklabel = new System.Windows.Forms.Label();
            this._3clocklabel = new System.Windows.Forms.Label();
            this._6clocklabel = new System.Windows.Forms.Label();
            this._12clocklabel = new System.Windows.Forms.Label();
            this.VectorpictureBox = new System.Windows.Forms.PictureBox();
            this.SEQlabel = new System.Windows.Forms.Label();
            this.VPSClabel1 = new System.Windows.Forms.Label();
            this.VPSClabel = new System.Windows.Forms.Label();
            this.backwardbutton = new System.Windows.Forms.Button();
            this.forwardbutton = new System.Windows.Forms.Button();
            this.Rectextlabel = new System.Windows.Forms.Label();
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
            // ComRcvTimer
            // 
            this.ComRcvTimer.Tick += new System.EventHandler(this.ComRcvTimer_Tick);
            // 
            // PUlabel1
            // 
            this.PUlabel1.AutoSize = true;
            this.PUlabel1.Location = new System.Drawing.Point(159, 449);
            this.PUlabel1.Name = "PUlabel1";
            this.PUlabel1.Size = new System.Drawing.Size(11, 12);
            this.PUlabel1.TabIndex = 379;
            this.PUlabel1.Text = "0";
            this.PUlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // PUlabel
            // 
            this.PUlabel.AutoSize = true;
            this.PUlabel.Location = new System.Drawing.Point(12, 449);
            this.PUlabel.Name = "PUlabel";
            this.PUlabel.Size = new System.Drawing.Size(23, 12);
            this.PUlabel.TabIndex = 378;
            this.PUlabel.Text = "err";
            // 
            // IUlabel1
            // 
            this.IUlabel1.AutoSize = true;
            this.IUlabel1.Location = new System.Drawing.Point(159, 413);
            this.IUlabel1.Name = "IUlabel1";
            this.IUlabel1.Size = new System.Drawing.Size(11, 12);
            this.IUlabel1.TabIndex = 377;
            this.IUlabel1.Text = "0";
            this.IUlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IUlabel
            // 
            this.IUlabel.AutoSize = true;
            this.IUlabel.Location = new System.Drawing.Point(12, 413);
            this.IUlabel.Name = "IUlabel";
            this.IUlabel.Size = new System.Drawing.Size(23, 12);
            this.IUlabel.TabIndex = 376;
            this.IUlabel.Text = "err";
            // 
            // VUlabel1
            // 
            this.VUlabel1.AutoSize = true;
            this.VUlabel1.Location = new System.Drawing.Point(159, 377);
            this.VUlabel1.Name = "VUlabel1";
            this.VUlabel1.Size = new System.Drawing.Size(11, 12);
            this.VUlabel1.TabIndex = 375;
            this.VUlabel1.Text = "0";
            this.VUlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VUlabel
            // 
            this.VUlabel.AutoSize = true;
            this.VUlabel.Location = new System.Drawing.Point(12, 377);
            this.VUlabel.Name = "VUlabel";
            this.VUlabel.Size = new System.Drawing.Size(23, 12);
            this.VUlabel.TabIndex = 374;
            this.VUlabel.Text = "err";
            // 
            // IZSUlabel1
            // 
            this.IZSUlabel1.AutoSize = true;
            this.IZSUlabel1.Location = new System.Drawing.Point(159, 341);
            this.IZSUlabel1.Name = "IZSUlabel1";
            this.IZSUlabel1.Size = new System.Drawing.Size(11, 12);
            this.IZSUlabel1.TabIndex = 373;
            this.IZSUlabel1.Text = "0";
            this.IZSUlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IZSUlabel
            // 
            this.IZSUlabel.AutoSize = true;
            this.IZSUlabel.Location = new System.Drawing.Point(12, 341);
            this.IZSUlabel.Name = "IZSUlabel";
            this.IZSUlabel.Size = new System.Drawing.Size(23, 12);
            this.IZSUlabel.TabIndex = 372;
            this.IZSUlabel.Text = "err";
            // 
            // INSUlabel1
            // 
            this.INSUlabel1.AutoSize = true;
            this.INSUlabel1.Location = new System.Drawing.Point(159, 305);
            this.INSUlabel1.Name = "INSUlabel1";
            this.INSUlabel1.Size = new System.Drawing.Size(11, 12);
            this.INSUlabel1.TabIndex = 371;
            this.INSUlabel1.Text = "0";
            this.INSUlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // INSUlabel
            // 
            this.INSUlabel.AutoSize = true;
            this.INSUlabel.Location = new System.Drawing.Point(12, 305);
            this.INSUlabel.Name = "INSUlabel";
            this.INSUlabel.Size = new System.Drawing.Size(23, 12);
            this.INSUlabel.TabIndex = 370;
            this.INSUlabel.Text = "err";
            // 
            // IZSClabel1
            // 
            this.IZSClabel1.AutoSize = true;
            this.IZSClabel1.Location = new System.Drawing.Point(159, 269);
            this.IZSClabel1.Name = "IZSClabel1";
            this.IZSClabel1.Size = new System.Drawing.Size(11, 12);
            this.IZSClabel1.TabIndex = 369;
            this.IZSClabel1.Text = "0";
            this.IZSClabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IZSClabel
            // 
            this.IZSClabel.AutoSize = true;
            this.IZSClabel.Location = new System.Drawing.Point(12, 269);
            this.IZSClabel.Name = "IZSClabel";
            this.IZSClabel.Size = new System.Drawing.Size(23, 12);
            this.IZSClabel.TabIndex = 368;
            this.IZSClabel.Text = "err";
            // 
            // INSClabel1
            // 
            this.INSClabel1.AutoSize = true;
            this.INSClabel1.Location = new System.Drawing.Point(159, 233);
            this.INSClabel1.Name = "INSClabel1";
            this.INSClabel1.Size = new System.Drawing.Size(11, 12);
            this.INSClabel1.TabIndex = 367;
            this.INSClabel1.Text = "0";
            this.INSClabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // INSClabel
            // 
            this.INSClabel.AutoSize = true;
            this.INSClabel.Location = new System.Drawing.Point(12, 233);
            this.INSClabel.Name = "INSClabel";
            this.INSClabel.Size = new System.Drawing.Size(23, 12);
            this.INSClabel.TabIndex = 366;
            this.INSClabel.Text = "err";
            // 
            // IPSClabel1
            // 
            this.IPSClabel1.AutoSize = true;
            this.IPSClabel1.Location = new System.Drawing.Point(159, 197);
            this.IPSClabel1.Name = "IPSClabel1";
            this.IPSClabel1.Size = new System.Drawing.Size(11, 12);
            this.IPSClabel1.TabIndex = 365;
            this.IPSClabel1.Text = "0";
            this.IPSClabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // IPSClabel
            // 
            this.IPSClabel.AutoSize = true;
            this.IPSClabel.Location = new System.Drawing.Point(12, 197);
            this.IPSClabel.Name = "IPSClabel";
            this.IPSClabel.Size = new System.Drawing.Size(23, 12);
            this.IPSClabel.TabIndex = 364;
            this.IPSClabel.Text = "err";
            // 
            // serialPort1
            // 
            this.serialPort1.BaudRate = 115200;
            this.serialPort1.WriteBufferSize = 256;
            this.serialPort1.WriteTimeout = 200;
            this.serialPort1.DataReceived += new System.IO.Ports.SerialDataReceivedEventHandler(this.serialPort1_DataReceived);
            // 
            // VZSUlabel1
            // 
            this.VZSUlabel1.AutoSize = true;
            this.VZSUlabel1.Location = new System.Drawing.Point(159, 161);
            this.VZSUlabel1.Name = "VZSUlabel1";
            this.VZSUlabel1.Size = new System.Drawing.Size(11, 12);
            this.VZSUlabel1.TabIndex = 360;
            this.VZSUlabel1.Text = "0";
            this.VZSUlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VZSUlabel
            // 
            this.VZSUlabel.AutoSize = true;
            this.VZSUlabel.Location = new System.Drawing.Point(12, 161);
            this.VZSUlabel.Name = "VZSUlabel";
            this.VZSUlabel.Size = new System.Drawing.Size(23, 12);
            this.VZSUlabel.TabIndex = 359;
            this.VZSUlabel.Text = "err";
            // 
            // ConnectTimer
            // 
            this.ConnectTimer.Interval = 2500;
            this.ConnectTimer.Tick += new System.EventHandler(this.ConnectTimer_Tick);
            // 
            // VNSUlabel1
            // 
            this.VNSUlabel1.AutoSize = true;
            this.VNSUlabel1.Location = new System.Drawing.Point(159, 125);
            this.VNSUlabel1.Name = "VNSUlabel1";
            this.VNSUlabel1.Size = new System.Drawing.Size(11, 12);
            this.VNSUlabel1.TabIndex = 358;
            this.VNSUlabel1.Text = "0";
            this.VNSUlabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VNSUlabel
            // 
            this.VNSUlabel.AutoSize = true;
            this.VNSUlabel.Location = new System.Drawing.Point(12, 125);
            this.VNSUlabel.Name = "VNSUlabel";
            this.VNSUlabel.Size = new System.Drawing.Size(23, 12);
            this.VNSUlabel.TabIndex = 357;
            this.VNSUlabel.Text = "err";
            // 
            // VZSClabel1
            // 
            this.VZSClabel1.AutoSize = true;
            this.VZSClabel1.Location = new System.Drawing.Point(159, 89);
            this.VZSClabel1.Name = "VZSClabel1";
            this.VZSClabel1.Size = new System.Drawing.Size(11, 12);
            this.VZSClabel1.TabIndex = 356;
            this.VZSClabel1.Text = "0";
            this.VZSClabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VZSClabel
            // 
            this.VZSClabel.AutoSize = true;
            this.VZSClabel.Location = new System.Drawing.Point(12, 89);
            this.VZSClabel.Name = "VZSClabel";
            this.VZSClabel.Size = new System.Drawing.Size(23, 12);
            this.VZSClabel.TabIndex = 355;
            this.VZSClabel.Text = "err";
            // 
            // VNSClabel1
            // 
            this.VNSClabel1.AutoSize = true;
            this.VNSClabel1.Location = new System.Drawing.Point(159, 53);
            this.VNSClabel1.Name = "VNSClabel1";
            this.VNSClabel1.Size = new System.Drawing.Size(11, 12);
            this.VNSClabel1.TabIndex = 354;
            this.VNSClabel1.Text = "0";
            this.VNSClabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VNSClabel
            // 
            this.VNSClabel.AutoSize = true;
            this.VNSClabel.Location = new System.Drawing.Point(12, 53);
            this.VNSClabel.Name = "VNSClabel";
            this.VNSClabel.Size = new System.Drawing.Size(23, 12);
            this.VNSClabel.TabIndex = 353;
            this.VNSClabel.Text = "err";
            // 
            // _9and12clocklabel
            // 
            this._9and12clocklabel.AutoSize = true;
            this._9and12clocklabel.Location = new System.Drawing.Point(364, 96);
            this._9and12clocklabel.Name = "_9and12clocklabel";
            this._9and12clocklabel.Size = new System.Drawing.Size(35, 12);
            this._9and12clocklabel.TabIndex = 349;
            this._9and12clocklabel.Text = "315°";
            this._9and12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6and9clocklabel
            // 
            this._6and9clocklabel.AutoSize = true;
            this._6and9clocklabel.Location = new System.Drawing.Point(364, 364);
            this._6and9clocklabel.Name = "_6and9clocklabel";
            this._6and9clocklabel.Size = new System.Drawing.Size(35, 12);
            this._6and9clocklabel.TabIndex = 348;
            this._6and9clocklabel.Text = "225°";
            this._6and9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3and6clocklabel
            // 
            this._3and6clocklabel.AutoSize = true;
            this._3and6clocklabel.Location = new System.Drawing.Point(661, 364);
            this._3and6clocklabel.Name = "_3and6clocklabel";
            this._3and6clocklabel.Size = new System.Drawing.Size(35, 12);
            this._3and6clocklabel.TabIndex = 347;
            this._3and6clocklabel.Text = "135°";
            this._3and6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12and3clocklabel
            // 
            this._12and3clocklabel.AutoSize = true;
            this._12and3clocklabel.Location = new System.Drawing.Point(661, 96);
            this._12and3clocklabel.Name = "_12and3clocklabel";
            this._12and3clocklabel.Size = new System.Drawing.Size(29, 12);
            this._12and3clocklabel.TabIndex = 346;
            this._12and3clocklabel.Text = "45°";
            this._12and3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _9clocklabel
            // 
            this._9clocklabel.AutoSize = true;
            this._9clocklabel.Location = new System.Drawing.Point(364, 230);
            this._9clocklabel.Name = "_9clocklabel";
            this._9clocklabel.Size = new System.Drawing.Size(35, 12);
            this._9clocklabel.TabIndex = 345;
            this._9clocklabel.Text = "270°";
            this._9clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _3clocklabel
            // 
            this._3clocklabel.AutoSize = true;
            this._3clocklabel.Location = new System.Drawing.Point(661, 230);
            this._3clocklabel.Name = "_3clocklabel";
            this._3clocklabel.Size = new System.Drawing.Size(29, 12);
            this._3clocklabel.TabIndex = 344;
            this._3clocklabel.Text = "90°";
            this._3clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _6clocklabel
            // 
            this._6clocklabel.AutoSize = true;
            this._6clocklabel.Location = new System.Drawing.Point(518, 364);
            this._6clocklabel.Name = "_6clocklabel";
            this._6clocklabel.Size = new System.Drawing.Size(35, 12);
            this._6clocklabel.TabIndex = 343;
            this._6clocklabel.Text = "180°";
            this._6clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // _12clocklabel
            // 
            this._12clocklabel.AutoSize = true;
            this._12clocklabel.Location = new System.Drawing.Point(518, 96);
            this._12clocklabel.Name = "_12clocklabel";
            this._12clocklabel.Size = new System.Drawing.Size(23, 12);
            this._12clocklabel.TabIndex = 342;
            this._12clocklabel.Text = "0°";
            this._12clocklabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VectorpictureBox
            // 
            this.VectorpictureBox.Location = new System.Drawing.Point(405, 111);
            this.VectorpictureBox.Name = "VectorpictureBox";
            this.VectorpictureBox.Size = new System.Drawing.Size(250, 250);
            this.VectorpictureBox.TabIndex = 341;
            this.VectorpictureBox.TabStop = false;
            // 
            // SEQlabel
            // 
            this.SEQlabel.AutoSize = true;
            this.SEQlabel.Location = new System.Drawing.Point(378, 44);
            this.SEQlabel.Name = "SEQlabel";
            this.SEQlabel.Size = new System.Drawing.Size(23, 12);
            this.SEQlabel.TabIndex = 336;
            this.SEQlabel.Text = "err";
            this.SEQlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VPSClabel1
            // 
            this.VPSClabel1.AutoSize = true;
            this.VPSClabel1.Location = new System.Drawing.Point(159, 17);
            this.VPSClabel1.Name = "VPSClabel1";
            this.VPSClabel1.Size = new System.Drawing.Size(11, 12);
            this.VPSClabel1.TabIndex = 335;
            this.VPSClabel1.Text = "0";
            this.VPSClabel1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // VPSClabel
            // 
            this.VPSClabel.AutoSize = true;
            this.VPSClabel.Location = new System.Drawing.Point(12, 17);
            this.VPSClabel.Name = "VPSClabel";
            this.VPSClabel.Size = new System.Drawing.Size(23, 12);
            this.VPSClabel.TabIndex = 334;
            this.VPSClabel.Text = "err";
            // 
            // backwardbutton
            // 
            this.backwardbutton.BackColor = System.Drawing.Color.White;
            this.backwardbutton.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.backwardbutton.FlatAppearance.BorderSize = 2;
            this.backwardbutton.FlatAppearance.MouseOverBackColor = System.Drawing.Color.Aqua;
            this.backwardbutton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.backwardbutton.ForeColor = System.Drawing.Color.Black;
            this.backwardbutton.Location = new System.Drawing.Point(533, 433);
            this.backwardbutton.Name = "backwardbutton";
            this.backwardbutton.Size = new System.Drawing.Size(122, 26);
            this.backwardbutton.TabIndex = 407;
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
            this.forwardbutton.Location = new System.Drawing.Point(405, 433);
            this.forwardbutton.Name = "forwardbutton";
            this.forwardbutton.Size = new System.Drawing.Size(122, 26);
            this.forwardbutton.TabIndex = 406;
            this.forwardbutton.UseVisualStyleBackColor = false;
            this.forwardbutton.Click += new System.EventHandler(this.forwardbutton_Click);
            // 
            // Rectextlabel
            // 
            this.Rectextlabel.AutoSize = true;
            this.Rectextlabel.Location = new System.Drawing.Point(492, 28);
            this.Rectextlabel.Name = "Rectextlabel";
            this.Rectextlabel.Size = new System.Drawing.Size(11, 12);
            this.Rectextlabel.TabIndex = 404;
            this.Rectextlabel.Text = "@";
            // 
            // I3colorlabel
            // 
            this.I3colorlabel.AutoSize = true;
            this.I3colorlabel.BackColor = System.Drawing.Color.Black;
            this.I3colorlabel.ForeColor = System.Drawing.Color.Magenta;
            this.I3colorlabel.Location = new System.Drawing.Point(589, 69);
            this.I3colorlabel.Name = "I3colorlabel";
            this.I3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I3colorlabel.TabIndex = 413;
            this.I3colorlabel.Text = "IⅢ";
            this.I3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U3colorlabel
            // 
            this.U3colorlabel.AutoSize = true;
            this.U3colorlabel.BackColor = System.Drawing.Color.Black;
            this.U3colorlabel.ForeColor = System.Drawing.Color.Red;
            this.U3colorlabel.Location = new System.Drawing.Point(560, 69);
            this.U3colorlabel.Name = "U3colorlabel";
            this.U3colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U3colorlabel.TabIndex = 412;
            this.U3colorlabel.Text = "UⅢ";
            this.U3colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I2colorlabel
            // 
            this.I2colorlabel.AutoSize = true;
            this.I2colorlabel.BackColor = System.Drawing.Color.Black;
            this.I2colorlabel.ForeColor = System.Drawing.Color.Lime;
            this.I2colorlabel.Location = new System.Drawing.Point(531, 69);
            this.I2colorlabel.Name = "I2colorlabel";
            this.I2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I2colorlabel.TabIndex = 411;
            this.I2colorlabel.Text = "IⅡ";
            this.I2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U2colorlabel
            // 
            this.U2colorlabel.AutoSize = true;
            this.U2colorlabel.BackColor = System.Drawing.Color.Black;
            this.U2colorlabel.ForeColor = System.Drawing.Color.Green;
            this.U2colorlabel.Location = new System.Drawing.Point(502, 69);
            this.U2colorlabel.Name = "U2colorlabel";
            this.U2colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U2colorlabel.TabIndex = 410;
            this.U2colorlabel.Text = "UⅡ";
            this.U2colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // I1colorlabel
            // 
            this.I1colorlabel.AutoSize = true;
            this.I1colorlabel.BackColor = System.Drawing.Color.Black;
            this.I1colorlabel.ForeColor = System.Drawing.Color.Yellow;
            this.I1colorlabel.Location = new System.Drawing.Point(473, 69);
            this.I1colorlabel.Name = "I1colorlabel";
            this.I1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.I1colorlabel.TabIndex = 409;
            this.I1colorlabel.Text = "IⅠ";
            this.I1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // U1colorlabel
            // 
            this.U1colorlabel.AutoSize = true;
            this.U1colorlabel.BackColor = System.Drawing.Color.Black;
            this.U1colorlabel.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.U1colorlabel.Location = new System.Drawing.Point(444, 69);
            this.U1colorlabel.Name = "U1colorlabel";
            this.U1colorlabel.Size = new System.Drawing.Size(23, 12);
            this.U1colorlabel.TabIndex = 408;
            this.U1colorlabel.Text = "UⅠ";
            this.U1colorlabel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // trackBar1
            // 
            this.trackBar1.Location = new System.Drawing.Point(405, 382);
            this.trackBar1.Maximum = 1000;
            this.trackBar1.Name = "trackBar1";
            this.trackBar1.Size = new System.Drawing.Size(250, 45);
            this.trackBar1.TabIndex = 414;
            this.trackBar1.TickStyle = System.Windows.Forms.TickStyle.None;
            this.trackBar1.Scroll += new System.EventHandler(this.trackBar1_Scroll);
            // 
            // _3PBPHRecBackForm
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
            this.Controls.Add(this.Rectextlabel);
            this.Controls.Add(this.PUlabel1);
            this.Controls.Add(this.PUlabel);
            this.Controls.Add(this.IUlabel1);
            this.Controls.Add(this.IUlabel);
            this.Controls.Add(this.VUlabel1);
            this.Controls.Add(this.VUlabel);
            this.Controls.Add(this.IZSUlabel1);
            this.Controls.Add(this.IZSUlabel);
            this.Controls.Add(this.INSUlabel1);
            this.Controls.Add(this.INSUlabel);
            this.Controls.Add(this.IZSClabel1);
            this.Controls.Add(this.IZSClabel);
            this.Controls.Add(this.INSClabel1);
            this.Controls.Add(this.INSClabel);
            this.Controls.Add(this.IPSClabel1);
            this.Controls.Add(this.IPSClabel);
            this.Controls.Add(this.VZSUlabel1);
            this.Controls.Add(this.VZSUlabel);
            this.Controls.Add(this.VNSUlabel1);
            this.Controls.Add(this.VNSUlabel);
            this.Controls.Add(this.VZSClabel1);
            this.Controls.Add(this.VZSClabel);
            this.Controls.Add(this.VNSClabel1);
            this.Controls.Add(this.VNSClabel);
            this.Controls.Add(this._9and12clocklabel);
            this.Controls.Add(this._6and9clocklabel);
            this.Controls.Add(this._3and6clocklabel);
            this.Controls.Add(this._12and3clocklabel);
            this.Controls.Add(this._9clocklabel);
            this.Controls.Add(this._3clocklabel);
            this.Controls.Add(this._6clocklabel);
            this.Controls.Add(this._12clocklabel);
            this.Controls.Add(this.VectorpictureBox);
            this.Controls.Add(this.SEQlabel);
            this.Controls.Add(this.VPSClabel1);
            this.Controls.Add(this.VPSClabel);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "_3PBPHRecBackForm";
            this.Text = "err";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this._3PBPHRecBackForm_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.VectorpictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackBar1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

            }



        /// <summary>
        /// Frame timeout timer. It is restarted by header bytes and stopped when a frame completes,
        /// both through MenuForm.PostToUi.
        /// </summary>
        private System.Windows.Forms.Timer ComRcvTimer;
        private System.Windows.Forms.Label PUlabel1;
        private System.Windows.Forms.Label PUlabel;
        private System.Windows.Forms.Label IUlabel1;
        private System.Windows.Forms.Label IUlabel;
        private System.Windows.Forms.Label VUlabel1;
        private System.Windows.Forms.Label VUlabel;
        private System.Windows.Forms.Label IZSUlabel1;
        private System.Windows.Forms.Label IZSUlabel;
        private System.Windows.Forms.Label INSUlabel1;
        private System.Windows.Forms.Label INSUlabel;
        private System.Windows.Forms.Label IZSClabel1;
        private System.Windows.Forms.Label IZSClabel;
        private System.Windows.Forms.Label INSClabel1;
        private System.Windows.Forms.Label INSClabel;
        private System.Windows.Forms.Label IPSClabel1;
        private System.Windows.Forms.Label IPSClabel;
        /// <summary>
        /// The single port used for both directions: commands are written by the button, track bar,
        /// timer and closing handlers, and frames are read by serialPort1_DataReceived.
        /// </summary>
        private System.IO.Ports.SerialPort serialPort1;
        private System.Windows.Forms.Label VZSUlabel1;
        private System.Windows.Forms.Label VZSUlabel;
        /// <summary>
        /// Connection test timer. It is enabled only after the port opens successfully in the
        /// constructor.
        /// </summary>
        private System.Windows.Forms.Timer ConnectTimer;
        private System.Windows.Forms.Label VNSUlabel1;
        private System.Windows.Forms.Label VNSUlabel;
        private System.Windows.Forms.Label VZSClabel1;
        private System.Windows.Forms.Label VZSClabel;
        private System.Windows.Forms.Label VNSClabel1;
        private System.Windows.Forms.Label VNSClabel;
        private System.Windows.Forms.Label _9and12clocklabel;
        private System.Windows.Forms.Label _6and9clocklabel;
        private System.Windows.Forms.Label _3and6clocklabel;
        private System.Windows.Forms.Label _12and3clocklabel;
        private System.Windows.Forms.Label _9clocklabel;
        private System.Windows.Forms.Label _3clocklabel;
        private System.Windows.Forms.Label _6clocklabel;
        private System.Windows.Forms.Label _12clocklabel;
        /// <summary>
        /// Drawing surface for the phasors. It is redrawn from each 79-byte frame using the
        /// rotation stored in clkwise.
        /// </summary>
        private System.Windows.Forms.PictureBox VectorpictureBox;
        private System.Windows.Forms.Label SEQlabel;
        private System.Windows.Forms.Label VPSClabel1;
        private System.Windows.Forms.Label VPSClabel;
        private System.Windows.Forms.Button backwardbutton;
        private System.Windows.Forms.Button forwardbutton;
        private System.Windows.Forms.Label Rectextlabel;
        private System.Windows.Forms.Label I3colorlabel;
        private System.Windows.Forms.Label U3colorlabel;
        private System.Windows.Forms.Label I2colorlabel;
        private System.Windows.Forms.Label U2colorlabel;
        private System.Windows.Forms.Label I1colorlabel;
        private System.Windows.Forms.Label U1colorlabel;
        /// <summary>
        /// Replay position slider. It is moved by 7-byte and 79-byte frames, and user scrolling
        /// sends the new position to the device.
        /// </summary>
        private System.Windows.Forms.TrackBar trackBar1;
        }
    }
