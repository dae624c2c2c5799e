/*
 * Exercises the main window against a seeded Device: connecting and saving the port name, the
 * device queries and settings, the log download into the graph window, the comm log and the About
 * box. Each test opens its own main window, and values set through one command are read back
 * through another, so the device and not the form is shown to hold them. Counts of the commands
 * the device received show which requests a click does or does not send.
 */
using System;
using System.Globalization;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using nReg;
using nRS232;
using nStruct;
using Xunit;

namespace ZALBETEC.Tests
{
    /// <summary>
    /// The main window's jobs against the device stand-in, through its own buttons and menus.
    /// </summary>
    public class MainWindowTests
    {
        [Fact]
        public void Start_connects_to_the_saved_port()
        {
            using (new Device(Device.Seed()))
            using (var main = MainWindow.Open(Device.Port))
            {
                // Opened with a port name, the window connects at start and reports the name
                // followed by Connect O.K.
                Assert.Equal(Device.Port + " Connect O.K.", main.Text("labComStatus"));
                Assert.True(cRS232.msc.IsOpen);
            }
        }

        [Fact]
        public void Find_Port_lists_the_ports_and_connects_to_the_last()
        {
            using (new Device(Device.Seed()))
            using (var main = MainWindow.Open(""))
            {
                main.Click("btnFindPort");

                string[] items = Ui.Run(() => main.Get<ToolStripComboBox>("cmbComPort").Items.Cast<string>().ToArray());
                // The list keeps the order GetPortNames returns, and the last name is the one
                // chosen and tried.
                Assert.Equal(SerialPort.GetPortNames(), items);
                Assert.Contains(Device.Port, items);
                Assert.Equal(items.Last(), main.Text("cmbComPort"));
                Assert.StartsWith(items.Last(), main.Text("labComStatus"));
            }
        }

        [Fact]
        public void Connect_then_Disconnect_on_the_typed_port_and_the_name_is_saved_on_close()
        {
            using (new Device(Device.Seed()))
            {
                using (var main = MainWindow.Open(""))
                {
                    // Setting the combo's text is enough to choose the port; the list is never
                    // filled here.
                    Ui.Run(() => main.Get<ToolStripComboBox>("cmbComPort").Text = Device.Port);
                    main.Click("btnUartConnect");
                    Assert.Equal(Device.Port + " Connect O.K.", main.Text("labComStatus"));
                    Assert.True(cRS232.msc.IsOpen);

                    // The same button disconnects when the port is open.
                    main.Click("btnUartConnect");
                    Assert.Equal(Device.Port + " DisConnect.", main.Text("labComStatus"));
                    Assert.False(cRS232.msc.IsOpen);
                }
                // Clearing the in-memory name first makes sure the value read next comes from the
                // registry, written when the window closed.
                cConf.COM_PORT_NAME = "";
                cReg.Registry_Read();
                Assert.Equal(Device.Port, cConf.COM_PORT_NAME);
            }
        }

        [Fact]
        public void Connect_on_a_missing_port_reports_an_error_and_leaves_the_port_closed()
        {
            using (var main = MainWindow.Open(""))
            {
                // The name is one that no port on the machine has.
                Ui.Run(() => main.Get<ToolStripComboBox>("cmbComPort").Text = "/dev/ttyUSB_missing");
                main.Click("btnUartConnect");
                // The error text is appended straight after the port name, with no space.
                Assert.Equal("/dev/ttyUSB_missingError...", main.Text("labComStatus"));
                Assert.False(cRS232.msc.IsOpen);
            }
        }

        [Fact]
        public void Exit_closes_the_port_and_the_next_start_connects_to_the_saved_name()
        {
            using (new Device(Device.Seed()))
            {
                // No using here, since Exit disposes the window itself.
                var main = MainWindow.Open(Device.Port);
                main.Click("exitToolStripMenuItem");
                Assert.True(Ui.Run(() => main.Form.IsDisposed));
                Assert.False(cRS232.msc.IsOpen);

                // The in-memory name is set to something else, yet the next start still connects
                // to the device port, so the start reads the saved name.
                cConf.COM_PORT_NAME = "COM1";
                using (var next = MainWindow.Start())
                    Assert.Equal(Device.Port + " Connect O.K.", next.Text("labComStatus"));
            }
        }

