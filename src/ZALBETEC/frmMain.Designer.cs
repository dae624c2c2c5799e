using System.ComponentModel;
using System.Windows.Forms;

namespace ZALBETEC
{
    partial class frmMain
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.controlToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuQueryAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.fWUpgradeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.forDebugToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.commLogToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.clearToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sts = new System.Windows.Forms.StatusStrip();
            this.labComStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.cmbComPort = new System.Windows.Forms.ToolStripComboBox();
            this.btnFindPort = new System.Windows.Forms.ToolStripButton();
            this.btnUartConnect = new System.Windows.Forms.ToolStripSplitButton();
            this.toolStripLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.labResult = new System.Windows.Forms.Label();
            this.btnValueQuery = new System.Windows.Forms.Button();
            this.chkAutoQuery = new System.Windows.Forms.CheckBox();
            this.labBasicInfor = new System.Windows.Forms.Label();
            this.tmRS232 = new System.Windows.Forms.Timer(this.components);
            this.openDlg = new System.Windows.Forms.OpenFileDialog();
            this.tmAutoQuery = new System.Windows.Forms.Timer(this.components);
            this.listComLog = new System.Windows.Forms.ListBox();
            this.chkComLog = new System.Windows.Forms.CheckBox();
            this.splitMain = new System.Windows.Forms.SplitContainer();
            this.btnBasicInforQuery = new System.Windows.Forms.Button();
            this.groupLog = new System.Windows.Forms.GroupBox();
            this.labLogDataNo = new System.Windows.Forms.Label();
            this.labRTC = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.labLogProc = new System.Windows.Forms.Label();
            this.cmbLogType = new System.Windows.Forms.ComboBox();
            this.btnRTCSetup = new System.Windows.Forms.Button();
            this.btnLogTypeSetup = new System.Windows.Forms.Button();
            this.btnRTCQuery = new System.Windows.Forms.Button();
            this.btnLogClear = new System.Windows.Forms.Button();
            this.btnLogDownload = new System.Windows.Forms.Button();
            this.btnLogInforQuery = new System.Windows.Forms.Button();
            this.groupHeater = new System.Windows.Forms.GroupBox();
            this.btnHeaterQuery = new System.Windows.Forms.Button();
            this.numHeaterHigh = new System.Windows.Forms.NumericUpDown();
            this.chkHeaterEnable = new System.Windows.Forms.CheckBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.numHeaterLow = new System.Windows.Forms.NumericUpDown();
            this.btnHeaterSet = new System.Windows.Forms.Button();
            this.splitSub = new System.Windows.Forms.SplitContainer();
            this.menuStrip1.SuspendLayout();
            this.sts.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).BeginInit();
            this.splitMain.Panel1.SuspendLayout();
            this.splitMain.Panel2.SuspendLayout();
            this.splitMain.SuspendLayout();
            this.groupLog.SuspendLayout();
            this.groupHeater.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeaterHigh)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeaterLow)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.splitSub)).BeginInit();
            this.splitSub.Panel1.SuspendLayout();
            this.splitSub.Panel2.SuspendLayout();
            this.splitSub.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.controlToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.commLogToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(1119, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.openToolStripMenuItem.Text = "Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(100, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(103, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // controlToolStripMenuItem
            // 
            this.controlToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuQueryAll,
            this.toolStripMenuItem3,
            this.fWUpgradeToolStripMenuItem,
            this.forDebugToolStripMenuItem});
            this.controlToolStripMenuItem.Name = "controlToolStripMenuItem";
            this.controlToolStripMenuItem.Size = new System.Drawing.Size(59, 20);
            this.controlToolStripMenuItem.Text = "&Control";
            // 
            // mnuQueryAll
            // 
            this.mnuQueryAll.Name = "mnuQueryAll";
            this.mnuQueryAll.Size = new System.Drawing.Size(152, 22);
            this.mnuQueryAll.Text = "Query All";
            this.mnuQueryAll.Click += new System.EventHandler(this.mnuQueryAll_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(149, 6);
            // 
            // fWUpgradeToolStripMenuItem
            // 
            this.fWUpgradeToolStripMenuItem.Name = "fWUpgradeToolStripMenuItem";
            this.fWUpgradeToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.fWUpgradeToolStripMenuItem.Text = "F/W Upgrade";
            this.fWUpgradeToolStripMenuItem.Click += new System.EventHandler(this.fWUpgradeToolStripMenuItem_Click);
            // 
            // forDebugToolStripMenuItem
            // 
            this.forDebugToolStripMenuItem.Name = "forDebugToolStripMenuItem";
            this.forDebugToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.forDebugToolStripMenuItem.Text = "For Debug";
            this.forDebugToolStripMenuItem.Click += new System.EventHandler(this.forDebugToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.aboutToolStripMenuItem.Checked = true;
            this.aboutToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Indeterminate;
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.aboutToolStripMenuItem.Text = "&About";
            this.aboutToolStripMenuItem.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // commLogToolStripMenuItem
            // 
            this.commLogToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clearToolStripMenuItem});
            this.commLogToolStripMenuItem.Name = "commLogToolStripMenuItem";
            this.commLogToolStripMenuItem.Size = new System.Drawing.Size(81, 20);
            this.commLogToolStripMenuItem.Text = "Comm_Log";
            // 
            // clearToolStripMenuItem
            // 
            this.clearToolStripMenuItem.Name = "clearToolStripMenuItem";
            this.clearToolStripMenuItem.Size = new System.Drawing.Size(101, 22);
            this.clearToolStripMenuItem.Text = "Clear";
            this.clearToolStripMenuItem.Click += new System.EventHandler(this.clearToolStripMenuItem_Click);
            // 
            // sts
            // 
            this.sts.AutoSize = false;
            this.sts.ImageScalingSize = new System.Drawing.Size(32, 32);
            this.sts.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.labComStatus,
            this.cmbComPort,
            this.btnFindPort,
            this.btnUartConnect,
            this.toolStripLabel1});
            this.sts.Location = new System.Drawing.Point(0, 651);
            this.sts.Name = "sts";
            this.sts.Size = new System.Drawing.Size(1119, 32);
            this.sts.TabIndex = 2;
            this.sts.Text = "statusStrip1";
            // 
            // labComStatus
            // 
            this.labComStatus.Name = "labComStatus";
            this.labComStatus.Size = new System.Drawing.Size(35, 27);
            this.labComStatus.Text = "COM";
            // 
            // cmbComPort
            // 
            this.cmbComPort.Name = "cmbComPort";
            this.cmbComPort.Size = new System.Drawing.Size(121, 32);
            // 
            // btnFindPort
            // 
            this.btnFindPort.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnFindPort.Image = ((System.Drawing.Image)(resources.GetObject("btnFindPort.Image")));
            this.btnFindPort.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnFindPort.Name = "btnFindPort";
            this.btnFindPort.Size = new System.Drawing.Size(60, 30);
            this.btnFindPort.Text = "Find Port";
            this.btnFindPort.Click += new System.EventHandler(this.btnFindPort_Click);
            // 
            // btnUartConnect
            // 
            this.btnUartConnect.AutoSize = false;
            this.btnUartConnect.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.btnUartConnect.Image = ((System.Drawing.Image)(resources.GetObject("btnUartConnect.Image")));
            this.btnUartConnect.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.btnUartConnect.Name = "btnUartConnect";
            this.btnUartConnect.Size = new System.Drawing.Size(80, 30);
            this.btnUartConnect.Text = "Connect";
            this.btnUartConnect.ButtonClick += new System.EventHandler(this.btnUartConnect_ButtonClick);
            // 
            // toolStripLabel1
            // 
            this.toolStripLabel1.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.toolStripLabel1.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.toolStripLabel1.Name = "toolStripLabel1";
            this.toolStripLabel1.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
            this.toolStripLabel1.Size = new System.Drawing.Size(806, 27);
            this.toolStripLabel1.Spring = true;
            this.toolStripLabel1.Text = "2020@Copyright Sample Works";
            this.toolStripLabel1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // labResult
            // 
            this.labResult.BackColor = System.Drawing.Color.Black;
            this.labResult.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labResult.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labResult.ForeColor = System.Drawing.Color.Lime;
            this.labResult.Location = new System.Drawing.Point(0, 0);
            this.labResult.Name = "labResult";
            this.labResult.Padding = new System.Windows.Forms.Padding(10);
            this.labResult.Size = new System.Drawing.Size(862, 295);
            this.labResult.TabIndex = 25;
            // 
            // btnValueQuery
            // 
            this.btnValueQuery.Location = new System.Drawing.Point(2, 152);
            this.btnValueQuery.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnValueQuery.Name = "btnValueQuery";
            this.btnValueQuery.Size = new System.Drawing.Size(244, 69);
            this.btnValueQuery.TabIndex = 61;
            this.btnValueQuery.Text = "Value Query";
            this.btnValueQuery.UseVisualStyleBackColor = true;
            this.btnValueQuery.Click += new System.EventHandler(this.btnValueQuery_Click);
            // 
            // chkAutoQuery
            // 
            this.chkAutoQuery.AutoSize = true;
            this.chkAutoQuery.Location = new System.Drawing.Point(118, 558);
            this.chkAutoQuery.Name = "chkAutoQuery";
            this.chkAutoQuery.Size = new System.Drawing.Size(123, 16);
            this.chkAutoQuery.TabIndex = 60;
            this.chkAutoQuery.Text = "Auto Value Query";
            this.chkAutoQuery.UseVisualStyleBackColor = true;
            this.chkAutoQuery.CheckedChanged += new System.EventHandler(this.chkAutoQuery_CheckedChanged);
            // 
            // labBasicInfor
            // 
            this.labBasicInfor.BackColor = System.Drawing.Color.Black;
            this.labBasicInfor.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labBasicInfor.ForeColor = System.Drawing.Color.Lime;
            this.labBasicInfor.Location = new System.Drawing.Point(3, 6);
            this.labBasicInfor.Name = "labBasicInfor";
            this.labBasicInfor.Padding = new System.Windows.Forms.Padding(10, 0, 0, 0);
            this.labBasicInfor.Size = new System.Drawing.Size(244, 86);
            this.labBasicInfor.TabIndex = 13;
            this.labBasicInfor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tmRS232
            // 
            this.tmRS232.Interval = 10;
            this.tmRS232.Tick += new System.EventHandler(this.tmRS232_Tick);
            // 
            // tmAutoQuery
            // 
            this.tmAutoQuery.Interval = 6000;
            this.tmAutoQuery.Tick += new System.EventHandler(this.tmAutoQuery_Tick);
            // 
            // listComLog
            // 
            this.listComLog.BackColor = System.Drawing.Color.Black;
            this.listComLog.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listComLog.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.listComLog.ForeColor = System.Drawing.Color.Yellow;
            this.listComLog.FormattingEnabled = true;
            this.listComLog.HorizontalScrollbar = true;
            this.listComLog.Location = new System.Drawing.Point(0, 0);
            this.listComLog.Margin = new System.Windows.Forms.Padding(10);
            this.listComLog.Name = "listComLog";
            this.listComLog.Size = new System.Drawing.Size(862, 324);
            this.listComLog.TabIndex = 62;
            // 
            // chkComLog
            // 
            this.chkComLog.AutoSize = true;
            this.chkComLog.Checked = true;
            this.chkComLog.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkComLog.Location = new System.Drawing.Point(118, 580);
            this.chkComLog.Name = "chkComLog";
            this.chkComLog.Size = new System.Drawing.Size(123, 16);
            this.chkComLog.TabIndex = 62;
            this.chkComLog.Text = "Comm. Log View";
            this.chkComLog.UseVisualStyleBackColor = true;
            // 
            // splitMain
            // 
            this.splitMain.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitMain.Location = new System.Drawing.Point(0, 24);
            this.splitMain.Name = "splitMain";
            // 
            // splitMain.Panel1
            // 
            this.splitMain.Panel1.Controls.Add(this.btnBasicInforQuery);
            this.splitMain.Panel1.Controls.Add(this.groupLog);
            this.splitMain.Panel1.Controls.Add(this.groupHeater);
            this.splitMain.Panel1.Controls.Add(this.chkComLog);
            this.splitMain.Panel1.Controls.Add(this.labBasicInfor);
            this.splitMain.Panel1.Controls.Add(this.chkAutoQuery);
            this.splitMain.Panel1.Controls.Add(this.btnValueQuery);
            // 
            // splitMain.Panel2
            // 
            this.splitMain.Panel2.Controls.Add(this.splitSub);
            this.splitMain.Size = new System.Drawing.Size(1119, 627);
            this.splitMain.SplitterDistance = 251;
            this.splitMain.TabIndex = 64;
            // 
            // btnBasicInforQuery
            // 
            this.btnBasicInforQuery.Location = new System.Drawing.Point(3, 96);
            this.btnBasicInforQuery.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnBasicInforQuery.Name = "btnBasicInforQuery";
            this.btnBasicInforQuery.Size = new System.Drawing.Size(244, 52);
            this.btnBasicInforQuery.TabIndex = 77;
            this.btnBasicInforQuery.Text = "Basic Infor Query";
            this.btnBasicInforQuery.UseVisualStyleBackColor = true;
            this.btnBasicInforQuery.Click += new System.EventHandler(this.btnBasicInforQuery_Click);
            // 
            // groupLog
            // 
            this.groupLog.Controls.Add(this.labLogDataNo);
            this.groupLog.Controls.Add(this.labRTC);
            this.groupLog.Controls.Add(this.label3);
            this.groupLog.Controls.Add(this.labLogProc);
            this.groupLog.Controls.Add(this.cmbLogType);
            this.groupLog.Controls.Add(this.btnRTCSetup);
            this.groupLog.Controls.Add(this.btnLogTypeSetup);
            this.groupLog.Controls.Add(this.btnRTCQuery);
            this.groupLog.Controls.Add(this.btnLogClear);
            this.groupLog.Controls.Add(this.btnLogDownload);
            this.groupLog.Controls.Add(this.btnLogInforQuery);
            this.groupLog.Enabled = false;
            this.groupLog.Location = new System.Drawing.Point(5, 313);
            this.groupLog.Name = "groupLog";
            this.groupLog.Size = new System.Drawing.Size(244, 239);
            this.groupLog.TabIndex = 76;
            this.groupLog.TabStop = false;
            this.groupLog.Text = "Log && RTC";
            // 
            // labLogDataNo
            // 
            this.labLogDataNo.AutoSize = true;
            this.labLogDataNo.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labLogDataNo.Location = new System.Drawing.Point(6, 85);
            this.labLogDataNo.Name = "labLogDataNo";
            this.labLogDataNo.Size = new System.Drawing.Size(15, 13);
            this.labLogDataNo.TabIndex = 78;
            this.labLogDataNo.Text = "0";
            this.labLogDataNo.Visible = false;
            // 
            // labRTC
            // 
            this.labRTC.AutoSize = true;
            this.labRTC.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labRTC.Location = new System.Drawing.Point(6, 217);
            this.labRTC.Name = "labRTC";
            this.labRTC.Size = new System.Drawing.Size(144, 13);
            this.labRTC.TabIndex = 75;
            this.labRTC.Text = "2020.01.01 00:00:00";
            this.labRTC.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(6, 116);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(34, 12);
            this.label3.TabIndex = 73;
            this.label3.Text = "Type";
            // 
            // labLogProc
            // 
            this.labLogProc.Font = new System.Drawing.Font("굴림", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labLogProc.Location = new System.Drawing.Point(48, 111);
            this.labLogProc.Name = "labLogProc";
            this.labLogProc.Size = new System.Drawing.Size(66, 21);
            this.labLogProc.TabIndex = 72;
            this.labLogProc.Text = "0.0 %";
            this.labLogProc.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.labLogProc.Visible = false;
            // 
            // cmbLogType
            // 
            this.cmbLogType.FormattingEnabled = true;
            this.cmbLogType.Items.AddRange(new object[] {
            "1 Hour",
            "1 Min"});
            this.cmbLogType.Location = new System.Drawing.Point(7, 135);
            this.cmbLogType.Name = "cmbLogType";
            this.cmbLogType.Size = new System.Drawing.Size(107, 20);
            this.cmbLogType.TabIndex = 69;
            this.cmbLogType.Text = "1 Hour";
            // 
            // btnRTCSetup
            // 
            this.btnRTCSetup.Location = new System.Drawing.Point(121, 174);
            this.btnRTCSetup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRTCSetup.Name = "btnRTCSetup";
            this.btnRTCSetup.Size = new System.Drawing.Size(120, 38);
            this.btnRTCSetup.TabIndex = 74;
            this.btnRTCSetup.Text = "RTC Setup";
            this.btnRTCSetup.UseVisualStyleBackColor = true;
            this.btnRTCSetup.Click += new System.EventHandler(this.btnRTCSetup_Click);
            // 
            // btnLogTypeSetup
            // 
            this.btnLogTypeSetup.Location = new System.Drawing.Point(121, 117);
            this.btnLogTypeSetup.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLogTypeSetup.Name = "btnLogTypeSetup";
            this.btnLogTypeSetup.Size = new System.Drawing.Size(120, 38);
            this.btnLogTypeSetup.TabIndex = 68;
            this.btnLogTypeSetup.Text = "Log Type Set";
            this.btnLogTypeSetup.UseVisualStyleBackColor = true;
            this.btnLogTypeSetup.Click += new System.EventHandler(this.btnLogTypeSetup_Click);
            // 
            // btnRTCQuery
            // 
            this.btnRTCQuery.Location = new System.Drawing.Point(6, 174);
            this.btnRTCQuery.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnRTCQuery.Name = "btnRTCQuery";
            this.btnRTCQuery.Size = new System.Drawing.Size(109, 38);
            this.btnRTCQuery.TabIndex = 64;
            this.btnRTCQuery.Text = "RTC Query";
            this.btnRTCQuery.UseVisualStyleBackColor = true;
            this.btnRTCQuery.Click += new System.EventHandler(this.btnRTCQuery_Click);
            // 
            // btnLogClear
            // 
            this.btnLogClear.Location = new System.Drawing.Point(121, 75);
            this.btnLogClear.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLogClear.Name = "btnLogClear";
            this.btnLogClear.Size = new System.Drawing.Size(120, 38);
            this.btnLogClear.TabIndex = 67;
            this.btnLogClear.Text = "Log Clear";
            this.btnLogClear.UseVisualStyleBackColor = true;
            this.btnLogClear.Click += new System.EventHandler(this.btnLogClear_Click);
            // 
            // btnLogDownload
            // 
            this.btnLogDownload.Location = new System.Drawing.Point(121, 19);
            this.btnLogDownload.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLogDownload.Name = "btnLogDownload";
            this.btnLogDownload.Size = new System.Drawing.Size(120, 52);
            this.btnLogDownload.TabIndex = 66;
            this.btnLogDownload.Text = "Log Download";
            this.btnLogDownload.UseVisualStyleBackColor = true;
            this.btnLogDownload.Click += new System.EventHandler(this.btnLogDownload_Click);
            // 
            // btnLogInforQuery
            // 
            this.btnLogInforQuery.Location = new System.Drawing.Point(6, 19);
            this.btnLogInforQuery.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.btnLogInforQuery.Name = "btnLogInforQuery";
            this.btnLogInforQuery.Size = new System.Drawing.Size(109, 52);
            this.btnLogInforQuery.TabIndex = 65;
            this.btnLogInforQuery.Text = "Log Infor Query";
            this.btnLogInforQuery.UseVisualStyleBackColor = true;
            this.btnLogInforQuery.Click += new System.EventHandler(this.btnLogInforQuery_Click);
            // 
            // groupHeater
            // 
            this.groupHeater.Controls.Add(this.btnHeaterQuery);
            this.groupHeater.Controls.Add(this.numHeaterHigh);
            this.groupHeater.Controls.Add(this.chkHeaterEnable);
            this.groupHeater.Controls.Add(this.label1);
            this.groupHeater.Controls.Add(this.label2);
            this.groupHeater.Controls.Add(this.numHeaterLow);
            this.groupHeater.Controls.Add(this.btnHeaterSet);
            this.groupHeater.Location = new System.Drawing.Point(3, 226);
            this.groupHeater.Name = "groupHeater";
            this.groupHeater.Size = new System.Drawing.Size(244, 81);
            this.groupHeater.TabIndex = 75;
            this.groupHeater.TabStop = false;
            this.groupHeater.Text = "Heater";
            // 
            // btnHeaterQuery
            // 
            this.btnHeaterQuery.Location = new System.Drawing.Point(84, 12);
            this.btnHeaterQuery.Name = "btnHeaterQuery";
            this.btnHeaterQuery.Size = new System.Drawing.Size(75, 33);
            this.btnHeaterQuery.TabIndex = 73;
            this.btnHeaterQuery.Text = "Query";
            this.btnHeaterQuery.UseVisualStyleBackColor = true;
            this.btnHeaterQuery.Click += new System.EventHandler(this.btnHeaterQuery_Click);
            // 
            // numHeaterHigh
            // 
            this.numHeaterHigh.Location = new System.Drawing.Point(46, 51);
            this.numHeaterHigh.Maximum = new decimal(new int[] {
            40,
            0,
            0,
            0});
            this.numHeaterHigh.Minimum = new decimal(new int[] {
            20,
            0,
            0,
            0});
            this.numHeaterHigh.Name = "numHeaterHigh";
            this.numHeaterHigh.Size = new System.Drawing.Size(73, 21);
            this.numHeaterHigh.TabIndex = 68;
            this.numHeaterHigh.Value = new decimal(new int[] {
            30,
            0,
            0,
            0});
            // 
            // chkHeaterEnable
            // 
            this.chkHeaterEnable.AutoSize = true;
            this.chkHeaterEnable.Checked = true;
            this.chkHeaterEnable.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkHeaterEnable.Location = new System.Drawing.Point(8, 21);
            this.chkHeaterEnable.Name = "chkHeaterEnable";
            this.chkHeaterEnable.Size = new System.Drawing.Size(63, 16);
            this.chkHeaterEnable.TabIndex = 67;
            this.chkHeaterEnable.Text = "Enable";
            this.chkHeaterEnable.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 55);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 12);
            this.label1.TabIndex = 71;
            this.label1.Text = "High";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(130, 55);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(29, 12);
            this.label2.TabIndex = 72;
            this.label2.Text = "Low";
            // 
            // numHeaterLow
            // 
            this.numHeaterLow.Location = new System.Drawing.Point(165, 53);
            this.numHeaterLow.Maximum = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.numHeaterLow.Minimum = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.numHeaterLow.Name = "numHeaterLow";
            this.numHeaterLow.Size = new System.Drawing.Size(73, 21);
            this.numHeaterLow.TabIndex = 69;
            this.numHeaterLow.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // btnHeaterSet
            // 
            this.btnHeaterSet.Location = new System.Drawing.Point(165, 13);
            this.btnHeaterSet.Name = "btnHeaterSet";
            this.btnHeaterSet.Size = new System.Drawing.Size(75, 33);
            this.btnHeaterSet.TabIndex = 70;
            this.btnHeaterSet.Text = "Set";
            this.btnHeaterSet.UseVisualStyleBackColor = true;
            this.btnHeaterSet.Click += new System.EventHandler(this.btnHeaterSet_Click);
            // 
            // splitSub
            // 
            this.splitSub.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitSub.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitSub.Location = new System.Drawing.Point(0, 0);
            this.splitSub.Name = "splitSub";
            this.splitSub.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitSub.Panel1
            // 
            this.splitSub.Panel1.Controls.Add(this.labResult);
            // 
            // splitSub.Panel2
            // 
            this.splitSub.Panel2.Controls.Add(this.listComLog);
            this.splitSub.Size = new System.Drawing.Size(864, 627);
            this.splitSub.SplitterDistance = 297;
            this.splitSub.TabIndex = 0;
            // 
            // frmMain
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1119, 683);
            this.Controls.Add(this.splitMain);
            this.Controls.Add(this.menuStrip1);
            this.Controls.Add(this.sts);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmMain";
            this.Text = "BRASAVAN Dust Sensor Controller(DSM101, 2021.05.21) V0.97";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmMain_FormClosed);
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.RegionChanged += new System.EventHandler(this.frmMain_RegionChanged);
            this.Resize += new System.EventHandler(this.frmMain_Resize);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.sts.ResumeLayout(false);
            this.sts.PerformLayout();
            this.splitMain.Panel1.ResumeLayout(false);
            this.splitMain.Panel1.PerformLayout();
            this.splitMain.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitMain)).EndInit();
            this.splitMain.ResumeLayout(false);
            this.groupLog.ResumeLayout(false);
            this.groupLog.PerformLayout();
            this.groupHeater.ResumeLayout(false);
            this.groupHeater.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.numHeaterHigh)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numHeaterLow)).EndInit();
            this.splitSub.Panel1.ResumeLayout(false);
            this.splitSub.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitSub)).EndInit();
            this.splitSub.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private MenuStrip menuStrip1;
        private ToolStripMenuItem fileToolStripMenuItem;
        private ToolStripMenuItem exitToolStripMenuItem;
        private ToolStripMenuItem controlToolStripMenuItem;
        private StatusStrip sts;
        private ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.Timer tmRS232;
        private ToolStripStatusLabel labComStatus;
        private ToolStripComboBox cmbComPort;
        private ToolStripButton btnFindPort;
        private ToolStripSplitButton btnUartConnect;
        private ToolStripMenuItem openToolStripMenuItem;
        private OpenFileDialog openDlg;
        private Label labBasicInfor;
        private System.Windows.Forms.Timer tmAutoQuery;
        private Label labResult;
        private ToolStripStatusLabel toolStripLabel1;
        private CheckBox chkAutoQuery;
        private Button btnValueQuery;
        private ToolStripSeparator toolStripMenuItem3;
        private ToolStripMenuItem fWUpgradeToolStripMenuItem;
        private ToolStripMenuItem forDebugToolStripMenuItem;
        private ToolStripMenuItem aboutToolStripMenuItem;
        private ListBox listComLog;
        private ToolStripMenuItem commLogToolStripMenuItem;
        private ToolStripMenuItem clearToolStripMenuItem;
        private CheckBox chkComLog;
        private SplitContainer splitMain;
        private SplitContainer splitSub;
        Button btnHeaterSet;
        NumericUpDown numHeaterLow;
        NumericUpDown numHeaterHigh;
        CheckBox chkHeaterEnable;
        Button btnLogDownload;
        Button btnLogInforQuery;
        Button btnRTCQuery;
        Label label1;
        Label label2;
        GroupBox groupLog;
        GroupBox groupHeater;
        Button btnRTCSetup;
        Button btnBasicInforQuery;
        ComboBox cmbLogType;
        Button btnLogTypeSetup;
        Button btnLogClear;
        Label label3;
        Label labLogProc;
        Button btnHeaterQuery;
        private ToolStripMenuItem mnuQueryAll;
        private Label labRTC;
        private Label labLogDataNo;
    }
}
