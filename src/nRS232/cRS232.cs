/*
 * Frames, sends and parses commands over one shared SerialPort. Each packet is 0x02, a command
 * byte, a little-endian 16-bit length, the payload, and a checksum byte equal to 255 minus the
 * sum, mod 256, of every byte after the 0x02. Received bytes sit in the ring buffer BUF, which
 * CMD_GetData reads at Tail up to Head. CMD_MessageFromDevice runs a byte-at-a-time state machine
 * over them, building a frame in CMD_RxBuf and keeping its state between calls, so a frame may
 * arrive over several calls. Set_RS232 opens or closes the port and resets the parser, and the
 * wait helpers pump the message loop until a flag turns true or time runs out.
 */
using System;
using System.Windows.Forms;
using System.IO.Ports;
using nStruct;
using nUtil;

namespace nRS232
{
    public static class cRS232
    {
        public static int dataNo    = 0;

        /// <summary>
        /// These parser states double as byte offsets in CMD_RxBuf: start marker, command, size low
        /// byte, size high byte and first payload byte. CMD_CS is only a state, because the
        /// checksum is stored right after the payload.
        /// </summary>
        private const int CMD_STX = 0x00;
        private const int CMD_CMD = 0x01;
        private const int CMD_SIZE1 = 0x02;
        private const int CMD_SIZE2 = 0x03;
        private const int CMD_DATA = 0x04;
        private const int CMD_CS = 0x05;
        public static bool Wait_Flag = false;
        public static bool Wait_DFU_Flag = false;
        public static bool Wait_DFU_key = false;
        public static int Complite_OK = 0;
        public static int ComFlag = 0;
        /// <summary>
        /// Ring and buffer size. Tail wraps modulo this value, and each buffer below has this many
        /// entries, so indexes run from 0 to 4094.
        /// </summary>
        public static int MaxBuffer = 4095;

        /// <summary>
        /// Holds the frame being assembled; the payload starts at offset 4 and the checksum byte
        /// follows it.
        /// </summary>
        public static byte[] CMD_RxBuf = new byte[MaxBuffer];
        public static byte[] BUF = new byte[MaxBuffer];

        /// <summary>
        /// When Head equals Tail the ring is empty and CMD_GetData returns false.
        /// </summary>
        public static int Head = 0;
        public static int Tail = 0;

        public static bool RecFlag = false;
        public static bool CmdReceiveFlag = false;
        public static int SendCNT = 0;
        public static int RecCNT = 0;

        /// <summary>
        /// Persists between calls to CMD_MessageFromDevice, so a partly received frame resumes on
        /// the next call.
        /// </summary>
        public static int CMD_RX_STATE = 0;
        public static int CMD_Checksum = 0;
        public static int CMD_RxDataCount = 0;
        public static int CMD_DataSize = 0;

        public static int size = 0;
        public static int cmd = 0;
        public static byte[] data = new byte[MaxBuffer];

        public static int ErrorCount = 0;

        /// <summary>
        /// The single port used by every send and wait here; Set_RS232 sets its name and timeouts
        /// before opening it.
        /// </summary>
        public static SerialPort msc = new SerialPort("COM1", 19200, Parity.None, 8, StopBits.One);

        public static bool Status = false;
        

        public static class SendData
        {
            public static int size = 0;
            /// <summary>
            /// RS232Command copies each sent frame here; it holds the largest frame, 4096 bytes.
            /// </summary>
            public static byte[] data = new byte[4096];
            public static string str = "";
            
            public static string cmd_Name = "";
            /// <summary>
            /// Takes the name from the command byte at offset 1 and lists the first size bytes in
            /// hex. For example, the 5-byte frame 02 10 00 00 EF becomes [Value Query] Send : 0x02,
            /// 0x10, 0x00, 0x00, 0xEF.
            /// </summary>
            public static void Make_String()
            {
                cmd_Name = cRS232.Find_Command_Name(data[CMD_CMD]);
                str = string.Format("[{0}] Send : ", cmd_Name);
                for(int i=0; i< size; i++)
                {
                    str += string.Format("0x{0:X2}", data[i]);
                    if (i < size-1) str += ", ";
                }
            }
        }

