/*
 * Runs a window that turns a card code entered in the embedded QrCertificate2 panel into a QR code
 * image. The constructor restores the saved language. Through the combo box events, that also
 * fills the code-type list and pushes the chosen type into QrCertificate2. The constructor then
 * applies an optional semicolon-separated start command. On Generate, bttqr003_Click builds the
 * text to encode for the selected type, either with the secure-code calculator or from the padded
 * card code with an optional check digit, and GetQRCodeByZXingNet draws the code, an optional logo
 * and a caption. The bitmap is written to temp01.png, shown in picqr001 and copied to the
 * clipboard, and it can then be saved as JPEG.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using CpuReader;
using UI_Lib;
using ZXing;
using ZXing.Common;
using ZXing.QrCode;
using ZXing.QrCode.Internal;

namespace CpuReaderTest
{
    public partial class QrCodeSys : Form
    {
        #region 導入 Dll 函數

        /// <summary>
        /// Win32 calls from user32 for reading and setting the foreground window.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "GetForegroundWindow", ExactSpelling = true, CharSet = CharSet.Auto)]
        public static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        #endregion

        #region 導入函數設定

        /// <summary>
        /// Rebuilds the code-type list. Its order matters, because cmbqr002_SelectedIndexChanged,
        /// GetQRCodeByZXingNet and bttqr003_Click all branch on the index: 0 and 1 use the
        /// calculator, 2 and 4 use the padded code alone, and 3 and 5 use the padded code plus a
        /// check digit.
        /// </summary>
        private void Initcmbqr002()
        {
            cmbqr002.Items.Clear();
            cmbqr002.Items.AddRange(new object[]
            {
                "ZALNETOR Valid Security QRcode", "ZALNETOR Security QRcode", "HEX", "HEX + check", "DEC", "DEC+check"
            });
            // Clear leaves the selection at -1, so setting 0 always counts as a change. It raises
            // cmbqr002_SelectedIndexChanged, which sets QrCertificate2's mode and hex flag for
            // index 0.
            cmbqr002.SelectedIndex = 0;
        }

        #endregion

        #region 靜態變數

        /// <summary>
        /// Shared by every instance and replaced by each constructor; cmbqr001_SelectedIndexChanged
        /// writes the chosen language index into it as a string.
        /// </summary>
        public static Settings m_Settings;

        #endregion

        #region 變數宣告

        public bool m_blnFocus = false;
        public ArrayList m_ALCardTypeId = new ArrayList();
        public ArrayList m_ALCardTypeTxt = new ArrayList();
        public string m_StrCmdInput = "";
        /// <summary>
        /// Sequence number for the secure code types. It rises by one on each such Generate click
        /// and wraps from 65535 back to 0.
        /// </summary>
        public int m_intCount = 0;

        #endregion

        #region 建構函數

        /// <summary>
        /// Takes an optional start command of the form mode;text;index. Mode 1 enlarges the window,
        /// and when local.sycrt exists under FileLib.path it puts the text into
        /// QrCertificate2.txtuqr004 and the index into cmbuqr004. Mode 0 and any other mode change
        /// nothing. For example, "1;1A2B;2" gives text 1A2B and index 2.
        /// </summary>
        public QrCodeSys(string StrCmdInput = "")
        {
            InitializeComponent();
            // Must exist before cmbqr001.SelectedIndex is set below, because that raises
            // cmbqr001_SelectedIndexChanged, which writes into m_Settings.
            m_Settings = new Settings();
            Language.initVar(1);

            cmbqr001.Items.Clear();
            cmbqr001.DropDownStyle = ComboBoxStyle.DropDownList;
            cmbqr001.Items.AddRange(new object[] {"繁體中文", "简体中文", "English", "Other"});
            // The saved language is a number string used directly as the list index, so 0 to 3
            // select the four entries added above.
            cmbqr001.SelectedIndex = int.Parse(m_Settings.m_StrLanguage);
            setLanguage();
            m_StrCmdInput = StrCmdInput;
            string mfile = FileLib.path + @"\local.sycrt";
            if (m_StrCmdInput.Length > 0)
            {
                string[] items = m_StrCmdInput.Split(';');
                // Any error while applying the command, such as a non-numeric mode or index, is
                // swallowed and keeps whatever was applied before it.
                try
                {
                    if (items.Length >= 1)
                    {
                        int mod = Convert.ToInt32(items[0]);
                        switch (mod)
                        {
                            case 0:
                                break;
                            case 1:
                                Size = new Size(1172, 1035);
                                if (File.Exists(mfile))
                                {
                                    if (items.Length > 1)
                                    {
                                        QrCertificate2.txtuqr004.Text = items[1];
                                    }

                                    if (items.Length > 2)
                                    {
                                        QrCertificate2.cmbuqr004.SelectedIndex = Convert.ToInt32(items[2]);
                                    }
                                }

                                break;
                        }
                    }
                }
                catch
                {
                }
            }
        }

        #endregion

        #region 區域函數

        /// <summary>
        /// Reapplies the Language texts to this form and to QrCertificate2, then rebuilds the
        /// code-type list, which resets the chosen type to index 0.
        /// </summary>
        public void setLanguage()
        {
            tbpqr002.Text = Language.m_Strtbpqr002;
            labqr002.Text = Language.m_Strlabqrc011;
            bttqr003.Text = Language.m_Strbttqrc001;
            bttqr004.Text = Language.m_Strbttqrc007;
            bttqr005.Text = Language.m_Strbttqr005;
            QrCertificate2.SetLanguage();
            Initcmbqr002();
        }

        #endregion
        #region 專案資訊
        /// <summary>
        /// Read once from the assembly's AssemblyTitle attribute when the class is first used; it
        /// becomes the window caption on load.
        /// </summary>
        static string title= Assembly.GetExecutingAssembly().GetCustomAttribute<AssemblyTitleAttribute>().Title;//專案名稱

        /// <summary>
        /// Deletes the logo files at the same paths GetQRCodeByZXingNet reads from, so none left in
        /// the startup folder before this window opened is drawn.
        /// </summary>
        private void QrCodeSys_Load(object sender, EventArgs e)
        {
            this.Text = title;
            string mtemp;
            mtemp = Application.StartupPath + @"\logo.jpg";
            FileLib.DeleteFile(mtemp, false);
            mtemp = Application.StartupPath + @"\4040.jpg";
            FileLib.DeleteFile(mtemp, false);
            mtemp = Application.StartupPath + @"\6060.jpg";
            FileLib.DeleteFile(mtemp, false);
            mtemp = Application.StartupPath + @"\8080.jpg";
            FileLib.DeleteFile(mtemp, false);
            mtemp = Application.StartupPath + @"\120120.jpg";
            FileLib.DeleteFile(mtemp, false);
        }
        #endregion
        private void QrCodeSys_Activated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Stores the new index as the saved language, loads that language's strings and refreshes
        /// every text. Through Initcmbqr002, this also resets the code type to index 0.
        /// </summary>
        private void cmbqr001_SelectedIndexChanged(object sender, EventArgs e)
        {
            /*變更語言*/
            m_Settings.m_StrLanguage = cmbqr001.SelectedIndex + "";
            CpuReader.Language.ReadLangSet(cmbqr001.SelectedIndex);
            CpuReader.Language.ALStr2Var();
            setLanguage();
        }

        private void QrCodeSys_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Copies the index into QrCertificate2.intExtendMode. It sets m_blnCardCodeHex true for
        /// indices 0 to 3 and false for 4 and 5; an index of -1 changes only the mode.
        /// </summary>
        private void cmbqr002_SelectedIndexChanged(object sender, EventArgs e)
        {
            QrCertificate2.intExtendMode = cmbqr002.SelectedIndex;

            switch (cmbqr002.SelectedIndex)
            {
                case 0:
                    QrCertificate2.m_blnCardCodeHex = true;
                    break;
                case 1:
                    QrCertificate2.m_blnCardCodeHex = true;
                    break;
                case 2:
                    QrCertificate2.m_blnCardCodeHex = true;
                    break;
                case 3:
                    QrCertificate2.m_blnCardCodeHex = true;
                    break;
                case 4:
                    QrCertificate2.m_blnCardCodeHex = false;
                    break;
                case 5:
                    QrCertificate2.m_blnCardCodeHex = false;
                    break;
            }
        }

        /// <summary>
        /// The button is made visible only after bttqr003_Click has set an image. It saves
        /// picqr001's image under a name the user picks, defaulting to the current time as
        /// yyyyMMddHHmmss.jpg.
        /// </summary>
        private void bttqr004_Click(object sender, EventArgs e)
        {
            string mName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg";
            string mstrName = "";
            SaveFileDialog mFileDialog = new SaveFileDialog(); // 建立 IO 物件
            mFileDialog.Filter = "SYCSV File|*.jpg"; // 設定儲存檔案的類型
            mFileDialog.Title = "Save an QrCode"; // 設定視窗名稱
            mFileDialog.FileName = mName;

            if (mFileDialog.ShowDialog() == DialogResult.OK) // 使用者確定存檔！
            {
                mstrName = mFileDialog.FileName;
                // The image is encoded as JPEG whatever extension the user types.
                picqr001.Image.Save(mstrName, ImageFormat.Jpeg);
            }
        }

        /// <summary>
        /// Same save as bttqr004_Click, offered on a right click and only while the picture box
        /// holds an image.
        /// </summary>
        private void picqr001_MouseClick(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right && picqr001.Image != null)
            {
                string mName = DateTime.Now.ToString("yyyyMMddHHmmss") + ".jpg";
                string mstrName = "";
                SaveFileDialog mFileDialog = new SaveFileDialog(); // 建立 IO 物件
                mFileDialog.Filter = "SYCSV File|*.jpg"; // 設定儲存檔案的類型
                mFileDialog.Title = "Save an QrCode"; // 設定視窗名稱
                mFileDialog.FileName = mName;

                if (mFileDialog.ShowDialog() == DialogResult.OK) // 使用者確定存檔！
                {
                    mstrName = mFileDialog.FileName;
                    picqr001.Image.Save(mstrName, ImageFormat.Jpeg);
                }
            }
        }

        /// <summary>
        /// Adds the value of each hex digit, so "00000000000000AF" gives 10 + 15 = 25. An empty
        /// string gives 0, and any non-hex character makes Convert.ToInt32 throw.
        /// </summary>
        public int QrCodeCheckSum(string StrData)
        {
            int mChecksum = 0;
            for (int i = 0; i < StrData.Length; i++)
            {
                mChecksum = mChecksum + Convert.ToInt32(StrData.Substring(i, 1), 16);
            }

            return mChecksum;
        }

        /// <summary>
        /// Renders the code on a white canvas with a 200-pixel caption band below it, plus the
        /// chosen logo either centered on the code or in a strip under it. A step that throws shows
        /// its error; the result is null if encoding threw.
        /// </summary>
        private Bitmap GetQRCodeByZXingNet(string strMessage, int width, int height, bool blnLogo)
        {
            // The logo follows the first checked radio button of QrCertificate2. With none
            // checked, logosize stays 0 with logo.jpg, but bttqr003_Click then passes blnLogo as
            // false, so no file is read.
            string mStrLogo = Application.StartupPath + @"\logo.jpg";
            int logosize = 0;
            if (QrCertificate2.rdbuqr007.Checked)
            {
                logosize = 1;
                mStrLogo = Application.StartupPath + @"\4040.jpg";
            }
            else if (QrCertificate2.rdbuqr008.Checked)
            {
                logosize = 2;
                mStrLogo = Application.StartupPath + @"\6060.jpg";
            }
            else if (QrCertificate2.rdbuqr009.Checked)
            {
                logosize = 3;
                mStrLogo = Application.StartupPath + @"\8080.jpg";
            }
            else if (QrCertificate2.rdbuqr010.Checked)
            {
                logosize = 4;
                mStrLogo = Application.StartupPath + @"\120120.jpg";
            }
            Bitmap result = null;
            try
            {
                BarcodeWriter mWrite = new BarcodeWriter();
                mWrite.Format = BarcodeFormat.QR_CODE;
                mWrite.Options.Hints.Add(EncodeHintType.CHARACTER_SET, "UTF-8");
                // H is the highest QR error correction level, which lets a reader recover the code
                // even when its center is covered by an overlaid logo.
                mWrite.Options.Hints.Add(EncodeHintType.ERROR_CORRECTION, ErrorCorrectionLevel.H);
                if (cmbqr002.SelectedIndex > 1)
                {
                    // Indices above 1, the plain hex and decimal types, fix the symbol at QR
                    // version 4, a 33×33 module grid, for every card code of that type.
                    mWrite.Options.Hints.Add(EncodeHintType.QR_VERSION, 4);
                }
                mWrite.Options.Height = height;
                mWrite.Options.Width = width;
                mWrite.Options.Margin = 1;
                BitMatrix bitMatrix = mWrite.Encode(strMessage);
                result = mWrite.Write(bitMatrix);
                Font mFont = new Font("Arial", 20, FontStyle.Bold, GraphicsUnit.Point);
                Brush mBrush = new SolidBrush(Color.Black);
                if (blnLogo)
                {
                    // The logo is copied into memory and the file is closed before decoding, so
                    // the decoded image does not keep the logo file open.
                    FileStream fs = File.OpenRead(mStrLogo); //OpenRead
                    int filelength = 0;
                    filelength = (int)fs.Length; //獲得檔案長度 
                    Byte[] image = new Byte[filelength]; //建立一個字節陣列 
                    fs.Read(image, 0, filelength); //按位元組流讀取 
                    fs.Close();
                    System.Drawing.Image result1 = System.Drawing.Image.FromStream(new MemoryStream(image));
                    // Sizes below 4 overlay the logo centered on the code. For example, a 40×40
                    // logo on a 210×210 code gives logoX and logoY of 170, so it is drawn at (85,
                    // 85).
                    if (logosize < 4)
                    {
                        int logoY = result.Height - result1.Height;
                        int logoX = result.Width - result1.Width;
                        // The canvas adds a 200-pixel band below the code for the caption.
                        Bitmap zConvertImage = new System.Drawing.Bitmap(width, height + 200);
                        // A new Bitmap starts fully transparent, so every pixel is set to white
                        // first; otherwise the caption band would stay transparent.
                        for (int i = 0; i < zConvertImage.Width; i++)
                        {
                            for (int j = 0; j < zConvertImage.Height; j++)
                            {
                                zConvertImage.SetPixel(i, j, System.Drawing.Color.FromArgb(255, 255, 255));
                            }
                        }

                        Graphics graph = System.Drawing.Graphics.FromImage(zConvertImage);
                        graph.DrawImage(result, 0, 0);
                        graph.DrawImage(result1, new Point(logoX / 2, logoY / 2));
                        // The caption box starts right under the code and is as wide as the code
                        // and 200 pixels high; the text is centered and aligned to its top.
                        Rectangle rect1 = new Rectangle(0, result.Height, result.Width, 200);
                        StringFormat stringFormat = new StringFormat();
                        stringFormat.Alignment = StringAlignment.Center;
                        stringFormat.LineAlignment = StringAlignment.Near;
                        graph.DrawString(QrCertificate2.txtuqr008.Text, mFont, mBrush, rect1, stringFormat);
                        // The source images are disposed, and result now points to the composed
                        // canvas, which the caller owns.
                        result.Dispose();
                        result1.Dispose();
                        result = zConvertImage;
                        graph.Dispose();
                    }
                    else
                    {
                        // Size 4 places the logo in its own strip under the code instead. The
                        // canvas reserves 120 pixels for that strip plus the caption band, so with
                        // height 210 it is 530 pixels tall.
                        Bitmap zConvertImage = new System.Drawing.Bitmap(width, height + 120 + 200);
                        for (int i = 0; i < zConvertImage.Width; i++)
                        {
                            for (int j = 0; j < zConvertImage.Height; j++)
                            {
                                zConvertImage.SetPixel(i, j, System.Drawing.Color.FromArgb(255, 255, 255));
                            }
                        }

                        Graphics graph = System.Drawing.Graphics.FromImage(zConvertImage);
                        graph.DrawImage(result, 0, 0);
                        // Centered horizontally: a 120-pixel-wide logo on a 210-pixel code starts
                        // at x = 45.
                        int logoX = (result.Width - result1.Width) / 2;
                        graph.DrawImage(result1, logoX, height);
                        // The caption starts below both the code and the logo strip.
                        Rectangle rect1 = new Rectangle(0, result.Height + result1.Height, result.Width, 200);
                        StringFormat stringFormat = new StringFormat();
                        stringFormat.Alignment = StringAlignment.Center;
                        stringFormat.LineAlignment = StringAlignment.Near;
                        graph.DrawString(QrCertificate2.txtuqr008.Text, mFont, mBrush, rect1, stringFormat);
                        result.Dispose();
                        result1.Dispose();
                        result = zConvertImage;
                        graph.Dispose();
                    }
                }
                else
                {
                    // Without a logo, only the code and the caption band are composed.
                    Bitmap zConvertImage = new System.Drawing.Bitmap(width, height + 200);
                    for (int i = 0; i < zConvertImage.Width; i++)
                    {
                        for (int j = 0; j < zConvertImage.Height; j++)
                        {
                            zConvertImage.SetPixel(i, j, System.Drawing.Color.FromArgb(255, 255, 255));
                        }
                    }

                    Graphics graph = System.Drawing.Graphics.FromImage(zConvertImage);
                    graph.DrawImage(result, 0, 0);
                    Rectangle rect1 = new Rectangle(0, result.Height, result.Width, 200);
                    StringFormat stringFormat = new StringFormat();
                    stringFormat.Alignment = StringAlignment.Center;
                    stringFormat.LineAlignment = StringAlignment.Near;
                    graph.DrawString(QrCertificate2.txtuqr008.Text, mFont, mBrush, rect1, stringFormat);
                    result.Dispose();
                    result = zConvertImage;
                    graph.Dispose();
                }
                mFont.Dispose();
                mBrush.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

            // Null when encoding threw; a later failure leaves what was drawn before it.
            return result;
        }

        /// <summary>
        /// Builds the string to encode for the selected type, renders it at 210×210 and publishes
        /// the result. If no string comes out, as when Calculate returns false or no type is
        /// selected, nothing changes.
        /// </summary>
        private void bttqr003_Click(object sender, EventArgs e)
        {
            // The card code is padded on the left with zeros to 16 characters, so "AF" becomes
            // "00000000000000AF"; a longer entry is kept whole.
            string mCardCodeHex = QrCertificate2.txtuqr004.Text.PadLeft(16, '0');
            string mQrcode = "";
            int Chksum = 0;
            string mhex;
            string mQrdata = "";
            string unQrcode = "";
            string mKey = "";
            switch (cmbqr002.SelectedIndex)
            {
                case 0:
                case 1:
                    // The counter advances before each calculation: 0 to 1, and so on, with 65535
                    // wrapping back to 0.
                    m_intCount = ((m_intCount + 1) <= 65535) ? m_intCount + 1 : 0;

                    ZalnetorQrCode mZalnetorQrCode =
                        new ZalnetorQrCode("FFFFFFFF", QrCertificate2.txtuqr002.Text, QrCertificate2.txtuqr003.Text,
                            QrCertificate2.txtuqr001.Text);
                    // The padded card code, txtuqr009 padded on the left with F to 16 characters,
                    // the counter and the other QrCertificate2 values all feed the calculation.
                    // Only the text of m_bResult becomes the encoded string.
                    if (mZalnetorQrCode.Calculate(mCardCodeHex,
                        QrCertificate2.txtuqr009.StrValue.PadLeft(16, 'F'), QrCertificate2.cmbuqr004.SelectedIndex,
                        QrCertificate2.txtuqr006.Value, QrCertificate2.adpuqr001.Value, QrCertificate2.adpuqr002.Value, false,
                        false, true, m_intCount))
                    {
                        CS_Chip.ByteArray2String(mZalnetorQrCode.m_bQrData, ref mQrdata, true);
                        CS_Chip.ByteArray2String(mZalnetorQrCode.m_bAESKey, ref mKey, true);
                        CS_Chip.ByteArray2String(mZalnetorQrCode.m_bResult, ref mQrcode, true);
                        CS_Chip.ByteArray2String(mZalnetorQrCode.m_bUnQrData, ref unQrcode, true);
                        // Spaces are removed from the text of m_bResult, so only its characters
                        // are encoded.
                        mQrcode = mQrcode.Replace(" ", "");
                    }

                    break;
                case 2:
                    mQrcode = mCardCodeHex;
                    break;
                case 3:
                    // Hex check: the last hex digit of the digit sum is appended. For example,
                    // 00000000000000AF sums to 25 = 0x19, which gives 00000000000000AF9.
                    Chksum = QrCodeCheckSum(mCardCodeHex);
                    mhex = Convert.ToString(Chksum, 16);
                    mQrcode = mCardCodeHex + mhex.Substring(mhex.Length - 1, 1);
                    break;
                case 4:
                    mQrcode = mCardCodeHex;
                    break;
                case 5:
                    // Decimal check: the last decimal digit of the same sum is appended, so a sum
                    // of 25 adds 5.
                    Chksum = QrCodeCheckSum(mCardCodeHex);
                    mhex = Convert.ToString(Chksum, 10);
                    mQrcode = mCardCodeHex + mhex.Substring(mhex.Length - 1, 1);
                    break;
            }

            if (mQrcode.Length > 0)
            {
                string tempPath = Application.StartupPath;
                tempPath += "\\temp01.png";
                System.Drawing.Bitmap bt = null;
                // A logo is drawn only when one of the four logo buttons is checked.
                bool Haslogo = (QrCertificate2.rdbuqr007.Checked || QrCertificate2.rdbuqr008.Checked
                                || QrCertificate2.rdbuqr009.Checked || QrCertificate2.rdbuqr010.Checked);
                bt = GetQRCodeByZXingNet(mQrcode, 210, 210, Haslogo);
                // Null means encoding failed and its error has already been shown; the previous
                // image stays in place.
                if (bt == null)
                {
                    return;
                }
                // Written to temp01.png in the startup folder before it is shown and copied to the
                // clipboard.
                bt.Save(tempPath, ImageFormat.Png);
                bttqr004.Visible = true;
                picqr001.Image = bt;
                Clipboard.SetData(DataFormats.Bitmap, bt);
                // After a successful render, adpuqr001 is set to the current time, and the secure
                // types pass that value to their next calculation.
                QrCertificate2.adpuqr001.Value = DateTime.Now;
            }
        }

        private void bttqr005_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
