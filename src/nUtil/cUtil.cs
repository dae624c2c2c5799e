/*
 * Static helpers that convert between text, numbers, bit patterns and date-times for the rest of
 * the program. Most parsers split a line on a separator with char_split or one of the
 * mSplit/get_vals variants, pick one field by index and hand it to a Convert call. The hex
 * routines all rely on Char2Byte for single digits. Several writer and reader pairs share a
 * layout: DateTime_to_String writes the form that String_Convert_to_mDateTime reads, and
 * DateTime_RTC_to_UInt32 and DateTime_UInt32_to_DateTime convert between dates and seconds counted
 * from the start of 1970. The class holds no state, so its methods can be called in any order.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using ZedGraph;



namespace nUtil
{
    using nStruct;

    class cUtil
    {
        /// <summary>
        /// The int cast truncates toward zero, so two decimals are kept without rounding: 1.239
        /// becomes 123 and then 1.23, and -1.239 becomes -1.23. Values above about 21 million
        /// overflow the multiply by 100.
        /// </summary>
        public static float Round_Down(int PN, float pCi)
        {
            Int32 cpCi = (int)(pCi * 100);

            return cpCi / 100f;
        }

        public static DateTime DateTime_Convert_from_IntegerString(string inStr)
        {
            // Reads tab-separated fields 1 through 6 as year, month, day, hour, minute and second;
            // field 0 is not read. Non-numeric text makes Convert throw, and out-of-range parts
            // make the DateTime constructor throw.
            int iYear =cUtil.String_Convert_to_mInteger(1, '\t', inStr);
            int iMonth = cUtil.String_Convert_to_mInteger(2, '\t', inStr);
            int iDay = cUtil.String_Convert_to_mInteger(3, '\t', inStr);
            int iHour = cUtil.String_Convert_to_mInteger(4, '\t', inStr);
            int iMinute = cUtil.String_Convert_to_mInteger(5, '\t', inStr);
            int iSecond = cUtil.String_Convert_to_mInteger(6, '\t', inStr);

            DateTime ConvertDate = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);
            return ConvertDate;
        }
        public static DateTime DateTime_Convert_from_CLOCK(nStruct.__CLOCK inCLOCK)
        {
            // The clock stores a two-digit year, so 2000 is added; a Year of 24 becomes 2024.
            int iYear = inCLOCK.Year+2000;
            int iMonth = inCLOCK.Mon;
            int iDay = inCLOCK.Day;
            int iHour = inCLOCK.Hour;
            int iMinute = inCLOCK.Min;
            int iSecond = inCLOCK.Sec;

            DateTime ConvertDate = new DateTime(iYear, iMonth, iDay, iHour, iMinute, iSecond);
            return ConvertDate;
        }

        public static string Display_Process_Time_from_Second(Int32 inSec)
        {
            Int32 hh, mm, ss;
            string rStr = "";

            // Example: 90061 seconds gives hh 25, mm 1501 % 60 = 1, ss 1 and day 1. hh is then
            // reduced to 1, so the text is "1d 01:01:01". Under one day no day prefix is written.
            hh = inSec / 60 / 60;
            mm = (inSec / 60) % 60;
            ss = inSec % 60;
            int day = hh / 24;
            if (hh >= 24) hh = hh % 24;
            if (day == 0)
                rStr = String.Format("{0:D2}:{1:D2}:{2:D2}", hh, mm, ss);
            else
                rStr = String.Format("{0}d {1:D2}:{2:D2}:{3:D2}",day, hh, mm, ss);

            return rStr;
        }

        public static string Display_Process_Time_from_Second(nStruct.__CLOCK inCLOCK)
        {
            int dd, hh, mm, ss;
            string rStr = "";

            // Uses the clock's day_count for the day prefix, not its calendar Day, so the value is
            // read as an elapsed time.
            dd = inCLOCK.day_count;
            hh = inCLOCK.Hour;
            mm = inCLOCK.Min;
            ss = inCLOCK.Sec;
            if (dd == 0)
                rStr = String.Format("{0:D2}:{1:D2}:{2:D2}", hh, mm, ss);
            else
                rStr = String.Format("{0}d {1:D2}:{2:D2}:{3:D2}", dd,hh, mm, ss);

            return rStr;
        }

        public static string DateTime_String_Convert_Type_A(DateTime inDT)
        {
            string rStr = "";
            // Tab-separated fields with the year at index 0. DateTime_Convert_from_IntegerString
            // reads fields starting at index 1.
            rStr = String.Format("{0:D4}\t{1:D2}\t{2:D2}\t{3:D2}\t{4:D2}\t{5:D2}",inDT.Year, inDT.Month, inDT.Day, inDT.Hour, inDT.Minute, inDT.Second);
            return rStr;
        }
        public static string BLE_Display_Data_Result(int DeviceType, int ACDC,int OpGain, float inVal)
        {
            string rStr = "";
            string rStrUnit = "";

            // Gives a value text and a unit text. For voltage, OpGain selects 3, 2 or 1 decimals.
            // Example: DeviceType 0, OpGain 1, ACDC 0 and 3.5 give "3.50 DCV". Any ACDC other than
            // 0 selects the AC unit. A DeviceType outside 0 to 2 leaves both parts empty and
            // returns a single space. An OpGain outside 0 to 2 leaves the number empty.
            switch(DeviceType)
            {
                case 0://voltage
                    switch(OpGain)
                    {
                        case 0: rStr = String.Format("{0:0.000}", inVal);  break;
                        case 1: rStr = String.Format("{0:0.00}", inVal);  break;
                        case 2: rStr = String.Format("{0:0.0}", inVal);  break;
                    }
                    if (ACDC == 0)
                        rStrUnit = "DCV";
                    else
                        rStrUnit = "ACV";
                    break;
                case 1://current (mA)
                    rStr = String.Format("{0:0.0}", inVal); 
                    if (ACDC == 0)
                        rStrUnit = "mA(DC)";
                    else
                        rStrUnit = "mA(AC)";
                    break;
                case 2://current (A)
                    rStr = String.Format("{0:0.00}", inVal); 
                    if (ACDC == 0)
                        rStrUnit = "A(DC)";
                    else
                        rStrUnit = "A(AC)";
                    break;
            }
            rStr = rStr + ' ' + rStrUnit;
            return rStr;
        }

        public static string DateTime_to_FileName_temp(DateTime dt)
        {
            string rFileName = "";
            // Minute precision only, so two temp files started in the same minute get the same
            // name. The .dat name from DateTime_to_FileName_Final uses the same stamp.
            rFileName = String.Format("FRD1600_{0:D4}{1:D2}{2:D2}_{3:D2}{4:D2}.tmp", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute);
            return rFileName;
        }
        public static string DateTime_to_FileName_Type_C(DateTime dt)
        {
            string rFileName = "";
            rFileName = String.Format("{0:D4}{1:D2}{2:D2}_{3:D2}{4:D2}{5:D2}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            return rFileName;
        }
        public static string DateTime_to_FileName_Type_D(DateTime dt)
        {
            string rFileName = "";
            rFileName = String.Format("{0:D4}.{1:D2}.{2:D2} {3:D2}:{4:D2}:{5:D2}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            return rFileName;
        }
        public static string DateTime_to_FileName_Final(DateTime dt)
        {
            string rFileName = "";
            rFileName = String.Format("FRD1600_{0:D4}{1:D2}{2:D2}_{3:D2}{4:D2}.dat", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute);
            return rFileName;
        }

        public static string DateTime_to_String()
        {
            DateTime dt = DateTime.Now;
            string rFileName = String.Format("{0:D4}{1:D2}{2:D2}_{3:D2}{4:D2}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute);
            return rFileName;
        }
        public static string DateTime_to_String_for_FileList(DateTime dt)
        {
            string rFileName = "";
            rFileName = String.Format("{0:D4}.{1:D2}.{2:D2}    {3:D2}:{4:D2}:{5:D2}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            return rFileName;
        }
        public static string DateTime_to_String_for_FileNameLabel(DateTime dt)
        {
            string rFileName = "";
            rFileName = String.Format("{0:D4}.{1:D2}.{2:D2} {3:D2}:{4:D2}:{5:D2}", dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);
            return rFileName;
        }

        public static float Time_Convert_to_Float(DateTime sDateTime, DateTime nDateTime)
        {
            // Whole elapsed span in seconds, including days, months and years. It is negative when
            // nDateTime is earlier than sDateTime.
            TimeSpan PastTime = nDateTime - sDateTime;
            float rFloat = (float)PastTime.TotalSeconds;
            return rFloat;
        }

        public static string Result_Valut_to_String(int inVal)
        {
            string rStr = "";
            // An inVal that matches none of the three result codes returns an empty string.
            switch (inVal)
            {
                case (int)cDefine.__Result_Define.STOP: rStr = "STOP"; break;
                case (int)cDefine.__Result_Define.OK: rStr = "O.K"; break;
                case (int)cDefine.__Result_Define.NG: rStr = "N.G"; break;
            }
            return rStr;
        }
        public static float Calc_Current_Fitting(float inVal)
        {
            float rVal;

            float k = 0.9591f;
            float b = 21.556f;

            // Linear correction y = 0.9591x + 21.556; for example, 100 becomes 117.466. Any result
            // at or below the offset, which means an input of 0 or less, is forced to 0, so no
            // reading comes out negative or equal to the bare offset.
            rVal = k * inVal + b;
            if (rVal <= b)			rVal = 0;

            return rVal;
        }

        public static float Calc_Current_Limit_Fitting(float inVal)
        {
            float rVal;

            float k = 1.00181f;
            float b = 0.33753f;

            // Same clamp as Calc_Current_Fitting with a gain of 1.00181 and an offset of 0.33753;
            // 100 becomes 100.518.
            rVal = k * inVal + b;
            if (rVal <= b) rVal = 0;

            return rVal;
        }


        public static string File_Seperate_From_FullName(int key, string inStr)
        {
            string rStr = "";
            string fName = "";

            // Splits on backslashes. key 0 returns the directory with a trailing backslash, and
            // any other key returns the last part. "C:\a\b.txt" gives "C:\a\" or "b.txt". A name
            // without backslashes gives "" as the directory.
            string[] strs = mSplit_Directory(inStr);
            if (strs.Length > 0)
            {
                fName = strs[strs.Length - 1];

                for (int i = 0; i < strs.Length - 1; i++)
                    rStr = rStr + strs[i] + "\\";

                if (key == 0) return rStr;
                return fName;
            }
            return "";
        }

        public static string CharArray_to_String(int size, char[] inChar)
        {
            string rStr = "";

            // Copies only the first size characters, so a buffer with unused tail space can be
            // passed. A size larger than the array makes the index throw.
            for (int i = 0; i < size; i++)
            {
                rStr += inChar[i];
            }
            return rStr;
        }
        
        public static byte[] ROM_SAVE_Date_Convert_to_Byte_Array(string inDate)
        {
            byte[] rByte= new byte[3];

            // Expects "year.month.day". Example "2023.12.05": the year is reduced to 23 (0x17).
            // Its low nibble 7 moves to the top of byte 1 with month 12 (0xC) below it, giving
            // 0x7C. Byte 0 keeps the year's high bits, 0x1, and byte 2 is the day, 5. The packing
            // therefore assumes a month that fits in four bits and a two-digit year below 128.
            string[] strs1 = char_split('.', inDate);
           
            int res = Convert.ToInt32(strs1[0]);
            rByte[0] = Convert.ToByte(res % 100);

            rByte[1] = Convert.ToByte(strs1[1]);
            rByte[2] = Convert.ToByte(strs1[2]);

            byte year_H = Convert.ToByte(rByte[0] & 0xF);
            byte year_H2 = Convert.ToByte(year_H << 4);
            byte year_L = Convert.ToByte(rByte[1] & 0xF);

            rByte[1] = Convert.ToByte(year_H2 + year_L);
            rByte[0] = Convert.ToByte(rByte[0] >> 4);

            return rByte;
        }

      
        public static string ProcessTime_Convert_to_String(float inVal)
        {
            string rStr = "";
            // The whole seconds and the fraction are split apart. Example 3725.5 gives hh 1, mm 2,
            // ss 5 and s1 50, so the text is "01:02:05.50". The fraction is truncated to
            // hundredths, and hours wrap at 24, so a day or more is lost.
            int inSec = (int)System.Math.Floor(inVal);
            float inSecF = inVal - inSec;

            int ss = inSec % 60;
            int mm = (inSec / 60) % 60;
            int hh = (inSec / 60 / 60) % 24;
            int s1 = (int)(inSecF * 100);
            rStr = String.Format("{0:D2}:{1:D2}:{2:D2}.{3:D2}",hh, mm, ss, s1);

            return rStr;
        }
        public static string ProcessTime_Convert_to_String2(float inVal)
        {
            string rStr = "";
            // Same as ProcessTime_Convert_to_String without hundredths; the fraction is dropped
            // and hours wrap at 24.
            int inSec = (int)System.Math.Floor(inVal);

            int ss = inSec % 60;
            int mm = (inSec / 60) % 60;
            int hh = (inSec / 60 / 60) % 24;
            rStr = String.Format("{0:D2}:{1:D2}:{2:D2}", hh, mm, ss);

            return rStr;
        }
        public static string Find_Directory_from_FileName(string infile)
        {
            string rStr="";
            char[] table1 = { '\\' };
            string[] strAry = infile.Split(table1);
            // Keeps every part but the last, each followed by a backslash, so the result ends in a
            // backslash. A name with no backslash returns "".
            for (int i = 0; i < strAry.Length - 1; i++)
            {
                rStr = rStr + strAry[i] + '\\';
            }
            return rStr ;
        }

        public static float PastTime_Convert_to_Float(DateTime STime, DateTime NTime)
        {
            float rVal;
            // Only day of month, hour, minute, second and millisecond enter the sum; month and
            // year do not, so both times are expected within the same month. Float precision near
            // 2.6 million seconds is about a quarter second, so milliseconds are only partly kept.
            float STtoMS = (STime.Day * 24 * 60 * 60) + (STime.Hour * 60 * 60) + (STime.Minute * 60) + STime.Second + (STime.Millisecond / 1000f);
            float NTtoMS = (NTime.Day * 24 * 60 * 60) + (NTime.Hour * 60 * 60) + (NTime.Minute * 60) + NTime.Second + (NTime.Millisecond / 1000f);
            rVal = NTtoMS - STtoMS;
            return rVal;
        }
        public static double DateTime_Convert_to_Float(DateTime inDT)
        {
            double rVal;

            // Counts every month as 30 days and every year as 360 days. The number serves for
            // comparing and differencing stamps, not as a real second count.
            rVal = inDT.Year * (360.0 * 24 * 3600);
            rVal += inDT.Month * (30 * 24 * 3600);
            rVal += inDT.Day * (24 * 3600);
            rVal += inDT.Hour * 3600;
            rVal += inDT.Minute * 60;
            rVal += inDT.Second;
            return rVal;
        }
        public static float Time_Convert_String_to_Float(string inStr)
        {
            float rVal;
            // "hh:mm:ss" with at least three colon-separated fields. "01:02:03" gives 3723
            // seconds, and decimal seconds such as "00:00:01.5" are accepted by ToSingle.
            string[] strs = char_split(':', inStr);
            float hh = Convert.ToSingle(strs[0]);
            float mm = Convert.ToSingle(strs[1]);
            float ss = Convert.ToSingle(strs[2]);

            rVal = hh * 60 * 60 + mm * 60 + ss;

            return rVal;
        }
        public static double Time_Convert_String_to_Double(string inStr)
        {
            float rVal;
            // Same parse as Time_Convert_String_to_Float; the sum is held in a float and widened
            // to double on return.
            string[] strs = char_split(':', inStr);
            float hh = Convert.ToSingle(strs[0]);
            float mm = Convert.ToSingle(strs[1]);
            float ss = Convert.ToSingle(strs[2]);


            rVal = hh * 60 * 60 + mm * 60 + ss;

            return rVal;
        }

        public static int String_Convert_to_ElementNo(char c,string inStr)
        {
            // Counts fields, empty ones included; "a,,b" split on ',' gives 3.
            string[] strs = char_split(c, inStr);
            return strs.Length;
        }

        public static byte String_Convert_to_mHex(int index, char c, string inStr)
        {
            string[] strs = char_split(c, inStr);
            return System.Convert.ToByte(strs[index]);
        }
        public static byte String_Convert_to_mByte(int index, char c, string inStr)
        {
            string[] strs = char_split(c, inStr);
            return System.Convert.ToByte(strs[index]);
        }
        public static bool String_Convert_to_mBool(int index, char c, string inStr)
        {
            bool rVal;
            string[] strs = char_split(c, inStr);
            // Any byte value other than 0 is true; text outside 0 to 255 makes ToByte throw.
            if (System.Convert.ToByte(strs[index]) == 0) rVal = false; else rVal = true;
            return rVal;
        }
        public static bool String_Convert_to_mBool2(int index, char c, string inStr)
        {
            bool rVal;
            string[] strs = char_split(c, inStr);
            // Only the exact text "False" is false, so "false", "0" or an empty field all give
            // true.
            if (strs[index] == "False") rVal = false;
            else rVal = true;
            
            return rVal;
        }

        public static int String_Convert_to_mIntegerSelect(int index, char c, string inStr)
        {
            int rVal;
            string[] strs = char_split(c, inStr);
            // Passes 0 to 3 through and maps every other byte value to 0, so callers always get a
            // valid 0 to 3 selection index.
            if (System.Convert.ToByte(strs[index]) == 0) rVal = 0; 
            else if (System.Convert.ToByte(strs[index]) == 1) rVal = 1; 
            else if (System.Convert.ToByte(strs[index]) == 2) rVal = 2;
            else if (System.Convert.ToByte(strs[index]) == 3) rVal = 3; 
            else rVal = 0;

            return rVal;
        }
        public static byte String_Hex_Convert_to_mByte(int index, char c, string inStr)
        {
            string[] strs = char_split(c, inStr);
            // Parses the field as hex through MyHex2Byte, so its rules for 1, 2 and 4 character
            // fields apply.
            return cUtil.MyHex2Byte(strs[index]);
        }
        public static int String_Convert_to_mInteger(int index, char c, string inStr)
        {
            string[] strs = char_split(c, inStr);
            // Shared pattern for these field readers: split on c, take the field at index and
            // convert it with the current culture. A short line throws IndexOutOfRangeException,
            // and unparsable text throws FormatException.
            return System.Convert.ToInt32(strs[index]);
        }
        public static UInt16 String_Convert_to_mUInt16(int index, char c, string inStr)
        {
            string[] strs = char_split(c, inStr);
            return System.Convert.ToUInt16(strs[index]);
        }
        public static UInt32 String_Convert_to_mUInt32(int index, char c, string inStr)
        {
            string[] strs = char_split(c, inStr);
            return System.Convert.ToUInt32(strs[index]);
        }
        public static float String_Convert_to_mFloat(int index, char c, string inStr)
        {
            string[] strs = char_split(c, inStr);
            return System.Convert.ToSingle(strs[index]);
        }
        public static string String_Convert_to_mString(int index, char c, string inStr)
        {
            string[] strs = char_split(c, inStr);
            return strs[index];
        }
        public static DateTime String_Convert_to_mDateTime(string inStr)
        {
            // Reads the "yyyy-MM-dd HH:mm:ss" form written by DateTime_to_String; a space splits
            // date from time, and then '-' and ':' split the parts.
            string[] strs1 = char_split(' ', inStr);
            string[] strs2 = char_split('-', strs1[0]);
            string[] strs3 = char_split(':', strs1[1]);

            DateTime time = new DateTime(System.Convert.ToInt32(strs2[0]), System.Convert.ToInt32(strs2[1]), System.Convert.ToInt32(strs2[2]), System.Convert.ToInt32(strs3[0]), System.Convert.ToInt32(strs3[1]), System.Convert.ToInt32(strs3[2]));
            return time;
        }
        

        public static string Binary_To_String(int Dir,int Bit, byte[] inByte)
        {
            string rStr = "";

            // Appends each array element as a number. Dir 0 walks the first Bit elements from last
            // to first, and any other Dir walks them in order.
            if (Dir == 0)
            {
                for (int i = 0; i < Bit; i++)
                {
                    rStr += inByte[Bit - 1 - i];
                }
            }
            else
            {
                for (int i = 0; i < Bit; i++)
                {
                    rStr += inByte[i];
                }
            }
            
            return rStr;
        }
        public static string Binary_To_String(int Dir, int Bit,byte inByte)
        {
            string rStr = "";
            int p0;

            // Dir 0 writes the low Bit bits most significant first, and any other Dir writes them
            // least significant first. For 0x05 with Bit 4, this gives "0101" or "1010".
            if (Dir == 0)
            {
                for (int i = 0; i < Bit; i++)
                {
                    p0 = ((inByte >> (Bit - 1 - i)) & 0x1);
                    rStr += p0;
                }
            }
            else
            {
                for (int i = 0; i < Bit; i++)
                {
                     p0 = ((inByte >> i) & 0x1);
                     rStr += p0;
                }
            }
            return rStr;
        }

        public static string Binary_To_String(int Dir, int Bit,int inkey,byte inByte)
        {
            string rStr = "";
            int p0;

            if (Dir == 0)
            {
                for (int i = 0; i < Bit; i++)
                {
                    p0 = ((inByte >> (Bit - 1 - i)) & 0x1);
                    rStr += p0;
                }
            }
            else
            {
                // For Dir other than 0, writes bits 0 to Bit-inkey-1, then "_", then bits inkey to
                // Bit-1, each run least significant first. With Bit 8 and inkey 4, 0x12 gives
                // "0100_1000".
                for (int i = 0; i < (Bit-inkey); i++)
                {
                    p0 = ((inByte >> i) & 0x1);
                    rStr += p0;
                }
                rStr += "_";
                for (int i = inkey; i < Bit; i++)
                {
                    p0 = ((inByte >> i) & 0x1);
                    rStr += p0;
                }
            }

            return rStr;
        }

        public static byte[] Dual_Byte_To_Binary(byte inH_byte, byte inL_byte)
        {
            ushort Sum;
            byte[] rByte = new byte[16];

            // Builds a 16-bit word from the high and low bytes. The array holds one bit per
            // element with bit 0 at index 0, so index 8 is the low bit of inH_byte.
            Sum = (ushort)((inH_byte << 8) + (inL_byte));

            for (int i=0;i<16;i++)
            { 
                rByte[i] = (byte)((Sum >> i) & 0x1);
            }
            return rByte;
        }
        public static UInt16 Dual_Byte_To_UInt16(byte inH_byte, byte inL_byte)
        {
            UInt16 retVal=0;

            // Big-endian pair: 0x01, 0x0A gives 266. The Int, float and string variants below give
            // the same number in other types.
            retVal = (UInt16)(inH_byte*256 + inL_byte);
            return retVal;
        }

        public static int Dual_Byte_To_Int(byte inH_byte, byte inL_byte)
        {
            int retVal = 0;

            retVal = inH_byte * 256 + inL_byte;
            return retVal;
        }

        public static float Dual_Byte_To_float(byte inH_byte,byte inL_byte)
        {
            float retVal = 0;

            retVal = inH_byte * 256 + inL_byte;
            return retVal;
        }
        public static string Dual_Byte_To_string(byte inH_byte, byte inL_byte)
        {
            float retVal = 0;

            retVal = inH_byte * 256 + inL_byte;
            return Convert.ToString(retVal);
        }
        public static string Float_To_String(int inKey, float inVal)
        {
            string rStr = "";

            // inKey sets the number of decimals from 0 to 7, and any other key uses 7. Formatting
            // rounds, so 2.345 with key 1 gives "2.3".
            switch (inKey)
            {
                case 0: rStr = String.Format("{0:0}", inVal); break;
                case 1: rStr = String.Format("{0:0.0}", inVal); break;
                case 2: rStr = String.Format("{0:0.00}", inVal); break;
                case 3: rStr = String.Format("{0:0.000}", inVal); break;
                case 4: rStr = String.Format("{0:0.0000}", inVal); break;
                case 5: rStr = String.Format("{0:0.00000}", inVal); break;
                case 6: rStr = String.Format("{0:0.000000}", inVal); break;
                case 7: rStr = String.Format("{0:0.0000000}", inVal); break;
                default: rStr = String.Format("{0:0.0000000}", inVal); break;
            }

            return rStr;
        }

        public static float Float_To_Float(int inKey, float inVal)
        {
            float rFloat = 0;
            switch (inKey)
            {
                // Rounds by formatting to inKey decimals and parsing back. Both steps use the
                // current culture, so the decimal separator matches. The result still carries
                // float representation error.
                case 0: rFloat = Convert.ToSingle(String.Format("{0:0}", inVal)); break;
                case 1: rFloat = Convert.ToSingle(String.Format("{0:0.0}", inVal)); break;
                case 2: rFloat = Convert.ToSingle(String.Format("{0:0.00}", inVal)); break;
                case 3: rFloat = Convert.ToSingle(String.Format("{0:0.000}", inVal)); break;
                case 4: rFloat = Convert.ToSingle(String.Format("{0:0.0000}", inVal)); break;
                case 5: rFloat = Convert.ToSingle(String.Format("{0:0.00000}", inVal)); break;
                case 6: rFloat = Convert.ToSingle(String.Format("{0:0.000000}", inVal)); break;
                case 7: rFloat = Convert.ToSingle(String.Format("{0:0.0000000}", inVal)); break;
                default: rFloat = Convert.ToSingle(String.Format("{0:0.0000000}", inVal)); break;
            }

            return rFloat;
        }



        static public string mSplit_FileNameOnly(string s)
        {
            // Takes the last backslash part and cuts at the first dot. "C:\d\a.b.txt" gives "a",
            // and a name with no dot is returned whole.
            string[] strAry = mSplit_Directory(s);

            string fileName = strAry[strAry.Length - 1];
            char[] table1 = { '.' };
            string[] strAry2 = fileName.Split(table1);

            return strAry2[0];

        }
        static public string[]  get_vals_DOT(string  line)
        {
            char[] table = { '.' };
            return line.Split(table);
        }


        static public string mSplit_Directory_only(string line)
        {
            string strir = "";
            char[] table = { '\\' };
            // Same result as Find_Directory_from_FileName: every part but the last, each followed
            // by a backslash.
            string[] strAry = line.Split(table);
            for (int i = 0; i < strAry.Length - 1; i++)
            {
                strir = strir + strAry[i] + '\\';
            }

            return strir;
        }
        static public string[] mSplit_Directory(string line)
        {
            char[] table = { '\\' };
            return line.Split(table);
        }

        static public string[] mSplit_Comma(string line)
        {
            char[] table = { ',' };
            return line.Split(table);
        }

        static public string[] mSplit_Semi_Colon(string line)
        {
            char[] table = { ':' };
            return line.Split(table);
        }

        static public string[] mSplit_HIPPEN(string line)
        {
            char[] table = { '-' };
            return line.Split(table);
        }

        public static string DateTime_To_String(DateTime inTime)
        {
            string[] time = new string[6];
            string Outstr = "";

            // Builds "year.MM.dd HH:mm:ss" by hand. Each part carries its separator, so a length
            // of 2 means a single digit, and a "0" is put in front; seconds have no separator, so
            // their test is length 1. Example: month 5 becomes "5." and then "05.". The year is
            // not padded.
            time[0] = Convert.ToString(inTime.Year) + ".";

            time[1] = Convert.ToString(inTime.Month) + ".";
            if (time[1].Length == 2) time[1] = "0" + time[1];

            time[2] = Convert.ToString(inTime.Day) + " ";
            if (time[2].Length == 2) time[2] = "0" + time[2];

            time[3] = Convert.ToString(inTime.Hour) + ":";
            if (time[3].Length == 2) time[3] = "0" + time[3];

            time[4] = Convert.ToString(inTime.Minute) + ":";
            if (time[4].Length == 2) time[4] = "0" + time[4];

            time[5] = Convert.ToString(inTime.Second);
            if (time[5].Length == 1) time[5] = "0" + time[5];

            for (int i = 0; i < 6; i++)
                Outstr += time[i];

            return Outstr;
        }

        public static string Date_To_String(DateTime inTime)
        {
            string[] time = new string[3];
            string Outstr = "";

            // Same padding rule as DateTime_To_String; the result ends with the space that follows
            // the day.
            time[0] = Convert.ToString(inTime.Year) + ".";

            time[1] = Convert.ToString(inTime.Month) + ".";
            if (time[1].Length == 2) time[1] = "0" + time[1];

            time[2] = Convert.ToString(inTime.Day) + " ";
            if (time[2].Length == 2) time[2] = "0" + time[2];


            for (int i = 0; i < 3; i++)
                Outstr += time[i];

            return Outstr;
        }
        public static string Time_To_String(DateTime inTime)
        {
            string[] time = new string[3];
            string Outstr = "";

            // Same padding rule for "HH:mm:ss" only.
            time[0] = Convert.ToString(inTime.Hour) + ":";
            if (time[0].Length == 2) time[0] = "0" + time[0];

            time[1] = Convert.ToString(inTime.Minute) + ":";
            if (time[1].Length == 2) time[1] = "0" + time[1];

            time[2] = Convert.ToString(inTime.Second);
            if (time[2].Length == 1) time[2] = "0" + time[2];

            for (int i = 0; i < 3; i++)
                Outstr += time[i];

            return Outstr;
        }

        public static string NowDateTime_To_String()
        {
            string[] time = new string[6];
            string Outstr = "";

            // Same layout as DateTime_To_String, built from the current clock.
            time[0] = Convert.ToString(DateTime.Now.Year) + ".";

            time[1] = Convert.ToString(DateTime.Now.Month) + ".";
            if (time[1].Length == 2) time[1] = "0" + time[1];

            time[2] = Convert.ToString(DateTime.Now.Day) + " ";
            if (time[2].Length == 2) time[2] = "0" + time[2];

            time[3] = Convert.ToString(DateTime.Now.Hour) + ":";
            if (time[3].Length == 2) time[3] = "0" + time[3];

            time[4] = Convert.ToString(DateTime.Now.Minute) + ":";
            if (time[4].Length == 2) time[4] = "0" + time[4];

            time[5] = Convert.ToString(DateTime.Now.Second);
            if (time[5].Length == 1) time[5] = "0" + time[5];

            for (int i = 0; i < 6; i++)
                Outstr += time[i];

            return Outstr;
        }

        public static string NowDate_To_String()
        {
            string[] time = new string[3];
            string Outstr = "";

            // Same layout as Date_To_String, built from the current clock, and also ends with a
            // space.
            time[0] = Convert.ToString(DateTime.Now.Year) + ".";

            time[1] = Convert.ToString(DateTime.Now.Month) + ".";
            if (time[1].Length == 2) time[1] = "0" + time[1];

            time[2] = Convert.ToString(DateTime.Now.Day) + " ";
            if (time[2].Length == 2) time[2] = "0" + time[2];

            for (int i = 0; i < 3; i++)
                Outstr += time[i];

            return Outstr;
        }
        public static string NowTime_To_String()
        {
            string[] time = new string[3];
            string Outstr = "";

            // Same layout as Time_To_String, built from the current clock.
            time[0] = Convert.ToString(DateTime.Now.Hour) + ":";
            if (time[0].Length == 2) time[0] = "0" + time[0];

            time[1] = Convert.ToString(DateTime.Now.Minute) + ":";
            if (time[1].Length == 2) time[1] = "0" + time[1];

            time[2] = Convert.ToString(DateTime.Now.Second);
            if (time[2].Length == 1) time[2] = "0" + time[2];

            for (int i = 0; i < 3; i++)
                Outstr += time[i];

            return Outstr;
        }


        public static string LastStr(string inString)
        {
            string rStr="";
            // Splits on ':', ',' and tab and joins the parts with commas, which turns ':' and tab
            // into commas. A trailing separator leaves an empty last part, so "1,3," stays "1,3,".
            // An empty input gives "0".
            string[] strAry = get_vals(inString);
            rStr = "";
            for (int i = 0; i < strAry.Length; i++)
            {
                rStr += strAry[i];
                if (i < strAry.Length - 1) rStr += ",";
                
            }
            if (rStr == "") rStr="0";
            return rStr;

        }
        public static string U64BitPin_To_Sring(UInt64 inVal)
        {
            string rStr;
            int[] pVal=new int[64];

            rStr = "";
            // Lists the 1-based positions of set bits. 0x5 has bits 0 and 2 set, so the text is
            // "1,3,". LastStr turns the empty result for 0 into "0".
            for (int j = 0; j < 64; j++)
            {
                if ((inVal >> j & 0x1) == 0x1)
                    pVal[j] = 0x1;
                else
                    pVal[j] = 0x0;
            }
            for (UInt64 j = 0; j < 64; j++)
            {
                if (pVal[j] == 0x01)
                {
                    rStr += Convert.ToString(j + 0x1);
                    rStr += ',';
                }
            }

            rStr = LastStr(rStr);

            return rStr;
        }

        public static string UInt64toStr(int[] inVal)
        {
            string rStr;

            rStr = "";
            // Reads exactly 64 entries, so the array needs at least 64 elements. Only entries
            // equal to 1 are listed, by 1-based position, each followed by a comma.
            for (UInt64 j = 0; j < 64; j++)
            {
                if (inVal[j] == 0x01)
                {
                    rStr += Convert.ToString(j + 0x1);
                    rStr += ',';
                }
            }

            return rStr;
        }

        public static string UInt64toStr(UInt64[] inVal)
        {
            string rStr;

            rStr = "";
            // Same as the int[] overload for UInt64 entries; only values equal to 1 are listed.
            for (UInt64 j = 0; j < 64; j++)
            {
                if (inVal[j] == 0x01)
                {
                    rStr += Convert.ToString(j + 1);
                    rStr += ',';
                }
            }

            return rStr;
        }
        public static string UInt40toStr(UInt64[] inVal)
        {
            string rStr;

            rStr = "";
            // Same listing over the first 40 entries only.
            for (UInt64 j = 0; j < 40; j++)
            {
                if (inVal[j] == 0x01)
                {
                    rStr += Convert.ToString(j + 0x1);
                    rStr += ',';
                }
            }

            return rStr;
        }
        public static ulong UInt64toInVert(UInt64 inVal)
        {
            UInt64[] p1b = new UInt64[64];
            UInt64[] r1b = new UInt64[64];
            UInt64 rVal=0;
            //원시 64비트값을 비트수만큼 1비트로 배치한다.
            for (int j = 0; j < 64; j++)
            {
                p1b[j] = (inVal >> j & 0x1);
                r1b[j] = 0x0;
            }
            for (int j = 0; j < 64; j++)
            {
                // Bit j moves to bit 63-j, which reverses the bit order; 1 becomes
                // 0x8000000000000000. Each position receives at most one bit, so adding the parts
                // gives the same result as ORing them.
                r1b[j] = p1b[j] << (63 - j);
            }
            rVal = 0;
            for (int j = 0; j < 64; j++)
            {
                rVal+= r1b[j];
            }
            

            return rVal;
        }
        public static void mDelay_ms(long inVal)
        {
            DateTime stime = DateTime.Now;
            DateTime ntime = stime.AddMilliseconds((int)inVal);
            // Busy-waits until the clock passes the start time plus inVal milliseconds. DoEvents
            // pumps the UI message loop on every pass, so event handlers, including ones that call
            // this method again, can run before it returns. The delay is only as fine as
            // DateTime.Now resolution.
            while (ntime >= stime)
            {
                Application.DoEvents();
                stime = DateTime.Now;
            }
        }


        public static  void String2CanData(ref byte[] cDat, string s)
        {
            // Each field split on ':', ',' or tab is read as a two-digit hex byte by MyHex2Dec,
            // and the rest up to index 7 is zeroed. "1A,FF" fills 0x1A, 0xFF and six zeros. cDat
            // must hold at least 8 entries and at least as many as there are fields.
            string[] strAry = get_vals(s);
            for(int i = 0; i < strAry.Length; i++)
                cDat[i] = Convert.ToByte(MyHex2Dec(strAry[i]));

            if(strAry.Length<8)
            {
                for (int i = strAry.Length; i < 8; i++) 
                    cDat[i] = 0;
            }

        }
        
        public static void String2CanData(int inKey, ref byte[,] cDat, string s)
        {
            // Same as the single-frame overload, writing into row inKey of a two-dimensional
            // buffer.
            string[] strAry = get_vals(s);
            for (int i = 0; i < strAry.Length; i++)
                cDat[inKey, i] = Convert.ToByte(MyHex2Dec(strAry[i]));

            if (strAry.Length < 8)
            {
                for (int i = strAry.Length; i < 8; i++) 
                    cDat[inKey, i] = 0;
            }

        }       


        public static UInt32 MyHex2Dec(byte inSize, string inStr)
        {
            char[] tempChar = inStr.ToCharArray();
            int low = 0;
            int high = 0;
            UInt32 outVal = 0;
            UInt32 tempVal = 0;

            // Only an 8-character string is read, as four two-digit hex bytes with the first pair
            // most significant. "0000010A" gives 266. Any other length returns 0, and inSize is
            // not read.
            if (inStr.Length == 8)
            {
                for (int i = 0; i < 4; i++)
                {
                    if (inStr.Length == 1)
                    {
                        low = Char2Byte(tempChar[i * 2]);
                        high = 0;
                    }
                    else
                    {
                        low = Char2Byte(tempChar[i * 2]);
                        high = Char2Byte(tempChar[(i * 2) + 1]);
                    }
                    tempVal = (UInt32)((low << 4) + high);

                    outVal += (tempVal) << ((3 - i) * 8);

                }
            }
            return outVal;

        }
        /////////////////////////////// MyHex2Dec /////////////////////////////////////////////
        //중요 hex String을 2자리 2바이트만 수용함으로 byte로 처리한다.
        public static int MyHex2Dec(string inStr)
        {
            char[] tempChar = inStr.ToCharArray();
            int low = 0;
            int high = 0;

            // Despite its name, low takes the first digit, which is weighted by 16. "1A" gives 26.
            // A single character is also weighted by 16, so "F" gives 240, and only the first two
            // characters are read.
            if (inStr.Length == 1)
            {
                low = Char2Byte(tempChar[0]);
                high = 0;
            }
            else
            {
                low = Char2Byte(tempChar[0]);
                high = Char2Byte(tempChar[1]);
            }
            return low * 16 + high;
        }

        /////////////////////////////// MyHex2UInt16 /////////////////////////////////////////////

        public static UInt16 MyHex2UInt16(string inStr)
        {

            char[] tempChar = inStr.ToCharArray();
            int[] tempInt = new int[4];

            // The string is right-aligned into four nibbles, with the last character as the
            // lowest. "1A" gives 26 and "FFFF" gives 65535. inStr must have at most four
            // characters, or the index runs past tempInt.
            for (int i = 0; i < inStr.Length; i++)
            {
                tempInt[inStr.Length - 1 - i] = Char2Byte(tempChar[i]);
            }
            return Convert.ToUInt16(tempInt[3] * 256 * 16 + tempInt[2] * 256 + tempInt[1] * 16 + tempInt[0]);
        }

        /////////////////////////////// MyHex2DecByte /////////////////////////////////////////////
        //중요 hex String을 2자리 2바이트만 수용함으로 byte로 처리한다.
        public static byte MyHex2DecByte(string inStr)
        {
            char[] tempChar = inStr.ToCharArray();
            int low = 0;
            int high = 0;
            // Same digit weighting as MyHex2Dec(string), so a single "F" gives 240; ToByte never
            // overflows because two digits cannot exceed 255.
            if (inStr.Length == 1)
            {
                low = Char2Byte(tempChar[0]);
                high = 0;
            }
            else
            {
                low = Char2Byte(tempChar[0]);
                high = Char2Byte(tempChar[1]);
            }
            return Convert.ToByte(low * 16 + high);
        }

        /////////////////////////////// MyHex2Byte /////////////////////////////////////////////
        public static byte MyHex2Byte(string inStr)
        {
            char[] tempChar = inStr.ToCharArray();
            int high = 0;
            int low = 0;
            int win = 0;
            int err = 0;
            // One character is the high nibble, so "F" gives 0xF0; two characters form a normal
            // byte. Otherwise the first four characters are read: characters 3 and 4 form the
            // byte, and the digit values of characters 1 and 2 are added to it. For example "0112"
            // gives 0x12 + 0 + 1 = 19. The cast to byte wraps sums above 255.
            if (inStr.Length == 1)
            {
                high = Char2Byte(tempChar[0]);
                low = 0;
            }
            else if (inStr.Length == 2)
            {
                high = Char2Byte(tempChar[0]);
                low = Char2Byte(tempChar[1]);
            }
            else
            {
                win = Char2Byte(tempChar[0]);
                err = Char2Byte(tempChar[1]);
                high = Char2Byte(tempChar[2]);
                low = Char2Byte(tempChar[3]);
            }
            return (byte)(high * 16 + low + win + err);
        }

       
        /////////////////////////////// Char2Byte /////////////////////////////////////////////
        public static int Char2Byte(char c)
        {
            int rVal = 0;
            // Hex digits in either case map to 0 to 15. Every other character, including the
            // listed ':' to '@' cases, leaves 0, so bad input silently reads as zero.
            switch (c)
            {
                case '0': rVal = 0x00; break;
                case '1': rVal = 0x01; break;
                case '2': rVal = 0x02; break;
                case '3': rVal = 0x03; break;
                case '4': rVal = 0x04; break;
                case '5': rVal = 0x05; break;
                case '6': rVal = 0x06; break;
                case '7': rVal = 0x07; break;
                case '8': rVal = 0x08; break;
                case '9': rVal = 0x09; break;
                case 'A': rVal = 0x0a; break;
                case 'B': rVal = 0x0b; break;
                case 'C': rVal = 0x0c; break;
                case 'D': rVal = 0x0d; break;
                case 'E': rVal = 0x0e; break;
                case 'F': rVal = 0x0f; break;
                case ':': break;
                case ';': break;
                case '<': break;
                case '=': break;
                case '>': break;
                case '?': break;
                case '@': break;
                case 'a': rVal = 0x0a; break;
                case 'b': rVal = 0x0b; break;
                case 'c': rVal = 0x0c; break;
                case 'd': rVal = 0x0d; break;
                case 'e': rVal = 0x0e; break;
                case 'f': rVal = 0x0f; break;
            }
            return rVal;
        }
        
        static public string[] mSplit(string line)
        {
            // Splits on both '.' and tab; empty fields are kept.
            char[] table = { '.','\t' };
            return line.Split(table);

        }

        static public string[] get_vals(string  line)
        {
            // Shared separator set for LastStr and String2CanData: colon, comma and tab, with
            // empty fields kept.
            char[] table = { ':',',', '\t'};
            return line.Split(table);
        }

        static public string[] char_split(char inchar,string line)
        {
            char[] table1 = { inchar };
            return line.Split(table1);
        }

        static public string[] char_split(char inchar1,char inchar2, string line)
        {
            
          
          // Unlike the single-separator overload, this one drops empty fields. With ',' and ';',
          // "a,,b;" gives ["a","b"]. The first pass counts fields so that the result array has
          // exact size.
          char[] table1 = { inchar1, inchar2 };
          string[] strs = line.Split(table1);
          int count = 0;
          for (int i = 0; i < strs.Length; i++)
          {
              if (strs[i] != "") count++;
          }


          string[] strs2 = new string[count];
          int tt = 0;

          for (int i = 0; i < strs.Length; i++)
          {
              if (strs[i] != "")
              {
                  strs2[tt++] = strs[i];
              }
          }
          return strs2;
        }
        public static string DateTime_to_String(DateTime NT)
        {
            // Writes "yyyy-MM-dd HH:mm:ss" with zero padding, the form that
            // String_Convert_to_mDateTime reads back.
            string retVal = String.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}", NT.Year, NT.Month, NT.Day, NT.Hour, NT.Minute, NT.Second);
            return retVal;
        }


          public static string DB_Convert(string str)
          {
            // Makes a quoted SQL text literal by doubling each single quote, so it's becomes
            // 'it''s'. A null becomes ''.
            string retVal = "'"+(str ?? "").Replace("'", "''")+"'";

            return retVal;

          }
   
          public static string DB_Convert(float fvalue)
          {
            // Two decimals using the current culture; a culture with a comma decimal separator
            // writes a comma here.
            string retVal = String.Format("{0:0.00}",fvalue);
                            
            return retVal;

          } 

          public static string DB_Convert(Int32 value)
          {
            string retVal = value.ToString();

            return retVal;

          }

          public static string DB_Convert(DateTime DT)
          {
              // Quotes the "yyyy-MM-dd HH:mm:ss" text so it can be placed in SQL as a literal.
              string retVal = "'"+DateTime_to_String(DT)+"'";
              return retVal;
          }

          public static UInt32 DateTime_RTC_to_UInt32(DateTime inDat)
          {
              int[] DaysBeforeMonth = new int[13] { 0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334, 365 };

              int stage1, stage2;

              // Counts days since the start of 1970 using 365-day years and the day-of-year table.
              // (Year-1969)/4 adds one day for each leap year before this year. A further day is
              // added after February in a year divisible by 4, which holds for 1970 to 2099.
              // Example: year 2000, month 3, day 1 gives 10950 + 59 + 7 + 1 = 11017 days, or
              // 951868800 seconds at midnight.
              stage1 = (365 * (inDat.Year - 1970)) + DaysBeforeMonth[inDat.Month - 1] + (inDat.Day - 1);

              stage1 += ((inDat.Year - 1969) / 4);

              if ((inDat.Month > 2) && ((inDat.Year % 4) == 0)) stage1++;

              stage2 = inDat.Second + (60 * inDat.Minute) + ((3600) * (inDat.Hour + 24 * stage1));

              return (UInt32)stage2;

          }

          public static DateTime DateTime_UInt32_to_DateTime(UInt32 inDat)
          {
              UInt32[] DaysBeforeMonth = new UInt32[13] { 0, 31, 59, 90, 120, 151, 181, 212, 243, 273, 304, 334, 365 };

              DateTime fDateTime;

              UInt32 stage1, stage2, stage3, stage4, stage5, stage6;


              UInt32 stage7, stage8;

              UInt32 yy, mon, yday;



              // Splits the seconds into second (stage6), minute (stage5), hour (stage4) and whole
              // days (stage1), using repeated division by 60, 60 and 24.
              stage7 = inDat / 60;

              stage6 = inDat - 60 * stage7;



              stage8 = stage7 / 60;

              stage5 = stage7 - 60 * stage8;



              stage1 = stage8 / 24;

              stage4 = stage8 - 24 * stage1;



              // Adding 731 days (365 + 366) moves day 0 from the start of 1970 to the start of
              // 1968, a leap year. Four-year blocks of 1461 days then begin with a leap year.
              // stage2 counts whole blocks, and stage1 is the day within the current block.
              stage3 = stage1 + 365 + 366;       

              stage2 = stage3 / 1461;

              stage1 = stage3 % 1461;



              // From day 60 of a block onward, the block's own leap day has passed, so it joins
              // the leap-day count that is taken away before dividing by 365.
              if (!(stage1 < 60)) stage2++;

              stage8 = (stage3 - stage2) / 365;

              stage7 = stage3 - (stage8 * 365) - stage2;



              // Inside the leap year itself, after February 28, the day of year is raised by one
              // so that it lines up with the leap-year month table.
              if ((stage1 <= 365) && (!(stage1 < 60))) stage7++;



              // yy counts years from 1900; 68 is 1968. Example: 0 seconds gives 731 days, 1 leap
              // day, year 2 after 1968, so 1970, and day-of-year 0.
              yy = stage8 + 68;

              mon = 13;

              yday = 366;



              // Walks down from December until the month start is at or below the zero-based day
              // of year, adding one to each start after February in a leap year. The day of month
              // is then the remainder plus 1. For day 60 of year 2000, March starts at 59 + 1 =
              // 60, which gives March 1.
              while (stage7 < yday)

              {

                  mon--; yday = DaysBeforeMonth[mon - 1];

                  if ((mon > 2) && ((yy % 4) == 0)) yday++;

              }

              stage2 = stage7 - yday + 1;

              // Builds the result from the year, month and day found above and the hour, minute
              // and second split off at the start; seconds count of 0 gives 1970-01-01 00:00:00.
              fDateTime = new DateTime((int)yy + 1900, (int)mon, (int)stage2, (int)stage4, (int)stage5, (int)stage6);

              return fDateTime;

          }  

    }
}