        [Fact]
        public void Basic_Infor_Query_shows_the_device_and_enables_the_log_group_for_type_1()
        {
            using (new Device(Device.Seed(devType: 1, sn: "DSM101T00042")))
            using (var main = MainWindow.Open(Device.Port))
            {
                main.Click("btnBasicInforQuery");
                // Fields are separated by blank lines, and a type 1 device enables the log group.
                Assert.Equal("Device Type : 1\n\nSerial No : DSM101T00042\n\nVersion : V2.1.7", main.Text("labBasicInfor"));
                Assert.True(Ui.Run(() => main.Get<GroupBox>("groupLog").Enabled));
            }
        }

        [Fact]
        public void Value_Query_shows_the_twelve_readings_and_Auto_Value_Query_repeats_it()
        {
            using (var device = new Device(Device.Seed()))
            using (var main = MainWindow.Open(Device.Port))
            {
                main.Click("btnValueQuery");
                string result = main.Text("labResult");
                string[] names = { "6SEC", "1MIN", "10MIN", "1HOUR" };
                string[] sizes = { "PM1", "PM2d5", "PM10" };
                // Each reading is expected to be 101 + 10 * t + s for period t and size s: 10MIN
                // PM2d5 (t 2, s 1) is 122, and 1HOUR PM10 (t 3, s 2) is 133.
                for (int t = 0; t < 4; t++)
                    for (int s = 0; s < 3; s++)
                        Assert.Contains($"{names[t]} {sizes[s]} : {101 + 10 * t + s}\n", result);

                Ui.Run(() => main.Get<CheckBox>("chkAutoQuery").Checked = true);
                // The click sent one value query, so a second within 9 seconds shows the auto
                // query repeating it.
                Assert.True(Ui.Until(() => device.Received(CMD.cmd_VALUE_QUERY) == 2, 9000));
                Ui.Run(() => main.Get<CheckBox>("chkAutoQuery").Checked = false);
            }
        }

        [Fact]
        public void Heater_Set_stores_the_settings_that_Query_then_shows()
        {
            using (new Device(Device.Seed()))
            using (var main = MainWindow.Open(Device.Port))
            {
                // The seeded heater settings are enabled, 33 and 17.
                main.Click("btnHeaterQuery");
                Assert.Equal((true, 33m, 17m), Heater(main));

                Ui.Run(() =>
                {
                    main.Get<CheckBox>("chkHeaterEnable").Checked = false;
                    main.Get<NumericUpDown>("numHeaterHigh").Value = 25;
                    main.Get<NumericUpDown>("numHeaterLow").Value = 12;
                });
                main.Click("btnHeaterSet");
                // The controls are changed after the set so that the following query must
                // overwrite them with what the device stored.
                Ui.Run(() =>
                {
                    main.Get<CheckBox>("chkHeaterEnable").Checked = true;
                    main.Get<NumericUpDown>("numHeaterHigh").Value = 40;
                    main.Get<NumericUpDown>("numHeaterLow").Value = 30;
                });
                main.Click("btnHeaterQuery");
                // Enable false, 25 and 12 come back even though the controls were last set to
                // true, 40 and 30.
                Assert.Equal((false, 25m, 12m), Heater(main));
            }
        }

        static (bool, decimal, decimal) Heater(Window<frmMain> main) => Ui.Run(() =>
            (main.Get<CheckBox>("chkHeaterEnable").Checked, main.Get<NumericUpDown>("numHeaterHigh").Value,
             main.Get<NumericUpDown>("numHeaterLow").Value));

        [Fact]
        public void Log_Infor_Query_shows_the_record_count_and_log_type()
        {
            using (new Device(Device.Seed()))
            using (var main = MainWindow.Open(Device.Port))
            {
                // The log buttons are used after Basic Infor Query, which enables the log group
                // for a type 1 device.
                main.Click("btnBasicInforQuery");
                main.Click("btnLogInforQuery");
                Assert.Equal("No:2", main.Text("labLogDataNo"));
                Assert.Equal(1, Ui.Run(() => main.Get<ComboBox>("cmbLogType").SelectedIndex));
            }
        }