        /// <summary>
        /// Make_String renders the first size bytes of data in hex without a command name, so size
        /// must not exceed 2048.
        /// </summary>
        public static class RecData
        {
            public static int size = 0;
            public static byte[] data = new byte[2048];
            public static string str = "";
            public static void Make_String()
            {
                str = "    Receive : ";
                for (int i = 0; i < size; i++)
                {
                    str += string.Format("0x{0:X2}", data[i]);
                    if (i < size - 1) str += ", ";
                }
            }
        }
        /// <summary>
        /// Maps a command byte to a log label. Codes with no case, such as cmd_VALUE_RETURN or the
        /// firmware-update codes, give an empty string.
        /// </summary>
        public static string Find_Command_Name(byte data)
        {
            string Data_text = "";

            switch (data)
            {
                case CMD.cmd_Received_OK: 				Data_text = "Receive Ok"; 		break;
                case CMD.cmd_VALUE_QUERY:				Data_text = "Value Query"; 		break;
                case CMD.cmd_BASIC_INFOR_QUERY:			Data_text = "Basic Infor Query"; break;

                case CMD.cmd_HEATER_INFOR_QUERY:		Data_text = "Heater Infor Query"; break;
                case CMD.cmd_HEATER_SETUP:				Data_text = "Heater Setup"; 	break;

                case CMD.cmd_RTC_QUERY:					Data_text = "RTC Query"; 		break;
                case CMD.cmd_RTC_RETURN:				Data_text = "RTC Return"; 		break;
                case CMD.cmd_RTC_SETUP:					Data_text = "RTC Setup"; 		break;

                case CMD.cmd_LOG_INFOR_QUERY:			Data_text = "Log Infor Query"; 	break;
                case CMD.cmd_LOG_INFOR_RETURN:			Data_text = "Log Infor Return"; break;
                case CMD.cmd_LOG_SEND_QUERY:			Data_text = "Log Send Query"; 	break;
                case CMD.cmd_LOG_SEND_RETURN:			Data_text = "Log Send Return"; 	break;
                case CMD.cmd_LOG_CLEAR:					Data_text = "Log Clear"; 		break;
                case CMD.cmd_LogType_SETUP:				Data_text = "Log Type Setup"; 	break;
                case CMD.cmd_LOG_SEND_ERROR:			Data_text = "Log Download Error"; break;

                default:	
                    Data_text = "";
                    break;
            }

            return Data_text;
        }
        /// <summary>
        /// Serial 데이타 수신을 위한 Buffer 초기화 
        /// </summary>
        public static void RS232_INIT()
        {
            // Putting Head and Tail both at 0 discards any unread bytes, and state 0 makes the
            // parser wait for a new 0x02.
            CMD_RX_STATE = 0;
            Head = 0;
            Tail = 0;
        }
        /// <summary>
        /// Serial 데이터 수신
        /// </summary>
        public static bool CMD_GetData(out byte CH)
        {
            bool GetStatus;

            // Empty ring: returns false and outputs 0.
            if (Tail == Head)
            {
                GetStatus = false;
                CH = 0x00;
            }
            else
            {
                // Takes the oldest byte and wraps Tail, so with Tail at 4094 it reads BUF[4094]
                // and Tail becomes 0.
                CH = BUF[Tail++];
                Tail %= MaxBuffer;
                GetStatus = true;
            }

            return (GetStatus);
        }
        /// <summary>
        /// Serial 데이터를 받아서 Packet을 만듦
        /// </summary>
        public static bool CMD_MessageFromDevice()
        {
            // Returns true as soon as one whole frame with a valid checksum is in CMD_RxBuf,
            // leaving later bytes in the ring for the next call. Returns false when the ring runs
            // dry mid-frame, keeping the partial state. A size or checksum error also returns
            // false, after RS232_INIT clears the ring.
            bool CMD_CompliteStatus;
            byte CH = 0x00;

            CMD_CompliteStatus = false;

            while (true)
            {
                if (!CMD_GetData(out CH)) break;

                switch (CMD_RX_STATE)
                {
                    case CMD_STX:

                        // Bytes before a 0x02 are stored at offset 0 and otherwise ignored; the
                        // checksum restarts with each one until the marker arrives.
                        if (CH == 0x02) CMD_RX_STATE = CMD_CMD;
                        CMD_RxBuf[CMD_STX] = CH;
                        CMD_Checksum = 0;
                        break;
                    case CMD_CMD:
                        CMD_RX_STATE++;
                        CMD_RxBuf[CMD_CMD] = CH;
                        CMD_Checksum = CMD_Checksum + CH;
                        CMD_Checksum %= 256;
                        break;
                    case CMD_SIZE1:
                        CMD_RX_STATE++;
                        CMD_RxBuf[CMD_SIZE1] = CH;
                        CMD_DataSize = CH;
                        CMD_Checksum = CMD_Checksum + CH;
                        CMD_Checksum %= 256;
                        break;
                    case CMD_SIZE2:
                        CMD_RX_STATE++;
                        CMD_RxBuf[CMD_SIZE2] = CH;
                        // The length is little-endian: low byte 0x10 and high byte 0x01 give 16 +
                        // 256 = 272.
                        CMD_DataSize = CMD_DataSize + CH * 256;
                        CMD_RxDataCount = 0;
                        CMD_Checksum = CMD_Checksum + CH;
                        CMD_Checksum %= 256;
                        // The payload plus the checksum must fit below index 4095, so 4 + size
                        // must be under 4095 and the largest size accepted is 4090.
                        if (CMD_DATA + CMD_DataSize >= CMD_RxBuf.Length)
                        {
                            ErrorCount++;
                            RS232_INIT();
                            return false;
                        }
                        // A zero-length frame goes straight to the checksum byte.
                        if (CMD_DataSize == 0) CMD_RX_STATE = CMD_CS;
                        break;
                    case CMD_DATA:
                        CMD_RxBuf[CMD_DATA + CMD_RxDataCount] = CH;
                        CMD_RxDataCount++;
                        CMD_Checksum = CMD_Checksum + CH;
                        CMD_Checksum %= 256;
                        if (CMD_RxDataCount >= CMD_DataSize) CMD_RX_STATE = CMD_CS;
                        break;
                    case CMD_CS:
                        // Returns to waiting for 0x02 whether or not the checksum matches.
                        CMD_RX_STATE = CMD_STX;
                        // Valid when the checksum byte equals 255 minus the mod-256 sum of the
                        // command, size and payload bytes. For example, command 0x10 with no
                        // payload sums to 16, so 0xEF is expected.
                        if (CH == (255 - CMD_Checksum))
                        {
                            CMD_RxBuf[CMD_DATA + CMD_DataSize] = CH;
                            return true;
                        }
                        else
                        {
                            // A mismatch discards the rest of the ring as well, not just this
                            // frame.
                            ErrorCount++;
                            RS232_INIT();
                            return false;
                        }
                }
            }
            return CMD_CompliteStatus;
        }



