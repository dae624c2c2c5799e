/*
 * Saves and loads tab-separated PM2.5 log files using the shared MData.LOG store, and reads whole
 * binary files into cData's buffer. Both writers emit a version line, the header from
 * Log_File_header_Write_string, and then one numbered row for each of the first LOG.dNo entries.
 * Log_File_Open accepts only files whose first line matches the one written by
 * Log_File_DSM101_PM2d5_Write. It then skips the header and refills LOG from index 0.
 */
using System;
using System.IO;

using nStruct;
using nUtil;

namespace nFile
{
    public static class cFile
    {



        /// <summary>
        /// Zero-pads each part, so hour 9, minute 7 and second 2 give the time part _090702.
        /// </summary>
        public static string Log_Make_FileName(DateTime dt)
        {
            return string.Format("DSM101_{0:D4}{1:D2}{2:D2}_{3:D2}{4:D2}{5:D2}.dat",
                dt.Year, dt.Month,dt.Day,dt.Hour,dt.Minute,dt.Second);

        }

        /// <summary>
        /// Three tab-terminated column titles; each row the writers build has the same three
        /// fields, each ending in a tab.
        /// </summary>
        public static string Log_File_header_Write_string()
        {
            string str;

            str = "No\t";
            
            str += "DateTime\t";
            str += "PM2d5(CAL)\t";

            return str;

        }
        /// <summary>
        /// The first line written here differs from the one Log_File_Open expects, so Log_File_Open
        /// returns false for files made by this method.
        /// </summary>
        public static void Log_File_Write_All(string inFile)
        {
            StreamWriter sWriter = new StreamWriter(inFile);

            sWriter.WriteLine("DUST TYPE A DEVICE_V1.0");
            
            string str = cFile.Log_File_header_Write_string();
            sWriter.WriteLine(str);

            DateTime dt;
            for (int i = 0; i < MData.LOG.dNo; i++)
            {
                dt = MData.LOG.data[i].DT;

                str = string.Format("{0}\t", i + 1);

                // Fixed-width, zero-padded date and time; it is the second tab-separated field of
                // every row.
                str += string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}\t",
                    dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);

                str += string.Format("{0}\t", MData.LOG.data[i].PM2d5);
    
                sWriter.WriteLine(str);
            }
            sWriter.Close();
            
        }


        /// <summary>
        /// Writes the layout that Log_File_Open reads back, and the first line must match it
        /// exactly.
        /// </summary>
        public static void Log_File_DSM101_PM2d5_Write(string inFile)
        {
            StreamWriter sWriter = new StreamWriter(inFile);

            sWriter.WriteLine("DSM101 PM2.5 V1.0");
            
            string str = cFile.Log_File_header_Write_string();
            sWriter.WriteLine(str);
            DateTime dt;
            for (int i = 0; i < MData.LOG.dNo; i++)
            {
                dt = MData.LOG.data[i].DT;

                str = string.Format("{0}\t", i + 1);
                str += string.Format("{0:D4}-{1:D2}-{2:D2} {3:D2}:{4:D2}:{5:D2}\t",
                    dt.Year, dt.Month, dt.Day, dt.Hour, dt.Minute, dt.Second);

                str += string.Format("{0}\t", MData.LOG.data[i].PM2d5);
                       
                sWriter.WriteLine(str);
            }
            sWriter.Close();
        }


        /// <summary>
        /// If the first line differs, returns false without touching LOG. Otherwise it overwrites
        /// LOG.data from index 0, sets dNo to the number of rows read and marks the store as
        /// sorted.
        /// </summary>
        public static bool Log_File_Open(string inFile)
        {
            using StreamReader sReader = new StreamReader(inFile);

            if (sReader.ReadLine() != "DSM101 PM2.5 V1.0")
                return false;

            // Reads the header line and discards it.
            string str = sReader.ReadLine();

            int R_No = 0;
            int idx = 0;

            while (sReader.EndOfStream == false)
            {
                str = sReader.ReadLine();
                // Resets to 1 for each row; the post-increments pass 1 and then 2, so the two
                // calls read consecutive tab-separated fields after the row number.
                idx = 1;

                

                string rStr = cUtil.String_Convert_to_mString(idx++, '\t', str);
                MData.LOG.data[R_No].DT = cUtil.String_Convert_to_mDateTime(rStr);
                MData.LOG.data[R_No].PM2d5 = cUtil.String_Convert_to_mUInt16(idx++, '\t', str);

                R_No++;
            }
            MData.LOG.dNo = (uint)R_No;
            MData.LOG.IsSorted = true;
            

            return true;
        }

        /// <summary>
        /// Keeps the last part of the split path as cData.FileName and joins the rest into
        /// cData.Path, each part followed by a backslash. For example, parts A, B and c.bin give
        /// the path A\B\. The file bytes then go into cData.rData from index 0, and cData.size gets
        /// their count.
        /// </summary>
        public static void FileOpen(string inFile)
        {
            string[] strs = cUtil.mSplit_Directory(inFile);
            string path = "";

            if(strs.Length != 0)
            {
                cData.FileName = strs[strs.Length - 1];
                
                for(int i=0; i<(strs.Length-1);i++) path += strs[i] + "\\";
                cData.Path = path;
            }
            else cData.FileName = "";

            byte[] rData = FileRead_from_binary(inFile);

            for(int i=0; i<rData.Length; i++)
            {
                cData.rData[i] = rData[i];
            }
            cData.size = rData.Length;
        }
        /// <summary>
        /// Sizes the buffer to the stream length and fills it with a single Read call.
        /// </summary>
        private static byte[] FileRead_from_binary(string inFile)
        {
            BinaryReader br = new BinaryReader(File.Open(inFile, FileMode.Open));
            int length = (int)br.BaseStream.Length;
            byte[] buf = new byte[length];
            br.Read(buf, 0, length);
            br.Close();

            return (buf);
        }

    }
}