        /// <summary>
        /// 450 records come in three packets of 200, 200 and 50; the seed holds them newest first,
        /// and the graph gets them oldest first.
        /// </summary>
        [Fact]
        public void Log_Download_fetches_every_packet_and_opens_the_graph_in_time_order()
        {
            DateTime first = new DateTime(2021, 3, 4, 5, 6, 7);
            // i runs from 449 down to 0, so the records start with the newest time; each lies 97
            // minutes from the next, and its PM is i * 3 mod 500, e.g. i 200 gives 100.
            var records = Enumerable.Range(0, 450).Reverse()
                .Select(i => (DT: first.AddMinutes(97 * i), PM: (ushort)(i * 3 % 500))).ToArray();
            // The seed takes each record as a date-time and a value separated by a comma.
            var seed = Device.Seed(log: records.Select(r => $"{r.DT:yyyy-MM-dd HH:mm:ss}, {r.PM}"));

            using (new Device(seed))
            using (var main = MainWindow.Open(Device.Port))
            {
                main.Click("btnBasicInforQuery");
                main.Click("btnLogDownload");
                // The download spans several exchanges, so the label is polled for up to 20
                // seconds.
                Assert.True(Ui.Until(() => main.Get<Label>("labResult").Text.Contains("Log Download done!"), 20000));
                Assert.Contains("Log Data No : 450", main.Text("labResult"));
                // The last packet's 50 records (300 bytes) are read, and no record past them.
                Assert.Equal(450, MData.LOG.R_No);

                // Once the download finishes, the graph window is already open and owned by the
                // main window.
                using (var graph = MainWindow.Owned<frmGraph>(main))
                {
                    var points = Ui.Run(() => graph.Get<ZedGraph.ZedGraphControl>("zgcLog").GraphPane.CurveList[0].Points);
                    // Sorting by time gives the oldest-first order the graph must show.
                    var expected = records.OrderBy(r => r.DT).ToArray();
                    Assert.Equal(450, points.Count);
                    for (int i = 0; i < 450; i++)
                    {
                        Assert.Equal(expected[i].DT, new ZedGraph.XDate(points[i].X).DateTime);
                        Assert.Equal(expected[i].PM, points[i].Y);
                    }
                }
            }
        }

        [Fact]
        public void Log_Download_of_an_empty_log_sends_no_transfer_and_a_log_send_error_is_reported()
        {
            using (var device = new Device(Device.Seed(log: new string[0])))
            using (var main = MainWindow.Open(Device.Port))
            {
                main.Click("btnBasicInforQuery");
                main.Click("btnLogDownload");
                Assert.Contains("Log Data No : 0", main.Text("labResult"));
                // With zero records the download stops after the count and sends no transfer
                // request.
                Assert.Equal(0, device.Received(CMD.cmd_LOG_SEND_QUERY));

                var message = Ui.AnswerMessageBox(DialogResult.OK);
                // Sending the transfer request directly to a device with an empty log gives the
                // error message box and the Log Download Error. text.
                Ui.Run(() => main.Form.RS232_Send_Command_Control(CMD.cmd_LOG_SEND_QUERY));
                Assert.Equal("Log download 오류.\n 재실행 해주세요.", message());
                Assert.Contains("Log Download Error.", main.Text("labResult"));
            }
        }

        [Fact]
        public void Log_Clear_asks_first_and_Log_Type_Set_stores_the_type()
        {
            using (var device = new Device(Device.Seed()))
            using (var main = MainWindow.Open(Device.Port))
            {
                main.Click("btnBasicInforQuery");

                // Answering No sends no clear command.
                var question = Ui.AnswerMessageBox(DialogResult.No);
                main.Click("btnLogClear");
                Assert.Equal("Log Data가 모두 삭제됩니다. 삭제하시겠습니까?", question());
                Assert.Equal(0, device.Received(CMD.cmd_LOG_CLEAR));

                question = Ui.AnswerMessageBox(DialogResult.Yes);
                main.Click("btnLogClear");
                question();
                // The type is set to 0, then the combo is moved to 1, so the query has to bring 0
                // back from the device.
                Ui.Run(() => main.Get<ComboBox>("cmbLogType").SelectedIndex = 0);
                main.Click("btnLogTypeSetup");
                Ui.Run(() => main.Get<ComboBox>("cmbLogType").SelectedIndex = 1);

                main.Click("btnLogInforQuery");
                // After the confirmed clear the record count is 0.
                Assert.Equal("No:0", main.Text("labLogDataNo"));
                Assert.Equal(0, Ui.Run(() => main.Get<ComboBox>("cmbLogType").SelectedIndex));
            }
        }

