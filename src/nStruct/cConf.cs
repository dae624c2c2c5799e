/*
 * Process-wide settings: the serial port name, COM1 by default, plus user and connection flags.
 */
namespace nStruct 
{
    public static class cConf
    {
        public static bool  IsSuperUser = false;
        public static string COM_PORT_NAME = "COM1";
        public static bool IsConnectOK = false;
        public static int BLE_COMM_STATUS = 0;
    }
   
}