        /// <summary>
        /// Builds a frame in a 4096-byte array. With 4 header bytes and 1 checksum byte, the
        /// payload fits only up to 4091 bytes, and inBuf needs at least size bytes.
        /// </summary>
        public static void RS232Command(byte inCMD, int size, byte[] inBuf)
        {
            // Returns without sending while the port is closed.
            if (!msc.IsOpen) return;

            byte[] Cmd = new byte[4096];
            int Sum = 0;
            int i = 0;

            Cmd[i++] = 0x02;
            Cmd[i++] = inCMD;
            Cmd[i++] = Convert.ToByte(size % 256);
            Cmd[i++] = Convert.ToByte(size / 256);
            for (int j = 0; j < size; j++) Cmd[i++] = inBuf[j];

            // The sum starts at index 1, so the 0x02 marker is left out, as CMD_MessageFromDevice
            // also does.
            for (int j = 1; j < i; j++)
            {
                Sum += Cmd[j];
                Sum %= 256;
            }

            // The checksum is 255 minus the sum, so a sum of 0x3C gives 0xC3.
            Cmd[i++] = (byte)(255 - Sum);
            // msc.Write throws TimeoutException if the frame is not written within WriteTimeout,
            // 500 ms after Set_RS232.
            msc.Write(Cmd, 0, i);
            
            // Records the exact bytes written, checksum included, for the send log.
            cRS232.SendData.size = i;
            for (int j = 0; j < i; j++) cRS232.SendData.data[j] = Cmd[j];
            cRS232.SendData.Make_String();
        }
        /// <summary>
        /// Zero-payload form that always sends 5 bytes: 0x02, the command, 0, 0 and the checksum.
        /// Unlike the sized overload, it leaves SendData unchanged.
        /// </summary>
        public static void RS232Command(byte inCMD)
        {
            if (!msc.IsOpen) return;

            byte[] Cmd = new byte[8];
            int Sum = 0;
            int i = 0;

            Cmd[i++] = 0x02;
            Cmd[i++] = inCMD;
            Cmd[i++] = 0;
            Cmd[i++] = 0;

            for (int j = 1; j < i; j++)
            {
                Sum += Cmd[j];
                Sum %= 256;
            }

            Cmd[i++] = (byte)(255 - Sum);
            msc.Write(Cmd, 0, i);
        }
        /// <summary>
        /// Resets the parser and the ring before either opening or closing. Returns true only when
        /// inKey is true and the port ends up open. Closing, or calling with inKey false while the
        /// port is closed, returns false, and Status always mirrors the returned value.
        /// </summary>
        public static bool Set_RS232(bool inKey, string inPortName)
        {
            CMD_RX_STATE = 0;

            Head = 0;
            Tail = 0;

            if (inKey)
            {
                msc.PortName = inPortName;
                msc.BaudRate = 19200;
                msc.Parity = Parity.None;
                msc.DataBits = 8;
                // Timeouts are in milliseconds.
                msc.ReadTimeout = 500;
                msc.WriteTimeout = 500;
            }

            if (inKey)
            {
                try
                {
                    msc.Open();
                    if (msc.IsOpen)
                    {
                        Status = true;
                        return (Status);
                    }
                }
                catch
                {
                    Status = false;
                    return (Status);
                }
            }
            else
            {
                try
                {
                    if (msc.IsOpen)
                    {
                        msc.Close();
                        Status = false;
                        return (Status);
                    }
                }
                catch
                {
                    Status = false;
                    return (Status);
                }
            }
            Status = false;
            return (Status);

        }
        /// <summary>
        /// Clears CmdReceiveFlag, then pumps the message loop until the flag becomes true,
        /// returning true, or until more than wTime_msec milliseconds pass, returning false.
        /// Handlers run by DoEvents can execute during the wait, and the flag has to be set by one
        /// of them.
        /// </summary>
        public static bool RS232Command_Wait(int wTime_msec)
        {
            CmdReceiveFlag = false;
            DateTime now_time = DateTime.Now;
            DateTime end_time;

            while (true)
            {
                Application.DoEvents();

                end_time = DateTime.Now;
                if ((end_time - now_time).TotalMilliseconds > wTime_msec) return false;
                if (CmdReceiveFlag == true) return true;
            }
        }

