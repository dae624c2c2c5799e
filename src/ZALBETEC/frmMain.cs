/*
 * Drives a serial-port dust sensor from a WinForms window: the user opens a COM port, buttons send
 * command frames through RS232_Send_Command_Control, and replies are decoded into MData and shown
 * on labels. A reader thread started on connect copies bytes into cRS232's ring buffer, waits for
 * a quiet gap, extracts a frame into cRS232.data and raises cRS232.RecFlag. The 10 ms tmRS232
 * timer polls that flag on the UI thread, calls RS232_RECEIVE_MESSAGE to dispatch on cRS232.cmd,
 * and advances cTim.RS232, the idle counter the thread's timing checks read. Log download takes
 * several exchanges: an info query fetches the record count, a send query starts the packet
 * stream, and each returned packet is acknowledged, parsed into MData.LOG.data and counted until
 * the count is reached, then sorted and graphed.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO.Ports;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using nRS232;
using nReg;
using nFile;
using nStruct;

namespace ZALBETEC
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Counts tmRS232 ticks while the port is open; every tenth tick adds a progress dot during
        /// a log download.
        /// </summary>
        static int tick_cnt = 0;
        private bool ENGINEER_MODE = true;
        /// <summary>
        /// Reader thread created on each successful connect; its loop runs only while cRS232.msc is
        /// open, and it is aborted on disconnect or close.
        /// </summary>
        private Thread THREAD_RS232 = null;
        private string Ver = "V0.97";
        public frmMain()
        {
            InitializeComponent();
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }

        private void frmMain_Load(object sender, EventArgs e)
        {
            // MData is initialized before the registry read and any auto-connect, since the
            // receive handlers write into its structures.
            MData.Initialize();            
            
            // The splitter positions are set again here and on every Resize, replacing the
            // designer values 251 and 297 with 252 and 300.
            splitMain.SplitterDistance = 252;
            splitSub.SplitterDistance = 300;

            // Registry_Read fills cConf.COM_PORT_NAME; a non-empty name triggers a connect attempt
            // through the same toggle handler the Connect button uses.
            cReg.Registry_Read();
            if (cConf.COM_PORT_NAME != "")
            {
                cmbComPort.Text = cConf.COM_PORT_NAME;
                btnUartConnect_ButtonClick(null, null);
            }

            // Default 설정
            groupHeater.Enabled = true;
            // groupLog stays disabled until a basic info reply reports DevType 1.
            groupLog.Enabled = false;
        }

        private void frmMain_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The port is closed and the reader thread aborted only when the port is still open;
            // Registry_Write runs whether or not it was.
            if (cRS232.msc.IsOpen)
            {
                cRS232.Set_RS232(false, cConf.COM_PORT_NAME);
                if (THREAD_RS232 != null) THREAD_RS232.Abort();
                cReg.Registry_Write();
            }
            cReg.Registry_Write();
        }

        private void frmMain_Resize(object sender, EventArgs e)
        {
            splitMain.SplitterDistance = 252;
            splitSub.SplitterDistance = 300;
        }

        /// <summary>
        /// Runs every 10 ms on the UI thread and is the only place received frames are handled:
        /// RecFlag, raised by the reader thread, is consumed here, so every control update in
        /// RS232_RECEIVE_MESSAGE happens on the UI thread.
        /// </summary>
        private void tmRS232_Tick(object sender, EventArgs e)
        {
            if (cRS232.msc.IsOpen)
            {
                if (cRS232.RecFlag)
                {
                    RS232_RECEIVE_MESSAGE();
                    if (chkComLog.Checked)
                    {
                        // When the sent frame's command (byte 1) is cmd_Received_OK, the received
                        // line is listed before the sent one. Otherwise the request is listed first.
                        if (cRS232.SendData.data[1] == CMD.cmd_Received_OK)
                        {
                            listComLog.Items.Add(cRS232.RecData.str);
                            listComLog.Items.Add(cRS232.SendData.str);
                        }
                        else
                        {
                            listComLog.Items.Add(cRS232.SendData.str);
                            listComLog.Items.Add(cRS232.RecData.str);
                        }
                        listComLog.Items.Add("");   // Blank
                        // Selecting Count - 2, the last message line before the blank, scrolls the
                        // list to the newest exchange; both strings are then emptied so the next
                        // exchange is listed on its own.
                        listComLog.SelectedIndex = listComLog.Items.Count - 2;
                        cRS232.SendData.str = "";
                        cRS232.RecData.str = "";
                    }
                }
                tick_cnt++;
                // cTim.RS232 grows by 10 per tick and is reset to 0 by the reader thread on every
                // received byte, so it approximates the milliseconds since the last byte; the
                // thread's 100 and 5 thresholds compare against it.
                cTim.RS232 += 10;
                // At 10 ms per tick, every tenth tick (about every 100 ms) appends a dot to
                // labResult while labLogProc is shown, which is during a log download.
                if (labLogProc.Visible && tick_cnt % 10 == 0)
                    labResult.Text += ".";
            }
        }

        private void btnFindPort_Click(object sender, EventArgs e)
        {
            try
            {
                GetSerialPort();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The combo is cleared and refilled from SerialPort.GetPortNames on each call; with no
        /// ports it lists a single placeholder text and no connect is attempted.
        /// </summary>
        private void GetSerialPort()
        {
            cmbComPort.Items.Clear();
            try
            {
                foreach (string port in SerialPort.GetPortNames())
                {
                    cmbComPort.Items.Add(port);
                }
                if (!(cmbComPort.Items.Count > 0))
                {
                    cmbComPort.Items.Add("연결 장치 없음");
                }
                else
                {
                    // 제일 마지막 포트를 찾도록 한다
                    cmbComPort.SelectedIndex = cmbComPort.Items.Count - 1;
                    // The button toggles, so an open connection is closed first and the next click connects.
                    if (cConf.IsConnectOK) btnUartConnect_ButtonClick(null, null);
                    btnUartConnect_ButtonClick(null, null); // 찾으면 Connect 명령 실행
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Toggles on cConf.IsConnectOK: when not connected it opens the port named in the combo,
        /// otherwise it closes it. The combo text is copied to COM_PORT_NAME first in both cases.
        /// </summary>
        private void btnUartConnect_ButtonClick(object sender, EventArgs e)
        {
            cConf.COM_PORT_NAME = cmbComPort.Text;
            if (!cConf.IsConnectOK)
            {
                // Connection
                if (cRS232.Set_RS232(true, cConf.COM_PORT_NAME))
                {
                    labComStatus.Text = cConf.COM_PORT_NAME + " Connect O.K.";
                    tmRS232.Enabled = true;
                    // The reader thread is started only after Set_RS232 reports success, because
                    // its loop runs only while cRS232.msc.IsOpen is true and would end at once
                    // otherwise.
                    THREAD_RS232 = new Thread(RS232_Receive_Thread_Process);
                    THREAD_RS232.Start();
                    // The port combo is locked while connected and unlocked again on disconnect.
                    cmbComPort.Enabled = false;
                    cConf.IsConnectOK = true;
                }
                else
                {
                    labComStatus.Text = cConf.COM_PORT_NAME + "Error...";
                    tmRS232.Enabled = false;
                    if (THREAD_RS232 != null && THREAD_RS232.IsAlive)
                        THREAD_RS232.Abort();
                    cConf.IsConnectOK = false;
                }
            }
            else
            {
                // On disconnect the flag is cleared and the port closed before the thread is
                // aborted; the thread's loop also ends by itself once IsOpen turns false.
                cConf.IsConnectOK = false;
                cmbComPort.Enabled = true;
                cRS232.Set_RS232(false, cConf.COM_PORT_NAME);
                tmRS232.Enabled = false;
                labComStatus.Text = cConf.COM_PORT_NAME + " DisConnect.";
                if (THREAD_RS232 != null && THREAD_RS232.IsAlive)
                    THREAD_RS232.Abort();
            }
        }

        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The chosen .dat file is parsed by cFile.Log_File_Open; on success LOG.IsFileRead
            // marks the log as loaded from that file and a graph window shows it.
            openDlg.Title = "Dust Sensor Test File Open As ...";
            openDlg.Filter = "(*.dat)|*.dat";
            openDlg.ShowDialog();
            if (openDlg.FileName != "")
            {
                MData.filename = openDlg.FileName;
                if (cFile.Log_File_Open(MData.filename))
                {
                    MData.LOG.IsFileRead = true;
                    MData.LOG.filename = MData.filename;
                    Graph_View();
                }
                else
                {
                    MessageBox.Show("File Format Error!");
                }
            }
        }

        private void Graph_View()
        {
            // Each call opens a new modeless graph window owned by this form.
            frmGraph frmgraph = new frmGraph();
            frmgraph.Show(this);
        }

        /// <summary>
        /// Fires every 6000 ms (the designer interval) while chkAutoQuery is checked; each tick
        /// issues a value query as if the button were pressed.
        /// </summary>
        private void tmAutoQuery_Tick(object sender, EventArgs e)
        {
            btnValueQuery_Click(null, null);
        }

        private void groupRS232_Enter(object sender, EventArgs e)
        {

        }

        private void queryToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }

        private void btnBasicInforQuery_Click(object sender, EventArgs e)
        {
            // The label is emptied before sending; the cmd_BASIC_INFOR_RETURN case fills it again,
            // so it stays blank if no reply comes.
            labBasicInfor.Text = "";
            RS232_Send_Command_Control(CMD.cmd_BASIC_INFOR_QUERY);
        }

        /// <summary>
        /// Reorders the downloaded records by timestamp, but only when dNo has reached
        /// LOG.MaxDataNo; with fewer records it only marks the log sorted and leaves the array as
        /// received. When sorting, the first dNo entries are copied out, ordered by DT with
        /// OrderBy, which is stable so equal times keep their order, and written back into the same
        /// slots. IsSorted is set on both paths.
        /// </summary>
        private void LogData_Sorting()
        {
            List<__list> list = new List<__list>();
            __list buf = new __list();

            if (MData.LOG.dNo < MData.LOG.MaxDataNo)
            {
                MData.LOG.IsSorted = true;
                return;
            }
            for (int i = 0; i < MData.LOG.dNo; i++)
            {
                buf = new __list();

                buf.DT = MData.LOG.data[i].DT;
                buf.PM2d5 = MData.LOG.data[i].PM2d5;
                list.Add(buf);
            }
            var sortinglist = list.OrderBy(x => x.DT);
            int cnt = 0;
            foreach (var item in sortinglist)
            {
                MData.LOG.data[cnt].DT = item.DT;
                MData.LOG.data[cnt].PM2d5 = item.PM2d5;
                cnt++;
            }
            MData.LOG.IsSorted = true;
        }

        /// <summary>
        /// Enables or disables the heater group and both query buttons together; the log group
        /// follows value only when the device reported DevType 1 and is disabled for any other
        /// type.
        /// </summary>
        private void Control_OnOff(bool value)
        {
            groupHeater.Enabled = value;
            btnBasicInforQuery.Enabled = value;
            btnValueQuery.Enabled = value;
            if (MData.CONF_R.DevType == 1)  // 1HOUR chipset = 1
                groupLog.Enabled = value;
            else
                groupLog.Enabled = false;
        }

        /// <summary>
        /// Starts a log download. The info query fills LOG.dNo, and a count of 0 ends the download
        /// there. Otherwise the send query starts the device's packet stream, which the
        /// cmd_LOG_SEND_RETURN case handles packet by packet. IsFileRead and filename are cleared
        /// so the log is no longer tied to an opened file.
        /// </summary>
        private void Log_Download()
        {
            MData.LOG.IsDownloadRun = true;
            MData.LOG.ReceiveOk_Count = 0;
            // Unchecking auto query also disables tmAutoQuery through chkAutoQuery_CheckedChanged,
            // so no value query is sent while log packets arrive.
            if (chkAutoQuery.Checked) chkAutoQuery.Checked = false;
            labResult.Text = "";
            if (!RS232_Send_Command_Control(CMD.cmd_LOG_INFOR_QUERY))
                MessageBox.Show("Communication Error");
            else
            {
                // dNo comes from the cmd_LOG_INFOR_QUERY response, which has already been handled by
                // the time the wait returns.
                labResult.Text += $"\nLog Data No : {(int)MData.LOG.dNo}\n\n";

                if (MData.LOG.dNo == 0) return;
                // Showing labLogProc also starts the progress dots in tmRS232_Tick; the label is
                // hidden again on completion or on cmd_LOG_SEND_ERROR.
                labLogProc.Visible = true;

                RS232_Send_Command_Control(CMD.cmd_LOG_SEND_QUERY);
                MData.LOG.IsFileRead = false;
                MData.LOG.filename = "";
            }
        }

        private void chkAutoQuery_CheckedChanged(object sender, EventArgs e)
        {
            // tmAutoQuery runs exactly while the box is checked, so every handler that unchecks
            // the box also stops the periodic queries.
            tmAutoQuery.Enabled = chkAutoQuery.Checked;
        }

        private void logClearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Same confirmation and command as btnLogClear_Click.
            if (MessageBox.Show("Log Data가 모두 삭제됩니다. 삭제하시겠습니까?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                RS232_Send_Command_Control(CMD.cmd_LOG_CLEAR);
            }
        }

        private void btnValueQuery_Click(object sender, EventArgs e)
        {
            labResult.Text = "";
            RS232_Send_Command_Control(CMD.cmd_VALUE_QUERY);
        }
        private void fWUpgradeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Auto query is stopped before the upgrade window opens, and the main form is then
            // hidden while that window is shown.
            if (chkAutoQuery.Checked) chkAutoQuery.Checked = false;
            frmBoot frmboot = new frmBoot();
            frmboot.Show(this);
            this.Visible = false;
        }

        private void logDownloadToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Log_Download();
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            frmAbout about = new frmAbout();
            about.Show(this);
            this.Visible = false;
        }

        private void clearToolStripMenuItem_Click(object sender, EventArgs e)
        {
            listComLog.Items.Clear();
        }

        private void btnLogClear_Click(object sender, EventArgs e)
        {
            if (MessageBox.Show("Log Data가 모두 삭제됩니다. 삭제하시겠습니까?", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                RS232_Send_Command_Control(CMD.cmd_LOG_CLEAR);
            }
        }

        private void btnLogInforQuery_Click(object sender, EventArgs e)
        {
            RS232_Send_Command_Control(CMD.cmd_LOG_INFOR_QUERY);
        }

        private void btnLogDownload_Click(object sender, EventArgs e)
        {
            Log_Download();
        }

        private void btnRTCQuery_Click(object sender, EventArgs e)
        {
            RS232_Send_Command_Control(CMD.cmd_RTC_QUERY);
        }

        private void btnHeaterSet_Click(object sender, EventArgs e)
        {
            // Convert.ToByte of a bool gives 1 for checked and 0 for unchecked; the spin boxes
            // hold whole numbers in 20–40 (high) and 10–30 (low), so both fit in a byte.
            MData.CONF_W.HEATER_EN = Convert.ToByte(chkHeaterEnable.Checked);
            MData.CONF_W.TEMP_HIGH_SET = Convert.ToByte(numHeaterHigh.Value);
            MData.CONF_W.TEMP_LOW_SET = Convert.ToByte(numHeaterLow.Value);
            RS232_Send_Command_Control(CMD.cmd_HEATER_SETUP);
        }

        private void btnHeaterQuery_Click(object sender, EventArgs e)
        {
            RS232_Send_Command_Control(CMD.cmd_HEATER_INFOR_QUERY);
        }

        private void btnLogTypeSetup_Click(object sender, EventArgs e)
        {
            // The combo index is sent as the log type: 0 for "1 Hour" and 1 for "1 Min", in the
            // item order. With no item selected SelectedIndex is -1, and Convert.ToByte throws.
            MData.CONF_W.LogType = Convert.ToByte(cmbLogType.SelectedIndex);
            RS232_Send_Command_Control(CMD.cmd_LogType_SETUP);
        }

        private void btnRTCSetup_Click(object sender, EventArgs e)
        {
            // The year is stored as an offset from 2000 so it fits in one byte; a clock year of
            // 2030, for example, is sent as 30. Convert.ToByte in RS232_Send_Command_Control
            // throws for years outside 2000–2255.
            DateTime dt = DateTime.Now;
            MData.NT_W.year = dt.Year - 2000;
            MData.NT_W.mon = dt.Month;
            MData.NT_W.day = dt.Day;
            MData.NT_W.hour = dt.Hour;
            MData.NT_W.min = dt.Minute;
            MData.NT_W.sec = dt.Second;
            RS232_Send_Command_Control(CMD.cmd_RTC_SETUP);
        }

        private void mnuQueryAll_Click(object sender, EventArgs e)
        {
            // Queries are sent in this order; the log info and RTC queries are included only when
            // CONF_R.DevType, which the basic info reply sets, is 1.
            btnBasicInforQuery_Click(null, null);   // Basic Infor Query
            btnHeaterQuery_Click(null, null);       // Heater Query
            if (MData.CONF_R.DevType == 1) // 1 Hour
            {
                btnLogInforQuery_Click(null, null);     // Log Infor Count
                btnRTCQuery_Click(null, null);          // RTC Query
            }
            btnValueQuery_Click(null, null);        // Value Query
        }

        private void frmMain_RegionChanged(object sender, EventArgs e)
        {

        }

        private void forDebugToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (chkAutoQuery.Checked) chkAutoQuery.Checked = false;
            frmDebug frmdebug = new frmDebug();
            frmdebug.Show(this);
            this.Visible = false;
        }

        private void rTCQueryToolStripMenuItem_Click(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Runs on its own thread while the port is open. Bytes go into the ring buffer cRS232.BUF
        /// at Head, which wraps to 0 at MaxBuffer. Once unread data exists and cTim.RS232 shows
        /// more than 100 idle counts, CMD_MessageFromDevice tries to extract a frame; an accepted
        /// frame is copied into cRS232.data (payload) and RecData (whole frame), then RecFlag hands
        /// it to the UI timer. Any exception ends the loop silently.
        /// </summary>
        private void RS232_Receive_Thread_Process()
        {
            try
            {
                while (cRS232.msc.IsOpen)
                {
                    if (cRS232.msc.BytesToRead != 0)
                    {
                        for (int i = 0; i < cRS232.msc.BytesToRead; i++)
                        {
                            cRS232.BUF[cRS232.Head++] = (byte)cRS232.msc.ReadByte();
                            cRS232.Head %= cRS232.MaxBuffer;
                            // Resetting the idle counter on every byte means a frame is processed
                            // only after the line has been quiet for the threshold.
                            cTim.RS232 = 0;
                        }
                    }

                    if (cRS232.Head != cRS232.Tail) if (cTim.RS232 > (1000 * 100) / 1000)  // RS232 Head와 Tail이 다를때만... && 통신 후 100ms 까지 기다리다가 통신처리
                        {
                            if (cRS232.CMD_MessageFromDevice())
                            {
                                cRS232.cmd = cRS232.CMD_RxBuf[1];
                                // Frame layout: byte 1 is the command, bytes 2–3 the payload size
                                // in little-endian order, the payload starts at byte 4, and one
                                // trailing byte follows. Example: size bytes 0x2C and 0x01 give 44
                                // + 1 * 256 = 300, so the frame is 4 + 300 + 1 = 305 bytes.
                                cRS232.size = cRS232.CMD_RxBuf[2] + (cRS232.CMD_RxBuf[3] * 256);

                                int frameLength = 4 + cRS232.size + 1;
                                // A frame whose size would overrun data, CMD_RxBuf or RecData is
                                // dropped without raising RecFlag.
                                if (cRS232.size <= cRS232.data.Length &&
                                    frameLength <= cRS232.CMD_RxBuf.Length &&
                                    frameLength <= cRS232.RecData.data.Length)
                                {
                                    for (int i = 0; i < cRS232.size; i++)
                                        cRS232.data[i] = cRS232.CMD_RxBuf[i + 4];

                                    // 수신한 데이타로 씽크
                                    cRS232.RecData.size = frameLength;
                                    for (int i = 0; i < cRS232.RecData.size; i++)
                                        cRS232.RecData.data[i] = cRS232.CMD_RxBuf[i];
                                    cRS232.RecData.Make_String();       // Liststring Update

                                    // RecFlag is set last, after data and RecData are filled,
                                    // because the UI timer reads them as soon as it sees the flag;
                                    // RecCNT counts accepted frames.
                                    cRS232.RecFlag = true;
                                    ++cRS232.RecCNT;
                                }
                            }
                        }

                    // When a partial frame is pending (CMD_RX_STATE non-zero) and more than 5 idle
                    // counts have passed, RS232_INIT resets the receive state.
                    if (cTim.RS232 > (1000 * 5) / 1000 && cRS232.CMD_RX_STATE != 0)
                    {
                        cRS232.RS232_INIT();
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Handles the frame last accepted by the reader thread: it switches on cRS232.cmd, reads
        /// the payload from cRS232.data through index i, and updates MData and the controls.
        /// RecFlag is cleared first so the timer does not handle the same frame twice. Wait_Flag is
        /// set after the switch for every command, including those with no case here.
        /// </summary>
        private void RS232_RECEIVE_MESSAGE()
        {
            byte[] DT = new byte[4];
            byte[] RD = new byte[4];
            int i = 0;
            cRS232.RecFlag = false;

            cRS232.CmdReceiveFlag = true;
            byte yy, mm, dd, th, tm, ts;

            ushort record_count;

            int ver_temp = 0;

            string Data = "";

            int devtype;
            int nodata;

            ushort data_size;
            uint tmprtc;

            switch (cRS232.cmd)
            {
                // The device reports that it could not send its log.
                case CMD.cmd_LOG_SEND_ERROR:
                    labLogProc.Visible = false;
                    labResult.Text += "\nLog Download Error.\n";
                    MessageBox.Show("Log download 오류.\n 재실행 해주세요.", "Error Message");
                    break;
                case CMD.cmd_BASIC_INFOR_RETURN:
                    // Payload: 1 byte of device type, 12 serial-number characters and 6 version
                    // characters, 19 bytes in all.
                    MData.CONF_R.DevType = cRS232.data[i++];
                    MData.CONF_R.SN = "";
                    for (int loopcnt = 0; loopcnt < 12; loopcnt++)
                        MData.CONF_R.SN += Convert.ToChar(cRS232.data[i++]).ToString();
                    MData.CONF_R.VERSION = "";
                    for (int loopcnt = 0; loopcnt < 6; loopcnt++)
                        MData.CONF_R.VERSION += (Convert.ToChar(cRS232.data[i++])).ToString();

                    Data += $"Device Type : {MData.CONF_R.DevType}\n\n";
                    Data += $"Serial No : {MData.CONF_R.SN}\n\n";
                    Data += $"Version : {MData.CONF_R.VERSION}";
                    // Only DevType 1 enables the Log & RTC group; any other value disables it.
                    labBasicInfor.Text = Data;
                    // Device Type
                    if (MData.CONF_R.DevType == 1)
                        groupLog.Enabled = true;
                    else
                        groupLog.Enabled = false;
                    break;
                case CMD.cmd_HEATER_INFOR_RETURN:
                    // Payload: enable flag, high set point and low set point, one byte each. The
                    // set points must lie within the spin boxes' ranges (20–40 and 10–30), since
                    // NumericUpDown.Value throws for values outside Minimum and Maximum.
                    MData.CONF_R.HEATER_EN = cRS232.data[i++];
                    MData.CONF_R.TEMP_HIGH_SET = cRS232.data[i++];
                    MData.CONF_R.TEMP_LOW_SET = cRS232.data[i++];
                    chkHeaterEnable.Checked = Convert.ToBoolean(MData.CONF_R.HEATER_EN);
                    numHeaterHigh.Value = Convert.ToDecimal(MData.CONF_R.TEMP_HIGH_SET);
                    numHeaterLow.Value = Convert.ToDecimal(MData.CONF_R.TEMP_LOW_SET);
                    break;
                case CMD.cmd_RTC_RETURN:
                    // Six bytes: year offset from 2000, month, day, hour, minute, second.
                    yy = cRS232.data[i++]; mm = cRS232.data[i++]; dd = cRS232.data[i++];
                    th = cRS232.data[i++]; tm = cRS232.data[i++]; ts = cRS232.data[i++];
                    DateTime dt;
                    try
                    {
                        dt = new DateTime(yy + 2000, mm, dd, th, tm, ts);

                    }
                    catch
                    {
                        // An impossible date, such as month 0, stores this fixed value in NT_R,
                        // while labRTC below still shows the raw fields.
                        dt = new DateTime(2000, 1, 1, 0, 0, 0);
                    }
                    MData.NT_R = dt;

                    labRTC.Visible = true;
                    labRTC.Text = $"{yy + 2000:D4}.{mm:D2}.{dd:D2} {th:D2}:{tm:D2}:{ts:D2}";

                    break;
                case CMD.cmd_VALUE_RETURN:
                    // Twelve little-endian 16-bit values, 24 bytes: PM1, PM2d5 and PM10 for the
                    // 6-second, 1-minute, 10-minute and 1-hour groups in that order; bytes 0x2C
                    // and 0x01, for example, read as 300. Only RD[0] and RD[1] are rewritten, and
                    // ToUInt16 reads just those two.
                    for (int loopcnt = 0; loopcnt < 2; loopcnt++)
                        RD[loopcnt] = cRS232.data[i++];
                    MData.DUST_6SEC.PM1 = BitConverter.ToUInt16(RD, 0);

                    for (int loopcnt = 0; loopcnt < 2; loopcnt++)
                        RD[loopcnt] = cRS232.data[i++];
                    MData.DUST_6SEC.PM2d5 = BitConverter.ToUInt16(RD, 0);

                    for (int loopcnt = 0; loopcnt < 2; loopcnt++)
                        RD[loopcnt] = cRS232.data[i++];
                    MData.DUST_6SEC.PM10 = BitConverter.ToUInt16(RD, 0);

                    for (int loopcnt = 0; loopcnt < 2; loopcnt++)
                        RD[loopcnt] = cRS232.data[i++];
                    MData.DUST_1MIN.PM1 = BitConverter.ToUInt16(RD, 0);

                    for (int loopcnt = 0; loopcnt < 2; loopcnt++)
                        RD[loopcnt] = cRS232.data[i++];
                    MData.DUST_1MIN.PM2d5 = BitConverter.ToUInt16(RD, 0);

                    for (int loopcnt = 0; loopcnt < 2; loopcnt++)
                        RD[loopcnt] = cRS232.data[i++];
                    MData.DUST_1MIN.PM10 = BitConverter.ToUInt16(RD, 0);

                    for (int loopcnt = 0; loopcnt < 2; loopcnt++)
                        RD[loopcnt] = cRS232.data[i++];
                    MData.DUST_10MIN.PM1 = BitConverter.ToUInt16(RD, 0);

                    for (int loopcnt = 0; loopcnt < 2; loopcnt++)
                        RD[loopcnt] = cRS232.data[i++];
                    MData.DUST_10MIN.PM2d5 = BitConverter.ToUInt16(RD, 0);

                    for (int loopcnt = 0; loopcnt < 2; loopcnt++)
                        RD[loopcnt] = cRS232.data[i++];
                    MData.DUST_10MIN.PM10 = BitConverter.ToUInt16(RD, 0);

                    for (int loopcnt = 0; loopcnt < 2; loopcnt++)
                        RD[loopcnt] = cRS232.data[i++];
                    MData.DUST_1HOUR.PM1 = BitConverter.ToUInt16(RD, 0);

                    for (int loopcnt = 0; loopcnt < 2; loopcnt++)
                        RD[loopcnt] = cRS232.data[i++];
                    MData.DUST_1HOUR.PM2d5 = BitConverter.ToUInt16(RD, 0);

                    for (int loopcnt = 0; loopcnt < 2; loopcnt++)
                        RD[loopcnt] = cRS232.data[i++];
                    MData.DUST_1HOUR.PM10 = BitConverter.ToUInt16(RD, 0);

                    // The whole label is replaced here, whereas the log download path appends to
                    // it.
                    Data = "\n";
                    Data += $"DateTime : {DateTime.Now}\n\n";
                    Data += $"6SEC PM1 : {MData.DUST_6SEC.PM1}\n";
                    Data += $"6SEC PM2d5 : {MData.DUST_6SEC.PM2d5}\n";
                    Data += $"6SEC PM10 : {MData.DUST_6SEC.PM10}\n\n";

                    Data += $"1MIN PM1 : {MData.DUST_1MIN.PM1}\n";
                    Data += $"1MIN PM2d5 : {MData.DUST_1MIN.PM2d5}\n";
                    Data += $"1MIN PM10 : {MData.DUST_1MIN.PM10}\n\n";

                    Data += $"10MIN PM1 : {MData.DUST_10MIN.PM1}\n";
                    Data += $"10MIN PM2d5 : {MData.DUST_10MIN.PM2d5}\n";
                    Data += $"10MIN PM10 : {MData.DUST_10MIN.PM10}\n\n";

                    Data += $"1HOUR PM1 : {MData.DUST_1HOUR.PM1}\n";
                    Data += $"1HOUR PM2d5 : {MData.DUST_1HOUR.PM2d5}\n";
                    Data += $"1HOUR PM10 : {MData.DUST_1HOUR.PM10}\n\n";

                    labResult.Text = Data;
                    break;
                case CMD.cmd_LOG_INFOR_RETURN:
                    // Payload: 1 byte of log type, then a 4-byte little-endian record count; bytes
                    // 0x58, 0x02, 0x00, 0x00 give 600. The log type byte is used directly as the
                    // combo index (0 = "1 Hour", 1 = "1 Min").
                    MData.CONF_R.LogType = cRS232.data[i++];
                    for (int loopcnt = 0; loopcnt < 4; loopcnt++)
                        RD[loopcnt] = cRS232.data[i++];
                    MData.LOG.dNo = BitConverter.ToUInt32(RD, 0);
                    cmbLogType.SelectedIndex = MData.CONF_R.LogType;

                    labLogDataNo.Visible = true;
                    labLogDataNo.Text = $"No:{MData.LOG.dNo}";
                    break;
                case CMD.cmd_LOG_SEND_RETURN:

                    // The ACK is sent before this packet is parsed. RS232_Send_Command_Control
                    // does not wait on cmd_Received_OK, so the device can start the next packet at once.
                    RS232_Send_Command_Control(CMD.cmd_Received_OK);
                    i = 0;
                    devtype = cRS232.data[i++];
                    nodata = cRS232.data[i++];
                    // Payload: device type, a packet number counted from 1, a 2-byte data size,
                    // then records of 4 time bytes and 2 PM2.5 bytes. The packet number sets the
                    // first slot: with DATA_SIZE_BYTE 6, 1200 / 6 = 200 records per packet, so
                    // packet 3 starts at R_No (3 - 1) * 200 = 400.
                    MData.LOG.R_No = ((nodata - 1) * (1200 / MData.DATA_SIZE_BYTE));

                    for (int loopcnt = 0; loopcnt < 2; loopcnt++)
                        DT[loopcnt] = cRS232.data[i++];
                    data_size = BitConverter.ToUInt16(DT, 0);
                    // The record count is data_size divided by the record size. One more is added
                    // when data_size is not a multiple of the record size.
                    record_count = (ushort)(data_size / MData.DATA_SIZE_BYTE);
                    // With DATA_SIZE_BYTE 6, data_size 1200 gives 200 records and 1203 gives 201.
                    if ((data_size % MData.DATA_SIZE_BYTE) != 0) record_count++;
                    for (int loopcnt = 0; loopcnt < record_count; loopcnt++)
                    {
                        // The loop stops early when R_No falls outside LOG.data or the next record
                        // would read past the end of cRS232.data.
                        if (MData.LOG.R_No < 0 || MData.LOG.R_No >= MData.LOG.data.Length ||
                            i + MData.DATA_SIZE_BYTE > cRS232.data.Length)
                            break;

                        for (int loopcnt1 = 0; loopcnt1 < 4; loopcnt1++)
                            DT[loopcnt1] = cRS232.data[i++];
                        tmprtc = BitConverter.ToUInt32(DT, 0);

                        // The 32-bit timestamp packs fields from the top: year offset in bits
                        // 26–31, month 22–25, day 17–21, hour 12–16, minute 6–11, second 0–5. For
                        // example 0x04420000 gives year offset 1, month 1, day 1 and a zero time.
                        yy = (byte)(tmprtc >> 26 & 0x3F);
                        mm = (byte)(tmprtc >> 22 & 0xF);
                        dd = (byte)(tmprtc >> 17 & 0x1F);
                        th = (byte)(tmprtc >> 12 & 0x1F);
                        tm = (byte)(tmprtc >> 6 & 0x3F);
                        ts = (byte)(tmprtc & 0x3F);

                        try
                        {
                            MData.LOG.data[MData.LOG.R_No].DT = new DateTime(yy + 2000, mm, dd, th, tm, ts);

                        }
                        catch
                        {
                            // A record with an invalid date keeps whatever DT its slot already
                            // held; its PM2.5 value is still stored and R_No still advances.
                            ver_temp++;
                        }
                        for (int loopcnt1 = 0; loopcnt1 < 2; loopcnt1++)
                            DT[loopcnt1] = cRS232.data[i++];
                        MData.LOG.data[MData.LOG.R_No].PM2d5 = BitConverter.ToUInt16(DT, 0);
                        ++MData.LOG.R_No;
                    }
                    MData.LOG.IsReceivedFlag_temp = true;

                    // Progress is the share of stored records in the expected count: with R_No 150
                    // and dNo 600 the label shows 25.0%.
                    labLogProc.Text = $"{(float)(MData.LOG.R_No * 100 / MData.LOG.dNo):0.0}%";
                    // Completion is judged only by R_No reaching dNo; the log is then sorted, a
                    // graph window opened and IsReceivedFlag set.
                    if (MData.LOG.R_No >= MData.LOG.dNo)    // Download Data is Done
                    {
                        LogData_Sorting();
                        frmGraph graph = new frmGraph();
                        graph.Show(this);

                        MData.LOG.IsReceivedFlag = true;

                        labLogProc.Visible = false;
                        labResult.Text += "\n\nLog Download done!";
                    }
                    break;
                case CMD.cmd_SN_QUERY:
                    // Only the 12 serial-number characters, without the type and version fields of
                    // the basic info reply.
                    MData.CONF_R.SN = "";
                    for (int loopcnt = 0; loopcnt < 12; loopcnt++)
                        MData.CONF_R.SN += Convert.ToChar(cRS232.data[i++]).ToString();
                    break;
                case CMD.cmd_VERSION_QUERY:
                    MData.CONF_R.VERSION = "";
                    // Length-prefixed: the first byte gives the character count, and reading also
                    // stops at the end of cRS232.data.
                    ver_temp = cRS232.data[i++];
                    for (int loopcnt = 0; loopcnt < ver_temp && i < cRS232.data.Length; loopcnt++)
                        MData.CONF_R.VERSION += (Convert.ToChar(cRS232.data[i++])).ToString();
                    break;
                case CMD.CMD_BL_DataSize_Query:
                case CMD.CMD_RECEIVE_OK:
                case CMD.CMD_BL_Ready:
                case CMD.CMD_BOOT_STATUS_QUERY:
                    // Bootloader replies only set Wait_DFU_key; nothing is displayed for them.
                    cRS232.Wait_DFU_key = true;
                    break;
            }
            cRS232.Wait_Flag = true;
        }

        /// <summary>
        /// Builds the payload for cmd in a 128-byte buffer, where i ends as the payload length, and
        /// sends it through cRS232.RS232Command. Query commands carry no payload (length 0). A
        /// command without a case returns false and sends nothing.
        /// </summary>
        public bool RS232_Send_Command_Control(byte cmd)
        {
            byte[] data = new byte[128];
            int i = 0;

            switch (cmd)
            {
                case CMD.cmd_VERSION_QUERY:
                    break;
                case CMD.cmd_Received_OK:
                    break;
                case CMD.cmd_HEATER_INFOR_QUERY:
                    break;
                case CMD.cmd_SN_QUERY:
                    break;
                case CMD.cmd_LOG_INFOR_QUERY:
                    break;
                case CMD.cmd_LOG_SEND_QUERY:
                    break;
                case CMD.cmd_LOG_CLEAR:
                    break;
                case CMD.cmd_VALUE_QUERY:
                    break;
                case CMD.cmd_RTC_QUERY:
                    break;
                case CMD.cmd_BASIC_INFOR_QUERY:
                    break;
                case CMD.cmd_RTC_SETUP:
                    // Six bytes taken from NT_W, which btnRTCSetup_Click fills; each value must
                    // fit 0–255, or Convert.ToByte throws.
                    data[i++] = Convert.ToByte(MData.NT_W.year);
                    data[i++] = Convert.ToByte(MData.NT_W.mon);
                    data[i++] = Convert.ToByte(MData.NT_W.day);
                    data[i++] = Convert.ToByte(MData.NT_W.hour);
                    data[i++] = Convert.ToByte(MData.NT_W.min);
                    data[i++] = Convert.ToByte(MData.NT_W.sec);
                    break;
                case CMD.cmd_LogType_SETUP:
                    data[i++] = MData.CONF_W.LogType;
                    break;
                case CMD.cmd_HEATER_SETUP:
                    data[i++] = MData.CONF_W.HEATER_EN;
                    data[i++] = MData.CONF_W.TEMP_HIGH_SET;
                    data[i++] = MData.CONF_W.TEMP_LOW_SET;
                    break;
                case CMD.cmd_SN_SETUP:
                    // CONF_W.SN must have at least 12 characters, each fitting in a byte; a 0xF0
                    // byte comes before them, making a 13-byte payload.
                    char[] schar = MData.CONF_W.SN.ToCharArray();
                    data[i++] = 0xF0;
                    for (int loopcnt = 0; loopcnt < 12; loopcnt++)
                        data[i++] = Convert.ToByte(schar[loopcnt]);
                    break;
                case CMD.cmd_MODEL_TYPE_SETUP:
                    // The same leading 0xF0 byte, then the model type, for a 2-byte payload.
                    data[i++] = 0xF0;
                    data[i++] = MData.CONF_W.DevType;
                    break;
                default:
                    return false;
            }
            cRS232.RS232Command(cmd, i, data);
            if (cmd == CMD.cmd_Received_OK ||      // Command Packet ACK 가 없는 커맨드가 존재... 
                cmd == CMD.cmd_LOG_SEND_QUERY) return true;
            // Every other command returns the result of RS232Command_Wait(2000); Log_Download
            // relies on this result to report a failed info query.
            return cRS232.RS232Command_Wait(2000);
        }
    }
}
