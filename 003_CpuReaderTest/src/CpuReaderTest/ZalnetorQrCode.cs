/*
 * Builds a 16-byte key from UID, PID, CID and SID hex strings, packs card and validity data into a
 * 32-byte record, and encrypts that record with ZalnetorAES using a 128-bit key. The constructor
 * stores the four strings and calls CreateAESKEY, so m_bAESKey is ready before Calculate runs.
 * Calculate writes the plain record to m_bQrData, the reversed ciphertext followed by the four UID
 * bytes to m_bResult, and the decryption of the ciphertext to m_bUnQrData. All results live in
 * public fields that each Calculate call overwrites.
 */
using System;
using System.Security.Cryptography;
using System.Windows.Forms;
using System.Media;
using ZXing;
using ZXing.QrCode;
using System.Data.SqlClient;


namespace CpuReaderTest
{
    // ZalnetorQrCode 主程式
    class ZalnetorQrCode
    {
        #region # 全域變數

        public String m_StrUID = "FFFFFFFF";                      //UID
        public String m_StrPID = "1234";                          //PID
        public String m_StrCID = "5678";                          //CID
        public String m_StrSIDKey = "FFFFFFFFFFFFFFFF";           //SIDKey
        /// <summary>
        /// Filled by CreateAESKEY as PID at offset 0, CID at 2, SID at 4 and UID at 12; each part
        /// is byte-reversed.
        /// </summary>
        public Byte[] m_bAESKey = new Byte[16];                   //16 Bytes,QrCode解密用

        /// <summary>
        /// Plain 32-byte record: sequence 0-1, random 2-3, UID 4-7, face flag 8, status 9, start
        /// 10-12, end 13-15, PIN 16-23, CUID 24-31.
        /// </summary>
        public Byte[] m_bQrData = new Byte[32];                   //QrCode系統資料, 32 Bytes                       —— 加密
        /// <summary>
        /// 32 bytes of reversed ciphertext followed by the 4 UID bytes in the string's own order.
        /// </summary>
        public Byte[] m_bResult = new Byte[36];                   //QrCode, 32+UID 4 Bytes
        public Byte[] m_bUnQrData = new Byte[32];                 //QrCode系統資料, 32 Bytes                       —— 解密
        #endregion
        #region # 產生 AESKEY =  PID + CID + SID + UID,共16 Bytes
        /// <summary>
        /// Writes into m_bAESKey in place, so the buffers must keep their 2, 2, 8 and 4 byte sizes
        /// to fill exactly 16 bytes.
        /// </summary>
        public bool CreateAESKEY()
        {
            Boolean blnRunState = true;
            int bytCount = 0;

            Byte[] bUIDKey = new Byte[4];
            // Half the string length is passed as the byte count, so "FFFFFFFF" (8 characters)
            // requests 4 bytes.
            CS_Chip.String2ByteArray(m_StrUID, bUIDKey, (m_StrUID.Length >> 1));
            Byte[] bSIDKey = new Byte[8];
            CS_Chip.String2ByteArray(m_StrSIDKey, bSIDKey, (m_StrSIDKey.Length >> 1));
            Byte[] bPIDKey = new Byte[2];
            CS_Chip.String2ByteArray(m_StrPID, bPIDKey, (m_StrPID.Length >> 1));
            Byte[] bCIDKey = new Byte[2];
            CS_Chip.String2ByteArray(m_StrCID, bCIDKey, (m_StrCID.Length >> 1));
            // Every part is reversed before copying, so each part lands in the key in the opposite
            // byte order to its string.
            Array.Reverse(bUIDKey);
            Array.Reverse(bSIDKey);
            Array.Reverse(bPIDKey);
            Array.Reverse(bCIDKey);
            Array.Copy(bPIDKey, 0, m_bAESKey, bytCount, bPIDKey.Length);
            bytCount += bPIDKey.Length;
            Array.Copy(bCIDKey, 0, m_bAESKey, bytCount, bCIDKey.Length);
            bytCount += bCIDKey.Length;
            Array.Copy(bSIDKey, 0, m_bAESKey, bytCount, bSIDKey.Length);
            bytCount += bSIDKey.Length;
            Array.Copy(bUIDKey, 0, m_bAESKey, bytCount, bUIDKey.Length);
            bytCount += bUIDKey.Length;
            // No step sets the flag to false, so the result is always true.
            return blnRunState;
        }
        #endregion
        #region QrCode 加密後的資料，32 bytes
        /// <summary>
        /// The key is derived only here; changing the string fields afterwards does not refresh
        /// m_bAESKey unless CreateAESKEY is called again.
        /// </summary>
        public ZalnetorQrCode(String StrUID, String StrPID, String StrCID, String StrSIDKey)
        {
            m_StrUID = StrUID;
            m_StrPID = StrPID;
            m_StrCID = StrCID;
            m_StrSIDKey = StrSIDKey;
            CreateAESKEY();
        }