        [Fact]
        public void RTC_Query_shows_the_device_clock_and_RTC_Setup_sets_it_to_the_PC_time()
        {
            using (new Device(Device.Seed()))
            using (var main = MainWindow.Open(Device.Port))
            {
                main.Click("btnBasicInforQuery");
                // A year of 30 shows as 2030; the clock is set directly through the send method
                // rather than a button.
                MData.NT_W.year = 30; MData.NT_W.mon = 1; MData.NT_W.day = 2;
                MData.NT_W.hour = 3; MData.NT_W.min = 4; MData.NT_W.sec = 5;
                Ui.Run(() => main.Form.RS232_Send_Command_Control(CMD.cmd_RTC_SETUP));
                main.Click("btnRTCQuery");
                // Only the first seconds digit is checked, allowing the clock to run up to 4
                // seconds past 05.
                Assert.StartsWith("2030.01.02 03:04:0", main.Text("labRTC"));

                main.Click("btnRTCSetup");
                main.Click("btnRTCQuery");
                // The label's format is year.month.day followed by 24-hour time, parsed exactly.
                DateTime shown = DateTime.ParseExact(main.Text("labRTC"), "yyyy.MM.dd HH:mm:ss", CultureInfo.InvariantCulture);
                // RTC Setup uses the PC time, so the shown time must lie between 1 second ahead of
                // now and 3 seconds behind.
                Assert.InRange((DateTime.Now - shown).TotalSeconds, -1, 3);
            }
        }

        [Fact]
        public void Query_All_asks_for_the_log_and_clock_only_of_a_type_1_device()
        {
            using (var device = new Device(Device.Seed(devType: 1)))
            using (var main = MainWindow.Open(Device.Port))
            {
                // For type 1, Query All fills the basic, heater, log and value results and asks
                // for the clock once.
                main.Click("mnuQueryAll");
                Assert.Contains("Serial No : DSM101T00042", main.Text("labBasicInfor"));
                Assert.Equal(33m, Ui.Run(() => main.Get<NumericUpDown>("numHeaterHigh").Value));
                Assert.Equal("No:2", main.Text("labLogDataNo"));
                Assert.Equal(1, device.Received(CMD.cmd_RTC_QUERY));
                Assert.Contains("1HOUR PM10 : 133", main.Text("labResult"));
            }
            using (var device = new Device(Device.Seed(devType: 0)))
            using (var main = MainWindow.Open(Device.Port))
            {
                main.Click("mnuQueryAll");
                Assert.Contains("Device Type : 0", main.Text("labBasicInfor"));
                // For type 0 the log group stays disabled and neither log information nor the
                // clock is requested, yet values still are.
                Assert.False(Ui.Run(() => main.Get<GroupBox>("groupLog").Enabled));
                Assert.Equal(0, device.Received(CMD.cmd_LOG_INFOR_QUERY) + device.Received(CMD.cmd_RTC_QUERY));
                Assert.Contains("1HOUR PM10 : 133", main.Text("labResult"));
            }
        }

        [Fact]
        public void Comm_Log_lists_the_sent_and_received_frames_and_Clear_empties_it()
        {
            using (new Device(Device.Seed()))
            using (var main = MainWindow.Open(Device.Port))
            {
                main.Click("btnHeaterQuery");
                // The list is polled until it holds the send line, the receive line and a blank
                // separator.
                Assert.True(Ui.Until(() => main.Get<ListBox>("listComLog").Items.Count == 3));
                Assert.Equal(new[]
                {
                    "[Heater Infor Query] Send : 0x02, 0x20, 0x00, 0x00, 0xDF",
                    "    Receive : 0x02, 0x21, 0x03, 0x00, 0x01, 0x21, 0x11, 0xA8",
                    "",
                }, Ui.Run(() => main.Get<ListBox>("listComLog").Items.Cast<string>().ToArray()));

                main.Click("clearToolStripMenuItem");
                Assert.Equal(0, Ui.Run(() => main.Get<ListBox>("listComLog").Items.Count));
            }
        }

        [Fact]
        public void About_opens_from_the_main_window_and_Close_shows_the_main_window_again()
        {
            using (var main = MainWindow.Open(""))
            {
                main.Click("aboutToolStripMenuItem");
                var about = MainWindow.Owned<frmAbout>(main);
                // Opening About hides the main window until Close.
                Assert.False(Ui.Run(() => main.Form.Visible));
                Assert.Equal("DSM101 Dust Sensor Control S/W", about.Text("label2"));

                about.Click("btnClose");
                Assert.True(Ui.Run(() => main.Form.Visible));
            }
        }
    }
}
