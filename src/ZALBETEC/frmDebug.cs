/*
 * A diagnostic form that queries the device and displays what the replies leave in nStruct.MData,
 * and writes a serial number or device type through the owning frmMain. Query buttons send a
 * command, wait up to 2000, then show CONF_R or the dust averages as they stand. Setup buttons
 * fill CONF_W before asking frmMain to send.
 */
using System;
using System.Windows.Forms;

namespace ZALBETEC {
    public partial class frmDebug : Form {
        public frmDebug() {
            InitializeComponent();
        }

        private void frmDebug_Load(object sender, EventArgs e) {
            // Guarantees a valid index, so btnDeviceSetup_Click never converts -1.
            cmbDeviceType.SelectedIndex = 0;
        }

        private void frmDebug_FormClosed(object sender, FormClosedEventArgs e) {
            // Expects Owner to be a frmMain and makes it visible again.
            frmMain _frm = this.Owner as frmMain;
            _frm.Visible = true;
        }
        private void btnBasicInforQuery_Click(object sender, EventArgs e) {
            // The wait's result is not checked, so the label shows CONF_R as it stands afterward.
            nRS232.cRS232.RS232Command(nRS232.CMD.cmd_BASIC_INFOR_QUERY);
            nRS232.cRS232.RS232Command_Wait(2000);

            labResult.Text = "";
            labResult.Text += string.Format("Device Type : {0}\n", nStruct.MData.CONF_R.DevType);
            labResult.Text += string.Format("Serial No : {0}\n", nStruct.MData.CONF_R.SN);
            labResult.Text += string.Format("Version : {0}\n", nStruct.MData.CONF_R.VERSION);
        }

        private void btnHeaterQuery_Click(object sender, EventArgs e) {
            nRS232.cRS232.RS232Command(nRS232.CMD.cmd_HEATER_INFOR_QUERY);
            nRS232.cRS232.RS232Command_Wait(2000);

            labResult.Text = "";
            labResult.Text += string.Format("Heater Enable : {0}\n", nStruct.MData.CONF_R.HEATER_EN);
            labResult.Text += string.Format("Heater High Level : {0}\n", nStruct.MData.CONF_R.TEMP_HIGH_SET);
            labResult.Text += string.Format("Heater Low Level : {0}\n", nStruct.MData.CONF_R.TEMP_LOW_SET);
        }

        /// <summary>
        /// All twelve values come from a single cmd_VALUE_QUERY reply that covers the 6-second,
        /// 1-minute, 10-minute and 1-hour averages.
        /// </summary>
        private void btnValueQuery_Click(object sender, EventArgs e) {
            // The text starts with a newline, and a blank line separates each averaging period's
            // group of three values.
            nRS232.cRS232.RS232Command(nRS232.CMD.cmd_VALUE_QUERY);
            nRS232.cRS232.RS232Command_Wait(2000);

            string str = "\n";
            str += string.Format("6SEC PM1 : {0}\n", nStruct.MData.DUST_6SEC.PM1);
            str += string.Format("6SEC PM2d5 : {0}\n", nStruct.MData.DUST_6SEC.PM2d5);
            str += string.Format("6SEC PM10 : {0}\n\n", nStruct.MData.DUST_6SEC.PM10);
            str += string.Format("1MIN PM1 : {0}\n", nStruct.MData.DUST_1MIN.PM1);
            str += string.Format("1MIN PM2d5 : {0}\n", nStruct.MData.DUST_1MIN.PM2d5);
            str += string.Format("1MIN PM10 : {0}\n\n", nStruct.MData.DUST_1MIN.PM10);
            str += string.Format("10MIN PM1 : {0}\n", nStruct.MData.DUST_10MIN.PM1);
            str += string.Format("10MIN PM2d5 : {0}\n", nStruct.MData.DUST_10MIN.PM2d5);
            str += string.Format("10MIN PM10 : {0}\n\n", nStruct.MData.DUST_10MIN.PM10);
            str += string.Format("1HOUR PM1 : {0}\n", nStruct.MData.DUST_1HOUR.PM1);
            str += string.Format("1HOUR PM2d5 : {0}\n", nStruct.MData.DUST_1HOUR.PM2d5);
            str += string.Format("1HOUR PM10 : {0}\n\n", nStruct.MData.DUST_1HOUR.PM10);

            labResult.Text = str;
        }

        private void btnSNSetup_Click(object sender, EventArgs e) {
            frmMain _frm = this.Owner as frmMain;

            // CONF_W.SN must be set before sending, since RS232_Send_Command_Control is given only
            // the command code.
            nStruct.MData.CONF_W.SN = txtSN.Text;

            // The command is sent only for exactly 12 characters; any other length shows an error
            // box.
            if (nStruct.MData.CONF_W.SN.Length == 12) {
                _frm.RS232_Send_Command_Control(nRS232.CMD.cmd_SN_SETUP);
                nUtil.cUtil.mDelay_ms(2000);

                // Re-runs the info query so the label shows the serial number the device now
                // reports.
                this.btnBasicInforQuery_Click(null, null);
            }
            else {
                MessageBox.Show("Serial No Error. 확인해 주세요", "Error Message");
            }
        }

        private void btnDeviceSetup_Click(object sender, EventArgs e) {
            frmMain _frm = this.Owner as frmMain;

            // Index 0 ("Normal Type") sends 0, and index 1 ("RTC and Log Type") sends 1.
            nStruct.MData.CONF_W.DevType = Convert.ToByte(cmbDeviceType.SelectedIndex);
            _frm.RS232_Send_Command_Control(nRS232.CMD.cmd_MODEL_TYPE_SETUP);
            nUtil.cUtil.mDelay_ms(2000);
        }
    }
}