        /// <summary>
        /// Same polling pattern as RS232Command_Wait, but it clears and watches Wait_DFU_Flag
        /// against WaitTime_ms.
        /// </summary>
        public static bool RS232_Receive_Wait_DFU(int WaitTime_ms)
        {
            Wait_DFU_Flag = false;
            DateTime now_time = DateTime.Now;
            DateTime end_time;

            while (true)
            {
                Application.DoEvents();

                end_time = DateTime.Now;
                
                if ((end_time - now_time).TotalMilliseconds > WaitTime_ms) return false;

                if (Wait_DFU_Flag == true) return true;
            }
        }

        /// <summary>
        /// Sends a 5-byte zero-payload frame and then blocks in RS232_Receive_Wait_DFU. It returns
        /// false if the port is closed or the flag is not set in time.
        /// </summary>
        public static bool RS232Command_DFU(byte inCMD, int WaitTime_ms)
        {
            if (!msc.IsOpen) return false;

            byte[] Cmd = new byte[8];
            int Sum = 0;
            int i = 0;

            Cmd[i++] = 0x02;
            Cmd[i++] = inCMD;
            Cmd[i++] = 0;
            Cmd[i++] = 0;
            for (int j = 1; j < i; j++)
            {
                Sum += Cmd[j];
                Sum %= 256;
            }

            Cmd[i++] = (byte)(255 - Sum);
            msc.Write(Cmd, 0, i);

            return RS232_Receive_Wait_DFU(WaitTime_ms);

            
        }
        
        
        /// <summary>
        /// Payload form of the method above. The same 4091-byte payload room as in RS232Command
        /// applies, and SendData is not updated.
        /// </summary>
        public static bool RS232Command_DFU(byte inCMD, int size, byte[] inBuf, int WaitTime_ms)
        {
            if (!msc.IsOpen) return false;

            byte[] Cmd = new byte[4096];
            int Sum = 0;
            int i = 0;

            Cmd[i++] = 0x02;
            Cmd[i++] = inCMD;
            Cmd[i++] = Convert.ToByte(size % 256);
            Cmd[i++] = Convert.ToByte(size / 256);
            for (int j = 0; j < size; j++) Cmd[i++] = inBuf[j];

            for (int j = 1; j < i; j++)
            {
                Sum += Cmd[j];
                Sum %= 256;
            }

            Cmd[i++] = (byte)(255 - Sum);
            msc.Write(Cmd, 0, i);

            return RS232_Receive_Wait_DFU(WaitTime_ms);

        }
















    }
        /// <summary>
        /// Command byte values for both directions. A query and its reply mostly differ by one, for
        /// example 0x40 and 0x41.
        /// </summary>
        public static class CMD
	    {
		    // --------------------------------------------- 
		    // Receive Received OK CMD
		    // Function : Received OK
		    // ---------------------------------------------
		    public const byte cmd_Received_OK                           = 0x01; 

        
		    // --------------------------------------------- 
		    // CMD 
		    // Function : Value Query
		    // ---------------------------------------------
		    public const byte cmd_VALUE_QUERY						= 0x10; 	// 16
		    public const byte cmd_VALUE_RETURN						= 0x11; 	// 17 


