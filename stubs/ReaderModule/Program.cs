// Stand-in for the CPU-card reader module, a device that is not rebuilt here. It reads command
// frames [length][address][function code][data][checksum] on standard input and writes answer
// frames [length][address][function code][response code][data][checksum] on standard output, and
// keeps one simulated CPU card whose state lasts while it runs. stubs/reader-module.sh puts it
// behind a pseudo-terminal named COM3.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;

namespace ReaderModule
{
    class Program
    {
        const byte RC_OK = 0x00, RC_ILLEGAL_PARAM = 0x02, RC_KEY_ERROR = 0x04, RC_READ_FILE_ERROR = 0x08,
            RC_WRITE_FILE_ERROR = 0x09, RC_INIT_CARD_ERROR = 0x0A, RC_NOT_SUPPORT_OPERATION = 0xFF;

        // The status word sent after each kind of failure, low byte first.
        static readonly Dictionary<byte, ushort> StatusWords = new Dictionary<byte, ushort>
        {
            { RC_ILLEGAL_PARAM, 0x6A86 }, { RC_KEY_ERROR, 0x6982 }, { RC_READ_FILE_ERROR, 0x6A82 },
            { RC_WRITE_FILE_ERROR, 0x6A84 }, { RC_INIT_CARD_ERROR, 0x6985 }, { RC_NOT_SUPPORT_OPERATION, 0x6D00 },
        };

        // Data field lengths; a write carries its data after these 22 bytes.
        static readonly Dictionary<byte, int> DataLengths = new Dictionary<byte, int>
        {
            { 0x14, 3 }, { 0x31, 22 }, { 0x32, 22 }, { 0x33, 33 }, { 0x34, 16 }, { 0x35, 34 },
        };

        class AppDirectory
        {
            public byte[] Key;
            public Dictionary<byte, byte[]> Files = new Dictionary<byte, byte[]>();
        }

        static readonly byte[] CardSN = { 0x5A, 0x3C, 0x19, 0x07 };
        // A blank card has no directories.
        static readonly Dictionary<ushort, AppDirectory> Directories = new Dictionary<ushort, AppDirectory>();

        static void Main()
        {
            Stream input = Console.OpenStandardInput(), output = Console.OpenStandardOutput();
            byte[] frame;
            while ((frame = ReadFrame(input)) != null)
            {
                if (frame.Length < 4 || CheckSum(frame, frame.Length - 1) != frame[frame.Length - 1])
                {
                    continue;
                }
                byte[] data = frame.Skip(3).Take(frame.Length - 4).ToArray(), answerData = new byte[0];
                byte code = Handle(frame[2], data, ref answerData);
                if (code != RC_OK)
                {
                    answerData = BitConverter.GetBytes(StatusWords[code]);
                }
                byte[] answer = new byte[5 + answerData.Length];
                answer[0] = (byte)answer.Length;
                answer[1] = frame[1];
                answer[2] = frame[2];
                answer[3] = code;
                answerData.CopyTo(answer, 4);
                answer[answer.Length - 1] = CheckSum(answer, answer.Length - 1);
                output.Write(answer, 0, answer.Length);
                output.Flush();
            }
        }

        static byte Handle(byte functionCode, byte[] data, ref byte[] answerData)
        {
            int length;
            if (DataLengths.TryGetValue(functionCode, out length)
                && data.Length != length + (functionCode == 0x32 && data.Length > 3 ? data[3] : 0))
            {
                return RC_ILLEGAL_PARAM;
            }
            switch (functionCode)
            {
                case 0x14:
                    return RC_OK;
                case 0x15:
                    answerData = Encoding.ASCII.GetBytes("CPU reader stand-in");
                    return RC_OK;
                case 0x16:
                    answerData = CardSN;
                    return RC_OK;
                case 0x33:
                    return InitCard(data);
                case 0x31:
                case 0x32:
                    return ReadWriteFile(functionCode == 0x32, data, ref answerData);
                case 0x35:
                    AppDirectory directory;
                    if (!Directories.TryGetValue(BitConverter.ToUInt16(data, 0), out directory)
                        || !directory.Key.SequenceEqual(data.Skip(2).Take(16)))
                    {
                        return RC_KEY_ERROR;
                    }
                    directory.Key = data.Skip(18).ToArray();
                    return RC_OK;
                case 0x34:
                    // Restoring takes the current key of the first application directory.
                    if (!Directories.TryGetValue(0x2001, out directory) || !directory.Key.SequenceEqual(data))
                    {
                        return RC_KEY_ERROR;
                    }
                    Directories.Clear();
                    return RC_OK;
                default:
                    return RC_NOT_SUPPORT_OPERATION;
            }
        }

        static byte InitCard(byte[] data)
        {
            if (data[0] < 1 || data[0] > 4)
            {
                return RC_ILLEGAL_PARAM;
            }
            if (Directories.Count > 0)
            {
                return RC_INIT_CARD_ERROR;
            }
            // The master key at data[1..16] is not checked by any command here.
            byte[] appKey = data.Skip(17).ToArray();
            for (int i = 1; i <= data[0]; i++)
            {
                AppDirectory directory = new AppDirectory { Key = appKey };
                directory.Files[0x17] = new byte[256];
                Directories[(ushort)(0x2000 + i)] = directory;
            }
            return RC_OK;
        }

        static byte ReadWriteFile(bool write, byte[] data, ref byte[] answerData)
        {
            byte error = write ? RC_WRITE_FILE_ERROR : RC_READ_FILE_ERROR;
            int length = data[3], offset = BitConverter.ToUInt16(data, 4);
            AppDirectory directory;
            byte[] file;
            if (!Directories.TryGetValue(BitConverter.ToUInt16(data, 0), out directory)
                || !directory.Files.TryGetValue(data[2], out file) || offset + length > file.Length)
            {
                return error;
            }
            if (!directory.Key.SequenceEqual(data.Skip(6).Take(16)))
            {
                return RC_KEY_ERROR;
            }
            if (write)
            {
                Array.Copy(data, 22, file, offset, length);
            }
            else
            {
                answerData = file.Skip(offset).Take(length).ToArray();
            }
            return RC_OK;
        }

        // One frame, read by its length byte; null once the input ends.
        static byte[] ReadFrame(Stream input)
        {
            int length = input.ReadByte();
            if (length < 0)
            {
                return null;
            }
            byte[] frame = new byte[Math.Max(length, 1)];
            frame[0] = (byte)length;
            for (int read = 1, n; read < frame.Length; read += n)
            {
                if ((n = input.Read(frame, read, frame.Length - read)) <= 0)
                {
                    return null;
                }
            }
            return frame;
        }

        // The inverted byte sum of everything before the checksum, as CpuReader computes it.
        static byte CheckSum(byte[] frame, int length)
        {
            byte sum = 0;
            for (int i = 0; i < length; i++)
            {
                sum += frame[i];
            }
            return (byte)~sum;
        }
    }
}
