/*
 * Drives a firmware update over the serial link: the user picks a .bin file, and the update button
 * checks whether the device is in its boot loader, resets it into that mode if not, then streams
 * the file in 1024-byte chunks. Replies are handled on a UI timer that polls a shared flag and
 * hands each message to RS232_RECEIVE_MESSAGE, which stores decoded values in nStruct for the
 * update steps to read. The device's byte counts are compared with the file size before the final
 * done command is sent. Closing the form shows its owning frmMain again.
 */
using System;
using System.Data;
using System.Text;
using System.Windows.Forms;
using System.IO;

namespace ZALBETEC {
    public partial class frmBoot : Form {

        #region Parameter

        /// <summary>
        /// Incremented once for each message handled by RS232_RECEIVE_MESSAGE.
        /// </summary>
        public int ReceiveCount = 0;
        #endregion

        public frmBoot() {
            InitializeComponent();
        }

        /// <summary>
        /// Expects the form's Owner to be a frmMain, which was hidden while this form was open.
        /// </summary>
        private void frmBoot_FormClosed(object sender, FormClosedEventArgs e) {
            frmMain _frm = this.Owner as frmMain;
            _frm.Visible = true;
        }

        private void frmBoot_Load(object sender, EventArgs e) {
            // Stays disabled until mnuOpen_Click has loaded a file.
            btnUpdate.Enabled = false;
        }

        /// <summary>
        /// The timer runs from construction at a 1 ms interval. The flag is cleared before
        /// handling, so each raised flag is processed once.
        /// </summary>
        private void tmRS232_Tick(object sender, EventArgs e) {
            if (nRS232.cRS232.Wait_DFU_key) {
                nRS232.cRS232.Wait_DFU_key = false;

                RS232_RECEIVE_MESSAGE();
            }

            // Counts every tick, whether or not a message arrived.
            nStruct.cTim.RS232++;
        }

        #region RS232 Process
        /// <summary>
        /// Decodes the last received reply into shared state that btnUpdate_Click and
        /// FW_Download_Process read after their commands return.
        /// </summary>
        public void RS232_RECEIVE_MESSAGE() {
            byte[] Temp = new byte[4];
            int address = 0;

            ReceiveCount++;

            // Raised for every message, whatever its command.
            nRS232.cRS232.Wait_DFU_Flag = true;

            switch (nRS232.cRS232.cmd) {
                case nRS232.CMD.CMD_BL_Ready:
                    nStruct.cData.IsDeviceReady = true;
                    break;
                case nRS232.CMD.CMD_SYSTEM_RESET:
                    break;
                case nRS232.CMD.CMD_BL_DataSize_Query:
                    // Reply layout: data bytes 0-3 hold SendSize and bytes 4-7 hold ReceivedSize,
                    // each read with BitConverter in the machine's byte order.
                    for (int i = 0; i < 4; i++) Temp[i] = nRS232.cRS232.data[address++];
                    nStruct.MData.DFU.SendSize = BitConverter.ToUInt32(Temp, 0);

                    for (int i = 0; i < 4; i++) Temp[i] = nRS232.cRS232.data[address++];
                    nStruct.MData.DFU.ReceivedSize = BitConverter.ToUInt32(Temp, 0);
                    break;
                case nRS232.CMD.CMD_BOOT_STATUS_QUERY:
                    // Any nonzero first data byte counts as being in boot mode.
                    nStruct.MData.DFU.IsBootStatus = Convert.ToBoolean(nRS232.cRS232.data[0]);
                    break;
                default:
                    break;
            }
        }
        #endregion

        #region F/W Update Process

        //size 보내기, 
        private bool Data_Size_Send(int size) {
            byte[] buf = new byte[4096];
            int address = 0;

            // Only the first 4 bytes of the 4096-byte buffer are filled, so address ends at 4,
            // which is the length passed.
            byte[] ch2 = BitConverter.GetBytes((uint)size);
            for (int i = 0; i < 4; i++) buf[address++] = ch2[i];

            return nRS232.cRS232.RS232Command_DFU(nRS232.CMD.CMD_BL_DataSize_Set, address, buf, 5000);
        }

        private void mnuOpen_Click(object sender, EventArgs e) {
            openDlg.Title = "DSM101 F/W Update File ...";
            openDlg.Filter = "(*.bin)|*.bin";
            openDlg.FileName = "";
            openDlg.ShowDialog();

            // FileName is cleared before the dialog opens, so an empty name here means the user
            // cancelled.
            if (openDlg.FileName != "") {
                txtMsg.Text = "F/W Update Ready. ";
                btnUpdate.Enabled = true;

                nStruct.cData.FullName = openDlg.FileName;
                nFile.cFile.FileOpen(openDlg.FileName);

                DateTime dt = File.GetLastWriteTime(openDlg.FileName);
                // Shows cData.FileName followed by the file's last write time as year/month/day
                // with 24-hour time.
                labFileName.Text = nStruct.cData.FileName + " (" + string.Format("{0:yyyy/M/d HH:mm:ss}", dt) + ")";
            }
        }