		    // --------------------------------------------- 
		    // CMD 
		    // Function : Basic infor query
		    // ---------------------------------------------
		    public const byte cmd_BASIC_INFOR_QUERY                 = 0x12; 	// 18
		    public const byte cmd_BASIC_INFOR_RETURN                = 0x13; 	// 19

		    // --------------------------------------------- 
		    // CMD 
		    // Function : heater infor query
		    // ---------------------------------------------
		    public const byte cmd_HEATER_INFOR_QUERY                = 0x20; 	// 32
		    public const byte cmd_HEATER_INFOR_RETURN               = 0x21; 	// 33

		    public const byte cmd_HEATER_SETUP                      = 0x22; 	// 34


		    // --------------------------------------------- 
		    // CMD 
		    // Function : RTC query
		    // ---------------------------------------------
		    public const byte cmd_RTC_QUERY							= 0x30; 	//  48
		    public const byte cmd_RTC_RETURN                        = 0x31;		//	49

		


		    // --------------------------------------------- 
		    // CMD 
		    // Function : RTC setup
		    // ---------------------------------------------
		    public const byte cmd_RTC_SETUP							= 0x32; 	//  50


		    // --------------------------------------------- 
		    // CMD : 
		    // Function : Log
		    // ---------------------------------------------
		    public const byte cmd_LOG_INFOR_QUERY					= 0x40; 	// 64
		    public const byte cmd_LOG_INFOR_RETURN                  = 0x41; 	// 65
		    public const byte cmd_LOG_SEND_QUERY					= 0x42; 	// 66
		    public const byte cmd_LOG_SEND_RETURN                   = 0x43; 	// 67
		    public const byte cmd_LOG_CLEAR							= 0x44; 	// 68


		    public const byte cmd_LogType_SETUP                     = 0x45; 	// 69

		    public const byte cmd_LOG_SEND_ERROR					= 0x46;		// 70

		    // --------------------------------------------- 
		    // CMD 
		    // Function : 485 aaddress
		    // ---------------------------------------------
		    public const byte cmd_485_AADDRESS_SETUP                = 0x50; 	// 80
		    public const byte cmd_485_AADDRESS_QUERY                = 0x51; 	// 81


		    // --------------------------------------------- 
		    // CMD 
		    // Function : SERIAL NUMBER SETUP
		    // ---------------------------------------------  			
		    public const byte cmd_SN_SETUP                          = 0xA0; 	// 160   
		    public const byte cmd_MODEL_TYPE_SETUP					= 0xA1; 	// 161  
		    /// <summary>
		    /// These two query codes sit at 0x53 and 0x54, apart from the 0xA0 and 0xA1 setup codes
		    /// next to them.
		    /// </summary>
		    public const byte cmd_SN_QUERY                          = 0x53; 	// 83   
		    public const byte cmd_VERSION_QUERY                     = 0x54; 	// 84  

		    // --------------------------------------------- 
		    // CMD 
            // Function : Firmware Upgrade
		    // ---------------------------------------------  
		
		    public const byte cmd_DFU_SETUP                         = 0xD0; 	// 208 


		    // --------------------------------------------- 
		    // CMD 
            // Function : Device firmware Upgrade
		    // ---------------------------------------------   	
            public const byte CMD_BL_DataSize_Set                   = 0xF0; 	// 240 
	        public const byte CMD_BL_DataSend                       = 0xF1;     // 241
	        public const byte CMD_BL_DataSend_Done					= 0xF2;     // 242
	        public const byte CMD_BL_DataSize_Query                 = 0xF3;  	// 243
		    /// <summary>
		    /// Separate from cmd_Received_OK at 0x01; this acknowledgement code lies in the
		    /// firmware-update range.
		    /// </summary>
		    public const byte CMD_RECEIVE_OK					    = 0xF4; 	// 244
		
		    public const byte CMD_BL_Ready                          = 0xF5; 	// 245
			// For Bootloader
		    public const byte CMD_BOOTLOADER_SET                    = 0xFB; 	// 251
		    public const byte CMD_BOOT_STATUS_QUERY                 = 0xFC; 	// 252


		    public const byte CMD_SYSTEM_RESET					    = 0xFD; 	// 253



	    }


}
