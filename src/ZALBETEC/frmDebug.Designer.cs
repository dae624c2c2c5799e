namespace ZALBETEC {
    partial class frmDebug {
        /// <summary>
        /// 필수 디자이너 변수입니다.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnBasicInforQuery;
        private System.Windows.Forms.Button btnHeaterQuery;
        private System.Windows.Forms.Button btnValueQuery;
        private System.Windows.Forms.Button btnSNSetup;
        private System.Windows.Forms.TextBox txtSN;
        private System.Windows.Forms.Label labResult;
        private System.Windows.Forms.ComboBox cmbDeviceType;
        private System.Windows.Forms.Button btnDeviceSetup;
        /// <summary>
        /// 사용 중인 모든 리소스를 정리합니다.
        /// </summary>
        /// <param name="disposing">관리되는 리소스를 삭제해야 하면 true이고, 그렇지 않으면 false입니다.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form 디자이너에서 생성한 코드

        /// <summary>
        /// 디자이너 지원에 필요한 메서드입니다. 
        /// 이 메서드의 내용을 코드 편집기로 수정하지 마세요.
        /// </summary>
        private void InitializeComponent() {
            this.btnBasicInforQuery = new System.Windows.Forms.Button();
            this.btnHeaterQuery = new System.Windows.Forms.Button();
            this.btnValueQuery = new System.Windows.Forms.Button();
            this.btnSNSetup = new System.Windows.Forms.Button();
            this.txtSN = new System.Windows.Forms.TextBox();
            this.labResult = new System.Windows.Forms.Label();
            this.cmbDeviceType = new System.Windows.Forms.ComboBox();
            this.btnDeviceSetup = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnBasicInforQuery
            // 
            this.btnBasicInforQuery.Location = new System.Drawing.Point(211, 9);
            this.btnBasicInforQuery.Name = "btnBasicInforQuery";
            this.btnBasicInforQuery.Size = new System.Drawing.Size(149, 47);
            this.btnBasicInforQuery.TabIndex = 0;
            this.btnBasicInforQuery.Text = "Infor Query";
            this.btnBasicInforQuery.UseVisualStyleBackColor = true;
            this.btnBasicInforQuery.Click += new System.EventHandler(this.btnBasicInforQuery_Click);
            // 
            // btnHeaterQuery
            // 
            this.btnHeaterQuery.Location = new System.Drawing.Point(211, 62);
            this.btnHeaterQuery.Name = "btnHeaterQuery";
            this.btnHeaterQuery.Size = new System.Drawing.Size(149, 47);
            this.btnHeaterQuery.TabIndex = 1;
            this.btnHeaterQuery.Text = "Heater Query";
            this.btnHeaterQuery.UseVisualStyleBackColor = true;
            this.btnHeaterQuery.Click += new System.EventHandler(this.btnHeaterQuery_Click);
            // 
            // btnValueQuery
            // 
            this.btnValueQuery.Location = new System.Drawing.Point(211, 115);
            this.btnValueQuery.Name = "btnValueQuery";
            this.btnValueQuery.Size = new System.Drawing.Size(149, 47);
            this.btnValueQuery.TabIndex = 2;
            this.btnValueQuery.Text = "Value Query";
            this.btnValueQuery.UseVisualStyleBackColor = true;
            this.btnValueQuery.Click += new System.EventHandler(this.btnValueQuery_Click);
            // 
            // btnSNSetup
            // 
            this.btnSNSetup.Location = new System.Drawing.Point(211, 318);
            this.btnSNSetup.Name = "btnSNSetup";
            this.btnSNSetup.Size = new System.Drawing.Size(149, 29);
            this.btnSNSetup.TabIndex = 3;
            this.btnSNSetup.Text = "SN Setup";
            this.btnSNSetup.UseVisualStyleBackColor = true;
            this.btnSNSetup.Click += new System.EventHandler(this.btnSNSetup_Click);
            // 
            // txtSN
            // 
            this.txtSN.Font = new System.Drawing.Font("굴림", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.txtSN.Location = new System.Drawing.Point(12, 320);
            this.txtSN.Name = "txtSN";
            this.txtSN.Size = new System.Drawing.Size(191, 25);
            this.txtSN.TabIndex = 4;
            // 
            // labResult
            // 
            this.labResult.BackColor = System.Drawing.Color.Black;
            this.labResult.Font = new System.Drawing.Font("굴림", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(129)));
            this.labResult.ForeColor = System.Drawing.Color.Lime;
            this.labResult.Location = new System.Drawing.Point(12, 9);
            this.labResult.Name = "labResult";
            this.labResult.Padding = new System.Windows.Forms.Padding(10);
            this.labResult.Size = new System.Drawing.Size(193, 256);
            this.labResult.TabIndex = 5;
            this.labResult.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbDeviceType
            // 
            this.cmbDeviceType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbDeviceType.FormattingEnabled = true;
            this.cmbDeviceType.Items.AddRange(new object[] {
            "Normal Type",
            "RTC and Log Type"});
            this.cmbDeviceType.Location = new System.Drawing.Point(12, 377);
            this.cmbDeviceType.Name = "cmbDeviceType";
            this.cmbDeviceType.Size = new System.Drawing.Size(191, 20);
            this.cmbDeviceType.TabIndex = 6;
            this.cmbDeviceType.Text = "Normal Type";
            // 
            // btnDeviceSetup
            // 
            this.btnDeviceSetup.Location = new System.Drawing.Point(211, 374);
            this.btnDeviceSetup.Name = "btnDeviceSetup";
            this.btnDeviceSetup.Size = new System.Drawing.Size(149, 26);
            this.btnDeviceSetup.TabIndex = 7;
            this.btnDeviceSetup.Text = "Device Setup";
            this.btnDeviceSetup.UseVisualStyleBackColor = true;
            this.btnDeviceSetup.Click += new System.EventHandler(this.btnDeviceSetup_Click);
            // 
            // frmDebug
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(370, 410);
            this.Controls.Add(this.btnDeviceSetup);
            this.Controls.Add(this.cmbDeviceType);
            this.Controls.Add(this.labResult);
            this.Controls.Add(this.txtSN);
            this.Controls.Add(this.btnSNSetup);
            this.Controls.Add(this.btnValueQuery);
            this.Controls.Add(this.btnHeaterQuery);
            this.Controls.Add(this.btnBasicInforQuery);
            this.Name = "frmDebug";
            this.Text = "Debug BRASAVAN";
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmDebug_FormClosed);
            this.Load += new System.EventHandler(this.frmDebug_Load);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
