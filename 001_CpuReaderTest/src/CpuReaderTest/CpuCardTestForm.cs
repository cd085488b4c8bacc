/*
 * A Windows Forms test panel whose eight numbered buttons each make one CpuReader call. Each
 * button reports only success or failure in a message box and drops any data the call returns. The
 * directory number and both 16-byte keys live in fields, so each button sends whatever key an
 * earlier button left there. Communication must be opened first, because every other call writes
 * to the serial port that RM_Init opens.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace CpuReaderTest
{
    public class CpuCardTestForm : Form
    {
        private IContainer components;
        private Button GetReaderInformation;
        private Button InitCommunication;
        private Button GetCardSN;
        private Button InitCard;
        private Button ReadFileData;
        private Button WriteFileData;
        private Button ModifyFileKey;
        private Button RestroeCard;
        /// <summary>
        /// Passed to every file and key call; TranslateToAppDirID turns 1 into directory ID 0x2001.
        /// </summary>
        private byte m_appDir = 1;
        /// <summary>
        /// Sent only by InitCard_Click, filling the 16-byte master-key slot of the init frame.
        /// </summary>
        private byte[] m_masterKey = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };
        /// <summary>
        /// Sent by the write, read, key-change and restore buttons; it must be 16 bytes to fill the
        /// fixed key slot in each frame.
        /// </summary>
        private byte[] m_appKey = new byte[] { 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF, 0xFF };

        public CpuCardTestForm()
        {
            this.InitializeComponent();
        }

        private void InitCommunication_Click(object sender, EventArgs e)
        {
            // The port name is fixed, so the reader must be attached as COM3.
            if (CpuReader.RM_Init("COM3"))
            {
                MessageBox.Show("操作成功！");
            }
            else
            {
                MessageBox.Show("操作失败！");
            }
        }

        private void GetReaderInformation_Click(object sender, EventArgs e)
        {
            byte[] readerInfo;

            // readerInfo holds the reply bytes after the result code, but it is not shown.
            if (CpuReader.RM_GetReaderInformation(out readerInfo) == ResultCode.RC_OK)
            {
                MessageBox.Show("操作成功！");
            }
            else
            {
                MessageBox.Show("操作失败！");
            }
        }

        private void GetCardSN_Click(object sender, EventArgs e)
        {
            byte[] cardSN;

            if (CpuReader.RM_GetCardSN(out cardSN) == ResultCode.RC_OK)
            {
                MessageBox.Show("操作成功！");
            }
            else
            {
                MessageBox.Show("操作失败！");
            }
        }

        private void InitCard_Click(object sender, EventArgs e)
        {
            // 4 goes out as the first data byte, the directory count, ahead of the two keys.
            if (CpuReader.RM_InitCard(4, m_masterKey, m_appKey) == ResultCode.RC_OK)
            {
                MessageBox.Show("操作成功！");
            }
            else
            {
                MessageBox.Show("操作失败！");
            }
        }

        private void WriteFileData_Click(object sender, EventArgs e)
        {
            // Fills the buffer with 0, 1, …, 15, so a read of the same range can be compared by
            // eye.
            byte[] pData = new byte[16];

            for (byte i = 0; i < pData.Length; i++)
            {
                pData[i] = i;
            }

            // Writes 16 bytes at offset 0 of file 0x17 in directory 0x2001, with the current
            // m_appKey in the key slot.
            if (CpuReader.RM_WriteFileData(m_appDir, 0x00, 0x10, m_appKey, pData) == ResultCode.RC_OK)
            {
                MessageBox.Show("操作成功！");
            }
            else
            {
                MessageBox.Show("操作失败！");
            }
        }

        private void ReadFileData_Click(object sender, EventArgs e)
        {
            byte[] pData;

            // Reads back the same 16 bytes; pData is non-null only when the reply's result code is
            // RC_OK.
            if (CpuReader.RM_ReadFileData(m_appDir, 0x00, 0x10, m_appKey, out pData) == ResultCode.RC_OK)
            {
                MessageBox.Show("操作成功！");
            }
            else
            {
                MessageBox.Show("操作失败！");
            }
        }

        private void ModifyFileKey_Click(object sender, EventArgs e)
        {
            byte[] newKey = new byte[] { 0x00, 0x11, 0x22, 0x33, 0x44, 0x55, 0x66, 0x77, 0x88, 0x99, 0xAA, 0xBB, 0xCC, 0xDD, 0xEE, 0xFF };

            // On success m_appKey takes the new key, so later steps send it.
            if (CpuReader.RM_ModifyFileKey(m_appDir, m_appKey, newKey) == ResultCode.RC_OK)
            {
                m_appKey = newKey;
                MessageBox.Show("操作成功！");
            }
            else
            {
                MessageBox.Show("操作失败！");
            }
        }

        private void RestroeCard_Click(object sender, EventArgs e)
        {
            // Sends the current m_appKey, which is newKey once a key change has succeeded.
            if (CpuReader.RM_RestroeCard(m_appKey) == ResultCode.RC_OK)
            {
                MessageBox.Show("操作成功！");
            }
            else
            {
                MessageBox.Show("操作失败！");
            }
        }

        private void CpuCardTestForm_Load(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disposes designer components only on an explicit Dispose, never from the finalizer path.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.GetReaderInformation = new System.Windows.Forms.Button();
            this.InitCommunication = new System.Windows.Forms.Button();
            this.GetCardSN = new System.Windows.Forms.Button();
            this.InitCard = new System.Windows.Forms.Button();
            this.ReadFileData = new System.Windows.Forms.Button();
            this.WriteFileData = new System.Windows.Forms.Button();
            this.ModifyFileKey = new System.Windows.Forms.Button();
            this.RestroeCard = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // GetReaderInformation
            // 
            this.GetReaderInformation.Location = new System.Drawing.Point(28, 73);
            this.GetReaderInformation.Name = "GetReaderInformation";
            this.GetReaderInformation.Size = new System.Drawing.Size(132, 44);
            this.GetReaderInformation.TabIndex = 1;
            this.GetReaderInformation.Text = "2. 获取模块信息";
            this.GetReaderInformation.UseVisualStyleBackColor = true;
            this.GetReaderInformation.Click += new System.EventHandler(this.GetReaderInformation_Click);
            // 
            // InitCommunication
            // 
            this.InitCommunication.Location = new System.Drawing.Point(28, 12);
            this.InitCommunication.Name = "InitCommunication";
            this.InitCommunication.Size = new System.Drawing.Size(132, 44);
            this.InitCommunication.TabIndex = 0;
            this.InitCommunication.Text = "1. 初始化通信";
            this.InitCommunication.UseVisualStyleBackColor = true;
            this.InitCommunication.Click += new System.EventHandler(this.InitCommunication_Click);
            // 
            // GetCardSN
            // 
            this.GetCardSN.Location = new System.Drawing.Point(28, 140);
            this.GetCardSN.Name = "GetCardSN";
            this.GetCardSN.Size = new System.Drawing.Size(132, 43);
            this.GetCardSN.TabIndex = 2;
            this.GetCardSN.Text = "3. 获取卡片的序列号";
            this.GetCardSN.UseVisualStyleBackColor = true;
            this.GetCardSN.Click += new System.EventHandler(this.GetCardSN_Click);
            // 
            // InitCard
            // 
            this.InitCard.Location = new System.Drawing.Point(28, 208);
            this.InitCard.Name = "InitCard";
            this.InitCard.Size = new System.Drawing.Size(132, 43);
            this.InitCard.TabIndex = 3;
            this.InitCard.Text = "4. 初始化卡片";
            this.InitCard.UseVisualStyleBackColor = true;
            this.InitCard.Click += new System.EventHandler(this.InitCard_Click);
            // 
            // ReadFileData
            // 
            this.ReadFileData.Location = new System.Drawing.Point(249, 73);
            this.ReadFileData.Name = "ReadFileData";
            this.ReadFileData.Size = new System.Drawing.Size(132, 44);
            this.ReadFileData.TabIndex = 5;
            this.ReadFileData.Text = "6. 读文件数据";
            this.ReadFileData.UseVisualStyleBackColor = true;
            this.ReadFileData.Click += new System.EventHandler(this.ReadFileData_Click);
            // 
            // WriteFileData
            // 
            this.WriteFileData.Location = new System.Drawing.Point(249, 12);
            this.WriteFileData.Name = "WriteFileData";
            this.WriteFileData.Size = new System.Drawing.Size(132, 44);
            this.WriteFileData.TabIndex = 4;
            this.WriteFileData.Text = "5. 写文件数据";
            this.WriteFileData.UseVisualStyleBackColor = true;
            this.WriteFileData.Click += new System.EventHandler(this.WriteFileData_Click);
            // 
            // ModifyFileKey
            // 
            this.ModifyFileKey.Location = new System.Drawing.Point(249, 140);
            this.ModifyFileKey.Name = "ModifyFileKey";
            this.ModifyFileKey.Size = new System.Drawing.Size(132, 43);
            this.ModifyFileKey.TabIndex = 6;
            this.ModifyFileKey.Text = "7. 修改密钥";
            this.ModifyFileKey.UseVisualStyleBackColor = true;
            this.ModifyFileKey.Click += new System.EventHandler(this.ModifyFileKey_Click);
            // 
            // RestroeCard
            // 
            this.RestroeCard.Location = new System.Drawing.Point(249, 208);
            this.RestroeCard.Name = "RestroeCard";
            this.RestroeCard.Size = new System.Drawing.Size(132, 43);
            this.RestroeCard.TabIndex = 7;
            this.RestroeCard.Text = "8. 回收卡片";
            this.RestroeCard.UseVisualStyleBackColor = true;
            this.RestroeCard.Click += new System.EventHandler(this.RestroeCard_Click);
            // 
            // CpuCardTestForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(402, 273);
            this.Controls.Add(this.RestroeCard);
            this.Controls.Add(this.InitCard);
            this.Controls.Add(this.ModifyFileKey);
            this.Controls.Add(this.GetCardSN);
            this.Controls.Add(this.WriteFileData);
            this.Controls.Add(this.ReadFileData);
            this.Controls.Add(this.InitCommunication);
            this.Controls.Add(this.GetReaderInformation);
            this.Name = "CpuCardTestForm";
            this.Text = "Cpu卡模块Demo";
            this.Load += new System.EventHandler(this.CpuCardTestForm_Load);
            this.ResumeLayout(false);

        }
    }
}