        /// <summary>
        /// Appends each field to m_bQrData at the running DataCount offset, giving 32 bytes, then
        /// encrypts, builds m_bResult and decrypts back into m_bUnQrData. Returns false if any step
        /// throws.
        /// </summary>
        public Boolean Calculate(String StrCUID ,string StrPIN, int intCardType, int intCardLevel, DateTime DTStart, DateTime DTEnd, Boolean blnBlack, Boolean blnDisable, Boolean blnNormal, int intCountBase = 0)
        {
            const Byte dfArrayLength = 0x06;
            Boolean blnResult = false;
            int DataCount = 0;
            try
            {
                String StrSeqNum = "0";
                String StrRndNum = "0";
                Byte[] bSeqNum = new Byte[2];
                Byte[] bRndNum = new Byte[2];
                int intSeqNum = intCountBase;
                StrSeqNum = intSeqNum.ToString();
                //--- 序號 ----
                CS_Chip.String2ByteArray(Convert.ToString(Convert.ToInt32(StrSeqNum), 16).PadLeft(4, '0'), bSeqNum, 2);
                Random Rndm = new Random();
                // Next's upper bound is exclusive, so the random value runs from 0 to 0xFFFE.
                StrRndNum = Rndm.Next(0, 0xffff).ToString();
                CS_Chip.String2ByteArray(Convert.ToString(Convert.ToInt32(StrRndNum), 16).PadLeft(4, '0'), bRndNum, 2);
                Array.Copy(bSeqNum, 0, m_bQrData, DataCount, bSeqNum.Length);
                DataCount += bSeqNum.Length;
                Array.Copy(bRndNum, 0, m_bQrData, DataCount, bRndNum.Length);
                DataCount += bRndNum.Length;
                Byte[] bUidData = new Byte[4];
                CS_Chip.String2ByteArray(m_StrUID, bUidData, (m_StrUID.Length >> 1));
                Array.Reverse(bUidData);
                Array.Copy(bUidData, 0, m_bQrData, DataCount, bUidData.Length);
                DataCount += bUidData.Length;
                Byte[] bNormalBlackFlag = new Byte[] { 0x01 };
                // Byte 8 is 0x00 when blnNormal is true and 0x01 otherwise.
                if (blnNormal == true)//一般人臉
                {
                    bNormalBlackFlag[0] = 0x00;
                }
                else//黑名單人臉
                {
                    bNormalBlackFlag[0] = 0x01;
                }
                Array.Copy(bNormalBlackFlag, 0, m_bQrData, DataCount, bNormalBlackFlag.Length);
                DataCount += bNormalBlackFlag.Length;
                String strCardType = "0x01";
                try
                {
                    // The low nibble stores intCardType + 1, so types 0 to 5 give 0x01 to 0x06;
                    // any other value keeps 0x01.
                    switch (intCardType + 1)
                    {
                        case 1:
                            strCardType = "0x01";
                            break;
                        case 2:
                            strCardType = "0x02";
                            break;
                        case 3:
                            strCardType = "0x03";
                            break;
                        case 4:
                            strCardType = "0x04";
                            break;
                        case 5:
                            strCardType = "0x05";
                            break;
                        case 6:
                            strCardType = "0x06";
                            break;
                        default:
                            break;

                    }
                }
                catch
                { }
                String StrCardLevel = "0x00";
                try
                {
                    // Levels 0 to 3 map to 0x00 to 0x30 in the upper part of the low byte; other
                    // levels keep 0x00.
                    switch (intCardLevel)
                    {
                        case 0:
                            StrCardLevel = "0x00";
                            break;
                        case 1:
                            StrCardLevel = "0x10";
                            break;
                        case 2:
                            StrCardLevel = "0x20";
                            break;
                        case 3:
                            StrCardLevel = "0x30";
                            break;
                        default:
                            break;

                    }
                }
                catch
                { }
                String StrBlackState = "0x00";
                try
                {
                    switch (Convert.ToInt16(blnBlack))
                    {
                        case 0:
                            StrBlackState = "0x00";
                            break;
                        case 1:
                            StrBlackState = "0x40";
                            break;
                        default:
                            break;

                    }
                }
                catch
                { }
                String StrDisableState = "0x00";
                try
                {
                    switch (Convert.ToInt16(blnDisable))
                    {
                        case 0:
                            StrDisableState = "0x00";
                            break;
                        case 1:
                            StrDisableState = "0x80";
                            break;
                        default:
                            break;

                    }
                }
                catch
                { }
                Byte[] CardStatus = new Byte[] { 0x00 };
                // The status byte is the sum of the four parts. For example, type 2, level 1,
                // blacklisted and not disabled gives 0x03 + 0x10 + 0x40 = 0x53.
                CardStatus[0] = (Byte)(Convert.ToInt16(StrDisableState, 16) + Convert.ToInt16(StrBlackState, 16) + Convert.ToInt16(StrCardLevel, 16) + Convert.ToInt16(strCardType, 16));
                Array.Copy(CardStatus, 0, m_bQrData, DataCount, CardStatus.Length);
                DataCount += CardStatus.Length;
                Byte[] bQROnlineStart = new Byte[3];
                try
                {
                    // Counts minutes from 2020-01-01 00:00 with every month taken as 31 days. For
                    // 2020-02-03 04:05, ((1*31+2)*24+4)*60+5 = 47765 = "00ba95", and the three
                    // bytes are then reversed.
                    long diffYMSS = ((((DTStart.Year - 2020) * 12 + (DTStart.Month - 1)) * 31 + (DTStart.Day - 1)) * 24 + DTStart.Hour) * 60 + DTStart.Minute;
                    String StrQROnlineStart = Convert.ToString(diffYMSS, 16).PadLeft(dfArrayLength, '0');
                    CS_Chip.String2ByteArray(StrQROnlineStart, bQROnlineStart, 3);
                    Array.Reverse(bQROnlineStart);
                }
                catch
                {
                    bQROnlineStart[0] = 0;
                    bQROnlineStart[1] = 0;
                    bQROnlineStart[2] = 0;
                }
                Array.Copy(bQROnlineStart, 0, m_bQrData, DataCount, bQROnlineStart.Length);
                DataCount += bQROnlineStart.Length;
                Byte[] bQROnlineEnd = new Byte[3];
                try
                {
                    long diffYMSE = ((((DTEnd.Year - 2020) * 12 + (DTEnd.Month - 1)) * 31 + (DTEnd.Day - 1)) * 24 + DTEnd.Hour) * 60 + DTEnd.Minute;
                    String StrQROnlineEnd = Convert.ToString(diffYMSE, 16).PadLeft(dfArrayLength, '0');
                    CS_Chip.String2ByteArray(StrQROnlineEnd, bQROnlineEnd, 3);
                    Array.Reverse(bQROnlineEnd);
                }
                catch
                {
                    bQROnlineEnd[0] = 0;
                    bQROnlineEnd[1] = 0;
                    bQROnlineEnd[2] = 0;
                }
                Array.Copy(bQROnlineEnd, 0, m_bQrData, DataCount, bQROnlineEnd.Length);
                DataCount += bQROnlineEnd.Length;
                // The buffer starts as 0xFF, so any positions String2ByteArray does not write keep
                // 0xFF; the same holds for the CUID buffer.
                Byte[] bStrPIN = new Byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
                CS_Chip.String2ByteArray(StrPIN, bStrPIN, 8);
                Array.Copy(bStrPIN, 0, m_bQrData, DataCount, bStrPIN.Length);
                DataCount += bStrPIN.Length;
                Byte[] bStrCUID = new Byte[] { 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff, 0xff };
                CS_Chip.String2ByteArray(StrCUID, bStrCUID, 8);
                Array.Copy(bStrCUID, 0, m_bQrData, DataCount, bStrCUID.Length);
                DataCount += bStrCUID.Length;
                Byte[] bEncrypData = new Byte[32];
                ZalnetorAES.KeySize keySize = ZalnetorAES.KeySize.Bits128;
                ZalnetorAES aesEncryptor = new ZalnetorAES(keySize, m_bAESKey);

                aesEncryptor.AES(m_bQrData, bEncrypData);
                // bUidData was reversed for the record, so reversing it again restores the
                // string's order for the tail of m_bResult; the ciphertext is stored reversed.
                Array.Reverse(bUidData);
                Array.Reverse(bEncrypData);
                Array.Copy(bEncrypData, 0, m_bResult, 0, bEncrypData.Length);
                Array.Copy(bUidData, 0, m_bResult, bEncrypData.Length, bUidData.Length);

                // Puts the ciphertext back into its encryption order before UnAES writes the
                // decrypted record to m_bUnQrData.
                Array.Reverse(bEncrypData);
                aesEncryptor.UnAES(bEncrypData, m_bUnQrData);


                blnResult = true;
            }
            catch
            {
                // Any exception makes the result false, and fields may already be partly
                // overwritten.
                blnResult = false;
            }
            return blnResult;
        }
        #endregion
    }

}