        private void exitToolStripMenuItem_Click(object sender, EventArgs e) {
            this.Close();
        }

        private void btnClose_Click(object sender, EventArgs e) {
            this.Close();
        }

        //Data (1024 Byte) 보내기
        private bool Data_Send(int size, byte[] inBuf) {
            byte[] buf = new byte[4096];
            int address = 0;

            // After the copy, address equals size, and that is the length passed. Slots from size
            // up to 1024 are zeroed so nothing is left over from earlier use of the buffer.
            for (int i = 0; i < size; i++) buf[address++] = inBuf[i];
            for (int i = size; i < 1024; i++) buf[i] = 0;

            return nRS232.cRS232.RS232Command_DFU(nRS232.CMD.CMD_BL_DataSend, address, buf, 2000);
        }

        private bool DFU_Mode_Setup() {
            byte[] buf = new byte[64];
            int address = 0;

            // The payload is one byte holding the CMD_BL_DataSize_Set code, so address is 1.
            buf[address++] = nRS232.CMD.CMD_BL_DataSize_Set;

            if (nRS232.cRS232.RS232Command_DFU(nRS232.CMD.CMD_SYSTEM_RESET, address, buf, 10000)) {
                // IsDeviceReady is set by RS232_RECEIVE_MESSAGE when the device answers
                // CMD_BL_Ready after the reset.
                if (nStruct.cData.IsDeviceReady) return true;
                else return false;
            }
            else return false;
        }



        /// <summary>
        /// The boot status query's return value is not checked. The decision rests on IsBootStatus
        /// as the receive handler left it.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e) {
            txtMsg.Text = "F/W Update Start";


            //BootLoader 모드인지 확인.
            nRS232.cRS232.RS232Command_DFU(nRS232.CMD.CMD_BOOT_STATUS_QUERY, 5000);

            // Cleared after the query so that only a CMD_BL_Ready reply during DFU_Mode_Setup, or
            // an already-active boot status, can enable the download.
            nStruct.cData.IsDeviceReady = false;

            if (!nStruct.MData.DFU.IsBootStatus) DFU_Mode_Setup();
            else nStruct.cData.IsDeviceReady = true;

            if (nStruct.cData.IsDeviceReady) {
                if (FW_Download_Process()) {
                    txtMsg.Text = "F/W Update done. O.K";
                }
                else {
                    txtMsg.Text = "F/W Update Error. Please retry";
                }
            }
            else {
                txtMsg.Text = " F/W Update Error. Please retry";
            }
        }

        /// <summary>
        /// Returns true only if every chunk is accepted, the device's reported ReceivedSize equals
        /// SendSize, and the done command succeeds.
        /// </summary>
        private bool FW_Download_Process() {
            int i, size;
            int address = 0;
            byte[] CMD_TX_BUFF = new byte[1024];

            nStruct.MData.DFU.ReceivedSize = 0;
            nStruct.MData.DFU.SendSize = (uint)nStruct.cData.size;

            if (!Data_Size_Send(nStruct.cData.size)) return false;

            // Rounds up. For a 2500-byte file, 2500/1024 = 2 with remainder 452, so Cnt = 3.
            int Cnt = nStruct.cData.size / 1024;
            if (nStruct.cData.size % 1024 != 0) Cnt++;

            address = 0;

            bool IsDone = false;

            for (int n = 0; n < Cnt; n++) {
                // Every chunk but the last is full. In the 2500-byte example, the last chunk is
                // 2500 - 2*1024 = 452 bytes.
                if (n < Cnt - 1) size = 1024;
                else size = nStruct.cData.size - n * 1024;

                // CMD_TX_BUFF is reused, so bytes past size may still hold the previous chunk.
                // Data_Send copies only size bytes.
                for (i = 0; i < size; i++) CMD_TX_BUFF[i] = nStruct.cData.rData[address++];

                for (int k = 0; k < 2; k++) { //2번만...
                    IsDone = Data_Send(size, CMD_TX_BUFF);

                    if (IsDone) break;
                }

                if (!IsDone) {
                    return false;
                }

                // Progress is integer percent: with Cnt = 3 it shows 33, 66, then 100.
                txtMsg.Text = string.Format("F/W Download : {0}%", (n + 1) * 100 / Cnt);
            }

            nUtil.cUtil.mDelay_ms(100);

            // This query makes RS232_RECEIVE_MESSAGE overwrite SendSize and ReceivedSize with the
            // device's own counts before they are compared.
            if (nRS232.cRS232.RS232Command_DFU(nRS232.CMD.CMD_BL_DataSize_Query, 2000)) {
                if (nStruct.MData.DFU.SendSize == nStruct.MData.DFU.ReceivedSize) {
                    if (nRS232.cRS232.RS232Command_DFU(nRS232.CMD.CMD_BL_DataSend_Done, 2000)) {
                        return true;
                    }
                    else return false;
                }
                else return false;
            }
            else return false;
        }

        #endregion

    }
}
