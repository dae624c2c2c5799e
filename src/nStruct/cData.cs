/*
 * Declares the data model, shared through static fields. It holds live dust readings in MData.data
 * and logged PM2.5 rows in MData.LOG, device settings as separate read and write copies, and
 * calibration coefficients. It also holds firmware-update counters and the raw file bytes in
 * cData. The MData.data slots stay null until MData.Initialize fills them, while LogStore creates
 * all 50000 rows in its constructor.
 */
using System;
using ZedGraph;



namespace nStruct 
{
    public class __dust_data
    {
        /// <summary>
        /// Each of these arrays has four entries.
        /// </summary>
        public float[] PM1 = new float[4];
        public float[] PM2d5 = new float[4];
        public float[] PM10 = new float[4];

        public float[] PM1_AVG = new float[4];
        public float[] PM2d5_AVG = new float[4];
        public float[] PM10_AVG = new float[4];

        public float Temp = 0;
        public float Humi = 0;
        public DateTime dt = new DateTime();


    }

    public class __clock
    {
        public int day = 0;
        public int hour = 0;
        public int min = 0;
        public int sec = 0;
        public ushort proc_min = 0;
    }

    

    public class CalibrationCoefficients
    {
        public float CoefA = 0;
        public float CoefB1 = 0;
        public float CoefB2 = 0;
        public float CoefB3 = 0;
        public float CoefB4 = 0;
    }
    

    public class __conf
    {
        public string VERSION = "";
        public string SN = "";
        public byte DevType = 0;
        public byte LogType = 0;
        public byte HEATER_EN = 0;
        public byte TEMP_HIGH_SET = 0;
        public byte TEMP_LOW_SET = 0;
        public ushort Heater_Control_Time = 0;
    }

    public class __dust
    {
        public ushort PM1 = 0;
        public ushort PM2d5 = 0;
        public ushort PM10 = 0;
    }

    public class __LogData
    {
        public DateTime DT = new DateTime();
        public ushort PM2d5 = 0;
        public int    Temp = 0;
        public int    Humi = 0;
    }

    public class LogStore
    {
        public int ReceiveOk_Count = 0;
        public bool IsFileRead = false;
        public string filename = "";
        public bool IsReceivedFlag = false;
        public bool IsReceivedFlag_temp = false;
        public int R_No = 0;
        public bool IsSorted = false;
        /// <summary>
        /// Fixed capacity of 50000 rows. Only the first dNo rows count: the cFile writers loop up
        /// to dNo, and Log_File_Open sets it after refilling from index 0.
        /// </summary>
        public __LogData[] data = new __LogData[50000];
        public LogStore()
        {
            for (int i = 0; i < 50000; i++)
                data[i] = new __LogData();
        }

        /// <summary>
        /// Unsigned count of valid rows, as opposed to the array length.
        /// </summary>
        public uint dNo = 0;
        public int idx = 0;

        public int MaxDataNo = 0;
        public bool IsDownloadRun = false;



    }

    public class __list
    {
        public DateTime DT = new DateTime();
        public ushort PM2d5 = 0;
    }

    public class __mTime
    {
        public int year = 0;
        public int mon = 0;
        public int day = 0;
        public int hour = 0;
        public int min = 0;
        public int sec = 0;
    }
    public static class MData
    {
        public static DateTime NT_R = new DateTime();
        public static DateTime ST = new DateTime();
        public static DateTime NT = new DateTime();
        public static string filename = "";

        
        
        
        /// <summary>
        /// Fills each of the MaxDataNo slots with a new object; until this runs, every slot in data
        /// is null.
        /// </summary>
        public static void Initialize()
        {
            for (int i = 0; i < MaxDataNo; i++)
            {
                data[i] = new __dust_data();
            }
        }
        
        
        public static LogStore LOG = new LogStore();
       
        /// <summary>
        /// CONF_W and CONF_R are separate objects, so editing one leaves the other unchanged.
        /// </summary>
        public static __conf CONF_W = new __conf();
        public static __conf CONF_R = new __conf();

       
        /// <summary>
        /// Integer PM1, PM2.5 and PM10 values, one object for each averaging span.
        /// </summary>
        public static __dust DUST_6SEC = new __dust(); 
        public static __dust DUST_1MIN = new __dust();
        public static __dust DUST_10MIN = new __dust();
        public static __dust DUST_1HOUR = new __dust();
       

        public static __clock CLOCK = new __clock();

        /// <summary>
        /// 43200 slots. MAX_DATA_NO_1MIN, GraphState.MaxNo and the lengths of xTime and data take
        /// this value at type initialization, so changing it later resizes none of them.
        /// </summary>
        public static int MaxDataNo = 43200;
        public static int MAX_DATA_NO_1MIN = MaxDataNo;
        public static int DATA_SIZE_BYTE = 6;
        public static int data_no = 0;
        public static float[] xTime = new float[MaxDataNo];
        /// <summary>
        /// The array length is fixed here, while Initialize loops to the current MaxDataNo, so the
        /// two must stay equal.
        /// </summary>
        public static __dust_data[] data = new __dust_data[MaxDataNo];
        
        public static __mTime NT_W = new __mTime();


        public static CalibrationCoefficients CalRead = new CalibrationCoefficients();
        public static CalibrationCoefficients CalWrite = new CalibrationCoefficients();


        
        public static DfuState DFU = new DfuState();




        
    }

    /// <summary>
    /// Byte counters for data sent and data confirmed, plus a boot-status flag.
    /// </summary>
    public class DfuState
    {
        public uint SendSize = 0;
        public uint ReceivedSize = 0;
        public bool IsBootStatus = false;
    }
    public static class cData
    {

        public static int size = 0;
        public static string FullName = "";
        public static string Path = "";
        public static string FileName = "";
        /// <summary>
        /// Fixed 1,000,000-byte buffer; cFile.FileOpen copies a file into it from index 0 and
        /// records the byte count in size.
        /// </summary>
        public static byte[] rData = new byte[1000000];
        public static string PortName = "";
        public static bool IsDeviceReady = false;


    }

}
