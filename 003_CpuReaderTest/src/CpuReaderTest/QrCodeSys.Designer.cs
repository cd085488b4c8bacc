namespace CpuReaderTest
{
    partial class QrCodeSys
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QrCodeSys));
            this.tbcqr001 = new System.Windows.Forms.TabControl();
            this.tbpqr002 = new System.Windows.Forms.TabPage();
            this.bttqr003 = new System.Windows.Forms.Button();
            this.bttqr004 = new System.Windows.Forms.Button();
            this.picqr001 = new System.Windows.Forms.PictureBox();
            this.labqr002 = new System.Windows.Forms.Label();
            this.cmbqr002 = new System.Windows.Forms.ComboBox();
            this.QrCertificate2 = new UI_Lib.QrCertificate();
            this.cmbqr001 = new System.Windows.Forms.ComboBox();
            this.labqr001 = new System.Windows.Forms.Label();
            this.bttqr005 = new System.Windows.Forms.Button();
            this.tbcqr001.SuspendLayout();
            this.tbpqr002.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picqr001)).BeginInit();
            this.SuspendLayout();
            // 
            // tbcqr001
            // 
            this.tbcqr001.Controls.Add(this.tbpqr002);
            this.tbcqr001.Location = new System.Drawing.Point(13, 37);
            this.tbcqr001.Margin = new System.Windows.Forms.Padding(4);
            this.tbcqr001.Name = "tbcqr001";
            this.tbcqr001.SelectedIndex = 0;
            this.tbcqr001.Size = new System.Drawing.Size(1135, 950);
            this.tbcqr001.TabIndex = 0;
            // 
            // tbpqr002
            // 
            this.tbpqr002.Controls.Add(this.bttqr003);
            this.tbpqr002.Controls.Add(this.bttqr004);
            this.tbpqr002.Controls.Add(this.picqr001);
            this.tbpqr002.Controls.Add(this.labqr002);
            this.tbpqr002.Controls.Add(this.cmbqr002);
            this.tbpqr002.Controls.Add(this.QrCertificate2);
            this.tbpqr002.Location = new System.Drawing.Point(4, 26);
            this.tbpqr002.Margin = new System.Windows.Forms.Padding(4);
            this.tbpqr002.Name = "tbpqr002";
            this.tbpqr002.Padding = new System.Windows.Forms.Padding(4);
            this.tbpqr002.Size = new System.Drawing.Size(1127, 920);
            this.tbpqr002.TabIndex = 1;
            this.tbpqr002.Text = "QR Code";
            this.tbpqr002.UseVisualStyleBackColor = true;
            // 
            // bttqr003
            // 
            this.bttqr003.Location = new System.Drawing.Point(774, 852);
            this.bttqr003.Name = "bttqr003";
            this.bttqr003.Size = new System.Drawing.Size(87, 30);
            this.bttqr003.TabIndex = 85;
            this.bttqr003.Text = "Generate";
            this.bttqr003.UseVisualStyleBackColor = true;
            this.bttqr003.Click += new System.EventHandler(this.bttqr003_Click);
            // 
            // bttqr004
            // 
            this.bttqr004.Location = new System.Drawing.Point(891, 3);
            this.bttqr004.Name = "bttqr004";
            this.bttqr004.Size = new System.Drawing.Size(214, 30);
            this.bttqr004.TabIndex = 84;
            this.bttqr004.Text = "Generate";
            this.bttqr004.UseVisualStyleBackColor = true;
            this.bttqr004.Visible = false;
            this.bttqr004.Click += new System.EventHandler(this.bttqr004_Click);
            // 
            // picqr001
            // 
            this.picqr001.Location = new System.Drawing.Point(891, 39);
            this.picqr001.Name = "picqr001";
            this.picqr001.Size = new System.Drawing.Size(214, 858);
            this.picqr001.TabIndex = 83;
            this.picqr001.TabStop = false;
            this.picqr001.MouseClick += new System.Windows.Forms.MouseEventHandler(this.picqr001_MouseClick);
            // 
            // labqr002
            // 
            this.labqr002.AutoSize = true;
            this.labqr002.Location = new System.Drawing.Point(7, 10);
            this.labqr002.Name = "labqr002";
            this.labqr002.Size = new System.Drawing.Size(88, 17);
            this.labqr002.TabIndex = 72;
            this.labqr002.Text = "Qr code 類型:";
            // 
            // cmbqr002
            // 
            this.cmbqr002.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbqr002.FormattingEnabled = true;
            this.cmbqr002.Location = new System.Drawing.Point(122, 7);
            this.cmbqr002.Name = "cmbqr002";
            this.cmbqr002.Size = new System.Drawing.Size(279, 25);
            this.cmbqr002.TabIndex = 71;
            this.cmbqr002.SelectedIndexChanged += new System.EventHandler(this.cmbqr002_SelectedIndexChanged);
            // 
            // QrCertificate2
            // 
            this.QrCertificate2.Font = new System.Drawing.Font("微軟正黑體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.QrCertificate2.intExtendMode = 1;
            this.QrCertificate2.IsQrCodeMode = true;
            this.QrCertificate2.Location = new System.Drawing.Point(0, 32);
            this.QrCertificate2.Margin = new System.Windows.Forms.Padding(4);
            this.QrCertificate2.Name = "QrCertificate2";
            this.QrCertificate2.Size = new System.Drawing.Size(894, 865);
            this.QrCertificate2.TabIndex = 1;
            // 
            // cmbqr001
            // 
            this.cmbqr001.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbqr001.FormattingEnabled = true;
            this.cmbqr001.Location = new System.Drawing.Point(125, 7);
            this.cmbqr001.Name = "cmbqr001";
            this.cmbqr001.Size = new System.Drawing.Size(157, 25);
            this.cmbqr001.TabIndex = 83;
            this.cmbqr001.SelectedIndexChanged += new System.EventHandler(this.cmbqr001_SelectedIndexChanged);
            // 
            // labqr001
            // 
            this.labqr001.AutoSize = true;
            this.labqr001.Location = new System.Drawing.Point(10, 10);
            this.labqr001.Name = "labqr001";
            this.labqr001.Size = new System.Drawing.Size(71, 17);
            this.labqr001.TabIndex = 82;
            this.labqr001.Text = "Language:";
            // 
            // bttqr005
            // 
            this.bttqr005.Location = new System.Drawing.Point(1057, 4);
            this.bttqr005.Name = "bttqr005";
            this.bttqr005.Size = new System.Drawing.Size(87, 30);
            this.bttqr005.TabIndex = 86;
            this.bttqr005.Text = "Close";
            this.bttqr005.UseVisualStyleBackColor = true;
            this.bttqr005.Click += new System.EventHandler(this.bttqr005_Click);
            // 
            // QrCodeSys
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 17F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1152, 992);
            this.Controls.Add(this.bttqr005);
            this.Controls.Add(this.cmbqr001);
            this.Controls.Add(this.labqr001);
            this.Controls.Add(this.tbcqr001);
            this.Font = new System.Drawing.Font("微軟正黑體", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(136)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4);
            this.MaximizeBox = false;
            this.Name = "QrCodeSys";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QrCodeSys";
            this.Activated += new System.EventHandler(this.QrCodeSys_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.QrCodeSys_FormClosing);
            this.Load += new System.EventHandler(this.QrCodeSys_Load);
            this.tbcqr001.ResumeLayout(false);
            this.tbpqr002.ResumeLayout(false);
            this.tbpqr002.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picqr001)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TabControl tbcqr001;
        private System.Windows.Forms.TabPage tbpqr002;
        private System.Windows.Forms.ComboBox cmbqr001;
        private System.Windows.Forms.Label labqr001;
        private UI_Lib.QrCertificate QrCertificate2;
        private System.Windows.Forms.Label labqr002;
        private System.Windows.Forms.ComboBox cmbqr002;
        private System.Windows.Forms.Button bttqr004;
        private System.Windows.Forms.PictureBox picqr001;
        private System.Windows.Forms.Button bttqr003;
        private System.Windows.Forms.Button bttqr005;
    }
}
