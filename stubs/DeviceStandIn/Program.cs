// Device stand-in: answers the program's serial frames as the dust-sensor device does, so
// that the program's own code runs without the device. It is not the device: its state lives in
// memory, seeded at start from a text file, and every answer is computed from that state or from
// what the program sent. stubs/start-device.sh starts it on its end of a socat pty pair.
// usage: mono DeviceStandIn.exe <device end of the pty pair> <seed file>
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace nDevice
{
    public class __record
    {
        public DateTime DT = new DateTime();
        public ushort PM2d5 = 0;
    }

    public static class cDevice
    {
        public static byte DevType = 0;
        public static string SN = "";
        public static string VERSION = "";
        public static byte HEATER_EN = 0;
        public static byte TEMP_HIGH_SET = 0;
        public static byte TEMP_LOW_SET = 0;
        /// <summary>
        /// PM1, PM2.5 and PM10 of 6 sec, 1 min, 10 min and 1 hour, in the order the program reads
        /// them.
        /// </summary>
        public static ushort[] VALUES = new ushort[12];
        public static byte LogType = 0;
        public static List<__record> LOG = new List<__record>();
        /// <summary>
        /// The clock runs with the PC's time plus this offset; RTC setup changes the offset.
        /// </summary>
        public static TimeSpan ClockOffset = TimeSpan.Zero;
        /// <summary>
        /// Next log packet to send after the program's 0x01, numbered from 1; 0 when no log is
        /// being sent.
        /// </summary>
        public static int NextPacket = 0;
        public static bool IsBootloader = false;
        public static uint ImageSize = 0;
        public static uint ImageReceived = 0;

        public const int RECORDS_PER_PACKET = 200;

        public static FileStream lineOut;

        public static void Seed(string inFile)
        {
            foreach (string line in File.ReadAllLines(inFile))
            {
                int eq = line.IndexOf('=');
                if (line.TrimStart().StartsWith("#") || eq < 0) continue;

                string key = line.Substring(0, eq).Trim();
                string[] v = line.Substring(eq + 1).Split(',');
                for (int i = 0; i < v.Length; i++) v[i] = v[i].Trim();

                switch (key)
                {
                    case "DevType": DevType = byte.Parse(v[0]); break;
                    case "SN": SN = v[0]; break;
                    case "VERSION": VERSION = v[0]; break;
                    case "HEATER":
                        HEATER_EN = byte.Parse(v[0]);
                        TEMP_HIGH_SET = byte.Parse(v[1]);
                        TEMP_LOW_SET = byte.Parse(v[2]);
                        break;
                    case "VALUES":
                        for (int i = 0; i < 12; i++) VALUES[i] = ushort.Parse(v[i]);
                        break;
                    case "LogType": LogType = byte.Parse(v[0]); break;
                    case "LOG":
                        LOG.Add(new __record
                        {
                            DT = DateTime.ParseExact(v[0], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture),
                            PM2d5 = ushort.Parse(v[1])
                        });
                        break;
                    default:
                        throw new FormatException("Unknown seed key: " + key);
                }
            }
        }

        /// <summary>
        /// Sends one frame: 0x02, command, size low, size high, data, then 255 - (sum of command,
        /// size and data) mod 256.
        /// </summary>
        public static void Send(byte cmd, List<byte> data)
        {
            List<byte> frame = new List<byte> { 0x02, cmd, (byte)(data.Count % 256), (byte)(data.Count / 256) };
            frame.AddRange(data);

            int sum = 0;
            for (int i = 1; i < frame.Count; i++) sum += frame[i];
            frame.Add((byte)(255 - sum % 256));

            lineOut.Write(frame.ToArray(), 0, frame.Count);
            lineOut.Flush();
            Console.WriteLine("<- 0x{0:X2} ({1} bytes)", cmd, data.Count);
        }

        private static void Add16(List<byte> buf, int value)
        {
            buf.Add((byte)(value & 0xFF));
            buf.Add((byte)(value >> 8 & 0xFF));
        }

        private static void Add32(List<byte> buf, uint value)
        {
            for (int i = 0; i < 4; i++) buf.Add((byte)(value >> (8 * i) & 0xFF));
        }

        private static uint Read32(byte[] data, int index)
        {
            uint value = 0;
            for (int i = 0; i < 4; i++) value |= (uint)data[index + i] << (8 * i);
            return value;
        }

        /// <summary>
        /// Packs a log date-time as the program unpacks it: year - 2000 at bit 26, month at 22, day
        /// at 17, hour at 12, minute at 6, second in the low 6 bits.
        /// </summary>
        public static uint Pack_DateTime(DateTime dt)
        {
            return (uint)((dt.Year - 2000) << 26 | dt.Month << 22 | dt.Day << 17 |
                          dt.Hour << 12 | dt.Minute << 6 | dt.Second);
        }

        private static void Send_Log_Packet()
        {
            int start = (NextPacket - 1) * RECORDS_PER_PACKET;
            int count = Math.Min(RECORDS_PER_PACKET, LOG.Count - start);

            List<byte> buf = new List<byte> { DevType, (byte)NextPacket };
            Add16(buf, count * 6);
            for (int i = start; i < start + count; i++)
            {
                Add32(buf, Pack_DateTime(LOG[i].DT));
                Add16(buf, LOG[i].PM2d5);
            }
            NextPacket = (start + count < LOG.Count) ? NextPacket + 1 : 0;
            Send(0x43, buf);
        }

        private static string Fixed(string str, int length)
        {
            return str.PadRight(length).Substring(0, length);
        }

        public static void Answer(byte cmd, byte[] data)
        {
            Console.WriteLine("-> 0x{0:X2} ({1} bytes)", cmd, data.Length);
            List<byte> buf = new List<byte>();

            switch (cmd)
            {
                case 0x01:                      // Received OK: the program took the last log packet
                    if (NextPacket != 0) Send_Log_Packet();
                    return;
                case 0x10:                      // Value Query
                    foreach (ushort value in VALUES) Add16(buf, value);
                    Send(0x11, buf);
                    return;
                case 0x12:                      // Basic Infor Query
                    buf.Add(DevType);
                    foreach (char c in Fixed(SN, 12) + Fixed(VERSION, 6)) buf.Add((byte)c);
                    Send(0x13, buf);
                    return;
                case 0x20:                      // Heater Infor Query
                    buf.AddRange(new byte[] { HEATER_EN, TEMP_HIGH_SET, TEMP_LOW_SET });
                    Send(0x21, buf);
                    return;
                case 0x22:                      // Heater Setup
                    HEATER_EN = data[0]; TEMP_HIGH_SET = data[1]; TEMP_LOW_SET = data[2];
                    break;
                case 0x30:                      // RTC Query
                    DateTime now = DateTime.Now + ClockOffset;
                    buf.AddRange(new byte[] { (byte)(now.Year - 2000), (byte)now.Month, (byte)now.Day,
                                              (byte)now.Hour, (byte)now.Minute, (byte)now.Second });
                    Send(0x31, buf);
                    return;
                case 0x32:                      // RTC Setup
                    ClockOffset = new DateTime(data[0] + 2000, data[1], data[2], data[3], data[4], data[5]) - DateTime.Now;
                    break;
                case 0x40:                      // Log Infor Query
                    buf.Add(LogType);
                    Add32(buf, (uint)LOG.Count);
                    Send(0x41, buf);
                    return;
                case 0x42:                      // Log Send Query
                    if (LOG.Count == 0)
                    {
                        Send(0x46, buf);
                        return;
                    }
                    NextPacket = 1;
                    Send_Log_Packet();
                    return;
                case 0x44:                      // Log Clear
                    LOG.Clear();
                    break;
                case 0x45:                      // Log Type Setup
                    LogType = data[0];
                    break;
                case 0xA0:                      // SN Setup: 0xF0, then 12 characters
                    SN = "";
                    for (int i = 1; i <= 12; i++) SN += (char)data[i];
                    break;
                case 0xA1:                      // Model Type Setup: 0xF0, then the type
                    DevType = data[1];
                    break;
                case 0xFC:                      // Boot Status Query
                    buf.Add((byte)(IsBootloader ? 1 : 0));
                    Send(0xFC, buf);
                    return;
                case 0xFD:                      // System Reset, 0xF0: restart into the bootloader
                    if (data.Length > 0 && data[0] == 0xF0) IsBootloader = true;
                    Send(0xF5, buf);
                    return;
                case 0xF0:                      // Image size
                    ImageSize = Read32(data, 0);
                    ImageReceived = 0;
                    Send(0xF4, buf);
                    return;
                case 0xF1:                      // Image block
                    ImageReceived += (uint)data.Length;
                    Send(0xF4, buf);
                    return;
                case 0xF3:                      // Image size query: announced, then received
                    Add32(buf, ImageSize);
                    Add32(buf, ImageReceived);
                    Send(0xF3, buf);
                    return;
                case 0xF2:                      // Image done: leave the bootloader
                    Console.WriteLine("F/W update end: {0} of {1} bytes received", ImageReceived, ImageSize);
                    IsBootloader = false;
                    Send(0xF4, buf);
                    return;
                default:
                    return;
            }
            // Each setting is acknowledged with an empty Received OK frame.
            Send(0x01, buf);
        }
    }

    class Program
    {
        static void Main(string[] args)
        {
            cDevice.Seed(args[1]);

            FileStream lineIn = new FileStream(args[0], FileMode.Open, FileAccess.Read, FileShare.ReadWrite, 1);
            cDevice.lineOut = new FileStream(args[0], FileMode.Open, FileAccess.Write, FileShare.ReadWrite, 1);
            Console.WriteLine("Device stand-in on {0}: type {1}, SN {2}, {3} log records",
                args[0], cDevice.DevType, cDevice.SN, cDevice.LOG.Count);

            byte[] rx = new byte[4096];
            List<byte> frame = new List<byte>();
            while (true)
            {
                int n = lineIn.Read(rx, 0, rx.Length);
                if (n <= 0) break;

                for (int k = 0; k < n; k++)
                {
                    // Bytes before a frame's 0x02 are skipped.
                    if (frame.Count == 0 && rx[k] != 0x02) continue;
                    frame.Add(rx[k]);
                    if (frame.Count < 4 || frame.Count != 5 + frame[2] + frame[3] * 256) continue;

                    int sum = 0;
                    for (int i = 1; i < frame.Count - 1; i++) sum += frame[i];
                    if (frame[frame.Count - 1] == 255 - sum % 256)
                        cDevice.Answer(frame[1], frame.GetRange(4, frame.Count - 5).ToArray());
                    else
                        Console.WriteLine("-> checksum error, frame dropped");
                    frame.Clear();
                }
            }
        }
    }
}
