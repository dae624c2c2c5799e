/*
 * Plain holder of an elapsed-seconds count, a day counter and byte-sized clock fields.
 */
namespace nStruct
{
    public class __CLOCK
    {
        public int Proc_Time_sec = 0;
        public ushort day_count = 0;
        public byte Year = 0;
        public byte Mon = 0;
        public byte Day = 0;
        public byte Hour = 0;
        public byte Min = 0;
        public byte Sec = 0;
    }
}
