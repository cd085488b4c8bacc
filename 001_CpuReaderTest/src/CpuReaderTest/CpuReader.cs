/*
 * Drives a card reader module over one static serial port by framing a request, sending it and
 * polling for the reply. Each public RM_ call other than RM_Init and RM_GetLastSpecificError packs
 * its arguments into a data field and hands it to SendReceiveCommand. That method clears pending
 * input and has SendCommand write a frame of length, module address, function code, data and
 * checksum. It then has ReceiveResponse gather bytes until the line goes quiet, check the reply's
 * length and checksum, and return the reply's result code. The port and the last status word are
 * shared static state, so RM_Init must run before any other call.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.Threading;

namespace CpuReaderTest
{
    // 处理结果码
    public enum ResultCode : byte
    {
        /// <summary>
        /// Codes 0x00–0x0A reach callers by casting the reply's result byte directly; RC_COMM_ERROR
        /// and RC_ILLEGAL_PARAM are also produced locally, without any reply.
        /// </summary>
        RC_OK                       = 0x00,     // 操作成功
        RC_ADDR_ERROR               = 0x01,     // 模块地址不存在
        RC_ILLEGAL_PARAM            = 0x02,     // 参数非法
        RC_CARD_NO_EXIST            = 0x03,     // 卡不存在
        RC_KEY_ERROR                = 0x04,     // 密码错误
        RC_READ_DATA_ERROR          = 0x05,     // 读数据失败
        RC_WIRTE_DATA_ERROR         = 0x06,     // 写数据失败
        RC_RATS_FAIL                = 0x07,     // 卡RATS失败
        RC_READ_FILE_ERROR          = 0x08,     // 读文件失败
        RC_WRITE_FILE_ERROR         = 0x09,     // 写文件失败
        RC_INIT_CARD_ERROR          = 0x0A,     // 初始化卡失败

        RC_COMM_ERROR               = 0xFE,     // 通信错误
        RC_NOT_SUPPORT_OPERATION    = 0xFF,     // 不支持的操作
    }
    
    public class CpuReader
    {
        // 模块地址
        public const byte READER_MODULE_ADDR = 0x01;

        // 命令周期最大377ms,加上通信时间最大超时时间超过500ms,故将超时时间设置为3s
        public const int TOTAL_TIMEOUT = 3000;

        /// <summary>
        /// Command overhead is length byte, module address, function code and checksum: 4 bytes
        /// around the data.
        /// </summary>
        private const int COMMAND_PROTOCOL_LEN = 4;
        /// <summary>
        /// Reply overhead adds a result-code byte: length, address, function code, result code and
        /// checksum.
        /// </summary>
        private const int RESPONSE_PROTOCOL_LEN = 5;

        /// <summary>
        /// Sent as the third byte of each command frame.
        /// </summary>
        private enum FunctionCode : byte
        {
            FC_SET_AUX_OUTPUT = 0x14,           // 设置辅助输出
            FC_GET_READER_INFO = 0x15,          // 读取模块信息
            FC_GET_CARD_SN = 0x16,              // 获取射频卡序列号

            FC_READ_SECTOR_DATA = 0x21,         // 读扇区数据
            FC_WRITE_SECTOR_DATA = 0x22,        // 写扇区数据
            FC_MODIFY_SECTOR_KEY = 0x23,        // 修改扇区密码

            FC_READ_FILE_DATA = 0x31,           // 读文件数据
            FC_WRITE_FILE_DATA = 0x32,          // 写文件数据
            FC_INIT_CARD = 0x33,                // 初始化卡
            FC_RESTORE_CARD = 0x34,             // 还原出厂设置
            FC_MODIFY_FILE_KEY = 0x35,          // 修改文件密码
        }

        // 保存最后一次特殊错误码（数据错误）
        static private ushort g_lastSpecificError = 0;

        // 串口对象
        static private SerialPort m_port = new SerialPort();


        // 初始化串口，进入通信状态
        static public bool RM_Init(string comPortName)
        {
            // Closing first lets RM_Init be called again, even with a different port name.
            if (m_port.IsOpen)
            {
                m_port.Close();
            }

            m_port.PortName = comPortName;
            m_port.BaudRate = 19200;
            m_port.DataBits = 8;
            m_port.StopBits = StopBits.One;
            m_port.Parity = Parity.None;
            m_port.ReadTimeout = 1;        // 设置为非阻塞模式，即1ms

            // SerialPort.Open throws when the port is missing or in use, so callers see an
            // exception rather than false in that case.
            m_port.Open();

            if (!m_port.IsOpen)
            {
                return false;
            }

            // Drops any bytes left over from before the port was opened.
            m_port.DiscardInBuffer();
            m_port.DiscardOutBuffer();

            return true;
        }

        // 读取模块硬件信息
        static public ResultCode RM_GetReaderInformation(out byte[] info)
        {
            // With no data field the frame is 4 bytes, for example 04 01 15 E5.
            return SendReceiveCommand(FunctionCode.FC_GET_READER_INFO, null,
                                                        out info);
        }

        // 获取射频卡序列号
        static public ResultCode RM_GetCardSN(out byte[] cardSN)
        {
            return SendReceiveCommand(FunctionCode.FC_GET_CARD_SN, null,
                                                        out cardSN);
        }

        // 初始化卡，用于初始化一张空白卡，并写入主密钥和通用服务应用目录密钥，
        // 该接口仅能在测试机使用。
        static public ResultCode RM_InitCard(byte appDirCount, byte[] pMasterKey, byte[] pAppKey)
        {
            // 33 bytes: the directory count, then the 16-byte master key at offset 1 and the
            // 16-byte application key at offset 17.
            byte[] sendDatas = new byte[33];

            sendDatas[0] = appDirCount;

            // 拷贝主密钥，总共16字节
            pMasterKey.CopyTo(sendDatas, 1);

            // 拷贝公共应用密钥，总共16字节
            pAppKey.CopyTo(sendDatas, 17);

            byte[] respDatas;

            return SendReceiveCommand(FunctionCode.FC_INIT_CARD, sendDatas,
                                                        out respDatas);
        }

        // 还原出厂设置，只能在测试机使用
        static public ResultCode RM_RestroeCard(byte[] pAppKey)
        {
            byte[] respDatas;

            // The key itself is the whole data field; a 16-byte key makes a 20-byte frame.
            return SendReceiveCommand(FunctionCode.FC_RESTORE_CARD, pAppKey, out respDatas);
        }

        // 将用户使用的AppDir，转换为通訉COS格式的ID
        static private ushort TranslateToAppDirID(byte appDir)
        {
            // Directories 1–4 map to IDs 0x2001–0x2004.
            switch (appDir)
            {
                case 1:
                    return 0x2001;

                case 2:
                    return 0x2002;

                case 3:
                    return 0x2003;

                case 4:
                    return 0x2004;
                
                // Any other directory number yields 0x0000, which is still sent.
                default:
                    return 0x0000;
            }
        }

        // 读取文件数据
        static public ResultCode RM_ReadFileData(byte appDir, ushort offset,
                                                   byte length, byte[] pKey,
                                                   out byte[] pData)
        {
            // AppDir(2) + FileID(1) + Length(1) + OffsetL(1) + OffsetH(1) + AppKey(16)
            byte[] sendDatas = new byte[2 + 1 + 1 + 2 + 16];

            // BitConverter uses host byte order; on a little-endian host directory 1 becomes bytes
            // 01 20, and offset goes out the same way at bytes 4–5.
            BitConverter.GetBytes(TranslateToAppDirID(appDir)).CopyTo(sendDatas, 0);

            // 用户文件ID
            sendDatas[2] = 0x17;

            // 长度
            sendDatas[3] = length;

            // 偏移量
            BitConverter.GetBytes(offset).CopyTo(sendDatas, 4);

            // 应用密钥
            pKey.CopyTo(sendDatas, 6);

            // On RC_OK, pData holds the reply bytes between the result code and the checksum;
            // otherwise it is null.
            return SendReceiveCommand(FunctionCode.FC_READ_FILE_DATA, sendDatas,
                                                        out pData);
        }

        // 写文件数据
        static public ResultCode RM_WriteFileData(byte appDir, ushort offset,
                                                    byte length, byte[] pKey,
                                                    byte[] pData)
        {
            // AppDir(2) + FileID(1) + Length(1) + OffsetL(1) + OffsetH(1) + AppKey(16) + Datas
            byte[] sendDatas = new byte[2 + 1 + 1 + 2 + 16 + length];

            // Same layout as the read frame, followed by length data bytes. Since the data field
            // may be at most 96 bytes, length above 74 is rejected by SendCommand with
            // RC_ILLEGAL_PARAM.
            BitConverter.GetBytes(TranslateToAppDirID(appDir)).CopyTo(sendDatas, 0);

            // 用户文件ID
            sendDatas[2] = 0x17;

            // 长度
            sendDatas[3] = length;

            // 偏移量
            BitConverter.GetBytes(offset).CopyTo(sendDatas, 4);

            // 应用密钥
            pKey.CopyTo(sendDatas, 6);

            // 写入数据
            Array.Copy(pData, 0, sendDatas, 2 + 1 + 1 + 2 + 16, length);

            byte[] respDatas;

            return SendReceiveCommand(FunctionCode.FC_WRITE_FILE_DATA,
                                      sendDatas, out respDatas);
        }

        // 修改文件密码
        static public ResultCode RM_ModifyFileKey(byte appDir, byte[] pOldKey, 
                                                    byte[] pNewKey)
        {
            // 34 bytes: the 2-byte directory ID, then the old key at offset 2 and the new key at
            // offset 18.
            byte[] sendDatas = new byte[2 + 16 + 16];

            BitConverter.GetBytes(TranslateToAppDirID(appDir)).CopyTo(sendDatas, 0);

            pOldKey.CopyTo(sendDatas, 2);
            pNewKey.CopyTo(sendDatas, 2 + 16);

            byte[] respDatas;

            return SendReceiveCommand(FunctionCode.FC_MODIFY_FILE_KEY,
                                      sendDatas, out respDatas);
        }

        // 设置辅助输出
        static public ResultCode RM_SetAuxOutput(byte cycle, ushort highTime,
                                                    ushort lowTime)
        {
            // Times are sent in units of 10 by integer division, so 500 becomes 50 and 505 also
            // becomes 50. The cast keeps only the low byte of the quotient.
            byte[] sendDatas = new byte[3];

            // 输出周期
            sendDatas[0] = cycle;

            // 高电平时间
            sendDatas[1] = (byte)(highTime / 10);

            // 低电平时间
            sendDatas[2] = (byte)(lowTime / 10);

            byte[] respDatas;

            return SendReceiveCommand(FunctionCode.FC_SET_AUX_OUTPUT,
                                      sendDatas, out respDatas);
        }

        // 获取模块的错误码，利用该特殊的错误码，可以直接返回STSW，提升部分终端显示效果
        static public ushort RM_GetLastSpecificError()
        {
            // Holds 0x9000 after a successful reply, or bytes 4–5 of the last failed reply, and is
            // left untouched when no valid reply arrives.
            return g_lastSpecificError;
        }

        // 发送并接收命令响应
        private static ResultCode SendReceiveCommand(FunctionCode functionCode,
                                              byte[] sendDatas, out byte[] receiveDatas)
        {
            // 清除输入缓冲区，因为当前读卡模块一直往主机上送相应数据
            m_port.DiscardInBuffer();

            // 发送命令
            ResultCode resultCode = SendCommand(functionCode, sendDatas);
            // A send error skips the receive step entirely and leaves receiveDatas null.
            if (resultCode != ResultCode.RC_OK)
            {
                receiveDatas = null;
                return resultCode;
            }

            // 接收响应
            return ReceiveResponse(out functionCode, out receiveDatas);
        }
        
        // 发送命令
        private static ResultCode SendCommand(FunctionCode functionCode, byte[] sendDatas)
        {
            // Fixed 100-byte buffer, so a frame's data field can hold at most 96 bytes.
            byte[] sendBuffer = new byte[100];
            int dataLen = 0;

            if (sendDatas != null)
            {
                dataLen = sendDatas.Length;
            }

            // For example, 97 data bytes plus 4 overhead bytes is 101, which exceeds 100 and
            // returns RC_ILLEGAL_PARAM before anything is written.
            if (dataLen + COMMAND_PROTOCOL_LEN > sendBuffer.Length)
            {
                // 内部错误，数据域长度超过报文最大长度，导致发送缓冲区溢出
                return ResultCode.RC_ILLEGAL_PARAM;
            }
                
            // 长度填充
            sendBuffer[0] = (byte)(dataLen + COMMAND_PROTOCOL_LEN);
            
            // 模块地址
            sendBuffer[1] = READER_MODULE_ADDR;
            
            // 功能码
            sendBuffer[2] = (byte)functionCode;
            
            // 数据填充
            if (sendDatas != null)
            {
                sendDatas.CopyTo(sendBuffer, 3);
            }
            
            // 校验和
            sendBuffer[3 + dataLen] = CheckSum(sendBuffer, (byte)(3 + dataLen));

            // 输出到端口
            m_port.Write(sendBuffer, 0, sendBuffer[0]);

            return ResultCode.RC_OK;
        }

        // 接收命令响应
        private static ResultCode ReceiveResponse(out FunctionCode functionCode, out byte[] receiveDatas)
        {
            // receiveLen is a byte, and the length field it is compared with is also one byte.
            byte[] receiveBuffer = new byte[256];
            byte receiveLen= 0;
            byte readLen= 0;

            int totalTimeout = TOTAL_TIMEOUT;
            
            // 初始化返回值
            functionCode = (FunctionCode)0;
            receiveDatas = null;

            // Waits up to 3000 ms for the first byte, sleeping 10 ms per empty poll. After each
            // read the budget becomes 20 ms, so two empty polls in a row end the loop. A reply
            // starting after 100 ms therefore takes 10 idle polls, the reads, and then two more
            // polls.
            while (totalTimeout > 0)
            {
                readLen= 0;

                if (m_port.BytesToRead > 0)
                {
                    // Appends at receiveLen, so bytes from several reads form one frame.
                    readLen = (byte)m_port.Read(receiveBuffer, receiveLen, receiveBuffer.Length - receiveLen);
                }

                if (readLen > 0)
                {
                    receiveLen += readLen;

                    // 重新设置20ms超时
                    totalTimeout = 20;
                }
                else
                {
                    // 延时10ms
                    Delay(10);
                    totalTimeout -= 10;
                }
            }

            // 长度错误，无数据可接受
            if (receiveLen< RESPONSE_PROTOCOL_LEN)
            {
                // Fewer than 5 bytes, including no bytes at all after the timeout, cannot hold a
                // reply.
                return ResultCode.RC_COMM_ERROR;
            }

            // 长度错误，协议不匹配
            if (receiveBuffer[0] != receiveLen)
            {
                // The first byte must equal the total count received, checksum included.
                return ResultCode.RC_COMM_ERROR;
            }
            
            // 检验和错误
            if (CheckSum(receiveBuffer, (byte)(receiveLen - 1)) != receiveBuffer[receiveLen - 1])
            {
                // The checksum covers every byte before the last one.
                return ResultCode.RC_COMM_ERROR;
            }

            // 函数码
            functionCode = (FunctionCode)receiveBuffer[2];

            // 返回码
            byte respCode = receiveBuffer[3];

            // 成功响应
            if (respCode == (byte)ResultCode.RC_OK)
            {
                // Data length is receiveLen − 5; a 5-byte reply gives an empty array, not null.
                receiveDatas = new byte[receiveLen- RESPONSE_PROTOCOL_LEN];

                // 拷贝响应数据
                Array.Copy(receiveBuffer, 4, receiveDatas, 0, receiveLen- RESPONSE_PROTOCOL_LEN);

                g_lastSpecificError = 0x9000;

                return (ResultCode)respCode;
            }

            // 获取错误码
            g_lastSpecificError = BitConverter.ToUInt16(receiveBuffer, 4);

            // On a failed result code, bytes 4–5 are read in host byte order as the specific
            // error.
            return (ResultCode)respCode;
        }
        
        // 计算校验和
        private static byte CheckSum(byte[] pData, byte dataLen)
        {
            byte checkSum = 0;
            
            // Sums bytes modulo 256 and then inverts them; 04+01+15 = 1A, and its inverse is E5.
            for (int i = 0; i < dataLen; i++)
            {
                checkSum += pData[i];
            }
            
            // 取反
            checkSum = (byte)~checkSum;
            
            return checkSum;
        }
        
        // 延迟函数
        private static void Delay(int ms)
        {
            // Blocks the calling thread, which is the UI thread when called from the form.
            Thread.Sleep(ms);
        }
    }
}
